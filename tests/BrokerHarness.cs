using System;
using System.Collections.Concurrent;
using System.Linq;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>One broker in a baseBrokerManager against its in-process site stand-in; each command waits for its result.</summary>
    abstract class BrokerHarness<TSite> : IDisposable where TSite : IDisposable, new()
    {
        public readonly TSite Site = new TSite();
        public readonly baseBrokerManager Manager = new baseBrokerManager();
        readonly BlockingCollection<CommandResult> results = new BlockingCollection<CommandResult>();
        readonly BrokerTypeArgument type;

        protected BrokerHarness(BrokerTypeArgument type) { this.type = type; }

        protected void Run(Func<Broker.AccountSetting> account)
        {
            Manager.AddBroker(type, account);
            Manager.CommandResultDg += (t, c, r) => results.Add(r);
            Manager.Run();
        }

        public Broker Broker { get { return Manager.GetBrokerWorker(type).GetBroker(); } }

        public T Send<T>(Command c) where T : CommandResult
        {
            Manager.AddCommand(type, c, false);
            Assert.True(results.TryTake(out var r, 20000), "no result for " + c.GetType().Name);
            return (T)r;
        }

        public void Ok(Command c)
        {
            var r = Send<CommandResult>(c);
            Assert.True(r.Result, r.ResultException?.ToString());
        }

        public Broker.OrderCollection Orders(bool all = true)
        {
            if (all) return Send<CommandResultGetAllOrders>(new CommandGetAllOrders()).Order;
            return Send<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order;
        }

        public Broker.OrderCollection FutureOrders(bool all = true)
        {
            if (all) return Send<CommandResultGetFutureAllOrders>(new CommandGetFutureAllOrders()).Order;
            return Send<CommandResultGetFutureEnableOrders>(new CommandGetFutureEnableOrders()).Order;
        }

        public Broker.PositionCollection Positions(bool margin)
        {
            if (margin) return Send<CommandResultMarginPortfolio>(new CommandMarginPortfolio()).Portfolio;
            return Send<CommandResultGenbutuPortfolio>(new CommandGenbutuPortfolio()).Portfolio;
        }

        public CommandResult Open(BaibaiKbn kbn, Side side, int qty, decimal price, MarginKbn margin = MarginKbn.なし, string code = "7203")
        {
            var c = new CommandOpenOrder();
            c.Order = new CommandOpenOrder.InputOrder { Broker = type, ItemKind = ItemKind.Stock, Code = code, Qty = qty, Price = price, Market = Market.東証,
                BaibaiKbn = kbn, Side = side, MarginKbn = margin, AzukariKbn = AzukariKbn.特定, OrderKind = OrderKind.通常, OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値 };
            return Send<CommandResult>(c);
        }

        public CommandResult OpenFuture(string gengetuCode, Side side, int qty, decimal price)
        {
            var c = new CommandOpenOrder();
            c.Order = new CommandOpenOrder.InputOrder { Broker = type, ItemKind = ItemKind.Future, FutureKind = FutureKind.日経平均先物ミニ, GengetuCode = gengetuCode, Qty = qty, Price = price,
                BaibaiKbn = BaibaiKbn.先物, Side = side, OrderKind = OrderKind.通常, OrderCondition = price == 0 ? OrderCondition.FAK成行 : OrderCondition.指値 };
            return Send<CommandResult>(c);
        }

        /// <summary>A close order for the whole position, its lots picked as the portfolio panel does.</summary>
        public static Broker.Position ForClose(Broker.Position p, decimal price)
        {
            p.InputOrders.Add(new Broker.Position.InputOrder { Market = Market.東証, Qty = p.Qty, Price = price, AzukariKbn = p.AzukariKbn, HaveOpenInterestFlg = true,
                OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値,
                OpenInterests = p.Details.Select(d => new Broker.Position.InputOrder.OpenInterest { Market = d.Market, Price = d.Price, Qty = d.Qty, TradeDate = d.TradeDay, OrderQty = d.Qty }).ToList() });
            return p;
        }

        public void Dispose()
        {
            Manager.Stop();
            Site.Dispose();
        }
    }
}
