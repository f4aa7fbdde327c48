namespace tppcli.BoardControl
{
    partial class BoardOrderControl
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardOrderControl));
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
            this.radioGroupItemKind = new DevExpress.XtraEditors.RadioGroup();
            this.textEditCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditFutureKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditGengetu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditUnit = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditBroker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroupOpenClose = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupGenbutuMarginKbn = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAzukariKbn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditOrderCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMarket = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonTool = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditMarginKbnBuy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMarginKbnSell = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonSend = new DevExpress.XtraEditors.SimpleButton();
            this.radioGroupBaibaiKbn = new DevExpress.XtraEditors.RadioGroup();
            this.checkEditAutoLargeOrder = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditClearBuySellWhenOrdered = new DevExpress.XtraEditors.CheckEdit();
            this.priceControl = new tppcli.UserControls.QtyControl();
            this.tppPriceSpinEdit = new TppPriceSpinEdit();
            this.qtyControl1 = new tppcli.UserControls.QtyControl();
            this.tppQtySpinEdit = new TppQtySpinEdit();
            this.boardInfo1 = new BoardInfo();
            this.boardBase1 = new BoardBase();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOpenClose.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupGenbutuMarginKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarginKbnBuy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarginKbnSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoLargeOrder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearBuySellWhenOrdered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppQtySpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioGroupItemKind
            // 
            this.radioGroupItemKind.Location = new System.Drawing.Point(224, 1);
            this.radioGroupItemKind.Name = "radioGroupItemKind";
            this.radioGroupItemKind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "株式"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "先物")});
            this.radioGroupItemKind.Size = new System.Drawing.Size(108, 26);
            this.radioGroupItemKind.TabIndex = 3;
            this.radioGroupItemKind.SelectedIndexChanged += new System.EventHandler(this.radioGroupItemKind_SelectedIndexChanged);
            // 
            // textEditCode
            // 
            this.textEditCode.Location = new System.Drawing.Point(3, 3);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Properties.AutoHeight = false;
            this.textEditCode.Size = new System.Drawing.Size(57, 24);
            this.textEditCode.TabIndex = 0;
            this.textEditCode.ToolTip = "銘柄コード";
            this.textEditCode.TextChanged += new System.EventHandler(this.textEditCode_TextChanged);
            // 
            // comboBoxEditFutureKind
            // 
            this.comboBoxEditFutureKind.Location = new System.Drawing.Point(3, 33);
            this.comboBoxEditFutureKind.Name = "comboBoxEditFutureKind";
            this.comboBoxEditFutureKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFutureKind.Properties.Items.AddRange(new object[] {
            "日経平均先物",
            "日経平均先物ミニ",
            "TOPIX先物",
            "グロース250先物"});
            this.comboBoxEditFutureKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFutureKind.Size = new System.Drawing.Size(120, 24);
            this.comboBoxEditFutureKind.TabIndex = 4;
            this.comboBoxEditFutureKind.Visible = false;
            this.comboBoxEditFutureKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFutureKind_SelectedIndexChanged);
            // 
            // comboBoxEditGengetu
            // 
            this.comboBoxEditGengetu.Location = new System.Drawing.Point(130, 31);
            this.comboBoxEditGengetu.Name = "comboBoxEditGengetu";
            this.comboBoxEditGengetu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGengetu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGengetu.Size = new System.Drawing.Size(88, 24);
            this.comboBoxEditGengetu.TabIndex = 5;
            this.comboBoxEditGengetu.Visible = false;
            this.comboBoxEditGengetu.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGengetu_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(66, 3);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.Size = new System.Drawing.Size(109, 24);
            this.textEditName.TabIndex = 1;
            // 
            // textEditUnit
            // 
            this.textEditUnit.Location = new System.Drawing.Point(181, 3);
            this.textEditUnit.Name = "textEditUnit";
            this.textEditUnit.Properties.ReadOnly = true;
            this.textEditUnit.Size = new System.Drawing.Size(37, 24);
            this.textEditUnit.TabIndex = 2;
            this.textEditUnit.ToolTip = "単元株数";
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(31, 423);
            this.comboBoxEditBroker.Name = "comboBoxEditBroker";
            this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditBroker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBroker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBroker.Size = new System.Drawing.Size(76, 22);
            toolTipItem1.Text = "証券会社選択\r\n「全て」を選択すると、返済時は証券会社表示順設定の上位順（証券会社選択コンボボックスの上から順）に返済可能建玉を検索、新規時は先頭の証券会社にて発注します。\r\n";
            superToolTip1.Items.Add(toolTipItem1);
            this.comboBoxEditBroker.SuperTip = superToolTip1;
            this.comboBoxEditBroker.TabIndex = 10;
            this.comboBoxEditBroker.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBroker_SelectedIndexChanged);
            // 
            // radioGroupOpenClose
            // 
            this.radioGroupOpenClose.Location = new System.Drawing.Point(0, 365);
            this.radioGroupOpenClose.Name = "radioGroupOpenClose";
            this.radioGroupOpenClose.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupOpenClose.Properties.Appearance.Options.UseFont = true;
            this.radioGroupOpenClose.Properties.Columns = 3;
            this.radioGroupOpenClose.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "新規"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "返済"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "オートネッティング")});
            this.radioGroupOpenClose.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroupOpenClose.Size = new System.Drawing.Size(209, 24);
            toolTipTitleItem1.Text = "取引区分";
            toolTipItem2.Text = "・新規\r\n\u3000必ず新規売買を行います。\r\n";
            toolTipItem3.Text = "・返済\r\n\u3000必ず返済売買を行います。メインポートフォリオに相対する建玉が無い場合はエラーになります。\r\n";
            toolTipItem4.Text = "・オートネッティング\r\n\u3000メインポートフォリオに返済する建玉が無い場合、もしくは返済建玉の数量が注文数量に満たない場合に新規注文になります。";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipItem3);
            superToolTip2.Items.Add(toolTipSeparatorItem3);
            superToolTip2.Items.Add(toolTipItem4);
            this.radioGroupOpenClose.SuperTip = superToolTip2;
            this.radioGroupOpenClose.TabIndex = 6;
            this.radioGroupOpenClose.SelectedIndexChanged += new System.EventHandler(this.radioGroupOpenClose_SelectedIndexChanged);
            // 
            // radioGroupGenbutuMarginKbn
            // 
            this.radioGroupGenbutuMarginKbn.Location = new System.Drawing.Point(223, 365);
            this.radioGroupGenbutuMarginKbn.Name = "radioGroupGenbutuMarginKbn";
            this.radioGroupGenbutuMarginKbn.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupGenbutuMarginKbn.Properties.Appearance.Options.UseFont = true;
            this.radioGroupGenbutuMarginKbn.Properties.Columns = 3;
            this.radioGroupGenbutuMarginKbn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "現物"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "信用")});
            this.radioGroupGenbutuMarginKbn.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroupGenbutuMarginKbn.Size = new System.Drawing.Size(109, 24);
            this.radioGroupGenbutuMarginKbn.TabIndex = 7;
            this.radioGroupGenbutuMarginKbn.SelectedIndexChanged += new System.EventHandler(this.radioGroupBaibaiKbn_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(1, 397);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(92, 15);
            this.labelControl1.TabIndex = 63;
            this.labelControl1.Text = "新規信用区分(買)";
            // 
            // comboBoxEditAzukariKbn
            // 
            this.comboBoxEditAzukariKbn.Location = new System.Drawing.Point(185, 423);
            this.comboBoxEditAzukariKbn.Name = "comboBoxEditAzukariKbn";
            this.comboBoxEditAzukariKbn.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditAzukariKbn.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditAzukariKbn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAzukariKbn.Properties.Items.AddRange(new object[] {
            "特定",
            "一般"});
            this.comboBoxEditAzukariKbn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAzukariKbn.Size = new System.Drawing.Size(56, 22);
            this.comboBoxEditAzukariKbn.TabIndex = 12;
            this.comboBoxEditAzukariKbn.ToolTip = "預り区分";
            this.comboBoxEditAzukariKbn.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditAzukariKbn_SelectedIndexChanged);
            // 
            // comboBoxEditOrderCondition
            // 
            this.comboBoxEditOrderCondition.Location = new System.Drawing.Point(185, 542);
            this.comboBoxEditOrderCondition.Name = "comboBoxEditOrderCondition";
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditOrderCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition.Size = new System.Drawing.Size(74, 24);
            this.comboBoxEditOrderCondition.TabIndex = 13;
            this.comboBoxEditOrderCondition.ToolTip = "執行区分選択";
            this.comboBoxEditOrderCondition.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditOrderCondition_SelectedIndexChanged);
            // 
            // comboBoxEditMarket
            // 
            this.comboBoxEditMarket.Location = new System.Drawing.Point(113, 423);
            this.comboBoxEditMarket.Name = "comboBoxEditMarket";
            this.comboBoxEditMarket.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditMarket.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMarket.Properties.DropDownRows = 8;
            this.comboBoxEditMarket.Properties.Items.AddRange(new object[] {
            "SOR",
            "東証",
            "名証",
            "札証",
            "福証",
            "PTS",
            "JNX",
            "ChiX",
            "オートSOR"});
            this.comboBoxEditMarket.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMarket.Size = new System.Drawing.Size(66, 22);
            toolTipItem5.Text = "SORあり・・・SOR（JNETCROSS含む）注文を有効にします。\r\nSORなし・・・SOR注文を無効にします\r\nオートSOR・・・T++が自動でSORを有効/無効化します。成行では自動でSORを有効にします。\r\n指値の場合は、買い（売り）注文の場合、指値が最良売（買）気配と同値以上（以下）の場合に自動的にSOR注文となります。";
            superToolTip3.Items.Add(toolTipItem5);
            this.comboBoxEditMarket.SuperTip = superToolTip3;
            this.comboBoxEditMarket.TabIndex = 11;
            this.comboBoxEditMarket.ToolTip = "市場";
            this.comboBoxEditMarket.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMarket_SelectedIndexChanged);
            // 
            // simpleButtonTool
            // 
            this.simpleButtonTool.Location = new System.Drawing.Point(293, 423);
            this.simpleButtonTool.Name = "simpleButtonTool";
            this.simpleButtonTool.Size = new System.Drawing.Size(39, 23);
            this.simpleButtonTool.TabIndex = 14;
            this.simpleButtonTool.Text = "ツール";
            this.simpleButtonTool.ToolTip = "ツールバーメニュー";
            this.simpleButtonTool.Click += new System.EventHandler(this.simpleButtonTool_Click);
            // 
            // comboBoxEditMarginKbnBuy
            // 
            this.comboBoxEditMarginKbnBuy.Location = new System.Drawing.Point(99, 395);
            this.comboBoxEditMarginKbnBuy.Name = "comboBoxEditMarginKbnBuy";
            this.comboBoxEditMarginKbnBuy.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditMarginKbnBuy.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarginKbnBuy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMarginKbnBuy.Properties.Items.AddRange(new object[] {
            "制度",
            "一般",
            "一日"});
            this.comboBoxEditMarginKbnBuy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMarginKbnBuy.Size = new System.Drawing.Size(65, 22);
            this.comboBoxEditMarginKbnBuy.TabIndex = 8;
            this.comboBoxEditMarginKbnBuy.ToolTip = "証券会社選択";
            this.comboBoxEditMarginKbnBuy.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMarginKbnBuy_SelectedIndexChanged);
            // 
            // comboBoxEditMarginKbnSell
            // 
            this.comboBoxEditMarginKbnSell.Location = new System.Drawing.Point(267, 395);
            this.comboBoxEditMarginKbnSell.Name = "comboBoxEditMarginKbnSell";
            this.comboBoxEditMarginKbnSell.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditMarginKbnSell.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarginKbnSell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMarginKbnSell.Properties.Items.AddRange(new object[] {
            "制度",
            "一般",
            "一日"});
            this.comboBoxEditMarginKbnSell.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMarginKbnSell.Size = new System.Drawing.Size(65, 22);
            this.comboBoxEditMarginKbnSell.TabIndex = 9;
            this.comboBoxEditMarginKbnSell.ToolTip = "証券会社選択";
            this.comboBoxEditMarginKbnSell.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMarginKbnSell_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(169, 398);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(92, 15);
            this.labelControl3.TabIndex = 71;
            this.labelControl3.Text = "新規信用区分(売)";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(1, 494);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 17);
            this.labelControl2.TabIndex = 72;
            this.labelControl2.Text = "数量";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(0, 547);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(26, 17);
            this.labelControl4.TabIndex = 74;
            this.labelControl4.Text = "価格";
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Location = new System.Drawing.Point(265, 540);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(67, 25);
            this.simpleButtonSend.TabIndex = 17;
            this.simpleButtonSend.Text = "送信(&R)";
            this.simpleButtonSend.Click += new System.EventHandler(this.simpleButtonSend_Click);
            // 
            // radioGroupBaibaiKbn
            // 
            this.radioGroupBaibaiKbn.Location = new System.Drawing.Point(31, 450);
            this.radioGroupBaibaiKbn.Name = "radioGroupBaibaiKbn";
            this.radioGroupBaibaiKbn.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "買"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "売")});
            this.radioGroupBaibaiKbn.Size = new System.Drawing.Size(98, 24);
            this.radioGroupBaibaiKbn.TabIndex = 75;
            this.radioGroupBaibaiKbn.SelectedIndexChanged += new System.EventHandler(this.radioGroupBaibaiKbn_SelectedIndexChanged_1);
            // 
            // checkEditAutoLargeOrder
            // 
            this.checkEditAutoLargeOrder.Location = new System.Drawing.Point(231, 490);
            this.checkEditAutoLargeOrder.Name = "checkEditAutoLargeOrder";
            this.checkEditAutoLargeOrder.Properties.Caption = "オートラージ注文";
            this.checkEditAutoLargeOrder.Size = new System.Drawing.Size(101, 21);
            toolTipItem6.Text = resources.GetString("toolTipItem6.Text");
            superToolTip4.Items.Add(toolTipItem6);
            this.checkEditAutoLargeOrder.SuperTip = superToolTip4;
            this.checkEditAutoLargeOrder.TabIndex = 77;
            this.checkEditAutoLargeOrder.CheckedChanged += new System.EventHandler(this.checkEditAutoLargeOrder_CheckedChanged);
            // 
            // checkEditClearBuySellWhenOrdered
            // 
            this.checkEditClearBuySellWhenOrdered.Location = new System.Drawing.Point(139, 451);
            this.checkEditClearBuySellWhenOrdered.Name = "checkEditClearBuySellWhenOrdered";
            this.checkEditClearBuySellWhenOrdered.Properties.Caption = "発注後クリア";
            this.checkEditClearBuySellWhenOrdered.Size = new System.Drawing.Size(100, 21);
            this.checkEditClearBuySellWhenOrdered.TabIndex = 80;
            this.checkEditClearBuySellWhenOrdered.CheckedChanged += new System.EventHandler(this.checkEditClearBuySellWhenOrdered_CheckedChanged);
            // 
            // priceControl
            // 
            this.priceControl.EditorType = tppcli.UserControls.QtyControl.EditorTypeEnum.Price;
            this.priceControl.Location = new System.Drawing.Point(135, 535);
            this.priceControl.Name = "priceControl";
            this.priceControl.QtyTextEdit = this.tppPriceSpinEdit;
            this.priceControl.Size = new System.Drawing.Size(46, 45);
            this.priceControl.TabIndex = 79;
            // 
            // tppPriceSpinEdit
            // 
            this.tppPriceSpinEdit.Location = new System.Drawing.Point(32, 544);
            this.tppPriceSpinEdit.Name = "tppPriceSpinEdit";
            this.tppPriceSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tppPriceSpinEdit.Properties.Appearance.Options.UseFont = true;
            this.tppPriceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, false, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, false, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEdit.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEdit.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppPriceSpinEdit.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEdit.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEdit.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEdit.Size = new System.Drawing.Size(97, 26);
            this.tppPriceSpinEdit.TabIndex = 16;
            this.tppPriceSpinEdit.TextChanged += new System.EventHandler(this.tppPriceSpinEdit_TextChanged);
            // 
            // qtyControl1
            // 
            this.qtyControl1.EditorType = tppcli.UserControls.QtyControl.EditorTypeEnum.Qty;
            this.qtyControl1.Location = new System.Drawing.Point(135, 478);
            this.qtyControl1.Name = "qtyControl1";
            this.qtyControl1.QtyTextEdit = this.tppQtySpinEdit;
            this.qtyControl1.Size = new System.Drawing.Size(46, 45);
            this.qtyControl1.TabIndex = 78;
            // 
            // tppQtySpinEdit
            // 
            this.tppQtySpinEdit.Location = new System.Drawing.Point(32, 487);
            this.tppQtySpinEdit.Name = "tppQtySpinEdit";
            this.tppQtySpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tppQtySpinEdit.Properties.Appearance.Options.UseFont = true;
            this.tppQtySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, false, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, false, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "△", 16, true, false, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▽", 16, true, false, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "全", 16, true, false, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppQtySpinEdit.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppQtySpinEdit.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.tppQtySpinEdit.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppQtySpinEdit.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppQtySpinEdit.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppQtySpinEdit.Properties.UseMaskAsDisplayFormat = true;
            this.tppQtySpinEdit.Size = new System.Drawing.Size(97, 26);
            this.tppQtySpinEdit.TabIndex = 15;
            this.tppQtySpinEdit.ToolTip = "数量";
            this.tppQtySpinEdit.TextChanged += new System.EventHandler(this.tppQtySpinEdit_TextChanged);
            // 
            // boardInfo1
            // 
            this.boardInfo1.Location = new System.Drawing.Point(1, 34);
            this.boardInfo1.Name = "boardInfo1";
            this.boardInfo1.Size = new System.Drawing.Size(197, 325);
            this.boardInfo1.TabIndex = 58;
            this.boardInfo1.TabStop = false;
            // 
            // boardBase1
            // 
            this.boardBase1.DispUnit = false;
            this.boardBase1.Location = new System.Drawing.Point(199, 34);
            this.boardBase1.Name = "boardBase1";
            this.boardBase1.Size = new System.Drawing.Size(331, 325);
            this.boardBase1.TabIndex = 0;
            this.boardBase1.TabStop = false;
            this.boardBase1.BoardPauseEvent += new BoardBase.BoardPauseEventHandler(this.boardBase1_BoardPauseEvent);
            // 
            // BoardOrderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.checkEditClearBuySellWhenOrdered);
            this.Controls.Add(this.priceControl);
            this.Controls.Add(this.qtyControl1);
            this.Controls.Add(this.checkEditAutoLargeOrder);
            this.Controls.Add(this.tppPriceSpinEdit);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.radioGroupBaibaiKbn);
            this.Controls.Add(this.tppQtySpinEdit);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEditOrderCondition);
            this.Controls.Add(this.simpleButtonSend);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.comboBoxEditMarginKbnSell);
            this.Controls.Add(this.comboBoxEditMarginKbnBuy);
            this.Controls.Add(this.simpleButtonTool);
            this.Controls.Add(this.comboBoxEditMarket);
            this.Controls.Add(this.comboBoxEditAzukariKbn);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.radioGroupGenbutuMarginKbn);
            this.Controls.Add(this.radioGroupOpenClose);
            this.Controls.Add(this.boardInfo1);
            this.Controls.Add(this.comboBoxEditBroker);
            this.Controls.Add(this.textEditUnit);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.comboBoxEditGengetu);
            this.Controls.Add(this.comboBoxEditFutureKind);
            this.Controls.Add(this.textEditCode);
            this.Controls.Add(this.radioGroupItemKind);
            this.Controls.Add(this.boardBase1);
            this.Name = "BoardOrderControl";
            this.Size = new System.Drawing.Size(653, 593);
            this.Load += new System.EventHandler(this.BoardOrderControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOpenClose.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupGenbutuMarginKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarginKbnBuy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarginKbnSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoLargeOrder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearBuySellWhenOrdered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppQtySpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFutureKind;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGengetu;
        private DevExpress.XtraEditors.TextEdit textEditName;
        public DevExpress.XtraEditors.ComboBoxEdit textEditCode;
        private DevExpress.XtraEditors.TextEdit textEditUnit;
        public TppQtySpinEdit tppQtySpinEdit;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBroker;
        private BoardInfo boardInfo1;
        private DevExpress.XtraEditors.RadioGroup radioGroupOpenClose;
        private DevExpress.XtraEditors.RadioGroup radioGroupGenbutuMarginKbn;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAzukariKbn;
        public BoardBase boardBase1;
        public DevExpress.XtraEditors.RadioGroup radioGroupItemKind;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrderCondition;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMarket;
        public DevExpress.XtraEditors.SimpleButton simpleButtonTool;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMarginKbnBuy;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMarginKbnSell;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private TppPriceSpinEdit tppPriceSpinEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSend;
        private DevExpress.XtraEditors.RadioGroup radioGroupBaibaiKbn;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoLargeOrder;
        private tppcli.UserControls.QtyControl qtyControl1;
        private tppcli.UserControls.QtyControl priceControl;
        private DevExpress.XtraEditors.CheckEdit checkEditClearBuySellWhenOrdered;
    }
}
