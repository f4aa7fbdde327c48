/*
 * Scrapes the broker's web pages for today's executed contracts, cash holdings and margin
 * positions, parsing the HTML with AngleSharp and regexes into collection objects. It also maps
 * order conditions to one-character form codes and handles the extra authentication steps that can
 * follow an order post. GetTodaysContracts pages through results 20 rows at a time, while
 * getGenbutu and getMargin each read a single page; margin positions are summarised from their
 * per-lot details at the end. The authentication checks collect a challenge form's hidden fields
 * into a request body and throw an exception carrying it. The caller can then resubmit through
 * AdditionalAuth or AdditionalOrderAuth, which route the reply to a result checker chosen by the
 * runtime type of the source command result.
 */
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;
using static Weldaro.Broker;
using AngleSharp.Dom;

namespace Weldaro
{
    public partial class SBI : Broker
    {

        /// <summary>
        /// Fetches pages of same-day executions and turns each table row into a TodaysContract.
        /// Page 0 uses the plain query, and later pages add ref_from/ref_to to select a 20-row
        /// window. It returns early with what it has so far when the site reports no executions or
        /// the nested table is missing.
        /// </summary>
        public override TodaysContractCollection GetTodaysContracts()
        {
            TodaysContractCollection collection = new TodaysContractCollection(BrokerTypeArgument.SBI);
            // maxPage stays 0 if the total-count regex never matches, so the loop then stops after
            // the first page because 1 >= 0.
            bool isEnd = false;
            int page = 0;
            int maxPage = 0;
            string url = "";
            while (isEnd == false)
            {
                if (page == 0)
                {
                    url = ReqUrl + "?_ControlID=WPLETagR001Control&getFlg=on&_ActionID=DefaultAID&_PageID=DefaultPID";
                }
                else
                {
                    // Example: page 1 requests rows 21 to 40 and page 2 requests rows 41 to 60;
                    // page 0 sends no range and covers rows 1 to 20.
                    int from = page * 20 + 1;
                    int to = (page + 1) * 20;
                    url = ReqUrl + "?_ControlID=WPLETagR001Control&getFlg=on&_ActionID=DefaultAID&_PageID=DefaultPID&" + $"ref_from={from}&ref_to={to}";
                }
                string html = GetHtml(url);
                // The site shows this sentence ("no executions today at present") when there is
                // nothing to list, so the loop stops before any parsing.
                if (html.Contains("現在、お客様の当日約定はございません。"))
                {
                    break;
                }
                Match countMatch = Regex.Match(html, @"(\d+)</span><span>件中");
                // Converts the total row count into a page count, rounding up: 45 rows gives
                // (45+19)/20 = 3 pages, and 40 rows gives 59/20 = 2 pages.
                if (countMatch.Success) maxPage = (countMatch.Groups[1].ToString().ToInt() + 19) / 20;
                AngleSharp.Html.Parser.HtmlParser hp = new AngleSharp.Html.Parser.HtmlParser();
                IHtmlDocument document = hp.ParseDocument(html);
                // table最初の要素は画面メニュー
                IElement contractListMenu = document.QuerySelector("table")?.QuerySelector("table");
                // Without the nested table the layout is not recognised, so paging stops and the
                // collection gathered so far is returned.
                if (contractListMenu == null) { break; }
                // Only direct child tables are taken. The loop below reads indices 4 to 10,
                // treating even indices as category headings and odd indices as the data tables
                // under them.
                IHtmlCollection<IElement> contractList = contractListMenu.QuerySelectorAll(":scope > tbody > tr > td > table");
                string category = "";
                for (int i = 4; i < 11 && i < contractList.Length; i++)
                { // 国内株式 と 国内カバードワラント をループ // 外国株式は考慮外
                    bool foundExit = false;
                    IElement ct = contractList[i];
                    // An even index holds a category heading. Its text is kept in category so that
                    // later rows can test for the 現引・現渡 layout. A heading that is neither domestic
                    // stock nor covered warrant ends the scan of this page through the break
                    // below.
                    if (i % 2 == 0)
                    {
                        category = ct.TextContent;
                        if (Regex.Match(ct.TextContent, "国内株式").Success || Regex.Match(ct.TextContent, "カバードワラント").Success) { continue; } // 国内株式、カバードワラントまで
                        foundExit = true;
                        break;
                    }
                    if (foundExit) { break; }
                    // Data rows are the tr elements of the first table nested in the section's
                    // first row. The first of them is a header and is skipped through isFirst.
                    IHtmlCollection<IElement> tr = ct.QuerySelector("tr").QuerySelector("table").QuerySelectorAll("tr");
                    bool isFirst = true;
                    // rowspan counts how many more rows share the first row's merged name cell.
                    // contractName and contractCode carry over to those rows, and
                    // prevTodaysContract lets 現引・現渡 rows merge into the record before them.
                    int rowspan = 0;
                    string contractName = "";
                    string contractCode = "";
                    TodaysContract prevTodaysContract = null;
                    foreach (IElement row in tr)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            continue;
                        }
                        TodaysContract c = new TodaysContract();
                        c.BrokerType = BrokerTypeArgument.SBI;
                        // Once the merged block is used up, name and code are cleared so the next
                        // block starts fresh.
                        if (rowspan <= 0)
                        {
                            contractName = "";
                            contractCode = "";
                        }
                        int pos = 0;
                        IHtmlCollection<IElement> items = row.QuerySelectorAll("td");

                        // 前行が複数行の結合の場合は、１行目が「2025/06/03<br>2025/06/05」の配置が二行目から始まる
                        // それ以外は国内株式、カバードワラントで大きく二種類の配置。CFD行も考慮する

                        if (rowspan > 0)
                        {
                            // Continuation rows of a merged block lack the name cell, so pos
                            // becomes -1 and every column index shifts left by one. For example,
                            // the action is read from items[0] instead of items[1].
                            pos--;
                        }
                        else
                        {
                            contractName = items[0].QuerySelector("a").TextContent;
                            // The code is the run of digits or capital letters right after the
                            // first <br> in the name cell. If there is no match, the code stays
                            // empty.
                            Match codeMatch = Regex.Match(items[0].InnerHtml, @"<br>((\d|[A-Z])*)");
                            if (codeMatch.Success) { contractCode = codeMatch.Groups[1].ToString(); }
                            if (items[0].HasAttribute("rowspan"))
                            {
                                // A rowspan of 3 means this row plus two continuation rows. The
                                // value is decremented once per row further down.
                                rowspan = TppExtensions.ToInt(items[0].Attributes["rowspan"].Value);
                            }
                            else
                            {
                                rowspan = 1;
                            }
                        }
                        // Every row is recorded as a stock, including those under the
                        // covered-warrant heading.
                        c.ItemKind = Definitions.ItemKind.Stock;
                        c.Code = contractCode;
                        c.Name = contractName;
                        string[] SEPARATOR = new string[] { "<br>" };
                        string action = items[pos + 1].InnerHtml;
                        // The trade type is the first key found as a substring of the action cell.
                        // If no key matches, BaibaiKbn keeps its default value.
                        Dictionary<string, DispBaibaiKbn> dic = new Dictionary<string, DispBaibaiKbn>();
                        dic.Add("現物買", DispBaibaiKbn.現物買);
                        dic.Add("現物売", DispBaibaiKbn.現物売);
                        dic.Add("信新買", DispBaibaiKbn.信新買);
                        dic.Add("信新売", DispBaibaiKbn.信新売);
                        dic.Add("信返買", DispBaibaiKbn.信返買);
                        dic.Add("信返売", DispBaibaiKbn.信返売);
                        dic.Add("現引", DispBaibaiKbn.現引);
                        dic.Add("現渡", DispBaibaiKbn.現渡);
                        foreach (KeyValuePair<string, DispBaibaiKbn> d in dic)
                        {
                            if (action.Contains(d.Key))
                            {
                                c.BaibaiKbn = d.Value;
                                break;
                            }
                        }
                        // Margin term text maps "6ヶ月" to 制度, "無期限" to 一般 and "日計り" to 一日. Cash
                        // rows match none of these and keep the default MarginKbn.
                        Dictionary<string, MarginKbn> marginDic = new Dictionary<string, MarginKbn>();
                        marginDic.Add("6ヶ月", MarginKbn.制度);
                        marginDic.Add("無期限", MarginKbn.一般);
                        marginDic.Add("日計り", MarginKbn.一日);
                        foreach (KeyValuePair<string, MarginKbn> d in marginDic)
                        {
                            if (action.Contains(d.Key))
                            {
                                c.MarginKbn = d.Value;
                                break;
                            }
                        }
                        // The date cell holds two dates split by <br>, with two-digit years
                        // widened by prefixing "20", so "25/06/03" parses as 2025/06/03. The first
                        // date is the contract date and the second is the delivery date; with
                        // fewer than two parts both keep their defaults.
                        string[] dates = items[pos + 2].InnerHtml.Split(SEPARATOR, StringSplitOptions.None);
                        if (dates.Length >= 2)
                        {
                            string date = dates[0];
                            c.ContractDate = DateTime.Parse("20" + date);
                            date = dates[1];
                            c.DeliveryDate = DateTime.Parse("20" + date);
                        }
                        // Columns pos+3 to pos+5 hold quantity, price and expenses in that order.
                        c.Qty = TppExtensions.ToLong(items[pos + 3].TextContent);
                        c.Price = TppExtensions.ToDecimal(items[pos + 4].TextContent);
                        c.Expenses = TppExtensions.ToInt(items[pos + 5].TextContent);
                        bool isNew = true;
                        // Ordinary sections have a tax column at pos+6, then money<br>day at
                        // pos+7. The day is stored as raw text, not parsed.
                        if (!(category.Contains(("現引・現渡") as string)))
                        {
                            c.Tax = TppExtensions.ToInt(items[pos + 6].TextContent);
                            dates = items[pos + 7].InnerHtml.Split(SEPARATOR, StringSplitOptions.None);
                            if (dates.Length >= 2)
                            {
                                string date = dates[0];
                                c.DeliveryMoney = TppExtensions.ToLong(date);
                                date = dates[1];
                                c.DeliveryMoneyDay = date;
                            }
                        }
                        else
                        {
                            // The 現引・現渡 layout has no tax column, so pos+6 is the delivery money
                            // itself. Merge example: a previous row with qty 100 and money 250000
                            // plus this row with qty 100 and money 252000 gives qty 200, money
                            // 502000 and price 2510.
                            c.DeliveryMoney = TppExtensions.ToLong(items[pos + 6].TextContent);
                            // 同一銘柄、そして現引と現渡は受渡金額（渡し代金）のみで判定。
                            // ここに引っ掛かったらひとつ前のものにいれちゃう
                            // 直前のもの（現引）も保持しとく
                            if (prevTodaysContract != null && c.IsSame(prevTodaysContract))
                            {
                                // いっしょの銘柄を判断
                                // 株数と金額を今のレコードに足して・・
                                // 株数割る売買代金で株価を修正しといて
                                prevTodaysContract.DeliveryMoney += c.DeliveryMoney;
                                prevTodaysContract.Qty += c.Qty;
                                prevTodaysContract.Price = prevTodaysContract.DeliveryMoney / (decimal)prevTodaysContract.Qty;
                                isNew = false;
                                // Pointing c at the merged record keeps it as prevTodaysContract,
                                // so a third matching row also folds into the same entry.
                                c = prevTodaysContract;
                            }
                        }

                        // When rowspan drops to 0, the next row is read as the start of a new
                        // block with its own name cell.
                        rowspan--;
                        if (isNew)
                        {
                            collection.Add(c);
                        }
                        // A row is remembered as the previous one even when it is not added, so
                        // the merge comparison always uses the latest record.
                        prevTodaysContract = c;
                    }
                }

