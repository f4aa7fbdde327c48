/*
 * A general settings panel: a broker drop-down filled with every BrokerTypeArgument value, option
 * check boxes, and a folder picker for a custom config directory. Two check boxes gate other
 * controls: CheckedChanged handlers wired in the designer set the dependent controls' Enabled
 * state. The constructor runs both handlers once so that state matches the initial check values.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace tppcli
{
    public partial class ConfigGeneral : DevExpress.XtraEditors.XtraUserControl
    {
        #region defines
        #endregion

        #region properties
        #endregion

        #region constructor and destructor
        public ConfigGeneral()
        {
            InitializeComponent();
            // ステータス値は本来はモデルクラスが保持すべきものだが、
            // 行儀が悪いがここで設定する。
            brokerTypeArgumentBindingSource.DataSource = System.Enum.GetValues(typeof(Weldaro.baseBrokerManager.BrokerTypeArgument));
            // The handlers ignore sender and e, so calling them with nulls just syncs Enabled with
            // Checked.
            checkEditDispSumPL_CheckedChanged(null, null);
            checkEditUseCustomConfigDir_CheckedChanged(null, null);
        }
        #endregion

        #region private method
        private void checkEditDispSumPL_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = checkEditDispTotalPL.Checked;
            checkEditTotalPLWithoutGenbutu.Enabled = enable;
            checkEditTotalPLWithoutMargin.Enabled = enable;
            checkEditTotalPLWithoutFuture.Enabled = enable;
        }

        private void checkEditUseCustomConfigDir_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = checkEditUseCustomConfigDir.Checked;
            textEditCustomConfigDir.Enabled = enable;
            simpleButtonCustomConfigDir.Enabled = enable;
        }

        private void simpleButtonCustomConfigDir_Click(object sender, EventArgs e)
        {
            var cofd = new System.Windows.Forms.OpenFileDialog();
            cofd.Title = "設定ファイルを保存するフォルダを選択してください。";
            // FolderSelectDialog のみは好かんのでこのソリューションにしておく
            // ディレクトリ指定のフィルターを作る
            string f;
            try
            {
                // Takes the parent of the typed path, e.g. "C:\cfg\app" gives "C:\cfg"; if this
                // throws, the dialog starts in the current directory instead.
                f = System.IO.Path.GetDirectoryName(textEditCustomConfigDir.Text);
            }
            catch
            {
                f = System.Environment.CurrentDirectory;
            }
            cofd.InitialDirectory = f;
            // A "." filter, a placeholder file name and CheckFileExists off let the user confirm
            // inside a folder without choosing a real file.
            cofd.Filter = "Folder|.";
            cofd.FileName = "SelectFolder";
            cofd.CheckFileExists = false;
            if (cofd.ShowDialog() == DialogResult.OK)
            {
                // Stripping the placeholder file name leaves just the folder that was open.
                textEditCustomConfigDir.Text = System.IO.Path.GetDirectoryName(cofd.FileName);
            }
            cofd.Dispose();
        }
        #endregion

        #region public method
        #endregion

        #region protected method
        #endregion

    }
}
