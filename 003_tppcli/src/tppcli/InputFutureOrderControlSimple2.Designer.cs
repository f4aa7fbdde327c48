namespace tppcli
{
    partial class InputFutureOrderControlSimple2
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary> 
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl8;

        /// <summary> 
        /// 使用中のリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true、それ以外は false です。</param>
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
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.NextControlFromCode.Properties)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(3, 85);
            this.labelControl4.Visible = true;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(4, 59);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(4, 125);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(4, 219);
            // 
            // NextControlFromCode
            // 
            this.NextControlFromCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NextControlFromCode.Properties.Appearance.Options.UseFont = true;
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.NextControlFromCode.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.NextControlFromCode.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditGyakusasineCondition
            // 
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Appearance.Options.UseTextOptions = true;
            this.simpleButtonSend.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonSend.Location = new System.Drawing.Point(0, 274);
            this.simpleButtonSend.Size = new System.Drawing.Size(44, 23);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Appearance.Options.UseTextOptions = true;
            this.simpleButtonSave.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonSave.Location = new System.Drawing.Point(52, 274);
            this.simpleButtonSave.Size = new System.Drawing.Size(44, 23);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Appearance.Options.UseTextOptions = true;
            this.simpleButtonClear.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.simpleButtonClear.Location = new System.Drawing.Point(156, 274);
            this.simpleButtonClear.Size = new System.Drawing.Size(44, 23);
            // 
            // dropDownButtonDuplicate
            // 
            this.dropDownButtonDuplicate.Appearance.Options.UseTextOptions = true;
            this.dropDownButtonDuplicate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(105, 274);
            this.dropDownButtonDuplicate.Size = new System.Drawing.Size(44, 23);
            // 
            // simpleButtonTool
            // 
            this.simpleButtonTool.Location = new System.Drawing.Point(105, 245);
            this.simpleButtonTool.Size = new System.Drawing.Size(44, 23);
            // 
            // ButtonExpantion
            // 
            this.ButtonExpantion.Location = new System.Drawing.Point(155, 245);
            this.ButtonExpantion.Size = new System.Drawing.Size(46, 23);
            // 
            // comboBoxEditOrderCondition
            // 
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditPrice
            // 
            this.textEditPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditPrice.Properties.Appearance.Options.UseFont = true;
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // textEditQty2
            // 
            this.textEditQty2.Location = new System.Drawing.Point(58, 122);
            this.textEditQty2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty2.Properties.MaskSettings.Set("mask", "###,###,###");
            this.textEditQty2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditQty2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditQty2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditQty2.Size = new System.Drawing.Size(91, 24);
            // 
            // textEditPrice2
            // 
            this.textEditPrice2.Location = new System.Drawing.Point(58, 215);
            this.textEditPrice2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice2.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditPrice2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditPrice2.Size = new System.Drawing.Size(140, 24);
            // 
            // comboBoxEditGengetu
            // 
            this.comboBoxEditGengetu.Location = new System.Drawing.Point(57, 28);
            this.comboBoxEditGengetu.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditGengetu.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditGengetu.Size = new System.Drawing.Size(143, 22);
            this.comboBoxEditGengetu.TabIndex = 1;
            // 
            // comboBoxEditFutureKind
            // 
            this.comboBoxEditFutureKind.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditFutureKind.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditFutureKind.Size = new System.Drawing.Size(143, 22);
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(57, 84);
            this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditBroker.Size = new System.Drawing.Size(143, 22);
            // 
            // radioGroupBaibaiKbn2
            // 
            this.radioGroupBaibaiKbn2.Location = new System.Drawing.Point(57, 55);
            this.radioGroupBaibaiKbn2.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupBaibaiKbn2.Properties.Appearance.Options.UseFont = true;
            this.radioGroupBaibaiKbn2.Size = new System.Drawing.Size(143, 23);
            this.radioGroupBaibaiKbn2.TabIndex = 2;
            // 
            // radioGroupOrderMethod2
            // 
            this.radioGroupOrderMethod2.Location = new System.Drawing.Point(57, 161);
            this.radioGroupOrderMethod2.Size = new System.Drawing.Size(143, 23);
            // 
            // comboBoxEditOrderCondition2
            // 
            this.comboBoxEditOrderCondition2.Location = new System.Drawing.Point(58, 190);
            this.comboBoxEditOrderCondition2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditOrderCondition2.Size = new System.Drawing.Size(142, 19);
            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 31);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(364, 55);
            this.labelControl2.Visible = false;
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
            this.boardInfo1.Location = new System.Drawing.Point(204, 0);
            // 
            // comboBoxEditSOR
            // 
            this.comboBoxEditSOR.Location = new System.Drawing.Point(30, 245);
            this.comboBoxEditSOR.Size = new System.Drawing.Size(69, 24);
            // 
            // qtyControl1
            // 
            this.qtyControl1.Location = new System.Drawing.Point(154, 111);
            this.qtyControl1.Visible = true;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(3, 191);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(52, 17);
            this.labelControl8.TabIndex = 66;
            this.labelControl8.Text = "執行区分";
            // 
            // InputFutureOrderControlSimple2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.labelControl8);
            this.Name = "InputFutureOrderControlSimple2";
            this.Controls.SetChildIndex(this.qtyControl1, 0);
            this.Controls.SetChildIndex(this.comboBoxEditSOR, 0);
            this.Controls.SetChildIndex(this.boardInfo1, 0);
            this.Controls.SetChildIndex(this.boardBase1, 0);
            this.Controls.SetChildIndex(this.dropDownButtonDuplicate, 0);
            this.Controls.SetChildIndex(this.simpleButtonClear, 0);
            this.Controls.SetChildIndex(this.simpleButtonSave, 0);
            this.Controls.SetChildIndex(this.simpleButtonSend, 0);
            this.Controls.SetChildIndex(this.ButtonSpecificBroker, 0);
            this.Controls.SetChildIndex(this.groupBox8, 0);
            this.Controls.SetChildIndex(this.groupBox7, 0);
            this.Controls.SetChildIndex(this.ButtonExpantion, 0);
            this.Controls.SetChildIndex(this.simpleButtonTool, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.comboBoxEditGengetu, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.comboBoxEditFutureKind, 0);
            this.Controls.SetChildIndex(this.comboBoxEditBroker, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.radioGroupBaibaiKbn2, 0);
            this.Controls.SetChildIndex(this.radioGroupOrderMethod2, 0);
            this.Controls.SetChildIndex(this.textEditQty2, 0);
            this.Controls.SetChildIndex(this.textEditPrice2, 0);
            this.Controls.SetChildIndex(this.comboBoxEditOrderCondition2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NextControlFromCode.Properties)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    #endregion
    }
}
