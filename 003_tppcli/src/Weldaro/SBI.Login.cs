/*
 * Drives a broker web session: password login, or reuse of a passkey-authenticated browser
 * session; device two-factor registration; logout; and scraping of the account summary, per-stock
 * trading flags and the margin self-regulation list from HTML. GetHtml and PostHtml append the
 * last _SeqNo seen and pass the request to Access, which retries, detects throttling and logout,
 * and records the next _SeqNo. Login and PasskeyLogin both resolve the per-account host into
 * HostName and ReqUrl, then converge on FinishLogin, which loads registration details and sets
 * IsReady. Auth2FA's non-cookie path posts hidden fields that Login stores when it meets the
 * device-authentication page, so it needs that Login call first.
 */
using AngleSharp;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Weldaro.Definitions;

namespace Weldaro
{
    public partial class SBI : Broker
    {

        /// <summary>
        /// Joins a relative path to SBI_SWITCHNAVI_URL after dropping one leading slash, so "/a/b"
        /// and "a/b" both give SBI_SWITCHNAVI_URL + "a/b"; only a single slash is removed.
        /// </summary>
        public string MakeSwitchnaviUrl(String url)
        {
            if (url.StartsWith("/"))
            {
                url = url.Substring(1);
            }
            return SBI_SWITCHNAVI_URL + url;
        }

        /// <summary>
        /// The function itself is stored, not its result, and Login invokes it on every call, so
        /// the account number and password are read fresh at each login.
        /// </summary>
        public SBI(Func<Broker.AccountSetting> acSet) : this()
        {
            AccountSettingGetFunc = acSet;
        }

        /// <summary>
        /// SummaryNames is assigned before the base call runs; GetSummary hands the Stock list to
        /// parser.Summary, while the Future list is not read anywhere in this class.
        /// </summary>
        public override void InitSummary()
        {
            SummaryNames = new Dictionary<ItemKind, List<String>>(){
                { 
                    Definitions.ItemKind.Stock, 
                    new List<string>() { 
                         "信用建余力"
                        ,"現引可能額"
                        ,"委託保証金現金"
                        ,"代用有価証券評価額合計"
                        ,"評価損・決済損益・支払諸経費等合計"
                        ,"実質保証金(A)"
                        ,"建代金合計(B)"
                        ,"委託保証金率(A/B)\u00D7100"
                        ,"参考委託保証金率"
                        ,"買付余力(2営業日後)"
                        ,"買付余力(3営業日後)"
                        ,"NISA投資可能枠"
                        ,"現金残高等（合計）"
                        ,"SBI証券口座分"
                        ,"SBIハイブリッド預金"
                        ,"株式"
                        ,"投資信託"
                        ,"カバードワラント"
                        ,"建玉評価損益額"
                        ,"計"
                    }
                }
                ,
                { 
                    Definitions.ItemKind.Future, 
                    new List<string>() { 
                         "先物・オプション余力"
                        ,"受入証拠金"
                        ,"翌日受渡額"
                        ,"先物決済受渡代金"
                        ,"ＯＰプレミアム受渡代金"
                        ,"必要委託証拠金"
                        ,"当社SPAN証拠金（注文含む）"
                        ,"当社Net Option Value"
                        ,"拘束金額"
                        ,"先物建玉評価損"
                        ,"買ＯＰ購入代金"
                        ,"手数料"
                        ,"コース"
                    }
                }
            };
            base.InitSummary();
        }

