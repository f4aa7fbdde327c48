namespace tppcli.UserControls
{
    partial class AlertControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemAddAlert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemModifyAlert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelAlert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDown = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemCloseToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barCheckItemToolbar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
            this.gridControlAlert = new DevExpress.XtraGrid.GridControl();
            this.alertDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewAlert = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnAlerted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSettingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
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
            this.barButtonItemAddAlert,
            this.barButtonItemModifyAlert,
            this.barButtonItemDelAlert,
            this.barButtonItemUp,
            this.barButtonItemDown,
            this.barButtonItemCloseToolbar,
            this.barCheckItemToolbar,
            this.barCheckItemAutoColumnWidth,
            this.barButtonItemCopy,
            this.barButtonItemPaste,
            this.barButtonItemSelectAll});
            this.barManager1.MaxItemId = 13;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "ツール";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemModifyAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseToolbar)});
            this.bar1.Text = "ツール";
            // 
            // barButtonItemAddAlert
            // 
            this.barButtonItemAddAlert.Caption = "アラート登録";
            this.barButtonItemAddAlert.Id = 0;
            this.barButtonItemAddAlert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddAlert.ImageOptions.Image")));
            this.barButtonItemAddAlert.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddAlert.ImageOptions.LargeImage")));
            this.barButtonItemAddAlert.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R));
            this.barButtonItemAddAlert.Name = "barButtonItemAddAlert";
            this.barButtonItemAddAlert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddAlert_ItemClick);
            // 
            // barButtonItemModifyAlert
            // 
            this.barButtonItemModifyAlert.Caption = "アラート修正";
            this.barButtonItemModifyAlert.Id = 1;
            this.barButtonItemModifyAlert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemModifyAlert.ImageOptions.Image")));
            this.barButtonItemModifyAlert.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemModifyAlert.ImageOptions.LargeImage")));
            this.barButtonItemModifyAlert.Name = "barButtonItemModifyAlert";
            this.barButtonItemModifyAlert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemModifyAlert_ItemClick);
            // 
            // barButtonItemDelAlert
            // 
            this.barButtonItemDelAlert.Caption = "アラート削除";
            this.barButtonItemDelAlert.Id = 2;
            this.barButtonItemDelAlert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelAlert.ImageOptions.Image")));
            this.barButtonItemDelAlert.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelAlert.ImageOptions.LargeImage")));
            this.barButtonItemDelAlert.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Delete));
            this.barButtonItemDelAlert.Name = "barButtonItemDelAlert";
            this.barButtonItemDelAlert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelAlert_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "全て選択";
            this.barButtonItemSelectAll.Id = 12;
            this.barButtonItemSelectAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.Image")));
            this.barButtonItemSelectAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.LargeImage")));
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemUp
            // 
            this.barButtonItemUp.Caption = "選択したアラートを上に移動";
            this.barButtonItemUp.Id = 3;
            this.barButtonItemUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.Image")));
            this.barButtonItemUp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.LargeImage")));
            this.barButtonItemUp.Name = "barButtonItemUp";
            this.barButtonItemUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUp_ItemClick);
            // 
            // barButtonItemDown
            // 
            this.barButtonItemDown.Caption = "選択したアラートを下に移動";
            this.barButtonItemDown.Id = 4;
            this.barButtonItemDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.Image")));
            this.barButtonItemDown.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.LargeImage")));
            this.barButtonItemDown.Name = "barButtonItemDown";
            this.barButtonItemDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDown_ItemClick);
            // 
            // barCheckItemAutoColumnWidth
            // 
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 8;
            this.barCheckItemAutoColumnWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.Image")));
            this.barCheckItemAutoColumnWidth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.LargeImage")));
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            toolTipItem1.Text = "各列の自動列幅オン／オフ\r\n\r\nオンにすると列幅調整時にパネルの横幅に合わせて他の列幅が自動調整されます。\r\nオフにすると、各列幅は個別に設定出来ます。各列幅の合計がパネルの横幅を超えた分は横スクロールバーが表示されます。";
            superToolTip1.Items.Add(toolTipItem1);
            this.barCheckItemAutoColumnWidth.SuperTip = superToolTip1;
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            // 
            // barButtonItemCloseToolbar
            // 
            this.barButtonItemCloseToolbar.Caption = "ツールバーを非表示";
            this.barButtonItemCloseToolbar.Id = 5;
            this.barButtonItemCloseToolbar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemCloseToolbar.ImageOptions.Image")));
            this.barButtonItemCloseToolbar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemCloseToolbar.ImageOptions.LargeImage")));
            this.barButtonItemCloseToolbar.Name = "barButtonItemCloseToolbar";
            this.barButtonItemCloseToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseToolbar_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(747, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 355);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(747, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 327);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(747, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 327);
            // 
            // barCheckItemToolbar
            // 
            this.barCheckItemToolbar.Caption = "ツールバー";
            this.barCheckItemToolbar.Id = 7;
            this.barCheckItemToolbar.Name = "barCheckItemToolbar";
            this.barCheckItemToolbar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolbar_CheckedChanged);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "コピー";
            this.barButtonItemCopy.Id = 10;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemPaste
            // 
            this.barButtonItemPaste.Caption = "貼り付け";
            this.barButtonItemPaste.Id = 11;
            this.barButtonItemPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.barButtonItemPaste.Name = "barButtonItemPaste";
            this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
            // 
            // gridControlAlert
            // 
            this.gridControlAlert.DataSource = this.alertDataBindingSource;
            this.gridControlAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlAlert.Location = new System.Drawing.Point(0, 28);
            this.gridControlAlert.MainView = this.gridViewAlert;
            this.gridControlAlert.MenuManager = this.barManager1;
            this.gridControlAlert.Name = "gridControlAlert";
            this.gridControlAlert.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEditEnabled});
            this.gridControlAlert.Size = new System.Drawing.Size(747, 327);
            this.gridControlAlert.TabIndex = 4;
            this.gridControlAlert.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAlert});
            this.gridControlAlert.Click += new System.EventHandler(this.gridControlAlert_Click);
            // 
            // alertDataBindingSource
            // 
            this.alertDataBindingSource.DataSource = typeof(tppcli.UserControls.AlertControl.AlertData);
            // 
            // gridViewAlert
            // 
            this.gridViewAlert.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnAlerted,
            this.gridColumnSettingName,
            this.gridColumnName,
            this.gridColumnCode,
            this.gridColumnValue,
            this.gridColumnDescription,
            this.gridColumnEnabled});
            this.gridViewAlert.GridControl = this.gridControlAlert;
            this.gridViewAlert.Name = "gridViewAlert";
            this.gridViewAlert.OptionsFilter.AllowFilterEditor = false;
            this.gridViewAlert.OptionsSelection.MultiSelect = true;
            this.gridViewAlert.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewAlert.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewAlert.OptionsView.ShowGroupPanel = false;
            this.gridViewAlert.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewAlert_RowCellStyle);
            this.gridViewAlert.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewAlert_PopupMenuShowing);
            this.gridViewAlert.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewAlert_SelectionChanged);
            this.gridViewAlert.EndSorting += new System.EventHandler(this.gridViewAlert_EndSorting);
            this.gridViewAlert.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewAlert_CustomColumnDisplayText);
            this.gridViewAlert.DoubleClick += new System.EventHandler(this.gridViewAlert_DoubleClick);
            // 
            // gridColumnAlerted
            // 
            this.gridColumnAlerted.Caption = "！";
            this.gridColumnAlerted.Name = "gridColumnAlerted";
            this.gridColumnAlerted.OptionsColumn.AllowFocus = false;
            this.gridColumnAlerted.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnAlerted.Visible = true;
            this.gridColumnAlerted.VisibleIndex = 0;
            this.gridColumnAlerted.Width = 22;
            // 
            // gridColumnSettingName
            // 
            this.gridColumnSettingName.Caption = "設定名";
            this.gridColumnSettingName.MinWidth = 10;
            this.gridColumnSettingName.Name = "gridColumnSettingName";
            this.gridColumnSettingName.OptionsColumn.AllowFocus = false;
            this.gridColumnSettingName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnSettingName.Visible = true;
            this.gridColumnSettingName.VisibleIndex = 1;
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = "名称";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 2;
            this.gridColumnName.Width = 95;
            // 
            // gridColumnCode
            // 
            this.gridColumnCode.Caption = "コード/限月";
            this.gridColumnCode.Name = "gridColumnCode";
            this.gridColumnCode.OptionsColumn.AllowFocus = false;
            this.gridColumnCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnCode.Visible = true;
            this.gridColumnCode.VisibleIndex = 3;
            this.gridColumnCode.Width = 65;
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.Caption = "参照値";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.OptionsColumn.AllowFocus = false;
            this.gridColumnValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnValue.Visible = true;
            this.gridColumnValue.VisibleIndex = 4;
            this.gridColumnValue.Width = 62;
            // 
            // gridColumnDescription
            // 
            this.gridColumnDescription.Caption = "設定内容";
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnDescription.OptionsColumn.AllowFocus = false;
            this.gridColumnDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnDescription.Visible = true;
            this.gridColumnDescription.VisibleIndex = 5;
            this.gridColumnDescription.Width = 420;
            // 
            // gridColumnEnabled
            // 
            this.gridColumnEnabled.Caption = "有効";
            this.gridColumnEnabled.ColumnEdit = this.repositoryItemCheckEditEnabled;
            this.gridColumnEnabled.FieldName = "Enabled";
            this.gridColumnEnabled.Name = "gridColumnEnabled";
            this.gridColumnEnabled.OptionsColumn.AllowEdit = false;
            this.gridColumnEnabled.OptionsColumn.AllowFocus = false;
            this.gridColumnEnabled.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnEnabled.Visible = true;
            this.gridColumnEnabled.VisibleIndex = 6;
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
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemModifyAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolbar)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // AlertControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlAlert);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AlertControl";
            this.Size = new System.Drawing.Size(747, 355);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alertDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControlAlert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddAlert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemModifyAlert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelAlert;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDown;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCloseToolbar;
        private DevExpress.XtraBars.BarCheckItem barCheckItemToolbar;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAlert;
        private System.Windows.Forms.BindingSource alertDataBindingSource;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAutoColumnWidth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAlerted;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPaste;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditEnabled;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSettingName;
    }
}
