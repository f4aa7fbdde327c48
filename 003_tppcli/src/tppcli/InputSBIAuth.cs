/*
 * Guides device authentication for BrokerType. When the form is first shown, it queues a request
 * for the code to enter on the linked page. When that request succeeds, the code is appended under
 * the instruction text. Pressing 認証完了 queues a CommandAuth2FA with SBI parameters and closes with
 * OK. BrokerType must be set before showing, because the Shown handler reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    /// <summary>
    /// SBI のデバイス認証: メールのリンク先で認証した後に認証完了を押すと、CommandAuth2FA で登録を完了させる
    /// </summary>
    public class InputSBIAuth : Form
    {
        private LabelControl labelControl1 = new LabelControl() { Location = new Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(461, 60) };
        private SimpleButton simpleButtonOK = new SimpleButton() { Location = new Point(288, 91), Size = new Size(83, 34), Text = "認証完了" };
        private SimpleButton simpleButtonCancel = new SimpleButton() { Location = new Point(390, 91), Size = new Size(83, 34), Text = "Cancel", DialogResult = DialogResult.Cancel };

        public BrokerTypeArgument BrokerType { get; set; }

        public InputSBIAuth()
        {
            labelControl1.Text = "メールのリンク先からデバイス認証をした後、認証完了ボタンを押してください。";
            // The result handler updates the label through BeginInvoke, so the change runs on the
            // form's UI thread whichever thread reports success. Each Shown appends another code
            // line.
            simpleButtonOK.Click += simpleButtonOK_Click;
            // リンク先で入力する認証コードを取得して表示する
            Shown += (s, e) => GetInstance().AddCommand(BrokerType, new CommandBrokerSpecific
            {
                arg = new SBISpecificGet2FACodeArgument(),
                ResultSuccessFunc = r => BeginInvoke(new Action(() => labelControl1.Text += "\n認証コード: " + ((CommandResultBrokerSpecific.ResultDataClassSBI2FA)((CommandResultBrokerSpecific)r).ResultData).AuthCode)),
            }, false);
            simpleButtonCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelControl1, simpleButtonOK, simpleButtonCancel });
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonCancel;
            ClientSize = new Size(485, 137);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "デバイス認証";
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
            commandAuth2FA.Auth2FaParam = new CommandAuth2FA.Auth2FAParamSBI();
            // The command is queued whether or not a code has been shown yet. The dialog closes at
            // once without waiting for the registration result.
            GetInstance().AddCommand(BrokerType, commandAuth2FA, false);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
