/*
 * Checks, without the main window, how SortItemSetting splits a portfolio between the main
 * portfolio and a sub-portfolio, and how a SavedOrder's time trigger fires. Each sort test gets
 * its own settings file through Sorter and adds sort items under a fresh sub-portfolio Guid. It
 * then reads Sort's result by index: entry 0 holds what stays in the main portfolio and entry 1
 * what moved. The timer test waits on a ManualResetEventSlim that the order's callback sets.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Weldaro.ClientDefinitions.SortItem;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.Broker;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    // The rules the main window's panels rest on, run without the window
    public class PanelRulesTests
    {
        /// <summary>
        /// Points the instance that GetInstance returns at a new file under the temp folder, named
        /// by a fresh Guid, before Load runs. Each test therefore starts from a file that no other
        /// test has written.
        /// </summary>
        static SortItemSetting Sorter()
        {
            var s = SortItemSetting.GetInstance();
            s.SettingFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
            s.Load();
            return s;
        }

        /// <summary>
        /// Every position built here has the same broker type, stock kind, 現物 and 特定 and no
        /// details; only the code and quantity vary.
        /// </summary>
        static Position Genbutu(string code, int qty) =>
            new Position { BrokerType = BrokerTypeArgument.SBI, ItemKind = ItemKind.Stock, Code = code, BaibaiKbn = BaibaiKbn.現物, AzukariKbn = AzukariKbn.特定, Qty = qty };

        [Fact]
        public void SortMovesMatchingPositionsToTheSubPortfolioUpToTheLimit()
        {
            var s = Sorter();
            var sub = Guid.NewGuid();
            // Two items match Genbutu's broker, kind, 現物 and 特定, each for 100, so the positions
            // with these codes match in full.
            foreach (var code in new[] { "7203", "6758" })
                s.Add(sub, new SortItem { Broker = BrokerTypeArgument.SBI, ItemKind = ItemKind.Stock, Code = code, TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.現物, AzukariKbn = AzukariKbn.特定, Qty = 100 });
            var pf = new PositionCollection(BrokerTypeArgument.SBI, PositionCollection.PositionTypeArg.現物) { Genbutu("7203", 100), Genbutu("9984", 100), Genbutu("6758", 100) };

            // With a third argument of 0, both matching positions move and 9984, which has no
            // item, stays; each list keeps the portfolio's order.
            var all = s.Sort(sub, pf, 0);
            Assert.Equal(new[] { "9984" }, all[0].Select(p => p.Code));
            Assert.Equal(new[] { "7203", "6758" }, all[1].Select(p => p.Code));

            // the licence's SortItemMax 1: the second matching item stays in the main portfolio
            var limited = s.Sort(sub, pf, 1);
            Assert.Equal(new[] { "9984", "6758" }, limited[0].Select(p => p.Code));
            Assert.Equal(new[] { "7203" }, limited[1].Select(p => p.Code));

            // an unknown sub-portfolio leaves the portfolio whole
            Assert.Same(pf, s.Sort(Guid.NewGuid(), pf, 0)[0]);
        }

        [Fact]
        public void SortSplitsAMarginPositionByQuantityInPriorityOrder()
        {
            var s = Sorter();
            var sub = Guid.NewGuid();
            // One 信用/制度/買 item for 150 of 7203 with Priority 単価損順, set against a position of 300
            // held in three details of 100 each.
            s.Add(sub, new SortItem { Broker = BrokerTypeArgument.SBI, ItemKind = ItemKind.Stock, Code = "7203", TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.信用, MarginDetail = MarginDetail.制度, Side = Side.買, Priority = Priority.単価損順, Qty = 150 });
            var pos = new Position { BrokerType = BrokerTypeArgument.SBI, ItemKind = ItemKind.Stock, Code = "7203", BaibaiKbn = BaibaiKbn.信用, MarginKbn = MarginKbn.制度, Side = Side.買, Qty = 300 };
            pos.Details.Add(new Position.Detail { Price = 2000, Qty = 100, TradeDay = new DateTime(2026, 12, 1) });
            pos.Details.Add(new Position.Detail { Price = 2500, Qty = 100, TradeDay = new DateTime(2026, 12, 2) });
            pos.Details.Add(new Position.Detail { Price = 2200, Qty = 100, TradeDay = new DateTime(2026, 12, 3) });

            // 単価損順 takes the details highest price first: 2500 gives all its 100, then 2200 gives
            // the remaining 50 of the 150. The moved position holds 2500x100 and 2200x50, and the
            // main one keeps 2200x50 and 2000x100, so the split detail appears in both.
            var r = s.Sort(sub, new PositionCollection(BrokerTypeArgument.SBI, PositionCollection.PositionTypeArg.信用) { pos }, 0);

            var main = Assert.Single(r[0]);
            var moved = Assert.Single(r[1]);
            Assert.Equal(150, moved.Qty);
            Assert.Equal(new[] { 2500m, 2200m }, moved.Details.Select(d => d.Price));
            Assert.Equal(new[] { 100, 50 }, moved.Details.Select(d => d.Qty));
            Assert.Equal(150, main.Qty);
            Assert.Equal(new[] { 2200m, 2000m }, main.Details.Select(d => d.Price));
            Assert.Equal(new[] { 50, 100 }, main.Details.Select(d => d.Qty));

            // a sell position of the same code is another item
            pos.Side = Side.売;
            Assert.Empty(s.Sort(sub, new PositionCollection(BrokerTypeArgument.SBI, PositionCollection.PositionTypeArg.信用) { pos }, 0)[1]);
        }

        [Fact]
        public void TimeSpecifiedOrderFiresAtItsTimeAndAPastTimeMovesToTomorrow()
        {
            var fired = new ManualResetEventSlim();
            // Half a second ahead: the callback has not run when SetTimer returns, and the wait
            // allows up to five seconds for it.
            var soon = new SavedOrder { SpecificTime = DateTime.Now.AddMilliseconds(500) };
            soon.SetTimer(so => fired.Set());
            Assert.False(fired.IsSet);
            Assert.True(fired.Wait(5000));

            // A minute in the past: SetTimer is expected to move SpecificTime to tomorrow's date
            // instead of firing. The Reset callback therefore does not run, and fired, still set
            // from the first part, stays set.
            var past = new SavedOrder { SpecificTime = DateTime.Now.AddMinutes(-1) };
            past.SetTimer(so => fired.Reset());
            Assert.Equal(DateTime.Today.AddDays(1), past.SpecificTime.Date);
            Assert.True(fired.IsSet);
        }
    }
}
