/*
 * Holds the page parsers used by the broker class. Three registration checks read whether margin,
 * futures and a tax account are open and are passed as callbacks by CheckMyPage. Summary turns the
 * account JSON from GetSummary into labelled, thousands-separated values. Order walks a table cell
 * by cell into GMOClickOrder objects. Each method parses only the string it is given and keeps no
 * state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using AngleSharp;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;
using Newtonsoft.Json;
using static Weldaro.baseBrokerManager;

namespace Weldaro
{
    public partial class GMOClick
    {
        /// <summary>
        /// Order plus the site's order key, filled by the Order parser from the onclick in cell 10.
        /// </summary>
        public class GMOClickOrder : Broker.Order
        {
            public string OrderKey { get; set; }
        }


        public class GMOClickParser : Parser
        {
            /// <summary>
            /// Looks up the futures/options registration element by id and reports true only when
            /// its text contains 開設済み.
            /// </summary>
            public override bool RegistInfoHaveFuture(string html)
            {
                var p = new AngleSharp.Html.Parser.HtmlParser();
                var doc = p.ParseDocument(html);
                var element = doc.GetElementById("account_open_p_FUOP");
                if (element.TextContent.Contains("開設済み")) {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Finds the first 口座区分 label and tests the text of the next &lt;td&gt; after it for
            /// 特定; a page without the label gives false.
            /// </summary>
            public override bool RegistInfoIsTokutei(string html)
            {
                // 口座区分 <td>特定
                int pos = html.IndexOf("口座区分");
                if (pos >= 0 && html.GetTagText("<td>", "</td>", pos).Contains("特定")) {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Same test as the futures check, on the margin registration element.
            /// </summary>
            public override bool RegistInfoHaveMargin(string html)
            {
                var p = new AngleSharp.Html.Parser.HtmlParser();
                var doc = p.ParseDocument(html);
                var element = doc.GetElementById("account_open_p_SHINYO");
                if (element.TextContent.Contains("開設済み")) {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Parses the account JSON: values sit under a nested result object, deserialized again
            /// from its string form, and each is formatted with thousands separators. Example:
            /// genkinZan 1234567 shows as 1,234,567, and genHyoka 500000 with genSoneki -2000 shows
            /// as 500,000(-2,000). A missing or null result gives an empty summary.
            /// </summary>
            public override SummaryCollection Summary(string html, List<string> names)
            {
                SummaryCollection summary = new SummaryCollection(Definitions.ItemKind.Stock);

                var source = JsonConvert.DeserializeObject<Dictionary<string, object>>(html);
                if (source.ContainsKey("result") && source["result"] != null) {
                    var result = JsonConvert.DeserializeObject<Dictionary<string, object>>(source["result"].ToString());
                    summary["現金"] = string.Format("{0:#,0}", result["genkinZan"]);
                    summary["保有資産時価評価額合計"] = string.Format("{0:#,0}", result["hoyuShisan"]);
                    summary["現在の注文数（約定数）"] = string.Format("{0:#,0}", result["executionCount"]);
                    summary["買付余力"] = string.Format("{0:#,0}", result["genYoryoku"]);
                    summary["評価額合計（評価損益合計）"] = string.Format("{0:#,0}", result["genHyoka"]) ;
                    // Valuation and its P/L share one label, the P/L appended in parentheses; the
                    // margin pair below follows the same pattern.
                    summary["評価額合計（評価損益合計）"] += "(" + string.Format("{0:#,0}", result["genSoneki"]) + ")";
                    summary["建余力"] =  string.Format("{0:#,0}", result["shinYoryoku"]);
                    summary["建玉金額合計（評価損益合計）"] =  string.Format("{0:#,0}", result["shinHyoka"]);
                    summary["建玉金額合計（評価損益合計）"] += "(" + string.Format("{0:#,0}", result["shinSoneki"]) + ")";
                }

                return summary;
            }

            /// <summary>
            /// Walks every table with class 'blue hover', skipping its first row, and reads cells
            /// by index. An order is added only when cell 10 is reached, so shorter rows add
            /// nothing, and cells 5 and 9 are split but not used.
            /// </summary>
            public override Broker.OrderCollection Order(string html)
            {
                Broker.OrderCollection OrderCollection = new Broker.OrderCollection(BrokerTypeArgument.GMOクリック, Definitions.ItemKind.Stock);
            /*
    <td class="bgc_1 w20p tac">
        売り<br><span class="pannelsub">信用返済</span></td>
        信用返済：買い
        現物：売り、買い
*/
        HtmlNode htmlDoc = new HtmlNode(html);
                // Every matching table on the page contributes rows to the same collection.
                foreach (HtmlNode tagTable in htmlDoc.EachBlock("table")) {
                    if (tagTable.Attr["class"] == "blue hover") {
                        int tableCount = 0;
                        foreach (HtmlNode tagTr in tagTable.EachBlock("tr")) {
                            GMOClickOrder order = new GMOClickOrder();
                            tableCount += 1;
                            if (tableCount > 1) {
                                int tdCount = 0;
                                foreach (var tagTd in tagTr.EachBlock("td")) {
                                    string[] cells;
                                    switch (tdCount) {
                                        // Link text holds name and code separated by <br>; the
                                        // code part is trimmed.
                                        case 1: // 名称【コード】<br>市場<span></span>
                                            cells = tagTd.First("a").Text.Split(new string[] { "<br>" }, StringSplitOptions.None);
                                            // <br>【証券コード】
                                            order.Name = cells[0];
                                            order.Code = cells[1].Trim();
                                            break;
                                        case 2:
                                            cells = tagTd.Text.Split(new string[] { "<br>" }, StringSplitOptions.None);
                                            // 品別 <span>売り／買い</span>
                                            string syouhin = cells[0].Replace("-", "").Trim();
                                            // Side text is the whole cell unless a span exists,
                                            // and only an exact 買 counts as buy, anything else as
                                            // sell. Product text other than the three known kinds
                                            // leaves BaibaiKbn and Side unset.
                                            string baiBai = tagTd.Text;
                                            if (tagTd.TagExist("span")) {
                                                baiBai = tagTd.First("span").Text;
                                            }
                                            if (syouhin == "現物") {
                                                order.BaibaiKbn = Definitions.BaibaiKbn.現物;
                                                if (baiBai == "買") {
                                                    order.Side = Definitions.Side.買;
                                                } else {
                                                    order.Side = Definitions.Side.売;
                                                }
                                            } else if (syouhin == "信用新規") {
                                                order.BaibaiKbn = Definitions.BaibaiKbn.信用;
                                                order.OpenClose = Definitions.OpenClose.新規;
                                                if (baiBai == "買") {
                                                    order.Side = Definitions.Side.買;
                                                } else {
                                                    order.Side = Definitions.Side.売;
                                                }
                                            } else if (syouhin == "信用返済") {
                                                order.BaibaiKbn = Definitions.BaibaiKbn.信用;
                                                order.OpenClose = Definitions.OpenClose.返済;
                                                if (baiBai == "買") {
                                                    order.Side = Definitions.Side.買;
                                                } else {
                                                    order.Side = Definitions.Side.売;
                                                }
                                            }
                                            break;
                                        case 3:
                                            order.Qty = tagTd.Text.Split(new string[] { "<br>" }, StringSplitOptions.None)[0].Trim().ToUint();
                                            break;
                                        case 4:
                                            // 注文単価<br>時価
                                            cells = tagTd.Text.Split(new string[] { "<br>" }, StringSplitOptions.None);
                                            // Order price and current price are parsed as whole
                                            // numbers through ToUint.
                                            order.Price = cells[0].Trim().ToUint();
                                            order.LastTrade = cells[1].Trim().ToUint();
                                            break;
                                        case 5:
                                            cells = tagTd.Text.Split(new string[] { "<br>" }, StringSplitOptions.None);
                                            break;
                                        case 6:
                                            order.OrderStatus = tagTd.First("span").Text;
                                            break;
                                        case 7:
                                            // Nested fill rows give quantity in column 1 and price
                                            // in column 2; the ContractOrder is added when column
                                            // 2 is reached, so a row with fewer cells adds none.
                                            if (tagTd.TagExist("table")) {
                                                foreach (var divTr in tagTd.First("table").EachBlock("tr")) {
                                                    int divTdCount = 0;
                                                    var contract = new Broker.Order.ContractOrder();
                                                    foreach (var divTd in divTr.EachBlock("td")) {
                                                        switch (divTdCount) {
                                                            case 0:
                                                                break;
                                                            case 1:
                                                                contract.Qty = divTd.Text.Trim().ToUint();
                                                                break;
                                                            case 2:
                                                                contract.Price = divTd.Text.Trim().ToUint();
                                                                order.ContractOrders.Add(contract);
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                        divTdCount += 1;
                                                    }
                                                }
                                            }
                                            break;
                                        case 9:
                                            cells = tagTd.Text.Split(new string[] { "<br>" }, StringSplitOptions.None);
                                            break;
                                        case 10:
                                            //<a class="fx_del_a"
                                            //onclick="javascript:checkAndCancelOrder({tatsujiOrderKey: '', kazumiOrderKey: '', parentOrderKey: '', reverseOrderKey: '', sokyuOrderKey: '', sinkiTatsujiOrderKey: '', sinkiKazumiOrderKey: '', sinyouOrderKey: '', orderKey: '3938260489', hikakuOrderKey: '', mikeizumiOrderKey: '', orderFlg: '1', orderFlg2: '1', bibaiFlag: false, clientOrderId: ''});">
                                            Regex regex = new Regex("\\borderKey: '(\\d*)'", RegexOptions.IgnoreCase);
                                            var match = regex.Match(tagTd.Text);
                                            if (match.Success) {
                                                order.OrderKey = match.Groups[1].ToString();
                                            }
                                            OrderCollection.Add(order);
                                            break;
                                        default:
                                            break;
                                    }
                                    tdCount += 1;
                                }
                            }
                        }
                    }
                }

                return OrderCollection;
            }
        }
    }

}
