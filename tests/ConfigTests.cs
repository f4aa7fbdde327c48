/*
 * Drives the Config settings form without showing it: controls are found by name and edited, and
 * the result of SaveSettings or LoadSettings is checked against Settings.Default. SaveSettings
 * returns null on success and a message naming the offending field otherwise, and a failure leaves
 * every setting unwritten. Each Config is built for a page name, and values saved from one
 * instance are read back by another. The last test puts a shell script named xdg-open first on
 * PATH to capture the argument the license page's payment button passes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using tppcli;
using tppcli.Properties;
using Xunit;

namespace Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Searches all nested controls and takes the first hit; an absent name throws
        /// IndexOutOfRangeException rather than returning null.
        /// </summary>
        private static Control Find(Config config, string name)
        {
            return config.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OKで変更した設定と秘匿値が書き戻される()
        {
            var config = new Config("SBI");
            Find(config, "SBILoginID").Text = "user-8";
            ((ComboBox)Find(config, "DefaultBuyMaginKbn1")).SelectedIndex = (int)Config.MarginKbnDefault.一日;
            config.configFutureInputOrder.comboBoxFutureDefaultBaibaiKbn.SelectedIndex = (int)Config.FutureBaibaiKbn.売建;

            Assert.Null(config.SaveSettings());

            // The login ID is kept as a secret: GetSecret returns the entered text while the plain
            // SBILoginID setting must hold something else.
            Assert.Equal("user-8", Settings.Default.GetSecret("SBILoginID"));
            Assert.NotEqual("user-8", Settings.Default.SBILoginID);
            Assert.Equal((int)Config.MarginKbnDefault.一日, Settings.Default.DefaultBuyMaginKbn1);
            Assert.Equal((int)Config.FutureBaibaiKbn.売建, Settings.Default.FutureDefaultBaibaiKbn);
            // A new Config opened on a different page still shows the saved ID, so each instance
            // loads it from the saved settings.
            Assert.Equal("user-8", new Config("全般").Controls.Find("SBILoginID", true)[0].Text);
        }

        [Fact]
        public void 数値でない値はその項目のメッセージを返し何も書き戻さない()
        {
            var config = new Config("全般");
            int before = Settings.Default.AutoUpdateSecPortfolio;
            bool dispManYen = Settings.Default.DispManYen;
            // The checkbox is flipped as well so the test proves a failing field stops every
            // write, not only its own.
            config.configGeneral.checkEditDispManYen.Checked = !dispManYen;
            Find(config, "AutoUpdateSecPortfolio").Text = "abc";

            Assert.Equal("「ポートフォリオの自動更新間隔（秒）」には数値を入力してください。", config.SaveSettings());

            Assert.Equal(before, Settings.Default.AutoUpdateSecPortfolio);
            Assert.Equal(dispManYen, Settings.Default.DispManYen);
        }

        [Fact]
        public void 保存せずに読み直すと設定の値に戻る()
        {
            var config = new Config("板発注");
            bool confirm = Settings.Default.BoardConfirmSendOrder;
            ((DevExpress.XtraEditors.CheckEdit)Find(config, "BoardConfirmSendOrder")).Checked = !confirm;

            // LoadSettings refills the controls from Settings.Default, discarding the unsaved
            // toggle; the edit alone must not have written the setting.
            config.LoadSettings();

            Assert.Equal(confirm, Settings.Default.BoardConfirmSendOrder);
            Assert.Equal(confirm, ((DevExpress.XtraEditors.CheckEdit)Find(config, "BoardConfirmSendOrder")).Checked);
        }

        [Fact]
        public void ライセンスの支払いページボタンはURLをPATHのxdg_openに渡す()
        {
            var dir = Path.Combine(Path.GetTempPath(), "xdg_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The script writes its first argument to a temporary file and then renames it, so
            // "opened" appears only with its full content and the poll below never reads a
            // half-written file.
            File.WriteAllText(dir + "/xdg-open", "#!/bin/sh\necho \"$1\" > " + dir + "/o.tmp && mv " + dir + "/o.tmp " + dir + "/opened\n");
            Process.Start("chmod", "+x " + dir + "/xdg-open").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepending the directory makes this script win the PATH lookup; the original PATH is
            // restored in finally.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                ((DevExpress.XtraEditors.SimpleButton)Find(new Config("ライセンス"), "simpleButtonOpenPaymentPage")).PerformClick();
                // Polls up to 100 times at 100 ms, about 10 s, since the script runs in a separate
                // process.
                for (int i = 0; i < 100 && !File.Exists(dir + "/opened"); i++) Thread.Sleep(100);
                // echo adds a trailing newline, which the expected text includes.
                Assert.Equal("https://members.example/\n", File.ReadAllText(dir + "/opened"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
