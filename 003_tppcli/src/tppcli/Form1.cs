/*
 * Runs the main window's startup. Form1_Load shows a splash centred on the saved window, builds
 * the title from the licence state, and creates the config, log and wav folders. It then restores
 * the saved docking workspace and wires the shared brokerManager, log listener and real-time data
 * manager into the child controls. After that it registers each broker with credentials read
 * lazily from settings, and rebuilds input-order and sub-portfolio panels from JSON keyed by each
 * dock panel's Guid, so those restores must follow the workspace apply. Form1_Shown later starts
 * the real-time engine and logs brokers in automatically until the licence's connection limit is
 * reached.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using Newtonsoft.Json;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using tppcli.Properties;
using tppcli.UserControls;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.ClientDefinitions.SortItem;
using Weldaro.RealTimeData;
using Newtonsoft.Json.Linq;
using System.Security.Policy;

namespace tppcli
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The order of steps matters here: folders and ConfigDir exist before any file under
        /// GetConfigDir() is read. The workspace is applied before panels are searched by title.
        /// Controls receive brokerManager before brokers are added, and brokerManager.Run comes
        /// only after every AddBroker and cookie restore. Starting engines and auto-login are left
        /// to Form1_Shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // 環境で種類Sound ファイルでエラーになる場合に対処するため、起動のサウンド再生は try catch しておく。
            // 動作に支障はない。
            try { if (Properties.Settings.Default.SoundWavFileNameWhenStarted) { SoundPlayer player = new SoundPlayer(Properties.Settings.Default.WavFileNameWhenStarted.ToString()); player.Play(); } } catch { }

            // This instance is only used to read its ClientSize for centring; the splash that is
            // shown is created by ShowForm from the type.
            SplashScreen1 splashScreen = new SplashScreen1();
            // The splash is centred on the saved window rather than the screen, e.g. Location
            // (100,50), ClientSize 1200x800 and splash 400x300 give X = 100+600-200 = 500 and Y =
            // 50+400-150 = 300.
            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, typeof(SplashScreen1), true, true, DevExpress.XtraSplashScreen.SplashFormStartPosition.Manual,
                new Point((Properties.Settings.Default.Location.X + Properties.Settings.Default.ClientSize.Width / 2) - splashScreen.ClientSize.Width / 2,
                          (Properties.Settings.Default.Location.Y + Properties.Settings.Default.ClientSize.Height / 2) - splashScreen.ClientSize.Height / 2));

            FileInfo fi = new FileInfo(Application.ExecutablePath);

            // Trim strips surrounding whitespace from the resource text before it goes into the
            // title.
            string buildDate = Resources.BuildDate.Trim();

            // Every title branch below appends this same title, version and build string after its
            // licence part.
            string titleVersionDate = Title + " " + Version + " Build " + buildDate + " " + TitleInfo;

            // The title depends first on InitLicenseProvider and then on licenseState; if the
            // provider matches none of the three branches, Text is left unchanged.
            Weldador weldador = Weldador.GetInstance();
            if (weldador.InitLicenseProvider == Weldador.enumInitLicenseProvider.Belsavia)
            {
                if (weldador.licenseState == Weldador.enumLicenseState.LimitOK)
                {
                    string noticeMessage = "";
                    // Only this one pay status adds a notice that the usage period will not be
                    // extended because of an insufficient balance; any other status leaves
                    // noticeMessage empty.
                    if (weldador.chocomPayStatus == "C0000005")
                    {
                        noticeMessage = " <<お知らせ：ちょコムの残高不足の為、使用期限は延長されません>>";
                    }
                    // With a valid licence the behaviour for the current LicenseItem supplies the
                    // bracketed name, and the expiry date is shown after the version string.
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[weldador.LicenseItem];
                    Text = $"【{licenseBehavor.Name}】 {titleVersionDate} （使用期限 {weldador.chocomEndDate}） {noticeMessage}";
                }
                else if (weldador.licenseState == Weldador.enumLicenseState.Error)
                {
                    // On error the name comes from the None behaviour, not the held licence item,
                    // and the error message is placed in parentheses before the version.
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[Weldador.enumLicenseItem.None];
                    Text = "【" + licenseBehavor.Name + "】(ライセンスエラー：" + weldador.ErrorMsg + ") " + titleVersionDate;
                }
                else
                {
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[Weldador.enumLicenseItem.None];
                    // LimitOver gets an expired marker, while any other non-OK, non-error state
                    // shows just the None behaviour's name.
                    if (weldador.licenseState == Weldador.enumLicenseState.LimitOver)
                    {
                        Text = "【" + licenseBehavor.Name + "】(使用期限切れ) " + titleVersionDate;
                    }
                    else
                    {
                        Text = "【" + licenseBehavor.Name + "】 " + titleVersionDate;
                    }
                }
            }
            else if (weldador.InitLicenseProvider == Weldador.enumInitLicenseProvider.DGFT)
            {
                // Holds a status notice placed right after the licence name: 2 is cancelled, 3 is
                // a failed automatic card renewal and 4 is a failed renewal payment. Any other id
                // leaves it empty.
                string beforeBrokerName = "";
                if (weldador.DGFTStatusId == 2)
                {
                    beforeBrokerName = "(ライセンスキャンセル済)";
                }
                else if (weldador.DGFTStatusId == 3)
                {
                    beforeBrokerName = "(クレジットカード情報自動更新(洗替処理)に失敗しました。)";
                }
                else if (weldador.DGFTStatusId == 4)
                {
                    beforeBrokerName = "(ライセンス更新の支払処理に失敗しました。)";
                }

                // For this provider the OK branch and the fallback branch differ only in which
                // behaviour supplies the name; both keep the status notice.
                if (weldador.licenseState == Weldador.enumLicenseState.LimitOK)
                {
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[weldador.LicenseItem];
                    Text = "【" + licenseBehavor.Name + "】" + beforeBrokerName + " " + titleVersionDate;
                }
                else if (weldador.licenseState == Weldador.enumLicenseState.Error)
                {
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[Weldador.enumLicenseItem.None];
                    Text = "【" + licenseBehavor.Name + "】(ライセンスエラー：" + weldador.ErrorMsg + ") " + titleVersionDate;
                }
                else
                {
                    LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[Weldador.enumLicenseItem.None];
                    Text = "【" + licenseBehavor.Name + "】" + beforeBrokerName + " " + titleVersionDate; ;
                }
            }  
            else if (weldador.InitLicenseProvider == Weldador.enumInitLicenseProvider.NonAccessBelsavia)
            {
                // This provider always shows the None behaviour's name, with no state or status
                // detail.
                LicenseBehavor licenseBehavor = LicenseBehavors.GetInstance()[Weldador.enumLicenseItem.None];
                Text = "【" + licenseBehavor.Name + "】 " + titleVersionDate;
            }

            // Later paths are formed by appending names directly to GetConfigDir(), so they land
            // inside this folder only when its result ends with a directory separator.
            if (!Directory.Exists(GetConfigDir()))
            {
                Directory.CreateDirectory(GetConfigDir());
            }
            // Stored in settings so that anything reading Settings.Default.ConfigDir sees the same
            // folder used for every file below.
            Settings.Default.ConfigDir = GetConfigDir();

            string logdir = GetConfigDir() + "log";
            // LogDir is assigned before the folder is created; the folder exists by the time this
            // method continues.
            logControl.LogDir = logdir;
            if (!Directory.Exists(logdir))
            {
                Directory.CreateDirectory(logdir);
            }

            string wavdir = GetConfigDir() + "wav";
            if (!Directory.Exists(wavdir))
            {
                Directory.CreateDirectory(wavdir);
            }

            // トレースリスナーの登録
            logListener.form = this;
            // One listener forwards to logControl.Log and is attached to brokerManager, the form
            // trace source, the licence singleton, the real-time manager and the setting
            // singletons. All their trace output therefore ends up in the same log view.
            logListener.WriteDg += logControl.Log;
            brokerManager.AddTraceListener(logListener);
            // BeforeAddCommand is invoked by brokerManager before it queues a command, giving the
            // form a hook on every broker command.
            brokerManager.BeforeAddCommand += BeforeAddCommand;
            FormTraceSource.Listeners.Add(logListener);

            //------------------------------------------------------------------------
            // フォームの状態を再設定
            //  DevExpress
            //------------------------------------------------------------------------
            ClientSize = Settings.Default.ClientSize;
            workspaceManager1.TargetControl = this;
            workspaceManager1.SaveTargetControlSettings = true;
            workspaceManager1.AllowTransitionAnimation = DefaultBoolean.False;
            // LoadWorkspace reports whether the saved workspace file was found. On a first run it
            // returns false and the designer layout stays. Any exception while applying is
            // swallowed, leaving whatever layout state the apply reached.
            bool settingsFind = workspaceManager1.LoadWorkspace(TppLayoutName, GetWorkSettingFileName(), true);
            if(settingsFind)
            {
                try
                { 
                    workspaceManager1.ApplyWorkspace(TppLayoutName);
                }
                catch
                {

                }
            }

            //------------------------------------------------------------------------
            // ライセンスシステムを事前にイベントに登録しておく
            //------------------------------------------------------------------------
            Weldador.GetInstance().AddTraceListener(logListener);

            //------------------------------------------------------------------------
            // 呼値データの読み込み
            //------------------------------------------------------------------------
            try
            {
                // Tick-size data is read from a JSON file in the config folder; a failure is
                // logged under the system category and startup continues without it.
                NominalPrice.GetInstance().Initialize(GetConfigDir() + "Topix100.json");
            }
            catch (Exception ex)
            {
                logControl.ExceptionLog("システム", ex, "呼び値データ読み込み中にエラーが発生しました。");
            }

            //------------------------------------------------------------------------
            // 証券会社Sortのロード
            //------------------------------------------------------------------------
            SortBroker.GetInstance().Load(Settings.Default.SortBrokerSetting);


            //------------------------------------------------------------------------
            // コントロールにbrokerManageを設定する
            //------------------------------------------------------------------------
            orderControlAll.brokerManager = brokerManager;
            // All controls share the one brokerManager instance, assigned here before any broker
            // is registered with it further down.
            orderControlEnable.brokerManager = brokerManager;
            portfolioControl.brokerManager = brokerManager;
            // The main portfolio gets the saved-order control so it can work with reserved orders
            // through the same instance used elsewhere.
            portfolioControl.savedOrderControl = savedOrderControl;
            todaysContractControl.brokerManager = brokerManager;
            savedOrderControl.brokerManager = brokerManager;
            portfolioControl.Form = this;
            portfolioControl.form = this;

            //------------------------------------------------------------------------
            // 証券会社サマリーの初期化
            //------------------------------------------------------------------------
            SetMainPortfolioTitle();
            // This loop only titles controls already present in SubportfolioControls; controls
            // created later by RestoreSubportFolio are not touched by it.
            foreach (var item in SubportfolioControls)
            {
                item.Value.SetSubportfolioTitle();
            }

            // The six broker summary panels are grouped so that the loop below can give each one
            // its saved row order and the shared update-button handler.
            summaryControls = new SummaryControl[] {
                summaryControlSBI
                ,summaryControlGMOClick
                ,summaryControlQuanolor
                ,summaryControlMatsui
                ,summaryControlOkasan
                ,summaryControlRakuten
            };

            foreach (var summaryControl in summaryControls)
            {
                // Row order is read from the config folder per control, so each summary keeps its
                // own customised order.
                summaryControl.LoadCustomRowOrder(GetConfigDir());
                summaryControl.ButtonUpdateEventHandler += summaryControl1_ButtonUpdateEventHandler;
            }

            //------------------------------------------------------------------------
            // お知らせパネルの配置を整える
            //------------------------------------------------------------------------
            RelativePanelsManager rpm = new RelativePanelsManager(this, Weldador.GetInstance().IsLicenseLimitOK());
            // Without a valid licence the ad panel is shown and a 768x206 minimum size is
            // enforced; with one the panel is hidden and a (0,0) minimum removes the limit.
            if (!(Weldador.GetInstance().IsLicenseLimitOK()))
            {
                this.MinimumSize = new Size(768, 206);
                panelControlAd.Visible = true;
            }
            else
            {
                panelControlAd.Visible = false;
                this.MinimumSize = new Size(0, 0);
            }

            //------------------------------------------------------------------------
            // IPO Panel を設定する
            //------------------------------------------------------------------------
            if (dockManager1.Panels.Where(x => x.Text == "IPO").Count() == 0)
            {
                // The workspace had no panel titled IPO, e.g. on a first run, so one is created
                // docked right and auto-hidden, with a 200x200 float size and a filling
                // IPOControl. Lookup is by Text, so a changed title would create a second panel on
                // the next start.
                var dockpanel = form.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Right);
                dockpanel.Name = "dockPanelIPO";
                dockpanel.Text = "IPO";
                dockPanelIPO = dockpanel;
                dockPanelIPO.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
                dockPanelIPO.FloatSize = new Size(200, 200);
                dockPanelIPO.DockTo(DevExpress.XtraBars.Docking.DockingStyle.Right);
                dockPanelIPO.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
                var ipoControl = new IPOControl();
                ipoControl.Dock = DockStyle.Fill;
                dockPanelIPO.Controls.Add(ipoControl);
                this.ipoControl = ipoControl;
            }
            else
            {
                // The first panel titled IPO is reused and given the same Name that a newly
                // created panel gets.
                dockPanelIPO = dockManager1.Panels.Where(x => x.Text == "IPO").First();
                dockPanelIPO.Name = "dockPanelIPO";

                // The IPOControl is looked for first among the panel's direct Controls and then in
                // its ControlContainer. The first one found has its layout restored, and
                // checkedLayout records whether either search succeeded.
                bool checkedLayout = false;
                foreach (var dockChildren0 in dockPanelIPO.Controls)
                {
                    if (dockChildren0 is IPOControl)
                    {
                        checkedLayout = true;
                        var ipopanel = dockChildren0 as ISaveRestoreLayoutSupport;
                        ipopanel.RestoreLayout();
                        break;
                    }
                }

                // ControlContainer can be null for a restored panel, so the second search runs
                // only when it exists.
                if (dockPanelIPO.ControlContainer != null)
                {
                    foreach (var dockChildren1 in dockPanelIPO.ControlContainer.Controls)
                    {
                        if (dockChildren1 is IPOControl)
                        {
                            checkedLayout = true;
                            var ipopanel = dockChildren1 as ISaveRestoreLayoutSupport;
                            ipopanel.RestoreLayout();
                            break;
                        }
                    }
                }

                // Neither search found an IPOControl, so a new one is added to the existing panel,
                // stored in ipoControl, and its saved layout is restored.
                if (!checkedLayout)
                {
                    var _ipoControl = new IPOControl();
                    _ipoControl.Dock = DockStyle.Fill;
                    dockPanelIPO.Controls.Add(_ipoControl);
                    this.ipoControl = _ipoControl;
                    ((ISaveRestoreLayoutSupport)this.ipoControl).RestoreLayout();
                }
            }

            // スキンの使用
            var st = Settings.Default;
            // A skin is applied only when a skin name was saved; otherwise the default look and
            // feel stays.
            if (!string.IsNullOrEmpty(st.SkinName))
            {
                if (!string.IsNullOrEmpty(st.SkinPalette))
                {
                    // The saved palette is applied together with the skin name.
                    UserLookAndFeel.Default.SetSkinStyle(st.SkinName, st.SkinPalette);
                }
                else
                {
                    UserLookAndFeel.Default.SetSkinStyle(st.SkinName);
                }
            }

            //---------------------------------------------------------------------------------------------
            // メモコントローラのロード
            //---------------------------------------------------------------------------------------------
            memoControl1.SaveFileName = GetConfigDir() + Settings.Default.MemoFileName;
            // The memo path is the config folder plus the file name from settings, and it must be
            // set before LoadFile reads it.
            memoControl1.LoadFile();

            //---------------------------------------------------------------------------------------------
            // コマンドリザルトイベントの登録。
            //---------------------------------------------------------------------------------------------
            CommandResultEvent += CommandResult;

            //---------------------------------------------------------------------------------------------
            // color パネルと 表示ボタンの整理
            //---------------------------------------------------------------------------------------------
            rpm.SyncPanelAndButton();

            //---------------------------------------------------------------------------------------------
            // パネル固定状態の設定
            //---------------------------------------------------------------------------------------------
            rpm.FixPanel(barCheckItemFixPanel.Checked);

            //---------------------------------------------------------------------------------------------
            // リアルタイムデータの登録
            //---------------------------------------------------------------------------------------------
            RealTimeDataManager realtimeDataManager = RealTimeDataManager.GetInstance();
            // The setup order is trace listener, sort-engine delegate, Initialize, then
            // ExecThread, so Initialize already has logging and the sort setting available.
            realtimeDataManager.AddTraceListener(logListener);
            // The delegate reads the setting on every call rather than copying it now, so a
            // changed sort-engine setting is seen without restarting.
            realtimeDataManager.GetSortEngine = () => { return Settings.Default.SortRealTimeEngine; };
            realtimeDataManager.Initialize();
            realtimeDataManager.ExecThread = this;   // invokeのためイベント受けたらこのスレッドで実行

            //---------------------------------------------------------------------------------------------
            // リアルタイムデータの表示
            //---------------------------------------------------------------------------------------------
            if (Settings.Default.StartRealTimeDataWhenAppStarted)
            {
                // Only the menu check state is set here; the engine itself is started in
                // Form1_Shown when the same setting is on.
                barCheckItemStartRealTImeData.Checked = true;
            }
            else
            {
                barCheckItemStartRealTImeData.Checked = false;
            }

            //---------------------------------------------------------------------------------------------
            // RSS / 統合リアルタイム端末の監視窓の登録
            //---------------------------------------------------------------------------------------------
            Settings.Default.AddPropertyChangedEvent("UseRSS", (eventArgs) =>
            {
                // Whenever UseRSS changes at runtime, the engine of that type is switched to match
                // the new value.
                realtimeDataManager.EngineSwitchOnOff(EngineType.RSS, Settings.Default.UseRSS);
            });

            //---------------------------------------------------------------------------------------------
            // RSSとラップした複合エンジンの登録
            //---------------------------------------------------------------------------------------------
            wrappedDdeEngine = new WrappedDdeEngine();
            // The wrapped engine logs through the shared listener and is registered under
            // EngineType.RSS, the same type switched on or off below and by the settings handler.
            wrappedDdeEngine.AddTraceListener(logListener);
            realtimeDataManager.AddEngine(EngineType.RSS, wrappedDdeEngine);

            //---------------------------------------------------------------------------------------------
            // 配信関係エンジンのスイッチスタート
            //---------------------------------------------------------------------------------------------
            if (Settings.Default.UseRSS)
            {
                // The engine is switched on only when the setting is on and CheckProcess reports
                // the external process running. Otherwise an information message is logged and the
                // engine stays off until the setting changes.
                if (DdeEngine.CheckProcess() == true)
                {
                    realtimeDataManager.EngineSwitchOnOff(EngineType.RSS, true);
                }
                else
                {
                    LogControl.GetInstance().Log("システム", LogControl.LogEventType.Information, "マーケットスピード、RSSが起動されていません。起動を確認してください。");
                }
            }

            //---------------------------------------------------------------------------------------------
            // RSSの自動再起動
            //---------------------------------------------------------------------------------------------
            if (Settings.Default.RssAutoRestart)
            {
                // The watchdog is started only when the auto-restart setting is on; nothing here
                // stops it later.
                RssWatchdog.GetInstance().Start();
            }

            //---------------------------------------------------------------------------------------------
            // FormTopMost の設定
            //---------------------------------------------------------------------------------------------
            barCheckItemAlwaysOnTop.Checked = Settings.Default.FormTopMost;

            //---------------------------------------------------------------------------------------------
            // 銘柄情報DBの読み込み
            //---------------------------------------------------------------------------------------------
            {
                // Environment.CurrentDirectory is the process working directory, which is not
                // necessarily the executable's folder. It is passed alongside the config folder,
                // and a load failure is logged as an error while startup continues.
                string execDir = Environment.CurrentDirectory;
                try
                {
                    StockInfoManager.GetInstance().Load(execDir, GetConfigDir());
                }
                catch (Exception ex)
                {
                    LogControl.GetInstance().Log("システム", LogControl.LogEventType.Error, "銘柄情報の読み込みに失敗しました: " + ex.Message);
                }
            }

            //---------------------------------------------------------------------------------------------
            // VOICE VOXの起動
            //---------------------------------------------------------------------------------------------
            StartVOICEVOX();

            //---------------------------------------------------------------------------------------------
            // SecretReportの処理
            //---------------------------------------------------------------------------------------------
            Settings.Default.FlushSecretReport();

            //---------------------------------------------------------------------------------------------
            // ※重要な処理です。
            // CommandWorkerの登録
            //  Tppapi用証券会社エンジンの登録
            //---------------------------------------------------------------------------------------------
            brokerManager.CommandResultDg += brokerManager_CommandResultDg;
            // Like the sort-engine delegate, this reads the debug-HTML setting each time it is
            // asked, so the flag can change while running.
            brokerManager.OutputDebugHtmlFlgFunc = () => { return Settings.Default.OutputHtmlOnDebug; };
            // Each broker is registered with a factory whose AccountSetting holds lambdas reading
            // stored secrets only when called, so credentials are not read at registration. There
            // are six positions: this broker fills all but the fifth, and null marks a position it
            // does not use.
            brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.SBI, () =>
            {
                return new AccountSetting(
                    () => { return Settings.Default.GetSecret("SBILoginID"); },
                    () => { return Settings.Default.GetSecret("SBILoginPassword"); },
                    () => { return Settings.Default.GetSecret("SBITradePassword"); },
                    () => { return Settings.Default.GetSecret("SBIFutureAccountID"); },
                    null, 
                    () => { return Settings.Default.GetSecret("SBIFutureAPIKey"); });
            }
            );
            // This broker uses only the first three positions: login ID, login password and trade
            // password.
            brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.GMOクリック, () =>
            {
                return new AccountSetting(
                   () => { return Settings.Default.GetSecret("ClickLoginID"); },
                   () => { return Settings.Default.GetSecret("ClickLoginPassword"); },
                   () => { return Settings.Default.GetSecret("ClickTradePassword"); },
                   null, null, null);
            }
            );

            // This broker supplies only the second position, a stored refresh token. The returned
            // broker is cast to its concrete type so that its gRPC engine can be reached.
            var quanolor = brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.三菱UFJeスマート, () =>
            {
                return new AccountSetting(
                    null,
                    () => { return Settings.Default.GetSecret("QuanolorRefreshToken"); },
                    null,
                    null,
                    null, null);

            }
            ) as Weldaro.Quanolor.Quanolor;

            // That broker's gRPC engine is also registered as a real-time data engine, so quotes
            // can come from the same connection used for trading.
            RealTimeDataManager.GetInstance().AddEngine(EngineType.三菱UFJeスマート, quanolor.quanolorGrpcEngine);

            brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.楽天, () =>
            {
                return new AccountSetting(
                    () => { return Settings.Default.GetSecret("RakutenLoginID"); },
                    () => { return Settings.Default.GetSecret("RakutenLoginPassword"); },
                    () => { return Settings.Default.GetSecret("RakutenTradePassword"); },
                    null, null, null);
            }
            );
            brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.松井, () =>
            {
                return new AccountSetting(
                    () => { return Settings.Default.GetSecret("MatsuiLoginID"); },
                    () => { return Settings.Default.GetSecret("MatsuiLoginPassword"); },
                    () => { return Settings.Default.GetSecret("MatsuiTradePassword"); },
                    null, null, null);
            }
            );
            // This broker fills five of the six positions, leaving the fourth null and adding
            // separate futures login and trade passwords in the last two.
            brokerManager.AddBroker(BrokerManager.BrokerTypeArgument.岡三オンライン, () =>
            {
                return new AccountSetting(
                    () => { return Settings.Default.GetSecret("OkasanLoginID"); },
                    () => { return Settings.Default.GetSecret("OkasanLoginPassword"); },
                    () => { return Settings.Default.GetSecret("OkasanTradePassword"); },
                    null,
                    () => { return Settings.Default.GetSecret("OkasanFutureLoginPassword"); },
                    () => { return Settings.Default.GetSecret("OkasanFutureTradePassword"); }
                    );
            }
            );

            // Cookieの再セット
            foreach (var broker in brokerManager.Brokers())
            {
                // Only brokers whose behaviour sets SaveCookie are restored. The file name is the
                // config folder, then the broker's English name, then "cookie.json", e.g.
                // "<config>Xcookie.json" for a broker named X.
                if (BrokerBehavors.GetInstance()[broker.Key].SaveCookie)
                {
                    // クッキー
                    string cookieFileName = GetConfigDir() + BrokerManager.GetBrokerEnglishName(broker.Key) + "cookie.json";
                    if (File.Exists(cookieFileName))
                    {
                        var cookiestr = File.ReadAllText(cookieFileName);
                        // The text is decrypted with the broker's English name and handed to its
                        // engine before brokerManager.Run. A missing file just skips restore, but
                        // a read or decrypt exception is not caught here and ends the rest of
                        // Form1_Load.
                        cookiestr = Settings.Default.DecryptCookie(cookiestr, BrokerManager.GetBrokerEnglishName(broker.Key));
                        broker.Value.GetBroker().engine.RestoreCookie(cookiestr);
                    }
                }
            }

            //---------------------------------------------------------------------------------------------
            // 注文約定監視用のデリゲートを登録する。
            //---------------------------------------------------------------------------------------------
            brokerManager.SetIsNotifyOrderFunc(NotifyOrderRecieved);

            //------------------------------------------------------------------------
            // 注文入力セッティングをJsonからロードする。
            //------------------------------------------------------------------------
            try
            {
                // The file maps dock panel Guids to input-order settings. A missing or unreadable
                // file falls back to an empty dictionary, so every restored panel then keeps its
                // defaults.
                InputOrderSettings = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<Guid, InputOrderSetting>>(File.ReadAllText(GetConfigDir() + Settings.Default.InputOrderSettingFileName));
            }
            catch
            {
                InputOrderSettings = new Dictionary<Guid, InputOrderSetting>();
            }
            // Must run after InputOrderSettings is loaded, because each panel's setting is looked
            // up by panel.ID.
            RestoreInputOrderPanels();

            //------------------------------------------------------------------------
            // ポートフォリオPanelを現在のセッションの証券会社を接続できるようにする。
            //------------------------------------------------------------------------
            portfolioControl.form = this;

            //------------------------------------------------------------------------
            // 子供のポートフォリオ割り当て
            //------------------------------------------------------------------------
            try
            {
                // A missing or unreadable sub-portfolio file likewise falls back to an empty list,
                // which RestoreSubportFolio then refills with default entries.
                Subportfolios = Newtonsoft.Json.JsonConvert.DeserializeObject<List<SubportfolioSetting>>(File.ReadAllText(GetConfigDir() + Settings.Default.SubPortfoliosFileName));
            }
            catch
            {
                Subportfolios = new List<SubportfolioSetting>();
            }
            // Besides filling empty portfolio panels, this also drops saved entries whose Guid has
            // no matching empty panel in the restored layout.
            RestoreSubportFolio();   // PanelLayOut自体から、重複確認ができない。

            // The main panel's title is set after RestoreSubportFolio, which only picks up panels
            // whose container holds no controls.
            dockPanelPortfolio.Text = "メインポートフォリオ";

            //------------------------------------------------------------------------
            // 板発注ソート関係リストの読み込み
            //------------------------------------------------------------------------
            // ソートアイテム
            SortItemSetting sortItemSetting = SortItemSetting.GetInstance();
            // Each setting singleton gets the shared listener and its file path before Load, since
            // Load reads from SettingFileName.
            sortItemSetting.TraceSource.Listeners.Add(logListener);
            sortItemSetting.SettingFileName = GetConfigDir() + Settings.Default.SortItemSettingFileName;
            sortItemSetting.Load();

            NariyukiButtonSetting nariyukiSetting = NariyukiButtonSetting.GetInstance();
            // The market-order button settings follow the same listener, path and Load order as
            // the sort items above.
            nariyukiSetting.TraceSource.Listeners.Add(logListener);
            nariyukiSetting.SettingFileName = GetConfigDir() + Settings.Default.NariyukiButtonSettingFileName;
            nariyukiSetting.Load();

            //------------------------------------------------------------------------
            // 最近選んだ銘柄のロード
            //------------------------------------------------------------------------
            CodeMruManager codemru = CodeMruManager.GetInstance();
            // The recently-used code list also needs its path set before Load.
            codemru.SettingFileName = GetConfigDir() + Settings.Default.CodeMruFileName;
            codemru.Load();

            //------------------------------------------------------------------------'
            // 祝日情報のロード
            //------------------------------------------------------------------------
            Holiday.IsTodayHoliday(DateTime.Now);

            //------------------------------------------------------------------------
            // 予約注文
            //------------------------------------------------------------------------
            savedOrderControl.SettingFileName = GetConfigDir() + Settings.Default.SavedOrderFileName;
            // The same path is given as SettingFileName and to LoadData.
            savedOrderControl.LoadData(GetConfigDir() + Settings.Default.SavedOrderFileName);

            //------------------------------------------------------------------------
            // アラート
            //------------------------------------------------------------------------
            alertControl.LoadData(GetConfigDir() + Settings.Default.AlertFileName);

            //------------------------------------------------------------------------
            // Httpサーバスタート
            //------------------------------------------------------------------------
            Task.Run(() =>
            {
                // The HTTP server is started on a thread-pool task so Load does not wait for it;
                // exceptions thrown inside the task are not observed here.
                brokerManager.StartHttpServer("http://127.0.0.1:12321/");
            });

            //------------------------------------------------------------------------
            // 全部の証券会社のログイン処理 前
            //------------------------------------------------------------------------
            brokerManager.Run();

            //------------------------------------------------------------------------
            // 板発注モード2のためのフック処理
            //------------------------------------------------------------------------
            StartHookProcess();

            // タスク終了
            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();

            //------------------------------------------------------------------------
            // フラグを終了
            //------------------------------------------------------------------------
            Settings.Default.FirstExec = false;

            //------------------------------------------------------------------------
            // ポートフォリオのグループ１の幅設定
            //------------------------------------------------------------------------
            portfolioControl.SetGridMinWidth();

           
        }

        /// <summary>
        /// 入力フォームをクリアする
        /// </summary>
        public void ClearInputOrderPanel()
        {
            // Matching panels are collected first and closed afterwards, because closing a panel
            // while enumerating dockManager1.Panels would change the collection. The match rule is
            // the same as in RestoreInputOrderPanels: an exact stock or futures title, or any
            // title containing 板発注.
            List<DockPanel> clearPanels = new List<DockPanel>();
            foreach (DockPanel panel in dockManager1.Panels)
            {
                if (panel.Text == "株式注文入力" || panel.Text == "先物注文入力" || panel.Text.Contains("板発注"))
                {
                    clearPanels.Add(panel);
                }
            }
            foreach (var panel in clearPanels)
            {
                panel.Close();
            }
        }

        /// <summary>
        /// 入力フォームを復元する
        /// </summary>
        public void RestoreInputOrderPanels()
        {
            // Each matching panel gets a fresh InputOrderControlMain. The mode comes from the
            // title: the exact stock title gives Stock, the exact futures title gives Future, and
            // anything else that matched, e.g. "板発注2", gives Board.
            foreach (DockPanel panel in dockManager1.Panels)
            {
                if (panel.Text == "株式注文入力" || panel.Text == "先物注文入力" || panel.Text.Contains("板発注"))
                {
                    
                    InputOrderControlMain.InputMode mode;
                    if (panel.Text == "株式注文入力")
                    {
                        mode = InputOrderControlMain.InputMode.Stock;
                    }
                    else if (panel.Text == "先物注文入力")
                    {
                        mode = InputOrderControlMain.InputMode.Future;
                    }
                    else
                    {
                        mode = InputOrderControlMain.InputMode.Board;
                    }

                    var inputOrderControlMain = new InputOrderControlMain(brokerManager, savedOrderControl, mode);
                    inputOrderControlMain.Dock = DockStyle.Fill;
                    // A saved setting is used when one exists under panel.ID. Otherwise the
                    // control keeps its default Setting stamped with panel.ID, so the setting and
                    // the panel share a key.
                    if (InputOrderSettings.ContainsKey(panel.ID))
                    {
                        inputOrderControlMain.Setting = InputOrderSettings[panel.ID];
                    }
                    else
                    {
                        inputOrderControlMain.Setting.Guid = panel.ID; // IDが無くて作成されてた場合は作成する。
                    }
                    inputOrderControlMain.form = this;
                    inputOrderControlMain.Panel = panel;
                    // The control is told when its panel closes, through the panel's ClosedPanel
                    // event.
                    panel.ClosedPanel += inputOrderControlMain.ClosedPanel;
                    if (panel.FloatForm != null)
                    {
                        // Floating panels get DPI auto-scaling against a 96 DPI baseline, so they
                        // scale the same way on high-DPI screens.
                        panel.FloatForm.AutoScaleMode = AutoScaleMode.Dpi;
                        panel.FloatForm.AutoScaleDimensions = new SizeF(96F, 96F);
                    }
                    // DisplayNumber picks the entry to show, and for stock and futures it is also
                    // the index of the entry cleared below, so it must be within range of those
                    // lists. Board mode gets no clear.
                    inputOrderControlMain.ShowInputOrder(inputOrderControlMain.Setting.DisplayNumber);

                    // The control is added to the panel only after its setting and displayed entry
                    // are chosen.
                    panel.ControlContainer.Controls.Add(inputOrderControlMain);

                    if (panel.Text == "株式注文入力")
                    {
                        inputOrderControlMain.InputOrderControls[inputOrderControlMain.Setting.DisplayNumber].OnClear();
                    }
                    else if (panel.Text == "先物注文入力")
                    {
                        inputOrderControlMain.InputFutureOrderControls[inputOrderControlMain.Setting.DisplayNumber].OnClear();
                    }

                }

                // Called for every panel, not only input-order ones, so all floating panels get
                // the same key handling.
                WireFloatFormKeyDown(panel);
            }
        }

        /// <summary>
        /// サブのポートフォリオを復元する
        /// </summary>
        public void RestoreSubportFolio()
        {
            // Portfolio panels are found by title and must hold no controls, which leaves out any
            // panel already hosting a portfolio.
            ReadOnlyPanelCollection panelsGeneral = dockManager1.Panels;
            List<Guid> guidsPortfolioControls = new List<Guid>();
            foreach (DockPanel panel in panelsGeneral)
            {
                if (panel.Text.Contains("ポートフォリオ") && panel.ControlContainer.Controls.Count <= 0)
                {
                    guidsPortfolioControls.Add(panel.ID);
                }
            }

            // Removals are collected first and applied afterwards, since removing from
            // Subportfolios while iterating it would throw. Saved A and B with empty panels A and
            // C keep A, remove B, and C gets a new entry below.
            List<SubportfolioSetting> removeSubportfolios = new List<SubportfolioSetting>();
            foreach (var s in Subportfolios)
            {
                if (!guidsPortfolioControls.Contains(s.Guid))
                {
                    removeSubportfolios.Add(s);
                }
            }

            foreach (var s in removeSubportfolios)
            {
                Subportfolios.Remove(s);
            }

            foreach (DockPanel panel in panelsGeneral)
            {
                if (panel.Text.Contains("ポートフォリオ") && panel.ControlContainer.Controls.Count <= 0)
                {
                    // インスタンスの作成
                    PortfolioControl newPortfolioControl = new PortfolioControl();

                    // A panel with an empty ID was matched in the first pass under Guid.Empty and
                    // gets a fresh Guid only here, so it always receives a new default entry.
                    if (panel.ID == Guid.Empty)
                    {
                        panel.ID = Guid.NewGuid();
                    }
                    // The panel ID also keys the control's sort settings, tying them to this panel
                    // across restarts.
                    newPortfolioControl.SortSettingGuid = panel.ID;

                    newPortfolioControl.Dock = DockStyle.Fill;
                    newPortfolioControl.ParentPanel = panel;
                    newPortfolioControl.form = form;
                    newPortfolioControl.Form = form;
                    newPortfolioControl.savedOrderControl = savedOrderControl;
                    newPortfolioControl.brokerManager = brokerManager;

                    // Both closing and closed events reach the control, so it can act before and
                    // after the panel goes away.
                    panel.ClosedPanel += newPortfolioControl.ClosedPanel;
                    panel.ClosingPanel += newPortfolioControl.ClosingPanel;

                    if (panel.FloatForm != null)
                    {
                        // Floating panels get the same 96 DPI auto-scaling as the input-order
                        // panels.
                        panel.FloatForm.AutoScaleMode = AutoScaleMode.Dpi;
                        panel.FloatForm.AutoScaleDimensions = new SizeF(96F, 96F);
                    }

                    panel.ControlContainer.Controls.Add(newPortfolioControl);

                    // Subportfoliosの再作成
                    if (form.GetSubportfolioSetting(panel.ID) == null)
                    {
                        // Every newly created entry gets the same default name, so several new
                        // sub-portfolios start out with identical names.
                        Subportfolios.Add(new Form1.SubportfolioSetting() { Guid = panel.ID, Name = "サブ1" });
                    }

                    // ここで配列に追加しておくことで、再起動がきちんとできる。（最後のタイトル更新）SetTodoTitle
                    SubportfolioControls[panel.ID] = newPortfolioControl;

                    ((ISaveRestoreLayoutSupport)newPortfolioControl).RestoreLayout();
                }

                // As in RestoreInputOrderPanels, key handling is wired for every panel, whether or
                // not it was rebuilt.
                WireFloatFormKeyDown(panel);
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // ここで呼ばないと、フォームロードに時間がかかるので応答なしになる
            if (Settings.Default.StartRealTimeDataWhenAppStarted)
            {
                // Only the engine start happens here; the menu check state was already set in
                // Form1_Load from the same setting.
                RealTimeDataManager.GetInstance().StartEngine();
            }

            // The saved-order timer handler is run once right away with null arguments instead of
            // waiting for its first interval.
            savedOrderControl.timerSpecification_Tick(null, null);

            BrokerToolBar bt = BrokerToolBar.GetInstance();
            Weldador km = Weldador.GetInstance();
            //　license本体
            var brokers = BrokerManager.GetBrokerNames();
            // The connection limit comes from the behaviour of the current licence item, so an
            // expired or missing licence uses that item's limit.
            var licenseBehavor = LicenseBehavors.GetInstance()[km.LicenseItem];

            // Counts only brokers whose start-up login actually started, not every broker tried.
            int currentConnectionCount = 0;

            foreach (var broker in brokers)
            {
                // The check runs before each attempt. With a limit of 2 and results A true, B
                // false and C true, A makes 1, B is skipped, C makes 2, and D logs and stops. A
                // limit of 0 stops at the first broker.
                if (currentConnectionCount >= licenseBehavor.BrokerConnectionMax)
                {
                    string mes = "{0}では{1}件までしか同時接続出来ません。起動時自動接続処理を中止しました。";
                    mes = string.Format(mes, licenseBehavor.Name, licenseBehavor.BrokerConnectionMax);
                    LogControl.GetInstance().Log("システム", LogControl.LogEventType.Information, mes);
                    break;
                }

                // Brokers are tried in GetBrokerNames order, so earlier brokers take the available
                // connections first.
                if (bt.StartUpLogin(broker.brokerType))
                {
                    currentConnectionCount++;
                }
            }


        }
    }
}
