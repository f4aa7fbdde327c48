using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    partial class SavedOrderControl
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tppcli.SavedOrderControl));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.gridControlSavedOrder = new DevExpress.XtraGrid.GridControl();
            this.savedOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewSavedOrder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditSend = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrokerType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBaibaiKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderCondition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppPriceSpinEdit1 = new tppcli.RepositoryItemTppPriceSpinEdit();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppQtySpinEdit1 = new tppcli.RepositoryItemTppQtySpinEdit();
            this.colSpecificTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.gridColumnEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemSendOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemToolBar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDown = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemToolBar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.timerSpecification = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSavedOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.savedOrderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSavedOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppPriceSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppQtySpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlSavedOrder
            // 
            this.gridControlSavedOrder.DataSource = this.savedOrderBindingSource;
            this.gridControlSavedOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlSavedOrder.Location = new System.Drawing.Point(0, 28);
            this.gridControlSavedOrder.MainView = this.gridViewSavedOrder;
            this.gridControlSavedOrder.Name = "gridControlSavedOrder";
            this.gridControlSavedOrder.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTppQtySpinEdit1,
            this.repositoryItemButtonEditSend,
            this.repositoryItemTppPriceSpinEdit1,
            this.repositoryItemTimeEdit1,
            this.repositoryItemCheckEditEnabled});
            this.gridControlSavedOrder.Size = new System.Drawing.Size(770, 358);
            this.gridControlSavedOrder.TabIndex = 0;
            this.gridControlSavedOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSavedOrder});
            this.gridControlSavedOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlSavedOrder_MouseDown);
            // 
            // savedOrderBindingSource
            // 
            this.savedOrderBindingSource.DataSource = typeof(Weldaro.Broker.SavedOrder);
            // 
            // gridViewSavedOrder
            // 
            this.gridViewSavedOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSend,
            this.colStatus,
            this.colName,
            this.colCode,
            this.colBrokerType,
            this.colOperation,
            this.colBaibaiKbn,
            this.colMarginKbn,
            this.colOrderCondition,
            this.colPrice,
            this.colQty,
            this.colSpecificTime,
            this.gridColumnEnabled});
            this.gridViewSavedOrder.GridControl = this.gridControlSavedOrder;
            this.gridViewSavedOrder.Name = "gridViewSavedOrder";
            this.gridViewSavedOrder.OptionsFilter.AllowFilterEditor = false;
            this.gridViewSavedOrder.OptionsSelection.MultiSelect = true;
            this.gridViewSavedOrder.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSavedOrder.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSavedOrder.OptionsView.ShowGroupPanel = false;
            this.gridViewSavedOrder.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewSavedOrder_RowCellStyle);
            this.gridViewSavedOrder.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewSavedOrder_CustomRowCellEdit);
            this.gridViewSavedOrder.PopupMenuShowing += gridViewSavedOrder_PopupMenuShowing;
            this.gridViewSavedOrder.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewSavedOrder_SelectionChanged);
            this.gridViewSavedOrder.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewSavedOrder_ShowingEditor);
            this.gridViewSavedOrder.EndSorting += new System.EventHandler(this.gridViewSavedOrder_EndSorting);
            this.gridViewSavedOrder.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewSavedOrder_CustomColumnDisplayText);
            this.gridViewSavedOrder.Click += new System.EventHandler(this.gridViewSavedOrder_Click);
            this.gridViewSavedOrder.DoubleClick += new System.EventHandler(this.gridViewSavedOrder_DoubleClick);
            // 
            // gridColumnSend
            // 
            this.gridColumnSend.Caption = "送信";
            this.gridColumnSend.ColumnEdit = this.repositoryItemButtonEditSend;
            this.gridColumnSend.CustomizationCaption = "送信";
            this.gridColumnSend.Name = "gridColumnSend";
            this.gridColumnSend.Visible = true;
            this.gridColumnSend.VisibleIndex = 0;
            this.gridColumnSend.Width = 43;
            // 
            // repositoryItemButtonEditSend
            // 
            this.repositoryItemButtonEditSend.AutoHeight = false;
            this.repositoryItemButtonEditSend.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "送信", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditSend.Name = "repositoryItemButtonEditSend";
            this.repositoryItemButtonEditSend.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEditSend.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditSend_ButtonClick);
            // 
            // colStatus
            // 
            this.colStatus.Caption = "状態";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowFocus = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 49;
            // 
            // colName
            // 
            this.colName.Caption = "名称";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 99;
            // 
            // colCode
            // 
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 3;
            this.colCode.Width = 45;
            // 
            // colBrokerType
            // 
            this.colBrokerType.Caption = "証券会社";
            this.colBrokerType.FieldName = "BrokerType";
            this.colBrokerType.Name = "colBrokerType";
            this.colBrokerType.OptionsColumn.AllowFocus = false;
            this.colBrokerType.Visible = true;
            this.colBrokerType.VisibleIndex = 4;
            this.colBrokerType.Width = 34;
            // 
            // colOperation
            // 
            this.colOperation.Caption = "操作";
            this.colOperation.FieldName = "Operation";
            this.colOperation.Name = "colOperation";
            this.colOperation.OptionsColumn.AllowFocus = false;
            this.colOperation.Visible = true;
            this.colOperation.VisibleIndex = 5;
            this.colOperation.Width = 52;
            // 
            // colBaibaiKbn
            // 
            this.colBaibaiKbn.Caption = "売買区分";
            this.colBaibaiKbn.FieldName = "BaibaiKbn";
            this.colBaibaiKbn.Name = "colBaibaiKbn";
            this.colBaibaiKbn.OptionsColumn.AllowFocus = false;
            this.colBaibaiKbn.Visible = true;
            this.colBaibaiKbn.VisibleIndex = 6;
            this.colBaibaiKbn.Width = 58;
            // 
            // colMarginKbn
            // 
            this.colMarginKbn.Caption = "信用区分";
            this.colMarginKbn.FieldName = "MarginKbn";
            this.colMarginKbn.Name = "colMarginKbn";
            this.colMarginKbn.OptionsColumn.AllowFocus = false;
            this.colMarginKbn.Visible = true;
            this.colMarginKbn.VisibleIndex = 7;
            this.colMarginKbn.Width = 52;
            // 
            // colOrderCondition
            // 
            this.colOrderCondition.Caption = "執行区分";
            this.colOrderCondition.FieldName = "OrderCondition";
            this.colOrderCondition.Name = "colOrderCondition";
            this.colOrderCondition.OptionsColumn.AllowFocus = false;
            this.colOrderCondition.Visible = true;
            this.colOrderCondition.VisibleIndex = 8;
            this.colOrderCondition.Width = 45;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "価格";
            this.colPrice.ColumnEdit = this.repositoryItemTppPriceSpinEdit1;
            this.colPrice.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 9;
            this.colPrice.Width = 66;
            // 
            // repositoryItemTppPriceSpinEdit1
            // 
            this.repositoryItemTppPriceSpinEdit1.AutoHeight = false;
            this.repositoryItemTppPriceSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppPriceSpinEdit1.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTppPriceSpinEdit1.MaskSettings.Set("mask", "###,###,###.#");
            this.repositoryItemTppPriceSpinEdit1.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.InvalidValue);
            this.repositoryItemTppPriceSpinEdit1.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppPriceSpinEdit1.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.repositoryItemTppPriceSpinEdit1.Name = "repositoryItemTppPriceSpinEdit1";
            this.repositoryItemTppPriceSpinEdit1.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppPriceSpinEdit1.MinusSmallButtonEventHandler += new tppcli.RepositoryItemTppPriceSpinEdit.ButtonEvent(this.repositoryItemTppPriceSpinEdit1_MinusSmallButtonEventHandler);
            this.repositoryItemTppPriceSpinEdit1.PlusSmallButtonEventHandler += new tppcli.RepositoryItemTppPriceSpinEdit.ButtonEvent(this.repositoryItemTppPriceSpinEdit1_PlusSmallButtonEventHandler);
            this.repositoryItemTppPriceSpinEdit1.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTppPriceSpinEdit1_Spin);
            this.repositoryItemTppPriceSpinEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTppPriceSpinEdit1_Validating);
            // 
            // colQty
            // 
            this.colQty.Caption = "数量";
            this.colQty.ColumnEdit = this.repositoryItemTppQtySpinEdit1;
            this.colQty.DisplayFormat.FormatString = "{0:#,#}";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 10;
            this.colQty.Width = 66;
            // 
            // repositoryItemTppQtySpinEdit1
            // 
            this.repositoryItemTppQtySpinEdit1.AutoHeight = false;
            this.repositoryItemTppQtySpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "<", 16, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ">", 16, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "<<", 16, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ">>", 16, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "全", 16, true, false, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppQtySpinEdit1.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTppQtySpinEdit1.MaskSettings.Set("mask", "###,###,###,###");
            this.repositoryItemTppQtySpinEdit1.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.InvalidValue);
            this.repositoryItemTppQtySpinEdit1.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppQtySpinEdit1.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.repositoryItemTppQtySpinEdit1.Name = "repositoryItemTppQtySpinEdit1";
            this.repositoryItemTppQtySpinEdit1.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppQtySpinEdit1.MinusSmallButtonEventHandler += new tppcli.RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit1_MinusSmallButtonEventHandler);
            this.repositoryItemTppQtySpinEdit1.PlusSmallButtonEventHandler += new tppcli.RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit1_PlusSmallButtonEventHandler);
            this.repositoryItemTppQtySpinEdit1.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTppQtySpinEdit1_Spin);
            this.repositoryItemTppQtySpinEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTppQtySpinEdit1_Validating);
            // 
            // colSpecificTime
            // 
            this.colSpecificTime.Caption = "時間指定";
            this.colSpecificTime.ColumnEdit = this.repositoryItemTimeEdit1;
            this.colSpecificTime.DisplayFormat.FormatString = "HH:mm:ss";
            this.colSpecificTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSpecificTime.FieldName = "SpecificTime";
            this.colSpecificTime.Name = "colSpecificTime";
            this.colSpecificTime.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colSpecificTime.Visible = true;
            this.colSpecificTime.VisibleIndex = 11;
            this.colSpecificTime.Width = 66;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            this.repositoryItemTimeEdit1.Validating += new System.ComponentModel.CancelEventHandler(this.repositoryItemTimeEdit1_Validating);
            // 
            // gridColumnEnabled
            // 
            this.gridColumnEnabled.Caption = "有効";
            this.gridColumnEnabled.ColumnEdit = this.repositoryItemCheckEditEnabled;
            this.gridColumnEnabled.FieldName = "Enabled";
            this.gridColumnEnabled.Name = "gridColumnEnabled";
            this.gridColumnEnabled.OptionsColumn.AllowEdit = false;
            this.gridColumnEnabled.OptionsColumn.AllowFocus = false;
            this.gridColumnEnabled.Visible = true;
            this.gridColumnEnabled.VisibleIndex = 12;
            this.gridColumnEnabled.Width = 30;
            // 
            // repositoryItemCheckEditEnabled
            // 
            this.repositoryItemCheckEditEnabled.AutoHeight = false;
            this.repositoryItemCheckEditEnabled.Name = "repositoryItemCheckEditEnabled";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSendOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barButtonItemSendOrder
            // 
            this.barButtonItemSendOrder.Caption = "保存注文送信";
            this.barButtonItemSendOrder.Id = 0;
            this.barButtonItemSendOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemSendOrder.ImageOptions.Image")));
            this.barButtonItemSendOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemSendOrder.ImageOptions.LargeImage")));
            this.barButtonItemSendOrder.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt))));
            this.barButtonItemSendOrder.Name = "barButtonItemSendOrder";
            this.barButtonItemSendOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSendOrder_ItemClick);
            // 
            // barButtonItemEditOrder
            // 
            this.barButtonItemEditOrder.Caption = "保存注文編集";
            this.barButtonItemEditOrder.Id = 4;
            this.barButtonItemEditOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditOrder.ImageOptions.Image")));
            this.barButtonItemEditOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditOrder.ImageOptions.LargeImage")));
            this.barButtonItemEditOrder.Name = "barButtonItemEditOrder";
            this.barButtonItemEditOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditOrder_ItemClick);
            // 
            // barButtonItemDeleteOrder
            // 
            this.barButtonItemDeleteOrder.Caption = "保存注文削除";
            this.barButtonItemDeleteOrder.Id = 5;
            this.barButtonItemDeleteOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteOrder.ImageOptions.Image")));
            this.barButtonItemDeleteOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteOrder.ImageOptions.LargeImage")));
            this.barButtonItemDeleteOrder.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Shift))));
            this.barButtonItemDeleteOrder.Name = "barButtonItemDeleteOrder";
            this.barButtonItemDeleteOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteOrder_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "全て選択";
            this.barButtonItemSelectAll.Id = 1;
            this.barButtonItemSelectAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.Image")));
            this.barButtonItemSelectAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.LargeImage")));
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control))));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "コピー";
            this.barButtonItemCopy.Id = 2;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control))));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemPaste
            // 
            this.barButtonItemPaste.Caption = "貼り付け";
            this.barButtonItemPaste.Id = 11;
            this.barButtonItemPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control))));
            this.barButtonItemPaste.Name = "barButtonItemPaste";
            this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
            // 
            // barButtonItem4
            // 
            this.barButtonItem4.Caption = "保存ファイル再読み込み";
            this.barButtonItem4.Id = 3;
            this.barButtonItem4.Name = "barButtonItem4";
            // 
            // barCheckItemToolBar
            // 
            this.barCheckItemToolBar.Caption = "ツールバー";
            this.barCheckItemToolBar.Id = 10;
            this.barCheckItemToolBar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolBar.ImageOptions.Image")));
            this.barCheckItemToolBar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolBar.ImageOptions.LargeImage")));
            this.barCheckItemToolBar.Name = "barCheckItemToolBar";
            this.barCheckItemToolBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolBar_CheckedChanged);
            // 
            // barButtonItemUp
            // 
            this.barButtonItemUp.Caption = "選択項目を上に移動";
            this.barButtonItemUp.Id = 8;
            this.barButtonItemUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.Image")));
            this.barButtonItemUp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.LargeImage")));
            this.barButtonItemUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
            this.barButtonItemUp.Name = "barButtonItemUp";
            this.barButtonItemUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUp_ItemClick);
            // 
            // barButtonItemDown
            // 
            this.barButtonItemDown.Caption = "選択項目を下に移動";
            this.barButtonItemDown.Id = 9;
            this.barButtonItemDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.Image")));
            this.barButtonItemDown.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.LargeImage")));
            this.barButtonItemDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control))));
            this.barButtonItemDown.Name = "barButtonItemDown";
            this.barButtonItemDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDown_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSendOrder,
            this.barButtonItemSelectAll,
            this.barButtonItemCopy,
            this.barButtonItem4,
            this.barButtonItemEditOrder,
            this.barButtonItemDeleteOrder,
            this.barButtonItemToolBar,
            this.barButtonItemUp,
            this.barButtonItemDown,
            this.barCheckItemToolBar,
            this.barButtonItemPaste,
            this.barCheckItemAutoColumnWidth});
            this.barManager1.MaxItemId = 14;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "ツールバー";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(1725, 326);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSendOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolBar)});
            this.bar2.Text = "ツールバー";
            // 
            // barCheckItemAutoColumnWidth
            // 
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 12;
            this.barCheckItemAutoColumnWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.Image")));
            this.barCheckItemAutoColumnWidth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.LargeImage")));
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            toolTipItem1.Text = "各列の自動列幅オン／オフ\r\n\r\nオンにすると列幅調整時にパネルの横幅に合わせて他の列幅が自動調整されます。\r\nオフにすると、" +
    "各列幅は個別に設定出来ます。各列幅の合計がパネルの横幅を超えた分は横スクロールバーが表示されます。";
            superToolTip2.Items.Add(toolTipItem1);
            this.barCheckItemAutoColumnWidth.SuperTip = superToolTip2;
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            // 
            // barButtonItemToolBar
            // 
            this.barButtonItemToolBar.Caption = "ツールバー";
            this.barButtonItemToolBar.Id = 7;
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
            this.barDockControlTop.Size = new System.Drawing.Size(770, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 386);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(770, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 358);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(770, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 358);
            // 
            // timerSpecification
            // 
            this.timerSpecification.Enabled = true;
            this.timerSpecification.Interval = 30000;
            this.timerSpecification.Tick += new System.EventHandler(this.timerSpecification_Tick);
            // 
            // SavedOrderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlSavedOrder);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SavedOrderControl";
            this.Size = new System.Drawing.Size(770, 386);
            this.Load += new System.EventHandler(this.SavedOrderControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSavedOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.savedOrderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSavedOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppPriceSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppQtySpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlSavedOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSavedOrder;
        private System.Windows.Forms.BindingSource savedOrderBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBrokerType;
        private DevExpress.XtraGrid.Columns.GridColumn colOperation;
        private DevExpress.XtraGrid.Columns.GridColumn colBaibaiKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colMarginKbn;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderCondition;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colSpecificTime;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSendOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItemEditOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteOrder;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDown;
        private DevExpress.XtraBars.BarButtonItem barButtonItemToolBar;
        private DevExpress.XtraBars.BarCheckItem barCheckItemToolBar;
        private RepositoryItemTppQtySpinEdit repositoryItemTppQtySpinEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditSend;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPaste;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAutoColumnWidth;
        private RepositoryItemTppPriceSpinEdit repositoryItemTppPriceSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        public System.Windows.Forms.Timer timerSpecification;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditEnabled;
    }
}
