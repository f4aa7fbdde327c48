/*
 * Asks for a new name of a sub-portfolio. The caller fills textEditQty with the current name and
 * reads it back after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tppcli
{
    public class SubportfolioNameInput : XtraForm
    {
        private LabelControl labelControl1;
        /// <summary>
        /// Public so the caller can fill in the current name and read back the edited text; no mask
        /// is set, so any text is accepted.
        /// </summary>
        public TextEdit textEditQty;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public SubportfolioNameInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK closes the dialog through its DialogResult alone, so an empty name also comes back as
        /// OK with no check.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.textEditQty = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(40, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "名前";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new Point(60, 12);
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Size = new Size(200, 24);
            this.textEditQty.TabIndex = 1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = DialogResult.OK;
            this.simpleButtonOK.Location = new Point(100, 50);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 27);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new Point(185, 50);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 27);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "キャンセル";
            // 
            // SubportfolioNameInput
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(274, 89);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditQty);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubportfolioNameInput";
            this.Text = "ポートフォリオ名";
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
