/*
 * Customizes a shared order form: InitializeComponent restyles, masks and repositions inherited
 * fields, then the constructor sets focus order, fit size and the quote boards' starting
 * positions.
 */
namespace tppcli
{
    using System;

    public class InputOrderControl3 : InputOrderControlBase
    {
        private System.ComponentModel.IContainer components = null;

        public InputOrderControl3()
        {
            this.InitializeComponent();
            NextControlFromCode = textEditPrice;
            FitSize.Width = 315;
            FitSize.Height = 363;
            // Copied only after InitializeComponent has run, so these hold the boards' starting
            // positions.
            InitBoardInfoLocation = new System.Drawing.Point(boardInfo1.Location.X, boardInfo1.Location.Y);
            InitBoardBaseLocation = new System.Drawing.Point(boardBase1.Location.X, boardBase1.Location.Y);
      
        }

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
            NextControlFromCode.Properties.BeginInit();
            NextControlFromBaibaiKbn.Properties.BeginInit();
            comboBoxEditOrderCondition.Properties.BeginInit();
            comboBoxEditMarket.Properties.BeginInit();
            comboBoxEditAzukariKbn.Properties.BeginInit();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBoxMarginKbn.SuspendLayout();

            this.textEditName.Properties.BeginInit();
            this.comboBoxEditBroker.Properties.BeginInit();
            this.radioGroupBaibaiKbn2.Properties.BeginInit();
            this.radioGroupMarginKbn2.Properties.BeginInit();
            this.radioGroupOrderMethod2.Properties.BeginInit();
            this.textEditUnit.Properties.BeginInit();
            this.comboBoxEditOrderCondition2.Properties.BeginInit();
            this.textEditCode2.Properties.BeginInit();
            this.textEditName2.Properties.BeginInit();
            this.textEditUnit2.Properties.BeginInit();
            this.timeEdit.Properties.BeginInit();
            this.groupBox8.SuspendLayout();
            this.comboBoxEditGyakusasineCondition.Properties.BeginInit();
            this.groupBox7.SuspendLayout();
            this.textEditPrice.Properties.BeginInit();
            this.tppSpinEditQty2.Properties.BeginInit();
            this.tppSpinEditPrice2.Properties.BeginInit();
            this.tppSpinEditTriggerPrice.Properties.BeginInit();
            this.textEditEarnings.Properties.BeginInit();
            this.textEditEarnings2.Properties.BeginInit();
            this.textEditCommissionOneDayShort2.Properties.BeginInit();
            this.textEditRegulation2.Properties.BeginInit();
            this.textEditCommissionOneDayShort.Properties.BeginInit();
            this.textEditRegulation.Properties.BeginInit();
            this.SuspendLayout();

            this.simpleButtonSend.TabIndex = 11;
            this.simpleButtonSave.TabIndex = 12;
            this.simpleButtonClear.TabIndex = 14;
            this.dropDownButtonDuplicate.TabIndex = 13;
            this.ButtonSpecificBroker.TabIndex = 8;
            this.ButtonExpantion.TabIndex = 10;

            this.NextControlFromCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.NextControlFromCode.Properties.Appearance.Options.UseFont = true;
            this.NextControlFromCode.Properties.DisplayFormat.FormatString = "{0:#,0}";
            this.NextControlFromCode.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.NextControlFromCode.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.NextControlFromCode.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.NextControlFromCode.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.NextControlFromCode.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
            this.NextControlFromCode.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.NextControlFromCode.Properties.MaskSettings.Set("valueType", typeof(int));

            this.NextControlFromBaibaiKbn.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.NextControlFromBaibaiKbn.Properties.Appearance.Options.UseFont = true;
            this.NextControlFromBaibaiKbn.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarket.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditMarket.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarket.TabIndex = 6;
            this.comboBoxEditAzukariKbn.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditAzukariKbn.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditAzukariKbn.TabIndex = 7;
            this.groupBox3.TabIndex = 2;

