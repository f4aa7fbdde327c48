/*
 * Shows a two-column name/value summary grid for one broker type, with row order, hidden rows and
 * the JSON settings file all handled by a CustomRowOrder that wraps the same DataTable. The
 * constructor creates the table and applies the current font and padding settings, and the Load
 * handler binds the table to the grid. BrokerType must be set and LoadCustomRowOrder called before
 * DataUpdate, Clear, the context menu, row moves, hiding or SaveCustomRowOrder, because each of
 * these uses customRowOrder. Toolbar and context-menu items raise ButtonUpdateEventHandler so the
 * host can refresh data, move one selected row up or down, hide rows, show hidden rows again, and
 * copy rows to the clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;

namespace tppcli
{
    public partial class SummaryControl : UserControl
    {
        /// <summary>
        /// The column names "項目名" and "値" must match the FieldName of the designer's grid columns
        /// and the keys the copy handler reads.
        /// </summary>
        DataTable dataTable = null;

        public Weldaro.baseBrokerManager.BrokerTypeArgument BrokerType {
            get;
            set;
        }

        public string[] BrokerOrder {
            get;
            set;
        }

        /// <summary>
        /// Stays null until LoadCustomRowOrder runs.
        /// </summary>
        CustomRowOrder customRowOrder;

        string settingFileName
        {
            get;
            set;
        }

        public string settingDir
        {
            get;
            set;
        }

        void refreshWindow() {
            gridViewSummary.RefreshData();
        }

        /// <summary>
        /// The event argument is ignored, and the font is read again from the settings.
        /// </summary>
        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            setGridFont(tppcli.Properties.Settings.Default.FontSummary);
            refreshWindow();
        }

        /// <summary>
        /// Padding is added to the top and bottom of each cell only, so ViewPadding 3 gives
        /// Padding(0, 3, 0, 3). The constructor calls this with null to apply the starting value.
        /// </summary>
        private void PropertyViewPaddingChanged(PropertyChangedEventArgs e)
        {
            var settings = Properties.Settings.Default;
            this.gridViewSummary.UserCellPadding = new Padding(0, settings.ViewPadding, 0, settings.ViewPadding);
        }

        public SummaryControl()
        {
            // This must run first because the calls below read the designer fields. No row is
            // selected yet and customRowOrder is still null, so setUpDownButton disables both move
            // buttons.
            InitializeComponent();

            dataTable = new DataTable();
            dataTable.Columns.Add("項目名", typeof(string));
            dataTable.Columns.Add("値", typeof(string));

            // 上下ボタン切り替え
            setUpDownButton();

            Properties.Settings.Default.AddPropertyChangedEvent("FontSummary", PropertyFontChanged);
            this.setGridFont(Properties.Settings.Default.FontSummary);

            Properties.Settings.Default.AddPropertyChangedEvent("ViewPadding", PropertyViewPaddingChanged);
            PropertyViewPaddingChanged(null);
        }

        /// <summary>
        /// ユーザ定義の読み込み
        /// </summary>
        /// <param name="dir"></param>
        public void LoadCustomRowOrder(string dir)
        {
            // The default order lists each (ItemKind, name) pair from the broker's SummaryNames in
            // the order they are enumerated. For example, kind K with names x and y gives the rows
            // (K,x) and then (K,y).
            CustomRowOrder.Order order = new CustomRowOrder.Order();
            order.key = "項目名";
            // SummaryNamesからOrderを作る
            foreach (var kl in Weldaro.baseBrokerManager.GetBrokerFromBrokerTypeArgument(this.BrokerType).SummaryNames) {
                foreach (var str in kl.Value)
                {
                    order.rowNames.Add(
                        new CustomRowOrder.Order.RowName()
                        {
                            ItemKind = kl.Key,
                            Name = str,
                        });
                }
            }

            // dir is joined directly with no separator added, so it must end with one. For
            // example, "conf\" and the name "X" give "conf\summary_X.json".
            string brokerEngName = Weldaro.baseBrokerManager.GetBrokerEnglishName(this.BrokerType);
            settingFileName = dir + "summary_" + brokerEngName + ".json";
            // From here on, CustomRowOrder fills, orders and saves the rows of dataTable, and this
            // control only forwards requests to it.
            customRowOrder = new CustomRowOrder(dataTable, order, settingFileName);
        }

        public void DataUpdate(Weldaro.baseBrokerManager.BrokerTypeArgument type, Weldaro.Broker.SummaryCollection summary)
        {
            customRowOrder.DataUpdate(summary);
        }

        public void Clear(Weldaro.Definitions.ItemKind itemKind)
        {
            customRowOrder.Clear(itemKind);
        }

        /// <summary>
        /// 更新ボタン押下時発火イベント
        /// </summary>
        /// <param name="s"></param>
        public delegate void ButtonUpdateDelegate(SummaryControl s);
        /// <summary>
        /// Raised by the update button or F5. This control loads no data itself, so the subscriber
        /// is expected to call DataUpdate.
        /// </summary>
        public event ButtonUpdateDelegate ButtonUpdateEventHandler;

        #region イベントハンドラ

        /// <summary>
        /// UserControlの読み込み時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SummaryControl_Load(object sender, EventArgs e) {
            // The grid is bound only on Load, so rows added to the table earlier appear once the
            // control loads.
            this.gridControlSummary.DataSource = dataTable;
        }

        private void barButtonItemUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // With no subscriber, pressing update does nothing.
            if (ButtonUpdateEventHandler != null) {
                ButtonUpdateEventHandler(this);
            }
        }

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            // The close button hides bar1 directly, so the check item is synced with the real
            // toolbar state each time the menu opens.
            barCheckItemToolbar.Checked = bar1.Visible;

            if (gridViewSummary.GetSelectedRows().Length != 0) {
                barButtonItemNotDispItem.Enabled = true;
            } else {
                barButtonItemNotDispItem.Enabled = false;
            }

            // 再表示メニューをクリア
            barSubItem1.ItemLinks.Clear();

            // 再表示が無効にしている項目の再表示を出す
            if (customRowOrder.MyOrder.invisibleRowNames.Count > 0)
            {
                // The submenu is rebuilt every time the menu opens, with one button per hidden
                // row. Its caption is the only link back to the row, and ReDispButton uses it for
                // that.
                foreach (var nm in customRowOrder.MyOrder.invisibleRowNames) {
                    DevExpress.XtraBars.BarButtonItem button = new DevExpress.XtraBars.BarButtonItem();
                    button.Caption = nm.Name;
                    button.ItemClick += this.ReDispButton;
                    barSubItem1.ItemLinks.Add(button);
                }
                DevExpress.XtraBars.BarButtonItem button2 = new DevExpress.XtraBars.BarButtonItem();
                button2.Caption = "全て表示";
                button2.ItemClick += this.ReDispAll;
                // "全て表示" starts a new group so it is separated from the single-row entries.
                barSubItem1.ItemLinks.Add(button2).BeginGroup = true;

            } else
            {
                // A disabled placeholder so the submenu is never empty.
                DevExpress.XtraBars.BarButtonItem button = new DevExpress.XtraBars.BarButtonItem();
                button.Caption = "なし";
                button.Enabled = false;
                barSubItem1.ItemLinks.Add(button);
            }
        }

        public void ReDispButton(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button caption is the row name that DeleteInvisible looks up.
            string caption = e.Item.Caption;
            // 設定から除外
            this.customRowOrder.DeleteInvisible(caption);
        }

        public void ReDispAll(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The loop runs over a copy, so DeleteInvisible can change invisibleRowNames while the
            // loop runs; changing a List inside its own foreach would throw.
            foreach (var nm in new List<CustomRowOrder.Order.RowName>(customRowOrder.MyOrder.invisibleRowNames))
            {
                // 設定から除外
                customRowOrder.DeleteInvisible(nm.Name);
            }
        }

        private void barCheckItemToolbar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bar1.Visible = barCheckItemToolbar.Checked;
        }

        private void gridViewSummary_Click(object sender, EventArgs e)
        {
            // The menu opens at the cursor's screen position on a right click over a row, a cell,
            // empty space or a column header.
            DevExpress.Utils.DXMouseEventArgs args = e as DevExpress.Utils.DXMouseEventArgs;
            if (args.Button == System.Windows.Forms.MouseButtons.Right)
            {
                var hit = this.gridViewSummary.CalcHitInfo(args.Location);

                if (hit.HitTest == GridHitTest.RowCell ||
                    hit.HitTest == GridHitTest.Row ||
                    hit.HitTest == GridHitTest.EmptyRow ||
                    hit.HitTest == GridHitTest.None ||
                    hit.HitTest == GridHitTest.Column)
                {
                    popupMenu1.ShowPopup(Cursor.Position);
                }
            }
        }

        private void gridViewSummary_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if ((e.RowHandle & 1) == 1)
            {
                e.Appearance.BackColor = Color.FromArgb(204, 255, 204);
            }
            else
            {
                e.Appearance.BackColor = Color.FromArgb(230, 255, 230);
            }
        }

        private void barSubItem1_Popup(object sender, EventArgs e)
        {
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // This hides the toolbar without unchecking barCheckItemToolbar; BeforePopup brings
            // the check back in line.
            this.bar1.Visible = false;
        }

        public void setGridFont(Font font)
        {
            // Every appearance gets the settings font first, and then the header panel is
            // overridden with a fixed 8pt font.
            foreach (var app in this.gridViewSummary.Appearance)
            {
                app.Font = font;
            }

            FontConverter conv = new FontConverter();

            this.gridViewSummary.Appearance.HeaderPanel.Font = conv.ConvertFromString("Yu Gothic UI, 8pt") as Font;
        }

        private void barButtonItemUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 選択項目が0か複数の場合動かさない
            int[] rowIndex = gridViewSummary.GetSelectedRows();
            // Only a single selected row is moved.
            if (rowIndex.Length != 1)
            {
                return;
            }
            int index = rowIndex[0];

            // Index 0 is the top row, so there is nothing above it to swap with.
            if (index <= 0)
            {
                // すでに一番上にある
                return;
            }
            // アニメーションなし
            this.gridViewSummary.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            // 上と下を入れ替える
            customRowOrder.Swap(index, index - 1);

            // 選択スイッチ入れ替え
            this.gridViewSummary.UnselectRow(index);
            // The selection follows the moved row, so pressing Ctrl+Up again keeps moving the same
            // item.
            this.gridViewSummary.SelectRow(index - 1);
            // アニメーションあり
            this.gridViewSummary.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.Default;
        }

        private void barButtonItemDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 選択項目が0か複数の場合動かさない
            int[] rowIndex = gridViewSummary.GetSelectedRows();
            if (rowIndex.Length != 1)
            {
                return;
            }
            int index = rowIndex[0];

            // The bottom limit comes from the order's row count. With 5 names, index 4 gives 4 + 1
            // >= 5, so nothing moves.
            if (index + 1 >= customRowOrder.MyOrder.rowNames.Count)
            {
                // すでに一番下にある
                return;
            }
            // アニメーションなし
            this.gridViewSummary.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;
            // 上と下を入れ替える
            customRowOrder.Swap(index, index + 1);

            // 選択スイッチ入れ替え
            this.gridViewSummary.UnselectRow(index);
            // As in the up handler, the selection follows the row down.
            this.gridViewSummary.SelectRow(index + 1);
            // アニメーションあり
            this.gridViewSummary.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.Default;
        }

        /// <summary>
        /// 上下ボタンの切り替え
        /// </summary>
        private void setUpDownButton()
        {
            // Both buttons are enabled first and then turned off based on where the single
            // selected row is.
            int[] rowIndex = gridViewSummary.GetSelectedRows();
            if (rowIndex.Length != 1)
            {
                barButtonItemUp.Enabled = false;
                barButtonItemDown.Enabled = false;
                return;
            }
            int index = rowIndex[0];

            barButtonItemUp.Enabled = true;
            barButtonItemDown.Enabled = true;

            if (index == 0)
            {
                // すでに一番上にある
                barButtonItemUp.Enabled = false;
                // At the top, Down stays enabled while customRowOrder is still null (during
                // construction) or while more rows follow. A single row disables both.
                barButtonItemDown.Enabled = customRowOrder == null || index + 1 < customRowOrder.MyOrder.rowNames.Count;
                return;
            }
            // Example: with 3 names, index 2 gives 3 >= 3, so Down is disabled.
            if (index + 1 >= customRowOrder.MyOrder.rowNames.Count)
            {
                // すでに一番下にある
                barButtonItemDown.Enabled = false;
            }
        }

        /// <summary>
        /// 選択項目切り替え時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridViewSummary_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Keeps the move buttons in step with the current selection.
            setUpDownButton();
        }

        /// <summary>
        /// 選択項目の非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemNotDispItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] rowIndex = gridViewSummary.GetSelectedRows();
            if (rowIndex.Length == 0)
            {
                // 選択なしの場合
                return;
            }

            // All selected row handles go to CustomRowOrder, which hides the rows and records them
            // as invisible.
            customRowOrder.deleteOrders(rowIndex);
        }

        private void gridControlSummary_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {

                // A left click on empty space calls FocusInvalidRow, so no row keeps the focus.
                GridHitInfo hi = (gridControlSummary.MainView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.Location);
                if (hi.HitTest == GridHitTest.None || hi.HitTest == GridHitTest.EmptyRow) {
                    (gridControlSummary.MainView as DevExpress.XtraGrid.Views.Grid.GridView).FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// 登録されてる全てを選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridViewSummary.SelectAll();
        }

        private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 選択された行を取得
            int[] selrow = gridViewSummary.GetSelectedRows();

            // コピー対象がなければ何もせず
            if (selrow.Length == 0)
            {
                return;
            }

            // Each row becomes "name,value", and rows are joined with "\n" and nothing is quoted.
            // For example, (A,1) and (B,2) give "A,1\nB,2".
            string clip = "";
            for (int i = 0; i < selrow.Length; i++)
            {
                // 複写されるクリップ文字列の作成
                string cap = (string)this.gridViewSummary.GetRowCellValue(selrow[i], "項目名");
                string value = (string)this.gridViewSummary.GetRowCellValue(selrow[i], "値");


                if (i != 0)
                {
                    clip += "\n";
                }
                clip += cap + "," + value;
            }

            // クリップボードに貼る
            Clipboard.SetText(clip);
        }
        #endregion

        private void barManager1_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            // The shortcut is cancelled unless this control is the active control of the main
            // form's active dock panel. This stops Ctrl+C or F5 from acting here when another
            // panel has focus, and if there is no active panel, c is null and the shortcut is
            // cancelled.
            Control c = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl;
            e.Cancel = !(c == this);
        }

        /// <summary>
        /// ユーザ定義の保存
        /// </summary>
        public void SaveCustomRowOrder()
        {
            // Writes the current order and hidden rows to the file named in LoadCustomRowOrder.
            this.customRowOrder.Save();
        }
    }
}
