/*
 * Automates a securities account through its web pages. Login reuses stored session cookies, or
 * posts the password and may stop for an email/SMS second factor or a browser passkey handoff.
 * CheckMyPage then validates My Page and derives baseUrl, which every later stock URL needs.
 * Account reads scrape HTML or JSON for summaries, holdings, orders and today's fills, for stocks
 * and futures. Most page requests go through GetHtml or PostHtml, which set the read encoding and
 * turn a session-invalid page into a logout. Orders use Pre/Post pairs: Pre builds a request body,
 * often from a fetched form, and Post submits it and reads the reply through CheckResult.
 */
#pragma warning disable IDE1006

using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Threading;

using System.Net.WebSockets;

using System.Web;

using AngleSharp;
using AngleSharp.Html.Parser;
using AngleSharp.Dom;


using System.Windows.Forms;

using Newtonsoft.Json;

using static Weldaro.baseBrokerManager;
using static Weldaro.baseBrokerManager.CommandOpenOrder;
using static Weldaro.baseBrokerManager.CommandAuth2FA;
using static Weldaro.GMOClick;




namespace Weldaro
{
    public partial class GMOClick : Broker
    {
        /// <summary>
        /// Path segment cut from the first link into the stock host on the My Page HTML. It stays
        /// empty until CheckMyPage runs, so any call that builds URLs from baseUrl needs a
        /// completed login first.
        /// </summary>
        private string baseSection = "";
        private string baseHostName = "kabu.click-sec.com";
        /// <summary>
        /// Stock host plus baseSection, set only in CheckMyPage. It is null before a successful
        /// login, and every stock page URL below is built by appending to it.
        /// </summary>
        private string baseUrl;
        private string entranceUrl = "https://sec-sso.click-sec.com";
        private string FutureUrl = "https://deri.click-sec.com/deri";
        /// <summary>
        /// Replaced with a new source on each second-factor attempt. MFACancel and BrokerSpecific
        /// cancel it from another caller to stop the pending mfAuth post, then set it to null so a
        /// second cancel does nothing.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;

        // パスキー認証時にブラウザが使った User-Agent。以後の通信でも同じ値を送る。
        private static string PasskeyUserAgent;

        /// <summary>
        /// Engine whose default request and read encoding is Shift_JIS. Several methods switch its
        /// readEncoder and encoder to UTF-8 for JSON or AJAX endpoints and set them back
        /// afterwards.
        /// </summary>
        private class GMOClickEngine : Engine
        {
            public GMOClickEngine()
                : base("Shift_JIS", 120)
            {
            }
        }
        /// <summary>
        /// Wires the Shift_JIS engine and the page parser, then fills SummaryNames so GetSummary
        /// can pass its stock labels to the parser.
        /// </summary>
        public GMOClick()
        {
            this.engine = new GMOClickEngine() { Broker = baseBrokerManager.BrokerTypeArgument.GMOクリック };
            this.parser = new GMOClickParser();

            this.InitSummary();
        }

        /// <summary>
        /// Same setup plus the delegate that login and order code call each time they need the
        /// account number, login password or trade password, so changed settings apply on the next
        /// call.
        /// </summary>
        public GMOClick(Func<Broker.AccountSetting> acSet) : this()
        {
            this.AccountSettingGetFunc = acSet;
        }

        /// <summary>
        /// Registers the seven stock summary labels. The parser's Summary writes values under the
        /// same literal keys, so renaming a label here without changing it there leaves that value
        /// unfilled.
        /// </summary>
        public override void InitSummary()
        {
            this.SummaryNames = new Dictionary<Definitions.ItemKind, List<string>>
            {
                { Definitions.ItemKind.Stock, new List<string>
                {
                    "現金",
                    "保有資産時価評価額合計",
                    "現在の注文数（約定数）",
                    "買付余力",
                    "評価額合計（評価損益合計）",
                    "建余力",
                    "建玉金額合計（評価損益合計）"
                }},
            };
            base.InitSummary();
        }

        // CookieContainer から名前の値を取得
        private static string GetCookieValue(CookieContainer container, string name, string url)
        {
            // Linear scan of the cookies that would be sent to url. The first exact name match
            // wins, and an empty string comes back when none exists, so a missing cookie and an
            // empty one look alike.
            foreach (Cookie cookie in container.GetCookies(new Uri(url)))
            {
                if (cookie.Name == name){
                    return cookie.Value;
                }
            }
            return "";
        }

        // cookie をコンソールに出力（デバッグ用）
        private static void PrintCookies(CookieContainer container, string baseUrl)
        {
            // Writes every cookie for baseUrl to the console as name=value with domain and path,
            // between two marker lines.
            Console.WriteLine("---- Cookie ----");
            foreach (Cookie cookie in container.GetCookies(new Uri(baseUrl)))
            {
                Console.WriteLine(cookie.Name + "=" + cookie.Value +"; Domain=" + cookie.Domain + "; Path=" + cookie.Path);
            }
            Console.WriteLine("----------------");
        }

        // CookieContainer をデバッグ出力
        private static void DumpCookies(CookieContainer jar, Uri uri)
        {
            Console.WriteLine($"[Cookies for {uri}]");
            foreach (Cookie c in jar.GetCookies(uri))
            {
                Console.WriteLine($"  {c.Name}={c.Value}; Domain={c.Domain}; Path={c.Path}");
            }
        }

        /// <summary>
        /// Uri-taking variant of the lookup above; returns the first cookie with that exact name or
        /// an empty string.
        /// </summary>
        private static string GetCookieValue(CookieContainer jar, Uri uri, string name)
        {
            foreach (Cookie c in jar.GetCookies(uri))
                if (c.Name == name) return c.Value;
            return "";
        }

        // Shift_JIS で URLエンコード（スペースを + にする）
        private static string UrlEncodeShiftJis(string value)
        {
            // Encodes to Shift_JIS bytes first and escapes byte by byte, so a double-byte
            // character becomes two %XX pairs. Example: 'a' stays 'a', a space becomes '+', and
            // '/' (0x2F) becomes '%2F'.
            var bytes = Encoding.GetEncoding("Shift_JIS").GetBytes(value);
            // Three characters per byte is the worst case, when every byte turns into %XX.
            var sb = new StringBuilder(bytes.Length * 3);
            foreach (var b in bytes)
            {
                // Casting the raw byte to char only works for the ASCII tests below; bytes 0x80
                // and above never fall in the letter or digit ranges and reach the percent branch.
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') ||
                    (c >= 'a' && c <= 'z') ||
                    (c >= '0' && c <= '9') ||
                    c == '-' || c == '_' || c == '.' || c == '*')
                {
                    sb.Append(c);
                }
                else if (c == ' ')
                {
                    sb.Append('+'); // Java互換（スペース→ +）
                }
                else
                {
                    // Uppercase two-digit hex, so byte 0x82 is written as %82.
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }

        //----------------------------------------------------------------
        public override bool Login(LoginArguments args)
        {
            // パスキーでブラウザログイン済みなら、その User-Agent で後続通信を送る
            if (PasskeyUserAgent != null)
                this.SetUserAgent(PasskeyUserAgent);

            // セッションCookieを1つにまとめておく
            this.FixSsoSessionCookiePath();

            // Logs the session-related cookies, hashed, before the first request, so the trace
            // shows which stored session this login attempt is trying.
            this.TraceSessionCookies("login", entranceUrl + "/loginweb/");

            // 生存確認（ログインチェック処理を兼ねる）
            string html = engine.RawGet(entranceUrl + "/loginweb/", null, true, true);
            engine.GetCookie();
            // The page title is the only signal used to decide whether the restored cookie session
            // is still logged in.
            String title = html.GetTagText("<title>", "</title>");
            this.TraceVerbose("/loginweb/ title=" + title);
            // A My Page title means the saved session is accepted, so the password post is
            // skipped; CheckMyPage still validates the page and derives baseUrl.
            if (title.Contains("マイページ - GMOクリック証券"))
            {
                // 保存済みのセッションが有効なためブラウザログインをスキップ
                this.TraceVerbose("保存セッションを再利用しました。");
                return CheckMyPage(html);
            }

            // パスキー認証はブラウザでのログインが必要なため、ブラウザからのログインへ誘導する。
            if (args.GMOUsePasskey)
                throw new LoginBrowserRequiredException("パスキー認証でログインしてください。")
                { Url = entranceUrl + "/loginweb/" };

            // Fixed fields of the SSO login form; the account number is added as is, while the
            // password is escaped with Uri.EscapeDataString first.
            Hashtable vals = baseEngine.UrlEncodeToHashtable("s=01&p=03&LoginForm=Login&sp=&rp=");
            // Settings are read through the delegate at call time rather than cached.
            AccountSetting ac = AccountSettingGetFunc();
            vals["j_username"] = ac.AccountNumber;
            vals["j_password"] = Uri.EscapeDataString(ac.LoginPassword);
            // The reply to the credential post can be My Page, a maintenance page, a failure page,
            // or a page carrying the second-factor modal; the checks below sort these out in that
            // order.
            html = engine.RawPost(entranceUrl + "/loginweb/sso-redirect", vals);
            engine.GetCookie();
            // Maintenance text is looked for in two markups, as a heading and as a paragraph;
            // either one ends the login with the same message before any other check.
            if (html.IndexOf("メンテナンスのお知らせ</h1>") >= 0) {
                throw new LoginException("現在サーバーメンテナンス中です。");
            }
            else if (html.IndexOf("メンテナンスのお知らせ</p>") >= 0) {
                throw new LoginException("現在サーバーメンテナンス中です。");
            }
            else if (html.IndexOf("認証に失敗しました。ユーザーIDとパスワードを正しく入力してください。") >= 0) {
                throw new LoginException("認証に失敗しました。ユーザーIDとパスワードを正しく入力してください。");
            }

            // The 'application' cookie travels back in the 2FA exception as Param2; Auth2FA later
            // reads the same cookie again and posts it as device_id.
            string device_id = engine.GetCookieValue("application");
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            // 2段階認証が必要かどうか
            var element = doc.GetElementById("mfAuthModalNotifyTo");
            // A non-empty notify-to element in the modal means the site requires a second factor.
            // The exception carries that text in Param and login stops here until Auth2FA
            // completes it.
            if (element != null && element.TextContent != "") {
                throw new LoginAuth2FAException("ログイン追加認証が必要です。メールまたはSMSにて認証してください。")
                { Param = element.TextContent, Param2 = device_id, Require2FA = true };
            }

            // Without a modal, the credential reply itself must already be My Page, or CheckMyPage
            // throws.
            return CheckMyPage(html);
        }

        // 送信ホストの sessionId Cookie を1つにまとめ、Path="/loginweb" で登録し直す。
        // 値は /loginweb/sso-redirect のものを優先し、無ければ /loginweb のものを使う。
        private void FixSsoSessionCookiePath()
        {
            // Works directly on the engine's CookieContainer, so expiring and re-adding here
            // changes what every later request sends.
            CookieContainer cc = ((GMOClickEngine)engine).cc;
            // Cookies are matched on this host after stripping a leading dot from their domain, so
            // host-only and domain cookies both count.
            string host = new Uri(entranceUrl).Host;

            // Collects every unexpired sessionId for the host regardless of path. ToList takes a
            // snapshot before the Expired flags are changed below.
            List<Cookie> sessions = cc.GetAllCookies()
                .Where(c => c.Name == "sessionId" && !c.Expired && c.Domain.TrimStart('.') == host)
                .ToList();

            // Prefers the value stored for the sso-redirect path, else the one for /loginweb;
            // empty values are never chosen. Example: /loginweb='A' and /loginweb/sso-redirect='B'
            // give 'B'.
            Cookie canonical = sessions.FirstOrDefault(c => c.Path == "/loginweb/sso-redirect" && c.Value != "")
                ?? sessions.FirstOrDefault(c => c.Path == "/loginweb" && c.Value != "");

            // サーバーが/loginwebへ直接返した値と/loginweb/sso-redirectへ返した値など、
            // 同じドメイン、Pathだけが違うCookieは並行して存在することがある。
            foreach (Cookie dup in sessions) {
                // Every collected cookie is expired, including the chosen one; its value is still
                // read from canonical afterwards because only the flag changes.
                dup.Expired = true;
            }

            // With no non-empty value found, all sessionId cookies stay expired and none is
            // re-added.
            if (canonical == null) return;

            // Re-adds one Secure sessionId on path /loginweb for the bare host; that path covers
            // both the /loginweb/ probe and the sso-logout request.
            cc.Add(new Cookie("sessionId", canonical.Value, "/loginweb", host)
            {
                Secure = true
            });
        }

        /// <summary>
        /// Writes one verbose line listing name@domain+path for the sessionId, JSESSIONID and
        /// FORCE_LOGIN cookies sent to url. Each value is shown as the first six hex digits of its
        /// SHA-1, or "(empty)", so traces can tell sessions apart without printing them.
        /// </summary>
        private void TraceSessionCookies(string label, string url)
        {
            List<string> parts = new List<string>();
            using (var sha1 = System.Security.Cryptography.SHA1.Create()) {
                foreach (Cookie c in ((GMOClickEngine)engine).cc.GetCookies(new Uri(url))) {
                    if (c.Name != "sessionId" && c.Name != "JSESSIONID" && c.Name != "FORCE_LOGIN") {
                        continue;
                    }
                    // BitConverter gives dash-separated hex; dashes are removed and the first six
                    // characters kept.
                    string h = c.Value == "" ? "(empty)" : BitConverter
                        .ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(c.Value)))
                        .Replace("-", "").Substring(0, 6);
                    parts.Add($"{c.Name}@{c.Domain}{c.Path}={h}");
                }
            }
            this.TraceVerbose(label + " cookies: " + string.Join(", ", parts));
        }

        // セッションCookieを失効させる
        private void ExpireSessionCookies()
        {
            // Expires sessionId and JSESSIONID on every domain and path; other cookies such as
            // FORCE_LOGIN are left in place.
            foreach (Cookie c in ((GMOClickEngine)engine).cc.GetAllCookies())
                if (c.Name == "sessionId" || c.Name == "JSESSIONID")
                    c.Expired = true;
        }

        /// <summary>
        /// Validates a page reached by a login step and completes the login. It rejects message
        /// pages, non-My-Page titles and maintenance notices, derives baseUrl, reads margin,
        /// futures and tax-account flags, and sets IsReady only after all of that succeeds.
        /// </summary>
        private bool CheckMyPage(String html)
        {
            String title = html.GetTagText("<title>", "</title>");
            // The message check comes before the title check; Logout runs first so the server
            // session is closed before the exception leaves.
            if (title.Contains("メッセージ")) {
                // ログアウトしていないとエラーを返す
                Logout();
                throw new LoginException("GMOクリック証券より重要なメッセージが届いています。webページにログインしメッセージを確認してください。");
            }
            if (title.IndexOf("マイページ - GMOクリック証券") < 0) {
                throw new LoginException("ログインに失敗しました。");
            }
            // Checked even after a My Page title matched, so a My Page that announces scheduled
            // maintenance is still rejected.
            if (html.IndexOf("現在定期メンテナンス時間中のため、一部サービスの利用を制限させていただいております。") >= 0) {
                throw new LoginException("現在サーバーメンテナンス中です。");
            }

            //マイページのポートフォリオから口座状態を確認する
            baseSection = html.GetTagText("https://" + baseHostName + "/", "/");
            // baseSection is the text between the stock host and the next '/', so a link to the
            // host followed by /sec1/ gives 'sec1' and a baseUrl ending in /sec1.
            baseUrl = "https://" + baseHostName + "/" + baseSection;

            // 口座情報は別ページを取得しているので、それぞれのページで確認する
            brokerAccountRegistInfo.ParserHaveMargin(html, ((GMOClickParser)this.parser).RegistInfoHaveMargin);
            // Margin and futures flags come from My Page itself through the parser callbacks;
            // FutureLogin later relies on HaveFuture set here.
            brokerAccountRegistInfo.ParserHaveFuture(html, ((GMOClickParser)this.parser).RegistInfoHaveFuture);
            // 特定口座かどうかは registInfo.do で確認
            html = engine.RawGet(baseUrl+"/mypage/registInfo.do");
            brokerAccountRegistInfo.ParserIsTokutei(html, ((GMOClickParser)this.parser).RegistInfoIsTokutei);

            // IsReady is set only at the end; any exception above leaves it as it was.
            IsReady = true;

            return true;
        }

