namespace tppcli
{
    partial class LogControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControlLog = new DevExpress.XtraGrid.GridControl();
            this.logDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colLogDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrigin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemLogMode = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemPanel = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemLogModePanelNormal = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemLogModePanelDetail = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemLogModePanelDebug = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemLogModeFileNormal = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemLogModeFileDetail = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemLogModeFileDebug = new DevExpress.XtraBars.BarCheckItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlLog
            // 
            this.gridControlLog.DataSource = this.logDataBindingSource;
            this.gridControlLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlLog.Location = new System.Drawing.Point(0, 0);
            this.gridControlLog.MainView = this.gridViewLog;
            this.gridControlLog.Name = "gridControlLog";
            this.gridControlLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemMemoEdit1,
            this.repositoryItemMemoEdit2});
            this.gridControlLog.Size = new System.Drawing.Size(515, 390);
            this.gridControlLog.TabIndex = 0;
            this.gridControlLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLog});
            this.gridControlLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlLog_MouseDown);
            // 
            // logDataBindingSource
            // 
            this.logDataBindingSource.DataSource = typeof(tppcli.LogControl.LogData);
            // 
            // gridViewLog
            // 
            this.gridViewLog.Appearance.Row.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gridViewLog.Appearance.Row.Options.UseFont = true;
            this.gridViewLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colLogDate,
            this.colOrigin,
            this.colEventType,
            this.colMessage});
            this.gridViewLog.GridControl = this.gridControlLog;
            this.gridViewLog.Name = "gridViewLog";
            this.gridViewLog.OptionsBehavior.AllowPixelScrolling = DevExpress.Utils.DefaultBoolean.True;
            this.gridViewLog.OptionsDetail.EnableMasterViewMode = false;
            this.gridViewLog.OptionsFilter.AllowFilterEditor = false;
            this.gridViewLog.OptionsSelection.MultiSelect = true;
            this.gridViewLog.OptionsView.RowAutoHeight = true;
            this.gridViewLog.OptionsView.ShowGroupPanel = false;
            this.gridViewLog.OptionsView.ShowIndicator = false;
            this.gridViewLog.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewLog_RowCellStyle);
            this.gridViewLog.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewLog_PopupMenuShowing);
            this.gridViewLog.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewLog_CustomColumnDisplayText);
            this.gridViewLog.Click += new System.EventHandler(this.gridViewLog_Click);
            // 
            // colLogDate
            // 
            this.colLogDate.Caption = "時間";
            this.colLogDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colLogDate.FieldName = "LogDate";
            this.colLogDate.Name = "colLogDate";
            this.colLogDate.OptionsColumn.AllowFocus = false;
            this.colLogDate.Visible = true;
            this.colLogDate.VisibleIndex = 0;
            this.colLogDate.Width = 89;
            // 
            // colOrigin
            // 
            this.colOrigin.Caption = "発生元";
            this.colOrigin.FieldName = "Origin";
            this.colOrigin.Name = "colOrigin";
            this.colOrigin.OptionsColumn.AllowFocus = false;
            this.colOrigin.Visible = true;
            this.colOrigin.VisibleIndex = 1;
            // 
            // colEventType
            // 
            this.colEventType.Caption = "種類";
            this.colEventType.FieldName = "EventType";
            this.colEventType.Name = "colEventType";
            this.colEventType.OptionsColumn.AllowFocus = false;
            this.colEventType.Visible = true;
            this.colEventType.VisibleIndex = 2;
            this.colEventType.Width = 83;
            // 
            // colMessage
            // 
            this.colMessage.Caption = "メッセージ";
            this.colMessage.ColumnEdit = this.repositoryItemMemoEdit2;
            this.colMessage.FieldName = "Message";
            this.colMessage.Name = "colMessage";
            this.colMessage.OptionsColumn.AllowFocus = false;
            this.colMessage.Visible = true;
            this.colMessage.VisibleIndex = 3;
            this.colMessage.Width = 341;
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLogMode)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "全て選択";
            this.barButtonItemSelectAll.Id = 1;
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemCopy
            // 
            this.barButtonItemCopy.Caption = "コピー";
            this.barButtonItemCopy.Id = 0;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barSubItemLogMode
            // 
            this.barSubItemLogMode.Caption = "ログモード";
            this.barSubItemLogMode.Id = 2;
            this.barSubItemLogMode.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemPanel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile)});
            this.barSubItemLogMode.Name = "barSubItemLogMode";
            // 
            // barSubItemPanel
            // 
            this.barSubItemPanel.Caption = "パネル";
            this.barSubItemPanel.Id = 3;
            this.barSubItemPanel.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModePanelNormal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModePanelDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModePanelDebug)});
            this.barSubItemPanel.Name = "barSubItemPanel";
            // 
            // barCheckItemLogModePanelNormal
            // 
            this.barCheckItemLogModePanelNormal.Caption = "通常";
            this.barCheckItemLogModePanelNormal.Id = 5;
            this.barCheckItemLogModePanelNormal.Name = "barCheckItemLogModePanelNormal";
            this.barCheckItemLogModePanelNormal.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModePanelNormal_CheckedChanged);
            // 
            // barCheckItemLogModePanelDetail
            // 
            this.barCheckItemLogModePanelDetail.Caption = "詳細";
            this.barCheckItemLogModePanelDetail.Id = 6;
            this.barCheckItemLogModePanelDetail.Name = "barCheckItemLogModePanelDetail";
            this.barCheckItemLogModePanelDetail.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModePanelDetail_CheckedChanged);
            // 
            // barCheckItemLogModePanelDebug
            // 
            this.barCheckItemLogModePanelDebug.Caption = "デバッグ";
            this.barCheckItemLogModePanelDebug.Id = 7;
            this.barCheckItemLogModePanelDebug.Name = "barCheckItemLogModePanelDebug";
            this.barCheckItemLogModePanelDebug.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModePanelDebug_CheckedChanged);
            // 
            // barSubItemFile
            // 
            this.barSubItemFile.Caption = "ファイル";
            this.barSubItemFile.Id = 4;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModeFileNormal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModeFileDetail),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLogModeFileDebug)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barCheckItemLogModeFileNormal
            // 
            this.barCheckItemLogModeFileNormal.Caption = "通常";
            this.barCheckItemLogModeFileNormal.Id = 8;
            this.barCheckItemLogModeFileNormal.Name = "barCheckItemLogModeFileNormal";
            this.barCheckItemLogModeFileNormal.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModeFileNormal_CheckedChanged);
            // 
            // barCheckItemLogModeFileDetail
            // 
            this.barCheckItemLogModeFileDetail.Caption = "詳細";
            this.barCheckItemLogModeFileDetail.Id = 9;
            this.barCheckItemLogModeFileDetail.Name = "barCheckItemLogModeFileDetail";
            this.barCheckItemLogModeFileDetail.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModeFileDetail_CheckedChanged);
            // 
            // barCheckItemLogModeFileDebug
            // 
            this.barCheckItemLogModeFileDebug.Caption = "デバッグ";
            this.barCheckItemLogModeFileDebug.Id = 10;
            this.barCheckItemLogModeFileDebug.Name = "barCheckItemLogModeFileDebug";
            this.barCheckItemLogModeFileDebug.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemLogModeFileDebug_CheckedChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCopy,
            this.barButtonItemSelectAll,
            this.barSubItemLogMode,
            this.barSubItemPanel,
            this.barSubItemFile,
            this.barCheckItemLogModePanelNormal,
            this.barCheckItemLogModePanelDetail,
            this.barCheckItemLogModePanelDebug,
            this.barCheckItemLogModeFileNormal,
            this.barCheckItemLogModeFileDetail,
            this.barCheckItemLogModeFileDebug});
            this.barManager1.MaxItemId = 11;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 390);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(515, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 390);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(515, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 390);
            // 
            // LogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlLog);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LogControl";
            this.Size = new System.Drawing.Size(515, 390);
            this.Load += new System.EventHandler(this.LogControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLog;
        private System.Windows.Forms.BindingSource logDataBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colLogDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEventType;
        private DevExpress.XtraGrid.Columns.GridColumn colMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraBars.BarSubItem barSubItemLogMode;
        private DevExpress.XtraBars.BarSubItem barSubItemPanel;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModePanelNormal;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModePanelDetail;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModePanelDebug;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModeFileNormal;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModeFileDetail;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLogModeFileDebug;
    }
}
