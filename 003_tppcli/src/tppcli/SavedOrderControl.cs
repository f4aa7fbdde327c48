/*
 * Shows the saved orders in a grid bound to a BindingSource of SavedOrder objects, writes the
 * whole list to a JSON file after each change, and sends orders to the broker manager when the
 * user asks, when a price trigger fires, or when a scheduled time arrives. LoadData fills the
 * binding source and subscribes real-time prices for orders with trigger info.
 * RealTimeLastTradeUpdate then checks each tick against trigger prices, moves trailing stops, and
 * passes fired orders to SendOrderMain. SendOrderMain queues broker commands, removes the sent
 * orders, unsubscribes them and saves. Timed orders are armed through SavedOrder.SetTimer with
 * TimerSendOrder as the callback, and a 30-second timer re-arms them. Sorting makes view order
 * differ from list order, so every handler maps row handles to list indexes with
 * GetDataSourceRowIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using static tppcli.Utils;

namespace tppcli
{
    public partial class SavedOrderControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// This field is not assigned in this file. SendOrderMain calls AddCommand on it, so it
        /// must be set before any saved order is sent.
        /// </summary>
        public baseBrokerManager brokerManager;
        /// <summary>
        /// GetInstance returns this field. Each constructor call overwrites it, so it holds the
        /// most recently created control, or null before any control exists.
        /// </summary>
        static SavedOrderControl _SavedOrderControl = null;
        /// <summary>
        /// setGridFont and SetAppearanceColor loop over this list. It holds only
        /// gridViewSavedOrder.
        /// </summary>
        List<GridView> views;
        /// <summary>
        /// SaveNow writes to this path. While it is null or empty, edits stay in memory only and
        /// nothing is written.
        /// </summary>
        public string SettingFileName;

        public static SavedOrderControl GetInstance()
        {
            return _SavedOrderControl;
        }
        /// <summary>
        /// InitializeComponent must run first, because every later line uses the grid, repository
        /// items or bar items that it creates.
        /// </summary>
        public SavedOrderControl()
        {
            _SavedOrderControl = this;
            InitializeComponent();

            views = new List<GridView>
            {
                gridViewSavedOrder,
            };
            // Each committed cell edit rewrites the whole file right away, so a price or quantity
            // typed into the grid survives a restart.
            gridViewSavedOrder.CellValueChanged += (s,e) =>
            {
                SaveNow();
            };
            //GridViewAppearanceに影響する設定の変更イベント
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.GridOddRowForeColor),
                PropertyAppearanceChanged);
            // These six handlers also recolor the focused row, because SetAppearanceColor copies
            // the selected-row colors onto FocusedRow.
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.GridOddRowBackColor),
                PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.GridEvenRowForeColor),
                PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.GridEvenRowBackColor),
                PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.SelectedRowBackColor),
                PropertyAppearanceChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.SelectedRowForeColor),
                PropertyAppearanceChanged);
            //色設定
            SetAppearanceColor();

            // RowCellStyle reads these colors each time a cell is drawn. A change only needs a
            // redraw through refreshWindow, not a change to the view's appearance objects.
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OneDayFutureBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OneDayFutureForeColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OpenBuyBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OpenBuyForeColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OpenSellBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.OpenSellForeColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.CloseBuyBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.CloseBuyForeColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.CloseSellBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.CloseSellForeColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.StockBuyBackColor),
                PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.StockBuyForeColor),
                PropertyChanged);

            //フォント設定
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.FontSavedOrder),
                PropertyFontChanged);
            // When the spin-button layout setting changes, PropertySpinButtonChanged rebuilds the
            // buttons on both spin editors.
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.ChangeSpinButton),
                PropertySpinButtonChanged);
            //フォント
            setGridFont(Properties.Settings.Default.FontSavedOrder);
            //ツールバー
            barCheckItemToolBar.Checked = bar2.Visible;
            //ツールバー上のボタンのオンオフ
            setToolBarButton();
            //自動列幅
            barCheckItemAutoColumnWidth.Checked = gridViewSavedOrder.OptionsView.ColumnAutoWidth;
            // This applies the current spin-button setting at startup. The handler never reads its
            // argument, so an empty property name is enough.
            PropertySpinButtonChanged(new PropertyChangedEventArgs(""));

            //列幅枠
            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.ViewPadding),
                 this.PropertyViewPaddingChanged);
            // The handler ignores its argument, so passing null just applies the current
            // ViewPadding once before any change event arrives.
            this.PropertyViewPaddingChanged(null);

            // The spin editors call these getters for the code, item kind and future kind. Each
            // getter reads the focused row at the moment it is called, so the values follow
            // whichever row is being edited.
            this.repositoryItemTppQtySpinEdit1.CodeGetter = this.CodeGetter;
            this.repositoryItemTppQtySpinEdit1.ItemKindGetter = this.ItemKindGetter;
            this.repositoryItemTppQtySpinEdit1.FutureKindGetter = this.FutureKindGetter;

            this.repositoryItemTppPriceSpinEdit1.CodeGetter = this.CodeGetter;
            this.repositoryItemTppPriceSpinEdit1.ItemKindGetter = this.ItemKindGetter;
            this.repositoryItemTppPriceSpinEdit1.FutureKindGetter = this.FutureKindGetter;


        }
        /// <summary>
        /// The font goes to every AppearanceObject in the view's Appearance collection, which
        /// covers headers, rows and the other grid elements, not only the data cells.
        /// </summary>
        public void setGridFont(Font font)
        {
            foreach (var view in views)
            {
                foreach (DevExpress.Utils.AppearanceObject appearance in view.Appearance)
                {
                    appearance.Font = font;
                }
            }
        }
        /// <summary>
        /// グリッドのフォントを変更するプロパティ変更通知
        /// </summary>
        /// <param name="e"></param>
        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            setGridFont(Properties.Settings.Default.FontSavedOrder);
            this.refreshWindow();
        }

        /// <summary>
        /// RefreshData makes the grid read and repaint its rows again. This runs RowCellStyle and
        /// CustomColumnDisplayText again, so changed settings show up without new data.
        /// </summary>
        private void refreshWindow()
        {
            if (this.gridControlSavedOrder.MainView != null)
                this.gridControlSavedOrder.MainView.RefreshData();
        }
        /// <summary>
        /// The focused row gets the selected-row colors too. Without this, a focused row that is
        /// not selected would look different from a selected one.
        /// </summary>
        private void SetAppearanceColor()
        {
            Properties.Settings settings = Properties.Settings.Default;
            foreach (var view in views)
            {
                view.Appearance.OddRow.ForeColor = settings.GridOddRowForeColor;
                view.Appearance.OddRow.BackColor = settings.GridOddRowBackColor;
                view.Appearance.EvenRow.ForeColor = settings.GridEvenRowForeColor;
                view.Appearance.EvenRow.BackColor = settings.GridEvenRowBackColor;
                view.Appearance.SelectedRow.ForeColor = settings.SelectedRowForeColor;
                view.Appearance.SelectedRow.BackColor = settings.SelectedRowBackColor;
                view.Appearance.FocusedRow.ForeColor = settings.SelectedRowForeColor;
                view.Appearance.FocusedRow.BackColor = settings.SelectedRowBackColor;
            }

        }
        private void PropertyAppearanceChanged(PropertyChangedEventArgs e)
        {
            SetAppearanceColor();
            refreshWindow();
        }
        private void PropertyChanged(PropertyChangedEventArgs e)
        {
            refreshWindow();
        }
        /// <summary>
        /// Only the top and bottom are padded. For example, ViewPadding 3 gives Padding(0, 3, 0,
        /// 3), which makes each row 6 pixels taller and leaves the column widths unchanged.
        /// </summary>
        private void PropertyViewPaddingChanged(PropertyChangedEventArgs e)
        {
            var pref = Properties.Settings.Default;
            this.gridViewSavedOrder.UserCellPadding =
                new Padding(0, pref.ViewPadding, 0, pref.ViewPadding);
        }
        /// <summary>
        /// PutButtons gets the inverse of ChangeSpinButton.
        /// </summary>
        private void PropertySpinButtonChanged(PropertyChangedEventArgs e)
        {
            this.repositoryItemTppPriceSpinEdit1.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            this.repositoryItemTppQtySpinEdit1.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            // In the designer's order, buttons 3 to 5 are "<<", ">>" and "全". They are hidden
            // after PutButtons runs, so its layout cannot show them again.
            this.repositoryItemTppQtySpinEdit1.Buttons[3].Visible = false;
            this.repositoryItemTppQtySpinEdit1.Buttons[4].Visible = false;
            this.repositoryItemTppQtySpinEdit1.Buttons[5].Visible = false;
        }

        /// <summary>
        /// CustomRowCellEdit swaps this disabled, unfocusable editor into cells that
        /// IsDisableControl rules out. Those cells then show no spin buttons.
        /// </summary>
        RepositoryItemTextEdit EmptyRepositoryItem = new RepositoryItemTextEdit()
        {
            Enabled = false,
            AllowFocused = false,
        };
        /// <summary>
        /// The focused row handle is mapped to a list index because sorting changes the view's
        /// order. The method needs a focused data row; it does not check the handle first.
        /// </summary>
        string CodeGetter()
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var saved_order = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(gv.FocusedRowHandle)]
                as SavedOrder;
            return saved_order.Code;
        }
        /// <summary>
        /// Reads the focused order's item kind, mapped the same way as CodeGetter and with the same
        /// need for a focused data row.
        /// </summary>
        Weldaro.Definitions.ItemKind ItemKindGetter()
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var saved_order = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(gv.FocusedRowHandle)]
                as SavedOrder;
            return saved_order.ItemKind;
        }
        /// <summary>
        /// Reads the focused order's future kind, mapped the same way as CodeGetter.
        /// </summary>
        FutureKind FutureKindGetter()
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var saved_order = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(gv.FocusedRowHandle)]
                as SavedOrder;
            return saved_order.FutureKind;
        }
        /// <summary>
        /// A right click opens the context menu only when it lands on rows, the row indicator, the
        /// empty area, a row edge, row detail, the horizontal scrollbar or nothing. Clicks on
        /// column headers are left to PopupMenuShowing, which shows the header menu.
        /// </summary>
        private void gridViewSavedOrder_Click(object sender, EventArgs e)
        {
            // The cast assumes the view raises Click with DXMouseEventArgs; the Button check that
            // follows relies on it.
            DevExpress.Utils.DXMouseEventArgs ee = e as DevExpress.Utils.DXMouseEventArgs;
            if (ee.Button == MouseButtons.Right)//このフォームでは右クリックでフォーカスが移ります
            {
                GridHitInfo hi = (gridControlSavedOrder.MainView as GridView).CalcHitInfo(ee.Location);
                if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Row ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowDetail ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowEdge ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.HScrollBar
                    )
                {
                    popupMenu1.ShowPopup(System.Windows.Forms.Cursor.Position);
                }
            }
        }
        /// <summary>
        /// A left click on empty space calls FocusInvalidRow, which moves focus to the invalid
        /// handle int.MinValue. The send, edit and validation handlers test for that value before
        /// they touch a row.
        /// </summary>
        private void gridControlSavedOrder_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridHitInfo hi = (gridControlSavedOrder.MainView as GridView).CalcHitInfo(e.Location);
                if (hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None ||
                    hi.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
                {
                    (gridControlSavedOrder.MainView as GridView).FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// Adds or replaces an order by Guid. An order with an empty Guid is always added.
        /// Otherwise the list is searched: for example, with A(g1) and B(g2) stored and an incoming
        /// g2, i stops at 1 and slot 1 is replaced in place. ResetItem redraws that row.
        /// </summary>
        public void AddSavedOrder(SavedOrder savedOrder)
        {
            var edit = false;
            SavedOrder old_so = null;
            if (savedOrder.Guid != Guid.Empty)
            {
                int i = 0;
                foreach (var so in savedOrderBindingSource)
                {
                    if ((so as SavedOrder).Guid == savedOrder.Guid)
                    {
                        edit = true;
                        old_so = so as SavedOrder;
                        break;
                    }
                    i++;
                }
                if (edit)
                {
                    savedOrderBindingSource[i] = savedOrder;
                    savedOrderBindingSource.ResetItem(i);
                }
            }
            // A new order only needs a subscription. For a replaced order, the new trigger is
            // registered before the old one is removed, and old_so's own TriggerRegistered flag
            // decides whether a Delete is issued.
            if (!edit)
            {
                savedOrderBindingSource.Add(savedOrder);
                RegistTrigger(savedOrder);
            }
            else
            {
                RegistTrigger(savedOrder);
                if (old_so.TriggerInfo != null)
                {
                    RemoveTrigger(old_so);
                }
            }
            // Every add or replace re-arms the order's time timer with TimerSendOrder as the
            // callback. The Validating handler also passes true; the 30-second tick passes false.
            savedOrder.SetTimer(this.TimerSendOrder, true);
            SaveNow();
        }
        /// <summary>
        /// Up, Down and Edit need exactly one selected row. Up is off at handle 0, and otherwise
        /// Down is off at the last row. Copy and Delete need at least one row. The second block
        /// runs last, so Edit ends up enabled whenever any row is selected.
        /// </summary>
        private void setToolBarButton()
        {
            int[] selrowhandles = this.gridViewSavedOrder.GetSelectedRows();
            //上へ下へボタンと編集ボタン
            if (selrowhandles.Length != 1)
            {
                barButtonItemUp.Enabled = false;
                barButtonItemDown.Enabled = false;
                barButtonItemEditOrder.Enabled = false;
            }
            else
            {
                var rowhandle = selrowhandles[0];
                barButtonItemUp.Enabled = true;
                barButtonItemDown.Enabled = true;
                barButtonItemEditOrder.Enabled = true;
                // Because of the else-if, a single-row list disables Up but leaves Down enabled.
                // MoveItem(false) then returns early, since 0 + 1 >= 1.
                if (rowhandle == 0)
                {
                    barButtonItemUp.Enabled = false;
                }
                else if (rowhandle + 1 >= this.savedOrderBindingSource.Count)
                {
                    barButtonItemDown.Enabled = false;
                }
            }
            //コピーと削除
            if (selrowhandles.Length == 0)
            {
                this.barButtonItemCopy.Enabled = false;
                this.barButtonItemEditOrder.Enabled = false;
                this.barButtonItemDeleteOrder.Enabled = false;
            }
            else
            {
                this.barButtonItemCopy.Enabled = true;
                this.barButtonItemEditOrder.Enabled = true;
                this.barButtonItemDeleteOrder.Enabled = true;
            }
        }
        /// <summary>
        /// Sorting changes which row sits at handle 0 or at the end, so the Up and Down
        /// availability is worked out again.
        /// </summary>
        private void gridViewSavedOrder_EndSorting(object sender, EventArgs e)
        {
            setToolBarButton();
        }

        /// <summary>
        /// Keeps the toolbar and menu buttons in step with the current selection.
        /// </summary>
        private void gridViewSavedOrder_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            setToolBarButton();
        }

        /// <summary>
        /// Null cells keep their default look. An order that is disabled and not selected gets the
        /// disabled colors in every cell, which take priority over the buy and sell colors.
        /// Selected rows always show their type colors.
        /// </summary>
        private void gridViewSavedOrder_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.CellValue == null)
                return;
            var setting = Properties.Settings.Default;
            // The row handle is mapped to a list index so the correct order's Enabled flag is read
            // when the view is sorted.
            SavedOrder sv = this.savedOrderBindingSource[this.gridViewSavedOrder.GetDataSourceRowIndex(e.RowHandle)] as SavedOrder;
            if (!this.gridViewSavedOrder.IsRowSelected(e.RowHandle) &&
                !sv.Enabled)
            {
                e.Appearance.BackColor = Properties.Settings.Default.DisabledRowBackColor;
                e.Appearance.ForeColor = Properties.Settings.Default.DisabledRowForeColor;
            }
            else if (e.Column.FieldName == "BaibaiKbn")
            {
                // Margin and future variants share one color pair. For example, both 信新買 and 先新買
                // use the OpenBuy colors.
                var kbn = (DispBaibaiKbn)e.CellValue;
                if (kbn == DispBaibaiKbn.信新買 || kbn == DispBaibaiKbn.先新買)
                {
                    e.Appearance.BackColor = setting.OpenBuyBackColor;
                    e.Appearance.ForeColor = setting.OpenBuyForeColor;
                }
                else if (kbn == DispBaibaiKbn.信新売 || kbn == DispBaibaiKbn.先新売)
                {
                    e.Appearance.BackColor = setting.OpenSellBackColor;
                    e.Appearance.ForeColor = setting.OpenSellForeColor;
                }
                else if (kbn == DispBaibaiKbn.信返買 || kbn == DispBaibaiKbn.先返買)
                {
                    e.Appearance.BackColor = setting.CloseBuyBackColor;
                    e.Appearance.ForeColor = setting.CloseBuyForeColor;
                }
                else if (kbn == DispBaibaiKbn.信返売 || kbn == DispBaibaiKbn.先返売)
                {
                    e.Appearance.BackColor = setting.CloseSellBackColor;
                    e.Appearance.ForeColor = setting.CloseSellForeColor;
                }
                else if (kbn == DispBaibaiKbn.現物買)
                {
                    e.Appearance.BackColor = setting.StockBuyBackColor;
                    e.Appearance.ForeColor = setting.StockBuyForeColor;
                }
                else if (kbn == DispBaibaiKbn.現物売)
                {
                    e.Appearance.BackColor = setting.StockSellBackColor;
                    e.Appearance.ForeColor = setting.StockSellForeColor;
                }
            }
            else if (e.Column.FieldName == "MarginKbn")
            {
                // Only the 一日 margin type is highlighted. Other margin types keep the row colors.
                var kbn = (MarginKbn)e.CellValue;
                if (kbn == MarginKbn.一日)
                {
                    e.Appearance.BackColor = setting.OneDayFutureBackColor;
                    e.Appearance.ForeColor = setting.OneDayFutureForeColor;
                }
            }

        }

        /// <summary>
        /// Hides placeholder values: a SpecificTime of DateTime.MinValue, a Price of 0 and an
        /// OrderCondition of 0 all display as empty. For example, an order saved with Price 0 shows
        /// a blank price cell, not "0".
        /// </summary>
        private void gridViewSavedOrder_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value == null)
                return;
            if (e.Column.FieldName == "SpecificTime")
            {
                if ((DateTime)e.Value == DateTime.MinValue)
                    e.DisplayText = "";
            }
            else if (e.Column.FieldName == "Price")
            {
                if ((decimal)e.Value == 0)
                    e.DisplayText = "";
            }
            else if (e.Column.FieldName == "OrderCondition")
            {
                if ((OrderCondition)e.Value == 0)
                    e.DisplayText = "";
            }

        }

        /// <summary>
        /// Shortcut keys act only when this control is the active control of the main form's active
        /// dock panel. Otherwise they are cancelled, so Ctrl+C in another panel does not copy saved
        /// orders. With no active panel, c is null and the shortcut is cancelled too.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            var c = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl;
            e.Cancel = c != this;
        }
        /// <summary>
        /// This is the price callback registered by RegistTrigger. The zero check runs before the
        /// thread check, so zero prices are never marshalled. Other calls are moved to the UI
        /// thread with BeginInvoke before the binding source is read.
        /// </summary>
        public void RealTimeLastTradeUpdate(RealTimeItem r, Element e, string s)
        {
            decimal price = s.ToDecimal();
            if (price == 0)
                return;
            if (this.InvokeRequired)
            {
                var del = new ElementData.ItemUpdateEventDelegate(this.RealTimeLastTradeUpdate);
                this.BeginInvoke(del, r, e, s);//BeginInvoke
                return;
            }
            var sentOrders = new List<SavedOrder>();
            foreach (SavedOrder so in savedOrderBindingSource)
            {
                // Only orders whose operation is not 通常 and that have trigger info take part in
                // the check.
                if (so.Operation == SavedOrder.OperationType.通常)
                    continue;
                if (so.TriggerInfo == null)
                    continue;
                var match = false;
                // A stock matches on kind and code. Other kinds must also match FutureKind,
                // because the same code can exist for several future kinds.
                if (r.itemKind == ItemKind.Stock)
                {
                    if (r.itemKind == so.ItemKind && so.Code == r.Code)
                    {
                        match = true;
                    }
                }
                else
                {
                    if (so.ItemKind == r.itemKind && so.FutureKind == r.futureKind && so.Code == r.Code)
                    {
                        match = true;
                    }
                }
                if (match)
                {
                    var trigger = false;
                    // 以上 fires when the price is at or above the trigger price, and 以下 when it is
                    // at or below. For example, with 以下 and a trigger of 1000, a tick of 998
                    // fires.
                    if (so.TriggerInfo.StopTriggerDir == StopTriggerDir.以上)
                    {
                        if (price >= so.TriggerInfo.TriggerPrice)
                            trigger = true;
                    }
                    else if (so.TriggerInfo.StopTriggerDir == StopTriggerDir.以下)
                    {
                        if (price <= so.TriggerInfo.TriggerPrice)
                            trigger = true;
                    }
                    if (trigger)
                    {
                        // A fired trailing-stop order that the license does not allow is logged
                        // and skipped. It stays in the list, so it is logged again on each later
                        // tick that fires.
                        var behavor = LicenseBehavors.GetLicenseBehabor();
                        if (so.TrailingStopInfo != null && !behavor.EnableTralingStop)
                        {
                            Form1.GetInstance().FormTraceSource.TraceData(TraceEventType.Warning, 0,
                            $"[保存注文] {so.Code}{so.Name} {behavor.Name}の為トレイリングストップ注文は実行されませんでした。");
                            continue;
                        }
                        sentOrders.Add(so);
                    }
                    else
                    {
                        // The trailing stop moves only while it has not fired. The reference is
                        // Attainment, or Target before any is recorded. For example, with 以下,
                        // Target 1000, Threshold 20 and trigger 970, a tick of 1010 sets
                        // Attainment to 1010 and the trigger to max(990, 970) = 990. A later tick
                        // of 1005 changes nothing, and a tick of 989 fires.
                        if (so.TrailingStopInfo != null)
                        {
                            Action<decimal> adjus = (src) =>
                             {
                                 if (so.TriggerInfo.StopTriggerDir == StopTriggerDir.以下)
                                 {
                                     if (price >= src)
                                     {
                                         so.TrailingStopInfo.Attainment = price;
                                         // Max, and Min in the 以上 branch, keep the trigger from
                                         // moving back toward the market.
                                         so.TriggerInfo.TriggerPrice =
                                         Math.Max(price - so.TrailingStopInfo.Threshold, so.TriggerInfo.TriggerPrice);
                                     }
                                 }
                                 else if (so.TriggerInfo.StopTriggerDir == StopTriggerDir.以上)
                                 {
                                     if (price <= src)
                                     {
                                         so.TrailingStopInfo.Attainment = price;
                                         so.TriggerInfo.TriggerPrice =
                                         Math.Min(price + so.TrailingStopInfo.Threshold, so.TriggerInfo.TriggerPrice);
                                     }
                                 }
                             };
                            if (so.TrailingStopInfo.Attainment == 0)
                                adjus(so.TrailingStopInfo.Target);
                            else
                                adjus(so.TrailingStopInfo.Attainment);
                        }
                    }
                }
            }
            // Fired orders are collected first and sent together after the loop. SendOrderMain
            // removes them from the binding source, and doing that inside the foreach would change
            // the list while it is being walked.
            if (sentOrders.Count > 0)
            {
                LogControl.GetInstance().Log("システム", LogControl.LogEventType.Trade, "逆指値注文送信");
                SendOrderMain(sentOrders);
            }
        }

        #region 逆指値に対応
        /// <summary>
        /// An order without trigger info is marked unregistered. A disabled order is not subscribed
        /// and its flag is left as it was. An enabled order subscribes to current prices for its
        /// kind and code, with RealTimeLastTradeUpdate as the callback.
        /// </summary>
        void RegistTrigger(SavedOrder so)
        {
            if (so.TriggerInfo == null)
            {
                so.TriggerRegistered = false;
                return;
            }
            if (so.Enabled)
            {
                RealTimeDataManager.GetInstance().Add(new RealTimeItem
                {
                    itemKind = so.ItemKind,
                    futureKind = so.FutureKind,
                    Code = so.Code,
                },
                ElementGroup.現在値のみ, Element.None,
                this.RealTimeLastTradeUpdate);
                so.TriggerRegistered = true;
            }
        }
        /// <summary>
        /// Deletes the subscription only if this order's flag says one was made, using the same
        /// key, group and callback as RegistTrigger so the two calls match.
        /// </summary>
        void RemoveTrigger(SavedOrder so)
        {
            if (so.TriggerInfo == null)
                return;
            if (so.TriggerRegistered)
            {
                RealTimeDataManager.GetInstance().Delete(new RealTimeItem
                {
                    itemKind = so.ItemKind,
                    futureKind = so.FutureKind,
                    Code = so.Code,
                },
                ElementGroup.現在値のみ, Element.None,
                this.RealTimeLastTradeUpdate);
                so.TriggerRegistered = false;
            }
        }
        #endregion
        /// <summary>
        /// Replaces the whole list with the file's contents. Every order is enabled first, then
        /// disabled again if the license lacks trailing stops or timed orders. One warning is
        /// written per category, not one per order. Any exception, such as a missing file or bad
        /// JSON, is ignored.
        /// </summary>
        public void LoadData(string fn)
        {
            try
            {
                var text = File.ReadAllText(fn);
                this.savedOrderBindingSource.DataSource = JsonConvert.DeserializeObject(text, typeof(List<SavedOrder>));
                var behavor = LicenseBehavors.GetLicenseBehabor();
                var trailing = false;
                var timer = false;
                foreach (SavedOrder so in this.savedOrderBindingSource)
                {
                    so.Enabled = true;
                    if (!behavor.EnableTralingStop && so.Operation == SavedOrder.OperationType.TPPトレイリングストップ)
                    {
                        so.Enabled = false;
                        trailing = true;
                    }
                    if (!behavor.EnableTimeSpecificOrder && so.SpecificTime != DateTime.MinValue)
                    {
                        so.Enabled = false;
                        timer = true;
                    }
                }
                if (trailing)
                {
                    Form1.GetInstance().FormTraceSource.TraceData(TraceEventType.Warning, 0,
                        $"[保存注文]{behavor.Name}の為トレイリングストップ注文は無効化されました。実行されません。");
                }
                if (timer)
                {
                    Form1.GetInstance().FormTraceSource.TraceData(TraceEventType.Warning, 0,
                        $"[保存注文]{behavor.Name}の為時間指定注文は無効化されました。実行されません。");
                }
                // Triggers are registered only after the license pass, so orders disabled above
                // are not subscribed. Loaded orders get no SetTimer call here; the next 30-second
                // tick arms them.
                foreach (SavedOrder so in savedOrderBindingSource)
                {
                    RegistTrigger(so);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The JSON is written to a ".tmp" file next to the target first. An existing file is
        /// swapped out with File.Replace, which keeps the previous version as ".bak". The first
        /// save simply moves the temp file into place. Exceptions are passed to the caller.
        /// </summary>
        public void Save(string fn)
        {
            var json_text = JsonConvert.SerializeObject(this.savedOrderBindingSource);
            var tmp_filename = fn + ".tmp";
            File.WriteAllText(tmp_filename, json_text);
            if (File.Exists(fn))
            {
                File.Replace(tmp_filename, fn, fn + ".bak");
            }
            else
            {
                File.Move(tmp_filename, fn);
            }
        }
        /// <summary>
        /// A save failure is logged as an error, not thrown, so the edit or send that caused the
        /// save still completes.
        /// </summary>
        public void SaveNow()
        {
            if (string.IsNullOrEmpty(this.SettingFileName))
                return;
            try
            {
                this.Save(this.SettingFileName);
            }
            catch (Exception ex)
            {
                Form1.GetInstance().FormTraceSource.TraceData(TraceEventType.Error, 0,
                    $"[保存注文]保存に失敗しました。{ex.Message}");
            }
        }
        /// <summary>
        /// 保存注文を送信する
        /// </summary>
        /// <param name="savedOrders"></param>
        void SendOrderMain(List<SavedOrder> savedOrders)
        {
            // Every order passed in is removed afterwards, whatever its CommandType, including a
            // type that matches none of the branches.
            var removal_sos = new List<SavedOrder>();
            foreach (SavedOrder so in savedOrders)
            {
                if (so.CommandType == SavedOrder.EnumCommandType.Open)
                {
                    this.brokerManager.AddCommand(so.BrokerType, so.OpenOrder, true);
                }
                else if (so.CommandType == SavedOrder.EnumCommandType.Close)
                {
                    this.brokerManager.AddCommand(so.BrokerType, so.CloseOrder, true);
                }
                else if (so.CommandType == SavedOrder.EnumCommandType.Actual)
                {
                    // The broker's behavior decides whether an Actual order is sent as one command
                    // or split.
                    var bb = BrokerBehavors.GetInstance()[so.BrokerType];
                    var ao = so.ActualOrder;
                    if (bb.SplitActualOrder)
                    {
                        // Splitting sends one command for each open interest of the first input
                        // order. Each command gets a cloned position whose single input order
                        // holds just that open interest. For example, three open interests become
                        // three commands.
                        foreach (var io in ao.Position.InputOrders[0].OpenInterests)
                        {
                            var newao = new baseBrokerManager.CommandActualOrder();
                            newao.BaibaiKbn = ao.BaibaiKbn;
                            newao.Position = ao.Position.Clone();
                            newao.Position.InputOrders.Clear();
                            newao.Position.InputOrders.Add(ao.Position.InputOrders[0].Clone());
                            newao.Position.InputOrders[0].OpenInterests.Clear();
                            newao.Position.InputOrders[0].OpenInterests.Add(io.Clone());
                            this.brokerManager.AddCommand(so.BrokerType, newao, true);
                        }
                    }
                    else
                    {
                        this.brokerManager.AddCommand(so.BrokerType, ao, true);
                    }
                }
                else if (so.CommandType == SavedOrder.EnumCommandType.Cancel)
                {
                    this.brokerManager.AddCommand(so.BrokerType, so.CancelOrder, true);
                }
                else if (so.CommandType == SavedOrder.EnumCommandType.Correct)
                {
                    this.brokerManager.AddCommand(so.BrokerType, so.CorrectOrder, true);
                }
                removal_sos.Add(so);
            }
            // Removal starts only after every command is queued. Each sent order leaves the list,
            // has its price subscription deleted and is disposed. The save after the loop keeps
            // the file from still holding sent orders.
            foreach (SavedOrder so in removal_sos)
            {
                this.savedOrderBindingSource.Remove(so);
                this.RemoveTrigger(so);
                so.Dispose();
            }
            SaveNow();
        }
        /// <summary>
        /// 選択された保存注文を送信する
        /// </summary>
        /// <param name="savedOrders"></param>
        void SendOrder(List<SavedOrder> savedOrders)
        {
            // Send starts true when confirmation is turned off in settings. Only a Yes answer
            // sends when confirmation is on.
            bool send = false;
            if (Properties.Settings.Default.ConfirmSendSavedOrder)
            {
                if (Utils.MyMessageBox(this, "本当に送信してもよろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    send = true;
            }
            else
                send = true;
            if (send == false)
                return;
            SendOrderMain(savedOrders);
        }
        private void repositoryItemButtonEditSend_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            // No order is focused, for example after a click on empty space, so there is nothing
            // to send.
            if (gv.FocusedRowHandle == int.MinValue)
                return;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(gv.FocusedRowHandle)] as SavedOrder;
            this.SendOrder(new List<SavedOrder> { so });
        }

        private void barButtonItemSendOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            // Selected handles are turned into order objects before sending. This matters because
            // SendOrderMain removes rows, which would shift any handle read later.
            var selrowhandles = gv.GetSelectedRows();
            var sos = new List<SavedOrder>();
            foreach (var rowhandle in selrowhandles)
                sos.Add(this.savedOrderBindingSource[gv.GetDataSourceRowIndex(rowhandle)] as SavedOrder);
            if (selrowhandles.Length != 0)
                this.SendOrder(sos);
        }

        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            gv.SelectAll();
        }

        private void barButtonItemDeleteOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var selrowhandles = gv.GetSelectedRows();
            if (selrowhandles.Length == 0)
                return;
            // The orders are deleted unless confirmation is on and the user answers No.
            bool zen = true;
            if (Properties.Settings.Default.ConfirmDeleteMisousinChumon)
            {
                if (Utils.MyMessageBox(this, "本当に削除してよろしいですか？", "確認", MessageBoxButtons.YesNo) == DialogResult.No)
                    zen = false;
            }
            if (zen)
            {
                // All orders are collected before any are removed, because each removal shifts the
                // list index of the rows after it.
                var removal_sos = new List<SavedOrder>();
                for (var i = 0; i < selrowhandles.Length; i++)
                {
                    removal_sos.Add(this.savedOrderBindingSource[gv.GetDataSourceRowIndex(selrowhandles[i])] as SavedOrder);
                }
                foreach (var so in removal_sos)
                {
                    this.RemoveTrigger(so);
                    this.savedOrderBindingSource.Remove(so);
                    so.Dispose();
                }
                this.SaveNow();
                // After a single-row delete, the selection moves to the same handle, or to the
                // last row if the deleted row was last. For example, deleting handle 4 of 5 leaves
                // 4 rows and selects min(4, 3) = 3.
                if (selrowhandles.Length == 1)
                {
                    if (gv.DataRowCount > 0)
                        gv.SelectRow(Math.Min(selrowhandles[0], gv.DataRowCount - 1));
                }
            }
        }



        private void barCheckItemToolBar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The menu check item and the toolbar's visibility stay in step through this handler.
            this.bar2.Visible = barCheckItemToolBar.Checked;
        }

        private void barButtonItemToolBar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The toolbar button only flips the check item, whose CheckedChanged handler then
            // hides or shows bar2.
            barCheckItemToolBar.Checked = !barCheckItemToolBar.Checked;
        }

        /// <summary>
        /// Moves the single selected row one place up or down. The list is first rewritten in the
        /// view's current sorted order and sorting is cleared, so what the user saw becomes the
        /// stored order. For example, a view showing C, A, B over a stored A, B, C becomes C, A, B,
        /// and moving A up gives A, C, B.
        /// </summary>
        void MoveItem(bool up = true)
        {
            var gv = gridControlSavedOrder.MainView as GridView;
            var selrowhandles = this.gridViewSavedOrder.GetSelectedRows();
            if (selrowhandles.Length != 1)
                return;
            var rowhandle = selrowhandles[0];
            // There is nothing above the first row to swap with, and the check below stops at the
            // last row in the same way.
            if (rowhandle == 0)
            {
                if (up)
                    return;
            }
            if (!up)
            {
                if (rowhandle + 1 >= this.savedOrderBindingSource.Count)
                    return;
            }

            var sos = new List<SavedOrder>();
            int i;
            // A full snapshot is taken before any slot is overwritten. Writing straight from the
            // view would read items that had already been moved.
            for (i = 0; i < gv.DataRowCount; i++)
            {
                sos.Add(this.savedOrderBindingSource[gv.GetDataSourceRowIndex(i)] as SavedOrder);
            }
            for (i = 0; i < gv.DataRowCount; i++)
            {
                this.savedOrderBindingSource[i] = sos[i];
            }
            gv.ClearSorting();
            int next;
            if (up)
                next = -1;
            else
                next = +1;

            // The swap goes through a temporary, so both neighbors end up in each other's slots.
            var tmp = this.savedOrderBindingSource[rowhandle + next] as SavedOrder;
            this.savedOrderBindingSource[rowhandle + next] = this.savedOrderBindingSource[rowhandle];
            this.savedOrderBindingSource[rowhandle] = tmp;
            // Focus is cleared before the moved row is selected at its new handle, so the
            // selection follows the moved order.
            gv.FocusInvalidRow();
            gv.SelectRow(rowhandle + next);
            // Each row is reset so the grid redraws the new order. The order is then saved.
            for (i = 0; i < gv.DataRowCount; i++)
            {
                savedOrderBindingSource.ResetItem(i);
            }
            SaveNow();
        }
        private void barButtonItemUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveItem(true);
        }

        private void barButtonItemDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MoveItem(false);
        }

        private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var selrowhandles = gv.GetSelectedRows();
            if (selrowhandles.Length == 0)
                return;
            var sos = new List<SavedOrder>();
            for (var i = 0; i < selrowhandles.Length; i++)
            {
                sos.Add(this.savedOrderBindingSource[gv.GetDataSourceRowIndex(selrowhandles[i])] as SavedOrder);
            }
            // The selected orders are stored as JSON under a custom clipboard format that the
            // paste handler reads. Passing true keeps the data on the clipboard after the
            // application exits.
            var text = JsonConvert.SerializeObject(sos);
            var obj = new DataObject();
            obj.SetData("T++ SavedOrder", text);
            Clipboard.SetDataObject(obj, true);
        }

        private void barButtonItemPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var obj = Clipboard.GetDataObject();
            if (obj is DataObject)
            {
                var data = (obj as DataObject).GetData("T++ SavedOrder");
                if (data != null)
                {
                    try
                    {
                        // Orders added before a parse or add failure stay in the list, but the
                        // catch skips SaveNow, so they are not written until the next save.
                        var list=JsonConvert.DeserializeObject<List<SavedOrder>>(data.ToString());
                        foreach (var added in list)
                        {
                            // A new Guid keeps the pasted copy separate from its source, so
                            // AddSavedOrder's Guid match will not treat them as the same order.
                            added.Guid = Guid.NewGuid();
                            this.savedOrderBindingSource.Add(added);
                            // A copy is subscribed only if its copied Enabled flag is true. Its
                            // timer is armed by the next 30-second tick.
                            RegistTrigger(added);
                        }
                        SaveNow();
                    }
                    catch { }
                }
            }
        }
        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With auto width on, the columns are scaled to fit the panel width. With it off, the
            // grid can scroll horizontally.
            this.gridViewSavedOrder.OptionsView.ColumnAutoWidth = barCheckItemAutoColumnWidth.Checked;
        }

        /// <summary>
        /// Opens the form that matches the focused order's command type and fills it through
        /// RestoreOrder. Without a focused row it does nothing. A Cancel order opens the
        /// order-correction form.
        /// </summary>
        void ShowEditObject()
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var row_handle = gv.FocusedRowHandle;
            if (row_handle == int.MinValue)
                return;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(row_handle)] as SavedOrder;
            if (so.CommandType == SavedOrder.EnumCommandType.Open)
            {
                string caption = "";
                if (!so.OpenOrder.IsFuture)
                    caption = "株式注文入力";
                else
                    caption = "先物注文入力";
                // The first panel whose caption matches is used by default. A panel whose truth
                // Guid equals the order's OriginGuid wins. If no panel matches, nothing opens.
                DevExpress.XtraBars.Docking.DockPanel dp = null;
                foreach (DevExpress.XtraBars.Docking.DockPanel panel in Form1.GetInstance().dockManager1.Panels)
                {
                    if (panel.Text != caption)
                        continue;
                    if (dp == null)
                        dp = panel;
                    if (InputOrderControlMain.GetTruthGuid(panel.ID) ==
                        InputOrderControlMain.GetTruthGuid(so.OriginGuid))
                    {
                        dp = panel;
                        break;
                    }
                }
                if (dp != null)
                {
                    var ioc = dp.ControlContainer.Controls[0] as InputOrderControlMain;
                    // The order is restored into the input control at the panel setting's
                    // DisplayNumber, picking the future or stock set by the order type.
                    if (so.OpenOrder.IsFuture)
                        ioc.InputFutureOrderControls[ioc.Setting.DisplayNumber].RestoreOrder(so);
                    else
                        ioc.InputOrderControls[ioc.Setting.DisplayNumber].RestoreOrder(so);
                }
            }
            else if (so.CommandType == SavedOrder.EnumCommandType.Close)
            {
                if (so.Operation == SavedOrder.OperationType.TPPトレイリングストップ)
                {
                    var behavor = LicenseBehavors.GetLicenseBehabor();
                    // Without the license feature, a trailing-stop order cannot be edited. Only a
                    // message is shown.
                    if (!behavor.EnableTralingStop)
                    {
                        Utils.MyMessageBox(this, $"{behavor.Name}ではトレイリングストップは使用出来ないので編集出来ません。",
                            "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK);
                    }
                    else
                    {
                        var f = PortfolioControl.GetInstance().ShowInputTrailingStopForm(new List<Position> { so.CloseOrder.Position });
                        f.RestoreOrder(so);
                    }
                }
                else
                {
                    var f = PortfolioControl.GetInstance().ShowCloseOrderForm(new List<Position> { so.CloseOrder.Position });
                    f.RestoreOrder(so);
                }
            }
            else if (so.CommandType == SavedOrder.EnumCommandType.Actual)
            {
                var f = PortfolioControl.GetInstance().ShowActualOrderForm(new List<Position> { so.ActualOrder.Position });
                f.RestoreOrder(so);
            }
            else if (so.CommandType == SavedOrder.EnumCommandType.Cancel)
            {
                var f = OrderControl.GetInstance()[0].ShowCorrectOrderForm(new List<Order> { so.CancelOrder.Order });
                f.RestoreOrder(so);
            }
            if (so.CommandType == SavedOrder.EnumCommandType.Correct)
            {
                var f = OrderControl.GetInstance()[0].ShowCorrectOrderForm(new List<Order> { so.CorrectOrder.Arg.Order });
                f.RestoreOrder(so);
            }
        }

        private void barButtonItemEditOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowEditObject();
        }

        private void gridViewSavedOrder_DoubleClick(object sender, EventArgs e)
        {
            ShowEditObject();
        }

        private void SavedOrderControl_Load(object sender, EventArgs e)
        {
            // The handler is removed before it is added, so a repeated Load does not subscribe
            // twice to an editor shared by columns.
            foreach (GridColumn gc in this.gridViewSavedOrder.Columns)
            {
                gc.RealColumnEdit.QueryProcessKey -= this.OnQueryProcessKey;
                gc.RealColumnEdit.QueryProcessKey += this.OnQueryProcessKey;
            }
        }
        void OnQueryProcessKey(object sender, DevExpress.XtraEditors.Controls.QueryProcessKeyEventArgs e)
        {
            // Arrow, Home and End keys are marked as needed so an open editor moves its caret
            // instead of letting the grid change cells. Only the bare keys match; for example,
            // Shift+Left is not included.
            e.IsNeededKey = e.KeyData == Keys.Right ||
                e.KeyData == Keys.Left ||
                e.KeyData == Keys.Up ||
                e.KeyData == Keys.Home ||
                e.KeyData == Keys.End ||
                e.KeyData == Keys.Down;
        }
        /// <summary>
        /// This is the callback given to SavedOrder.SetTimer. A call from another thread is moved
        /// to the UI thread with BeginInvoke before the list is changed. Both paths log the send
        /// first.
        /// </summary>
        public void TimerSendOrder(SavedOrder so)
        {
            var sos = new List<SavedOrder> { so };
            if (this.InvokeRequired)
            {
                LogControl.GetInstance().Log("システム", LogControl.LogEventType.Trade, "時間指定注文送信");
                var act1 = new Action<List<SavedOrder>>(this.SendOrderMain);
                this.BeginInvoke(act1, sos);//BeginInvoke
            }
            else
            {
                LogControl.GetInstance().Log("システム", LogControl.LogEventType.Trade, "時間指定注文送信");
                this.SendOrderMain(sos);
            }
        }
        /// <summary>
        /// This runs every 30,000 ms, as set in the designer, and calls SetTimer with false on each
        /// order in the list.
        /// </summary>
        public void timerSpecification_Tick(object sender, EventArgs e)
        {
            foreach (SavedOrder so in savedOrderBindingSource)
            {
                so.SetTimer(this.TimerSendOrder, false);
            }
        }

        /// <summary>
        /// Returns true when a cell must not be edited. Callers pass the column's Name, such as
        /// "colQty". Quantity is editable only for new orders and cash buys. Time is editable only
        /// when a time is set. Price is locked for 現引, 現渡, 注文取消 and market conditions. Invalid or
        /// negative handles and out-of-range indexes return false.
        /// </summary>
        bool IsDisableControl(string columnCaption, int rowHandle)
        {
            var gridView = this.gridViewSavedOrder;
            if (rowHandle == int.MinValue)
            {
                return false;
            }
            if (rowHandle < 0)
            {
                return false;
            }
            int edrowhandle = gridView.GetDataSourceRowIndex(rowHandle);
            // An index beyond the list means the row cannot be read, so the cell is not locked.
            if (edrowhandle >= this.savedOrderBindingSource.Count)
                return false;
            var so = savedOrderBindingSource[edrowhandle] as SavedOrder;
            if (columnCaption == "colQty")
            {
                if (so.BaibaiKbn != DispBaibaiKbn.現物買 &&
                    so.BaibaiKbn != DispBaibaiKbn.信新買 &&
                    so.BaibaiKbn != DispBaibaiKbn.信新売 &&
                    so.BaibaiKbn != DispBaibaiKbn.先新買 &&
                    so.BaibaiKbn != DispBaibaiKbn.先新売)
                    return true;
            }
            if (columnCaption == "colSpecificTime")
            {
                if (so.SpecificTime == DateTime.MinValue)
                    return true;
            }
            else if (columnCaption == "colPrice")
            {
                if (so.BaibaiKbn == DispBaibaiKbn.現引 ||
                    so.BaibaiKbn == DispBaibaiKbn.現渡 ||
                    so.BaibaiKbn == DispBaibaiKbn.注文取消 ||
                    DefinitionUtil.OrderConditionNameSet.IsNari(so.OrderCondition))
                    return true;
            }
            return false;
        }

        private void gridViewSavedOrder_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (IsDisableControl(e.Column.Name, e.RowHandle))
            {
                // Swapping in the empty editor hides the spin buttons that
                // ShowButtonMode.ShowAlways would otherwise draw in a locked cell.
                e.RepositoryItem = EmptyRepositoryItem;
            }
        }

        private void gridViewSavedOrder_ShowingEditor(object sender, CancelEventArgs e)
        {
            var gv = sender as GridView;
            if (IsDisableControl(gv.FocusedColumn.Name, gv.FocusedRowHandle))
            {
                // This stops a locked cell from opening for editing. CustomRowCellEdit changes
                // only how the cell looks.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The typed price is copied into the order payload that will be sent. Open orders set the
        /// order price, 注文訂正 sets CorrectPrice, and close types set the first input order's price.
        /// Other types are ignored.
        /// </summary>
        private void repositoryItemTppPriceSpinEdit1_Validating(object sender, CancelEventArgs e)
        {
            var tppPriceSpinEdit = sender as TppPriceSpinEdit;
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var row_handle = gv.FocusedRowHandle;
            if (row_handle == int.MinValue)
                return;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(row_handle)] as SavedOrder;
            if (so.BaibaiKbn == DispBaibaiKbn.現物買 ||
                so.BaibaiKbn == DispBaibaiKbn.信新買 ||
                so.BaibaiKbn == DispBaibaiKbn.信新売 ||
                so.BaibaiKbn == DispBaibaiKbn.先新買 ||
                so.BaibaiKbn == DispBaibaiKbn.先新売)
            {
                so.OpenOrder.Order.Price = tppPriceSpinEdit.EditValue.ToString().ToDecimal();
            }
            else if (so.BaibaiKbn == DispBaibaiKbn.注文訂正)
            {
                so.CorrectOrder.Arg.Order.CorrectPrice = tppPriceSpinEdit.EditValue.ToString().ToDecimal();
            }
            else if (so.BaibaiKbn == DispBaibaiKbn.現物売 ||
                so.BaibaiKbn == DispBaibaiKbn.信返買 ||
                so.BaibaiKbn == DispBaibaiKbn.信返売 ||
                so.BaibaiKbn == DispBaibaiKbn.先返買 ||
                so.BaibaiKbn == DispBaibaiKbn.先返売)
            {
                //この数量は一つだけの筈なので決め打ち
                so.CloseOrder.Position.InputOrders[0].Price = tppPriceSpinEdit.EditValue.ToString().ToDecimal();
            }
        }

        /// <summary>
        /// Only open orders and cash buys take a quantity, which matches the rule in
        /// IsDisableControl that locks the quantity cell for all other types.
        /// </summary>
        private void repositoryItemTppQtySpinEdit1_Validating(object sender, CancelEventArgs e)
        {
            var tppQtySpinEdit = sender as TppQtySpinEdit;
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var row_handle = gv.FocusedRowHandle;
            if (row_handle == int.MinValue)
                return;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(row_handle)] as SavedOrder;
            if (so.BaibaiKbn == DispBaibaiKbn.現物買 ||
                so.BaibaiKbn == DispBaibaiKbn.信新買 ||
                so.BaibaiKbn == DispBaibaiKbn.信新売 ||
                so.BaibaiKbn == DispBaibaiKbn.先新買 ||
                so.BaibaiKbn == DispBaibaiKbn.先新売)
            {
                so.OpenOrder.Order.Qty = tppQtySpinEdit.EditValue.ToString().ToInt();
            }
        }

        private void repositoryItemTimeEdit1_Validating(object sender, CancelEventArgs e)
        {
            var tppTextEdit = sender as TextEdit;
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var row_handle = gv.FocusedRowHandle;
            if (row_handle == int.MinValue)
                return;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(row_handle)] as SavedOrder;

            // The edited time of day is joined to today's date. For example, entering 09:15:00
            // gives today at 09:15:00. The timer is then re-armed with true.
            so.SpecificTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                ((DateTime)tppTextEdit.EditValue).Hour,
                ((DateTime)tppTextEdit.EditValue).Minute,
                ((DateTime)tppTextEdit.EditValue).Second
                );
            so.SetTimer(this.TimerSendOrder, true);
        }

        private void repositoryItemTppPriceSpinEdit1_MinusSmallButtonEventHandler(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
        {
            var tpp = sender as TppPriceSpinEdit;
            // The small minus button lowers the price by one step through PriceSpin.
            tpp.PriceSpin(rep, false);
        }

        private void repositoryItemTppPriceSpinEdit1_PlusSmallButtonEventHandler(object sender, RepositoryItemTppPriceSpinEdit rep, EventArgs e)
        {
            var tpp = sender as TppPriceSpinEdit;
            // The small plus button raises the price by one step through PriceSpin.
            tpp.PriceSpin(rep, true);
        }

        private void repositoryItemTppPriceSpinEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            var tpp = sender as TppPriceSpinEdit;
            // Wheel and arrow spins go through PriceSpin, and setting Handled stops the editor's
            // default increment from also being applied.
            tpp.PriceSpin(this.repositoryItemTppPriceSpinEdit1, e.IsSpinUp);
            e.Handled = true;
        }
        /// <summary>
        /// Picks the big-step or small-step handler. Stocks follow UseMagQtySpin and other kinds
        /// follow UseMagFutureQtySpin, so with the setting on, even the small buttons and the wheel
        /// take big steps. The text is then selected in full.
        /// </summary>
        void QtySpin(object sender, bool up = true)
        {
            var gv = this.gridControlSavedOrder.MainView as GridView;
            var tpp = sender as TppQtySpinEdit;
            var so = this.savedOrderBindingSource[gv.GetDataSourceRowIndex(gv.FocusedRowHandle)] as SavedOrder;

            var f = new Action<object, RepositoryItemTppQtySpinEdit, EventArgs>(tpp.PlusSmallButtonEvent);
            var magupflag = (so.ItemKind == Weldaro.Definitions.ItemKind.Stock ?
                Properties.Settings.Default.UseMagQtySpin : Properties.Settings.Default.UseMagFutureQtySpin);
            if (up)
            {
                if (magupflag)
                    f = tpp.PlusBigButtonEvent;
                else
                    f = tpp.PlusSmallButtonEvent;
            }
            else
            {
                if (magupflag)
                    f = tpp.MinusBigButtonEvent;
                else
                    f = tpp.MinusSmallButtonEvent;
            }
            f(sender, this.repositoryItemTppQtySpinEdit1, new EventArgs());
            (sender as TextEdit).SelectAll();
        }
        private void repositoryItemTppQtySpinEdit1_MinusSmallButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
        {
            // The small minus button goes through QtySpin, so the step size setting also applies
            // to it.
            this.QtySpin(sender, false);
        }

        private void repositoryItemTppQtySpinEdit1_PlusSmallButtonEventHandler(object sender, RepositoryItemTppQtySpinEdit rep, EventArgs e)
        {
            // The small plus button goes through QtySpin, so the step size setting also applies to
            // it.
            this.QtySpin(sender, true);
        }

        private void repositoryItemTppQtySpinEdit1_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            // Wheel and arrow spins go through QtySpin, and setting Handled stops the default
            // increment.
            this.QtySpin(sender, e.IsSpinUp);
            e.Handled = true;
        }

        private void gridViewSavedOrder_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The grid's right-click menu is handed to the shared header-menu helper.
            Utils.CustomGridHeaderMenu(e);
        }
    }
}