        /// <summary>
        /// Completes the second factor. A passkey parameter with a cookie payload restores the
        /// browser session instead. Otherwise it posts to mfAuth up to six times, retrying only on
        /// status 45, and on status 0 follows redirectUrl into CheckMyPage; every other status, an
        /// empty reply or a cancellation throws LoginAuth2FAException.
        /// </summary>
        public override bool Auth2FA(AbstructAuth2FAParam authParam)
        {
            {
                // Only an Auth2FAParamGMO carrying CookieJson takes the passkey path; any other
                // parameter falls through to the mfAuth posts.
                Auth2FAParamGMO gmoParam = authParam as Auth2FAParamGMO;
                if (gmoParam != null && gmoParam.CookieJson != null)
                    return this.PasskeyLoginWithCookie(gmoParam);
            }

            // POSTパラメータを準備
            string device_id = engine.GetCookieValue("application");
            // device_id is the same 'application' cookie Login returned as Param2; from_browser is
            // fixed to 1 and jsessionid is sent empty.
            Hashtable vals = new Hashtable
            {
                ["device_id"] = device_id,
                ["jsessionid"] = "",
                ["from_browser"] = "1"
            };

            // 2段階認証
            int i;
            // Each pass is one blocking post. Status 45 restarts the loop, so six replies of 45 in
            // a row end with the retry-limit error below.
            for (i = 0; i < 6; i++) {
                ((Engine)engine).readEncoder = Encoding.GetEncoding("UTF-8");
                ((Engine)engine).encoder = Encoding.GetEncoding("UTF-8");
                // キャンセルできるようにトークンを渡す
                cancellationTokenSource = new CancellationTokenSource();
                    
                try {
                    // The token lets MFACancel abort this post while it waits. Encoders are UTF-8
                    // for this JSON exchange and are set back to Shift_JIS right after it returns.
                    string html = engine.RawPost(entranceUrl + "/loginweb/mfAuth", vals, (Hashtable)null, true, true, cancellationTokenSource.Token);
                    // Shift_JISに戻す
                    ((Engine)engine).readEncoder = Encoding.GetEncoding("Shift_JIS");
                    ((Engine)engine).encoder = Encoding.GetEncoding("Shift_JIS");

                    // キャンセルされてたら終了
                    if (html == ""){
                        throw new LoginAuth2FAException("2段階認証がキャンセルされました。");                        
                    }

                    // The reply is a flat JSON object; responseStatus is compared after ToString,
                    // so a number 0 and a string "0" both give "0".
                    Dictionary<String, Object> result = JsonConvert.DeserializeObject<Dictionary<String, Object>>(html);
                    // レスポンスチェック
                    if (result.ContainsKey("responseStatus")) {
                        var status = result["responseStatus"].ToString();
                        // 正常終了
                        if (status == "0") {
                            // redirectUrl is read only for status 0.
                            var redirectUrl = result["redirectUrl"].ToString();
                            // The page at redirectUrl is what CheckMyPage validates and takes
                            // baseUrl from.
                            var newpage = engine.RawGet(redirectUrl, null, true, true);
                            return CheckMyPage(newpage);
                        }
                        // 45 は再試行
                        else if (status == "45") {
                            continue;
                        }
                        else if (status == "42") {
                            throw new LoginAuth2FAException("トークンの有効期限が切れました。");
                        }
                        // URL形式で送付する。のリンクを何回かクリックすると「リンクの有効期限が切れています。」的なエラー返却が確認されました。
                        else if (status == "43") {
                            throw new LoginAuth2FAException("リンクによりキャンセルされました。");
                        }
                        else if (status == "44") {
                            throw new LoginAuth2FAException("キャンセルされました。");
                        }
                        else if (status == "46") {
                            throw new LoginAuth2FAException("セッションの期限が切れました。");
                        }
                        else {
                            throw new LoginAuth2FAException("2段階認証に失敗しました。(unknown responseStatus " + status + ")");
                        }
                    } else {
                        throw new LoginAuth2FAException("2段階認証に失敗しました。(レスポンスエラー)");
                    }
                }
                catch (OperationCanceledException) {
                    // Clearing the source first means a later MFACancel finds null and does
                    // nothing.
                    cancellationTokenSource = null;
                    throw new LoginAuth2FAException("2段階認証がキャンセルされました。");
                }
            }
            // リトライ回数オーバー
            if (i == 6) {
                // Only reached when all six attempts answered 45, since every other branch inside
                // the loop returns or throws.
                throw new LoginAuth2FAException("2段階認証に失敗しました。(最大リトライ回数に達しました)");
            }
            return true;
        }

        // パスキー認証でブラウザから受け取ったセッションCookieでログインする。
        private bool PasskeyLoginWithCookie(Auth2FAParamGMO gmoParam)
        {
            // 既存のCookieをすべて失効させる
            foreach (Cookie c in ((WindowsEngine)engine).cc.GetAllCookies())
                c.Expired = true;

            // All old cookies were expired just above, so after the restore only the browser's
            // passkey session cookies are sent.
            engine.RestoreCookie(gmoParam.CookieJson);
            // The browser's User-Agent is applied too; SetUserAgent also stores it in the static
            // field, so later Login calls on any instance send the same value.
            if (!String.IsNullOrEmpty(gmoParam.UserAgent))
                this.SetUserAgent(gmoParam.UserAgent);

            // Probes the SSO entrance with the restored cookies; a My Page title proves the
            // handed-over session is accepted.
            string html = engine.RawGet(entranceUrl + "/loginweb/", null, true, true);

            String title = html.GetTagText("<title>", "</title>");
            this.TraceVerbose("パスキーログイン後 /loginweb/ title=" + title);
            if (!title.Contains("マイページ - GMOクリック証券"))
                throw new LoginException("パスキー認証ログインのセッションを引き継げませんでした。");

            return CheckMyPage(html);
        }

        /// <summary>
        /// Replaces the User-Agent default header on the engine's HTTP client. Remove followed by
        /// TryAddWithoutValidation avoids a duplicate header and skips format validation of browser
        /// strings. The value is also kept in the static PasskeyUserAgent, shared by every
        /// instance.
        /// </summary>
        private void SetUserAgent(String ua)
        {
            var headers = ((WindowsEngine)engine).Client.DefaultRequestHeaders;
            headers.Remove("User-Agent");
            headers.TryAddWithoutValidation("User-Agent", ua);
            PasskeyUserAgent = ua;
        }

