namespace tppcli
{
    partial class ConfigDefaultMarginKbnByCode
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            components = new System.ComponentModel.Container();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            checkEditUseDefaultMarginKbnByCode = new DevExpress.XtraEditors.CheckEdit();
            gridControlDefaultMarginKbnByCode = new DevExpress.XtraGrid.GridControl();
            defaultMarginKbnByCodeBindingSource = new System.Windows.Forms.BindingSource(components);
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colBuyMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            colSellMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemText = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEditUseDefaultMarginKbnByCode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDefaultMarginKbnByCode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)defaultMarginKbnByCodeBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemText).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl3);
            layoutControl1.Controls.Add(labelControl2);
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(simpleButtonDelete);
            layoutControl1.Controls.Add(checkEditUseDefaultMarginKbnByCode);
            layoutControl1.Controls.Add(gridControlDefaultMarginKbnByCode);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(435, 308);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 37);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(101, 17);
            labelControl3.StyleController = layoutControl1;
            labelControl3.TabIndex = 9;
            labelControl3.Text = "（※有料版のみ）";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(12, 79);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(238, 17);
            labelControl2.StyleController = layoutControl1;
            labelControl2.TabIndex = 8;
            labelControl2.Text = "他の信用区分設定より最優先で使用されます";
            // 
            // labelControl1
            // 
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl1.Location = new System.Drawing.Point(12, 58);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(324, 17);
            labelControl1.StyleController = layoutControl1;
            labelControl1.TabIndex = 7;
            labelControl1.Text = "新規注文入力のデフォルトの信用区分を銘柄別に設定します。";
            // 
            // simpleButtonDelete
            // 
            simpleButtonDelete.Location = new System.Drawing.Point(12, 272);
            simpleButtonDelete.Name = "simpleButtonDelete";
            simpleButtonDelete.Size = new System.Drawing.Size(411, 24);
            simpleButtonDelete.StyleController = layoutControl1;
            simpleButtonDelete.TabIndex = 6;
            simpleButtonDelete.Text = "選択行を削除";
            simpleButtonDelete.Click += simpleButtonDelete_Click;
            // 
            // checkEditUseDefaultMarginKbnByCode
            // 
            checkEditUseDefaultMarginKbnByCode.Location = new System.Drawing.Point(12, 12);
            checkEditUseDefaultMarginKbnByCode.Name = "checkEditUseDefaultMarginKbnByCode";
            checkEditUseDefaultMarginKbnByCode.Properties.Caption = "銘柄コード別デフォルト信用区分設定を使用する";
            checkEditUseDefaultMarginKbnByCode.Size = new System.Drawing.Size(411, 21);
            checkEditUseDefaultMarginKbnByCode.StyleController = layoutControl1;
            checkEditUseDefaultMarginKbnByCode.TabIndex = 5;
            checkEditUseDefaultMarginKbnByCode.CheckedChanged += checkEditUseDefaultMarginKbnByCode_CheckedChanged;
            checkEditUseDefaultMarginKbnByCode.Click += checkEditUseDefaultMarginKbnByCode_Click;
            // 
            // gridControlDefaultMarginKbnByCode
            // 
            gridControlDefaultMarginKbnByCode.DataSource = defaultMarginKbnByCodeBindingSource;
            gridControlDefaultMarginKbnByCode.Enabled = false;
            gridControlDefaultMarginKbnByCode.Location = new System.Drawing.Point(12, 100);
            gridControlDefaultMarginKbnByCode.MainView = gridView1;
            gridControlDefaultMarginKbnByCode.Name = "gridControlDefaultMarginKbnByCode";
            gridControlDefaultMarginKbnByCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemRadioGroup1 });
            gridControlDefaultMarginKbnByCode.Size = new System.Drawing.Size(411, 168);
            gridControlDefaultMarginKbnByCode.TabIndex = 4;
            gridControlDefaultMarginKbnByCode.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // defaultMarginKbnByCodeBindingSource
            // 
            defaultMarginKbnByCodeBindingSource.DataSource = typeof(DefaultMarginKbnByCode);
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colCode, colName, colBuyMarginKbn, colSellMarginKbn });
            gridView1.GridControl = gridControlDefaultMarginKbnByCode;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.CustomColumnDisplayText += gridView1_CustomColumnDisplayText;
            // 
            // colCode
            // 
            colCode.Caption = "銘柄コード";
            colCode.FieldName = "Code";
            colCode.Name = "colCode";
            colCode.Visible = true;
            colCode.VisibleIndex = 0;
            colCode.Width = 69;
            // 
            // colName
            // 
            colName.Caption = "銘柄名";
            colName.Name = "colName";
            colName.OptionsColumn.AllowEdit = false;
            colName.OptionsColumn.AllowFocus = false;
            colName.Visible = true;
            colName.VisibleIndex = 1;
            colName.Width = 114;
            // 
            // colBuyMarginKbn
            // 
            colBuyMarginKbn.Caption = "信用区分（買）";
            colBuyMarginKbn.ColumnEdit = repositoryItemRadioGroup1;
            colBuyMarginKbn.FieldName = "BuyMarginKbn";
            colBuyMarginKbn.Name = "colBuyMarginKbn";
            colBuyMarginKbn.Visible = true;
            colBuyMarginKbn.VisibleIndex = 2;
            colBuyMarginKbn.Width = 102;
            // 
            // repositoryItemRadioGroup1
            // 
            repositoryItemRadioGroup1.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "制度"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "一般"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "一日") });
            repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // colSellMarginKbn
            // 
            colSellMarginKbn.Caption = "信用区分（売）";
            colSellMarginKbn.ColumnEdit = repositoryItemRadioGroup1;
            colSellMarginKbn.FieldName = "SellMarginKbn";
            colSellMarginKbn.Name = "colSellMarginKbn";
            colSellMarginKbn.Visible = true;
            colSellMarginKbn.VisibleIndex = 3;
            colSellMarginKbn.Width = 107;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItemText, layoutControlItem4, layoutControlItem5 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(435, 308);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControlDefaultMarginKbnByCode;
            layoutControlItem1.Location = new System.Drawing.Point(0, 88);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(415, 172);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = checkEditUseDefaultMarginKbnByCode;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(415, 25);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonDelete;
            layoutControlItem3.Location = new System.Drawing.Point(0, 260);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(415, 28);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemText
            // 
            layoutControlItemText.Control = labelControl1;
            layoutControlItemText.Location = new System.Drawing.Point(0, 46);
            layoutControlItemText.Name = "layoutControlItemText";
            layoutControlItemText.Size = new System.Drawing.Size(415, 21);
            layoutControlItemText.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemText.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = labelControl2;
            layoutControlItem4.Location = new System.Drawing.Point(0, 67);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(415, 21);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = labelControl3;
            layoutControlItem5.Location = new System.Drawing.Point(0, 25);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(415, 21);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // ConfigDefaultMarginKbnByCode
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(layoutControl1);
            Name = "ConfigDefaultMarginKbnByCode";
            Size = new System.Drawing.Size(435, 308);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEditUseDefaultMarginKbnByCode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControlDefaultMarginKbnByCode).EndInit();
            ((System.ComponentModel.ISupportInitialize)defaultMarginKbnByCodeBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemText).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        public DevExpress.XtraGrid.GridControl gridControlDefaultMarginKbnByCode;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        public DevExpress.XtraEditors.CheckEdit checkEditUseDefaultMarginKbnByCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.BindingSource defaultMarginKbnByCodeBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colBuyMarginKbn;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colSellMarginKbn;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
