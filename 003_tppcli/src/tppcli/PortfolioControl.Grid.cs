/*
 * Drives the portfolio grid's context menus, cell text, cell colors and the moving of positions
 * between the main portfolio and its subportfolios. Each grid row is a Position taken from
 * positionBindingSource. Handlers turn a grid row handle into a list index with
 * GetDataSourceRowIndex and then read that Position. The right-click handler picks which close
 * items and which popup menu to show. The BeforePopup handlers then fill or enable the menu items,
 * and a move item's Tag tells MoveItem_ItemClick where to send the selected positions. Edits made
 * in the detail rows' spin editors flag the focused input order as edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using static Weldaro.Broker;
using DevExpress.Data;
using Weldaro;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using tppcli.Properties;

namespace tppcli
{
    public partial class PortfolioControl : UserControl,ISaveRestoreLayoutSupport
    {
        //---------------------------------------------------------------------------------------
        /// <summary>
        /// マウスダウン
        /// </summary>
        private void gridControlPortfolio_Click(object sender, EventArgs e)
        {
            // The event is read as a DevExpress mouse event to get the button and the click
            // location, which then goes through grid hit testing.
            DevExpress.Utils.DXMouseEventArgs ee = e as DevExpress.Utils.DXMouseEventArgs;
            if (ee.Button == MouseButtons.Right)
            {
                // The hit test decides the menu: data rows, empty space, the caption and detail
                // areas get the main menu, a detail tab header gets a tab-specific menu, and any
                // other area (group or level rows) gets no menu.
                GridHitInfo hit = gridViewPortfolio.CalcHitInfo(ee.Location);
                if (hit.HitTest == GridHitTest.RowIndicator || hit.HitTest == GridHitTest.RowCell ||
                    hit.HitTest == GridHitTest.EmptyRow || hit.HitTest == GridHitTest.None ||
                    hit.HitTest == GridHitTest.ViewCaption || hit.HitTest == GridHitTest.RowDetail)
                {
                    // 決められた位置独自メニュー
                    // -- #2929 -- 建玉反対売買ボタンの表示制御 --　▼

                    Weldaro.Broker.Position position = GetFocusedPosition();
                    // With no focused position, for example after a left click on empty space has
                    // cleared focus, the three close items keep whatever visibility they were
                    // given last time.
                    if (position != null)
                    {
                        // Brokers that split same-day market closes into morning and afternoon
                        // sessions show the two session items, and the single close item is
                        // hidden. Otherwise the reverse applies, so exactly one of the two layouts
                        // is visible.
                        if (BrokerBehavors.GetInstance()[position.BrokerType].EnableZenbaGobaHikeNari)
                        {                            
                            barButtonItemCloseHikenari.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;          //  建玉反対売買    @非表示
                            barButtonItemCloseHikenariZenba.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;    //  建玉反対売買（前場）@表示
                            barButtonItemCloseHikenariGoba.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;     //  建玉反対売買（後場）@表示
                        }
                        else
                        {
                            barButtonItemCloseHikenari.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;           // 建玉反対売買   @表示
                            barButtonItemCloseHikenariZenba.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;       // 建玉反対売買（前場）@非表示
                            barButtonItemCloseHikenariGoba.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;        // 建玉反対売買（後場）@非表示
                        }
                    }
                    // -- #2929 -- 建玉反対売買ボタンの表示制御 --　▲

                    popupMenu1.ShowPopup(Cursor.Position);
                }
                else if (hit.HitTest == GridHitTest.MasterTabPageHeader)
                {
                    // The tab header belongs to the focused master row, so that row's open detail
                    // view decides which menu appears.
                    int rowHandle = gridViewPortfolio.FocusedRowHandle;
                    BaseView bv = gridViewPortfolio.GetVisibleDetailView(rowHandle);
                    if (bv == null) return;

                    // Only the detail view named "gridViewDetail" shares the main menu. Any other
                    // detail tab gets the menu that holds detail-only items such as deleting an
                    // input order.
                    if (bv.Name != "gridViewDetail")
                    {
                        popupMenuDetailTab.ShowPopup(Cursor.Position);
                    }
                    else
                    {
                        popupMenu1.ShowPopup(Cursor.Position);
                    }
                }
                else
                {
                    // Level、Group行が入る
                }
            }
        }

        //---------------------------------------------------------------------------------------
        private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Selects every row in the main view, which MoveItem_ItemClick then treats as the rows
            // to move.
            GridView gridView = ((GridView)this.gridControlPortfolio.MainView);
            gridView.SelectAll();
        }

        //---------------------------------------------------------------------------------------
        //カスタムフィールド表示して
        //カスタムフィールドは並び替えができないので表示の都合上やっておいて


        private void gridViewPortfolio_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // A row index of int.MinValue has no backing Position, so the grid's default text is
            // kept.
            if (e.ListSourceRowIndex == int.MinValue) return;

            //記号で表示は停止
            if (e.Column.FieldName == "MarginKbn")
            {
                // Values meaning "none" are shown as blank cells instead of the enum name. The
                // same pattern repeats below for the market, sub-market and deposit kind columns.
                if ((Weldaro.Definitions.MarginKbn)e.Value == Weldaro.Definitions.MarginKbn.なし)
                {
                    e.DisplayText = "";
                    return;
                }
            }

            if (e.Column.FieldName == "TradeDay" || e.Column.FieldName == "ExpireDay")
            {
                // DateTime.MinValue and MaxValue serve as "no date" markers, so either one shows
                // as a blank cell.
                DateTime d = (DateTime)e.Value;
                if (d == DateTime.MinValue || d == DateTime.MaxValue)
                {
                    e.DisplayText = "";
                    return;
                }
            }
            if (e.Column.FieldName == "OrderedQty")
            {
                int oq = (int)e.Value;
                if (oq == 0)
                {
                    e.DisplayText = "";
                    return;
                }
                // Quantity already ordered is shown in parentheses with thousands separators, for
                // example 1500 becomes "(1,500)". Zero returns early because the "#,#" format
                // would print nothing inside the parentheses.
                e.DisplayText = string.Format("({0:#,#})", oq);
                return;

            }
          

            //複数があったとき、先頭を書いて他にもあるよ
            if (e.Column.Name == "gridColumnMarket")
            {
                // This column is matched by its Name and always returns, so the FieldName "Market"
                // check further down never applies to it.
                Weldaro.Definitions.Market market = (Weldaro.Definitions.Market)e.Value;
                if (market == Weldaro.Definitions.Market.None)
                {
                    e.DisplayText = "";
                    return;
                }

                // The index is bounds-checked against the binding list before the Position is
                // read, so stale indexes keep the default text.
                if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < positionBindingSource.List.Count)
                {
                    Weldaro.Broker.Position position = (Weldaro.Broker.Position)positionBindingSource.List[e.ListSourceRowIndex];
                    bool bFound = false;
                    // If any detail lot trades on a market other than the row's market, the text
                    // gets a trailing marker. For example, a row shown as 東証 with one lot on
                    // another market reads "東証 他".
                    foreach (Weldaro.Broker.Position.Detail d in position.Details)
                    {
                        if (d.Market != market)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound)
                    {
                        e.DisplayText = market.ToString() + " 他";
                        return;
                    }
                }


                return;
            }
            //記号で表示は停止
            if (e.Column.FieldName == "Market")
            {
                if ((Weldaro.Definitions.Market)e.Value == Weldaro.Definitions.Market.None)
                {
                    e.DisplayText = "";
                    return;
                }
            }
            //記号で表示は停止
            if (e.Column.FieldName == "SubMarket")
            {
                if ((Weldaro.Definitions.SubMarket)e.Value == Weldaro.Definitions.SubMarket.None)
                {
                    e.DisplayText = "";
                    return;
                }
            }
            //記号で表示は停止
            if (e.Column.FieldName == "AzukariKbn")
            {
                if ((Weldaro.Definitions.AzukariKbn)e.Value == Weldaro.Definitions.AzukariKbn.なし)
                {
                    e.DisplayText = "";
                    return;
                }
            }


            // The earnings date does not come from the row itself. It is looked up in the
            // stock-info cache by broker and code, and when nothing is found the default text
            // stays.
            if (e.Column.Name == "gridColumnEarnings")
            {
                GridView gridView = ((GridView)this.gridControlPortfolio.MainView);
                if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < positionBindingSource.List.Count)
                {
                    Weldaro.Broker.Position pos = (Weldaro.Broker.Position)positionBindingSource.List[e.ListSourceRowIndex];

                    Weldaro.StockInfo stock = Weldaro.StockInfoManager.GetInstance().Find(pos.BrokerType, pos.Code);
                    if (stock != null && stock.Earnings != DateTime.MinValue)
                    {
                        // A time of exactly midnight is taken to mean that only the date is known,
                        // so it shows as "05/14". Any other time shows as "05/14 15:00".
                        if (stock.Earnings.Hour == 0 && stock.Earnings.Minute == 0 && stock.Earnings.Second == 0)
                        {
                            e.DisplayText = stock.Earnings.ToString("MM/dd");
                        }
                        else
                        {
                            e.DisplayText = stock.Earnings.ToString("MM/dd HH:mm");
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Refresh queues three separate requests, one each for spot, margin and futures holdings,
        /// so each kind of position is reloaded independently.
        /// </summary>
        private void barButtonItemUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 更新の時（更新ボタンを押すと）は現物、信用、先物の３種類を取得を要求
            brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandGenbutuPortfolio(), true);
            brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandMarginPortfolio(), true);
            brokerManager.AddCommand(new Weldaro.baseBrokerManager.CommandFuturePortfolio(), true);
        }

        /// <summary>
        /// Colors cells from user settings. Each branch matches one column, and a cell that matches
        /// no rule keeps the grid's default appearance.
        /// </summary>
        private void gridViewPortfolio_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Settings pref = Settings.Default;
            GridView view = (GridView)sender;
            if (e.Column.FieldName == "ProfitAndLoss" || e.Column.FieldName == "ProfitAndLossPer" ||
                e.Column.FieldName == "WhiteCandlePer" || e.Column.FieldName == "ChangePer" || e.Column.FieldName == "KehaiChangePer")
            {
                // Selected rows are skipped so the selection highlight stays readable. Only the
                // P&L-type columns and the broker column do this; the other colored columns
                // override selected rows too.
                if(!view.IsRowSelected(e.RowHandle))
                {
                    // The cell value is converted through its string form, so any numeric type
                    // works. Zero matches neither branch and stays uncolored.
                    decimal d = ((object)e.CellValue).ToString().ToDecimal();
                    if (d > 0)
                    {
                        e.Appearance.BackColor = pref.PLPlusBackColor;
                        e.Appearance.ForeColor = pref.PLPlusForeColor;
                    }
                    else if (d < 0)
                    {
                        e.Appearance.BackColor = pref.PLMinusBackColor;
                        e.Appearance.ForeColor = pref.PLMinusForeColor;
                    }
                }
            }
            else if (e.Column.FieldName == "TategyokuKbn")
            {
                if (e.CellValue != null)
                {
                    Weldaro.Definitions.TategyokuKbn kbn = (Weldaro.Definitions.TategyokuKbn)e.CellValue;
                    // Margin and futures buys share one color pair, margin and futures sells share
                    // another, and spot holdings have a third. Any other kind is left uncolored.
                    if (kbn == Weldaro.Definitions.TategyokuKbn.信用買 ||
                        kbn == Weldaro.Definitions.TategyokuKbn.先物買)
                    {
                        e.Appearance.BackColor = pref.OpenBuyBackColor;
                        e.Appearance.ForeColor = pref.OpenBuyForeColor;
                    }
                    else if (kbn == Weldaro.Definitions.TategyokuKbn.信用売 ||
                            kbn == Weldaro.Definitions.TategyokuKbn.先物売)
                    {
                        e.Appearance.BackColor = pref.OpenSellBackColor;
                        e.Appearance.ForeColor = pref.OpenSellForeColor;
                    }
                    else if (kbn == Weldaro.Definitions.TategyokuKbn.現物)
                    {
                        e.Appearance.BackColor = pref.StockBuyBackColor;
                        e.Appearance.ForeColor = pref.StockBuyForeColor;
                    }
                }
            }
            else if (e.Column.FieldName == "MarginKbn")
            {
                // Only the one-day margin kind is highlighted; other margin kinds keep the default
                // colors.
                if ((Weldaro.Definitions.MarginKbn)e.CellValue == Weldaro.Definitions.MarginKbn.一日)
                {
                    e.Appearance.BackColor = pref.OneDayFutureBackColor;
                    e.Appearance.ForeColor = pref.OneDayFutureForeColor;
                }
            }

            else if(e.Column.Name == "gridColumnEarnings")
            {
                //// @@@<<< 日付列の色
                GridView gridView = ((GridView)this.gridControlPortfolio.MainView);
                // The earnings branch maps the handle to a list index the same way as the TradeDay
                // branch below, except that it has no check for a negative index.
                int handle = e.RowHandle;
                if (handle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                    return;
                int num = gridView.GetDataSourceRowIndex(handle);
                Weldaro.Broker.Position pos = (Weldaro.Broker.Position)positionBindingSource.List[num];
                // 表示内容
                Weldaro.StockInfo stock = Weldaro.StockInfoManager.GetInstance().Find(pos.BrokerType, pos.Code);
                if(stock != null)
                {
                    // Earnings due today get the strong alert colors. Earnings strictly after
                    // today and less than seven days away get the weekly colors. Example: on the
                    // 10th, a date on the 16th (6 days) is colored and one on the 17th (7 days) is
                    // not. Past dates stay plain.
                    if (stock.Earnings.Date == DateTime.Now.Date)
                    {
                        e.Appearance.BackColor = pref.EarningsAlertBackColor;
                        e.Appearance.ForeColor = pref.EarningsAlertForeColor;
                    }
                    else if(stock.Earnings != DateTime.MinValue)
                    {
                        if((stock.Earnings.Date - DateTime.Now.Date).Days < 7 && stock.Earnings.Date > DateTime.Now.Date)
                        {
                            e.Appearance.BackColor = pref.EarningsWeekAlertBackColor;
                            e.Appearance.ForeColor = pref.EarningsWeekAlertForeColor;
                        }

                    }
                }
            }
            else if (e.Column.FieldName == "BrokerType")
            {
                if (!view.IsRowSelected(e.RowHandle))
                {
                    if (e.CellValue != null)
                    {
                        // Six broker values each map to their own color pair from settings. Any
                        // other broker value keeps the default colors.
                        Weldaro.baseBrokerManager.BrokerTypeArgument brokerType = (Weldaro.baseBrokerManager.BrokerTypeArgument)e.CellValue;
                        if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.SBI)
                        {
                            e.Appearance.BackColor = pref.SBIBackColor;
                            e.Appearance.ForeColor = pref.SBIForeColor;
                        }
                        else if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.GMOクリック)
                        {
                            e.Appearance.BackColor = pref.GMOBackColor;
                            e.Appearance.ForeColor = pref.GMOForeColor;
                        }
                        else if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.岡三オンライン)
                        {
                            e.Appearance.BackColor = pref.OkasanBackColor;
                            e.Appearance.ForeColor = pref.OkasanForeColor;
                        }
                        else if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.楽天)
                        {
                            e.Appearance.BackColor = pref.RakutenBackColor;
                            e.Appearance.ForeColor = pref.RakutenForeColor;
                        }
                        else if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.松井)
                        {
                            e.Appearance.BackColor = pref.MatsuiBackColor;
                            e.Appearance.ForeColor = pref.MatsuiForeColor;
                        }
                        else if (brokerType == Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート)
                        {
                            e.Appearance.BackColor = pref.QuanolorBackColor;
                            e.Appearance.ForeColor = pref.QuanolorForeColor;
                        }
                    }
                }
            }
            else if(e.Column.FieldName == "TradeDay" || e.Column.FieldName == "ExpireDay")
            {
                GridView gridView = ((GridView)this.gridControlPortfolio.MainView);
                int handle = e.RowHandle;
                if (handle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                    return;

                // A negative source index means the handle points at no Position (for example a
                // group row), so no color is applied.
                int dataSourceIndex = gridView.GetDataSourceRowIndex(handle);
                if (dataSourceIndex < 0)
                    return;

                Weldaro.Broker.Position pos = (Weldaro.Broker.Position)positionBindingSource.List[dataSourceIndex];
                // Only stock margin positions have a forced-close deadline to warn about. Both the
                // TradeDay and ExpireDay cells of such a row are colored, and both are judged by
                // ExpireDay.
                if(pos.ItemKind == Weldaro.Definitions.ItemKind.Stock && pos.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                {
                    DateTime dt = pos.ExpireDay;
                    if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
                    {
                        // The warning starts once today is later than seven days before expiry.
                        // Example: with expiry on the 30th, the threshold is the 23rd, so cells
                        // turn colored from the 24th on.
                        if (DateTime.Now.Date > dt.AddDays(-7).Date)
                        {
                            e.Appearance.BackColor = pref.AlertForceCloseBackColor;
                            e.Appearance.ForeColor = pref.AlertForceCloseForeColor;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// A left click on empty grid space clears the focused row. GetFocusedPosition then returns
        /// null, so position-specific actions cannot act on a row the user has clicked away from.
        /// </summary>
        private void gridControlPortfolio_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridHitInfo hit = ((GridView)gridControlPortfolio.MainView).CalcHitInfo(e.Location);
                if (hit.HitTest == GridHitTest.None || hit.HitTest == GridHitTest.EmptyRow)
                {
                    GridView gridView = ((GridView)this.gridControlPortfolio.MainView);
                    gridView.FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// Picks the market to prefill for a new order from the position's broker capabilities and
        /// the user's settings.
        /// </summary>
        private Weldaro.Definitions.Market GetDefaultMarket(Position position)
        {
            BrokerBehavor behavor = BrokerBehavors.GetInstance()[position.BrokerType];
            if (position.ItemKind == Weldaro.Definitions.ItemKind.Stock)
            {
                // EnableSOROrder is nullable, and null counts as false. Smart order routing is
                // chosen only when the broker supports it and automatic market input is turned
                // off.
                if ((behavor.EnableSOROrder ?? false) && Properties.Settings.Default.AutoInputMarket == false)
                    return Weldaro.Definitions.Market.SOR;
                
                string code = position.Code;
                StockInfo stock = Weldaro.StockInfoManager.GetInstance().Find(position.BrokerType, code);
                // With no stock info the market falls back to 東証. Otherwise the stock's own
                // priority market is used.
                if (stock == null)
                    return Weldaro.Definitions.Market.東証;
                else
                    return stock.PriorityMarket;
            }
            else
            {
                // For non-stock positions, cross routing is used only when the broker allows it
                // and the futures SOR mode setting is 0. Otherwise no market is preset.
                if (behavor.EnableJNETCross && Properties.Settings.Default.FutureSORMode == 0)
                    return Weldaro.Definitions.Market.SOR;

                return Weldaro.Definitions.Market.None;
            }
        }

        private Position.InputOrder GetDefaultInputOrder(Position position)
        {
            // Builds the default closing order for a position: the unordered remainder at the last
            // traded price.
            Position.InputOrder input = new Position.InputOrder();

            // Only the quantity not yet covered by open orders is offered. Example: Qty 1000 with
            // OrderedQty 300 gives 700.
            input.Qty = position.Qty - position.OrderedQty;
            input.Price = position.LastTrade;
            // Spot positions never get an order priority. Other kinds take the default priority
            // stored in settings as an integer and cast to the enum.
            if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
                input.InputOrderPriority = Weldaro.Definitions.OrderPriorityForInput.なし;
            else
                input.InputOrderPriority = (Weldaro.Definitions.OrderPriorityForInput)Settings.Default.DefaultOrderPriorityForInputInPortfolio;
            input.Market = GetDefaultMarket(position);
            return input;
        }

        private Position GetFocusedPosition()
        {
            GridView gridView = this.gridControlPortfolio.MainView as GridView;
            // Returns null for an invalid focused handle or for a handle with no data source row,
            // such as a group row. Callers must handle null.
            int handle = gridView.FocusedRowHandle;
            if (handle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                return null;

            int num = gridView.GetDataSourceRowIndex(handle);
            if (num < 0)
                return null;
            Weldaro.Broker.Position pos = positionBindingSource.List[num] as Weldaro.Broker.Position;
            return pos;
        }

        private int GetFocusedDetailIndex(Position position)
        {
            // This reads the focused view, which can be a detail view, not the main view. The
            // handle is checked against the position's input order count, and -1 is returned when
            // it is out of range.
            ColumnView view = this.gridControlPortfolio.FocusedView as ColumnView;
            int handle = view.FocusedRowHandle;

            if (handle < 0 || handle >= position.InputOrders.Count)
            {
                return -1;
            }
            int num = view.GetDataSourceRowIndex(handle);
            return num;
        }

        private void popupMenuDetailTab_BeforePopup(object sender, CancelEventArgs e)
        {
            GridView gridView = this.gridControlPortfolio.MainView as GridView;
            // The delete item is enabled only when the focused position has two or more input
            // orders, so this menu can never delete the last one.
            int handle = gridView.FocusedRowHandle;
            if (handle == DevExpress.XtraGrid.GridControl.InvalidRowHandle)
                return;

            int num = gridView.GetDataSourceRowIndex(handle);
            Position position = positionBindingSource.List[num] as Position;
            if (position.InputOrders.Count <= 1)
                this.barButtonItemDeleteOrder.Enabled = false;
            else
                this.barButtonItemDeleteOrder.Enabled = true;
        }

        private void popupMenu1_BeforePopup(object sender, CancelEventArgs e)
        {
            // The move submenu is rebuilt each time the menu opens, and clearing it first keeps
            // earlier entries from piling up. Each entry's Tag is the string "0" for the main
            // portfolio or a subportfolio Guid, and MoveItem_ItemClick tells them apart by this.
            barSubItemMoveOtherPortfolio.ItemLinks.Clear();
            Dictionary<Guid, string> subportfolios = form.GetSubPortfolioTitles();
            // With no subportfolios, the main portfolio shows a single disabled "なし" entry, while
            // a subportfolio offers only the way back to main.
            if (subportfolios.Count == 0)
            {
                if (IsMainPortfolio == true)
                {
                    DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
                    item.Caption = "なし";
                    item.Enabled = false;
                    barSubItemMoveOtherPortfolio.AddItem(item);
                }
                else
                {
                    // リスト数は一件なので、メインへの戻るを書いておく
                    DevExpress.XtraBars.BarButtonItem item1 = new DevExpress.XtraBars.BarButtonItem();
                    item1.Caption = "メイン";
                    item1.Tag = "0";
                    item1.ItemClick += MoveItem_ItemClick;
                    barSubItemMoveOtherPortfolio.AddItem(item1);
                }
            }
            else
            {
                // A subportfolio lists main first, followed by the other subportfolios.
                if (IsMainPortfolio == false)
                {
                    // メインが先頭になるように
                    DevExpress.XtraBars.BarButtonItem item1 = new DevExpress.XtraBars.BarButtonItem();
                    item1.Caption = "メイン";
                    item1.Tag = "0";
                    item1.ItemClick += MoveItem_ItemClick;
                    barSubItemMoveOtherPortfolio.AddItem(item1);
                }

                foreach (var item in subportfolios)
                {
                    // The control's own subportfolio is left out, so positions are never moved
                    // onto the portfolio they are already in.
                    if (item.Key == this.SortSettingGuid)       //自分自身は表示しない
                        continue;

                    DevExpress.XtraBars.BarButtonItem item1 = new DevExpress.XtraBars.BarButtonItem();
                    item1.Caption = item.Value;
                    item1.Tag = item.Key;           // Guid
                    item1.ItemClick += MoveItem_ItemClick;
                    barSubItemMoveOtherPortfolio.AddItem(item1);
                }
            }

            // The main portfolio cannot be renamed, so the rename item is enabled only on
            // subportfolios.
            if (IsMainPortfolio == true)
                barButtonItemRenameSubportfolio.Enabled = false;
            else
                barButtonItemRenameSubportfolio.Enabled = true;
        }

        // 振り分けMAX件数のチェック
        static public bool CheckSortMax(Control control,List<Position> lists, Guid settingGuid)
        {
            // Returns true when the move must be blocked and false when it may go ahead. When
            // there is no top subportfolio setting, it returns true without showing any message.
            Form1.SubportfolioSetting topsetting = Form1.GetInstance().GetSubportfolioTop();
            if (topsetting == null)
                return true;

            // Every target other than the first subportfolio needs a license that allows a second
            // subportfolio. Otherwise a message is shown and the move is blocked.
            if (topsetting.Guid != settingGuid)     //２件目以降で
            {
                // 超過ライセンスは２つのサブポートフォリオまで
                var enumLicense = Weldador.GetInstance().LicenseItem;
                LicenseBehavor ificense = LicenseBehavors.GetInstance()[enumLicense];
                if (ificense.EnableMove2ndSubportfolio == false)
                {
                    Utils.MyMessageBox(control, ificense.Name + "では振り分け設定はサブポートフォリオ1つまでしか振り分け登録は出来ません。",
                        "ライセンスのアップグレードをお薦めします。", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return true;
                }
            }

            // The full license skips the item count limit entirely.
            if (Weldaro.Weldador.GetInstance().LicenseItem != Weldador.enumLicenseItem.Full)
            {
                int count = 0;
                var config = Weldaro.ClientDefinitions.SortItem.SortItemSetting.GetInstance();
                // Each position is turned into a sort-item key. Stocks use code and trade kind,
                // plus deposit kind for spot or margin detail and side for margin. Futures use
                // future kind, the code (used as the contract month) and side. Only keys not
                // already registered for the target are counted as new.
                foreach (var position in lists)
                {
                    Weldaro.ClientDefinitions.SortItem.SortItem si = new Weldaro.ClientDefinitions.SortItem.SortItem();
                    si.ItemKind = position.ItemKind;
                    si.Broker = position.BrokerType;
                    if (position.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                    {
                        si.Code = position.Code;
                        if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
                        {
                            si.TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.現物;
                            si.AzukariKbn = position.AzukariKbn;
                        }
                        else if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                        {
                            si.TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.信用;
                            if (position.MarginKbn == Weldaro.Definitions.MarginKbn.制度)
                            {
                                si.MarginDetail = Weldaro.ClientDefinitions.SortItem.MarginDetail.制度;
                            }
                            else if (position.MarginKbn == Weldaro.Definitions.MarginKbn.一般)
                            {
                                si.MarginDetail = Weldaro.ClientDefinitions.SortItem.MarginDetail.一般;
                            }
                            else if (position.MarginKbn == Weldaro.Definitions.MarginKbn.一日)
                            {
                                si.MarginDetail = Weldaro.ClientDefinitions.SortItem.MarginDetail.一日;
                            }
                            si.Side = position.Side;
                        }
                    }
                    else
                    {
                        si.FutureKind = position.FutureKind;
                        si.Gengetu = position.Code;        // 現在、CodeにはGengetuが格納されている
                        si.Side = position.Side;
                    }

                    if (config.Find(settingGuid, si) == null)
                    {
                        count++;
                    }
                }
                var licenseItem = Weldaro.Weldador.GetInstance().LicenseItem;
                LicenseBehavor licenseLimit = LicenseBehavors.GetInstance()[licenseItem];

                int limit = licenseLimit.SortItemMax;
                // The move is blocked when existing plus new items would exceed the license limit.
                // Example: limit 10 with 8 registered and 3 new gives 11, which is blocked. If one
                // of the three is already registered, 2 new gives 10, which is allowed.
                if (count + Weldaro.ClientDefinitions.SortItem.SortItemSetting.GetInstance().ItemsCount(settingGuid) > limit)
                {
                    Utils.MyMessageBox(control, string.Format("{0}では振り分け設定は{1}件までしか登録出来ません。",licenseLimit.Name, licenseLimit.SortItemMax),
                        "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return true;
                }
            }
            return false;
        }

        private void MoveItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // 他ポートフォリオへの移動命令
            var item = (DevExpress.XtraBars.BarButtonItem)e.Item;
            GridView gridView = this.gridControlPortfolio.MainView as GridView;
            // The selected row handles are mapped to Positions in selection order. With no
            // selection, nothing happens.
            int[] handles = gridView.GetSelectedRows();
            if (handles.Length == 0)
                return;

            List<Weldaro.Broker.Position> lists = new List<Weldaro.Broker.Position>();

            for (int i = 0; i < handles.Length; i++)
            {
                int num = gridView.GetDataSourceRowIndex(handles[i]);
                Position position = positionBindingSource.List[num] as Position;
                lists.Add(position);
            }

            //行き先が自分のカラムに戻る変更は無し

            if (item.Tag.ToString() == "0")
            {
                //メインポートへ移動
                MoveSortItem(lists, false, true, null);
            }
            else
            {
                // これ以上の行き先は？
                if (CheckSortMax(this, lists, (Guid)item.Tag) == true)
                    return;

                // From main, only the target control's MoveSortItem is called, and this control is
                // passed to it.
                if (this.IsMainPortfolio == true)
                {
                    //      メインポートフォリオから対象へ        
                    if (form.SubportfolioControls.ContainsKey((Guid)item.Tag))
                    {
                        form.SubportfolioControls[(Guid)item.Tag].MoveSortItem(lists, true, true, this);
                    }
                }
                else
                {
                    //　 サブポートフォリオから対象へ
                    if (form.SubportfolioControls.ContainsKey((Guid)item.Tag))
                    {
                        // From a subportfolio, this control's MoveSortItem is called with false
                        // first, then the target's with true, and no control is passed.
                        MoveSortItem(lists, false, true, null);
                        form.SubportfolioControls[(Guid)item.Tag].MoveSortItem(lists, true, false, null);
                    }
                }
            }
        }

        private void barCheckItemToolBar_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Keeps the toolbar's visibility in step with its check item.
            bar1.Visible = barCheckItemToolBar.Checked;
        }

        private void barButtonItemToolbar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bar1.Visible = false;
        }

        private void SetIoEdited()
        {
            // Both the main view's focused row (the Position) and the focused view's row (the
            // input order) are needed, because the spin editors sit in the detail rows.
            GridView gridView = this.gridControlPortfolio.MainView as GridView;
            int handle = gridView.FocusedRowHandle;
            Position position = positionBindingSource.List[gridView.GetDataSourceRowIndex(handle)] as Position;

            ColumnView view = this.gridControlPortfolio.FocusedView as ColumnView;
            int subhandle = view.FocusedRowHandle;

            // Handles outside the position's input orders, such as a detail new-item row, are
            // ignored before being mapped to an index.
            if(subhandle < 0 || subhandle >= position.InputOrders.Count)
                return;

            int subindex = view.GetDataSourceRowIndex(subhandle);
            position.InputOrders[subindex].Edited = true;
        }
        /// <summary>
        /// The flag is set while the value is still changing, before the edit is committed, so the
        /// order counts as edited from the first keystroke or spin. The quantity editor below does
        /// the same.
        /// </summary>
        private void repositoryItemTppSpinEditLimit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            SetIoEdited();
        }

        private void repositoryItemTppSpinEditOrderQty_EditValueChanging(object sender, ChangingEventArgs e)
        {
            SetIoEdited();
        }
    }
}
