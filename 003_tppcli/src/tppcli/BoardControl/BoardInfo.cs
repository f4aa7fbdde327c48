/*
 * Shows one item's real-time figures in a grid of NumberDisplay controls, each bound to one
 * Element. The constructor collects the displays, indexes them by Element and applies the
 * reverse-colour setting to the four price-change controls. SetItem swaps the shown item: it
 * unsubscribes the stored item from the shared RealTimeDataManager, rebinds every display and
 * subscribes the new one. Updates then arrive through NotifyRealTimeData, which marshals to the UI
 * thread before routing each value to its display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Weldaro.Definitions;
using Weldaro.RealTimeData;

namespace tppcli.BoardControl {
    public partial class BoardInfo : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Maps each bound Element to its display; displays whose Element is None are left out.
        /// </summary>
        public Dictionary<Element, NumberDisplay> ElementDic = new Dictionary<Element, NumberDisplay>();

        /// <summary>
        /// AllItems holds every display with Tick first; ReverseTarget holds the four controls
        /// whose colours follow the reverse setting.
        /// </summary>
        List<NumberDisplay> AllItems, ReverseTarget;

        ItemKind ItemKind;
        FutureKind FutureKind;
        string Code;

        public BoardInfo() {
            InitializeComponent();

            // Re-applies the colour flag whenever the BoardReverseColor setting changes.
            Properties.Settings.Default.AddPropertyChangedEvent("BoardReverseColor", new Action<PropertyChangedEventArgs>(PropertyReverseColorChanged));

            AllItems = new List<NumberDisplay>();

            AllItems.Add(Tick);

            // Tick is skipped here because it was already added, so it is not listed twice.
            foreach (Control c in Controls){
                if (c is NumberDisplay && (c as NumberDisplay) != Tick){
                    AllItems.Add(c as NumberDisplay);
                }
            }

            foreach (var item in AllItems){
                if (item.Element != Element.None)
                    ElementDic[item.Element] = item;
            }

            ReverseTarget = new List<NumberDisplay>{Tick, Change, ChangePer, LastTrade};

            foreach (var item in AllItems){
                item.Txt = "";
            }

            SetReverseColor(Properties.Settings.Default.BoardReverseColor);
        }

        private void SetReverseColor(bool flg){
            foreach (var item in ReverseTarget){
                item.IsValueReverseColor = flg;
                item.Invalidate();
            }            
        }

        private void PropertyReverseColorChanged(PropertyChangedEventArgs e){
            SetReverseColor(Properties.Settings.Default.BoardReverseColor);
        }

        public void SetItem(ItemKind itemKind, FutureKind futureKind, string code) {

            RealTimeDataManager.GetInstance().Delete(new RealTimeItem{ itemKind = ItemKind, futureKind = FutureKind, Code = Code }, ElementGroup.銘柄情報, Element.None, NotifyRealTimeData);

            foreach (var i in AllItems) {
                i.RemoveItem(ItemKind, FutureKind, Code);
            }

            ItemKind = itemKind;
            FutureKind = futureKind;
            Code = code;

            foreach (var n in AllItems) {
                n.PriceDecimalFlg = false;
                n.SetItem(itemKind, futureKind, code, 1, true);

            }
            RealTimeDataManager.GetInstance().Add(new RealTimeItem() { itemKind = itemKind, futureKind = futureKind, Code = code }, ElementGroup.銘柄情報, Element.None, NotifyRealTimeData);

        }

        public void RemoveItem() {

            foreach (var n in AllItems) {
                n.PriceDecimalFlg = false;
                n.RemoveItem(ItemKind, FutureKind, Code);
            }

            RealTimeDataManager.GetInstance().Delete(new RealTimeItem { itemKind = ItemKind, futureKind = FutureKind, Code = Code }, ElementGroup.銘柄情報, Element.None, NotifyRealTimeData);

            ItemKind = ItemKind.None;
            FutureKind = FutureKind.なし;
            Code = "";
        }

        public void NotifyRealTimeData(RealTimeItem r, Element e, string s) {
            if (this.InvokeRequired) {
                // Re-queues the same call with this method as callback, so the else branch later
                // runs on the UI thread.
                UIInvokeThrottler.Enqueue(this, r, e, s, NotifyRealTimeData);
            } else {
                // Elements with no bound display are ignored.
                if (ElementDic.ContainsKey(e)) {
                    NumberDisplay n = ElementDic[e];

                    if (n.TheWorld) {
                        n.TheWorldString = s;
                    }else{
                        n.ChangeText(s);
                    }
                }
            }
        }

    }
}
