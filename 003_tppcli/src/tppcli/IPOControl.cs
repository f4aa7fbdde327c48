/*
 * Shows IPO entries from brokers in a grid and sends apply, correct and cancel requests for the
 * focused row through the main form's broker manager. UpdateData replaces one broker's rows at a
 * time and leaves the other brokers' rows in place. Each order menu item builds a command and
 * hands it to SendIPOCommand. SendIPOCommand checks the license and link, fills the order,
 * optionally asks for confirmation and queues the command. Grid and bar layouts are saved to and
 * restored from XML files, and settings-change events keep the font and lottery colours current.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Weldaro;
using static Weldaro.Broker;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    /// <summary>
    /// IPOの一覧と申込・訂正・取消
    /// </summary>
    public partial class IPOControl : XtraUserControl, ISaveRestoreLayoutSupport
    {
        public IPOControl()
        {
            InitializeComponent();
            Properties.Settings settings = Properties.Settings.Default;
            // Colour changes only call RefreshData, which makes RowCellStyle run again and pick up
            // the new settings.
            settings.AddPropertyChangedEvent(nameof(settings.FontIPO), e => setGridFont(Properties.Settings.Default.FontIPO));
            settings.AddPropertyChangedEvent(nameof(settings.IPOLotteryWinBackColor), e => gridViewIPO.RefreshData());
            settings.AddPropertyChangedEvent(nameof(settings.IPOLotteryWinForeColor), e => gridViewIPO.RefreshData());
            settings.AddPropertyChangedEvent(nameof(settings.IPOLotteryLoseBackColor), e => gridViewIPO.RefreshData());
            settings.AddPropertyChangedEvent(nameof(settings.IPOLotteryLoseForeColor), e => gridViewIPO.RefreshData());
            setGridFont(settings.FontIPO);
            // Brings the check items in line with the designer state of the toolbar and column
            // auto-width.
            barCheckItemToolBar.Checked = bar1.Visible;
            barCheckItemAutoColumnWidth.Checked = gridViewIPO.OptionsView.ColumnAutoWidth;
        }

        public void setGridFont(Font font)
        {
            // Applies the font to every appearance of the view, not just the rows.
            foreach (AppearanceObject o in gridViewIPO.Appearance)
            {
                o.Font = font;
            }
        }

        /// <summary>
        /// 証券会社ごとのIPO一覧で置き換える
        /// </summary>
        public void UpdateData(IPOCollection ipos)
        {
            // ToList takes a snapshot before removing, so the binding source is not changed while
            // it is enumerated. Example: rows from brokers A and B exist and an update arrives for
            // A. All A rows are removed and the new A rows added, while B rows stay. An empty
            // collection for A just removes A's rows.
            foreach (IPO old in iPOBindingSource.Cast<IPO>().Where(x => x.BrokerType == ipos.BrokerType).ToList())
            {
                iPOBindingSource.Remove(old);
            }
            foreach (IPO ipo in ipos)
            {
                iPOBindingSource.Add(ipo);
            }
        }

        private string GetLayoutFileName(string suffix)
        {
            // For suffix "view" this gives GetConfigDir() + "IPOControl_view.xml". No path
            // separator is added.
            return Form1.GetConfigDir() + "IPOControl_" + suffix + ".xml";
        }

        void ISaveRestoreLayoutSupport.SaveLayout()
        {
            // Each save is wrapped separately, so a failure on the view file still lets the bar
            // layout be saved.
            try
            {
                gridViewIPO.SaveLayoutToXml(GetLayoutFileName("view"));
            }
            catch { }
            try
            {
                barManager1.SaveLayoutToXml(GetLayoutFileName("bar"));
            }
            catch { }
        }

        void ISaveRestoreLayoutSupport.RestoreLayout()
        {
            try
            {
                gridViewIPO.RestoreLayoutFromXml(GetLayoutFileName("view"));
            }
            catch { }
            try
            {
                barManager1.RestoreLayoutFromXml(GetLayoutFileName("bar"));
            }
            catch { }
            // The restored view may change ColumnAutoWidth, so the check item is synced again.
            barCheckItemAutoColumnWidth.Checked = gridViewIPO.OptionsView.ColumnAutoWidth;
        }

        private IPO GetFocusedIPO()
        {
            // int.MinValue is DevExpress's invalid row handle, meaning no row is focused.
            if (gridViewIPO.FocusedRowHandle == int.MinValue)
                return null;
            // The as-cast returns null for rows that are not IPO objects.
            return gridViewIPO.GetRow(gridViewIPO.FocusedRowHandle) as IPO;
        }

        /// <summary>
        /// 申込・訂正・取消の送信。IPO注文はライセンスで使えるときだけ
        /// </summary>
        private void SendIPOCommand(baseBrokerManager.Command cmd, IPOOrder ipoOrder, IPO ipo, string url, bool confirm)
        {
            // The license check runs first, so an unlicensed user sees the upgrade message even
            // when the link is missing.
            LicenseBehavor behavor = LicenseBehavors.GetLicenseBehabor();
            if (!behavor.EnableIPOOrder)
            {
                Utils.MyMessageBox(this, behavor.Name + "ではIPO申込は使用出来ません。", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK);
                return;
            }
            // An empty link means this action is not offered for the row's IPO.
            if (string.IsNullOrEmpty(url))
            {
                Utils.MyMessageBox(this, "この銘柄では出来ません。", "入力エラー", MessageBoxButtons.OK);
                return;
            }
            // Quantity comes from InputQty, the only editable column, so the value typed in the
            // grid is what is sent.
            ipoOrder.Code = ipo.Code;
            ipoOrder.Qty = ipo.InputQty;
            ipoOrder.Url = url;
            if (confirm)
            {
                if (Utils.MyMessageBox(this, cmd.ToString() + "\n本当に送信してもよろしいですか？", "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            // The command is queued for the row's own broker. Returning earlier at any check
            // leaves the command unqueued.
            brokerManager.AddCommand(ipo.BrokerType, cmd, true);
        }

        public baseBrokerManager brokerManager { get { return Form1.GetInstance().brokerManager; } }

        private void barButtonItemApply_ItemClick(object sender, ItemClickEventArgs e)
        {
            IPO ipo = GetFocusedIPO();
            if (ipo == null)
                return;
            // Only an apply requires a positive quantity. Correct and cancel pass InputQty through
            // as it is.
            if (ipo.InputQty <= 0)
            {
                Utils.MyMessageBox(this, "株数を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return;
            }
            var cmd = new baseBrokerManager.CommandOpenIPOOrder();
            // Apply confirmation uses ConfirmIPOApply, while correct and cancel share
            // ConfirmIPOOrder.
            SendIPOCommand(cmd, cmd.IpoOrder, ipo, ipo.ApplyLink, Properties.Settings.Default.ConfirmIPOApply);
        }

        private void barButtonItemCorrect_ItemClick(object sender, ItemClickEventArgs e)
        {
            IPO ipo = GetFocusedIPO();
            if (ipo == null)
                return;
            var cmd = new baseBrokerManager.CommandCorrectIPOOrder();
            SendIPOCommand(cmd, cmd.IpoOrder, ipo, ipo.CorrectLink, Properties.Settings.Default.ConfirmIPOOrder);
        }

        private void barButtonItemCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            IPO ipo = GetFocusedIPO();
            if (ipo == null)
                return;
            var cmd = new baseBrokerManager.CommandCancelIPOOrder();
            SendIPOCommand(cmd, cmd.IpoOrder, ipo, ipo.CancelLink, Properties.Settings.Default.ConfirmIPOOrder);
        }

        private void barButtonItemUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Queues a fetch of IPO data with no broker type given.
            brokerManager.AddCommand(new baseBrokerManager.CommandGetIPO(), true);
        }

        private void gridViewIPO_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Only the LotteryResult column is styled. Other cells and null values keep their
            // default appearance.
            if (e.Column.FieldName != "LotteryResult" || e.CellValue == null)
                return;
            Properties.Settings settings = Properties.Settings.Default;
            string s = e.CellValue.ToString();
            // Substring matching: a result containing 当選 or 補欠 gets the win colours, and 落選 gets
            // the lose colours. The win test is checked first.
            if (s.Contains("当選") || s.Contains("補欠"))
            {
                e.Appearance.BackColor = settings.IPOLotteryWinBackColor;
                e.Appearance.ForeColor = settings.IPOLotteryWinForeColor;
            }
            else if (s.Contains("落選"))
            {
                e.Appearance.BackColor = settings.IPOLotteryLoseBackColor;
                e.Appearance.ForeColor = settings.IPOLotteryLoseForeColor;
            }
        }

        private void gridViewIPO_Click(object sender, EventArgs e)
        {
            // The click arguments are only used when they are mouse arguments for the right
            // button. The menu then opens at the current cursor position.
            System.Windows.Forms.MouseEventArgs me = e as System.Windows.Forms.MouseEventArgs;
            if (me != null && me.Button == System.Windows.Forms.MouseButtons.Right)
            {
                popupMenu1.ShowPopup(System.Windows.Forms.Cursor.Position);
            }
        }

        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            // Cancels shortcut keys such as F5 unless this control is the active control of the
            // main form's active dock panel. A null active panel also cancels.
            e.Cancel = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl != this;
        }

        private void barButtonItemToolBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only flips the check item. Its CheckedChanged handler then shows or hides the bar.
            barCheckItemToolBar.Checked = !barCheckItemToolBar.Checked;
        }

        private void barCheckItemToolBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            bar1.Visible = barCheckItemToolBar.Checked;
        }

        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            gridViewIPO.OptionsView.ColumnAutoWidth = barCheckItemAutoColumnWidth.Checked;
        }

        private void gridViewIPO_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Hands header-menu customisation to the shared Utils helper.
            Utils.CustomGridHeaderMenu(e);
        }
    }
}
