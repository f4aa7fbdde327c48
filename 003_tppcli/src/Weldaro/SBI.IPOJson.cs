/*
 * Converts the dynamic JSON result of an SBI IPO listing into Broker.IPO records and appends each
 * one to the supplied collection. Each element of the result's "result" array is read field by
 * field through IPOJsonText, with HTML decoded or tags stripped, before SetIPOJsonLinks adds
 * links.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text.RegularExpressions;
using static Weldaro.baseBrokerManager;
using static Weldaro.Broker;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        private void ParseIPOJson(object result, Broker.IPOCollection ret)
        {
            foreach (dynamic b in ((dynamic)result).result)
            {
                Broker.IPO ipo = new()
                {
                    BrokerType = BrokerTypeArgument.SBI,
                    Code = IPOJsonText(b, "p_code"),
                    Name = IPOJsonText(b, "p_name").Replace("（株）", "").Trim(),
                    Market = IPOJsonText(b, "p_exch"),
                    BookTerm = IPOJsonText(b, "bb_term"),
                    Price = IPOJsonText(b, "i_price"),
                    ListDate = IPOJsonText(b, "l_date"),
                    ApplicationDetails = IPOHtmlToText(System.Net.WebUtility.HtmlDecode((string)(b.IsDefined("bb_ctnt") ? (b["bb_ctnt"]).ToString() : ""))).Replace('\u00A0', ' '),
                };
                // A lone "-" means there are no application details, so it is stored as empty.
                if (ipo.ApplicationDetails == "-") ipo.ApplicationDetails = "";
                string result_date = IPOJsonText(b, "d_result");
                // d_result is preferred; when it is empty or "-", result_date is used instead.
                ipo.LotteryResult = ((result_date != "" && result_date != "-") ? result_date : IPOJsonText(b, "result_date")).Replace("<p>", "").Replace("</p>", "").Replace("<b>", "").Replace("</b>", "");
                // The term is split at its first tilde-like separator, so "A〜B" yields "B" as
                // Expire; with no separator, the whole dm_term is kept.
                string[] DateArray = IPOJsonText(b, "dm_term").Split(new char[] { '〜', '～', '~' }, 2);
                ipo.Expire = DateArray.Length == 2 ? DateArray[1].Trim() : IPOJsonText(b, "dm_term");
                ipo.PurchaseResult = IPOJsonText(b, "decision").Replace("<p>", "").Replace("</p>", "").Replace("<b>", "").Replace("</b>", "");
                // Only the text before the first <br> in note becomes Remarks, and CalcIPOMaxQty
                // derives MaxQty from it.
                string[] Arr = System.Text.RegularExpressions.Regex.Split((string)(b.IsDefined("note") ? (b["note"]).ToString() : ""), "<br>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                if (Arr.Length >= 1)
                {
                    ipo.Remarks = System.Net.WebUtility.HtmlDecode(Arr[0]).Replace('\u00A0', ' ').Trim();
                    ipo.MaxQty = CalcIPOMaxQty(ipo.Remarks);
                }
                SetIPOJsonLinks(ipo, b);
                ret.Add(ipo);
            }
        }
    }
}
