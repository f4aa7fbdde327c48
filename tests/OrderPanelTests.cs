/*
 * Drives the order-entry, close, delivery, board, portfolio and saved-order panels against an
 * Okasan site, then checks what the site recorded. Session starts the site with an extra stock,
 * 6501 at 3,000, and turns off the confirm and sound settings that would stop or disturb a test.
 * It then logs the broker in with the issued key and gathers results in a queue. Tests fill in a
 * panel's controls, often private ones reached through Field, press send or click a grid cell
 * through ClickCell, read one result with Next, and then compare the site's orders and lots.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using tppcli;
using tppcli.Properties;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>The stock, close and actual-order panels send what is set on their controls, against the Okasan stand-in.</summary>
    public class OrderPanelTests
    {
        sealed class Session : IDisposable
        {
            public readonly OkasanSite.OkasanSite Site = new OkasanSite.OkasanSite();
            public readonly BrokerManager Manager = new BrokerManager();
            readonly BlockingCollection<CommandResult> results = new BlockingCollection<CommandResult>();

            public Session()
            {
                // Turned off so send buttons never stop on a confirm dialog.
                Settings.Default.ConfirmSendOrder = false;
                Settings.Default.SoundWavFileDir = false;
                // Makes Okasan the broker that the stock panels pick by default.
                Settings.Default.DefaultStockBroker = (int)BrokerTypeArgument.岡三オンライン;
                Site.AddStock("6501", "日立製作所", 3000m, "TOKYO");
                Site.Start();
                Manager.AddBroker(BrokerTypeArgument.岡三オンライン, () => new Broker.AccountSetting(() => Site.LoginId, () => Site.LoginPassword, () => Site.TradePassword, null, null, null));
                Manager.CommandResultDg += (t, c, r) => results.Add(r);
                Manager.Run();
                Manager.AddCommand(BrokerTypeArgument.岡三オンライン, new CommandLogin(), false);
                // The login result is read and dropped, because it reports the pending key rather
                // than success.
                Next<CommandResultLogin>();
                // LastOtp is read only after the login result has arrived, so it holds the key
                // that login caused the site to issue.
                Manager.AddCommand(BrokerTypeArgument.岡三オンライン, new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamOkasan { AuthCode = Site.LastOtp } }, false);
                Assert.True(Next<CommandResult>().Result);
            }

            /// <summary>The next result of type T; the stock-info look-ups the panels make meanwhile are passed over.</summary>
            public T Next<T>() where T : CommandResult
            {
                while (true)
                {
                    Assert.True(results.TryTake(out var r, 20000), "no " + typeof(T).Name);
                    // Results of other types are dropped while waiting, and stock-info results are
                    // skipped even when T is CommandResult, as in the constructor. Each wait lasts
                    // up to 20 seconds and fails the test if nothing arrives.
                    if (r is T t && !(r is CommandResultStockInfo)) return t;
                }
            }

            public Broker.PositionCollection MarginPortfolio()
            {
                Manager.AddCommand(BrokerTypeArgument.岡三オンライン, new CommandMarginPortfolio(), false);
                return Next<CommandResultMarginPortfolio>().Portfolio;
            }

            /// <summary>
            /// Expects a single position; lots of the same code and side come back as one position
            /// with several details, as in ActualOrderIsSentOncePerOpenInterest.
            /// </summary>
            public Broker.Position MarginPosition() => MarginPortfolio().Single();

            public void Dispose()
            {
                // The manager is stopped before the site is disposed.
                Manager.Stop();
                Site.Dispose();
            }
        }

        /// <summary>
        /// A standard-margin (SEIDO) buy lot of 6501, opened daysAgo days before today.
        /// </summary>
        static OkasanSite.Lot MarginBuyLot(int id, int qty, decimal price, int daysAgo) =>
            new OkasanSite.Lot { Id = id, Code = "6501", Qty = qty, Price = price, Margin = true, Side = "買", Kbn = "SEIDO", Date = DateTime.Today.AddDays(-daysAgo) };

        [Fact]
        public void EachStockLayoutSendsTheOrderSetOnItsControls()
        {
            using (var s = new Session())
            {
                var main = new InputOrderControlMain(s.Manager, null, InputOrderControlMain.InputMode.Stock) { Panel = new DevExpress.XtraBars.Docking.DockPanel { ID = Guid.NewGuid() } };
                // There are four layouts: odd ones sell 6501 on standard margin and even ones buy
                // 7203 for cash.
                for (int layout = 0; layout < 4; layout++)
                {
                    main.ShowInputOrder(layout);
                    var io = main.InputOrderControls[layout];
                    bool sell = layout % 2 == 1;
                    // InputOrderSimple1 has its own controls with the 2 suffix; as the expected
                    // orders show, index 2 of its trade-kind group is a margin sell and index 0 is
                    // cash.
                    if (io is InputOrderSimple1)
                    {
                        io.radioGroupBaibaiKbn2.SelectedIndex = sell ? 2 : 0;
                        io.textEditCode2.Text = sell ? "6501" : "7203";
                        if (sell) io.radioGroupMarginKbn2.SelectedIndex = 0;
                        // Index 1 here and the Sasine button in the other layouts both give a
                        // limit order, as the sent prices show.
                        io.radioGroupOrderMethod2.SelectedIndex = 1;
                        io.tppSpinEditQty2.Text = "200";
                        io.tppSpinEditPrice2.Text = sell ? "3100" : "2400";
                    }
                    else
                    {
                        (sell ? io.radioButtonMarginSell : io.radioButtonGenbutu).Checked = true;
                        io.textEditCode.Text = sell ? "6501" : "7203";
                        if (sell) io.radioButtonSeido.Checked = true;
                        io.radioButtonSasine.Checked = true;
                        io.textEditQty.Text = "200";
                        io.textEditPrice.Text = sell ? "3100" : "2400";
                    }
                    io.simpleButtonSend.PerformClick();
                    // The layout's type name labels any failure.
                    Assert.True(s.Next<CommandResultOpenOrder>().Result, io.GetType().Name);
                }
                var cashBuy = ("7203", "現物", "買", "", 200, 2400m);
                var marginSell = ("6501", "信用", "売", "SEIDO", 200, 3100m);
                // The site keeps the orders in sending order; Kbn is empty for cash orders and
                // SEIDO for the margin sells.
                Assert.Equal(new[] { cashBuy, marginSell, cashBuy, marginSell }, s.Site.Orders.Select(o => (o.Code, o.Kind, o.Side, o.Kbn, o.Qty, o.Price)));
            }
        }

        [Fact]
        public void ClosePanelSendsTheQuantitySetOnIt()
        {
            using (var s = new Session())
            {
                // A lot of 300, of which the panel is asked to close only 200 at market.
                s.Site.Lots.Add(MarginBuyLot(901, 300, 2900m, 5));
                using (var form = new InputCloseOrder(null, null) { brokerManager = s.Manager })
                {
                    form.SetControlValue(s.MarginPosition());
                    form.radioButtonNariyuki.Checked = true;
                    form.textEditQty.Text = "200";
                    form.simpleButtonSend.PerformClick();
                    var sent = s.Next<CommandResultCloseOrder>();
                    Assert.True(sent.Result, sent.ResultException?.ToString());
                }
                var close = s.Site.Orders.Single();
                Assert.Equal(("6501", "信用", true, 200, true), (close.Code, close.Kind, close.Close, close.Qty, close.Nari));
            }
        }

        // a lot already partly under a close order: the grid's second pass tops the lot up to the quantity asked
        [Fact]
        public void ClosePanelFillsAPartlyOrderedLotUpToTheQuantity()
        {
            using (var s = new Session())
            {
                s.Site.Lots.Add(MarginBuyLot(901, 300, 2900m, 5));
                var p = s.MarginPosition();
                // Set on both the position and its detail so the form sees 200 shares already
                // under order.
                p.OrderedQty = p.Details[0].OrderedQty = 200;
                using (var form = new InputCloseOrder(null, null) { brokerManager = s.Manager })
                {
                    form.SetControlValue(p);
                    form.textEditQty.Text = "300";
                    // Worked: the 200 already ordered plus the 100 still free make 300 in the
                    // row's 返済数 column.
                    Assert.Equal(300, Field<System.Data.DataTable>(form, "dataTable").Rows[0]["返済数"]);
                }
            }
        }

        [Fact]
        public void ActualOrderIsSentOncePerOpenInterest()
        {
            using (var s = new Session())
            {
                s.Site.Lots.Add(MarginBuyLot(901, 100, 2900m, 5));
                // Two lots of the same code, opened on different days, form one position with two
                // details.
                s.Site.Lots.Add(MarginBuyLot(902, 200, 3000m, 3));
                using (var form = new InputActualOrder(null, null) { brokerManager = s.Manager, BaibaiKbn = BaibaiKbn.現引 })
                {
                    form.SetControlValue(s.MarginPosition());
                    // 300 covers both lots (100 + 200), so one delivery command goes out per lot
                    // and two results must be read.
                    form.textEditQty.Text = "300";
                    form.simpleButtonSend.PerformClick();
                    Assert.True(s.Next<CommandResultActualOrder>().Result);
                    Assert.True(s.Next<CommandResultActualOrder>().Result);
                }
                Assert.Equal(new[] { ("現引", 100), ("現引", 200) }, s.Site.Orders.Select(o => (o.Kind, o.Qty)).OrderBy(o => o.Qty));
                // Both lots have left margin.
                Assert.Empty(s.Site.Lots.Where(l => l.Margin));
            }
        }

        // 板発注 with オートネッティング: a cash buy beside a cash holding of the code is a new buy, the holding is not sold
        [Fact]
        public void BoardNettingCashBuyBesideAHoldingBuys()
        {
            var form = new Form1();
            using (var s = new Session())
            {
                // The board has its own confirm setting, separate from ConfirmSendOrder.
                Settings.Default.BoardConfirmSendOrder = false;
                // A cash lot (no Margin flag) of 300 shares of 6501.
                s.Site.Lots.Add(new OkasanSite.Lot { Id = 901, Code = "6501", Qty = 300, Price = 2900m, Date = DateTime.Today.AddDays(-5) });
                form.GetMainPortfolio().brokerManager = s.Manager;
                s.Manager.AddCommand(BrokerTypeArgument.岡三オンライン, new CommandGenbutuPortfolio(), false);
                // Loads the cash holding into the main window's portfolio panel; that window is
                // given to the board through form.
                form.GetMainPortfolio().UpdateData(s.Next<CommandResultGenbutuPortfolio>().Portfolio, out _);
                var main = new InputOrderControlMain(s.Manager, null, InputOrderControlMain.InputMode.Board) { form = form, Panel = new DevExpress.XtraBars.Docking.DockPanel { ID = Guid.NewGuid() } };
                main.ShowInputOrder(0);
                var board = main.InputBoardControls[0];
                board.radioGroupItemKind.SelectedIndex = 0;
                // Reports the broker as ready to the board, so it can send.
                main.IsReadyChangedBoardFunc(BrokerTypeArgument.岡三オンライン, true);
                Field<DevExpress.XtraEditors.RadioGroup>(board, "radioGroupGenbutuMarginKbn").SelectedIndex = 0;
                // Per the comment above the test, this index selects auto-netting.
                Field<DevExpress.XtraEditors.RadioGroup>(board, "radioGroupOpenClose").SelectedIndex = 2;
                Field<DevExpress.XtraEditors.RadioGroup>(board, "radioGroupBaibaiKbn").SelectedIndex = 0;
                board.comboBoxEditBroker.SelectedIndex = board.comboBoxEditBroker.Properties.Items.IndexOf(baseBrokerManager.GetBrokerName(BrokerTypeArgument.岡三オンライン));
                board.textEditCode.Text = "6501";
                board.comboBoxEditAzukariKbn.SelectedIndex = 0;
                board.comboBoxEditOrderCondition.SelectedIndex = 0;
                board.tppQtySpinEdit.Text = "100";
                Field<TppPriceSpinEdit>(board, "tppPriceSpinEdit").Text = "3000";
                board.SendOrder();
                Assert.True(s.Next<CommandResultOpenOrder>().Result);
                // The result is a new cash buy of 100 with no close flag, so netting did not sell
                // any of the 300 held.
                Assert.Equal(("6501", "現物", "買", false, 100), s.Site.Orders.Select(o => (o.Code, o.Kind, o.Side, o.Close, o.Qty)).Single());
                form.Dispose();
            }
        }

        /// <summary>
        /// Reads a private instance field by name; with a wrong name GetField returns null and the
        /// read throws.
        /// </summary>
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>A left click in a grid cell, as the mouse hands it to the grid.</summary>
        static void ClickCell(DataGridView grid, int row, string column)
        {
            Rectangle r = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
            Control target = grid;   // the press goes to what is shown on top of the cell there, as an in-place editor
            // The press lands in the middle of the cell: for example, a cell at X 100 that is 80
            // wide is pressed at X 140.
            var p = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            // Walks down through the visible children under the point, turning the point into each
            // child's coordinates, so the target ends as the innermost control there.
            for (Control c; (c = target.GetChildAtPoint(p, GetChildAtPointSkip.Invisible)) != null; target = c) p = c.PointToClient(target.PointToScreen(p));
            var e = new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0);
            // The grid itself gets a mouse click, while a control on top of it gets OnClick.
            foreach (string m in new[] { "OnMouseDown", "OnMouseUp", target == grid ? "OnMouseClick" : "OnClick" })
                typeof(Control).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
        }

        /// <summary>The portfolio panel in a shown window, filled with the stand-in's margin positions.</summary>
        static PortfolioControl Portfolio(Session s, Form form)
        {
            // Turned off so updating the panel with positions plays no sound.
            Settings.Default.SoundWavFileNameChangePosition = false;
            var panel = new PortfolioControl { brokerManager = s.Manager, Dock = DockStyle.Fill };
            form.Controls.Add(panel);
            // The form is shown so the grid lays out its cells and ClickCell has rectangles to aim
            // at.
            form.Show();
            panel.UpdateData(s.MarginPortfolio(), out _);
            return panel;
        }

        [Fact]
        public void PortfolioRowButtonClosesThePositionAtMarket()
        {
            using (var s = new Session())
            using (var form = new Form { ClientSize = new Size(690, 300) })
            {
                s.Site.Lots.Add(MarginBuyLot(901, 300, 2900m, 5));
                var grid = Field<GridControl>(Portfolio(s, form), "gridControlPortfolio");
                // The row's 成行 button closes the whole 300-share lot at market.
                ClickCell(grid, 0, "gridColumnNariyuki2");
                Assert.True(s.Next<CommandResultCloseOrder>().Result);
                var close = s.Site.Orders.Single();
                Assert.Equal(("6501", true, 300, true), (close.Code, close.Close, close.Qty, close.Nari));
                ClickCell(grid, 0, "gridColumnNariyuki2");   // the same cell again sends again (the broker, its lot taken, refuses)
                // False, because the lot is already under the first close order.
                Assert.False(s.Next<CommandResultCloseOrder>().Result);
            }
        }

        [Fact]
        public void DetailRowLimitButtonSendsThatRowsCloseOrder()
        {
            using (var s = new Session())
            using (var form = new Form { ClientSize = new Size(1400, 400) })
            {
                s.Site.Lots.Add(MarginBuyLot(901, 300, 2900m, 5));
                var panel = Portfolio(s, form);
                var grid = Field<GridControl>(panel, "gridControlPortfolio");
                // Clicking the first column selects row 0 for the bar button that follows.
                ClickCell(grid, 0, "gridColumn1");
                Field<DevExpress.XtraBars.BarButtonItem>(panel, "barButtonItemCloseTree").PerformClick();   // 詳細ツリーを開く/閉じる: the row's 注文入力
                Application.DoEvents();   // the grid places the detail under the row as it paints
                ClickCell(grid.Controls.OfType<GridControl>().Single(), 0, "gridColumn26");   // its 指値
                Assert.True(s.Next<CommandResultCloseOrder>().Result);
                var close = s.Site.Orders.Single();
                // A limit close of all 300 shares, so Nari is false.
                Assert.Equal(("6501", true, 300, false), (close.Code, close.Close, close.Qty, close.Nari));
            }
        }

        [Fact]
        public void SavedOrderRowButtonSendsIt()
        {
            using (var s = new Session())
            using (var form = new Form { ClientSize = new Size(1000, 300) })
            {
                // Turned off so the send cell raises no confirm dialog.
                Settings.Default.ConfirmSendSavedOrder = false;
                var panel = new SavedOrderControl { brokerManager = s.Manager, Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                form.Show();
                var order = new CommandOpenOrder.InputOrder { Broker = BrokerTypeArgument.岡三オンライン, ItemKind = ItemKind.Stock, Code = "6501", Qty = 100, Price = 2800m, Market = Market.東証,
                    BaibaiKbn = BaibaiKbn.現物, Side = Side.買, AzukariKbn = AzukariKbn.特定, OrderKind = OrderKind.通常, OrderCondition = OrderCondition.指値 };
                // A saved open order holding a cash limit buy of 100 at 2,800.
                panel.AddSavedOrder(new Broker.SavedOrder { Guid = Guid.NewGuid(), BrokerType = BrokerTypeArgument.岡三オンライン, Code = "6501", ItemKind = ItemKind.Stock,
                    CommandType = Broker.SavedOrder.EnumCommandType.Open, OpenOrder = new CommandOpenOrder { Order = order } });
                // The row's send cell sends the stored order, and the site records exactly those
                // values.
                ClickCell(Field<GridControl>(panel, "gridControlSavedOrder"), 0, "gridColumnSend");
                Assert.True(s.Next<CommandResultOpenOrder>().Result);
                Assert.Equal(("6501", 100, 2800m), s.Site.Orders.Select(o => (o.Code, o.Qty, o.Price)).Single());
            }
        }
    }
}
