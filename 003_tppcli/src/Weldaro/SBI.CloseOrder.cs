/*
 * Builds and checks order requests for a broker web site by parsing its HTML pages with
 * AngleSharp. PreCloseOrder sends cash (現物) positions to CloseGenbutu and margin (信用) positions to
 * CloseMargin; each fetches broker pages, lays its own fields over the hidden inputs of a fetched
 * form and returns a URL-encoded body without submitting it. PostCloseGenbutu posts such a body,
 * runs the two additional-auth checks, then hands the response to CheckResultCloseGenbutu. The
 * CheckResult methods share one pattern: the insider message throws first, a page showing an
 * order-entry or repayment heading throws with the extracted error text, an accepted or completed
 * page returns true with a status text, and any other page throws ParseException.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Weldaro.Definitions;

namespace Weldaro
{
    public partial class SBI : Broker
    {

        /// <summary>
        /// Classifies the page returned after a cash sell is posted. The order-entry heading 注文入力
        /// appearing again means rejection and always ends in CloseOrderException; 注文受付 or 注文完了
        /// anywhere in the HTML returns true. The status out value is only assigned on the paths
        /// that return.
        /// </summary>
        private bool CheckResultCloseGenbutu(string html, out string status)
        {
            // Tried in order against the raw HTML. Each is passed through Regex.Escape before use,
            // so the parenthesis in the first prefix is matched literally and does not open a
            // group.
            var matches = new List<string>
            {
                "<h2>(注文入力)",
                "<h2>注文入力"
            };

            // Runs before any parsing, so the insider message wins even on a page that also shows
            // the order-entry heading.
            if (html.Contains(InsiderMessage))
            {
                throw new CloseOrderException(InsiderExceptionMessage);
            }

            Match m;
            HtmlParser author;

            // エラーチェック1

            var parser = new HtmlParser();
            var document = parser.ParseDocument(html);
            // The DOM scan finds the heading whatever attributes the h2 tag has. The throw inside
            // the loop means only the first matching heading is ever handled.
            foreach (var item in document.QuerySelectorAll("h2").ToList())
            {
                if (item.TextContent.Contains("注文入力"))
                {
                    // Only server-error divs without the seeds-hide class count, so hidden error
                    // placeholders are ignored. Example: two such divs, one marked seeds-hide,
                    // gives the visible one's text as the status.
                    var queryResults = document.QuerySelectorAll("div.seeds-server-error").Where(d => !d.ClassList.Contains("seeds-hide"));
                    if (queryResults.Count() == 0)
                    {
                        status = "";
                        // テーブルからデータ抽出
                        foreach (var wk in matches)
                        {
                            // Singleline lets "." span newlines, so group 1 holds everything from
                            // the prefix to the end of the document, which is then parsed again as
                            // a fragment.
                            m = Regex.Match(html, Regex.Escape(wk) + "(.*)", RegexOptions.Singleline);
                            if (m.Success)
                            {
                                author = new HtmlParser();
                                // Takes the second table after the heading. With fewer than two
                                // tables the indexer throws instead of falling back to the default
                                // message.
                                var errstatus = author.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("table")[1];

                                status = errstatus.TextContent.Trim();
                                break;
                            }
                        }
                        // Reached when the DOM found the heading but neither literal prefix occurs
                        // in the raw HTML, for example when the tag is written as <h2 class="...">
                        // and the regex misses it.
                        if (status == "")
                        {
                            status = "不明なエラーが発生しました。";
                        }

                    }
                    else
                    {
                        // エラーメッセージを取得
                        status = queryResults.First().TextContent?.Trim();
                    }
                    // The fallback text is used only when the extracted status is null.
                    throw new CloseOrderException(status ?? "不明なエラー");
                }
            }

            // 成功チェック

            var match2 = "注文受付";
            // Unlike the error check, this searches the raw text anywhere, not just inside
            // headings. The first div after the first occurrence gives the status, which is null
            // when no div follows.
            m = Regex.Match(html, match2 + "(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                author = new HtmlParser();
                status = author.ParseDocument(m.Groups[1].ToString()).QuerySelector("div")?.TextContent?.Trim();
                return true;
            }
            match2 = "注文完了";
            m = Regex.Match(html, match2 + "(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                author = new HtmlParser();
                var strstatus = author.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("div");
                // Prefers the second div after 注文完了. Example: divs [a, b, c] give b's text, [a]
                // gives a's text, and no divs give an empty string.
                status = strstatus.Length > 1 ? strstatus[1]?.TextContent?.Trim() : strstatus.Length > 0 ? strstatus[0]?.TextContent?.Trim() : "";
                return true;
            }
            // 解析失敗
            throw new ParseException("注文送信応答解析失敗エラー");
        }

        /// <summary>
        /// Classifies a margin-close response using only regex on the raw HTML, with no DOM heading
        /// scan. The checks run in a fixed order: the insider message, then the literal
        /// &lt;h2&gt;返済建玉指定 heading, then &lt;h2&gt;注文入力, both throwing with the first following
        /// table's text, then 注文受付, which returns the first following div's text.
        /// </summary>
        private bool CheckResultCloseMargin(string html, out string status)
        {
            Match m;
            HtmlParser author;

            if (html.Contains(InsiderMessage))
            {
                throw new CloseOrderException(InsiderExceptionMessage);
            }

            // エラーチェック1表示の場合
            m = Regex.Match(html, "<h2>返済建玉指定(.*)", RegexOptions.Singleline);
            // Needs at least one table after the heading; with none, the indexer throws before
            // CloseOrderException can be raised.
            if (m.Success)
            {
                author = new HtmlParser();
                var errstatus = author.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("table")[0];
                status = errstatus.TextContent.Trim();
                throw new CloseOrderException(status);
            }

            // エラーチェック2表示の場合
            m = Regex.Match(html, "<h2>注文入力(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                author = new HtmlParser();
                var errstatus = author.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("table")[0];
                status = errstatus.TextContent.Trim();
                throw new CloseOrderException(status);
            }

            // 成功表示の場合
            m = Regex.Match(html, "注文受付(.*)", RegexOptions.Singleline);
            // Checked only after both error headings fail to match, so a page holding an error
            // heading and 注文受付 is treated as an error.
            if (m.Success)
            {
                author = new HtmlParser();
                var strstatus = author.ParseDocument(m.Groups[1].ToString()).QuerySelector("div");
                status = strstatus.TextContent.Trim();
                return true;
            }
            // 解析失敗
            throw new ParseException("注文送信応答解析失敗エラー");
        }

        /// <summary>
        /// The same classification as CheckResultCloseGenbutu, but for opening orders: it throws
        /// OpenOrderException and tries only the single literal prefix when it extracts the table
        /// text.
        /// </summary>
        private bool CheckResultOpenOrder(string html, out string status)
        {
            var match = "<h2>注文入力";

            if (html.Contains(InsiderMessage))
            {
                throw new OpenOrderException(InsiderExceptionMessage);
            }
            var parser = new HtmlParser();
            var document = parser.ParseDocument(html);
            foreach (var item in document.QuerySelectorAll("h2").ToList())
            {
                if (item.TextContent.Contains("注文入力"))
                {
                    var queryResults = document.QuerySelectorAll("div.seeds-server-error").Where(d => !d.ClassList.Contains("seeds-hide"));
                    // No visible server-error div means the message has to come from the second
                    // table after the literal heading, or from the default text when that prefix
                    // is absent from the raw HTML.
                    if (queryResults.Count() == 0)
                    {
                        // テーブルからデータ抽出
                        var m = Regex.Match(html, match + "(.*)", RegexOptions.Singleline);
                        if (m.Success)
                        {
                            HtmlParser author1 = new HtmlParser();
                            // Throws if fewer than two tables follow the heading.
                            var author2 = author1.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("table")[1];
                            status = author2.TextContent.Trim();

                        }
                        else
                        {
                            // テーブルがなければエラー
                            status = "不明なエラーが発生しました。";
                        }

                    }
                    else
                    {
                        // エラーメッセージを取得
                        status = queryResults.First().TextContent?.Trim();
                    }
                    throw new OpenOrderException(status ?? "不明なエラー");
                }
            }
            // Each success check sits in its own block so that both can declare a local m.
            var match2 = "注文受付";
            {
                var m = Regex.Match(html, match2 + "(.*)", RegexOptions.Singleline);
                if (m.Success)
                {
                    var author2 = new HtmlParser();
                    var strstatus = author2.ParseDocument(m.Groups[1].ToString()).QuerySelector("div");
                    status = strstatus?.TextContent?.Trim();
                    return true;
                }
            }
            match2 = "注文完了";
            {
                var m = Regex.Match(html, match2 + "(.*)", RegexOptions.Singleline);
                if (m.Success)
                {
                    var author2 = new HtmlParser();
                    var strstatus = author2.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("div");
                    // Same div choice as the cash path: the second div, else the first, else an
                    // empty string.
                    status = strstatus.Length > 1 ? strstatus[1]?.TextContent?.Trim() : strstatus.Length > 0 ? strstatus[0]?.TextContent?.Trim() : "";
                    return true;
                }
                throw new ParseException("注文送信応答解析失敗エラー");
            }
        }

        /// <summary>
        /// Regex-only classification that throws ActualOrderException. Any occurrence of the
        /// literal &lt;h2&gt;注文入力 means rejection, with the second following table as the message;
        /// 注文受付 gives success with the first following div's text.
        /// </summary>
        private bool CheckResultActualOrder(string html, out string status)
        {
            var match = "<h2>注文入力";
            var match2 = "注文受付";
            if (html.Contains(InsiderMessage))
            {
                throw new ActualOrderException(InsiderExceptionMessage);
            }
            var m = Regex.Match(html, match + "(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                var author2 = new HtmlParser();
                var author3 = author2.ParseDocument(m.Groups[1].ToString()).QuerySelectorAll("table")[1];
                status = author3.TextContent.Trim();
                throw new ActualOrderException(status);
            }
            m = Regex.Match(html, match2 + "(.*)", RegexOptions.Singleline);
            if (m.Success)
            {
                var author2 = new HtmlParser();
                var author3 = author2.ParseDocument(m.Groups[1].ToString()).QuerySelector("div");
                status = author3.TextContent.Trim();
                return true;
            }
            throw new ParseException("注文送信応答解析失敗エラー");
        }

        /// <summary>
        /// Builds the form body for a cash sell from the first entry in position.InputOrders; any
        /// other entries are not read. It GETs the sell page so that its form's hidden inputs can
        /// fill any fields the built body lacks, and returns the merged, escaped body for
        /// PostCloseGenbutu to send.
        /// </summary>
        private string CloseGenbutu(Position position)
        {
            if (position.InputOrders.Count == 0)
            {
                throw new Exception("現物売り用入力データがありません。");
            }
            var inputOrder = position.InputOrders[0];
            string selectedOwner = "";
            int openKbn = 0;
            // 特定口座または一般口座
            if (position.AzukariKbn == AzukariKbn.一般)
            {
                openKbn = 1;
                if (BrokerRegistInfo.IsTokutei)
                {
                    selectedOwner = "1";
                }
                else
                {
                    selectedOwner = "-";
                }
            }
            else
            {
                openKbn = 0;
                selectedOwner = "0";
            }


            string pri = "";
            string tcd;
            // For SOR orders the exchange code comes from PriorityMarket and sor_flg=1 is added;
            // otherwise the order's own Market is used and no SOR flag is sent.
            if (inputOrder.Market == Market.SOR)
            {
                pri = "sor_flg=1&";
                tcd = Tcd[inputOrder.PriorityMarket];
            }
            else
            {
                pri = "";
                tcd = Tcd[inputOrder.Market];
            }
            string sasinariCode = "";
            string price = "";
            // Market orders send sasinariCode "N" with an empty price; any other condition sends a
            // single space with inputOrder.Price.
            if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))
            {
                sasinariCode = "N";
                price = "";
            }
            else
            {
                sasinariCode = " ";
                price = inputOrder.Price.ToString();
            }
            string sasine = GetSasineString(inputOrder.OrderCondition);
            string nariyuki = GetNariyukiString(inputOrder.OrderCondition);

            string reqStopOdrTrigger = "";

            // A stop order moves the normal price fields into the gsn_* fields and blanks the main
            // ones, with sasinariCode "G". Example: a limit of 1000 with a trigger at 950 and
            // direction 以下 sends in_sasinari_kbn=G, an empty input_price, gsn_input_price=1000 and
            // input_trigger_zone=1.
            if (inputOrder.HaveStopOrder)
            {
                var oldSasinariCode = sasinariCode;
                sasinariCode = "G";

                var oldSasine = sasine;
                sasine = " ";
                var oldNariyuki = nariyuki;
                nariyuki = " ";
                var oldPrice = price;
                price = "";
                var reqTriggerDirection = "";

                if (inputOrder.StopTriggerDir == StopTriggerDir.以上)
                {
                    reqTriggerDirection = "0";
                }
                else if (inputOrder.StopTriggerDir == StopTriggerDir.以下)
                {
                    reqTriggerDirection = "1";
                }
                else
                {
                    TraceInformation($"逆指値のトリガー方向が不正な値です{inputOrder.StopTriggerDir}");
                }

                // Starts with "&" because it is appended after a body that ends in
                // "_ActionID=place" with no trailing separator.
                reqStopOdrTrigger = $"&input_trigger_price={inputOrder.StopTriggerPrice}&input_trigger_zone={reqTriggerDirection}&" +
                    "gsn_sasine_condition=" + oldSasine +
                    "&gsn_input_price=" + oldPrice +
                    "&gsn_sasinari_kbn=" + oldSasinariCode + "&gsn_nariyuki_condition=" + oldNariyuki;
            }

            var acountSetting = AccountSettingGetFunc();

            // Only the trade password is escaped at this point; the merge loop below escapes every
            // value again from the parsed dictionary.
            string reqBody
                 = "_PageID=WPLETstT004Sord10&_ControlID=WPLETstT004Control&_WID=NoWID&_ORGWID=&_WIDManager=&_preProcess=&_TimeOutControl=&_WIDMode=0&_WindowName=&_ReturnPageInfo=&_ActionID=reloadStock&iscontrol1=1&" +
                 "selected_limit_in=this_day&limit_in=&" +
                 "stock_sec_code=" + position.Code +
                 "&market=" + tcd + "&mkt_cd=" + tcd + "&exchange_code=" + tcd
                 + "&in_sasinari_kbn=" + sasinariCode
                 + "&sasine_condition=" + sasine + "&nariyuki_condition=" + nariyuki + "&" +
                string.Format("hitokutei_trade_kbn={0}&hitokutei_trade_kbn2={1}&", selectedOwner, openKbn) +
                string.Format("input_price={0}&input_quantity={1}&", price, inputOrder.Qty) + pri + "input_market=" + tcd +
                "&trade_pwd=" + Uri.EscapeDataString(acountSetting.TradePassword) +
                 "&skip_estimate=on&_ActionID=place";

            reqBody += reqStopOdrTrigger;

            // The GET response is not checked for errors; it is used only as the source of the
            // form's hidden inputs.
            var response = GetHtml(ReqUrl + "?_ControlID=WPLETstR003Control&_PageID=WPLETstR003Rlst10&_DataStoreID=DSWPLETstR003Control&getFlg=on&_ActionID=sellActual" +
                $"&hitokutei_trade_kbn={selectedOwner}&iscontrol1=&account_des_kbn=&account_get_kbn=2&stock_sec_code={position.Code}&");
            // Built fields overwrite hidden inputs with the same key, so the page supplies only
            // the fields the body does not set itself.
            Hashtable requestQueryDictionary = reqBody.ParseQueryStringToHashtable();

            var author1 = new HtmlParser();
            Hashtable responseHiddenDictionary =
                (author1.ParseDocument(response).QuerySelector("form")).GetHiddens();

            foreach (DictionaryEntry requestQuery in requestQueryDictionary)
            {
                responseHiddenDictionary[requestQuery.Key] = requestQuery.Value;
            }
            reqBody = "";
            // Hashtable enumeration order is unspecified, so the field order of the output is not
            // fixed. Null values become "key=", each other value is passed through
            // EscapeDataString, and the result ends with "&".
            foreach (DictionaryEntry hiddenTag in responseHiddenDictionary)
            {
                if (hiddenTag.Value == null)
                {
                    reqBody += string.Format("{0}=&", hiddenTag.Key);
                }
                else
                {
                    reqBody += string.Format("{0}={1}&", hiddenTag.Key, Uri.EscapeDataString(hiddenTag.Value.ToString()));
                }
            }
            return reqBody;
        }

        /// <summary>
        /// Reads the repayment rows as parallel lists of named inputs and pairs them by index, one
        /// TmpData per row. The row count is taken from tmp_org_new_trade_date; a count mismatch in
        /// the other lists is only logged, and a shorter list then throws during indexing.
        /// </summary>
        List<TmpData> GetTmpDatas(string html)
        {
            List<TmpData> tmpDatas = new List<TmpData>();
            var author1 = new HtmlParser();
            var document = author1.ParseDocument(html);
            var tmp_org_new_trade_date_elements = document.GetElementsByName("tmp_org_new_trade_date");
            var tmp_trade_date_elements = document.GetElementsByName("tmp_trade_date");
            var tmp_price_elements = document.GetElementsByName("tmp_price");
            var tmp_cont_position_elements = document.GetElementsByName("tmp_cont_position");
            var tmp_unactual_quantity_elements = document.GetElementsByName("tmp_unactual_quantity");
            var tmp_open_contract_no_elements = document.GetElementsByName("tmp_open_contract_no");
            var tmp_bargain_market = document.GetElementsByName("tmp_bargain_market");
            var selectors = new int[]
            {
                tmp_org_new_trade_date_elements.Length,
                tmp_trade_date_elements.Length,
                tmp_price_elements.Length,
                tmp_cont_position_elements.Length,
                tmp_open_contract_no_elements.Length,
            };
            // All five counts agree only when both Max and Min equal the reference length.
            // Example: lengths 3, 3, 3, 2, 3 give Min 2, so the mismatch is logged and the loop
            // still runs three times.
            if (selectors.Max() != tmp_org_new_trade_date_elements.Length | selectors.Min() != tmp_org_new_trade_date_elements.Length)
            {
                TraceInformation("返済建玉データのデータ数が一致しません。");
            }
            for (int i = 0; i < tmp_org_new_trade_date_elements.Length; i++)
            {
                var item = new TmpData();
                // The market name is read from the inner HTML of the element after the input's
                // parent, with Market.東証 passed as GetEnumerate's second argument.
                item.Market = Definitions.DefinitionUtil.MarketNameSet.GetEnumerate(tmp_org_new_trade_date_elements[i].ParentElement.NextElementSibling.InnerHtml, Market.東証);
                // Each cast to IHtmlInputElement throws InvalidCastException if a non-input
                // element carries the name.
                item.tmp_org_new_trade_date = ((IHtmlInputElement)tmp_org_new_trade_date_elements[i]).Value;
                item.tmp_trade_date = ((IHtmlInputElement)tmp_trade_date_elements[i]).Value;
                item.tmp_price = ((IHtmlInputElement)tmp_price_elements[i]).Value;
                item.tmp_cont_position = ((IHtmlInputElement)tmp_cont_position_elements[i]).Value;
                item.tmp_open_contract_no = ((IHtmlInputElement)tmp_open_contract_no_elements[i]).Value;
                item.tmp_bargain_market = ((IHtmlInputElement)tmp_bargain_market[i]).Value;
                // tmp_unactual_quantity may have fewer entries than there are rows; rows past its
                // end leave the field unset.
                if (i < tmp_unactual_quantity_elements.Length)
                {
                    item.tmp_unactual_quantity = ((IHtmlInputElement)tmp_unactual_quantity_elements[i]).Value;
                }
                tmpDatas.Add(item);
            }
            return tmpDatas;
        }

        /// <summary>
        /// Builds the final margin-close body in three steps. It GETs the repayment list and reads
        /// its rows, POSTs a reload carrying those rows, the sort order and the quantity, then
        /// reads that response's hidden inputs to assemble the placement body. That body is merged
        /// over the reload form's hidden inputs and returned without being sent.
        /// </summary>
        private string CloseMargin(Position position)
        {
            TraceDebug("信用返済先読み処理開始");
            if (position.InputOrders.Count == 0)
            {
                throw new Exception("信用返済用入力データがありません。");
            }
            var inputOrder = position.InputOrders[0];
            // payment_limit defaults to "6"; MarginKbn.一般 with 日15 gives "D", any other 一般 gives
            // "9", and 一日 gives "A". The same code goes into all three requests.
            string dayCode = "6";
            if (position.MarginKbn == MarginKbn.一般)
            {
                if (position.MarginDetailKbn == MarginDetailKbn.日15)
                {
                    dayCode = "D";
                }
                else
                {
                    dayCode = "9";
                }
            }
            else if (position.MarginKbn == MarginKbn.一日)
            {
                dayCode = "A";
            }
            string pri = "";
            string tcd;
            string exchangeCode;
            int wstm;
            // With SOR, market, exchange and wstm codes all come from PriorityMarket. pri may
            // still be cleared later if the reload page has no sor_flg value.
            if (inputOrder.Market == Market.SOR)
            {
                pri = "sor_flg=1&";
                tcd = Tcd[inputOrder.PriorityMarket];
                exchangeCode = Tcd[inputOrder.PriorityMarket];
                wstm = Wstm[inputOrder.PriorityMarket];
            }
            else
            {
                tcd = Tcd[inputOrder.Market];
                exchangeCode = Tcd[inputOrder.Market];
                wstm = Wstm[inputOrder.Market];
            }
            string PageId = "";
            // The position's Side picks the action here and picks the T009 or T008 pages in both
            // later steps.
            if (position.Side == Side.買)
            {
                PageId = "_PageID=WPLETstT007Rlst10&_ControlID=WPLETstT007Control&_ActionID=paysellMargin&";
            }
            else
            {
                PageId = "_PageID=WPLETstT007Rlst10&_ControlID=WPLETstT007Control&_ActionID=paybuyMargin&";
            }

            string reqHref = ReqUrl + "?" + PageId + "getFlg=on&" +
                $"open_market={exchangeCode}&market={tcd}&exchange_code={tcd}&wstm1067_market={wstm}&" +
                "stock_sec_code=" + position.Code + "&payment_limit=" + dayCode;

            var response = GetHtml(reqHref);
            // tmp取得
            List<TmpData> tmpDatas = GetTmpDatas(response);

            string sasinariCode = "";
            string price = "";

            if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))
            {
                sasinariCode = "N";
                price = "";
            }
            else
            {
                // Non-market orders use "+" on this path, where the cash path uses a space.
                sasinariCode = "+";
                price = inputOrder.Price.ToString();
            }

            string tmpReqBody = "";

            foreach (TmpData tmpData in tmpDatas)
            {
                // Expects tmp_trade_date to be at least eight characters and splits it 4/2/2 with
                // slashes before DateTime.Parse; a shorter value makes Substring throw.
                var tdstr = tmpData.tmp_trade_date.Substring(0, 4) + "/" +
                    tmpData.tmp_trade_date.Substring(4, 2) + "/" +
                    tmpData.tmp_trade_date.Substring(6, 2);
                var dt = System.DateTime.Parse(tdstr);
                // The page gives the price scaled by 100, so "123400" becomes 1234, which is then
                // compared with OpenInterest prices.
                var pr = tmpData.tmp_price.Trim().ToDecimal() / 100;

                var qty = "";
                // When several open interests match price, trade date and market, the last one
                // wins. With no match qty stays empty, so tmp_quantity is sent blank when
                // HaveOpenInterestFlg is set.
                if (inputOrder.OpenInterests != null)
                {
                    foreach (var oi in inputOrder.OpenInterests)
                    {
                        if (oi.Price == pr &&
                            oi.TradeDate.Date == dt.Date &&
                            oi.Market == tmpData.Market)
                        {
                            qty = oi.OrderQty.ToString();
                        }
                    }
                }

                // Rows are appended in page order, and tmp_quantity is included only when
                // positions are chosen individually through HaveOpenInterestFlg.
                tmpReqBody +=
                    $"tmp_org_new_trade_date={tmpData.tmp_org_new_trade_date}&" +
                    $"tmp_trade_date={tmpData.tmp_trade_date}&" +
                    $"tmp_price={tmpData.tmp_price}&" +
                    $"tmp_cont_position={tmpData.tmp_cont_position}&" +
                    $"tmp_unactual_quantity={tmpData.tmp_unactual_quantity}&" +
                    $"tmp_open_contract_no={tmpData.tmp_open_contract_no}&" +
                    $"{(inputOrder.HaveOpenInterestFlg ? $"tmp_quantity={qty}&" : "")}" +
                    $"tmp_bargain_market={tmpData.tmp_bargain_market}&";
            }


            var author1 = new HtmlParser();
            IHtmlDocument htmlDocument = author1.ParseDocument(response);
            // The stock name and session id come from the list page and are put into the reload
            // post unescaped.
            var get_stock_code = htmlDocument.GetValueByName("stock_sec_name");
            var get_ws_sesseion_id = htmlDocument.GetValueByName("_WBSessionID");

            if (position.Side == Side.買)
            {
                PageId = "_PageID=WPLETstT009Sord10&_DataStoreID=DSWPLETstT009Control&_ControlID=WPLETstT009Control&";
            }
            else
            {
                PageId = "_PageID=WPLETstT008Bord10&_DataStoreID=DSWPLETstT008Control&_ControlID=WPLETstT008Control&";
            }

            string hizuke = "";
            string ccArea = "";
            string IppanPaymentKBN = "";
            // Only 一日 margin forwards the payment limit and kind from the list page. ccArea is
            // reused in the final body, where premium_short_selling_kbn is added to it.
            if (position.MarginKbn == MarginKbn.一日)
            {
                hizuke = htmlDocument.GetValueByName("ippan_mg_payment_limit");
                IppanPaymentKBN = htmlDocument.GetValueByName("ippan_mg_payment_kbn");
                ccArea = "ippan_mg_payment_limit=" + hizuke + "&ippan_mg_payment_kbn=" + IppanPaymentKBN + "&";
            }
            string payment_kbn = "0";
            if (inputOrder.HaveOpenInterestFlg)
            {
                payment_kbn = "1";
            }
            // Defaults to "61" unless InputOrderPriority matches one of the three listed values;
            // the chosen code is sent as both sort_type and request_type.
            string sort_type = "61";

            if (inputOrder.InputOrderPriority == OrderPriorityForInput.単価損順)
            {
                sort_type = "51";
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.建日古い順)
            {
                sort_type = "16";
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.建日新しい順)
            {
                sort_type = "26";
            }

            // The order quantity is sent as both input_sum_quantity and quantity_unify.
            var reqBody = PageId + "_WBSessionID=" + get_ws_sesseion_id + "&_preProcess=&_TimeOutControl=&_WIDMode=0&_WindowName=&_ReturnPageInfo=&_ActionID=reloadStock&" +
                "set_colmun=display_flg&set_value=1&input_price=&mkt_cd=&stock_sec_name=" + get_stock_code + "&payment_limit=" + dayCode + "&" + ccArea + "input_payment_kbn=" + payment_kbn + "&&sort_type=" + sort_type + "&request_type=" + sort_type + "&" +
                tmpReqBody +
                "stock_sec_code=" + position.Code + "&exchange_code=" + tcd + "&display_flg=0&open_market=ALL&selected_limit_in=&limit_in=&sasinari_kbn=&price=&" +
                string.Format("wstm1067_market={0}&market={1}&input_sum_quantity={2}&quantity_unify={3}&ACT_order=注文入力へ", wstm, tcd, inputOrder.Qty, inputOrder.Qty);

            // This response's hidden inputs, rather than the list page's, drive the rest of the
            // method.
            response = PostHtml(ReqUrl, reqBody);

            string sasine = GetSasineString(inputOrder.OrderCondition);
            string nariyuki = GetNariyukiString(inputOrder.OrderCondition);

            string reqStopOdrTrigger = "";

            if (inputOrder.HaveStopOrder)
            {
                var oldSasinariCode = sasinariCode;
                sasinariCode = "G";

                var oldSasine = sasine;
                sasine = " ";
                var oldNariyuki = nariyuki;
                nariyuki = " ";
                var oldPrice = price;
                price = "";
                var reqTriggerDirection = "";

                if (inputOrder.StopTriggerDir == StopTriggerDir.以上)
                {
                    reqTriggerDirection = "0";
                }
                else if (inputOrder.StopTriggerDir == StopTriggerDir.以下)
                {
                    reqTriggerDirection = "1";
                }
                else
                {
                    TraceInformation($"逆指値のトリガー方向が不正な値です{inputOrder.StopTriggerDir}");
                }

                reqStopOdrTrigger = $"&input_trigger_price={inputOrder.StopTriggerPrice}&input_trigger_zone={reqTriggerDirection}&" +
                    "gsn_sasine_condition=" + oldSasine +
                    "&gsn_input_price=" + oldPrice +
                    "&gsn_sasinari_kbn=" + oldSasinariCode + "&gsn_nariyuki_condition=" + oldNariyuki;
            }

            htmlDocument = author1.ParseDocument(response);

            // 建玉ごとの返済数量(tmp_quantity から sum_quantity の手前まで)
            string quantityArea = "";
            bool inQuantityArea = false;
            // Collects hidden inputs in document order, starting at the first tmp_quantity and
            // stopping before sum_quantity. With no tmp_quantity the area stays empty; with no
            // sum_quantity it runs to the last hidden input.
            foreach (var hiddenElement in htmlDocument.QuerySelectorAll("input[type='hidden']"))
            {
                var hiddenInput = (IHtmlInputElement)hiddenElement;
                if (hiddenInput.Name == "tmp_quantity")
                {
                    inQuantityArea = true;
                }
                if (inQuantityArea)
                {
                    if (hiddenInput.Name == "sum_quantity")
                    {
                        break;
                    }
                    quantityArea = quantityArea + hiddenInput.Name + "=" + hiddenInput.Value + "&";
                }
            }

            string get_quantity_unit_kbn = "";
            //売買単位区分
            get_quantity_unit_kbn = htmlDocument.GetValueByName("quantity_unit_kbn");

            string get_set_lump_count = "";
            //返済建玉一括入力数
            get_set_lump_count = htmlDocument.GetValueByName("lump_count");

            string get_quantity_unify = "";
            //一致数量
            get_quantity_unify = htmlDocument.GetValueByName("quantity_unify");

            string payment_kbn_value = "";
            payment_kbn_value = htmlDocument.GetValueByName("input_payment_kbn");
            // sort_type and request_type are replaced by the values the reload page echoes back,
            // not the ones computed above.
            sort_type = htmlDocument.GetValueByName("sort_type");
            var request_type = htmlDocument.GetValueByName("request_type");
            var get_sum_quantity = htmlDocument.GetValueByName("sum_quantity");

            if (position.Side == Side.買)
            {
                PageId = "_PageID=WPLETstT009Sord12&_ControlID=WPLETstT009Control&";
            }
            else
            {
                PageId = "_PageID=WPLETstT008Bord12&_ControlID=WPLETstT008Control&";
            }

            // The appended premium_short_selling_kbn has no trailing "&"; the next segment of the
            // body begins with "&_ActionID", so the fields stay separated.
            if (position.MarginKbn == MarginKbn.一日)
            {
                var premiumShortSelling = "+";
                if (position.Side == Side.買)
                {
                    premiumShortSelling = "1";
                }
                ccArea += "premium_short_selling_kbn=" + premiumShortSelling;
            }

            // The page's open_market value is read into this variable and sent back as
            // open_market.
            var get_nokori_suuryou = htmlDocument.GetValueByName("open_market");

            //取引パスワード
            var acountSetting = AccountSettingGetFunc();

            // An empty sor_flg on the reload page drops the sor_flg=1 pair from the final body.
            if (htmlDocument.GetValueByName("sor_flg") == "")
            {
                pri = "";
            }

            get_ws_sesseion_id = htmlDocument.GetValueByName("_WBSessionID");

            string input_password = acountSetting.TradePassword;

            reqBody =
            PageId + "_WBSessionID=" + get_ws_sesseion_id + "&_WID=NoWID&_ORGWID=&_WIDManager=&_preProcess=&_TimeOutControl=&_WIDMode=0&_WindowName=&_ReturnPageInfo=&_ActionID=reloadStock&" +
            "selected_limit_in=this_day&limit_in=&" +
            "sort_type=" + sort_type + "&request_type=" + request_type + "&set_value=1&set_column=display_flg&pageFlg=1&page_flg=1&display_flg=0&stock_sec_name=&" +
            string.Format("quantity_unit_kbn={0}&quantity_unify={1}&wstm1067_market={2}&", get_quantity_unit_kbn, get_quantity_unify, wstm) +
            "input_payment_kbn=" + payment_kbn_value + "&&" +
            "stock_sec_code=" + position.Code +
                "&market=" + tcd + "&open_market=" + get_nokori_suuryou + "&mkt_cd=" + tcd + "&exchange_code=" + tcd
                + "&in_sasinari_kbn=" + sasinariCode + "&input_price=" + price + "&sasine_condition=" + sasine + "&nariyuki_condition=" + nariyuki +
                "&trade_pwd=" + Uri.EscapeDataString(input_password) +
                "&skip_estimate=on&payment_limit=" + dayCode + "&lump_count=" +
                get_set_lump_count + "&sum_quantity=" + get_sum_quantity + "&" +
                string.Format("input_sum_quantity={0}&", inputOrder.Qty) + pri + ccArea + "&_ActionID=place&";

            // Appended after "_ActionID=place&", so the quantity pairs and the stop fields, which
            // begin with "&", follow the fixed fields.
            reqBody += quantityArea;
            reqBody += reqStopOdrTrigger;


            // 最後に辞書で設定された値をやり取り項目に追加

            Hashtable requestQueryDictionary = reqBody.ParseQueryStringToHashtable();

            var author4 = new HtmlParser();
            // Same merge as the cash path, but over the first form of the reload response.
            Hashtable responseHiddenDictionary =
                (author4.ParseDocument(response).QuerySelector("form")).GetHiddens();

            foreach (DictionaryEntry requestQuery in requestQueryDictionary)
            {
                responseHiddenDictionary[requestQuery.Key] = requestQuery.Value;
            }
            reqBody = "";
            foreach (DictionaryEntry hiddenTag in responseHiddenDictionary)
            {
                if (hiddenTag.Value == null)
                {
                    reqBody += string.Format("{0}=&", hiddenTag.Key);
                }
                else
                {
                    reqBody += string.Format("{0}={1}&", hiddenTag.Key, Uri.EscapeDataString(hiddenTag.Value.ToString()));
                }
            }
            TraceDebug("信用返済先読み処理終了");
            return reqBody;
        }

        /// <summary>
        /// Picks the body builder by BaibaiKbn; any other value returns an empty string and sends
        /// no request.
        /// </summary>
        public override string PreCloseOrder(Position position)
        {
            if (position.BaibaiKbn == BaibaiKbn.現物)
            {
                return CloseGenbutu(position);

            }
            else if (position.BaibaiKbn == BaibaiKbn.信用)
            {
                return CloseMargin(position);

            }
            return "";
        }

        /// <summary>
        /// Sends a body built by CloseGenbutu. Both auth checks run before result parsing, so an
        /// authentication page is dealt with before it could be read as an order response. The bool
        /// result is discarded because the check either returns true or throws.
        /// </summary>
        string PostCloseGenbutu(Position position, string reqBody)
        {
            var response = PostHtml(ReqUrl, reqBody);
            CheckAdditinalAuth(response, new baseBrokerManager.CommandResultCloseOrder { Position = position });             //認証を確認
            CheckAdditinalOrderAuth(response, new baseBrokerManager.CommandResultCloseOrder { Position = position });        //追加認証を確認
            CheckResultCloseGenbutu(response, out var status);
            return status;
        }
    }
}
