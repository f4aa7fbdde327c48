/*
 * Wires the broker menus to the shared broker toolbar, refreshes orders and the portfolio title,
 * and captures a stock code from other trading windows on a hotkey. Menu, check and popup handlers
 * pass one broker type, plus a true flag for the futures variants, to the BrokerToolBar singleton.
 * StartHookProcess starts a helper executable and two pipes named after this process id. Settings
 * go out as JSON on one pipe, and each CAPTURE line from the other starts ProcessCaptureCode on a
 * worker task. That method reads a code from the foreground window's text, a regex or on-screen
 * glyphs, then raises CaptureCodeEvent on the UI thread after pulling this form to the front.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Quanolor.ApiNext.Dist.GRPCProto;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using tppcli.Properties;
using Tppuplib;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using static tppcli.Form1;
using static tppcli.Form1.Win32APIMethods;

namespace tppcli
{
    public partial class Form1 : XtraForm
    {

        /// <summary>
        /// Called from outside the UI thread as well as on it. A non-empty collection queues reload
        /// commands for the broker that sent it: two for stock, three for futures, none for other
        /// kinds. The debug log line is written for any kind once Count is above zero, and an empty
        /// collection does nothing at all.
        /// </summary>
        public void NotifyOrderRecieved(OrderCollection oc)
        {
            if (InvokeRequired)
            {
                Action<OrderCollection> ac = new Action<OrderCollection>(NotifyOrderRecieved);
                // BeginInvoke only posts the call, so the notifying thread returns before the
                // reload commands are queued; the same collection object is handed to the
                // UI-thread call.
                this.BeginInvoke(ac, new object[] { oc });
                return;
            }

            if (oc.Count > 0)
            {
                // Taking the broker type from the collection sends the reload commands only to the
                // broker whose orders changed, not to every connected broker.
                baseBrokerManager.BrokerTypeArgument bta = oc.BrokerType;
                if( oc.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    //現物
                    brokerManager.AddCommand(bta, new baseBrokerManager.CommandGetEnableOrders(), true);
                    brokerManager.AddCommand(bta, new baseBrokerManager.CommandGetAllOrders(), true);
                }
                else if (oc.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    //先物
                    brokerManager.AddCommand(bta, new baseBrokerManager.CommandGetFutureEnableOrders(), true);
                    brokerManager.AddCommand(bta, new baseBrokerManager.CommandGetFutureAllOrders(), true);
                    brokerManager.AddCommand(bta, new baseBrokerManager.CommandFuturePortfolio(), true);
                }

                logControl.Log(baseBrokerManager.GetBrokerName(bta), LogControl.LogEventType.Debug, "注文状態変更通知受信。注文照会リロード");
            }
        }

        /// <summary>
        /// Builds the panel caption as MainPortfolioTitle, a space, then the optional balance and
        /// total P/L strings; each part is empty when its setting is off.
        /// </summary>
        public void SetMainPortfolioTitle()
        {

            string count = "";
            if (Settings.Default.DispNetPortfolio)
            {
                count = portfolioControl.CalcBalance();
            }
            string pl = "";
            if (Settings.Default.DispTotalPL)
            {
                pl = portfolioControl.CalcTotalPL();
            }

            // With both settings off the caption is the title followed by a single trailing space,
            // because the separator is always added.
            dockPanelPortfolio.Text = MainPortfolioTitle + " " + count + pl;

            // The tab text either repeats the full caption or falls back to the bare title, so a
            // narrow tab can stay short while the panel header keeps the figures.
            if (Settings.Default.DispSummaryPortfolioTab)
            {
                dockPanelPortfolio.TabText = MainPortfolioTitle + " " + count + pl;
            }
            else
            {
                dockPanelPortfolio.TabText = MainPortfolioTitle;
            }
        }

        #region イベントハンドラ
        /// <summary>
        /// Each connect button maps to exactly one broker enum value; the toolbar decides whether
        /// that means connecting or something else.
        /// </summary>
        private void barButtonItemConnectSBI_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.SBI);
        }
        private void barButtonItemConnectSBIFuture_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The extra true argument selects the futures session of the same broker; the Okasan
            // futures handler below follows the same pattern.
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.SBI, true);

        }

        private void barButtonItemConnectGMOClick_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.GMOクリック);

        }

        private void barButtonItemConnectOkasan_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.岡三オンライン);

        }
        private void barButtonItemConnectOkasanFuture_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.岡三オンライン,true);

        }

        private void barButtonItemConnectQuanolor_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート);

        }

        private void barButtonItemConnectMatsui_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.松井);

        }
        private void barButtonItemConnectRakuten_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().ButtonExec(baseBrokerManager.BrokerTypeArgument.楽天);

        }


        /// <summary>
        /// Each check item passes its own Checked value for its broker, with true added for the two
        /// futures items, so the startup setting is kept per broker and per futures variant.
        /// </summary>
        private void barCheckItemConnectSBIStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.SBI,barCheckItemConnectSBIStartUp.Checked);
        }

        private void barCheckItemConnectSBIFutureStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.SBI, barCheckItemConnectSBIFutureStartUp.Checked,true);
        }

        private void barCheckItemConnectGMOClickStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.GMOクリック, barCheckItemConnectGMOClickStartUp.Checked);
        }

        private void barCheckItemConnectQuanolorStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, barCheckItemConnectQuanolorStartUp.Checked);
        }

        private void barCheckItemConnectOkasanStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.岡三オンライン, barCheckItemConnectOkasanStartUp.Checked);
        }
        private void barCheckItemConnectOkasanFutureStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.岡三オンライン, barCheckItemConnectOkasanFutureStartUp.Checked,true);
        }
        private void barCheckItemConnectMatsuiStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.松井, barCheckItemConnectMatsuiStartUp.Checked);
        }
        private void barCheckItemConnectRakutenStartUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUp(baseBrokerManager.BrokerTypeArgument.楽天, barCheckItemConnectRakutenStartUp.Checked);
        }


        private void popupMenuSBI_BeforePopup(object sender, CancelEventArgs e)
        {
            // Runs before the popup is drawn so the toolbar can set the startup check items for
            // this broker before the user sees them.
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.SBI);
        }
        private void popupMenuSBIFuture_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.SBI, true);
        }

        private void popupMenuGMOClick_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.GMOクリック);
        }

        private void popupMenuOkasan_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.岡三オンライン);

        }
        private void popupMenuOkasanFuture_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.岡三オンライン,true);

        }

        private void popupMenuQuanolor_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート);
        }

        private void popupMenuMatsui_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.松井);
        }
        private void popupMenuRakuten_BeforePopup(object sender, CancelEventArgs e)
        {
            BrokerToolBar.GetInstance().SetConnectStartUpButtonStatus(baseBrokerManager.BrokerTypeArgument.楽天);
        }


        private void barButtonItemOpenConfigSBI_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The config buttons pass only the broker type, with no futures flag.
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.SBI);
        }
        private void barButtonItemOpenConfigSBIFuture_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The futures config item passes the same argument as the spot item above, so both
            // open the same configuration.
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.SBI);
        }
        private void barButtonItemOpenConfigGMOClick_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.GMOクリック);
        }
        private void barButtonItemOpenConfigOkasan_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.岡三オンライン);
        }
        private void barButtonItemOpenConfigOkasanFuture_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.岡三オンライン);
        }
        private void barButtonItemOpenConfigQuanolor_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート);
        }
        private void barButtonItemOpenConfigMatsui_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.松井);
        }
        private void barButtonItemOpenConfigRakuten_ItemClick(object sender, ItemClickEventArgs e)
        {
            BrokerToolBar.GetInstance().OpenConfig(baseBrokerManager.BrokerTypeArgument.楽天);
        }
        #endregion

        #region 銘柄コード取り込み

        /// <summary>
        /// 銘柄コードが変更された時のイベント
        /// </summary>
        public event CaputerCodeEventHandler CaptureCodeEvent;

        /// <summary>
        /// フック子プロセスを起動し、名前付きパイプで通信を開始する
        /// </summary>
        void StartHookProcess()
        {
            try
            {
                // A new token source is made on every start, including restarts from
                // HookProcess_Exited; cancelling it is how StopHookProcess tells the other methods
                // that a shutdown is intended.
                _pipeCts = new CancellationTokenSource();

                int parentPid = Process.GetCurrentProcess().Id;
                // Putting the parent process id into both pipe names keeps two running instances
                // from colliding on the same pipe names.
                _configPipeName = $"tppcli_hook_config_{parentPid}";
                _capturePipeName = $"tppcli_hook_capture_{parentPid}";

                //パイプサーバー作成（子プロセスが接続してくる側）
                _configPipeServer = new NamedPipeServerStream(
                    _configPipeName,
                    PipeDirection.Out,
                    1, PipeTransmissionMode.Byte,
                    PipeOptions.Asynchronous);
                // Each pipe allows one server instance. The config pipe is Out (this process
                // writes settings) and the capture pipe is In (this process reads notifications),
                // and both are opened asynchronously so the connection waits can be awaited.
                _capturePipeServer = new NamedPipeServerStream(
                    _capturePipeName,
                    PipeDirection.In,
                    1, PipeTransmissionMode.Byte,
                    PipeOptions.Asynchronous);

                // The callbacks are kept in fields so they stay reachable for the garbage
                // collector while native EnumChildWindows calls them; a delegate created inline at
                // each call could be collected during enumeration.
                _enumChildWindowsDelegate = EnumChildWindowsFunc;
                _ntpEnumChildWindowsDelegate = NTPEnumChildWindowsFunc;

                //tppcli_hook.exeを起動
                string hookExe = Path.Combine(
                    AppDomain.CurrentDomain.BaseDirectory, "tppcli_hook.exe");


                _hookProcess = new Process();
                // The helper receives both pipe names in quotes and the parent process id, and
                // runs with no console window and without the shell.
                _hookProcess.StartInfo = new ProcessStartInfo(hookExe,
                    $"\"{_configPipeName}\" \"{_capturePipeName}\" {parentPid}")
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };
                // Exited is raised only when EnableRaisingEvents is true; HookProcess_Exited
                // depends on it to restart the helper.
                _hookProcess.EnableRaisingEvents = true;
                _hookProcess.Exited += HookProcess_Exited;
                // If the executable is missing or will not start, Start throws, the catch below
                // logs it and capture stays off. The connection wait that follows is not awaited,
                // so it handles its own exceptions.
                _hookProcess.Start();

                //パイプ接続を非同期で待機（UI スレッドをブロックしない）
                WaitAndRunPipeAsync();
            }
            catch (Exception e)
            {
                // The pipe servers created above stay open when startup fails here; a later
                // StopHookProcess disposes them.
                LogControl.GetInstance().ExceptionLog("システム", e,
                    "フック子プロセスの起動に失敗しました。銘柄コード取り込み機能が使用できません。");
            }
        }

        /// <summary>
        /// 子プロセスのパイプ接続を待機し、キャプチャ受信ループを開始する
        /// </summary>
        private async Task WaitAndRunPipeAsync()
        {
            // The wait runs in a fixed order: connect the config pipe, publish the writer, send
            // the settings, then connect the capture pipe and start the reader thread.
            StreamReader captureReader = null;
            try
            {
                // ConfigureAwait(false) resumes on a pool thread, not the UI thread, which is why
                // the writer is published under _pipeLock; SendConfig can be called from the UI at
                // the same moment.
                await _configPipeServer.WaitForConnectionAsync(_pipeCts.Token).ConfigureAwait(false);
                // AutoFlush makes every WriteLine in SendConfig reach the helper at once instead
                // of staying in the writer's buffer.
                StreamWriter configWriter = new StreamWriter(_configPipeServer) { AutoFlush = true };
                // Until this assignment the writer is null, so a SendConfig call made earlier
                // writes nothing and this first send is the one the helper receives.
                lock (_pipeLock) { _configPipeWriter = configWriter; }

                //接続直後に現在の設定を送信
                SendConfig();

                await _capturePipeServer.WaitForConnectionAsync(_pipeCts.Token).ConfigureAwait(false);
                captureReader = new StreamReader(_capturePipeServer);

                //キャプチャパイプ受信は UI スレッドをブロックしないよう専用スレッドで実行
                Thread readThread = new Thread(() => ReadPipeLoop(captureReader))
                {
                    IsBackground = true,
                    Name = "HookPipeReader"
                };
                // A dedicated thread is used because ReadLine blocks until a line arrives.
                // IsBackground keeps it from holding the process open on exit.
                readThread.Start();
            }
            catch (OperationCanceledException) { /*正常終了*/ }
            catch (Exception e)
            {
                // If the pipes are disposed while a wait is pending, the wait throws. Once
                // cancellation was requested, or when _pipeCts is null (the ?? true), the error is
                // expected and not logged.
                if (!(_pipeCts?.IsCancellationRequested ?? true))
                    LogControl.GetInstance().ExceptionLog("システム", e, "フックパイプ接続待機エラー");
            }
        }

        /// <summary>
        /// キャプチャパイプから受信するメッセージを処理する
        /// </summary>
        void ReadPipeLoop(StreamReader reader)
        {
            // ReadLine returns null once the helper closes its end, which ends the loop. Disposing
            // the pipe during a restart makes ReadLine throw instead, and the catch below absorbs
            // that.
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Cancellation is checked only after a line arrives, so a ReadLine that is
                    // waiting ends only when the pipe closes or is disposed.
                    if (_pipeCts?.IsCancellationRequested ?? false) break;
                    // Only a line exactly equal to CAPTURE acts; any other text is read and
                    // ignored.
                    if (line == "CAPTURE") OnCaptureReceived();
                }
            }
            catch (Exception)
            {
                //パイプ切断は再起動時の正常動作なのでエラーログは出さない
            }
        }

        /// <summary>
        /// 現在の設定を子プロセスに送信する（設定ダイアログ保存後に呼び出す）
        /// </summary>
        public void SendConfig()
        {
            try
            {
                // The anonymous object's property names become the JSON keys, so renaming one
                // changes what the helper receives; the whole object is written as one line.
                Properties.Settings s = Properties.Settings.Default;
                var cfg = new
                {
                    CaptureCodeKey      = s.CaptureCodeKey,
                    CaptureCodeCtrl     = s.CaptureCodeCtrl,
                    CaptureCodeShift    = s.CaptureCodeShift,
                    CaptureCodeAlt      = s.CaptureCodeAlt,
                    RemapTenKeyDivide   = s.RemapTenKeyDivide,
                    RemapTenKeyMultiply = s.RemapTenKeyMultiply,
                    RemapTenKeySubtract = s.RemapTenKeySubtract,
                    RemapTenKeyAdd      = s.RemapTenKeyAdd,
                };
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(cfg);
                // The write happens under the same lock the resets use, so it never targets a
                // writer being cleared. A null writer (not yet connected, or reset) skips the
                // write, and a broken pipe's exception is swallowed below.
                lock (_pipeLock) { _configPipeWriter?.WriteLine(json); }
            }
            catch (Exception) { /*パイプ未接続時は無視*/ }
        }

        /// <summary>フック子プロセス終了時に呼ばれる。終了後0.5秒で子プロセスを再起動し、パイプをリセットする</summary>
        void HookProcess_Exited(object sender, EventArgs e)
        {
            // StopHookProcess cancels first and unsubscribes, so an intended shutdown never
            // reaches the restart; a crash or kill by someone else does.
            if (_pipeCts?.IsCancellationRequested ?? false) return;

            //パイプの残り書き込みを消化させてから再起動する（同期書き込みのため0.5秒で十分）
            Thread.Sleep(500);

            try
            {
                // BeginInvoke needs a created window handle, so a form without one, or one already
                // disposed, skips the restart.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    // The reset runs on the UI thread. It clears the writer under the lock before
                    // disposing, so SendConfig cannot write to a closed stream. Disposing the
                    // capture pipe ends the old reader thread, and StartHookProcess then makes new
                    // pipes and a new process.
                    this.BeginInvoke(new Action(() =>
                    {
                        if (this.IsDisposed) return;
                        lock (_pipeLock) { _configPipeWriter = null; }
                        try { _configPipeServer?.Dispose(); } catch { }
                        _configPipeServer = null;
                        try { _capturePipeServer?.Dispose(); } catch { }
                        _capturePipeServer = null;
                        StartHookProcess();
                    }));
                }
            }
            catch { /*フォーム破棄済みの場合は除く*/ }
        }

        /// <summary>フック子プロセスを終了し、名前付きパイプを閉じる</summary>
        void StopHookProcess()
        {
            try
            {
                // Cancelling first means the connection-wait error logging and the Exited handler
                // both treat what follows as a normal shutdown.
                _pipeCts?.Cancel();

                // The writer is cleared before the pipe under it is disposed, so a SendConfig on
                // another thread finds null instead of a disposed stream.
                lock (_pipeLock) { _configPipeWriter = null; }
                try { _configPipeServer?.Dispose(); } catch { }
                _configPipeServer = null;
                try { _capturePipeServer?.Dispose(); } catch { }
                _capturePipeServer = null;

                if (_hookProcess != null)
                {
                    // Unsubscribing before Kill stops the kill from setting off the restart in
                    // HookProcess_Exited.
                    _hookProcess.Exited -= HookProcess_Exited;
                    // HasExited or Kill can throw if the process has already gone; that case is
                    // ignored and the handle is still disposed.
                    try { if (!_hookProcess.HasExited) _hookProcess.Kill(); } catch { }
                    _hookProcess.Dispose();
                    _hookProcess = null;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 子プロセスからキャプチャ通知を受信したとき（パイプ受信スレッドで呼ばれる）
        /// </summary>
        void OnCaptureReceived()
        {
            //既存のキャプチャを実行中は無視する。同一メソッドの再入を防ぐため
            if (Interlocked.CompareExchange(ref isScanning, 1, 0) != 0) return;
            // Moving the work to the thread pool lets the reader thread go back to the pipe at
            // once. Since CompareExchange above sets isScanning from 0 to 1, a CAPTURE arriving
            // while it is 1 is dropped, not queued; the finally sets it back to 0 even after an
            // exception.
            Task.Run(() =>
            {
                try { ProcessCaptureCode(); }
                catch (Exception e)
                {
                    LogControl.GetInstance().ExceptionLog("システム", e,
                        "非同期キャプチャ処理中にエラー");
                }
                finally { Interlocked.Exchange(ref isScanning, 0); }
            });
        }

        /// <summary>
        /// 銘柄コード取り込みキー押下後の処理（バックグラウンド スレッドで実行）
        /// UI 操作は CallCaptureCodeEvent 内で this.Invoke 経由で行われるので安全。
        /// </summary>
        void ProcessCaptureCode()
        {
                // Reads the window that has the foreground when the task runs; the branch below is
                // chosen from its title text.
                IntPtr fwIntPtr  = GetForegroundWindow();

                //フォアグラウンド ウィンドウのタイトルを取得
                var title = new StringBuilder(10000);
                // The 10000-character buffer is reused for every WM_GETTEXT below, so its contents
                // change; an empty title or a failed read does nothing.
                if (GetWindowText(fwIntPtr, title, title.Capacity) > 0)
                {
                    // The title is copied here because the last branch overwrites the buffer with
                    // the owner window's text but still needs to parse this title.
                    string windowTitle = title.ToString();
                    //マーケットスピード
                    if(title.ToString().Contains("Market Spee"))
                    {
                        // Both handles are cleared so values from an earlier capture are not
                        // reused. EnumChildWindowsFunc fills them during the walk, so the numbered
                        // windows depend on the base window and the MDI client appearing earlier
                        // in the same walk.
                        ZarabaHwnd = IntPtr.Zero;
                        MDIClientHwnd = IntPtr.Zero;
                        EnumChildWindows(fwIntPtr, _enumChildWindowsDelegate, IntPtr.Zero);
                    }
                    //kabuステーション
                    else if (title.ToString().Contains("kabuステーション"))
                    {
                        // Takes the first child, then that child's first child, and reads its text
                        // into the buffer.
                        IntPtr mainViewIntptr = FindWindowEx(fwIntPtr, IntPtr.Zero, null, null);
                        if (mainViewIntptr != IntPtr.Zero)
                        {
                            IntPtr mainViewInnerIntptr = FindWindowEx(mainViewIntptr, IntPtr.Zero, null, null);
                            SendMessage(mainViewInnerIntptr, WM_GETTEXT, (IntPtr)title.Capacity, title);

                            // The greedy .* makes the last match win: four digits or capital
                            // letters followed by a slash and a capital letter. For "1234/A
                            // 5678/B" group 1 is "5678".
                            Match match = Regex.Match(title.ToString(), @".*((\d|[A-Z])(\d|[A-Z])(\d|[A-Z])(\d|[A-Z]))/[A-Z]");
                            if (match.Success)
                            {
                                CallCaptureCodeEvent(match.Groups[1].ToString());
                            }
                        }
                    }
                    //ネットストックトレイダー・プレミアム
                    else if (title.ToString().Contains("ネットストックトレーダー・プレミアム"))
                    {
                        // Walks four levels of first children; if any level is missing the capture
                        // ends without a result.
                        IntPtr mainview1 = FindWindowEx(fwIntPtr, IntPtr.Zero, null, null);
                        if (mainview1 != IntPtr.Zero)
                        {
                            IntPtr mainview2 = FindWindowEx(mainview1, IntPtr.Zero, null, null);
                            if (mainview2 != IntPtr.Zero)
                            {
                                IntPtr mainview3 = FindWindowEx(mainview2, IntPtr.Zero, null, null);
                                if (mainview3 != IntPtr.Zero)
                                {
                                    IntPtr mainview4 = FindWindowEx(mainview3, IntPtr.Zero, null, null);
                                    if (mainview4 != IntPtr.Zero)
                                    {
                                        SendMessage(mainview4, WM_GETTEXT, (IntPtr)title.Capacity, title);
                                        string str = title.ToString();
                                        // Without the slash suffix, any run of four digits or
                                        // capital letters matches, and the greedy prefix picks the
                                        // last one; for "ABC12345" group 1 is "2345".
                                        Match match = Regex.Match(str, @".*((\d|[A-Z])(\d|[A-Z])(\d|[A-Z])(\d|[A-Z]))");
                                        if (match.Success)
                                        {
                                            CallCaptureCodeEvent(match.Groups[1].ToString());
                                        }
                                        else if(str.Contains("銘柄登録リスト"))
                                        {
                                            // Reached only when the text has no such
                                            // four-character run; an empty result from the list
                                            // reader is still passed on and raises the event.
                                            CallCaptureCodeEvent(CaptureNTPRegisterList(mainview4));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    //汎用取得（kabuステーションですが、kabuステーションはここで取得はできない）
                    else
                    {
                        // Reads the owner window's text into the buffer. Only when it equals the
                        // marker exactly is the foreground window's own saved title parsed, with
                        // the same slash-suffixed pattern as above.
                        var prevhWnd = GetWindow(fwIntPtr, 4); //GW_OWNER
                        SendMessage(prevhWnd, WM_GETTEXT, (IntPtr)title.Capacity, title);
                        if (title.ToString() == "kabuステーション")
                        {
                            Match match = Regex.Match(windowTitle, @".*((\d|[A-Z])(\d|[A-Z])(\d|[A-Z])(\d|[A-Z]))/[A-Z]");
                            if (match.Success)
                            {
                                CallCaptureCodeEvent(match.Groups[1].ToString());
                            }
                        }

                    }
                }
        }


        /// <summary>
        /// マーケットスピードで*が押された時にウィンドウからコードを拾う
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="lParam"></param>
        /// <returns>[False]検索を終了する</returns>
        public bool EnumChildWindowsFunc(IntPtr hWnd, IntPtr lParam)
        {
            // EnumChildWindows calls this once for each descendant window. Returning false stops
            // the walk, so the first window that yields a code wins, and each call logs one debug
            // line.
            LogControl.GetInstance().Log("システム", LogControl.LogEventType.Debug, $"EnumChildWindowsFunc: hWnd={hWnd}, lParam={lParam}");
            string code = "";
            var str = new StringBuilder(10000);

            // The class name check records the MDI client handle that the fifth numbered window
            // needs; the same buffer is then reused for the window text.
            GetClassName(hWnd, str, str.Capacity);
            if (str.ToString() == "MDIClient")
            {
                MDIClientHwnd = hWnd;
            }

            // A window with no text returns true, so the walk simply continues with the next
            // window.
            int result = GetWindowText(hWnd, str, str.Capacity);

            string windowTitle = "";
            if (result > 0)
            {
                windowTitle = str.ToString();
            }
            else
            {
                return true;
            }

            bool analyze = false;

            //ボタンの設定
            //ウィンドウタイトルが取得できない時に使用する
            //第一注文画面はClass=WTooltips_Classだが見つからないので、その次のボタンのClass=WChild_Classを使用する
            //第二注文画面のsoSpecifyIssue（銘柄指定入力画面）ボタンはClass=#32770、タイトルが空データ
            var ChildNoEntitys = new Dictionary<string, int>()
            {
                {"", 10002},    //第一注文画面銘柄指定入力 botton CASE2
                {"", 10000 }    //第二注文画面銘柄指定入力 botton CASE1,2
            };

            foreach (var windowTitTarget in ChildNoEntitys)
            {
                if (windowTitTarget.Key == windowTitle)
                {
                    SendMessage(GetDlgItem(hWnd, windowTitTarget.Value), WM_GETTEXT, str.Capacity, str);
                    code = str.ToString();
                    analyze = true;
                    break;
                }
            }

            //ザラバ情報windowハンドラを保存
            //ザラバ情報画面は必ず表示されていなければならない。MDIClientの下のMDIウィンドウ（空のザラバ情報）以外は同じ機能を持たせる
            if (!analyze && windowTitle == "ザラバ情報")
            {
                // The base window's handle is only stored and the walk goes on; the numbered
                // windows later take child items from it.
                ZarabaHwnd = hWnd;
            }
            if (!analyze && windowTitle == "ザラバ情報２")
            {
                // Variants 2 to 4 read the code from screen pixels. An empty result leaves analyze
                // false, so the walk continues to other windows.
                code = CaptureMarketSpeedZaraba(2);
                if (code != "")
                {
                    analyze = true;
                }
            }
            else if (!analyze && windowTitle == "ザラバ情報３")
            {
                code = CaptureMarketSpeedZaraba(3);
                if (code != "")
                {
                    analyze = true;
                }
            }
            else if (!analyze && windowTitle == "ザラバ情報４")
            {
                code = CaptureMarketSpeedZaraba(4);
                if (code != "")
                {
                    analyze = true;
                }
            }
            else if (!analyze && windowTitle == "ザラバ情報５")
            {
                // Asks the MDI client for its active child and uses that window's text as the code
                // unchanged; analyze is set even if the text is empty.
                var mdiActiveIntPtr = SendMessage(MDIClientHwnd, WM_MDIGETACTIVE, 0, null);
                SendMessage(mdiActiveIntPtr, WM_GETTEXT, str.Capacity, str);
                code = str.ToString();
                analyze = true;
            }


            //分析できなかったらfalse、できたら終了する
            if (analyze)
            {
                LogControl.GetInstance().Log("システム", LogControl.LogEventType.Debug, $"EnumChildWindowsFunc: 銘柄コード={code}");
                CallCaptureCodeEvent(code);
                // Returning false here ends EnumChildWindows right after the event has been
                // raised.
                return false;
            }
            else
            {
                return true;
            }


        }

        //マーケットスピード取引では、常に(が表示されているザラバ情報が１個あるので、ザラバで*が押されたかどうかが分かるので
        //２以降を見つけたら、おしいれば、マウスの場所をしらべて、銘柄コードを取得する
        string CaptureMarketSpeedZaraba(int zaraba)
        {
            // Maps the cursor to a panel cell of a child item of ZarabaHwnd and captures a 40x20
            // screen area. It cuts four 6x10 glyphs from it, matches each exactly against
            // reference images, and returns a code only if all four are recognized.
            string strResult = "";

            var cur = Cursor.Position;

            IntPtr LZarabaHwnd = IntPtr.Zero;
            // Variant 3 and variant 4 each pick a different child item; variant 4 falls to the
            // else branch.
            if (zaraba == 3)
            {
                LZarabaHwnd = GetDlgItem(ZarabaHwnd, 10012);
            }
            else if (zaraba == 2)
            {
                LZarabaHwnd = GetDlgItem(ZarabaHwnd, 10011);
            }
            else
            {
                LZarabaHwnd = GetDlgItem(ZarabaHwnd, 10020);
            }

            ScreenToClient(LZarabaHwnd, ref cur);
            // Shifting by 5 pixels means a cursor within 5 pixels of the left or top edge becomes
            // negative and is rejected below.
            cur.X = cur.X - 5;
            cur.Y = cur.Y - 5;

            RECT rc;
            GetWindowRect(LZarabaHwnd, out rc);
            int globalZarabaWidth = 393;
            int globalZarabaHeight = 351;
            if (zaraba == 2)
            {
                globalZarabaWidth = 197;
                globalZarabaHeight = 279;
            }
            else if (zaraba == 4)
            {
                globalZarabaWidth = 197;
                globalZarabaHeight = 327;
            }
            // c is the number of whole panel widths in the window. With a window 800 wide and
            // 393-wide panels, c is 2, so X is accepted up to 786.
            int c = (rc.Right - rc.Left) / globalZarabaWidth;

            // Only X has an upper bound; a large Y just selects a lower row.
            if (cur.X >= 0 && cur.X <= globalZarabaWidth * c && cur.Y >= 0)
            {
                // With the cursor at (400,360) after the shift and 393x351 cells, cx = 1 and cy =
                // 1, so the capture starts at rc.Left+10+393, rc.Top+10+351 for variant 3, which
                // has zero offset.
                int cx = cur.X / globalZarabaWidth;
                int cy = cur.Y / globalZarabaHeight;

                Rectangle rect = new Rectangle(0, 0, 40, 20);
                Bitmap scrBitmap = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g1 = Graphics.FromImage(scrBitmap);
                int offsetX = 0;
                int offsetY = 0;
                if (zaraba == 2)
                {
                    offsetX = 3;
                    offsetY = 3;
                }
                else if (zaraba == 4)
                {
                    offsetX = 2;
                    offsetY = 2;
                }
                // CopyFromScreen copies whatever is visible, so a window covering the panel gives
                // pixels that match no reference and the result is empty.
                g1.CopyFromScreen(
                    rc.Left + 10 + offsetX + cx * globalZarabaWidth, rc.Top + 10 + offsetY + cy * globalZarabaHeight, 0, 0, rect.Size,
                    CopyPixelOperation.SourceCopy);




                List<Bitmap> targetList = new List<Bitmap>();

                // Slices start at x = 0, 8, 16 and 24 and y = 3, giving four glyphs 6 wide and 10
                // high with a 2-pixel gap between them.
                for (int i = 0; i < 4; i++)
                {
                    Rectangle destRect = new Rectangle(i * 8, 3, 6, 10);
                    Bitmap bitmap = scrBitmap.Clone(destRect, scrBitmap.PixelFormat);
                    targetList.Add(bitmap);
                }

                // A reference image's index picks the character from NumStrList. Indices 0 to 9
                // give the digits and index 10 gives "A", so only digits and "A" can be
                // recognized.
                List<Bitmap> srcList = new List<Bitmap>()
                {
                    Properties.Resources._0, Properties.Resources._1, Properties.Resources._2, Properties.Resources._3,
                    Properties.Resources._4, Properties.Resources._5, Properties.Resources._6, Properties.Resources._7,
                    Properties.Resources._8, Properties.Resources._9, Properties.Resources.ms_a
                };

                const string NumStrList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

                CompareImage compareImage = new CompareImage();
                for (int i = 0; i < targetList.Count; i++)
                {
                    for (int n = 0; n < srcList.Count; n++)
                    {
                        // Only a distance of 0 counts as a match. A glyph with no exact match adds
                        // nothing, so the result is shorter than 4 and the method returns empty.
                        int p = compareImage.calcHammingDistance(targetList[i], srcList[n]);
                        if (p == 0)
                        {
                            strResult = strResult + NumStrList.Substring(n, 1);
                            break;
                        }
                    }
                }
            }

            if (strResult.Length == 4)
            {
                return strResult;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Descends three levels of first children, takes the first child there and then its next
        /// sibling, and then that sibling's first child. A missing window at any step returns an
        /// empty string.
        /// </summary>
        public string CaptureNTPRegisterList(IntPtr hWnd)
        {
            IntPtr childHwnd = hWnd;
            //#32770
            for (int i = 0; i < 3; i++)
            {
                childHwnd = FindWindowEx(childHwnd, IntPtr.Zero, null, null);
                if (childHwnd == IntPtr.Zero)
                {
                    return "";
                }
            }
            //Scintlla
            IntPtr SvenHwnd = FindWindowEx(childHwnd, IntPtr.Zero, null, null);
            if (SvenHwnd == IntPtr.Zero)
            {
                return "";
            }
            //#32770
            childHwnd = FindWindowEx(childHwnd, SvenHwnd, null, null);
            if (childHwnd == IntPtr.Zero)
            {
                return "";
            }
            //Storage
            childHwnd = FindWindowEx(childHwnd, IntPtr.Zero, null, null);
            if (childHwnd == IntPtr.Zero)
            {
                return "";
            }

            // NTPCodeString is cleared before the walk so a code from an earlier capture is not
            // returned; whatever the callback leaves there is the result.
            NTPCodeString = "";
            EnumChildWindows(childHwnd, _ntpEnumChildWindowsDelegate, IntPtr.Zero);

            return NTPCodeString;
        }

        /// <summary>
        /// 銘柄コード取得処理を呼ぶ
        /// </summary>
        /// <param name="code"></param>
        void CallCaptureCodeEvent(string code)
        {
            //フォームが破棄済みならスキップ
            if (this.IsDisposed)
                return;

            //バックグラウンド スレッドからの呼び出しは UI スレッドで実行する
            if (this.InvokeRequired)
            {
                try
                {
                    // Invoke blocks the worker until the UI-thread call finishes, so isScanning
                    // stays at 1 while the handler runs and keys pressed meanwhile are dropped.
                    this.Invoke(new Action<string>(CallCaptureCodeEvent), new object[] { code });
                }
                catch (ObjectDisposedException)
                {
                    //Invoke 中にフォーム破棄が競合した場合の競合対策
                }
                return;
            }            

            // With no subscriber, a message box is shown on the UI thread instead and the code is
            // discarded.
            if (CaptureCodeEvent != null)
            {
                //最前面にする
                SetForegroundWindow(this.Handle);

                //フォアグラウンドに移動する
                Process[] objProcesses = System.Diagnostics.Process.GetProcessesByName("T++");
                // Only the first process found with that name is activated, by its process id.
                if (objProcesses.Length > 0)
                {
                    Microsoft.VisualBasic.Interaction.AppActivate(objProcesses[0].Id);
                }

                //フォアグラウンドに移動する。Windows10でUACを出してからのみ動く。UAC出す前の処理はAppActivateを使用するように分割した
                ActiveWindowWithSwitchToThisWindow(this.Handle);
                // The form is brought forward in several ways before the event fires, so the
                // handler runs with this form in front.
                ActiveWindow(this.Handle);

                CaptureCodeEvent(code);
            }
            else
            {
                //画面に対象なし
                Utils.MyMessageBox(this, "銘柄コード取り込みは、注文入力画面のツールバーのアイテムリンクボタンを一つは選択してください。"
                    , "対象パネル無し", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
            }
        }



        /// <summary>
        /// 特定のユーザー操作で SetForegroundWindow と ShowWindow が正しく動作しなくなる場合があるため、直接的な操作を行う AttachThreadInput を用いた解決策を策定
        /// </summary>
        /// <param name="hWnd">フォアグラウンドにしたいウィンドウのハンドル</param>
        public static void ActiveWindow(IntPtr hWnd)
        {
            // A zero handle returns at once, before any system setting or thread input is touched.
            if (hWnd == IntPtr.Zero) return;

            //※ShowWindowするとウィンドウが表示されるので、表示されているか確認してから処理するように変更。zarabaWinが見えてしまうので
            if (IsIconic(hWnd))
            {
                ShowWindowAsync(hWnd, SW_RESTORE);
            }
            // foreground windowが取得できたか確認
            IntPtr hWndForegroundWin = GetForegroundWindow();

            // If the window is already in front, none of the lock timeout or thread input changes
            // are made.
            if (hWndForegroundWin == hWnd)
            {
                // 対象のwindowがすでにforground windowなら何もしない
                return;
            }
            // 現在のフォアグラウンドウィンドウのスレッド
            uint foreThreadID = GetWindowThreadProcessId(hWndForegroundWin, IntPtr.Zero);
            // 現在のスレッドのスレッドID
            uint curThreadID = GetCurrentThreadId();
            // This value is what gets restored if reading the current timeout does not overwrite
            // it.
            uint _timeout = 200000;
            // スレッドのインプットを共有する
            if (foreThreadID != curThreadID)
            {
                // Saves the current foreground lock timeout, sets it to 0 and attaches this
                // thread's input to the foreground thread, so SetForegroundWindow below is honored
                // from this thread.
                SystemParametersInfoGet(SPI_GETFOREGROUNDLOCKTIMEOUT, 0, ref _timeout, 0);
                SystemParametersInfoSet(SPI_SETFOREGROUNDLOCKTIMEOUT, 0, 0, 0);
                AttachThreadInput(curThreadID, foreThreadID, true);
            }
            SetForegroundWindow(hWnd);
            //zarabaに注文ウィンドウが被って隠れるのを防ぐために、Zオーダーの先頭に移動して表示する
            SetWindowPos(hWnd, 0,0, 0,0,0,0x4043); //SWP_ASYNCWINDOWPOS | SWP_SHOWWINDOW | SWP_NOMOVE | SWP_NOSIZE
            //実際は必要ないかもしれない。呼ぶと一瞬白黒反転して白黒になる感じの動作が目視できる SetForegroundWindowだけだと最小化しているのが復帰していないことがあるので
            BringWindowToTop(hWnd);
            // Runs after SetForegroundWindow, BringWindowToTop and the Z-order move, so the window
            // is shown and focused once it is on top.
            ShowWindowAsync(hWnd, SW_SHOW);
            SetFocus(hWnd);
            // 共有していたスレッドのインプットを戻す
            if (foreThreadID != curThreadID)
            {
                // Restores the saved timeout and detaches the input in reverse order; both steps
                // are skipped when no attach was made.
                SystemParametersInfoSet(SPI_SETFOREGROUNDLOCKTIMEOUT, 0, _timeout, 0);
                AttachThreadInput(curThreadID, foreThreadID, false);
            }
        }
        /// <summary>
        /// 特定のユーザー操作で SetForegroundWindow と ShowWindow が正しく動作しなくなる場合があるが、UAC出してからのみ動く
        /// </summary>
        /// <param name="hWnd"></param>
        public static void ActiveWindowWithSwitchToThisWindow(IntPtr hWnd)
        {
            //https://learn.microsoft.com/en-us/windows/win32/api/winuser/nf-winuser-switchtothiswindow
            //Destroy メッセージを受け取った後は、ウィンドウ ハンドルを使用しないでください

            SwitchToThisWindow(hWnd, true);
        }
        #endregion
    }
}
