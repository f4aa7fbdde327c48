using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    partial class IPOControl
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
            this.gridControlIPO = new DevExpress.XtraGrid.GridControl();
            this.iPOBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewIPO = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridBroker = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarket = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBookTerm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInputQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMaxQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLotteryResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPurchaseResult = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colListDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpire = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemarks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemApply = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCorrect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemToolBar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPOBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIPO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            //
            // gridControlIPO
            //
            this.gridControlIPO.DataSource = this.iPOBindingSource;
            this.gridControlIPO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlIPO.Location = new System.Drawing.Point(0, 28);
            this.gridControlIPO.MainView = this.gridViewIPO;
            this.gridControlIPO.Name = "gridControlIPO";
            this.gridControlIPO.Size = new System.Drawing.Size(768, 439);
            this.gridControlIPO.TabIndex = 0;
            this.gridControlIPO.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIPO});
            //
            // iPOBindingSource
            //
            this.iPOBindingSource.DataSource = typeof(Weldaro.Broker.IPO);
            //
            // gridViewIPO
            //
            this.gridViewIPO.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridBroker,
            this.colCode,
            this.colName,
            this.colMarket,
            this.colPrice,
            this.colBookTerm,
            this.colApplicationDetails,
            this.colInputQty,
            this.colMaxQty,
            this.colLotteryResult,
            this.colPurchaseResult,
            this.colListDate,
            this.colExpire,
            this.colRemarks});
            this.gridViewIPO.GridControl = this.gridControlIPO;
            this.gridViewIPO.Name = "gridViewIPO";
            this.gridViewIPO.OptionsFilter.AllowFilterEditor = false;
            this.gridViewIPO.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewIPO.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewIPO.OptionsView.ShowGroupPanel = false;
            this.gridViewIPO.OptionsView.ShowIndicator = false;
            this.gridViewIPO.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewIPO_RowCellStyle);
            this.gridViewIPO.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewIPO_PopupMenuShowing);
            this.gridViewIPO.Click += new System.EventHandler(this.gridViewIPO_Click);
            //
            // gridBroker
            //
            this.gridBroker.Caption = "証券会社";
            this.gridBroker.FieldName = "BrokerType";
            this.gridBroker.Name = "gridBroker";
            this.gridBroker.OptionsColumn.AllowEdit = false;
            this.gridBroker.Visible = true;
            this.gridBroker.VisibleIndex = 0;
            //
            // colCode
            //
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 1;
            //
            // colName
            //
            this.colName.Caption = "銘柄名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            //
            // colMarket
            //
            this.colMarket.Caption = "市場";
            this.colMarket.FieldName = "Market";
            this.colMarket.Name = "colMarket";
            this.colMarket.OptionsColumn.AllowEdit = false;
            this.colMarket.Visible = true;
            this.colMarket.VisibleIndex = 3;
            //
            // colPrice
            //
            this.colPrice.Caption = "価格";
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowEdit = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 4;
            //
            // colBookTerm
            //
            this.colBookTerm.Caption = "ブックビル期間";
            this.colBookTerm.FieldName = "BookTerm";
            this.colBookTerm.Name = "colBookTerm";
            this.colBookTerm.OptionsColumn.AllowEdit = false;
            this.colBookTerm.Visible = true;
            this.colBookTerm.VisibleIndex = 5;
            //
            // colApplicationDetails
            //
            this.colApplicationDetails.Caption = "申込内容";
            this.colApplicationDetails.FieldName = "ApplicationDetails";
            this.colApplicationDetails.Name = "colApplicationDetails";
            this.colApplicationDetails.OptionsColumn.AllowEdit = false;
            this.colApplicationDetails.Visible = true;
            this.colApplicationDetails.VisibleIndex = 6;
            //
            // colInputQty
            //
            this.colInputQty.Caption = "申込数量";
            this.colInputQty.FieldName = "InputQty";
            this.colInputQty.Name = "colInputQty";
            this.colInputQty.Visible = true;
            this.colInputQty.VisibleIndex = 7;
            //
            // colMaxQty
            //
            this.colMaxQty.Caption = "申込上限";
            this.colMaxQty.FieldName = "MaxQty";
            this.colMaxQty.Name = "colMaxQty";
            this.colMaxQty.OptionsColumn.AllowEdit = false;
            this.colMaxQty.Visible = true;
            this.colMaxQty.VisibleIndex = 8;
            //
            // colLotteryResult
            //
            this.colLotteryResult.Caption = "抽選結果";
            this.colLotteryResult.FieldName = "LotteryResult";
            this.colLotteryResult.Name = "colLotteryResult";
            this.colLotteryResult.OptionsColumn.AllowEdit = false;
            this.colLotteryResult.Visible = true;
            this.colLotteryResult.VisibleIndex = 9;
            //
            // colPurchaseResult
            //
            this.colPurchaseResult.Caption = "購入結果";
            this.colPurchaseResult.FieldName = "PurchaseResult";
            this.colPurchaseResult.Name = "colPurchaseResult";
            this.colPurchaseResult.OptionsColumn.AllowEdit = false;
            this.colPurchaseResult.Visible = true;
            this.colPurchaseResult.VisibleIndex = 10;
            //
            // colListDate
            //
            this.colListDate.Caption = "上場日";
            this.colListDate.FieldName = "ListDate";
            this.colListDate.Name = "colListDate";
            this.colListDate.OptionsColumn.AllowEdit = false;
            this.colListDate.Visible = true;
            this.colListDate.VisibleIndex = 11;
            //
            // colExpire
            //
            this.colExpire.Caption = "期日";
            this.colExpire.FieldName = "Expire";
            this.colExpire.Name = "colExpire";
            this.colExpire.OptionsColumn.AllowEdit = false;
            this.colExpire.Visible = true;
            this.colExpire.VisibleIndex = 12;
            //
            // colRemarks
            //
            this.colRemarks.Caption = "備考";
            this.colRemarks.FieldName = "Remarks";
            this.colRemarks.Name = "colRemarks";
            this.colRemarks.OptionsColumn.AllowEdit = false;
            this.colRemarks.Visible = true;
            this.colRemarks.VisibleIndex = 13;
            //
            // popupMenu1
            //
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApply, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCorrect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolBar)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            //
            // barButtonItemUpdate
            //
            this.barButtonItemUpdate.Caption = "更新";
            this.barButtonItemUpdate.Id = 0;
            this.barButtonItemUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.barButtonItemUpdate.Name = "barButtonItemUpdate";
            this.barButtonItemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdate_ItemClick);
            //
            // barButtonItemApply
            //
            this.barButtonItemApply.Caption = "申込";
            this.barButtonItemApply.Id = 1;
            this.barButtonItemApply.Name = "barButtonItemApply";
            this.barButtonItemApply.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemApply_ItemClick);
            //
            // barButtonItemCorrect
            //
            this.barButtonItemCorrect.Caption = "訂正";
            this.barButtonItemCorrect.Id = 2;
            this.barButtonItemCorrect.Name = "barButtonItemCorrect";
            this.barButtonItemCorrect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCorrect_ItemClick);
            //
            // barButtonItemCancel
            //
            this.barButtonItemCancel.Caption = "取消";
            this.barButtonItemCancel.Id = 3;
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            //
            // barCheckItemAutoColumnWidth
            //
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 4;
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            //
            // barCheckItemToolBar
            //
            this.barCheckItemToolBar.Caption = "ツールバー";
            this.barCheckItemToolBar.Id = 5;
            this.barCheckItemToolBar.Name = "barCheckItemToolBar";
            this.barCheckItemToolBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolBar_CheckedChanged);
            //
            // barButtonItemToolBar
            //
            this.barButtonItemToolBar.Caption = "ツールバー";
            this.barButtonItemToolBar.Id = 6;
            this.barButtonItemToolBar.Name = "barButtonItemToolBar";
            this.barButtonItemToolBar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToolBar_ItemClick);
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
            this.barButtonItemApply,
            this.barButtonItemCorrect,
            this.barButtonItemCancel,
            this.barCheckItemAutoColumnWidth,
            this.barCheckItemToolBar,
            this.barButtonItemToolBar});
            this.barManager1.MaxItemId = 7;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApply),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCorrect),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth)});
            this.bar1.Text = "カスタム 2";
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
            // IPOControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlIPO);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IPOControl";
            this.Size = new System.Drawing.Size(768, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlIPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPOBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIPO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlIPO;
        private System.Windows.Forms.BindingSource iPOBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewIPO;
        private DevExpress.XtraGrid.Columns.GridColumn gridBroker;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colMarket;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colBookTerm;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colInputQty;
        private DevExpress.XtraGrid.Columns.GridColumn colMaxQty;
        private DevExpress.XtraGrid.Columns.GridColumn colLotteryResult;
        private DevExpress.XtraGrid.Columns.GridColumn colPurchaseResult;
        private DevExpress.XtraGrid.Columns.GridColumn colListDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExpire;
        private DevExpress.XtraGrid.Columns.GridColumn colRemarks;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonItemApply;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCorrect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAutoColumnWidth;
        private DevExpress.XtraBars.BarCheckItem barCheckItemToolBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToolBar;
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
    }
}
