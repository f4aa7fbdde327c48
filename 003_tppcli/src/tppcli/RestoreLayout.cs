/*
 * Lists the workspace_*.xml backups in the config folder, newest first, as formatted timestamps.
 * On confirmation it passes the chosen file and its matching InputOrderSetting_*.json path to
 * Form1.LoadLayout. The fis array and the list box items share one index order, which is how a
 * selected row is turned back into a file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tppcli
{
    /// <summary>
    /// ツール → レイアウト読込: 終了時に保存した workspace_*.xml と InputOrderSetting_*.json のバックアップからレイアウトを戻す
    /// </summary>
    public class RestoreLayout : XtraForm
    {
        /// <summary>
        /// Starts as an empty array so it is never null before the Load handler fills it.
        /// </summary>
        private FileInfo[] fis = new FileInfo[0];
        private ListBoxControl listBoxControlLayouts = new ListBoxControl() { Location = new Point(12, 12), Size = new Size(200, 280) };
        private SimpleButton simpleButtonLoad = new SimpleButton() { Location = new Point(12, 300), Size = new Size(95, 30), Text = "読み込み", Enabled = false };
        private SimpleButton simpleButtonClose = new SimpleButton() { Location = new Point(117, 300), Size = new Size(95, 30), Text = "閉じる" };

        public RestoreLayout()
        {
            Controls.AddRange(new Control[] { listBoxControlLayouts, simpleButtonLoad, simpleButtonClose });
            ClientSize = new Size(225, 342);
            Text = "レイアウト読込";
            Load += RestoreLayout_Load;
            // Load stays disabled until a row is selected, so the click handler does not index fis
            // with -1.
            listBoxControlLayouts.SelectedIndexChanged += (s, e) => simpleButtonLoad.Enabled = listBoxControlLayouts.SelectedIndex != -1;
            simpleButtonLoad.Click += simpleButtonLoad_Click;
            simpleButtonClose.Click += (s, e) => Close();
        }

        private void RestoreLayout_Load(object sender, EventArgs e)
        {
            // Sorting names in descending order puts the newest first, because the names carry a
            // fixed-width digit stamp that sorts like a time.
            fis = new DirectoryInfo(Form1.GetConfigDir()).GetFiles("workspace_*.xml").OrderByDescending(f => f.Name).ToArray();
            foreach (var fi in fis)
            {
                // The fourteen digits are split 4-2-2-2-2-2 into year/month/day
                // hour:minute:second. A name that does not fit still gets a row, with empty parts,
                // so the list stays aligned with fis.
                Match m = Regex.Match(fi.Name, @"workspace_(\d\d\d\d)(\d\d)(\d\d)(\d\d)(\d\d)(\d\d).xml");
                listBoxControlLayouts.Items.Add(m.Groups[1] + "/" + m.Groups[2] + "/" + m.Groups[3] + " " + m.Groups[4] + ":" + m.Groups[5] + ":" + m.Groups[6]);
            }
        }

        private void simpleButtonLoad_Click(object sender, EventArgs e)
        {
            if (Utils.MyMessageBox(this, "レイアウトを読み込みしてもよろしいですか？", "確認", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            try
            {
                string workspace = fis[listBoxControlLayouts.SelectedIndex].FullName;
                // The order settings file is found by swapping the prefix to InputOrderSetting_
                // and the extension to .json, keeping the same stamp.
                Form1.GetInstance().LoadLayout(workspace, workspace.Replace("workspace_", "InputOrderSetting_").Replace(".xml", ".json"));
                Utils.MyMessageBox(this, "読み込みは成功しました。", "成功", MessageBoxButtons.OK);
            }
            catch
            {
                // Any exception from LoadLayout is reported as one generic failure message.
                Utils.MyMessageBox(this, "読み込みに失敗しました。", "エラー", MessageBoxButtons.OK);
            }
        }
    }
}