        /// <summary>
        /// Cancels the token passed to a pending mfAuth post; Auth2FA reports the resulting
        /// cancellation, whether seen as OperationCanceledException or as an empty reply, as a
        /// cancelled login. Does nothing when no attempt is running.
        /// </summary>
        public void MFACancel()
        {
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                cancellationTokenSource = null;
            }
        }

        /// <summary>
        /// Generic command entry: only the 2FA-cancel argument acts, cancelling the same token
        /// MFACancel uses. An empty result comes back for every argument.
        /// </summary>
        public override CommandResultBrokerSpecific.ResultDataClass BrokerSpecific(BrokerSpecificArgument arg)
        {
            var result = new CommandResultBrokerSpecific.ResultDataClass();
            if (arg is GMOSpecificGet2FACancelArgument && cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();
                cancellationTokenSource = null;
            }
            return result;
        }

        /// <summary>
        /// Sends the SSO logout with a single merged sessionId, then expires session cookies
        /// locally and clears the ready flags. It returns true whatever page the server sends back.
        /// </summary>
        public override bool Logout()
        {
            // セッションCookieを1つにまとめてからログアウトする
            FixSsoSessionCookiePath();
            // Traced after the cookie merge, so the log shows the exact session being logged out.
            TraceSessionCookies("logout", entranceUrl + "/loginweb/sso-logout");
            ((GMOClickEngine)this.engine).readEncoder = Encoding.GetEncoding("Shift_JIS");
            // Read encoding is forced to Shift_JIS first because other methods switch the engine
            // to UTF-8.
            string logoutHtml = engine.RawGet(entranceUrl + "/loginweb/sso-logout");
            TraceVerbose("sso-logout title=" + logoutHtml.GetTagText("<title>", "</title>"));
            // Local expiry runs regardless of the logout reply, so the next Login cannot restore
            // this session from cookies.
            this.ExpireSessionCookies();
            this.IsReady = false;
            // FutureIsReady is reset only when a futures account exists; otherwise it is left
            // untouched.
            if (this.brokerAccountRegistInfo.HaveFuture)
                this.FutureIsReady = false;

            this.TraceInformation("GMOクリック証券からログアウトしました。");
            return true;
        }

        /// <summary>
        /// Fetches the asset-history page, then its JSON account API with an XHR header and that
        /// page as Referer, and hands the JSON to the parser. Encoders and ContentType are switched
        /// to UTF-8 and JSON for both requests and set back to Shift_JIS and form encoding before
        /// parsing.
        /// </summary>
        public override SummaryCollection GetSummary()
        {
            base.GetSummary();
            //「取引サマリ」の取得
            ((Engine)engine).readEncoder = Encoding.GetEncoding("UTF-8");
            ((Engine)engine).encoder = Encoding.GetEncoding("UTF-8");

            // This page is requested before the API call and its body is overwritten by the API
            // reply; only its URL is reused, as the Referer.
            string html = engine.RawGet(baseUrl + "/mypage2/assetHistory/");

            Uri uri = new Uri("https://kabu.click-sec.com/sec1/");

            ((Engine)engine).ContentType = "application/json";
            Hashtable headers = new Hashtable();
            headers["X-Requested-With"] = "XMLHttpRequest";
            headers["Referer"] = baseUrl + "/mypage2/assetHistory/";
            // Fetched with engine.RawGet directly, so the session-invalid check of GetHtml does
            // not apply here.
            html = engine.RawGet(baseUrl + "/mypage2/api/sec-account-info/search", headers);
            
            ((Engine)engine).readEncoder = Encoding.GetEncoding("Shift_JIS");
            ((Engine)engine).encoder = Encoding.GetEncoding("Shift_JIS");
            ((Engine)engine).ContentType = "application/x-www-form-urlencoded";

            // The parser reads this JSON, not HTML, and fills the labels registered in
            // InitSummary.
            return this.parser.Summary(html, this.SummaryNames[Definitions.ItemKind.Stock]);
        }

        /// <summary>
        /// Searches a stock by code and scrapes the result header. Returns null when the no-match
        /// text appears. The market is always set to Tokyo, day-trade flags to false, and the four
        /// margin flags from text of the header items.
        /// </summary>
        public override StockInfo GetStockInfo(string code)
        {
            StockInfo info = null;

            // The code goes into the body without escaping; PostHtml reads the reply as Shift_JIS.
            string req_body = "searchKey="+code;
            string html = PostHtml(baseUrl + "/kabu/generalMeigaraSearch.do", req_body);
            // 一つも検索できないと、kabu/meigaraHeader-shared.jspに飛ばされる
            if (html.Contains("入力された銘柄検索キーワードに合致する銘柄は")) {
                // 見つからなかった
                return null;
            }
            info = new StockInfo(BrokerTypeArgument.GMOクリック);
            info.Markets.Add(Definitions.Market.東証);
            info.PriorityMarket = Definitions.Market.東証;
            info.OneDayTradeBuyFlg = false;
            info.OneDayTradeSellFlg = false;

            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            string name = doc.GetElementById("meigaraHeaderMeigaraName")?.TextContent;
            // Code, lot size and both margin items are cut from raw HTML between exact attribute
            // strings, so they depend on the exact markup and attribute order.
            string code2 = html.GetTagText("id=\"meigaraHeaderSecurityCode\" class=\"mcode\">", "</p>");
            string unit = html.GetTagText("id=\"lotSizeForBundle\" style=\"display:none\">", "</div>");
            string seido = html.GetTagText("id=\"meigaraHeaderSeidoName\">", "</li>");
            string ippan = html.GetTagText("id=\"meigaraHeaderIppanName\">", "</li>");
            info.Code = code2;
            info.Name = name;
            info.unit = unit.ToInt();
            // 一般信用を調べる
            if (ippan.Contains("無期限")) {
                // General margin is considered only when the indefinite-term text 無期限 appears;
                // then buy and sell are each set when their character appears. Example: 無期限 with 買
                // but no 売 sets buy true and leaves sell unset.
                if (ippan.Contains("買")) {
                    info.IppanSinyoBuyFlg = true;
                }
                if (ippan.Contains("売")) {
                    info.IppanSinyoSellFlg = true;
                }
            }
            else {
                info.IppanSinyoBuyFlg = false;
                info.IppanSinyoSellFlg = false;
            }
            // 制度信用を調べる
            if (seido.Contains("買")) {
                // Both standard-margin flags are always assigned: true when 買 or 売 appears in the
                // text, false otherwise.
                info.SeidoSinyoBuyFlg = true;
            }
            else {
                info.SeidoSinyoBuyFlg = false;
            }
            if (seido.Contains("売")) {
                info.SeidoSinyoSellFlg = true;
            }
            else {
                info.SeidoSinyoSellFlg = false;
            }

            return info;
        }

        /// <summary>
        /// Builds a code-to-flags map of stocks the broker restricts for margin, from the first
        /// m-datatable table. Only rows whose third column reports that new margin orders are
        /// stopped are kept. Returns null when there is no table or no such row, never an empty
        /// map.
        /// </summary>
        public override Dictionary<string, StockInfo.MarginTradeFlgsClass> GetMarginSelfRegulation()
        {
            // GMOクリック証券では株式信用取引の規制情報を、
            // ログイン後に以下のURLで参照できます。
            // 信用取引に係る自社検討銘柄を見る
            //  https://kabu.click-sec.com/sec1/pc/index.html#/auth/attentionStock
            string html = GetHtml(baseUrl + "/kabu/attentionStock.do?categoryCode=0200");

            var p = new HtmlParser();
            var doc = p.ParseDocument(html);

            Dictionary<string, StockInfo.MarginTradeFlgsClass> dic = new Dictionary<string, StockInfo.MarginTradeFlgsClass>();
            IHtmlCollection<IElement> elements = doc.GetElementsByClassName("m-datatable");
            if (elements == null) {
                return null;
            }
            if (elements.Length <= 0) {
                return null;
            }
            var block = elements[0];
            // ':scope > tbody > tr' takes only the table's own rows, not rows of nested tables.
            var rows = block.QuerySelectorAll(":scope > tbody > tr");
            foreach (var row in rows) {
                var cols = row.QuerySelectorAll("td");
                if (cols != null && cols.Length > 0) {
                    // [0]番面：銘柄名で、[2]番目がタグで種類
                    string name = cols[2].TextContent;
                    // Only rows reporting a stop on new margin orders produce an entry; other
                    // restriction tags are ignored.
                    if (name.Contains("信用新規注文停止")) {
                        // 戻り値
                        StockInfo.MarginTradeFlgsClass flg = new StockInfo.MarginTradeFlgsClass();
                        // General margin is always turned off. The remaining flags are turned off
                        // too unless the tag mentions 一般, in which case they keep the defaults of
                        // a new MarginTradeFlgsClass.
                        flg.IppanSinyoBuyFlg = false;
                        flg.IppanSinyoSellFlg = false;
                        if (!name.Contains("一般")) {
                            // 一般以外はすべて停止
                            flg.SeidoSinyoBuyFlg = false;
                            flg.SeidoSinyoSellFlg = false;
                            flg.OneDayTradeBuyFlg = false;
                            flg.OneDayTradeSellFlg = false;
                            flg.PremiumSellFlg = false;
                        }

                        // Content joins columns 1, 2 and 3 with spaces for display.
                        flg.Content = cols[1].TextContent + " " + name + " " + cols[3].TextContent;
 
                        // codeは[0]番目にある。
                        var match = Regex.Match(cols[0].TextContent, @"\[((\d|[A-Z])*)\]");
                        // The code is the bracketed run of digits and capital letters in the first
                        // column, e.g. 'Name [1301]' gives 1301 and '[130A]' gives 130A. Rows
                        // without it are dropped, and a repeated code overwrites the earlier
                        // entry.
                        if (match.Success) {
                            string code = match.Groups[1].ToString();
                            dic[code] = flg;
                        }
                    }
                }
            }

            if (dic.Count <= 0) {
                return null;
            }

            return dic;
        }

        /// <summary>
        /// Shared GET for account pages: sets the read encoding (Shift_JIS unless given), fetches,
        /// and on the session-invalid marker clears IsReady, logs out and throws LogoutException so
        /// callers stop at once.
        /// </summary>
        public string GetHtml(string url, string encoding="Shift_JIS", Hashtable headers=null)
        {
            ((GMOClickEngine)engine).readEncoder = Encoding.GetEncoding(encoding);
            string html = engine.RawGet(url, headers);
            // <h3>セッションが無効です</h3>
            if (html.Contains("<h3>セッションが無効です</h3>")) {
                // 実際にセッション無効になっている場合は、
                // html がこれだけなので、取引中ログアウトしたとわかる
                this.IsReady = false;
                // 証券会社とセッション共有している場合、再ログインが必要
                this.Logout();
                throw new LogoutException("ログアウトを検出しました。");
            }
            return html;
        }

        /// <summary>
        /// POST counterpart of GetHtml with the same session-invalid handling. Only the read
        /// encoding is changed; the body is sent exactly as given.
        /// </summary>
        public string PostHtml(string url, string req_body, string encoding="Shift_JIS", Hashtable headers=null)
        {
            ((GMOClickEngine)engine).readEncoder = Encoding.GetEncoding(encoding);
            string html = engine.RawPost(url, req_body, headers);
            // <h3>セッションが無効です</h3>
            if (html.Contains("<h3>セッションが無効です</h3>")) {
                // 実際にセッション無効になっている場合は、
                // html がこれだけなので、取引中ログアウトしたとわかる
                this.IsReady = false;
                // 証券会社とセッション共有している場合、再ログインが必要
                this.Logout();
                throw new LogoutException("ログアウトを検出しました。");
            }
            return html;
        }

        /// <summary>
        /// Joins the table into key=value&amp; pairs without escaping and leaves a trailing
        /// '&amp;'. Hashtable order is not fixed, so {a=1, b=2} may give 'a=1&amp;b=2&amp;' or
        /// 'b=2&amp;a=1&amp;'; values that need escaping must be escaped by the caller, as the pin
        /// codes are.
        /// </summary>
        public string PostHtml(string url, Hashtable vals, string encoding = "Shift_JIS", Hashtable headers = null)
        {
            string req_body = "";
            foreach (string key in vals.Keys)
            {
                req_body += $"{key}={vals[key]}&";
            }
            return PostHtml(url, req_body, encoding, headers);
        }

        /// <summary>
        /// Opens the derivatives site through the SSO redirect only when CheckMyPage found a
        /// futures account. The reply is checked only by GetHtml's session test, and true is
        /// returned either way.
        /// </summary>
        public override bool FutureLogin(LoginArguments args)
        {
            if (brokerAccountRegistInfo.HaveFuture)
            {
                // 先物口座がある場合のみ先物サイトへログインする
                string url = "https://sec-sso.click-sec.com/loginweb/sso-redirect?s=04&p=01&sp=01";
                string html = GetHtml(url);
                FutureIsReady = true;
            } else
            {
                FutureIsReady = false;
            }
            return true;
        }

        /// <summary>
        /// Reads the futures product list and adds a code and month name per contract to
        /// BrokerGengetuManager, then sorts. Runs only when the page has exactly three tables:
        /// table 1 fills the large contract list, table 2 the mini list, and each table's first row
        /// is skipped.
        /// </summary>
        public override void GetGengetu()
        {
            string gengetuUrl = FutureUrl + "/web/futureProductList.do";
            string gengetuHtml = this.GetHtml(gengetuUrl);
            var p = new HtmlParser();
            var doc = p.ParseDocument(gengetuHtml);
            var tables = doc.QuerySelectorAll("table");
            if (tables.Length == 3) {
                for (int table_num = 1; table_num < 3; table_num++) {
                    var rows = tables[table_num].QuerySelectorAll(":scope > tbody > tr");
                    Definitions.FutureKind kind;
                    kind = table_num == 1 ? Definitions.FutureKind.日経平均先物 : Definitions.FutureKind.日経平均先物ミニ;
                    for (int row_num = 1; row_num < rows.Length; row_num++) {
                        var row = rows[row_num];
                        var cols = row.QuerySelectorAll("td");
                        string code = "";

                        // The code is everything after meigaraCode= in the first cell's link, e.g.
                        // a link ending in meigaraCode=ABC gives ABC.
                        var m = Regex.Match(cols[0].QuerySelector("a").Attributes["href"].Value.ToString(), @"meigaraCode=(.*)");
                        if (m.Success) {
                            code = m.Groups[1].ToString();
                        }
                        string name = "";
                        // Digits before 年 and before 月 in the second cell become 'year/month'.
                        // Positions later look up their contract code by this exact name.
                        m = Regex.Match(cols[1].TextContent, @"(\d*年\d*)月");
                        if (m.Success) {
                            name = m.Groups[1].ToString().Replace("年", "/");
                        }

                        // Rows missing either part are skipped rather than added half filled.
                        if (code != "" && name != "") {
                            BrokerGengetuManager.infos[kind].Add(new GengetuInfo.GengetuItem() { Code = code, Name = name });
                        }

                    }
                }

                // Each kind's list is sorted with GengetuComparer before both lists are passed to
                // GengetuManager.Sort.
                foreach (var pair in BrokerGengetuManager.infos) {
                    pair.Value.Items.Sort(new GengetuManager.GengetuComparer());
                }

                GengetuManager.Sort(BrokerGengetuManager.infos[Definitions.FutureKind.日経平均先物], BrokerGengetuManager.infos[Definitions.FutureKind.日経平均先物ミニ]);
            }
        }


        /// <summary>
        /// Reads the futures/options overview fragment and maps the first eight txa_r cells to
        /// labels by index, removing the yen sign from money cells.
        /// </summary>
        public override SummaryCollection GetFutureSummary()
        {
            SummaryCollection summary = new SummaryCollection(Definitions.ItemKind.Future);
            // 先物：概算額照会
            string url = baseUrl + "/ajax/mypage/fuopAccountOverview.do";
            string html = this.GetHtml(url);
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            var elements = doc.GetElementsByClassName("txa_r");
            // Cells are taken by index only, so an added or removed txa_r cell earlier in the
            // fragment shifts every label after it.
            summary["先物証拠金"] = elements[0].TextContent.Replace("円", "");
            summary["先物OP全建玉評価損益合計"] = elements[1].TextContent;
            summary["先物OP現在の注文数（約定数）"] = elements[2].TextContent;
            summary["先物買建可能枚数(ミニ)"] = elements[3].TextContent;
            summary["先物売建可能枚数(ミニ)"] = elements[4].TextContent;
            summary["先物評価損益合計"] = elements[5].TextContent.Replace("円", "");
            summary["OP買建余力"] = elements[6].TextContent.Replace("円", "");
            summary["OP評価損益合計"] = elements[7].TextContent.Replace("円", "");

            return summary;

        }

        /// <summary>
        /// Parses the futures position table, where one position spans several rows by rowspan. The
        /// first row carries kind, month and side plus the first fill; each following row carries
        /// only fill columns, shifted three places left. Every row adds a Detail and sums its
        /// quantities into the current position.
        /// </summary>
        public override PositionCollection GetFuturePortfolio()
        {
            PositionCollection Portfolio = new PositionCollection(this.BrokerType, PositionCollection.PositionTypeArg.先物);
            string url = MakeFutureUrl("/web/fuopPositionList.do");
            string html = this.GetHtml(url);
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            var tables = doc.QuerySelectorAll("table");
            // No second table means no positions; an empty collection is returned.
            if (tables == null || tables.Length <= 1) {
                return Portfolio;
            }

            var rows = tables[1].QuerySelectorAll(":scope > tbody > tr");
            int rowCount = 0;
            Position portfolio = null;
            foreach (var row in rows) {
                // 最初の１行はヘッダなので読み込まない
                if (row != rows.First()) {
                    var cols = row.QuerySelectorAll(":scope > td");
                    if (cols.Count() > 1) {
                        int col_num = 0;

                        // rowCount holds the rows left in the current position's group. At zero a
                        // new Position starts; otherwise col_num 3 shifts every index, e.g. the
                        // P/L cell cols[6] becomes cols[3].
                        if (rowCount <= 0) {
                            // 最初の行なのでcol_numを触らない
                            portfolio = new Position();
                            portfolio.ItemKind = Definitions.ItemKind.Future;
                            portfolio.BrokerType = BrokerType;
                            portfolio.BaibaiKbn = Definitions.BaibaiKbn.先物;
                            Portfolio.Add(portfolio);
                        } else {
                            col_num = 3;
                        }

                        string[] texts;
                        if (col_num != 3) {
                            // 建玉情報 取引 売買
                            texts = cols[1].InnerHtml.Trim().Split(new string[] { "<br>" }, StringSplitOptions.None);
                            // The position cell holds product and month separated by <br>; both
                            // parts are needed to set the kind and the code.
                            if (texts.Length >= 2) {
                                if (texts[0].Contains("ミニ日経225先物")) {
                                    portfolio.FutureKind = Definitions.FutureKind.日経平均先物ミニ;
                                }
                                else {
                                    portfolio.FutureKind = Definitions.FutureKind.日経平均先物;
                                }
                                portfolio.Name = portfolio.FutureKind.ToString();

                                // Year and month become the 'year/month' Code, matching names
                                // stored by GetGengetu, so GengetuCode is found only if GetGengetu
                                // has already filled the lists.
                                var m = Regex.Match(texts[1], @"(\d*)年(\d*)月(.*)");
                                if (m.Success && m.Groups.Count >= 3) {
                                    portfolio.Code = m.Groups[1].ToString() + "/" + m.Groups[2].ToString();

                                    // 先物の銘柄コードは限月名から、
                                    // https://kabu.click-sec.com/deri/web/futureProductList.do
                                    // で取得した限月情報を引いて求める。銘柄種別ごとにある
                                    GengetuInfo gnInfo = null;
                                    gnInfo = BrokerGengetuManager.infos[portfolio.FutureKind];
                                    if (gnInfo.MapByName.ContainsKey(portfolio.Code)) {
                                        portfolio.GengetuCode = gnInfo.MapByName[portfolio.Code];
                                    }
                                }
                            }

                            // The rowspan of the position cell counts this row and its
                            // continuation rows; it is decremented once per row at the end of the
                            // loop.
                            rowCount = cols[1].Attributes["rowspan"].Value.ToString().ToInt();

                            if (cols[2].TextContent.Contains("買")) {
                                portfolio.Side = Definitions.Side.買;
                            } else if (cols[2].TextContent.Contains("売")) {
                                portfolio.Side = Definitions.Side.売;
                            }

                            portfolio.TategyokuKbn = Definitions.DefinitionUtil.GetTategyokuKbn(portfolio.BaibaiKbn, portfolio.Side);
                        }


                        Position.Detail detail = new Position.Detail();

                        // 約定時刻 約定数量 約定単価 現在値 評価損益単価 (円) 評価損益 (円)

                        texts = cols[3-col_num].InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None);
                        // Trade date is read as yy/MM/dd by fixed offsets, with 2000 added to the
                        // year. Because every row overwrites it, the position's TradeDay ends up
                        // as the date of its last row.
                        string temp = texts[0].Trim();
                        portfolio.TradeDay = new DateTime(temp.Substring(0, 2).ToInt() + 2000, temp.Substring(3, 2).ToInt(), temp.Substring(6, 2).ToInt());
                        detail.TradeDay = portfolio.TradeDay;

                        texts = cols[4-col_num].InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None);
                        // The quantity cell holds held quantity, then quantity on order; both are
                        // added to the position's totals.
                        detail.Qty = texts[0].Trim().ToInt();
                        portfolio.Qty += detail.Qty;
                        detail.OrderedQty = texts[1].Trim().ToInt();
                        portfolio.OrderedQty += detail.OrderedQty;

                        texts = cols[5-col_num].InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None);
                        detail.Price = texts[0].Trim().ToDecimal();
                        // LastTrade is overwritten on every row with the current price shown
                        // beside that fill.
                        portfolio.LastTrade = texts[1].Trim().ToDecimal();

                        detail.ProfitAndLoss = cols[6-col_num].TextContent.Trim().ToLong();

                        portfolio.Details.Add(detail);

                        // Counting down here makes the next row start a new position once the
                        // group's rows are used up.
                        rowCount -= 1;
                    }
                }
            }

            return Portfolio;
        }


        /// <summary>
        /// Selects the order list GetFutureOrders asks for; each value is mapped to an orderStatus
        /// number sent to the site.
        /// </summary>
        enum GetOrderType
        {
            All,
            Enable,
            TodaysContract,
        };
        /// <summary>
        /// Posts the history filter for up to 200 rows and builds one Order per data row of the
        /// second table: kind and month, open/close and side, quantity, price and condition, stop
        /// details, status, order time, order key and nested fills.
        /// </summary>
        private OrderCollection GetFutureOrders(GetOrderType orderType)
        {
            OrderCollection orderCollection = new OrderCollection(BrokerTypeArgument.GMOクリック, Definitions.ItemKind.Future);
            // 現在ページ（-1を送る）
            int visitPage = -1;
            string url = MakeFutureUrl($"/web/fuopOrderContractList.do?currentPage={visitPage}");
            // 選択コンボボックスの項目番号に依存している
            int orderStatus = 1;
            if (orderType == GetOrderType.All) {
                orderStatus = 4;
            } else if (orderType == GetOrderType.Enable) {
                orderStatus = 1;
            } else if (orderType == GetOrderType.TodaysContract) {
                orderStatus = 3;
            }

            // フォームで送ってるサイズは10件
            // 自前で200件返却させる
            string req_body = $"displayOrder=12&ascDesc=1&commodity=0&deliveryMonth=&displaySpan=0&orderStatus={orderStatus}&displayNumber=200";

            string html = this.PostHtml(url, req_body, "Shift_JIS", null);
            if (html.Contains("注文・約定履歴はございません")) {
                return orderCollection;
            }
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            var forms = doc.QuerySelectorAll("table");
            // Without a second table there is nothing to parse.
            if (forms.Count() <= 1) {
                return orderCollection;
            }
            var rows = forms[1].QuerySelectorAll(":scope > tbody > tr");
            // Row 0 is the header; every later row is read as a full order row with at least
            // twelve cells.
            for (int i = 1; i < rows.Length; i++) {
                var row = rows[i];
                var cols = row.QuerySelectorAll(":scope > td");

                var order = new Order();
                order.BrokerType = BrokerTypeArgument.GMOクリック;
                order.ItemKind = Definitions.ItemKind.Future;
                order.BaibaiKbn = Definitions.BaibaiKbn.先物;

                if (cols[1].TextContent.Contains("ミニ日経225先物")) {
                    order.FutureKind = Definitions.FutureKind.日経平均先物ミニ;
                } else {
                    order.FutureKind = Definitions.FutureKind.日経平均先物;
                }
                order.Name = order.FutureKind.ToString();

                var m = Regex.Match(cols[1].TextContent, @"(\d*年\d*)月");
                if (m.Success) {
                    order.Code = m.Groups[1].ToString().Replace("年", "/");
                }

                string OpenClose = cols[2].TextContent;
                if (OpenClose.Contains("新規")) {
                    order.OpenClose = Definitions.OpenClose.新規;
                } else {
                    order.OpenClose = Definitions.OpenClose.返済;
                }
                if (OpenClose.Contains("買")) {
                    order.Side = Definitions.Side.買;
                } else {
                    order.Side = Definitions.Side.売;
                }
                order.DispBaibaiKbn = Definitions.DefinitionUtil.GetDispBaibaiKbn(order.BaibaiKbn, order.OpenClose, order.Side);

                // 執行条件
                string QtyPrice = cols[3].TextContent;

                // Quantity is the text before the first <br> of cell 4; no match leaves Qty at 0.
                m = Regex.Match(cols[4].InnerHtml, @"(.*)<br>");
                if (m.Success) {
                    order.Qty = m.Groups[1].ToString().ToUint();
                }

                string sd = "";
                m = Regex.Match(cols[5].InnerHtml, @"(.*)<br>");
                if (m.Success) {
                    sd = m.Groups[1].ToString();
                }

                // For market orders the condition comes from cell 3's FAK, FOK or close text, and
                // any other text leaves it unset. For limit orders the price is parsed first, then
                // なし gives plain limit and 引け gives limit at close.
                if (sd.Contains("成行")) {
                    if (QtyPrice.Contains("FAK")) {
                        order.OrderCondition = Definitions.OrderCondition.FAK成行;
                    } else if (QtyPrice.Contains("FOK")) {
                        order.OrderCondition = Definitions.OrderCondition.FOK成行;
                    } else if (QtyPrice.Contains("引け")) {
                        order.OrderCondition = Definitions.OrderCondition.引成;
                    }
                } else {
                    order.Price = sd.ToDecimal();
                    if (QtyPrice.Contains("なし")) {
                        order.OrderCondition = Definitions.OrderCondition.指値;
                    } else if (QtyPrice.Contains("引け")) {
                        order.OrderCondition = Definitions.OrderCondition.引指;
                    }
                }

                // Only a three-part stop cell is read. The trigger is the run of digits, commas
                // and dots before whitespace in the third part, and 以上 there means at-or-above,
                // anything else at-or-below.
                string[] texts = cols[7].InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None);
                if (texts.Length == 3) {
                    if (texts[0].Contains("逆指値")) {
                        order.OrderKind = Definitions.OrderKind.逆指値;
                        m = Regex.Match(texts[2], @"((\d|,|\.)+)\s");
                        if (m.Success) {
                            order.StopTriggerPrice = m.Groups[1].ToString().ToDecimal();
                        }
                        if (texts[2].Contains("以上")) {
                            order.StopTriggerDir = Definitions.StopTriggerDir.以上;
                        } else {
                            order.StopTriggerDir = Definitions.StopTriggerDir.以下;
                        }

                    }
                }

                // ステータス、約定数
                order.OrderStatus = cols[8].TextContent.Trim();

                // 注文年月日
                m = Regex.Match(cols[10].InnerHtml, @"(\d*)/(\d*)\s(\d*):(\d*)<br>");
                // The time shows month/day hour:minute without a year. The current year is used,
                // minus one when it is now January and the month is 12, so in January '12/30
                // 14:05' falls in the previous year.
                if (m.Success) {
                    int month = m.Groups[1].ToString().ToInt();
                    int day = m.Groups[2].ToString().ToInt();
                    int hour = m.Groups[3].ToString().ToInt();
                    int min = m.Groups[4].ToString().ToInt();
                    DateTime dtNow = DateTime.Now;
                    int year = dtNow.Year;
                    if (dtNow.Month == 1) {
                        // 現在年1月時、注文年月が12だったら前年度にしないと矛盾する
                        if (month == 12) {
                            year -= 1;
                        }
                    }
                    order.OrderDate = new DateTime(year, month, day, hour, min, 0);
                }

                // 詳細情報の登録
                // 現在は、取消でしか使ってないはず

                IElement href = cols[11].QuerySelector("a");
                if (href != null) {
                    // The order key used for cancel and correct comes from the onclick of the link
                    // in cell 11.
                    m = Regex.Match(href.Attributes["onclick"].Value, @"orderKey: '(\d*)'");
                    if (m.Success) {
                        order.OrderNumber = m.Groups[1].ToString();
                    }
                }

                // 約定情報
                IElement div = cols[6].QuerySelector("table");
                // Each row of the nested fill table adds a ContractOrder dated by the same year
                // rule, and the running totals give a quantity-weighted average. Example: 2 at 100
                // and 1 at 130 give total 3 and average 330/3 = 110.
                if (div != null) {
                    uint totalQty = 0;
                    uint totalPrice = 0;
                    foreach (var trow in div.QuerySelectorAll(":scope > tbody > tr")) {

                        var divCols = trow.QuerySelectorAll("td");
                        var contract = new Order.ContractOrder();

                        m = Regex.Match(divCols[0].InnerHtml, @"(\d*)/(\d*)\s(\d*):(\d*)");
                        if (m.Success) {
                            int month = m.Groups[1].ToString().ToInt();
                            int day = m.Groups[2].ToString().ToInt();
                            int hour = m.Groups[3].ToString().ToInt();
                            int min = m.Groups[4].ToString().ToInt();

                            DateTime dtNow = DateTime.Now;
                            int year = dtNow.Year;
                            if (dtNow.Month == 1) {
                                // 現在年1月時、注文年月が12だったら前年度にしないと矛盾する
                                if (month == 12) {
                                    year -= 1;
                                }
                            }

                            contract.Date = new DateTime(year, month, day, hour, min, 0);
                        }
                        contract.Qty = divCols[1].TextContent.Trim().ToUint();
                        contract.Price = divCols[2].TextContent.Trim().ToDecimal();

                        totalQty += contract.Qty;
                        // Each fill's value is cut to a whole number before it is summed.
                        totalPrice += (uint)(contract.Qty * contract.Price);
                        order.ContractOrders.Add(contract);

                        if (order.ContractOrders.Count > 0) {
                            order.TotalContractQty = totalQty;
                            order.ContractAvePrice = (decimal)totalPrice / totalQty;
                        }
                    }
                }

                orderCollection.Add(order);
            }

            return orderCollection;
        }

        public override OrderCollection GetFutureAllOrders()
        {
            return GetFutureOrders(GetOrderType.All);
        }

        public override OrderCollection GetFutureEnableOrders()
        {
            return GetFutureOrders(GetOrderType.Enable);
        }


        /// <summary>
        /// Sends a new futures order straight to the XML order endpoint in UTF-8 and throws
        /// OpenOrderException with the site's text unless the status is OK. PostOpenOrder calls it,
        /// since PreOpenOrder builds nothing for futures.
        /// </summary>
        private string FutureOpenOrder(InputOrder order, bool open=true)
        {
            string url = MakeFutureUrl("/ajax/xmlFutureOrder.do");
            var cp = new CommonParams();
            // SetCommonParams supplies the side, execution and market-order codes, with OpenClose
            // fixed to new.
            this.SetCommonParams(Definitions.ItemKind.Future, order.BaibaiKbn, Definitions.OpenClose.新規, order.MarginKbn, order.OrderCondition, order.AzukariKbn, order.Side, ref cp);

            // リクエスト
            AccountSetting ac = AccountSettingGetFunc();

            Hashtable vals = new Hashtable
            {
                ["leaveOrderType"] = "000",
                ["meigaraCode"] = order.GengetuCode,
                ["torihikiKbn"] = "61",//2桁
                ["jyuchuuSuuryo"] = $"{order.Qty}",
                ["triggerPrice"] = "",
                ["triggerVector"] = "00",//2桁
                ["limitPrice"] = Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition) ? "" : $"{order.Price}",
                ["marketToLimit"] = "false",//bool
                ["invalidDate"] = "1",
                ["shikkouKbn"] = cp.sikkouKbn ?? "",//2桁
                ["syohinKbn"] = "41",//2桁
                ["marketCode"] = "002",// 大阪固定
                ["pinCode"] = Uri.EscapeDataString(ac.TradePassword) ?? "",//4桁固定 文字列
                ["baibaiKbn"] = cp.baibaiKbn ?? "",//2桁
                ["marketOrder"] = cp.marketOrder.ToString().ToLower() ?? "",//bool
            };

            // A stop order switches leaveOrderType, sets the trigger price, and sends direction 01
            // for at-or-above, 02 otherwise.
            if (order.OrderKind == Definitions.OrderKind.逆指値) {
                vals["leaveOrderType"] = "010";
                vals["triggerPrice"] = $"{order.StopTriggerPrice}";
                var direction = "02";
                if (order.StopTriggerDir == Definitions.StopTriggerDir.以上) {
                    direction = "01";
                }
                vals["triggerVector"] = direction ?? "";//2桁
                vals["triggerCondition"] = "01";//2桁 逆指値後の条件 今は通知しか設定してない
            }

            string html = this.PostHtml(url, vals, "utf-8");
            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new OpenOrderException(msg);
            }

            return "";
        }
        /// <summary>
        /// Fetches the futures cancel confirmation page and rebuilds its inputs into a request
        /// body, with the escaped trade password appended as pinCode; FuturePostCancelOrder sends
        /// it.
        /// </summary>
        public string FuturePreCancelOrder(Order order)
        {
            string url = MakeFutureUrl("/web/futureCancelOrder.do?orderKey=" + order.OrderNumber);
            string req_body = "";
            // 1回ShowのPostを行い、以下のようなHTMLを取得
            string html = this.PostHtml(url, req_body, "Shift_JIS");

            // 以下内容でPostするためにReqBodyを作成
            /*
            <form action="/kabu/cancelOrderCommit.do" method="post">
                <input type="hidden" name="cancelChangeKbn" value="1">
                <input type="hidden" name="orderKey" value="UJ018165AF69420041A5919F743EBF66A">
                <input type="hidden" name="orderConfirmDate" value="20240201085438272">
                <input type="hidden" name="pinCode" />
                <button class="btn btn-danger" data-disable-with="Loading...">注文を取消す</button>
            </form>
            */
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            // Every input with both name and value is copied unescaped in document order; pinCode
            // is skipped so it appears once, at the end.
            foreach (var input in doc.QuerySelectorAll("input")) {
                if (input.HasAttribute("name") && input.HasAttribute("value")) {
                    string name = input.Attributes["name"].Value.ToString();
                    // これだけ次のPostで設定変えるから無視
                    if (name == "pinCode") {
                        continue;
                    }
                    string value = input.Attributes["value"].Value.ToString();
                    req_body += name + "=" + value + "&";
                }
            }
            {
                var account = this.AccountSettingGetFunc();
                // The body ends with pinCode and no trailing '&', e.g. inputs a=1 and b=2 give
                // 'a=1&b=2&pinCode=' plus the escaped password.
                req_body += "pinCode=" + Uri.EscapeDataString(account.TradePassword);
            }

            return req_body;
        }

        /// <summary>
        /// Submits the body from FuturePreCancelOrder to the XML cancel endpoint in UTF-8; a non-OK
        /// status becomes CancelOrderException.
        /// </summary>
        public string FuturePostCancelOrder(Order order, string reqBody)
        {
            string url = this.MakeFutureUrl("/ajax/xmlFuopCancelOrderCommit.do");
            string html = this.PostHtml(url, reqBody, "utf-8");
            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new CancelOrderException(msg);
            }

            return "";
        }

        /// <summary>
        /// Changes only the limit price of a futures order in one UTF-8 post. torihikiKbn is 61 for
        /// new orders and 62 otherwise, the same values the open and close paths send.
        /// </summary>
        public string FutureCorrectOrder(CorrectOrderArgument arg)
        {
            Hashtable vals = new Hashtable();
            AccountSetting ac = AccountSettingGetFunc();
            vals["orderKey"] = arg.Order.OrderNumber ?? "";
            vals["torihikiKbn"] = (arg.Order.OpenClose == Definitions.OpenClose.新規 ? "61" : "62");//2桁
            vals["syohinKbn"] = "41";//2桁
            vals["limitPrice"] = $"{arg.Order.CorrectPrice}";
            vals["pinCode"] = Uri.EscapeDataString(ac.TradePassword) ?? "";
            string url = MakeFutureUrl("/ajax/xmlFuopModifyOrderCommit.do");
            string html = this.PostHtml(url, vals, "utf-8");
            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new CorrectOrderException(msg);
            }

            return "";
        }

        /// <summary>
        /// Closes futures lots with a repay order built from the first InputOrder. One
        /// fuopPositionBean[i] group per selected open interest gives quantity, trade date,
        /// contract code, price and side, followed by the order fields. Only large and mini
        /// contracts are accepted.
        /// </summary>
        public string PostCloseFuture(Position position)
        {
            string url = MakeFutureUrl("/ajax/xmlFutureRepayOrder.do");
            var inputOrder = position.InputOrders[0];

            var cp = new CommonParams();
            // The order side is the opposite of the position side, so a long position is closed by
            // selling.
            this.SetCommonParams(Definitions.ItemKind.Future, position.BaibaiKbn, Definitions.OpenClose.返済, Definitions.MarginKbn.なし, inputOrder.OrderCondition, Definitions.AzukariKbn.なし, Definitions.DefinitionUtil.GetNotSide(position.Side), ref cp);

            // リクエストに必要なパラメータの作成
            AccountSetting ac = AccountSettingGetFunc();

            Hashtable vals = new Hashtable();

            string type = "";
            if (position.FutureKind == Definitions.FutureKind.日経平均先物) {
                type = "00018"; // 大阪固定
            } else if (position.FutureKind == Definitions.FutureKind.日経平均先物ミニ) {
                type = "00019"; // 大阪固定
            }
            else {
                throw new CloseOrderException("日経平均先物、日経平均先物ミニ以外は発注出来ません。");
            }
            int i = 0;
            foreach (var oInt in inputOrder.OpenInterests) {
                string prefix = $"fuopPositionBean[{i}].";
                vals[prefix + "hensaiSuuryo"] = oInt.OrderQty.ToString();
                vals[prefix + "koyumeiCode"] = type;
                // Trade date is sent as yyyyMMdd.
                vals[prefix + "tradeDate"] = oInt.TradeDate.ToString("yyyyMMdd");
                vals[prefix + "meigaraCode"] = position.GengetuCode;
                vals[prefix + "syohinKbn"] = "41";
                vals[prefix + "marketCode"] = "002";
                // Each lot's baibaiKbn is flipped back from the order's, so it carries the
                // position's own side: an order sent as 1 lists its lots as 2.
                vals[prefix + "baibaiKbn"] = cp.baibaiKbn == "1" ? "2" : "1";
                // 既存建玉の約定単価が必要、明細から取得してセットする
                vals[prefix + "yakujyoTanka"] = oInt.Price.ToString();
                i += 1;
            }

            vals["leaveOrderType"] = "000";
            vals["meigaraCode"] = position.GengetuCode;
            vals["torihikiKbn"] = "62";//2桁
            vals["jyuchuuSuuryo"] = inputOrder.Qty.ToString();
            vals["triggerPrice"] = "";
            vals["triggerVector"] = "00";//2桁
            vals["limitPrice"] = Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition) ? "" : $"{inputOrder.Price}";
            vals["invalidDate"] = "1";
            vals["shikkouKbn"] = cp.sikkouKbn;//2桁
            vals["syohinKbn"] = "41";//2桁
            vals["marketCode"] = "002";//市場名の数値を送る
            vals["pinCode"] = Uri.EscapeDataString(ac.TradePassword);//4桁固定 文字列
            vals["baibaiKbn"] = cp.baibaiKbn;//2桁
            vals["undefined"] = "2";// 既存建玉は2固定
            vals["marketOrder"] = cp.marketOrder.ToString().ToLower();//bool

            // Stop settings are filled the same way as in FutureOpenOrder.
            if (inputOrder.HaveStopOrder) {
                vals["leaveOrderType"] = "010";
                vals["triggerPrice"] = $"{inputOrder.StopTriggerPrice}";
                var direction = "02";
                if (inputOrder.StopTriggerDir == Definitions.StopTriggerDir.以上) {
                    direction = "01";
                }
                vals["triggerVector"] = direction ?? "";//2桁
                vals["triggerCondition"] = "01";//2桁 逆指値後の条件 今は通知しか設定してない
            }

            // 注文送信
            string html = this.PostHtml(url, vals, "utf-8");
            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new CloseOrderException(msg);
            }

            return "";
        }

        public override OrderCollection GetAllOrders()
        {
            return GetOrders(true);
        }
        
        public override OrderCollection GetEnableOrders()
        {
            return GetOrders(false);
        }

        /// <summary>
        /// Reads the stock order history, all orders or only active ones, with no row limit. Each
        /// data row becomes an Order built from elements whose ids end in the row index n, plus the
        /// fills list in the row's eighth cell. A maintenance page logs out and throws
        /// MaintenanceException.
        /// </summary>
        private OrderCollection GetOrders(bool all)
        {
            OrderCollection orderCollection = new OrderCollection(BrokerTypeArgument.GMOクリック, Definitions.ItemKind.Stock);
            // to records
            string url;
            if (all) {
                // displayStatus: 0.全て、1.有効な注文、2.取消し済み、3.約定済み
                url = baseUrl + "/kabu/findOrderHistories.do?currentPageNumber=-1&currentPageNumber=1&displaySpan=0&displayStatus=0&securityCode=&displayNumber=-1&displayOrder=13&ascDesc=1";
            } else {
                url = baseUrl + "/kabu/findOrderHistories.do?currentPageNumber=-1&currentPageNumber=1&displaySpan=0&displayStatus=1&securityCode=&displayNumber=-1&displayOrder=13&ascDesc=1";
            }
            string html = this.GetHtml(url);

            // 注文履歴が空の場合、取得できない
            if (html.Contains("注文履歴はございません")) {
                return orderCollection;
            }

            // Checked after the empty-history text; both ready flags are cleared and Logout runs
            // before the exception.
            if (html.Contains("現在定期メンテナンス時間中のため、このページはご利用いただけません。")) {
                this.IsReady = false;
                this.FutureIsReady = false;
                // メンテナンス画面が無い場合、途中でログアウトされる
                this.Logout();
                throw new MaintenanceException("現在メンテナンス中です");
            }

            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            // The table sits in the second form on the page; its first row is the header.
            var parentNode = doc.QuerySelectorAll("form")[1];
            var table = parentNode.QuerySelector("table");
            var trList = table.QuerySelectorAll("tr");
            bool isFirst = true;
            // n counts data rows from 0 and must match the id suffixes, so it is incremented once
            // per data row and never on the header.
            int n = 0;
            foreach (var tr in trList) {
                // ヘッダ行はパスする
                if (isFirst) {
                    isFirst = false;
                    continue;
                }

                // to record
                var tdList = tr.QuerySelectorAll("td");
                Order order = new Order();
                order.BrokerType = BrokerTypeArgument.GMOクリック;
                order.ItemKind = Definitions.ItemKind.Stock;
                // 注文キーは注文取消用
                var m = Regex.Match(tr.InnerHtml, @",orderKey: '(\d*)'");
                if (m.Success) {
                    order.OrderNumber = m.Groups[1].ToString();
                }
                order.Name = doc.GetElementById($"meigaraName{n}").TextContent;
                order.Code = doc.GetElementById($"securityCode{n}").TextContent;
                var market = doc.GetElementById($"marketCode{n}").TextContent;
                // Tokyo, '-' and SOR map directly; any other market text is logged and stored as
                // None.
                if (market == "東証") {
                    order.Market = Definitions.Market.東証;
                } else if (market == "-") {
                    order.Market = Definitions.Market.None;
                } else if (market == "SOR") {
                    order.Market = Definitions.Market.SOR;
                } else {
                    this.TraceInformation("対応していない市場です。(" + order.Code + ") " + market);
                    order.Market = Definitions.Market.None;
                }

                // 取引区分、株売買区分、注文数量、注文単価、時価、執行条件、注文状態、口座区分、信用区分、期限、注文日時、約定情報、キャンセル情報

                var torihiki = doc.GetElementById($"torihikiKbn{n}").TextContent;
                // Cash, delivery-take and delivery-give are tested first; any other text is taken
                // as margin, new when 新規 appears and close otherwise.
                if (torihiki.Contains("現物")) {
                    order.BaibaiKbn = Definitions.BaibaiKbn.現物;
                } else if (torihiki.Contains("現引")) {
                    order.BaibaiKbn = Definitions.BaibaiKbn.現引;
                } else if (torihiki.Contains("現渡")) {
                    order.BaibaiKbn = Definitions.BaibaiKbn.現渡;
                }
                else {
                    order.BaibaiKbn = Definitions.BaibaiKbn.信用;
                    if (torihiki.Contains("新規")) {
                        order.OpenClose = Definitions.OpenClose.新規;
                    }
                    else {
                        order.OpenClose = Definitions.OpenClose.返済;
                    }
                }

                // A missing side element gives Side None, which GetDispBaibaiKbn then receives.
                var baibai = doc.GetElementById($"baibaiKbn{n}");
                if (baibai != null) {
                    if (baibai.TextContent.Contains("買")) {
                        order.Side = Definitions.Side.買;
                    } else {
                        order.Side = Definitions.Side.売;
                    }
                } else {
                    // 現渡の場合はここがない
                    order.Side = Definitions.Side.None;
                }

                order.DispBaibaiKbn = Definitions.DefinitionUtil.GetDispBaibaiKbn(order.BaibaiKbn, order.OpenClose, order.Side);

                string qty = doc.GetElementById($"orderAmount{n}").TextContent.Replace("株", "");
                order.Qty = qty.ToUint();

                string price = doc.GetElementById($"limitPrice{n}").TextContent.Replace("円", "");
                // Market orders keep Price at its default.
                if (!price.Contains("成行")) {
                    order.Price = price.ToDecimal();
                }

                string lasttrade = doc.GetElementById($"realPrice{n}").TextContent.Replace("円", "");
                order.LastTrade = lasttrade.ToDecimal();

                string shikkou = doc.GetElementById($"shikkouKbn{n}").TextContent;
                // The condition comes from the execution text and whether the price is market,
                // e.g. なし gives 成行 or 指値 and 寄付 gives 寄成 or 寄指; text not listed leaves
                // OrderCondition unset.
                if (price.Contains("成行")) {
                    // なし:S 寄付:"+ 引け:W 不成:J",
                    if (shikkou == "なし") {
                        order.OrderCondition = Definitions.OrderCondition.成行;
                    } else if (shikkou == "寄付") {
                        order.OrderCondition = Definitions.OrderCondition.寄成;
                    } else if (shikkou == "引け") {
                        order.OrderCondition = Definitions.OrderCondition.引成;
                    } else if (shikkou == "IOC") {
                        order.OrderCondition = Definitions.OrderCondition.IOC成;
                    }
                } else {
                    // なし:S 寄付:"+ 引け:W 不成:J",
                    if (shikkou == "なし") {
                        order.OrderCondition = Definitions.OrderCondition.指値;
                    } else if (shikkou == "寄付") {
                        order.OrderCondition = Definitions.OrderCondition.寄指;
                    } else if (shikkou == "引け") {
                        order.OrderCondition = Definitions.OrderCondition.引指;
                    } else if (shikkou == "指成") {
                        order.OrderCondition = Definitions.OrderCondition.不成;
                    } else if (shikkou == "IOC") {
                        order.OrderCondition = Definitions.OrderCondition.IOC指;
                    }
                }

                order.OrderStatus = doc.GetElementById($"orderStatus{n}").TextContent;

                string kouza = doc.GetElementById($"kouzaKbn{n}").TextContent;
                // Defaults to 特定 and falls to 一般 whenever the text lacks 特定.
                order.AzukariKbn = Definitions.AzukariKbn.特定;
                if (!kouza.Contains("特定")) {
                    order.AzukariKbn = Definitions.AzukariKbn.一般;
                }

                // 現物の場合が分からんので、場合分けする
                if (order.BaibaiKbn != Definitions.BaibaiKbn.現物) {
                    string shinyou = doc.GetElementById($"shinyouKbn{n}").TextContent;
                    if (shinyou.Contains("制度")) {
                        order.MarginKbn = Definitions.MarginKbn.制度;
                    } else {
                        order.MarginKbn = Definitions.MarginKbn.一般;
                    }
                }

                string leaveOrder = doc.GetElementById($"leaveOrderType{n}").TextContent;
                // For stop orders, 円以上 in the trigger text picks at-or-above and anything else
                // at-or-below, and both suffixes are stripped before parsing the price.
                if (leaveOrder.Contains("逆指値")) {
                    order.OrderKind = Definitions.OrderKind.逆指値;
                    string triggerPrice = doc.GetElementById($"triggerPrice{n}").TextContent;
                    if (triggerPrice.Contains("円以上")) {
                        order.StopTriggerDir = Definitions.StopTriggerDir.以上;
                    } else {
                        order.StopTriggerDir = Definitions.StopTriggerDir.以下;
                    }
                    order.StopTriggerPrice = triggerPrice.Replace("円以上", "").Replace("円以下", "").ToDecimal();
                    order.Description = "逆指値: " + triggerPrice;
                } else if (leaveOrder.Contains("通常")) {
                    order.OrderKind = Definitions.OrderKind.通常;
                }
                   
                string orderDate = doc.GetElementById($"jyuchuDatetime{n}").TextContent;
                // The order time starts with MM; the year is prepended, one less when it is now
                // January and the month is 12, giving 'yyyy/MM/dd HH:mm:00'. A parse failure
                // leaves OrderDate unset.
                int month = orderDate.Substring(0, 2).ToInt();
                int year = month == 12 && DateTime.Now.Month == 1 ? DateTime.Now.Year - 1 : DateTime.Now.Year;
                try {
                    order.OrderDate = DateTime.Parse(year + "/" + orderDate + ":00");
                }
                catch {
                }

                string expireDate = doc.GetElementById($"actualInvalidDate{n}").TextContent;
                // '-' means no expiry. Otherwise MM/dd is read by fixed offsets with the same year
                // rule, and an invalid date is ignored.
                if (expireDate != "-") {
                    month = expireDate.Substring(0, 2).ToInt();
                    int day = expireDate.Substring(3, 2).ToInt();
                    try {
                        order.Expire = new DateTime(month == 12 && DateTime.Now.Month == 1 ? DateTime.Now.Year - 1 : DateTime.Now.Year, month, day);
                    }
                    catch { }
                }

                // 約定情報
                var contractOrderTd = tdList[7];
                // Fills are li items with three p elements, time, quantity and price; the first li
                // mentioning 平均 ends the loop.
                var contracts = contractOrderTd.QuerySelectorAll("li");
                if (contracts.Length > 0) {
                    long totalTakasa = 0;
                    uint totalQty = 0;
                    foreach (var li in contracts) {
                        // スキップ
                        if (li.InnerHtml.Contains("平均")) {
                            break;
                        }

                        var ps = li.QuerySelectorAll("p");
                        if (ps.Length > 0) {
                            var contract = new Order.ContractOrder();

                            var text = ps[0].TextContent;
                            // Fill time is read as MM/dd HH:mm by fixed offsets, with the January
                            // rule for the year.
                            month = text.Substring(0, 2).ToInt();
                            int day = text.Substring(3, 2).ToInt();
                            int hour = text.Substring(6, 2).ToInt();
                            int minute = text.Substring(9, 2).ToInt();
                            DateTime dtNow = DateTime.Now;
                            int year2 = dtNow.Year;
                            if (dtNow.Month == 1 && month == 12) {
                                // 現在年1月時、注文年月が12だったら前年度にしないと矛盾する
                                year2 -= 1;
                            }
                            contract.Date = new DateTime(year2, month, day, hour, minute, 0);
                            contract.Qty = ps[1].TextContent.ToUint();
                            contract.Price = ps[2].TextContent.ToDecimal();

                            order.ContractOrders.Add(contract);

                            // Each fill's value is cut to a whole number before summing.
                            totalTakasa += (long)(contract.Price * contract.Qty);
                            totalQty += contract.Qty;
                        }
                    }
                    // The average is set only when the total value is positive, so fills all at
                    // price 0 leave both fields unset. Example: 100 at 500 and 200 at 520 give
                    // 154000/300 ≈ 513.33.
                    if (totalTakasa > 0) {
                        order.TotalContractQty = totalQty;
                        order.ContractAvePrice = (decimal)totalTakasa / totalQty;
                    }
                }

                n++;
                orderCollection.Add(order);
            }

            return orderCollection;
        }

        /// <summary>
        /// Stock version of the two-step cancel: posts the cancel page, then copies its inputs into
        /// a body with the escaped trade password appended as pinCode.
        /// </summary>
        public string StockPreCancelOrder(Order order)
        {
            // 注文取消
            string url = baseUrl + "/kabu/orderCancel.do?orderKey=" + order.OrderNumber;
            string req_body = "";
            // 1回ShowのPostを行い、以下のようなHTMLを取得
            string html = this.PostHtml(url, req_body);

            // 以下内容でPostするためにReqBodyを作成
            /*
            <form action="/kabu/cancelOrderCommit.do" method="post">
                <input type="hidden" name="cancelChangeKbn" value="1">
                <input type="hidden" name="orderKey" value="UJ018165AF69420041A5919F743EBF66A">
                <input type="hidden" name="orderConfirmDate" value="20240201085438272">
                <input type="hidden" name="pinCode" />
                <button class="btn btn-danger" data-disable-with="Loading...">注文を取消す</button>
            </form>
            */
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            foreach (var input in doc.QuerySelectorAll("input")) {
                if (input.HasAttribute("name") && input.HasAttribute("value")) {
                    string name = input.Attributes["name"].Value.ToString();
                    // これだけ次のPostで設定変えるから無視
                    if (name == "pinCode") {
                        continue;
                    }
                    string value = input.Attributes["value"].Value.ToString();
                    req_body += name + "=" + value + "&";
                }
            }
            {
                AccountSetting ac = AccountSettingGetFunc();
                req_body += "pinCode=" + Uri.EscapeDataString(ac.TradePassword);
            }

            return req_body;
        }

        /// <summary>
        /// Routes by ItemKind; anything other than Stock is treated as futures.
        /// </summary>
        public override string PreCancelOrder(Order order)
        {
            if (order.ItemKind == Definitions.ItemKind.Stock) {
                return this.StockPreCancelOrder(order);
            } else {
                return this.FuturePreCancelOrder(order);
            }
        }
        public override string PostCancelOrder(Order order, string reqBody)
        {
            if (order.ItemKind == Definitions.ItemKind.Stock) {
                return StockPostCancelOrder(order, reqBody);
            } else {
                return this.FuturePostCancelOrder(order, reqBody);
            }
        }

        /// <summary>
        /// Posts the rebuilt form to the commit page. Success is recognised only by the accepted
        /// text in the dialog area and returned as the result. Otherwise the red error text, or a
        /// generic text when none is found, becomes CancelOrderException.
        /// </summary>
        public string StockPostCancelOrder(Order order, string reqBody)
        {
            string url = baseUrl + "/kabu/orderCancelCommit.do";
            string html = this.PostHtml(url, reqBody);

            string title = html.GetTagText("<div class=\"l-main-row dialog-message-area\">", "</div>");
            string rtnStr = "お客様の注文を受け付けました。";
            if (title.Contains(rtnStr)){
                return rtnStr;
            }

            string msg = html.GetTagText("<div class=\"meigaraInfo_errMsg\"><span class=\"red\">", "</span>");
            if (msg == "") {
                throw new CancelOrderException("注文取り消しでエラー");
            }
            throw new CancelOrderException(msg);
        }

        /// <summary>
        /// No preparatory step: the correction body is built and sent in PostCorrectOrder.
        /// </summary>
        public override string PreCorrectOrder(CorrectOrderArgument arg)
        {

            return "";
        }

        /// <summary>
        /// Routes by ItemKind; any other kind returns an empty string without sending anything.
        /// </summary>
        public override string PostCorrectOrder(CorrectOrderArgument arg, string reqBoduy)
        {
            if (arg.Order.ItemKind == Definitions.ItemKind.Stock) {
                return this.CorrectOrder(arg);
            } else if (arg.Order.ItemKind == Definitions.ItemKind.Future) {
                return this.FutureCorrectOrder(arg);
            }

            return "";
        }

        /// <summary>
        /// Stock correction in one UTF-8 post: either market, with marketOrder true and an empty
        /// limitPrice, or a new limit price, plus the new trigger for stop orders. The order is
        /// identified by its key with cancelChangeKbn 2.
        /// </summary>
        public string CorrectOrder(CorrectOrderArgument arg)
        {
            Order order = arg.Order;
            var cp = new CommonParams();
            this.SetCommonParams(Definitions.ItemKind.Stock, order.BaibaiKbn, order.OpenClose, order.MarginKbn, order.OrderCondition, order.AzukariKbn, order.Side, ref cp);

            string url = baseUrl + "/wpi/kabu/orderModifyCommit.do";
            // リクエスト

            AccountSetting ac = AccountSettingGetFunc();
            string limitPrice = "";
            bool marketOrder = false;
            if (arg.CorrectNariyukiOrSasine == CorrectOrderArgument.NariyukiOrSasine.Nariyuki) {
                marketOrder = true;
            }
            else {
                limitPrice = "" + arg.Order.CorrectPrice;
            }

            string req_body2 = "";
            if (order.OrderKind == Definitions.OrderKind.逆指値) {
                req_body2 = $"triggerPrice={arg.Order.CorrectStopTriggerPrice}&";
            }

            // Without a stop trigger the body still ends with '&'.
            string req_body = $"limitPrice=" + limitPrice
                + "&pinCode=" + Uri.EscapeDataString(ac.TradePassword)
                + "&torihikiKbn=" + cp.torihikiKbn
                + "&baibaiKbn=" + cp.baibaiKbn
                + $"&modifyCancelOrderBean.orderHistoryBean.orderKey=" + order.OrderNumber
                + $"&modifyCancelOrderBean.cancelChangeKbn=2"
                + $"&agreeInsiderOrder=false"
                + $"&marketOrder=" + marketOrder.ToString().ToLower()
                + "&" + req_body2
                ;

            string html = this.PostHtml(url, req_body, "utf-8");
            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new CorrectOrderException(msg);
            }

            return "";
        }

        /// <summary>
        /// Posts today's date range for the fills list and merges rows that share code, trade type,
        /// side, margin kind and account into one GMOTodaysContract. Quantity, value and delivery
        /// amount add up, and Price is recomputed as the running average.
        /// </summary>
        public override TodaysContractCollection GetTodaysContracts()
        {
            TodaysContractCollection Portfolio = new TodaysContractCollection(BrokerTypeArgument.GMOクリック);

            string url = baseUrl + "/kabu/yakujyoList.do";
            DateTime dtNow = DateTime.Now;
            // {0:00} pads month and day to two digits while the year keeps all its digits, so From
            // and To are both today as yyyyMMdd.
            string req_body = string.Format("displaySpan=0&displaySpanFrom={0:00}{1:00}{2:00}&displaySpanTo={3:00}{4:00}{5:00}&securityCode=&displayNumber=-1&displayOrder=0&ascDesc=1&currentPageNumber=1", dtNow.Year, dtNow.Month, dtNow.Day, dtNow.Year, dtNow.Month, dtNow.Day);

            string html = this.PostHtml(url, req_body);
            if (html.Contains("指定した期間での約定はございません。")) {
                return Portfolio;
            }

            if (html.Contains("現在定期メンテナンス時間中のため、このページはご利用いただけません。")) {
                this.IsReady = false;
                this.FutureIsReady = false;
                // メンテナンス画面が無い場合、途中でログアウトされる
                this.Logout();
                throw new MaintenanceException("現在メンテナンス中です");
            }

            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            // Here the first table on the page holds the fills, unlike the order and holdings
            // pages where the table sits in the second form.
            var parentNode = doc.QuerySelector("table");
            var trList = parentNode.QuerySelectorAll("tr");
            bool isFirst = true;
            int n = 0;
            Dictionary<String, GMOTodaysContract> dicCode2Contract = new Dictionary<String, GMOTodaysContract>();
            foreach (var tr in trList) {
                // ヘッダ行はパスする
                if (isFirst) {
                    isFirst = false;
                    continue;
                }
                // to record
                var tdList = tr.QuerySelectorAll("td");
                string name = doc.GetElementById($"dtMeigaraName{n}").TextContent;
                string code = doc.GetElementById($"dtSecurityCode{n}").TextContent;//証券コード
                string torihiki = doc.GetElementById($"dtTorihikiKbn{n}").TextContent;
                string side = "";
                var buying = doc.GetElementById($"dtBaibaiKbn{n}");
                if (buying != null) {
                    side = buying.TextContent;
                }
                string shinyou = "";
                var shinyouElem = doc.GetElementById($"dtShinyouKbn{n}");
                if (shinyouElem != null) {
                    shinyou = shinyouElem.TextContent;
                }
                string kouza = "";
                var kouzaElem = doc.GetElementById($"dtKouzaKbn{n}");
                if (kouzaElem != null) {
                    kouza = kouzaElem.TextContent;
                }

                // Rows with the same key merge, so separate fills of one stock and type add up;
                // the date fields come from the first row of each group.
                string key = code + torihiki + side + shinyou + kouza; // 同一銘柄・同一約定は１つにまとめる
                GMOTodaysContract rec = null;
                // 同一キーの約定は、すでに登録されているものに加算する
                if (dicCode2Contract.ContainsKey(key)) {
                    rec = dicCode2Contract[key];
                }
                else {
                    // to record
                    rec = new GMOTodaysContract();
                    rec.BrokerType = BrokerTypeArgument.GMOクリック;
                    rec.ItemKind = Definitions.ItemKind.Stock;


                    // 取引区分、買建売建（売買区分）、口座区分、信用区分、約定数量、約定単価、約定代金、
                    // 約定日時、備考、受渡日、受渡金額／税金、諸経費、金利／貸株料等（増加）、売買損益、金利等精算金（増加）、金利／貸株料等（減少）

                    var baibaiKbn = Definitions.BaibaiKbn.None;
                    if (torihiki.Contains("信用")) {
                        baibaiKbn = Definitions.BaibaiKbn.信用;
                    } else if (torihiki.Contains("現物")) {
                        baibaiKbn = Definitions.BaibaiKbn.現物;
                    } else if (torihiki.Contains("現引")) {
                        baibaiKbn = Definitions.BaibaiKbn.現引;
                    } else if (torihiki.Contains("現渡")) {
                        baibaiKbn = Definitions.BaibaiKbn.現渡;
                    }
                    var openClose = Definitions.OpenClose.返済;
                    if (torihiki.Contains("新規")) {
                        openClose = Definitions.OpenClose.新規;
                    }
                    var side2 = Definitions.Side.None;
                    if (side.Contains("売")) {
                        side2 = Definitions.Side.売;
                    } else if (side.Contains("買")) {
                        side2 = Definitions.Side.買;
                    }
                    // The stored BaibaiKbn is the display kind derived from trade type, open/close
                    // and side.
                    rec.BaibaiKbn = Definitions.DefinitionUtil.GetDispBaibaiKbn(baibaiKbn, openClose, side2);

                    rec.Code = code;
                    rec.Name = name;

                    rec.MarginKbn = Definitions.MarginKbn.なし;
                    if (shinyou.Contains("制度")) {
                        rec.MarginKbn = Definitions.MarginKbn.制度;
                    } else if (shinyou.Contains("一般")) {
                        rec.MarginKbn = Definitions.MarginKbn.一般;
                    }

                    {
                        // 約定日時
                        var text = doc.GetElementById($"dtTradeDatetime{n}").TextContent;
                        try {
                            // Dates are shown with two-digit years; '20' is prepended before
                            // parsing, and parse failures leave the date unset.
                            rec.ContractDate = DateTime.Parse("20" + text);
                        } catch { };
                    }
                    {
                        // 受渡日取得
                        var text = doc.GetElementById($"dtUkewatashiDate{n}").TextContent;
                        try {
                            rec.DeliveryDate = DateTime.Parse("20" + text);
                        } catch { };
                    }

                    Portfolio.Add(rec);
                    dicCode2Contract[key] = rec;
                }
                uint qty = doc.GetElementById($"dtYakujyoSuuryo{n}").TextContent.Replace("株", "").ToUint();
                decimal price = doc.GetElementById($"dtYakujyoTanka{n}").TextContent.Replace("円", "").ToDecimal();
                rec.Qty += qty;
                // Running totals, e.g. 100 at 250 then 200 at 253 give Qty 300, value 25000 +
                // 50600 = 75600 and Price 252.
                rec.TotalContractDaikin += (long)((long)qty * price);// 約定代金
                rec.Price = (decimal)rec.TotalContractDaikin/ rec.Qty;
                // 受渡金額
                rec.DeliveryMoney += doc.GetElementById($"dtUkewatashiKingaku{n}").TextContent.Replace("円", "").ToLong();

                n++;
            }

            return Portfolio;
        }

        public override PositionCollection GetGenbutuPortfolio()
        {
            return getGenbutu();
        }

        /// <summary>
        /// Posts for the full cash holdings list with a fixed Accept-Language header and builds one
        /// bought cash Position per row of the table in the second form. Quantity, prices, P/L and
        /// account kind are read by cell index.
        /// </summary>
        private PositionCollection getGenbutu()
        {
            PositionCollection Portfolio = new PositionCollection(BrokerTypeArgument.GMOクリック, PositionCollection.PositionTypeArg.現物);
            // to records
            string url = baseUrl + "/kabu/genPositionList.do?currentPageNumber=-1";
            string req_body = "orderFieldKey=1&orderKey=1&displayNumber=-1";
            Hashtable headers = new Hashtable();
            headers["Accept-Language"] = "ja,en-US;q=0.7,en;q=0.3";
            string html = this.PostHtml(url, req_body, "Shift_JIS", headers);
            // データ無しの場合
            if (html.Contains("現在、お客様のお持ちの現物株式はございません。")) {
                return Portfolio;
            }
            if (html.Contains("現在定期メンテナンス時間中のため、このページはご利用いただけません。")) {
                this.IsReady = false;
                this.FutureIsReady = false;
                // メンテナンス画面が無い場合、途中でログアウトされる
                this.Logout();
                throw new MaintenanceException("現在メンテナンス中です");
            }
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            var parentNode = doc.QuerySelectorAll("form")[1];
            var table = parentNode.QuerySelector("table");
            var trList = table.QuerySelectorAll("tr");
            bool isFirst = true;
            foreach (var tr in trList) {
                // ヘッダ行はパスする
                if (isFirst) {
                    isFirst = false;
                    continue;
                }
                // to record

                var tdList = tr.QuerySelectorAll("td");
                Position rec = new Position();
                rec.BrokerType = BrokerTypeArgument.GMOクリック;
                rec.MarginKbn = Definitions.MarginKbn.なし;
                rec.ItemKind = Definitions.ItemKind.Stock;
                rec.Side = Definitions.Side.買;
                rec.BaibaiKbn = Definitions.BaibaiKbn.現物;
                rec.TategyokuKbn = Definitions.TategyokuKbn.現物;

                // 「<td class="bgc_1 w20p">にいつホールディングス<br>
                // <span class="code-displayed mt-5">5391</span>
                // <a class="cln_btn_link_p bt" id="orderConfirmBtn0" onclick="javascript:postStockOpenOrder(null,"1","1","1","1");">売注文</a>
                // <br><a class="cln_btn_link_p bt" id="loanConfirmBtn0" onclick="javascript:postSellLoanOrder(null,"5391","東証","1","1");">売建</a>
                // </td>
                var cols = tdList[1].QuerySelectorAll("span");
                rec.Name = cols[0].TextContent;
                rec.Code = cols[1].TextContent;

                // <td class="bgc_1 w10p tr">2<div class="pannelsub">(2)</div><div class="pannelsub" style="display:none;">0</div>
                cols = tdList[2].QuerySelectorAll("div");
                // Numbers are the text before any nested span; a second div, when present, holds
                // the quantity already on order.
                string[] text = cols[0].InnerHtml.Split(new string[] { "<span" }, StringSplitOptions.None);
                rec.Qty = text[0].ToInt();
                if (cols.Count() >= 2) {
                    // 返却注文中の数値
                    rec.OrderedQty = cols[1].TextContent.ToInt();
                }

                // <td class="bgc_1 w10p tr"><div class="pannelsub" style="display:none;">4,520</div><div class="pannelsub">4,520</div>

                text = tdList[3].QuerySelector("div").InnerHtml.Split(new string[] { "<span" }, StringSplitOptions.None);
                rec.Price = text[0].ToDecimal();

                text = tdList[4].QuerySelector("div").InnerHtml.Split(new string[] { "<span" }, StringSplitOptions.None);
                rec.LastTrade = text[0].ToDecimal();

                cols = tdList[5].QuerySelectorAll("div");
                // P/L is read only when the cell has two divs, from the second one.
                if (cols.Count() >= 2) {
                    text = cols[1].InnerHtml.Split(new string[] { "<span" }, StringSplitOptions.None);
                    rec.ProfitAndLoss = text[0].ToLong();
                }

                // <td class="bgc_1 w15p">特定</td>
                if (tdList[6].TextContent.Contains("特定")) {
                    // Account kind comes from the cell text; neither keyword gives None.
                    rec.AzukariKbn = Definitions.AzukariKbn.特定;
                } else if (tdList[6].TextContent.Contains("一般")) {
                    rec.AzukariKbn = Definitions.AzukariKbn.一般;
                } else {
                    rec.AzukariKbn = Definitions.AzukariKbn.なし;
                }

                Portfolio.Add(rec);
            }

            return Portfolio;
        }

        /// <summary>
        /// Reads margin positions, where one stock with several lots spans rows. The rowspan of the
        /// return-button cell says how many rows belong to the same Position, and each row adds a
        /// Detail with its position key, quantity, price and expenses. Summaries are then derived
        /// by SetPositionSummaryFromDetail.
        /// </summary>
        public override PositionCollection GetMarginPortfolio()
        {
            PositionCollection Portfolio = new PositionCollection(BrokerTypeArgument.GMOクリック, PositionCollection.PositionTypeArg.信用);
            string url = baseUrl + "/kabu/tatePositionList.do?currentPageNumber=-1&securityCode=&displayKijitsu=0&displayNumber=-1&displayOrder=0&ascDesc=1";
            string html = this.GetHtml(url);
            // データが無い場合、格納処理を行わない
            if (html.Contains("現在、お客様のお持ちの信用建玉はございません。")) {
                return Portfolio;
            }
            if (html.Contains("現在定期メンテナンス時間中のため、このページはご利用いただけません。")) {
                this.IsReady = false;
                this.FutureIsReady = false;
                // メンテナンス画面が無い場合、途中でログアウトされる
                this.Logout();
                throw new MaintenanceException("現在メンテナンス中です");
            }
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            var div = doc.QuerySelector("table");
            if (div == null) {
                return Portfolio;
            }
            var trList = div.QuerySelectorAll("tr");
            bool isFirst = true;
            // Element ids start at 1 on this page, unlike the 0-based ids of the order and fills
            // pages.
            int n = 1;

            Position portfolio = null;
            // A value of 1 means the next row starts a new Position; above 1 the row belongs to
            // the previous one.
            int detailRowSpanCnt = 1;
            foreach (var tr in trList) {
                // ヘッダ行はパスする
                if (isFirst) {
                    isFirst = false;
                    continue;
                }
                // to record

                var tdList = tr.QuerySelectorAll("td");
                Position rec;
                // Reusing portfolio keeps all lots of a rowspan group in one Position.
                if (detailRowSpanCnt >= 2) {
                    rec = portfolio; // rowspanがあったら新規レコード登録するとおかしくなる
                } else {
                    rec = new Position();
                }
                rec.BrokerType = BrokerTypeArgument.GMOクリック;
                rec.ItemKind = Definitions.ItemKind.Stock;
                rec.BaibaiKbn = Definitions.BaibaiKbn.信用;

                // <td class="bgc_1 w20p tc">
                // <span id="meigaraName1">住友商事</span>  <br>
                // <span id="securityCode1">8053</span><br>
                // <span id="buySellType1">買建</span>
                // <span id="shinyouKbn1">制度</span>
                // <span id="kouzaKbn1">一般</span><br>
                // <span id="marketCode1">東証</span>
                var element = doc.GetElementById($"meigaraName{n}");
                // Continuation rows lack these id'd spans, so each field is copied from the
                // previous row's Position.
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    if (portfolio != null) {
                        rec.Name = portfolio.Name;
                    }
                } else {
                    rec.Name = element.TextContent;
                }
                element = doc.GetElementById($"securityCode{n}");
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    if (portfolio != null) {
                        rec.Code = portfolio.Code;
                    }
                } else {
                    rec.Code = element.TextContent;
                }
                string cell = "";
                element = doc.GetElementById($"buySellType{n}");
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    rec.Side = portfolio.Side;
                } else {
                    cell = element.TextContent;
                    if (cell.Contains("買建")) {
                        rec.Side = Definitions.Side.買;
                        rec.TategyokuKbn = Definitions.TategyokuKbn.信用買;
                    } else if (cell.Contains("売建")) {
                        rec.Side = Definitions.Side.売;
                        rec.TategyokuKbn = Definitions.TategyokuKbn.信用売;
                    }
                }
                element = doc.GetElementById($"marketCode{n}");
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    rec.Market = portfolio.Market;
                } else {
                    string market = element.TextContent;
                    // Market is always stored as Tokyo; other text is only logged.
                    rec.Market = Definitions.Market.東証;
                    if (!market.Contains("東証")) {
                        this.TraceVerbose("対応市場以外の市場が抽出されました。");
                    }
                }

                // <span id="shinyouKbn1">制度</span>
                element = doc.GetElementById($"shinyouKbn{n}");
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    rec.MarginKbn = portfolio.MarginKbn;
                } else {
                    cell = element.TextContent;
                    if (cell.Contains("制度")) {
                        rec.MarginKbn = Definitions.MarginKbn.制度;
                    } else if (cell.Contains("一般")) {
                        rec.MarginKbn = Definitions.MarginKbn.一般;
                    } else {
                        this.TraceVerbose("対応信用区分以外の区分が抽出されました。");
                    }
                }

                // <span id="kouzaKbn1">一般</span>
                element = doc.GetElementById($"kouzaKbn{n}");
                if (element == null) {
                    // セルが結合されてたら、Portfolioを再設定
                    rec.AzukariKbn = portfolio.AzukariKbn;
                } else {
                    if (element.TextContent.Contains("特定")) {
                        rec.AzukariKbn = Definitions.AzukariKbn.特定;
                    } else {
                        rec.AzukariKbn = Definitions.AzukariKbn.一般;
                    }
                }

                // <td class="bgc_1 w10p tr">
                // <span id="yakujyoDate1">18/12/05</span><br>
                // <span id="currentPrice1">
                // 2,400<span class="pannelsub">円</span></span>
                string text = doc.GetElementById($"yakujyoDate{n}").TextContent;
                // The trade date is shown as yy/MM/dd; '20' is prepended before parsing.
                rec.TradeDay = DateTime.Parse("20" + text);
                text = doc.GetElementById($"currentPrice{n}").TextContent.Replace("円", "");
                rec.LastTrade = text.ToDecimal();

                // 建玉明細につける個別情報

                // 前件同一銘柄多玉は同一銘柄にしたいので、以下であえて再取得
                if (detailRowSpanCnt <= 1) {
                    // On a group's first row the rowspan is read, e.g. 3 means this row plus two
                    // continuation rows; later rows count it down to 1.
                    detailRowSpanCnt = doc.GetElementById($"hensaiButtonArea{n}").Attributes["rowspan"].Value.ToInt();
                }
                else {
                    detailRowSpanCnt -= 1;
                }

                Position.Detail det = new Position.Detail();
                // <a class="cln_btn_link_p bt bt_in_table bt_in_table_two"
                // id="receiptLink1" onclick="javascript:KzPageManager.moveToHensaiOrderPage({...，positionKey: 'TK01071K3t0003snNh33'})">建玉返済</a style="display:none;">
                var m = Regex.Match(doc.GetElementById($"receiptLink{n}").Attributes["onclick"].Value.ToString(), @"positionKey:\s'(.*)'");
                // The position key needed to close this lot is taken from the return link's
                // onclick; when missing it is logged and PositionId stays unset.
                if (m.Success) {
                    det.PositionId = m.Groups[1].ToString();
                } else {
                    this.TraceInformation("ポジションキーが見つかりません");
                }

                // <td class="bgc_2 w10p tr">
                // <span id="zanSuuryo1">
                // 1000<span class="pannelsub">株</span></span><br><span id="orderAmount1">
                // 200<span class="pannelsub">株</span></span></td>
                det.Qty = doc.GetElementById($"zanSuuryo{n}").TextContent.Replace("株", "").ToInt();
                element = doc.GetElementById($"orderAmount{n}");
                if (element != null) {
                    det.OrderedQty = element.TextContent.ToInt();
                }

                // <td class="bgc_2 w10p tr">
                // <span id="yakujyoTanka1">
                // 28.00<span class="pannelsub">円</span></span></td>
                det.Price = doc.GetElementById($"yakujyoTanka{n}").TextContent.Replace("円", "").ToDecimal();

                // 諸経費などを分かるようにする<td class="bgc_2 w10p tr">
                // <span id="sundryExpenses1">
                //   0<span class="pannelsub">円</span></span></td>
                det.Expenses = doc.GetElementById($"sundryExpenses{n}").TextContent.Replace("円", "").ToInt();

                det.Market = rec.Market;
                det.TradeDay = rec.TradeDay;
                rec.Details.Add(det);

                // Only a new Position is added; continuation rows already share the object in the
                // collection.
                if (rec != portfolio) {
                    Portfolio.Add(rec);
                }
                n++;
                portfolio = rec;
            }

            // Called once after every Detail is attached, so each Position's totals come from its
            // complete lot list.
            TppExtensions.SetPositionSummaryFromDetail(Portfolio);
            return Portfolio;
        }


        /// <summary>
        /// Site form codes produced by SetCommonParams and read by the order builders; fields a
        /// given path does not set stay null or false.
        /// </summary>
        private class CommonParams
        {
            public string baibaiKbn;
            public string torihikiKbn;
            public string sinyouKbn;
            public bool marketOrder; // true:成り行き
            public string sikkouKbn; // 指値か否か
            public string kouzaKbn;
        }

        /// <summary>
        /// Turns order enums into site codes in a fixed order: side (2 buy, 1 sell); delivery-take
        /// or give, which override side and set torihikiKbn 23; cash 11 or margin 21/22; margin
        /// kind for stocks; the market-order flag; the execution code; the account code. Later
        /// steps overwrite earlier ones, so the order matters.
        /// </summary>
        private void SetCommonParams(Definitions.ItemKind itemKind, Definitions.BaibaiKbn baibaiKbn, Definitions.OpenClose openClose, Definitions.MarginKbn marginKbn,
            Definitions.OrderCondition orderCondition, Definitions.AzukariKbn azukariKbn,
            Definitions.Side side, ref CommonParams cp)
        {
            // 売買
            if (side == Definitions.Side.買) {
                // 買
                cp.baibaiKbn = "2";
            } else if (side == Definitions.Side.売) {
                // 売
                cp.baibaiKbn = "1";
            }

            if (baibaiKbn == Definitions.BaibaiKbn.現引) {
                cp.baibaiKbn = "2";  // 現引
                cp.torihikiKbn = "23";
            }
            else if (baibaiKbn == Definitions.BaibaiKbn.現渡) {
                cp.baibaiKbn = "1"; // 現渡
                cp.torihikiKbn = "23";
            }

            // 取引区分
            if (baibaiKbn == Definitions.BaibaiKbn.現物) {
                // 現物
                cp.torihikiKbn = "11";
                cp.sinyouKbn = "0";
            } else  if (baibaiKbn == Definitions.BaibaiKbn.信用) {
                if (openClose == Definitions.OpenClose.新規) {
                    cp.torihikiKbn = "21"; // エントリ
                } else if (openClose == Definitions.OpenClose.返済) {
                    cp.torihikiKbn = "22";
                }
            }


            // For stocks, margin, delivery-take and delivery-give need standard (1) or general (2)
            // margin; any other MarginKbn throws.
            if (itemKind == Definitions.ItemKind.Stock) {
                // 信用区分
                if (baibaiKbn == Definitions.BaibaiKbn.信用 || baibaiKbn == Definitions.BaibaiKbn.現引 || baibaiKbn == Definitions.BaibaiKbn.現渡) {
                    if (marginKbn == Definitions.MarginKbn.制度) {
                        cp.sinyouKbn = "1";
                    }
                    else if (marginKbn == Definitions.MarginKbn.一般) {
                        cp.sinyouKbn = "2";
                    }
                    else {
                        throw new Exception("この証券会社は一日信用には対応していません。");
                    }
                }
            }

            // 執行条件
            if (baibaiKbn == Definitions.BaibaiKbn.現引 || baibaiKbn == Definitions.BaibaiKbn.現渡) {
                // 市場上 20240611：成行きなしの注文ができるため追加
                cp.marketOrder = true;
            } else if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(orderCondition)) {
                // 市場上
                cp.marketOrder = true;
            } else {
                // Only a limit condition on an order that is not delivery-take or give leaves
                // marketOrder false.
                cp.marketOrder = false;
            }

            // Limit and market variants share one code, e.g. 寄指 and 寄成 both give 02. A condition
            // not listed leaves sikkouKbn null, which concatenation sends as empty.
            if (orderCondition == Definitions.OrderCondition.指値 || orderCondition == Definitions.OrderCondition.成行) {
                cp.sikkouKbn = "01";
            } else if (orderCondition == Definitions.OrderCondition.寄指 || orderCondition == Definitions.OrderCondition.寄成) {
                cp.sikkouKbn = "02";
            } else if (orderCondition == Definitions.OrderCondition.引指 || orderCondition == Definitions.OrderCondition.引成) {
                cp.sikkouKbn = "03";
            } else if (orderCondition == Definitions.OrderCondition.不成) {
                cp.sikkouKbn = "04";
            } else if (orderCondition == Definitions.OrderCondition.FAK指値 || orderCondition == Definitions.OrderCondition.FAK成行) {
                cp.sikkouKbn = "05";
            } else if (orderCondition == Definitions.OrderCondition.FOK指値 || orderCondition == Definitions.OrderCondition.FOK成行) {
                cp.sikkouKbn = "06";
            } else if (orderCondition == Definitions.OrderCondition.IOC指 || orderCondition == Definitions.OrderCondition.IOC成) {
                cp.sikkouKbn = "07";
            }

            // The account code is 1 only for 一般; every other AzukariKbn, including none, gives 2.
            if (itemKind == Definitions.ItemKind.Stock) {
                if (azukariKbn == Definitions.AzukariKbn.一般) {
                    cp.kouzaKbn = "1";
                } else {
                    cp.kouzaKbn = "2";
                }
            }
        }

        /// <summary>
        /// Reads the XML reply of the AJAX order endpoints: an empty string means OK, otherwise the
        /// message text, or the raw status when the message is empty. Example: status NG with no
        /// message returns 'NG'.
        /// </summary>
        string CheckResult(string html)
        {
            // <responseStatus>
            string status = html.GetTagText("<responseStatus>", "</responseStatus>").Trim();
            if (status == "OK") {
                return "";
            }

            string msg = html.GetTagText("<message>", "</message>").Trim();
            if (msg == "") {
                return status;
            }
            return msg;
        }

        public string MakeFutureUrl(string endPoint)
        {
            return this.FutureUrl + endPoint;
        }

        /// <summary>
        /// Builds the stock new-order body. It first posts a stock search to read that page's uuid
        /// and multi token and key, which are sent with the order, then appends the codes from
        /// SetCommonParams. The body is returned for PostOpenOrder or PostCloseOrder to submit.
        /// </summary>
        public string PreOpenOrderMain(InputOrder order)
        {
            // 銘柄検索ページから発注用のトークンを取得する
            string url = baseUrl + "/kabu/generalMeigaraSearch.do";
            string req_body = "searchKey=" + order.Code + "&stockProductSort=01";
            string html = PostHtml(url, req_body);

            // <input type="hidden" name="uuid" value="..."/>
            // <input type="hidden" name="com.clicksec.sec_param.multi.token" value="..."/>
            // <input type="hidden" name="com.clicksec.sec_param.multi.key" value="..."/>
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            string uuid = doc.QuerySelector("input[name=uuid]").GetAttribute("value");
            string multiToken = doc.QuerySelector("input[name=com\\.clicksec\\.sec_param\\.multi\\.token]").GetAttribute("value");
            string multiKey = doc.QuerySelector("input[name=com\\.clicksec\\.sec_param\\.multi\\.key]").GetAttribute("value");

            var cp = new CommonParams();
            this.SetCommonParams(Definitions.ItemKind.Stock, order.BaibaiKbn, Definitions.OpenClose.新規, order.MarginKbn, order.OrderCondition, order.AzukariKbn, order.Side, ref cp);

            url = baseUrl + "/wpi/kabu/orderCommit.do";
            // リクエスト
            string limitPrice = "";
            // Market conditions send an empty limitPrice.
            if (!Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition)) {
                limitPrice = "" + order.Price;
            }

            AccountSetting ac = AccountSettingGetFunc();
            string leaveOrder = "000";
            string req_body2 = "";
            if (order.OrderKind == Definitions.OrderKind.逆指値) {
                leaveOrder = "010";
                req_body2 += $"triggerPrice={order.StopTriggerPrice}";
                var direction = "02";
                if (order.StopTriggerDir == Definitions.StopTriggerDir.以上) {
                    direction = "01";
                }
                req_body2 += "&triggerVector=" + direction;
            }

            string marketCode = "001";
            // Only SOR changes the market code; every other market, None included, sends the
            // default.
            if (order.Market == Definitions.Market.SOR) {
                marketCode = "315";
            }

            // 信用の場合は返済期限を指定する
            string repaymentKbn = "";
            // Only margin sends repaymentKbn; for other kinds the empty string still leaves a '&'
            // before the stop part.
            if (order.BaibaiKbn == Definitions.BaibaiKbn.信用) {
                repaymentKbn = "repaymentKbn=998&";
            }

            // The order code wraps the securities code as 0 + code + 00, e.g. 1234 becomes
            // 0123400.
            req_body = "leaveOrderType=" + leaveOrder
                + "&meigaraCode=0" + order.Code + "00" // 先頭に0と末尾に00を追加している
                + "&securityCode=" + order.Code
                + "&marketCode=" + marketCode
                + "&kouzaKbn=" + cp.kouzaKbn //1:一般 2:特定
                + "&torihikiKbn=" + cp.torihikiKbn //11:現物 21:信用新規 22:信用返済
                + $"&jyuchuuSuuryo={order.Qty}"
                + "&limitPrice=" + limitPrice
                + "&invalidDate=1"
                + "&shikkouKbn=" + cp.sikkouKbn //01:指値 02:寄付 03:引付 04:不成 05:FAK指値 06:FOK指値 07:IOC指値
                + "&shinyouKbn=" + cp.sinyouKbn //0:0  1:制度 2:一般 9:現物
                + "&baibaiKbn=" + cp.baibaiKbn //2:買
                + "&syohinKbn=10"
                + "&agreeInsiderOrder=false"
                + "&pinCode=" + Uri.EscapeDataString(ac.TradePassword)
                + "&marketOrder=" + cp.marketOrder.ToString().ToLower()
                + "&kakuninKbn[0]=no1"
                + "&isaType=0"
                + "&uuid=" + uuid
                + "&com.clicksec.sec_param.multi.token=" + multiToken
                + "&com.clicksec.sec_param.multi.key=" + multiKey
                + "&" + repaymentKbn
                + req_body2
                ;

            return req_body;
        }

        /// <summary>
        /// Only stock orders get a prepared body; futures return empty and are built and sent whole
        /// by PostOpenOrder.
        /// </summary>
        public override string PreOpenOrder(InputOrder order)
        {
            if (order.ItemKind != Definitions.ItemKind.Stock) return "";
            return PreOpenOrderMain(order);
        }

        /// <summary>
        /// Submits a stock body from PreOpenOrder to the commit endpoint in UTF-8, or for futures
        /// builds and sends the order itself. Other kinds return empty without sending.
        /// </summary>
        public override string PostOpenOrder(InputOrder order, string reqBody)
        {
            if (order.ItemKind == Definitions.ItemKind.Stock) {
                string url = baseUrl + "/wpi/kabu/orderCommit.do";
                string html = PostHtml(url, reqBody, encoding:"utf-8"); ;

                string msg = CheckResult(html);
                if (msg != "") {
                    throw new OpenOrderException(msg);
                }

                return msg;
            } else if (order.ItemKind == Definitions.ItemKind.Future) {
                return FutureOpenOrder(order);
            }

            return "";
        }



        /// <summary>
        /// Builds a margin close, delivery-take or delivery-give body for the selected lots. It
        /// posts the lot keys to the close form first to read that page's multi token and key, then
        /// lists per-lot quantities as resultBean[i]. PreCloseOrder and ActualOrder both use it.
        /// </summary>
        private string PreCloseMarginMain(Position position, Definitions.BaibaiKbn baibaiKbn)
        {
            var cp = new CommonParams();
            var inputOrder = position.InputOrders[0];
            // The order side is the opposite of the position side; the caller's baibaiKbn chooses
            // between close (22) and delivery-take or give (23).
            this.SetCommonParams(Definitions.ItemKind.Stock, baibaiKbn, Definitions.OpenClose.返済, position.MarginKbn, inputOrder.OrderCondition, inputOrder.AzukariKbn, Definitions.DefinitionUtil.GetNotSide(position.Side), ref cp);

            // Only Tokyo or SOR is accepted for the first InputOrder.
            if (inputOrder.Market != Definitions.Market.東証 && inputOrder.Market != Definitions.Market.SOR) {
                throw new CloseOrderException("GMOクリック証券でサポートされていない市場です。");
            }

            string req_body = "";
            foreach (var oInt in inputOrder.OpenInterests) {
                req_body += "tatePositionKeys=" + oInt.PositionId + "&";
            }

            // 現渡＆現引きは返済注文に該当するため、先に1回Show行ってから返済注文を行う。
            string url = baseUrl + "/kabu/orderShinyouHen.do";
            string html = this.PostHtml(url, req_body);

            // <input type="hidden" name="tatePositionKeys" value="..."/>
            // <input type="hidden" name="com.clicksec.sec_param.multi.token" value="..."/>
            // <input type="hidden" name="com.clicksec.sec_param.multi.key" value="..."/>
            var p = new HtmlParser();
            var doc = p.ParseDocument(html);
            string multiToken = doc.QuerySelector("input[name=com\\.clicksec\\.sec_param\\.multi\\.token]").GetAttribute("value");
            string multiKey = doc.QuerySelector("input[name=com\\.clicksec\\.sec_param\\.multi\\.key]").GetAttribute("value");

            string limitPrice = "";
            // Delivery-take, delivery-give and market conditions send no limit price.
            if (!(baibaiKbn == Definitions.BaibaiKbn.現引 || baibaiKbn == Definitions.BaibaiKbn.現渡 || Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))) {
                limitPrice = "" + inputOrder.Price;
            }

            // リクエストに必要なパラメータの作成

            AccountSetting ac = AccountSettingGetFunc();
            string req_body2 = "";
            string leaveOrder = "000";
            if (inputOrder.HaveStopOrder) {
                leaveOrder = "010";
                req_body2 += $"triggerPrice={inputOrder.StopTriggerPrice}";
                var direction = "02";
                if (inputOrder.StopTriggerDir == Definitions.StopTriggerDir.以上) {
                    direction = "01";
                }
                req_body2 += "&triggerVector=" + direction;
            }

            string marketCode = "001";
            if (inputOrder.Market == Definitions.Market.SOR) {
                marketCode = "315";
            }
            // 差注文は不要なため、差注文としてセットしない
            req_body = "leaveOrderType=" + leaveOrder
                + "&meigaraCode=0" + position.Code + "00" // 先頭に0と末尾に00を追加している
                + "&securityCode=" + position.Code
                + "&marketCode=" + marketCode
                + "&torihikiKbn=" + cp.torihikiKbn //22:信用返済 23:現引・現渡
                + "&baibaiKbn=" + cp.baibaiKbn //2:買
                + $"&jyuchuuSuuryo={inputOrder.Qty}"
                + "&limitPrice=" + limitPrice
                + "&invalidDate=1"
                + "&shikkouKbn=" + cp.sikkouKbn //01:指値 02:寄付 03:引付 04:不成 05:FAK指値 06:FOK指値 07:IOC指値
                + "&shinyouKbn=" + cp.sinyouKbn //0:0  1:制度 2:一般 9:現物
                + "&syohinKbn=10"
                + "&agreeInsiderOrder=false"
                + "&pinCode=" + Uri.EscapeDataString(ac.TradePassword)
                + "&kouzaKbn=" + cp.kouzaKbn // 1:一般 2:特定
                + "&marketOrder=" + cp.marketOrder.ToString().ToLower()
                + "&com.clicksec.sec_param.multi.token=" + multiToken
                + "&com.clicksec.sec_param.multi.key=" + multiKey
                + "&" + req_body2 + "&"
                ;

            {
                int i = 0;
                foreach (var oInt in inputOrder.OpenInterests) {
                    // Each lot adds its quantity and key under an index, e.g. two lots give
                    // resultBean[0] and resultBean[1]; the body ends with '&'.
                    req_body += $"resultBean[{i}].hensaiSuuryo={oInt.OrderQty}&resultBean[{i}].tatePositionData.tatePositionKey={oInt.PositionId}&";
                    i++;
                }
                return req_body;
            }


        }

        /// <summary>
        /// Cash closes become a new cash sell order built by PreOpenOrderMain; margin closes go
        /// through PreCloseMarginMain. Futures and any other kind return empty, and PostCloseOrder
        /// builds them.
        /// </summary>
        public override string PreCloseOrder(Position position)
        {
            if (position.BaibaiKbn == Definitions.BaibaiKbn.現物) {
                // 信用に寄せない
                InputOrder order = new InputOrder();
                var inputOrder = position.InputOrders[0];
                order.Code = position.Code;
                order.Market = inputOrder.Market;
                order.ItemKind = Definitions.ItemKind.Stock;
                order.Price = inputOrder.Price;
                order.Qty = inputOrder.Qty;
                order.Side = Definitions.Side.売;
                order.BaibaiKbn = Definitions.BaibaiKbn.現物;
                order.Broker = position.BrokerType;
                order.OrderCondition = inputOrder.OrderCondition;
                // A stop on the first InputOrder becomes a stop order with the same trigger price
                // and direction.
                if (inputOrder.HaveStopOrder) {
                    order.OrderKind = Definitions.OrderKind.逆指値;
                    order.StopTriggerDir = inputOrder.StopTriggerDir;
                    order.StopTriggerPrice = inputOrder.StopTriggerPrice;
                } else {
                    order.OrderKind = Definitions.OrderKind.通常;
                }

                return PreOpenOrderMain(order);
            } else if (position.BaibaiKbn == Definitions.BaibaiKbn.信用) {
                return PreCloseMarginMain(position, position.BaibaiKbn);
            } else {
                return "";
            }
        }


        /// <summary>
        /// Cash and margin closes submit the prepared body to different commit endpoints; futures
        /// ignore reqBody and are sent through PostCloseFuture.
        /// </summary>
        public override string PostCloseOrder(Position position, string reqBody)
        {
            if (position.BaibaiKbn == Definitions.BaibaiKbn.現物) {
                string url = baseUrl + "/wpi/kabu/orderCommit.do";
                string html = PostHtml(url, reqBody, encoding: "utf-8");

                string msg = CheckResult(html);
                if (msg != "") {
                    throw new CloseOrderException(msg);
                }
                return msg;
            } else if (position.BaibaiKbn == Definitions.BaibaiKbn.信用) {
                string url = baseUrl + "/wpi/kabu/hensaiOrderCommit.do";
                string html = PostHtml(url, reqBody, encoding: "utf-8"); ;

                String msg = CheckResult(html);
                if (msg != "") {
                    throw new CloseOrderException(msg);
                }
                return msg;
            } else if (position.BaibaiKbn == Definitions.BaibaiKbn.先物) {
                return this.PostCloseFuture(position);
            }

            return "";
        }

        // 現渡＆現引きは返済注文に該当するため、先に1回Show行ってから返済注文を行う。
        public override string ActualOrder(bool ActualPurchase, Position position)
        {
            // True selects delivery-take, false delivery-give; the body is built and submitted in
            // one call rather than through a Pre/Post pair.
            string reqBody = this.PreCloseMarginMain(position, ActualPurchase ? Definitions.BaibaiKbn.現引 : Definitions.BaibaiKbn.現渡);
            string url = baseUrl + "/wpi/kabu/hensaiOrderCommit.do";
            string html = this.PostHtml(url, reqBody, encoding: "utf-8"); ;

            String msg = this.CheckResult(html);
            if (msg != "") {
                throw new CloseOrderException(msg);
            }

            return msg;
        }

        /// <summary>
        /// WebClient that attaches the given CookieContainer to every request and turns on
        /// redirects, gzip/deflate, keep-alive, no Expect: 100-continue, and at most ten
        /// connections per service point.
        /// </summary>
        public class CookieAwareWebClient : WebClient
        {
            private readonly CookieContainer _cookies;

            public CookieAwareWebClient(CookieContainer cookies)
            {
                _cookies = cookies;
            }

            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = (HttpWebRequest)base.GetWebRequest(address);
                request.CookieContainer = _cookies;
                request.AllowAutoRedirect = true;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                request.KeepAlive = true;
                request.ServicePoint.Expect100Continue = false;
                request.ServicePoint.ConnectionLimit = 10;
                return request;
            }
        }

        /// <summary>
        /// Today's-fills row with running totals; TotalContractDaikin accumulates quantity times
        /// price so GetTodaysContracts can recompute the average price.
        /// </summary>
        public class GMOTodaysContract : Broker.TodaysContract
        {
            public long TotalContractQty;
            public long TotalContractDaikin;
        }
    }
}