            this.groupBox4.Location = new System.Drawing.Point(155, 148);
            this.groupBox4.TabIndex = 4;
            this.groupBox5.Location = new System.Drawing.Point(3, 148);
            this.groupBox5.TabIndex = 3;
            this.groupBoxMarginKbn.Location = new System.Drawing.Point(155, 199);
            this.groupBoxMarginKbn.TabIndex = 5;
            this.simpleButtonTool.TabIndex = 9;
            // 
            // textEditName
            // 
            this.textEditName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditName.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
            // 
            // radioGroupBaibaiKbn2
            // 
            this.radioGroupBaibaiKbn2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupBaibaiKbn2.Properties.Appearance.Options.UseFont = true;
            // 
            // radioGroupMarginKbn2
            // 
            this.radioGroupMarginKbn2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupMarginKbn2.Properties.Appearance.Options.UseFont = true;
            // 
            // radioGroupOrderMethod2
            // 
            this.radioGroupOrderMethod2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupOrderMethod2.Properties.Appearance.Options.UseFont = true;
            // 
            // simpleButtonUpdate
            // 
            this.simpleButtonUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleButtonUpdate.Appearance.Options.UseFont = true;
            // 
            // textEditUnit
            // 
            this.textEditUnit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditUnit.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditOrderCondition2
            // 
            this.comboBoxEditOrderCondition2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditCode2
            // 
            this.textEditCode2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditCode2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditName2
            // 
            this.textEditName2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditName2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditUnit2
            // 
            this.textEditUnit2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditUnit2.Properties.Appearance.Options.UseFont = true;
            // 
            // simpleButtonUpdate2
            // 
            this.simpleButtonUpdate2.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.simpleButtonUpdate2.Appearance.Options.UseFont = true;
            // 
            // timeEdit
            // 
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
            // 
            // comboBoxEditGyakusasineCondition
            //
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditPrice
            // 
            this.textEditPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.textEditPrice.Properties.Appearance.Options.UseFont = true;
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.##");
            this.textEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditPrice.Properties.MaskSettings.Set("valueType", null);
            // 
            // tppSpinEditQty2
            // 

            this.tppSpinEditQty2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tppSpinEditQty2.Properties.Appearance.Options.UseFont = true;
            this.tppSpinEditQty2.Properties.DisplayFormat.FormatString = "{0:#,#}";
            this.tppSpinEditQty2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.tppSpinEditQty2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditQty2.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.tppSpinEditQty2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
            this.tppSpinEditQty2.Properties.MaskSettings.Set("hideInsignificantZeros", true);

            // 
            // tppSpinEditPrice2
            // 
            this.tppSpinEditPrice2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tppSpinEditPrice2.Properties.Appearance.Options.UseFont = true;
            this.tppSpinEditPrice2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditPrice2.Properties.MaskSettings.Set("mask", "###,###,###.##");
            this.tppSpinEditPrice2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
            this.tppSpinEditPrice2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditPrice2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);

            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tppSpinEditTriggerPrice.Properties.Appearance.Options.UseFont = true;
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.##");
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);

            // 
            // boardBase1
            // 
            this.boardBase1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardBase1.Appearance.ForeColor = System.Drawing.Color.White;
            this.boardBase1.Appearance.Options.UseBackColor = true;
            this.boardBase1.Appearance.Options.UseForeColor = true;

            // 
            // boardInfo1
            // 
            this.boardInfo1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardInfo1.Appearance.Options.UseBackColor = true;
            // 
            // textEditEarnings
            // 
            this.textEditEarnings.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditEarnings.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditEarnings2
            // 
            this.textEditEarnings2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditEarnings2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditCommissionOneDayShort2
            // 
            this.textEditCommissionOneDayShort2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditCommissionOneDayShort2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditRegulation2
            // 
            this.textEditRegulation2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditRegulation2.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditCommissionOneDayShort
            // 
            this.textEditCommissionOneDayShort.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditCommissionOneDayShort.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditRegulation
            // 
            this.textEditRegulation.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditRegulation.Properties.Appearance.Options.UseFont = true;


            // 
            // InputOrderControl3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "InputOrderControl3";
            this.Size = new System.Drawing.Size(335, 412);
            NextControlFromCode.Properties.EndInit();
            NextControlFromBaibaiKbn.Properties.EndInit();
            comboBoxEditOrderCondition.Properties.EndInit();
            comboBoxEditMarket.Properties.EndInit();
            comboBoxEditAzukariKbn.Properties.EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBoxMarginKbn.ResumeLayout(false);
            groupBoxMarginKbn.PerformLayout();
            
            this.textEditName.Properties.EndInit();
            this.comboBoxEditBroker.Properties.EndInit();
            this.radioGroupBaibaiKbn2.Properties.EndInit();
            this.radioGroupMarginKbn2.Properties.EndInit();
            this.radioGroupOrderMethod2.Properties.EndInit();
            this.textEditUnit.Properties.EndInit();
            this.comboBoxEditOrderCondition2.Properties.EndInit();
            this.textEditCode2.Properties.EndInit();
            this.textEditName2.Properties.EndInit();
            this.textEditUnit2.Properties.EndInit();
            this.timeEdit.Properties.EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.comboBoxEditGyakusasineCondition.Properties.EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.textEditPrice.Properties.EndInit();
            this.tppSpinEditQty2.Properties.EndInit();
            this.tppSpinEditPrice2.Properties.EndInit();
            this.tppSpinEditTriggerPrice.Properties.EndInit();
            this.textEditEarnings.Properties.EndInit();
            this.textEditEarnings2.Properties.EndInit();
            this.textEditCommissionOneDayShort2.Properties.EndInit();
            this.textEditRegulation2.Properties.EndInit();
            this.textEditCommissionOneDayShort.Properties.EndInit();
            this.textEditRegulation.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
