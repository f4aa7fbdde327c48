namespace tppcli
{
    partial class SummaryControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SummaryControl));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate1 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate2 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemDispBrokerSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemToolbar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNotDispItem = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemNothing = new DevExpress.XtraBars.BarButtonItem();
            this.gridControlSummary = new DevExpress.XtraGrid.GridControl();
            this.gridViewSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumnValue.FieldName = "値";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.OptionsColumn.AllowFocus = false;
            this.gridColumnValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnValue.OptionsColumn.ShowCaption = false;
            this.gridColumnValue.OptionsFilter.AllowFilter = false;
            this.gridColumnValue.Visible = true;
            this.gridColumnValue.VisibleIndex = 1;
            this.gridColumnValue.Width = 94;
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
            this.barButtonItemDispBrokerSetting,
            this.barCheckItemToolbar,
            this.barButtonItemCopy,
            this.barButtonItemSelectAll,
            this.barButtonItemNotDispItem,
            this.barSubItem1,
            this.barButtonItemNothing,
            this.barButtonItemUp,
            this.barButtonItemDown,
            this.barButtonItem2});
            this.barManager1.MaxItemId = 14;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "ToolBar";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(1613, 390);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2)});
            this.bar1.Text = "ToolBar";
            // 
            // barButtonItemUpdate
            // 
            this.barButtonItemUpdate.Caption = "更新";
            this.barButtonItemUpdate.Id = 0;
            this.barButtonItemUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.Image")));
            this.barButtonItemUpdate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.LargeImage")));
            this.barButtonItemUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonItemUpdate.Name = "barButtonItemUpdate";
            this.barButtonItemUpdate.ShortcutKeyDisplayString = "F5";
            this.barButtonItemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdate_ItemClick);
            // 
            // barButtonItemUp
            // 
            this.barButtonItemUp.Caption = "選択項目を上に移動";
            this.barButtonItemUp.Id = 11;
            this.barButtonItemUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.Image")));
            this.barButtonItemUp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.LargeImage")));
            this.barButtonItemUp.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up))));
            this.barButtonItemUp.Name = "barButtonItemUp";
            this.barButtonItemUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUp_ItemClick);
            // 
            // barButtonItemDown
            // 
            this.barButtonItemDown.Caption = "選択項目を下に移動";
            this.barButtonItemDown.Id = 12;
            this.barButtonItemDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.Image")));
            this.barButtonItemDown.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.LargeImage")));
            this.barButtonItemDown.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down))));
            this.barButtonItemDown.Name = "barButtonItemDown";
            this.barButtonItemDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDown_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "ツールバーを閉じる";
            this.barButtonItem2.Id = 13;
            this.barButtonItem2.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.Image")));
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(408, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 378);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(408, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 350);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(408, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 350);
            // 
            // barButtonItemDispBrokerSetting
            // 
            this.barButtonItemDispBrokerSetting.Caption = "証券会社表示順設定";
            this.barButtonItemDispBrokerSetting.Id = 1;
            this.barButtonItemDispBrokerSetting.Name = "barButtonItemDispBrokerSetting";
            // 
            // barCheckItemToolbar
            // 
            this.barCheckItemToolbar.Caption = "ツールバー";
            this.barCheckItemToolbar.Id = 3;
            this.barCheckItemToolbar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolbar.ImageOptions.Image")));
            this.barCheckItemToolbar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolbar.ImageOptions.LargeImage")));
            this.barCheckItemToolbar.Name = "barCheckItemToolbar";
            this.barCheckItemToolbar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolbar_CheckedChanged);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "コピー(&C)";
            this.barButtonItemCopy.Id = 4;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C))));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ShortcutKeyDisplayString = "Ctrl+C";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "全て選択(&A)";
            this.barButtonItemSelectAll.Id = 5;
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A))));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemNotDispItem
            // 
            this.barButtonItemNotDispItem.Caption = "選択した項目の非表示";
            this.barButtonItemNotDispItem.Id = 7;
            this.barButtonItemNotDispItem.Name = "barButtonItemNotDispItem";
            this.barButtonItemNotDispItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNotDispItem_ItemClick);
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "項目の再表示";
            this.barSubItem1.Id = 8;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNothing)});
            this.barSubItem1.Name = "barSubItem1";
            this.barSubItem1.Popup += new System.EventHandler(this.barSubItem1_Popup);
            // 
            // barButtonItemNothing
            // 
            this.barButtonItemNothing.Caption = "（なし）";
            this.barButtonItemNothing.Enabled = false;
            this.barButtonItemNothing.Id = 10;
            this.barButtonItemNothing.Name = "barButtonItemNothing";
            // 
            // gridControlSummary
            // 
            this.gridControlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.gridControlSummary.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gridControlSummary.Location = new System.Drawing.Point(0, 28);
            this.gridControlSummary.MainView = this.gridViewSummary;
            this.gridControlSummary.MenuManager = this.barManager1;
            this.gridControlSummary.Name = "gridControlSummary";
            this.gridControlSummary.Size = new System.Drawing.Size(408, 350);
            this.gridControlSummary.TabIndex = 4;
            this.gridControlSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSummary});
            this.gridControlSummary.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlSummary_MouseDown);
            // 
            // gridViewSummary
            // 
            this.gridViewSummary.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.gridViewSummary.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridViewSummary.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.gridViewSummary.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewSummary.Appearance.OddRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(230)))));
            this.gridViewSummary.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewSummary.Appearance.Row.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.gridViewSummary.Appearance.Row.Options.UseFont = true;
            this.gridViewSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnValue});
            gridFormatRule1.Column = this.gridColumnValue;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleDataUpdate1.AllowAnimation = DevExpress.Utils.DefaultBoolean.True;
            formatConditionRuleDataUpdate1.Appearance.BackColor2 = System.Drawing.Color.LightSkyBlue;
            formatConditionRuleDataUpdate1.HighlightTime = 200;
            formatConditionRuleDataUpdate1.Trigger = DevExpress.XtraEditors.FormatConditionDataUpdateTrigger.Positive;
            gridFormatRule1.Rule = formatConditionRuleDataUpdate1;
            gridFormatRule2.Column = this.gridColumnValue;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleDataUpdate2.Appearance.BackColor2 = System.Drawing.Color.Red;
            formatConditionRuleDataUpdate2.HighlightTime = 200;
            formatConditionRuleDataUpdate2.Trigger = DevExpress.XtraEditors.FormatConditionDataUpdateTrigger.Negative;
            gridFormatRule2.Rule = formatConditionRuleDataUpdate2;
            this.gridViewSummary.FormatRules.Add(gridFormatRule1);
            this.gridViewSummary.FormatRules.Add(gridFormatRule2);
            this.gridViewSummary.GridControl = this.gridControlSummary;
            this.gridViewSummary.Name = "gridViewSummary";
            this.gridViewSummary.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewSummary.OptionsCustomization.AllowSort = false;
            this.gridViewSummary.OptionsSelection.MultiSelect = true;
            this.gridViewSummary.OptionsView.ColumnAutoWidth = false;
            this.gridViewSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewSummary.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewSummary.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Row;
            this.gridViewSummary.OptionsView.ShowGroupPanel = false;
            this.gridViewSummary.OptionsView.ShowIndicator = false;
            this.gridViewSummary.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewSummary_SelectionChanged);
            this.gridViewSummary.Click += new System.EventHandler(this.gridViewSummary_Click);
            // 
            // gridColumnName
            // 
            this.gridColumnName.FieldName = "項目名";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnName.OptionsColumn.ShowCaption = false;
            this.gridColumnName.OptionsFilter.AllowFilter = false;
            this.gridColumnName.Visible = true;
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnName.Width = 123;
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolbar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNotDispItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // bar2
            // 
            this.bar2.BarName = "カスタム 3";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 1;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.Text = "カスタム 3";
            // 
            // SummaryControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SummaryControl";
            this.Size = new System.Drawing.Size(408, 378);
            this.Load += new System.EventHandler(this.SummaryControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.GridControl gridControlSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSummary;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUpdate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDispBrokerSetting;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        public DevExpress.XtraBars.BarCheckItem barCheckItemToolbar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNotDispItem;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNothing;
        private DevExpress.XtraBars.BarButtonItem barButtonItemUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDown;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.Bar bar1;
    }
}
