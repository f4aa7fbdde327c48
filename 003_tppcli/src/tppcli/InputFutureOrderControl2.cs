/*
 * Sets up a compact futures order-entry panel on top of the base control, giving its fields
 * numeric masks and fonts and moving its buttons. The constructor runs that setup, then shows the
 * expand button, records a fitted size and saves the two boards' starting positions.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tppcli
{
    public class InputFutureOrderControl2 : InputFutureOrderControlBase
    {
        private System.ComponentModel.IContainer components;

        public InputFutureOrderControl2()
        {
            // The positions saved below are read only after this setup has run.
            InitializeComponent();

            this.ButtonExpantion.Visible = true;
            // The fitted size is 315 by 290, inside the 837 by 489 size set during setup.
            this.FitSize.Width = 315;
            this.FitSize.Height = 290;

            this.InitBoardInfoLocation = new Point(this.boardInfo1.Location.X, this.boardInfo1.Location.Y);
            this.InitBoardBaseLocation = new Point(this.boardBase1.Location.X, this.boardBase1.Location.Y);

        }

        #region ダイアログ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            // NextControlFromCode.Properties
            // 
            this.NextControlFromCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.NextControlFromCode.Properties.Appearance.Options.UseFont = true;
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.NextControlFromCode.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.NextControlFromCode.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.NextControlFromCode.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(157, 321);
            this.groupBox7.Visible = false;
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(275, 321);
            this.groupBox8.Visible = false;
            // 
            // comboBoxEditGyakusasineCondition.Properties
            // 
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Location = new System.Drawing.Point(1, 200);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(79, 200);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(235, 200);
            // 
            // dropDownButtonDuplicate
            // 
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(159, 200);
            // 
            // ButtonExpantion
            // 
            this.ButtonExpantion.Location = new System.Drawing.Point(262, 170);
            // 
            // comboBoxEditOrderCondition.Properties
            // 
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            // 
            // textEditPrice.Properties
            // 
            this.textEditPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditPrice.Properties.Appearance.Options.UseFont = true;
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // textEditQty2.Properties
            // 
            this.textEditQty2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty2.Properties.MaskSettings.Set("mask", "###,###,###");
            this.textEditQty2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditQty2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditQty2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // textEditPrice2.Properties
            // 
            this.textEditPrice2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice2.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditPrice2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // comboBoxEditGengetu.Properties
            // 
            this.comboBoxEditGengetu.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditGengetu.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditFutureKind.Properties
            // 
            this.comboBoxEditFutureKind.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditFutureKind.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditBroker.Properties
            // 
            this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
            // 
            // radioGroupBaibaiKbn2.Properties
            // 
            this.radioGroupBaibaiKbn2.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupBaibaiKbn2.Properties.Appearance.Options.UseFont = true;
            // 
            // comboBoxEditOrderCondition2.Properties
            // 
            this.comboBoxEditOrderCondition2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition2.Properties.Appearance.Options.UseFont = true;
            // 
            // tppSpinEditTriggerPrice.Properties
            // 
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(111, 135);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(112, 177);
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
            // comboBoxEditSOR
            // 
            this.comboBoxEditSOR.Location = new System.Drawing.Point(140, 170);
            this.comboBoxEditSOR.Size = new System.Drawing.Size(75, 24);
            // 
            // InputFutureOrderControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Name = "InputFutureOrderControl2";
            this.Size = new System.Drawing.Size(837, 489);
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
