using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    partial class OrderControl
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
            if (disposing)
            {
                _OrderControls.Remove(this);
            }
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
            this.gridControlOrder = new DevExpress.XtraGrid.GridControl();
            this.orderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.advBandedGridViewOrder = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBroker = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaibaiKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCondition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalContractQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractAvePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpire = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCorrect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemMultiLine = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemShowBands = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemToolBar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            //
            // gridControlOrder
            //
            this.gridControlOrder.DataSource = this.orderBindingSource;
            this.gridControlOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlOrder.Location = new System.Drawing.Point(0, 28);
            this.gridControlOrder.MainView = this.gridViewOrder;
            this.gridControlOrder.Name = "gridControlOrder";
            this.gridControlOrder.Size = new System.Drawing.Size(768, 439);
            this.gridControlOrder.TabIndex = 0;
            this.gridControlOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewOrder,
            this.advBandedGridViewOrder});
            //
            // orderBindingSource
            //
            this.orderBindingSource.DataSource = typeof(Weldaro.Broker.Order);
            //
            // gridViewOrder
            //
            this.gridViewOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridBroker,
            this.colOrderNumber,
            this.colOrderStatus,
            this.colName,
            this.colCode,
            this.colBaibaiKbn,
            this.colMarginKbn,
            this.colOrderCondition,
            this.colQty,
            this.colPrice,
            this.colTotalContractQty,
            this.colContractAvePrice,
            this.colOrderDate,
            this.colExpire});
            this.gridViewOrder.GridControl = this.gridControlOrder;
            this.gridViewOrder.Name = "gridViewOrder";
            this.gridViewOrder.OptionsFilter.AllowFilterEditor = false;
            this.gridViewOrder.OptionsSelection.MultiSelect = true;
            this.gridViewOrder.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewOrder.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewOrder.OptionsView.ShowGroupPanel = false;
            this.gridViewOrder.OptionsView.ShowIndicator = false;
            this.gridViewOrder.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewOrder_RowCellStyle);
            this.gridViewOrder.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewOrder_PopupMenuShowing);
            this.gridViewOrder.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewOrder_CustomColumnDisplayText);
            this.gridViewOrder.Click += new System.EventHandler(this.gridViewOrder_Click);
            this.gridViewOrder.DoubleClick += new System.EventHandler(this.gridViewOrder_DoubleClick);
            //
            // advBandedGridViewOrder
            //
            this.advBandedGridViewOrder.GridControl = this.gridControlOrder;
            this.advBandedGridViewOrder.Name = "advBandedGridViewOrder";
            this.advBandedGridViewOrder.OptionsFilter.AllowFilterEditor = false;
            this.advBandedGridViewOrder.OptionsSelection.MultiSelect = true;
            this.advBandedGridViewOrder.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridViewOrder.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridViewOrder.OptionsView.ShowGroupPanel = false;
            this.advBandedGridViewOrder.OptionsView.ShowIndicator = false;
            this.advBandedGridViewOrder.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewOrder_RowCellStyle);
            this.advBandedGridViewOrder.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewOrder_PopupMenuShowing);
            this.advBandedGridViewOrder.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewOrder_CustomColumnDisplayText);
            this.advBandedGridViewOrder.Click += new System.EventHandler(this.gridViewOrder_Click);
            this.advBandedGridViewOrder.DoubleClick += new System.EventHandler(this.gridViewOrder_DoubleClick);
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
            // colOrderNumber
            //
            this.colOrderNumber.Caption = "注文番号";
            this.colOrderNumber.FieldName = "OrderNumber";
            this.colOrderNumber.Name = "colOrderNumber";
            this.colOrderNumber.OptionsColumn.AllowFocus = false;
            this.colOrderNumber.Visible = true;
            this.colOrderNumber.VisibleIndex = 1;
            //
            // colOrderStatus
            //
            this.colOrderStatus.Caption = "状況";
            this.colOrderStatus.FieldName = "OrderStatus";
            this.colOrderStatus.Name = "colOrderStatus";
            this.colOrderStatus.OptionsColumn.AllowFocus = false;
            this.colOrderStatus.Visible = true;
            this.colOrderStatus.VisibleIndex = 2;
            //
            // colName
            //
            this.colName.Caption = "銘柄名";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 3;
            //
            // colCode
            //
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 4;
            //
            // colBaibaiKbn
            //
            this.colBaibaiKbn.Caption = "売買区分";
            this.colBaibaiKbn.FieldName = "DispBaibaiKbn";
            this.colBaibaiKbn.Name = "colBaibaiKbn";
            this.colBaibaiKbn.OptionsColumn.AllowFocus = false;
            this.colBaibaiKbn.Visible = true;
            this.colBaibaiKbn.VisibleIndex = 5;
            //
            // colMarginKbn
            //
            this.colMarginKbn.Caption = "信用区分";
            this.colMarginKbn.FieldName = "MarginKbn";
            this.colMarginKbn.Name = "colMarginKbn";
            this.colMarginKbn.OptionsColumn.AllowFocus = false;
            this.colMarginKbn.Visible = true;
            this.colMarginKbn.VisibleIndex = 6;
            //
            // colOrderCondition
            //
            this.colOrderCondition.Caption = "執行条件";
            this.colOrderCondition.FieldName = "OrderCondition";
            this.colOrderCondition.Name = "colOrderCondition";
            this.colOrderCondition.OptionsColumn.AllowFocus = false;
            this.colOrderCondition.Visible = true;
            this.colOrderCondition.VisibleIndex = 7;
            //
            // colQty
            //
            this.colQty.Caption = "注文数量";
            this.colQty.DisplayFormat.FormatString = "{0:#,0}";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 8;
            //
            // colPrice
            //
            this.colPrice.Caption = "注文単価";
            this.colPrice.DisplayFormat.FormatString = "{0:#,0.##}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowFocus = false;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 9;
            //
            // colTotalContractQty
            //
            this.colTotalContractQty.Caption = "約定数量";
            this.colTotalContractQty.DisplayFormat.FormatString = "{0:#,0}";
            this.colTotalContractQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colTotalContractQty.FieldName = "TotalContractQty";
            this.colTotalContractQty.Name = "colTotalContractQty";
            this.colTotalContractQty.OptionsColumn.AllowFocus = false;
            this.colTotalContractQty.Visible = true;
            this.colTotalContractQty.VisibleIndex = 10;
            //
            // colContractAvePrice
            //
            this.colContractAvePrice.Caption = "約定単価";
            this.colContractAvePrice.DisplayFormat.FormatString = "{0:#,0.##}";
            this.colContractAvePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colContractAvePrice.FieldName = "ContractAvePrice";
            this.colContractAvePrice.Name = "colContractAvePrice";
            this.colContractAvePrice.OptionsColumn.AllowFocus = false;
            this.colContractAvePrice.Visible = true;
            this.colContractAvePrice.VisibleIndex = 11;
            //
            // colOrderDate
            //
            this.colOrderDate.Caption = "注文日時";
            this.colOrderDate.DisplayFormat.FormatString = "MM/dd HH:mm:ss";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowFocus = false;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 12;
            //
            // colExpire
            //
            this.colExpire.Caption = "期限";
            this.colExpire.DisplayFormat.FormatString = "yy/MM/dd";
            this.colExpire.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExpire.FieldName = "Expire";
            this.colExpire.Name = "colExpire";
            this.colExpire.OptionsColumn.AllowFocus = false;
            this.colExpire.Visible = true;
            this.colExpire.VisibleIndex = 13;
            //
            // popupMenu1
            //
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCorrect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemMultiLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemShowBands),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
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
            // barButtonItemCorrect
            //
            this.barButtonItemCorrect.Caption = "訂正";
            this.barButtonItemCorrect.Id = 1;
            this.barButtonItemCorrect.Name = "barButtonItemCorrect";
            this.barButtonItemCorrect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCorrect_ItemClick);
            //
            // barButtonItemCancel
            //
            this.barButtonItemCancel.Caption = "取消";
            this.barButtonItemCancel.Id = 2;
            this.barButtonItemCancel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Delete));
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            //
            // barCheckItemAutoColumnWidth
            //
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 3;
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            //
            // barCheckItemMultiLine
            //
            this.barCheckItemMultiLine.Caption = "複数行表示";
            this.barCheckItemMultiLine.Id = 4;
            this.barCheckItemMultiLine.Name = "barCheckItemMultiLine";
            this.barCheckItemMultiLine.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemMultiLine_CheckedChanged);
            //
            // barCheckItemShowBands
            //
            this.barCheckItemShowBands.Caption = "バンド表示";
            this.barCheckItemShowBands.Id = 5;
            this.barCheckItemShowBands.Name = "barCheckItemShowBands";
            this.barCheckItemShowBands.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemShowBands_CheckedChanged);
            //
            // barButtonItemCopy
            //
            this.barButtonItemCopy.Caption = "コピー";
            this.barButtonItemCopy.Id = 6;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            //
            // barCheckItemToolBar
            //
            this.barCheckItemToolBar.Caption = "ツールバー";
            this.barCheckItemToolBar.Id = 7;
            this.barCheckItemToolBar.Name = "barCheckItemToolBar";
            this.barCheckItemToolBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolBar_CheckedChanged);
            //
            // barButtonItemToolBar
            //
            this.barButtonItemToolBar.Caption = "ツールバー";
            this.barButtonItemToolBar.Id = 8;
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
            this.barButtonItemCorrect,
            this.barButtonItemCancel,
            this.barCheckItemAutoColumnWidth,
            this.barCheckItemMultiLine,
            this.barCheckItemShowBands,
            this.barButtonItemCopy,
            this.barCheckItemToolBar,
            this.barButtonItemToolBar});
            this.barManager1.MaxItemId = 9;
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
            // OrderControl
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlOrder);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OrderControl";
            this.Size = new System.Drawing.Size(768, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridViewOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlOrder;
        private System.Windows.Forms.BindingSource orderBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewOrder;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridViewOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gridBroker;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBaibaiKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colMarginKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCondition;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalContractQty;
        private DevExpress.XtraGrid.Columns.GridColumn colContractAvePrice;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colExpire;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCorrect;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAutoColumnWidth;
        private DevExpress.XtraBars.BarCheckItem barCheckItemMultiLine;
        private DevExpress.XtraBars.BarCheckItem barCheckItemShowBands;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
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
