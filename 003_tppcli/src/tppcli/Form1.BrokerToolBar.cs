/*
 * Ties each broker's toolbar buttons and startup check items to login and logout commands on the
 * broker manager. GetInstance builds one shared instance from the form's controls and maps each
 * broker type to a BrokerSet that holds its buttons and the names of the bool settings for
 * connecting at startup. Clicks reach ButtonExec, which queues a command. The manager later
 * reports readiness through the callbacks registered in the constructor, and those callbacks set
 * the buttons' pressed state.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using tppcli.Properties;
using Weldaro;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    public partial class Form1
    {
        /// <summary>
        /// 証券会社バー: 証券会社ごとの接続ボタンでログイン/ログアウトし、ボタンの押下状態をログイン状態に合わせる。
        /// 起動時接続の設定は Use&lt;証券会社&gt; (先物ボタンを分ける証券会社は Use&lt;証券会社&gt;Future)。
        /// </summary>
        public class BrokerToolBar
        {
            /// <summary>
            /// A null field means the broker has no such control or setting; in GetInstance only
            /// SBI has a FutureButton, while SBI and Okasan have a future startup check item and
            /// setting name.
            /// </summary>
            public class BrokerSet
            {
                public BarButtonItem Button;
                public BarButtonItem FutureButton;
                public BarCheckItem ConnectStartUp;
                public BarCheckItem ConnectFutureStartUp;
                public string UseSetting;
                public string UseFutureSetting;
            }

            static BrokerToolBar instance;

            /// <summary>
            /// The instance is built from the form's controls on the first call and returned as is
            /// on later calls.
            /// </summary>
            public static BrokerToolBar GetInstance()
            {
                if (instance == null)
                {
                    instance = new BrokerToolBar(form.brokerManager, new Dictionary<BrokerTypeArgument, BrokerSet>
                    {
                        [BrokerTypeArgument.SBI] = new BrokerSet { Button = form.barButtonItemConnectSBI, FutureButton = form.barButtonItemConnectSBIFuture, ConnectStartUp = form.barCheckItemConnectSBIStartUp, ConnectFutureStartUp = form.barCheckItemConnectSBIFutureStartUp, UseSetting = "UseSBI", UseFutureSetting = "UseSBIFuture" },
                        [BrokerTypeArgument.GMOクリック] = new BrokerSet { Button = form.barButtonItemConnectGMOClick, ConnectStartUp = form.barCheckItemConnectGMOClickStartUp, UseSetting = "UseClick" },
                        [BrokerTypeArgument.岡三オンライン] = new BrokerSet { Button = form.barButtonItemConnectOkasan, ConnectStartUp = form.barCheckItemConnectOkasanStartUp, ConnectFutureStartUp = form.barCheckItemConnectOkasanFutureStartUp, UseSetting = "UseOkasan", UseFutureSetting = "UseOkasanFuture" },
                        [BrokerTypeArgument.三菱UFJeスマート] = new BrokerSet { Button = form.barButtonItemConnectQuanolor, ConnectStartUp = form.barCheckItemConnectQuanolorStartUp, UseSetting = "UseQuanolor" },
                        [BrokerTypeArgument.松井] = new BrokerSet { Button = form.barButtonItemConnectMatsui, ConnectStartUp = form.barCheckItemConnectMatsuiStartUp, UseSetting = "UseMatsui" },
                        [BrokerTypeArgument.楽天] = new BrokerSet { Button = form.barButtonItemConnectRakuten, ConnectStartUp = form.barCheckItemConnectRakutenStartUp, UseSetting = "UseRakuten" },
                    }, form);
                }
                return instance;
            }

            public Dictionary<BrokerTypeArgument, BrokerSet> brokerSets;
            private baseBrokerManager brokerManager;

            public BrokerToolBar(baseBrokerManager brokerManager, Dictionary<BrokerTypeArgument, BrokerSet> brokerSets, Control owner)
            {
                // The callbacks index brokerSets directly, so every broker type the manager
                // reports must be a key; a ready report presses the main button and a not-ready
                // report releases it.
                this.brokerManager = brokerManager;
                this.brokerSets = brokerSets;
                // ログイン状態の変化は各証券会社のスレッドから来るので、UIスレッドでボタンに反映する
                brokerManager.SetIsReadyFunc((bt, ready) => owner.BeginInvoke(new MethodInvoker(() => { if (ready) BrokerSetLoginButton(bt, brokerSets[bt]); else BrokerButtonOff(bt, false); })));
                // Future readiness only drives FutureButton, so brokers without one ignore these
                // reports.
                brokerManager.SetFutureIsReadyFunc((bt, ready) => owner.BeginInvoke(new MethodInvoker(() => { if (brokerSets[bt].FutureButton != null) brokerSets[bt].FutureButton.Down = ready; })));
            }

            /// <summary>
            /// 接続ボタン: ログイン中ならログアウト、そうでなければログインする
            /// </summary>
            public void ButtonExec(BrokerTypeArgument bt, bool future = false)
            {
                // Online status is checked for the kind chosen by future, so stock and future
                // sessions toggle separately. This method only queues commands; the Down state
                // changes when the callbacks report the result.
                if (brokerManager.GetOnlineBrokerTypes(future).Contains(bt))
                {
                    brokerManager.AddCommand(bt, future ? (Command)new CommandFutureLogout() : new CommandLogout(), false);
                }
                else if (future)
                {
                    brokerManager.AddCommand(bt, new CommandFutureLogin() { args = MakeLoginArguments() }, false);
                }
                else
                {
                    BrokerSetLogin(bt, brokerSets[bt]);
                }
            }

            /// <summary>
            /// Settings are read on each call, so a changed option applies to the next login
            /// command.
            /// </summary>
            private Broker.LoginArguments MakeLoginArguments()
            {
                return new Broker.LoginArguments()
                {
                    SBIUsePasskey = Settings.Default.SBIUsePasskey,
                    GMOUsePasskey = Settings.Default.GMOUsePasskey,
                    SBIStopLoginWhenNotice = Settings.Default.SBIStopLoginWhenNotice,
                };
            }

            public void BrokerSetLogin(BrokerTypeArgument bt, BrokerSet brokerSet)
            {
                brokerManager.AddCommand(bt, new CommandLogin() { args = MakeLoginArguments() }, false);
            }

            public void BrokerSetLoginButton(BrokerTypeArgument bt, BrokerSet brokerSet)
            {
                brokerSet.Button.Down = true;
            }

            public void BrokerButtonOff(BrokerTypeArgument bt, bool isFuture)
            {
                // A missing button, such as FutureButton for most brokers, is left alone.
                BarButtonItem button = isFuture ? brokerSets[bt].FutureButton : brokerSets[bt].Button;
                if (button != null) button.Down = false;
            }

            /// <summary>
            /// 起動時接続が設定されていればログインを始めて true を返す
            /// </summary>
            public bool StartUpLogin(BrokerTypeArgument bt)
            {
                // A broker type without a BrokerSet starts nothing and returns false.
                if (!brokerSets.ContainsKey(bt)) return false;
                BrokerSet brokerSet = brokerSets[bt];
                bool started = false;
                // The indexer returns object, so each setting named in BrokerSet must exist as a
                // bool for the cast to succeed.
                if ((bool)Settings.Default[brokerSet.UseSetting])
                {
                    BrokerSetLogin(bt, brokerSet);
                    started = true;
                }
                // The future check needs a FutureButton, so Okasan's future setting starts nothing
                // here. For SBI with both settings on, a stock login is queued, a future login
                // follows through ButtonExec unless that session is already online, and true is
                // returned.
                if (brokerSet.FutureButton != null && (bool)Settings.Default[brokerSet.UseFutureSetting])
                {
                    ButtonExec(bt, true);
                    started = true;
                }
                return started;
            }

            public void SetConnectStartUp(BrokerTypeArgument bt, bool on, bool future = false)
            {
                // Changes the setting value in memory only; nothing here saves the settings.
                Settings.Default[future ? brokerSets[bt].UseFutureSetting : brokerSets[bt].UseSetting] = on;
            }

            public void SetConnectStartUpButtonStatus(BrokerTypeArgument bt, bool future = false)
            {
                (future ? brokerSets[bt].ConnectFutureStartUp : brokerSets[bt].ConnectStartUp).Checked = (bool)Settings.Default[future ? brokerSets[bt].UseFutureSetting : brokerSets[bt].UseSetting];
            }

            /// <summary>
            /// 接続情報入力: 設定画面をその証券会社のページで開く
            /// </summary>
            public void OpenConfig(BrokerTypeArgument bt)
            {
                // The first call opens the Config modally at this broker's page; later calls
                // reshow the same instance at that page.
                string page = GetBrokerName(bt);
                if (form._config == null)
                {
                    form._config = new Config(page);
                    form._config.ShowDialog(form);
                }
                else
                {
                    form._config.ReShow(form, page);
                }
            }
        }
    }
}
