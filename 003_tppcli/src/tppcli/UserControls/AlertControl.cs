/*
 * Keeps a grid of stock and futures price alerts and watches live market data for them. AddAlert
 * and LoadData subscribe each enabled row's required elements and element groups with
 * RealTimeDataManager, passing NotifyRealTimeData as the callback. NotifyRealTimeData moves to the
 * UI thread and stores the incoming value in the matching condition. When every non-null condition
 * holds inside the optional time window, it marks the row Alerted and plays a sound; a per-row
 * timer later clears the flag through OnTimedEvent. Toolbar and popup items add, edit, delete,
 * reorder, copy and paste rows, and Save and LoadData persist them as JSON. The license's AlertMax
 * caps how many alerts are added or enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Weldaro;
using Weldaro.RealTimeData;

namespace tppcli.UserControls
{
    public partial class AlertControl : UserControl
    {
        /// <summary>
        /// One alert row, bound to the grid and serialized to JSON for save, load and the
        /// clipboard. A condition property left null is not part of the alert. Every non-null
        /// condition property must hold at the same time for the alert to fire.
        /// </summary>
        public class AlertData
        {
            /// <summary>
            /// AddAlert finds the row to replace by this value, so an edited alert keeps its
            /// position. Pasted alerts get fresh values so they are appended rather than replacing
            /// their source.
            /// </summary>
            public Guid Guid { get; set; }
            public string Name { get; set; } = "";
            public bool Enabled { get; set; } = true;
            /// <summary>
            /// NotifyRealTimeData matches a Stock row by Code alone. A Future row is matched by
            /// FutureKind plus the code that GetGengetuNear resolves.
            /// </summary>
            public Weldaro.Definitions.ItemKind ItemKind { get; set; }
            public Weldaro.Definitions.FutureKind FutureKind { get; set; }
            /// <summary>
            /// For a Future row, true makes GetGengetuNear substitute the first major contract code
            /// for Code, and the code column shows 期近 instead of Code.
            /// </summary>
            public bool GengetuNear { get; set; }
            public string Code { get; set; }

            /// <summary>
            /// Links a condition property to the real-time element or element group it needs, and
            /// to the value type that the reflection loops use to cast it. In the properties below,
            /// one of elementGroup and element is set and the other is None.
            /// </summary>
            public class TppAlertElementAttribute : Attribute
            {
                public ElementGroup elementGroup;
                public Element element;
                public Type type;

                public TppAlertElementAttribute(ElementGroup elemGroup, Element elem, Type t)
                {
                    elementGroup = elemGroup;
                    element = elem;
                    type = t;
                }
            }

            /// <summary>
            /// A single threshold condition. AlertValue is the target, Condition selects the
            /// comparison, and LastValue holds the latest value parsed from the feed. Condition is
            /// written to JSON as its enum name, not as a number.
            /// </summary>
            public class AlertParameter<T>
            {
                public T AlertValue { get; set; }
                [JsonConverter(typeof(StringEnumConverter))]
                public GreaterLess Condition { get; set; }
                
                /// <summary>
                /// Public field, so Json.NET writes it along with the properties. Until a feed
                /// value arrives, it holds the type's default or whatever value was loaded from
                /// JSON.
                /// </summary>
                public T LastValue;
            }

            /// <summary>
            /// Order book condition. Update follows the quantity shown at Price on the chosen side,
            /// and IsAlert also fires when the best price on the other side crosses Price.
            /// </summary>
            public class AlertBoardParameter
            {
                /// <summary>
                /// Maps each ask quantity element at depths 1 to 10 to the ask price element at the
                /// same depth.
                /// </summary>
                static Dictionary<Element, Element> UriKehai = new Dictionary<Element, Element>()
                {
                    { Element.売気配数量1, Element.売気配値段1 },
                    { Element.売気配数量2, Element.売気配値段2 },
                    { Element.売気配数量3, Element.売気配値段3 },
                    { Element.売気配数量4, Element.売気配値段4 },
                    { Element.売気配数量5, Element.売気配値段5 },
                    { Element.売気配数量6, Element.売気配値段6 },
                    { Element.売気配数量7, Element.売気配値段7 },
                    { Element.売気配数量8, Element.売気配値段8 },
                    { Element.売気配数量9, Element.売気配値段9 },
                    { Element.売気配数量10, Element.売気配値段10 },
                };

                /// <summary>
                /// Same mapping as UriKehai, for the bid side.
                /// </summary>
                static Dictionary<Element, Element> KaiKehai = new Dictionary<Element, Element>()
                {
                    { Element.買気配数量1, Element.買気配値段1 },
                    { Element.買気配数量2, Element.買気配値段2 },
                    { Element.買気配数量3, Element.買気配値段3 },
                    { Element.買気配数量4, Element.買気配値段4 },
                    { Element.買気配数量5, Element.買気配値段5 },
                    { Element.買気配数量6, Element.買気配値段6 },
                    { Element.買気配数量7, Element.買気配値段7 },
                    { Element.買気配数量8, Element.買気配値段8 },
                    { Element.買気配数量9, Element.買気配値段9 },
                    { Element.買気配数量10, Element.買気配値段10 },
                };

                /// <summary>
                /// Reverse map from price element to quantity element, filled by the constructor.
                /// It is static, so all instances share one dictionary.
                /// </summary>
                static Dictionary<Element, Element> UriNedanKehai = new Dictionary<Element, Element>()
                {
                };

                static Dictionary<Element, Element> KaiNedanKehai = new Dictionary<Element, Element>()
                {
                };

                /// <summary>
                /// Fills the reverse maps through the indexer. Each later construction rewrites the
                /// same ten keys with the same values instead of throwing on a duplicate key.
                /// </summary>
                public AlertBoardParameter()
                {
                    foreach (var d in UriKehai)
                    {
                        UriNedanKehai[d.Value] = d.Key;
                    }

                    foreach (var d in KaiKehai)
                    {
                        KaiNedanKehai[d.Value] = d.Key;
                    }
                }

                /// <summary>
                /// Selects the watched side, 売板 by default. It is stored in JSON by name.
                /// </summary>
                [JsonConverter(typeof(StringEnumConverter))]
                public AskBid BoardAskBid { get; set; } = AskBid.売板;
                public decimal Price { get; set; }
                public long Qty { get; set; }
                [JsonConverter(typeof(StringEnumConverter))]
                public GreaterLess Condition { get; set; }

                /// <summary>
                /// Latest raw string for every board element this instance has seen, prices and
                /// quantities alike. Json.NET skips it because it is private.
                /// </summary>
                Dictionary<Element, string> LastValues = new Dictionary<Element, string>();
                /// <summary>
                /// A value of -1 means no quantity at Price has been seen yet, and IsAlert then
                /// skips the quantity test.
                /// </summary>
                public long LastQty = -1;

                /// <summary>
                /// Keeps LastQty in step with the board using two routes. When a quantity arrives
                /// and the stored price at the same depth equals Price, that quantity is taken.
                /// When a price equal to Price arrives at a depth for the first time, the quantity
                /// already stored for that depth is taken. Example: on 売板 with Price 1000, 売気配数量2
                /// "300" is stored; then 売気配値段2 "1000" arrives and LastQty becomes 300. A later
                /// 売気配数量2 "500" sets LastQty to 500 through the first route.
                /// </summary>
                public void Update(Element elem, string value)
                {
                    Dictionary<Element, Element> kehai;
                    if (BoardAskBid == AskBid.売板)
                    {
                        kehai = UriKehai;
                    }
                    else
                    {
                        kehai = KaiKehai;
                    }

                    // Quantity route. It needs the price for the same depth already recorded;
                    // otherwise the quantity is only stored below.
                    if (kehai.ContainsKey(elem))
                    {
                        if (LastValues.ContainsKey(kehai[elem]))
                        {
                            if (LastValues[kehai[elem]].ToDecimal() == Price)
                            {
                                LastQty = value.ToLong();
                            }
                        }
                    }

                    Dictionary<Element, Element> nedanKehai;
                    if (BoardAskBid == AskBid.売板)
                    {
                        nedanKehai = UriNedanKehai;
                    }
                    else
                    {
                        nedanKehai = KaiNedanKehai;
                    }

                    // Price route. It runs only when this price element has never been stored, so
                    // a repeated price at the same depth does not reload the quantity.
                    if (nedanKehai.ContainsKey(elem))
                    {
                        if (value.ToDecimal() == Price)
                        {
                            if (LastValues.ContainsKey(elem) == false)
                            {
                                if (LastValues.ContainsKey(nedanKehai[elem]))
                                {
                                    LastQty = LastValues[nedanKehai[elem]].ToLong();
                                }
                            }
                        }
                    }

                    // The value is stored after both checks, so the price route's first-time test
                    // sees the state from before this update.
                    LastValues[elem] = value;
                }

                /// <summary>
                /// For 売板, returns true as soon as the best bid 買気配値段1 is at or above Price. For
                /// 買板, it returns true when the best ask 売気配値段1 is at or below Price. Example: 売板
                /// with Price 1000 and best bid 1001 returns true whatever Qty is. Otherwise the
                /// result comes from the LastQty test against Qty.
                /// </summary>
                public bool IsAlert()
                {
                    if (BoardAskBid == AskBid.売板)
                    {
                        if (LastValues.ContainsKey(Element.買気配値段1))
                        {
                            if (LastValues[Element.買気配値段1].ToDecimal() >= Price)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        if (LastValues.ContainsKey(Element.売気配値段1))
                        {
                            if (LastValues[Element.売気配値段1].ToDecimal() <= Price)
                            {
                                return true;
                            }
                        }
                    }

                    // While LastQty is still -1 and no price has crossed, the result is false.
                    if (LastQty != -1)
                    {
                        if (Condition == GreaterLess.以上)
                        {
                            if (LastQty >= Qty)
                            {
                                return true;
                            }
                            return false;
                        }
                        if (Condition == GreaterLess.以下)
                        {
                            if (LastQty <= Qty)
                            {
                                return true;
                            }
                            return false;
                        }
                    }
                    return false;
                }

                /// <summary>
                /// Example: Price 1234.5, 売板, Qty 100, 以上 gives "1,234.5円の売板が100以上". With the
                /// "#,#.#" format, a Price of 0 prints as an empty string.
                /// </summary>
                public override string ToString()
                {
                    return string.Format("{0:#,#.#}円の{1}が{2}{3}", Price, BoardAskBid, Qty, Condition);
                }
            }

            /// <summary>
            /// Set when the conditions are met, and it stops the alert from firing again. It is
            /// cleared by the reset timer, by leaving the time window, or by LoadData when
            /// ResethenRestart is set. The grid shows it as "!" and with the alert colors.
            /// </summary>
            public bool Alerted { get; set; }

            /// <summary>
            /// Seconds after firing before Alerted is cleared; 0 or less starts no timer. When
            /// ResethenRestart is true, LoadData clears Alerted.
            /// </summary>
            public int ResetSec { get; set; }
            public bool ResethenRestart { get; set; }
            /// <summary>
            /// Not serialized. AddAlert stops and disposes the timer of the row it replaces.
            /// </summary>
            [JsonIgnore]
            public MyTimerClass ResetTimer;

            /// <summary>
            /// Each attributed property below is one optional condition. The attribute's element is
            /// what gets subscribed and what routes incoming values to the property.
            /// </summary>
            [TppAlertElement(ElementGroup.None, Element.現在値, typeof(decimal))]
            public AlertParameter<decimal> Price { get; set; }
            [TppAlertElement(ElementGroup.None, Element.前日比, typeof(decimal))]
            public AlertParameter<decimal> Change { get; set; }
            [TppAlertElement(ElementGroup.None, Element.前日比率, typeof(decimal))]
            public AlertParameter<decimal> DayBeforeRatio { get; set; }
            [TppAlertElement(ElementGroup.None, Element.出来高, typeof(long))]
            public AlertParameter<long> Volume { get; set; }
            [TppAlertElement(ElementGroup.None, Element.VWAP, typeof(decimal))]
            public AlertParameter<decimal> VWAP { get; set; }
            [TppAlertElement(ElementGroup.None, Element.始値, typeof(decimal))]
            public AlertParameter<decimal> OpenPrice { get; set; }
            /// <summary>
            /// Uses the 板情報 element group instead of one element. NotifyRealTimeData routes every
            /// element in that group, checked through EGEContainsKey, to Update.
            /// </summary>
            [TppAlertElement(ElementGroup.板情報, Element.None, typeof(AlertBoardParameter))]
            public AlertBoardParameter Board { get; set; }

            /// <summary>
            /// When true, alerts fire only between the time-of-day parts of TimeRangeFrom and
            /// TimeRangeTo; the date parts are ignored.
            /// </summary>
            public bool TimeRange { get; set; }
            public DateTime TimeRangeFrom { get; set; }
            public DateTime TimeRangeTo { get; set; }

            /// <summary>
            /// Collects the single elements to subscribe, one per non-null attributed property
            /// whose element is not None. Example: with Price and Volume set, the result holds 現在値
            /// and 出来高. Board adds nothing here.
            /// </summary>
            public List<Element> GetRequireElements()
            {
                var ret = new List<Element>();

                foreach (var prop in this.GetType().GetProperties())
                {
                    var attribute = System.Attribute.GetCustomAttribute(prop, typeof(TppAlertElementAttribute)) as TppAlertElementAttribute;
                    if (attribute != null)
                    {
                        if (prop.GetValue(this) != null)
                        {
                            if (attribute.element != Element.None)
                            {
                                ret.Add(attribute.element);
                            }
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// Counterpart of GetRequireElements for element groups. Among the shown properties
            /// only Board has a group, so the result is either empty or holds 板情報.
            /// </summary>
            public List<ElementGroup> GetRequireElementGroups()
            {
                var ret = new List<ElementGroup>();

                foreach (var prop in this.GetType().GetProperties())
                {
                    var attribute = System.Attribute.GetCustomAttribute(prop, typeof(TppAlertElementAttribute)) as TppAlertElementAttribute;
                    if (attribute != null)
                    {
                        if (prop.GetValue(this) != null)
                        {
                            if (attribute.elementGroup != ElementGroup.None)
                            {
                                ret.Add(attribute.elementGroup);
                            }
                        }
                    }
                }
                return ret;
            }

            /// <summary>
            /// Builds the text for the description column and for the alert log line. Example:
            /// Price with AlertValue 1500 and 以上 gives "現在値 1,500 以上 ". A time range appends
            /// something like "時間指定 09:00:00 ～ 11:30:00 ".
            /// </summary>
            public string GetDescription()
            {
                var s = "";
                foreach (var prop in this.GetType().GetProperties())
                {
                    var attribute = System.Attribute.GetCustomAttribute(prop, typeof(TppAlertElementAttribute)) as TppAlertElementAttribute;
                    if (attribute != null)
                    {
                        var val = prop.GetValue(this);
                        if (val != null)
                        {
                            if (attribute.element != Element.None)
                            {
                                s += attribute.element.ToString() + " ";
                            }
                            if (attribute.elementGroup != ElementGroup.None)
                            {
                                s += attribute.elementGroup.ToString() + " ";
                            }
                            if (attribute.type == typeof(decimal))
                            {
                                var v = val as AlertParameter<decimal>;
                                s += string.Format("{0:#,#.#} {1} ", v.AlertValue, v.Condition);
                            }
                            else if (attribute.type == typeof(long))
                            {
                                var v = val as AlertParameter<long>;
                                s += string.Format("{0:#,#.#} {1} ", v.AlertValue, v.Condition);
                            }
                            else if (attribute.type == typeof(int))
                            {
                                var v = val as AlertParameter<int>;
                                s += string.Format("{0:#,#.#} {1} ", v.AlertValue, v.Condition);
                            }
                            else if (attribute.type == typeof(AlertBoardParameter))
                            {
                                var v = val as AlertBoardParameter;
                                s += v.ToString() + " ";
                            }
                        }
                    }
                }

                if (TimeRange)
                {
                    var f = TimeRangeFrom.ToString("HH:mm:ss");
                    var t = TimeRangeTo.ToString("HH:mm:ss");
                    s += "時間指定 " + f + " ～ " + t + " ";
                }

                return s;
            }

            /// <summary>
            /// For a stock, returns the name found by Code in StockInfoManager, or an empty string
            /// when it is not found. For anything else it returns the FutureKind enum name.
            /// </summary>
            public string GetDisplayName()
            {
                string ret = "";
                if (ItemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    var so = Weldaro.StockInfoManager.GetInstance().Find(Weldaro.baseBrokerManager.BrokerTypeArgument.なし, this.Code);
                    if (so != null)
                    {
                        ret = so.Name;
                    }
                }
                else
                {
                    ret = this.FutureKind.ToString();
                }
                return ret;
            }

            /// <summary>
            /// MemberwiseClone is shallow, so the clone shares its condition objects and ResetTimer
            /// with the original.
            /// </summary>
            public AlertData Clone()
            {
                return this.MemberwiseClone() as AlertData;
            }

            /// <summary>
            /// Timer that carries its alert so OnTimedEvent knows which row to reset.
            /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the handler
            /// marshals to the UI thread.
            /// </summary>
            public class MyTimerClass : System.Timers.Timer
            {
                public AlertData AlertData;
                public MyTimerClass(double interval, AlertData ad) : base(interval)
                {
                    AlertData = ad;
                }
            }
        }

        /// <summary>
        /// Holds the most recently constructed control; GetInstance returns it.
        /// </summary>
        private static AlertControl Instance;

        public AlertControl()
        {
            this.InitializeComponent();
            // Keeps the check item in step with the grid's initial ColumnAutoWidth setting.
            this.barCheckItemAutoColumnWidth.Checked = this.gridViewAlert.OptionsView.ColumnAutoWidth;
            Instance = this;

            // Row color settings share one handler. SetAppearanceColor is also called right away
            // so the current values apply from the start.
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.GridOddRowForeColor), PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.GridOddRowBackColor), PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.GridEvenRowForeColor), PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.GridEvenRowBackColor), PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.SelectedRowBackColor), PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.SelectedRowForeColor), PropertyAppearanceChanged);
            SetAppearanceColor();

            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.FontAlert), PropertyFontChanged);

            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.ViewPadding), PropertyViewPaddingChanged);
            // Applies the current padding now. The null argument is fine because the handler never
            // reads it.
            PropertyViewPaddingChanged(null);

            this.setGridFont(Properties.Settings.Default.FontAlert);

            // Sets the selection-dependent buttons to match the starting selection.
            setToolBarButton();
        }

        /// <summary>
        /// Sets the font on every appearance object of the view, including rows and headers.
        /// </summary>
        public void setGridFont(Font font)
        {
            foreach (DevExpress.Utils.AppearanceObject c in this.gridViewAlert.Appearance)
            {
                c.Font = font;
            }
        }

        /// <summary>
        /// RefreshData makes the grid read its data again, so custom display text and cell styles
        /// run once more.
        /// </summary>
        void refreshWindow()
        {
            this.gridViewAlert.RefreshData();
        }

        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            this.setGridFont(Properties.Settings.Default.FontAlert);
            refreshWindow();
        }

        void PropertyAppearanceChanged(PropertyChangedEventArgs e)
        {
            SetAppearanceColor();

            refreshWindow();
        }

        /// <summary>
        /// FocusedRow uses the selected-row colors, so the focused row looks the same as other
        /// selected rows.
        /// </summary>
        void SetAppearanceColor()
        {
            var sett = Properties.Settings.Default;
            var gridView = this.gridViewAlert;
            gridView.Appearance.OddRow.ForeColor = sett.GridOddRowForeColor;
            gridView.Appearance.OddRow.BackColor = sett.GridOddRowBackColor;
            gridView.Appearance.EvenRow.ForeColor = sett.GridEvenRowForeColor;
            gridView.Appearance.EvenRow.BackColor = sett.GridEvenRowBackColor;
            gridView.Appearance.SelectedRow.ForeColor = sett.SelectedRowForeColor;
            gridView.Appearance.SelectedRow.BackColor = sett.SelectedRowBackColor;
            gridView.Appearance.FocusedRow.ForeColor = sett.SelectedRowForeColor;
            gridView.Appearance.FocusedRow.BackColor = sett.SelectedRowBackColor;
        }

        /// <summary>
        /// Only the top and bottom padding are set; left and right stay 0.
        /// </summary>
        private void PropertyViewPaddingChanged(PropertyChangedEventArgs e)
        {
            var sett = Properties.Settings.Default;
            var gridView = this.gridViewAlert;
            gridView.UserCellPadding = new Padding(0, sett.ViewPadding, 0, sett.ViewPadding);
        }

        public static AlertControl GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Adds a new alert or replaces the row with the same Guid. A replacement stops and
        /// disposes the old row's timer and writes the new object at the same index, with no
        /// license check because the count does not grow. A new alert is refused with a message
        /// once Count reaches AlertMax. Example: 10 rows and AlertMax 10 means the new alert is not
        /// added. For an enabled alert, the new subscriptions are registered before the replaced
        /// alert's are deleted.
        /// </summary>
        public void AddAlert(AlertData alertData)
        {
            var km = Weldaro.Weldador.GetInstance();
            var lb = LicenseBehavors.GetInstance()[km.LicenseItem];
            
            int index = 0;
            AlertData deleteAlert = null;
            // Linear scan; index counts positions in the binding source, so it is the slot to
            // overwrite.
            foreach (AlertData al in alertDataBindingSource)
            {
                if (al.Guid == alertData.Guid)
                {
                    deleteAlert = al;
                    break;
                }
                index++;
            }

            if (deleteAlert != null)
            {
                if (deleteAlert.ResetTimer != null)
                {
                    deleteAlert.ResetTimer.Stop();
                    deleteAlert.ResetTimer.Dispose();
                    deleteAlert.ResetTimer = null;
                }
                // The indexer replaces the item in place, so the row keeps its position and the
                // grid is notified.
                alertDataBindingSource[index] = alertData;
            }
            else
            {
                if (alertDataBindingSource.Count >= lb.AlertMax)
                {
                    Utils.MyMessageBox(this, string.Format("{0}では{1}件までしかアラートを登録出来ません。", lb.Name, lb.AlertMax), "ライセンスのアップグレードをお薦めします。", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return;
                }
                alertDataBindingSource.Add(alertData);

            }

            // Disabled alerts subscribe to nothing.
            if (alertData.Enabled)
            {
                foreach (var e in alertData.GetRequireElements())
                {
                    RealTimeDataManager.GetInstance().Add(new RealTimeItem() { itemKind = alertData.ItemKind, futureKind = alertData.FutureKind, Code = GetGengetuNear(alertData) }, ElementGroup.None, e, NotifyRealTimeData);
                }
                foreach (var eg in alertData.GetRequireElementGroups())
                {
                    RealTimeDataManager.GetInstance().Add(new RealTimeItem() { itemKind = alertData.ItemKind, futureKind = alertData.FutureKind, Code = GetGengetuNear(alertData) }, eg, Element.None, NotifyRealTimeData);
                }

                // Deletes the replaced alert's subscriptions only after the new ones are added, so
                // an element that both versions need is registered again before the earlier
                // registration goes.
                if (deleteAlert != null)
                {
                    foreach (var e in deleteAlert.GetRequireElements())
                    {
                        RealTimeDataManager.GetInstance().Delete(new RealTimeItem() { itemKind = deleteAlert.ItemKind, futureKind = deleteAlert.FutureKind, Code = GetGengetuNear(deleteAlert) }, ElementGroup.None, e, NotifyRealTimeData);
                    }
                    foreach (var eg in deleteAlert.GetRequireElementGroups())
                    {
                        RealTimeDataManager.GetInstance().Delete(new RealTimeItem() { itemKind = deleteAlert.ItemKind, futureKind = deleteAlert.FutureKind, Code = GetGengetuNear(deleteAlert) }, eg, Element.None, NotifyRealTimeData);
                    }
                }
            }
        }

        /// <summary>
        /// Callback from RealTimeDataManager for one element value of one instrument. When called
        /// off the UI thread, it queues the same call through BeginInvoke and returns at once.
        /// Empty values are dropped before any row is touched.
        /// </summary>
        public void NotifyRealTimeData(RealTimeItem r, Element e, string s)
        {
            if (this.InvokeRequired)
            {
                Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate method = NotifyRealTimeData;
                this.BeginInvoke(method, r, e, s);
                return;
            }

            if (s == "")
            {
                return;
            }

            // Every row is checked against the update, whichever alert caused the subscription. So
            // rows that share an instrument all receive the value.
            foreach (AlertData al in alertDataBindingSource)
            {
                int index = alertDataBindingSource.IndexOf(al);

                bool matched = false;
                // Stock rows match on Code. Future rows match on FutureKind and the resolved code
                // from GetGengetuNear. Rows of other kinds never match.
                if (r.itemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    if (r.itemKind == al.ItemKind)
                    {
                        if (r.Code == al.Code)
                        {
                            matched = true;
                        }
                    }
                }
                else if (r.itemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    if (al.ItemKind == r.itemKind)
                    {
                        if (al.FutureKind == r.futureKind)
                        {
                            if (GetGengetuNear(al) == r.Code)
                            {
                                matched = true;
                            }
                        }
                    }
                }

                // Becomes true when at least one non-null condition of a matched row takes this
                // value.
                bool isApp = false;
                if (matched)
                {
                    foreach (var prop in al.GetType().GetProperties())
                    {
                        var attribute = System.Attribute.GetCustomAttribute(prop, typeof(AlertData.TppAlertElementAttribute)) as AlertData.TppAlertElementAttribute;
                        if (attribute != null)
                        {
                            // A property takes the value when its element equals e, or when e
                            // belongs to its element group, which is how board elements reach
                            // Board.Update.
                            if (attribute.element == e || Weldaro.RealTimeData.RealTimeDataManager.EGEContainsKey(attribute.elementGroup, e))
                            {
                                var val = prop.GetValue(al);
                                if (val != null)
                                {
                                    if (attribute.type == typeof(decimal))
                                    {
                                        (val as AlertData.AlertParameter<decimal>).LastValue = s.ToDecimal();
                                    }
                                    else if (attribute.type == typeof(long))
                                    {
                                        (val as AlertData.AlertParameter<long>).LastValue = s.ToLong();
                                    }
                                    else if (attribute.type == typeof(int))
                                    {
                                        (val as AlertData.AlertParameter<int>).LastValue = s.ToInt();
                                    }
                                    else if (attribute.type == typeof(AlertData.AlertBoardParameter))
                                    {
                                        (val as AlertData.AlertBoardParameter).Update(e, s);
                                    }
                                    // Marks that this row's values changed, so it is redrawn and
                                    // rechecked below.
                                    isApp = true;
                                }
                            }
                        }
                    }
                }

                // Time window test on the local time of day. When From is at or before To, the
                // window is [From, To). Otherwise it wraps past midnight. Example: From 22:00 and
                // To 02:00 takes 01:00 as inside and 12:00 as outside. With From equal to To, the
                // first branch finds no time inside. Leaving the window clears Alerted, so the
                // alert can fire again in the next window.
                var timeRangeFlag = true;
                if (isApp)
                {
                    if (al.TimeRange)
                    {
                        var n = DateTime.Now.TimeOfDay;
                        var f = al.TimeRangeFrom.TimeOfDay;
                        var t = al.TimeRangeTo.TimeOfDay;
                        if (f <= t)
                        {
                            if (f <= n && n < t)
                            {
                                timeRangeFlag = true;
                            }
                            else
                            {
                                timeRangeFlag = false;
                            }
                        }
                        else
                        {
                            if (n < t || f <= n)
                            {
                                timeRangeFlag = true;
                            }
                            else
                            {
                                timeRangeFlag = false;
                            }
                        }
                        if (!timeRangeFlag)
                        {
                            al.Alerted = false;
                        }
                    }

                    // Redraws only rows whose values changed, so the value column shows the new
                    // LastValue.
                    alertDataBindingSource.ResetItem(index);
                }

                // Conditions are evaluated only for rows just updated, not already alerted and
                // inside their window.
                if (isApp && al.Alerted == false && timeRangeFlag)
                {
                    var alertFlag = true;
                    // All non-null conditions must hold, and the first one that fails stops the
                    // loop. && binds tighter than ||, so each test reads (以上 and below target) or
                    // (以下 and above target). Example: AlertValue 1500 with 以上 holds at 1500 and
                    // fails at 1499. Equality satisfies both comparisons.
                    foreach (var prop in al.GetType().GetProperties())
                    {
                        var attribute = System.Attribute.GetCustomAttribute(prop, typeof(AlertData.TppAlertElementAttribute)) as AlertData.TppAlertElementAttribute;
                        if (attribute != null)
                        {
                            var val = prop.GetValue(al);
                            if (val != null)
                            {
                                if (attribute.type == typeof(decimal))
                                {
                                    var lc = val as AlertData.AlertParameter<decimal>;
                                    if (lc.Condition == GreaterLess.以上 && (lc.LastValue < lc.AlertValue) || lc.Condition == GreaterLess.以下 && (lc.LastValue > lc.AlertValue))
                                    {
                                        alertFlag = false;
                                        break;
                                    }
                                }
                                else if (attribute.type == typeof(long))
                                {
                                    var lc = val as AlertData.AlertParameter<long>;
                                    if (lc.Condition == GreaterLess.以上 && (lc.LastValue < lc.AlertValue) || lc.Condition == GreaterLess.以下 && (lc.LastValue > lc.AlertValue))
                                    {
                                        alertFlag = false;
                                        break;
                                    }
                                }
                                else if (attribute.type == typeof(int))
                                {
                                    var lc = val as AlertData.AlertParameter<int>;
                                    if (lc.Condition == GreaterLess.以上 && (lc.LastValue < lc.AlertValue) || lc.Condition == GreaterLess.以下 && (lc.LastValue > lc.AlertValue))
                                    {
                                        alertFlag = false;
                                        break;
                                    }
                                }
                                else if (attribute.type == typeof(AlertData.AlertBoardParameter))
                                {
                                    // The board result replaces alertFlag, and a false result ends
                                    // the loop.
                                    alertFlag = (val as AlertData.AlertBoardParameter).IsAlert();
                                    if (alertFlag == false)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // Enabled is checked here as well, because a disabled row that shares an
                    // instrument with an enabled one still receives values in the loop above.
                    if (alertFlag && al.Enabled)
                    {
                        al.Alerted = true;
                        if (al.ResetSec > 0)
                        {
                            // ResetSec is in seconds and the timer takes milliseconds; for
                            // example, 60 becomes 60000.
                            al.ResetTimer = new AlertData.MyTimerClass(al.ResetSec * 1000, al);
                            al.ResetTimer.Elapsed += OnTimedEvent;
                            al.ResetTimer.Start();
                        }

                        // The trace line is written inside the sound branch, so with sound turned
                        // off nothing is logged here. The empty catch keeps a failing sound file
                        // or trace call from stopping the loop over the remaining rows.
                        try
                        {
                            if (Properties.Settings.Default.SoundWavFileNameAlert)
                            {
                                System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Settings.Default.WavFileNameAlert.ToString());
                                player.Load();
                                player.Play();
                                Form1.GetInstance().FormTraceSource.TraceInformation("[アラート]" + al.Name + " " + al.GetDisplayName() + " " + GetGengetuNear(al) + " " + al.GetDescription());
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an alert's reset time has passed. It marshals to the UI thread and stops the
        /// timer so it does not repeat. It clears Alerted, then passes the same object to AddAlert.
        /// AddAlert finds the row by its own Guid, disposes this same timer, clears ResetTimer, and
        /// writes the row back so the grid redraws. For an enabled row it then adds and deletes the
        /// same subscriptions.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                System.Timers.ElapsedEventHandler method = OnTimedEvent;
                this.BeginInvoke(method, source, e);
                return;
            }

            var tm = source as AlertData.MyTimerClass;
            tm.Stop();
            tm.AlertData.Alerted = false;
            AddAlert(tm.AlertData);
            tm.Dispose();
            tm = null;
        }

        /// <summary>
        /// The event args are cast to DXMouseEventArgs to read the button and location. A right
        /// click on a row, header, indicator or empty area opens the popup menu at the cursor. A
        /// left click on empty space removes row focus, so a later double click finds the invalid
        /// handle int.MinValue and does nothing.
        /// </summary>
        private void gridControlAlert_Click(object sender, EventArgs e)
        {
            var exd = e as DevExpress.Utils.DXMouseEventArgs;
            if (exd.Button == MouseButtons.Right)
            {
                var hi = this.gridViewAlert.CalcHitInfo(exd.Location);
                if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                {
                    this.popupMenu1.ShowPopup(Cursor.Position);
                }
            }
            else if (exd.Button == MouseButtons.Left)
            {
                var hi = (this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(exd.Location);
                if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
                {
                    (this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView).FocusInvalidRow();
                }
            }
        }
        /// <summary>
        /// The toolbar can also be hidden with its own close button, so the check item is synced
        /// with the bar's real visibility each time before the menu opens.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            this.barCheckItemToolbar.Checked = this.bar1.Visible;
        }

        private void barButtonItemCloseToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.bar1.Visible = false;
        }

        private void barCheckItemToolbar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.bar1.Visible = this.barCheckItemToolbar.Checked;
        }

        /// <summary>
        /// Cancels the toolbar shortcuts, such as Ctrl+C and Shift+Delete, unless this control is
        /// the active control of the main form's active dock panel.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            var cc = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl;
            if (cc == this)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void barCheckItemLockEdit_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridViewAlert.OptionsView.ColumnAutoWidth = this.barCheckItemAutoColumnWidth.Checked;
        }

        /// <summary>
        /// Only the Enabled column has a FieldName, so the text of the other columns comes entirely
        /// from this handler. Calls with int.MinValue as the index are skipped.
        /// </summary>
        private void gridViewAlert_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex == int.MinValue)
            {
                return;
            }
            var a = alertDataBindingSource.List[this.gridViewAlert.GetDataSourceRowIndex(e.ListSourceRowIndex)] as AlertData;
            if (e.Column.Name == nameof(this.gridColumnAlerted))
            {
                if (a.Alerted)
                {
                    e.DisplayText = "!";
                }
                else
                {
                    e.DisplayText = "";
                }
            }
            else if (e.Column.Name == nameof(this.gridColumnName))
            {
                e.DisplayText = a.GetDisplayName();
            }
            else if (e.Column.Name == nameof(this.gridColumnSettingName))
            {
                e.DisplayText = a.Name;
            }
            else if (e.Column.Name == nameof(this.gridColumnCode))
            {
                // Futures with GengetuNear show 期近 rather than a stored code, because the actual
                // code is resolved only when subscribing and matching.
                if (a.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    e.DisplayText = a.Code.ToString();
                }
                else
                {
                    if (a.GengetuNear)
                    {
                        e.DisplayText = "期近";
                    }
                    else
                    {
                        e.DisplayText = a.Code;
                    }
                }
            }
            else if (e.Column.Name == nameof(this.gridColumnValue))
            {
                // Lists the latest value of each set condition. Example: Price last at 1500 and a
                // Board with LastQty 300 show "現在値 1,500 板情報 300 ". A board that has seen no
                // matching quantity shows -1.
                var s = "";
                foreach (var prop in a.GetType().GetProperties())
                {
                    var attribute = System.Attribute.GetCustomAttribute(prop, typeof(AlertData.TppAlertElementAttribute)) as AlertData.TppAlertElementAttribute;
                    if (attribute != null)
                    {
                        var val = prop.GetValue(a);
                        if (val != null)
                        {
                            if (attribute.element != Element.None)
                            {
                                s += attribute.element.ToString() + " ";
                            }
                            if (attribute.elementGroup != ElementGroup.None)
                            {
                                s += attribute.elementGroup.ToString() + " ";
                            }
                            if (attribute.type == typeof(decimal))
                            {
                                var v = val as AlertData.AlertParameter<decimal>;
                                s += string.Format("{0:#,#.#} ", v.LastValue);
                            }
                            else if (attribute.type == typeof(long))
                            {
                                var v = val as AlertData.AlertParameter<long>;
                                s += string.Format("{0:#,#.#} ", v.LastValue);
                            }
                            else if (attribute.type == typeof(int))
                            {
                                var v = val as AlertData.AlertParameter<int>;
                                s += string.Format("{0:#,#.#} ", v.LastValue);
                            }
                            else if (attribute.type == typeof(AlertData.AlertBoardParameter))
                            {
                                var v = val as AlertData.AlertBoardParameter;
                                s += string.Format("{0:#,#.#} ", v.LastQty);
                            }
                        }
                    }
                }
                e.DisplayText = s;
            }
            else if (e.Column.Name == nameof(this.gridColumnDescription))
            {
                var s = a.GetDescription();
                e.DisplayText = s;
            }
        }

        /// <summary>
        /// Resolves the code used both to subscribe and to match incoming items, so both sides
        /// agree. A Future with GengetuNear uses the first major contract code; with an empty list,
        /// or for any other row, Code is returned unchanged.
        /// </summary>
        string GetGengetuNear(AlertData al)
        {
            var code = al.Code;
            if (al.ItemKind == Weldaro.Definitions.ItemKind.Future && al.GengetuNear)
            {
                var gTop = Utils.GetFutureGengetu(Utils.GengetuKind.Major);
                if (gTop.Count >= 1)
                {
                    code = gTop[0];
                }
            }
            return code;
        }

        /// <summary>
        /// Replaces the whole list with the JSON file's contents. The first AlertMax rows are
        /// subscribed and set Enabled, even if they were saved disabled; later rows are set
        /// disabled. Example: AlertMax 5 with 7 saved rows enables rows 0 to 4, disables rows 5 and
        /// 6, and logs a notice. Any exception, such as a missing file or bad JSON, is swallowed; a
        /// read failure leaves the current list untouched.
        /// </summary>
        public void LoadData(string fn)
        {
            try
            {
                var text = System.IO.File.ReadAllText(fn);
                this.alertDataBindingSource.DataSource = JsonConvert.DeserializeObject<List<AlertData>>(text);

                var km = Weldaro.Weldador.GetInstance();
                var lic = km.LicenseItem;
                var lb = LicenseBehavors.GetInstance()[lic];
                var index = 0;

                foreach (AlertData al in this.alertDataBindingSource)
                {
                    if (index < lb.AlertMax)
                    {
                        // Clears a saved Alerted flag so the alert can fire again in this session.
                        if (al.ResethenRestart)
                        {
                            al.Alerted = false;
                        }

                        foreach (var e in al.GetRequireElements())
                        {
                            RealTimeDataManager.GetInstance().Add(new RealTimeItem() { itemKind = al.ItemKind, futureKind = al.FutureKind, Code = GetGengetuNear(al) }, ElementGroup.None, e, NotifyRealTimeData);
                        }
                        foreach (var eg in al.GetRequireElementGroups())
                        {
                            RealTimeDataManager.GetInstance().Add(new RealTimeItem() { itemKind = al.ItemKind, futureKind = al.FutureKind, Code = GetGengetuNear(al) }, eg, Element.None, NotifyRealTimeData);
                        }
                        al.Enabled = true;
                    }
                    else
                    {
                        al.Enabled = false;
                    }

                    // Redraws the row after Enabled and Alerted may have changed.
                    this.alertDataBindingSource.ResetItem(index);
                    index++;
                }
                if (index > lb.AlertMax)
                {
                    LogControl.GetInstance().Log("システム", LogControl.LogEventType.Information, string.Format("{0}では{1}件までしかアラートを登録出来ません。", lb.Name, lb.AlertMax) + string.Format("{0}件以降のアラートを無効にしました。", lb.AlertMax));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Json.NET writes the binding source's items as a JSON array, the same shape LoadData
        /// reads back. Write errors are not caught here and reach the caller.
        /// </summary>
        public void Save(string fn)
        {
            var text = JsonConvert.SerializeObject(this.alertDataBindingSource);
            System.IO.File.WriteAllText(fn, text);
        }

        /// <summary>
        /// Opens one modeless InputAlert per handle, centered on the main form and offset 40 pixels
        /// per dialog (the third is shifted 80 right and 80 down). The handle int.MinValue means a
        /// new Stock alert with a fresh Guid, refused with a message once the license count is
        /// reached. Other handles pass the existing row object itself to the dialog.
        /// </summary>
        void ShowInputAlert(int[] rowHandles)
        {
            var newAlert = false;
            for (int i = 0; i < rowHandles.Length; i++)
            {
                var gv = this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                AlertData al = null;
                if (rowHandles[i] == int.MinValue)
                {
                    al = new AlertData()
                    {
                        Guid = Guid.NewGuid(),
                        ItemKind = Weldaro.Definitions.ItemKind.Stock,
                    };
                    newAlert = true;

                    var km = Weldaro.Weldador.GetInstance();
                    var lb = LicenseBehavors.GetInstance()[km.LicenseItem];
                    if (alertDataBindingSource.Count >= lb.AlertMax)
                    {
                        Utils.MyMessageBox(this, string.Format("{0}では{1}件までしかアラートを登録出来ません。", lb.Name, lb.AlertMax), "ライセンスのアップグレードをお薦めします。", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                        return;
                    }
                }
                else
                {
                    var source = gv.GetDataSourceRowIndex(rowHandles[i]);
                    al = alertDataBindingSource.List[source] as AlertData;
                }

                var dlg = new InputAlert();
                dlg.StartPosition = FormStartPosition.Manual;
                var frm = Form1.GetInstance();
                var pt = new Point(frm.Location.X + frm.Size.Width / 2 - dlg.Size.Width / 2 + i * 40, frm.Location.Y + frm.Size.Height / 2 - dlg.Size.Height / 2 + i * 40);
                dlg.Location = pt;

                dlg.SetAlertData(al);
                dlg.Show(frm);

                if (newAlert)
                {
                    // Puts the cursor in the code field of a new alert's dialog.
                    dlg.FocusCode();
                }
            }
        }

        /// <summary>
        /// Edits the focused row. int.MinValue is the grid's invalid row handle, meaning no row is
        /// focused.
        /// </summary>
        private void gridViewAlert_DoubleClick(object sender, EventArgs e)
        {
            int rh = (this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView).FocusedRowHandle;
            if (rh == int.MinValue)
            {
                return;
            }

            ShowInputAlert(new int[] { rh });
        }

        /// <summary>
        /// Deletes the selected rows, after a Yes/No prompt when ConfirmDeleteAlert is set. The row
        /// objects are collected before any removal because each removal shifts handles and
        /// indices. Enabled rows also have their subscriptions deleted. After a single deletion,
        /// the row at the same handle, or the new last row, is selected. Example: deleting handle 4
        /// of 5 rows selects handle 3.
        /// </summary>
        private void barButtonItemDelAlert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            var selectedRowHandles = gv.GetSelectedRows(); // 選択したデータ行ハンドルを取得
            if (selectedRowHandles.Length == 0)
            {
                return;
            }

            var ok = true;
            if (tppcli.Properties.Settings.Default.ConfirmDeleteAlert &&
                Utils.MyMessageBox(this, "本当に削除してよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, Utils.BoxColor.Normal) == DialogResult.No)
            {
                ok = false;
            }
            if (ok)
            {
                var list = new List<AlertData>();
                for (int i = 0; i < selectedRowHandles.Length; i++)
                {
                    var source = gv.GetDataSourceRowIndex(selectedRowHandles[i]);
                    list.Add(alertDataBindingSource.List[source] as AlertData);
                }
                foreach (var al in list)
                {
                    alertDataBindingSource.Remove(al);
                    if (al.Enabled)
                    {
                        foreach (var el in al.GetRequireElements())
                        {
                            RealTimeDataManager.GetInstance().Delete(new RealTimeItem() { itemKind = al.ItemKind, futureKind = al.FutureKind, Code = GetGengetuNear(al) }, ElementGroup.None, el, NotifyRealTimeData);
                        }
                        foreach (var eg in al.GetRequireElementGroups())
                        {
                            RealTimeDataManager.GetInstance().Delete(new RealTimeItem() { itemKind = al.ItemKind, futureKind = al.FutureKind, Code = GetGengetuNear(al) }, eg, Element.None, NotifyRealTimeData);
                        }
                    }
                }

                if (selectedRowHandles.Length == 1)
                {
                    if (gv.DataRowCount > 0)
                        gv.SelectRow(Math.Min(selectedRowHandles[0], gv.DataRowCount - 1));
                }
            }
        }

        /// <summary>
        /// int.MinValue tells ShowInputAlert to create a new alert.
        /// </summary>
        private void barButtonItemAddAlert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowInputAlert(new int[] { int.MinValue });
        }

        private void barButtonItemModifyAlert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var selectedRowHandles = (this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows(); // 選択したデータ行ハンドルを取得
            if (selectedRowHandles.Length == 0)
            {
                return;
            }
            ShowInputAlert(selectedRowHandles);
        }

        /// <summary>
        /// Up and Down need exactly one selected row. Up is off at handle 0, and Down is off at the
        /// last row when that row is not also handle 0. Example: with 3 rows, selecting handle 2
        /// disables Down. With a single row, Down stays enabled and MoveItem rejects the move
        /// itself. Copy, Delete and Modify need at least one selected row.
        /// </summary>
        private void setToolBarButton()
        {
            var selectedRowHandles = this.gridViewAlert.GetSelectedRows(); // 選択したデータ行ハンドルを取得
            if (selectedRowHandles.Length != 1)
            {

                this.barButtonItemUp.Enabled = false;
                this.barButtonItemDown.Enabled = false;
            }
            else
            {
                int handle = selectedRowHandles[0];
                this.barButtonItemUp.Enabled = true;
                this.barButtonItemDown.Enabled = true;
                if (handle == 0)
                {
                    this.barButtonItemUp.Enabled = false;
                }
                else
                {
                    if (handle + 1 >= alertDataBindingSource.Count)
                    {
                        this.barButtonItemDown.Enabled = false;
                    }
                }
            }

            if (selectedRowHandles.Length == 0)
            {
                this.barButtonItemCopy.Enabled = false;
                this.barButtonItemDelAlert.Enabled = false;
                this.barButtonItemModifyAlert.Enabled = false;
            }
            else
            {
                this.barButtonItemCopy.Enabled = true;
                this.barButtonItemDelAlert.Enabled = true;
                this.barButtonItemModifyAlert.Enabled = true;
            }
        }

        private void gridViewAlert_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            setToolBarButton();
        }

        /// <summary>
        /// Sorting changes which row sits first and last, so the Up and Down states are worked out
        /// again.
        /// </summary>
        private void gridViewAlert_EndSorting(object sender, EventArgs e)
        {
            setToolBarButton();
        }

        /// <summary>
        /// Moves the single selected row one step. First it rewrites the underlying list in the
        /// current displayed order and clears sorting, so row handles equal list indices. It then
        /// swaps the row with its neighbor, selects it at its new handle and refreshes every row.
        /// Example: A, B, C displayed as C, B, A with B moved up becomes B, C, A with handle 0
        /// selected.
        /// </summary>
        void MoveItem(bool up = true)
        {
            var gv = this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            var selectedRowHandles = this.gridViewAlert.GetSelectedRows(); // 選択したデータ行ハンドルを取得
            if (selectedRowHandles.Length != 1)
            {
                return;
            }

            int handle = selectedRowHandles[0];

            if (handle == 0)
            {
                if (up)
                {
                    return;
                }
            }
            if (up == false)
            {
                if (handle + 1 >= alertDataBindingSource.Count)
                {
                    return;
                }
            }



            List<AlertData> list = new List<AlertData>();
            for (int i = 0; i < gv.DataRowCount; i++)
            {
                list.Add(alertDataBindingSource.List[gv.GetDataSourceRowIndex(i)] as AlertData);
            }
            for (int i = 0; i < gv.DataRowCount; i++)
            {
                alertDataBindingSource.List[i] = list[i];
            }
            gv.ClearSorting();

            int addition;
            if (up)
            {
                addition = -1;
            }
            else
            {
                addition = 1;
            }
            var al = alertDataBindingSource.List[handle + addition] as AlertData;
            alertDataBindingSource.List[handle + addition] = alertDataBindingSource.List[handle];
            alertDataBindingSource.List[handle] = al;

            gv.FocusInvalidRow();
            gv.SelectRow(handle + addition);

            for (int i = 0; i < gv.DataRowCount; i++)
            {
                alertDataBindingSource.ResetItem(i);
            }
        }

        private void barButtonItemUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveItem(true);
        }

        private void barButtonItemDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveItem(false);
        }

        /// <summary>
        /// Puts the selected alerts on the clipboard as JSON under the custom format "T++
        /// AlertData"; ResetTimer is left out because of JsonIgnore. Passing true keeps the data on
        /// the clipboard after the application exits.
        /// </summary>
        private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            var selectedRowHandles = gv.GetSelectedRows();
            if (selectedRowHandles.Length == 0)
            {
                return;
            }
            var copy = new List<AlertData>();
            for (int i = 0; i < selectedRowHandles.Length; i++)
            {
                copy.Add(alertDataBindingSource.List[gv.GetDataSourceRowIndex(selectedRowHandles[i])] as AlertData);
            }
            var text = JsonConvert.SerializeObject(copy);
            var d = new DataObject();
            d.SetData("T++ AlertData", text);

            Clipboard.SetDataObject(d, true);
        }

        /// <summary>
        /// Reads back only data in the "T++ AlertData" format. Each alert gets a new Guid and is
        /// appended directly to the binding source; AddAlert is not called. Malformed JSON is
        /// ignored by the empty catch.
        /// </summary>
        private void barButtonItemPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var obj = Clipboard.GetDataObject();
            if (obj is DataObject)
            {
                var d = (obj as DataObject).GetData("T++ AlertData");
                if (d != null)
                {
                    try
                    {
                        var copy = JsonConvert.DeserializeObject<List<AlertData>>(d.ToString());
                        foreach (var c in copy)
                        {
                            c.Guid = Guid.NewGuid();
                            alertDataBindingSource.Add(c);
                        }
                    }
                    catch
                    {
                        
                    }
                }
            }
        }

        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlAlert.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            gv.SelectAll();
        }

        /// <summary>
        /// 以上 holds when LastValue is at or above AlertValue, and 以下 when it is at or below. Member
        /// names are stored in saved and copied JSON, so renaming them stops old data from loading.
        /// </summary>
        public enum GreaterLess
        {
            以上,
            以下,
        }

        /// <summary>
        /// Member names are stored in JSON by StringEnumConverter. IsAlert checks the best bid for
        /// 売板 and the best ask for 買板.
        /// </summary>
        public enum AskBid {
            買板,
            売板,
        }

        /// <summary>
        /// Applies only to rows that are not selected. Alerted colors take precedence over disabled
        /// colors, and selected rows keep the selection colors.
        /// </summary>
        private void gridViewAlert_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            var a = alertDataBindingSource.List[e.RowHandle] as AlertData;
            if (this.gridViewAlert.IsRowSelected(e.RowHandle) == false)
            {
                if (a.Alerted)
                {
                    e.Appearance.ForeColor = tppcli.Properties.Settings.Default.AlertForeColor;
                    e.Appearance.BackColor = tppcli.Properties.Settings.Default.AlertBackColor;
                }
                else if (a.Enabled == false)
                {
                    e.Appearance.ForeColor = tppcli.Properties.Settings.Default.DisabledRowForeColor;
                    e.Appearance.BackColor = tppcli.Properties.Settings.Default.DisabledRowBackColor;
                }
            }
        }

        /// <summary>
        /// ヘッダメニューをカスタマイズする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewAlert_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            Utils.CustomGridHeaderMenu(e);
        }
    }
}
