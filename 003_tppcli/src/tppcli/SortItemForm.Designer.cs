namespace tppcli
{
    partial class SortItemForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortItemForm));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditBroker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupTategyokuKbn = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.textEditQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupItemKind = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.textEditFutureGengetu = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditFutureKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.sortItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.advBandedGridView1 = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colItemKind = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFutureKind = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumnName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGengetu = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBroker = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTategyokuKbn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colMarginDetail = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSide = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPriority1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupMarginDetail = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopyToForm = new DevExpress.XtraEditors.SimpleButton();
            this.textEditGuid = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupSide = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupAzukariKbn = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonDeleteUnUsedSortItem = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUp = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDown = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.listViewSubportfolio = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.simpleButtonLoad = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTategyokuKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFutureGengetu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarginDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGuid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAzukariKbn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(225, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "サブポートフォリオに振り分ける設定をします。";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(169, 80);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 17);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "銘柄コード";
            // 
            // textEditCode
            // 
            this.textEditCode.Location = new System.Drawing.Point(238, 77);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Size = new System.Drawing.Size(54, 24);
            this.textEditCode.TabIndex = 1;
            this.textEditCode.EditValueChanged += new System.EventHandler(this.textEditCode_EditValueChanged);
            this.textEditCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCode_KeyDown);
            this.textEditCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditCode_KeyPress);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(298, 77);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.AllowFocused = false;
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.Size = new System.Drawing.Size(120, 24);
            this.textEditName.TabIndex = 2;
            this.textEditName.TabStop = false;
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(238, 167);
            this.comboBoxEditBroker.Name = "comboBoxEditBroker";
            this.comboBoxEditBroker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBroker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBroker.Size = new System.Drawing.Size(98, 24);
            this.comboBoxEditBroker.TabIndex = 5;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(169, 170);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(52, 17);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "証券会社";
            // 
            // radioGroupTategyokuKbn
            // 
            this.radioGroupTategyokuKbn.Location = new System.Drawing.Point(238, 197);
            this.radioGroupTategyokuKbn.Name = "radioGroupTategyokuKbn";
            this.radioGroupTategyokuKbn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "現物"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "信用")});
            this.radioGroupTategyokuKbn.Size = new System.Drawing.Size(180, 27);
            this.radioGroupTategyokuKbn.TabIndex = 6;
            this.radioGroupTategyokuKbn.SelectedIndexChanged += new System.EventHandler(this.radioGroupTategyokuKbn_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(169, 202);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 17);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "建玉区分";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(169, 363);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(26, 17);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "数量";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new System.Drawing.Point(238, 359);
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Properties.Mask.EditMask = "n0";
            this.textEditQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEditQty.Size = new System.Drawing.Size(98, 24);
            this.textEditQty.TabIndex = 11;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(169, 332);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 17);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "優先順位";
            // 
            // comboBoxEditPriority
            // 
            this.comboBoxEditPriority.Location = new System.Drawing.Point(238, 329);
            this.comboBoxEditPriority.Name = "comboBoxEditPriority";
            this.comboBoxEditPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPriority.Properties.Items.AddRange(new object[] {
            "単価益順",
            "単価損順",
            "建日古い順",
            "建日新しい順"});
            this.comboBoxEditPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPriority.Size = new System.Drawing.Size(98, 24);
            this.comboBoxEditPriority.TabIndex = 10;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(169, 110);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 17);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "先物種別";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(168, 50);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 17);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "商品種別";
            // 
            // radioGroupItemKind
            // 
            this.radioGroupItemKind.Location = new System.Drawing.Point(238, 45);
            this.radioGroupItemKind.Name = "radioGroupItemKind";
            this.radioGroupItemKind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "株式"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "先物")});
            this.radioGroupItemKind.Size = new System.Drawing.Size(180, 26);
            this.radioGroupItemKind.TabIndex = 0;
            this.radioGroupItemKind.SelectedIndexChanged += new System.EventHandler(this.radioGroupItemKind_SelectedIndexChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(168, 267);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(52, 17);
            this.labelControl9.TabIndex = 16;
            this.labelControl9.Text = "信用詳細";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(168, 140);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 17);
            this.labelControl10.TabIndex = 20;
            this.labelControl10.Text = "先物限月";
            // 
            // textEditFutureGengetu
            // 
            this.textEditFutureGengetu.Location = new System.Drawing.Point(238, 137);
            this.textEditFutureGengetu.Name = "textEditFutureGengetu";
            this.textEditFutureGengetu.Properties.Mask.EditMask = "0000/00";
            this.textEditFutureGengetu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.textEditFutureGengetu.Size = new System.Drawing.Size(98, 24);
            this.textEditFutureGengetu.TabIndex = 4;
            // 
            // comboBoxEditFutureKind
            // 
            this.comboBoxEditFutureKind.Location = new System.Drawing.Point(238, 107);
            this.comboBoxEditFutureKind.Name = "comboBoxEditFutureKind";
            this.comboBoxEditFutureKind.Properties.AutoHeight = false;
            this.comboBoxEditFutureKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFutureKind.Properties.Items.AddRange(new object[] {
            "日経平均先物",
            "日経平均先物ミニ",
            "TOPIX先物",
            "グロース250先物"});
            this.comboBoxEditFutureKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFutureKind.Size = new System.Drawing.Size(180, 24);
            this.comboBoxEditFutureKind.TabIndex = 3;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.sortItemBindingSource;
            this.gridControl1.Location = new System.Drawing.Point(510, 12);
            this.gridControl1.MainView = this.advBandedGridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(555, 400);
            this.gridControl1.TabIndex = 21;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.advBandedGridView1});
            this.gridControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDown);
            // 
            // sortItemBindingSource
            // 
            this.sortItemBindingSource.DataSource = typeof(Weldaro.ClientDefinitions.SortItem.SortItem);
            // 
            // advBandedGridView1
            // 
            this.advBandedGridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand1,
            this.gridBand5,
            this.gridBand8,
            this.gridBand3,
            this.gridBand9,
            this.gridBand7});
            this.advBandedGridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colItemKind,
            this.colCode,
            this.bandedGridColumnName,
            this.colFutureKind,
            this.colGengetu,
            this.colTategyokuKbn,
            this.colBroker,
            this.colMarginDetail,
            this.bandedGridColumn1,
            this.colPriority1,
            this.colQty,
            this.colSide});
            this.advBandedGridView1.FixedLineWidth = 4;
            this.advBandedGridView1.GridControl = this.gridControl1;
            this.advBandedGridView1.Name = "advBandedGridView1";
            this.advBandedGridView1.OptionsCustomization.AllowChangeColumnParent = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridView1.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridView1.OptionsView.ShowBands = false;
            this.advBandedGridView1.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridView1.OptionsView.ShowIndicator = false;
            this.advBandedGridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.advBandedGridView1_FocusedRowChanged);
            this.advBandedGridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.advBandedGridView1_CustomColumnDisplayText);
            this.advBandedGridView1.DoubleClick += new System.EventHandler(this.advBandedGridView1_DoubleClick);
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand4";
            this.gridBand2.Columns.Add(this.colItemKind);
            this.gridBand2.MinWidth = 12;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 49;
            // 
            // colItemKind
            // 
            this.colItemKind.Caption = "商品種別";
            this.colItemKind.FieldName = "ItemKind";
            this.colItemKind.MinWidth = 12;
            this.colItemKind.Name = "colItemKind";
            this.colItemKind.OptionsColumn.AllowEdit = false;
            this.colItemKind.OptionsColumn.AllowFocus = false;
            this.colItemKind.Visible = true;
            this.colItemKind.Width = 49;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand4});
            this.gridBand1.MinWidth = 12;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 1;
            this.gridBand1.Width = 89;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand2";
            this.gridBand4.Columns.Add(this.colCode);
            this.gridBand4.Columns.Add(this.colFutureKind);
            this.gridBand4.MinWidth = 12;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 0;
            this.gridBand4.Width = 89;
            // 
            // colCode
            // 
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.MinWidth = 12;
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowEdit = false;
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.Visible = true;
            this.colCode.Width = 89;
            // 
            // colFutureKind
            // 
            this.colFutureKind.Caption = "先物種別";
            this.colFutureKind.FieldName = "FutureKind";
            this.colFutureKind.MinWidth = 12;
            this.colFutureKind.Name = "colFutureKind";
            this.colFutureKind.OptionsColumn.AllowEdit = false;
            this.colFutureKind.OptionsColumn.AllowFocus = false;
            this.colFutureKind.RowIndex = 1;
            this.colFutureKind.Visible = true;
            this.colFutureKind.Width = 89;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand5";
            this.gridBand5.Columns.Add(this.bandedGridColumnName);
            this.gridBand5.Columns.Add(this.colGengetu);
            this.gridBand5.MinWidth = 16;
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 2;
            this.gridBand5.Width = 101;
            // 
            // bandedGridColumnName
            // 
            this.bandedGridColumnName.Caption = "銘柄名";
            this.bandedGridColumnName.MinWidth = 12;
            this.bandedGridColumnName.Name = "bandedGridColumnName";
            this.bandedGridColumnName.OptionsColumn.AllowEdit = false;
            this.bandedGridColumnName.OptionsColumn.AllowFocus = false;
            this.bandedGridColumnName.Visible = true;
            this.bandedGridColumnName.Width = 101;
            // 
            // colGengetu
            // 
            this.colGengetu.Caption = "先物限月";
            this.colGengetu.FieldName = "Gengetu";
            this.colGengetu.MinWidth = 12;
            this.colGengetu.Name = "colGengetu";
            this.colGengetu.OptionsColumn.AllowEdit = false;
            this.colGengetu.OptionsColumn.AllowFocus = false;
            this.colGengetu.RowIndex = 1;
            this.colGengetu.Visible = true;
            this.colGengetu.Width = 101;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "gridBand8";
            this.gridBand8.Columns.Add(this.colBroker);
            this.gridBand8.Columns.Add(this.colTategyokuKbn);
            this.gridBand8.MinWidth = 16;
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 3;
            this.gridBand8.Width = 60;
            // 
            // colBroker
            // 
            this.colBroker.Caption = "証券会社";
            this.colBroker.FieldName = "Broker";
            this.colBroker.MinWidth = 12;
            this.colBroker.Name = "colBroker";
            this.colBroker.OptionsColumn.AllowEdit = false;
            this.colBroker.OptionsColumn.AllowFocus = false;
            this.colBroker.Visible = true;
            this.colBroker.Width = 60;
            // 
            // colTategyokuKbn
            // 
            this.colTategyokuKbn.Caption = "建玉区分";
            this.colTategyokuKbn.FieldName = "TategyokuKbn";
            this.colTategyokuKbn.MinWidth = 12;
            this.colTategyokuKbn.Name = "colTategyokuKbn";
            this.colTategyokuKbn.OptionsColumn.AllowEdit = false;
            this.colTategyokuKbn.OptionsColumn.AllowFocus = false;
            this.colTategyokuKbn.RowIndex = 1;
            this.colTategyokuKbn.Visible = true;
            this.colTategyokuKbn.Width = 60;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand6});
            this.gridBand3.MinWidth = 19;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 4;
            this.gridBand3.Width = 90;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBand6";
            this.gridBand6.Columns.Add(this.colMarginDetail);
            this.gridBand6.Columns.Add(this.bandedGridColumn1);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 0;
            this.gridBand6.Width = 90;
            // 
            // colMarginDetail
            // 
            this.colMarginDetail.Caption = "信用詳細";
            this.colMarginDetail.FieldName = "MarginDetail";
            this.colMarginDetail.MinWidth = 90;
            this.colMarginDetail.Name = "colMarginDetail";
            this.colMarginDetail.OptionsColumn.AllowEdit = false;
            this.colMarginDetail.OptionsColumn.AllowFocus = false;
            this.colMarginDetail.Visible = true;
            this.colMarginDetail.Width = 90;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "預り区分";
            this.bandedGridColumn1.FieldName = "AzukariKbn";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowFocus = false;
            this.bandedGridColumn1.RowIndex = 1;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 90;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "gridBand9";
            this.gridBand9.Columns.Add(this.colSide);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.VisibleIndex = 5;
            this.gridBand9.Width = 65;
            // 
            // colSide
            // 
            this.colSide.Caption = "買い/売り";
            this.colSide.FieldName = "Side";
            this.colSide.MinWidth = 23;
            this.colSide.Name = "colSide";
            this.colSide.OptionsColumn.AllowEdit = false;
            this.colSide.OptionsColumn.AllowFocus = false;
            this.colSide.Visible = true;
            this.colSide.Width = 65;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "gridBand7";
            this.gridBand7.Columns.Add(this.colPriority1);
            this.gridBand7.Columns.Add(this.colQty);
            this.gridBand7.MinWidth = 16;
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 6;
            this.gridBand7.Width = 74;
            // 
            // colPriority1
            // 
            this.colPriority1.Caption = "優先順位";
            this.colPriority1.FieldName = "Priority";
            this.colPriority1.MinWidth = 12;
            this.colPriority1.Name = "colPriority1";
            this.colPriority1.OptionsColumn.AllowEdit = false;
            this.colPriority1.OptionsColumn.AllowFocus = false;
            this.colPriority1.Visible = true;
            this.colPriority1.Width = 74;
            // 
            // colQty
            // 
            this.colQty.Caption = "数量";
            this.colQty.FieldName = "Qty";
            this.colQty.MinWidth = 12;
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.RowIndex = 1;
            this.colQty.Visible = true;
            this.colQty.Width = 74;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(370, 387);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(58, 25);
            this.simpleButtonOK.TabIndex = 17;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(434, 387);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(58, 25);
            this.simpleButtonCancel.TabIndex = 18;
            this.simpleButtonCancel.Text = "キャンセル";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // radioGroupMarginDetail
            // 
            this.radioGroupMarginDetail.Location = new System.Drawing.Point(238, 263);
            this.radioGroupMarginDetail.Name = "radioGroupMarginDetail";
            this.radioGroupMarginDetail.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "制度"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一般"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一日")});
            this.radioGroupMarginDetail.Size = new System.Drawing.Size(180, 25);
            this.radioGroupMarginDetail.TabIndex = 8;
            // 
            // simpleButtonAdd
            // 
            this.simpleButtonAdd.Location = new System.Drawing.Point(433, 72);
            this.simpleButtonAdd.Name = "simpleButtonAdd";
            this.simpleButtonAdd.Size = new System.Drawing.Size(58, 33);
            this.simpleButtonAdd.TabIndex = 12;
            this.simpleButtonAdd.Text = "追加>>";
            this.simpleButtonAdd.Click += new System.EventHandler(this.simpleButtonAdd_Click);
            // 
            // simpleButtonUpdate
            // 
            this.simpleButtonUpdate.Location = new System.Drawing.Point(433, 161);
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.Size = new System.Drawing.Size(58, 33);
            this.simpleButtonUpdate.TabIndex = 14;
            this.simpleButtonUpdate.Text = "修正>>";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(433, 205);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(58, 33);
            this.simpleButtonDelete.TabIndex = 15;
            this.simpleButtonDelete.Text = "削除";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(434, 250);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(58, 33);
            this.simpleButtonClear.TabIndex = 16;
            this.simpleButtonClear.Text = "クリア";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // simpleButtonCopyToForm
            // 
            this.simpleButtonCopyToForm.Location = new System.Drawing.Point(433, 116);
            this.simpleButtonCopyToForm.Name = "simpleButtonCopyToForm";
            this.simpleButtonCopyToForm.Size = new System.Drawing.Size(58, 33);
            this.simpleButtonCopyToForm.TabIndex = 13;
            this.simpleButtonCopyToForm.Text = "<<修正";
            this.simpleButtonCopyToForm.Click += new System.EventHandler(this.simpleButtonCopyToForm_Click);
            // 
            // textEditGuid
            // 
            this.textEditGuid.Location = new System.Drawing.Point(402, 12);
            this.textEditGuid.Name = "textEditGuid";
            this.textEditGuid.Size = new System.Drawing.Size(89, 24);
            this.textEditGuid.TabIndex = 23;
            this.textEditGuid.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(169, 235);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(51, 17);
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "買い/売り";
            // 
            // radioGroupSide
            // 
            this.radioGroupSide.Location = new System.Drawing.Point(238, 230);
            this.radioGroupSide.Name = "radioGroupSide";
            this.radioGroupSide.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "買い"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "売り")});
            this.radioGroupSide.Size = new System.Drawing.Size(180, 27);
            this.radioGroupSide.TabIndex = 7;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(169, 300);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 17);
            this.labelControl12.TabIndex = 25;
            this.labelControl12.Text = "預り区分";
            // 
            // radioGroupAzukariKbn
            // 
            this.radioGroupAzukariKbn.Location = new System.Drawing.Point(237, 295);
            this.radioGroupAzukariKbn.Name = "radioGroupAzukariKbn";
            this.radioGroupAzukariKbn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "特定"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一般"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "NISA")});
            this.radioGroupAzukariKbn.Size = new System.Drawing.Size(180, 27);
            this.radioGroupAzukariKbn.TabIndex = 9;
            // 
            // simpleButtonDeleteUnUsedSortItem
            // 
            this.simpleButtonDeleteUnUsedSortItem.Appearance.Options.UseTextOptions = true;
            this.simpleButtonDeleteUnUsedSortItem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonDeleteUnUsedSortItem.Enabled = false;
            this.simpleButtonDeleteUnUsedSortItem.Location = new System.Drawing.Point(381, 359);
            this.simpleButtonDeleteUnUsedSortItem.Name = "simpleButtonDeleteUnUsedSortItem";
            this.simpleButtonDeleteUnUsedSortItem.Size = new System.Drawing.Size(110, 21);
            this.simpleButtonDeleteUnUsedSortItem.TabIndex = 26;
            this.simpleButtonDeleteUnUsedSortItem.Text = "未使用設定の削除";
            this.simpleButtonDeleteUnUsedSortItem.Click += new System.EventHandler(this.simpleButtonDeleteUnUsedSortItem_Click);
            // 
            // simpleButtonUp
            // 
            this.simpleButtonUp.Location = new System.Drawing.Point(134, 50);
            this.simpleButtonUp.Name = "simpleButtonUp";
            this.simpleButtonUp.Size = new System.Drawing.Size(22, 23);
            this.simpleButtonUp.TabIndex = 29;
            this.simpleButtonUp.Text = "↑";
            this.simpleButtonUp.Click += new System.EventHandler(this.simpleButtonUp_Click);
            // 
            // simpleButtonDown
            // 
            this.simpleButtonDown.Location = new System.Drawing.Point(134, 83);
            this.simpleButtonDown.Name = "simpleButtonDown";
            this.simpleButtonDown.Size = new System.Drawing.Size(22, 23);
            this.simpleButtonDown.TabIndex = 30;
            this.simpleButtonDown.Text = "↓";
            this.simpleButtonDown.Click += new System.EventHandler(this.simpleButtonDown_Click);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(3, 27);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(97, 17);
            this.labelControl14.TabIndex = 31;
            this.labelControl14.Text = "振り分け優先順位";
            // 
            // listViewSubportfolio
            // 
            this.listViewSubportfolio.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewSubportfolio.HideSelection = false;
            this.listViewSubportfolio.Location = new System.Drawing.Point(3, 50);
            this.listViewSubportfolio.Name = "listViewSubportfolio";
            this.listViewSubportfolio.Size = new System.Drawing.Size(125, 360);
            this.listViewSubportfolio.TabIndex = 32;
            this.listViewSubportfolio.UseCompatibleStateImageBehavior = false;
            this.listViewSubportfolio.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名前";
            this.columnHeader1.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Guid";
            // 
            // simpleButtonLoad
            // 
            this.simpleButtonLoad.Location = new System.Drawing.Point(134, 116);
            this.simpleButtonLoad.Name = "simpleButtonLoad";
            this.simpleButtonLoad.Size = new System.Drawing.Size(22, 23);
            this.simpleButtonLoad.TabIndex = 33;
            this.simpleButtonLoad.Text = "→";
            this.simpleButtonLoad.Click += new System.EventHandler(this.simpleButtonLoad_Click);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Enabled = false;
            this.simpleButtonApply.Location = new System.Drawing.Point(306, 387);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(58, 25);
            this.simpleButtonApply.TabIndex = 34;
            this.simpleButtonApply.Text = "適用";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // SortItemForm
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(1078, 427);
            this.Controls.Add(this.simpleButtonApply);
            this.Controls.Add(this.simpleButtonLoad);
            this.Controls.Add(this.listViewSubportfolio);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.simpleButtonDown);
            this.Controls.Add(this.simpleButtonUp);
            this.Controls.Add(this.simpleButtonDeleteUnUsedSortItem);
            this.Controls.Add(this.radioGroupAzukariKbn);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.radioGroupSide);
            this.Controls.Add(this.textEditGuid);
            this.Controls.Add(this.simpleButtonCopyToForm);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButtonDelete);
            this.Controls.Add(this.simpleButtonUpdate);
            this.Controls.Add(this.simpleButtonAdd);
            this.Controls.Add(this.radioGroupMarginDetail);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.textEditFutureGengetu);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.radioGroupItemKind);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.comboBoxEditPriority);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.textEditQty);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.radioGroupTategyokuKbn);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEditBroker);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.textEditCode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEditFutureKind);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SortItemForm.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortItemForm";
            this.Text = "建玉振り分け設定";
            this.Load += new System.EventHandler(this.SortItemForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupTategyokuKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFutureGengetu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarginDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditGuid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupAzukariKbn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEditCode;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBroker;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.RadioGroup radioGroupTategyokuKbn;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit textEditQty;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPriority;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.RadioGroup radioGroupItemKind;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit textEditFutureGengetu;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFutureKind;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource sortItemBindingSource;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colItemKind;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCode;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colFutureKind;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGengetu;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBroker;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTategyokuKbn;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colMarginDetail;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPriority1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colQty;
        private DevExpress.XtraEditors.RadioGroup radioGroupMarginDetail;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopyToForm;
        private DevExpress.XtraEditors.TextEdit textEditGuid;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.RadioGroup radioGroupSide;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colSide;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.RadioGroup radioGroupAzukariKbn;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDeleteUnUsedSortItem;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUp;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDown;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.ListView listViewSubportfolio;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLoad;
        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
    }
}
