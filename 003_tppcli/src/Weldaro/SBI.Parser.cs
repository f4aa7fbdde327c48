/*
 * Turns the HTML of a stock order list page into an OrderCollection of order records, and declares
 * small data holders used alongside it. OrderMain returns an empty collection when the page
 * carries the matching no-orders notice or lacks the order-count marker. Otherwise it takes the
 * first table after that marker and splits its rows, from the fifth on, into one group per order,
 * using the rowspan of each group's first row. The first two rows of a group fill identity,
 * status, trade type, dates, quantity, condition and prices. An optional single-cell row describes
 * stop conditions, and any further rows are fills that are summed into a total quantity and an
 * average price.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Weldaro.Definitions;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        #region Parser
        public partial class SBIParser : Parser
        {
            /// <summary>
            /// Reads the page by fixed row and cell positions, so a change in the page's table
            /// layout shifts every field; the arg value only decides which no-orders notice means
            /// an empty result.
            /// </summary>
            public Broker.OrderCollection OrderMain(string html, SBI.SBIParser.OrderMainArgument arg)
            {
                // Created up front so that every early return hands back an empty collection
                // rather than null.
                var collection = new Broker.OrderCollection(baseBrokerManager.BrokerTypeArgument.SBI, ItemKind.Stock);
                var comp_1 = "";
                // All matches the notice for having no stock orders at all; any other value,
                // EnableOnly included, matches the notice for having no unexecuted stock orders.
                if (arg == SBI.SBIParser.OrderMainArgument.All)
                    comp_1 = "現在、お客様の株式注文はございません。";
                else
                    comp_1 = "現在、お客様の株式未約定注文はございません。";
                // The notice may appear anywhere in the page; finding it ends parsing with the
                // empty collection.
                if (html.IndexOf(comp_1) >= 0)
                    return collection;
                Match match ;
                // With Singleline the (.*) group captures everything after the marker up to the
                // end of the page, newlines included, so the first table found in that remainder
                // is the order table.
                match = Regex.Match(html, "注文件数：(.*)", RegexOptions.Singleline);
                if (! match.Success)
                    return collection;

                var block = new HtmlNode(match.Groups[1].ToString()).First("table");

                // 各注文ブロックを取り分ける
                var rowspan = 0;
                // jj counts table rows so that the first four can be left out of grouping.
                var jj = 0;
                List<HtmlNode> orderNode = new List<HtmlNode>();
                var orderNodeGroup = new List<List<HtmlNode>>();
                // flag is 0 while waiting for a group's first row and 1 while the rest of that
                // group's rows are being collected.
                var flag = 0;
                // Each row from the fifth on joins the open group; a group closes once rowspan
                // counts down to zero or below.
                foreach (var node  in block.EachBlock("tr"))
                {
                    jj += 1;
                    if (jj >= 5)
                    {
                        // On a group's first row, rowspan is taken from its cells and the last
                        // cell that carries the attribute wins. If no cell has it, rowspan keeps
                        // its leftover value of zero or less, so the row becomes a one-row group.
                        if (flag == 0)
                        {
                            foreach (var xx  in node.EachBlock("td"))
                            {
                                var attrs = xx.Attr;
                                if (attrs.ContainsKey("rowspan"))
                                    rowspan = attrs["rowspan"].ToInt();
                            }

                            flag = 1;
                        }

                        // Worked example: a first row with rowspan="4" sets rowspan to 4, and the
                        // four rows bring it to 3, 2, 1 and 0, closing a four-row group. Rows left
                        // over when the table ends without reaching zero are not added to any
                        // group.
                        orderNode.Add(node);
                        rowspan -= 1;

                        if (rowspan <= 0)
                        {
                            orderNodeGroup.Add(orderNode);
                            flag = 0;
                            orderNode = new List<HtmlNode>();
                        }
                    }
                }

                // Each group becomes one order, and groups are expected to have at least two rows
                // because orderBit[1] is read without a check.
                foreach (var orderBit  in orderNodeGroup)
                {
                    SBIOrder order = new SBIOrder();
                    order.BrokerType = baseBrokerManager.BrokerTypeArgument.SBI;
                    order.ItemKind = ItemKind.Stock;
                    // 常にここ
                    var ii1 = 0;
                    // First row, by cell position: 0 is the order number and its link, 1 the
                    // status, 3 the name, code and market, 5 the action links; other cells are not
                    // read.
                    foreach (var node7  in orderBit[0].EachBlock("td"))
                    {
                        switch (ii1)
                        {
                            case 0:
                            {
                                
                                var attrs = node7.Attr;
                                if (attrs.ContainsKey("rowspan"))
                                    rowspan = attrs["rowspan"].ToInt();

                                // The cell text is the fallback order number. When the cell holds
                                // a link, the text of the p inside it is used instead, and EcNo
                                // comes from the href. The pattern matches the escaped "&amp;"
                                // form, so "...&amp;ec_order_no=123&..." gives "123".
                                order.OrderNumber = node7.Text;
                                if (node7.TagExist("a"))
                                {
                                    order.OrderNumber = node7.First("a").First("p").Text;
                                    Regex rgx = new Regex(@"&amp;ec_order_no=(\d*)&");
                                    match = rgx.Match(node7.First("a").Attr["href"]);
                                    if (match.Success)
                                        order.EcNo = match.Groups[1].ToString();
                                }

                                // Text can carry a closing "</td>", which is removed here. Number
                                // starts equal to OrderNumber and may be replaced from the cell-5
                                // link.
                                order.OrderNumber = order.OrderNumber.Replace("</td>", "").Trim();
                                order.Number = order.OrderNumber;
                                break;
                            }

                            case 1:
                            {
                                // The status comes from a font element if present, else a span,
                                // else the cell itself. All whitespace, "<br>" and "</td>" are
                                // stripped, so words split by a line break are joined.
                                if (node7.TagExist("font"))
                                    order.OrderStatus = Regex.Replace(node7.First("font").Text, @"\s|<br>|</td>", "");
                                else if (node7.TagExist("span"))
                                    order.OrderStatus = Regex.Replace(node7.First("span").Text, @"\s|<br>|</td>", "");
                                else
                                    order.OrderStatus = Regex.Replace(node7.Text, @"\s|<br>|</td>", "");
                                break;
                            }

                            case 3:
                            {
                                // The code is the leading run of digits and capital letters, and
                                // the market is whatever follows ">/" plus any spaces. For
                                // "1234</span>/ ABC" this gives Code "1234" and the market name
                                // "ABC", which is mapped through MarketNameSet with Market.None as
                                // the fallback.
                                order.Name = node7.First("a").Text.Trim();
                                Regex rgx = new Regex(@"([0-9A-Z]+).*?>/\s*(.*)", RegexOptions.Singleline);
                                Match match4 = rgx.Match(node7.NthTailer("a", 1).Text);
                                if (match4.Success)
                                {
                                    order.Code = match4.Groups[1].ToString();
                                    order.Market = DefinitionUtil.MarketNameSet.GetEnumerate(match4.Groups[2].ToString().Trim(), Market.None);
                                }

                                break;
                            }


                            case 5:
                            {
                                // The first link's href overrides the EcNo read from cell 0 and
                                // sets Number from "number=<digits>&"; either stays as it was when
                                // its pattern is absent.
                                if (node7.TagExist("a"))
                                {
                                    HtmlNode img = node7.First("a");
                                    Regex rgx = new Regex(@"&amp;ec_order_no=(\d*)&");
                                    Match match2 = rgx.Match(img.Attr["href"]);
                                    if (match2.Success)
                                        order.EcNo = match2.Groups[1].ToString();
                                    rgx = new Regex(@"number=(\d*)&");
                                    match2 = rgx.Match(img.Attr["href"]);
                                    if (match2.Success)
                                        order.Number = match2.Groups[1].ToString();
                                }

                                // Because the leading .* is greedy, CorrectUrl becomes the text
                                // after the last "?" of the second link's href ("a?b=1" gives
                                // "b=1"). Any exception leaves CorrectUrl unset.
                                if (node7.TagExist("a", 2))
                                {
                                    try
                                    {
                                        HtmlNode img = node7.Nth("a", 2);
                                        Regex rgx = new Regex(@".*\?(.*)");
                                        Match match2 = rgx.Match(img.Attr["href"]);
                                        if (match2.Success)
                                            order.CorrectUrl = match2.Groups[1].ToString();
                                    }
                                     catch (Exception ex)
                                    {
                                    }
                                }

                                break;
                            }
                        }

                        ii1 += 1;
                    }

                    ii1 = 0;
                    // Second row, by cell position: 0 trade type, 1 order and expiry dates, 2
                    // quantity, 3 execution condition, 4 order and last prices.
                    foreach (var node7  in orderBit[1].EachBlock("td"))
                    {
                        switch (ii1)
                        {
                            case 0:
                            {
                                // Classification is by substring, and the first match in each
                                // chain wins. BaibaiKbn is left unchanged when nothing matches,
                                // while OpenClose, Side and MarginKbn fall back to their none
                                // values.
                                string org = node7.First("p").Text.Trim();
                                if (org.Contains("信"))
                                    order.BaibaiKbn = BaibaiKbn.信用;
                                else if (org.Contains("現物"))
                                    order.BaibaiKbn = BaibaiKbn.現物;
                                else if (org.Contains("現引"))
                                    order.BaibaiKbn = BaibaiKbn.現引;
                                else if (org.Contains("現渡"))
                                    order.BaibaiKbn = BaibaiKbn.現渡;
                                if (org.Contains("新"))
                                    order.OpenClose = OpenClose.新規;
                                else if (org.Contains("返"))
                                    order.OpenClose = OpenClose.返済;
                                else
                                    order.OpenClose = OpenClose.なし;
                                if (org.Contains("買"))
                                    order.Side = Side.買;
                                else if (org.Contains("売"))
                                    order.Side = Side.売;
                                else
                                    order.Side = Side.None;
                                // The display value is derived from the three fields set just
                                // above, before the margin type is read.
                                order.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(order.BaibaiKbn, order.OpenClose, order.Side);
                                // The last two literals include leading spaces, so they match only
                                // when the page text has exactly that spacing; both map to the
                                // same margin type.
                                if (org.Contains("(6ヶ月)"))
                                    order.MarginKbn = MarginKbn.制度;
                                else if (org.Contains("(日計り"))
                                    order.MarginKbn = MarginKbn.一日;
                                else if (org.Contains(" (無期限)"))
                                    order.MarginKbn = MarginKbn.一般;
                                else if (org.Contains("  (15日)"))
                                    order.MarginKbn = MarginKbn.一般;
                                else
                                    order.MarginKbn = MarginKbn.なし;
                                break;
                            }

                            case 1:
                            {
                                // The cell is split on "<br>". Part 0 is the order date, and part
                                // 1 is either a same-day marker, which sets Expire to the current
                                // time, or an expiry date. A bad order date throws out of the
                                // method, while a bad expiry is ignored and leaves Expire unset.
                                var date = node7.Text.Split(new string[] {"<br>"}, StringSplitOptions.RemoveEmptyEntries);
                                if (date.Length >= 2)
                                {
                                    order.OrderDate = DateTime.Parse(date[0].Trim());
                                    if (date[1].Trim().Contains("当日注文"))
                                    {
                                        order.Expire = DateTime.Now;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            order.Expire = DateTime.Parse(date[1].Trim());
                                        }
                                         catch (Exception ex)
                                        {
                                        }
                                    }
                                }

                                break;
                            }

                            case 2:
                            {
                                // Takes the first run of digits and commas and removes the commas,
                                // so "1,000" becomes 1000.
                                match = Regex.Match(node7.Text, @"([\d,]+)");
                                if (match.Success)
                                    order.Qty = match.Groups[1].Value.Replace(",", "").ToUint();
                                break;
                            }

                            case 3:
                            {
                                // The first matching literal wins. "--" and "-" both map to None,
                                // and any other text is traced as unexpected and also becomes
                                // None.
                                string org = node7.Text.Trim();
                                if (org.Contains("引成"))
                                    order.OrderCondition = OrderCondition.引成;
                                else if (org.Contains("引指"))
                                    order.OrderCondition = OrderCondition.引指;
                                else if (org.Contains("不成"))
                                    order.OrderCondition = OrderCondition.不成;
                                else if (org.Contains("寄指"))
                                    order.OrderCondition = OrderCondition.寄指;
                                else if (org.Contains("寄成"))
                                    order.OrderCondition = OrderCondition.寄成;
                                else if (org.Contains("指値"))
                                    order.OrderCondition = OrderCondition.指値;
                                else if (org.Contains("成行"))
                                    order.OrderCondition = OrderCondition.成行;
                                else if (org.Contains("IOC成"))
                                    order.OrderCondition = OrderCondition.IOC成;
                                else if (org.Contains("IOC指"))
                                    order.OrderCondition = OrderCondition.IOC指;
                                else if (org.Contains("--"))
                                    order.OrderCondition = OrderCondition.None;
                                else if (org.Contains("-"))
                                    order.OrderCondition = OrderCondition.None;
                                else
                                {
                                    Parent.TraceSource.TraceInformation($"[SBI]予期しない執行条件を受信しました。[{org}]");
                                    order.OrderCondition = OrderCondition.None;
                                }

                                break;
                            }

                            case 4:
                            {
                                // For "1,234.5<br>1,230" Price becomes 1234.5 and LastTrade 1230.
                                // Price is skipped for conditions that IsNari reports as
                                // market-type, and with fewer than two parts neither value is set.
                                var split = node7.Text.Split(new string[] {"<br>"}, StringSplitOptions.RemoveEmptyEntries);
                                if (split.Length >= 2)
                                {
                                     if (!DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition) )
                                    {
                                        match = Regex.Match(split[0], @"([\d,\.]+)");
                                        if (match.Success)
                                            order.Price = match.Groups[1].Value.Replace(",", "").ToDecimal();
                                    }

                                    match = Regex.Match(split[1], @"([\d,\.]+)");
                                    if (match.Success)
                                        order.LastTrade = match.Groups[1].Value.Replace(",", "").ToDecimal();
                                }

                                break;
                            }
                        }

                        ii1 += 1;
                    }

                    // 注文単価
                    // 約定値段 指値値段
                    // 3ブロック目
                    order.OrderKind = OrderKind.通常;
                    // The default kind of 通常 stands unless a description row marks a stop order.
                    if (orderBit.Count >= 3)
                    {
                        var lineBase = false;
                        var cnt = 0;
                        // A third row with exactly one cell is taken as a free-text description of
                        // stop conditions rather than a fill.
                        foreach (var node7  in orderBit[2].EachBlock("td"))
                        {
                            cnt += 1;
                        }

                        // 逆指値など
                        if (cnt == 1)
                        {
                            // Unless the description says the stop order has already executed, the
                            // condition is rebuilt from it. 成行 and 引成 carry no price; for 引指, 不成
                            // or 指値 the price is the number between "時点で", the matching prefix and
                            // "円".
                            order.Description = orderBit[2].First("td").Text.Trim();
                            if (!order.Description.Contains("逆指値注文執行済"))
                            {
                                if (order.Description.Contains("成行"))
                                    order.OrderCondition = OrderCondition.成行;
                                else if (order.Description.Contains("引成"))
                                    order.OrderCondition = OrderCondition.引成;
                                else
                                {
                                    var exStr = "";
                                    if (order.Description.Contains("引指"))
                                    {
                                        order.OrderCondition = OrderCondition.引指;
                                        exStr = "引指/";
                                    }
                                    else if (order.Description.Contains("不成"))
                                    {
                                        order.OrderCondition = OrderCondition.不成;
                                        exStr = "不成/";
                                    }
                                    else
                                        order.OrderCondition = OrderCondition.指値;
                                    match = Regex.Match(order.Description, "時点で" + exStr + @"((\d|,|\.)*)円");
                                    if (match.Success)
                                        order.Price = match.Groups[1].ToString().Replace(",", "").ToDecimal();
                                }

                                // The trigger price is the first run of digits, commas and dots
                                // that is directly followed by "円" in the description.
                                match = Regex.Match(order.Description, @"((\d|,|\.)*)円");
                                if (match.Success)
                                    order.StopTriggerPrice = match.Groups[1].ToString().ToDecimal();
                                // The direction is 以上 when that word appears and 以下 otherwise.
                                order.StopTriggerDir = order.Description.Contains("以上") ? StopTriggerDir.以上 : StopTriggerDir.以下;
                            }

                            // The kind becomes 逆指値 whenever the description mentions it, executed
                            // stops included. lineBase moves the first fill row from index 2 to 3.
                            if (order.Description.Contains("逆指値"))
                                order.OrderKind = OrderKind.逆指値;
                            lineBase = true;
                        }

                        // Worked example: a five-row group with a description row reads fills from
                        // rows 3 and 4, and without one, from rows 2 to 4.
                        var line = 2 + (lineBase ? 1 : 0);
                        if (orderBit.Count > line)
                        {
                            // The total is reset before summing, and workPrice collects quantity
                            // times price across the fills for the average.
                            order.TotalContractQty = 0;
                            decimal workPrice = default;
                            for (var jj1 = line; jj1 < orderBit.Count; jj1++)
                            {
                                var ii2 = 0;
                                var cont = new Broker.Order.ContractOrder();
                                // Fill row, by cell position: 1 market, 2 date and time, 3
                                // quantity, 4 price.
                                foreach (var node8  in orderBit[jj1].EachBlock("td"))
                                {
                                    switch (ii2)
                                    {
                                        case 1:
                                            cont.Market = DefinitionUtil.MarketNameSet.GetEnumerate(node8.Text.Trim(), Market.None);
                                            break;
                                        case 2:
                                        {
                                            var wsplit = node8.Text.Trim();
                                            var auxD = "";
                                            var auxT = "";
                                            // A two-digit-year date such as "yy/mm/dd" gets "20"
                                            // prepended; when the cell has no date, today's date
                                            // in yyyy/MM/dd form is used instead.
                                            match = Regex.Match(wsplit, @"(\d*/\d*/\d*)", RegexOptions.Singleline);
                                            if (match.Success)
                                            {
                                                if (match.Groups[1].ToString() != "")
                                                {
                                                    auxD = "20" + match.Groups[1].ToString().Trim();
                                                }
                                                else
                                                {
                                                    auxD = $"{DateTime.Now.Year:0000}/{DateTime.Now.Month:00}/{DateTime.Now.Day:00}";
                                                }
                                            }
                                            else
                                            {
                                                auxD = $"{DateTime.Now.Year:0000}/{DateTime.Now.Month:00}/{DateTime.Now.Day:00}";
                                            }

                                            // auxT stays empty when no time is found, so only the
                                            // date part is parsed.
                                            match = Regex.Match(wsplit, @"(\d*:\d*:\d*)", RegexOptions.Singleline);
                                            if (match.Success)
                                            {
                                                if (match.Groups[1].ToString() != "")
                                                    auxT = match.Groups[1].ToString().Trim();
                                            }

                                            // A parse failure is swallowed and leaves cont.Date at
                                            // its initial value.
                                            try
                                            {
                                                var dt = auxD + " " + auxT;
                                                cont.Date = DateTime.Parse(dt);
                                            }
                                             catch (Exception ex)
                                            {
                                            }

                                            break;
                                        }

                                        case 3:
                                            match = Regex.Match(node8.Text.Trim(), @"([\d,]+)");
                                            if (match.Success)
                                                cont.Qty = match.Groups[1].Value.Replace(",", "").ToUint();
                                            // The quantity is added to the total even when no
                                            // number was matched, using whatever cont.Qty already
                                            // holds.
                                            order.TotalContractQty += cont.Qty;
                                            break;
                                        case 4:
                                            match = Regex.Match(node8.Text.Trim(), @"([\d,\.]+)");
                                            if (match.Success)
                                                cont.Price = match.Groups[1].Value.Replace(",", "").ToDecimal();
                                            // Cells are visited left to right, so cont.Qty from
                                            // cell 3 is already set when cell 4 adds its product
                                            // here.
                                            workPrice += (decimal)cont.Qty * cont.Price;
                                            break;
                                    }

                                    ii2 += 1;
                                }

                                order.ContractOrders.Add(cont);
                            }

                            // Fills of 100 at 500 and 200 at 510 give workPrice 152000 and a total
                            // of 300, so the average is 506.666... With a total of zero the
                            // average is set to 1 rather than dividing by zero.
                            order.ContractAvePrice = order.TotalContractQty == 0 ? 1 : workPrice / (decimal)order.TotalContractQty;
                        }
                    }

                    // An order is added even when some of its fields could not be parsed.
                    collection.Add(order);
                }

                return collection;
            }

            /// <summary>
            /// OrderMain tests only for All; every other value takes the unexecuted-orders path.
            /// </summary>
            public enum OrderMainArgument
            {
                EnableOnly = 0,
                All = 1
            }
        }

        /// <summary>
        /// Holds only fields, and nothing in this file reads or writes them.
        /// </summary>
        public class JsonNotifyOrder
        {
            public long orderNo;
            public long orderNoSeq;
            public long statusNoticeCls;
            public string securityCd;
            public string securityName;
            public string productCls;
            public string ocCls;
            public string bsCls;
        }

        /// <summary>
        /// Extends the base today's-contract type with a total quantity and a total amount, both
        /// stored as long.
        /// </summary>
        public class SBITodaysContract : Broker.TodaysContract
        {
            public long TotalContractQty;
            public long TotalContractDaikin;
        }

        #endregion

        /// <summary>
        /// Property bag that keeps a market next to values held as raw strings, with no parsing of
        /// its own.
        /// </summary>
        private class TmpData
        {
            public Market Market { get; set; }

            public string tmp_org_new_trade_date { get; set; }

            public string tmp_trade_date { get; set; }

            public string tmp_price { get; set; }

            public string tmp_cont_position { get; set; }

            public string tmp_unactual_quantity { get; set; }

            public string tmp_open_contract_no { get; set; }

            public string tmp_bargain_market { get; set; }
        }
    }
}
