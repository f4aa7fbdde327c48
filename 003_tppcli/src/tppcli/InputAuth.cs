/*
 * Shows a dialog that takes an authentication code and queues the matching broker command when OK
 * is pressed. Before showing it, the caller sets BrokerType, and for the trade-time additional
 * authentication also ReqBody and SourceCommandResult. Load chooses the prompt text, and the OK
 * handler builds the command from the text box. It then exposes the entered code through AuthCode
 * and returns DialogResult OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    public class InputAuth : Form
    {
        private IContainer components;
        private LabelControl labelControl1;
        private TextEdit textEditAuthCode;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;

        public BrokerTypeArgument BrokerType { get; set; }

        public string ReqBody { get; set; }

        public string AuthCode { get; set; }

        public CommandResult SourceCommandResult { get; set; }

        public InputAuth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only three broker types queue a command; for any other type, OK still stores the code
        /// and returns DialogResult OK.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            //---------------------------------------
            // 取引時追加認証の認証コード
            //---------------------------------------
            if (BrokerType == BrokerTypeArgument.SBI)
            {
                CommandAdditionalAuth commandAddtionalAuth = new CommandAdditionalAuth();
                // ReqBody and SourceCommandResult are passed on exactly as the caller set them
                // before showing the dialog.
                commandAddtionalAuth.ReqBody = ReqBody;
                commandAddtionalAuth.AuthCode = textEditAuthCode.Text;
                commandAddtionalAuth.SourceCommandResult = SourceCommandResult; // 認証待ちで保存していたCommandを渡す
                GetInstance().AddCommand(BrokerType, commandAddtionalAuth, true);
            }
            //---------------------------------------
            // 岡三オンライン  2段階認証
            //---------------------------------------
            else if (BrokerType == BrokerTypeArgument.岡三オンライン)
            {
                CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
                CommandAuth2FA.Auth2FAParamOkasan auth2FAParamOkasan = new CommandAuth2FA.Auth2FAParamOkasan();
                auth2FAParamOkasan.AuthCode = textEditAuthCode.Text;
                commandAuth2FA.Auth2FaParam = auth2FAParamOkasan;
                GetInstance().AddCommand(BrokerType, commandAuth2FA, false);
            }
            //---------------------------------------
            // 松井  2段階認証
            //---------------------------------------
            else if (BrokerType == BrokerTypeArgument.松井)
            {
                CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
                CommandAuth2FA.Auth2FAParamMatsui auth2FAParamMatsui = new CommandAuth2FA.Auth2FAParamMatsui();
                auth2FAParamMatsui.AuthCode = textEditAuthCode.Text;
                commandAuth2FA.Auth2FaParam = auth2FAParamMatsui;
                GetInstance().AddCommand(BrokerType, commandAuth2FA, false);
            }

            // Set for every broker type, after any command has been queued, so the caller can read
            // the code once ShowDialog returns.
            AuthCode = textEditAuthCode.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult Cancel, so ShowDialog returns Cancel and
            // no command is queued.
            Close();
        }

        private void InputAuth_Load(object sender, EventArgs e)
        {
            // Every other broker type keeps the designer's generic prompt about codes from mail,
            // SMS or an authenticator app.
            if (BrokerType == BrokerTypeArgument.SBI)
            {
                labelControl1.Text = "取引時追加認証が必要です。メールで取得した認証コードを入力してください。";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton and CancelButton make Enter act as OK and Esc act as Cancel, so the code
        /// can be confirmed straight from the text box.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InputAuth));
            this.labelControl1 = new LabelControl();
            this.textEditAuthCode = new TextEdit();
            this.simpleButtonOK = new SimpleButton();
            this.simpleButtonCancel = new SimpleButton();
            ((ISupportInitialize)(this.textEditAuthCode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(399, 17);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "メールやSMS、２段階認証アプリ等から取得した認証コードを入力してください。";
            // 
            // textEditAuthCode
            // 
            this.textEditAuthCode.Location = new Point(12, 42);
            this.textEditAuthCode.Name = "textEditAuthCode";
            this.textEditAuthCode.Properties.Appearance.Font = new Font("Yu Gothic UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.textEditAuthCode.Properties.Appearance.Options.UseFont = true;
            this.textEditAuthCode.Size = new Size(175, 36);
            this.textEditAuthCode.TabIndex = 1;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new Point(288, 91);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new Size(83, 34);
            this.simpleButtonOK.TabIndex = 2;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = DialogResult.Cancel;
            this.simpleButtonCancel.Location = new Point(390, 91);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new Size(83, 34);
            this.simpleButtonCancel.TabIndex = 3;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new EventHandler(this.simpleButtonCancel_Click);
            // 
            // InputAuth
            // 
            this.AcceptButton = this.simpleButtonOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new Size(485, 137);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textEditAuthCode);
            this.Controls.Add(this.labelControl1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputAuth";
            this.Text = "認証コード入力";
            this.Load += new EventHandler(this.InputAuth_Load);
            ((ISupportInitialize)(this.textEditAuthCode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
