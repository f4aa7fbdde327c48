/*
 * Shows the day's executed contracts in a grid bound to todaysContractBindingSource and keeps that
 * list current. UpdateData merges each incoming contract into the binding source: it rewrites the
 * amounts of a matching row, or inserts a new row at the position SortBroker chooses and
 * subscribes the row to real-time prices. RealTimeLastTradeUpdate receives those price pushes,
 * moves onto the UI thread and writes LastTrade into every matching row. Setting-change callbacks
 * re-apply colours and font and then refresh the view. The menu and toolbar handlers send refresh
 * commands through brokerManager, copy rows to the clipboard and toggle layout options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Weldaro;
using Definitions = Weldaro.Definitions;
using static Weldaro.Broker;
using Weldaro.RealTimeData;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static Weldaro.SortBroker;

namespace tppcli
{
    public partial class TodaysContractControl : XtraUserControl
    {
        /// <summary>
        /// Assigned from outside the control; barButtonItemUpdate_ItemClick calls it with no null
        /// check, so it has to be set before the update command (menu, toolbar or F5) can run.
        /// </summary>
        public Weldaro.baseBrokerManager brokerManager;

        /// <summary>
        /// Views that SetAppearanceColor paints; the constructor fills it with the single grid view
        /// before the first SetAppearanceColor call.
        /// </summary>
        private List<GridView> views;
        /// <summary>
        /// Applies the font to every appearance object of the view, so headers and other elements
        /// change along with the row text.
        /// </summary>
        public void setGridFont(Font font)
        {
            foreach (AppearanceObject o in gridViewTodaysContract.Appearance)
            {
                o.Font = font;
            }
        }

        /// <summary>
        /// Copies the row colours from the settings into each view's appearances; focused rows take
        /// the selected-row colours, so a focused row and a selected row look the same.
        /// </summary>
        private void SetAppearanceColor()
        {
            Properties.Settings settings = Properties.Settings.Default;
            foreach (GridView a in views)
            {
                a.Appearance.OddRow.ForeColor = settings.GridOddRowForeColor;
                a.Appearance.OddRow.BackColor = settings.GridOddRowBackColor;
                a.Appearance.EvenRow.ForeColor = settings.GridEvenRowForeColor;
                a.Appearance.EvenRow.BackColor = settings.GridEvenRowBackColor;
                a.Appearance.SelectedRow.ForeColor = settings.SelectedRowForeColor;
                a.Appearance.SelectedRow.BackColor = settings.SelectedRowBackColor;
                a.Appearance.FocusedRow.ForeColor = settings.SelectedRowForeColor;
                a.Appearance.FocusedRow.BackColor = settings.SelectedRowBackColor;
            }
        }

        /// <summary>
        /// RefreshData makes the grid read the binding source again and redraw, which raises
        /// RowCellStyle and CustomColumnDisplayText again with the current settings.
        /// </summary>
        private void refreshWindow()
        {
            if (gridControlTodaysContract.MainView != null)
            {
                gridControlTodaysContract.MainView.RefreshData();
            }
        }

        /// <summary>
        /// Row colours are stored on the view's appearance objects, so they must be assigned again
        /// before the refresh.
        /// </summary>
        private void PropertyAppearanceChanged(PropertyChangedEventArgs e)
        {
            SetAppearanceColor();
            refreshWindow();
        }

        /// <summary>
        /// The trade-type colours need no copying, because gridViewTodaysContract_RowCellStyle
        /// reads them from the settings on each call; a redraw alone shows the new values.
        /// </summary>
        private void PropertyChanged(PropertyChangedEventArgs e)
        {
            refreshWindow();
        }

        private void PropertyFontChanged(PropertyChangedEventArgs e)
        {
            setGridFont(Properties.Settings.Default.FontTodaysContract);
            refreshWindow();
        }

        /// <summary>
        /// Order matters here: InitializeComponent creates the view, views must hold it before
        /// SetAppearanceColor runs, and the font is applied before its change callback is
        /// registered.
        /// </summary>
        public TodaysContractControl()
        {
            InitializeComponent();
            views = new List<GridView> { gridViewTodaysContract };
            Properties.Settings settings = Properties.Settings.Default;
            settings.AddPropertyChangedEvent(nameof(settings.GridOddRowForeColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridOddRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridEvenRowForeColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.GridEvenRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.SelectedRowBackColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.SelectedRowForeColor), PropertyAppearanceChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OpenBuyBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OpenBuyForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OpenSellBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OpenSellForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.CloseBuyBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.CloseBuyForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.CloseSellBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.CloseSellForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.StockBuyBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.StockBuyForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.StockSellBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.StockSellForeColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OneDayFutureBackColor), PropertyChanged);
            settings.AddPropertyChangedEvent(nameof(settings.OneDayFutureForeColor), PropertyChanged);

            SetAppearanceColor();
            setGridFont(Properties.Settings.Default.FontTodaysContract);
            settings.AddPropertyChangedEvent(nameof(settings.FontTodaysContract), PropertyFontChanged);

            // Sets both check items to the designer's starting state, so the first toggle does not
            // leave a check mark that disagrees with the toolbar or column mode.
            barCheckItemToolBar.Checked = bar1.Visible;
            barCheckItemAutoColumnWidth.Checked = gridViewTodaysContract.OptionsView.ColumnAutoWidth;
        }

        /// <summary>
        /// For each incoming contract this does a linear scan of the bound rows with IsSame. On a
        /// match it overwrites six amount fields but keeps LastTrade, which is fed only by
        /// RealTimeLastTradeUpdate. On no match it inserts the contract. Work grows with incoming
        /// count times row count.
        /// </summary>
        public void UpdateData(TodaysContractCollection contracts)
        {
            foreach (TodaysContract tc in contracts)
            {
                bool found = false;
                foreach (TodaysContract t in todaysContractBindingSource)
                {
                    if (tc.IsSame(t))
                    {
                        // ResetItem needs the row's index, so the index is looked up before the
                        // fields change; ResetItem then redraws only that row.
                        int index = todaysContractBindingSource.IndexOf(t);
                        TodaysContract u = todaysContractBindingSource.List[index] as TodaysContract;

                        u.DeliveryMoney = tc.DeliveryMoney;
                        u.DeliveryMoneyDay = tc.DeliveryMoneyDay;
                        u.Tax = tc.Tax;
                        u.Qty = tc.Qty;
                        u.Price = tc.Price;
                        u.Expenses = tc.Expenses;
                        todaysContractBindingSource.ResetItem(index);

                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    // Maps the display trade type to one of three groups: 現物 for spot trades, 信用
                    // for margin trades, 先物 for futures. Any value not listed also falls to 先物.
                    // Example: 信返売 gives 信用.
                    Func<Definitions.DispBaibaiKbn, Definitions.BaibaiKbn> GetBaibaiKbn = dispBaibaiKbn =>
                    {
                        switch (dispBaibaiKbn)
                        {
                            case Definitions.DispBaibaiKbn.現物買:
                            case Definitions.DispBaibaiKbn.現物売:
                                return Definitions.BaibaiKbn.現物;
                            case Definitions.DispBaibaiKbn.信新買:
                            case Definitions.DispBaibaiKbn.信新売:
                            case Definitions.DispBaibaiKbn.信返買:
                            case Definitions.DispBaibaiKbn.信返売:
                                return Definitions.BaibaiKbn.信用;
                            case Definitions.DispBaibaiKbn.先新買:
                            case Definitions.DispBaibaiKbn.先新売:
                            case Definitions.DispBaibaiKbn.先返買:
                            case Definitions.DispBaibaiKbn.先返売:
                                return Definitions.BaibaiKbn.先物;
                            default:
                                return Definitions.BaibaiKbn.先物;
                        }
                    };

                    // Builds keys for the current rows in binding-source order, so the index that
                    // GetInsertPosition returns lines up with the binding source.
                    List<SortBroker.SrcData> items = new List<SrcData>();
                    foreach (TodaysContract t in todaysContractBindingSource)
                    {
                        SrcData srcData = new SrcData();
                        srcData.BrokerType = t.BrokerType;
                        srcData.ItemKind = t.ItemKind;
                        srcData.BaibaiKbn = GetBaibaiKbn(t.BaibaiKbn);
                        items.Add(srcData);
                    }

                    SrcData newItem = new SrcData();
                    newItem.BrokerType = tc.BrokerType;
                    newItem.BaibaiKbn = GetBaibaiKbn(tc.BaibaiKbn);
                    newItem.ItemKind = tc.ItemKind;

                    // The returned position is passed straight to Insert, so it has to fall
                    // between 0 and the current row count.
                    int pos = Weldaro.SortBroker.GetInstance().GetInsertPosition(items, newItem);

                    todaysContractBindingSource.Insert(pos, tc);

                    // Only newly inserted rows subscribe, keyed by item kind, future kind and
                    // code. Rows updated in place already subscribed when they were first
                    // inserted.
                    RealTimeDataManager.GetInstance().Add(new RealTimeItem { itemKind = tc.ItemKind, futureKind = tc.FutureKind, Code = tc.Code }, ElementGroup.現在値のみ, Element.None, RealTimeLastTradeUpdate);
                }
            }
        }

        /// <summary>
        /// Pushed values for other elements are dropped, and so are prices that parse to 0, so such
        /// a row keeps its previous LastTrade. These checks run before the thread check, so
        /// filtered calls are never posted to the UI thread.
        /// </summary>
        public void RealTimeLastTradeUpdate(RealTimeItem r, Element e, string s)
        {
            if (e != Element.現在値)
                return;

            decimal last = s.ToDecimal();
            if (last == 0)
                return;

            // Calls on another thread are posted with BeginInvoke, which returns at once, and
            // re-enter here on the UI thread with the same arguments.
            if (InvokeRequired)
            {
                var d = new Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate(RealTimeLastTradeUpdate);
                BeginInvoke(d, r, e, s);
                return;
            }

            // Every matching row is updated, because several contracts can share one code. A row
            // is redrawn only when its price actually changed.
            foreach (TodaysContract t in todaysContractBindingSource)
            {
                if (t.Code == r.Code && t.ItemKind == r.itemKind && t.FutureKind == r.futureKind)
                {
                    if (last != t.LastTrade)
                    {
                        t.LastTrade = last;
                        int index = todaysContractBindingSource.IndexOf(t);
                        todaysContractBindingSource.ResetItem(index);
                    }
                }
            }
        }

        /// <summary>
        /// Assumes the click arrives as MouseEventArgs. A right click over the listed grid areas
        /// opens the context menu at the cursor's screen position.
        /// </summary>
        private void gridViewTodaysContract_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.MouseEventArgs me = e as System.Windows.Forms.MouseEventArgs;
            if (me.Button == System.Windows.Forms.MouseButtons.Right)
            {
                GridView view = gridControlTodaysContract.MainView as GridView;
                GridHitInfo info = view.CalcHitInfo(me.Location);
                if (info.HitTest == GridHitTest.Column ||
                    info.HitTest == GridHitTest.RowIndicator ||
                    info.HitTest == GridHitTest.RowCell ||
                    info.HitTest == GridHitTest.None ||
                    info.HitTest == GridHitTest.Footer ||
                    info.HitTest == GridHitTest.EmptyRow ||
                    info.HitTest == GridHitTest.ColumnButton)
                {
                    popupMenu1.ShowPopup(System.Windows.Forms.Cursor.Position);
                }
            }
        }

        /// <summary>
        /// Selected handles are view row handles, which can differ from list positions when the
        /// grid is sorted; GetDataSourceRowIndex converts each one. Each contract's ToString goes
        /// on its own line, joined by "\n". An empty selection leaves the clipboard as it was.
        /// </summary>
        private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            int[] rows = gridViewTodaysContract.GetSelectedRows();
            if (rows.Length == 0)
                return;

            string s = "";
            for (int i = 0; i < rows.Length; i++)
            {
                TodaysContract action = (TodaysContract)todaysContractBindingSource.List[gridViewTodaysContract.GetDataSourceRowIndex(rows[i])];
                s += action.ToString() + "\n";
            }

            System.Windows.Forms.Clipboard.SetText(s);
        }

        /// <summary>
        /// Queues two commands, one for stock contracts and one for futures contracts. Both go to
        /// brokerManager.
        /// </summary>
        private void barButtonItemUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetTodaysContracts(), true);
            brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGetFutureTodaysContracts(), true);
        }

        /// <summary>
        /// Raised for each cell drawn. Only the trade-type and margin-type columns get colours.
        /// Margin and futures trades share one scheme, split into opening or closing and buy or
        /// sell; spot buys and sells have their own colours. e.CellValue is unboxed straight to the
        /// enum, so the bound property must have that type.
        /// </summary>
        private void gridViewTodaysContract_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            if (e.Column.FieldName == "BaibaiKbn")
            {
                Definitions.DispBaibaiKbn baibaiKbn = (Definitions.DispBaibaiKbn)e.CellValue;

                // 新規買い
                if (baibaiKbn == Definitions.DispBaibaiKbn.信新買 ||
                    baibaiKbn == Definitions.DispBaibaiKbn.先新買)
                {
                    e.Appearance.BackColor = settings.OpenBuyBackColor;
                    e.Appearance.ForeColor = settings.OpenBuyForeColor;
                }
                else if (
                    baibaiKbn == Definitions.DispBaibaiKbn.信返買 ||
                    baibaiKbn == Definitions.DispBaibaiKbn.先返買)
                {
                    e.Appearance.BackColor = settings.CloseBuyBackColor;
                    e.Appearance.ForeColor = settings.CloseBuyForeColor;
                }
                else if (
                    baibaiKbn == Definitions.DispBaibaiKbn.信新売 ||
                    baibaiKbn == Definitions.DispBaibaiKbn.先新売)
                {
                    e.Appearance.BackColor = settings.OpenSellBackColor;
                    e.Appearance.ForeColor = settings.OpenSellForeColor;
                }
                else if (
                    baibaiKbn == Definitions.DispBaibaiKbn.信返売 ||
                    baibaiKbn == Definitions.DispBaibaiKbn.先返売)
                {
                    e.Appearance.BackColor = settings.CloseSellBackColor;
                    e.Appearance.ForeColor = settings.CloseSellForeColor;
                    // 返済売り（売り戻し）
                }
                else if (
                    baibaiKbn == Definitions.DispBaibaiKbn.現物買)
                {
                    e.Appearance.BackColor = settings.StockBuyBackColor;
                    e.Appearance.ForeColor = settings.StockBuyForeColor;
                }
                else if (
                    baibaiKbn == Definitions.DispBaibaiKbn.現物売)
                {
                    e.Appearance.BackColor = settings.StockSellBackColor;
                    e.Appearance.ForeColor = settings.StockSellForeColor;
                }
            }
            else if (e.Column.FieldName == "MarginKbn")
            {
                // Highlights only 一日 rows; other margin types keep the row's normal colours.
                if ((Definitions.MarginKbn)e.CellValue == Definitions.MarginKbn.一日)
                {
                    e.Appearance.BackColor = settings.OneDayFutureBackColor;
                    e.Appearance.ForeColor = settings.OneDayFutureForeColor;
                }
            }
        }

        /// <summary>
        /// A left click on a cell or on empty grid space moves focus to an invalid row handle, so
        /// no row keeps the focused appearance.
        /// </summary>
        private void gridControlTodaysContract_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                GridView gv = gridControlTodaysContract.MainView as GridView;
                GridHitInfo info = gv.CalcHitInfo(e.Location);
                if (info.HitTest == GridHitTest.None || info.HitTest == GridHitTest.RowCell)
                {
                    (gridControlTodaysContract.MainView as GridView).FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// Runs only for data rows, where ListSourceRowIndex is not int.MinValue. It blanks
        /// placeholder values: margin type なし, a LastTrade of 0 (no price received yet), and dates
        /// equal to DateTime.MinValue or MaxValue.
        /// </summary>
        private void gridViewTodaysContract_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.ListSourceRowIndex != int.MinValue)
            {
                if (e.Column.FieldName == "MarginKbn")
                {
                    if ((Definitions.MarginKbn)e.Value == Definitions.MarginKbn.なし)
                    {
                        e.DisplayText = "";
                    }
                }
                else if (e.Column.FieldName == "LastTrade")
                {
                    if ((decimal)e.Value == 0)
                    {
                        e.DisplayText = "";
                    }
                }
                else if (e.Column.FieldName == "ContractDate" || e.Column.FieldName == "DeliveryDate")
                {
                    DateTime dateTime = (DateTime)e.Value;
                    if (dateTime == DateTime.MinValue || dateTime == DateTime.MaxValue)
                    {
                        e.DisplayText = "";
                    }
                }
            }
        }

        /// <summary>
        /// Cancels F5 and Ctrl+C unless this control is the active control of the main window's
        /// active dock panel, so only the visible instance reacts. With no active panel, the
        /// comparison is null against this, which is true, so the shortcut is cancelled.
        /// </summary>
        private void barManager1_ShortcutItemClick(object sender, ShortcutItemClickEventArgs e)
        {
            e.Cancel = Form1.GetInstance().dockManager1.ActivePanel?.ActiveControl != this;
        }

        /// <summary>
        /// The toolbar button only flips the check item; barCheckItemToolBar_CheckedChanged then
        /// applies the change, so the menu and the toolbar share one state.
        /// </summary>
        private void barButtonItemToolBar_ItemClick(object sender, ItemClickEventArgs e)
        {
            barCheckItemToolBar.Checked = !barCheckItemToolBar.Checked;
        }

        private void barCheckItemToolBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            bar1.Visible = barCheckItemToolBar.Checked;
        }

        /// <summary>
        /// On, column widths follow the panel width; off, each column keeps its own width and a
        /// horizontal scrollbar can appear.
        /// </summary>
        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            gridViewTodaysContract.OptionsView.ColumnAutoWidth = barCheckItemAutoColumnWidth.Checked;
        }

        /// <summary>
        /// Customisation of the column header menu is handed to Utils.CustomGridHeaderMenu.
        /// </summary>
        private void gridViewTodaysContract_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            Utils.CustomGridHeaderMenu(e);
        }
    }
}
