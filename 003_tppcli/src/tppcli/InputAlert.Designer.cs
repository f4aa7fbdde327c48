namespace tppcli
{
    partial class InputAlert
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditFutureGengetu = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupItemKind = new DevExpress.XtraEditors.RadioGroup();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditCode = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditFutureKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupPriceGreaterLess = new DevExpress.XtraEditors.RadioGroup();
            this.textEditChange = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupChange = new DevExpress.XtraEditors.RadioGroup();
            this.textEditVolume = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.textEditVWAP = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupVWAPGreaterLess = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupOpenPriceGreaterLess = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupBoardAskBid = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.textEditBoardQty = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupBoardGreaterLess = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.radioGroupDayBeforeRatioGreaterLess = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.textEditDayBeforeRatio = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.tppPriceSpinEditBoardPrice = new tppcli.TppPriceSpinEdit();
            this.tppPriceSpinEditOpenPrice = new tppcli.TppPriceSpinEdit();
            this.tppPriceSpinEditPrice = new tppcli.TppPriceSpinEdit();
            this.checkEditTimeRange = new DevExpress.XtraEditors.CheckEdit();
            this.timeEditTimeRangeFrom = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditTimeRangeTo = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditResetWhenRestart = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.textEditResetSec = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditGengetuNear = new DevExpress.XtraEditors.CheckEdit();
            this.textEditSettingName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEditFutureGengetu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPriceGreaterLess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVolume.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVWAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupVWAPGreaterLess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOpenPriceGreaterLess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBoardAskBid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBoardQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBoardGreaterLess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDayBeforeRatioGreaterLess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDayBeforeRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditBoardPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditOpenPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTimeRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeRangeFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeRangeTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditResetWhenRestart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditResetSec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGengetuNear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSettingName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(7, 130);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 17);
            this.labelControl10.TabIndex = 29;
            this.labelControl10.Text = "先物限月";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(7, 40);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 17);
            this.labelControl8.TabIndex = 28;
            this.labelControl8.Text = "商品種別";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 100);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 17);
            this.labelControl7.TabIndex = 27;
            this.labelControl7.Text = "先物種別";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 70);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 17);
            this.labelControl2.TabIndex = 23;
            this.labelControl2.Text = "銘柄コード";
            // 
            // textEditFutureGengetu
            // 
            this.textEditFutureGengetu.Location = new System.Drawing.Point(77, 127);
            this.textEditFutureGengetu.Name = "textEditFutureGengetu";
            this.textEditFutureGengetu.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.SimpleMaskManager));
            this.textEditFutureGengetu.Properties.MaskSettings.Set("mask", "0000/00");
            this.textEditFutureGengetu.Size = new System.Drawing.Size(98, 24);
            this.textEditFutureGengetu.TabIndex = 4;
            // 
            // radioGroupItemKind
            // 
            this.radioGroupItemKind.Location = new System.Drawing.Point(77, 35);
            this.radioGroupItemKind.Name = "radioGroupItemKind";
            this.radioGroupItemKind.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "株式"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "先物")});
            this.radioGroupItemKind.Size = new System.Drawing.Size(180, 26);
            this.radioGroupItemKind.TabIndex = 0;
            this.radioGroupItemKind.SelectedIndexChanged += new System.EventHandler(this.radioGroupItemKind_SelectedIndexChanged);
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(137, 67);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.AllowFocused = false;
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.Size = new System.Drawing.Size(120, 24);
            this.textEditName.TabIndex = 2;
            this.textEditName.TabStop = false;
            // 
            // textEditCode
            // 
            this.textEditCode.Location = new System.Drawing.Point(77, 67);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Properties.UseMaskAsDisplayFormat = true;
            this.textEditCode.Size = new System.Drawing.Size(54, 24);
            this.textEditCode.TabIndex = 1;
            this.textEditCode.EditValueChanged += new System.EventHandler(this.textEditCode_EditValueChanged);
            this.textEditCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditCode_KeyDown);
            this.textEditCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textEditCode_KeyPress);
            // 
            // comboBoxEditFutureKind
            // 
            this.comboBoxEditFutureKind.Location = new System.Drawing.Point(77, 97);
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
            this.comboBoxEditFutureKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFutureKind_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 164);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 17);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "現在値";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(7, 192);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(39, 17);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "前日比";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(7, 254);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 17);
            this.labelControl4.TabIndex = 32;
            this.labelControl4.Text = "出来高";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 284);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(35, 17);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "VWAP";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(7, 314);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(26, 17);
            this.labelControl6.TabIndex = 34;
            this.labelControl6.Text = "始値";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 344);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(39, 17);
            this.labelControl9.TabIndex = 35;
            this.labelControl9.Text = "板枚数";
            // 
            // radioGroupPriceGreaterLess
            // 
            this.radioGroupPriceGreaterLess.Location = new System.Drawing.Point(224, 159);
            this.radioGroupPriceGreaterLess.Name = "radioGroupPriceGreaterLess";
            this.radioGroupPriceGreaterLess.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupPriceGreaterLess.Size = new System.Drawing.Size(100, 26);
            this.radioGroupPriceGreaterLess.TabIndex = 6;
            // 
            // textEditChange
            // 
            this.textEditChange.Location = new System.Drawing.Point(77, 189);
            this.textEditChange.Name = "textEditChange";
            this.textEditChange.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditChange.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditChange.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditChange.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditChange.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditChange.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditChange.Properties.UseMaskAsDisplayFormat = true;
            this.textEditChange.Size = new System.Drawing.Size(100, 24);
            this.textEditChange.TabIndex = 7;
            // 
            // radioGroupChange
            // 
            this.radioGroupChange.Location = new System.Drawing.Point(224, 187);
            this.radioGroupChange.Name = "radioGroupChange";
            this.radioGroupChange.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupChange.Size = new System.Drawing.Size(100, 26);
            this.radioGroupChange.TabIndex = 8;
            // 
            // textEditVolume
            // 
            this.textEditVolume.Location = new System.Drawing.Point(77, 251);
            this.textEditVolume.Name = "textEditVolume";
            this.textEditVolume.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditVolume.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditVolume.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditVolume.Properties.MaskSettings.Set("autoHideDecimalSeparator", null);
            this.textEditVolume.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditVolume.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditVolume.Properties.UseMaskAsDisplayFormat = true;
            this.textEditVolume.Size = new System.Drawing.Size(100, 24);
            this.textEditVolume.TabIndex = 12;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(183, 254);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(26, 17);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "以上";
            // 
            // textEditVWAP
            // 
            this.textEditVWAP.Location = new System.Drawing.Point(77, 281);
            this.textEditVWAP.Name = "textEditVWAP";
            this.textEditVWAP.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditVWAP.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditVWAP.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditVWAP.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditVWAP.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditVWAP.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditVWAP.Properties.UseMaskAsDisplayFormat = true;
            this.textEditVWAP.Size = new System.Drawing.Size(100, 24);
            this.textEditVWAP.TabIndex = 14;
            // 
            // radioGroupVWAPGreaterLess
            // 
            this.radioGroupVWAPGreaterLess.Location = new System.Drawing.Point(224, 279);
            this.radioGroupVWAPGreaterLess.Name = "radioGroupVWAPGreaterLess";
            this.radioGroupVWAPGreaterLess.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupVWAPGreaterLess.Size = new System.Drawing.Size(100, 26);
            this.radioGroupVWAPGreaterLess.TabIndex = 15;
            // 
            // radioGroupOpenPriceGreaterLess
            // 
            this.radioGroupOpenPriceGreaterLess.Location = new System.Drawing.Point(224, 309);
            this.radioGroupOpenPriceGreaterLess.Name = "radioGroupOpenPriceGreaterLess";
            this.radioGroupOpenPriceGreaterLess.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupOpenPriceGreaterLess.Size = new System.Drawing.Size(100, 26);
            this.radioGroupOpenPriceGreaterLess.TabIndex = 17;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(224, 344);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(24, 17);
            this.labelControl13.TabIndex = 48;
            this.labelControl13.Text = "円の";
            // 
            // radioGroupBoardAskBid
            // 
            this.radioGroupBoardAskBid.Location = new System.Drawing.Point(99, 370);
            this.radioGroupBoardAskBid.Name = "radioGroupBoardAskBid";
            this.radioGroupBoardAskBid.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "売板"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "買板")});
            this.radioGroupBoardAskBid.Size = new System.Drawing.Size(100, 26);
            this.radioGroupBoardAskBid.TabIndex = 19;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(207, 375);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(11, 17);
            this.labelControl14.TabIndex = 50;
            this.labelControl14.Text = "が";
            // 
            // textEditBoardQty
            // 
            this.textEditBoardQty.Location = new System.Drawing.Point(224, 372);
            this.textEditBoardQty.Name = "textEditBoardQty";
            this.textEditBoardQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditBoardQty.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditBoardQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditBoardQty.Properties.MaskSettings.Set("hideInsignificantZeros", false);
            this.textEditBoardQty.Properties.UseMaskAsDisplayFormat = true;
            this.textEditBoardQty.Size = new System.Drawing.Size(100, 24);
            this.textEditBoardQty.TabIndex = 20;
            // 
            // radioGroupBoardGreaterLess
            // 
            this.radioGroupBoardGreaterLess.Location = new System.Drawing.Point(224, 402);
            this.radioGroupBoardGreaterLess.Name = "radioGroupBoardGreaterLess";
            this.radioGroupBoardGreaterLess.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupBoardGreaterLess.Size = new System.Drawing.Size(100, 26);
            this.radioGroupBoardGreaterLess.TabIndex = 21;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(162, 607);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 27;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(252, 607);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 28;
            this.simpleButtonCancel.Text = "キャンセル";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(7, 470);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(304, 17);
            this.labelControl15.TabIndex = 51;
            this.labelControl15.Text = "※条件を複数指定すると、それらの条件を全て満たさないと";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(7, 493);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(201, 17);
            this.labelControl16.TabIndex = 52;
            this.labelControl16.Text = "\u3000アラートしない、AND条件となります。";
            // 
            // radioGroupDayBeforeRatioGreaterLess
            // 
            this.radioGroupDayBeforeRatioGreaterLess.Location = new System.Drawing.Point(224, 219);
            this.radioGroupDayBeforeRatioGreaterLess.Name = "radioGroupDayBeforeRatioGreaterLess";
            this.radioGroupDayBeforeRatioGreaterLess.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以上"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "以下")});
            this.radioGroupDayBeforeRatioGreaterLess.Size = new System.Drawing.Size(100, 26);
            this.radioGroupDayBeforeRatioGreaterLess.TabIndex = 11;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(183, 223);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(13, 17);
            this.labelControl17.TabIndex = 10;
            this.labelControl17.Text = "％";
            // 
            // textEditDayBeforeRatio
            // 
            this.textEditDayBeforeRatio.Location = new System.Drawing.Point(77, 221);
            this.textEditDayBeforeRatio.Name = "textEditDayBeforeRatio";
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditDayBeforeRatio.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditDayBeforeRatio.Properties.UseMaskAsDisplayFormat = true;
            this.textEditDayBeforeRatio.Size = new System.Drawing.Size(100, 24);
            this.textEditDayBeforeRatio.TabIndex = 9;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(7, 224);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(52, 17);
            this.labelControl18.TabIndex = 55;
            this.labelControl18.Text = "前日比率";
            // 
            // tppPriceSpinEditBoardPrice
            // 
            this.tppPriceSpinEditBoardPrice.Location = new System.Drawing.Point(77, 341);
            this.tppPriceSpinEditBoardPrice.Name = "tppPriceSpinEditBoardPrice";
            this.tppPriceSpinEditBoardPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEditBoardPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEditBoardPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEditBoardPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppPriceSpinEditBoardPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEditBoardPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEditBoardPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEditBoardPrice.Size = new System.Drawing.Size(141, 24);
            this.tppPriceSpinEditBoardPrice.TabIndex = 18;
            // 
            // tppPriceSpinEditOpenPrice
            // 
            this.tppPriceSpinEditOpenPrice.Location = new System.Drawing.Point(77, 311);
            this.tppPriceSpinEditOpenPrice.Name = "tppPriceSpinEditOpenPrice";
            this.tppPriceSpinEditOpenPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEditOpenPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEditOpenPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEditOpenPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppPriceSpinEditOpenPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEditOpenPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEditOpenPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEditOpenPrice.Size = new System.Drawing.Size(141, 24);
            this.tppPriceSpinEditOpenPrice.TabIndex = 16;
            // 
            // tppPriceSpinEditPrice
            // 
            this.tppPriceSpinEditPrice.Location = new System.Drawing.Point(77, 161);
            this.tppPriceSpinEditPrice.Name = "tppPriceSpinEditPrice";
            this.tppPriceSpinEditPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEditPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppPriceSpinEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEditPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEditPrice.Size = new System.Drawing.Size(141, 24);
            this.tppPriceSpinEditPrice.TabIndex = 6;
            // 
            // checkEditTimeRange
            // 
            this.checkEditTimeRange.Location = new System.Drawing.Point(7, 437);
            this.checkEditTimeRange.Name = "checkEditTimeRange";
            this.checkEditTimeRange.Properties.Caption = "時間範囲指定";
            this.checkEditTimeRange.Size = new System.Drawing.Size(102, 21);
            this.checkEditTimeRange.TabIndex = 22;
            this.checkEditTimeRange.CheckedChanged += new System.EventHandler(this.checkEditTimeRange_CheckedChanged);
            // 
            // timeEditTimeRangeFrom
            // 
            this.timeEditTimeRangeFrom.EditValue = new System.DateTime(2022, 6, 23, 0, 0, 0, 0);
            this.timeEditTimeRangeFrom.Enabled = false;
            this.timeEditTimeRangeFrom.Location = new System.Drawing.Point(115, 434);
            this.timeEditTimeRangeFrom.Name = "timeEditTimeRangeFrom";
            this.timeEditTimeRangeFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEditTimeRangeFrom.Size = new System.Drawing.Size(81, 24);
            this.timeEditTimeRangeFrom.TabIndex = 23;
            // 
            // timeEditTimeRangeTo
            // 
            this.timeEditTimeRangeTo.EditValue = new System.DateTime(2022, 6, 23, 0, 0, 0, 0);
            this.timeEditTimeRangeTo.Enabled = false;
            this.timeEditTimeRangeTo.Location = new System.Drawing.Point(224, 434);
            this.timeEditTimeRangeTo.Name = "timeEditTimeRangeTo";
            this.timeEditTimeRangeTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEditTimeRangeTo.Size = new System.Drawing.Size(81, 24);
            this.timeEditTimeRangeTo.TabIndex = 24;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(203, 437);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(13, 17);
            this.labelControl11.TabIndex = 61;
            this.labelControl11.Text = "～";
            // 
            // checkEditResetWhenRestart
            // 
            this.checkEditResetWhenRestart.Location = new System.Drawing.Point(6, 572);
            this.checkEditResetWhenRestart.Name = "checkEditResetWhenRestart";
            this.checkEditResetWhenRestart.Properties.Caption = "アラート済の設定を再起動毎にリセットする";
            this.checkEditResetWhenRestart.Size = new System.Drawing.Size(262, 21);
            this.checkEditResetWhenRestart.TabIndex = 62;
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(6, 515);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(318, 23);
            this.separatorControl1.TabIndex = 63;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(6, 544);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(49, 17);
            this.labelControl19.TabIndex = 64;
            this.labelControl19.Text = "アラート後";
            // 
            // textEditResetSec
            // 
            this.textEditResetSec.Location = new System.Drawing.Point(61, 541);
            this.textEditResetSec.Name = "textEditResetSec";
            this.textEditResetSec.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditResetSec.Properties.MaskSettings.Set("mask", "d");
            this.textEditResetSec.Size = new System.Drawing.Size(60, 24);
            this.textEditResetSec.TabIndex = 25;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(128, 543);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(208, 17);
            this.labelControl20.TabIndex = 26;
            this.labelControl20.Text = "秒後にリセット（0はリセットされません）";
            // 
            // checkEditGengetuNear
            // 
            this.checkEditGengetuNear.Location = new System.Drawing.Point(183, 128);
            this.checkEditGengetuNear.Name = "checkEditGengetuNear";
            this.checkEditGengetuNear.Properties.Caption = "期近（メジャー限月）";
            this.checkEditGengetuNear.Size = new System.Drawing.Size(128, 21);
            toolTipItem1.Text = "日経平均先物ミニの場合でも期近はメジャーSQ単位の期近となります。";
            superToolTip1.Items.Add(toolTipItem1);
            this.checkEditGengetuNear.SuperTip = superToolTip1;
            this.checkEditGengetuNear.TabIndex = 5;
            this.checkEditGengetuNear.CheckedChanged += new System.EventHandler(this.checkEditGengetuNear_CheckedChanged);
            // 
            // textEditSettingName
            // 
            this.textEditSettingName.Location = new System.Drawing.Point(77, 5);
            this.textEditSettingName.Name = "textEditSettingName";
            this.textEditSettingName.Properties.UseMaskAsDisplayFormat = true;
            this.textEditSettingName.Size = new System.Drawing.Size(180, 24);
            this.textEditSettingName.TabIndex = 65;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 8);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(39, 17);
            this.labelControl21.TabIndex = 66;
            this.labelControl21.Text = "設定名";
            // 
            // InputAlert
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(334, 653);
            this.Controls.Add(this.textEditSettingName);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.checkEditGengetuNear);
            this.Controls.Add(this.labelControl20);
            this.Controls.Add(this.textEditResetSec);
            this.Controls.Add(this.labelControl19);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.checkEditResetWhenRestart);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.timeEditTimeRangeTo);
            this.Controls.Add(this.timeEditTimeRangeFrom);
            this.Controls.Add(this.checkEditTimeRange);
            this.Controls.Add(this.radioGroupDayBeforeRatioGreaterLess);
            this.Controls.Add(this.labelControl17);
            this.Controls.Add(this.textEditDayBeforeRatio);
            this.Controls.Add(this.labelControl18);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.labelControl15);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.radioGroupBoardGreaterLess);
            this.Controls.Add(this.textEditBoardQty);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.radioGroupBoardAskBid);
            this.Controls.Add(this.labelControl13);
            this.Controls.Add(this.tppPriceSpinEditBoardPrice);
            this.Controls.Add(this.radioGroupOpenPriceGreaterLess);
            this.Controls.Add(this.tppPriceSpinEditOpenPrice);
            this.Controls.Add(this.radioGroupVWAPGreaterLess);
            this.Controls.Add(this.textEditVWAP);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.textEditVolume);
            this.Controls.Add(this.radioGroupChange);
            this.Controls.Add(this.textEditChange);
            this.Controls.Add(this.radioGroupPriceGreaterLess);
            this.Controls.Add(this.tppPriceSpinEditPrice);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.textEditFutureGengetu);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.radioGroupItemKind);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.textEditCode);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.comboBoxEditFutureKind);
            this.IconOptions.Image = global::tppcli.Properties.Resources.icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputAlert";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "アラート入力";
            this.Load += new System.EventHandler(this.InputAlert_Load);
            this.Shown += new System.EventHandler(this.InputAlert_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.textEditFutureGengetu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupItemKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupPriceGreaterLess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVolume.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditVWAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupVWAPGreaterLess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOpenPriceGreaterLess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBoardAskBid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBoardQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBoardGreaterLess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupDayBeforeRatioGreaterLess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDayBeforeRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditBoardPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditOpenPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTimeRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeRangeFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditTimeRangeTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditResetWhenRestart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditResetSec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGengetuNear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSettingName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit textEditFutureGengetu;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.RadioGroup radioGroupItemKind;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.TextEdit textEditCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFutureKind;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private TppPriceSpinEdit tppPriceSpinEditPrice;
        private DevExpress.XtraEditors.RadioGroup radioGroupPriceGreaterLess;
        private DevExpress.XtraEditors.TextEdit textEditChange;
        private DevExpress.XtraEditors.RadioGroup radioGroupChange;
        private DevExpress.XtraEditors.TextEdit textEditVolume;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit textEditVWAP;
        private DevExpress.XtraEditors.RadioGroup radioGroupVWAPGreaterLess;
        private TppPriceSpinEdit tppPriceSpinEditOpenPrice;
        private DevExpress.XtraEditors.RadioGroup radioGroupOpenPriceGreaterLess;
        private TppPriceSpinEdit tppPriceSpinEditBoardPrice;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.RadioGroup radioGroupBoardAskBid;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit textEditBoardQty;
        private DevExpress.XtraEditors.RadioGroup radioGroupBoardGreaterLess;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.RadioGroup radioGroupDayBeforeRatioGreaterLess;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.TextEdit textEditDayBeforeRatio;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.CheckEdit checkEditTimeRange;
        private DevExpress.XtraEditors.TimeEdit timeEditTimeRangeFrom;
        private DevExpress.XtraEditors.TimeEdit timeEditTimeRangeTo;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.CheckEdit checkEditResetWhenRestart;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit textEditResetSec;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.CheckEdit checkEditGengetuNear;
        private DevExpress.XtraEditors.TextEdit textEditSettingName;
        private DevExpress.XtraEditors.LabelControl labelControl21;
    }
}