                page++;
                // page is advanced before the check, so maxPage 3 fetches pages 0, 1 and 2 and
                // then stops.
                if (page >= maxPage)
                {
                    isEnd = true;
                    break;
                }
            }
            return collection;
        }

        /// <summary>
        /// Reads the cash-holdings page. Each h4 section heading is followed by a table of rows,
        /// and each row becomes a buy-side 現物 Position with no margin. The account type comes from
        /// the heading text, tested in the order 特定, 一般, NISA; when none matches it is set to なし.
        /// </summary>
        private PositionCollection getGenbutu()
        {
            //現物
            PositionCollection collOfGenbutsu = new PositionCollection(BrokerTypeArgument.SBI, PositionCollection.PositionTypeArg.現物);
            string url =
                this.ReqUrl
                + "?_ControlID=WPLETstR003Control"
                + "&getFlg=on"
                + "&_ActionID=DefaultAID"
                + "&_PageID=DefaultPID";

            var obj = GetHtml(url);
            // This sentence ("no holdings at present") marks an empty account, so an empty
            // collection is returned without parsing.
            if (obj.Contains("現在、お客様の預り情報はございません"))
            {
                return collOfGenbutsu;
            }

            var hp = new AngleSharp.Html.Parser.HtmlParser();
            var doc = hp.ParseDocument(obj);

            foreach (var headline in doc.QuerySelectorAll("h4.seeds-headline-sm"))
            {
                // 直後に seeds-table があるか先ずは判定
                var prev = headline.Closest("div");
                // The table is first looked for as the element right after the div enclosing the
                // heading. If that is not a seeds-table, the method falls back to a ul.seeds-table
                // in that div's parent.
                var table = prev?.NextElementSibling;

                if (table == null || !table.ClassList.Contains("seeds-table"))
                {
                    // コンテナ内から探す
                    table = prev?.ParentElement?.QuerySelector("ul.seeds-table");
                }

                if (table == null) { continue; } // 保有していないセクション ・・・ はpassする

                // セクション判定
                string headerText = headline.TextContent.Trim();
                
                var rows = table.QuerySelectorAll("li.seeds-table-row");
                foreach (var row in rows)
                {
                    Position p = new Position();
                    p.BrokerType = BrokerTypeArgument.SBI;
                    p.MarginKbn = Definitions.MarginKbn.なし;
                    p.ItemKind = Definitions.ItemKind.Stock;
                    p.Side = Definitions.Side.買;
                    p.BaibaiKbn = Definitions.BaibaiKbn.現物;
                    p.TategyokuKbn = Definitions.TategyokuKbn.現物;

                    // 口座属性

                    if (headerText.Contains("特定")) p.AzukariKbn = Definitions.AzukariKbn.特定;
                    else if (headerText.Contains("一般")) p.AzukariKbn = Definitions.AzukariKbn.一般;
                    else if (headerText.Contains("NISA")) p.AzukariKbn = Definitions.AzukariKbn.NISA;
                    else p.AzukariKbn = Definitions.AzukariKbn.なし;

                    var items = row.QuerySelectorAll("div.seeds-table-item");
                    // Rows with fewer than five item cells are logged and skipped rather than
                    // added half-filled. The same applies to each of the inline checks below.
                    if (items.Length < 5) { TraceInformation("現物情報の構成要素が足りません"); continue; }

                    // 銘柄・コード
                    p.Name = items[0].QuerySelector("a")?.TextContent.Trim() ?? "";
                    // The code is the text of the first div inside the element after the name
                    // link, or empty if there is no such div.
                    p.Code = items[0].QuerySelector("a")?.NextElementSibling.QuerySelector("div")?.TextContent.Trim() ?? ""; // コードの所はセパレータ無し・・・名称・コードがリンクに入ってしまった。

                    // Item 1 holds the held quantity in inline 0 and the ordered quantity in
                    // parentheses in inline 2. Commas and parentheses are stripped, so "(1,000)"
                    // becomes 1000.
                    var inlines = items[1].QuerySelectorAll("div.seeds-inline");
                    if (inlines.Length < 4) { TraceInformation("現物情報の構成要素が足りません"); continue; }
                    p.Qty = TppExtensions.ToInt(inlines[0].TextContent.Trim().Replace(",", ""));
                    p.OrderedQty = TppExtensions.ToInt(inlines[2].TextContent.Trim().Replace(",", "").Replace("(","").Replace(")",""));

                    inlines = items[2].QuerySelectorAll("div.seeds-inline");
                    if (inlines.Length < 4) { TraceInformation("現物情報の構成要素が足りません"); continue; }
                    // Item 2 holds the price in inline 0 and the last trade price in parentheses
                    // in inline 2, cleaned the same way.
                    p.Price = TppExtensions.ToDecimal(inlines[0].TextContent.Trim().Replace(",", ""));
                    p.LastTrade = TppExtensions.ToDecimal(inlines[2].TextContent.Trim().Replace(",", "").Replace("(", "").Replace(")", ""));

                    inlines = items[3].QuerySelectorAll("div.seeds-inline");
                    if (inlines.Length < 1) { TraceInformation("現物情報の構成要素が足りません"); continue; }
                    // Item 3's first inline is the unrealised profit or loss, read as a whole
                    // number after removing commas.
                    p.ProfitAndLoss = TppExtensions.ToLong(inlines[0].TextContent.Trim().Replace(",", ""));

                    collOfGenbutsu.Add(p);
                }
            }
            return collOfGenbutsu;
        }
        /// <summary>
        /// Reads the margin-positions page and keeps only the HTML after the holdings marker
        /// comment. It then walks nested visible li levels: stock row, side, margin-type group,
        /// detail group, and individual lots. A Position is opened whenever side or margin kind
        /// changes, each lot becomes a Detail, and the totals are filled in at the end.
        /// </summary>
        private PositionCollection getMargin()
        {
            PositionCollection collection = new PositionCollection(BrokerTypeArgument.SBI, PositionCollection.PositionTypeArg.信用);
            var obj = GetHtml(this.ReqUrl + "?_ControlID=WPLETstT007Control&_PageID=DefaultPID&getFlg=on&_ActionID=DefaultAID");
            // This sentence ("no open positions at present") marks an empty account.
            if (obj.Contains("現在、お客様の建玉情報はございません。")) { return collection; }

            string reg = "";
            // Singleline lets the dot match newlines, so the group captures everything from the
            // marker to the end of the page. Without the marker an empty collection is returned.
            Match m = Regex.Match(obj, @"<!--▽保有建玉明細-->(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                reg = m.Groups[1].ToString();
            }
            else { return collection; }

            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var doc = parser.ParseDocument(reg);
            // 銘柄ごと（常に買い・売りの順。全部の数字埋まっているのか・・・、売買区分が就いていない？）
            var oiList = doc.QuerySelectorAll("li[class='seeds-table-row']");
            foreach (var t in oiList)
            {
                string ItemName = "";
                string Code = "";
                string Margin = "";
                string MarketKbn = "";
                Definitions.Side side = Definitions.Side.None;
                Definitions.Market market = Definitions.Market.None;

                Position p = null;
                Broker.Position.Detail d = null;

                // rows is every descendant div of the stock row. rows[1] is taken as the
                // name-and-code cell, with the name in its link and the code in its first div.
                var rows = t.QuerySelectorAll("div");

                // div[0]: ボタン群
                ItemName = rows[1].QuerySelector("a")?.TextContent.Trim();
                Code = rows[1].QuerySelector("div")?.TextContent.Trim();

                // 買・売ごと
                foreach (var side_record in t.QuerySelectorAll(":scope > div > ul > li").Where(x => !x.ClassList.Contains("seeds-hide")))
                {
                    // 注文中の建玉情報（買建1 売0 ほげほげ）
                    if ((side_record.QuerySelector("div"))?.TextContent.Trim() == "買建") { side = Definitions.Side.買; }
                    else { side = Definitions.Side.売; }
                    // The side was set just above: a side item whose first div reads 買建 is a buy,
                    // and anything else is a sell. Items with the seeds-hide class are skipped at
                    // every level.
                    foreach (var margintype_record in side_record.QuerySelectorAll(":scope > div > ul > li").Where(x => !x.ClassList.Contains("seeds-hide")))
                    {
                        // 区分ごと（無期限、日15、制度）
                        foreach (var detail_record in margintype_record.QuerySelectorAll(":scope > div > ul > li").Where(x => !x.ClassList.Contains("seeds-hide")))
                        {
                            // 同じ区分（無期限、日15、制度）が存在する場合は一行に纏めて表示されるため、枝を織っていく・・
                            // マーケット
                            string[] SEPARATOR = new string[] { "<br>" };
                            // The second div of a detail group holds market<br>term. With fewer
                            // than two parts, MarketKbn and Margin keep the values from the
                            // previous group of the same stock.
                            var tmp = detail_record.QuerySelectorAll("div")[1]?.InnerHtml.Split(SEPARATOR, StringSplitOptions.None);
                            if (tmp.Length >= 2)
                            {
                                MarketKbn = tmp[0];
                                Margin = tmp[1];
                            }
                            
                            market = Definitions.DefinitionUtil.MarketNameSet.GetEnumerate(MarketKbn, Definitions.Market.東証);
                            Definitions.MarginDetailKbn marginDetailKbn = Definitions.MarginDetailKbn.なし;
                            Definitions.MarginKbn margintype;
                            // The checks run in this order: "6ヶ月" gives 制度; "無期限" gives 一般 with
                            // detail 無期限; "15日" gives 一般 with detail 日15; "一日" or "1日" gives 一日;
                            // anything else gives なし.
                            if (Margin.Contains("6ヶ月")) { margintype = Definitions.MarginKbn.制度; }
                            else if (Margin.Contains("無期限")) { margintype = Definitions.MarginKbn.一般; marginDetailKbn = Definitions.MarginDetailKbn.無期限; }
                            else if (Margin.Contains("15日")) { margintype = Definitions.MarginKbn.一般; marginDetailKbn = Definitions.MarginDetailKbn.日15; }
                            else if (Margin.Contains("一日") || Margin.Contains("1日")) { margintype = Definitions.MarginKbn.一日; }
                            else { margintype = Definitions.MarginKbn.なし; }

                            // A new Position starts for the first group of a stock or when side or
                            // margin kind changes. The detail kind is not compared, so consecutive
                            // 無期限 and 15日 groups of the same side share one Position.
                            if (p == null || p.MarginKbn != margintype || p.Side != side)
                            {
                                // -- 名前等の属性と・建玉の属性を入れる
                                p = new Broker.Position();
                                p.Market = market;
                                p.BrokerType = BrokerTypeArgument.SBI;
                                p.ItemKind = Definitions.ItemKind.Stock;
                                p.BaibaiKbn = Definitions.BaibaiKbn.信用;
                                p.Name = ItemName;
                                p.Code = Code;
                                // The Position is added before its remaining fields are set.
                                // Because the collection holds the same object, those later
                                // assignments still show through it.
                                collection.Add(p);
                                p.Side = side;
                                p.MarginKbn = margintype; //詳細（日計り・無期限） 
                                p.MarginDetailKbn = marginDetailKbn;
                                p.TategyokuKbn = Definitions.DefinitionUtil.GetTategyokuKbn(p.BaibaiKbn, p.Side);

                            }
                            foreach (var d_record in detail_record.QuerySelectorAll(":scope > div > ul > li").Where(x => !x.ClassList.Contains("seeds-hide")))
                            {
                                // Each visible lot li becomes one Detail carrying the group's
                                // market.
                                d = new Position.Detail();
                                d.Market = market;

                                // The lot's second div holds trade day<br>expiry, with years
                                // prefixed by "20". A trade day that fails to parse is left at its
                                // default, and an expiry that fails to parse becomes
                                // DateTime.MaxValue.
                                tmp = d_record.QuerySelectorAll("div")[1]?.InnerHtml.Trim().Split(SEPARATOR, StringSplitOptions.None);
                                if (tmp.Length >= 1) { try { d.TradeDay = DateTime.Parse("20" + tmp[0]); } catch { } }
                                if (tmp.Length >= 2)
                                {
                                    if (DateTime.TryParse("20" + tmp[1].Trim(), out DateTime tmpDate))
                                    {
                                        d.ExpireDay = tmpDate;
                                    }
                                    else
                                    {
                                        d.ExpireDay = DateTime.MaxValue; // 無期限の場合。
                                    }
                                }

                                // 株数・価格
                                IHtmlCollection<AngleSharp.Dom.IElement> elements = d_record.QuerySelectorAll(" :scope > div");
                                // 0	新規建玉数量      
                                // 1	返済期日／返済中    
                                // 2	約定株数等
                                // 3	建単価
                                // 4	費用
                                // 5	含み損益

                                IHtmlCollection<AngleSharp.Dom.IElement> e = elements[2]?.QuerySelectorAll(":scope > div > div");
                                // Column 2's nested divs give the held quantity and the ordered
                                // quantity, with the 株 and 口 unit suffixes stripped before
                                // conversion.
                                d.Qty = TppExtensions.ToInt(e[0]?.TextContent.Replace("株", "").Replace("口", ""));
                                d.OrderedQty = TppExtensions.ToInt(e[1]?.TextContent.Replace("株", "").Replace("口", ""));

                                e = elements[3]?.QuerySelectorAll(":scope > div > div");
                                // Column 3 gives the lot's entry price and the last trade price.
                                // The last trade price is written to the Position, so the last lot
                                // read sets it.
                                d.Price = TppExtensions.ToDecimal(e[0]?.TextContent.Replace("円", ""));
                                p.LastTrade = TppExtensions.ToDecimal(e[1]?.TextContent.Replace("円", ""));
                                
                                e = elements[4]?.QuerySelectorAll(":scope > div > div");
                                // Expenses are read from the second nested div of column 4.
                                d.Expenses = TppExtensions.ToInt(e[1]?.TextContent.Replace("円", ""));

                                d.ProfitAndLoss = TppExtensions.ToLong(elements[5]?.TextContent.Replace("円", ""));

                                // The return ratio is measured against the entry price and signed
                                // by side. Example: price 1000 and last 1100 gives 0.1 for a buy
                                // and -0.1 for a sell.
                                if (p.Side == Side.買) { d.ProfitAndLossPer = (p.LastTrade - d.Price) / d.Price; }
                                else { d.ProfitAndLossPer = (d.Price - p.LastTrade) / d.Price; }

                                p.Details.Add(d);
                            }
                        }
                    }
                }
            }
            // Position-level totals are derived from the collected Details only after every row
            // has been read.
            TppExtensions.SetPositionSummaryFromDetail(collection);
            collection.Count.ToString();

            return collection;
        }

        public override PositionCollection GetGenbutuPortfolio()
        {
            return getGenbutu();
        }

        public override PositionCollection GetMarginPortfolio()
        {
            return getMargin();
        }


        /// <summary>
        /// Maps limit-style order conditions to the one-character code the order form expects. 指値
        /// and any condition not listed here give a single space.
        /// </summary>
        private string GetSasineString(OrderCondition cond)
        {
            string triggerButtonType = " ";
            if (cond == OrderCondition.指値)
            {
                triggerButtonType = " ";
            }
            else if (cond == OrderCondition.寄指)
            {
                triggerButtonType = "Z";
            }
            else if (cond == OrderCondition.引指)
            {
                triggerButtonType = "I";
            }
            else if (cond == OrderCondition.不成)
            {
                triggerButtonType = "F";
            }
            else if (cond == OrderCondition.IOC指)
            {
                triggerButtonType = "P";
            }
            return triggerButtonType;
        }

        /// <summary>
        /// Maps market-style order conditions to their form code. 成行 and any condition not listed
        /// here give "N".
        /// </summary>
        private string GetNariyukiString(OrderCondition cond)
        {
            string triggerButtonType = "N";
            if (cond == OrderCondition.成行)
            {
                triggerButtonType = "N";
            }
            else if (cond == OrderCondition.寄成)
            {
                triggerButtonType = "Y";
            }
            else if (cond == OrderCondition.引成)
            {
                triggerButtonType = "H";
            }
            else if (cond == OrderCondition.IOC成)
            {
                triggerButtonType = "O";
            }
            return triggerButtonType;
        }

        /// <summary>
        /// Resubmits the pending request with the entered code appended as rb_code and posts it.
        /// The reply may raise another AdditionalAuthException, or AdditionalAuthFailedException if
        /// it reports failure. Otherwise the result checker matching the source command's type
        /// fills Result and ResultString on the same object, which is returned.
        /// </summary>
        public override CommandResult AdditionalAuth(String reqBody, String AuthCode, CommandResult sourceCommandResult)
        {
            // The code is escaped with Uri.EscapeDataString, and the trailing & keeps the body in
            // the "key=value&" form built by CheckAdditinalAuth.
            String additionalReq = reqBody + "&rb_code=" + Uri.EscapeDataString(AuthCode) + "&";
            var hip = PostHtml(ReqUrl, additionalReq);
            CheckAdditinalAuth(hip,sourceCommandResult);

            var hp = new AngleSharp.Html.Parser.HtmlParser();
            var doc = hp.ParseDocument(hip);
            if (doc.QuerySelector("h1")?.TextContent.Contains("取引時の追加認証に失敗しました") ?? false) // 上にもあった。
            {
                throw new AdditionalAuthFailedException("追加認証に失敗しました。");
            }


            // Dispatch depends on the runtime type. A close order is checked as a margin close
            // when its position's BaibaiKbn is 信用, and as a cash close otherwise.
            if (sourceCommandResult is CommandResultOpenOrder)
            {
                if(sourceCommandResult == null) { sourceCommandResult = new CommandResultOpenOrder(); }
                sourceCommandResult.Result = CheckResultOpenOrder(hip , out string resultString);
                sourceCommandResult.ResultString = resultString;
            }
            else if (sourceCommandResult is CommandResultCloseOrder)
            {
                if (sourceCommandResult == null) { throw new UnIntentionalException("追加認証元のコマンド結果が不明です。"); }

                if ((sourceCommandResult as CommandResultCloseOrder).Position.BaibaiKbn == BaibaiKbn.信用)
                {
                    sourceCommandResult.Result = CheckResultCloseMargin(hip, out string resultString);
                    sourceCommandResult.ResultString = resultString;

                }
                else
                {
                    sourceCommandResult.Result = CheckResultCloseGenbutu(hip, out string resultString);
                    sourceCommandResult.ResultString = resultString;
                }
            }
            else if (sourceCommandResult is CommandResultActualOrder)
            {
                if (sourceCommandResult == null) { sourceCommandResult = new CommandResultActualOrder(); }
                sourceCommandResult.Result = CheckResultActualOrder(hip,out string resultString);
                sourceCommandResult.ResultString = resultString;
            }
            return sourceCommandResult;
        }

        /// <summary>
        /// Posts the body unchanged, with no code appended, as built by CheckAdditinalOrderAuth. It
        /// then runs the same challenge, failure and type-based result checks as AdditionalAuth.
        /// </summary>
        public override CommandResult AdditionalOrderAuth(String reqBody, CommandResult sourceCommandResult)
        {
            var hip = PostHtml(ReqUrl, reqBody);
            CheckAdditinalOrderAuth(hip, sourceCommandResult);

            var hp = new AngleSharp.Html.Parser.HtmlParser();
            var doc = hp.ParseDocument(hip);
            if (doc.QuerySelector("h1")?.TextContent.Contains("取引時の追加認証に失敗しました") ?? false) // 上にもあった。
            {
                throw new AdditionalAuthFailedException("追加認証に失敗しました。");
            }

            if (sourceCommandResult is CommandResultOpenOrder)
            {
                if (sourceCommandResult == null) { sourceCommandResult = new CommandResultOpenOrder(); }
                sourceCommandResult.Result = CheckResultOpenOrder(hip, out string resultString);
                sourceCommandResult.ResultString = resultString;
            }
            else if (sourceCommandResult is CommandResultCloseOrder)
            {
                if (sourceCommandResult == null) { throw new UnIntentionalException("追加認証元のコマンド結果が不明です。"); }

                if ((sourceCommandResult as CommandResultCloseOrder).Position.BaibaiKbn == BaibaiKbn.信用)
                {
                    sourceCommandResult.Result = CheckResultCloseMargin(hip, out string resultString);
                    sourceCommandResult.ResultString = resultString;

                }
                else
                {
                    sourceCommandResult.Result = CheckResultCloseGenbutu(hip, out string resultString);
                    sourceCommandResult.ResultString = resultString;
                }
            }
            else if (sourceCommandResult is CommandResultActualOrder)
            {
                if (sourceCommandResult == null) { sourceCommandResult = new CommandResultActualOrder(); }
                sourceCommandResult.Result = CheckResultActualOrder(hip, out string resultString);
            }
            return sourceCommandResult;
        }

        /// <summary>
        /// Returns normally unless both AdditionalMessage1 and AdditionalMessage2 appear in the
        /// reply. In that case it builds a form body from the first form's hidden fields and throws
        /// AdditionalAuthException carrying it. Example: hidden a=1, b=null and button name x give
        /// "a=1&amp;b=&amp;x=&amp;", though pair order follows Hashtable enumeration. The body is
        /// then passed back to AdditionalAuth.
        /// </summary>
        public void CheckAdditinalAuth(string html, CommandResult sourceCommandResult)
        {
            if (html.Contains(AdditionalMessage1) && html.Contains(AdditionalMessage2))
            {
                var hp = new AngleSharp.Html.Parser.HtmlParser();
                IHtmlDocument ihtml = hp.ParseDocument(html);
                Hashtable hash = TppExtensions.GetHiddens(ihtml.QuerySelector("form"),false,"Shift_JIS");
                String line = "";
                foreach (DictionaryEntry elem in hash)
                {
                    if (elem.Value == null) { line += $"{elem.Key}=&"; }
                    else { line += $"{elem.Key}={HttpUtility.UrlEncode(elem.Value.ToString())}&"; }
                }
                String ddd = ihtml.QuerySelector("button#deviceButton")?.GetAttribute("name");
                line += ddd + "=&";
                throw new AdditionalAuthException(AdditionalAuthExceptionMessage, line) { SourceCommandResult = sourceCommandResult };
            }

        }

        public void CheckAdditinalOrderAuth(string html, CommandResult sourceCommandResult)
        {
            var hp = new AngleSharp.Html.Parser.HtmlParser();
            IHtmlDocument ihtml = hp.ParseDocument(html);
            if (ihtml.QuerySelector("h1")?.TextContent.Contains("取引時\u3000追加認証") ?? false)
            {
                Hashtable hash = TppExtensions.GetHiddens(ihtml.QuerySelector("form"),false,"Shift_JIS");
                String line = "";
                foreach (DictionaryEntry elem in hash)
                {
                    if (elem.Value == null) { line += $"{elem.Key}=&"; }
                    else { line += $"{elem.Key}={HttpUtility.UrlEncode(elem.Value.ToString())}&"; }
                }
                String ddd = ihtml.QuerySelector("button#deviceButton")?.GetAttribute("name");
                line += ddd + "=&";
                throw new AdditionalOrderAuthException($"取引時 追加認証が必要です。{hash["confirm_call_no"]}にダイアルしてください。", line) { SourceCommandResult = sourceCommandResult };
            }
        }
    }
}
