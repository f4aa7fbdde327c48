using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    partial class TodaysContractControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TodaysContractControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.gridControlTodaysContract = new DevExpress.XtraGrid.GridControl();
            this.todaysContractBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewTodaysContract = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridBroker = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaibaiKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastTrade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpenses = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeliveryMoneyDay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemToolBar = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTodaysContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.todaysContractBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTodaysContract)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            //
            // gridControlTodaysContract
            //
            this.gridControlTodaysContract.DataSource = this.todaysContractBindingSource;
            this.gridControlTodaysContract.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTodaysContract.Location = new System.Drawing.Point(0, 28);
            this.gridControlTodaysContract.MainView = this.gridViewTodaysContract;
            this.gridControlTodaysContract.Name = "gridControlTodaysContract";
            this.gridControlTodaysContract.Size = new System.Drawing.Size(768, 439);
            this.gridControlTodaysContract.TabIndex = 0;
            this.gridControlTodaysContract.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTodaysContract});
            this.gridControlTodaysContract.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlTodaysContract_MouseDown);
            //
            // todaysContractBindingSource
            //
            this.todaysContractBindingSource.DataSource = typeof(Weldaro.Broker.TodaysContract);
            //
            // gridViewTodaysContract
            //
            this.gridViewTodaysContract.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridBroker,
            this.colName,
            this.colCode,
            this.colBaibaiKbn,
            this.colMarginKbn,
            this.colContractDate,
            this.colDeliveryDate,
            this.colQty,
            this.colPrice,
            this.colLastTrade,
            this.colExpenses,
            this.colTax,
            this.colDeliveryMoney,
            this.colDeliveryMoneyDay});
            this.gridViewTodaysContract.GridControl = this.gridControlTodaysContract;
            this.gridViewTodaysContract.Name = "gridViewTodaysContract";
            this.gridViewTodaysContract.OptionsFilter.AllowFilterEditor = false;
            this.gridViewTodaysContract.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewTodaysContract.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewTodaysContract.OptionsView.ShowGroupPanel = false;
            this.gridViewTodaysContract.OptionsView.ShowIndicator = false;
            this.gridViewTodaysContract.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewTodaysContract_RowCellStyle);
            this.gridViewTodaysContract.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewTodaysContract_PopupMenuShowing);
            this.gridViewTodaysContract.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewTodaysContract_CustomColumnDisplayText);
            this.gridViewTodaysContract.Click += new System.EventHandler(this.gridViewTodaysContract_Click);
            //
            // gridBroker
            //
            this.gridBroker.Caption = "証券会社";
            this.gridBroker.FieldName = "BrokerType";
            this.gridBroker.Name = "gridBroker";
            this.gridBroker.OptionsColumn.AllowFocus = false;
            this.gridBroker.Visible = true;
            this.gridBroker.VisibleIndex = 0;
            //
            // colName
            //
            this.colName.Caption = "銘柄名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            //
            // colCode
            //
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 2;
            //
            // colBaibaiKbn
            //
            this.colBaibaiKbn.Caption = "売買区分";
            this.colBaibaiKbn.FieldName = "BaibaiKbn";
            this.colBaibaiKbn.Name = "colBaibaiKbn";
            this.colBaibaiKbn.OptionsColumn.AllowFocus = false;
            this.colBaibaiKbn.Visible = true;
            this.colBaibaiKbn.VisibleIndex = 3;
            //
            // colMarginKbn
            //
            this.colMarginKbn.Caption = "信用区分";
            this.colMarginKbn.FieldName = "MarginKbn";
            this.colMarginKbn.Name = "colMarginKbn";
            this.colMarginKbn.OptionsColumn.AllowFocus = false;
            this.colMarginKbn.Visible = true;
            this.colMarginKbn.VisibleIndex = 4;
            //
            // colContractDate
            //
            this.colContractDate.Caption = "約定日";
            this.colContractDate.DisplayFormat.FormatString = "yy/MM/dd";
            this.colContractDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colContractDate.FieldName = "ContractDate";
            this.colContractDate.Name = "colContractDate";
            this.colContractDate.OptionsColumn.AllowFocus = false;
            this.colContractDate.Visible = true;
            this.colContractDate.VisibleIndex = 5;
            //
            // colDeliveryDate
            //
            this.colDeliveryDate.Caption = "受渡日";
            this.colDeliveryDate.DisplayFormat.FormatString = "yy/MM/dd";
            this.colDeliveryDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colDeliveryDate.FieldName = "DeliveryDate";
            this.colDeliveryDate.Name = "colDeliveryDate";
            this.colDeliveryDate.OptionsColumn.AllowFocus = false;
            this.colDeliveryDate.Visible = true;
            this.colDeliveryDate.VisibleIndex = 6;
            //
            // colQty
            //
            this.colQty.Caption = "数量";
            this.colQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 7;
            //
            // colPrice
            //
            this.colPrice.Caption = "平均価格";
            this.colPrice.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowFocus = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 8;
            //
            // colLastTrade
            //
            this.colLastTrade.Caption = "現在値";
            this.colLastTrade.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colLastTrade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colLastTrade.FieldName = "LastTrade";
            this.colLastTrade.Name = "colLastTrade";
            this.colLastTrade.OptionsColumn.AllowFocus = false;
            this.colLastTrade.Visible = true;
            this.colLastTrade.VisibleIndex = 9;
            //
            // colExpenses
            //
            this.colExpenses.Caption = "手数料/諸経費";
            this.colExpenses.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colExpenses.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colExpenses.FieldName = "Expenses";
            this.colExpenses.Name = "colExpenses";
            this.colExpenses.OptionsColumn.AllowFocus = false;
            this.colExpenses.Visible = true;
            this.colExpenses.VisibleIndex = 10;
            //
            // colTax
            //
            this.colTax.Caption = "課税額/譲渡益税";
            this.colTax.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTax.FieldName = "Tax";
            this.colTax.Name = "colTax";
            this.colTax.OptionsColumn.AllowFocus = false;
            this.colTax.Visible = true;
            this.colTax.VisibleIndex = 11;
            //
            // colDeliveryMoney
            //
            this.colDeliveryMoney.Caption = "受渡金額";
            this.colDeliveryMoney.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colDeliveryMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colDeliveryMoney.FieldName = "DeliveryMoney";
            this.colDeliveryMoney.Name = "colDeliveryMoney";
            this.colDeliveryMoney.OptionsColumn.AllowFocus = false;
            this.colDeliveryMoney.Visible = true;
            this.colDeliveryMoney.VisibleIndex = 12;
            //
            // colDeliveryMoneyDay
            //
            this.colDeliveryMoneyDay.Caption = "受渡金額(日計り分)";
            this.colDeliveryMoneyDay.FieldName = "DeliveryMoneyDay";
            this.colDeliveryMoneyDay.Name = "colDeliveryMoneyDay";
            this.colDeliveryMoneyDay.OptionsColumn.AllowFocus = false;
            this.colDeliveryMoneyDay.Visible = true;
            this.colDeliveryMoneyDay.VisibleIndex = 13;
            //
            // popupMenu1
            //
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolBar)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            //
            // barButtonItemUpdate
            //
            this.barButtonItemUpdate.Caption = "更新";
            this.barButtonItemUpdate.Id = 0;
            this.barButtonItemUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.Image")));
            this.barButtonItemUpdate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.LargeImage")));
            this.barButtonItemUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.barButtonItemUpdate.Name = "barButtonItemUpdate";
            this.barButtonItemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdate_ItemClick);
            //
            // barCheckItemAutoColumnWidth
            //
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 5;
            this.barCheckItemAutoColumnWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.Image")));
            this.barCheckItemAutoColumnWidth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.LargeImage")));
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            toolTipItem1.Text = "各列の自動列幅オン／オフ\r\n\r\nオンにすると列幅調整時にパネルの横幅に合わせて他の列幅が自動調整されます。\r\nオフにすると、各列幅は個別に設定出来ます。各列幅の合計がパネルの横幅を超えた分は横スクロールバーが表示されます。";
            superToolTip1.Items.Add(toolTipItem1);
            this.barCheckItemAutoColumnWidth.SuperTip = superToolTip1;
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            //
            // barButtonItemCopy
            //
            this.barButtonItemCopy.Caption = "コピー";
            this.barButtonItemCopy.Id = 1;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            //
            // barCheckItemToolBar
            //
            this.barCheckItemToolBar.Caption = "ツールバー";
            this.barCheckItemToolBar.Id = 4;
            this.barCheckItemToolBar.Name = "barCheckItemToolBar";
            this.barCheckItemToolBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolBar_CheckedChanged);
            //
            // barManager1
            //
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemUpdate,
            this.barButtonItemCopy,
            this.barButtonItemToolBar,
            this.barCheckItemToolBar,
            this.barCheckItemAutoColumnWidth});
            this.barManager1.MaxItemId = 6;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            //
            // bar1
            //
            this.bar1.BarName = "カスタム 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth)});
            this.bar1.Text = "カスタム 2";
            //
            // barButtonItemToolBar
            //
            this.barButtonItemToolBar.Caption = "ツールバー";
            this.barButtonItemToolBar.Id = 3;
            this.barButtonItemToolBar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolBar.ImageOptions.Image")));
            this.barButtonItemToolBar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolBar.ImageOptions.LargeImage")));
            this.barButtonItemToolBar.Name = "barButtonItemToolBar";
            this.barButtonItemToolBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToolBar_ItemClick);
            //
            // barDockControlTop
            //
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(768, 28);
            //
            // barDockControlBottom
            //
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 467);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(768, 0);
            //
            // barDockControlLeft
            //
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 439);
            //
            // barDockControlRight
            //
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(768, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 439);
            //
            // TodaysContractControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlTodaysContract);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "TodaysContractControl";
            this.Size = new System.Drawing.Size(768, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTodaysContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.todaysContractBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTodaysContract)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlTodaysContract;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTodaysContract;
        private System.Windows.Forms.BindingSource todaysContractBindingSource;

        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBaibaiKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colMarginKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colContractDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLastTrade;
        private DevExpress.XtraGrid.Columns.GridColumn colExpenses;
        private DevExpress.XtraGrid.Columns.GridColumn colTax;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryMoney;
        private DevExpress.XtraGrid.Columns.GridColumn colDeliveryMoneyDay;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private GridColumn gridBroker;
        private Bar bar1;
        private BarCheckItem barCheckItemToolBar;
        private BarButtonItem barButtonItemToolBar;
        private BarCheckItem barCheckItemAutoColumnWidth;
    }
}
