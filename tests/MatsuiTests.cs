// Matsui (003_tppcli/src/Weldaro/Matsui) against its stand-in stubs/MatsuiSite, through baseBrokerManager's commands
// as the UI queues them (AddCommand, result back through CommandResultDg).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>
    /// Fixture for the 松井 broker type: starts the site and registers the broker with the site's
    /// user id and trade password and a settable login password. It then runs the manager and,
    /// unless login is false, completes the SMS two-factor login. Results are matched to waiting
    /// callers through one TaskCompletionSource per command object.
    /// </summary>
    class MatsuiRig : IDisposable
    {
        public readonly MatsuiSite.MatsuiSite Site = new MatsuiSite.MatsuiSite();
        public readonly baseBrokerManager Manager = new baseBrokerManager();
        public string Password = "loginpass";
        /// <summary>
        /// Shared by the test thread and the manager's result callback, so every access takes the
        /// lock.
        /// </summary>
        readonly Dictionary<Command, TaskCompletionSource<CommandResult>> waits = new Dictionary<Command, TaskCompletionSource<CommandResult>>();

        public MatsuiRig(bool login = true)
        {
            Site.Start();
            // The password is read through a delegate at each login, so changing Password between
            // logins changes what the next one sends.
            Manager.AddBroker(BrokerTypeArgument.松井, () => new Broker.AccountSetting(() => Site.UserId, () => Password, () => Site.TradePassword, () => "", () => "", () => ""));
            Manager.CommandResultDg += (b, c, r) => { lock (waits) if (waits.TryGetValue(c, out var t)) t.TrySetResult(r); };
            Manager.Run();
            if (!login) return;
            // The password login is expected to stop for the SMS step, and the code the site last
            // sent is then submitted.
            Assert.IsType<LoginAuth2FAException>(Send(new CommandLogin(), false).ResultException);
            Ok<CommandResultAuth2FA>(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamMatsui { AuthCode = Site.LastSms } }, false);
        }

        /// <summary>
        /// Looked up from the worker on every access rather than cached.
        /// </summary>
        public Broker Broker { get { return Manager.GetBrokerWorker(BrokerTypeArgument.松井).GetBroker(); } }

        public CommandResult Send(Command c, bool isReady = true)
        {
            // The completion source is registered before the command is queued so a fast result is
            // not missed; the handler drops results for commands nobody registered.
            var t = new TaskCompletionSource<CommandResult>();
            lock (waits) waits[c] = t;
            Manager.AddCommand(BrokerTypeArgument.松井, c, isReady);
            // Fails after 20 s, naming the command type, if no result arrives.
            Assert.True(t.Task.Wait(20000), "no result: " + c.GetType().Name);
            return t.Task.Result;
        }

        public T Ok<T>(Command c, bool isReady = true) where T : CommandResult
        {
            var r = Send(c, isReady);
            Assert.True(r.Result, r.ResultException?.ToString());
            return (T)r;
        }

        /// <summary>
        /// Every order is for 7203 on 東証 with 特定 custody; price 0 makes it market, otherwise limit,
        /// and a nonzero trigger makes it 逆指値 with that trigger price.
        /// </summary>
        public void Open(BaibaiKbn kbn, Side side, int qty, decimal price = 0, MarginKbn margin = MarginKbn.なし, decimal trigger = 0)
        {
            var c = new CommandOpenOrder();
            c.Order.Broker = BrokerTypeArgument.松井;
            c.Order.ItemKind = ItemKind.Stock;
            c.Order.Code = "7203";
            c.Order.Name = "トヨタ自動車";
            c.Order.Market = Market.東証;
            c.Order.AzukariKbn = AzukariKbn.特定;
            c.Order.BaibaiKbn = kbn;
            c.Order.Side = side;
            c.Order.MarginKbn = margin;
            c.Order.Qty = qty;
            c.Order.Price = price;
            c.Order.OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値;
            c.Order.OrderKind = trigger == 0 ? OrderKind.通常 : OrderKind.逆指値;
            c.Order.StopTriggerPrice = trigger;
            Ok<CommandResultOpenOrder>(c);
        }

        // 返済・現引・現渡: the close-order form's command, every open interest of the position at market
        public CommandResult Close(Broker.Position p, CommandCloseOrder co)
        {
            // Futures closes carry Market.None and stock closes 東証; the position is cloned so the
            // caller's copy keeps its InputOrders.
            co.IsFuture = p.ItemKind == ItemKind.Future;
            co.Position = p.Clone();
            co.Position.InputOrders.Clear();
            co.Position.InputOrders.Add(new Broker.Position.InputOrder
            {
                OrderCondition = OrderCondition.成行, Market = co.IsFuture ? Market.None : Market.東証, AzukariKbn = p.AzukariKbn, Qty = p.Qty, HaveOpenInterestFlg = true,
                OpenInterests = p.Details.Select(d => new Broker.Position.InputOrder.OpenInterest { Market = d.Market, Price = d.Price, Qty = d.Qty, TradeDate = d.TradeDay, OrderQty = d.Qty, PositionId = d.PositionId }).ToList(),
            });
            return Send(co);
        }

        public List<Broker.Order> Orders(bool all = true)
        {
            // With all false only still-open orders come back; filled, corrected-to-fill and
            // cancelled ones drop out, as the tests below check.
            return all ? Ok<CommandResultGetAllOrders>(new CommandGetAllOrders()).Order.ToList() : Ok<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order.ToList();
        }

        public List<Broker.Position> Positions(Command c)
        {
            var r = Send(c);
            Assert.True(r.Result, r.ResultException?.ToString());
            // dynamic reads Portfolio from whichever portfolio result type the command produced,
            // so one helper serves cash, margin and futures lists.
            return ((dynamic)r).Portfolio;
        }

        public void Dispose()
        {
            Manager.Stop();
            Site.Dispose();
        }
    }

    public class MatsuiTests
    {
        [Fact]
        public void LoginWithSmsCode_Logout()
        {
            using (var rig = new MatsuiRig())
            {
                // Completing the SMS step makes both the stock and the futures side ready.
                Assert.True(rig.Broker.IsReady && rig.Broker.FutureIsReady);
                rig.Ok<CommandResultLogout>(new CommandLogout());
                Assert.False(rig.Broker.IsReady);
                // After logout a command sent with isReady false gets the site's logged-out answer
                // as LogoutException.
                var r = rig.Send(new CommandSummary(), false);
                Assert.IsType<LogoutException>(r.ResultException);
            }
        }

        [Fact]
        public void WrongPasswordOrSmsCode_GivesLoginError()
        {
            using (var rig = new MatsuiRig(false))
            {
                rig.Password = "wrong";
                var r = rig.Send(new CommandLogin(), false);
                Assert.IsType<LoginException>(r.ResultException);
                Assert.Contains("ログインページへのアクセスに失敗しました。", r.ResultException.Message);
                // With the right password login again stops for SMS, and the wrong code 000000
                // then fails with the two-factor message, leaving the broker not ready.
                rig.Password = rig.Site.Password;
                Assert.IsType<LoginAuth2FAException>(rig.Send(new CommandLogin(), false).ResultException);
                r = rig.Send(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamMatsui { AuthCode = "000000" } }, false);
                Assert.StartsWith("二段階認証に失敗しました。", r.ResultException.Message);
                Assert.False(rig.Broker.IsReady);
            }
        }

        [Fact]
        public void SummaryAndStockInfo()
        {
            using (var rig = new MatsuiRig())
            {
                var s = rig.Ok<CommandResultSummary>(new CommandSummary()).Summary;
                Assert.Equal("10,000,000", s["現物買付余力"]);
                Assert.Equal("30,000,000", s["信用新規建余力"]);
                var si = rig.Ok<CommandResultStockInfo>(new CommandStockInfo("7203")).stockInfo;
                Assert.Equal("トヨタ自動車", si.Name);
                Assert.Equal(100, si.unit);
                Assert.Equal(Market.東証, si.PriorityMarket);
                Assert.True(si.SeidoSinyoSellFlg && si.IppanSinyoBuyFlg && si.PremiumSellFlg);
                // An unknown code makes the whole result fail.
                Assert.False(rig.Send(new CommandStockInfo("1111")).Result);
            }
        }

        [Fact]
        public void CashBuyAndSell_ShowInOrdersPositionsAndContracts()
        {
            using (var rig = new MatsuiRig())
            {
                rig.Open(BaibaiKbn.現物, Side.買, 200);
                // The market buy fills at once at 2500.
                var o = rig.Orders().Single();
                Assert.Equal(("約定済", DispBaibaiKbn.現物買, 200u, 2500m), (o.OrderStatus, o.DispBaibaiKbn, o.TotalContractQty, o.ContractAvePrice));
                var p = rig.Positions(new CommandGenbutuPortfolio()).Single();
                Assert.Equal(("7203", 200, 2500m, AzukariKbn.特定), (p.Code, p.Qty, p.Price, p.AzukariKbn));
                rig.Site.SetPrice("7203", 2600m);
                rig.Open(BaibaiKbn.現物, Side.売, 100, 2600m);
                var tc = rig.Ok<CommandResultGetTodaysContracts>(new CommandGetTodaysContracts()).TodaysContracts;
                // Today's contracts come newest first: the 100-share sell at 2600 before the
                // 200-share buy at 2500.
                Assert.Equal(new[] { (DispBaibaiKbn.現物売, 100L, 2600m), (DispBaibaiKbn.現物買, 200L, 2500m) }, tc.Select(c => (c.BaibaiKbn, c.Qty, c.Price)));
                Assert.Equal(100, rig.Positions(new CommandGenbutuPortfolio()).Single().Qty);
                // Worked: 10,000,000 − 200 × 2500 + 100 × 2600 = 9,760,000.
                Assert.Equal(10000000m - 500000m + 260000m, rig.Site.Cash);
            }
        }

        [Fact]
        public void MarginNewAndClose()
        {
            using (var rig = new MatsuiRig())
            {
                rig.Open(BaibaiKbn.信用, Side.売, 300, 0, MarginKbn.制度);
                var p = rig.Positions(new CommandMarginPortfolio()).Single();
                Assert.Equal((TategyokuKbn.信用売, MarginKbn.制度, 300, 2500m), (p.TategyokuKbn, p.MarginKbn, p.Qty, p.Price));
                rig.Site.SetPrice("7203", 2400m);
                Assert.True(rig.Close(p, new CommandCloseOrder()).Result);
                Assert.Empty(rig.Positions(new CommandMarginPortfolio()));
                Assert.Equal(DispBaibaiKbn.信返買, rig.Orders()[0].DispBaibaiKbn);
                var tc = rig.Ok<CommandResultGetTodaysContracts>(new CommandGetTodaysContracts()).TodaysContracts;
                // Worked: shorting 300 at 2500 and buying back at 2400 gains 300 × 100 = 30,000,
                // which is the contract's DeliveryMoney, and cash becomes 10,030,000.
                Assert.Equal((DispBaibaiKbn.信返買, 300L, 2400m, 30000L), (tc[0].BaibaiKbn, tc[0].Qty, tc[0].Price, tc[0].DeliveryMoney));
                Assert.Equal(10030000m, rig.Site.Cash);
            }
        }

        [Fact]
        public void CancelAndCorrect()
        {
            using (var rig = new MatsuiRig())
            {
                rig.Open(BaibaiKbn.現物, Side.買, 100, 2000m);
                rig.Open(BaibaiKbn.信用, Side.買, 100, 2100m, MarginKbn.一般);
                var open = rig.Orders(false);
                // Both limit orders rest as 受付済, listed newest first, so open[0] is the margin
                // order at 2100 and open[1] the cash order at 2000.
                Assert.Equal(new[] { "受付済", "受付済" }, open.Select(x => x.OrderStatus));
                var margin = open[0];
                margin.CorrectPrice = 2200m;
                rig.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = margin, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });
                rig.Ok<CommandResultCancelOrder>(new CommandCancelOrder { Order = open[1] });
                var all = rig.Orders();
                // The corrected order shows its new price and the cancelled one its old price;
                // cancelling that one again must fail.
                Assert.Equal(new[] { ("訂正済", 2200m), ("取消済", 2000m) }, all.Select(x => (x.OrderStatus, x.Price)));
                Assert.False(rig.Send(new CommandCancelOrder { Order = all[1] }).Result);
                // CorrectPrice 0 with Nariyuki turns the margin order into a market order, which
                // fills at once and leaves no open orders.
                margin.CorrectPrice = 0;
                rig.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = margin, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Nariyuki } });
                Assert.Empty(rig.Orders(false));
                Assert.Equal("約定済", rig.Orders()[0].OrderStatus);
            }
        }

        [Fact]
        public void StopOrder_WaitsForItsTrigger()
        {
            using (var rig = new MatsuiRig())
            {
                // A market buy with trigger 2600 rests as 監視済 and triggers upward (以上) from the
                // 2500 price the other tests fill at.
                rig.Open(BaibaiKbn.現物, Side.買, 100, 0, MarginKbn.なし, 2600m);
                var o = rig.Orders(false).Single();
                Assert.Equal(("監視済", OrderKind.逆指値, OrderCondition.成行, 2600m, StopTriggerDir.以上), (o.OrderStatus, o.OrderKind, o.OrderCondition, o.StopTriggerPrice, o.StopTriggerDir));
                // Raising the price to the trigger fills the order at 2600.
                rig.Site.SetPrice("7203", 2600m);
                Assert.Equal(("約定済", 2600m), rig.Orders().Select(x => (x.OrderStatus, x.ContractAvePrice)).Single());
            }
        }

        [Fact]
        public void ActualOrder_GenbikiMovesPositionToCash()
        {
            using (var rig = new MatsuiRig())
            {
                rig.Open(BaibaiKbn.信用, Side.買, 100, 0, MarginKbn.制度);
                var p = rig.Positions(new CommandMarginPortfolio()).Single();
                Assert.True(rig.Close(p, new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引 }).Result);
                Assert.Empty(rig.Positions(new CommandMarginPortfolio()));
                Assert.Equal((100, 2500m), rig.Positions(new CommandGenbutuPortfolio()).Select(x => (x.Qty, x.Price)).Single());
                // The old p no longer exists on the site, so a second 現引 for it fails.
                Assert.False(rig.Close(p, new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引 }).Result);
            }
        }

        [Fact]
        public void IpoListOrderAndCancel_HeartBeat()
        {
            using (var rig = new MatsuiRig())
            {
                var ipo = rig.Ok<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                Assert.Equal(("9999", "東証グロース", "テスト新規公開", 1000L, ""), (ipo.Code, ipo.Market, ipo.Name, ipo.MaxQty, ipo.ApplicationDetails));
                rig.Ok<CommandResultHeartBeat>(new CommandHeartBeat()); // keeps the web session of the IPO pages
                // A 150-share application is refused with the site's message, while 200 is
                // accepted.
                var bad = rig.Send(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 150, Url = ipo.ApplyLink } });
                Assert.Equal("申告株数が正しくありません。", bad.ResultException.Message);
                rig.Ok<CommandResultOpenIPOOrder>(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 200, Url = ipo.ApplyLink } });
                ipo = rig.Ok<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                // After applying, ApplicationDetails describes the 200-share market application;
                // cancelling through CancelLink clears it back to empty.
                Assert.StartsWith("成行200株 申告日", ipo.ApplicationDetails);
                rig.Ok<CommandResultCancelIPOOrder>(new CommandCancelIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Url = ipo.CancelLink } });
                Assert.Equal("", rig.Ok<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single().ApplicationDetails);
            }
        }

        [Fact]
        public void FuturesMonthsOrdersPositionsContracts()
        {
            using (var rig = new MatsuiRig())
            {
                rig.Ok<CommandResultFutureGetGengetu>(new CommandFutureGetGengetu());
                // Each futures kind lists two months, and the first mini month is used for the
                // order.
                var mini = rig.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ].Items;
                Assert.Equal(2, mini.Count);
                Assert.Equal(2, rig.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物].Items.Count);
                var c = new CommandOpenOrder { IsFuture = true };
                c.Order.ItemKind = ItemKind.Future;
                c.Order.BaibaiKbn = BaibaiKbn.先物;
                c.Order.FutureKind = FutureKind.日経平均先物ミニ;
                c.Order.GengetuCode = mini[0].Code;
                c.Order.GengetuName = mini[0].Name;
                c.Order.Side = Side.買;
                c.Order.Qty = 2;
                c.Order.OrderCondition = OrderCondition.成行;
                rig.Ok<CommandResultOpenOrder>(c);
                var o = rig.Ok<CommandResultGetFutureAllOrders>(new CommandGetFutureAllOrders()).Order.Single();
                Assert.Equal(("約定済", DispBaibaiKbn.先新買, mini[0].Name), (o.OrderStatus, o.DispBaibaiKbn, o.Code));
                var p = rig.Positions(new CommandFuturePortfolio()).Single();
                // The market buy of 2 fills at 38000.
                Assert.Equal((TategyokuKbn.先物買, 2, 38000m), (p.TategyokuKbn, p.Qty, p.Price));
                rig.Site.SetPrice(mini[0].Code, 38100m);
                Assert.True(rig.Close(p, new CommandCloseOrder()).Result);
                Assert.Empty(rig.Positions(new CommandFuturePortfolio()));
                var tc = rig.Ok<CommandResultGetFutureTodaysContracts>(new CommandGetFutureTodaysContracts()).TodaysContracts;
                // Sorted by BaibaiKbn so the comparison does not depend on the order the site
                // lists contracts in.
                Assert.Equal(new[] { (DispBaibaiKbn.先新買, 2L), (DispBaibaiKbn.先返売, 2L) }, tc.Select(x => (x.BaibaiKbn, x.Qty)).OrderBy(x => x.Item1));
                // Worked: the 2-lot long moves from 38000 to 38100, and the asserted 10,020,000
                // means that 100-point move adds 20,000 to cash, 100 per point per lot.
                Assert.Equal(10020000m, rig.Site.Cash);
            }
        }
    }
}
