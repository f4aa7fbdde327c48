/*
 * Downloads DownloadURL into the temp folder when the form is shown and mirrors progress in the
 * bar. On success it opens the file and closes itself; on failure it stays open and shows the
 * error message. DownloadURL must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tppcli
{
    /// <summary>
    /// アップデート確認で新しい版があったとき、DownloadURL のファイルを進捗付きでダウンロードし、ダウンロードしたファイルを起動する
    /// </summary>
    public class DownloadForm : XtraForm
    {
        public string DownloadURL { get; set; }

        private ProgressBar progressBar = new ProgressBar() { Location = new Point(12, 40), Size = new Size(360, 24) };
        private LabelControl labelStatus = new LabelControl() { Location = new Point(12, 12), Text = "ダウンロード中・・・" };

        public DownloadForm()
        {
            Controls.AddRange(new Control[] { labelStatus, progressBar });
            ClientSize = new Size(384, 80);
            Text = "ダウンロード";
            Shown += DownloadForm_Shown;
        }

        private void DownloadForm_Shown(object sender, EventArgs e)
        {
            // The local file name comes from the last path segment of the unmapped URL, while the
            // request goes to the address HostMap.Map returns.
            string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(DownloadURL).LocalPath));
            WebClient wc = new WebClient();
            wc.DownloadProgressChanged += (s, ev) => progressBar.Value = ev.ProgressPercentage;
            wc.DownloadFileCompleted += (s, ev) =>
            {
                // The client is disposed whether the download succeeded or failed.
                wc.Dispose();
                if (ev.Error != null)
                {
                    labelStatus.Text = "ダウンロードに失敗しました。[" + ev.Error.Message + "]";
                    return;
                }
                Weldaro.WindowsEngine.Open(file);
                Close();
            };
            wc.DownloadFileAsync(new Uri(Weldaro.HostMap.Map(DownloadURL)), file);
        }
    }
}
