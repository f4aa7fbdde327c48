/*
 * Fetches the broker's IPO listing and turns it into an IPOCollection. GetIPO first requests the
 * offer page, then posts to an ajax list endpoint, switching the engine's read encoding to UTF-8
 * for that reply and back to Shift-JIS afterwards. A JSON reply with a "result" member goes to
 * ParseIPOJson. Otherwise the "resultHtml" markup is scraped: each named anchor starts one IPO,
 * and the elements after it supply its fields and remarks. CalcIPOMaxQty totals the share counts
 * in the remarks, and IPOJsonText and IPOHtmlToText clean up JSON values and HTML fragments.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Windows.Forms;
using System.Security.Cryptography;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Codeplex.Data;
using Quanolor.ApiNext.Dist.GRPCProto;

namespace Weldaro
{
    //Class for SBI
    public partial class SBI : Broker
    {
        public override IPOCollection GetIPO()
        {
            // The collection is tagged with the SBI broker type and is returned empty when the
            // reply has neither recognised member.
            IPOCollection iPOCollection = new IPOCollection(baseBrokerManager.BrokerTypeArgument.SBI);
            // This response is overwritten by the next request, so only the request itself has an
            // effect here.
            var responseData = GetHtml("https://site1.sbisec.co.jp/ETGate/?OutSide=on&_ControlID=WPLETsmR001Control&_DataStoreID=DSWPLETsmR001Control&sw_page=Offer&cat1=home&cat2=none&getFlg=on&sw_param1=21&sw_param2=", null);
            ((SBIEngine)engine).readEncoder = Encoding.GetEncoding("utf-8");
            responseData = PostHtml(MakeSwitchnaviUrl("/ajax/ipo-list?sortType=ldateDown"), "", null);
            ((SBIEngine)engine).readEncoder = Encoding.GetEncoding("Shift-JIS");
            var json = DynamicJson.Parse(responseData);
            // "result" is checked before "resultHtml", so a reply carrying both goes through
            // ParseIPOJson.
            if (json.IsDefined("result"))
            {
                ParseIPOJson(json, iPOCollection);
                return iPOCollection;
            }
            if (json.IsDefined("resultHtml"))
            {
                responseData = json.resultHtml;
            }
            else
            {
                return iPOCollection;
            }
            // Escape sequences left in the JSON string, such as \" or \n, become literal
            // characters before the HTML is parsed.
            responseData = Regex.Unescape(responseData);
            HtmlParser htmlParser = new HtmlParser();
            foreach (IElement item in htmlParser.ParseDocument(responseData).QuerySelectorAll("a[name]"))
            {
                // A null item ends the whole loop instead of skipping one entry.
                if (item == null) { break; }
                IElement next = item.NextElementSibling;
                // An anchor with no following element adds nothing to the collection.
                if (next == null) { continue; }
                IElement elm0 = next.QuerySelector("table > tbody > tr > td > table");
                // If no detail table is found, the IPO is still added, with at most its remarks
                // and MaxQty filled in.
                Broker.IPO ipo = new Broker.IPO();
                if (elm0 != null)
                {
                    // Rows 0 to 5 are indexed directly below, so the table must have at least six
                    // rows.
                    var elms = elm0.QuerySelectorAll(":scope > tbody > tr");
                    ipo.BrokerType = baseBrokerManager.BrokerTypeArgument.SBI;
                    ipo.Code = item.GetAttribute("name").ToString();
                    var tds = elms[0].QuerySelectorAll("td");
                    if (tds != null && tds.Length >= 2)
                    {
                        string value = tds[1].TextContent;
                        // Greedy groups, e.g. "\nFoo（株）\n（1234）X": group 1 is "Foo（株）" and group 3
                        // is "X". Group 2 is not used.
                        var match = Regex.Match(value, @"\s(.*)\s.*（(.*)）(.*)", RegexOptions.Singleline);
                        if (match.Success)
                        {
                            value = match.Groups[1].ToString();
                            value = value.Replace(@"（株）", "");
                            ipo.Name = value;
                            ipo.Market = match.Groups[3].ToString();
                        }
                    }
                    tds = elms[1].QuerySelectorAll("td");
                    if (tds.Count() >= 3)
                    {
                        ipo.BookTerm = tds[2].TextContent;
                    }
                    if (tds.Count() >= 5)
                    {
                        // A "-" in the fifth cell means there is nothing to apply for, so
                        // ApplyLink is left empty.
                        if (tds[4].TextContent.Contains("-"))
                        {
                            ipo.ApplyLink = "";
                        }
                        else
                        {
                            var img = tds[4].QuerySelector("img");
                            if (img != null)
                            {
                                // Only an image whose alt is 申込 (apply) makes the cell's first
                                // link the application link.
                                if (img.GetAttribute("alt").ToString() == "申込")
                                {
                                    var a = tds[4].QuerySelector("a");
                                    if (a != null)
                                    {
                                        ipo.ApplyLink = a.GetAttribute("href").ToString();
                                    }
                                }
                            }
                            else
                            {
                                // With no image, each link is checked for 訂正 (correct) or 取消
                                // (cancel). A later matching link overwrites an earlier one.
                                var a = tds[4].QuerySelectorAll("a");
                                if (a != null)
                                {
                                    foreach (var link in a)
                                    {
                                        if (link.TextContent.Contains("訂正"))
                                        {
                                            ipo.CorrectLink = link.GetAttribute("href").ToString();
                                        }
                                        else if (link.TextContent.Contains("取消"))
                                        {
                                            ipo.CancelLink = link.GetAttribute("href").ToString();
                                        }
                                    }
                                }
                            }
                        }

                    }
                    tds = elms[2].QuerySelectorAll("td");
                    if (tds.Count() >= 2)
                    {
                        ipo.Price = tds[1].TextContent;
                    }
                    tds = elms[3].QuerySelectorAll("td");
                    if (tds.Count() >= 2)
                    {
                        ipo.ApplicationDetails = tds[1].TextContent;
                        // A lone "-" is normalised to an empty string.
                        if (ipo.ApplicationDetails == "-")
                        {
                            ipo.ApplicationDetails = "";
                        }
                    }
                    if (tds.Count() >= 4)
                    {
                        ipo.ListDate = tds[3].TextContent;
                    }
                    tds = elms[4].QuerySelectorAll("td");
                    if (tds.Count() >= 2)
                    {
                        ipo.LotteryResult = tds[1].TextContent;
                    }
                    if (tds.Count() >= 4)
                    {
                        ipo.Expire = tds[3].TextContent;
                    }
                    tds = elms[5].QuerySelectorAll("td");
                    if (tds.Count() >= 4)
                    {
                        ipo.PurchaseResult = tds[3].TextContent;
                    }
                }
                // The remarks sit in the element after the detail block.
                next = next.NextElementSibling;
                if (next != null)
                {
                    IElement remarks = next.QuerySelector("td > table > tbody > tr > td");
                    if (remarks != null)
                    {
                        // Only the HTML before the first <br> is kept. Without any <br>, Split
                        // returns the whole string as arr[0].
                        var arr = Regex.Split(remarks.InnerHtml, @"<br>", RegexOptions.IgnoreCase);
                        if (arr.Length >= 1)
                        {
                            ipo.Remarks = arr[0];
                            // MaxQty is derived from that first remarks segment only.
                            ipo.MaxQty = CalcIPOMaxQty(ipo.Remarks);
                        }
                    }
                }
                iPOCollection.Add(ipo);
            }
            return iPOCollection;
        }

        /// <summary>
        /// Each of the four keywords adds the first match found for it, e.g. "・公募1,000株、売出200株"
        /// gives 1000 + 200 = 1200. The keyword must directly follow ・ or 、, so "、国内売出300株" counts
        /// only under 国内売出 and is not counted again under 売出.
        /// </summary>
        static long CalcIPOMaxQty(string remarks)
        {
            long num = 0L;
            string[] array = new string[4] { "売出", "国内売出", "公募", "国内募集" };
            foreach (string argv in array)
            {
                Match match = Regex.Match(remarks, "(・|、)+" + argv + "((\\d|,)*)(株|口)", RegexOptions.Singleline);
                if (match.Success)
                {
                    num += match.Groups[2].ToString().Replace(",", "").ToLong();
                }
            }
            return num;
        }

        static string IPOJsonText(dynamic item, string key)
        {
            // A missing key and a null value both yield an empty string.
            object text = item.IsDefined(key) ? item[key] : "";
            if (text == null)
                return "";
            return WebUtility.HtmlDecode(text.ToString()).Replace('\u00A0', ' ').Trim();
        }

        static string IPOHtmlToText(string html)
        {
            // br and p tags become spaces before other tags are removed, and runs of whitespace
            // then collapse, so "<p>A<br/>B</p>" becomes "A B".
            string value = Regex.Replace(html, @"<br\s*/?>|</?p>", " ", RegexOptions.IgnoreCase);
            value = Regex.Replace(value, @"<[^>]*>", "");
            return Regex.Replace(value, @"\s+", " ").Trim();
        }
    }
}
