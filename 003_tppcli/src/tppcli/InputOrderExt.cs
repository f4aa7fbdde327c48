/*
 * 拡張入力: the time-specified and stop (逆指値) parts of a new stock or futures order. The order
 * panel copies its values in, shows the form and on OK copies them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    /// <summary>
    /// Modal dialog that the order panel fills before showing. Broker, Code, ItemKind and
    /// FutureKind must be set first, because the stop checkbox handler and the price editor read
    /// them.
    /// </summary>
    public class InputOrderExt : XtraForm
    {
        /// <summary>
        /// Key into BrokerBehavors, whose StopTriggerDir decides whether the 以上/以下 condition can be
        /// chosen. It is read again on every stop checkbox change.
        /// </summary>
        public BrokerTypeArgument Broker;
        public string Code = "";
        public ItemKind ItemKind = ItemKind.Stock;
        public FutureKind FutureKind = FutureKind.なし;

        private GroupBox groupBox7;
        public CheckBox checkBoxSpecificTime;
        public TimeEdit timeEdit;
        private GroupBox groupBox8;
        public CheckBox checkBoxGyakusasine;
        private Label label3;
        private Label label4;
        public ComboBoxEdit comboBoxEditGyakusasineCondition;
        public TppPriceSpinEdit tppSpinEditTriggerPrice;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public InputOrderExt()
        {
            InitializeComponent();
            tppSpinEditTriggerPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            // These getters are lambdas, so the price editor reads Code, ItemKind and FutureKind
            // when it needs them. Values the caller assigns after construction still apply.
            tppSpinEditTriggerPrice.Properties.CodeGetter = () => Code;
            tppSpinEditTriggerPrice.Properties.ItemKindGetter = () => ItemKind;
            tppSpinEditTriggerPrice.Properties.FutureKindGetter = () => FutureKind;
        }

        private void checkBoxSpecificTime_CheckedChanged(object sender, EventArgs e)
        {
            timeEdit.Enabled = checkBoxSpecificTime.Checked;
        }

        private void checkBoxGyakusasine_CheckedChanged(object sender, EventArgs e)
        {
            bool en = checkBoxGyakusasine.Checked;
            tppSpinEditTriggerPrice.Enabled = en;
            // The combo is enabled only when the stop box is checked and the broker's
            // StopTriggerDir is true. With StopTriggerDir false it stays disabled even while the
            // stop box is on.
            comboBoxEditGyakusasineCondition.Enabled = en && BrokerBehavors.GetInstance()[Broker].StopTriggerDir;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // With the stop box on, a target of 0 or below (for example 0) shows the error and
            // returns, so DialogResult stays unset and the form stays open.
            if (checkBoxGyakusasine.Checked && tppSpinEditTriggerPrice.Text.ToDecimal() <= 0)
            {
                Utils.MyMessageBox(this, "逆指値の目標値を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return;
            }
            // Only this path yields OK, which the caller waits for before copying values back.
            // Cancel returns through the button's designer-set DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.groupBox7 = new GroupBox();
            this.checkBoxSpecificTime = new CheckBox();
            this.timeEdit = new TimeEdit();
            this.groupBox8 = new GroupBox();
            this.checkBoxGyakusasine = new CheckBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.comboBoxEditGyakusasineCondition = new ComboBoxEdit();
            this.tppSpinEditTriggerPrice = new TppPriceSpinEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxSpecificTime);
            this.groupBox7.Controls.Add(this.timeEdit);
            this.groupBox7.Location = new Point(7, 7);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(112, 74);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            // 
            // checkBoxSpecificTime
            // 
            this.checkBoxSpecificTime.AutoSize = true;
            this.checkBoxSpecificTime.Location = new Point(6, 0);
            this.checkBoxSpecificTime.Name = "checkBoxSpecificTime";
            this.checkBoxSpecificTime.Size = new Size(72, 16);
            this.checkBoxSpecificTime.TabIndex = 0;
            this.checkBoxSpecificTime.Text = "時間指定";
            this.checkBoxSpecificTime.UseVisualStyleBackColor = true;
            this.checkBoxSpecificTime.CheckedChanged += new EventHandler(this.checkBoxSpecificTime_CheckedChanged);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new DateTime(2021, 9, 13, 0, 0, 0, 0);
            this.timeEdit.Enabled = false;
            this.timeEdit.Location = new Point(10, 22);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Size = new Size(96, 22);
            this.timeEdit.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkBoxGyakusasine);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.comboBoxEditGyakusasineCondition);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.tppSpinEditTriggerPrice);
            this.groupBox8.Location = new Point(125, 7);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(176, 74);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            // 
            // checkBoxGyakusasine
            // 
            this.checkBoxGyakusasine.AutoSize = true;
            this.checkBoxGyakusasine.Location = new Point(6, 0);
            this.checkBoxGyakusasine.Name = "checkBoxGyakusasine";
            this.checkBoxGyakusasine.Size = new Size(60, 16);
            this.checkBoxGyakusasine.TabIndex = 0;
            this.checkBoxGyakusasine.Text = "逆指値";
            this.checkBoxGyakusasine.UseVisualStyleBackColor = true;
            this.checkBoxGyakusasine.CheckedChanged += new EventHandler(this.checkBoxGyakusasine_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 12);
            this.label3.Text = "条件";
            // 
            // comboBoxEditGyakusasineCondition
            // 
            this.comboBoxEditGyakusasineCondition.Enabled = false;
            this.comboBoxEditGyakusasineCondition.Location = new Point(48, 18);
            this.comboBoxEditGyakusasineCondition.Name = "comboBoxEditGyakusasineCondition";
            this.comboBoxEditGyakusasineCondition.Properties.Items.AddRange(new object[] { "以上", "以下" });
            this.comboBoxEditGyakusasineCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGyakusasineCondition.Size = new Size(122, 20);
            this.comboBoxEditGyakusasineCondition.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.Text = "目標値";
            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Enabled = false;
            this.tppSpinEditTriggerPrice.Location = new Point(48, 42);
            this.tppSpinEditTriggerPrice.Name = "tppSpinEditTriggerPrice";
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppSpinEditTriggerPrice.Size = new Size(122, 24);
            this.tppSpinEditTriggerPrice.TabIndex = 2;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(145, 90);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(75, 27);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new Point(226, 90);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(75, 27);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "キャンセル";
            // 
            // InputOrderExt
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(310, 126);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputOrderExt";
            this.Text = "拡張入力";
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
