/*
 * Nested helper types for the main form. RelativePanelsManager keeps each dock panel and its
 * toolbar check item in step through a name map and the form's dockManager1 and barManager1.
 * BrokerHeartBeat is meant to be called repeatedly; each call queues refresh and heartbeat
 * commands to the broker manager for every broker whose interval has run out. LogPanelListener
 * receives trace output and marshals it onto the form's UI thread before handing it to
 * subscribers. The panel manager and the listener both act through a Form1 reference, and the
 * listener forwards nothing until its form field is set.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking.Helpers;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Weldaro;
namespace tppcli
{
    //form1の後にXTraFormをつける
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// Handler signature that receives a single code string.
        /// </summary>
        public delegate void CaputerCodeEventHandler(string code);
        /// <summary>
        /// Handler signature for reporting the outcome of one command sent to one broker type.
        /// </summary>
        public delegate void CommandResultEventHandler(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, Weldaro.baseBrokerManager.Command command, Weldaro.baseBrokerManager.CommandResult result);

        public partial class Win32APIMethods
        {
            /// <summary>
            /// Four-int rectangle with fields in the order Left, Top, Right, Bottom; C# structs are
            /// laid out sequentially by default, so this field order is also the memory order.
            /// </summary>
            public struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;

            }

        }
        /// <summary>
        /// Identifier and display name pair for one sub-portfolio.
        /// </summary>
        public class SubportfolioSetting
        {
            public Guid Guid { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Maps dock panels to toolbar check items by their Name strings, in both directions, and
        /// applies the ad-panel restriction when the license flag is false. Controls are looked up
        /// by name on every call, so renaming a control breaks the lookup at run time rather than
        /// at build time.
        /// </summary>
        public class RelativePanelsManager
        {
            /// <summary>
            /// Each inner list is a pair; index 0 must be the panel name and index 1 the check item
            /// name.
            /// </summary>
            List<List<string>> relativePanelNames;
            Dictionary<string, string> chkBtn2Panel;
            Dictionary<string, string> panel2ChkBtn;
            /// <summary>
            /// When false, the panel named dockPanelAdvertisement cannot be shown or closed through
            /// its check item and cannot be unlocked by FixPanel, and its check item is disabled.
            /// </summary>
            bool licenseLimitOK;
            Form1 form = null;

            public RelativePanelsManager(Form1 f, bool licenseOK)
            {
                chkBtn2Panel = new Dictionary<string, string>();
                panel2ChkBtn = new Dictionary<string, string>();
                relativePanelNames = new List<List<string>>() {
                    new List<string>(){ "dockPanelSummarySBI", "barCheckItemSBI" },
                    new List<string>(){ "dockPanelSummaryGMOClick", "barCheckItemGMOClick" },
                    new List<string>(){ "dockPanelSummaryauQuanolor", "barCheckItemauQuanolor" },
                    new List<string>(){ "dockPanelSummaryMatsui", "barCheckItemMatsui" },
                    new List<string>(){ "dockPanelSummaryOkasan", "barCheckItemOkasan" },
                    new List<string>(){ "dockPanelSummaryRakuten", "barCheckItemRakuten" },
                    new List<string>(){ "dockPanelPortfolio", "barCheckItemPortfolio" },
                    new List<string>(){ "dockPanelSubPortfolio", "barCheckItemSubPortfolio" },
                    new List<string>(){ "dockPanelEnableOrder", "barCheckItemEnableOrder" },
                    new List<string>(){ "dockPanelAllOrder", "barCheckItemAllOrder" },
                    new List<string>(){ "dockPanelTodaysContract", "barCheckItemTodaysContract" },
                    new List<string>(){ "dockPanelAlert", "barCheckItemAlert" },
                    new List<string>(){ "dockPanelLog", "barCheckItemLog" },
                    new List<string>(){ "dockPanelMemo", "barCheckItemMemo" },
                    new List<string>(){ "dockPanelAdvertisement", "barCheckItemAdsense" },
                    new List<string>(){ "dockPanelSavedOrder", "barCheckItemSavedOrder" },
                    new List<string>(){ "dockPanelInputOrder", "barCheckItemStockInputOrder" },
                    new List<string>(){ "dockPanelFutureInputOrder", "barCheckItemFutureInputOrder" },
                    new List<string>(){ "dockPanelIPO", "barCheckItemIPO" },
                };
                // Builds both lookup directions from the same pairs; a name repeated later in the
                // list would overwrite the earlier mapping.
                foreach (var x in relativePanelNames)
                {
                    var pn = x[0];
                    var cn = x[1];
                    chkBtn2Panel[cn] = pn;
                    panel2ChkBtn[pn] = cn;
                }
                licenseLimitOK = licenseOK;
                form = f;
            }

            /// <summary>
            /// Clears the Checked state of the item paired with the named panel; it never sets it
            /// to true. Throws ArgumentException for an unmapped panel, and a plain Exception when
            /// the form has no bar item with the paired name.
            /// </summary>
            public void SetCheckBtnFromPanel(string panelName)
            {
                if (!panel2ChkBtn.ContainsKey(panelName))
                {
                    throw new ArgumentException();
                }
                foreach (var item in form.barManager1.Items)
                {
                    // Items yields objects, so each is cast to BarItem to read its Name; the match
                    // is then cast to BarCheckItem, which throws if that item is of another type.
                    if (((BarItem)item).Name == panel2ChkBtn[panelName])
                    {
                        ((BarCheckItem)item).Checked = false;
                        return;
                    }
                }
                throw new Exception();
            }

            /// <summary>
            /// Shows or closes the panel paired with the given check item according to its Checked
            /// state. An unmapped item throws ArgumentException; a mapped item whose panel is not
            /// in dockManager1 is ignored.
            /// </summary>
            public void SetPanelFromCheckBtn(BarCheckItem chkBtn)
            {
                if (!chkBtn2Panel.ContainsKey(chkBtn.Name))
                {
                    throw new ArgumentException();
                }
                // Without the license, toggling the ad item changes nothing, so the ad panel keeps
                // whatever state it has.
                if (chkBtn.Name == "barCheckItemAdsense" && !licenseLimitOK)
                {
                    return;                    
                }

                foreach (DockPanel p in form.dockManager1.Panels)
                {
                    if (p.Name == chkBtn2Panel[chkBtn.Name])
                    {
                        if (chkBtn.Checked)
                        {
                            p.Show();
                        }
                        else
                        {
                            p.Close();
                        }
                        return;
                    }
                }
            }

            /// <summary>
            /// Sets every mapped check item from its panel's visibility, then restores the
            /// fix-panel item from saved settings.
            /// </summary>
            public void SyncPanelAndButton()
            {
                foreach (DockPanel p in form.dockManager1.Panels)
                {
                    BarCheckItem b = null;
                    if (panel2ChkBtn.ContainsKey(p.Name))
                    {
                        foreach (BarItem item in form.barManager1.Items)
                        {
                            // Each matching item is unchecked here; if several items share the
                            // name, only the last one found receives the final state below.
                            if (item.Name == panel2ChkBtn[p.Name])
                            {
                                b = (BarCheckItem)item;
                                b.Checked = false;
                            }
                        }
                        if (b != null)
                        {
                            // Any visibility other than Hidden counts as shown, so an auto-hidden
                            // panel leaves its item checked.
                            if (p.Visibility != DevExpress.XtraBars.Docking.DockVisibility.Hidden)
                            {
                                b.Checked = true;
                            }
                            else
                            {
                                b.Checked = false;
                            }
                        }
                    }
                    // Runs once per panel, with the same result each time.
                    if (!licenseLimitOK)
                    {
                        form.barCheckItemAdsense.Enabled = false;
                    }
                }

                // Only the check item is set from the saved value; FixPanel is not called here, so
                // panel options stay unchanged.
                form.barCheckItemFixPanel.Checked = Properties.Settings.Default.FixPanel;
            }

            /// <summary>
            /// on=true locks every panel: no resizing and no close, maximize or auto-hide buttons.
            /// on=false restores all of them.
            /// </summary>
            public void FixPanel(bool on)
            {
                foreach (DockPanel p in form.dockManager1.Panels)
                {
                    // Without the license, unlocking skips the ad panel, so once locked it stays
                    // locked; locking still applies to it.
                    if (p.Name == "dockPanelAdvertisement" && !on && !licenseLimitOK)
                    {
                        continue;
                    }
                    if (on)
                    {
                        p.Options.ResizeDirection = ResizeDirection.None;
                    }
                    else
                    {
                        p.Options.ResizeDirection = ResizeDirection.All;
                    }
                    p.Options.ShowCloseButton = !on;
                    p.Options.ShowMaximizeButton = !on;
                    p.Options.ShowAutoHideButton = !on;
                }
            }
        }

        /// <summary>
        /// Throttles periodic broker polling: each HeartBeat call compares the current time with
        /// per-broker timestamps and queues commands only when an interval has passed.
        /// </summary>
        public class BrokerHeartBeat
        {
            public class LastHeartBeat
            {
                /// <summary>
                /// All three stamps start at construction time, so the first command of each kind
                /// is queued only after one full interval, not on the first call.
                /// </summary>
                public DateTime EnableOrder = DateTime.Now;
                public DateTime Portfolio = DateTime.Now;
                public DateTime HeartBeat = DateTime.Now;
            }


            /// <summary>
            /// Holds an entry for every broker type from GetBrokerNames; brokers with no entry in
            /// BrokerBehavors are skipped on each call.
            /// </summary>
            Dictionary<baseBrokerManager.BrokerTypeArgument, LastHeartBeat> LastHeartBeats;
            public baseBrokerManager brokerManager;

            public BrokerHeartBeat(baseBrokerManager brokerm)
            {
                brokerManager = brokerm;
                var names = baseBrokerManager.GetBrokerNames();
                LastHeartBeats = new Dictionary<baseBrokerManager.BrokerTypeArgument, LastHeartBeat>();
                foreach (var name in names)
                {
                    LastHeartBeats[name.brokerType] = new LastHeartBeat();
                }
            }

            /// <summary>
            /// The form setting and the broker's own value are combined: polling runs only when the
            /// smaller is positive, using the larger as the interval. Example: form 30 and broker
            /// 60 give min 30 and max 60, so order lists are fetched once 60 s have passed since
            /// the last fetch; form 0 and broker 60 give min 0, and nothing is fetched.
            /// </summary>
            public void HeartBeat()
            {
                foreach (var pair in LastHeartBeats)
                {
                    if (BrokerBehavors.GetInstance().ContainsKey(pair.Key))
                    {
                        var behav = BrokerBehavors.GetInstance()[pair.Key];
                        var now = DateTime.Now;

                        // 4. 注文感リストなら Form1 の設定、証券会社固有の設定、いずれかが設定されていた場合 => 経過時間を見て注文可能一覧を取得。
                        var minSec = Math.Min(Properties.Settings.Default.AutoUpdateSecEnableOrderPanel, behav.AutoUpdateSecEnableOrderPanel.Value);
                        var maxSec = Math.Max(Properties.Settings.Default.AutoUpdateSecEnableOrderPanel, behav.AutoUpdateSecEnableOrderPanel.Value);
                        if (minSec > 0)
                        {
                            // 現引と先物両方を同時に取る
                            if (pair.Value.EnableOrder.AddSeconds(maxSec) <= now)
                            {
                                brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandGetEnableOrders(), true);
                                brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandGetFutureEnableOrders(), true);
                                // The stamp records when the commands were queued, not when they
                                // complete, so a slow reply does not delay the next fetch.
                                pair.Value.EnableOrder = now;
                            }
                        }

                        // 6.  ポートフォリオの表示間隔が正の値か、証券会社固有の設定が正の場合 => 経過時間を見て現引、現金、先物を取得。
                        minSec = Math.Min(Properties.Settings.Default.AutoUpdateSecPortfolio, behav.AutoUpdateSecPortfolio.Value);
                        maxSec = Math.Max(Properties.Settings.Default.AutoUpdateSecPortfolio, behav.AutoUpdateSecPortfolio.Value);
                        if (minSec > 0)
                        {
                            if (pair.Value.Portfolio.AddSeconds(maxSec) <= now)
                            {
                                brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandGenbutuPortfolio(), true);
                                brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandMarginPortfolio(), true);
                                brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandFuturePortfolio(), true);
                                pair.Value.Portfolio = now;
                            }
                        }

                        // 9. ハートビート間隔が正の場合 => 経過時間を見てハートビートを取得。
                        {
                            // Heartbeats use only the broker's own interval; the form settings
                            // play no part here.
                            minSec = behav.AutoUpdateSecHeartBeat.Value;
                            if (minSec > 0)
                            {
                                if (pair.Value.HeartBeat.AddSeconds(minSec) <= now)
                                {
                                    // Stock and futures heartbeats are always queued as a pair,
                                    // just as the two order lists and the three portfolio kinds
                                    // above are queued together.
                                    brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandHeartBeat(), true);
                                    brokerManager.AddCommand(pair.Key, new Weldaro.baseBrokerManager.CommandFutureHeartBeat(), true);
                                    pair.Value.HeartBeat = now;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Write and WriteLine both marshal the text onto the form's thread with Invoke, where
        /// MainWrite filters it and raises WriteDg. Invoke blocks the tracing thread until the UI
        /// thread has handled the message.
        /// </summary>
        public class LogPanelListener : System.Diagnostics.TraceListener
        {
            public delegate void WriteDelegate(string message);
            public event WriteDelegate WriteDg;
            public event WriteDelegate MainWriteDg;

            /// <summary>
            /// Must be set after construction; while it is null, all trace output is dropped.
            /// </summary>
            public Form1 form = null;

            public LogPanelListener()
            {
                // Subscribing here makes MainWriteDg non-null from the start, so the checks in
                // Write and WriteLine in practice depend on form.
                MainWriteDg += MainWrite;
            }

            public override void Write(string message)
            {
                if (MainWriteDg != null && form != null)
                {
                    // Invoke runs the handler on the thread that owns the form's handle; without
                    // it, WriteDg subscribers would touch controls from the tracing thread.
                    form.Invoke(MainWriteDg, message);
                }
            }


            public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
            {
                 base.TraceData(eventCache, source, eventType, id, data);
            }

            public void MainWrite(string message)
            {
                if (WriteDg != null)
                {
                    // The substring is matched anywhere in the message, not only at its start.
                    if (message.IndexOf("Information: 0") >= 0)
                    {
                        return;  // 時間表示の場合は出さない。
                    }
                    WriteDg(message);
                }
            }

            /// <summary>
            /// Takes the same path as Write and adds no newline, so the subscriber receives the
            /// bare message.
            /// </summary>
            public override void WriteLine(string message)
            {
                if (MainWriteDg != null && form != null)
                {
                    form.Invoke(MainWriteDg, message);
                }
            }
        }

        delegate void delegate_BelsaviaCommandResult();
    }
}
