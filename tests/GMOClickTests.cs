/*
 * Runs the GMO broker type of BrokerManager against a GMOSite through the queued commands the UI
 * uses: AddCommand puts a command in, and its result comes back on CommandResultDg. The Gmo
 * fixture owns the site, the manager and the broker, records each result keyed by its command
 * object, and lets tests block on one with Wait; Dispose stops the manager before the site. Tests
 * cover failed and mail-approved logins, stock info, and cash, margin and futures orders with
 * their effect on cash and margin. They also cover the futures order panel's broker and month
 * lists.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Threading;
using GMOClickSite;
using Weldaro;
using Xunit;
using static Weldaro.baseBrokerManager;
using Weldaro.Definitions;

namespace Tests
{
    public class GMOClickTests
    {
        const BrokerTypeArgument GMO = BrokerTypeArgument.GMOクリック;

        // The stand-in site with one account, and a broker manager whose GMO worker runs commands as the UI queues them
        sealed class Gmo : IDisposable
        {
            public readonly GMOSite Site;
            public readonly BrokerManager Manager = new BrokerManager();
            public readonly Broker Broker;
            /// <summary>
            /// Written from the manager's worker thread and read by the test thread, hence the
            /// concurrent dictionary; entries are keyed by command instance, so every command sent
            /// must be a new object.
            /// </summary>
            readonly ConcurrentDictionary<Command, CommandResult> results = new ConcurrentDictionary<Command, CommandResult>();

            public Gmo(string password = "pw", bool mail = false)
            {
                // The site accepts user u123, password pw and code 1234; only the password handed
                // to the broker varies, so a different one drives the login-failure path.
                Site = new GMOSite("u123", "pw", "1234") { RequireMailAuth = mail };
                Broker = Manager.AddBroker(GMO, () => new Broker.AccountSetting(() => "u123", () => password, () => "1234", null, null, null));
                // The handler is attached before Run starts the worker, so no result can be
                // published before it is in place.
                Manager.CommandResultDg += (t, c, r) => results[c] = r;
                Manager.Run();
            }

            /// <summary>
            /// Queues the command and blocks until its result arrives; isReady false is passed for
            /// commands issued before the broker is logged in.
            /// </summary>
            public CommandResult Send(Command c, bool isReady = true)
            {
                Manager.AddCommand(GMO, c, isReady);
                return Wait(c);
            }

            /// <summary>
            /// Waits up to about 30 s through Until, failing the test if no result was recorded for
            /// this exact command object.
            /// </summary>
            public CommandResult Wait(Command c)
            {
                Until(() => results.ContainsKey(c));
                return results[c];
            }

            /// <summary>
            /// Fails with the result's exception text when Result is false, then casts to the
            /// expected result type.
            /// </summary>
            public T Ok<T>(Command c, bool isReady = true) where T : CommandResult
            {
                var r = Send(c, isReady);
                Assert.True(r.Result, r.ResultException?.ToString());
                return (T)r;
            }

            /// <summary>
            /// Login is queued with isReady false because the broker only becomes ready once it
            /// succeeds.
            /// </summary>
            public void Login() => Ok<CommandResultLogin>(new CommandLogin(), false);

            /// <summary>
            /// A zero price makes a market order and anything else a limit; margin orders use 制度,
            /// cash orders なし.
            /// </summary>
            public CommandResult Order(string code, int qty, decimal price = 0, BaibaiKbn kbn = BaibaiKbn.現物, Side side = Side.買)
            {
                var c = new CommandOpenOrder();
                c.Order.ItemKind = ItemKind.Stock; c.Order.Code = code; c.Order.Qty = qty; c.Order.Price = price; c.Order.Market = Market.東証;
                c.Order.BaibaiKbn = kbn; c.Order.MarginKbn = kbn == BaibaiKbn.信用 ? MarginKbn.制度 : MarginKbn.なし; c.Order.AzukariKbn = AzukariKbn.特定;
                c.Order.Side = side; c.Order.OrderKind = OrderKind.通常; c.Order.OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値;
                return Send(c);
            }

            public CommandResult FutureOrder(int qty, Side side, decimal price = 0)
            {
                var c = new CommandOpenOrder { IsFuture = true };
                c.Order.ItemKind = ItemKind.Future; c.Order.BaibaiKbn = BaibaiKbn.先物; c.Order.FutureKind = FutureKind.日経平均先物ミニ; c.Order.GengetuCode = "1803";
                c.Order.Qty = qty; c.Order.Price = price; c.Order.Side = side; c.Order.OrderKind = OrderKind.通常;
                c.Order.OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値;
                return Send(c);
            }

            // a close (or actual) order for the whole position at market, as InputCloseOrder builds it from the position's details
            public CommandResult Close(CommandCloseOrder c, Broker.Position p)
            {
                c.IsFuture = p.ItemKind == ItemKind.Future;
                // The position is cloned so the caller's p keeps its own InputOrders; the single
                // input order covers the whole quantity, with one open interest per detail at that
                // detail's full quantity.
                c.Position = p.Clone();
                c.Position.InputOrders.Clear();
                c.Position.InputOrders.Add(new Broker.Position.InputOrder
                {
                    Market = Market.東証, Qty = p.Qty, OrderCondition = OrderCondition.成行, HaveOpenInterestFlg = true,
                    OpenInterests = p.Details.Select(d => new Broker.Position.InputOrder.OpenInterest
                    { PositionId = d.PositionId, Price = d.Price, Qty = d.Qty, TradeDate = d.TradeDay, OrderQty = d.Qty }).ToList()
                });
                return Send(c, true);
            }

            public Broker.SummaryCollection Summary() => Ok<CommandResultSummary>(new CommandSummary()).Summary;
            public Broker.PositionCollection Genbutu() => Ok<CommandResultGenbutuPortfolio>(new CommandGenbutuPortfolio()).Portfolio;
            public Broker.PositionCollection Margin() => Ok<CommandResultMarginPortfolio>(new CommandMarginPortfolio()).Portfolio;

            public void Dispose()
            {
                // The manager's worker is stopped first, then the site it sends requests to.
                Manager.Stop();
                Site.Dispose();
            }
        }

        /// <summary>
        /// Retries every 50 ms for up to 600 tries, about 30 s, then asserts once more so a timeout
        /// fails the test.
        /// </summary>
        static void Until(Func<bool> f)
        {
            for (int i = 0; i < 600 && !f(); i++) Thread.Sleep(50);
            Assert.True(f());
        }

        [Fact]
        public void WrongPasswordGivesTheSitesLoginError()
        {
            using (var g = new Gmo(password: "bad"))
            {
                // The failed login must pass the site's own message through unchanged and leave
                // the broker not ready.
                var r = g.Send(new CommandLogin(), false);
                Assert.IsType<LoginException>(r.ResultException);
                Assert.Equal("認証に失敗しました。ユーザーIDとパスワードを正しく入力してください。", r.ResultException.Message);
                Assert.False(g.Broker.IsReady);
            }
        }

        [Fact]
        public void LoginReadsTheAccountSummaryAndLogoutEndsTheSession()
        {
            using (var g = new Gmo())
            {
                g.Login();
                var info = g.Broker.BrokerRegistInfo;
                Assert.True(g.Broker.IsReady && info.HaveMargin && info.HaveFuture && info.IsTokutei);
                var summary = g.Summary();
                Assert.Equal("3,000,000", summary["現金"]);
                Assert.Equal("10,000,000", summary["建余力"]);

                g.Ok<CommandResultLogout>(new CommandLogout());
                Assert.False(g.Broker.IsReady);
                // the site no longer knows the session: the next page is the logged-out page
                var r = g.Manager.ExecCommand(GMO, new CommandGenbutuPortfolio(), false);
                Assert.IsType<LogoutException>(r.ResultException);
            }
        }

        [Fact]
        public void MailAuthLoginWaitsForTheLinkAndCanBeCancelled()
        {
            using (var g = new Gmo(mail: true))
            {
                // With mail auth on, login stops with LoginAuth2FAException carrying the masked
                // address in Param and the device id in Param2, which every later auth command
                // must pass back.
                var ex = Assert.IsType<LoginAuth2FAException>(g.Send(new CommandLogin(), false).ResultException);
                Assert.True(ex.Require2FA);
                Assert.Equal("u***@example.com", ex.Param);

                // the auth dialog's cancel runs beside the waiting long-poll
                var auth = new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamGMO { DeviceId = ex.Param2 } };
                g.Manager.AddCommand(GMO, auth, false);
                // The cancel is sent only once the site reports a waiting long-poll, so it hits
                // the open wait rather than arriving before it starts.
                Until(() => g.Site.MfAuthWaiting > 0);
                Assert.True(g.Manager.ExecCommand(GMO, new CommandBrokerSpecific { arg = new GMOSpecificGet2FACancelArgument() }, false).Result);
                Assert.Equal("2段階認証がキャンセルされました。", g.Wait(auth).ResultException.Message);
                Assert.False(g.Broker.IsReady);

                // A new CommandAuth2FA is needed because results are keyed by command object and
                // the first one already has its result.
                auth = new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamGMO { DeviceId = ex.Param2 } };
                g.Manager.AddCommand(GMO, auth, false);
                // Fetching the approval URL acts as the mail link being opened, which must
                // complete the waiting auth with success and make the broker ready.
                using (var wc = new WebClient()) wc.DownloadString(g.Site.ApproveUrl);
                Assert.True(g.Wait(auth).Result);
                Assert.True(g.Broker.IsReady);
            }
        }

        // 閉じる on the approval window (InputGMOAuth) cancels the waiting long-poll at once
        [Fact]
        public void ClosingTheMailAuthWindowEndsTheWaitingLogin()
        {
            using (var g = new Gmo(mail: true))
            {
                CommandResult auth = null;
                // The window builds its own auth command, so its result is caught by type through
                // an extra handler.
                g.Manager.CommandResultDg += (t, c, r) => { if (c is CommandAuth2FA) auth = r; };
                var ex = (LoginAuth2FAException)g.Send(new CommandLogin(), false).ResultException;
                using (var w = new tppcli.InputGMOAuth { SendFor = ex.Param, DeviceId = ex.Param2 })
                {
                    w.Show();
                    // The window is shown on the test thread, so DoEvents pumps its messages while
                    // waiting for its long-poll to reach the site.
                    Until(() => { System.Windows.Forms.Application.DoEvents(); return g.Site.MfAuthWaiting > 0; });
                    // Form.CancelButton is the window's 閉じる button; clicking it must end the
                    // long-poll and publish a cancelled result.
                    w.CancelButton.PerformClick();
                    Until(() => auth != null);
                }
                Assert.Equal("2段階認証がキャンセルされました。", auth.ResultException.Message);
            }
        }

        [Fact]
        public void StockInfoAndMarginRegulationComeFromTheSite()
        {
            using (var g = new Gmo())
            {
                g.Login();
                Assert.True(g.Order("7203", 100, 2700).Result);
                var si = g.Ok<CommandResultStockInfo>(new CommandStockInfo("7203")).stockInfo;
                Assert.Equal(("7203", "トヨタ自動車", 100), (si.Code, si.Name, si.unit));
                Assert.True(si.SeidoSinyoBuyFlg && si.SeidoSinyoSellFlg && si.IppanSinyoBuyFlg && si.IppanSinyoSellFlg);
                // 8053 is refused for 一般 short selling, and an unknown code still gives a
                // successful result, with a null stockInfo.
                Assert.False(g.Ok<CommandResultStockInfo>(new CommandStockInfo("8053")).stockInfo.IppanSinyoSellFlg);
                Assert.Null(g.Ok<CommandResultStockInfo>(new CommandStockInfo("0000")).stockInfo);

                var reg = g.Ok<CommandResultGetMarginSelfRegulation>(new CommandGetMarginSelfRegulation()).marginTradeFlgsMap;
                // The regulation map must hold exactly one entry for 8053, with 一般 buying off.
                Assert.False(Assert.Single(reg, kv => kv.Key == "8053").Value.IppanSinyoBuyFlg);
            }
        }

        [Fact]
        public void LimitOrderIsListedCorrectedAndCancelled()
        {
            using (var g = new Gmo())
            {
                g.Login();
                Assert.True(g.Order("7203", 100, 2700).Result);
                var o = Assert.Single(g.Ok<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order);
                Assert.Equal(("7203", 100u, 2700m, Side.買, BaibaiKbn.現物, OrderCondition.指値, "注文中"), (o.Code, o.Qty, o.Price, o.Side, o.BaibaiKbn, o.OrderCondition, o.OrderStatus));
                // Worked: 3,000,000 cash less the 100 × 2700 = 270,000 held for the open limit
                // order leaves 2,730,000.
                Assert.Equal("2,730,000", g.Summary()["買付余力"]);

                // CorrectPrice is set on the listed order object itself, which is then passed as
                // the correction's order.
                o.CorrectPrice = 2750;
                g.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { Arg = { Order = o, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });
                Assert.Equal(2750m, Assert.Single(g.Ok<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order).Price);

                Assert.Equal("お客様の注文を受け付けました。", g.Ok<CommandResultCancelOrder>(new CommandCancelOrder { Order = o }).ResultString);
                Assert.Empty(g.Ok<CommandResultGetEnableOrders>(new CommandGetEnableOrders()).Order);
                // a second cancel of the same order gets the site's refusal
                Assert.IsType<CancelOrderException>(g.Send(new CommandCancelOrder { Order = o }).ResultException);
            }
        }

        [Fact]
        public void MarketBuyFillsIntoCashPositionsAndIsSoldBack()
        {
            using (var g = new Gmo())
            {
                g.Login();
                Assert.Equal("買付余力が不足しています。", g.Order("9984", 1000).ResultException.Message);
                Assert.True(g.Order("7203", 200).Result);
                // The market order fills at once, so the all-orders list shows all 200 shares
                // contracted.
                Assert.Equal(200u, Assert.Single(g.Ok<CommandResultGetAllOrders>(new CommandGetAllOrders()).Order).TotalContractQty);
                var tc = Assert.Single(g.Ok<CommandResultGetTodaysContracts>(new CommandGetTodaysContracts()).TodaysContracts);
                Assert.Equal((200L, 2800m, DispBaibaiKbn.現物買), (tc.Qty, tc.Price, tc.BaibaiKbn));
                var p = Assert.Single(g.Genbutu());
                Assert.Equal(("7203", 200, 2800m), (p.Code, p.Qty, p.Price));

                g.Site.SetPrice("7203", 3000);
                Assert.True(g.Close(new CommandCloseOrder(), p).Result);
                Assert.Empty(g.Genbutu());
                // Worked: buying 200 at 2800 costs 560,000 and selling 200 at 3000 returns
                // 600,000, so 3,000,000 becomes 3,040,000.
                Assert.Equal("3,040,000", g.Summary()["現金"]);
            }
        }

        [Fact]
        public void MarginPositionsAreClosedAndTakenUp()
        {
            using (var g = new Gmo())
            {
                g.Login();
                Assert.True(g.Order("9984", 100, kbn: BaibaiKbn.信用).Result);
                Assert.True(g.Order("9984", 100, kbn: BaibaiKbn.信用).Result);
                var ps = g.Margin();
                Assert.Equal(2, ps.Count);
                // Each market margin buy becomes its own position of 100 filled at 8000.
                Assert.All(ps, p => Assert.Equal((100, 8000m, Side.買, MarginKbn.制度), (p.Qty, p.Details[0].Price, p.Side, p.MarginKbn)));

                g.Site.SetPrice("9984", 8500);
                Assert.True(g.Close(new CommandCloseOrder(), ps[0]).Result);
                Assert.True(g.Close(new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引 }, ps[1]).Result);
                Assert.Empty(g.Margin());
                // 現引 turns the second margin lot into a cash position at its original 8000 price.
                Assert.Equal(("9984", 100, 8000m), g.Genbutu().Select(p => (p.Code, p.Qty, p.Price)).Single());
                // Worked: closing one 100-share lot bought at 8000 at 8500 gains 50,000, and
                // taking up the other pays 800,000, so 3,000,000 + 50,000 − 800,000 = 2,250,000.
                Assert.Equal("2,250,000", g.Summary()["現金"]);
            }
        }

        [Fact]
        public void FuturesRunOnceTheFutureSiteIsLoggedIn()
        {
            using (var g = new Gmo())
            {
                g.Login();
                // Futures need their own login after the stock login, also queued as not ready.
                g.Ok<CommandResultFutureLogin>(new CommandFutureLogin(), false);
                Assert.True(g.Broker.FutureIsReady);
                g.Ok<CommandResultFutureGetGengetu>(new CommandFutureGetGengetu());
                // The month info maps the display name to the code used in futures orders.
                Assert.Equal("1803", g.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ].MapByName["2027/03"]);
                Assert.Equal("1,000,000", g.Ok<CommandResultFutureSummary>(new CommandFutureSummary()).Summary["先物証拠金"]);

                Assert.True(g.FutureOrder(2, Side.買).Result);
                // The market buy of 2 fills, while the limit sell of 1 at 40000 stays open and is
                // the single cancellable order.
                Assert.True(g.FutureOrder(1, Side.売, 40000).Result);
                var o = Assert.Single(g.Ok<CommandResultGetFutureEnableOrders>(new CommandGetFutureEnableOrders()).Order);
                Assert.Equal(("2027/03", 1u, 40000m, Side.売, OpenClose.新規), (o.Code, o.Qty, o.Price, o.Side, o.OpenClose));
                o.CorrectPrice = 40500;
                g.Ok<CommandResultCorrectOrder>(new CommandCorrectOrder { IsFuture = true, Arg = { Order = o } });
                Assert.Equal(40500m, Assert.Single(g.Ok<CommandResultGetFutureEnableOrders>(new CommandGetFutureEnableOrders()).Order).Price);
                g.Ok<CommandResultCancelOrder>(new CommandCancelOrder { IsFuture = true, Order = o });
                Assert.Empty(g.Ok<CommandResultGetFutureEnableOrders>(new CommandGetFutureEnableOrders()).Order);
                // The all-orders list keeps both the filled buy and the cancelled sell.
                Assert.Equal(2, g.Ok<CommandResultGetFutureAllOrders>(new CommandGetFutureAllOrders()).Order.Count);

                var p = Assert.Single(g.Ok<CommandResultFuturePortfolio>(new CommandFuturePortfolio()).Portfolio);
                Assert.Equal((FutureKind.日経平均先物ミニ, "1803", 2, Side.買), (p.FutureKind, p.GengetuCode, p.Qty, p.Side));
                g.Site.SetPrice("1803", 39500);
                Assert.True(g.Close(new CommandCloseOrder(), p).Result);
                Assert.Empty(g.Ok<CommandResultFuturePortfolio>(new CommandFuturePortfolio()).Portfolio);
                // Closing the 2-lot long after the price is set to 39500 raises 先物証拠金 from
                // 1,000,000 to 1,100,000.
                Assert.Equal("1,100,000", g.Ok<CommandResultFutureSummary>(new CommandFutureSummary()).Summary["先物証拠金"]);
            }
        }

        // 先物注文入力 first shown after the futures login: its panel joins the login state only at Load, and still lists GMO and its 限月
        [Fact]
        public void FuturePanelShownAfterTheFutureLoginListsGmoAndItsMonths()
        {
            using (var g = new Gmo())
            using (var host = new System.Windows.Forms.Form())
            {
                // ShowInputOrder runs before any login, and the control joins a shown form only
                // afterwards, so its Load is where the panel must take up the logged-in futures
                // state.
                var main = new tppcli.InputOrderControlMain(g.Manager, null, tppcli.InputOrderControlMain.InputMode.Future) { form = new tppcli.Form1(), Panel = new DevExpress.XtraBars.Docking.DockPanel { ID = Guid.NewGuid() } };
                main.ShowInputOrder(0);
                g.Login();
                g.Ok<CommandResultFutureLogin>(new CommandFutureLogin(), false);
                g.Ok<CommandResultFutureGetGengetu>(new CommandFutureGetGengetu());
                host.Controls.Add(main);
                host.Show();
                var io = main.InputFutureOrderControls[0];
                io.radioButtonN225Mini.Checked = true;
                // Only the ready broker is offered, and selecting it fills the month list with the
                // fetched 限月 names.
                Assert.Equal(new object[] { "GMOクリック" }, io.comboBoxEditBroker.Properties.Items.Cast<object>());
                io.comboBoxEditBroker.SelectedIndex = 0;
                Assert.Equal(new object[] { "2027/03", "2027/06" }, io.comboBoxEditGengetu.Properties.Items.Cast<object>());
            }
        }
    }
}
