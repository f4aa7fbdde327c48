/*
 * Shows broker positions in a grid bound to positionBindingSource and keeps the grid's look in
 * step with application settings. The constructor registers handlers for colour, font, padding and
 * broker-sort settings, then applies their current values once. The quantity and price spin
 * editors get callbacks that read the Position behind the focused row, so editing follows
 * whichever row the user is on. Combo box editors for order conditions are built per broker type,
 * one for stock orders and one for futures. A change to the broker-sort setting reorders the list
 * by reinserting each position where SortBroker places it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using tppcli.Properties;

namespace tppcli
{
    /// <summary>
    /// ポートフォリオパネル
    /// </summary>
    public partial class PortfolioControl : UserControl, ISaveRestoreLayoutSupport
    {
        /// <summary>
        /// Public list of InputCloseOrder entries, created empty with the control.
        /// </summary>
        public List<InputCloseOrder> InputCloseOrders = new List<InputCloseOrder>();

        /// <summary>
        /// Set to this at the end of each constructor run, so GetInstance returns the most recently
        /// constructed control, or null before any has been built.
        /// </summary>
        private static PortfolioControl portfolioControl;
        public SavedOrderControl savedOrderControl;
        /// <summary>
        /// Views that receive the odd, even, selected and focused row colours; holds only
        /// gridViewPortfolio, whereas fonts go to three views.
        /// </summary>
        private List<GridView> views;
        /// <summary>
        /// Auto-property with its own backing storage, separate from the public Form field further
        /// down, so setting one leaves the other unchanged.
        /// </summary>
        public Form1 form
        {
            get;set;
        }

        /// <summary>
        /// Order matters here: InitializeComponent comes first because the grid views and
        /// repository items used below must exist, and views must be filled before
        /// SetAppearanceColor reads it.
        /// </summary>
        public PortfolioControl()
        {
            InitializeComponent();
            // Table of nine typed columns (string, int and decimal) created empty.
            this.dataTable = new System.Data.DataTable();
            this.dataTable.Columns.Add("証券会社", typeof(string));
            this.dataTable.Columns.Add("注文株数", typeof(int));
            this.dataTable.Columns.Add("指値", typeof(decimal));
            this.dataTable.Columns.Add("銘柄コード", typeof(string));
            this.dataTable.Columns.Add("執行区分", typeof(string));
            this.dataTable.Columns.Add("返済順", typeof(string));
            this.dataTable.Columns.Add("建単価", typeof(decimal));
            this.dataTable.Columns.Add("建株数", typeof(int));
            this.dataTable.Columns.Add("注文中株数", typeof(int));
            this.views = new List<GridView> { gridViewPortfolio };
            // Each of the six row-colour settings reapplies the colours to the views and then
            // refreshes the grid.
            Settings.Default.AddPropertyChangedEvent("GridOddRowForeColor", PropertyAppearanceChanged);
            Settings.Default.AddPropertyChangedEvent("GridOddRowBackColor", PropertyAppearanceChanged);
            Settings.Default.AddPropertyChangedEvent("GridEvenRowForeColor", PropertyAppearanceChanged);
            Settings.Default.AddPropertyChangedEvent("GridEvenRowBackColor", PropertyAppearanceChanged);
            Settings.Default.AddPropertyChangedEvent("SelectedRowBackColor", PropertyAppearanceChanged);
            Settings.Default.AddPropertyChangedEvent("SelectedRowForeColor", PropertyAppearanceChanged);
            // Applies the current colours now, because the handlers above act only when a setting
            // changes.
            SetAppearanceColor();
            // These colour settings assign nothing here; they only call refreshWindow so the grid
            // reloads its data and repaints.
            Settings.Default.AddPropertyChangedEvent("OneDayFutureBackColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("OneDayFutureForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("OpenBuyBackColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("OpenBuyForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("OpenSellBackColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("OpenSellForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("StockBuyBackColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("StockBuyForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("PLPlusForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("PLPlusBackColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("PLMinusForeColor", PropertyChanged);
            Settings.Default.AddPropertyChangedEvent("PLMinusBackColor", PropertyChanged);
            // A font change reapplies the font to all three views and refreshes.
            Settings.Default.AddPropertyChangedEvent("FontPortfolio", PropertyFontChanged);
            // Applies the current font once so the grid starts with the saved setting.
            this.setGridFont(Settings.Default.FontPortfolio);
            // A change to the broker-sort setting rebuilds the row order through RefreshData.
            Settings.Default.AddPropertyChangedEvent("SortBrokerSetting", PropertySortBrokerSettingChanged);
            Settings.Default.AddPropertyChangedEvent("ViewPadding", this.PropertyViewPaddingChanged);
            // Called directly with null to apply the current padding; the handler never reads its
            // argument.
            this.PropertyViewPaddingChanged(null);

            PortfolioControl.portfolioControl = this;
            // Applied once with an empty property name; the handler ignores its argument and reads
            // ChangeSpinButton itself.
            this.PropertySpinButtonChanged(new PropertyChangedEventArgs(""));
            // The spin editors call these delegates when they need row context, so each reads the
            // Position under the current focus rather than a copy taken at edit start.
            repositoryItemTppQtySpinEdit.CodeGetter = CodeGetter;
            repositoryItemTppQtySpinEdit.ItemKindGetter = ItemKindGetter;
            repositoryItemTppQtySpinEdit.FutureKindGetter = FutureKindGetter;
            // Only the quantity editor gets an upper bound; the price editor has no maximum
            // callback.
            repositoryItemTppQtySpinEdit.QtyMaxGetter = QtyMaxGetter;
            repositoryItemTppPriceSpinEdit.CodeGetter = CodeGetter;
            repositoryItemTppPriceSpinEdit.ItemKindGetter = ItemKindGetter;
            repositoryItemTppPriceSpinEdit.FutureKindGetter = FutureKindGetter;
            {
                RepositoryItemComboBox comb;
                foreach (KeyValuePair<Weldaro.baseBrokerManager.BrokerTypeArgument, BrokerBehavor> pair in BrokerBehavors.GetInstance())
                {
                    var bt = pair.Key;
                    comb = new RepositoryItemComboBox();
                    foreach (var item in pair.Value.StockInputOrderCondition)
                    {
                        comb.Items.Add(item.ToString());
                    }
                    // HideTextEditor lets the user pick only from the list and blocks free typing.
                    comb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    repositoryItemComboBoxStockOrderConditionMap[bt] = comb;
                    comb = new RepositoryItemComboBox();
                    foreach (var item in pair.Value.FutureInputOrderCondition)
                    {
                        comb.Items.Add(item.ToString());
                    }
                    comb.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                    repositoryItemComboBoxFutureOrderConditionMap[bt] = comb;
                }
            }
        }

        /// <summary>
        /// FocusedRowHandle is a view position that sorting can change, so it is mapped through
        /// GetDataSourceRowIndex to an index into the bound list before reading the Position;
        /// assumes the focused row is a data row.
        /// </summary>
        private string CodeGetter()
        {
            var gridView = gridControlPortfolio.MainView as GridView;
            return (positionBindingSource.List[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)] as Position).Code;
        }

        /// <summary>
        /// Same lookup as CodeGetter, returning the focused position's ItemKind.
        /// </summary>
        private ItemKind ItemKindGetter()
        {
            var gridView = gridControlPortfolio.MainView as GridView;
            return (positionBindingSource.List[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)] as Position).ItemKind;
        }


        /// <summary>
        /// Same lookup as CodeGetter, returning the focused position's FutureKind.
        /// </summary>
        private FutureKind FutureKindGetter()
        {
            var gridView = gridControlPortfolio.MainView as GridView;
            return (positionBindingSource.List[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)] as Position).FutureKind;
        }

        /// <summary>
        /// Largest quantity still free to order: held quantity minus quantity already on order,
        /// e.g. Qty 1000 with OrderedQty 300 gives 700.
        /// </summary>
        private long QtyMaxGetter()
        {
            var gridView = gridControlPortfolio.MainView as GridView;
            var pos = positionBindingSource.List[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)] as Position;
            return pos.Qty - pos.OrderedQty;
        }

        /// <summary>
        /// Focused and selected rows share the same fore and back colours, so the row the user is
        /// on looks the same as a selected row.
        /// </summary>
        private void SetAppearanceColor() {
            var settings = Settings.Default;
            foreach (GridView view in this.views) {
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

        /// <summary>
        /// Skips the refresh when the grid has no main view.
        /// </summary>
        private void refreshWindow()
        {
            if (this.gridControlPortfolio.MainView != null)
            {
                this.gridControlPortfolio.MainView.RefreshData();
            }
        }

        /// <summary>
        /// Flag the caller sets from outside; nothing in this class reads it.
        /// </summary>
        public bool IsMainPortfolio { get; set; }

        private void PropertyAppearanceChanged(PropertyChangedEventArgs e) {
            this.SetAppearanceColor();
            this.refreshWindow();
        }

        private void PropertyChanged(PropertyChangedEventArgs e) {
            this.refreshWindow();
        }

        private void PropertyFontChanged(PropertyChangedEventArgs e) {
            this.setGridFont(Settings.Default.FontPortfolio);
            this.refreshWindow();
        }

        /// <summary>
        /// Sets the font on every AppearanceObject in each view's Appearance collection, covering
        /// all painted elements of the portfolio, input-order and detail views.
        /// </summary>
        public void setGridFont(Font font)
        {
            foreach (DevExpress.Utils.AppearanceObject appearance in this.gridViewPortfolio.Appearance)
            {
                appearance.Font = font;
            }
            foreach (DevExpress.Utils.AppearanceObject appearance in this.gridViewInputOrder.Appearance)
            {
                appearance.Font =font;
            }
            foreach (DevExpress.Utils.AppearanceObject appearance in this.gridViewDetail.Appearance)
            {
                appearance.Font =font;
            }
        }

        private void PropertySortBrokerSettingChanged(PropertyChangedEventArgs e) {
            this.RefreshData();
        }

        /// <summary>
        /// Only vertical padding comes from the setting: with ViewPadding 3, each cell gets 3 above
        /// and 3 below and none at the sides.
        /// </summary>
        private void PropertyViewPaddingChanged(PropertyChangedEventArgs e) {
            var settings = Settings.Default;
            this.gridViewPortfolio.UserCellPadding = new Padding(0, settings.ViewPadding, 0, settings.ViewPadding);
        }

        /// <summary>
        /// Returns the static instance recorded by the constructor; null if no control has been
        /// constructed.
        /// </summary>
        public static PortfolioControl GetInstance()
        {
            return PortfolioControl.portfolioControl;
        }

        /// <summary>
        /// Counts the items in the binding source, not the rows visible in the grid.
        /// </summary>
        public int GetPositionCount() {
            return positionBindingSource.Count;
        }

        /// <summary>
        /// Rebuilds the order insertion-style: copies the current positions, clears the source,
        /// then inserts each one at the index SortBroker gives for the rows already reinserted. The
        /// copy is needed because clearing would otherwise lose the items. With positions A, B, C:
        /// A goes into an empty list, B is placed against [A], and C against the two already
        /// placed.
        /// </summary>
        private void RefreshData() {

            var currentPositions = new List<Position>();
            foreach (Position p in this.positionBindingSource)
            {
                currentPositions.Add(p);
            }
            this.positionBindingSource.Clear();
            foreach (var p in currentPositions)
            {
                // 挿入位置を決める必要がある
                var list = new List<SortBroker.SrcData>();
                // Rebuilt on every pass from the rows inserted so far, so the sort key list grows
                // by one each time.
                foreach (Position item in positionBindingSource)
                {
                    var d = new SortBroker.SrcData();
                    d.BrokerType = item.BrokerType;
                    d.ItemKind = item.ItemKind;
                    d.BaibaiKbn = item.BaibaiKbn;
                    list.Add(d);
                }
                var newData = new SortBroker.SrcData();
                newData.BaibaiKbn = p.BaibaiKbn;
                newData.BrokerType = p.BrokerType;
                newData.ItemKind = p.ItemKind;
                // Only BrokerType, ItemKind and BaibaiKbn take part in the placement; the returned
                // index is used directly by Insert, so it must lie between 0 and the current
                // count.
                positionBindingSource.Insert(SortBroker.GetInstance().GetInsertPosition(list, newData), p);
            }
        }

        /// <summary>
        /// Lays out the spin buttons from the negated ChangeSpinButton setting, then hides the
        /// quantity editor's buttons at indexes 3 and 4, which requires PutButtons to have created
        /// at least five.
        /// </summary>
        private void PropertySpinButtonChanged(PropertyChangedEventArgs e) {
            repositoryItemTppPriceSpinEdit.PutButtons(!Settings.Default.ChangeSpinButton);
            repositoryItemTppQtySpinEdit.PutButtons(!Settings.Default.ChangeSpinButton);
            repositoryItemTppQtySpinEdit.Buttons[3].Visible = false;
            repositoryItemTppQtySpinEdit.Buttons[4].Visible = false;
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription per editor, even
        /// when columns share one repository item or Load runs again. The row is then left
        /// unfocused and the selection cleared, so no position starts focused or selected.
        /// </summary>
        private void PortfolioControl_Load(object sender, EventArgs e) {
            foreach (GridColumn col in gridViewInputOrder.Columns)
            {
                col.RealColumnEdit.QueryProcessKey -= OnQueryProcessKey;
                col.RealColumnEdit.QueryProcessKey += OnQueryProcessKey;
            }
            this.SetAppearanceColor();
            gridViewPortfolio.FocusInvalidRow();
            gridViewPortfolio.ClearSelection();
        }
        /// <summary>
        /// Claims arrows, Home and End for the in-cell editor so they move inside the editor
        /// instead of the grid; KeyData includes modifiers, so combinations such as Shift+Left do
        /// not match and are left to the grid.
        /// </summary>
        private void OnQueryProcessKey(object sender, QueryProcessKeyEventArgs e)
        {
            e.IsNeededKey = e.KeyData == Keys.Right
                || e.KeyData == Keys.Left
                || e.KeyData == Keys.Up
                || e.KeyData == Keys.Home
                || e.KeyData == Keys.End
                || e.KeyData == Keys.Down;
        }

        public Guid SortSettingGuid;

        /// <summary>
        /// Private flag with no reads or writes in the code above.
        /// </summary>
        bool IsSelfSorted;

        private GridColumn targetColumn;

        /// <summary>
        /// Starts at -1 before any row has been stored.
        /// </summary>
        private int targetRow = -1;

        /// <summary>
        /// Per-broker order-condition editors for stock and futures rows, filled in the constructor
        /// from BrokerBehavors.
        /// </summary>
        Dictionary<baseBrokerManager.BrokerTypeArgument, DevExpress.XtraEditors.Repository.RepositoryItemComboBox> repositoryItemComboBoxStockOrderConditionMap = new Dictionary<baseBrokerManager.BrokerTypeArgument, RepositoryItemComboBox>();
        Dictionary<baseBrokerManager.BrokerTypeArgument, DevExpress.XtraEditors.Repository.RepositoryItemComboBox> repositoryItemComboBoxFutureOrderConditionMap = new Dictionary<baseBrokerManager.BrokerTypeArgument, RepositoryItemComboBox>();
        public baseBrokerManager brokerManager;
        private DataTable dataTable;

        public DockPanel ParentPanel;

        /// <summary>
        /// 空欄ビューコントローラー
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItem EmptyRepositoryItem = new RepositoryItem { Enabled=false,AllowFocused=false };

        /// <summary>
        /// 市場ビューコントローラー
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositoryItemCheckEditFutureMarket = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();

        /// <summary>
        /// Public field separate from the form property above; the two can hold different Form1
        /// references.
        /// </summary>
        public Form1 Form;

        /// <summary>
        /// Private list of InputCloseOrder entries, created empty.
        /// </summary>
        private List<InputCloseOrder> UnUsedInputCloseOrders = new List<InputCloseOrder>();

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdate;
        /// <summary>
        /// Its MainView is cast with as GridView in the row getters; any other view type makes the
        /// cast yield null.
        /// </summary>
        private DXSample.MyGridControl gridControlPortfolio;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditNariyuki;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditLimit;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxSikkouKubun;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPortfolioNariyuki;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditAllNariyukiSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxClosePriority;
        /// <summary>
        /// Holds Position objects; RefreshData and the row getters cast its items to Position.
        /// </summary>
        private System.Windows.Forms.BindingSource positionBindingSource;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNariyukiAll;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderQty;
        private RepositoryItemTppSpinEdit repositoryItemTppSpinEditOrderQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSasine;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNariyuki;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderCondition;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderPriority;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBrokerType;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTategyokuKbn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarginKbn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPrice;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrderedQty;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colLastTrade;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTradeDay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExpenses;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProfitAndLoss;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colProfitAndLossPer;
        private RepositoryItemTppSpinEdit repositoryItemTppSpinEditLimit;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// One of the three views that setGridFont updates; its columns' editors get the key
        /// handler in PortfolioControl_Load.
        /// </summary>
        private DXSample.MyGridView gridViewInputOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn colQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCondition1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderPriority1;
        private DXSample.MyGridView gridViewDetail;
        /// <summary>
        /// The only view in the views list, so the only one that receives the row colours and cell
        /// padding.
        /// </summary>
        private DXSample.MyGridView gridViewPortfolio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrderedQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNariyuki2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn colQty2;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderedQty1;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice2;
        private DevExpress.XtraGrid.Columns.GridColumn colTradeDay1;
        private DevExpress.XtraGrid.Columns.GridColumn colExpenses1;
        private DevExpress.XtraGrid.Columns.GridColumn colProfitAndLoss1;
        private DevExpress.XtraGrid.Columns.GridColumn colProfitAndLossPer1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnNariyuki;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseNariyuki;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseHikenari;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTrailingStop;
        private DevExpress.XtraBars.BarButtonItem barButtonItemActualDelivery;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenCloseOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnMarket;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxMarket;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteOrder;
        private DevExpress.XtraBars.PopupMenu popupMenuDetailTab;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToolbar;
        private DevExpress.XtraBars.BarCheckItem barCheckItemToolBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseAllTreeList;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseTree;
        private DevExpress.XtraBars.BarButtonItem barButtonItemShowSortItemForm;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        /// <summary>
        /// Quantity editor wired with code, kind and maximum-quantity callbacks, and with buttons 3
        /// and 4 hidden.
        /// </summary>
        private RepositoryItemTppQtySpinEdit repositoryItemTppQtySpinEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddAlert;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAutoColumnWidth;
        /// <summary>
        /// Price editor wired with the code and kind callbacks but no maximum.
        /// </summary>
        private RepositoryItemTppPriceSpinEdit repositoryItemTppPriceSpinEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEarnings;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.Utils.DragDrop.DragDropEvents dragDropEvents1;
        private DevExpress.Data.VirtualServerModeSource virtualServerModeSource1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClearSelfSort;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDown;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGotoMSMarket;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGotoMSChart;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDispNariyukiButton;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraBars.BarSubItem barSubItemMoveOtherPortfolio;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRenameSubportfolio;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddSubportfolio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseHikenariZenba;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseHikenariGoba;
    }
}
