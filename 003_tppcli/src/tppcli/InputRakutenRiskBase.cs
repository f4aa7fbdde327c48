/*
 * Shows broker-provided dial instructions and, once the user confirms, queues a broker-specific
 * command that reports the risk-based authentication result for BrokerType. The caller sets
 * BrokerType and calls SetDialText before showing. The OK handler only queues the command and
 * closes, and never waits for the broker's reply.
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
    /// 楽天のリスクベース認証: 表示の番号にダイヤルした後に認証完了を押すと、その結果を送る
    /// </summary>
    public class InputRakutenRiskBase : Form
    {
        /// <summary>
        /// Vertical autosize keeps the width at 461 and lets the label grow downward for multi-line
        /// dial text.
        /// </summary>
        private LabelControl labelControl1 = new LabelControl() { Location = new Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(461, 60) };
        private SimpleButton simpleButtonOK = new SimpleButton() { Location = new Point(288, 91), Size = new Size(83, 34), Text = "認証完了" };
        private SimpleButton simpleButtonCancel = new SimpleButton() { Location = new Point(390, 91), Size = new Size(83, 34), Text = "Cancel", DialogResult = DialogResult.Cancel };

        /// <summary>
        /// Needed before the OK button is pressed, since it picks which broker receives the queued
        /// command.
        /// </summary>
        public BrokerTypeArgument BrokerType { get; set; }

        public void SetDialText(string text)
        {
            labelControl1.Text = text;
        }

        public InputRakutenRiskBase()
        {
            labelControl1.Text = "";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // Cancel also carries DialogResult.Cancel, so ShowDialog returns Cancel and no command
            // is queued.
            simpleButtonCancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelControl1, simpleButtonOK, simpleButtonCancel });
            AcceptButton = simpleButtonOK;
            CancelButton = simpleButtonCancel;
            ClientSize = new Size(485, 137);
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "リスクベース認証";
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            CommandBrokerSpecific command = new CommandBrokerSpecific();
            command.arg = new RakutenSpecificSendRiskBaseAuthResultArgument();
            GetInstance().AddCommand(BrokerType, command, false);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
