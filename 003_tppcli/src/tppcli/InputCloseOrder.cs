/*
 * Sets up a form for closing or selling an existing position: a cash sale, a margin or futures
 * close-out, or a 現渡/現引 order. The full constructor builds a six-column DataTable that one grid
 * shows through three views, hooks the spin-button setting and the price editors' getters, and
 * records starting positions and colours. SetControlValue is called next with a position. It keeps
 * a clone, chooses title, colours and grid view by position kind, fills the grid through
 * SetDetail, restores the saved layout, and loads broker, market, quantity, price and order-type
 * defaults from settings. Subclasses such as InputTrailingStop reuse this flow but skip some
 * base-only defaults.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Data;

namespace tppcli
{
    public partial class InputCloseOrder : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stored from the full constructor's argument; nothing else in this file reads it.
        /// </summary>
        public SavedOrderControl savedOrderControl;

        public event Action<InputCloseOrder> OnClose;

        /// <summary>
        /// Bound to gridControl1 by the full constructor and refilled by SetDetail; the
        /// parameterless constructor leaves it unassigned.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// Holds the clone made in the full constructor or in SetControlValue. The price editors'
        /// getters read it on each call, so they follow whatever position was set last.
        /// </summary>
        public Weldaro.Broker.Position Position;
        /// <summary>
        /// Copied from Position.BrokerType in SetControlValue; the market defaults are skipped when
        /// it equals なし.
        /// </summary>
        public Weldaro.baseBrokerManager.BrokerTypeArgument Broker;
        public Weldaro.baseBrokerManager brokerManager;
        /// <summary>
        /// Set by SetControlValue for cash, margin and futures positions. For 現渡 and 現引 the field
        /// is read before it is written, so those branches depend on the value it already holds.
        /// </summary>
        public Weldaro.Definitions.BaibaiKbn BaibaiKbn;

        public Guid SaveGuid = Guid.Empty;

        /// <summary>
        /// Designer locations of the board controls, captured in the full constructor before
        /// anything moves them.
        /// </summary>
        protected System.Drawing.Point InitBoardInfoLocation;
        protected System.Drawing.Point InitBoardBaseLocation;

        /// <summary>
        /// ボード表示・非表示時に移動するコントロール
        /// </summary>
        public System.Collections.Generic.Dictionary<System.Windows.Forms.Control, System.Drawing.Point> MoveControls;

        /// <summary>
        /// Show()が呼ばれたか否か
        /// </summary>
        private bool Showned;

        /// <summary>
        /// Form colours as designed. The 現渡 and 現引 branches of SetControlValue restore them instead
        /// of using the buy/sell colour settings.
        /// </summary>
        private System.Drawing.Color InitBackColor;
        private System.Drawing.Color InitForeColor;

        // === レイアウト保存ファイル名 === //
        private string LayoutFutureXmlFn = tppcli.Form1.GetConfigDir() + "icFuture.xml";
        /// <summary>
        /// One saved layout file per grid view. SetControlValue restores only the file that matches
        /// the view currently shown.
        /// </summary>
        private string LayoutGenbutuXmlFn = tppcli.Form1.GetConfigDir() + "icGenbutu.xml";
        private string LayoutMarginXmlFn = tppcli.Form1.GetConfigDir() + "icMargin.xml";

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Button buttonQtyLargeSpinDown;
        public System.Windows.Forms.Button buttonQtyLargeSpinUp;
        public System.Windows.Forms.Button buttonQtySmallSpinDown;
        public System.Windows.Forms.Button buttonQtySmallSpinUp;
        public System.Windows.Forms.GroupBox groupBox5;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrderCondition;
        public System.Windows.Forms.Button buttonPriceSpinDown;
        public System.Windows.Forms.Button buttonPriceSpinUp;
        public System.Windows.Forms.RadioButton radioButtonSasine;
        public System.Windows.Forms.RadioButton radioButtonNariyuki;
        public System.Windows.Forms.GroupBox groupBoxSpecificTime;
        public System.Windows.Forms.CheckBox checkBoxSpecificTime;
        public DevExpress.XtraEditors.TimeEdit timeEdit;
        public System.Windows.Forms.GroupBox groupBoxGyakusasine;
        public System.Windows.Forms.CheckBox checkBoxGyakusasine;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGyakusasineCondition;
        public DevExpress.XtraEditors.SimpleButton ButtonSpecificBroker;
        public DevExpress.XtraEditors.SimpleButton simpleButtonSend;
        public DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        public DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        public DevExpress.XtraEditors.DropDownButton dropDownButtonDuplicate;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.LabelControl labelControlMarket;
        public DevExpress.XtraEditors.TextEdit textEditCode;
        public DevExpress.XtraEditors.TextEdit textEditBroker;
        public DevExpress.XtraEditors.TextEdit textEditName;
        public DevExpress.XtraEditors.TextEdit textEditUnit;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMarket;
        /// <summary>
        /// A single grid whose MainView is switched between gridViewGenbutu, gridViewMargin and
        /// gridViewFuture; all three read the same DataTable columns.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraGrid.Views.Grid.GridView gridViewGenbutu;
        public System.Windows.Forms.GroupBox groupBox1;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPriority;
        public DevExpress.XtraEditors.SimpleButton simpleButtonCloseAll;
        public DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAzukariKbn;
        private GridColumn gridColumnPrice;
        private GridColumn gridColumnQty;
        private GridColumn gridColumnSellQty;
        /// <summary>
        /// Editor for the close-quantity column; SetControlValue makes that column read-only for
        /// cash positions.
        /// </summary>
        private RepositoryItemTppSpinEdit repositoryItemTppSpinEditSellQty;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMargin;
        private GridColumn gridColumnMarginPrice;
        private GridColumn gridColumn2;
        private GridColumn gridColumnMarginSellQty;
        private GridColumn gridColumnMarket;
        private GridColumn gridColumnMarginKbn;
        private GridColumn gridColumnTradeDate;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFuture;
        private GridColumn gridColumnFutureTradeDate;
        private GridColumn gridColumnFuturePrice;
        private GridColumn gridColumn5;
        private GridColumn gridColumnFutureSellQty;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4times;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        public TppPriceSpinEdit tppSpinEditTriggerPrice;
        public DevExpress.XtraEditors.ButtonEdit textEditQty;
        public DevExpress.XtraEditors.ButtonEdit textEditPrice;
        public DevExpress.XtraEditors.TextEdit textEditTSCurrentTriggerPrice;
        public DevExpress.XtraEditors.TextEdit textEditTSAttainment;
        public DevExpress.XtraEditors.ButtonEdit buttonEditTSThreshold;
        public TppPriceSpinEdit tppPriceSpinEditTSInitTriggerPrice;
        public TppPriceSpinEdit tppPriceSpinEditTSTarget;
        public DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public tppcli.BoardControl.BoardBase boardBase1;
        public tppcli.BoardControl.BoardInfo boardInfo1;
        public DevExpress.XtraEditors.CheckButton checkButtonDispUnit;
        public DevExpress.XtraEditors.CheckButton checkButtonDispInfo;
        public DevExpress.XtraEditors.CheckButton checkButtonDispOrder;
        public DevExpress.XtraEditors.CheckButton checkButtonDispBoard;
        /// <summary>
        /// Along with the four display toggles and the extension toggle, loaded from settings in
        /// SetControlValue only when the form is exactly InputCloseOrder.
        /// </summary>
        public DevExpress.XtraEditors.CheckButton checkButtonCloseWhenSend;
        public DevExpress.XtraEditors.CheckButton checkButtonDisplayInputCloseOrderExtension;
        /// <summary>
        /// Visible only for futures positions. It then takes the place of the market label, and its
        /// index comes from the FutureSORMode setting.
        /// </summary>
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSOR;
        public System.Windows.Forms.Button buttonPriceLargeSpinDown;
        public System.Windows.Forms.Button buttonPriceLargeSpinUp;

        /// <summary>
        /// Parameterless constructor: it only hooks the spin-button setting and the price-editor
        /// getters. It creates no DataTable, subscribes to no board events and fills no
        /// MoveControls.
        /// </summary>
        public InputCloseOrder()
        {
            InitializeComponent();

            // Registers for later changes to ChangeSpinButton; the direct call after it applies
            // the current value now, since the handler ignores its argument.
            tppcli.Properties.Settings.Default.AddPropertyChangedEvent("ChangeSpinButton", PropertySpinButtonChanged);
            this.PropertySpinButtonChanged(null);

            var spinEdits = new System.Collections.Generic.List<TppPriceSpinEdit>();
            spinEdits.Add(this.tppSpinEditTriggerPrice);
            spinEdits.Add(this.tppPriceSpinEditTSTarget);
            spinEdits.Add(this.tppPriceSpinEditTSInitTriggerPrice);
            foreach (var editor in spinEdits)
            {
                // Each lambda reads Position at call time. With no position it yields an empty
                // code, ItemKind.None and FutureKind.なし instead of throwing.
                editor.Properties.CodeGetter = () => { return this.Position == null ? "" : this.Position.Code; };
                editor.Properties.ItemKindGetter = () => { return this.Position == null ? Weldaro.Definitions.ItemKind.None : this.Position.ItemKind; };
                editor.Properties.FutureKindGetter = () => { return this.Position == null ? Weldaro.Definitions.FutureKind.なし : this.Position.FutureKind; };
            }
        }
        /// <summary>
        /// Passes the negation of ChangeSpinButton to each of the three price editors, so they show
        /// built-in buttons only while the setting is off. The tppSpinEditTriggerPrice, TS target
        /// and TS initial trigger editors are handled the same way.
        /// </summary>
        private void PropertySpinButtonChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            tppSpinEditTriggerPrice.Properties.PutButtons       (!tppcli.Properties.Settings.Default.ChangeSpinButton);
            tppPriceSpinEditTSTarget.Properties.PutButtons      (!tppcli.Properties.Settings.Default.ChangeSpinButton);
            tppPriceSpinEditTSInitTriggerPrice.Properties.PutButtons(!tppcli.Properties.Settings.Default.ChangeSpinButton);
        }

        /// <summary>
        /// Main constructor. It builds the grid's data source before anything else so that
        /// SetDetail and the grid views have columns to bind.
        /// </summary>
        public InputCloseOrder(SavedOrderControl _savedOrderControl, Weldaro.Broker.Position position)
        {
            InitializeComponent();

            dataTable = new DataTable();
            // Columns are market, margin kind, trade date, unit price, quantity and close
            // quantity. SetDetail fills the first five as far as each position kind allows and
            // leaves 返済数 empty.
            dataTable.Columns.Add("市場", typeof(Weldaro.Definitions.Market));
            dataTable.Columns.Add("信用区分", typeof(Weldaro.Definitions.MarginKbn));
            dataTable.Columns.Add("建日", typeof(DateTime));
            dataTable.Columns.Add("単価", typeof(decimal));
            dataTable.Columns.Add("株数", typeof(int));
            dataTable.Columns.Add("返済数", typeof(int));

            gridControl1.DataSource = dataTable;
            this.savedOrderControl = _savedOrderControl;
            // A null position is kept as null. Otherwise the form keeps the result of Clone()
            // rather than the caller's reference.
            this.Position = position == null ? null : position.Clone();

            tppcli.Properties.Settings.Default.AddPropertyChangedEvent("ChangeSpinButton", PropertySpinButtonChanged);
            this.PropertySpinButtonChanged(null);

            var spinEdits = new System.Collections.Generic.List<TppPriceSpinEdit>();
            spinEdits.Add(this.tppSpinEditTriggerPrice);
            spinEdits.Add(this.tppPriceSpinEditTSTarget);
            spinEdits.Add(this.tppPriceSpinEditTSInitTriggerPrice);
            foreach (var editor in spinEdits)
            {
                editor.Properties.CodeGetter = () => { return this.Position == null ? "" : this.Position.Code; };
                editor.Properties.ItemKindGetter = () => { return this.Position == null ? Weldaro.Definitions.ItemKind.None : this.Position.ItemKind; };
                editor.Properties.FutureKindGetter = () => { return this.Position == null ? Weldaro.Definitions.FutureKind.なし : this.Position.FutureKind; };
            }

            // The board control reports new-order preparation and sending back to this form
            // through these handlers.
            this.boardBase1.BoardPrepareNewOrderEvent   += BoardPreparedNewOrderEvent;
            this.boardBase1.BoardSendNewOrderEvent      += BoardSendNewOrderEvent;

            // Saved before any board show/hide logic runs, so these are the designer positions the
            // layout can go back to.
            this.InitBoardInfoLocation = new System.Drawing.Point(this.boardInfo1.Location.X, this.boardInfo1.Location.Y);
            this.InitBoardBaseLocation = new System.Drawing.Point(this.boardBase1.Location.X, this.boardBase1.Location.Y);

            this.MoveControls = new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, System.Drawing.Point>();
            // Records each bottom-row button's designer location as its MoveControls entry, keyed
            // by the control itself.
            foreach (var x in new System.Windows.Forms.Control[]{
                this.ButtonSpecificBroker,
                this.checkButtonDisplayInputCloseOrderExtension,
                this.checkButtonCloseWhenSend,
                this.checkButtonDispBoard,
                this.checkButtonDispInfo,
                this.checkButtonDispUnit,
                this.checkButtonDispOrder,
                this.simpleButtonSend,
                this.simpleButtonSave,
                this.dropDownButtonDuplicate,
                this.simpleButtonCancel}
            )
            {
                this.MoveControls[x] = new System.Drawing.Point(x.Location.X, x.Location.Y);
            }

            // Captured after InitializeComponent, so these are the designer colours, taken before
            // SetControlValue applies any buy/sell colours.
            InitBackColor = this.BackColor;
            InitForeColor = this.ForeColor;

        }

        /// <summary>
        /// Rebuilds the grid rows from Position, which must already be set. Cash positions get one
        /// row of total price and quantity. Margin positions get one row per detail, each using the
        /// position-level MarginKbn. Futures positions get one row per detail with no market or
        /// margin kind. Other kinds leave the table empty.
        /// </summary>
        public void SetDetail()
        {
            this.dataTable.Clear();
            // The cash test uses TategyokuKbn, while the margin and futures tests use
            // Position.BaibaiKbn.
            if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.現物)
            {
                gridControl1.MainView = this.gridViewGenbutu;
                var row = dataTable.NewRow();
                row["単価"] = Position.Price;
                row["株数"] = Position.Qty;

                dataTable.Rows.Add(row);
            }
            else if (Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
            {
                gridControl1.MainView = this.gridViewMargin;

                foreach (var detail in Position.Details)
                {
                    var row = dataTable.NewRow();

                    row["市場"] = detail.Market;
                    row["信用区分"] = Position.MarginKbn;
                    row["建日"] = detail.TradeDay;
                    row["単価"] = detail.Price;
                    row["株数"] = detail.Qty;

                    dataTable.Rows.Add(row);
                }
            }
            else if (Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                foreach (var detail in Position.Details)
                {
                    var row = dataTable.NewRow();

                    row["建日"] = detail.TradeDay;
                    row["単価"] = detail.Price;
                    row["株数"] = detail.Qty;

                    dataTable.Rows.Add(row);
                }
            }

        }

        /// <summary>
        /// Resets the special-time and stop-order inputs, selects the first order condition and
        /// sets SaveGuid back to Guid.Empty.
        /// </summary>
        public void Clear()
        {
            this.checkBoxSpecificTime.Checked = false;
            this.checkBoxGyakusasine.Checked = false;
            this.tppSpinEditTriggerPrice.Text = "";
            // Both Text and EditValue are set so the shown text and the bound value agree on
            // midnight.
            this.timeEdit.Text = "0:00:00";
            this.timeEdit.EditValue = "0:00:00";
            this.comboBoxEditOrderCondition.SelectedIndex = 0;

            this.SaveGuid = Guid.Empty;
        }

        /// <summary>
        /// Fills the whole form from a position. The steps run in this order: kind-specific title,
        /// colours and view; grid rows; saved layout; sort lock; text fields; quantity and price;
        /// markets; order method; priority; focus; and, for the base class only, the display
        /// toggles. A null p throws at the Clone call.
        /// </summary>
        public virtual void SetControlValue(Weldaro.Broker.Position p)
        {
            this.Position = p.Clone();

            // Enabled again here because the cash branch below disables it, and the form can be
            // reused for another position.
            this.comboBoxEditPriority.Enabled = true;

            if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.現物)
            {
                this.Text = "現物売";
                this.comboBoxEditPriority.Enabled = false;

                // Cash sales close the whole holding row by the order quantity, so the
                // close-quantity cell is not editable.
                this.gridColumnSellQty.OptionsColumn.ReadOnly = true;
                this.gridColumnSellQty.OptionsColumn.AllowEdit = false;
                this.gridColumnSellQty.OptionsColumn.AllowFocus = false;

                this.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.現物;

                // Sell-side closes (cash, 信用買, 先物買) pick condition index 1 and the close-sell or
                // stock-sell colours. Buy-side closes (信用売, 先物売) pick index 0 and the close-buy
                // colours.
                this.comboBoxEditGyakusasineCondition.SelectedIndex = 1;

                this.BackColor = tppcli.Properties.Settings.Default.StockSellBackColor;
                this.ForeColor = tppcli.Properties.Settings.Default.StockSellForeColor;
            }
            else if (BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現渡)
            {
                this.Text = "現渡";
                this.BackColor = InitBackColor;
                this.ForeColor = InitForeColor;
            }
            else if (BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現引)
            {
                this.Text = "現引";
                this.BackColor = InitBackColor;
                this.ForeColor = InitForeColor;
            }
            else if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用買)
            {
                this.Text = "信用返済売";
                this.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.信用;

                this.comboBoxEditGyakusasineCondition.SelectedIndex = 1;

                this.BackColor = tppcli.Properties.Settings.Default.CloseSellBackColor;
                this.ForeColor = tppcli.Properties.Settings.Default.CloseSellForeColor;
            }
            else if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用売)
            {
                this.Text = "信用返済買";
                this.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.信用;

                this.comboBoxEditGyakusasineCondition.SelectedIndex = 0;

                this.BackColor = tppcli.Properties.Settings.Default.CloseBuyBackColor;
                this.ForeColor = tppcli.Properties.Settings.Default.CloseBuyForeColor;
            }
            else if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物買)
            {
                this.Text = "先物返済売";
                this.gridControl1.MainView = this.gridViewFuture;
                this.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.先物;

                this.comboBoxEditGyakusasineCondition.SelectedIndex = 1;

                this.BackColor = tppcli.Properties.Settings.Default.CloseSellBackColor;
                this.ForeColor = tppcli.Properties.Settings.Default.CloseSellForeColor;
            }
            else if (Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物売)
            {
                this.Text = "先物返済買";
                this.gridControl1.MainView = this.gridViewFuture;
                this.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.先物;

                this.comboBoxEditGyakusasineCondition.SelectedIndex = 0;

                this.BackColor = tppcli.Properties.Settings.Default.CloseBuyBackColor;
                this.ForeColor = tppcli.Properties.Settings.Default.CloseBuyForeColor;
            }

            // A trailing-stop subclass overrides the kind-specific title set above but keeps the
            // colours.
            if(this is InputTrailingStop)
            {
                this.Text = "トレイリングストップ入力";
            }

            // Runs after the MainView choice above, because the futures rows rely on
            // gridViewFuture already being shown.
            SetDetail();

            // Any error while restoring a layout file, such as a missing file on first use, is
            // swallowed and the view keeps its designer layout.
            try
            {
                if (this.gridControl1.MainView == this.gridViewFuture)
                {
                    this.gridViewFuture.RestoreLayoutFromXml(LayoutFutureXmlFn);
                }
                else if (this.gridControl1.MainView == this.gridViewGenbutu)
                {
                    this.gridViewGenbutu.RestoreLayoutFromXml(LayoutGenbutuXmlFn);
                }
                else if (this.gridControl1.MainView == this.gridViewMargin)
                {
                    this.gridViewMargin.RestoreLayoutFromXml(LayoutMarginXmlFn);
                }
            }
            catch { }

            // Sorting is turned off on every column of all three views after the layout restore,
            // so a saved layout cannot turn it back on and rows stay in the order SetDetail added
            // them.
            gridColumnFutureTradeDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnFuturePrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn5.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnFutureSellQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnSellQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            gridColumnMarket.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnMarginKbn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnTradeDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnMarginPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumn2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnMarginSellQty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            this.Broker = Position.BrokerType;
            this.textEditBroker.Text = Weldaro.baseBrokerManager.GetBrokerName(Position.BrokerType);

            this.textEditCode.Text = Position.Code;

            this.textEditName.Text = Position.Name;

            // Cleared first so that a deposit kind other than 特定 (index 0) or 一般 (index 1) shows
            // no selection.
            this.comboBoxEditAzukariKbn.SelectedIndex = -1;
            if (Position.AzukariKbn == Weldaro.Definitions.AzukariKbn.特定)
            {
                this.comboBoxEditAzukariKbn.SelectedIndex = 0;
            }
            else if (Position.AzukariKbn == Weldaro.Definitions.AzukariKbn.一般)
            {
                this.comboBoxEditAzukariKbn.SelectedIndex = 1;
            }

            // The deposit-kind box can be changed only for 現引; every other kind shows it
            // read-only.
            if (Position.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現引)
            {
                this.comboBoxEditAzukariKbn.Enabled = false;
            }
            else
            {
                this.comboBoxEditAzukariKbn.Enabled = true;
            }

            // Example: Qty 1000 with OrderedQty 300 fills "700", the part not already under an
            // order. With the setting off the box is left empty.
            if (tppcli.Properties.Settings.Default.AutoInputQtyWhenInputClose)
            {
                this.textEditQty.Text = (Position.Qty - Position.OrderedQty).ToString();
            }
            else
            {
                this.textEditQty.Text = "";
            }
            SetGridQty();

            this.textEditPrice.Text = Position.LastTrade.ToString();

            // Stock info may be missing for this broker and code. The unit box then keeps its
            // previous text, and the market defaults further down are skipped.
            var ex = Weldaro.StockInfoManager.GetInstance().Find(Position.BrokerType, Position.Code);
            if (ex != null)
            {
                this.textEditUnit.Text = ex.unit.ToString();
            }

            // This reflects the radio state from before this call; the default order method is
            // applied further down.
            if (this.radioButtonNariyuki.Checked)
            {
                if (Position.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    OnFutureNari();
                }
                else
                {
                    OnNari();
                }
            }
            else if (this.radioButtonSasine.Checked)
            {
                if (Position.ItemKind == Weldaro.Definitions.ItemKind.Future)
                {
                    OnFutureSasi();
                }
                else
                {
                    OnSasi();
                }
            }

            // The market list is rebuilt from the broker's stock input markets, and the first
            // entry is selected as the fallback.
            this.comboBoxEditMarket.Properties.Items.Clear();
            var bb = BrokerBehavors.GetInstance()[Position.BrokerType];
            foreach (var x in bb.StockInputMarkets)
            {
                comboBoxEditMarket.Properties.Items.Add(x);
            }
            comboBoxEditMarket.SelectedIndex = 0;

            if (Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                var bbh = tppcli.BrokerBehavors.GetInstance();
                comboBoxEditSOR.Enabled = bbh[Position.BrokerType].EnableJNETCross;

                // Mode 2 is allowed only when the license enables automatic SOR orders. Otherwise
                // the setting itself is set back to 0 before it is used as the combo index.
                if(!tppcli.LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder && tppcli.Properties.Settings.Default.FutureSORMode == 2)
                {
                    tppcli.Properties.Settings.Default.FutureSORMode = 0;
                }
                comboBoxEditSOR.SelectedIndex = tppcli.Properties.Settings.Default.FutureSORMode;
                this.comboBoxEditAzukariKbn.Visible = false;
                this.labelControlMarket.Visible = false;
                this.comboBoxEditMarket.Visible = false;
                comboBoxEditSOR.Visible = true;
                this.comboBoxEditSOR.Location = this.labelControlMarket.Location;
            }
            else
            {
                this.comboBoxEditAzukariKbn.Visible = true;
                this.labelControlMarket.Visible = true;
                this.comboBoxEditMarket.Visible = true;
                comboBoxEditSOR.Visible = false;
            }

            // The stock's priority market is used when the broker has no SOR orders, or has them
            // and AutoInputMarket is on. If that market's name is not in the list, IndexOf gives
            // -1 and nothing is selected.
            if (ex != null && Broker != Weldaro.baseBrokerManager.BrokerTypeArgument.なし)
            {
                if ((bb.EnableSOROrder == true && tppcli.Properties.Settings.Default.AutoInputMarket) || bb.EnableSOROrder == false)
                {
                    comboBoxEditMarket.SelectedIndex = comboBoxEditMarket.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetName(ex.PriorityMarket));
                }

                // For this broker type, a margin position on MS東証 is switched to the SOR entry,
                // overriding the priority-market choice above.
                if(this.Broker == Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート)
                {
                    if(Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用 && Position.Market == Weldaro.Definitions.Market.MS東証)
                    {
                        comboBoxEditMarket.SelectedIndex = comboBoxEditMarket.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetName(Weldaro.Definitions.Market.SOR));
                    }
                }
            }

            // Stock and futures each have their own default for choosing limit or market orders;
            // any value other than 指値 selects market order.
            var orderType = (Config.OrderMethod)tppcli.Properties.Settings.Default.StockSasinariDefaultClose;
            if(Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                orderType = (Config.OrderMethod)tppcli.Properties.Settings.Default.FutureSasinariDefaultClose;
            }

            if (orderType == Config.OrderMethod.指値)
            {
                this.radioButtonSasine.Checked = true;
            }
            else
            {
                this.radioButtonNariyuki.Checked = true;
            }

            this.comboBoxEditPriority.SelectedIndex = tppcli.Properties.Settings.Default.DefaultOrderPriorityForInputInCloseOrder;
            // Called directly because setting SelectedIndex to the value it already holds raises
            // no change event, yet dependent controls still need updating.
            this.comboBoxEditPriority_SelectedIndexChanged(null, null);

            // The price box gets focus only on the base form, when the setting is on and the price
            // box is enabled. Subclasses and every other case focus quantity.
            if (tppcli.Properties.Settings.Default.SetCursorPriceWhenOpenInputCloseWindow && this.textEditPrice.Enabled && this.GetType() == typeof(InputCloseOrder))
            {
                this.textEditPrice.Focus();
            }
            else
            {
                this.textEditQty.Focus();
            }

            // For stocks the quantity text is selected by a helper that is given the trading unit
            // parsed from the unit box; other item kinds just select all of it.
            if (Position.ItemKind == Weldaro.Definitions.ItemKind.Stock)
            {
                Utils.SelectStringQty(Weldaro.TppExtensions.ToInt(textEditUnit.Text), this.textEditQty, false);
            }
            else
            {
                this.textEditQty.SelectAll();
            }
            ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.MainView).FocusInvalidRow();

            // Only the base form loads its toggle buttons from the close-order settings;
            // subclasses keep their own states.
            if (this.GetType().Equals(typeof(InputCloseOrder)))
            {
                checkButtonCloseWhenSend.Checked = tppcli.Properties.Settings.Default.CloseWhenSend;
                checkButtonDispBoard.Checked = tppcli.Properties.Settings.Default.CloseOrderDispBoard;
                checkButtonDispInfo.Checked = tppcli.Properties.Settings.Default.CloseOrderDispInfo;
                checkButtonDispOrder.Checked = tppcli.Properties.Settings.Default.CloseOrderDispBoardOrder;
                checkButtonDispUnit.Checked = tppcli.Properties.Settings.Default.CloseOrderDispUnit;
                checkButtonDisplayInputCloseOrderExtension.Checked = tppcli.Properties.Settings.Default.DisplayInputCloseOrderExtension;
            }
        }

        /// <summary>
        /// A left click on blank grid space or an empty row clears the row focus, the same state
        /// SetControlValue leaves the grid in.
        /// </summary>
        private void gridControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                var hitInfo = ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.MainView).CalcHitInfo(e.Location);
                if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None || hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
                {
                    ((DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.MainView).FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// Returns at once in the designer and does nothing else at run time.
        /// </summary>
        private void InputCloseOrder_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
        }

        /// <summary>
        /// Runs only for subclasses. It plays the item-name sound for the position, marks the form
        /// as shown and applies the size from GetWindowSize. Position must be set by then, or the
        /// sound call throws.
        /// </summary>
        private void InputCloseOrder_Shown(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            if (GetType() != typeof(InputCloseOrder))
            {
                tppcli.PlaySound.PlayItemNameSound(Position.ItemKind, Position.FutureKind, Position.Code);
                Showned = true;
                this.Size = GetWindowSize();
            }
        }
    }
}
