/*
 * Asks how many shares of a position to move to another portfolio. The caller sets InputQty to the
 * position's quantity before showing the dialog and reads it back after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;

namespace tppcli
{
    public class SortItemQtyInput : XtraForm
    {
        private LabelControl labelControl1;
        public TextEdit textEditQty;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        /// <summary>
        /// Parsed from the text on every read, so it follows whatever the user typed after the
        /// caller set it.
        /// </summary>
        public int InputQty
        {
            get { return textEditQty.Text.ToInt(); }
            set { textEditQty.Text = value.ToString(); }
        }

        public SortItemQtyInput()
        {
            InitializeComponent();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A quantity of zero or less keeps the dialog open with an error; only a positive
            // amount sets DialogResult.OK.
            if (InputQty <= 0)
            {
                Utils.MyMessageBox(this, "株数を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Unlike Cancel, the OK button has no DialogResult of its own, so both Enter and a click
        /// go through simpleButtonOK_Click and its check.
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
            this.labelControl1.Size = new Size(60, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "移動株数";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new Point(80, 12);
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditQty.Size = new Size(120, 24);
            this.textEditQty.TabIndex = 1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(40, 50);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 27);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new Point(125, 50);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 27);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "キャンセル";
            // 
            // SortItemQtyInput
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(214, 89);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditQty);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortItemQtyInput";
            this.Text = "株数入力";
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
