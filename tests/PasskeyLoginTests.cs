using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GMOClickSite;
using tppcli;
using Weldaro;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>
    /// Passkey login: the broker's login asks for the browser, PasskeyLoginForm opens as Form1 opens it, the user signs
    /// in on the stand-in's passkey page (in the WebView2 stand-in), and the cookies the form hands over log the engine in.
    /// </summary>
    public class PasskeyLoginTests
    {
        static void Until(Func<bool> f)
        {
            for (int i = 0; i < 600 && !f(); i++) Thread.Sleep(50);
            Assert.True(f());
        }

        static Control Find(Control c, string text) =>
            c.Text == text ? c : c.Controls.Cast<Control>().Select(x => Find(x, text)).FirstOrDefault(x => x != null);

        // Runs the main window's message loop; logs in with the passkey setting, opens the form at the exception's Url
        // as Form1.CommandResult does, presses the stand-in page's sign-in button and waits for the form to close.
        // Returns the manager (made after Form1's, so the form hands over to it) with the login and Auth2FA results.
        static void SignIn(BrokerTypeArgument type, Broker.AccountSetting account, Action<CommandLogin> passkey, string button,
            Action<baseBrokerManager, ConcurrentDictionary<Command, CommandResult>> then)
        {
            Form1 main = null;
            var ready = new ManualResetEventSlim();
            var stop = new ManualResetEventSlim();
            // the loop ends on its own flag: under Mono a second thread's Application.Run outlives ExitThread and races the next tests' UI
            var ui = new Thread(() => { main = new Form1(); var handle = main.Handle; ready.Set(); while (!stop.IsSet) { Application.DoEvents(); Thread.Sleep(10); } });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ready.Wait();
            var manager = new baseBrokerManager();
            var results = new ConcurrentDictionary<Command, CommandResult>();
            manager.AddBroker(type, () => account);
            manager.CommandResultDg += (t, c, r) => results[c] = r;
            manager.Run();
            try
            {
                var login = new CommandLogin();
                passkey(login);
                manager.AddCommand(type, login, false);
                Until(() => results.ContainsKey(login));
                var e = Assert.IsType<LoginBrowserRequiredException>(results[login].ResultException);

                PasskeyLoginForm form = null;
                main.Invoke(new Action(() =>
                {
                    form = new PasskeyLoginForm() { BrokerType = type, Url = e.Url };
                    form.Show();
                }));
                Control signIn = null;
                Until(() => (signIn = (Control)main.Invoke(new Func<Control>(() => Find(form, button)))) != null);
                main.Invoke(new Action(() => ((Button)signIn).PerformClick()));
                Until(() => form.IsDisposed);
                Until(() => results.Keys.OfType<CommandAuth2FA>().Any());
                Assert.True(results.Values.OfType<CommandResultAuth2FA>().Single().Result);
                then(manager, results);
            }
            finally
            {
                manager.Stop();
                main.Invoke(new Action(Application.ExitThread));
                stop.Set();
                ui.Join();
            }
        }

        static CommandResult Send(baseBrokerManager manager, ConcurrentDictionary<Command, CommandResult> results, BrokerTypeArgument type, Command c)
        {
            manager.AddCommand(type, c, false);
            Until(() => results.ContainsKey(c));
            return results[c];
        }

        // SBI takes the cookies and the signed-in host, and the login run again (as the toolbar does) reads the signed-in page.
        [Fact]
        public void SbiPasskeySignInLogsTheEngineIn()
        {
            using (var site = new SBISite.SBISite())
            {
                site.Start();
                var account = new Broker.AccountSetting(() => site.LoginId, () => site.LoginPassword, () => site.TradePassword, () => site.FutureAccountId, () => "", () => site.FutureTradePassword);
                SignIn(BrokerTypeArgument.SBI, account, c => c.args.SBIUsePasskey = true, "パスキーでログイン", (manager, results) =>
                {
                    var login = new CommandLogin();
                    login.args.SBIUsePasskey = true;
                    var r = Send(manager, results, BrokerTypeArgument.SBI, login);
                    Assert.True(r.Result, r.ResultException?.ToString());
                    Assert.True(manager.GetBrokerWorker(BrokerTypeArgument.SBI).GetBroker().IsReady);
                });
            }
        }

        // GMO Click logs in with the cookies at once; the next page, the summary, is read from the signed-in site.
        [Fact]
        public void GmoPasskeySignInLogsTheEngineIn()
        {
            using (var site = new GMOSite("u123", "pw", "1234"))
            {
                var account = new Broker.AccountSetting(() => "u123", () => "pw", () => "1234", null, null, null);
                SignIn(BrokerTypeArgument.GMOクリック, account, c => c.args.GMOUsePasskey = true, "パスキーで認証する", (manager, results) =>
                {
                    Assert.True(manager.GetBrokerWorker(BrokerTypeArgument.GMOクリック).GetBroker().IsReady);
                    var r = Send(manager, results, BrokerTypeArgument.GMOクリック, new CommandSummary());
                    Assert.Equal("3,000,000", ((CommandResultSummary)r).Summary["現金"]);
                });
            }
        }
    }
}
