/*
 * Shows a multiline memo. LoadFile loads its text from SaveFileName, and after that every change
 * writes the whole text back to that file. The loaded flag stops anything set before LoadFile,
 * including the loaded text itself, from overwriting the file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using tppcli.Properties;

namespace tppcli.UserControls
{
    /// <summary>
    /// メモパネル。SaveFileName のファイルを LoadFile で読み込み、書き換えるたびに同じファイルへ保存する。
    /// </summary>
    public class MemoControl : UserControl
    {
        private TextBox textBoxMemo = new TextBox() { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, AcceptsReturn = true, AcceptsTab = true };
        private bool loaded;

        public string SaveFileName { get; set; }

        public MemoControl()
        {
            textBoxMemo.Font = Settings.Default.FontMemo;
            // Each change rewrites the whole file synchronously, so SaveFileName must be set
            // before LoadFile enables saving.
            textBoxMemo.TextChanged += (s, e) => { if (loaded) File.WriteAllText(SaveFileName, textBoxMemo.Text); };
            Controls.Add(textBoxMemo);
        }

        public void LoadFile()
        {
            if (File.Exists(SaveFileName))
            {
                textBoxMemo.Text = File.ReadAllText(SaveFileName);
            }
            // The flag is set even when the file is missing, so the first edit creates it.
            loaded = true;
        }
    }
}
