/*
 * Helpers shared by the order panels: message boxes centred on their owner, price and quantity
 * spins by the tick and trading-unit rules (Weldaro NominalPrice and QtySpinCalc), the near
 * contract months of the index futures, the grid header menu and the MarketSpeed links.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Weldaro;
using Weldaro.Definitions;
using Weldaro.Utils;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    public static class Utils
    {
        public enum BoxColor { Normal, OpenBuy, OpenSell, CloseBuy, CloseSell }
        public enum SpinDir { Up, Down }
        public enum SpinSize { Small, Big }
        public enum GengetuKind { Major, Minor }

        /// <summary>
        /// The colour names the order side the box confirms; a standard message box has no colours
        /// of its own, so the box is shown alike for every colour.
        /// </summary>
        public static DialogResult MyMessageBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon = MessageBoxIcon.None, BoxColor color = BoxColor.Normal)
        {
            return MsgBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>株価を呼値単位で steps 回上下させる</summary>
        public static void PriceSpin(SpinDir dir, string code, TextEdit edit, int steps)
        {
            // Stocks pass FutureKind.なし, since no futures contract applies.
            SpinPrice(dir, code, ItemKind.Stock, FutureKind.なし, edit, steps);
        }

        /// <summary>先物価格を呼値単位で steps 回上下させる</summary>
        public static void FuturePriceSpin(SpinDir dir, FutureKind futureKind, string code, TextEdit edit, int steps)
        {
            SpinPrice(dir, code, ItemKind.Future, futureKind, edit, steps);
        }

        /// <summary>
        /// Calls GetNominalPrice once per step from the price reached so far. A step therefore uses
        /// whatever increment NominalPrice gives at that price, not one fixed size for the whole
        /// spin.
        /// </summary>
        static void SpinPrice(SpinDir dir, string code, ItemKind itemKind, FutureKind futureKind, TextEdit edit, int steps)
        {
            var pm = dir == SpinDir.Up ? NominalPrice.PlusMinus.Plus : NominalPrice.PlusMinus.Minus;
            // When steps is zero or less the loop is skipped and the parsed value is written back
            // as it is.
            decimal price = edit.Text.ToDecimal();
            for (int i = 0; i < steps; i++)
            {
                price = NominalPrice.GetInstance().GetNominalPrice(price, pm, code, itemKind, futureKind,
                    NominalPrice.GetNominalPriceResultOptions.IncreasedOrDecreasedPrice);
            }
            edit.Text = price.ToString();
            // Focus returns to the edit so the user can keep typing after using the spin.
            edit.Focus();
        }

        /// <summary>株数を売買単位(単位欄)の mag 倍だけ上下させる。上限は max</summary>
        public static void QtySpin(SpinDir dir, int mag, TextEdit unitEdit, TextEdit qtyEdit, long max = long.MaxValue)
        {
            var settings = Properties.Settings.Default;
            // The second argument is fixed to true here, while GetSpinedNum passes its Big/Small
            // choice. The unit used comes back for the selection below.
            long qty = QtySpinCalc.Compute(dir == SpinDir.Up, true, qtyEdit.Text.ToLong(), unitEdit.Text.ToInt(),
                settings.EnableFixUnit, settings.FixUnit, mag, max, out int unit);
            qtyEdit.Text = qty.ToString();
            qtyEdit.Focus();
            // The selection leaves the unit digits out, so typing replaces only the leading count.
            SelectStringQty(unit, qtyEdit, false);
        }

        /// <summary>
        /// 数量エディタの値を上下させる。株式は銘柄の売買単位で、先物は設定の小・大の枚数で。
        /// </summary>
        public static long GetSpinedNum(SpinDir dir, SpinSize size, long current, BrokerTypeArgument brokerType,
            ItemKind itemKind, FutureKind futureKind, string code, TppQtySpinEdit ctl, long max = long.MaxValue)
        {
            var settings = Properties.Settings.Default;
            bool up = dir == SpinDir.Up, big = size == SpinSize.Big;
            long qty;
            if (itemKind == ItemKind.Future)
            {
                // A FutureKind other than the four cases leaves step at 0, so the quantity is only
                // clamped.
                int step = 0;
                switch (futureKind)
                {
                    case FutureKind.日経平均先物: step = big ? settings.N225SpinLarge : settings.N225SpinSmall; break;
                    case FutureKind.日経平均先物ミニ: step = big ? settings.N225MiniSpinLarge : settings.N225MiniSpinSmall; break;
                    case FutureKind.TOPIX先物: step = big ? settings.TOPIXSpinLarge : settings.TOPIXSpinSmall; break;
                    case FutureKind.グロース250先物: step = big ? settings.MothersSpinLarge : settings.MothersSpinSmall; break;
                }
                // Clamped to the range 1 to max. For example, current 2 with step 5 going Down
                // gives -3, which is raised to 1.
                qty = Math.Min(Math.Max(up ? current + step : current - step, 1), max);
            }
            else
            {
                // When the code is not found, the unit passed on is 0.
                var info = StockInfoManager.GetInstance().Find(brokerType, code);
                qty = QtySpinCalc.Compute(up, big, current, info == null ? 0 : info.unit,
                    settings.EnableFixUnit, settings.FixUnit, settings.MagQtySpin, max, out int unit);
            }
            // The result is written to the control and also returned; unlike QtySpin, neither
            // focus nor selection changes.
            ctl.Text = qty.ToString();
            return qty;
        }

        /// <summary>
        /// 株数欄の先頭側を選択し、売買単位の桁(設定で固定した桁数)は選択から外す。
        /// 100株単位の "300" なら "3" を選ぶので、入力すると単位数を打ち替えられる。
        /// </summary>
        public static void SelectStringQty(int unit, TextEdit edit, bool selectAll)
        {
            var settings = Properties.Settings.Default;
            // Counts the characters after the leading run of nonzero digits of the unit: 100 gives
            // 2, 1000 gives 3, 150 gives 1, and a unit of 1 or less gives 0. A fixed length from
            // the settings overrides this count.
            int keep = settings.EnableFixQtySelectLength ? settings.FixQtySelectLength
                     : unit > 1 ? unit.ToString().TrimStart('1', '2', '3', '4', '5', '6', '7', '8', '9').Length : 0;
            // Everything is selected when asked, when nothing is to be kept, or when the text is
            // no longer than the kept part, such as "50" with keep 2.
            if (selectAll || keep <= 0 || edit.Text.Length <= keep) { edit.SelectAll(); return; }
            (edit.MaskBox as TextBoxBase)?.Select(0, edit.Text.Length - keep);
        }

        /// <summary>
        /// 日経平均先物の近い限月名("yyyy/MM")。Major は3・6・9・12月限の4限月、Minor は直近3か月の限月。
        /// [0] が当限。限月の SQ 日(第2金曜)からは次の限月が当限になる。
        /// </summary>
        public static List<string> GetFutureGengetu(GengetuKind kind)
        {
            return GetFutureGengetu(kind, DateTime.Today);
        }

        public static List<string> GetFutureGengetu(GengetuKind kind, DateTime today)
        {
            // Starts from the first of the current month; on or after that month's SQ day,
            // counting begins with the next month.
            var month = new DateTime(today.Year, today.Month, 1);
            if (today >= SQDay(month)) month = month.AddMonths(1);
            var list = new List<string>();
            // Steps month by month until the list holds 4 for Major or 3 for Minor. Major adds
            // only months divisible by 3, so it passes over up to two other months between
            // entries.
            for (; list.Count < (kind == GengetuKind.Major ? 4 : 3); month = month.AddMonths(1))
            {
                if (kind == GengetuKind.Minor || month.Month % 3 == 0) list.Add(month.ToString("yyyy/MM"));
            }
            return list;
        }

        static DateTime SQDay(DateTime month)
        {
            // (Friday - DayOfWeek + 7) % 7 is the number of days from the 1st to its first Friday,
            // 0 when the 1st is a Friday. Adding 7 gives the second Friday. For a 1st falling on
            // Wednesday: (5 - 3 + 7) % 7 = 2, so the first Friday is the 3rd and the SQ day is the
            // 10th.
            var d = month.AddDays((DayOfWeek.Friday - month.DayOfWeek + 7) % 7);
            return d.AddDays(7);
        }

        /// <summary>列ヘッダのメニューから、並び順を崩すグループ化の項目を外す</summary>
        public static void CustomGridHeaderMenu(PopupMenuShowingEventArgs e)
        {
            // Only column header menus are changed; other menu types and a null menu are left
            // alone.
            if (e.MenuType != GridMenuType.Column || e.Menu == null) return;
            foreach (DevExpress.Utils.Menu.DXMenuItem item in e.Menu.Items)
            {
                // Items are matched by their GridStringId tag, so only the two grouping entries
                // are hidden.
                if (item.Tag is DevExpress.XtraGrid.Localization.GridStringId id &&
                    (id == DevExpress.XtraGrid.Localization.GridStringId.MenuColumnGroup ||
                     id == DevExpress.XtraGrid.Localization.GridStringId.MenuGroupPanelShow))
                    item.Visible = false;
            }
        }

        /// <summary>マーケットスピードの市況情報画面に銘柄コードを入れて前面に出す</summary>
        public static void GotoMarketSpeed(string code)
        {
            GotoMarketSpeedWindow("市況情報", code);
        }

        /// <summary>マーケットスピードのチャート画面に銘柄コードを入れて前面に出す</summary>
        public static void GotoMarketSpeedChart(string code)
        {
            GotoMarketSpeedWindow("チャート", code);
        }

        static void GotoMarketSpeedWindow(string title, string code)
        {
            // WM_SETTEXT replaces the text of the window it is sent to.
            const uint WM_SETTEXT = 0x000C;
            // The window is looked up by its title alone; if none is found, the method returns
            // without effect.
            IntPtr hWnd = Form1.Win32APIMethods.FindWindowEx(IntPtr.Zero, IntPtr.Zero, null, title);
            if (hWnd == IntPtr.Zero) return;
            // The first child of class Edit receives the code; without one, the window is still
            // brought to the front.
            IntPtr edit = Form1.Win32APIMethods.FindWindowEx(hWnd, IntPtr.Zero, "Edit", null);
            if (edit != IntPtr.Zero) Form1.Win32APIMethods.SendMessage(edit, WM_SETTEXT, 0, new StringBuilder(code));
            // A minimised window is restored before SetForegroundWindow so that it becomes
            // visible.
            if (Form1.Win32APIMethods.IsIconic(hWnd)) Form1.Win32APIMethods.ShowWindowAsync(hWnd, Form1.Win32APIMethods.SW_RESTORE);
            Form1.Win32APIMethods.SetForegroundWindow(hWnd);
        }
    }
}
