/*
 * Keeps a registry of broker types with their implementation classes and display names, and
 * manages one BrokerWorker per registered broker that runs Command objects against a Broker on
 * background threads. Callers construct the manager, which becomes the static instance, add trace
 * listeners and brokers with AddBroker, and call Run to start the polling threads. They then queue
 * work with AddCommand or run it on their own thread with ExecCommand. Each worker sorts its queue
 * by CommandPriority, runs Command.Exec and raises its result event, which the manager passes on
 * through its own CommandResultDg. Order commands can be split into a pre step, cached per worker
 * under LookAheadGuid, and a later post step or cancel; Stop marks workers stopped and empties
 * their queues so the threads leave on their next check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Weldaro.Definitions;

namespace Weldaro
{
    /// <summary>
    /// Combines static lookups over the fixed broker registry with per-instance state for the
    /// brokers actually added; the nested Command and CommandResult types define the unit of work
    /// that the workers run.
    /// </summary>
    public class baseBrokerManager
    {
        /// <summary>
        /// Registry of six entries, each tying a BrokerTypeArgument to its implementation class,
        /// display name and English name. Every static lookup below scans this list in order and
        /// returns the first match, and GetBrokerNames and BrokerNames expose entries in this
        /// order. The なし member has no entry here, so lookups for it fall back to the empty string
        /// or なし.
        /// </summary>
        private static List<BrokerName> brokerNames = new List<BrokerName>
            {
                new BrokerName( BrokerTypeArgument.SBI, typeof(SBI), "SBI", "SBI"),
                new BrokerName( BrokerTypeArgument.GMOクリック, typeof(GMOClick), "GMOクリック", "GMOClick"),
                new BrokerName(BrokerTypeArgument.岡三オンライン, typeof(Okasan), "岡三オンライン", "Okasan"),
                new BrokerName(BrokerTypeArgument.松井, typeof(Matsui.Matsui), "松井", "Matsui"),
                new BrokerName( BrokerTypeArgument.楽天, typeof(Rakuten), "楽天", "Rakuten"),
                new BrokerName(BrokerTypeArgument.三菱UFJeスマート, typeof(Quanolor.Quanolor), "三菱UFJeスマート", "auQuanolor")
            };

        /// <summary>
        /// Plain carrier for one registry row; the constructor only copies its four arguments, and
        /// the properties stay settable afterwards.
        /// </summary>
        public class BrokerName
        {
            public BrokerTypeArgument brokerType { get; set; }
            public Type brokerClass { get; set; }
            public string Name { get; set; }
            public string EnglishName { get; set; }

            public BrokerName(BrokerTypeArgument type, Type cType, string name, string englishName)
            {
                brokerType = type;
                brokerClass = cType;
                Name = name;
                EnglishName = englishName;
            }
        }

        /// <summary>
        /// Set by every constructor call, so it points at the most recently built manager and is
        /// null until the first one exists; GetInstance only returns this field.
        /// </summary>
        public static baseBrokerManager BrokerManager = null;

        /// <summary>
        /// One worker per broker type. AddBroker refuses a second entry for the same key, and Run,
        /// Stop, the handler Set/Remove methods and the broadcast AddCommand all walk the entries
        /// held here at the time of the call.
        /// </summary>
        private Dictionary<BrokerTypeArgument, BrokerWorker> brokerList = new Dictionary<BrokerTypeArgument, BrokerWorker>();
        private TraceSource traceSource;
        /// <summary>
        /// Kept so that brokers added after a listener still receive it: AddBroker copies every
        /// listener in this list onto the new broker's trace sources.
        /// </summary>
        private List<TraceListener> traceListeners = new List<TraceListener>();
        /// <summary>
        /// Defaults to a predicate that always returns false. AddBroker hands the delegate held
        /// here at that moment to the broker's engine, so assigning a new predicate later does not
        /// reach brokers that were already added.
        /// </summary>
        public Func<bool> OutputDebugHtmlFlgFunc = () => false;
        /// <summary>
        /// Per-type behaviour settings read by the single-broker AddCommand; a broker type absent
        /// from this table never has commands queued through that overload.
        /// </summary>
        private BrokerBehavors.BrokerBehavors Behaviors = BrokerBehavors.BrokerBehavors.GetInstance();

        /// <summary>
        /// The trace source is named after the runtime type and set to SourceLevels.All so every
        /// event reaches the attached listeners; the instance then registers itself as the static
        /// BrokerManager, replacing any earlier one.
        /// </summary>
        public baseBrokerManager()
        {
            traceSource = new TraceSource(GetType().ToString());
            traceSource.Switch.Level = SourceLevels.All;
            BrokerManager = this;
        }

        #region インスタンス、ブローカ名

        /// <summary>
        /// Returns whichever manager was constructed last, or null when none has been built yet.
        /// </summary>
        public static baseBrokerManager GetInstance()
        {
            return BrokerManager;
        }

        /// <summary>
        /// Returns the registry list itself, not a copy, so a caller that adds or removes entries
        /// changes the results of every static lookup.
        /// </summary>
        public static List<BrokerName> GetBrokerNames()
        {
            return brokerNames;
        }

        /// <summary>
        /// Linear scan by enum value; a type with no registry entry, such as なし, yields the empty
        /// string.
        /// </summary>
        public static string GetBrokerName(BrokerTypeArgument type)
        {
            foreach (BrokerName b in brokerNames)
            {
                if (b.brokerType == type)
                {
                    return b.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Matches the exact Type object, so a subclass of a registered implementation class is not
        /// found and gives the empty string. The workers call this with GetBroker().GetType() to
        /// build the bracketed prefix of their log lines.
        /// </summary>
        public static string GetBrokerName(Type cType)
        {
            foreach (BrokerName b in brokerNames)
            {
                if (b.brokerClass == cType)
                {
                    return b.Name;
                }
            }
            return "";
        }

        /// <summary>
        /// Same scan as the enum overload of GetBrokerName, returning the English name; unknown
        /// types give the empty string.
        /// </summary>
        public static string GetBrokerEnglishName(BrokerTypeArgument type)
        {
            foreach (BrokerName b in brokerNames)
            {
                if (b.brokerType == type)
                {
                    return b.EnglishName;
                }
            }
            return "";
        }

        /// <summary>
        /// Builds a new list of display names on each access, in registry order, so callers may
        /// change the returned list without touching the registry.
        /// </summary>
        public static List<string> BrokerNames
        {
            get
            {
                List<string> l = new List<string>();
                foreach (BrokerName b in brokerNames)
                {
                    l.Add(b.Name);
                }
                return l;
            }
        }

        /// <summary>
        /// Compares against display names with ordinal, case-sensitive string equality; English
        /// names are not matched, and any miss, null included, returns なし.
        /// </summary>
        public static BrokerTypeArgument GetBrokerTypeFromName(string brokerName)
        {
            foreach(BrokerName b in brokerNames)
            {
                if(b.Name == brokerName)
                {
                    return b.brokerType;
                }
            }
            return BrokerTypeArgument.なし;
        }

        #endregion

        #region ログイン状態のブローカ取得
        /// <summary>
        /// With isFuture false the broker's IsReady flag decides membership, with isFuture true its
        /// FutureIsReady flag; the result follows the dictionary's enumeration order and is empty
        /// when no broker has been added.
        /// </summary>
        public List<BrokerTypeArgument> GetOnlineBrokerTypes(bool isFuture = false)
        {
            List<BrokerTypeArgument> l = new List<BrokerTypeArgument>();

            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                BrokerWorker bdata = kv.Value;
                if (isFuture)
                {
                    if (bdata.GetBroker().FutureIsReady)
                    {
                        l.Add(kv.Key);
                    }
                }
                else
                {
                    if(bdata.GetBroker().IsReady)
                    {
                        l.Add(kv.Key);
                    }
                }
            }
            return l;
        }
        #endregion

        #region IsReady変更時の処理追加

        /// <summary>
        /// 全てのブローカに対してのシングルスレッド前場後場が変更されたときのイベント処理を追加
        /// </summary>
        /// <param name="func"></param>
        public void SetIsReadyFunc(Action<BrokerTypeArgument, bool> func)
        {
            // Applies the handler only to the brokers registered at this moment; a broker added
            // later by AddBroker does not receive it.
            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                SetIsReadyFunc(kv.Key, func);
            }
        }

        /// <summary>
        /// 指定したブローカのシングルスレッド前場後場が変更されたときのイベント処理を追加
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="func"></param>
        public void SetIsReadyFunc(BrokerTypeArgument brokerType, Action<BrokerTypeArgument, bool> func)
        {
            // The dictionary indexer throws KeyNotFoundException for a type that was never added.
            // Adding the same delegate twice makes it run twice on each change.
            BrokerWorker bdata = brokerList[brokerType];
            bdata.GetBroker().IsReadyChangedFunctions += func;
        }

        #endregion
        #region 先物IsReady変更時の処理追加
        /// <summary>
        /// 全てのブローカに対してのマルチプル先物前場後場が変更されたときのイベント処理を追加
        /// </summary>
        /// <param name="func"></param>
        public void SetFutureIsReadyFunc(Action<BrokerTypeArgument, bool> func)
        {
            // Like the stock variant, this reaches only the brokers present now.
            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                SetFutureIsReadyFunc(kv.Key, func);
            }
        }

        /// <summary>
        /// 指定したブローカのマルチスレッド先物前場後場が変更されたときのイベント処理を追加
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="func"></param>
        public void SetFutureIsReadyFunc(BrokerTypeArgument brokerType, Action<BrokerTypeArgument, bool> func)
        {
            // Subscribes to the future readiness change; an unregistered type throws
            // KeyNotFoundException from the indexer.
            BrokerWorker bdata = brokerList[brokerType];
            bdata.GetBroker().FutureIsReadyChangedFunctions += func;
        }

        #endregion
        #region 注文通知時の処理追加

        /// <summary>
        /// 全てのブローカに対しての要求ありで通知される注文を受け取ったいときのイベント処理を追加
        /// </summary>
        /// <param name="func"></param>
        public void SetIsNotifyOrderFunc(Action<Broker.OrderCollection> func)
        {
            // Forwards to SetNotifyOrderFunc for each current broker; brokers added later are not
            // covered.
            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                SetNotifyOrderFunc(kv.Key, func);
            }
        }

        /// <summary>
        /// 指定したブローカの要求ありで通知される注文を受け取ったいときのイベント処理を追加
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="func"></param>
        public void SetNotifyOrderFunc(BrokerTypeArgument brokerType, Action<Broker.OrderCollection> func)
        {
            // The handler receives the OrderCollection the broker raises through NotifyOrderEvent;
            // an unregistered type throws KeyNotFoundException.
            BrokerWorker bdata = brokerList[brokerType];
            bdata.GetBroker().NotifyOrderEvent += func;
        }
        #endregion

        #region IsReady変更時の処理解除
        /// <summary>
        /// 全てのブローカに対してのシングルスレッド前場後場が変更されたときの処理を解除
        /// </summary>
        /// <param name="func"></param>
        public void RemoveIsReadyFunc(Action<BrokerTypeArgument, bool> func)
        {
            // Removes from the brokers registered now; a broker added after the handler was
            // attached never had it.
            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                RemoveIsReadyFunc(kv.Key, func);
            }
        }

        /// <summary>
        /// 指定したブローカのシングルスレッド前場後場が変更されたときの処理を解除
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="func"></param>
        public void RemoveIsReadyFunc(BrokerTypeArgument brokerType, Action<BrokerTypeArgument, bool> func)
        {
            // Delegate removal takes out the last matching occurrence and does nothing when the
            // handler was never attached; an unregistered type still throws from the indexer.
            BrokerWorker bdata = brokerList[brokerType];
            bdata.GetBroker().IsReadyChangedFunctions -= func;
        }
        #endregion

        #region 先物IsReady変更時の処理解除
        /// <summary>
        /// 全てのブローカに対してのマルチスレッド先物前場後場が変更されたときのイベント処理を解除
        /// </summary>
        /// <param name="func"></param>
        public void RemoveFutureIsReadyFunc(Action<BrokerTypeArgument, bool> func)
        {
            foreach (KeyValuePair<BrokerTypeArgument, BrokerWorker> kv in brokerList)
            {
                RemoveFutureIsReadyFunc(kv.Key, func);
            }
        }

        /// <summary>
        /// 指定したブローカのマルチスレッド先物前場後場が変更されたときのイベント処理を解除
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="func"></param>
        public void RemoveFutureIsReadyFunc(BrokerTypeArgument brokerType, Action<BrokerTypeArgument, bool> func)
        {
            // Same removal rules as RemoveIsReadyFunc, applied to the future readiness handlers.
            BrokerWorker bdata = brokerList[brokerType];
            bdata.GetBroker().FutureIsReadyChangedFunctions -= func;
        }
        #endregion

        /// <summary>
        /// Raised once for each result a worker reports, because AddBroker subscribes
        /// bdata_CommandResultDg to every worker. Handlers can be called from the worker threads
        /// and, for future commands run as tasks, from thread-pool threads.
        /// </summary>
        public event CommandResultDelegete CommandResultDg;

        #region 管理下ブローカ操作
        /// <summary>
        /// Creates the broker implementation for the type, wraps it in a worker with threading
        /// settings, wires tracing and the debug-HTML predicate, and registers it. The returned
        /// broker is the same object the worker holds, so callers can subscribe to it directly. The
        /// worker starts in the Stop state, and nothing runs until Run.
        /// </summary>
        public Broker AddBroker(BrokerTypeArgument brokerType, Func<Broker.AccountSetting> acSet)
        {
            // Checked before anything is built, so a duplicate call leaves the existing worker
            // untouched.
            if (brokerList.ContainsKey(brokerType)) throw new ArgumentException("重複登録です。");

            Broker b = null;
            // The worker is created before the broker exists and receives it through SetBroker
            // once the listeners are attached.
            BrokerWorker bdata = new BrokerWorker(b);

            // Every worker result is passed on through the manager's own event.
            bdata.CommandResultDg += bdata_CommandResultDg;
            bdata.BrokerType = brokerType;

            // Each branch chooses the implementation class and two worker settings. Two of the six
            // types get FutureThreadType Multi, so Run gives them a separate future thread; the
            // other four run future commands on the main queue. Three types get
            // RefferenceThreadWaitMode On and three Off.
            if (brokerType == BrokerTypeArgument.SBI)
            {
                b = new SBI(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Multi;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.On;
            }
            else if (brokerType == BrokerTypeArgument.GMOクリック)
            {
                b = new GMOClick(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Single;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.On;
            }
            else if (brokerType == BrokerTypeArgument.三菱UFJeスマート)
            {
                b = new Quanolor.Quanolor(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Single;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.On;
            }
            else if (brokerType == BrokerTypeArgument.楽天)
            {
                b = new Rakuten(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Single;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.Off;
            }
            else if (brokerType == BrokerTypeArgument.松井)
            {
                b = new Matsui.Matsui(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Single;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.Off;
            }
            else if (brokerType == BrokerTypeArgument.岡三オンライン)
            {
                b = new Okasan(acSet);
                bdata.FutureThreadType = BrokerWorker.FutureThreadTypeArgument.Multi;
                bdata.RefferenceThreadWaitMode = BrokerWorker.RefferenceThreadWaitModeArgument.Off;
            }

            if (b != null)
            {
                // Every listener registered so far is attached to the broker's, the worker's and
                // the engine's trace sources, and to the future engine's source as well.
                foreach (TraceListener l in traceListeners)
                {
                    b.TraceSource.Listeners.Add(l);
                    bdata.traceSource.Listeners.Add(l);
                    b.engine.TraceSource.Listeners.Add(l);
                    // engineFuture can be null, so its source is only touched when one exists.
                    if(b.engineFuture != null)
                    {
                        b.engineFuture.TraceSource.Listeners.Add(l);
                    }
                }
            }

            // The broker type is stamped onto the broker and the debug-HTML predicate handed to
            // its engine before the worker becomes visible in brokerList.
            bdata.SetBroker(b);
            bdata.GetBroker().BrokerType = brokerType;
            bdata.GetBroker().engine.OutputHtmlFlgFunc = OutputDebugHtmlFlgFunc;
            // Registration comes last, so GetBrokerWorker, Run and the broadcast methods only see
            // a broker once it is fully wired.
            brokerList.Add(brokerType, bdata);
            return b;
        }

        /// <summary>
        /// Forwards the worker's result unchanged; when nobody subscribes to the manager event the
        /// result is dropped.
        /// </summary>
        void bdata_CommandResultDg(BrokerTypeArgument brokerType, Command command, CommandResult result)
        {
            if (CommandResultDg != null) CommandResultDg(brokerType, command, result);
        }

        /// <summary>
        /// Rejects a listener already in the list, then attaches it to the manager's source and to
        /// the four trace sources of every existing broker. Storing it in traceListeners lets
        /// AddBroker attach it to later brokers too, so calling this before or after AddBroker
        /// gives the same coverage.
        /// </summary>
        public void AddTraceListener(TraceListener listener)
        {
            if (traceListeners.Contains(listener)) throw new ArgumentException("既に同じリスナーが登録されています。");
            traceListeners.Add(listener);

            traceSource.Listeners.Add(listener);
            foreach (BrokerWorker bdata in brokerList.Values)
            {
                bdata.GetBroker().TraceSource.Listeners.Add(listener);
                bdata.traceSource.Listeners.Add(listener);
                bdata.GetBroker().engine.TraceSource.Listeners.Add(listener);
                if (bdata.GetBroker().engineFuture != null)
                {
                    bdata.GetBroker().engineFuture.TraceSource.Listeners.Add(listener);
                }
            }
        }

        /// <summary>
        /// Private counterpart of AddTraceListener: throws when the listener was never added,
        /// otherwise forgets it for future brokers and detaches it from the manager's source and
        /// from each broker's and worker's source.
        /// </summary>
        void RemoveTraceListener(TraceListener listener)
        {
            if (!traceListeners.Contains(listener)) throw new ArgumentException("リスナーが登録されていません。");
            traceListeners.Remove(listener);

            traceSource.Listeners.Remove(listener);
            foreach (BrokerWorker bdata in brokerList.Values)
            {
                bdata.GetBroker().TraceSource.Listeners.Remove(listener);
                bdata.traceSource.Listeners.Remove(listener);
            }
        }
        #endregion

        /// <summary>
        /// Throws KeyNotFoundException for a type that was never added.
        /// </summary>
        public BrokerWorker GetBrokerWorker(BrokerTypeArgument brokerType)
        {
            return brokerList[brokerType];
        }

        /// <summary>
        /// Returns the live dictionary, so additions or removals made through it bypass AddBroker's
        /// duplicate check and wiring.
        /// </summary>
        public Dictionary<BrokerTypeArgument, BrokerWorker> Brokers()
        {
            return brokerList;
        }

        /// <summary>
        /// Builds a bare broker with the parameterless constructor: no account setting, no worker
        /// and no trace listeners. A type with no branch, such as なし, gets the plain Broker
        /// instance created first.
        /// </summary>
        public static Broker GetBrokerFromBrokerTypeArgument(BrokerTypeArgument type)
        {
            Broker broker = new Broker();
            if (type == BrokerTypeArgument.SBI)
            {
                return new SBI();
            }
            else if (type == BrokerTypeArgument.GMOクリック)
            {
                return new GMOClick();
            }
            else if (type == BrokerTypeArgument.三菱UFJeスマート)
            {
                return new Quanolor.Quanolor();
            }
            else if (type == BrokerTypeArgument.楽天)
            {
                return new Rakuten();
            }
            else if (type == BrokerTypeArgument.松井)
            {
                return new Matsui.Matsui();
            }
            else if (type == BrokerTypeArgument.岡三オンライン)
            {
                return new Okasan();
            }
            return broker;
        }

        #region コマンドを実行するスレッド

        /// <summary>
        /// Threadを動かす
        /// </summary>
        public void Run()
        {
            // Only workers in the Stop state get threads, so calling Run twice does not start
            // duplicates, and a broker added after Run needs another Run call before its queue is
            // drained.
            foreach (BrokerWorker bdata in brokerList.Values)
            {
                if (bdata.ThreadStatus == BrokerWorker.ThreadStatusTypeArgument.Stop)
                {
                    // A new Thread object replaces any earlier one. An old thread still in its
                    // loop sees BrokerThread no longer equal to itself at its next check, so after
                    // Stop and a quick Run it finishes at most the command it is running and then
                    // leaves.
                    bdata.BrokerThread = new Thread(bdata.Polling);
                    bdata.ThreadStatus = BrokerWorker.ThreadStatusTypeArgument.Running;

                    object o = new object();
                    o = bdata.FutureThreadType;
                    bdata.BrokerThread.Start(o);

                    // Only Multi workers get the second thread; Single workers queue future
                    // commands on the main queue instead, as BrokerWorker.AddCommand routes them.
                    if (bdata.FutureThreadType == BrokerWorker.FutureThreadTypeArgument.Multi)
                    {
                        bdata.BrokerThreadFuture = new Thread(bdata.PollingFuture);
                        bdata.ThreadStatusFuture = BrokerWorker.ThreadStatusTypeArgument.Running;
                        bdata.BrokerThreadFuture.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Neither thread is joined. Each notices the Stop status at its outer loop check, which
        /// comes within about one second because of the 1000 ms wait. Clearing the queues ends any
        /// inner drain loop after the command already running, and cached look-ahead commands are
        /// kept.
        /// </summary>
        public void Stop(BrokerWorker b)
        {
            b.ThreadStatus = BrokerWorker.ThreadStatusTypeArgument.Stop;
            b.ClearCommand();
            if (b.FutureThreadType == BrokerWorker.FutureThreadTypeArgument.Multi)
            {
                b.ThreadStatusFuture = BrokerWorker.ThreadStatusTypeArgument.Stop;
            }
        }

        /// <summary>
        /// Threadを止める
        /// </summary>
        public void Stop()
        {
            foreach (BrokerWorker b in brokerList.Values)
            {
                Stop(b);
            }
        }

        /// <summary>
        /// Raised only by the single-broker AddCommand, immediately before a command is queued;
        /// commands filtered out by readiness or behaviour settings never trigger it, and the
        /// broadcast overload never raises it.
        /// </summary>
        public event Action<BrokerTypeArgument, Command> BeforeAddCommand;

        /// <summary>
        /// 個別ブローカの対するコマンドを実行する
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public void AddCommand(BrokerTypeArgument brokerType, Command command, bool isReady = true)
        {
            // Unregistered broker types and types missing from the behaviour table return
            // silently, so the caller gets no sign that the command was dropped.
            if (!brokerList.ContainsKey(brokerType)) return;

            if (!Behaviors.ContainsKey(brokerType)) return;

            BrokerWorker bw = brokerList[brokerType];

            // The readiness gate: with isReady false every command passes; otherwise a stock
            // command needs the broker's IsReady and a command with IsFuture set needs
            // FutureIsReady. For example, a CommandFutureSummary for a broker whose IsReady is
            // true but FutureIsReady false is dropped.
            if (!isReady || (isReady && !command.IsFuture && bw.GetBroker().IsReady) || (isReady && command.IsFuture && bw.GetBroker().FutureIsReady))
            {
                // Enabled-order refreshes are skipped when the broker's behaviour says it gets
                // orders in real time. CommandGetFutureEnableOrders derives from CommandFuture
                // rather than from this class, so this type test does not catch it.
                if (command is CommandGetEnableOrders)
                {
                    if (!Behaviors[brokerType].GetOrderByRealTime)
                    {
                        BeforeAddCommand?.Invoke(brokerType, command);
                        bw.AddCommand(command);
                    }
                }
                else if (command is CommandGenbutuPortfolio || command is CommandMarginPortfolio || command is CommandFuturePortfolio)
                {
                    // All three portfolio kinds, the future one included, are skipped when the
                    // broker's behaviour says it gets portfolios in real time.
                    if (!Behaviors[brokerType].GetPortfolioByRealTime)
                    {
                        BeforeAddCommand?.Invoke(brokerType, command);
                        bw.AddCommand(command);
                    }
                }
                else
                {
                    // Every other command type is queued without behaviour filtering.
                    BeforeAddCommand?.Invoke(brokerType, command);
                    bw.AddCommand(command);
                }
            }
        }

        /// <summary>
        /// 管理下ブローカ全てに対してのコマンドを実行する
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool AddCommand(Command command, bool isReady = true)
        {
            // Applies the same readiness gate to each broker, but no behaviour filtering and no
            // BeforeAddCommand. Each worker gets its own Clone, a shallow copy, so fields such as
            // Order, Position or args still point at the same objects across brokers. The method
            // returns true even when nothing was queued.
            foreach (BrokerWorker bw in brokerList.Values)
            {
                if (!isReady || (isReady && !command.IsFuture && bw.GetBroker().IsReady) || (isReady && command.IsFuture && bw.GetBroker().FutureIsReady))
                {
                    bw.AddCommand(command.Clone());
                }
            }
            return true;
        }

        /// <summary>
        /// 同期実行でコマンドを実行して返り値を取得する
        /// </summary>
        /// <param name="brokerType"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public CommandResult ExecCommand(BrokerTypeArgument brokerType, Command command, bool isReady = true)
        {
            // When the readiness gate blocks the command, this result with Result false is
            // returned and nothing runs.
            CommandResult result = new CommandResult();
            result.Result = false;
            // Throws KeyNotFoundException for an unregistered type.
            BrokerWorker bdata = brokerList[brokerType];
            if (!isReady || (isReady && !command.IsFuture && bdata.GetBroker().IsReady) || (isReady && command.IsFuture && bdata.GetBroker().FutureIsReady))
            {
                // Runs on the caller's thread, outside the queue and its priority order, and does
                // not raise CommandResultDg; the look-ahead cache is not consulted either.
                result = bdata.ExecCommand(command);
            }
            return result;
        }

        /// <summary>
        /// ブローカワーカー
        /// </summary>
        public class BrokerWorker
        {
            /// <summary>
            /// Flags read by the polling loops and by AddCommand; Run sets Running and Stop sets
            /// Stop.
            /// </summary>
            public enum ThreadStatusTypeArgument
            {
                Stop,
                Running,
            }
            public enum SessionTypeArgument
            {
                Single,
                Multi,
            }
            /// <summary>
            /// Multi gives future commands their own queue and thread; Single sends them through
            /// the main queue.
            /// </summary>
            public enum FutureThreadTypeArgument
            {
                Single,
                Multi,
            }
            public enum RefferenceThreadWaitModeArgument
            {
                Off,
                On,
            }
            /// <summary>
            /// The broker that every Exec call receives; set after construction through SetBroker.
            /// </summary>
            private Broker broker;
            public TraceSource traceSource;

            public ThreadStatusTypeArgument ThreadStatus { get; set; }
            public ThreadStatusTypeArgument ThreadStatusFuture { get; set; }
            public FutureThreadTypeArgument FutureThreadType { get; set; }
            public BrokerTypeArgument BrokerType { get; set; }
            public Thread BrokerThread { get; set; }
            public Thread BrokerThreadFuture { get; set; }
            public RefferenceThreadWaitModeArgument RefferenceThreadWaitMode { get; set; }
            /// <summary>
            /// Signalled by AddCommand and PushCommandResults to wake Polling before its one-second
            /// timeout.
            /// </summary>
            private AutoResetEvent autoEvent = new AutoResetEvent(false);
            /// <summary>
            /// Guards commands; Polling keeps it held while it checks for emptiness and picks the
            /// next command. A Mutex can be re-entered by the thread that owns it.
            /// </summary>
            private Mutex commandsMutex = new Mutex();
            private List<Command> commands = new List<Command>();
            /// <summary>
            /// Future-queue counterparts, drained only by PollingFuture on Multi workers.
            /// </summary>
            private AutoResetEvent autoEventFuture = new AutoResetEvent(false);
            private Mutex commandsMutexFuture = new Mutex();
            private List<Command> commandsFuture = new List<Command>();
            /// <summary>
            /// Guards the first-in, first-out list of results behind PushCommandResults and
            /// PopCommandResults.
            /// </summary>
            private Mutex commandResultsMutex = new Mutex();
            private List<CommandResult> commandResults = new List<CommandResult>();
            /// <summary>
            /// Cached look-ahead commands keyed by LookAheadGuid: a PreProcess command is stored
            /// after its pre step and removed when its PostProcess or Cancel partner arrives.
            /// Dictionary.Add rejects a duplicate key, so each pending look-ahead needs its own
            /// Guid.
            /// </summary>
            private Mutex commandsCacheMutex = new Mutex();
            private Dictionary<Guid, Command> commandsCache = new Dictionary<Guid, Command>();
            /// <summary>
            /// Same cache for the future commands run by PollingFuture.
            /// </summary>
            private Mutex commandsCacheMutexFuture = new Mutex();
            private Dictionary<Guid, Command> commandsCacheFuture = new Dictionary<Guid, Command>();

            /// <summary>
            /// Same signature as the manager-level CommandResultDelegete but a distinct nested
            /// type; AddBroker subscribes a method group, so the two types never need converting.
            /// </summary>
            public delegate void CommandResultDelegete(BrokerTypeArgument brokerType, Command command, CommandResult result);
            public event CommandResultDelegete CommandResultDg;

            /// <summary>
            /// A new worker starts Stopped with wait mode Off; AddBroker then sets the mode, and
            /// Run starts the threads.
            /// </summary>
            public BrokerWorker(Broker broker)
            {
                this.broker = broker;
                ThreadStatus = ThreadStatusTypeArgument.Stop;
                RefferenceThreadWaitMode = RefferenceThreadWaitModeArgument.Off;
                traceSource = new TraceSource(GetType().ToString());
                traceSource.Switch.Level = SourceLevels.All;
            }

            public Broker GetBroker()
            {
                return broker;
            }

            public void SetBroker(Broker broker)
            {
                this.broker = broker;
            }

            /// <summary>
            /// Takes the oldest result, or returns null when the list is empty.
            /// </summary>
            public CommandResult PopCommandResults()
            {
                CommandResult result = null;
                commandResultsMutex.WaitOne();
                if (commandResults.Count() != 0)
                {
                    //先頭取得
                    result = commandResults[0];
                    //コマンドごと削除
                    commandResults.Remove(result);
                }
                commandResultsMutex.ReleaseMutex();
                return result;
            }

            /// <summary>
            /// Appends under the lock and then signals autoEvent, which wakes the Polling loop
            /// early even though that loop only drains commands.
            /// </summary>
            public void PushCommandResults(CommandResult result)
            {
                commandResultsMutex.WaitOne();
                commandResults.Add(result);
                commandResultsMutex.ReleaseMutex();
                autoEvent.Set();
            }

            /// <summary>
            /// Pollingループ
            /// </summary>
            public void Polling(object obj)
            {
                // The loop keeps going only while the status is Running and this thread is still
                // the one stored in BrokerThread, so either Stop or a later Run that replaces the
                // thread ends it.
                while (ThreadStatus == ThreadStatusTypeArgument.Running && BrokerThread == Thread.CurrentThread)
                {
                    // Waits until AddCommand signals or 1000 ms pass; the timeout is what makes
                    // the stop conditions get re-checked at least once per second.
                    autoEvent.WaitOne(1000);

                    // Drains the queue. Each pass takes the lock and either leaves with it still
                    // held when there is nothing to do, to be released after the loop, or removes
                    // one command, releases the lock and runs that command outside it so
                    // AddCommand is not blocked during Exec.
                    while (true)
                    {
                        commandsMutex.WaitOne();
                        if (commands.Count == 0 || BrokerThread != Thread.CurrentThread)
                        {
                            break;
                        }
                        // Sorting before every pick makes the lowest CommandPriority value run
                        // first: with Normal (400), Login (0) and SendOrder (100) queued, the
                        // login runs, then the order, then the normal command. List.Sort is not
                        // stable, so commands of equal priority are not guaranteed to leave in
                        // arrival order.
                        commands.Sort(Command.Compare);
                        Command command = commands[0];

                        commands.Remove(command);
                        commandsMutex.ReleaseMutex();

                        // A post-step command is swapped for the cached PreProcess instance with
                        // the same Guid, which carries the LookAheadCache the post step needs.
                        // When no cached entry exists the command is logged and dropped without
                        // raising a result.
                        if (command.LookAhead == Command.LookAheadState.PostProcess)
                        {
                            commandsCacheMutex.WaitOne();
                            if (!commandsCache.ContainsKey(command.LookAheadGuid))
                            {
                                traceSource.TraceData(TraceEventType.Information, 0, "先読みデータが見つかりません");
                                commandsCacheMutex.ReleaseMutex();
                                continue;
                            }
                            command = commandsCache[command.LookAheadGuid];
                            commandsCache.Remove(command.LookAheadGuid);
                            commandsCacheMutex.ReleaseMutex();
                            // The cached instance still has LookAhead PreProcess, so running it
                            // again repeats only the pre step. If that second try fails, its
                            // result is reported and the post step is skipped; if it succeeds, the
                            // state is switched to PostProcess and the Exec further down runs the
                            // post step.
                            if (!command.Result.Result)
                            {
                                CommandResult failRes = command.Exec(broker);
                                if (!failRes.Result)
                                {
                                    CommandResultDg(BrokerType, command, failRes);
                                    continue;
                                }
                            }
                            command.LookAhead = Command.LookAheadState.PostProcess;
                        }
                        else if (command.LookAhead == Command.LookAheadState.Cancel)
                        {
                            // Cancel discards the cached pre step without running anything and
                            // raises no result; an unknown Guid is only logged.
                            commandsCacheMutex.WaitOne();
                            if (!commandsCache.ContainsKey(command.LookAheadGuid))
                            {
                                traceSource.TraceData(TraceEventType.Information, 0, "先読みデータが見つかりません");
                                commandsCacheMutex.ReleaseMutex();
                                continue;
                            }
                            traceSource.TraceData(TraceEventType.Critical, 0, "先読みデータ削除");
                            commandsCache.Remove(command.LookAheadGuid);
                            commandsCacheMutex.ReleaseMutex();
                            continue;
                        }

                        // For a PostProcess command this Exec runs only the post step, using the
                        // cache from the pre step. Success refreshes the broker's LastAccess time,
                        // and failure leaves it unchanged.
                        CommandResult result = command.Exec(broker);
                        if (result.Result)
                        {
                            broker.LastAccess = DateTime.Now;
                        }

                        // A completed pre step is cached instead of reported, so subscribers see
                        // nothing until the matching PostProcess command finishes.
                        if (command.LookAhead == Command.LookAheadState.PreProcess)
                        {
                            commandsCacheMutex.WaitOne();
                            commandsCache.Add(command.LookAheadGuid, command);
                            commandsCacheMutex.ReleaseMutex();
                        }
                        else
                        {
                            // Logging and reporting happen only when something subscribes. An
                            // empty ToString, the base default, skips logging; text containing
                            // "[debug]" is written at Critical level; anything else is written as
                            // information with the broker's display name in brackets in front,
                            // such as "[name]注文取消 ..." for a cancel.
                            if (CommandResultDg != null)
                            {
                                String commandMsg = command.ToString();
                                if(commandMsg != "")
                                {
                                    if (commandMsg.Contains("[debug]"))
                                    {
                                        traceSource.TraceData(TraceEventType.Critical, 0, commandMsg);
                                    }
                                    else
                                    {
                                        string brokerName = GetBrokerName(GetBroker().GetType());
                                        traceSource.TraceInformation("[" + brokerName + "]" + commandMsg);
                                    }
                                }

                                CommandResultDg(BrokerType, command, result);
                            }
                        }
                    }
                    // Releases the lock kept by the break above; every exit from the drain loop
                    // passes through here.
                    commandsMutex.ReleaseMutex();
                }

                // Logged once as the thread leaves its loop.
                traceSource.TraceData(TraceEventType.Critical, 0, "stopped thread.");
            }

            public void PollingFuture()
            {
                // Runs only on Multi workers, with the same stop conditions, one-second wake-up
                // and lock handling as Polling, but over the future queue and future cache.
                while (ThreadStatusFuture == ThreadStatusTypeArgument.Running && BrokerThreadFuture == Thread.CurrentThread)
                {
                    autoEventFuture.WaitOne(1000);

                    while (true)
                    {
                        commandsMutexFuture.WaitOne();
                        if (commandsFuture.Count == 0 || BrokerThreadFuture != Thread.CurrentThread) break;
                        commandsFuture.Sort(Command.Compare);
                        Command command = commandsFuture[0];
                        commandsFuture.Remove(command);
                        commandsMutexFuture.ReleaseMutex();

                        // Unlike Polling, the cached instance is switched to PostProcess before
                        // the success check, and a failed pre step is reported with its stored
                        // result and not retried.
                        if (command.LookAhead == Command.LookAheadState.PostProcess)
                        {
                            commandsCacheMutexFuture.WaitOne();
                            if (!commandsCacheFuture.ContainsKey(command.LookAheadGuid))
                            {
                                traceSource.TraceData(TraceEventType.Information, 0, "先読みデータが見つかりません");
                                commandsCacheMutexFuture.ReleaseMutex();
                                continue;
                            }
                            command = commandsCacheFuture[command.LookAheadGuid];
                            command.LookAhead = Command.LookAheadState.PostProcess;
                            commandsCacheFuture.Remove(command.LookAheadGuid);
                            commandsCacheMutexFuture.ReleaseMutex();

                            if (!command.Result.Result)
                            {
                                CommandResultDg(BrokerType, command, command.Result);
                                continue;
                            }
                        }
                        else if(command.LookAhead == Command.LookAheadState.Cancel)
                        {
                            // As in Polling, Cancel drops the cached entry and reports nothing.
                            commandsCacheMutexFuture.WaitOne();
                            if (!commandsCacheFuture.ContainsKey(command.LookAheadGuid))
                            {
                                traceSource.TraceData(TraceEventType.Information, 0, "先読みデータが見つかりません");
                                commandsCacheMutexFuture.ReleaseMutex();
                                continue;
                            }
                            traceSource.TraceData(TraceEventType.Critical, 0, "先読みデータ削除");
                            commandsCacheFuture.Remove(command.LookAheadGuid);
                            commandsCacheMutexFuture.ReleaseMutex();
                            continue;
                        }

                        // The command runs on a thread-pool task. Because command is declared
                        // inside the loop body, each task captures its own instance. Results from
                        // these tasks reach CommandResultDg on pool threads, not on this thread.
                        Task t = Task.Run(() =>
                        {
                            CommandResult result = command.Exec(broker);
                            if (result.Result)
                            {
                                broker.LastAccess = DateTime.Now;
                            }
                            if (command.LookAhead == Command.LookAheadState.PreProcess)
                            {
                                commandsCacheMutexFuture.WaitOne();
                                commandsCacheFuture.Add(command.LookAheadGuid, command);
                                commandsCacheMutexFuture.ReleaseMutex();
                                return;
                            }

                            if (CommandResultDg != null)
                            {
                                String commandMsg = command.ToString();
                                if (commandMsg != "")
                                {
                                    if (commandMsg.Contains("[debug]"))
                                    {
                                        traceSource.TraceData(TraceEventType.Critical, 0, commandMsg);
                                    }
                                    else
                                    {
                                        string brokerName = GetBrokerName(GetBroker().GetType());
                                        traceSource.TraceInformation("[" + brokerName + "]" + commandMsg);
                                    }
                                }
                                CommandResultDg(BrokerType, command, result);
                            }
                            return;
                        });
                        // Ordinary commands are waited for, so the future queue still runs them
                        // one at a time. Commands with IsIndependenceThread set, such as the two
                        // RequireNotify commands, keep running in the background while later
                        // commands start, so several can overlap.
                        if (!command.IsIndependenceThread)
                        {
                            t.Wait();
                        }
                    }
                    // Releases the lock held by the break in the drain loop.
                    commandsMutexFuture.ReleaseMutex();
                }
                traceSource.TraceData(TraceEventType.Critical, 0, "stopped future thread.");
            }

            #region コマンドをキューに詰める

            /// <summary>
            /// Commandをキューに詰める
            /// </summary>
            /// <param name="command"></param>
            public void AddCommand(Command command)
            {

                // Commands for a stopped thread are dropped silently. On Single workers only the
                // main status matters; on Multi workers a future command checks the future thread
                // and any other command checks the main thread.
                if (FutureThreadType == FutureThreadTypeArgument.Single)
                {
                    if (ThreadStatus == ThreadStatusTypeArgument.Stop) return;
                }
                else
                {
                    if (command.IsFuture)
                    {
                        if (ThreadStatusFuture == ThreadStatusTypeArgument.Stop)
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (ThreadStatus == ThreadStatusTypeArgument.Stop)
                        {
                            return;
                        }
                    }
                }

                Type commandClass = command.GetType();

                // Defaults to the main queue; a future command is moved to the future queue only
                // on Multi workers, so on Single workers it is sorted together with stock
                // commands.
                Mutex mTex = commandsMutex;
                List<Command> cms = commands;
                AutoResetEvent ar = autoEvent;

                if (command.IsFuture && FutureThreadType == FutureThreadTypeArgument.Multi)
                {
                    mTex = commandsMutexFuture;
                    cms = commandsFuture;
                    ar = autoEventFuture;
                }

                mTex.WaitOne();

                // For a singleton command, the first queued command of the same runtime type is
                // removed before the new one is appended, so two queued CommandSummary requests
                // leave only the newer one. The match uses GetType(), so a subclass instance and a
                // base-class instance never displace each other.
                if (command.IsSingleton)
                {
                    foreach(Command mcommand in cms)
                    {
                        if(mcommand.GetType() == commandClass)
                        {
                            cms.Remove(mcommand);
                            // The break is required: the list has just been changed, and letting
                            // the foreach move on would throw InvalidOperationException.
                            break;
                        }
                    }
                }

                cms.Add(command);
                mTex.ReleaseMutex();

                //オートリセットイベント変数のシグナル状態をセットし、シグナル状態にする
                ar.Set();
            }

            /// <summary>
            /// コマンドキューを無効にする
            /// </summary>
            public void ClearCommand()
            {
                // Empties both queues, each under its own lock; the look-ahead caches and the
                // result list are left as they are.
                commandsMutex.WaitOne();
                commands.Clear();
                commandsMutex.ReleaseMutex();

                commandsMutexFuture.WaitOne();
                commandsFuture.Clear();
                commandsMutexFuture.ReleaseMutex();
            }
            #endregion

            /// <summary>
            /// コマンドを実行して返り値を取得する
            /// </summary>
            public CommandResult ExecCommand(Command cmd)
            {
                // Runs on the caller's thread with no LookAhead routing, so a PreProcess command
                // here performs only its pre step and is not cached. The result is logged like a
                // queued one but not raised through CommandResultDg.
                CommandResult result = cmd.Exec(broker);
                if (result.Result)
                {
                    broker.LastAccess = DateTime.Now;
                }

                string commandMsg = cmd.ToString();
                if (commandMsg != "")
                {
                    if (commandMsg.Contains("[debug]"))
                    {
                        traceSource.TraceData(TraceEventType.Critical, 0, commandMsg);
                    }
                    else
                    {
                        string brokerName = GetBrokerName(GetBroker().GetType());
                        traceSource.TraceInformation("[" + brokerName + "]" + commandMsg);
                    }
                }
                return result;
            }
        }

        #endregion

        #region Commands, CommandResult

        /// <summary>
        /// Base unit of work. Subclasses set queue behaviour in their constructors (Priority,
        /// IsSingleton, IsFuture, IsIndependenceThread) and override Exec to call one Broker
        /// method; most catch the broker's exception into ResultException instead of letting it
        /// escape.
        /// </summary>
        public class Command
        {
            /// <summary>
            /// Lower values run earlier: Login (0), then FutureLogin (1), orders being sent (100),
            /// order lists (200), broker-specific work (250), portfolios (300) and everything else
            /// (400).
            /// </summary>
            public enum CommandPriority
            {
                Login = 0,
                FutureLogin = 1,
                SendOrder = 100,
                Order = 200,
                BrokerSpecific = 250,
                Portfolio = 300,
                Normal = 400,
            }

            /// <summary>
            /// None runs a split command's pre and post steps in one Exec; PreProcess runs only the
            /// pre step and is cached by the worker; PostProcess runs the post step on the cached
            /// instance; Cancel drops the cache entry.
            /// </summary>
            public enum LookAheadState
            {
                None,
                PreProcess,
                PostProcess,
                Cancel,
            }

            /// <summary>
            /// true:同じタイプのコマンドがキューにあればキュー内のコマンドを消す
            /// </summary>
            public bool IsSingleton;

            /// <summary>
            /// Set by the CommandFuture constructor; it selects FutureIsReady in the readiness
            /// gates and the future queue on Multi workers.
            /// </summary>
            public bool IsFuture;


            /// <summary>
            /// Only CommandCloseOrder's ToString prints it, and CommandActualOrder inherits that
            /// value through its base constructor.
            /// </summary>
            public string DisplayName = "";

            public LookAheadState LookAhead;
            /// <summary>
            /// 先読みキャッシュから後処理で取出しに使う
            /// </summary>
            public Guid LookAheadGuid;
            /// <summary>
            /// 先読みのキャッシュ
            /// </summary>
            public string LookAheadCache = "";

            /// <summary>
            /// Most Exec overrides store their result object here before calling the broker; the
            /// polling loops read it from a cached PreProcess instance to learn whether the pre
            /// step succeeded.
            /// </summary>
            public CommandResult Result;
            public Action<CommandResult> ResultSuccessFunc;
            public Action<CommandResult> ResultFailedFunc;

            /// <summary>
            /// true:キャンセルされないスレッド
            /// </summary>
            public bool IsIndependenceThread;


            /// <summary>
            /// Every command starts at Normal priority unless its own constructor changes it.
            /// </summary>
            public Command()
            {
                Priority = CommandPriority.Normal;
            }

            public CommandPriority Priority { get; set; }

            /// <summary>
            /// コマンドを比較
            /// </summary>
            /// <param name="a"></param>
            /// <param name="b"></param>
            /// <returns></returns>
            public static int Compare(Command a, Command b)
            {
                // Uses the sign of the priority difference; the enum values are small, so the
                // subtraction cannot overflow. Portfolio (300) against Order (200) gives 100, so
                // the portfolio sorts after the order.
                if ((int)a.Priority - (int)b.Priority > 0) return 1;
                if ((int)a.Priority - (int)b.Priority < 0) return -1;

                return 0;
            }

            /// <summary>
            /// The base implementation does nothing and returns a result whose Result is false.
            /// </summary>
            public virtual CommandResult Exec(Broker broker)
            {
                return new CommandResult();
            }

            /// <summary>
            /// An empty string tells the workers not to log this command.
            /// </summary>
            public override string ToString()
            {
                return "";
            }

            /// <summary>
            /// MemberwiseClone copies fields only, so referenced objects such as Order, Position,
            /// args and Result are shared with the original.
            /// </summary>
            public Command Clone()
            {
                return (Command)MemberwiseClone();
            }
        }

        /// <summary>
        /// Result defaults to false and ResultString to empty; ResultException is filled when the
        /// broker call threw.
        /// </summary>
        public class CommandResult
        {
            public bool Result { get; set; }
            public Exception ResultException { get; set; }
            public string ResultString { get; set; } = "";
        }
        #endregion

        #region 通常の処理

        /// <summary>
        /// Singleton with the lowest priority value (0), so a queued login runs before anything
        /// else and a newer login replaces an older queued one.
        /// </summary>
        public class CommandLogin : Command
        {
            public Broker.LoginArguments args = new Broker.LoginArguments();

            public CommandLogin()
            {
                IsSingleton = true;
                Priority = CommandPriority.Login;
            }

            /// <summary>
            /// The broker's PreLogin hook is called only when args.PreLogined is false and the hook
            /// exists. If it returns false, Details becomes PreLoginQuit, Result stays false and
            /// Login is not called. Otherwise Login's return value sets Result with Details OK, so
            /// a login that returns false without throwing reports OK with Result false; an
            /// exception gives NG and is stored.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResultLogin cr = new CommandResultLogin();
                Result = cr;
                bool preLoginFunctionResult = true;
                if (!args.PreLogined && broker.PreLogin != null)
                {
                    preLoginFunctionResult = broker.PreLogin();
                    if (!preLoginFunctionResult)
                    {
                        cr.Details = CommandResultLogin.CommandResultDetailsLogin.PreLoginQuit;
                    }
                }

                if (preLoginFunctionResult)
                {
                    try
                    {
                        bool bLogined = broker.Login(args);
                        cr.Result = bLogined;
                        cr.Details = CommandResultLogin.CommandResultDetailsLogin.OK;
                    }
                    catch (Exception ex)
                    {
                        cr.Result = false;
                        cr.Details = CommandResultLogin.CommandResultDetailsLogin.NG;
                        cr.ResultException = ex;
                    }
                }

                return cr;
            }
        }

        /// <summary>
        /// Details tells a finished attempt (OK), a thrown exception (NG) and a stop by the
        /// pre-login hook (PreLoginQuit) apart.
        /// </summary>
        public class CommandResultLogin : CommandResult
        {
            public enum CommandResultDetailsLogin
            {
                OK,
                NG,
                PreLoginQuit,
            };
            public CommandResultDetailsLogin Details { get; set; }
        }

        /// <summary>
        /// Singleton at Normal priority; a broker exception becomes Result false with the exception
        /// stored.
        /// </summary>
        public class CommandLogout : Command
        {
            public CommandLogout()
            {
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultLogout cr = new CommandResultLogout();
                Result = cr;
                try
                {
                    cr.Result = broker.Logout();
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultLogout : CommandResult
        {

        }

        /// <summary>
        /// Sends a second-factor answer. Auth2FaParam must be set to the parameter subclass the
        /// target broker expects, because its default is the empty base class.
        /// </summary>
        public class CommandAuth2FA : Command
        {
            public class AbstructAuth2FAParam
            {

                public AbstructAuth2FAParam()
                {

                }
            }

            /// <summary>
            /// Each subclass carries the fields for one broker's second-factor step as plain data,
            /// with no checks.
            /// </summary>
            public class Auth2FAParamSBI : AbstructAuth2FAParam
            {
                public string AuthCode;
                public string CookieJson;
                public string HostName;
                public string UserAgent;

                public Auth2FAParamSBI()
                {

                }
            }

            public class Auth2FAParamRakuten : AbstructAuth2FAParam
            {
                /// <summary>
                /// Fixed at four slots by the initializer.
                /// </summary>
                public int[] SelectedImage = new int[4];

                public Auth2FAParamRakuten()
                {

                }
            }

            public class Auth2FAParamOkasan : AbstructAuth2FAParam
            {
                public string AuthCode;

                public Auth2FAParamOkasan()
                {

                }
            }

            public class Auth2FAParamMatsui : AbstructAuth2FAParam
            {
                public string AuthCode;

                public Auth2FAParamMatsui()
                {

                }
            }

            public class Auth2FAParamGMO : AbstructAuth2FAParam
            {
                public string DeviceId;
                public string CookieJson;
                public string UserAgent;

                public Auth2FAParamGMO()
                {

                }
            }

            public AbstructAuth2FAParam Auth2FaParam = new AbstructAuth2FAParam();

            public CommandAuth2FA()
            {
                IsSingleton = true;
            }

            /// <summary>
            /// Result is the broker's boolean answer; an exception is caught and stored instead.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResultAuth2FA cr = new CommandResultAuth2FA();
                Result = cr;
                try
                {
                    cr.Result = broker.Auth2FA(Auth2FaParam);
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultAuth2FA : CommandResult
        {

        }

        /// <summary>
        /// It has no constructor, so it runs at Normal priority and is not a singleton.
        /// </summary>
        public class CommandAdditionalAuth : Command
        {
            public string ReqBody { get; set; }
            public string AuthCode { get; set; }
            public CommandResult SourceCommandResult { get; set; }
            /// <summary>
            /// The returned result is whatever AdditionalAuth produces; the result created first is
            /// returned, marked failed, only when the call throws.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResult cr = new CommandResultAdditionalAuth();
                Result = cr;
                try
                {
                    cr = broker.AdditionalAuth(ReqBody, AuthCode, SourceCommandResult);
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultAdditionalAuth : CommandResult
        {
        }

        public class CommandAdditionalOrderAuth : Command
        {
            public string ReqBody { get; set; }
            public CommandResult SourceCommandResult { get; set; }
            /// <summary>
            /// Same pattern as CommandAdditionalAuth, with the order-specific broker call.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResult cr = new CommandResultAdditionalOrderAuth();
                Result = cr;
                try
                {
                    cr = broker.AdditionalOrderAuth(ReqBody, SourceCommandResult);
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultAdditionalOrderAuth : CommandResult
        {
        }


        /// <summary>
        /// Singleton at Normal priority; Result becomes true whenever GetSummary returns without
        /// throwing, whatever it returned.
        /// </summary>
        public class CommandSummary : Command
        {
            public CommandSummary()
            {
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultSummary cr = new CommandResultSummary();
                Result = cr;
                try
                {
                    cr.Summary = broker.GetSummary();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultSummary : CommandResult
        {
            public Broker.SummaryCollection Summary { get; set; }
        }

        /// <summary>
        /// Future variant: IsFuture comes from CommandFuture, so it waits on FutureIsReady and uses
        /// the future queue on Multi workers.
        /// </summary>
        public class CommandFutureSummary : CommandFuture
        {
            public CommandFutureSummary()
            {
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureSummary cr = new CommandResultFutureSummary();
                Result = cr;
                try
                {
                    cr.Summary = broker.GetFutureSummary();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultFutureSummary : CommandResult
        {
            public Broker.SummaryCollection Summary { get; set; }
        }


        /// <summary>
        /// Portfolio priority (300) and singleton. The single-broker AddCommand skips it when the
        /// broker's behaviour reports portfolios in real time.
        /// </summary>
        public class CommandGenbutuPortfolio : Command
        {
            public CommandGenbutuPortfolio()
            {
                Priority = CommandPriority.Portfolio;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGenbutuPortfolio cr = new CommandResultGenbutuPortfolio();
                Result = cr;
                try
                {
                    cr.Portfolio = broker.GetGenbutuPortfolio();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGenbutuPortfolio : CommandResult
        {
            public Broker.PositionCollection Portfolio { get; set; }
        }

        /// <summary>
        /// Same queue rules as CommandGenbutuPortfolio, including the real-time portfolio filter.
        /// </summary>
        public class CommandMarginPortfolio : Command
        {
            public CommandMarginPortfolio()
            {
                Priority = CommandPriority.Portfolio;
                IsSingleton = true;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultMarginPortfolio cr = new CommandResultMarginPortfolio();
                Result = cr;
                try
                {
                    cr.Portfolio = broker.GetMarginPortfolio();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultMarginPortfolio : CommandResult
        {
            public Broker.PositionCollection Portfolio { get; set; }
        }

        /// <summary>
        /// Future portfolio: it is also skipped by the real-time portfolio setting, and it runs on
        /// the future queue on Multi workers.
        /// </summary>
        public class CommandFuturePortfolio : CommandFuture
        {
            public CommandFuturePortfolio()
            {
                Priority = CommandPriority.Portfolio;
                IsSingleton = true;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultFuturePortfolio cr = new CommandResultFuturePortfolio();
                Result = cr;
                try
                {
                    cr.Portfolio = broker.GetFuturePortfolio();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultFuturePortfolio : CommandResult
        {
            public Broker.PositionCollection Portfolio { get; set; }
        }


        /// <summary>
        /// Singleton at Normal priority; Result is true whenever GetAllOrders returns.
        /// </summary>
        public class CommandGetAllOrders : Command
        {
            public CommandGetAllOrders()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetAllOrders cr = new CommandResultGetAllOrders();
                Result = cr;
                try
                {
                    Broker.OrderCollection orders = broker.GetAllOrders();
                    cr.Order = orders;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetAllOrders : CommandResult
        {
            public Broker.OrderCollection Order { get; set; }
        }

        /// <summary>
        /// Order priority (200) and singleton; skipped by the single-broker AddCommand when the
        /// broker gets orders in real time.
        /// </summary>
        public class CommandGetEnableOrders : Command
        {
            public bool ReloadOtherPanel = true;
            public CommandGetEnableOrders()
            {
                Priority = CommandPriority.Order;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetEnableOrders cr = new CommandResultGetEnableOrders();
                Result = cr;
                // Copied before the call so the flag reaches handlers even when the broker call
                // throws.
                cr.ReloadOtherPanel = ReloadOtherPanel;
                try
                {
                    Broker.OrderCollection orders = broker.GetEnableOrders();
                    cr.Order = orders;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetEnableOrders : CommandResult
        {
            /// <summary>
            /// Carries the command's flag through to result handlers.
            /// </summary>
            public bool ReloadOtherPanel;
            public Broker.OrderCollection Order { get; set; }
        }

        /// <summary>
        /// IPO list request, singleton at Normal priority.
        /// </summary>
        public class CommandGetIPO : Command
        {
            public CommandGetIPO()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetIPO cr = new CommandResultGetIPO();
                Result = cr;
                try
                {
                    Broker.IPOCollection ipo = broker.GetIPO();
                    cr.IPO = ipo;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetIPO : CommandResult
        {
            public Broker.IPOCollection IPO { get; set; }
        }

        /// <summary>
        /// Future order list: singleton at Normal priority, routed like every CommandFuture.
        /// </summary>
        public class CommandGetFutureAllOrders : CommandFuture
        {
            public CommandGetFutureAllOrders()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetFutureAllOrders cr = new CommandResultGetFutureAllOrders();
                Result = cr;
                try
                {
                    Broker.OrderCollection orders = broker.GetFutureAllOrders();
                    cr.Order = orders;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetFutureAllOrders : CommandResult
        {
            public Broker.OrderCollection Order { get; set; }
        }

        /// <summary>
        /// Not a subclass of CommandGetEnableOrders, so the real-time order filter in AddCommand
        /// does not apply to it even though it shares the Order priority.
        /// </summary>
        public class CommandGetFutureEnableOrders : CommandFuture
        {
            public bool ReloadOtherPanel = true;
            public CommandGetFutureEnableOrders()
            {
                Priority = CommandPriority.Order;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetFutureEnableOrders cr = new CommandResultGetFutureEnableOrders();
                Result = cr;
                cr.ReloadOtherPanel = ReloadOtherPanel;
                try
                {
                    Broker.OrderCollection orders = broker.GetFutureEnableOrders();
                    cr.Order = orders;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetFutureEnableOrders : CommandResult
        {
            public bool ReloadOtherPanel;
            public Broker.OrderCollection Order { get; set; }
        }


        /// <summary>
        /// Singleton at Normal priority.
        /// </summary>
        public class CommandGetTodaysContracts : Command
        {
            public CommandGetTodaysContracts()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetTodaysContracts cr = new CommandResultGetTodaysContracts();
                Result = cr;
                try
                {
                    Broker.TodaysContractCollection todaysContracts = broker.GetTodaysContracts();

                    cr.TodaysContracts = todaysContracts;
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetTodaysContracts : CommandResult
        {
            public Broker.TodaysContractCollection TodaysContracts { get; set; }
        }

        /// <summary>
        /// Future counterpart of CommandGetTodaysContracts, with the same singleton and priority
        /// settings.
        /// </summary>
        public class CommandGetFutureTodaysContracts : CommandFuture
        {
            public CommandGetFutureTodaysContracts()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetFutureTodaysContracts cr = new CommandResultGetFutureTodaysContracts();
                Result = cr;
                try
                {
                    Broker.TodaysContractCollection todaysContracts = broker.GetFutureTodaysContracts();

                    cr.TodaysContracts = todaysContracts;
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetFutureTodaysContracts : CommandResult
        {
            public Broker.TodaysContractCollection TodaysContracts { get; set; }
        }

        /// <summary>
        /// Not a singleton, so requests for several codes can wait in the queue together.
        /// </summary>
        public class CommandStockInfo : Command
        {
            public string Code;

            public CommandStockInfo(string code)
            {
                Code = code;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultStockInfo cr = new CommandResultStockInfo();
                Result = cr;
                try
                {
                    StockInfo si = broker.GetStockInfo(Code);
                    cr.stockInfo = si;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultStockInfo : CommandResult
        {
            public StockInfo stockInfo { get; set; }
        }

        /// <summary>
        /// Singleton at Normal priority; the result map comes straight from the broker, keyed by
        /// string.
        /// </summary>
        public class CommandGetMarginSelfRegulation : Command
        {
            public CommandGetMarginSelfRegulation()
            {
                Priority = CommandPriority.Normal;
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultGetMarginSelfRegulation cr = new CommandResultGetMarginSelfRegulation();
                Result = cr;
                try
                {
                    Dictionary<String, StockInfo.MarginTradeFlgsClass> marginSelfRegulations =
                        broker.GetMarginSelfRegulation();
                    cr.marginTradeFlgsMap = marginSelfRegulations;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultGetMarginSelfRegulation : CommandResult
        {
            public Dictionary<String, StockInfo.MarginTradeFlgsClass> marginTradeFlgsMap { get; set; }
        }

        /// <summary>
        /// Sent at SendOrder priority (100) and not a singleton, so several cancels can queue side
        /// by side.
        /// </summary>
        public class CommandCancelOrder : Command
        {
            public CommandCancelOrder()
            {
                Priority = CommandPriority.SendOrder;
            }
            
            public Broker.Order Order { get; set; }
            
            public override CommandResult Exec(Broker broker)
            {
                CommandResultCancelOrder cr = new CommandResultCancelOrder();
                Result = cr;
                cr.Order = Order;
                try
                {
                    // With None both steps run in this call; PreProcess stores the pre step's
                    // string in LookAheadCache for the worker to cache; PostProcess hands the
                    // cached string to the post step. Result is true whenever neither step throws.
                    if(LookAhead == LookAheadState.None || LookAhead == LookAheadState.PreProcess)
                        LookAheadCache = broker.PreCancelOrder(Order);
                    if(LookAhead == LookAheadState.None || LookAhead == LookAheadState.PostProcess)
                        cr.ResultString = broker.PostCancelOrder(Order, LookAheadCache);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// Quantity uses the "#,0" format, so 1500 prints as "1,500".
            /// </summary>
            public override string ToString()
            {
                string s = string.Format("注文取消 {0} {1} {2} ", Order.Name, Order.Code, Order.DispBaibaiKbn) +
                    string.Format("数量:{0:#,0} ", Order.Qty);
                return s;
            }
        }

        public class CommandResultCancelOrder : CommandResult
        {
            public Broker.Order Order { get; set; }
        }

        /// <summary>
        /// Same queue settings as CommandCancelOrder: SendOrder priority, not a singleton.
        /// </summary>
        public class CommandCorrectOrder : Command
        {
            public CommandCorrectOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            public CorrectOrderArgument Arg = new CorrectOrderArgument();

            public override CommandResult Exec(Broker broker)
            {
                CommandResultCorrectOrder cr = new CommandResultCorrectOrder();
                Result = cr;
                cr.Arg = Arg;
                try
                {
                    if (LookAhead == LookAheadState.None || LookAhead == LookAheadState.PreProcess)
                        LookAheadCache = broker.PreCorrectOrder(Arg);
                    // Same look-ahead split as the cancel command, with the correction argument
                    // passed to both steps.
                    if (LookAhead == LookAheadState.None || LookAhead == LookAheadState.PostProcess)
                        cr.ResultString = broker.PostCorrectOrder(Arg, LookAheadCache);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// Price uses "#,0.##": 1234.5 prints as "1,234.5" and 1000 as "1,000".
            /// </summary>
            public override string ToString()
            {
                string s = string.Format("注文訂正 {0} {1} {2}",
                        Arg.Order.Name, Arg.Order.Code, Arg.Order.DispBaibaiKbn) +
                        string.Format(" 価格: {0:#,0.##} 数量:{1:#,0}", Arg.Order.CorrectPrice, Arg.Order.Qty);
                return s;
            }
        }

        public class CommandResultCorrectOrder : CommandResult
        {
            public CorrectOrderArgument Arg;
        }

        /// <summary>
        /// Bundle handed to PreCorrectOrder and PostCorrectOrder.
        /// </summary>
        public class CorrectOrderArgument
        {
            public enum NariyukiOrSasine
            {
                Nariyuki,
                Sasine,
            }

            public Broker.Order Order;
            public OrderCondition OrderCondition;
            public NariyukiOrSasine CorrectNariyukiOrSasine;
        }

        /// <summary>
        /// Close-position command at SendOrder priority; its DisplayName is the first field of
        /// ToString.
        /// </summary>
        public class CommandCloseOrder : Command
        {
            public CommandCloseOrder()
            {
                DisplayName = "返済注文送信";
                Priority = CommandPriority.SendOrder;
            }

            /// <summary>
            /// Extends the open-order input with the extra fields used when closing a position.
            /// </summary>
            public class InputCloseOrder : CommandOpenOrder.InputOrder
            {
                public OrderPriorityForInput OrderPriority;
                public bool HaveOpenInterestFlg;
                public List<Broker.Position.InputOrder.OpenInterest> OpenInterests;
                public bool HaveStopOrder;
            }

            public Broker.Position Position;

            /// <summary>
            /// Identity fields come from the position, with the side reversed by GetNotSide; price,
            /// quantity, market, condition and stop settings come from the position's first
            /// InputOrders entry, which must exist. HaveStopOrder true selects OrderKind 逆指値,
            /// otherwise 通常.
            /// </summary>
            public static void MakeCloseOrder(InputCloseOrder CloseOrder, Broker.Position Position)
            {
                CloseOrder.Code = Position.Code;
                CloseOrder.Name = Position.Name;
                CloseOrder.ItemKind = Position.ItemKind;
                CloseOrder.FutureKind = Position.FutureKind;
                CloseOrder.BaibaiKbn = Position.BaibaiKbn;
                CloseOrder.Side = DefinitionUtil.GetNotSide(Position.Side);
                CloseOrder.AzukariKbn = Position.AzukariKbn;
                CloseOrder.GengetuCode = Position.GengetuCode;
                CloseOrder.GengetuName = Position.Name;
                CloseOrder.Broker = Position.BrokerType;
                CloseOrder.MarginKbn = Position.MarginKbn;
                CloseOrder.Market = Position.InputOrders[0].Market;
                CloseOrder.SORKbn = Position.InputOrders[0].SORKbn;
                CloseOrder.Qty = Position.InputOrders[0].Qty;
                CloseOrder.Price = Position.InputOrders[0].Price;
                CloseOrder.PriorityMarket = Position.InputOrders[0].PriorityMarket;
                CloseOrder.OrderCondition = Position.InputOrders[0].OrderCondition;
                CloseOrder.OrderPriority = Position.InputOrders[0].InputOrderPriority  ;
                CloseOrder.HaveStopOrder= Position.InputOrders[0].HaveStopOrder;
                if (CloseOrder.HaveStopOrder == true)
                {
                    CloseOrder.OrderKind = OrderKind.逆指値;
                }
                else
                {
                    CloseOrder.OrderKind = OrderKind.通常;
                }
                CloseOrder.HaveOpenInterestFlg = Position.InputOrders[0].HaveOpenInterestFlg;
                CloseOrder.OpenInterests = Position.InputOrders[0].OpenInterests;
                CloseOrder.StopTriggerPrice = Position.InputOrders[0].StopTriggerPrice;
                CloseOrder.StopTriggerDir = Position.InputOrders[0].StopTriggerDir;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultCloseOrder cr = new CommandResultCloseOrder();
                Result = cr;
                cr.Position = Position;
                try
                {
                    // Same look-ahead split as the other order commands, keyed on the position.
                    if (LookAhead == LookAheadState.None || LookAhead == LookAheadState.PreProcess)
                        LookAheadCache = broker.PreCloseOrder(Position);
                    if (LookAhead == LookAheadState.None || LookAhead == LookAheadState.PostProcess)
                        cr.ResultString = broker.PostCloseOrder(Position, LookAheadCache);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// The action label follows TategyokuKbn, and values outside the five listed leave it
            /// empty. The price mark is left out when IsNari accepts the condition, and "SOR" is
            /// added when the first input order has SORKbn On. A quantity of 2000 at 1500.5 prints
            /// "数量 2,000 1,500.5円".
            /// </summary>
            public override string ToString()
            {
                String kaisoku = "";
                string mark ="";
                if (Position.TategyokuKbn == TategyokuKbn.現物)
                {
                    kaisoku = "現物売";
                }
                else if (Position.TategyokuKbn == TategyokuKbn.信用買)
                {
                    kaisoku = "信用返済売";
                }
                else if (Position.TategyokuKbn == TategyokuKbn.信用売)
                {
                    kaisoku = "信用返済買";
                }
                else if (Position.TategyokuKbn == TategyokuKbn.先物買)
                {
                    kaisoku = "先物返済売";
                }
                else if (Position.TategyokuKbn == TategyokuKbn.先物売)
                {
                    kaisoku = "先物返済買";
                }
                if (DefinitionUtil.OrderConditionNameSet.IsNari(Position.InputOrders[0].OrderCondition))
                {

                }
                else
                {
                    mark = string.Format("{0:#,0.##}円", Position.InputOrders[0].Price);
                }
                string sor = "";
                if(Position.InputOrders[0].SORKbn == SORKbn.On){
                      sor = "SOR";
                   }
                String displayString = string.Format("{0} {1} {2} {3} {4} {5} 数量 {6:#,0} {7}",
                        DisplayName, Position.Name, Position.Code,
                        kaisoku, Position.InputOrders[0].OrderCondition,
                        sor, Position.InputOrders[0].Qty, mark);

                return displayString;
            }
        }

        public class CommandResultCloseOrder : CommandResult
        {
            public Broker.Position Position;
        }

        /// <summary>
        /// Derives from CommandCloseOrder, so it inherits DisplayName and SendOrder priority; its
        /// result type also derives from CommandResultCloseOrder, so handlers testing for the close
        /// result match it too.
        /// </summary>
        public class CommandActualOrder : CommandCloseOrder
        {
            public BaibaiKbn BaibaiKbn;

            public CommandActualOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            /// <summary>
            /// LookAhead plays no part here: every mode performs the whole ActualOrder call. The
            /// boolean passed is true only for 現引.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResultActualOrder cr = new CommandResultActualOrder();
                Result = cr;
                cr.Position = Position;
                try
                {
                    cr.ResultString = broker.ActualOrder((BaibaiKbn == Definitions.BaibaiKbn.現引), Position);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// Any BaibaiKbn other than 現引 is shown as 現渡.
            /// </summary>
            public override string ToString()
            {
                string actualType = "";
                if (BaibaiKbn == BaibaiKbn.現引)
                {
                    actualType = "現引";
                }
                else
                {
                    actualType = "現渡";
                }

                string s = String.Format(
                    "{0} {1} 数量 {2:#,0} {3}",
                    Position.Name, Position.Code,
                    Position.InputOrders[0].Qty, actualType);
                return s;
            }
        }

        public class CommandResultActualOrder : CommandResultCloseOrder
        {
        }

        /// <summary>
        /// Normal priority and not a singleton. The result object comes from broker.HeartBeat and
        /// is kept in a private field; Command.Result is not set here.
        /// </summary>
        public class CommandHeartBeat : Command
        {
            public string Code;
            CommandResultHeartBeat result;

            public CommandHeartBeat()
            {

            }

            public override CommandResult Exec(Broker broker)
            {
                try
                {
                    result = broker.HeartBeat();
                    result.Result = true;
                }
                catch(Exception ex)
                {
                    result = new CommandResultHeartBeat();
                    result.Result = false;
                    result.ResultException = ex;
                }
                return result;
            }
        }

        public class CommandResultHeartBeat : CommandResult
        {
            public CommandResultHeartBeat()
            {

            }
        }

        /// <summary>
        /// Future counterpart of CommandHeartBeat, with the same result handling on the future
        /// path.
        /// </summary>
        public class CommandFutureHeartBeat : CommandFuture
        {
            public string Code;
            CommandResultFutureHeartBeat result;

            public CommandFutureHeartBeat()
            {

            }

            public override CommandResult Exec(Broker broker)
            {
                try
                {
                    result = broker.FutureHeartBeat();
                    result.Result = true;
                }
                catch (Exception ex)
                {
                    result = new CommandResultFutureHeartBeat();
                    result.Result = false;
                    result.ResultException = ex;
                }
                return result;
            }
        }

        public class CommandResultFutureHeartBeat : CommandResult
        {
            public CommandResultFutureHeartBeat()
            {

            }
        }

        public class CommandResultHeartBearOrder : CommandResultHeartBeat
        {
            public CorrectOrderArgument Arg;
        }

        /// <summary>
        /// Open-order command at SendOrder priority; Order starts as an empty InputOrder that the
        /// caller fills in.
        /// </summary>
        public class CommandOpenOrder : Command
        {
            /// <summary>
            /// Order input used for opening and, through InputCloseOrder, for closing; OrderNumber
            /// starts empty.
            /// </summary>
            public class InputOrder
            {
                public Guid OriginGuid { get; set; }
                public string OrderNumber { get; set; } = "";
                public BrokerTypeArgument Broker { get; set; }
                public ItemKind ItemKind { get; set; }
                public FutureKind FutureKind { get; set; }
                public string Code { get; set; }
                public string Name { get; set; }
                public string GengetuName { get; set; }
                public string GengetuCode { get; set; }
                public int Qty { get; set; }
                public decimal Price { get; set; }
                public Market Market { get; set; }
                public SORKbn SORKbn { get; set; }
                public Market PriorityMarket { get; set; }
                public BaibaiKbn BaibaiKbn { get; set; }
                public AzukariKbn AzukariKbn { get; set; }
                public MarginKbn MarginKbn { get; set; }
                public Side Side { get; set; }
                public OrderKind OrderKind { get; set; }
                public OrderCondition OrderCondition { get; set; }

                public StopTriggerDir StopTriggerDir { get; set; }

                public decimal StopTriggerPrice{ get; set; }
            }

            public InputOrder Order = new InputOrder();

            public CommandOpenOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultOpenOrder cr = new CommandResultOpenOrder();
                Result = cr;
                cr.InputOrder = Order;
                try
                {
                    // Same look-ahead split as the other order commands; cr.InputOrder refers to
                    // the same Order object the command holds.
                    if(LookAhead == LookAheadState.None || LookAhead == LookAheadState.PreProcess)
                        LookAheadCache = broker.PreOpenOrder(Order);
                    if (LookAhead == LookAheadState.None || LookAhead == LookAheadState.PostProcess)
                        cr.ResultString = broker.PostOpenOrder(Order, LookAheadCache);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// Stock orders print the quantity without grouping and the margin kind unless it is
            /// なし; other kinds print the quantity with "#,0". So 1500 prints as "1500株" for stock
            /// and "1,500枚" otherwise, and the price mark is left out for conditions IsNari
            /// accepts.
            /// </summary>
            public override string ToString()
            {
                string mark = "";
                if (DefinitionUtil.OrderConditionNameSet.IsNari(Order.OrderCondition))
                {
                    
                }
                else
                {
                    mark = String.Format("{0:#,0.##}円", Order.Price);
                }

                if(Order.ItemKind == ItemKind.Stock)
                {
                    string marginKbn = "";
                    if (Order.MarginKbn == MarginKbn.なし)
                    {
                        marginKbn = "";
                    }
                    else
                    {
                        marginKbn = Order.MarginKbn.ToString();
                    }
                    string displayString = String.Format(
                    "新規注文 {0} {1} {2} {3} ",
                    Order.Name, Order.Code, Order.BaibaiKbn, Order.Side) +
                        String.Format("{0} {1} {2}株 {3} {4}", marginKbn, Order.OrderCondition, Order.Qty, mark, Order.Market);
                    return displayString;
                }
                else
                {
                    string displayString = String.Format(
                    "新規注文 {0} {1} {2} {3} ",
                    Order.Name, Order.GengetuName, Order.BaibaiKbn, Order.Side) +
                        String.Format("{0} {1:#,0}枚 {2}", Order.OrderCondition, Order.Qty, mark);
                    return displayString;
                }
            }
        }

        public class CommandResultOpenOrder : CommandResult
        {
            public CommandOpenOrder.InputOrder InputOrder;
        }

        /// <summary>
        /// Base for future commands; its constructor runs before each subclass constructor, and
        /// none of those shown resets IsFuture.
        /// </summary>
        public class CommandFuture : Command
        {
            public CommandFuture()
            {
                IsFuture = true;
            }
        }

        /// <summary>
        /// FutureLogin priority (1) puts it just after a queued stock login; unlike CommandLogin it
        /// calls no pre-login hook.
        /// </summary>
        public class CommandFutureLogin : CommandFuture
        {
            public Broker.LoginArguments args = new Broker.LoginArguments();

            public CommandFutureLogin()
            {
                IsSingleton = true;
                Priority = CommandPriority.FutureLogin;
            }

            /// <summary>
            /// Reuses CommandResultLogin's detail values: OK whenever FutureLogin returns, NG with
            /// the exception stored when it throws.
            /// </summary>
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureLogin cr = new CommandResultFutureLogin();
                Result = cr;
                try
                {
                    bool bLogined = broker.FutureLogin(args);
                    cr.Result = bLogined;
                    cr.Details = CommandResultLogin.CommandResultDetailsLogin.OK;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.Details = CommandResultLogin.CommandResultDetailsLogin.NG;
                    cr.ResultException = ex;
                }

                return cr;
            }
        }

        public class CommandResultFutureLogin : CommandResultLogin
        {
        }
        
        /// <summary>
        /// Singleton at Normal priority on the future path.
        /// </summary>
        public class CommandFutureLogout : CommandFuture
        {
            public CommandFutureLogout()
            {
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureLogout cr = new CommandResultFutureLogout();
                Result = cr;
                try
                {
                    cr.Result = broker.FutureLogout();
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultFutureLogout : CommandResult
        {
        }

        /// <summary>
        /// Singleton; the result carries only whether GetGengetu returned without throwing.
        /// </summary>
        public class CommandFutureGetGengetu : CommandFuture
        {
            public CommandFutureGetGengetu()
            {
                IsSingleton = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureGetGengetu cr = new CommandResultFutureGetGengetu();
                Result = cr;
                try
                {
                    broker.GetGengetu();
                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultFutureGetGengetu : CommandResult
        {
        }

        /// <summary>
        /// Singleton with IsIndependenceThread set: on Multi workers PollingFuture starts it and
        /// moves on without waiting, while on Single workers Polling takes no account of the flag
        /// and runs it inline.
        /// </summary>
        public class CommandFutureRequireNotifyOrders : CommandFuture
        {
            public CommandFutureRequireNotifyOrders()
            {
                IsSingleton = true;
                IsIndependenceThread = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureRequireNotifyOrders cr = new CommandResultFutureRequireNotifyOrders();
                Result = cr;
                try
                {
                    Broker.OrderCollection orders = broker.FutureRequireNotifyOrders();
                    cr.Order = orders;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }
        public class CommandResultFutureRequireNotifyOrders : CommandResult
        {
            public Broker.OrderCollection Order { get; set; }
        }

        /// <summary>
        /// Same scheduling rules as CommandFutureRequireNotifyOrders.
        /// </summary>
        public class CommandFutureRequireNotifyPositions : CommandFuture
        {
            public CommandFutureRequireNotifyPositions()
            {
                IsSingleton = true;
                IsIndependenceThread = true;
            }
            public override CommandResult Exec(Broker broker)
            {
                CommandResultFutureRequireNotifyPositions cr = new CommandResultFutureRequireNotifyPositions();
                Result = cr;
                try
                {
                    Broker.PositionCollection ps = broker.FutureRequireNotifyPositions();
                    cr.Positions = ps;

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }
        }

        public class CommandResultFutureRequireNotifyPositions : CommandResult
        {
            public Broker.PositionCollection Positions { get; set; }
        }


        /// <summary>
        /// IPO application at SendOrder priority, not a singleton, and with no look-ahead split.
        /// </summary>
        public class CommandOpenIPOOrder : Command
        {
            public Broker.IPOOrder IpoOrder = new Broker.IPOOrder();

            public CommandOpenIPOOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultOpenIPOOrder cr = new CommandResultOpenIPOOrder();
                Result = cr;
                cr.IpoOrder = IpoOrder;
                try
                {
                    cr.ResultString = broker.OpenIPOOrder(IpoOrder);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            /// <summary>
            /// The "#,#" format prints nothing for zero: quantity 1000 gives "1,000株", quantity 0
            /// gives "株".
            /// </summary>
            public override string ToString()
            {
                string s = string.Format("IPO申込 {0} {1:#,#}株", IpoOrder.Code, IpoOrder.Qty);
                return s;
            }
        }

        public class CommandResultOpenIPOOrder : CommandResult
        {
            public Broker.IPOOrder IpoOrder;
        }

        /// <summary>
        /// Same settings as CommandOpenIPOOrder; its text shows only the code.
        /// </summary>
        public class CommandCancelIPOOrder : Command
        {
            public Broker.IPOOrder IpoOrder = new Broker.IPOOrder();

            public CommandCancelIPOOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultCancelIPOOrder cr = new CommandResultCancelIPOOrder();
                Result = cr;
                cr.IpoOrder = IpoOrder;
                try
                {
                    cr.ResultString = broker.CancelIPOOrder(IpoOrder);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            public override string ToString()
            {
                string s = "IPO申込取消 " + IpoOrder.Code;
                return s;
            }
        }

        public class CommandResultCancelIPOOrder : CommandResult
        {
            public Broker.IPOOrder IpoOrder;
        }

        /// <summary>
        /// Same settings as CommandOpenIPOOrder, calling the correction method instead.
        /// </summary>
        public class CommandCorrectIPOOrder : Command
        {
            public Broker.IPOOrder IpoOrder = new Broker.IPOOrder();

            public CommandCorrectIPOOrder()
            {
                Priority = CommandPriority.SendOrder;
            }

            public override CommandResult Exec(Broker broker)
            {
                CommandResultCorrectIPOOrder cr = new CommandResultCorrectIPOOrder();
                Result = cr;
                cr.IpoOrder = IpoOrder;
                try
                {
                    cr.ResultString = broker.CorrectIPOOrder(IpoOrder);

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }
                return cr;
            }

            public override string ToString()
            {
                string s = string.Format("IPO申込訂正 {0} {1:#,#}株", IpoOrder.Code, IpoOrder.Qty);
                return s;
            }
        }

        public class CommandResultCorrectIPOOrder : CommandResult
        {
            public Broker.IPOOrder IpoOrder;
        }

        /// <summary>
        /// Empty base; the subclasses below add no fields, so only their type tells them apart.
        /// </summary>
        public class BrokerSpecificArgument
        {
        }

        public class SBISpecificGet2FACodeArgument : BrokerSpecificArgument
        {
        }

        public class GMOSpecificGet2FACancelArgument : BrokerSpecificArgument
        {
        }

        public class RakutenSpecificSendRiskBaseAuthResultArgument : BrokerSpecificArgument
        {
        }

        /// <summary>
        /// BrokerSpecific priority (250) places it after order lists and before portfolios; it is
        /// not a singleton.
        /// </summary>
        public class CommandBrokerSpecific : Command
        {
            public BrokerSpecificArgument arg = new BrokerSpecificArgument();

            public CommandBrokerSpecific()
            {
                Priority = CommandPriority.BrokerSpecific;
            }

            /// <summary>
            /// webベースのブローカの場合固有処理
            /// </summary>
            /// <param name="broker"></param>
            /// <returns></returns>
            public override CommandResult Exec(Broker broker)
            {
                CommandResultBrokerSpecific cr = new CommandResultBrokerSpecific();
                Result = cr;
                // Arg is copied onto the result so handlers can tell which specific action
                // produced it.
                cr.Arg = arg;
                try
                {
                    cr.ResultData = broker.BrokerSpecific(arg);                    

                    cr.Result = true;
                }
                catch (Exception ex)
                {
                    cr.Result = false;
                    cr.ResultException = ex;
                }

                return cr;
            }

        }

        public class CommandResultBrokerSpecific : CommandResult
        {
            /// <summary>
            /// Default payload with an empty ResultString; a successful call replaces the whole
            /// ResultData object with the broker's return.
            /// </summary>
            public class ResultDataClass
            {
                public string ResultString = "";

                public ResultDataClass()
                {

                }

                public ResultDataClass(string resultString)
                {
                    ResultString = resultString;
                }
            }

            /// <summary>
            /// Adds an AuthCode that defaults to empty and an ExpireSec count.
            /// </summary>
            public class ResultDataClassSBI2FA : ResultDataClass
            {
                public string AuthCode { get; set; } = ""; 
                public int ExpireSec { get; set; }

                public ResultDataClassSBI2FA()
                {

                }
            }

            public BrokerSpecificArgument Arg;
            public ResultDataClass ResultData = new ResultDataClass();
        }

        #endregion

        #region enum定義

        /// <summary>
        /// Stored as uint; なし is 0, the default value of the type, and the six broker members take
        /// 1 through 6 in declaration order.
        /// </summary>
        public enum BrokerTypeArgument : uint
        {
            なし = 0,
            SBI,
            GMOクリック,
            岡三オンライン,
            松井,
            楽天,
            三菱UFJeスマート,
        }

        /// <summary>
        /// Signature of the manager's CommandResultDg; bdata_CommandResultDg matches it.
        /// </summary>
        public delegate void CommandResultDelegete(BrokerTypeArgument brokerType, Command command, CommandResult result);
        #endregion
    }
}
