namespace tppcli {
	public class InputTrailingStop : InputCloseOrder {
		System.ComponentModel.IContainer components;

		public InputTrailingStop(SavedOrderControl _savedOrderControl, Weldaro.Broker.Position position) : base(_savedOrderControl, position) {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputTrailingStop));
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
			this.groupBoxSpecificTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
			this.groupBoxGyakusasine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBroker.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTSCurrentTriggerPrice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTSAttainment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditTSThreshold.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSInitTriggerPrice.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSTarget.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxEditOrderCondition
			// 
			this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
			this.comboBoxEditOrderCondition.TabIndex = 2;
			// 
			// radioButtonSasine
			// 
			this.radioButtonSasine.TabIndex = 1;
			// 
			// groupBoxSpecificTime
			// 
			this.groupBoxSpecificTime.Enabled = false;
			this.groupBoxSpecificTime.Location = new System.Drawing.Point(388, 329);
			this.groupBoxSpecificTime.Visible = false;
			// 
			// timeEdit
			// 
			this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
			this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.timeEdit.Properties.Appearance.Options.UseFont = true;
			// 
			// groupBoxGyakusasine
			// 
			this.groupBoxGyakusasine.Enabled = false;
			this.groupBoxGyakusasine.Location = new System.Drawing.Point(506, 329);
			this.groupBoxGyakusasine.Visible = false;
			// 
			// comboBoxEditGyakusasineCondition
			// 
			this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
			// 
			// ButtonSpecificBroker
			// 
			this.ButtonSpecificBroker.Location = new System.Drawing.Point(267, 429);
			this.ButtonSpecificBroker.TabIndex = 19;
			// 
			// simpleButtonSend
			// 
			this.simpleButtonSend.Enabled = false;
			this.simpleButtonSend.Location = new System.Drawing.Point(388, 419);
			this.simpleButtonSend.Visible = false;
			// 
			// simpleButtonSave
			// 
			this.simpleButtonSave.Location = new System.Drawing.Point(82, 456);
			this.simpleButtonSave.TabIndex = 20;
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(238, 456);
			this.simpleButtonCancel.TabIndex = 22;
			// 
			// dropDownButtonDuplicate
			// 
			this.dropDownButtonDuplicate.Location = new System.Drawing.Point(162, 456);
			this.dropDownButtonDuplicate.TabIndex = 21;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelControl1.Appearance.Options.UseFont = true;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelControl2.Appearance.Options.UseFont = true;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelControl3.Appearance.Options.UseFont = true;
			// 
			// labelControlMarket
			// 
			this.labelControlMarket.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labelControlMarket.Appearance.Options.UseFont = true;
			// 
			// textEditCode
			// 
			this.textEditCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textEditCode.Properties.Appearance.Options.UseFont = true;
			// 
			// textEditBroker
			// 
			this.textEditBroker.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textEditBroker.Properties.Appearance.Options.UseFont = true;
			// 
			// textEditName
			// 
			this.textEditName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textEditName.Properties.Appearance.Options.UseFont = true;
			// 
			// textEditUnit
			// 
			this.textEditUnit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textEditUnit.Properties.Appearance.Options.UseFont = true;
			// 
			// comboBoxEditMarket
			// 
			this.comboBoxEditMarket.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditMarket.Properties.Appearance.Options.UseFont = true;
			// 
			// comboBoxEditPriority
			// 
			this.comboBoxEditPriority.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditPriority.Properties.Appearance.Options.UseFont = true;
			// 
			// comboBoxEditAzukariKbn
			// 
			this.comboBoxEditAzukariKbn.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.comboBoxEditAzukariKbn.Properties.Appearance.Options.UseFont = true;
			// 
			// tppSpinEditTriggerPrice
			// 
			this.tppSpinEditTriggerPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.tppSpinEditTriggerPrice.Properties.Appearance.Options.UseFont = true;
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			// 
			// textEditQty
			// 
			this.textEditQty.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textEditQty.Properties.Appearance.Options.UseFont = true;
			this.textEditQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditQty.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
			this.textEditQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
			this.textEditQty.Properties.MaskSettings.Set("hideInsignificantZeros", true);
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
			// textEditTSCurrentTriggerPrice
			// 
			this.textEditTSCurrentTriggerPrice.Location = new System.Drawing.Point(250, 399);
			this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.textEditTSCurrentTriggerPrice.Size = new System.Drawing.Size(54, 24);
			this.textEditTSCurrentTriggerPrice.TabIndex = 18;
			this.textEditTSCurrentTriggerPrice.Visible = true;
			// 
			// textEditTSAttainment
			// 
			this.textEditTSAttainment.Location = new System.Drawing.Point(250, 342);
			this.textEditTSAttainment.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.textEditTSAttainment.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.textEditTSAttainment.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.textEditTSAttainment.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.textEditTSAttainment.Size = new System.Drawing.Size(54, 24);
			this.textEditTSAttainment.TabIndex = 14;
			this.textEditTSAttainment.Visible = true;
			// 
			// buttonEditTSThreshold
			// 
			this.buttonEditTSThreshold.Location = new System.Drawing.Point(60, 370);
			this.buttonEditTSThreshold.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.buttonEditTSThreshold.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.buttonEditTSThreshold.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.buttonEditTSThreshold.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.buttonEditTSThreshold.Size = new System.Drawing.Size(139, 24);
			this.buttonEditTSThreshold.TabIndex = 15;
			this.buttonEditTSThreshold.Visible = true;
			// 
			// tppPriceSpinEditTSInitTriggerPrice
			// 
			this.tppPriceSpinEditTSInitTriggerPrice.Location = new System.Drawing.Point(60, 399);
			this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
			this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.tppPriceSpinEditTSInitTriggerPrice.Size = new System.Drawing.Size(139, 24);
			this.tppPriceSpinEditTSInitTriggerPrice.TabIndex = 17;
			this.tppPriceSpinEditTSInitTriggerPrice.Visible = true;
			// 
			// tppPriceSpinEditTSTarget
			// 
			this.tppPriceSpinEditTSTarget.Location = new System.Drawing.Point(60, 340);
			this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
			this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("mask", "###,###,###.#");
			this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.Null);
			this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("hideInsignificantZeros", true);
			this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
			this.tppPriceSpinEditTSTarget.Size = new System.Drawing.Size(139, 24);
			this.tppPriceSpinEditTSTarget.TabIndex = 13;
			this.tppPriceSpinEditTSTarget.Visible = true;
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(228, 373);
			this.labelControl8.TabIndex = 16;
			this.labelControl8.Visible = true;
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(205, 345);
			this.labelControl7.Visible = true;
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(6, 399);
			this.labelControl6.Visible = true;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(4, 372);
			this.labelControl5.Visible = true;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(4, 340);
			this.labelControl4.Visible = true;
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
			// checkButtonDispUnit
			// 
			this.checkButtonDispUnit.Enabled = false;
			this.checkButtonDispUnit.Visible = false;
			// 
			// checkButtonDispInfo
			// 
			this.checkButtonDispInfo.Enabled = false;
			this.checkButtonDispInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("checkButtonDispInfo.ImageOptions.Image")));
			this.checkButtonDispInfo.Visible = false;
			// 
			// checkButtonDispOrder
			// 
			this.checkButtonDispOrder.Enabled = false;
			this.checkButtonDispOrder.Visible = false;
			// 
			// checkButtonDispBoard
			// 
			this.checkButtonDispBoard.Enabled = false;
			this.checkButtonDispBoard.Visible = false;
			// 
			// checkButtonCloseWhenSend
			// 
			this.checkButtonCloseWhenSend.Enabled = false;
			this.checkButtonCloseWhenSend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("checkButtonCloseWhenSend.ImageOptions.Image")));
			this.checkButtonCloseWhenSend.Visible = false;

			// 
			// checkButtonDisplayInputCloseOrderExtension
			// 
			this.checkButtonDisplayInputCloseOrderExtension.Visible = false;
			// 
			// InputTrailingStop
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.ClientSize = new System.Drawing.Size(308, 482);
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InputTrailingStop.IconOptions.Icon")));
			this.Name = "InputTrailingStop";
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
			this.groupBoxSpecificTime.ResumeLayout(false);
			this.groupBoxSpecificTime.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
			this.groupBoxGyakusasine.ResumeLayout(false);
			this.groupBoxGyakusasine.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditBroker.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTSCurrentTriggerPrice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditTSAttainment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditTSThreshold.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSInitTriggerPrice.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSTarget.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
