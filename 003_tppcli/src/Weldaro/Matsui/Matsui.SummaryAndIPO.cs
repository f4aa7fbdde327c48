/*
 * Reads a Matsui account's buying-power figures and its IPO listing. GetSummary posts to the asset
 * info endpoint and checks the function code. It copies up to three power values into a stock
 * summary as comma-grouped strings. When the server's one-day futures flag differs from the stored
 * one, it updates the flag and clears and reloads the contract-month data. GetIPO needs a web
 * session, fetches the IPO list page, parses it with AngleSharp and turns each pair of table rows
 * into one IPO entry.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AngleSharp.Html.Parser;
using Weldaro.Definitions;
using static Weldaro.Broker;


namespace Weldaro.Matsui
{
    public partial class Matsui : Weldaro.Broker
    {
        public override SummaryCollection GetSummary()
        {
            string actionResult = PostHtml(RequestUrl + "asset/info", "");
            MessageBody actionData = new MessageBody();
            SummaryCollection result = new SummaryCollection(ItemKind.Stock);
            ParseMessageBody(actionResult, ref actionData);
            // A nonzero function code counts as failure; the exception carries the function code,
            // error code and message from the parsed body.
            if (actionData.FuncCode != 0)
            {
                throw new System.Exception(string.Format("口座情報ページへのアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", actionData.FuncCode, actionData.ErrorCode, actionData.ErrorMsg));
            }
            dynamic dataPower = actionData.Data;
            if (dataPower.IsDefined("powerInformation"))
            {
                dynamic dataPowerInformation = dataPower["powerInformation"];
                if (dataPowerInformation.IsDefined("stockBuyingPower"))
                {
                    long power = TppExtensions.ToLong(dataPowerInformation["stockBuyingPower"]);
                    // The "#,0" format groups thousands with no decimals, so 1234567 becomes
                    // "1,234,567".
                    result["現物買付余力"] = string.Format("{0:#,0}", power);
                }
                if (dataPowerInformation.IsDefined("newMarginPower"))
                {
                    long power = TppExtensions.ToLong(dataPowerInformation["newMarginPower"]);
                    result["信用新規建余力"] = string.Format("{0:#,0}", power);
                }
                if (dataPowerInformation.IsDefined("clientBuyingPower"))
                {
                    long power = TppExtensions.ToLong(dataPowerInformation["clientBuyingPower"]);
                    result["先物ＯＰ証拠金余力"] = string.Format("{0:#,0}", power);
                }
            }
            // Unlike the power fields, this key is read without an IsDefined check.
            bool dayFutureFlg = dataPower["dayFutOrderFlg"];
            if (dayFutureFlg != OneDayFutureFlg)
            {
                if (dayFutureFlg)
                {
                    TraceInformation("一日先物への設定変更を検出しました。");
                }
                else
                {
                    TraceInformation("通常先物への設定変更を検出しました。");
                }
                OneDayFutureFlg = dayFutureFlg;
                // The cached contract months are cleared before GetGengetu so the list is rebuilt
                // for the newly detected futures mode.
                BrokerGengetuManager.Clear();
                GetGengetu();
            }
            return result;
        }

        public override IPOCollection GetIPO()
        {
            IPOCollection result = new IPOCollection(baseBrokerManager.BrokerTypeArgument.松井);

            // LoginWeb runs only when the session id is empty; if that login fails, an empty
            // collection is returned.
            if (SessionIdWeb == "" && !LoginWeb())
            {
                return result;
            }

            string html = engine.RawGet(MakeUrlWeb("servlet/ITS/stock/IpoDescList;jsessionid=" + SessionIdWeb + "?attrSrcKey=null"), null, engine.OutputHtmlFlgFunc(), true);
            HtmlParser parser = new HtmlParser();
            var doc = parser.ParseDocument(html);

            var tables = doc.QuerySelectorAll("table");
            if (tables == null)
            {
                return result;
            }
            // The listing is read from the sixth table (index 5), so fewer tables yields an empty
            // result.
            if (tables.Length < 6)
            {
                return result;
            }
            // When the page states there are no issues on offer, an empty collection is returned.
            if (html.Contains("在取扱っている新規公開銘柄はありません。"))
            {
                return result;
            }
            var rows = tables[5].QuerySelectorAll("tr");
            // Each issue spans two rows, starting at row 2: rows 2 and 3 form the first issue,
            // rows 4 and 5 the second. Pairs whose first row has fewer than 8 cells or whose
            // second row has fewer than 3 are skipped.
            for (int index = 2; index < rows.Length; index += 2)
            {
                var cols = rows[index].QuerySelectorAll("td");
                var cols2 = rows[index + 1].QuerySelectorAll("td");

                if (cols != null && cols2 != null && cols.Length >= 8 && cols2.Length >= 3)
                {
                    IPO ipo = new IPO();

                    ipo.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;

                    var anchor = cols[0].QuerySelector("a");
                    if (anchor != null)
                    {
                        // The anchor text decides the link type; any other text leaves both
                        // ApplyLink and CancelLink unset.
                        if (anchor.TextContent.Contains("申告する"))
                        {
                            ipo.ApplyLink = anchor.GetAttribute("href");
                        }
                        else if (anchor.TextContent.Contains("取消する"))
                        {
                            ipo.CancelLink = anchor.GetAttribute("href");
                        }

                    }

                    var bold = cols[1].QuerySelector("b");
                    ipo.Name = bold == null ? null : bold.TextContent.Replace("（株）", "");

                    // The pattern is applied to the text node after the element that follows the
                    // bold name. Text such as "[東証]1234" gives Market "東証" and Code "1234".
                    var match = System.Text.RegularExpressions.Regex.Match(bold?.NextElementSibling?.NextSibling?.TextContent ?? "", @"\[(.*)\](.*)");
                    if (match.Success)
                    {
                        if (match.Groups.Count > 1)
                        {
                            ipo.Market = match.Groups[1].ToString();
                        }
                        if (match.Groups.Count > 2)
                        {
                            ipo.Code = match.Groups[2].ToString();
                        }
                    }
                    ipo.Price = cols[2].TextContent;

                    ipo.BookTerm = cols[3].TextContent;

                    ipo.Expire = cols[4].TextContent;

                    ipo.ListDate = cols[5].TextContent;

                    // A dash in the price, quantity and date cells means nothing has been applied
                    // for, so the details stay empty.
                    if (cols[6].TextContent == "－" && cols2[1].TextContent == "－" && cols[7].TextContent == "－")
                    {
                        ipo.ApplicationDetails = "";
                    }
                    else
                    {
                        // With price "1,000", quantity "100" and date D, this builds "1,000円100株
                        // 申告日D"; a market order ("成行") gets no 円 after it.
                        ipo.ApplicationDetails = cols[6].TextContent + ((cols[6].TextContent == "成行") ? "" : "円") + cols2[1].TextContent + "株 申告日" + cols[7].TextContent;
                    }

                    ipo.Remarks = "申告上限 " + cols2[0].TextContent + "株";

                    // The application upper limit comes from the first cell of the second row and
                    // is also shown in Remarks.
                    ipo.MaxQty = cols2[0].TextContent.ToLong();

                    ipo.LotteryResult = cols2[2].TextContent;

                    // A dash lottery result is stored as an empty string.
                    if (ipo.LotteryResult == "－")
                    {
                        ipo.LotteryResult = "";
                    }

                    result.Add(ipo);
                }
            }
            return result;

        }
    }
}
