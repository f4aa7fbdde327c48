namespace tppcli
{
    partial class InputCorrectOrder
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
            this.labelControlOrder = new DevExpress.XtraEditors.LabelControl();
            this.groupBoxPrice = new System.Windows.Forms.GroupBox();
            this.radioButtonNariyuki = new System.Windows.Forms.RadioButton();
            this.radioButtonSasine = new System.Windows.Forms.RadioButton();
            this.textEditPrice = new DevExpress.XtraEditors.TextEdit();
            this.labelControlQty = new DevExpress.XtraEditors.LabelControl();
            this.textEditQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControlTriggerPrice = new DevExpress.XtraEditors.LabelControl();
            this.textEditTriggerPrice = new DevExpress.XtraEditors.TextEdit();
            this.checkButtonDisplayInputCorrectOrderExtension = new DevExpress.XtraEditors.CheckButton();
            this.groupBoxSpecificTime = new System.Windows.Forms.GroupBox();
            this.checkBoxSpecificTime = new System.Windows.Forms.CheckBox();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.simpleButtonCorrect = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancelOrder = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.groupBoxPrice.SuspendLayout();
            this.groupBoxSpecificTime.SuspendLayout();
            this.SuspendLayout();
            //
            // labelControlOrder
            //
            this.labelControlOrder.Location = new System.Drawing.Point(12, 12);
            this.labelControlOrder.Name = "labelControlOrder";
            this.labelControlOrder.Size = new System.Drawing.Size(300, 32);
            this.labelControlOrder.TabIndex = 0;
            //
            // groupBoxPrice
            //
            this.groupBoxPrice.Controls.Add(this.radioButtonNariyuki);
            this.groupBoxPrice.Controls.Add(this.radioButtonSasine);
            this.groupBoxPrice.Controls.Add(this.textEditPrice);
            this.groupBoxPrice.Location = new System.Drawing.Point(12, 52);
            this.groupBoxPrice.Name = "groupBoxPrice";
            this.groupBoxPrice.Size = new System.Drawing.Size(300, 50);
            this.groupBoxPrice.TabIndex = 1;
            this.groupBoxPrice.TabStop = false;
            this.groupBoxPrice.Text = "訂正価格";
            //
            // radioButtonNariyuki
            //
            this.radioButtonNariyuki.AutoSize = true;
            this.radioButtonNariyuki.Location = new System.Drawing.Point(6, 20);
            this.radioButtonNariyuki.Name = "radioButtonNariyuki";
            this.radioButtonNariyuki.Size = new System.Drawing.Size(47, 16);
            this.radioButtonNariyuki.TabIndex = 0;
            this.radioButtonNariyuki.Text = "成行";
            //
            // radioButtonSasine
            //
            this.radioButtonSasine.AutoSize = true;
            this.radioButtonSasine.Location = new System.Drawing.Point(70, 20);
            this.radioButtonSasine.Name = "radioButtonSasine";
            this.radioButtonSasine.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSasine.TabIndex = 1;
            this.radioButtonSasine.Text = "指値";
            //
            // textEditPrice
            //
            this.textEditPrice.Location = new System.Drawing.Point(140, 18);
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.Size = new System.Drawing.Size(150, 20);
            this.textEditPrice.TabIndex = 2;
            this.textEditPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditPrice_KeyDown);
            //
            // labelControlQty
            //
            this.labelControlQty.Location = new System.Drawing.Point(18, 114);
            this.labelControlQty.Name = "labelControlQty";
            this.labelControlQty.Size = new System.Drawing.Size(100, 14);
            this.labelControlQty.TabIndex = 2;
            this.labelControlQty.Text = "訂正数量";
            //
            // textEditQty
            //
            this.textEditQty.Location = new System.Drawing.Point(152, 110);
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Size = new System.Drawing.Size(150, 20);
            this.textEditQty.TabIndex = 3;
            //
            // labelControlTriggerPrice
            //
            this.labelControlTriggerPrice.Location = new System.Drawing.Point(18, 142);
            this.labelControlTriggerPrice.Name = "labelControlTriggerPrice";
            this.labelControlTriggerPrice.Size = new System.Drawing.Size(100, 14);
            this.labelControlTriggerPrice.TabIndex = 4;
            this.labelControlTriggerPrice.Text = "逆指値条件";
            //
            // textEditTriggerPrice
            //
            this.textEditTriggerPrice.Location = new System.Drawing.Point(152, 138);
            this.textEditTriggerPrice.Name = "textEditTriggerPrice";
            this.textEditTriggerPrice.Size = new System.Drawing.Size(150, 20);
            this.textEditTriggerPrice.TabIndex = 5;
            //
            // checkButtonDisplayInputCorrectOrderExtension
            //
            this.checkButtonDisplayInputCorrectOrderExtension.Location = new System.Drawing.Point(12, 170);
            this.checkButtonDisplayInputCorrectOrderExtension.Name = "checkButtonDisplayInputCorrectOrderExtension";
            this.checkButtonDisplayInputCorrectOrderExtension.Size = new System.Drawing.Size(37, 23);
            this.checkButtonDisplayInputCorrectOrderExtension.TabIndex = 6;
            this.checkButtonDisplayInputCorrectOrderExtension.TabStop = false;
            this.checkButtonDisplayInputCorrectOrderExtension.Text = "拡張";
            this.checkButtonDisplayInputCorrectOrderExtension.CheckedChanged += new System.EventHandler(this.checkButtonDisplayInputCorrectOrderExtension_CheckedChanged);
            //
            // groupBoxSpecificTime
            //
            this.groupBoxSpecificTime.Controls.Add(this.checkBoxSpecificTime);
            this.groupBoxSpecificTime.Controls.Add(this.timeEdit);
            this.groupBoxSpecificTime.Location = new System.Drawing.Point(60, 162);
            this.groupBoxSpecificTime.Name = "groupBoxSpecificTime";
            this.groupBoxSpecificTime.Size = new System.Drawing.Size(252, 44);
            this.groupBoxSpecificTime.TabIndex = 7;
            this.groupBoxSpecificTime.TabStop = false;
            //
            // checkBoxSpecificTime
            //
            this.checkBoxSpecificTime.AutoSize = true;
            this.checkBoxSpecificTime.Location = new System.Drawing.Point(6, 16);
            this.checkBoxSpecificTime.Name = "checkBoxSpecificTime";
            this.checkBoxSpecificTime.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSpecificTime.TabIndex = 0;
            this.checkBoxSpecificTime.Text = "時間指定";
            this.checkBoxSpecificTime.CheckedChanged += new System.EventHandler(this.checkBoxSpecificTime_CheckedChanged);
            //
            // timeEdit
            //
            this.timeEdit.Location = new System.Drawing.Point(92, 14);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Size = new System.Drawing.Size(150, 20);
            this.timeEdit.TabIndex = 1;
            //
            // simpleButtonCorrect
            //
            this.simpleButtonCorrect.Location = new System.Drawing.Point(12, 216);
            this.simpleButtonCorrect.Name = "simpleButtonCorrect";
            this.simpleButtonCorrect.Size = new System.Drawing.Size(92, 28);
            this.simpleButtonCorrect.TabIndex = 8;
            this.simpleButtonCorrect.Text = "訂正";
            this.simpleButtonCorrect.Click += new System.EventHandler(this.simpleButtonCorrect_Click);
            //
            // simpleButtonCancelOrder
            //
            this.simpleButtonCancelOrder.Location = new System.Drawing.Point(116, 216);
            this.simpleButtonCancelOrder.Name = "simpleButtonCancelOrder";
            this.simpleButtonCancelOrder.Size = new System.Drawing.Size(92, 28);
            this.simpleButtonCancelOrder.TabIndex = 9;
            this.simpleButtonCancelOrder.Text = "取消";
            this.simpleButtonCancelOrder.Click += new System.EventHandler(this.simpleButtonCancelOrder_Click);
            //
            // simpleButtonClose
            //
            this.simpleButtonClose.Location = new System.Drawing.Point(220, 216);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(92, 28);
            this.simpleButtonClose.TabIndex = 10;
            this.simpleButtonClose.Text = "閉じる";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            //
            // InputCorrectOrder
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 256);
            this.Controls.Add(this.labelControlOrder);
            this.Controls.Add(this.groupBoxPrice);
            this.Controls.Add(this.labelControlQty);
            this.Controls.Add(this.textEditQty);
            this.Controls.Add(this.labelControlTriggerPrice);
            this.Controls.Add(this.textEditTriggerPrice);
            this.Controls.Add(this.checkButtonDisplayInputCorrectOrderExtension);
            this.Controls.Add(this.groupBoxSpecificTime);
            this.Controls.Add(this.simpleButtonCorrect);
            this.Controls.Add(this.simpleButtonCancelOrder);
            this.Controls.Add(this.simpleButtonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputCorrectOrder";
            this.LocationChanged += new System.EventHandler(this.InputCorrectOrder_LocationChanged);
            this.groupBoxPrice.ResumeLayout(false);
            this.groupBoxPrice.PerformLayout();
            this.groupBoxSpecificTime.ResumeLayout(false);
            this.groupBoxSpecificTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlOrder;
        private System.Windows.Forms.GroupBox groupBoxPrice;
        private System.Windows.Forms.RadioButton radioButtonNariyuki;
        private System.Windows.Forms.RadioButton radioButtonSasine;
        private DevExpress.XtraEditors.TextEdit textEditPrice;
        private DevExpress.XtraEditors.LabelControl labelControlQty;
        private DevExpress.XtraEditors.TextEdit textEditQty;
        private DevExpress.XtraEditors.LabelControl labelControlTriggerPrice;
        private DevExpress.XtraEditors.TextEdit textEditTriggerPrice;
        private DevExpress.XtraEditors.CheckButton checkButtonDisplayInputCorrectOrderExtension;
        private System.Windows.Forms.GroupBox groupBoxSpecificTime;
        private System.Windows.Forms.CheckBox checkBoxSpecificTime;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCorrect;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancelOrder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
