/*
 * Builds an About dialog entirely in code: a large title label, a label holding the version text
 * the caller passes in, and an OK button that closes the form.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tppcli
{
    /// <summary>
    /// ヘルプ → バージョン情報
    /// </summary>
    public class VersionForm : XtraForm
    {
        public VersionForm(string versionText)
        {
            LabelControl labelTitle = new LabelControl() { Location = new Point(20, 20), Text = "T++", Font = new Font("Yu Gothic UI", 16F) };
            LabelControl labelVersion = new LabelControl() { Location = new Point(20, 60), AutoSize = true, Text = versionText };
            SimpleButton simpleButtonOK = new SimpleButton() { Location = new Point(260, 100), Size = new Size(80, 30), Text = "OK" };
            simpleButtonOK.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { labelTitle, labelVersion, simpleButtonOK });
            // Making the OK button the AcceptButton lets Enter close the dialog just as a click
            // would.
            AcceptButton = simpleButtonOK;
            ClientSize = new Size(360, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "バージョン情報";
        }
    }
}