        /// <summary>
        /// Runs a request up to four times, sleeping one second before each retry. A null Response,
        /// a 302 to the access-error page, or a body flagging a repeated request counts as a failed
        /// try; a login-required page is not retried but ends the session. After a good body, the
        /// first _SeqNo value in it becomes LastSeqNo; if none is found, LastSeqNo keeps its old
        /// value.
        /// </summary>
        private string Access(Func<baseEngine.TppHttpResponseMessage> method)
        {
            String html = "";
            int i;
            // i is declared outside the loop so the check after it can detect exhaustion: only
            // four consecutive continues leave i at 4, and every break leaves it below 4.
            for (i = 0; i < 4; i++)
            {
                if (i > 0)
                {
                    Thread.Sleep(1000);
                }

                baseEngine.TppHttpResponseMessage res = method.Invoke();
                if (res.Response == null)
                {
                    TraceInformation("通信エラーが発生しました。待機後再試行します・・・");
                    continue;
                }
                if (res.Response.StatusCode == HttpStatusCode.Found && res.Response.Headers.Location.ToString() == "https://site1.sbisec.co.jp/access_error.html")
                {
                    TraceInformation("連続アクセスに該当した可能性があります(1)。待機後再試行します・・・");
                    continue;
                }

                html = res.Html;
                if (html.Contains("同じリクエストが複数回行われた可能性がございます。") || html.Contains("https://site1.sbisec.co.jp/access_error.html"))
                {
                    TraceInformation("連続アクセスに該当した可能性があります(2)。待機後再試行します・・・");
                    continue;
                }
                if (html.Contains("こちらの情報およびサービスをご利用いただくためには、顧客サイトへのログインが必要です。") || html.Contains("お客さまが選択されたサービスは、総合口座へのログインが必要です。"))
                {
                    // IsReady is cleared before Logout because Logout goes back through GetHtml
                    // and Access; if that request also lands on the login page, the flag is
                    // already false, so Logout is not entered again and the exception simply
                    // propagates.
                    if (IsReady)
                    {
                        IsReady = false;
                        Logout();
                    }
                    throw new LogoutException("ログアウトを検出しました。");
                }
                if (i > 0)
                {
                    TraceInformation("取得に成功しました。");
                }
                // Lazy match up to the next '&': for a body containing "_SeqNo=42&x=1" the group
                // is "42". A _SeqNo value with no '&' after it is not matched.
                Match m = Regex.Match(html, "_SeqNo=(.*?)&", RegexOptions.Singleline);
                if (!m.Success)
                {
                    break;
                }
                LastSeqNo = m.Groups[1].ToString();

                break;
            }
            if (i == 4)
            {
                throw new Exception("リトライ上限回数に達したので、アクセスを終了します。");
            }
            return html;
        }

        public string GetHtml(String url, Hashtable headers = null)
        {
            // Example: with LastSeqNo "42", a url ending "ETGate?a=1" becomes
            // "ETGate?a=1&_SeqNo=42". URLs that already carry _SeqNo are sent as given, and an
            // empty LastSeqNo adds nothing.
            if (LastSeqNo != "" && !url.Contains("_SeqNo"))
            {
                url += "&_SeqNo=" + LastSeqNo;
            }
            // The lambda captures the final url, so every retry inside Access resends the same URL
            // with the same sequence number.
            return Access(() => engine.RawRawGet(url, headers, engine.OutputHtmlFlgFunc.Invoke(), true));
        }

        public string PostHtml(String url, String req_body, Hashtable headers = null)
        {
            // Same rule for a form-encoded body string: the sequence number is appended as one
            // more field.
            if (LastSeqNo != "" && !req_body.Contains("_SeqNo"))
            {
                req_body += "&_SeqNo=" + LastSeqNo;
            }
            return Access(() => engine.RawRawPost(url, req_body, headers, engine.OutputHtmlFlgFunc.Invoke(), true, true));
        }
        public string PostHtml(String url, Hashtable req_body, Hashtable headers = null)
        {
            // For a Hashtable body the key is set directly and is encoded together with the other
            // fields.
            if (LastSeqNo != "" && !req_body.ContainsKey("_SeqNo"))
            {
                req_body["_SeqNo"] = LastSeqNo;
            }
            return Access(() => engine.RawRawPost(url, req_body, headers, engine.OutputHtmlFlgFunc.Invoke(), true, true));
        }
        //passkey-login, start

