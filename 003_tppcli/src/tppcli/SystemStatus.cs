/*
 * Builds a read-only text report when the dialog loads. It writes one line per broker from Form1's
 * broker manager, saying whether its stock and futures connections are ready. It then adds the
 * Weldador singleton's provider, connection status and license state, and the name of the current
 * license item. The text is taken once at Load and is not refreshed while the dialog stays open.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;

namespace tppcli
{
    /// <summary>
    /// ツール → システム状態: 各証券会社の接続状態と認証サーバー(ライセンス)の状態を表示する
    /// </summary>
    public class SystemStatus : XtraForm
    {
        private TextBox textBoxStatus = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 12), Size = new Size(396, 220) };

        public SystemStatus()
        {
            SimpleButton simpleButtonClose = new SimpleButton() { Location = new Point(328, 242), Size = new Size(80, 30), Text = "閉じる" };
            simpleButtonClose.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { textBoxStatus, simpleButtonClose });
            ClientSize = new Size(420, 284);
            Text = "システム状態";
            Load += SystemStatus_Load;
        }

        private void SystemStatus_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // Each key is passed to GetBrokerName for the display name, and each value supplies
            // the Broker whose ready flags are shown.
            foreach (var kv in Form1.GetInstance().brokerManager.Brokers())
            {
                Broker broker = kv.Value.GetBroker();
                sb.AppendLine(baseBrokerManager.GetBrokerName(kv.Key) + " : 株式 " + (broker.IsReady ? "接続中" : "未接続") + " / 先物 " + (broker.FutureIsReady ? "接続中" : "未接続"));
            }
            Weldador weldador = Weldador.GetInstance();
            // The three values are printed through their enum names, so renaming an enum member
            // changes this text.
            sb.AppendLine("認証サーバー : " + weldador.InitLicenseProvider + " " + weldador.ConnectionStatus + " " + weldador.licenseState);
            // The license display name is looked up by indexing LicenseBehavors with the current
            // LicenseItem.
            sb.AppendLine("ライセンス : " + LicenseBehavors.GetInstance()[weldador.LicenseItem].Name);
            textBoxStatus.Text = sb.ToString();
        }
    }
}
