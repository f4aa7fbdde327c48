/*
 * Waits for a GMOクリック login to be approved by mail or SMS. When the form is shown, it writes
 * SendFor into the message and queues CommandAuth2FA with DeviceId. SendFor and DeviceId must
 * therefore be set before the form is shown. Closing the form in any way runs the cancel request
 * for the pending approval.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    /// <summary>
    /// GMOクリックのログイン追加認証: 表示と同時に CommandAuth2FA を送り、SendFor 宛のメール/SMSでの承認を待つ。
    /// 結果を受けた Form1 がこの画面を閉じる。
    /// </summary>
    public class InputGMOAuth : Form
    {
        private LabelControl labelControl1 = new LabelControl() { Location = new Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(461, 60) };
        /// <summary>
        /// The close button is also the form's CancelButton, so pressing Esc closes the form and
        /// runs the cancel request.
        /// </summary>
        private SimpleButton simpleButtonCancel = new SimpleButton() { Location = new Point(390, 91), Size = new Size(83, 34), Text = "閉じる", DialogResult = DialogResult.Cancel };

        public string SendFor { get; set; }

        public string DeviceId { get; set; }

        public InputGMOAuth()
        {
            simpleButtonCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelControl1, simpleButtonCancel });
            CancelButton = simpleButtonCancel;
            ClientSize = new Size(485, 137);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "GMOクリック ログイン追加認証";
            Shown += InputGMOAuth_Shown;
            // 閉じたら待っている承認を取り消す (ワーカーは承認待ちで塞がっているので、キューに積まず直接実行する)
            FormClosed += (s, e) => GetInstance().ExecCommand(BrokerTypeArgument.GMOクリック, new CommandBrokerSpecific() { arg = new GMOSpecificGet2FACancelArgument() }, false);
        }

        private void InputGMOAuth_Shown(object sender, EventArgs e)
        {
            labelControl1.Text = SendFor + " に送信したメールまたはSMSから、ログインを承認してください。";
            CommandAuth2FA commandAuth2FA = new CommandAuth2FA();
            commandAuth2FA.Auth2FaParam = new CommandAuth2FA.Auth2FAParamGMO() { DeviceId = DeviceId };
            // Only queues the request; the form stays open until it is closed from outside or by
            // the user.
            GetInstance().AddCommand(BrokerTypeArgument.GMOクリック, commandAuth2FA, false);
        }
    }
}
