/*
 * Checks the order list panel against a logged-in Rakuten session: both the masks UpdateData
 * returns to say which panels must reload, and the cancel and correct paths that send commands
 * through a panel's manager. The first test places two working buys, cancels one through
 * CancelMain and corrects the other through the correction form's private click handler, then
 * compares the next working and full lists. The second test feeds hand-built collections to a
 * single panel to show that each broker and item kind is replaced on its own.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using tppcli;
using tppcli.Properties;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>The order panels' cancel and correct, sent by OrderControl and the correct-order form, against the Rakuten stand-in.</summary>
    public class OrderControlTests
    {
        [Fact]
        public void CancelAndCorrectFromTheListChangeTheNextList()
        {
            // CancelMain sends through the first panel's manager: panels of other tests' main windows are set aside meanwhile
            var others = OrderControl.GetInstance().ToList();
            // Cleared so CancelMain finds only the panels created here; the finally block puts the
            // saved panels back at the front.
            OrderControl.GetInstance().Clear();
            using (var site = new RakutenSite.RakutenSite())
            using (var enable = new OrderControl { DispMode = OrderControl.DispModeArg.Enable })
            using (var all = new OrderControl())
            {
                var manager = new baseBrokerManager();
                // Results arrive through the manager's callback, and this queue lets the test wait
                // for them in order.
                var results = new BlockingCollection<CommandResult>();
                site.Start();
                manager.AddBroker(BrokerTypeArgument.楽天, () => new Broker.AccountSetting(() => site.LoginId, () => site.LoginPassword, () => site.TradePassword, null, null, null));
                manager.CommandResultDg += (t, c, r) => results.Add(r);
                manager.Run();
                // send posts a command and waits up to 20 seconds for a result, while next only
                // waits, for results of commands that a panel or the form sent.
                Func<Command, CommandResult> send = c => { manager.AddCommand(BrokerTypeArgument.楽天, c, false); Assert.True(results.TryTake(out var r, 20000)); return r; };
                Func<CommandResult> next = () => { Assert.True(results.TryTake(out var r, 20000)); return r; };
                try
                {
                    Assert.True(send(new CommandLogin()).Result);
                    foreach (var price in new[] { 2400m, 2300m })
                        Assert.True(send(new CommandOpenOrder { Order = new CommandOpenOrder.InputOrder { Broker = BrokerTypeArgument.楽天, ItemKind = ItemKind.Stock, Code = "7203", Qty = 100, Price = price,
                            Market = Market.東証, BaibaiKbn = BaibaiKbn.現物, Side = Side.買, AzukariKbn = AzukariKbn.特定, OrderKind = OrderKind.通常, OrderCondition = OrderCondition.指値 } }).Result);
                    // Both panels get the logged-in manager so that commands sent through them
                    // reach this broker.
                    enable.brokerManager = all.brokerManager = manager;
                    var first = enable.UpdateData(((CommandResultGetEnableOrders)send(new CommandGetEnableOrders())).Order);
                    // The first load of two working cash orders reloads only the summary and order
                    // panels.
                    Assert.Equal((OrderControl.TargetMask.Summary | OrderControl.TargetMask.Order, OrderControl.ItemKindMask.Equity), (first.Panels, first.Kinds));
                    var listed = enable.GetOrderCollection();

                    // the board's double click: its own confirm setting is read, the list's is not
                    Settings.Default.ConfirmCancelOrder = true;
                    Settings.Default.BoardConfirmCancelOrder = false;
                    var cancelled = listed.Single(o => o.Price == 2300m);
                    // True marks the board's call, so only BoardConfirmCancelOrder (false) is read
                    // and no dialog opens, even though ConfirmCancelOrder is true.
                    Assert.True(OrderControl.CancelMain(enable, new List<Broker.Order> { cancelled }, true));
                    Assert.True(Assert.IsType<CommandResultCancelOrder>(next()).Result);

                    // Turned off so the correct button sends without a dialog.
                    Settings.Default.ConfirmCorrectOrder = false;
                    using (var form = new InputCorrectOrder(listed.Single(o => o.Price == 2400m)) { brokerManager = manager })
                    {
                        ((System.Windows.Forms.Control)typeof(InputCorrectOrder).GetField("textEditPrice", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "2500";
                        // Reflection is used because both the price box and the click handler are
                        // private.
                        typeof(InputCorrectOrder).GetMethod("simpleButtonCorrect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    }
                    var corrected = Assert.IsType<CommandResultCorrectOrder>(next());
                    Assert.True(corrected.Result);
                    // The sent argument comes back on the result with 2,500 as its corrected
                    // price.
                    Assert.Equal(2500m, corrected.Arg.Order.CorrectPrice);

                    // both left the working list: every panel of the cash account is to be reloaded
                    var second = enable.UpdateData(((CommandResultGetEnableOrders)send(new CommandGetEnableOrders())).Order);
                    // One order was cancelled and the other filled after its correction, so the
                    // fill adds the portfolio and today's contract panels.
                    Assert.Equal((OrderControl.TargetMask.Summary | OrderControl.TargetMask.Portfolio | OrderControl.TargetMask.Order | OrderControl.TargetMask.TodaysContract, OrderControl.ItemKindMask.Equity), (second.Panels, second.Kinds));
                    Assert.Empty(enable.GetOrderCollection());
                    all.UpdateData(((CommandResultGetAllOrders)send(new CommandGetAllOrders())).Order);
                    Assert.Equal(new[] { "約定", "取消済" }, all.GetOrderCollection().OrderBy(o => o.OrderNumber).Select(o => o.OrderStatus));

                    // cancelling it again gives the broker's own error
                    Settings.Default.ConfirmCancelOrder = false;
                    // With confirm off and list mode on, the cancel is sent at once, and the
                    // broker refuses an order that is already cancelled.
                    Assert.True(OrderControl.CancelMain(all, new List<Broker.Order> { cancelled }, false));
                    Assert.IsType<CancelOrderException>(Assert.IsType<CommandResultCancelOrder>(next()).ResultException);
                }
                finally
                {
                    manager.Stop();
                    OrderControl.GetInstance().InsertRange(0, others);
                }
            }
        }

        [Fact]
        public void EachBrokerAndKindIsReplacedOnItsOwnAndAPartFillReloadsEveryPanel()
        {
            using (var control = new OrderControl())
            {
                var future = new Broker.Order { BrokerType = BrokerTypeArgument.楽天, ItemKind = ItemKind.Future, BaibaiKbn = BaibaiKbn.先物, OrderNumber = "F1", Qty = 2 };
                var margin = new Broker.Order { BrokerType = BrokerTypeArgument.楽天, ItemKind = ItemKind.Stock, BaibaiKbn = BaibaiKbn.信用, OrderNumber = "S1", Qty = 100, Price = 2400m };
                control.UpdateData(new Broker.OrderCollection(BrokerTypeArgument.楽天, ItemKind.Future) { future });
                // The future and the margin order come in separate collections, and the stock
                // update must not drop the future order.
                control.UpdateData(new Broker.OrderCollection(BrokerTypeArgument.楽天, ItemKind.Stock) { margin });

                var corrected = margin.Clone();
                corrected.Price = 2500m;
                var ret = control.UpdateData(new Broker.OrderCollection(BrokerTypeArgument.楽天, ItemKind.Stock) { corrected });
                // A price change alone reloads the summary and orders, under the Margin kind
                // because the order is 信用.
                Assert.Equal((OrderControl.TargetMask.Summary | OrderControl.TargetMask.Order, OrderControl.ItemKindMask.Margin), (ret.Panels, ret.Kinds));

                var partFilled = future.Clone();
                // One of two contracts filled: even a partial fill reloads every panel, here for
                // futures only.
                partFilled.TotalContractQty = 1;
                ret = control.UpdateData(new Broker.OrderCollection(BrokerTypeArgument.楽天, ItemKind.Future) { partFilled });
                Assert.Equal((OrderControl.TargetMask.Summary | OrderControl.TargetMask.Portfolio | OrderControl.TargetMask.Order | OrderControl.TargetMask.TodaysContract, OrderControl.ItemKindMask.Future), (ret.Panels, ret.Kinds));
                // The two new copies have replaced the old ones, and the future order comes first.
                Assert.Equal(new[] { partFilled, corrected }, control.GetOrderCollection());
            }
        }
    }
}
