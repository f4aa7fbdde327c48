/*
 * Covers start-up behaviour: license connection, broker toolbar login commands, and reloading a
 * saved layout. UseLicenseServers writes a JSON list of server URLs to a temp file and points the
 * license settings at it, so Program.ConnectLicense talks to that list; the result is then read
 * from the Weldador singleton. ToolBar builds a BrokerManager with one SBI broker and records
 * every command passed to BeforeAddCommand. The toolbar tests can therefore check which commands
 * were produced without connecting anywhere. Settings.Default is global and these tests leave
 * their changes in place.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraBars;
using LicenseServer;
using tppcli;
using tppcli.Properties;
using Weldaro;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Both hosts-file settings get the same file, so either one that is read yields the same
        /// URL list.
        /// </summary>
        static void UseLicenseServers(int type, params string[] urls)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(urls));
            Settings.Default.UseLicenseType = type;
            Settings.Default.TppHostsFileName = file;
            Settings.Default.TppDGFTHostsFileName = file;
        }

        [Fact]
        public void LicenceRefusalLeavesFreeLimits()
        {
            // LicenseSite records each login it receives. The test expects exactly one login and a
            // refusal, which leaves the singleton in Error with the Belsavia provider.
            using (var site = new LicenseSite(18070))
            {
                UseLicenseServers(2, site.Url);
                Program.ConnectLicense();

                var weldador = Weldador.GetInstance();
                Assert.Single(site.Logins);
                Assert.Equal(Weldador.enumInitLicenseProvider.Belsavia, weldador.InitLicenseProvider);
                Assert.Equal(Weldador.enumLicenseState.Error, weldador.licenseState);
                Assert.False(weldador.IsLicenseLimitOK());
                // After the refusal, the limits fall back to the free tier: one broker connection,
                // one sort item, and trailing stop off.
                var limits = LicenseBehavors.GetLicenseBehabor();
                Assert.Equal("無料Freeライセンス", limits.Name);
                Assert.Equal(1, limits.BrokerConnectionMax);
                Assert.Equal(1, limits.SortItemMax);
                Assert.False(limits.EnableTralingStop);
            }
        }

        [Fact]
        public void UnreachableLicenceServerIsNonAccess()
        {
            // The port is expected to have no listener, so the provider ends up as
            // NonAccessBelsavia instead of Belsavia.
            UseLicenseServers(1, "ws://127.0.0.1:18079/");
            Program.ConnectLicense();
            Assert.Equal(Weldador.enumInitLicenseProvider.NonAccessBelsavia, Weldador.GetInstance().InitLicenseProvider);
        }

        static (Form1.BrokerToolBar, List<Command>) ToolBar()
        {
            var manager = new BrokerManager();
            // The login ID and passwords are read from Settings through delegates, which run when
            // invoked rather than here.
            manager.AddBroker(BrokerTypeArgument.SBI, () => new Broker.AccountSetting(() => Settings.Default.GetSecret("SBILoginID"), () => Settings.Default.GetSecret("SBILoginPassword"), () => Settings.Default.GetSecret("SBITradePassword"), null, null, null));
            var sent = new List<Command>();
            // Every command the manager is about to queue lands in sent, and that list is what the
            // tests assert on.
            manager.BeforeAddCommand += (bt, cmd) => sent.Add(cmd);
            // Fresh bar items plus the setting names the toolbar reads for the SBI stock and
            // future use flags.
            var sets = new Dictionary<BrokerTypeArgument, Form1.BrokerToolBar.BrokerSet>
            {
                [BrokerTypeArgument.SBI] = new Form1.BrokerToolBar.BrokerSet { Button = new BarButtonItem(), FutureButton = new BarButtonItem(), ConnectStartUp = new BarCheckItem(), ConnectFutureStartUp = new BarCheckItem(), UseSetting = "UseSBI", UseFutureSetting = "UseSBIFuture" },
            };
            return (new Form1.BrokerToolBar(manager, sets, new System.Windows.Forms.Control()), sent);
        }

        [Fact]
        public void BrokerButtonSendsLoginWithSettings()
        {
            // Set before the press so that the login args, taken from settings, must reflect these
            // exact values.
            Settings.Default.SBIUsePasskey = true;
            Settings.Default.SBIStopLoginWhenNotice = false;
            var (toolBar, sent) = ToolBar();

            toolBar.ButtonExec(BrokerTypeArgument.SBI);

            var login = Assert.IsType<CommandLogin>(Assert.Single(sent));
            Assert.True(login.args.SBIUsePasskey);
            Assert.False(login.args.SBIStopLoginWhenNotice);
        }

        [Fact]
        public void StartUpLoginOnlyForBrokersSetToConnect()
        {
            var (toolBar, sent) = ToolBar();
            // The third argument selects the future flag. Stock start-up is off and future
            // start-up is on, so StartUpLogin returns true and sends only a CommandFutureLogin.
            // Once the future flag is also cleared, it returns false and sent still holds that
            // single command.
            toolBar.SetConnectStartUp(BrokerTypeArgument.SBI, false);
            toolBar.SetConnectStartUp(BrokerTypeArgument.SBI, true, true);

            Assert.True(toolBar.StartUpLogin(BrokerTypeArgument.SBI));
            Assert.IsType<CommandFutureLogin>(Assert.Single(sent));

            toolBar.SetConnectStartUp(BrokerTypeArgument.SBI, false, true);
            Assert.False(toolBar.StartUpLogin(BrokerTypeArgument.SBI));
            Assert.Single(sent);
        }

        // レイアウト読込: the order panels are closed, and a board panel kept in the saved workspace comes back with its board
        [Fact]
        public void LoadLayoutBringsBackTheSavedBoardPanel()
        {
            var form = new Form1();
            // Opens a board-mode order window docked in the form; its panel is then found by title
            // and its ID kept.
            InputOrderControlMain.OpenNewInputorderWindow(InputOrderControlMain.InputMode.Board, form, 0);
            var board = form.dockManager1.Panels.Last(p => p.Text.Contains("板発注")).ID;
            // workspaceManager1 is private, so it is read through reflection.
            var workspaces = (WorkspaceManager)typeof(Form1).GetField("workspaceManager1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            workspaces.TargetControl = form; // as Form1_Load sets them
            workspaces.SaveTargetControlSettings = true;
            string file = Path.GetTempFileName();
            // The workspace is captured with the board panel open and saved to a temp file, which
            // LoadLayout then reads together with a ".json" file beside it.
            workspaces.CaptureWorkspace(form.TppLayoutName, true);
            workspaces.SaveWorkspace(form.TppLayoutName, file, true);

            form.LoadLayout(file, file + ".json");

            // Exactly one panel with the saved ID must come back, hosting a single
            // InputOrderControlMain, so neither a duplicate nor an empty panel passes.
            var panels = form.dockManager1.Panels.Where(p => p.ID == board).ToList();
            Assert.IsType<InputOrderControlMain>(Assert.Single(panels).ControlContainer.Controls.Cast<object>().Single());
            form.Dispose();
        }
    }
}
