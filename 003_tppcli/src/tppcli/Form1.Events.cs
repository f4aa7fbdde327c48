/*
 * Shuts the main form down in a fixed order and decides where futures orders are routed before
 * they are queued. The closing handler first stops its timers and stores the refresh token,
 * window, skin and cookie state. It then stops feeds, servers and engines, and only after that
 * writes stock data, contract codes, alerts, layouts and order-input settings to the config
 * directory. It finishes with timestamped backups, pruned to a fixed count. A separate start
 * routine launches a hidden local speech engine, whose process handle the closing handler later
 * kills. The routing method rewrites the Market of an open or close command from its SOR setting,
 * and for automatic routing also from the best quote on the opposite side.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Weldaro;
namespace tppcli
{
    public partial class Form1
    {

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The heartbeat and saved-order timers are stopped before anything else so their ticks
            // cannot run against the brokers and controls that are shut down below.
            this.timerHeartBeat.Stop();
            this.timerHeartBeat.Enabled = false;
            this.savedOrderControl.timerSpecification.Stop();
            this.savedOrderControl.timerSpecification.Enabled = false;

            #region トークン取得
            var quanolor = (this.brokerManager.GetBrokerWorker(Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート).GetBroker() as Weldaro.Quanolor.Quanolor);
            // The stored secret is rewritten only when it differs from the live refresh token,
            // with a null token compared as an empty string.
            if (Properties.Settings.Default.GetSecret("QuanolorRefreshToken") != (quanolor.oauth_refresh_token ?? ""))
            {
                Properties.Settings.Default.SetSecret("QuanolorRefreshToken", quanolor.oauth_refresh_token);
            }
            #endregion

            // GoodBye プロセス停止
            StopHookProcess();

            // Window size, skin name and palette are copied into settings before the single Save
            // below, so they are written with it.
            Properties.Settings.Default.ClientSize = this.ClientSize;
            // スキン設定を保存
            Properties.Settings.Default.SkinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName;
            Properties.Settings.Default.SkinPalette = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSvgPaletteName;

            // FormClosingFLg limits the settings save to one run even if closing is raised again;
            // the flag is set only after Save returns.
            if (FormClosingFLg == false)
            {
                Properties.Settings.Default.Save();
                FormClosingFLg = true;
            }

            // Only brokers whose behavior entry has SaveCookie set get a file, named from the
            // broker's English name plus "cookie.json". Its text is encrypted with that same name
            // and overwrites any earlier file.
            foreach (var item in this.brokerManager.Brokers().Keys)
            {
                if (BrokerBehavors.GetInstance()[item].SaveCookie)
                {
                    var cookiePath = GetConfigDir() + Weldaro.baseBrokerManager.GetBrokerEnglishName(item) + "cookie.json";
                    var cookie = this.brokerManager.Brokers()[item].GetBroker().engine.GetCookie();
                    cookie = Properties.Settings.Default.EncryptCookie(cookie, Weldaro.baseBrokerManager.GetBrokerEnglishName(item));
                    System.IO.File.WriteAllText(cookiePath, cookie);
                }
            }

            // 株価ボード停止
            this.brokerManager.Stop();

            // Clearing the listener's form reference keeps log output from reaching this form once
            // its handle is destroyed.
            logListener.form = null;
            // このフォームハンドルは破棄されるので未来株のハブ停止用リスナの参照解除
            Weldaro.Weldador.GetInstance().Close();
            // 先物のコネクトに時間がかかるので過去の処理
            this.brokerManager.Stop();
            // 個別HTTPサーバー停止
            this.brokerManager.StopHttpServer();
            // 監視スレッド停止
            RssWatchdog.GetInstance().Stop();
            //　リアルタイムデータ停止
            Weldaro.RealTimeData.RealTimeDataManager.GetInstance().StopEngine();
            // The wrapper is disposed once and then set to null, so a repeated closing pass sees
            // null and skips the Dispose.
            if (this.wrappedDdeEngine != null)
            {
                this.wrappedDdeEngine.Dispose();
                this.wrappedDdeEngine = null;
            }
            // 銘柄情報ディクショナリ保存
            Weldaro.StockInfoManager.GetInstance().SaveAllDB();
            // 当限番号保存
            foreach (var item in this.brokerManager.Brokers())
            {
                // A contract-code file is written only for brokers whose futures side reports
                // ready; for other brokers any earlier file is left untouched.
                var br = item.Value.GetBroker();
                if (br.FutureIsReady)
                {
                    System.IO.File.WriteAllText(GetConfigDir() + Weldaro.baseBrokerManager.GetBrokerEnglishName(item.Key) + "FutureCode.Json", br.BrokerGengetuManager.Serialize());
                }
            }
            // NOP用データの最新化
            Weldaro.NominalPrice.GetInstance().SaveTopix100();
            // 注文保存サービス停止
            this.savedOrderControl.SaveNow();

            // アラート保存
            alertControl.Save(GetConfigDir() + Properties.Settings.Default.AlertFileName);

            // 銘柄MRUリスト保存
            Weldaro.CodeMruManager.GetInstance().Save();

            // ポジションアレンジの行レイアウトを保存
            var summaryControls = new List<SummaryControl>();
            // Each summary control saves its own custom row order, and only controls listed here
            // are saved.
            summaryControls.Add(this.summaryControlSBI);
            summaryControls.Add(this.summaryControlGMOClick);
            summaryControls.Add(this.summaryControlQuanolor);
            summaryControls.Add(this.summaryControlMatsui);
            summaryControls.Add(this.summaryControlOkasan);
            summaryControls.Add(this.summaryControlRakuten);



            foreach (var item in summaryControls)
            {
                item.SaveCustomRowOrder();
            }

            // 入力オーダーの保存
            var dModp = this.dockManager1.Panels;
            // The dictionary is cleared and rebuilt only from panels that are open now, so
            // settings for closed input panels are dropped from the file.
            this.InputOrderSettings.Clear();
            foreach (DevExpress.XtraBars.Docking.DockPanel item in dModp)
            {
                // Panels are matched by caption: either of the two exact order-input titles, or
                // any caption containing the board-order text. The first child control is taken as
                // the input control and keyed by its setting Guid, so a duplicate Guid keeps the
                // last panel's setting.
                if (item.Text == "株式注文入力" || item.Text == "先物注文入力" || item.Text.Contains("板発注"))
                {
                    var ctrl = item.ControlContainer.Controls[0] as InputOrderControlMain;
                    InputOrderSettings[ctrl.Setting.Guid] = ctrl.Setting;
                }
            }

            // The whole dictionary is serialized with Json.NET and replaces the previous file;
            // settingFilePath is reused below as a backup source.
            var iDicJson = Newtonsoft.Json.JsonConvert.SerializeObject(this.InputOrderSettings);
                var settingFilePath = GetConfigDir() + Properties.Settings.Default.InputOrderSettingFileName;
                System.IO.File.WriteAllText(settingFilePath, iDicJson);

            // モード別管理下銘柄の保存（新規）
            var spJson = Newtonsoft.Json.JsonConvert.SerializeObject(this.Subportfolios);
                // Subportfolios are written the same way, to the file name held in settings.
                var settingSpPath = GetConfigDir() + Properties.Settings.Default.SubPortfoliosFileName;
                System.IO.File.WriteAllText(settingSpPath, spJson);

            #region ワークススペース保存
            var tppLayout = this.TppLayoutName;
            GetDockSettingFileName();
            // The current dock layout is captured under its layout name before saving, so the
            // saved workspace matches the screen at close.
            this.workspaceManager1.CaptureWorkspace(tppLayout, true);
            this.workspaceManager1.SaveWorkspace(tppLayout, GetWorkSettingFileName(), true);
            #endregion

            try
                {
                    // Kill sits inside an empty catch so that a speech engine process which has
                    // already exited, or fails to stop, cannot halt the saving and backups that
                    // follow.
                    if (VoiceVoxProcess != null)
                    {
                        VoiceVoxProcess.Kill();
                    }
                }
                catch
                {

                }
            #region もろもろバックアップ
            // One year-to-second stamp is shared by all three backups, so the copies from a single
            // close carry the same suffix. Because the stamp is fixed-width, its text order
            // matches time order.
            var n = DateTime.Now.ToString("yyyyMMddHHmmss");

            // ユーザー設定バックアップ (Mono の設定プロバイダは user.config を GetConfigDir() の外に置くので、その時は無い)
            if (System.IO.File.Exists(GetConfigDir() + "user.config"))
                System.IO.File.Copy(GetConfigDir() + "user.config", GetConfigDir() + "user_" + n + ".config", true);

            // ワークスペースバックアップ
            System.IO.File.Copy(GetWorkSettingFileName(), GetConfigDir() + "workspace_" + n + ".xml", true);

            // 入力設定JSONバックアップ
            System.IO.File.Copy(settingFilePath, GetConfigDir() + "InputOrderSetting_" + n + ".json", true);

            // Matching names are sorted in descending text order, which puts the newest stamp
            // first. Every file after the first maxCnt is deleted. For example, with 12
            // user_*.config files and maxCnt 10, the two oldest are removed.
            Action<string, string, int> deleteOldFile = (dir, name, maxCnt) => {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(dir);
                var en = di.GetFiles(name).OrderByDescending(f => f.Name);

                int i = 0;
                foreach (var f in en)
                {
                    if (i >= maxCnt)
                    {
                        f.Delete();
                    }
                    i++;
                }
            };
            deleteOldFile(GetConfigDir(), "user_*.config", 10);
            deleteOldFile(GetConfigDir(), "workspace_*.xml", 10);
            deleteOldFile(GetConfigDir(), "InputOrderSetting_*.json", 10);
            // Backups keep the ten newest of each kind, while system logs in the log subfolder
            // keep thirty.
            deleteOldFile(GetConfigDir() + @"log", @"syslog_*.txt", 30);
            #endregion


        }

        private void StartVOICEVOX()
        {
            // An existing process handle makes this a no-op, so repeated calls start at most one
            // engine.
            if (VoiceVoxProcess != null)
            {
                return;
            }
            if (Properties.Settings.Default.MakeWavByVOICEVOX)
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();

                // Two locations under the configured folder are tried in order and the first
                // run.exe that exists is used. If neither exists, FileName stays empty and the
                // method returns without starting anything.
                var paths = new List<string>();
                paths.Add(Properties.Settings.Default.VOICEVOXDir + @"/run.exe");
                paths.Add(Properties.Settings.Default.VOICEVOXDir + @"/vv-engine/run.exe");

                startInfo.FileName = "";
                foreach (string name in paths)
                {
                    if (System.IO.File.Exists(name))
                    {
                        startInfo.FileName = name;
                        break;
                    }
                }
                if (startInfo.FileName == "")
                {
                    return;
                }

                // The configured port is passed on the command line. The process runs with a
                // hidden window, and its handle is kept so the closing handler can kill it.
                startInfo.Arguments = String.Format(@"--port {0}",
                    Properties.Settings.Default.VOICEVOXPort);
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.UseShellExecute = true;
                VoiceVoxProcess = Process.Start(startInfo);
            }
        }

        #region ECNオーダーのSOR化
        /// <summary>
        /// ECNオーダーのSOR化
        /// </summary>
        private void BeforeAddCommand(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, Weldaro.baseBrokerManager.Command command)
        {
            // Rewrites the Market of a futures open or close command in place before it is queued,
            // only for broker types with the cross flag. Other command types and non-futures
            // commands pass through unchanged.
            var behavor = BrokerBehavors.GetInstance()[brokerType];
            // ECNオーダーのSOR化は先物ではかつJネットクロス銘柄のみ
            if (behavor.EnableJNETCross)
            {
                // These are exact type comparisons, so subclasses of the open or close command
                // types do not match and reach the early return below.
                var t = command.GetType();
                var isOpen = t == typeof(Weldaro.baseBrokerManager.CommandOpenOrder);
                var isClose = t == typeof(Weldaro.baseBrokerManager.CommandCloseOrder);
                Weldaro.baseBrokerManager.CommandOpenOrder oOpen = null;
                Weldaro.baseBrokerManager.CommandCloseOrder oClose = null;
                if (isOpen)
                {
                    oOpen = (Weldaro.baseBrokerManager.CommandOpenOrder)command;
                }
                if (isClose)
                {
                    oClose = (Weldaro.baseBrokerManager.CommandCloseOrder)command;
                }

                if (command.IsFuture && behavor.EnableJNETCross)
                {
                    var sor = Weldaro.Definitions.SORKbn.On;
                    if (isOpen)
                    {
                        sor = oOpen.Order.SORKbn;
                    }
                    else if (isClose)
                    {
                        // For a close command, the SOR setting, and later the price, condition and
                        // market, all come from the first input order on the position.
                        sor = oClose.Position.InputOrders[0].SORKbn;
                    }
                    else
                    {
                        return;
                    }

                    // Auto routing needs a license flag. Without it, the order is forced to SOR
                    // and the downgrade is logged.
                    if (sor == Weldaro.Definitions.SORKbn.Auto)
                    {
                        var l = LicenseBehavors.GetLicenseBehabor();
                        if (!l.EnableAutoSorOrder)
                        {
                            LogControl.GetInstance().Log("システム",
                                LogControl.LogEventType.Information,
                                l.Name + "ではオートSORを選択出来ません。SOR注文として送信します。");
                            if (isOpen)
                            {
                                oOpen.Order.Market = Weldaro.Definitions.Market.SOR;
                            }
                            else if (isClose)
                            {
                                oClose.Position.InputOrders[0].Market = Weldaro.Definitions.Market.SOR;
                            }
                            return;
                        }

                        // AccureDealは、最近値が発注値を跨いでいる場合は自動で約定値が決まり、約定するはず。
                        // しかし、東証先物の板発祥で注文足の発注だけ提示足になるということがあった
                        // 状態は気配2本で最近値も変な感じでは無かった。
                        // 
                        // 何かの理由で、最近値が跨げていない(発注をJNETCrossに見せる）と判断した時は、
                        // 浮動的だけど必ず約定する値段にして、自分でECNかSORにする
                        var ordercondition = isOpen ? oOpen.Order.OrderCondition : oClose.Position.InputOrders[0].OrderCondition;
                        // SOR stays as the result for market-condition orders and whenever the
                        // quote reads zero, so Market is changed away from SOR only when a live
                        // price can be compared.
                        var changedMarket = Weldaro.Definitions.Market.SOR;
                        if (!Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(ordercondition))
                        {
                            // Opens use the order's own side. Closes use the opposite of the
                            // position side, because closing a buy position sells.
                            var side = (Weldaro.Definitions.Side)(isOpen ? (int)oOpen.Order.Side :
                                                                          (int)((oClose.Position.Side == Weldaro.Definitions.Side.買) ?
                                                                              Weldaro.Definitions.Side.売 :
                                                                              Weldaro.Definitions.Side.買)
                                                                );
                            Weldaro.RealTimeData.Element element;
                            // A buy is compared with the best ask and a sell with the best bid,
                            // which is the price it would trade against at once.
                            if (side == Weldaro.Definitions.Side.買)
                            {
                                element = Weldaro.RealTimeData.Element.売気配値段1;
                            }
                            else
                            {
                                element = Weldaro.RealTimeData.Element.買気配値段1;
                            }
                            var fk = isOpen ? oOpen.Order.FutureKind : oClose.Position.FutureKind;
                            var fc = isOpen ? oOpen.Order.GengetuName : oClose.Position.Code;
                            var nowPrc = Weldaro.RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(
                                new Weldaro.RealTimeData.RealTimeItem(fk, fc),
                                    element).ToDecimal();
                            if (nowPrc != 0.0m)
                            {
                                var price = isOpen ? oOpen.Order.Price : oClose.Position.InputOrders[0].Price;

                                // An order whose limit crosses the quote gets Market.None, and all
                                // others get SOR. With a best ask of 38000, a buy limit of 38010
                                // gives None, while a buy limit of 37990 gives SOR. Likewise, with
                                // a best bid of 38000, a sell limit of 37990 gives None.
                                if (side == Weldaro.Definitions.Side.買)
                                {
                                    if (price >= nowPrc)
                                    {
                                        changedMarket = Weldaro.Definitions.Market.None;
                                    }
                                    else
                                    {
                                        changedMarket = Weldaro.Definitions.Market.SOR;
                                    }
                                }
                                else if (side == Weldaro.Definitions.Side.売)
                                {
                                    if (price <= nowPrc)
                                    {
                                        changedMarket = Weldaro.Definitions.Market.None;
                                    }
                                    else
                                    {
                                        changedMarket = Weldaro.Definitions.Market.SOR;
                                    }
                                }
                            }

                        }

                        if (isOpen)
                        {
                            oOpen.Order.Market = changedMarket;
                        }
                        else if (isClose)
                        {
                            oClose.Position.InputOrders[0].Market = changedMarket;
                        }
                        return;
                    }
                    else
                    {
                        // Outside auto mode, On maps to SOR and any other setting maps to Tosho.
                        if (isOpen)
                        {
                            oOpen.Order.Market = sor == Weldaro.Definitions.SORKbn.On ? Weldaro.Definitions.Market.SOR : Weldaro.Definitions.Market.東証;
                        }
                        else if (isClose)
                        {
                            oClose.Position.InputOrders[0].Market = sor == Weldaro.Definitions.SORKbn.On ? Weldaro.Definitions.Market.SOR : Weldaro.Definitions.Market.東証;
                        }
                        return;
                    }
                }
            }
        }
        #endregion
    }
}
