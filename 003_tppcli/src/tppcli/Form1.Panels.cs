/*
 * Event handlers for the main form's menu bar and dock manager: they open the layout-restore and
 * system-status dialogs, switch the real-time data engine and the RSS watchdog on or off, create
 * floating subportfolio panels, push layout saves into the docked controls, and check for and
 * apply updates. Toggle handlers copy the checkbox state into Properties.Settings.Default before
 * acting on it. Subportfolio panels are tracked in two collections, Subportfolios and
 * SubportfolioControls, both keyed by the panel's ID. Several dialogs are centred over the main
 * form with the same arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using tppcli.Properties;
using Weldaro;
using Weldaro.RealTimeData;
using DevExpress.XtraBars.Docking;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.Http;
using Grpc.Core;
using System.Security.Policy;
using Tppuplib;
using System.Xml.Linq;
using System.Net.NetworkInformation;

namespace tppcli
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        private void barButtonItemRestoreLayout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RestoreLayout restoreLayoutForm = new RestoreLayout();
            // Centres the dialog over the static form: with the form at X=100 and 800 wide and the
            // dialog 400 wide, X = 100 + (400 - 200) = 300; Y works the same way.
            var centerPosition = new System.Drawing.Point(form.Location.X + (form.Size.Width / 2 - restoreLayoutForm.Size.Width / 2), form.Location.Y + (form.Size.Height / 2 - restoreLayoutForm.Size.Height / 2));

            restoreLayoutForm.StartPosition = FormStartPosition.Manual;
            restoreLayoutForm.Location = centerPosition;

            restoreLayoutForm.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the modal loop returns.
            restoreLayoutForm.Dispose();
        }

        private void barButtonItemSystemStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SystemStatus systemStatusForm = new SystemStatus();

            var centerPosition = new System.Drawing.Point(Location.X + (Size.Width / 2 - systemStatusForm.Width / 2), Location.Y + (Size.Height / 2 - systemStatusForm.Size.Height / 2));
            systemStatusForm.StartPosition = FormStartPosition.Manual;
            systemStatusForm.Location = centerPosition;

            // Shown modeless with this form as owner, so the main form stays usable while the
            // status window is open.
            systemStatusForm.Show(this);
        }

        private void barButtonItemRefreshRealTimeData_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Weldaro.RealTimeData.RealTimeDataManager.GetInstance().RestartEngine();                                                
        }

        private void barCheckItemRssAutoRestart_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The preference is stored first, then the watchdog singleton is started or stopped to
            // match the new check state.
            tppcli.Properties.Settings.Default.RssAutoRestart = barCheckItemRssAutoRestart.Checked;
            if (barCheckItemRssAutoRestart.Checked)
            {
                RssWatchdog.GetInstance().Start();
            }
            else
            {
                RssWatchdog.GetInstance().Stop();
            }
        }

        private void barCheckItemRssTaskKill_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the setting is updated; nothing is started or stopped here.
            tppcli.Properties.Settings.Default.RssTaskKill = barCheckItemRssTaskKill.Checked;
        }

        private void barButtonItemPurchase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsEngine.Open("https://tpp.belsavia.net/");
        }

        private void barSubItemHelp_Popup(object sender, EventArgs e)
        {
            
        }

        private void dockManager1_Docking(object sender, DockingEventArgs e)
        {
            // Docking into the advertisement panel is cancelled whenever the license limit check
            // returns false.
            if(e.TargetPanel == dockPanelAdvertisement)
            {
                if(Weldador.GetInstance().IsLicenseLimitOK()==false)
                {
                    e.Cancel=true;
                }
            }
        }

        private void dockManager1_Sizing(object sender, SizingEventArgs e)
        {

        }

        private void barCheckItemStartRealTImeData_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tppcli.Properties.Settings.Default.StartRealTimeData = barCheckItemStartRealTImeData.Checked;
            if (barCheckItemStartRealTImeData.Checked)
            {
                RealTimeDataManager.GetInstance().StartEngine();
            }
            else
            {
                RealTimeDataManager.GetInstance().IdleEngine();
            }
        }

        public void AddSubportfolioPanel()
        {
            var kabe = Weldador.GetInstance();
            var behav = LicenseBehavors.GetInstance()[kabe.LicenseItem];
            // The limit applies only when SortItemMax is nonzero; then a second subportfolio is
            // refused once one exists. With SortItemMax 0 any number may be opened.
            if (behav.SortItemMax!=0 && Subportfolios.Count>=1)
            {
                Utils.MyMessageBox(this, behav.Name + "ではサブポートフォリオパネルは1つまでしか開けません",
                    "ライセンスのアップグレードをお薦めします。",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }
            // The loop below picks the lowest number whose title no existing panel uses: with サブ1
            // and サブ3 open, it picks サブ2.
            var panel = form.dockManager1.AddPanel(DevExpress.XtraBars.Docking.DockingStyle.Float);
            string title = "";
            int num = 1;
            string panelName = "";
            while (true)
            {
                panelName = string.Format("サブ{0}", num);
                title = "ポートフォリオ：" + panelName;

                bool flgExisted = false;
                foreach (DevExpress.XtraBars.Docking.DockPanel p in form.dockManager1.Panels)
                {
                    if (p.Text == title)
                    {
                        flgExisted = true;
                        break;
                    }
                }
                if (!flgExisted)
                {
                    break;
                }
                num++;
            }
            panel.Text = title;
            // A fresh Guid links the panel, the control's sort setting, the SubportfolioControls
            // key and the Subportfolios entry.
            panel.ID = Guid.NewGuid(); 

            if(true)
            {
                var sub = new PortfolioControl();
                sub.Dock = System.Windows.Forms.DockStyle.Fill;
                sub.SortSettingGuid = panel.ID;
                sub.ParentPanel = panel;
                sub.form = form;
                // The float form is given a 96 DPI baseline with DPI scaling so the panel scales
                // on high-DPI displays.
                panel.FloatForm.AutoScaleMode = AutoScaleMode.Dpi;
                panel.FloatForm.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                // Close events are forwarded to the control, which handles its own teardown.
                panel.ClosingPanel += sub.ClosingPanel;
                panel.ClosedPanel += sub.ClosedPanel;
                sub.brokerManager = brokerManager;
                // Tag keeps the short name without the "ポートフォリオ：" prefix used in the title.
                panel.Tag = panelName;

                // Both collections are filled; the count check above and GetSubPortfolioTitles
                // read Subportfolios.
                SubportfolioControls[panel.ID] = sub;
                Subportfolios.Add(new SubportfolioSetting()
                {
                    Guid = panel.ID,
                    Name = panelName,
                });

                // The centre is computed from the float form's size, then the panel is floated at
                // that point, and the key handling is wired before the control is added.
                var centerPosition = new System.Drawing.Point(form.Location.X + (form.Size.Width / 2 - panel.FloatForm.Size.Width / 2), form.Location.Y + (form.Size.Height / 2 - panel.FloatForm.Size.Height / 2));
                panel.MakeFloat(centerPosition);
                form.WireFloatFormKeyDown(panel);
                panel.ControlContainer.Controls.Add(sub);
            }
            
            
        }

        private void barButtonItemAddSubPortfolio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddSubportfolioPanel();
        }

        public Dictionary<Guid,string> GetSubPortfolioTitles()
        {
            // Builds a Guid-to-name map from Subportfolios; a repeated Guid would keep the last
            // name.
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>();
            foreach(var p in Subportfolios)
            {
                dict[p.Guid] = p.Name;
            }
            return dict;
        }

        private void workspaceManager1_WorkspaceSaved(object sender, DevExpress.Utils.WorkspaceEventArgs args)
        {
            ISaveRestoreLayoutSupport _layoutSupport = null;
            // Each panel's direct child controls that implement ISaveRestoreLayoutSupport are told
            // to save; panels without a container are skipped and nested controls are not
            // searched.
            foreach(DevExpress.XtraBars.Docking.DockPanel p in this.dockManager1.Panels)
            {
                if(p.ControlContainer?.Controls==null)
                {
                    continue;
                }
                foreach (var c in p.ControlContainer.Controls)
                {
                    _layoutSupport = c as ISaveRestoreLayoutSupport;
                    if (_layoutSupport != null)
                        _layoutSupport.SaveLayout();
                }
            }
        }

        private void barButtonItemCheckUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        public void CheckUpdate(bool MessageWhenNone = false)
        {
            string updateURL;
            // An updateurl.txt in the working directory overrides the configured URL; its whole
            // content is used as the address as read.
            if (File.Exists("updateurl.txt"))
            {
                updateURL = File.ReadAllText("updateurl.txt");
            }
            else
            {
                updateURL = tppcli.Properties.Settings.Default.UpdateCheckURL;
            }

            HttpClient cl = new HttpClient();
            string json;
            try
            {
                // Result blocks the UI thread until the download ends; any failure shows the "not
                // found" message and returns, and finally disposes the client on both paths.
                json = cl.GetStringAsync(updateURL).Result;
            } 
            catch
            {

                Utils.MyMessageBox(this, "アップデートファイルが見つかりませんでした。", "アップデート確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, Utils.BoxColor.Normal);
                return;
            }
            finally
            {
                cl.Dispose();
            }
            JObject jo = JObject.Parse(json);
            // The server JSON must hold "revision" and "url"; revisions are compared as strings.
            string newRevision = jo["revision"].ToString();
            string dlUrl = jo["url"].ToString();

            string localRevision;
            if (File.Exists("revision.json"))
            {
                string fileStr = File.ReadAllText("revision.json");
                var joLocal = JObject.Parse(fileStr);
                localRevision = joLocal["revision"].ToString();
            }
            else
            {
                // Without a local revision.json the revision counts as "0", so any server revision
                // other than "0" offers an update.
                localRevision = "0";
            }
            
            Form1.GetInstance().logControl.Log("システム",
                        LogControl.LogEventType.Debug,
                        "localRevision:" + localRevision + " serverRevision:" + newRevision);

            // Only inequality is tested, not order: local "12" with server "11" still prompts.
            if (newRevision != localRevision)
            {
                string msg = "新しいバージョンがあります。アップデートしますか？";
                if (Utils.MyMessageBox(this,
                    msg, "アップデート確認",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question, Utils.BoxColor.Normal)
                    == DialogResult.Yes)
                {
                    // This local named form hides the static field, so the centring below names
                    // Form1.form explicitly.
                    DownloadForm form = new DownloadForm();
                    form.DownloadURL = dlUrl;
                    form.StartPosition = FormStartPosition.Manual;
                    var centerPosition = new System.Drawing.Point(Form1.form.Location.X + (Form1.form.Size.Width / 2 - form.Size.Width / 2), Form1.form.Location.Y + (Form1.form.Size.Height / 2 - form.Size.Height / 2));

                    form.Location = centerPosition;
                    // Owned by the main form and shown modeless, so the download window runs
                    // alongside it.
                    form.Owner = this;
                    form.Show();
                }
            }
            else
            {
                // Automatic checks pass false and stay silent; only a caller asking for it gets
                // the "up to date" message.
                if(MessageWhenNone)
                {
                    Utils.MyMessageBox(this, "最新のバージョンです。", "アップデート確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Information, Utils.BoxColor.Normal);
                }
            }

        }

        private async void timerCheckUpdate_Tick(object sender, EventArgs e)
        {
            // If an updater process is running the tick returns with the timer still enabled, so
            // the check repeats on the next tick.
            var updaterProcesses = Process.GetProcessesByName(
               System.IO.Path.GetFileNameWithoutExtension("tpp2updater"));

            if (updaterProcesses.Length > 0)
            {
                return;
            }

            // The timer is turned off before updating, so UpdateFiles runs once per enable;
            // nothing here turns it back on.
            timerCheckUpdate.Enabled = false;

            // The working directory is read on the UI thread and handed to UpdateFiles on a pool
            // thread; progress text goes to the console and exceptions are swallowed.
            string dir = Directory.GetCurrentDirectory();
            try
            {
                await Task.Run(() => Tppuplib.Tppuplib.UpdateFiles(dir,
                false,
                true,
                true,
                new Progress<string>(str => Console.WriteLine(str))));
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not on finalization,
            // then the base form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
