// Quanolor (003_tppcli/src/Weldaro/Quanolor) against its stand-in stubs/QuanolorSite (OAuth, REST, gRPC push), through
// baseBrokerManager's commands as the UI queues them. The browser step of the login goes through WindowsBrokerManager's
// listener: the broker's engine is swapped for one whose OpenBrowser follows the authorize redirect itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Weldaro;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    // The "browser": GETs the authorize page and follows its redirect to the program's listener
    class QuanolorBrowserEngine : Engine
    {
        /// <summary>
        /// Counts OpenBrowser calls, so a test can tell whether a login went through the browser or
        /// used the stored refresh token.
        /// </summary>
        public int Opened;
        public QuanolorBrowserEngine() : base("utf-8", 15) { }
        public override void OpenBrowser(string url)
        {
            Opened++;
            // The GET runs on the thread pool, so OpenBrowser returns at once and the caller is
            // not held up. The URL goes through HostMap.Map first.
            Task.Run(() => new HttpClient().GetAsync(HostMap.Map(url)).Wait());
        }
    }

    /// <summary>
    /// Sets up one broker on a WindowsBrokerManager against a local QuanolorSite and starts the
    /// manager's HTTP listener. By default it logs in through the browser path; Dispose takes all
    /// of it down.
    /// </summary>
    class QuanolorRig : IDisposable
    {
        public readonly QuanolorSite.QuanolorSite Site = new QuanolorSite.QuanolorSite();
        public readonly WindowsBrokerManager Manager = new WindowsBrokerManager();
        public readonly QuanolorBrowserEngine Browser = new QuanolorBrowserEngine();
        public string StoredToken = "";   // the refresh token the UI keeps as the login password
        /// <summary>
        /// Maps each command sent through Send to the source its result completes. Send and the
        /// result handler both lock it, because results arrive from the manager while the test
        /// thread is adding entries.
        /// </summary>
        readonly Dictionary<Command, TaskCompletionSource<CommandResult>> waits = new Dictionary<Command, TaskCompletionSource<CommandResult>>();
        /// <summary>
        /// Set only by BrowserLogin; it completes with an OAuth login result that nothing in waits
        /// is expecting.
        /// </summary>
        TaskCompletionSource<CommandResult> redirected;

        public QuanolorRig(bool login = true)
        {
            LoadHolidays();
            Site.Start();
            // The password function reads StoredToken on each call, so a test changes the token
            // just by assigning the field.
            Manager.AddBroker(BrokerTypeArgument.三菱UFJeスマート, () => new Broker.AccountSetting(null, () => StoredToken, null, null, null, null));
            // Swaps in the counting engine as the one whose OpenBrowser the login calls.
            Broker.engine = Browser;
            Manager.CommandResultDg += (b, c, r) =>
            {
                // A result awaited by Send completes its own source. Any other login carrying
                // OauthLoginArguments, such as the one the listener starts after the redirect,
                // completes redirected instead.
                lock (waits)
                    if (waits.TryGetValue(c, out var t)) t.TrySetResult(r);
                    else if (c is CommandLogin l && l.args is Broker.OauthLoginArguments) redirected?.TrySetResult(r);
            };
            Manager.Run();
            // StartHttpServer runs on a background thread. The loop below waits until httpListener
            // exists and is listening, so the redirect has somewhere to land before any login
            // starts.
            new Thread(() => Manager.StartHttpServer("http://127.0.0.1:12321/")) { IsBackground = true }.Start();
            while (Manager.httpListener == null || !Manager.httpListener.IsListening) Thread.Sleep(10);
            // A default rig leaves the constructor logged in; QuanolorRig(false) leaves the login
            // to the test.
            if (login) Assert.True(BrowserLogin().Result);
        }

        /// <summary>
        /// Looked up on each read, so it gives whatever broker the worker holds at that moment.
        /// </summary>
        public Broker Broker { get { return Manager.GetBrokerWorker(BrokerTypeArgument.三菱UFJeスマート).GetBroker(); } }

        public Weldaro.Quanolor.Quanolor Q { get { return (Weldaro.Quanolor.Quanolor)Broker; } }

        // The login button without a stored token: PreLogin opens the browser and quits; the listener's login carries on
        public CommandResult BrowserLogin()
        {
            // Created before the login is queued, so a redirect result that arrives early still
            // has a source to complete.
            redirected = new TaskCompletionSource<CommandResult>();
            // Sent with isReady false because no session exists yet. Without a usable stored
            // token, the login is expected to stop at PreLoginQuit after opening the browser.
            Assert.Equal(CommandResultLogin.CommandResultDetailsLogin.PreLoginQuit, ((CommandResultLogin)Send(new CommandLogin(), false)).Details);
            // The real outcome is the login the listener runs, which may succeed or fail; the
            // caller gets that result, not the PreLoginQuit one.
            Assert.True(redirected.Task.Wait(20000), "no redirect reached the listener");
            return redirected.Task.Result;
        }

        /// <summary>
        /// The wait is registered before AddCommand, so even an immediate result finds its source;
        /// isReady is passed to AddCommand unchanged.
        /// </summary>
        public CommandResult Send(Command c, bool isReady = true)
        {
            var t = new TaskCompletionSource<CommandResult>();
            lock (waits) waits[c] = t;
            Manager.AddCommand(BrokerTypeArgument.三菱UFJeスマート, c, isReady);
            // Allows 20 seconds per command; the failure message names the command type that got
            // no reply.
            Assert.True(t.Task.Wait(20000), "no result: " + c.GetType().Name);
            return t.Task.Result;
        }

        /// <summary>
        /// Fails the test with the exception text when Result is false. The cast throws if the
        /// result is of another type.
        /// </summary>
        public T Ok<T>(Command c, bool isReady = true) where T : CommandResult
        {
            var r = Send(c, isReady);
            Assert.True(r.Result, r.ResultException?.ToString());
            return (T)r;
        }

        /// <summary>
        /// Always a 東証/特定 order for 7203: a price of 0 makes it 成行, and any other price makes it
        /// 指値.
        /// </summary>
        public CommandResult Open(BaibaiKbn kbn, Side side, int qty, decimal price = 0, MarginKbn margin = MarginKbn.なし)
        {
            var c = new CommandOpenOrder();
            c.Order.Broker = BrokerTypeArgument.三菱UFJeスマート;
            c.Order.ItemKind = ItemKind.Stock;
            c.Order.Code = "7203";
            c.Order.Market = Market.東証;
            c.Order.AzukariKbn = AzukariKbn.特定;
            c.Order.BaibaiKbn = kbn;
            c.Order.Side = side;
            c.Order.MarginKbn = margin;
            c.Order.Qty = qty;
            c.Order.Price = price;
            c.Order.OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値;
            return Send(c);
        }

        // 返済・現引・現渡 as the close-order form builds them: every open interest of the position at market
        public CommandResult Close(Broker.Position p, CommandCloseOrder co)
        {
            // Works on a clone, so the caller's position keeps its own InputOrders. Futures get
            // FAK成行 with Market.None; everything else gets 成行 on 東証.
            co.IsFuture = p.ItemKind == ItemKind.Future;
            co.Position = p.Clone();
            co.Position.InputOrders.Clear();
            co.Position.InputOrders.Add(new Broker.Position.InputOrder
            {
                OrderCondition = co.IsFuture ? OrderCondition.FAK成行 : OrderCondition.成行, Market = co.IsFuture ? Market.None : Market.東証, Qty = p.Qty,
                AzukariKbn = p.AzukariKbn, HaveOpenInterestFlg = true,
                OpenInterests = p.Details.Select(d => new Broker.Position.InputOrder.OpenInterest { Market = d.Market, Price = d.Price, Qty = d.Qty, OrderQty = d.Qty, PositionId = d.PositionId }).ToList(),
            });
            return Send(co);
        }

        public List<Broker.Order> Orders(bool all = true)
        {
            // true sends CommandGetAllOrders; false sends CommandGetEnableOrders. Either way a
            // failed result fails the test through Ok.
            return all ? Ok<CommandResultGetAllOrders>(new CommandGetAllOrders()).Order.ToList() : Ok<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order.ToList();
        }

        public List<Broker.Position> Positions(Command c)
        {
            var r = Send(c);
            Assert.True(r.Result, r.ResultException?.ToString());
            // Portfolio is read through dynamic because each portfolio command returns its own
            // result type.
            return ((dynamic)r).Portfolio;
        }

        // Orders ask Holiday, which reads the holiday list (www8.cao.go.jp, mapped to 18001) once per process: serve it empty then
        static void LoadHolidays()
        {
            var l = new HttpListener();
            l.Prefixes.Add("http://127.0.0.1:18001/");
            l.Start();
            // Answers exactly one request, with a single Shift_JIS CSV header line and no data
            // rows, so the list Holiday reads is empty.
            l.BeginGetContext(ar =>
            {
                try
                {
                    var c = l.EndGetContext(ar);
                    byte[] b = Encoding.GetEncoding("Shift_JIS").GetBytes("国民の祝日・休日月日,国民の祝日・休日名称\r\n");
                    c.Response.OutputStream.Write(b, 0, b.Length);
                    c.Response.Close();
                }
                catch (Exception) { }
            }, null);
            // This call makes Holiday load its list while the listener is up; the listener is
            // closed right after.
            Holiday.IsTodayHoliday(DateTime.Today);
            l.Close();
        }

        public static void Until(Func<bool> f)
        {
            // Polls every 20 ms up to 500 times, about ten seconds in all, then asserts once more
            // so a success that comes late still passes.
            for (int i = 0; i < 500 && !f(); i++) Thread.Sleep(20);
            Assert.True(f());
        }

        public void Dispose()
        {
            // Logs out only if the broker is ready, and stops the manager before the site goes
            // away.
            if (Broker.IsReady) Broker.Logout();
            Manager.Stop();
            Site.Dispose();
            Grpc.Core.GrpcEnvironment.ShutdownChannelsAsync().Wait();   // no gRPC thread may outlive the test domain
            typeof(Holiday).GetField("holidays", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);   // the next reader loads its own list
        }
    }

    public class QuanolorTests
    {
        [Fact]
        public void BrowserLogin_HeartBeat_Logout_StoredTokenLogin()
        {
            using (var rig = new QuanolorRig())
            {
                // The constructor's browser login is expected to make both the stock and future
                // sides ready with a single browser open.
                Assert.True(rig.Broker.IsReady && rig.Broker.FutureIsReady);
                Assert.Equal(1, rig.Browser.Opened);
                string first = rig.Q.oauth_refresh_token;
                rig.Ok<CommandResultHeartBeat>(new CommandHeartBeat());
                // A heartbeat is expected to renew the refresh token, so the token differs
                // afterwards.
                Assert.NotEqual(first, rig.Q.oauth_refresh_token);
                rig.Ok<CommandResultLogout>(new CommandLogout());
                Assert.False(rig.Broker.IsReady);
                // Putting the latest refresh token where the account setting reads its password
                // lets the next login skip the browser. Opened stays 1, and the result is OK
                // rather than PreLoginQuit.
                rig.StoredToken = rig.Q.oauth_refresh_token;
                Assert.Equal(CommandResultLogin.CommandResultDetailsLogin.OK, rig.Ok<CommandResultLogin>(new CommandLogin(), false).Details);
                Assert.True(rig.Broker.IsReady);
                Assert.Equal(1, rig.Browser.Opened);
                rig.Ok<CommandResultSummary>(new CommandSummary());
            }
        }

        [Fact]
        public void OAuthErrorReply_GivesLoginError_AndUnknownStoredTokenFallsBackToBrowser()
        {
            using (var rig = new QuanolorRig(false))
            {
                // The site's client scopes are narrowed to account, and the stored token is one
                // the site does not know. The login falls back to the browser, and the OAuth error
                // reply comes back as a LoginException naming invalid_scope.
                rig.Site.ClientScopes = "account";
                rig.StoredToken = "no-such-token";
                var r = rig.BrowserLogin();
                Assert.IsType<LoginException>(r.ResultException);
                Assert.StartsWith("OAuth認証エラーが発生しました。エラー [invalid_scope]", r.ResultException.Message);
                Assert.False(rig.Broker.IsReady);
            }
        }

        [Fact]
        public void SummaryStockInfoAndQuotes()
        {
            using (var rig = new QuanolorRig())
            {
                var s = rig.Ok<CommandResultSummary>(new CommandSummary()).Summary;
                Assert.Equal(("10,000,000", "33,333,333", "0", "10,000,000"), (s["現物買付可能額"], s["信用新規可能額"], s["保証金維持率"], s["先物新規建玉可能額"]));
                var si = rig.Ok<CommandResultStockInfo>(new CommandStockInfo("7203")).stockInfo;
                Assert.Equal(("トヨタ自動車", 100, Market.MS東証), (si.Name, si.unit, si.PriorityMarket));
                Assert.Equal(new[] { Market.MS東証, Market.東証 }, si.Markets.ToArray());
                Assert.True(si.SeidoSinyoBuyFlg && si.IppanSinyoSellFlg);
                // An unknown code gives a successful result with a null stockInfo, not a failure.
                Assert.Null(rig.Ok<CommandResultStockInfo>(new CommandStockInfo("1111")).stockInfo);
                var item = new RealTimeItem("7203");
                // Quote values are read straight from the gRPC engine with GetDataOne, with no
                // subscription added first.
                Assert.Equal("2500", rig.Q.quanolorGrpcEngine.GetDataOne(item, Element.現在値));
                Assert.Equal("2501", rig.Q.quanolorGrpcEngine.GetDataOne(item, Element.売気配値段1));
            }
        }

        [Fact]
        public void CashBuyAndSell()
        {
            using (var rig = new QuanolorRig())
            {
                // A market buy of 200 fills at the site's price of 2500, so the single order shows
                // 200 filled at an average of 2500.
                Assert.True(rig.Open(BaibaiKbn.現物, Side.買, 200).Result);
                var o = rig.Orders().Single();
                Assert.Equal(("終了", DispBaibaiKbn.現物買, 200u, 2500m), (o.OrderStatus, o.DispBaibaiKbn, o.TotalContractQty, o.ContractAvePrice));
                var p = rig.Positions(new CommandGenbutuPortfolio()).Single();
                Assert.Equal(("7203", 200, 2500m, AzukariKbn.特定), (p.Code, p.Qty, p.Price, p.AzukariKbn));
                // Raises the price before selling: 200 × (2600 − 2500) = 20,000, added to the
                // starting cash of 10,000,000.
                rig.Site.SetPrice("7203", 2600m);
                Assert.True(rig.Close(p, new CommandCloseOrder()).Result);
                Assert.Empty(rig.Positions(new CommandGenbutuPortfolio()));
                Assert.Equal(10000000m + 20000m, rig.Site.Cash);
                // 150 is rejected with the unit error; the stock-info test expects a unit of 100
                // for 7203.
                var r = rig.Open(BaibaiKbn.現物, Side.買, 150);
                Assert.Equal("取引数量単位エラー", r.ResultException.Message);
            }
        }

        [Fact]
        public void MarginOpenClose_AndActualOrder()
        {
            using (var rig = new QuanolorRig())
            {
                // A 制度 short of 300 and a 一般 long of 100, both at market and so both at 2500.
                Assert.True(rig.Open(BaibaiKbn.信用, Side.売, 300, 0, MarginKbn.制度).Result);
                Assert.True(rig.Open(BaibaiKbn.信用, Side.買, 100, 0, MarginKbn.一般).Result);
                var ps = rig.Positions(new CommandMarginPortfolio());
                Assert.Equal(new[] { (TategyokuKbn.信用売, MarginKbn.制度, 300), (TategyokuKbn.信用買, MarginKbn.一般, 100) }, ps.Select(x => (x.TategyokuKbn, x.MarginKbn, x.Qty)));
                rig.Site.SetPrice("7203", 2400m);
                // Closing the short at 2400 gains 300 × 100 = 30,000, giving cash of 10,030,000,
                // and the closing order shows as 信返買.
                Assert.True(rig.Close(ps[0], new CommandCloseOrder()).Result);
                Assert.Equal(10030000m, rig.Site.Cash);
                Assert.Equal(DispBaibaiKbn.信返買, rig.Orders().Last().DispBaibaiKbn);
                // 現引 of the 100-share long takes 100 × 2500 = 250,000 from cash and leaves a cash
                // position of 100 at 2500. The same close sent again is rejected because nothing
                // is left to close.
                Assert.True(rig.Close(ps[1], new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引 }).Result);
                Assert.Empty(rig.Positions(new CommandMarginPortfolio()));
                Assert.Equal((100, 2500m), rig.Positions(new CommandGenbutuPortfolio()).Select(x => (x.Qty, x.Price)).Single());
                Assert.Equal(10030000m - 250000m, rig.Site.Cash);
                Assert.Equal((BaibaiKbn.現引, "全約定"), (rig.Orders().Last().BaibaiKbn, rig.Orders().Last().OrderStatus));
                Assert.Equal("信用建玉返済可能数量チェックエラー", rig.Close(ps[1], new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引 }).ResultException.Message);
            }
        }

        [Fact]
        public void CorrectAndCancel()
        {
            using (var rig = new QuanolorRig())
            {
                // Buy limits at 2000 and 2100 sit below the 2500 price and stay open as 処理済.
                Assert.True(rig.Open(BaibaiKbn.現物, Side.買, 100, 2000m).Result);
                Assert.True(rig.Open(BaibaiKbn.信用, Side.買, 100, 2100m, MarginKbn.制度).Result);
                var open = rig.Orders(false);
                Assert.Equal(new[] { ("処理済", 2000m), ("処理済", 2100m) }, open.Select(x => (x.OrderStatus, x.Price)));
                var margin = open[1];
                // CorrectQty keeps the order's quantity, while the price moves to 2200.
                margin.CorrectPrice = 2200m;
                margin.CorrectQty = margin.Qty;
                rig.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = margin, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });
                Assert.Equal(2200m, rig.Orders()[1].Price);
                // Correcting to Nariyuki fills the whole 100 at once and ends the order.
                rig.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = margin, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Nariyuki } });
                Assert.Equal(("終了", 100u), (rig.Orders()[1].OrderStatus, rig.Orders()[1].TotalContractQty));
                // After the cash order is cancelled, Orders(false) lists only the filled margin
                // order, the cancelled order shows 削除済, and a second cancel of it fails.
                rig.Ok<CommandResultCancelOrder>(new CommandCancelOrder { Order = open[0] });
                Assert.Equal(new[] { "終了" }, rig.Orders(false).Select(x => x.OrderStatus));
                Assert.Equal("削除済", rig.Orders()[0].OrderStatus);
                Assert.Equal("取消依頼済エラー", rig.Send(new CommandCancelOrder { Order = open[0] }).ResultException.Message);
            }
        }

        [Fact]
        public void FutureMonthsOrdersAndPositions()
        {
            using (var rig = new QuanolorRig())
            {
                // Loads the contract months into BrokerGengetuManager, where the site offers two
                // months for 日経平均先物ミニ.
                rig.Ok<CommandResultFutureGetGengetu>(new CommandFutureGetGengetu());
                var mini = rig.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ].Items;
                Assert.Equal(2, mini.Count);
                // A futures order sets IsFuture and gives a FutureKind and GengetuCode in place of
                // a stock code and market.
                var c = new CommandOpenOrder { IsFuture = true };
                c.Order.ItemKind = ItemKind.Future;
                c.Order.BaibaiKbn = BaibaiKbn.先物;
                c.Order.FutureKind = FutureKind.日経平均先物ミニ;
                c.Order.GengetuCode = mini[0].Code;
                c.Order.Side = Side.買;
                c.Order.Qty = 2;
                c.Order.OrderCondition = OrderCondition.FAK成行;
                rig.Ok<CommandResultOpenOrder>(c);
                var o = rig.Ok<CommandResultGetFutureAllOrders>(new CommandGetFutureAllOrders()).Order.Single();
                Assert.Equal(("終了", DispBaibaiKbn.先新買, mini[0].Name), (o.OrderStatus, o.DispBaibaiKbn, o.Code));
                var p = rig.Positions(new CommandFuturePortfolio()).Single();
                // The position carries the month's Name as its code, not the GengetuCode used to
                // order it, and was opened at 38000.
                Assert.Equal((TategyokuKbn.先物買, 2, 38000m, mini[0].Name), (p.TategyokuKbn, p.Qty, p.Price, p.Code));
                // Closing 2 at 38100 after opening at 38000 adds 20,000 to cash, giving
                // 10,020,000. Both the opening and the closing order are then listed by
                // CommandGetFutureEnableOrders.
                rig.Site.SetPrice(mini[0].Code, 38100m);
                Assert.True(rig.Close(p, new CommandCloseOrder()).Result);
                Assert.Empty(rig.Positions(new CommandFuturePortfolio()));
                Assert.Equal(2, rig.Ok<CommandResultGetFutureEnableOrders>(new CommandGetFutureEnableOrders()).Order.Count);
                Assert.Equal(10020000m, rig.Site.Cash);
            }
        }

        [Fact]
        public void OrderNotificationsAndQuotesOverGrpc()
        {
            using (var rig = new QuanolorRig())
            {
                var notified = new List<string>();
                // Records each notified order as its collection's ItemKind and order number. The
                // list is locked because callbacks add to it while the test thread reads it.
                rig.Manager.SetNotifyOrderFunc(BrokerTypeArgument.三菱UFJeスマート, oc => { lock (notified) notified.AddRange(oc.Select(o => oc.ItemKind + " " + o.OrderNumber)); });
                // Waits for the order stream to be subscribed before placing an order, so the
                // first notification is not missed.
                QuanolorRig.Until(() => rig.Site.OrderSubscribers == 1);
                Assert.True(rig.Open(BaibaiKbn.現物, Side.買, 100, 2000m).Result);
                string id = rig.Site.Orders[0].Id;
                rig.Ok<CommandResultCancelOrder>(new CommandCancelOrder { Order = rig.Orders(false)[0] });
                QuanolorRig.Until(() => { lock (notified) return notified.Count == 2; });
                // The limit order and its cancellation each bring one notification carrying the
                // site's order id.
                Assert.Equal(new[] { "Stock " + id, "Stock " + id }, notified);

                var got = new List<string>();
                // Subscribes to the current price of 7203. After the site counts one quote
                // subscriber, a single price change is expected to push exactly one update.
                rig.Q.quanolorGrpcEngine.Add(new RealTimeItem("7203"), ElementGroup.None, Element.現在値, (s, item, g, e, v) => { lock (got) got.Add(item.Code + " " + e + " " + v); });
                QuanolorRig.Until(() => rig.Site.QuoteSubscribers("7203") == 1);
                rig.Site.SetPrice("7203", 2600m);
                QuanolorRig.Until(() => { lock (got) return got.Count == 1; });
                Assert.Equal("7203 現在値 2600", got[0]);
                // Delete is expected to end the site's quote subscription for 7203, bringing its
                // subscriber count back to zero.
                rig.Q.quanolorGrpcEngine.Delete(new RealTimeItem("7203"), ElementGroup.None, Element.現在値);
                QuanolorRig.Until(() => rig.Site.QuoteSubscribers("7203") == 0);
            }
        }
    }
}
