/*
 * Detects a stalled market-data feed and recovers it. Start subscribes to several fields of one
 * futures contract, and every arriving value stamps lastUpdateTicks; a 10-second thread-pool timer
 * runs OnTimer, which, during trading hours with the RSS engine active, treats 60 s without data
 * as a stall and launches RestartRss on a background task. RestartRss either kills and relaunches
 * the add-in process, or probes the running one, and then asks the real-time thread to restart the
 * engine. Timer, data callbacks and the restart task run on different threads, so the timestamp
 * and busy flag use Interlocked and subscription changes take _lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Weldaro;
using Weldaro.RealTimeData;
using Weldaro.Definitions;

namespace tppcli
{
    /// <summary>
    /// リアルタイムデータ供給(RSS/MarketSpeed)の死活を監視し、
    /// 長時間データ更新が途絶えた場合にリアルタイムデータ通信をリセットする
    /// (設定により rss.exe プロセスを終了して再起動する)。
    /// 判定は DDE 呼び出しを行わず、既存の価格受信経路に
    /// 相乗りしてRSSからのデータ到着を監視する。
    /// 監視対象は先物ミニの当限(通常の取引時間内に値動きが必ずある)。
    /// </summary>
    public class RssWatchdog
    {
        /// <summary>
        /// With 10 s checks and a 60 s timeout, a stall is acted on 60 to 70 s after the last
        /// value; after an attempt ending at 10:00:00, the cooldown allows the next one from
        /// 10:05:00.
        /// </summary>
        const int CheckIntervalSeconds = 10;    // 監視間隔
        const int TimeoutSeconds = 60;          // この秒数データ更新が無ければ再起動
        const int CooldownSeconds = 300;        // 再起動後、再起動を行わない待機時間
        const int RssReadyTimeoutSeconds = 90;  // 再起動後、RSSのDDE応答確認を待つ上限

        System.Timers.Timer timer;
        /// <summary>
        /// Kept as ticks in a long so that Interlocked can read and replace it atomically across
        /// threads.
        /// </summary>
        long lastUpdateTicks = DateTime.Now.Ticks;
        /// <summary>
        /// MinValue lets the first stall trigger without waiting for a cooldown.
        /// </summary>
        DateTime lastRestartTime = DateTime.MinValue;
        // 再起動処理は別スレッドで実行するため、多重実行を防ぐ(0=待機中,1=実行中)
        int restarting = 0;
        /// <summary>
        /// Empty when no contract month is found; Add and Delete then do nothing.
        /// </summary>
        string monitorCode = "";  // 現在監視中の先物限月
        bool started = false;
        /// <summary>
        /// Filled from the first killed process whose module path can be read, then kept, so a
        /// relaunch still works when no process of that name is running.
        /// </summary>
        string rssPath = "";      // 直近で検出したrss.exeのフルパス
        readonly object _lock = new object();

        /// <summary>
        /// Trade and quote fields are both watched, so any kind of change counts as data arriving.
        /// </summary>
        static readonly Element[] MonitorElements = new Element[]
            { Element.現在値, Element.現在値時刻, Element.出来高, Element.売気配値段1, Element.売気配数量1, Element.買気配値段1, Element.買気配数量1 };

        /// <summary>
        /// Created eagerly; the constructor only prepares the timer, which starts running when
        /// Start is called.
        /// </summary>
        static RssWatchdog instance = new RssWatchdog();
        public static RssWatchdog GetInstance()
        {
            return instance;
        }

        RssWatchdog()
        {
            timer = new System.Timers.Timer();
            timer.Interval = CheckIntervalSeconds * 1000;
            timer.Elapsed += OnTimer;
        }

        /// <summary>監視を開始する（監視対象の登録と監視タイマー開始）</summary>
        public void Start()
        {
            lock (_lock)
            {
                if (started) return;
                monitorCode = GetMonitorCode();
                AddMonitorItems(monitorCode);
                // Stamping before the timer starts keeps the first check from comparing against
                // the construction time.
                Touch();
                started = true;
                timer.Start();
            }
            LogControl.GetInstance().Log("システム", LogControl.LogEventType.Information, "[RSS自動再起動] 監視を開始しました");
        }

        /// <summary>監視を停止する（監視タイマー停止と監視対象の削除）</summary>
        public void Stop()
        {
            lock (_lock)
            {
                if (!started) return;
                started = false;
                timer.Stop();
                // Removal uses the same code, and a new delegate for the same method and instance
                // compares equal to the one passed at Add.
                DeleteMonitorItems(monitorCode);
            }
            LogControl.GetInstance().Log("システム", LogControl.LogEventType.Information, "[RSS自動再起動] 監視を停止しました");
        }

        // 監視対象の先物当限限月を取得する
        string GetMonitorCode()
        {
            // Takes the first entry of the major contract month list, or an empty string when the
            // list is empty.
            var gekis = Utils.GetFutureGengetu(Utils.GengetuKind.Major);
            if (gekis.Count >= 1) return gekis[0];
            return "";
        }

        void AddMonitorItems(string code)
        {
            if (code == "") return;
            var rtm = RealTimeDataManager.GetInstance();
            foreach (var elem in MonitorElements)
            {
                rtm.Add(new RealTimeItem(FutureKind.日経平均先物ミニ, code),
                    ElementGroup.None, elem, new ElementData.ItemUpdateEventDelegate(OnRealTimeData));
            }
        }

        void DeleteMonitorItems(string code)
        {
            if (code == "") return;
            var rtm = RealTimeDataManager.GetInstance();
            foreach (var elem in MonitorElements)
            {
                rtm.Delete(new RealTimeItem(FutureKind.日経平均先物ミニ, code),
                    ElementGroup.None, elem, new ElementData.ItemUpdateEventDelegate(OnRealTimeData));
            }
        }

        // データ到着(RSS→本監視)
        void OnRealTimeData(RealTimeItem r, Element e, string s)
        {
            // The value is ignored; only its arrival matters.
            Touch();
        }

        // 最終更新時刻を現在にする
        void Touch()
        {
            // RSSスレッドとのスナップショット整合性のため、読み書きを条件付きは避けアトミック交換で統一
            Interlocked.Exchange(ref lastUpdateTicks, DateTime.Now.Ticks);
        }

        /// <summary>
        /// 判定時刻が監視対象の取引時間内かどうか。
        /// 平日 0:00-5:59/8:05-15:45/16:45-23:59 (月曜は早朝を除く) および土 0:00-5:59
        /// </summary>
        public static bool IsMarketHours(DateTime now)
        {
            // Examples: Saturday 05:59 is inside; Monday 03:00 is outside, because the
            // early-morning window counts only from Tuesday to Saturday; Wednesday 16:00 falls in
            // the gap between 15:45 and 16:45; 15:45:30 is outside, because TimeOfDay keeps the
            // seconds.
            var t = now.TimeOfDay;
            bool NightMorning = t <= new TimeSpan(5, 59, 0);            // 夜間取引の早朝部分（当日0:00-5:59）
            bool Daysession = t >= new TimeSpan(8, 5, 0) && t <= new TimeSpan(15, 45, 0);   // 日中取引　寄り付き考慮
            bool NightSession = t >= new TimeSpan(16, 45, 0);           // 夜間市場オープン分(当日16:45-23:59)

            if (now.DayOfWeek == DayOfWeek.Sunday) return false;
            if (now.DayOfWeek == DayOfWeek.Saturday) return NightMorning;
            if (now.DayOfWeek == DayOfWeek.Monday) return Daysession || NightSession;
            return NightMorning || Daysession || NightSession;
        }

        // 監視処理(10s間隔)。判定すべき条件が残っている時だけ他スレッドを起こす
        void OnTimer(object sender, ElapsedEventArgs e)
        {
            // started is read without the lock, so a tick that fires after Stop simply returns
            // here.
            if (!started) return;

            // 再起動処理中は何もしない
            if (Interlocked.CompareExchange(ref restarting, 0, 0) == 1) return;

            var rtm = RealTimeDataManager.GetInstance();
            if (!Properties.Settings.Default.UseRSS || rtm.GetMainEngineType() != EngineType.RSS ||
                !IsMarketHours(DateTime.Now))
            {
                // 監視対象外(再起動不要)はもちろん対象外時間帯は経過時間をクリア。
                // 監視条件を満たしていない間に他スレッド(RSS/価格rss)を起こさない
                Touch();
                return;
            }

            // 先物当限が切り替わっていたら監視対象を更新する（Add/Delete はリアルタイムスレッドで実行）
            var code = GetMonitorCode();
            // The swap is queued for the real-time thread with the code captured now; the stamp
            // gives the new contract a full timeout before it can be judged stale.
            if (code != monitorCode)
            {
                Action replaceAct = () =>
                {
                    lock (_lock)
                    {
                        if (!started) return;
                        DeleteMonitorItems(monitorCode);
                        monitorCode = code;
                        AddMonitorItems(monitorCode);
                    }
                };
                RunOnRealTimeThread(replaceAct);
                Touch();
                return;
            }

            // 再起動直後は連続再起動ループに陥らないよう一定時間再起動を行わない
            if ((DateTime.Now - lastRestartTime).TotalSeconds < CooldownSeconds) return;

            // Example: a last value at 10:00:00 and a check at 10:01:00 give 60 s, which counts as
            // stale; a check at 10:00:59 does not.
            long last = Interlocked.Read(ref lastUpdateTicks);
            bool stale = (DateTime.Now - new DateTime(last)).TotalSeconds >= TimeoutSeconds;

            // 再起動は別スレッドで実行する
            // (タイマースレッドを待たせると判定・サービス更新が止まるため)
            if (stale && Interlocked.CompareExchange(ref restarting, 1, 0) == 0)
            {
                Task.Run(RestartRss);
            }
        }

        void RestartRss()
        {
            var log = LogControl.GetInstance();
            RealTimeDataManager rtm;

            bool taskKill = Properties.Settings.Default.RssTaskKill;
            // rss.exeの終了/再起動を行えるのはRSS所有権(Global mutex)を保持している場合のみ。
            // 保持していない(=既に他プロセスがRSSを管理している)場合はDDEリセットのみにする。
            // ※tppcli 自身がRSS自動再起動ONでmutexを保持していればrss.exeを再起動してよい。
            bool ownerMutexHeld = false;
            if (taskKill)
            {
                // The mutex is taken on this task's thread, the same thread whose finally block
                // releases it, as a Mutex requires.
                ownerMutexHeld = RssOwnerLock.TryAcquire();
                if (!ownerMutexHeld)
                {
                    log.Log("システム", LogControl.LogEventType.Warning,
                        "[RSS自動再起動] 他のプロセス(SayaScope等)がrss.exeを管理しているためタスクキルは行わず、リセットのみにします");
                    taskKill = false;
                }
            }
            // Every early return below still passes through finally, so a cancelled attempt also
            // starts the cooldown and clears the busy flag.
            try
            {
                bool rssReady = true;
                if (taskKill)
                {
                    log.Log("システム", LogControl.LogEventType.Warning,
                        string.Format("[RSS自動再起動] {0}秒間データ更新が無いためrss.exeを再起動します", TimeoutSeconds));

                    // マーケットスピード本体が閉じられている場合は再起動しない
                    var msProcs = Process.GetProcessesByName("MarketSpeed");
                    bool msRunning = msProcs.Length > 0;
                    foreach (var msProc in msProcs) msProc.Dispose();
                    if (!msRunning)
                    {
                        log.Log("システム", LogControl.LogEventType.Warning, "[RSS自動再起動] マーケットスピードが起動していないため再起動を中止しました");
                        return;
                    }

                    // rss.exeを終了する(パスは最初に検出したものを使用)
                    var procs = Process.GetProcessesByName("RSS");
                    foreach (var proc in procs)
                    {
                        try
                        {
                            if (rssPath == "") rssPath = proc.MainModule.FileName;
                            proc.Kill();
                            proc.WaitForExit(10000);
                        }
                        catch (Exception ex)
                        {
                            log.Log("システム", LogControl.LogEventType.Warning, "[RSS自動再起動] rss.exeの終了に失敗しました[" + ex.Message + "]");
                        }
                        finally
                        {
                            proc.Dispose();
                        }
                    }

                    // rss.exeを起動する
                    if (rssPath == "")
                    {
                        log.Log("システム", LogControl.LogEventType.Warning, "[RSS自動再起動] rss.exeのパスが取得できないため再起動を中止しました");
                        return;
                    }
                    var si = new ProcessStartInfo(rssPath);
                    // The relaunched process runs with its own folder as the working directory.
                    si.WorkingDirectory = Path.GetDirectoryName(rssPath);
                    Process.Start(si)?.Dispose();
                    // 起動直後はDDE接続が確立しておらずDDEラッパー生成の
                    // 初回呼び出しが例外になるためActのDDE操作を確認してから行う
                    rssReady = WaitRssReady();
                }
                else
                {
                    // RSS自動再起動OFFではrss.exeの終了を行わない(リアルタイムデータ通信のリセットのみ行う)
                    log.Log("システム", LogControl.LogEventType.Warning,
                        string.Format("[RSS自動再起動] {0}秒間データ更新が無いためリアルタイムデータ通信をリセットします(タスクキルなし)", TimeoutSeconds));
                    if (!DdeEngine.CheckProcess())
                    {
                        log.Log("システム", LogControl.LogEventType.Warning, "[RSS自動再起動] マーケットスピード、RSSが起動していないためリセットを中止しました");
                        return;
                    }
                    // The running process is probed once, with 15 s allowed for a reply.
                    rssReady = ProbeRss(15);
                }

                if (!rssReady)
                {
                    // 応答を確認できない場合はリセットしない(クールダウン後に再試行)
                    log.Log("システム", LogControl.LogEventType.Warning,
                        "[RSS自動再起動] RSSのDDE応答が確認できないためリセットを見送りました(クールダウン後に再試行します)");
                    return;
                }

                // リアルタイムデータ通信(DDE)をリセットする(DDEラッパーのCOM解放・再接続)
                rtm = RealTimeDataManager.GetInstance();
                // DDE呼び出し(リアルタイムスレッドへの委譲;タイマースレッドの例外はサービスを止めるため捕捉)
                Action act = () =>
                {
                    try
                    {
                        rtm.RestartEngine();
                        log.Log("システム", LogControl.LogEventType.Information,
                            taskKill ? "[RSS自動再起動] rss.exeを再起動し、リアルタイムデータ通信をリセットしました"
                                     : "[RSS自動再起動] リアルタイムデータ通信をリセットしました");
                    }
                    catch (Exception ex)
                    {
                        log.Log("システム", LogControl.LogEventType.Warning, "[RSS自動再起動] リアルタイムデータ通信リセットでエラーが発生しました[" + ex.Message + "]");
                    }
                };
                RunOnRealTimeThread(act);
            }
            catch (Exception ex)
            {
                log.Log("システム", LogControl.LogEventType.Error, "[RSS自動再起動] 再起動処理でエラーが発生しました[" + ex.Message + "]");
            }
            finally
            {
                if (ownerMutexHeld) RssOwnerLock.Release();
                lastRestartTime = DateTime.Now;   // 失敗しても短絡なリトライ/ループを抑止
                Touch();
                Interlocked.Exchange(ref restarting, 0);
            }
        }

        // rss.exeのプロセス起動後、DDEの接続が
        // 確立されたことを確認できるまで待つ。
        bool WaitRssReady()
        {
            // Each round sleeps 5 s and then probes with a 5 s limit, and the deadline is checked
            // only before a round, so the wait can run past 90 s; a round starting at 89 s ends by
            // 99 s.
            var begin = DateTime.Now;
            var deadline = begin.AddSeconds(RssReadyTimeoutSeconds);
            while (DateTime.Now < deadline)
            {
                Thread.Sleep(5000);
                if (DdeEngine.CheckProcess() && ProbeRss(5)) return true;
            }
            return false;
        }

        // 監視対象銘柄で DDE レスポンスを確認する。
        // DDE呼び出しは独立した別スレッド上で実行し、指定秒数だけ完了を待つ。
        // これによりDDE呼び出し自体が凍結しても呼出し側はタイムアウトを返し復帰できる
        bool ProbeRss(int timeoutSeconds)
        {
            var rtm = RealTimeDataManager.GetInstance();
            var item = new RealTimeItem(FutureKind.日経平均先物ミニ, monitorCode);
            // The probe runs on a pool thread so that a hung call cannot hold the caller; a name
            // lookup that returns non-empty text counts as a reply.
            var task = Task.Run(() =>
            {
                try
                {
                    // 当日中に値を持たない限月ではDDEエラーが返り、catchに入り false を返す
                    return rtm.Engines[EngineType.RSS].GetDataOne(item, Element.銘柄名, false) != "";
                }
                catch { return false; }
            });
            // Result is read only when Wait finishes in time, so a timed-out probe returns false
            // while its task keeps running in the background.
            return task.Wait(timeoutSeconds * 1000) && task.Result;
        }

        // リアルタイムスレッド上で非同期実行する。
        // リアルタイムスレッドが無い場合はその場で実行する。
        void RunOnRealTimeThread(Action act)
        {
            var inv = RealTimeDataManager.GetInstance().ExecThread;
            // Without an exec thread, act runs at once on the caller's thread, which is the timer
            // thread or the restart task.
            if (inv == null) { act.Invoke(); return; }
            // BeginInvoke returns without waiting; if it throws ObjectDisposedException or
            // InvalidOperationException, the action is dropped silently.
            try { inv.BeginInvoke(act, null); }
            catch (ObjectDisposedException) { /* 終了中はスキップ */ }
            catch (InvalidOperationException) { /* ハンドル未作成はスキップ */ }
        }
    }
}
