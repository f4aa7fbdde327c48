/*
 * Shows application log entries in a grid and appends them to daily text files, each filtered by
 * its own verbosity setting. Callers reach the most recently constructed control through
 * GetInstance and call Log, Log with a format, or ExceptionLog. Log moves the call to the UI
 * thread if needed, builds a LogData row, then filters it for the panel and for the file. The
 * nested LogPanelListener turns System.Diagnostics trace output into the same origin/type/message
 * triple and passes it to its WriteDg event. The context menu's check items read and write the
 * LogPanelOutputLogMode and LogFileOutputLogMode settings.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace tppcli
{
    public partial class LogControl : UserControl
    {

		/// <summary>
		/// Directory for the syslog files. If it is null, string concatenation treats it as empty,
		/// so the path becomes "\syslog_...", which Windows resolves at the root of the current
		/// drive.
		/// </summary>
		public string LogDir;

        #region Singleton

        /// <summary>
        /// Set by the constructor, so if several controls are built, the last one wins; it stays
        /// null until one is built.
        /// </summary>
        private static LogControl _logControl;

        public static LogControl GetInstance()
        {
            return _logControl;
        }

        #endregion Singleton

        #region 一般的なグリッドフォーマット
        /// <summary>
        /// Sets the font on every appearance object of the view, not only rows, replacing the row
        /// font set in the designer.
        /// </summary>
        public void setGridFont(Font font)
        {
            foreach (AppearanceObject p in gridViewLog.Appearance)
            {
                p.Font = font;
            }
        }

        /// <summary>
        /// Refreshing the grid makes RowCellStyle run again, so changed error colors are repainted
        /// without adding a row.
        /// </summary>
        private void PropertyChanged(PropertyChangedEventArgs e)
        {
            gridViewLog.RefreshData();
        }

        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            setGridFont(Properties.Settings.Default.FontLog);
            gridViewLog.RefreshData();
        }

        /// <summary>
        /// Applies ViewPadding as top and bottom cell padding only; the event argument is not read,
        /// which is why the constructor can pass null.
        /// </summary>
        private void PropertyViewPaddingChanged(PropertyChangedEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            gridViewLog.UserCellPadding = new Padding(0, set.ViewPadding, 0, set.ViewPadding);
        }
        #endregion

        public LogControl()
        {
            InitializeComponent();

            // These subscriptions and the initial calls below apply the current settings at
            // startup and keep the grid in sync when they change later.
            Properties.Settings.Default.AddPropertyChangedEvent("ErrorRowBackColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("ErrorRowForeColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("FontLog", PropertyFontChanged);
            setGridFont(Properties.Settings.Default.FontLog);
            Properties.Settings.Default.AddPropertyChangedEvent("ViewPadding", PropertyViewPaddingChanged);
            PropertyViewPaddingChanged(null);

            // Registering the singleton last means GetInstance only returns a fully initialized
            // control.
            _logControl = this;
        }

        /// <summary>
        /// Loads the configured wav file synchronously, then starts playback, which
        /// SoundPlayer.Play runs asynchronously; any failure (missing file, bad format) is
        /// swallowed, so a sound problem never stops logging.
        /// </summary>
        private void PlayWarningSound()
        {
            try
            {
                if (Properties.Settings.Default.SoundWavFileNameWarning)
                {
                    SoundPlayer player = new SoundPlayer(Properties.Settings.Default.WavFileNameWarning.ToString());
                    player.Load();
                    player.Play();
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes one entry to the panel and to the file, each gated by its own mode setting. For
        /// example, with panel mode 1 and file mode 0, a Verbose entry appears in the grid but is
        /// not written to the file.
        /// </summary>
        public void Log(string origin, LogEventType eventType, string msg)
        {
            // Grid and binding source must be touched on the UI thread; BeginInvoke queues the
            // same call there and returns at once, so entries from worker threads keep their
            // posting order but appear later.
            if (InvokeRequired)
            {
                var c = new Action<string, LogEventType, string>(Log);
                BeginInvoke(c, new object[] { origin, eventType, msg });
                return;
            }
            DateTime now = DateTime.Now;
            LogData logData = new LogData();
            logData.LogDate = now;
            logData.Origin = origin;
            logData.EventType = eventType;
            logData.Message = msg;
            // Mode 0 hides Verbose and Debug, mode 1 hides Debug only, and mode 2 shows
            // everything; all other types are always output.
            bool bOutput = true;
            if (eventType == LogEventType.Verbose && Properties.Settings.Default.LogPanelOutputLogMode == 0)
            {
                bOutput = false;
            }
            if (eventType == LogEventType.Debug && Properties.Settings.Default.LogPanelOutputLogMode != 2)
            {
                bOutput = false;
            }
            if (bOutput)
            {
                if (eventType == LogEventType.Warning)
                {
                    PlayWarningSound();
                }

                // The warning sound above plays only when the row is actually shown in the panel.
                logDataBindingSource.Add(logData);
                // Auto-scroll: with no selection the grid follows new rows. If a row is selected,
                // it follows only when the focused row was the previous last row, which after the
                // add is DataRowCount - 2. This lets a user read older rows without being pulled
                // to the bottom.
                if (gridViewLog.SelectedRowsCount == 0)
                {
                    gridViewLog.MakeRowVisible(gridViewLog.DataRowCount - 1);
                }
                else if (gridViewLog.FocusedRowHandle == gridViewLog.DataRowCount - 2)
                {
                    gridViewLog.MakeRowVisible(gridViewLog.DataRowCount - 1);
                }
            }
            // The file filter is independent of the panel result, so an entry can go to the file
            // even when the panel hid it.
            bOutput = true;
            if (eventType == LogEventType.Verbose && Properties.Settings.Default.LogFileOutputLogMode == 0)
            {
                bOutput = false;
            }
            if (eventType == LogEventType.Debug && Properties.Settings.Default.LogFileOutputLogMode != 2)
            {
                bOutput = false;
            }
            if (bOutput)
            {
                // One file per local calendar day of the entry's timestamp; each LogData.ToString
                // ends in "\n", so appends form one line per entry unless the message has its own
                // line breaks.
                File.AppendAllText(LogDir + "\\syslog_" + logData.LogDate.ToString("yyyyMMdd") + ".txt", logData.ToString());
            }
        }

        /// <summary>
        /// String.Format throws FormatException if the format refers to more arguments than are
        /// supplied.
        /// </summary>
        public void Log(string origin, LogEventType eventType, string format, params object[] args)
        {
            string msg = String.Format(format, args);
            Log(origin, eventType, msg);
        }

        /// <summary>
        /// Builds a multi-line message of the caller's text, the exception type and message, its
        /// source, and its stack trace; rows auto-size their height, so all of it stays visible.
        /// </summary>
        public void ExceptionLog(string origin, Exception e, string initMsg)
        {
            Log(origin, LogEventType.Exception, initMsg + "\n" + e.GetType().FullName + ": " + e.Message + "\n" + e.Source + "\n" + e.StackTrace);
        }

        private void LogControl_Load(object sender, EventArgs e)
        {
        }

        #region GridView
        private void gridViewLog_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Rows whose list-source index is int.MinValue are skipped, so the casts below only
            // see real data values.
            if (e.ListSourceRowIndex != -2147483648)
            {
                if (e.Column.FieldName == "LogDate")
                {
                    DateTime dt = (DateTime)e.Value;
                    // Long time pattern of the current culture plus three-digit milliseconds; for
                    // example, 14:05:09 with 7 ms is shown as "14:05:09.007".
                    string text = string.Format("{0}.{1:000}", dt.ToString("T"), dt.Millisecond);
                    e.DisplayText = text;

                }
                if (e.Column.FieldName == "EventType")
                {
                    LogEventType evType = (LogEventType)e.Value;
                    switch (evType)
                    {
                        // Information is shown blank, so only the exceptional entry types stand
                        // out in this column.
                        case LogEventType.Information:
                            e.DisplayText = "";
                            break;

                        case LogEventType.Error:
                            e.DisplayText = "エラー";
                            break;

                        case LogEventType.Verbose:
                            e.DisplayText = "詳細";
                            break;

                        case LogEventType.Warning:
                            e.DisplayText = "警告";
                            break;

                        case LogEventType.Exception:
                            e.DisplayText = "例外";
                            break;

                        case LogEventType.Trade:
                            e.DisplayText = "取引";
                            break;

                        case LogEventType.Debug:
                            e.DisplayText = "デバッグ";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Colors only the EventType and Message cells of unselected rows, so selection
        /// highlighting still shows. Error colors take precedence over the alert colors for a row
        /// that matches both.
        /// </summary>
        private void gridViewLog_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Negative handles have no data-source row, so indexing the list with them would fail.
            if (e.RowHandle < 0)
            {
                return;
            }

            LogData logData = (LogData)logDataBindingSource.List[gridViewLog.GetDataSourceRowIndex(e.RowHandle)];

            if (e.Column.FieldName == "EventType" || e.Column.FieldName == "Message")
            {
                if (View.IsRowSelected(e.RowHandle) == false)
                {
                    if (logData.EventType == LogEventType.Error)
                    {
                        e.Appearance.BackColor = Properties.Settings.Default.ErrorRowBackColor;
                        e.Appearance.ForeColor = Properties.Settings.Default.ErrorRowForeColor;
                    }
                    else if (logData.Origin == "アラート")
                    {
                        e.Appearance.BackColor = Properties.Settings.Default.AlertBackColor;
                        e.Appearance.ForeColor = Properties.Settings.Default.AlertForeColor;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the context menu on right-click when the hit test falls on one of a fixed set of
        /// grid areas; the menu opens at the cursor's screen position.
        /// </summary>
        private void gridViewLog_Click(object sender, EventArgs e)
        {
            DXMouseEventArgs ex = e as DXMouseEventArgs;
            if (ex.Button == MouseButtons.Right)
            {
                var gridView = gridViewLog;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
                info = gridView.CalcHitInfo(ex.Location);
                if (info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)8 ||
					info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)12 ||
					info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)17 ||
					info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)0 ||
					info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)30)
                {
                    popupMenu1.ShowPopup(Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Copies selected rows in the order GetSelectedRows returns them, each formatted the same
        /// way as in the log file.
        /// </summary>
        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] rows = gridViewLog.GetSelectedRows();
            // Clipboard.SetText throws on an empty string, so an empty selection must return here.
            if (rows.Length == 0)
            {
                return;
            }
            string selectText = "";
            for (int i = 0; i < rows.Length; i++)
            {
                var selectLog = (LogData)logDataBindingSource.List[gridViewLog.GetDataSourceRowIndex(rows[i])];
                selectText += selectLog.ToString();
            }
            Clipboard.SetText(selectText);
        }

        /// <summary>
        /// A left click on certain hit-test areas moves focus to no row, which also changes how
        /// Log's auto-scroll check sees the focused row.
        /// </summary>
        private void gridControlLog_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                var gridView = gridViewLog;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info;
                info = gridView.CalcHitInfo(e.Location);
                if (info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)0 || info.HitTest == (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest)17)
                {
                    gridViewLog.FocusInvalidRow();
                }
            }
        }

        private void barButtonItemSelectAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            (gridControlLog.MainView as DevExpress.XtraGrid.Views.Grid.GridView).SelectAll();
        }

        /// <summary>
        /// Ctrl+A and Ctrl+C are cancelled unless this control is the active control of the main
        /// form's active dock panel, which keeps them from firing while another panel has focus.
        /// When no panel is active, the comparison is with null, so the shortcut is cancelled.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            Control a = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl;
            e.Cancel = a != this;
        }

        private void gridViewLog_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            Utils.CustomGridHeaderMenu(e);
        }

        #endregion GridView

        /// <summary>
        /// Like the other five check handlers, this only writes the setting when the item becomes
        /// checked; unchecking changes nothing, and BeforePopup rebuilds all check states from the
        /// settings each time the menu opens.
        /// </summary>
        private void barCheckItemLogModePanelNormal_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModePanelNormal.Checked)
            {
                set.LogPanelOutputLogMode = 0;
            }
        }

        private void barCheckItemLogModeFileNormal_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModeFileNormal.Checked)
            {
                set.LogFileOutputLogMode = 0;
            }
        }

        private void barCheckItemLogModeFileDetail_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModeFileDetail.Checked)
            {
                set.LogFileOutputLogMode = 1;
            }
        }

        private void barCheckItemLogModePanelDetail_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModePanelDetail.Checked)
            {
                set.LogPanelOutputLogMode = 1;
            }
        }

        private void barCheckItemLogModePanelDebug_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModePanelDebug.Checked)
            {
                set.LogPanelOutputLogMode = 2;
            }
        }

        private void barCheckItemLogModeFileDebug_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            if (barCheckItemLogModeFileDebug.Checked)
            {
                set.LogFileOutputLogMode = 2;
            }
        }

        /// <summary>
        /// Settings are the single source of truth: each menu opening marks exactly the item
        /// matching each mode. An out-of-range mode leaves all three of that group unchecked.
        /// </summary>
        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            Properties.Settings set = Properties.Settings.Default;
            barCheckItemLogModePanelNormal.Checked = set.LogPanelOutputLogMode == 0;
            barCheckItemLogModePanelDetail.Checked = set.LogPanelOutputLogMode == 1;
            barCheckItemLogModePanelDebug.Checked = set.LogPanelOutputLogMode == 2;
            barCheckItemLogModeFileNormal.Checked = set.LogFileOutputLogMode == 0;
            barCheckItemLogModeFileDetail.Checked = set.LogFileOutputLogMode == 1;
            barCheckItemLogModeFileDebug.Checked = set.LogFileOutputLogMode == 2;
        }

        public class LogData
        {
            public DateTime LogDate { get; set; }

            public LogEventType EventType { get; set; }

            public string Origin { get; set; }

            public string Message { get; set; }

            /// <summary>
            /// Same layout as the log file: timestamp, milliseconds, origin, type and message,
            /// separated by commas and ending in "\n".
            /// </summary>
            public override string ToString()
            {
                var dt = LogDate;
                // {0} uses the culture's default date-time text, which stops at seconds, so the
                // milliseconds are appended separately after the dot.
                return string.Format("{0}.{1:000},{2},{3},{4}\n", dt, dt.Millisecond, Origin, EventType, Message);
            }
        }

        /// <summary>
        /// Underlying values follow declaration order from 0, so Information is 0 and Debug is 6.
        /// </summary>
        public enum LogEventType
        {
            Information,
            Verbose,
            Warning,
            Error,
            Exception,
            Trade,
            Debug
        }

        /// <summary>
        /// Trace listener that splits a leading "[origin]" off the trace text and hands the pieces
        /// to WriteDg, normally wired to Log.
        /// </summary>
        public class LogPanelListener : TraceListener
        {
            public delegate void WriteDelegate(string origin, LogEventType eventType, string message);
            public delegate void MainWriteDelegate(string message);
            /// <summary>
            /// Only tested for null: until it is set, Write, WriteLine and the handled TraceData
            /// cases drop their input.
            /// </summary>
            public Form1 form;

            public LogPanelListener()
            {
            }
            public event WriteDelegate WriteDg;
            /// <summary>
            /// Plain writes always become Information entries through MainWrite.
            /// </summary>
            public override void Write(string message)
            {
                if (form != null)
                {
                    MainWrite(message);
                }
            }

            public override void WriteLine(string message)
            {
                if (form != null)
                {
                    MainWrite(message);
                }
            }
            /// <summary>
            /// Verbose maps to Verbose, Critical to Debug and Warning to Warning. Any other type,
            /// or any call while form is null, goes to the base class, which writes the text
            /// through Write and WriteLine.
            /// </summary>
            public override void TraceData(System.Diagnostics.TraceEventCache eventCache, string source, System.Diagnostics.TraceEventType eventType, int id, object data)
            {
                bool handled = false;
                LogEventType logEventType = LogEventType.Information;
                if (eventType == System.Diagnostics.TraceEventType.Verbose)
                {
                    handled = true;
                    logEventType = LogEventType.Verbose;
                }
                else if (eventType == System.Diagnostics.TraceEventType.Critical)
                {
                    handled = true;
                    logEventType = LogEventType.Debug;
                }
                else if (eventType == System.Diagnostics.TraceEventType.Warning)
                {
                    handled = true;
                    logEventType = LogEventType.Warning;
                }
                if (handled && form != null)
                {
                    // The regex needs the bracket as the very first character. With Singleline,
                    // "[Order]done\nok" yields origin "Order" and message "done\nok"; text without
                    // a leading bracket keeps an empty origin and the full message.
                    string message = data as string;
                    string origin = "";

                    var match = System.Text.RegularExpressions.Regex.Match(message, @"^\[(.*?)\](.*)", System.Text.RegularExpressions.RegexOptions.Singleline);
                    if (match.Success)
                    {
                        origin = match.Groups[1].ToString();
                        message = match.Groups[2].ToString();
                    }
                    WriteDg(origin, logEventType, message);
                }
                else
                {
                    base.TraceData(eventCache, source, eventType, id, data);
                }
            }

            /// <summary>
            /// Does nothing when no WriteDg handler is attached.
            /// </summary>
            public void MainWrite(string message)
            {
                if (WriteDg != null)
                {
                    // The header the base TraceListener writes for an Information event with id 0
                    // contains this text, so such headers are dropped and only the data that
                    // follows becomes a row.
                    if (message.IndexOf("Information: 0") >= 0)
                    {
                        return;
                    }
                    string origin = "";
                    var match = System.Text.RegularExpressions.Regex.Match(message, @"^\[(.*?)\](.*)", System.Text.RegularExpressions.RegexOptions.Singleline);
                    if (match.Success)
                    {
                        origin = match.Groups[1].ToString();
                        message = match.Groups[2].ToString();
                    }
                    WriteDg(origin, LogEventType.Information, message);
                }
            }
        }
    }
}
