/*
 * Runs an update of the files in the working directory on a background task, then starts the
 * target program whether or not the update failed. Progress from the update library comes back as
 * strings and progress-bar arguments, which are marshalled onto the UI thread into three labels
 * and the bar. The stop button cancels the token source that Form1_Shown passes into the update.
 * After the launch the form hides, waits for the program and closes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Tppuplib;


namespace tppupdater
{
    public partial class Form1 : Form
    {
        public static string SOFT_TITLE = "T++2";
        public static string SOFT_EXE = "/tpp2.exe";

        public static string currentDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// Static initializers run in textual order, so currentDirectory is set first; "C:\app"
        /// plus "/tpp2.exe" gives "C:\app/tpp2.exe".
        /// </summary>
        public static string TARGET_SOFT_PROCESS_NAME = $@"{currentDirectory}{SOFT_EXE}";
        public static string TARGET_SOFT_NAME = "T++";
        public CancellationTokenSource cts = new CancellationTokenSource();

        public Form1()
        {
            InitializeComponent();
        }

        private void ExecuteETW()
        {
            var msg = string.Format("{0}を起動します", TARGET_SOFT_NAME);
            ShowLogLabel(msg);
            // Lets the label repaint before Process.Start and WaitForExit block the UI thread.
            Application.DoEvents();

            var proc = System.Diagnostics.Process.Start(TARGET_SOFT_PROCESS_NAME);
            this.Hide();
            // Waits at most 10,000 ms and ignores whether the process exited; the caller then
            // closes the form.
            proc.WaitForExit(10 * 1000);
        }

        private void ShowLogLabel(string message)
        {
            labelInfo.Text = message;
        }

        private void ShowLogLabelCount(int index, int max)
        {
            // Width 2 pads each number, so index 3 of 12 shows "[  3 / 12 ]".
            this.labelCount.Text = string.Format("[ {0,2} / {1,2} ]", index, max);
        }

        private void ShowLogLabelFileSize(int now, int size)
        {
            this.labelFileSize.Text = string.Format("{0}KB / {1}KB", now, size);
        }

        private async void Form1_Shown(object sender, EventArgs e)
        {
            labelInfo.Text = "最新バージョンをチェックしています...";

            try
            {
                // The Progress objects are constructed inside this lambda on a pool thread, so
                // their callbacks do not arrive on the UI thread; the Print and ProgressBar
                // methods marshal themselves with Invoke.
                await Task.Run(() =>
                    Tppuplib.Tppuplib.UpdateFiles(
                        currentDirectory,
                        true,
                        false,
                        false,
                        new Progress<string>(str => PrintInfoFunc(str)),
                        new Progress<string>(str => PrintFileCountFunc(str)),
                        new Progress<string>(str => PrintFileSizeFunc(str)),
                        new Progress<Tppuplib.Tppuplib.UpdateFilesProgressArgument>(arg =>
                            ProgressBarFunc(arg)
                        ),
                        "",
                        "",
                        cts.Token
                    )
                );
            }
            catch (Exception ex)
            {
                // Any error is only reported; control still falls through to the launch below.
                MessageBox.Show(
                    string.Format("アップデートでエラーが発生しました\n{0}", ex.Message), "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ExecuteETW();
            this.Close();
        }

        private void PrintInfoFunc(string str)
        {
            if (labelInfo.InvokeRequired)
            {
                // Re-enters this method on the UI thread, where the else branch sets the text.
                this.labelInfo.Invoke(new Action<string>(PrintInfoFunc), str);
            }
            else
            {
                this.labelInfo.Text = str;
            }
        }
        private void PrintFileCountFunc(string str)
        {
            if (labelCount.InvokeRequired)
            {
                labelCount.Invoke(new Action<string>(PrintFileCountFunc), str);
            }
            else
            {
                labelCount.Text = str;
            }
        }
        private void PrintFileSizeFunc(string str)
        {
            if (labelFileSize.InvokeRequired)
            {
                labelFileSize.Invoke(new Action<string>(PrintFileSizeFunc), str);
            }
            else
            {
                labelFileSize.Text = str;
            }
        }
        private void ProgressBarFunc(Tppuplib.Tppuplib.UpdateFilesProgressArgument arg)
        {
            if (progressBar.InvokeRequired)
            {
                progressBar.Invoke(new Action<Tppuplib.Tppuplib.UpdateFilesProgressArgument>(ProgressBarFunc), arg);
            }
            else
            {
                // A null maximum becomes 0, and Maximum is set before Value so the new value is
                // checked against the new range.
                progressBar.Maximum = arg.MaxValue ?? 0;
                if (arg.Value != 0)
                {
                    this.progressBar.Value = arg.Value;
                }
                else
                {
                    this.progressBar.Value = 0;
                }
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Only signals the token; Form1_Shown still launches the program once UpdateFiles
            // returns or throws.
            this.cts.Cancel();
        }
    }
}