        public override bool Login(LoginArguments args)
        {
            // A passkey account cannot log in with a password post; PasskeyLogin instead reuses
            // cookies from a session that was authenticated in a browser.
            if (args.SBIUsePasskey)
            {
                return PasskeyLogin(args);
            }
            // The first post goes to baseUrl with the login action and the credentials; the
            // password is percent-escaped here.
            Hashtable req_body = baseEngine.UrlEncodeToHashtable(@"_PageID=WPLETlgR001Rlgn10&_ControlID=WPLETlgR001Control&_ActionID=loginAcInfo&getFlg=on");
            Broker.AccountSetting acc = AccountSettingGetFunc.Invoke();
            req_body["user_id"] = acc.AccountNumber;
            req_body["user_password"] = Uri.EscapeDataString(acc.LoginPassword);
            string html = engine.RawPost(baseUrl, req_body, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            // Maintenance is recognised by a meta refresh to the maintenance page, and bad
            // credentials by the site's error sentence; both raise LoginException without
            // retrying.
            if (html.IndexOf("<meta http-equiv=\"refresh\" content=\"0;url=https://search.sbisec.co.jp/attention/maintenance.html\">") >= 0)
            {
                throw new LoginException("現在サーバーメンテナンス中です。");
            }
            else if (html.IndexOf("ユーザーネーム又はパスワードが正しくありません。") >= 0)
            {
                throw new LoginException("ユーザーネーム又はパスワードが正しくありません。");
            }

            //サイトの自動生成プログラムによって文法がおかしい場合があるので手動でパースする
            int begin = html.IndexOf("<body onload=\"document.formSwitch.submit()\">");
            if (begin >= 0)
            {
                string hostname = html.GetTagText("<form name=\"formSwitch\" method=\"POST\" action=\"https://", @"/", begin);
                if (hostname != "")
                {
                    HostName = hostname;
                    ReqUrl = String.Format("https://" + HostName + "/ETGate");
                    string ctoken = html.GetTagText("<Input type=\"hidden\" name=\"ctoken\" value=\"", "\"");
                    // Without a ctoken the credentials are rebuilt and posted again to the new
                    // host; with one, every hidden input of the page is posted, plus the ctoken
                    // URI-escaped.
                    if (ctoken == "")
                    {
                        req_body = baseEngine.UrlEncodeToHashtable("_PageID=WPLETlgR001Rlgn10&_ControlID=WPLETlgR001Control&_ActionID=loginAcInfo&getFlg=on");
                        req_body["user_id"] = acc.AccountNumber;
                        req_body["user_password"] = Uri.EscapeDataString(acc.LoginPassword);
                    }
                    else
                    {
                        HtmlParser parser = new HtmlParser();
                        req_body = parser.ParseDocument(html).GetHiddens();
                        req_body["ctoken"] = Uri.EscapeUriString(ctoken);
                    }
                    html = engine.RawPost(ReqUrl, req_body, null, engine.OutputHtmlFlgFunc.Invoke(), true);
                }
            }
            // Device authentication: the first post triggers the one-time code call, and the
            // hidden fields of the reply plus the ACT_deviceauthotp action are kept in
            // AuthDeviceHiddenParams for Auth2FA. If the reply lost the device-authentication
            // heading the step failed; otherwise LoginAuth2FAException tells the caller to confirm
            // via mail and then call Auth2FA. Either way Login ends here without FinishLogin.
            if (html.IndexOf("<h1>デバイス認証</h1></div>") >= 0)
            {
                HtmlParser parser = new HtmlParser();
                IHtmlDocument dom = parser.ParseDocument(html);
                req_body = dom.QuerySelector("form").GetHiddens();
                req_body["_ReturnPageInfo"] = "WPLETacR001Control/DefaultPID/DefaultAID/DSWPLETacR001Control";
                req_body["ACT_deviceotpcall"] = "";
                html = engine.RawPost(ReqUrl, req_body, null, engine.OutputHtmlFlgFunc.Invoke(), true);

                parser = new HtmlParser();
                dom = parser.ParseDocument(html);
                AuthDeviceHiddenParams = dom.GetHiddens();
                AuthDeviceHiddenParams["ACT_deviceauthotp"] = "";
                if (!html.Contains("<h1>デバイス認証</h1></div>"))
                {
                    throw new LoginException("デバイス認証処理中にエラーが発生しました。");
                }
                throw new LoginAuth2FAException("デバイス認証が必要です。メールのリンク先から認証してください。");
            }
            // Reached both when no host switch happened and after one; FinishLogin checks the
            // resulting page again.
            return FinishLogin(args, html);
        }

        private bool PasskeyLogin(LoginArguments args)
        {
            // A user agent saved by an earlier SetUserAgent, for example one supplied to Auth2FA
            // with stored cookies, is applied again before any request is made.
            if (PasskeyUserAgent != null)
            {
                SetUserAgent(PasskeyUserAgent);
            }
            // If a cookie belongs to a numbered site host, that host is used; otherwise ReqUrl
            // keeps its previous value.
            String hostname = GuessHostNameFromCookies();
            if (hostname != null)
            {
                HostName = hostname;
                ReqUrl = String.Format("https://" + HostName + "/ETGate");
            }
            // Requests the account top page with the existing cookies only; no credentials are
            // sent on this path.
            string html = engine.RawGet(ReqUrl + "?_ControlID=WPLETacR001Control&_PageID=DefaultPID&_ActionID=DefaultAID&getFlg=on", null, engine.OutputHtmlFlgFunc.Invoke(), true);

            //サイトの自動生成プログラムによって文法がおかしい場合があるので手動でパースする
            int begin = html.IndexOf("<body onload=\"document.formSwitch.submit()\">");
            // Same formSwitch hop as in Login, but only the hidden fields are posted, since there
            // is no ctoken or password here.
            if (begin >= 0)
            {
                string hostname_current = html.GetTagText("<form name=\"formSwitch\" method=\"POST\" action=\"https://", @"/", begin);
                if (hostname_current != "")
                {
                    HostName = hostname_current;
                    ReqUrl = String.Format("https://" + HostName + "/ETGate");
                    HtmlParser parser = new HtmlParser();
                    Hashtable req = parser.ParseDocument(html).GetHiddens();
                    html = engine.RawPost(ReqUrl, req, null, engine.OutputHtmlFlgFunc.Invoke(), true);
                }
            }

            // A logout link on the page is taken as proof of an authenticated session. Without it,
            // LoginBrowserRequiredException carries PasskeyLoginUrl so the caller can open a
            // browser for passkey sign-in.
            if (html.IndexOf("_ActionID=logout") < 0)
            {
                throw new LoginBrowserRequiredException("パスキー認証でログインしてください。") { Url = PasskeyLoginUrl };
            }
            return FinishLogin(args, html);
        }

        /// <summary>
        /// The header is removed before it is added, because adding to DefaultRequestHeaders alone
        /// would keep the old value as well. The cast throws InvalidCastException for any engine
        /// that is not a WindowsEngine. The agent is remembered in PasskeyUserAgent for later
        /// PasskeyLogin calls.
        /// </summary>
        private void SetUserAgent(string ua)
        {
            var client = ((WindowsEngine)engine).Client;
            client.DefaultRequestHeaders.Remove("User-Agent");
            client.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", ua);
            PasskeyUserAgent = ua;
        }

        /// <summary>
        /// Returns the first cookie domain that is a numbered site host of the broker domain, with
        /// any leading dot removed. With several matching cookies the container's enumeration order
        /// decides which wins; returns null when none match.
        /// </summary>
        private string GuessHostNameFromCookies()
        {
            var cookies = ((WindowsEngine)engine).cc.GetAllCookies();
            foreach (System.Net.Cookie cookie in cookies)
            {
                var m = Regex.Match(cookie.Domain, @"^\.?(site\d+\.sbisec\.co\.jp)$");
                if (m.Success)
                {
                    return m.Groups[1].Value;
                }
            }
            return null;
        }
        //passkey-login, finish
        private bool FinishLogin(Broker.LoginArguments args, string html)
        {
            // The maintenance and credential checks are repeated because PasskeyLogin arrives here
            // without them and Login's host-switch post can itself return those pages.
            if (html.IndexOf("<meta http-equiv=\"refresh\" content=\"0;url=https://search.sbisec.co.jp/attention/maintenance.html\">") >= 0)
            {
                throw new LoginException("現在サーバーメンテナンス中です。");
            }
            if (html.IndexOf("ユーザーネーム又はパスワードが正しくありません。") >= 0)
            {
                throw new LoginException("ユーザーネーム又はパスワードが正しくありません。");
            }
            // An important-notice page either stops the login, logging out first so the session is
            // not left open, or is only traced, depending on SBIStopLoginWhenNotice.
            if (html.IndexOf("<h1>重要なお知らせ</h1>") >= 0)
            {
                String message = "SBI証券より重要なお知らせがあります。SBI証券のWEBサイトにログインし、お知らせを確認の後再度ログインして下さい。";
                if (args.SBIStopLoginWhenNotice)
                {
                    Logout();
                    throw new LoginException(message);
                }
                TraceInformation(message);
            }
            // The three ParserXxx calls read flags from the same registration page into
            // brokerAccountRegistInfo, using the member parser, not AngleSharp's HtmlParser.
            html = GetRegistInfoHtml();
            brokerAccountRegistInfo.ParserHaveFuture(html, parser.RegistInfoHaveFuture);
            brokerAccountRegistInfo.ParserHaveMargin(html, parser.RegistInfoHaveMargin);
            brokerAccountRegistInfo.ParserIsTokutei(html, parser.RegistInfoIsTokutei);

            // IsReady is set only after every step above succeeded; any exception leaves it as it
            // was.
            IsReady = true;

            return true;
        }

        public override bool Auth2FA(baseBrokerManager.CommandAuth2FA.AbstructAuth2FAParam authParam)
        {
            // The cast throws InvalidCastException for any other parameter type.
            baseBrokerManager.CommandAuth2FA.Auth2FAParamSBI param = (baseBrokerManager.CommandAuth2FA.Auth2FAParamSBI)authParam;

            // Cookie mode: every existing cookie is marked expired, the stored JSON cookies are
            // restored, and the user agent and host are applied when given. It returns true
            // without any request, so success only means the state was loaded; PasskeyLogin's
            // logout-link check is what tests it.
            if (param.CookieJson != null)
            {
                foreach (System.Net.Cookie c in ((WindowsEngine)engine).cc.GetAllCookies())
                {
                    c.Expired = true;
                }
                engine.RestoreCookie(param.CookieJson);

                if (!string.IsNullOrEmpty(param.UserAgent))
                {
                    SetUserAgent(param.UserAgent);
                }
                if (!string.IsNullOrEmpty(param.HostName))
                {
                    HostName = param.HostName;
                    ReqUrl = String.Format("https://" + HostName + "/ETGate");
                }

                return true;
            }

            // Otherwise posts the fields saved by Login at the device-authentication page, so
            // Login must have stopped there first.
            string html = engine.RawPost(ReqUrl, AuthDeviceHiddenParams, null, engine.OutputHtmlFlgFunc.Invoke(), true);

            //成功時
            HtmlParser parser = new HtmlParser();
            IHtmlDocument dom = parser.ParseDocument(html);
            // A missing h2 yields an empty title, which leads to the failure exception rather than
            // a null reference.
            var title = dom.QuerySelector("h2")?.InnerHtml ?? "";
            if (title.Contains("認証済みデバイスの登録が完了しました"))
            {
                return true;
            }
            throw new LoginAuth2FAException("デバイス登録に失敗しました。");

        }

        public override SummaryCollection GetSummary()
        {
            // base.GetSummary runs first and its return value is discarded. The account top page
            // is fetched through PostHtml, so it gets the sequence number and Access's retry and
            // logout handling.
            base.GetSummary();
            string post = "_PageID=DefaultPID&_ControlID=WPLETacR001Control&_ActionID=DefaultAID&getFlg=on";
            string html = PostHtml(ReqUrl, post);

            return parser.Summary(html, SummaryNames[ItemKind.Stock]);
        }

        public override bool Logout()
        {
            // Goes through GetHtml: if the response shows the login-required text, Access clears
            // IsReady and throws LogoutException, so the lines below do not run.
            string get = "?_ControlID=WPLETlgR001Control&_PageID=WPLETlgR001Rlgn50&_DataStoreID=DSWPLETlgR001Control&_ActionID=logout&getFlg=on";
            GetHtml(ReqUrl + get);
            IsReady = false;
            TraceInformation("SBI証券からログアウトしました。");
            return true;
        }

        private string GetRegistInfoHtml()
        {
            // Three GETs in order: the registration page on ReqUrl, then two mobile-site pages.
            // The first two responses are discarded and only the last body is returned for
            // parsing.
            string get = "?_ControlID=WPLETsmR001Control&_DataStoreID=DSWPLETsmR001Control&sw_page=Regist&cat1=home&cat2=none&getFlg=on";
            engine.RawGet(ReqUrl + get, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            engine.RawGet("https://m.sbisec.co.jp/switchnaviMain", null, engine.OutputHtmlFlgFunc.Invoke(), true);
            return engine.RawGet("https://m.sbisec.co.jp/reacw021", null, engine.OutputHtmlFlgFunc.Invoke(), true);
        }

        public override StockInfo GetStockInfo(string code)
        {
            string req_body = @"_ControlID=WPLETsiR001Control&_PageID=WPLETsiR001Iser10&_DataStoreID=DSWPLETsiR001Control&_ActionID=clickToSearchStockPriceJP&exchange_code=";//優先市場で取引できないことがあったので、統合市場を取引資料だが含めないようにした。
            req_body += @"&i_output_type=0&i_dom_flg=1&getFlg=on";
            req_body += @"&i_stock_sec=" + code + @"&";
            // Posted with RawPost to baseUrl, not through PostHtml, so no _SeqNo is added and
            // Access's retry does not apply.
            string html = engine.RawPost(baseUrl, req_body, null, engine.OutputHtmlFlgFunc.Invoke(), true);
            // Either no-match message returns null, as does a page lacking the stock-search
            // comment marker below.
            if (Regex.IsMatch(html, "対象銘柄はありません。", RegexOptions.Singleline))
            {
                return null;
            }
            else if (Regex.IsMatch(html, "検索条件に一致する銘柄が見つかりませんでした", RegexOptions.Singleline))
            {
                return null;
            }
            StockInfo result = null;
            HtmlParser parser = new HtmlParser();
            // Everything after the stock-search comment is parsed as its own document; the name is
            // the first span inside the first h3.
            Regex r = new Regex("<!--株価検索-->(.*)", RegexOptions.Singleline);
            Match m = r.Match(html);
            if (m.Success)
            {
                result = new StockInfo(baseBrokerManager.BrokerTypeArgument.SBI);
                string lastprice_html = m.Groups[1].ToString();
                IHtmlDocument dom = parser.ParseDocument(lastprice_html);
                result.Name = dom.QuerySelector("h3").QuerySelector("span").InnerHtml;
                var market = dom.QuerySelector("h3").QuerySelectorAll("span")[1].QuerySelector("span").InnerHtml;
                result.Code = code;

                // Availability flags come from image alt texts anywhere in the page and are only
                // ever switched on, so a missing image leaves the flag as StockInfo initialised
                // it.
                if (Regex.IsMatch(html, @"alt=""無期限信用""") || Regex.IsMatch(html, @"alt=""無期限買"""))
                    result.IppanSinyoBuyFlg = true;
                if (Regex.IsMatch(html, @"alt=""無期限売"""))
                    result.IppanSinyoSellFlg = true;
                if (Regex.IsMatch(html, @"alt=""15日売"""))
                    result.IppanSinyoSellFlg = true;
                if (Regex.IsMatch(html, @"alt=""日計リ買"""))
                    result.OneDayTradeBuyFlg = true;
                if (Regex.IsMatch(html, @"alt=""日計リ売"""))
                    result.OneDayTradeSellFlg = true;
                if (Regex.IsMatch(html, @"alt=""HYPER売"""))
                    result.PremiumSellFlg = true;
                //貸借コード
                m = Regex.Match(html, @"<th><p class=""fm01"">信用/貸借</p></th>(.*?)</p>", RegexOptions.Singleline);
                if (m.Success)
                {
                    if (Regex.IsMatch(m.Groups[1].ToString(), "貸借"))
                    {
                        result.SeidoSinyoBuyFlg = true;
                        result.SeidoSinyoSellFlg = true;
                    }
                    else if (Regex.IsMatch(m.Groups[1].ToString(), "信用"))
                    {
                        result.SeidoSinyoBuyFlg = true;
                    }
                }
                //売買単位
                m = Regex.Match(html, @"<th><p class=""fm01"">売買単位</p></th>.*?<td><p><span class=""fm01"">(.*?)</span>", RegexOptions.Singleline);
                if (m.Success)
                {
                    result.unit = (m.Groups[1].ToString().Replace(",", "")).ToInt();
                }

                // Each market tab is classified by the first exchange name found in the order
                // tested, and tabs naming none are skipped. A tab also carrying the
                // preferred-market text sets PriorityMarket, and every classified tab is added to
                // Markets, so one market can appear twice if two tabs name it.
                var market_list = dom.QuerySelectorAll(".shoukenTab01 li");
                Market m2 = Definitions.Market.None;
                foreach (var e in market_list)
                {
                    m2 = Definitions.Market.None;
                    if (e.TextContent.Contains("東証"))
                    {
                        m2 = Definitions.Market.東証;
                    }
                    else if (e.TextContent.Contains("大証"))
                    {
                        m2 = Definitions.Market.大証;
                    }
                    else if (e.TextContent.Contains("名証"))
                    {
                        m2 = Definitions.Market.名証;
                    }
                    else if (e.TextContent.Contains("札証"))
                    {
                        m2 = Definitions.Market.札証;
                    }
                    else if (e.TextContent.Contains("福証"))
                    {
                        m2 = Definitions.Market.福証;
                    }
                    else if (e.TextContent.Contains("PTS"))
                    {
                        m2 = Definitions.Market.PTS;
                    }
                    if (m2 == Definitions.Market.None)
                    {
                        continue;
                    }

                    if (e.TextContent.Contains("当社優先市場"))
                    {
                        result.PriorityMarket = m2;
                    }
                    result.Markets.Add(m2);
                }
                // Premium-sell stocks need a second page for the commission, requested with market
                // fixed to TKY. The span in the first table cell after the margin-type heading
                // holds the amount, and its yen sign is stripped before ToDecimal.
                if (result.PremiumSellFlg)
                {
                    string get = "?_ControlID=WPLETstT006Control&_DataStoreID=DSWPLETstT006Control&_PageID=DefaultPID&getFlg=on&_ActionID=DefaultAID&stock_sec_code=" + code + "&market=TKY&stock_sec_code_mul=" + code;
                    html = engine.RawGet(ReqUrl + get, null, engine.OutputHtmlFlgFunc.Invoke(), true);
                    //<p class="tooltip_before floatL md-l-utl-mt3"><b>信用取引区分</b></p>

                    m = Regex.Match(html, @"<p class=""tooltip_before floatL md-l-utl-mt3""><b>信用取引区分</b></p>(.*)", RegexOptions.Singleline);
                    if (m.Success)
                    {
                        parser = new HtmlParser();
                        lastprice_html = m.Groups[1].ToString();
                        dom = parser.ParseDocument(lastprice_html);

                        IElement element = dom.QuerySelector("table > tbody > tr >td > span");
                        if (element != null)
                        {
                            var str = element.TextContent.Replace("円", "");
                            result.PremiumSellCommission = str.ToDecimal();

                        }

                    }
                }

            }
            // result stays null when the stock-search marker is absent.
            return result;
        }

        /// <summary>
        /// Maps the text of column 1 of each active restriction row to the flags it turns off. A
        /// row is active when its date in column 4 is now or earlier; rows with no date or an
        /// unparsable one are skipped. Returns null rather than an empty map when no row qualifies.
        /// </summary>
        public override Dictionary<string, StockInfo.MarginTradeFlgsClass> GetMarginSelfRegulation()
        {
            //信用取引 自主規制銘柄一覧
            string url = "https://search.sbisec.co.jp/v2/popwin/attention/stock/margin_M29.html";
            // Fetched with a separate WebClient, outside the engine, so no session cookies or
            // _SeqNo take part; the URL goes through HostMap.Map and the body is decoded as
            // Shift_JIS.
            WebClient webClient = new WebClient();
            webClient.Encoding = Encoding.GetEncoding("shift_jis");
            string html = webClient.DownloadString(HostMap.Map(url));
            HtmlParser parser = new HtmlParser();
            Regex r = new Regex("<!--HEADER_M29_BEGIN-->(.*)", RegexOptions.Singleline);
            Match m = r.Match(html);
            Dictionary<string, StockInfo.MarginTradeFlgsClass> ret = new Dictionary<string, StockInfo.MarginTradeFlgsClass>();
            if (m.Success)
            {
                string table_html = m.Groups[1].ToString();
                IHtmlDocument dom = parser.ParseDocument(table_html);
                // The rows sit in a table nested inside the outer table's cell; :scope keeps the
                // selection to that inner table's own tbody rows.
                var table = dom.QuerySelector("table > tbody > tr > td > table");
                if (table != null)
                {
                    var trs = table.QuerySelectorAll(":scope > tbody > tr");
                    foreach (var tr in trs)
                    {
                        if (tr == trs.First())//ヘッだ行は飛ばす
                            continue;
                        var tds = tr.QuerySelectorAll("td");
                        if (tds != null && tds.Length > 4)
                        {
                            //カラムは取引種別、売買種別、対象証券、特別な取扱い事項、解除予定日かなんかが入る
                            var c4 = tds[4].TextContent;
                            // Preferred date form: a full-width opening parenthesis followed by
                            // year/month/day, parsed with the current culture. A date later than
                            // now means the rule has not started yet, so the row is skipped.
                            r = new Regex(@"（(\d*/\d*/\d*)", RegexOptions.Singleline);
                            m = r.Match(c4);
                            if (m.Success)
                            {
                                DateTime dt = DateTime.MinValue;
                                try
                                {
                                    dt = DateTime.Parse(m.Groups[1].ToString() + " 00:00:00");
                                }
                                catch
                                {
                                    continue;
                                }
                                if (DateTime.Now < dt)
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Fallback: the first month/day pair, given the current year. The
                                // pattern also matches a bare slash, and then Parse fails and the
                                // row is skipped.
                                r = new Regex(@"(\d*/\d*)", RegexOptions.Singleline);
                                m = r.Match(c4);
                                if (!m.Success)
                                {
                                    continue;
                                }
                                DateTime dt = DateTime.MinValue;
                                try
                                {
                                    dt = DateTime.Parse(string.Format("{0}/{1} 00:00:00", DateTime.Now.Year, m.Groups[1].ToString()));
                                }
                                catch
                                {
                                    continue;
                                }
                                if (DateTime.Now < dt)
                                {
                                    continue;
                                }
                            }

                            // Only new-position stops and removal from general-margin eligibility
                            // produce an entry; other notices are ignored.
                            if (c4.Contains("新規建停止") || c4.Contains("一般信用取引適格銘柄から除外"))
                            {
                                StockInfo.MarginTradeFlgsClass flgs = new StockInfo.MarginTradeFlgsClass();
                                var c3 = tds[3].TextContent;
                                var c2 = tds[2].TextContent;
                                var c1 = tds[1].TextContent;

                                // Column 2 picks the side and column 3 the margin kinds, and each
                                // matching kind is set to false; a sell-side day-trade stop also
                                // clears PremiumSellFlg. Flags not named keep their
                                // MarginTradeFlgsClass defaults.
                                if (c2.Contains("買建"))
                                {
                                    if (c3.Contains("制度"))
                                        flgs.SeidoSinyoBuyFlg = false;
                                    if (c3.Contains("一般"))
                                        flgs.IppanSinyoBuyFlg = false;
                                    if (c3.Contains("日計り"))
                                        flgs.OneDayTradeBuyFlg = false;
                                }
                                if (c2.Contains("売建"))
                                {
                                    if (c3.Contains("制度"))
                                        flgs.SeidoSinyoSellFlg = false;
                                    if (c3.Contains("一般"))
                                        flgs.IppanSinyoSellFlg = false;
                                    if (c3.Contains("日計り"))
                                    {
                                        flgs.OneDayTradeSellFlg = false;
                                        flgs.PremiumSellFlg = false;
                                    }
                                }
                                // Content joins the three columns with spaces. A later row with
                                // the same column-1 key replaces the earlier entry.
                                flgs.Content = c2 + " " + c3 + " " + c4;
                                ret[c1] = flgs;
                            }

                        }
                    }
                }
            }
            if (ret.Count > 0)
                return ret;
            else
                return null;
        }


    }
}
