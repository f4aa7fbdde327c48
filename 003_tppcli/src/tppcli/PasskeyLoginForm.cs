/*
 * Runs a passkey sign-in inside an embedded WebView2 browser and, once the signed-in page is
 * detected, hands that browser session's cookies to the broker manager as a CommandAuth2FA. Load
 * creates the WebView2 environment with a profile folder under the config directory and navigates
 * to Url. Each completed navigation is then checked by IsLoginCompleted, and the first positive
 * check runs HandOverCookies and closes the form. The shared flags completed and checking keep the
 * handover to a single run and stop checks from overlapping.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Weldaro;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    /// <summary>
    /// パスキー認証（2FA）によるログインをアプリ内蔵ブラウザ(WebView2)で行うフォーム。
    /// ユーザーがWebブラウザ上で正規にログインした後、Cookieをtpp-clientへ受け渡す。
    /// </summary>
    public class PasskeyLoginForm : Form
    {
        /// <summary>
        /// Must be set before the form loads, because Load navigates to it with no other fallback.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Chooses the sign-in detection, the cookie domain filter and the parameter type of the
        /// queued command; every value for which IsGMO is false takes the non-GMO path.
        /// </summary>
        public BrokerTypeArgument BrokerType { get; set; } = BrokerTypeArgument.SBI;

        private WebView2 webView;
        /// <summary>
        /// Set when the handover starts; it blocks further checks and tells FormClosed that the
        /// sign-in was not abandoned.
        /// </summary>
        private bool completed;
        /// <summary>
        /// True while a check is awaiting page scripts, so navigations that complete in the
        /// meantime are ignored instead of starting a second check.
        /// </summary>
        private bool checking;
        /// <summary>
        /// Ensures the passkey button is clicked at most once, even when the method selection page
        /// loads again.
        /// </summary>
        private bool passkeyButtonClicked;

        public PasskeyLoginForm()
        {
            Text = "パスキー認証ログイン";
            Size = new Size(960, 820);
            StartPosition = FormStartPosition.CenterParent;

            webView = new WebView2 { Dock = DockStyle.Fill };
            Controls.Add(webView);
            Load += PasskeyLoginForm_Load;

            // F12で開発者ツールを開く
            KeyPreview = true;
            // F12 does nothing until CoreWebView2 exists, which is only after Load's
            // initialization succeeds.
            KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F12 && webView.CoreWebView2 != null)
                {
                    webView.CoreWebView2.OpenDevToolsWindow();
                }
            };

            FormClosed += PasskeyLoginForm_FormClosed;
        }

        private bool IsGMO => BrokerType == BrokerTypeArgument.GMOクリック;

        /// <summary>
        /// Suffix that a cookie's domain, with leading dots trimmed, must end with to be handed
        /// over.
        /// </summary>
        private string CookieDomain => IsGMO ? "click-sec.com" : "sbisec.co.jp";

        /// <summary>
        /// CoreWebView2 is unusable until both awaits finish, so events are hooked and Navigate is
        /// called only after initialization succeeds.
        /// </summary>
        private async void PasskeyLoginForm_Load(object sender, EventArgs e)
        {
            try
            {
                // A fixed profile folder under the config directory lets the browser's site data
                // carry over between runs of the form.
                string userDataFolder = System.IO.Path.Combine(Form1.GetConfigDir(), "WebView2");
                CoreWebView2Environment env = await CoreWebView2Environment.CreateAsync(null, userDataFolder);
                await webView.EnsureCoreWebView2Async(env);
            }
            catch (Exception exception)
            {
                Log(LogControl.LogEventType.Error, "WebView2の初期化に失敗しました。WebView2ランタイムがインストールされているか確認してください。(" + exception.Message + ")");
                // Closing here leaves completed false, so FormClosed also logs that the sign-in
                // was cancelled.
                Close();
                return;
            }
            // 追跡防止を無効化
            webView.CoreWebView2.Profile.PreferredTrackingPreventionLevel = CoreWebView2TrackingPreventionLevel.None;
            // Hooked before Navigate so that the very first page load is checked as well.
            webView.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
            webView.CoreWebView2.ProcessFailed += (s, a) => Log(LogControl.LogEventType.Error, "WebView2 ProcessFailed: " + a.ProcessFailedKind + " " + a.Reason);
            Log(LogControl.LogEventType.Debug, "WebView2 " + webView.CoreWebView2.Environment.BrowserVersionString + " Navigate: " + Url);
            webView.CoreWebView2.Navigate(Url);
        }

        private async void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            Log(LogControl.LogEventType.Debug, "WebView2 NavigationCompleted: " + webView.CoreWebView2.Source + " success=" + e.IsSuccess + " status=" + e.WebErrorStatus + " http=" + e.HttpStatusCode);

            // Failed loads are never checked, and once the handover has started no later page can
            // trigger it again.
            if (completed || checking || !e.IsSuccess) return;

            Uri uri;
            try
            {
                // A Source that does not parse as an absolute URI is skipped silently, and the
                // form keeps waiting.
                uri = new Uri(webView.CoreWebView2.Source);
            }
            catch
            {
                return;
            }

            checking = true;
            try
            {
                // Not signed in yet: the early return leaves the form open for the next
                // navigation, and finally still clears checking.
                if (!await IsLoginCompleted(uri)) return;
                // 先にCookieを受け渡し、その後フォームを閉じる（Close後はCoreWebView2が無効になるため）
                completed = true;
                // completed is set before this await, so navigations that complete while cookies
                // are collected are ignored.
                await HandOverCookies(uri.Host);
            }
            finally
            {
                checking = false;
            }
            // Reached only after a successful handover; every early return above keeps the form
            // open.
            Close();
        }

        /// <summary>
        /// ブラウザ上の操作でログインが完了し、ログイン後のページに到達しているかを判定する。
        /// </summary>
        private async Task<bool> IsLoginCompleted(Uri uri)
        {
            // ExecuteScriptAsync returns JSON text, so a boolean arrives as "true" and the title
            // as a quoted string, which is why Contains is used rather than equality.
            if (IsGMO)
            {
                // sec-sso側：認証方式選択画面。パスキー認証ボタンを1回だけ押下する
                if (uri.Host == "sec-sso.click-sec.com" && uri.AbsolutePath.StartsWith("/loginweb"))
                {
                    if (!passkeyButtonClicked)
                    {
                        string result = await webView.CoreWebView2.ExecuteScriptAsync(
                            "(() => { const b = document.querySelector('#authenticatePasskey'); if( b == null || b.disabled) return false; b.click(); return true; })()");
                        // The script returns false when the button is missing or disabled, so
                        // passkeyButtonClicked stays false and a later load of the page tries
                        // again.
                        if (result == "true") passkeyButtonClicked = true;
                    }
                    return false;
                }
                if (uri.Host != "kabu.click-sec.com") return false;
                string title = await webView.CoreWebView2.ExecuteScriptAsync("document.title");
                return title.Contains("マイページ - GMOクリック証券");
            }
            // The login host itself and hosts outside the domain never count as signed in;
            // elsewhere, a link whose href contains the logout action marks a signed-in page.
            if (!uri.Host.EndsWith("sbisec.co.jp") || uri.Host == "login.sbisec.co.jp") return false;
            return await webView.CoreWebView2.ExecuteScriptAsync("document.querySelector('a[href*=\"_ActionID=logout\"]') != null") == "true";
        }

        private async Task HandOverCookies(string hostName)
        {
            var cookieManager = webView.CoreWebView2.CookieManager;
            // Passing null returns every cookie in the profile; the loop below keeps only the
            // broker's cookies.
            var cookies = await cookieManager.GetCookiesAsync(null);
            var serializables = new System.Collections.Generic.List<WindowsEngine.SerializableCookie>();
            foreach (var cookie in cookies)
            {
                // 証券会社ドメインのCookieのみ受け渡し、Cookie Jarからは削除する
                if (!cookie.Domain.TrimStart('.').EndsWith(CookieDomain)) continue;
                serializables.Add(new WindowsEngine.SerializableCookie
                {
                    Name = cookie.Name,
                    Value = cookie.Value,
                    Domain = cookie.Domain,
                    Path = cookie.Path,
                    Expires = cookie.IsSession ? DateTime.MinValue : cookie.Expires
                });
                // Removed from the browser jar once copied, so the stored profile does not keep
                // this session for the next sign-in.
                cookieManager.DeleteCookie(cookie);
            }

            // Both parameter types carry the cookie list as JSON and this browser's user agent;
            // only the non-GMO one also carries the host of the signed-in page.
            CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
            string userAgent = webView.CoreWebView2.Settings.UserAgent;
            if (IsGMO)
            {
                commandAuth2FA.Auth2FaParam = new CommandAuth2FA.Auth2FAParamGMO
                {
                    CookieJson = JsonConvert.SerializeObject(serializables),
                    UserAgent = userAgent
                };
            }
            else
            {
                commandAuth2FA.Auth2FaParam = new CommandAuth2FA.Auth2FAParamSBI
                {
                    CookieJson = JsonConvert.SerializeObject(serializables),
                    HostName = hostName,
                    UserAgent = userAgent
                };
            }
            baseBrokerManager.GetInstance().AddCommand(BrokerType, commandAuth2FA, false);
        }

        private void Log(LogControl.LogEventType eventType, string msg)
        {
            // Tags each message with the broker name, so log entries from this form are grouped
            // under the selected broker.
            Form1.GetInstance().Log(baseBrokerManager.GetBrokerName(BrokerType), eventType, msg);
        }

        private void PasskeyLoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A close without a handover, whether the user closed the window or WebView2 failed to
            // start, is logged as a cancelled sign-in.
            if (!completed)
            {
                Form1.GetInstance().Log(baseBrokerManager.GetBrokerName(BrokerType), LogControl.LogEventType.Information, "パスキー認証ログインを中止しました。");
            }
        }
    }
}
