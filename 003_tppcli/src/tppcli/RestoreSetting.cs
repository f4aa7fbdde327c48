/*
 * Lists timestamped backup copies of the user settings file in the config directory, newest first,
 * and restores one by copying it over user.config and reloading the application settings. The load
 * handler fills both the list box and fis. The load button sorts fis the same way again, so the
 * selected index picks the same file that was shown. A checkbox switches the source to a path that
 * is typed or picked with the browse dialog, and it enables the path box, browse button and load
 * button together.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;


namespace tppcli
{
    public partial class RestoreSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backup files that matched the name pattern at load. If listing fails this stays null,
        /// but the list is then empty, so the sel &lt; 0 check in the load handler returns before
        /// fis is used.
        /// </summary>
        private System.IO.FileInfo[] fis;
        public RestoreSetting()
        {
            InitializeComponent();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void RestoreSetting_Load(object sender, EventArgs e)
        {
            try
            {
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Form1.GetConfigDir());
                // Keeps only names with 14 digits after user_: a four-digit year, then two digits
                // each for month, day, hour, minute and second. Because the digits are
                // fixed-width, sorting by name also sorts by time.
                fis = di.GetFiles("user_*.config").Where(f => Regex.IsMatch(f.Name, @"user_(\d\d\d\d)(\d\d)(\d\d)(\d\d)(\d\d)(\d\d).config")).ToArray();
                foreach (var fi in fis.OrderByDescending(f => f.Name))
                {
                    Match m = Regex.Match(fi.Name, @"user_(\d\d\d\d)(\d\d)(\d\d)(\d\d)(\d\d)(\d\d).config");
                    if (m.Success)
                    {
                        // Shows each name as year/month/day hour:minute:second.
                        listBoxControlSettings.Items.Add(m.Groups[1].ToString() + "/" + m.Groups[2].ToString() + "/" + m.Groups[3].ToString() + " " +
                            m.Groups[4].ToString() + ":" + m.Groups[5].ToString() + ":" + m.Groups[6].ToString());

                    }

                }
            }
            catch
            {

            }
        }

        private void ButtonFile_Click(object sender, EventArgs e)
        {
            MyOpenFileDialog(0);
        }

        private void simpleButtonLoad_Click(object sender, EventArgs e)
        {
            if(Utils.MyMessageBox(this, "設定を読み込みしてもよろしいですか？", "確認",MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // ファイル選択されているかチェックする
                string target_config = "";
                // When checked, the text is used as it stands; an empty or bad path makes the copy
                // throw, which shows the failure message.
                if (checkEditFile.Checked)
                {
                    // ファイル指定の場合は、指定されたファイル
                    target_config = textEditFile.Text;
                }else
                {
                    // ファイル指定でない場合は、リストボックスで選択されているファイル
                    int sel = listBoxControlSettings.SelectedIndex;
                    if (sel < 0 || sel >= fis.Count())
                    {
                        Utils.MyMessageBox(this, "読み込みする設定を選択して下さい。", "エラー", MessageBoxButtons.OK);
                        return;
                    }
                    // Every file in fis produced one list item, added in this same descending
                    // order, so the index maps straight back to a file.
                    target_config = fis.OrderByDescending(f => f.Name).ToArray()[sel].FullName;
                }

                // 上記のファイルを指定して、user.configにコピーする

                try
                {
                    if (!Directory.Exists(Form1.GetConfigDir()))
                    {
                        Directory.CreateDirectory(Form1.GetConfigDir());
                    }

                    // The file name is appended directly to GetConfigDir's result, so that result
                    // must end with a separator. An existing user.config is overwritten.
                    File.Copy(target_config, Form1.GetConfigDir() + "user.config", true);
                    // Makes the in-memory settings pick up the copied file.
                    tppcli.Properties.Settings.Default.Reload();

                    Utils.MyMessageBox(this, "読み込みは成功しました。", "成功", MessageBoxButtons.OK);

                }catch
                {
                    Utils.MyMessageBox(this, "読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
                }
            }
        }

        private void listBoxControlSettings_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The checkbox also sets this button, so whichever event fires last decides its state.
            if( listBoxControlSettings.SelectedIndex != -1)
            {
                simpleButtonLoad.Enabled = true;
            }else
            {
                simpleButtonLoad.Enabled = false;
            }
        }


        /// <summary>
        /// index chooses the target text box from tes, and only index 0 exists here. Folder mode
        /// accepts a dummy file name and keeps just its directory.
        /// </summary>
        private void MyOpenFileDialog( int index, bool folder = false)
        {
            List<DevExpress.XtraEditors.TextEdit> tes = new List<DevExpress.XtraEditors.TextEdit>()
            { this.textEditFile};
            if (index < 0 || index >= tes.Count)
            { return; }

            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();

            ofd.Title = "ファイル/フォルダを選択してください。";

            string target = tes[index].Text;
            string initDir = "";
            try
            {
                // Only probes the text; if the check throws, the text is treated as empty.
                Path.IsPathRooted(target);
            }catch(Exception)
            {
                target = "";
            }
            // 相対パスの場合は、カレントディレクトリからのパスに直します 
            if (Path.IsPathRooted(target) == false)
            {
                try
                {
                    // If this throws, as it can for an empty target, the current directory is
                    // used.
                    initDir = Path.Combine(System.Environment.CurrentDirectory, Path.GetDirectoryName(target));
                }
                catch (Exception)
                {
                    initDir = System.Environment.CurrentDirectory;
                }
            }
            else
            {
                try
                {

                    initDir = Path.GetDirectoryName(target);
                }
                catch (Exception)
                {
                    initDir = System.Environment.CurrentDirectory;
                }

            }
            ofd.InitialDirectory = initDir;


            if (folder)
            {
                ofd.Filter = "Folder|.";
                ofd.FileName = "SelectFolder";
            }
            else
            {
                ofd.Filter = "configファイル(*.config;)|*.config|すべてのファイル(*.*)|*.*";
                ofd.FileName = "";
            }

            //ダイアログを表示する 
            ofd.CheckFileExists = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (folder)
                {
                    tes[index].Text = Path.GetDirectoryName(ofd.FileName);
                }
                else
                {
                    tes[index].Text = ofd.FileName;
                }
            }
            ofd.Dispose();


        }

        private void checkEditFile_CheckedChanged(object sender, EventArgs e)
        {
            bool check = checkEditFile.Checked;

            // 参照ボタンの制御
            textEditFile.Enabled = check;
            ButtonFile.Enabled = check;

            // 設定の読み込みボタンを制御
            simpleButtonLoad.Enabled = check;

        }
    }
}
