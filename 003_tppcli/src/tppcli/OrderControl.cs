/*
 * Shows a grid of broker orders, either the active-order list or the full order inquiry depending
 * on DispMode, and sends cancel and correction requests from it. Every constructed control joins a
 * static list; the static lookups use that list, and CancelMain takes its broker manager from the
 * first entry. UpdateData merges a fresh collection for one broker and item kind into the binding
 * source and reports which panels and item kinds need reloading. The layout settings (single-line
 * or two-row banded view, auto column width, bands, font) are read per mode from application
 * settings and written back when the user toggles the menu items, while settings-change events
 * re-apply colors and fonts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    /// <summary>
    /// 有効注文 / 注文照会 の一覧。取消と訂正はここから送る。
    /// </summary>
    public partial class OrderControl : XtraUserControl
    {
        /// <summary>
        /// Enable makes the control use the active-order settings and refresh commands; All uses
        /// the full-order ones.
        /// </summary>
        public enum DispModeArg { All, Enable }
        /// <summary>
        /// Flags are combined with |; UpdateData asks for all four panels when an order disappears
        /// or its contracted quantity changes.
        /// </summary>
        [Flags]
        public enum TargetMask { Summary = 1, Portfolio = 2, Order = 4, TodaysContract = 8 }
        [Flags]
        public enum ItemKindMask { Equity = 1, Margin = 2, Future = 4 }

        /// <summary>
        /// UpdateDataで変化のあった注文から、再読込の要るパネルと商品の種類
        /// </summary>
        public class UpdateDataResult
        {
            public TargetMask Panels;
            public ItemKindMask Kinds;

            /// <summary>
            /// Futures map to Future whatever their BaibaiKbn; other orders are Equity when 現物 and
            /// Margin otherwise. Example: adding a cash order and then a futures order leaves Kinds
            /// = Equity | Future.
            /// </summary>
            public void Add(TargetMask panels, Order o)
            {
                Panels |= panels;
                Kinds |= o.ItemKind == ItemKind.Future ? ItemKindMask.Future : o.BaibaiKbn == BaibaiKbn.現物 ? ItemKindMask.Equity : ItemKindMask.Margin;
            }
        }

        public Weldaro.baseBrokerManager brokerManager;
        /// <summary>
        /// Every constructed control is appended here; CancelMain reads index 0, so at least one
        /// control must exist before it is called.
        /// </summary>
        static List<OrderControl> _OrderControls = new List<OrderControl>();
        /// <summary>
        /// Holds both the single-line and the banded view, so fonts and colors are applied to
        /// whichever one becomes MainView.
        /// </summary>
        private List<GridView> views;
        private DispModeArg dispMode = DispModeArg.All;

        public static List<OrderControl> GetInstance()
        {
            return _OrderControls;
        }

        /// <summary>
        /// Returns the first control in Enable mode, or null when there is none.
        /// </summary>
        public static OrderControl GetEnableOrderControlInstance()
        {
            return _OrderControls.FirstOrDefault(x => x.DispMode == DispModeArg.Enable);
        }

        public DispModeArg DispMode
        {
            get { return dispMode; }
            // Setting the mode re-applies the view settings at once, which can swap MainView and
            // change the font.
            set { dispMode = value; SetViewSetting(); }
        }

        public OrderControl()
        {
            InitializeComponent();
            // The views list must be filled before SetAppearanceColor and SetViewSetting run,
            // because both iterate it or switch between its views.
            _OrderControls.Add(this);
            MakeMultiLineView();
            views = new List<GridView> { gridViewOrder, advBandedGridViewOrder };
            Properties.Settings settings = Properties.Settings.Default;
            settings.AddPropertyChangedEvent(nameof(settings.GridOddRowForeColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridOddRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridEvenRowForeColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridEvenRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.SelectedRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.SelectedRowForeColor), PropertyAppearanceChanged);
            // Contract colors need only a repaint, because RowCellStyle reads them from settings
            // on every paint.
            settings.AddPropertyChangedEvent(nameof(settings.ContractOrderBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.ContractOrderForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.FontEnableOrder), PropertyFontChanged);
            settings.AddPropertyChangedEvent(nameof(settings.FontOrder), PropertyFontChanged);
            SetAppearanceColor();
            SetViewSetting();
            barCheckItemToolBar.Checked = bar1.Visible;
        }

        /// <summary>
        /// 複数行表示用のビュー。1行表示の列を2段に並べる
        /// </summary>
        private void MakeMultiLineView()
        {
            GridBand band = new GridBand { Caption = "注文", Name = "gridBandOrder" };
            advBandedGridViewOrder.Bands.Add(band);
            // Columns alternate between the two band rows: column 0 goes on row 0, column 1 on row
            // 1, column 2 on row 0 again, so seven columns become four on top and three below.
            int i = 0;
            foreach (GridColumn c in gridViewOrder.Columns)
            {
                BandedGridColumn bc = new BandedGridColumn { Caption = c.Caption, FieldName = c.FieldName, Name = "adv" + c.Name, RowIndex = i++ % 2 };
                bc.DisplayFormat.FormatString = c.DisplayFormat.FormatString;
                bc.DisplayFormat.FormatType = c.DisplayFormat.FormatType;
                // Copied columns take caption, field and display format from the single-line view
                // but cannot take focus.
                bc.OptionsColumn.AllowFocus = false;
                bc.Visible = true;
                advBandedGridViewOrder.Columns.Add(bc);
                band.Columns.Add(bc);
            }
        }

        private bool IsEnable { get { return DispMode == DispModeArg.Enable; } }

        private void SetViewSetting()
        {
            Properties.Settings st = Properties.Settings.Default;
            // Each setting comes in an Enable and an All variant, so the two list modes keep
            // separate layouts.
            setGridFont(IsEnable ? st.FontEnableOrder : st.FontOrder);
            gridViewOrder.OptionsView.ColumnAutoWidth = IsEnable ? st.EnableOrderAutoWidth : st.AllOrderAutoWidth;
            advBandedGridViewOrder.OptionsView.ColumnAutoWidth = IsEnable ? st.EnableOrderAdvAutoWidth : st.AllOrderAdvAutoWidth;
            advBandedGridViewOrder.OptionsView.ShowBands = IsEnable ? st.EnableOrderShowBands : st.AllOrderShowBands;
            bool multiLine = IsEnable ? st.EnableOrderControlMultiLineViewMode : st.AllOrderControlMultiLineMode;
            gridControlOrder.MainView = multiLine ? advBandedGridViewOrder : gridViewOrder;
            barCheckItemMultiLine.Checked = multiLine;
            barCheckItemShowBands.Checked = advBandedGridViewOrder.OptionsView.ShowBands;
            // The cast works for both views because the banded view derives from GridView.
            barCheckItemAutoColumnWidth.Checked = (gridControlOrder.MainView as GridView).OptionsView.ColumnAutoWidth;
        }

        public void setGridFont(Font font)
        {
            foreach (GridView v in views)
            {
                // Every appearance object of both views gets the font, including rows that are not
                // visible in the current mode.
                foreach (AppearanceObject o in v.Appearance)
                {
                    o.Font = font;
                }
            }
        }

        private void SetAppearanceColor()
        {
            Properties.Settings settings = Properties.Settings.Default;
            foreach (GridView a in views)
            {
                a.Appearance.OddRow.ForeColor = settings.GridOddRowForeColor;
                a.Appearance.OddRow.BackColor = settings.GridOddRowBackColor;
                a.Appearance.EvenRow.ForeColor = settings.GridEvenRowForeColor;
                a.Appearance.EvenRow.BackColor = settings.GridEvenRowBackColor;
                a.Appearance.SelectedRow.ForeColor = settings.SelectedRowForeColor;
                a.Appearance.SelectedRow.BackColor = settings.SelectedRowBackColor;
                // The focused row uses the same colors as selected rows so that both look alike.
                a.Appearance.FocusedRow.ForeColor = settings.SelectedRowForeColor;
                a.Appearance.FocusedRow.BackColor = settings.SelectedRowBackColor;
            }
        }

        private void refreshWindow()
        {
            // Only the current main view is refreshed; the hidden view picks up changes when it
            // becomes MainView.
            if (gridControlOrder.MainView != null)
            {
                gridControlOrder.MainView.RefreshData();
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

        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            setGridFont(IsEnable ? Properties.Settings.Default.FontEnableOrder : Properties.Settings.Default.FontOrder);
            refreshWindow();
        }

        /// <summary>
        /// 証券会社・商品ごとの注文一覧で置き換え、変化のあった注文から再読込の要るパネルを返す
        /// </summary>
        public UpdateDataResult UpdateData(OrderCollection orders)
        {
            UpdateDataResult ret = new UpdateDataResult();
            // Changes that affect positions or contracts (removal, new contracted quantity) reload
            // every panel; other edits reload only the summary and order panels.
            TargetMask all = TargetMask.Summary | TargetMask.Portfolio | TargetMask.Order | TargetMask.TodaysContract;
            // Only rows of the incoming collection's broker and item kind are replaced, so lists
            // from other brokers or kinds stay. ToList takes a snapshot because rows are removed
            // while iterating.
            List<Order> olds = orderBindingSource.Cast<Order>().Where(o => o.BrokerType == orders.BrokerType && o.ItemKind == orders.ItemKind).ToList();
            foreach (Order o in olds)
            {
                // The index is looked up again for each order because earlier removals shift
                // positions.
                int index = orderBindingSource.IndexOf(o);
                Order n = orders.FirstOrDefault(x => x.OrderNumber == o.OrderNumber);
                if (n == null)
                {
                    // 約定・取消・失効で一覧から消えた
                    ret.Add(all, o);
                    orderBindingSource.RemoveAt(index);
                    continue;
                }
                if (n.TotalContractQty != o.TotalContractQty)
                    ret.Add(all, o);
                else if (n.Qty != o.Qty || n.Price != o.Price || n.OrderStatus != o.OrderStatus)
                    ret.Add(TargetMask.Summary | TargetMask.Order, o);
                // The row is replaced even when nothing changed, so the grid always holds the
                // newest object. Example: an order whose price changes from 1,000 to 1,010 adds
                // Summary | Order, and the new object replaces the old one at the same index.
                orderBindingSource[index] = n;
            }
            foreach (Order n in orders)
            {
                // New orders are matched by number only against the old rows of the same broker
                // and item kind; they are appended and reported to the summary and order panels.
                if (!olds.Any(o => o.OrderNumber == n.OrderNumber))
                {
                    ret.Add(TargetMask.Summary | TargetMask.Order, n);
                    orderBindingSource.Add(n);
                }
            }
            return ret;
        }

        public OrderCollection GetOrderCollection()
        {
            // The result spans every broker and item kind in the grid, so it is labeled with no
            // broker and ItemKind.None.
            OrderCollection ret = new OrderCollection(baseBrokerManager.BrokerTypeArgument.なし, ItemKind.None);
            ret.AddRange(orderBindingSource.Cast<Order>());
            return ret;
        }

        /// <summary>
        /// 注文を取り消す。board は板からの取消で、確認は板用の設定に従う
        /// </summary>
        public static bool CancelMain(Control owner, List<Order> orders, bool board)
        {
            // Null or empty input returns false without asking.
            if (orders == null || orders.Count == 0)
                return false;
            // the board's list is refilled on its timer while the box is open: cancel the orders shown in the box
            orders = new List<Order>(orders);
            // Board cancels and list cancels each have their own confirmation setting.
            if (board ? Properties.Settings.Default.BoardConfirmCancelOrder : Properties.Settings.Default.ConfirmCancelOrder)
            {
                string s = "";
                foreach (Order o in orders)
                {
                    // One line per order; quantity and price get thousands separators, and price
                    // shows at most two decimals, e.g. 1234.5 becomes 1,234.5.
                    s += String.Format("{0} {1} {2} {3:#,0}株 {4:#,0.##}\n", o.Name, o.Code, o.DispBaibaiKbn, o.Qty, o.Price);
                }
                s += "本当に取り消してもよろしいですか？";
                if (Utils.MyMessageBox(owner, s, "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return false;
            }
            // The broker manager comes from the first registered control, whatever owner is
            // passed.
            baseBrokerManager bm = _OrderControls[0].brokerManager;
            foreach (Order o in orders)
            {
                // Each order is queued separately to its own broker, with IsFuture set from its
                // item kind.
                bm.AddCommand(o.BrokerType, new baseBrokerManager.CommandCancelOrder { Order = o, IsFuture = o.ItemKind == ItemKind.Future }, true);
            }
            return true;
        }

        /// <summary>
        /// Opens one form per order and returns the last one, or null when the list is empty.
        /// </summary>
        public InputCorrectOrder ShowCorrectOrderForm(List<Order> orders)
        {
            InputCorrectOrder form = null;
            Form owner = Form1.GetInstance();
            int id = 0;
            foreach (Order o in orders)
            {
                form = new InputCorrectOrder(o);
                form.brokerManager = brokerManager;
                form.StartPosition = FormStartPosition.Manual;
                Properties.Settings st = Properties.Settings.Default;
                // A saved location is used for every form, so several forms open at the same
                // point; otherwise each form is centered on the main form and offset by 40 pixels
                // per index, e.g. the third one 80 pixels right and down.
                if (st.SaveFormLocation && st.SavedCorrectOrderLocationFlg)
                    form.Location = st.SavedCorrectOrderLocation;
                else
                    form.Location = new Point(owner.Location.X + owner.Size.Width / 2 - form.Size.Width / 2 + id * 40, owner.Location.Y + owner.Size.Height / 2 - form.Size.Height / 2 + id * 40);
                form.Show(owner);
                id++;
            }
            return form;
        }

        private List<Order> GetSelectedOrders()
        {
            GridView view = gridControlOrder.MainView as GridView;
            // Row handles are mapped to data-source indexes so that sorting in the grid does not
            // pick the wrong order.
            return view.GetSelectedRows().Select(h => orderBindingSource.List[view.GetDataSourceRowIndex(h)] as Order).ToList();
        }

        private void barButtonItemUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each mode refreshes both the equity and the futures lists.
            if (IsEnable)
            {
                brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetEnableOrders(), true);
                brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetFutureEnableOrders(), true);
            }
            else
            {
                brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetAllOrders(), true);
                brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetFutureAllOrders(), true);
            }
        }

        private void barButtonItemCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            CancelMain(this, GetSelectedOrders(), false);
        }

        private void barButtonItemCorrect_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<Order> orders = GetSelectedOrders();
            if (orders.Count > 0)
                ShowCorrectOrderForm(orders);
        }

        private void gridViewOrder_DoubleClick(object sender, EventArgs e)
        {
            GridView view = sender as GridView;
            // int.MinValue is the grid's invalid row handle, meaning no row has focus.
            if (view.FocusedRowHandle == int.MinValue)
                return;
            ShowCorrectOrderForm(new List<Order> { view.GetRow(view.FocusedRowHandle) as Order });
        }

        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Copies the selected orders as tab-separated lines; the clipboard stays unchanged
            // when nothing is selected.
            string s = "";
            foreach (Order o in GetSelectedOrders())
            {
                s += String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\n", o.BrokerType, o.OrderNumber, o.OrderStatus, o.Code, o.DispBaibaiKbn, o.Qty, o.Price);
            }
            if (s != "")
                System.Windows.Forms.Clipboard.SetText(s);
        }

        private void gridViewOrder_Click(object sender, EventArgs e)
        {
            // Only a right-button click opens the context menu at the cursor position.
            System.Windows.Forms.MouseEventArgs me = e as System.Windows.Forms.MouseEventArgs;
            if (me != null && me.Button == System.Windows.Forms.MouseButtons.Right)
            {
                popupMenu1.ShowPopup(System.Windows.Forms.Cursor.Position);
            }
        }

        private void gridViewOrder_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            Order o = (sender as GridView).GetRow(e.RowHandle) as Order;
            if (o == null)
                return;
            // The trade-type column is colored by type, with margin and futures sharing colors for
            // the same open or close side; types not listed keep the default colors.
            if (e.Column.FieldName == "DispBaibaiKbn")
            {
                switch (o.DispBaibaiKbn)
                {
                    case DispBaibaiKbn.信新買:
                    case DispBaibaiKbn.先新買:
                        e.Appearance.BackColor = settings.OpenBuyBackColor;
                        e.Appearance.ForeColor = settings.OpenBuyForeColor;
                        break;
                    case DispBaibaiKbn.信新売:
                    case DispBaibaiKbn.先新売:
                        e.Appearance.BackColor = settings.OpenSellBackColor;
                        e.Appearance.ForeColor = settings.OpenSellForeColor;
                        break;
                    case DispBaibaiKbn.信返買:
                    case DispBaibaiKbn.先返買:
                        e.Appearance.BackColor = settings.CloseBuyBackColor;
                        e.Appearance.ForeColor = settings.CloseBuyForeColor;
                        break;
                    case DispBaibaiKbn.信返売:
                    case DispBaibaiKbn.先返売:
                        e.Appearance.BackColor = settings.CloseSellBackColor;
                        e.Appearance.ForeColor = settings.CloseSellForeColor;
                        break;
                    case DispBaibaiKbn.現物買:
                        e.Appearance.BackColor = settings.StockBuyBackColor;
                        e.Appearance.ForeColor = settings.StockBuyForeColor;
                        break;
                    case DispBaibaiKbn.現物売:
                        e.Appearance.BackColor = settings.StockSellBackColor;
                        e.Appearance.ForeColor = settings.StockSellForeColor;
                        break;
                }
            }
            else if (o.TotalContractQty > 0)
            {
                // 一部でも約定した注文
                e.Appearance.BackColor = settings.ContractOrderBackColor;
                e.Appearance.ForeColor = settings.ContractOrderForeColor;
            }
        }

        private void gridViewOrder_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Skips rows without a source index and null values; the casts below assume each named
            // column holds that type.
            if (e.ListSourceRowIndex == int.MinValue || e.Value == null)
                return;
            // Placeholder values are shown blank: MarginKbn なし, zero prices and contracted
            // quantities, and the minimum or maximum date.
            if (e.Column.FieldName == "MarginKbn")
            {
                if ((MarginKbn)e.Value == MarginKbn.なし)
                    e.DisplayText = "";
            }
            else if (e.Column.FieldName == "Price" || e.Column.FieldName == "ContractAvePrice")
            {
                if ((decimal)e.Value == 0)
                    e.DisplayText = "";
            }
            else if (e.Column.FieldName == "TotalContractQty")
            {
                if ((uint)e.Value == 0)
                    e.DisplayText = "";
            }
            else if (e.Column.FieldName == "OrderDate" || e.Column.FieldName == "Expire")
            {
                DateTime dateTime = (DateTime)e.Value;
                if (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue)
                    e.DisplayText = "";
            }
        }

        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // The shortcut is cancelled unless this control is the active control of the active
            // dock panel, so only one list responds; with no active panel it is cancelled too.
            e.Cancel = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl != this;
        }

        private void barButtonItemToolBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only flips the check; the CheckedChanged handler then shows or hides the toolbar.
            barCheckItemToolBar.Checked = !barCheckItemToolBar.Checked;
        }

        private void barCheckItemToolBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            bar1.Visible = barCheckItemToolBar.Checked;
        }

        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings st = Properties.Settings.Default;
            bool flg = barCheckItemAutoColumnWidth.Checked;
            (gridControlOrder.MainView as GridView).OptionsView.ColumnAutoWidth = flg;
            if (gridControlOrder.MainView == gridViewOrder)
            {
                if (IsEnable) st.EnableOrderAutoWidth = flg; else st.AllOrderAutoWidth = flg;
            }
            else
            {
                if (IsEnable) st.EnableOrderAdvAutoWidth = flg; else st.AllOrderAdvAutoWidth = flg;
            }
        }

        private void barCheckItemMultiLine_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings st = Properties.Settings.Default;
            if (IsEnable) st.EnableOrderControlMultiLineViewMode = barCheckItemMultiLine.Checked;
            else st.AllOrderControlMultiLineMode = barCheckItemMultiLine.Checked;
            // After saving, SetViewSetting swaps MainView and resyncs the check items.
            SetViewSetting();
        }

        private void barCheckItemShowBands_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings st = Properties.Settings.Default;
            if (IsEnable) st.EnableOrderShowBands = barCheckItemShowBands.Checked;
            else st.AllOrderShowBands = barCheckItemShowBands.Checked;
            // Applied directly because the band header belongs only to the banded view.
            advBandedGridViewOrder.OptionsView.ShowBands = barCheckItemShowBands.Checked;
        }

        private void gridViewOrder_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // The header context menu is customized by the shared helper in Utils.
            Utils.CustomGridHeaderMenu(e);
        }
    }
}
