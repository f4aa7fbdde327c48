namespace tppcli
{
    partial class InputOrderControlBase
    {
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonGenbutu = new System.Windows.Forms.RadioButton();
            this.radioButtonMarginBuy = new System.Windows.Forms.RadioButton();
            this.radioButtonMarginSell = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonSBI = new System.Windows.Forms.RadioButton();
            this.radioButtonClick = new System.Windows.Forms.RadioButton();
            this.radioButtonRakuten = new System.Windows.Forms.RadioButton();
            this.radioButtonOkasan = new System.Windows.Forms.RadioButton();
            this.radioButtonQuanoLor = new System.Windows.Forms.RadioButton();
            this.radioButtonMatsui = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textEditCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditUnit = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.textEditEarnings = new DevExpress.XtraEditors.TextEdit();
            this.textEditRegulation = new DevExpress.XtraEditors.TextEdit();
            this.textEditCommissionOneDayShort = new DevExpress.XtraEditors.TextEdit();
            this.textEditAmount = new DevExpress.XtraEditors.TextEdit();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textEditQty = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonQtySmallSpinUp = new System.Windows.Forms.Button();
            this.buttonQtySmallSpinDown = new System.Windows.Forms.Button();
            this.buttonQtyLargeSpinUp = new System.Windows.Forms.Button();
            this.buttonQtyLargeSpinDown = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButtonNariyuki = new System.Windows.Forms.RadioButton();
            this.radioButtonSasine = new System.Windows.Forms.RadioButton();
            this.comboBoxEditOrderCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditPrice = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonPriceSpinUp = new System.Windows.Forms.Button();
            this.buttonPriceSpinDown = new System.Windows.Forms.Button();
            this.buttonPriceLargeSpinUp = new System.Windows.Forms.Button();
            this.buttonPriceLargeSpinDown = new System.Windows.Forms.Button();
            this.groupBoxMarginKbn = new System.Windows.Forms.GroupBox();
            this.radioButtonSeido = new System.Windows.Forms.RadioButton();
            this.radioButtonIppan = new System.Windows.Forms.RadioButton();
            this.radioButtonOneDay = new System.Windows.Forms.RadioButton();
            this.comboBoxEditMarket = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditAzukariKbn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonTool = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonSpecificBroker = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonExpantion = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSend = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButtonDuplicate = new DevExpress.XtraEditors.DropDownButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxSpecificTime = new System.Windows.Forms.CheckBox();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkBoxGyakusasine = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxEditGyakusasineCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.tppSpinEditTriggerPrice = new tppcli.TppPriceSpinEdit();
            this.comboBoxEditBroker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroupBaibaiKbn2 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupMarginKbn2 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupOrderMethod2 = new DevExpress.XtraEditors.RadioGroup();
            this.comboBoxEditOrderCondition2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditCode2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditName2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditUnit2 = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.simpleButtonUpdate2 = new DevExpress.XtraEditors.SimpleButton();
            this.tppSpinEditQty2 = new tppcli.TppQtySpinEdit();
            this.tppSpinEditPrice2 = new tppcli.TppPriceSpinEdit();
            this.textEditEarnings2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditRegulation2 = new DevExpress.XtraEditors.TextEdit();
            this.textEditCommissionOneDayShort2 = new DevExpress.XtraEditors.TextEdit();
            this.qtyControl1 = new tppcli.UserControls.QtyControl();
            this.PriceControl = new tppcli.UserControls.QtyControl();
            this.boardInfo1 = new tppcli.BoardControl.BoardInfo();
            this.boardBase1 = new tppcli.BoardControl.BoardBase();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20times = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBoxMarginKbn.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEarnings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegulation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCommissionOneDayShort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarginKbn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditQty2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditPrice2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEarnings2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegulation2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCommissionOneDayShort2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonGenbutu);
            this.groupBox1.Controls.Add(this.radioButtonMarginBuy);
            this.groupBox1.Controls.Add(this.radioButtonMarginSell);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 40);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "売買区分";
            // 
            // radioButtonGenbutu
            // 
            this.radioButtonGenbutu.AutoSize = true;
            this.radioButtonGenbutu.Location = new System.Drawing.Point(6, 16);
            this.radioButtonGenbutu.Name = "radioButtonGenbutu";
            this.radioButtonGenbutu.TabIndex = 0;
            this.radioButtonGenbutu.Text = "現物買";
            this.radioButtonGenbutu.UseVisualStyleBackColor = true;
            this.radioButtonGenbutu.CheckedChanged += new System.EventHandler(this.radioButtonGenbutu_CheckedChanged);
            // 
            // radioButtonMarginBuy
            // 
            this.radioButtonMarginBuy.AutoSize = true;
            this.radioButtonMarginBuy.Location = new System.Drawing.Point(100, 16);
            this.radioButtonMarginBuy.Name = "radioButtonMarginBuy";
            this.radioButtonMarginBuy.TabIndex = 1;
            this.radioButtonMarginBuy.Text = "信用新規買";
            this.radioButtonMarginBuy.UseVisualStyleBackColor = true;
            this.radioButtonMarginBuy.CheckedChanged += new System.EventHandler(this.radioButtonMarginBuy_CheckedChanged);
            // 
            // radioButtonMarginSell
            // 
            this.radioButtonMarginSell.AutoSize = true;
            this.radioButtonMarginSell.Location = new System.Drawing.Point(200, 16);
            this.radioButtonMarginSell.Name = "radioButtonMarginSell";
            this.radioButtonMarginSell.TabIndex = 2;
            this.radioButtonMarginSell.Text = "信用新規売";
            this.radioButtonMarginSell.UseVisualStyleBackColor = true;
            this.radioButtonMarginSell.CheckedChanged += new System.EventHandler(this.radioButtonMarginSell_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonSBI);
            this.groupBox2.Controls.Add(this.radioButtonClick);
            this.groupBox2.Controls.Add(this.radioButtonRakuten);
            this.groupBox2.Controls.Add(this.radioButtonOkasan);
            this.groupBox2.Controls.Add(this.radioButtonQuanoLor);
            this.groupBox2.Controls.Add(this.radioButtonMatsui);
            this.groupBox2.Location = new System.Drawing.Point(3, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(305, 62);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "証券会社";
            // 
            // radioButtonSBI
            // 
            this.radioButtonSBI.AutoSize = true;
            this.radioButtonSBI.Location = this.brokerPosition[0];
            this.radioButtonSBI.Name = "radioButtonSBI";
            this.radioButtonSBI.TabIndex = 0;
            this.radioButtonSBI.UseVisualStyleBackColor = true;
            this.radioButtonSBI.CheckedChanged += new System.EventHandler(this.radioButtonSBI_CheckedChanged);
            this.radioButtonSBI.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // radioButtonClick
            // 
            this.radioButtonClick.AutoSize = true;
            this.radioButtonClick.Location = this.brokerPosition[1];
            this.radioButtonClick.Name = "radioButtonClick";
            this.radioButtonClick.TabIndex = 1;
            this.radioButtonClick.UseVisualStyleBackColor = true;
            this.radioButtonClick.CheckedChanged += new System.EventHandler(this.radioButtonClick_CheckedChanged);
            this.radioButtonClick.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // radioButtonRakuten
            // 
            this.radioButtonRakuten.AutoSize = true;
            this.radioButtonRakuten.Location = this.brokerPosition[2];
            this.radioButtonRakuten.Name = "radioButtonRakuten";
            this.radioButtonRakuten.TabIndex = 2;
            this.radioButtonRakuten.UseVisualStyleBackColor = true;
            this.radioButtonRakuten.CheckedChanged += new System.EventHandler(this.radioButtonRakuten_CheckedChanged);
            this.radioButtonRakuten.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // radioButtonOkasan
            // 
            this.radioButtonOkasan.AutoSize = true;
            this.radioButtonOkasan.Location = this.brokerPosition[3];
            this.radioButtonOkasan.Name = "radioButtonOkasan";
            this.radioButtonOkasan.TabIndex = 3;
            this.radioButtonOkasan.UseVisualStyleBackColor = true;
            this.radioButtonOkasan.CheckedChanged += new System.EventHandler(this.radioButtonOkasan_CheckedChanged);
            this.radioButtonOkasan.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // radioButtonQuanoLor
            // 
            this.radioButtonQuanoLor.AutoSize = true;
            this.radioButtonQuanoLor.Location = this.brokerPosition[4];
            this.radioButtonQuanoLor.Name = "radioButtonQuanoLor";
            this.radioButtonQuanoLor.TabIndex = 4;
            this.radioButtonQuanoLor.UseVisualStyleBackColor = true;
            this.radioButtonQuanoLor.CheckedChanged += new System.EventHandler(this.radioButtonQuanoLor_CheckedChanged);
            this.radioButtonQuanoLor.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // radioButtonMatsui
            // 
            this.radioButtonMatsui.AutoSize = true;
            this.radioButtonMatsui.Location = this.brokerPosition[5];
            this.radioButtonMatsui.Name = "radioButtonMatsui";
            this.radioButtonMatsui.TabIndex = 5;
            this.radioButtonMatsui.UseVisualStyleBackColor = true;
            this.radioButtonMatsui.CheckedChanged += new System.EventHandler(this.radioButtonMatsui_CheckedChanged);
            this.radioButtonMatsui.Click += new System.EventHandler(this.radioButtonBroker_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textEditCode);
            this.groupBox3.Controls.Add(this.textEditName);
            this.groupBox3.Controls.Add(this.textEditUnit);
            this.groupBox3.Controls.Add(this.textEditEarnings);
            this.groupBox3.Controls.Add(this.textEditRegulation);
            this.groupBox3.Controls.Add(this.textEditCommissionOneDayShort);
            this.groupBox3.Location = new System.Drawing.Point(3, 109);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(305, 66);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "銘柄";
            // 
            // textEditCode
            // 
            this.textEditCode.Location = new System.Drawing.Point(6, 16);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditCode.Size = new System.Drawing.Size(60, 22);
            this.textEditCode.TabIndex = 0;
            this.textEditCode.EditValueChanged += new System.EventHandler(this.textEditCode_EditValueChanged);
            this.textEditCode.Enter += new System.EventHandler(this.textEditCode_Enter);
            this.textEditCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCode_KeyDown);
            this.textEditCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditCode_KeyPress);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(70, 16);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.Size = new System.Drawing.Size(150, 22);
            this.textEditName.TabIndex = 1;
            this.textEditName.TabStop = false;
            // 
            // textEditUnit
            // 
            this.textEditUnit.Location = new System.Drawing.Point(224, 16);
            this.textEditUnit.Name = "textEditUnit";
            this.textEditUnit.Properties.ReadOnly = true;
            this.textEditUnit.Size = new System.Drawing.Size(40, 22);
            this.textEditUnit.TabIndex = 2;
            this.textEditUnit.TabStop = false;
            // 
            // simpleButtonUpdate
            // 
            this.simpleButtonUpdate.Location = new System.Drawing.Point(271, 124);
            this.simpleButtonUpdate.Name = "simpleButtonUpdate";
            this.simpleButtonUpdate.Size = new System.Drawing.Size(32, 23);
            this.simpleButtonUpdate.TabIndex = 3;
            this.simpleButtonUpdate.TabStop = false;
            this.simpleButtonUpdate.Text = "更新";
            this.simpleButtonUpdate.ToolTip = "銘柄データを更新します。";
            this.simpleButtonUpdate.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // textEditEarnings
            // 
            this.textEditEarnings.Location = new System.Drawing.Point(6, 41);
            this.textEditEarnings.Name = "textEditEarnings";
            this.textEditEarnings.Properties.ReadOnly = true;
            this.textEditEarnings.Size = new System.Drawing.Size(80, 20);
            this.textEditEarnings.TabStop = false;
            // 
            // textEditRegulation
            // 
            this.textEditRegulation.Location = new System.Drawing.Point(90, 41);
            this.textEditRegulation.Name = "textEditRegulation";
            this.textEditRegulation.Properties.ReadOnly = true;
            this.textEditRegulation.Size = new System.Drawing.Size(40, 20);
            this.textEditRegulation.TabStop = false;
            // 
            // textEditCommissionOneDayShort
            // 
            this.textEditCommissionOneDayShort.Location = new System.Drawing.Point(134, 41);
            this.textEditCommissionOneDayShort.Name = "textEditCommissionOneDayShort";
            this.textEditCommissionOneDayShort.Properties.ReadOnly = true;
            this.textEditCommissionOneDayShort.Size = new System.Drawing.Size(60, 20);
            this.textEditCommissionOneDayShort.TabStop = false;
            // 
            // textEditAmount
            // 
            this.textEditAmount.Location = new System.Drawing.Point(201, 150);
            this.textEditAmount.Name = "textEditAmount";
            this.textEditAmount.Properties.ReadOnly = true;
            this.textEditAmount.Properties.Appearance.Options.UseTextOptions = true;
            this.textEditAmount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEditAmount.Size = new System.Drawing.Size(102, 20);
            this.textEditAmount.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textEditQty);
            this.groupBox4.Controls.Add(this.buttonQtySmallSpinUp);
            this.groupBox4.Controls.Add(this.buttonQtySmallSpinDown);
            this.groupBox4.Controls.Add(this.buttonQtyLargeSpinUp);
            this.groupBox4.Controls.Add(this.buttonQtyLargeSpinDown);
            this.groupBox4.Location = new System.Drawing.Point(3, 177);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(150, 50);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "株数";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new System.Drawing.Point(6, 16);
            this.textEditQty.MenuManager = this.barManager1;
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), null, null, null, null, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditQty.Size = new System.Drawing.Size(83, 24);
            this.textEditQty.TabIndex = 0;
            this.textEditQty.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditQty_ButtonClick);
            this.textEditQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditQty_Spin);
            this.textEditQty.EditValueChanged += new System.EventHandler(this.textEditQty_EditValueChanged);
            this.textEditQty.Enter += new System.EventHandler(this.textEditQty_Enter);
            this.textEditQty.Enter += new System.EventHandler(this.textEditQty_Enter_1);
            this.textEditQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditQty_KeyDown);
            this.textEditQty.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.textEditQty_Properties_MouseWheel);
            // 
            // buttonQtySmallSpinUp
            // 
            this.buttonQtySmallSpinUp.Location = new System.Drawing.Point(94, 8);
            this.buttonQtySmallSpinUp.Name = "buttonQtySmallSpinUp";
            this.buttonQtySmallSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonQtySmallSpinUp.TabStop = false;
            this.buttonQtySmallSpinUp.Text = "▲";
            this.buttonQtySmallSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinUp.Click += new System.EventHandler(this.buttonQtySmallSpinUp_Click);
            // 
            // buttonQtySmallSpinDown
            // 
            this.buttonQtySmallSpinDown.Location = new System.Drawing.Point(94, 27);
            this.buttonQtySmallSpinDown.Name = "buttonQtySmallSpinDown";
            this.buttonQtySmallSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonQtySmallSpinDown.TabStop = false;
            this.buttonQtySmallSpinDown.Text = "▼";
            this.buttonQtySmallSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinDown.Click += new System.EventHandler(this.buttonQtySmallSpinDown_Click);
            // 
            // buttonQtyLargeSpinUp
            // 
            this.buttonQtyLargeSpinUp.Location = new System.Drawing.Point(123, 8);
            this.buttonQtyLargeSpinUp.Name = "buttonQtyLargeSpinUp";
            this.buttonQtyLargeSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonQtyLargeSpinUp.TabStop = false;
            this.buttonQtyLargeSpinUp.Text = "△";
            this.buttonQtyLargeSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinUp.Click += new System.EventHandler(this.buttonQtyLargeSpinUp_Click);
            // 
            // buttonQtyLargeSpinDown
            // 
            this.buttonQtyLargeSpinDown.Location = new System.Drawing.Point(123, 27);
            this.buttonQtyLargeSpinDown.Name = "buttonQtyLargeSpinDown";
            this.buttonQtyLargeSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonQtyLargeSpinDown.TabStop = false;
            this.buttonQtyLargeSpinDown.Text = "▽";
            this.buttonQtyLargeSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinDown.Click += new System.EventHandler(this.buttonQtyLargeSpinDown_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButtonNariyuki);
            this.groupBox5.Controls.Add(this.radioButtonSasine);
            this.groupBox5.Controls.Add(this.comboBoxEditOrderCondition);
            this.groupBox5.Controls.Add(this.textEditPrice);
            this.groupBox5.Controls.Add(this.buttonPriceSpinUp);
            this.groupBox5.Controls.Add(this.buttonPriceSpinDown);
            this.groupBox5.Controls.Add(this.buttonPriceLargeSpinUp);
            this.groupBox5.Controls.Add(this.buttonPriceLargeSpinDown);
            this.groupBox5.Location = new System.Drawing.Point(155, 177);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(153, 110);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "注文方法";
            // 
            // radioButtonNariyuki
            // 
            this.radioButtonNariyuki.AutoSize = true;
            this.radioButtonNariyuki.Location = new System.Drawing.Point(6, 21);
            this.radioButtonNariyuki.Name = "radioButtonNariyuki";
            this.radioButtonNariyuki.TabIndex = 0;
            this.radioButtonNariyuki.Text = "成行";
            this.radioButtonNariyuki.UseVisualStyleBackColor = true;
            this.radioButtonNariyuki.CheckedChanged += new System.EventHandler(this.radioButtonNariyuki_CheckedChanged);
            // 
            // radioButtonSasine
            // 
            this.radioButtonSasine.AutoSize = true;
            this.radioButtonSasine.Location = new System.Drawing.Point(6, 60);
            this.radioButtonSasine.Name = "radioButtonSasine";
            this.radioButtonSasine.TabIndex = 2;
            this.radioButtonSasine.Text = "指値";
            this.radioButtonSasine.UseVisualStyleBackColor = true;
            this.radioButtonSasine.CheckedChanged += new System.EventHandler(this.radioButtonSasine_CheckedChanged);
            this.radioButtonSasine.Click += new System.EventHandler(this.radioButtonSasine_Click);
            // 
            // comboBoxEditOrderCondition
            // 
            this.comboBoxEditOrderCondition.Location = new System.Drawing.Point(56, 18);
            this.comboBoxEditOrderCondition.Name = "comboBoxEditOrderCondition";
            this.comboBoxEditOrderCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition.Properties.DropDownRows = 8;
            this.comboBoxEditOrderCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition.Size = new System.Drawing.Size(90, 19);
            this.comboBoxEditOrderCondition.TabIndex = 1;
            // 
            // textEditPrice
            // 
            this.textEditPrice.Location = new System.Drawing.Point(56, 56);
            this.textEditPrice.MenuManager = this.barManager1;
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), null, null, null, null, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.##");
            this.textEditPrice.Size = new System.Drawing.Size(90, 24);
            this.textEditPrice.TabIndex = 3;
            this.textEditPrice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditPrice_ButtonClick);
            this.textEditPrice.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditPrice_Spin);
            this.textEditPrice.EditValueChanged += new System.EventHandler(this.textEditPrice_EditValueChanged);
            this.textEditPrice.Enter += new System.EventHandler(this.textEditPrice_Enter);
            this.textEditPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditPrice_KeyDown);
            // 
            // buttonPriceSpinUp
            // 
            this.buttonPriceSpinUp.Location = new System.Drawing.Point(56, 84);
            this.buttonPriceSpinUp.Name = "buttonPriceSpinUp";
            this.buttonPriceSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceSpinUp.TabStop = false;
            this.buttonPriceSpinUp.Text = "▲";
            this.buttonPriceSpinUp.UseVisualStyleBackColor = true;
            this.buttonPriceSpinUp.Click += new System.EventHandler(this.buttonPriceSpinUp_Click);
            // 
            // buttonPriceSpinDown
            // 
            this.buttonPriceSpinDown.Location = new System.Drawing.Point(79, 84);
            this.buttonPriceSpinDown.Name = "buttonPriceSpinDown";
            this.buttonPriceSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceSpinDown.TabStop = false;
            this.buttonPriceSpinDown.Text = "▼";
            this.buttonPriceSpinDown.UseVisualStyleBackColor = true;
            this.buttonPriceSpinDown.Click += new System.EventHandler(this.buttonPriceSpinDown_Click);
            // 
            // buttonPriceLargeSpinUp
            // 
            this.buttonPriceLargeSpinUp.Location = new System.Drawing.Point(102, 84);
            this.buttonPriceLargeSpinUp.Name = "buttonPriceLargeSpinUp";
            this.buttonPriceLargeSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceLargeSpinUp.TabStop = false;
            this.buttonPriceLargeSpinUp.Text = "△";
            this.buttonPriceLargeSpinUp.UseVisualStyleBackColor = true;
            this.buttonPriceLargeSpinUp.Click += new System.EventHandler(this.buttonPriceLargeSpinUp_Click);
            // 
            // buttonPriceLargeSpinDown
            // 
            this.buttonPriceLargeSpinDown.Location = new System.Drawing.Point(125, 84);
            this.buttonPriceLargeSpinDown.Name = "buttonPriceLargeSpinDown";
            this.buttonPriceLargeSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceLargeSpinDown.TabStop = false;
            this.buttonPriceLargeSpinDown.Text = "▽";
            this.buttonPriceLargeSpinDown.UseVisualStyleBackColor = true;
            this.buttonPriceLargeSpinDown.Click += new System.EventHandler(this.buttonPriceLargeSpinDown_Click);
            // 
            // groupBoxMarginKbn
            // 
            this.groupBoxMarginKbn.Controls.Add(this.radioButtonSeido);
            this.groupBoxMarginKbn.Controls.Add(this.radioButtonIppan);
            this.groupBoxMarginKbn.Controls.Add(this.radioButtonOneDay);
            this.groupBoxMarginKbn.Location = new System.Drawing.Point(3, 229);
            this.groupBoxMarginKbn.Name = "groupBoxMarginKbn";
            this.groupBoxMarginKbn.Size = new System.Drawing.Size(150, 58);
            this.groupBoxMarginKbn.TabIndex = 5;
            this.groupBoxMarginKbn.TabStop = false;
            this.groupBoxMarginKbn.Text = "信用区分";
            // 
            // radioButtonSeido
            // 
            this.radioButtonSeido.AutoSize = true;
            this.radioButtonSeido.Location = new System.Drawing.Point(6, 16);
            this.radioButtonSeido.Name = "radioButtonSeido";
            this.radioButtonSeido.TabIndex = 0;
            this.radioButtonSeido.Text = "制度";
            this.radioButtonSeido.UseVisualStyleBackColor = true;
            this.radioButtonSeido.CheckedChanged += new System.EventHandler(this.radioButtonSeido_CheckedChanged);
            // 
            // radioButtonIppan
            // 
            this.radioButtonIppan.AutoSize = true;
            this.radioButtonIppan.Location = new System.Drawing.Point(76, 16);
            this.radioButtonIppan.Name = "radioButtonIppan";
            this.radioButtonIppan.TabIndex = 1;
            this.radioButtonIppan.Text = "一般";
            this.radioButtonIppan.UseVisualStyleBackColor = true;
            this.radioButtonIppan.CheckedChanged += new System.EventHandler(this.radioButtonIppan_CheckedChanged);
            // 
            // radioButtonOneDay
            // 
            this.radioButtonOneDay.AutoSize = true;
            this.radioButtonOneDay.Location = new System.Drawing.Point(6, 36);
            this.radioButtonOneDay.Name = "radioButtonOneDay";
            this.radioButtonOneDay.TabIndex = 2;
            this.radioButtonOneDay.Text = "一日";
            this.radioButtonOneDay.UseVisualStyleBackColor = true;
            this.radioButtonOneDay.CheckedChanged += new System.EventHandler(this.radioButtonOneDay_CheckedChanged);
            // 
            // comboBoxEditMarket
            // 
            this.comboBoxEditMarket.Location = new System.Drawing.Point(3, 291);
            this.comboBoxEditMarket.Name = "comboBoxEditMarket";
            this.comboBoxEditMarket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMarket.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMarket.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditMarket.TabIndex = 6;
            this.comboBoxEditMarket.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMarket_SelectedIndexChanged);
            // 
            // comboBoxEditAzukariKbn
            // 
            this.comboBoxEditAzukariKbn.Location = new System.Drawing.Point(158, 291);
            this.comboBoxEditAzukariKbn.Name = "comboBoxEditAzukariKbn";
            this.comboBoxEditAzukariKbn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAzukariKbn.Properties.Items.AddRange(new object[] {
            "特定",
            "一般",
            "法人"});
            this.comboBoxEditAzukariKbn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAzukariKbn.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditAzukariKbn.TabIndex = 7;
            // 
            // simpleButtonTool
            // 
            this.simpleButtonTool.Location = new System.Drawing.Point(3, 314);
            this.simpleButtonTool.Name = "simpleButtonTool";
            this.simpleButtonTool.Size = new System.Drawing.Size(46, 23);
            this.simpleButtonTool.TabIndex = 8;
            this.simpleButtonTool.Text = "ツール";
            this.simpleButtonTool.Click += new System.EventHandler(this.simpleButtonTool_Click);
            // 
            // ButtonSpecificBroker
            // 
            this.ButtonSpecificBroker.Location = new System.Drawing.Point(53, 314);
            this.ButtonSpecificBroker.Name = "ButtonSpecificBroker";
            this.ButtonSpecificBroker.Size = new System.Drawing.Size(37, 23);
            this.ButtonSpecificBroker.TabIndex = 9;
            this.ButtonSpecificBroker.Text = "証別";
            this.ButtonSpecificBroker.ToolTip = "証券会社別の設定項目を設定します。";
            // 
            // ButtonExpantion
            // 
            this.ButtonExpantion.Location = new System.Drawing.Point(94, 314);
            this.ButtonExpantion.Name = "ButtonExpantion";
            this.ButtonExpantion.Size = new System.Drawing.Size(46, 23);
            this.ButtonExpantion.TabIndex = 10;
            this.ButtonExpantion.Text = "拡張";
            this.ButtonExpantion.Click += new System.EventHandler(this.ButtonExpantion_Click);
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Location = new System.Drawing.Point(3, 339);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(55, 23);
            this.simpleButtonSend.TabIndex = 11;
            this.simpleButtonSend.Text = "発注";
            this.simpleButtonSend.Click += new System.EventHandler(this.simpleButtonSend_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(80, 339);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(55, 23);
            this.simpleButtonSave.TabIndex = 12;
            this.simpleButtonSave.Text = "保存";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // dropDownButtonDuplicate
            // 
            this.dropDownButtonDuplicate.DropDownControl = this.popupMenu1;
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(157, 339);
            this.dropDownButtonDuplicate.Name = "dropDownButtonDuplicate";
            this.dropDownButtonDuplicate.Size = new System.Drawing.Size(66, 23);
            this.dropDownButtonDuplicate.TabIndex = 13;
            this.dropDownButtonDuplicate.Text = "複製";
            this.dropDownButtonDuplicate.Click += new System.EventHandler(this.dropDownButtonDuplicate_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(245, 339);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(55, 23);
            this.simpleButtonClear.TabIndex = 14;
            this.simpleButtonClear.Text = "クリア";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxSpecificTime);
            this.groupBox7.Controls.Add(this.timeEdit);
            this.groupBox7.Location = new System.Drawing.Point(3, 370);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(112, 74);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            // 
            // checkBoxSpecificTime
            // 
            this.checkBoxSpecificTime.AutoSize = true;
            this.checkBoxSpecificTime.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSpecificTime.Name = "checkBoxSpecificTime";
            this.checkBoxSpecificTime.TabIndex = 0;
            this.checkBoxSpecificTime.Text = "時間指定";
            this.checkBoxSpecificTime.UseVisualStyleBackColor = true;
            this.checkBoxSpecificTime.CheckedChanged += new System.EventHandler(this.checkBoxSpecificTime_CheckedChanged);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
            this.timeEdit.Enabled = false;
            this.timeEdit.Location = new System.Drawing.Point(10, 22);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Size = new System.Drawing.Size(96, 22);
            this.timeEdit.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBoxGyakusasine);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.comboBoxEditGyakusasineCondition);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.tppSpinEditTriggerPrice);
            this.groupBox8.Location = new System.Drawing.Point(121, 370);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(176, 74);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            // 
            // checkBoxGyakusasine
            // 
            this.checkBoxGyakusasine.AutoSize = true;
            this.checkBoxGyakusasine.Location = new System.Drawing.Point(6, 0);
            this.checkBoxGyakusasine.Name = "checkBoxGyakusasine";
            this.checkBoxGyakusasine.TabIndex = 0;
            this.checkBoxGyakusasine.Text = "逆指値";
            this.checkBoxGyakusasine.UseVisualStyleBackColor = true;
            this.checkBoxGyakusasine.CheckedChanged += new System.EventHandler(this.checkBoxGyakusasine_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Text = "条件";
            // 
            // comboBoxEditGyakusasineCondition
            // 
            this.comboBoxEditGyakusasineCondition.Enabled = false;
            this.comboBoxEditGyakusasineCondition.Location = new System.Drawing.Point(48, 18);
            this.comboBoxEditGyakusasineCondition.Name = "comboBoxEditGyakusasineCondition";
            this.comboBoxEditGyakusasineCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGyakusasineCondition.Properties.Items.AddRange(new object[] {
            "以上",
            "以下"});
            this.comboBoxEditGyakusasineCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGyakusasineCondition.Size = new System.Drawing.Size(122, 20);
            this.comboBoxEditGyakusasineCondition.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Text = "目標値";
            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Enabled = false;
            this.tppSpinEditTriggerPrice.Location = new System.Drawing.Point(48, 42);
            this.tppSpinEditTriggerPrice.MenuManager = this.barManager1;
            this.tppSpinEditTriggerPrice.Name = "tppSpinEditTriggerPrice";
            this.tppSpinEditTriggerPrice.Size = new System.Drawing.Size(122, 24);
            this.tppSpinEditTriggerPrice.TabIndex = 2;
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(700, 3);
            this.comboBoxEditBroker.Name = "comboBoxEditBroker";
            this.comboBoxEditBroker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBroker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBroker.Size = new System.Drawing.Size(104, 22);
            this.comboBoxEditBroker.Visible = false;
            this.comboBoxEditBroker.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBroker_SelectedIndexChanged);
            // 
            // radioGroupBaibaiKbn2
            // 
            this.radioGroupBaibaiKbn2.Location = new System.Drawing.Point(700, 28);
            this.radioGroupBaibaiKbn2.Name = "radioGroupBaibaiKbn2";
            this.radioGroupBaibaiKbn2.Properties.Columns = 3;
            this.radioGroupBaibaiKbn2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "現物買"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "信用買"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "信用売")});
            this.radioGroupBaibaiKbn2.Size = new System.Drawing.Size(185, 25);
            this.radioGroupBaibaiKbn2.Visible = false;
            this.radioGroupBaibaiKbn2.SelectedIndexChanged += new System.EventHandler(this.radioGroupBaibaiKbn_SelectedIndexChanged);
            // 
            // radioGroupMarginKbn2
            // 
            this.radioGroupMarginKbn2.Location = new System.Drawing.Point(700, 56);
            this.radioGroupMarginKbn2.Name = "radioGroupMarginKbn2";
            this.radioGroupMarginKbn2.Properties.Columns = 3;
            this.radioGroupMarginKbn2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "制度"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一般"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "一日")});
            this.radioGroupMarginKbn2.Size = new System.Drawing.Size(162, 22);
            this.radioGroupMarginKbn2.Visible = false;
            this.radioGroupMarginKbn2.SelectedIndexChanged += new System.EventHandler(this.radioGroupMarginKbn2_SelectedIndexChanged);
            // 
            // radioGroupOrderMethod2
            // 
            this.radioGroupOrderMethod2.Location = new System.Drawing.Point(700, 81);
            this.radioGroupOrderMethod2.Name = "radioGroupOrderMethod2";
            this.radioGroupOrderMethod2.Properties.Columns = 2;
            this.radioGroupOrderMethod2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "成行"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "指値")});
            this.radioGroupOrderMethod2.Size = new System.Drawing.Size(92, 22);
            this.radioGroupOrderMethod2.Visible = false;
            this.radioGroupOrderMethod2.SelectedIndexChanged += new System.EventHandler(this.radioGroupOrderMethod2_SelectedIndexChanged);
            this.radioGroupOrderMethod2.Click += new System.EventHandler(this.radioGroupOrderMethod2_Click);
            // 
            // comboBoxEditOrderCondition2
            // 
            this.comboBoxEditOrderCondition2.Location = new System.Drawing.Point(700, 106);
            this.comboBoxEditOrderCondition2.Name = "comboBoxEditOrderCondition2";
            this.comboBoxEditOrderCondition2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition2.Properties.DropDownRows = 8;
            this.comboBoxEditOrderCondition2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition2.Size = new System.Drawing.Size(92, 19);
            this.comboBoxEditOrderCondition2.Visible = false;
            this.comboBoxEditOrderCondition2.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditOrderCondition2_SelectedIndexChanged);
            // 
            // textEditCode2
            // 
            this.textEditCode2.Location = new System.Drawing.Point(700, 128);
            this.textEditCode2.Name = "textEditCode2";
            this.textEditCode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditCode2.Size = new System.Drawing.Size(63, 22);
            this.textEditCode2.Visible = false;
            this.textEditCode2.EditValueChanged += new System.EventHandler(this.textEditCode2_EditValueChanged);
            this.textEditCode2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCode2_KeyDown);
            this.textEditCode2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditCode2_KeyPress);
            // 
            // textEditName2
            // 
            this.textEditName2.Location = new System.Drawing.Point(770, 128);
            this.textEditName2.Name = "textEditName2";
            this.textEditName2.Properties.ReadOnly = true;
            this.textEditName2.Size = new System.Drawing.Size(168, 22);
            this.textEditName2.TabStop = false;
            this.textEditName2.Visible = false;
            // 
            // textEditUnit2
            // 
            this.textEditUnit2.Location = new System.Drawing.Point(770, 153);
            this.textEditUnit2.Name = "textEditUnit2";
            this.textEditUnit2.Properties.ReadOnly = true;
            this.textEditUnit2.Size = new System.Drawing.Size(36, 22);
            this.textEditUnit2.TabStop = false;
            this.textEditUnit2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(738, 156);
            this.label2.Name = "label2";
            this.label2.Text = "単位";
            this.label2.Visible = false;
            // 
            // simpleButtonUpdate2
            // 
            this.simpleButtonUpdate2.Location = new System.Drawing.Point(810, 153);
            this.simpleButtonUpdate2.Name = "simpleButtonUpdate2";
            this.simpleButtonUpdate2.Size = new System.Drawing.Size(39, 23);
            this.simpleButtonUpdate2.TabStop = false;
            this.simpleButtonUpdate2.Text = "更新";
            this.simpleButtonUpdate2.Visible = false;
            this.simpleButtonUpdate2.Click += new System.EventHandler(this.simpleButtonUpdate_Click);
            // 
            // tppSpinEditQty2
            // 
            this.tppSpinEditQty2.Location = new System.Drawing.Point(700, 180);
            this.tppSpinEditQty2.MenuManager = this.barManager1;
            this.tppSpinEditQty2.Name = "tppSpinEditQty2";
            this.tppSpinEditQty2.Size = new System.Drawing.Size(94, 24);
            this.tppSpinEditQty2.Visible = false;
            this.tppSpinEditQty2.EditValueChanged += new System.EventHandler(this.tppSpinEditQty2_EditValueChanged);
            // 
            // tppSpinEditPrice2
            // 
            this.tppSpinEditPrice2.Location = new System.Drawing.Point(700, 207);
            this.tppSpinEditPrice2.MenuManager = this.barManager1;
            this.tppSpinEditPrice2.Name = "tppSpinEditPrice2";
            this.tppSpinEditPrice2.Size = new System.Drawing.Size(94, 24);
            this.tppSpinEditPrice2.Visible = false;
            this.tppSpinEditPrice2.EditValueChanged += new System.EventHandler(this.tppSpinEditPrice2_EditValueChanged);
            // 
            // textEditEarnings2
            // 
            this.textEditEarnings2.Location = new System.Drawing.Point(700, 234);
            this.textEditEarnings2.Name = "textEditEarnings2";
            this.textEditEarnings2.Properties.ReadOnly = true;
            this.textEditEarnings2.Size = new System.Drawing.Size(63, 22);
            this.textEditEarnings2.TabStop = false;
            this.textEditEarnings2.Visible = false;
            // 
            // textEditRegulation2
            // 
            this.textEditRegulation2.Location = new System.Drawing.Point(766, 234);
            this.textEditRegulation2.Name = "textEditRegulation2";
            this.textEditRegulation2.Properties.ReadOnly = true;
            this.textEditRegulation2.Size = new System.Drawing.Size(44, 22);
            this.textEditRegulation2.TabStop = false;
            this.textEditRegulation2.Visible = false;
            // 
            // textEditCommissionOneDayShort2
            // 
            this.textEditCommissionOneDayShort2.Location = new System.Drawing.Point(813, 234);
            this.textEditCommissionOneDayShort2.Name = "textEditCommissionOneDayShort2";
            this.textEditCommissionOneDayShort2.Properties.ReadOnly = true;
            this.textEditCommissionOneDayShort2.Size = new System.Drawing.Size(51, 22);
            this.textEditCommissionOneDayShort2.TabStop = false;
            this.textEditCommissionOneDayShort2.Visible = false;
            // 
            // qtyControl1
            // 
            this.qtyControl1.Location = new System.Drawing.Point(800, 170);
            this.qtyControl1.Name = "qtyControl1";
            this.qtyControl1.QtyTextEdit = this.tppSpinEditQty2;
            this.qtyControl1.Size = new System.Drawing.Size(46, 45);
            this.qtyControl1.Visible = false;
            // 
            // PriceControl
            // 
            this.PriceControl.EditorType = tppcli.UserControls.QtyControl.EditorTypeEnum.Price;
            this.PriceControl.Location = new System.Drawing.Point(850, 170);
            this.PriceControl.Name = "PriceControl";
            this.PriceControl.QtyTextEdit = this.tppSpinEditPrice2;
            this.PriceControl.Size = new System.Drawing.Size(46, 45);
            this.PriceControl.Visible = false;
            // 
            // boardInfo1
            // 
            this.boardInfo1.Location = new System.Drawing.Point(315, 3);
            this.boardInfo1.Name = "boardInfo1";
            this.boardInfo1.Size = new System.Drawing.Size(190, 325);
            this.boardInfo1.TabIndex = 40;
            this.boardInfo1.VisibleChanged += new System.EventHandler(this.boardInfo1_VisibleChanged);
            // 
            // boardBase1
            // 
            this.boardBase1.Location = new System.Drawing.Point(507, 3);
            this.boardBase1.Name = "boardBase1";
            this.boardBase1.Size = new System.Drawing.Size(332, 325);
            this.boardBase1.TabIndex = 41;
            this.boardBase1.Visible = false;
            this.boardBase1.VisibleChanged += new System.EventHandler(this.boardBase1_VisibleChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2times,
            this.barButtonItem3times,
            this.barButtonItem4times,
            this.barButtonItem5times,
            this.barButtonItem10times,
            this.barButtonItem20times});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Manager = this.barManager1;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Manager = this.barManager1;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Manager = this.barManager1;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Manager = this.barManager1;
            // 
            // barButtonItem2times
            // 
            this.barButtonItem2times.Caption = "2個複製";
            this.barButtonItem2times.Id = 1;
            this.barButtonItem2times.Name = "barButtonItem2times";
            this.barButtonItem2times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2times_ItemClick);
            // 
            // barButtonItem3times
            // 
            this.barButtonItem3times.Caption = "3個複製";
            this.barButtonItem3times.Id = 2;
            this.barButtonItem3times.Name = "barButtonItem3times";
            this.barButtonItem3times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3times_ItemClick);
            // 
            // barButtonItem4times
            // 
            this.barButtonItem4times.Caption = "4個複製";
            this.barButtonItem4times.Id = 6;
            this.barButtonItem4times.Name = "barButtonItem4times";
            this.barButtonItem4times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4times_ItemClick);
            // 
            // barButtonItem5times
            // 
            this.barButtonItem5times.Caption = "5個複製";
            this.barButtonItem5times.Id = 3;
            this.barButtonItem5times.Name = "barButtonItem5times";
            this.barButtonItem5times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5times_ItemClick);
            // 
            // barButtonItem10times
            // 
            this.barButtonItem10times.Caption = "10個複製";
            this.barButtonItem10times.Id = 4;
            this.barButtonItem10times.Name = "barButtonItem10times";
            this.barButtonItem10times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10times_ItemClick);
            // 
            // barButtonItem20times
            // 
            this.barButtonItem20times.Caption = "20個複製";
            this.barButtonItem20times.Id = 5;
            this.barButtonItem20times.Name = "barButtonItem20times";
            this.barButtonItem20times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20times_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20times)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // InputOrderControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.simpleButtonUpdate);
            this.Controls.Add(this.textEditAmount);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBoxMarginKbn);
            this.Controls.Add(this.comboBoxEditMarket);
            this.Controls.Add(this.comboBoxEditAzukariKbn);
            this.Controls.Add(this.simpleButtonTool);
            this.Controls.Add(this.ButtonSpecificBroker);
            this.Controls.Add(this.ButtonExpantion);
            this.Controls.Add(this.simpleButtonSend);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.dropDownButtonDuplicate);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.comboBoxEditBroker);
            this.Controls.Add(this.radioGroupBaibaiKbn2);
            this.Controls.Add(this.radioGroupMarginKbn2);
            this.Controls.Add(this.radioGroupOrderMethod2);
            this.Controls.Add(this.comboBoxEditOrderCondition2);
            this.Controls.Add(this.textEditCode2);
            this.Controls.Add(this.textEditName2);
            this.Controls.Add(this.textEditUnit2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.simpleButtonUpdate2);
            this.Controls.Add(this.tppSpinEditQty2);
            this.Controls.Add(this.tppSpinEditPrice2);
            this.Controls.Add(this.textEditEarnings2);
            this.Controls.Add(this.textEditRegulation2);
            this.Controls.Add(this.textEditCommissionOneDayShort2);
            this.Controls.Add(this.qtyControl1);
            this.Controls.Add(this.PriceControl);
            this.Controls.Add(this.boardInfo1);
            this.Controls.Add(this.boardBase1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InputOrderControlBase";
            this.Size = new System.Drawing.Size(845, 450);
            this.Click += new System.EventHandler(this.InputOrderControlBase_Click);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBoxMarginKbn.ResumeLayout(false);
            this.groupBoxMarginKbn.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEarnings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegulation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCommissionOneDayShort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupMarginKbn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditQty2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditPrice2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditEarnings2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRegulation2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCommissionOneDayShort2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
