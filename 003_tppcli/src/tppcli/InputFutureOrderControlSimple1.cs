/*
 * Arranges an inherited futures order-entry form into a compact 349 by 233 layout. It moves and
 * shows the base class's fields and buttons, hides the unused group boxes off to the side, and
 * adds five caption labels. The constructor builds the layout first, then records the fit size and
 * where the order-book panels start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace tppcli
{
	public class InputFutureOrderControlSimple1 : InputFutureOrderControlBase
	{
		private System.ComponentModel.IContainer components = null;

		public DevExpress.XtraEditors.LabelControl labelControl3;
		public DevExpress.XtraEditors.LabelControl labelControl4;
		public DevExpress.XtraEditors.LabelControl labelControl5;
		public DevExpress.XtraEditors.LabelControl labelControl6;
		public DevExpress.XtraEditors.LabelControl labelControl7;

		public InputFutureOrderControlSimple1() : base()
		{
			// This must run first, because the board origins saved below are read from the
			// positions set here: boardInfo1 at (341,0) and boardBase1 at (498,0).
			InitializeComponent();

			FitSize.Width	= 349;
			FitSize.Height	= 233;

			//板情報の元の座標の保存
			this.InitBoardInfoLocation = new System.Drawing.Point(this.boardInfo1.Location.X, this.boardInfo1.Location.Y);
			//板情報の元の座標の保存
			this.InitBoardBaseLocation = new System.Drawing.Point(this.boardBase1.Location.X, this.boardBase1.Location.Y);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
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
			// NextControlFromCode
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
			this.groupBox7.Location = new System.Drawing.Point(400, 95);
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
			this.groupBox8.Location = new System.Drawing.Point(518, 95);
			this.groupBox8.Visible = false;
			// 
			// comboBoxEditGyakusasineCondition
			// 
			this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
			// 
			// simpleButtonSend
			// 
			this.simpleButtonSend.Location = new System.Drawing.Point(3, 164);
			this.simpleButtonSend.TabIndex = 11;
			// 
			// simpleButtonSave
			// 
			this.simpleButtonSave.Location = new System.Drawing.Point(90, 164);
			this.simpleButtonSave.TabIndex = 12;
			// 
			// simpleButtonClear
			// 
			this.simpleButtonClear.Location = new System.Drawing.Point(269, 164);
			this.simpleButtonClear.TabIndex = 14;
			// 
			// dropDownButtonDuplicate
			// 
			this.dropDownButtonDuplicate.Location = new System.Drawing.Point(179, 164);
			this.dropDownButtonDuplicate.TabIndex = 13;
			// 
			// simpleButtonTool
			// 
			this.simpleButtonTool.Location = new System.Drawing.Point(251, 135);
			this.simpleButtonTool.TabIndex = 9;
			// 
			// ButtonExpantion
			// 
			this.ButtonExpantion.Location = new System.Drawing.Point(296, 141);
			this.ButtonExpantion.TabIndex = 10;
			this.ButtonExpantion.Visible = true;
			// 
			// ButtonSpecificBroker
			// 
			this.ButtonSpecificBroker.Location = new System.Drawing.Point(353, 455);
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(394, 340);
			this.groupBox4.Visible = false;
			// 
			// comboBoxEditOrderCondition
			// 
			this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Location = new System.Drawing.Point(546, 341);
			this.groupBox5.Visible = false;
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
			this.textEditQty2.Location = new System.Drawing.Point(57, 70);
			this.textEditQty2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditQty2.Properties.MaskSettings.Set("mask", "###,###,###");
			this.textEditQty2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.MinValue);
			this.textEditQty2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.textEditQty2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.textEditQty2.Size = new System.Drawing.Size(99, 24);
			this.textEditQty2.TabIndex = 4;
			this.textEditQty2.Visible = true;
			// 
			// textEditPrice2
			// 
			this.textEditPrice2.Location = new System.Drawing.Point(57, 109);
			this.textEditPrice2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditPrice2.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.textEditPrice2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.MinValue);
			this.textEditPrice2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.textEditPrice2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.textEditPrice2.Size = new System.Drawing.Size(151, 24);
			this.textEditPrice2.TabIndex = 6;
			this.textEditPrice2.Visible = true;
			// 
			// comboBoxEditGengetu
			// 
			this.comboBoxEditGengetu.Location = new System.Drawing.Point(57, 32);
			this.comboBoxEditGengetu.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditGengetu.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditGengetu.Size = new System.Drawing.Size(121, 22);
			this.comboBoxEditGengetu.TabIndex = 2;
			// 
			// comboBoxEditFutureKind
			// 
			this.comboBoxEditFutureKind.Location = new System.Drawing.Point(57, 3);
			this.comboBoxEditFutureKind.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditFutureKind.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditFutureKind.TabIndex = 0;
			this.comboBoxEditFutureKind.Visible = true;
			// 
			// comboBoxEditBroker
			// 
			this.comboBoxEditBroker.Location = new System.Drawing.Point(214, 32);
			this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditBroker.Size = new System.Drawing.Size(121, 22);
			this.comboBoxEditBroker.TabIndex = 3;
			// 
			// radioGroupBaibaiKbn2
			// 
			this.radioGroupBaibaiKbn2.Location = new System.Drawing.Point(214, 2);
			this.radioGroupBaibaiKbn2.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.radioGroupBaibaiKbn2.Properties.Appearance.Options.UseFont = true;
			this.radioGroupBaibaiKbn2.Size = new System.Drawing.Size(121, 23);
			this.radioGroupBaibaiKbn2.TabIndex = 1;
			this.radioGroupBaibaiKbn2.Visible = true;
			// 
			// radioGroupOrderMethod2
			// 
			this.radioGroupOrderMethod2.Location = new System.Drawing.Point(214, 69);
			this.radioGroupOrderMethod2.Size = new System.Drawing.Size(121, 23);
			this.radioGroupOrderMethod2.TabIndex = 5;
			this.radioGroupOrderMethod2.Visible = true;
			// 
			// comboBoxEditOrderCondition2
			// 
			this.comboBoxEditOrderCondition2.Location = new System.Drawing.Point(214, 110);
			this.comboBoxEditOrderCondition2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.comboBoxEditOrderCondition2.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditOrderCondition2.Size = new System.Drawing.Size(121, 19);
			this.comboBoxEditOrderCondition2.TabIndex = 7;
			this.comboBoxEditOrderCondition2.Visible = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(394, 241);
			this.groupBox1.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(564, 242);
			this.groupBox2.Visible = false;
			// 
			// tppSpinEditTriggerPrice
			// 
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.MinValue);
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(3, 33);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(183, 35);
			// 
			// boardBase1
			// 
			this.boardBase1.Appearance.BackColor = System.Drawing.Color.Black;
			this.boardBase1.Appearance.ForeColor = System.Drawing.Color.White;
			this.boardBase1.Appearance.Options.UseBackColor = true;
			this.boardBase1.Appearance.Options.UseForeColor = true;
			this.boardBase1.Location = new System.Drawing.Point(498, 0);
			// 
			// boardInfo1
			// 
			this.boardInfo1.Appearance.BackColor = System.Drawing.Color.Black;
			this.boardInfo1.Appearance.Options.UseBackColor = true;
			this.boardInfo1.Location = new System.Drawing.Point(341, 0);
			// 
			// comboBoxEditSOR
			// 
			this.comboBoxEditSOR.Location = new System.Drawing.Point(169, 135);
			this.comboBoxEditSOR.Size = new System.Drawing.Size(76, 24);
			toolTipItem1.Text = "SORあり・・・SOR（JNETCROSS含む）注文を有効にします。\r\nSORなし・・・SOR注文を無効にします\r\nオートSOR・・・T++が自動でSORを有効/無効化します。成行では自動でSORを有効にします。\r\n指値の場合は、買い（売り）注文の場合、指値が最良売（買）気配と同値以上（以下）の場合に自動的にSOR注文となります。";
			superToolTip1.Items.Add(toolTipItem1);
			this.comboBoxEditSOR.SuperTip = superToolTip1;
			// 
			// qtyControl1
			// 
			this.qtyControl1.Location = new System.Drawing.Point(162, 60);
			this.qtyControl1.Visible = true;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(3, 4);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(52, 17);
			this.labelControl3.TabIndex = 61;
			this.labelControl3.Text = "先物種別";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(440, 415);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(52, 17);
			this.labelControl4.TabIndex = 62;
			this.labelControl4.Text = "証券会社";
			this.labelControl4.Visible = false;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(462, 186);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(52, 17);
			this.labelControl5.TabIndex = 63;
			this.labelControl5.Text = "売買区分";
			this.labelControl5.Visible = false;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(3, 69);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(26, 17);
			this.labelControl6.TabIndex = 64;
			this.labelControl6.Text = "枚数";
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelControl7.Appearance.Options.UseFont = true;
			this.labelControl7.Location = new System.Drawing.Point(3, 119);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(24, 12);
			this.labelControl7.TabIndex = 65;
			this.labelControl7.Text = "価格";
			// 
			// InputFutureOrderControlSimple1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl4);
			this.Controls.Add(this.labelControl3);
			this.Name = "InputFutureOrderControlSimple1";
			this.Size = new System.Drawing.Size(940, 489);
			this.Controls.SetChildIndex(this.qtyControl1, 0);
			this.Controls.SetChildIndex(this.comboBoxEditSOR, 0);
			this.Controls.SetChildIndex(this.boardInfo1, 0);
			this.Controls.SetChildIndex(this.boardBase1, 0);
			this.Controls.SetChildIndex(this.dropDownButtonDuplicate, 0);
			this.Controls.SetChildIndex(this.simpleButtonClear, 0);
			this.Controls.SetChildIndex(this.simpleButtonSave, 0);
			this.Controls.SetChildIndex(this.simpleButtonSend, 0);
			this.Controls.SetChildIndex(this.groupBox8, 0);
			this.Controls.SetChildIndex(this.groupBox7, 0);
			this.Controls.SetChildIndex(this.ButtonSpecificBroker, 0);
			this.Controls.SetChildIndex(this.ButtonExpantion, 0);
			this.Controls.SetChildIndex(this.simpleButtonTool, 0);
			this.Controls.SetChildIndex(this.groupBox4, 0);
			this.Controls.SetChildIndex(this.groupBox5, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.Controls.SetChildIndex(this.comboBoxEditGengetu, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.comboBoxEditFutureKind, 0);
			this.Controls.SetChildIndex(this.comboBoxEditBroker, 0);
			this.Controls.SetChildIndex(this.radioGroupBaibaiKbn2, 0);
			this.Controls.SetChildIndex(this.radioGroupOrderMethod2, 0);
			this.Controls.SetChildIndex(this.labelControl2, 0);
			this.Controls.SetChildIndex(this.textEditQty2, 0);
			this.Controls.SetChildIndex(this.textEditPrice2, 0);
			this.Controls.SetChildIndex(this.comboBoxEditOrderCondition2, 0);
			this.Controls.SetChildIndex(this.labelControl3, 0);
			this.Controls.SetChildIndex(this.labelControl4, 0);
			this.Controls.SetChildIndex(this.labelControl5, 0);
			this.Controls.SetChildIndex(this.labelControl6, 0);
			this.Controls.SetChildIndex(this.labelControl7, 0);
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
