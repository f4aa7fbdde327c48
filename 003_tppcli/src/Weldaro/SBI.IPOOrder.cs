/*
 * Automates IPO book-building applications on the broker's web pages by scraping them.
 * SetIPOJsonLinks fills an IPO's apply, correction and cancel links from one JSON listing item.
 * Opening and correcting an application share IPOOrderMain: it fetches the entry page, copies its
 * hidden inputs, adds the trade password and quantity, and posts to a confirm step. It then copies
 * the confirm page's hidden inputs and posts to a completion step, checking each page by its h1
 * heading text. Cancelling runs a shorter fetch, post and verify sequence, and BrokerSpecific
 * reads a device two-factor code and its lifetime from a JSON endpoint.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml.Linq;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using Microsoft.CSharp;
using Quanolor;
using Quanolor.ApiNext;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Codeplex.Data;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using static Weldaro.Broker;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.CodeDom;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Diagnostics.PerformanceData;
using System.Diagnostics.Tracing;
using System.Dynamic;
using System.IO.Pipes;
using System.IO.Ports;
using System.Media;
using System.Net.Mime;
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Security.Policy;
using System.Timers;
using System.Windows;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using NPOI.POIFS;


namespace Weldaro
{
    public partial class SBI : Broker
    {
        /// <summary>
        /// Prefix for the two-factor JSON path in BrokerSpecific; it is separate from the local
        /// reqUrl variables used by the order methods.
        /// </summary>
        string ReqUrl = "";

        /// <summary>
        /// When the HTML-decoded bb_offer holds an anchor, each anchor's text picks the field it
        /// sets, and later matching anchors overwrite earlier ones. Without anchors, ApplyLink is
        /// built from the IPO code, but only when btn_kbn is non-empty and no application details
        /// are recorded.
        /// </summary>
        private void SetIPOJsonLinks(Weldaro.Broker.IPO ipo, dynamic item)
        {
            // A missing bb_offer becomes "", which sends the item down the no-anchor branch.
            string str = item.IsDefined("bb_offer") ? System.Net.WebUtility.HtmlDecode(item["bb_offer"].ToString()) : "";
            string btn_kbn = IPOJsonText(item, "btn_kbn");

            // The check ignores case, so "<A" also counts as an anchor.
            if (str.IndexOf("<a", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                AngleSharp.Html.Parser.HtmlParser htmlParser = new AngleSharp.Html.Parser.HtmlParser();
                var document = htmlParser.ParseDocument(str);

                // すべてのaタグを取得
                var links = document.QuerySelectorAll("a");
                foreach (var link in links)
                {
                    // An anchor without href stores "" rather than null in the link field.
                    var href = link.GetAttribute("href") ?? "";
                    // Only exact text OFFER_BUTTON_IMAGE sets ApplyLink, while the correction (訂正)
                    // and cancel (取消) texts only need to be contained.
                    if (link.TextContent == "OFFER_BUTTON_IMAGE")
                    {
                        ipo.ApplyLink = href;
                    }
                    else if (link.TextContent.Contains("訂正"))
                    {
                        ipo.CorrectLink = href;
                    }
                    else if (link.TextContent.Contains("取消"))
                    {
                        ipo.CancelLink = href;
                    }
                }
            }
            else
            {
                if (btn_kbn == "")
                {
                    //「ブックビル中」ではない。
                    return;
                }

                if (ipo.ApplicationDetails != "")
                {
                    //申込済み銘柄は何もせずに戻る。
                    return;
                }
                
                // For example, Code 1234 gives /oeapw011?type=21&p_cd=1234.
                ipo.ApplyLink = $"/oeapw011?type=21&p_cd={ipo.Code}";
                return;
            }
        }

        /// <summary>
        /// Maps each hidden input's name to its value so a page's form state can be posted back.
        /// Inputs without a name are skipped, a missing value is stored as null, and a repeated
        /// name keeps the last value.
        /// </summary>
        private Hashtable GetHiddens(AngleSharp.Html.Dom.IHtmlDocument doc)
        {
            var items = doc.QuerySelectorAll("input[type='hidden']");
            Hashtable tb = new Hashtable();
            foreach (var ele in items)
            {
                var val = ele.GetAttribute("value");
                var key = ele.GetAttribute("name");
                if (key != null)
                {
                    tb[key] = val;
                }
            }
            return tb;
        }

        /// <summary>
        /// With open true it posts to oeapw021 and then oeapw031 for a new application; with false
        /// it uses oeamw021 and oeamw031 for a correction. Each mode throws its own exception type,
        /// or ParseException when an error page has no closing h1.
        /// </summary>
        private string IPOOrderMain(IPOOrder ipoorder, bool open=true)
        {

            var reqUrl = MakeSwitchnaviUrl(ipoorder.Url);
            var html = GetHtml(reqUrl);

            if (open)
            {
                // The heading text is the only check that the fetched page is the expected entry
                // form.
                if (!html.Contains("IPO申込 入力</h1>"))
                {
                    throw new OpenIPOOrderException("IPOの申込ページが取得出来ませんでした。");
                }
            }
            else
            {
                if (!html.Contains("IPO申込 訂正入力</h1>"))
                {
                    throw new CorrectIPOOrderException("IPOの申込ページが取得出来ませんでした。");
                }
            }

            AngleSharp.Html.Parser.HtmlParser htmlParser = new AngleSharp.Html.Parser.HtmlParser();
            var document = htmlParser.ParseDocument(html);
            var tb = GetHiddens(document);

            var acs = AccountSettingGetFunc();
            // The password is stored already percent-encoded, unlike the other values added here.
            tb["tr_pass"] = Uri.EscapeDataString(acs.TradePassword);
            tb["suryo"] = ipoorder.Qty.ToString();
            // These fixed form values are sent with every application and correction.
            tb["kakaku_kbn"] = "1";
            tb["useKbn"] = "0";


            if (open)
            {
                reqUrl = MakeSwitchnaviUrl("/oeapw021");
            }
            else
            {
                reqUrl = MakeSwitchnaviUrl("/oeamw021");
            }

            // Posting the entry page's hidden fields with these overrides moves to the
            // confirmation page.
            html = PostHtml(reqUrl, tb);
            document = htmlParser.ParseDocument(html);
            string okWord = "";
            if (open)
            {
                okWord = "IPO申込 確認</h1>";
            }
            else
            {
                okWord = "IPO申込 訂正確認</h1>";
            }
            // Any page lacking the confirmation heading is treated as an error. The text after the
            // first closing h1 is parsed again, and the trimmed text of its second table (index 1)
            // becomes the exception message.
            if (!html.Contains(okWord))
            {
                Match match;
                if (open)
                {
                    match = Regex.Match(html, @"</h1>(.*)", RegexOptions.Singleline);
                }
                else
                {
                    match = Regex.Match(html, @"</h1>(.*)", RegexOptions.Singleline);
                }
                if (match.Success)
                {
                    var errDoc = htmlParser.ParseDocument(match.Groups[1].ToString());
                    var errMsg = errDoc.QuerySelectorAll("table")[1].TextContent.Trim();
                    if (open)
                    {
                        throw new OpenIPOOrderException(errMsg);
                    }
                    else
                    {
                        throw new CorrectIPOOrderException(errMsg);
                    }
                }
                else
                {
                    throw new ParseException("IPO注文応答解析失敗エラー");
                }
            }

            // The confirm page's hidden fields carry the state for the final post; ie and page are
            // removed before it is sent.
            tb = GetHiddens(document);

            tb.Remove("ie");
            tb.Remove("page");
            if (open)
            {
                // The button field is sent with its literal &nbsp; entities as the value.
                tb["order_btn"] = "&nbsp;&nbsp;申込&nbsp;&nbsp;";
            }
            else
            {
                tb["teisei_btn"] = "&nbsp;&nbsp;訂正申込&nbsp;&nbsp;";
            }
            if (open)
            {
                reqUrl = MakeSwitchnaviUrl("/oeapw031");
            }
            else
            {
                reqUrl = MakeSwitchnaviUrl("/oeamw031");
            }
            html = PostHtml(reqUrl, tb);
            document = htmlParser.ParseDocument(html);
            okWord = "";
            if (open)
            {
                okWord = "IPO申込 完了</h1>";
            }
            else
            {
                okWord = "IPO申込 訂正完了</h1>";
            }
            // At this step only the heading is checked, and no error text is extracted from the
            // page.
            if (!html.Contains(okWord))
            {
                if (open) { 
                    throw new OpenIPOOrderException("IPOの申込が失敗しました。");
                }
                else
                {
                    throw new CorrectIPOOrderException("IPOの申込訂正が失敗しました。");
                }
            }

            // The same success string is returned for both new and corrected applications.
            return "注文を受け付けました。";
        }

        public override string OpenIPOOrder(IPOOrder ipoorder)
        {
            return IPOOrderMain(ipoorder);
        }

        public override string CorrectIPOOrder(IPOOrder ipoorder)
        {
            return IPOOrderMain(ipoorder, false);
        }

        /// <summary>
        /// Fetches the cancel confirmation page directly from ipoorder.Url, posts its hidden fields
        /// plus the password to oeacw031, and verifies the completion heading. Error pages are
        /// handled the same way as in IPOOrderMain.
        /// </summary>
        public override string CancelIPOOrder(IPOOrder ipoorder)
        {

            var reqUrl = MakeSwitchnaviUrl(ipoorder.Url);
            var html = GetHtml(reqUrl);

            if (!html.Contains("IPO申込 取消確認</h1>"))
            {
                throw new CancelIPOOrderException("IPOの取消ページが取得出来ませんでした。");
            }

            AngleSharp.Html.Parser.HtmlParser htmlParser = new AngleSharp.Html.Parser.HtmlParser();
            var document = htmlParser.ParseDocument(html);
            var tb = GetHiddens(document);

            var acs = AccountSettingGetFunc();
            tb["tr_pass"] = Uri.EscapeDataString(acs.TradePassword);

            var reqPost = "";
            // The body is built by hand as key=value& pairs in the Hashtable's own enumeration
            // order, with a trailing &. No further encoding is applied beyond the already-encoded
            // tr_pass.
            foreach (string k in tb.Keys)
            {
                reqPost += $"{k}={tb[k]}&";
            }

            reqUrl = MakeSwitchnaviUrl("/oeacw031");
            // This uses the PostHtml call that takes a prebuilt string body rather than the
            // Hashtable.
            html = PostHtml(reqUrl, reqPost);

            var cancelWord = "IPO申込 取消完了</h1>";
            if (!html.Contains(cancelWord))
            {
                var match = Regex.Match(html, "</h1>(.*)", RegexOptions.Singleline);
                if (match.Success)
                {
                    var errDoc = htmlParser.ParseDocument(match.Groups[1].ToString());
                    var errMsg = errDoc.QuerySelectorAll("table")[1].TextContent.Trim();
                    throw new CancelIPOOrderException(errMsg);
                }
                else
                {
                    throw new ParseException("取消応答解析失敗エラー");
                }
            }

            return "IPOの取消が完了しました。";
        }


        /// <summary>
        /// Only SBISpecificGet2FACodeArgument is handled. Any other argument returns a freshly
        /// constructed ResultDataClassSBI2FA.
        /// </summary>
        public override baseBrokerManager.CommandResultBrokerSpecific.ResultDataClass BrokerSpecific(baseBrokerManager.BrokerSpecificArgument arg)
        {
            baseBrokerManager.CommandResultBrokerSpecific.ResultDataClassSBI2FA ret = new baseBrokerManager.CommandResultBrokerSpecific.ResultDataClassSBI2FA();
            if (arg is baseBrokerManager.SBISpecificGet2FACodeArgument)
            {
                var reqUrl = $"/?_ControlID=WPLETlgR001Control&_PageID=JsonPage&_DataStoreID=DSWPLETlgR001Control&_ActionID=JsonACT";

                var rawData = engine.RawGet(ReqUrl + reqUrl, null, engine.OutputHtmlFlgFunc(), true);
                // A response containing "--" anywhere is taken as expired, and this check runs
                // before any JSON parsing.
                if (rawData.Contains("--"))
                {
                    throw new BrokerSpecificException("有効期限が切れました。");
                }

                // Both deviceAuthCode and deviceAuthCodeTime are required, and a missing one
                // throws BrokerSpecificException with a specific message.
                var jsn = Codeplex.Data.DynamicJson.Parse(rawData);
                if (jsn.IsDefined("deviceAuthCode"))
                {
                    ret.AuthCode = jsn.deviceAuthCode.ToString();
                }
                else
                {
                    throw new BrokerSpecificException("2FAコードの取得に失敗しました。");
                }
                if (jsn.IsDefined("deviceAuthCodeTime"))
                {
                    // The lifetime text is converted with TppExtensions.ToInt and stored as
                    // ExpireSec.
                    ret.ExpireSec = TppExtensions.ToInt(jsn.deviceAuthCodeTime.ToString());
                }
                else
                {
                    throw new BrokerSpecificException("2FAコードの有効期限の取得に失敗しました。");
                }
            }
            return ret;
        }

    }


}
