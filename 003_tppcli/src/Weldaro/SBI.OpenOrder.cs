/*
 * Builds and sends order requests to the broker's web pages and parses its account pages. For
 * stock opens, PreOpenOrder builds the form body by laying computed fields over the hidden fields
 * of the order entry page. PostOpenOrder then posts that body, runs the additional-auth checks and
 * pulls out the result. Close orders are routed by BaibaiKbn to cash, margin or futures routines.
 * ActualOrder fetches the delivery page, finds the contract whose date, market and price match an
 * open interest, and posts the merged form. The nested parser reads registration flags, summary
 * values and orders from HTML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using AngleSharp.Html.Parser;
using Weldaro.Definitions;
using Grpc.Core;
using Quanolor.ApiNext.Dist.GRPCProto;
using static Weldaro.baseBrokerManager;
using System.Security.Cryptography;
using NDde.Client;
using System.Web;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        static string baseHostName = "www.sbisec.co.jp";
        /// <summary>
        /// Gateway address built from the host name; it is kept apart from the futures API host and
        /// the mobile host below.
        /// </summary>
        static string baseUrl = "https://" + baseHostName + "/ETGate";
        public static string PasskeyLoginUrl = "https://login.sbisec.co.jp/login/entry?_ReturnPageInfo=WPLETacR001Control%2FDefaultPID%2FDefaultAID%2FDSWPLETacR001Control";
        static string FutureHostName = "https://jderivatives-api.sbisec.co.jp/api-gw/";
        static string SBI_API_SERVICEID = "<SERVICE_ID>";
        static string SBI_API_CONNECTIONID = "<CONNECTION_ID>";
        static string SBI_API_SERVICEKEY = "<SERVICE_KEY>";

        static string SBI_SWITCHNAVI_URL = "https://m.sbisec.co.jp/";

        class SBIEngine : Engine
        {
            /// <summary>
            /// Engine set to Shift_JIS, the same encoding passed to GetHiddens when this class
            /// reads form fields.
            /// </summary>
            public SBIEngine() : base("Shift_JIS", 15) { }
        }


        private static string PasskeyUserAgent = null;

        public class SBIOrder : Broker.Order
        {
            public string EcNo { get; set; }
            public string Number { get; set; }
            public string CorrectUrl { get; set; }
            public string IfdocoCls { get; set; }
            public string IfdocoNo1 { get; set; }
            public string IfdocoNo2 { get; set; }
            public string BlockCls { get; set; }
            public string OrderPattern { get; set; }
            public string DurationCls { get; set; }
            public string ChumonPattern { get; set; }
        }

        //時刻の基準時間
        static DateTime UNIX_EPOCH = new DateTime(1970, 1, 1, 0, 0, 0, 0);
        /// <summary>
        /// Page texts and user messages for the insider-trading confirmation and
        /// additional-authentication cases.
        /// </summary>
        static string InsiderMessage = "インサイダー（内部者）取引等の確認";
        static string InsiderExceptionMessage = "インサイダー確認が必要な取引です。この取引はT++では扱っておりません。";
        static string AdditionalMessage1 = "追加認証";
        static string AdditionalMessage2 = "異なる環境からの操作";
        static string AdditionalAuthExceptionMessage = "追加認証が必要です。追加認証を行ってください。（環境により複数回行う必要があります）";

        /// <summary>
        /// Posts a margin close body to ReqUrl. Both auth checks run on the raw response before the
        /// result is parsed, each with a result object that carries the position. The out value of
        /// CheckResultCloseMargin is returned.
        /// </summary>
        private string PostCloseMargin(Position position, string reqBody)
        {
            string closeMarginResult = PostHtml(ReqUrl, reqBody);
            CheckAdditinalAuth(closeMarginResult, new CommandResultCloseOrder() { Position = position });
            CheckAdditinalOrderAuth(closeMarginResult, new CommandResultCloseOrder() { Position = position });
            string Result;
            CheckResultCloseMargin(closeMarginResult, out Result);
            return Result;
        }

        /// <summary>
        /// Stock counterpart of PostCloseMargin: posts the body that StockPreOpenOrder built, runs
        /// both auth checks with the input order attached, then returns the parsed result.
        /// </summary>
        private string StockPostOpenOrder(CommandOpenOrder.InputOrder order, string reqBody)
        {
            string openOrderResult = PostHtml(ReqUrl, reqBody);
            CheckAdditinalAuth(openOrderResult, new CommandResultOpenOrder() { InputOrder = order });
            CheckAdditinalOrderAuth(openOrderResult, new CommandResultOpenOrder() { InputOrder = order });
            string Result;
            CheckResultOpenOrder(openOrderResult, out Result);
            return Result;
        }

        /// <summary>
        /// Routes by BaibaiKbn. The futures path ignores reqBody. Any other kind posts nothing and
        /// returns an empty string.
        /// </summary>
        public override string PostCloseOrder(Position position, string reqBody)
        {
            if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
            {
                return PostCloseGenbutu(position, reqBody);
            }
            else if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
            {
                return PostCloseMargin(position, reqBody);
            }
            else if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                return PostCloseFuture(position);
            }
            else
            {
            }
            return "";
        }

        /// <summary>
        /// Builds the URL-encoded body for a stock order. The result is meant to be passed as
        /// reqBody to PostOpenOrder.
        /// </summary>
        private string StockPreOpenOrder(CommandOpenOrder.InputOrder order)
        {
            // trade_kbn is 0 for cash, 2 for a margin buy and 3 for a margin sell. A margin order
            // whose Side is neither buy nor sell keeps 0.
            int trade_kbn = 0;
            // payment_limit starts at "6". General margin sets "9" for a buy or "C" for a sell,
            // and one-day margin sets "D". Both of those margin cases also set agreement to "on".
            string genbashakin = "6";
            string agreement = "";
            if (order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
            {
                trade_kbn = 0;
            }
            else
            {
                if (order.MarginKbn == Weldaro.Definitions.MarginKbn.一般)
                {
                    if (order.Side == Weldaro.Definitions.Side.買)
                    {
                        genbashakin = "9";
                    }
                    else
                    {
                        genbashakin = "C";
                    }
                    agreement = "on";
                }
                if (order.MarginKbn == Weldaro.Definitions.MarginKbn.一日)
                {
                    genbashakin = "D";
                    agreement = "on";
                }
                if (order.Side == Weldaro.Definitions.Side.買)
                {
                    trade_kbn = 2;
                }
                else if (order.Side == Weldaro.Definitions.Side.売)
                {
                    trade_kbn = 3;
                }
            }

            string market;
            // Markets missing from Tcd fall back to "+++". SOR also forces "+++" and adds the
            // sor_flg field to the body.
            if (Tcd.ContainsKey(order.Market))
            {
                market = Tcd[order.Market];
            }
            else
            {
                market = "+++";
            }

            string sasine = "";
            if (order.Market == Weldaro.Definitions.Market.SOR)
            {
                sasine = "sor_flg=1&";
                market = "+++";
            }
            else
            {
                sasine = "";
            }

            string gPrice = "";
            string gNyuryokuTaisho = "";
            // A market-style condition sends "N" with an empty price. Any other condition sends
            // "+" with the order price.
            if (Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
            {
                // 成行
                gNyuryokuTaisho = "N";
                gPrice = "";
            }
            else
            {
                gNyuryokuTaisho = "+";
                gPrice = order.Price.ToString();
            }

            // hitokuteiKbn is 1 only for general custody. It is appended only when the account is
            // a tokutei account.
            int hitokuteiKbn = 0;
            if (order.AzukariKbn == Weldaro.Definitions.AzukariKbn.一般)
            {
                hitokuteiKbn = 1;
            }
            else
            {
                hitokuteiKbn = 0;
            }

            string qty = order.Qty.ToString();
            string sasine_condition = GetSasineString(order.OrderCondition);
            string nariyuki_condition = GetNariyukiString(order.OrderCondition);

            string gyaku_option = "";
            string shinnyuOrderCondition, gyakusasineOrderCondition, gyakunariyukiOrderCondition, gyakusasinePrice, sasine_zone;
            // For a stop order, the entry fields move into the gsn_ fields, and the main fields
            // get "G", "+", "+" and an empty price. Example: a limit stop at 1000 that triggers at
            // 990 or below sends in_sasinari_kbn=G, input_price empty, gsn_input_price=1000,
            // gsn_sasinari_kbn=+, input_trigger_price=990 and input_trigger_zone=1.
            if (order.OrderKind == Weldaro.Definitions.OrderKind.逆指値)
            {
                shinnyuOrderCondition = gNyuryokuTaisho;
                gNyuryokuTaisho = "G";

                gyakusasineOrderCondition = sasine_condition;
                sasine_condition = "+";

                gyakunariyukiOrderCondition = nariyuki_condition;
                nariyuki_condition = "+";

                gyakusasinePrice = gPrice;
                gPrice = "";
                sasine_zone = "";
                if (order.StopTriggerDir == Weldaro.Definitions.StopTriggerDir.以上)
                {
                    sasine_zone = "0";
                }
                else if (order.StopTriggerDir == Weldaro.Definitions.StopTriggerDir.以下)
                {
                    sasine_zone = "1";
                }
                else
                {
                    // An unknown trigger direction only logs a trace. The zone is then sent empty
                    // and the order still goes ahead.
                    this.TraceInformation(string.Format("逆指値のトリガー方向が不正な値です{0}", order.StopTriggerDir));
                }
                // The string starts with "&", so it can be appended straight after
                // "_ActionID=place" in the query.
                gyaku_option = string.Format("&input_trigger_price={0}&input_trigger_zone={1}&", order.StopTriggerPrice, sasine_zone)
                    + "gsn_sasine_condition=" + gyakusasineOrderCondition + "&gsn_input_price="
                    + gyakusasinePrice + "&gsn_sasinari_kbn=" + shinnyuOrderCondition + "&gsn_nariyuki_condition=" + gyakunariyukiOrderCondition;
            }

            // The trade password is read from the account settings each time a body is built.
            AccountSetting accountSettings = AccountSettingGetFunc();

            var query = string.Format("trade_kbn={0}&stock_sec_code={1}&input_market={2}&", trade_kbn, order.Code, market)
                + "iscontrol1=1&selected_limit_in=this_day&limit_in=&input_quantity=" + qty + "&in_sasinari_kbn=" + gNyuryokuTaisho
                + "&input_price=" + gPrice + "&sasine_condition=" + sasine_condition + "&nariyuki_condition=" + nariyuki_condition
                + "&payment_limit=" + genbashakin + "&agreement=" + agreement
                + "&" + sasine + "trade_pwd=" + Uri.EscapeDataString(accountSettings.TradePassword) + "&skip_estimate=on&_ActionID=place";

            query += gyaku_option;

            if (brokerAccountRegistInfo.IsTokutei)
            {
                query += string.Format("&hitokutei_trade_kbn={0}", hitokuteiKbn);
            }

            // The order entry page is fetched to get its current hidden form fields. Computed
            // values then overwrite any hidden field with the same key.
            string html_pre = GetHtml(ReqUrl + "?_ControlID=WPLETstT001Control&_PageID=DefaultPID&_DataStoreID=DSWPLETstT001Control&getFlg=on&_ActionID=DefaultAID&account_des_kbn=1");

            Hashtable ht_query = TppExtensions.ParseQueryStringToHashtable(query);
            AngleSharp.Html.Parser.HtmlParser parser_validate = new AngleSharp.Html.Parser.HtmlParser();
            AngleSharp.Html.Dom.IHtmlFormElement form = (AngleSharp.Html.Dom.IHtmlFormElement)parser_validate.ParseDocument(html_pre).QuerySelector("form");
            Hashtable hiddens = TppExtensions.GetHiddens(form, false, "Shift_JIS");
            foreach (DictionaryEntry de in ht_query)
            {
                hiddens[de.Key] = de.Value;
            }
            // The body is rebuilt from the merged Hashtable, so field order follows its
            // enumeration and not the order of the query above. A null value becomes "key=", and
            // every pair ends with "&".
            query = "";
            foreach (DictionaryEntry de in hiddens)
            {
                if (de.Value == null)
                {
                    query += string.Format("{0}=&", de.Key); ;
                }
                else
                {
                    query += string.Format("{0}={1}&", de.Key, System.Web.HttpUtility.UrlEncode(de.Value.ToString())); ;
                }
            }

            return query;
        }

        /// <summary>
        /// Only stock orders get a prebuilt body. Other item kinds return an empty string.
        /// </summary>
        public override string PreOpenOrder(CommandOpenOrder.InputOrder order)
        {
            if (order.ItemKind == Weldaro.Definitions.ItemKind.Stock)
            {
                return StockPreOpenOrder(order);
            }
            return "";
        }

        /// <summary>
        /// Futures orders are built and sent by FutureOpenOrder, which does not use reqBody. Item
        /// kinds other than stock or future return an empty string.
        /// </summary>
        public override string PostOpenOrder(CommandOpenOrder.InputOrder order, string reqBody)
        {
            if (order.ItemKind == Weldaro.Definitions.ItemKind.Stock)
            {
                return StockPostOpenOrder(order, reqBody);
            }
            else if (order.ItemKind == Weldaro.Definitions.ItemKind.Future)
            {
                return FutureOpenOrder(order);
            }
            else
            {
            }
            return "";
        }

        /// <summary>
        /// Places a delivery request: genhiki when ActualPurchase is true, genwatasi otherwise.
        /// Only the first input order is used. The method posts for the first open interest whose
        /// contract is found on the page and returns that result.
        /// </summary>
        public override string ActualOrder(bool ActualPurchase, Position position)
        {
            string azukari_kbn = "";
            // 一日信用にすると現引き・現渡の時は制度と表示されているのに建玉詳細では一日と表示され建玉一致しない
            bool is_ichinichi = false;

            if (position.InputOrders.Count <= 0)
            {
                throw new UnIntentionalException("現引・現渡情報が入力されていません。");
            }

            Position.InputOrder inputorder = position.InputOrders[0];

            if (position.MarginKbn == Weldaro.Definitions.MarginKbn.一日)
            {
                is_ichinichi = true;
            }
            // The payment_limit code is "6" for 制度. For 一般 it is "D" when the detail is 日15 and
            // "9" otherwise. For 一日 it is "A".
            string shakin_kbn = "6";
            if (position.MarginKbn == Weldaro.Definitions.MarginKbn.制度)
            {
                shakin_kbn = "6";
            }
            else if (position.MarginKbn == Weldaro.Definitions.MarginKbn.一般)
            {
                if (position.MarginDetailKbn == Weldaro.Definitions.MarginDetailKbn.日15)
                {
                    shakin_kbn = "D";
                }
                else
                {
                    shakin_kbn = "9";
                }
            }
            else if (position.MarginKbn == Weldaro.Definitions.MarginKbn.一日)
            {
                shakin_kbn = "A";
            }

            // 現引きの場合、返済市場と弁済市場は同じものをいれる?
            string genhiki_market = Tcd[inputorder.PriorityMarket];
            string bensai_market = Tcd[inputorder.PriorityMarket];

            string actual_kind = "genhiki";
            if (ActualPurchase == false)
            {
                actual_kind = "genwatasi";
            }

            // hitokutei_trade_kbn is "1" for general custody on a tokutei account, "-" for general
            // custody otherwise, and "0" for any other custody. It is only sent on tokutei
            // accounts.
            if (inputorder.AzukariKbn == Weldaro.Definitions.AzukariKbn.一般)
            {
                if (brokerAccountRegistInfo.IsTokutei)
                {
                    azukari_kbn = "1";
                }
                else
                {
                    azukari_kbn = "-";
                }
            }
            else
            {
                azukari_kbn = "0";
            }

            foreach (Position.InputOrder.OpenInterest item in inputorder.OpenInterests)
            {
                string genhiki_market_code = Wstm[item.Market].ToString();

                // Each URL uses the position code and the priority market of the input order. The
                // market of each open interest is used only when matching a contract.
                string url = ReqUrl + "?_ControlID=WPLETstT007Control&_PageID=WPLETstT007Rlst10&_DataStoreID=DSWPLETstT007Control&getFlg=on&_ActionID="
                        + actual_kind + "&stock_sec_code=" + position.Code
                        + "&payment_limit=" + shakin_kbn + "&exchange_code=" + genhiki_market + "&open_market=" + bensai_market;

                string html = GetHtml(url);

                string extraTh = "";
                string ippan_mg_payment_limit = "";
                string ippan_mg_payment_kbn = "";

                // For one-day positions, the two ippan_mg hidden values from this page are copied
                // into a prefix for the posted form.
                if (is_ichinichi == true)
                {
                    ippan_mg_payment_limit = TppExtensions.GetHiddenText(html, "ippan_mg_payment_limit");
                    ippan_mg_payment_kbn = TppExtensions.GetHiddenText(html, "ippan_mg_payment_kbn");
                    extraTh = "ippan_mg_payment_limit=" + ippan_mg_payment_limit + "&ippan_mg_payment_kbn=" + ippan_mg_payment_kbn + "&";
                }

                bool found_genpyou = false;

                string open_trade_date = "";
                string open_price = "";
                string open_trade_date_hidden = "";
                string org_new_trade_date_hidden = "";
                string bargain_market = "";

                // 現引きの場合、返済市場と弁済市場は同じものをいれる?
                string bensai_market_code = Tcd[item.Market];

                // The date is formatted as yyyyMMdd so it can be compared as a string with the
                // dates in the page.
                string trade_date = item.TradeDate.ToString("yyyyMMdd");

                // When the page already shows the password form, the contract fields are read from
                // its hidden inputs. A match needs the same trade date, market code and price in
                // hundredths. Example: Price 1234.5 gives 123450, which matches "+123450" once "+"
                // and spaces are removed.
                if (html.Contains("取引パスワード-->") == true)
                {//直接ページ遷移しているケース
                    string open_contract_no = TppExtensions.GetHiddenText(html, "open_contract_no");
                    open_price = TppExtensions.GetHiddenText(html, "open_price");
                    open_trade_date_hidden = TppExtensions.GetHiddenText(html, "open_trade_date");
                    org_new_trade_date_hidden = TppExtensions.GetHiddenText(html, "org_new_trade_date");
                    bargain_market = TppExtensions.GetHiddenText(html, "bargain_market");
                    int iOpenPrice = TppExtensions.ToInt(open_price.Replace(" ", "").Replace("+", ""));
                    if (trade_date == open_trade_date_hidden && bargain_market == bensai_market_code && iOpenPrice == (int)(item.Price * 100))
                    {
                        found_genpyou = true;
                    }
                }
                else
                {
                    // Otherwise the page lists contracts. With Multiline, each match is one line
                    // holding a link query with the contract fields and the 現引 or 現渡 label. Groups
                    // 1 to 5 are contract number, price, open date, original date and market.
                    string re_no = @"([0-9]+)";
                    string re_pattern = "^.*?open_contract_no=" + re_no + ".*?open_price=(\\+*[0-9]+).*?open_trade_date=" + re_no + ".*?org_new_trade_date=" + re_no + ".*?bargain_market=(.*?)&";
                    if (ActualPurchase)
                    {
                        re_pattern += ".*?現引.*?$";
                    }
                    else
                    {
                        re_pattern += ".*?現渡.*?$";

                    }
                    Regex regex_pre = new Regex(re_pattern);
                    foreach (Match match_pre in Regex.Matches(html, re_pattern, RegexOptions.Multiline))
                    {
                        string contract_no = match_pre.Groups[1].ToString();
                        open_price = match_pre.Groups[2].ToString();
                        open_trade_date = match_pre.Groups[3].ToString();
                        string org_new_trade_date = match_pre.Groups[4].ToString();
                        bargain_market = match_pre.Groups[5].ToString();
                        int iOpenPrice = TppExtensions.ToInt(open_price.Replace(" ", "").Replace("+", ""));
                        if (trade_date == open_trade_date && bargain_market == bensai_market_code && iOpenPrice == (int)(item.Price * 100))
                        {
                            found_genpyou = true;
                            // The matched line is parsed as HTML and its first anchor is taken.
                            // Removing "/ETGate/?" from the href leaves the query that opens the
                            // contract's form page, which then replaces html.
                            HtmlParser parser_genpyou_page = new HtmlParser();
                            AngleSharp.Html.Dom.IHtmlDocument doc = parser_genpyou_page.ParseDocument(match_pre.Groups[0].ToString());
                            AngleSharp.Html.Dom.IHtmlAnchorElement anchors = (AngleSharp.Html.Dom.IHtmlAnchorElement)doc.QuerySelector("a");
                            string action = anchors.GetAttribute("href");
                            action = action.Replace("/ETGate/?", "");

                            html = GetHtml(ReqUrl + "?" + action);
                            break;
                        }
                    }
                }
                if (found_genpyou == true)
                {
                    AccountSetting accountSettings = AccountSettingGetFunc();
                    // Fixed action fields, plus the one-day prefix if set, form the base. Quantity
                    // and the escaped trade password are added, and the other password fields are
                    // blanked.
                    Hashtable ht = baseEngine.UrlEncodeToHashtable(extraTh + "_ActionID=place&skip_estimate=on&ACT_place=注文発注&");
                    ht["quantity"] = item.OrderQty.ToString();
                    ht["trade_pwd"] = Uri.EscapeDataString(accountSettings.TradePassword);
                    ht["trade_pwd1"] = "";
                    ht["trade_pwd2"] = "";
                    ht["trade_pwd4"] = "";
                    ht["autocomplete-off"] = "";

                    if (brokerAccountRegistInfo.IsTokutei)
                    {
                        ht["hitokutei_trade_kbn"] = azukari_kbn;
                    }

                    HtmlParser parser_validate = new HtmlParser();
                    AngleSharp.Html.Dom.IHtmlFormElement form = (AngleSharp.Html.Dom.IHtmlFormElement)parser_validate.ParseDocument(html).QuerySelector("form");

                    // Hidden fields come from the form page now held in html, and the computed
                    // fields override them before the Hashtable is posted.
                    Hashtable hiddens = TppExtensions.GetHiddens(form, true, "Shift_JIS");
                    foreach (DictionaryEntry de in ht)
                    {
                        hiddens[de.Key] = de.Value;
                    }

                    html = PostHtml(ReqUrl, hiddens);

                    // Only the additional-auth check runs here; there is no order-auth check,
                    // unlike the open and close paths.
                    CheckAdditinalAuth(html, new CommandResultActualOrder());
                    string Result;
                    CheckResultActualOrder(html, out Result);
                    return Result;
                }
            }

            // Reached when no open interest matched a contract on its page.
            throw new ActualOrderException("現引・現渡情報で建玉情報が入力されていません。");
        }






        // ********************************
        // パーサー
        // ********************************

        public partial class SBIParser : Broker.Parser
        {
            public SBI Parent { get; set; }


            override public bool RegistInfoHaveMargin(string html)
            {
                return parseRegistInfo(html, true);
            }
            override public bool RegistInfoHaveFuture(string html)
            {
                return parseRegistInfo(html, false);
            }

            /// <summary>
            /// Finds the CFD row label, steps past one "&lt;td" for a future or five for margin,
            /// then reads the next flag cell. It returns true when that cell holds "○". It also
            /// returns true when the label or any stepped cell is missing, and false only when the
            /// cell lacks "○".
            /// </summary>
            private bool parseRegistInfo(string html, bool Margin)
            {
                int trcnt = 1;
                if (Margin)
                {
                    trcnt = 5;
                }

                int index = html.IndexOf("CFD（株365）</p>");
                if (index < 0)
                {
                    return true;
                }
                for (int i = 0; i < trcnt; i++)
                {
                    index = html.IndexOf("<td", index);
                    if (index < 0)
                    {
                        return true;
                    }
                    // The index moves one past each match, so the next search finds the following
                    // cell and not the same one.
                    index++;
                }
                string flg = TppExtensions.GetTagText(html, "<td><div class=\"tdM alC\"><p class=\"fm01\">", "</p></div></td>", index);
                if (flg.IndexOf("○") >= 0)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns true only when the tokutei section marker exists and the cell after its
            /// header contains "特定口座". An empty or different cell gives false.
            /// </summary>
            override public bool RegistInfoIsTokutei(string html)
            {
                if (html.IndexOf("<!--↓ 特定口座 ↓-->") < 0)
                {
                    return false;
                }

                string lstr = TppExtensions.GetTagText(html, "特定口座</A></p></div></th>", "</p></div></td>");
                if (lstr == "")
                {
                    return false;
                }
                else
                {
                    if (lstr.IndexOf("特定口座") >= 0)
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Throws ParseException unless the page title marks the account summary. Each
            /// requested name is looked up among elements with class "margin", and the value is
            /// taken from a later element.
            /// </summary>
            override public SummaryCollection Summary(string html, List<string> names)
            {
                if (html.IndexOf("<div class=\"title-text\"><b>口座サマリー</b></div>") < 0)
                {
                    throw new ParseException("口座サマリーページのパースに失敗しました。[口座サマリーページではありません。]");
                }
                SummaryCollection res = new SummaryCollection(Weldaro.Definitions.ItemKind.Stock);

                HtmlParser parser = new HtmlParser();
                AngleSharp.Dom.IHtmlCollection<AngleSharp.Dom.IElement> domList = parser.ParseDocument(html).GetElementsByClassName("margin");
                foreach (string key in names)
                {
                    for (int i = 0; i < domList.Length; i++)
                    {
                        if (domList[i].TextContent.Trim() == key)
                        {
                            // The value is usually the next element. 代用有価証券評価額合計 skips one more.
                            // For 建玉評価損益額, one more is skipped only when the next element contains
                            // a "詳細" link. Only the first matching label is used, and a name with
                            // no label or no value element is left out of the result.
                            int idx = 1;
                            if (key == "代用有価証券評価額合計")
                            {
                                idx = 2;
                            }
                            else if (key == "建玉評価損益額")
                            {
                                if (domList[i + idx].TextContent.Contains("詳細"))
                                {
                                    idx = 2;
                                }
                            }
                            if (domList.Length <= i + idx)
                            {
                                break;
                            }
                            res[key] = domList[i + idx].TextContent.Trim();
                            break;
                        }
                    }
                }

                return res;
            }

            /// <summary>
            /// Parses every order on the page by delegating to OrderMain with the All option.
            /// </summary>
            override public OrderCollection Order(string html)
            {
                return OrderMain(html, OrderMainArgument.All);
            }
        }

    }
}
