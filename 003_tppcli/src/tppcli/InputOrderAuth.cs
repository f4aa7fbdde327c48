/*
 * Handles an order's added phone check. The caller sets BrokerType, ReqBody and
 * SourceCommandResult and the dial text before showing the form. Pressing 認証完了 queues a
 * CommandAdditionalOrderAuth that carries those values and closes with DialogResult.OK. Cancel
 * closes the form without sending anything.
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
    /// SBI の取引時追加認証(電話): 表示の番号にダイヤルした後に認証完了を押すと、認証待ちの注文を CommandAdditionalOrderAuth で送り直す
    /// </summary>
    public class InputOrderAuth : Form
    {
        private LabelControl labelControl1 = new LabelControl() { Location = new Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(461, 60) };
        private SimpleButton simpleButtonOK = new SimpleButton() { Location = new Point(288, 91), Size = new Size(83, 34), Text = "認証完了" };
        private SimpleButton simpleButtonCancel = new SimpleButton() { Location = new Point(390, 91), Size = new Size(83, 34), Text = "Cancel", DialogResult = DialogResult.Cancel };

        public BrokerTypeArgument BrokerType { get; set; }

        public string ReqBody { get; set; }

        public CommandResult SourceCommandResult { get; set; }

        /// <summary>
        /// Supplies the whole message shown, including the number to dial; the constructor leaves
        /// it empty.
        /// </summary>
        public void SetDialText(string text)
        {
            labelControl1.Text = text;
        }

        public InputOrderAuth()
        {
            labelControl1.Text = "";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelControl1, simpleButtonOK, simpleButtonCancel });
            // Enter confirms the check in the same way as 認証完了, and Esc cancels.
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonCancel;
            ClientSize = new Size(485, 137);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "取引時追加認証";
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            CommandAdditionalOrderAuth command = new CommandAdditionalOrderAuth();
            command.ReqBody = ReqBody;
            command.SourceCommandResult = SourceCommandResult; // 認証待ちで保存していたCommandを渡す
            GetInstance().AddCommand(BrokerType, command, true);
            // Set so that a caller using ShowDialog can tell a completed check from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
