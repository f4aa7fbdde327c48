/*
 * Drives the broker manager's commands against an SBI site served in process, covering stock
 * login, device and passkey authentication, orders, margin, IPOs and futures. A Harness starts the
 * site and registers credentials, including a futures account. It can then log in to stocks, to
 * futures, or to both, and tests toggle the site's requirement flags before sending commands.
 * Password fields are read through lambdas at use, so changing them after construction affects the
 * next command. The harness's own ForClose builds close orders from a position's lots, and the
 * close, repay and delivery tests feed it back through CommandCloseOrder or CommandActualOrder.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>SBI through baseBrokerManager's commands against the in-process stand-in (stubs/SBISite).</summary>
    public class SBITests
    {
        /// <summary>
        /// Binds the generic harness to this site type and holds the login, trade and futures trade
        /// passwords as mutable fields seeded from the site's values.
        /// </summary>
        sealed class Harness : BrokerHarness<SBISite.SBISite>
        {
            public string LoginPassword, TradePassword, FutureTradePassword;

            public Harness(bool login = true, bool future = false) : base(BrokerTypeArgument.SBI)
            {
                LoginPassword = Site.LoginPassword;
                TradePassword = Site.TradePassword;
                FutureTradePassword = Site.FutureTradePassword;
                // With login false the site also demands device registration, which
                // LoginRegistersTheDeviceFirst drives by hand.
                Site.RequireDeviceAuth = !login;
                Site.Start();
                // The futures account id and futures trade password are supplied through lambdas
                // in the same way as the stock passwords.
                Run(() => new Broker.AccountSetting(() => Site.LoginId, () => LoginPassword, () => TradePassword, () => Site.FutureAccountId, () => "", () => FutureTradePassword));
                if (login) Ok(new CommandLogin());
                // The futures login and contract-month load run even when the stock login is
                // skipped, as with Harness(false, true).
                if (future) { Ok(new CommandFutureLogin()); Ok(new CommandFutureGetGengetu()); }
            }

            /// <summary>A close order for the whole position, its lots picked as the portfolio panel does, with SBI's market and lot ids.</summary>
            public static new Broker.Position ForClose(Broker.Position p, decimal price)
            {
                // One input order covers the whole quantity, with price 0 choosing a market order
                // and any other price a limit. It carries one open-interest entry per lot that
                // orders that lot's full quantity under its PositionId.
                p.InputOrders.Add(new Broker.Position.InputOrder { Market = Market.東証, PriorityMarket = Market.東証, Qty = p.Qty, Price = price, AzukariKbn = p.AzukariKbn, HaveOpenInterestFlg = true,
                    OrderCondition = price == 0 ? OrderCondition.成行 : OrderCondition.指値,
                    OpenInterests = p.Details.Select(d => new Broker.Position.InputOrder.OpenInterest { Market = d.Market, Price = d.Price, Qty = d.Qty, TradeDate = d.TradeDay, OrderQty = d.Qty, PositionId = d.PositionId }).ToList() });
                // The position passed in is modified and returned, so calling ForClose twice on it
                // would add a second input order.
                return p;
            }
        }

        [Fact]
        public void LoginRegistersTheDeviceFirst()
        {
            using (var h = new Harness(false))
            {
                // The first login stops at device registration. The code fetched by the
                // broker-specific command matches the site's latest code and expires within 1 to
                // 300 seconds. Completing 2FA before the code is confirmed fails.
                Assert.IsType<LoginAuth2FAException>(h.Send<CommandResultLogin>(new CommandLogin()).ResultException);
                var code = (CommandResultBrokerSpecific.ResultDataClassSBI2FA)h.Send<CommandResultBrokerSpecific>(new CommandBrokerSpecific { arg = new SBISpecificGet2FACodeArgument() }).ResultData;
                Assert.Equal(h.Site.LastDeviceCode, code.AuthCode);
                Assert.InRange(code.ExpireSec, 1, 300);
                Assert.Equal("デバイス登録に失敗しました。", h.Send<CommandResultAuth2FA>(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamSBI() }).ResultException.Message);

                // A fresh login issues a new code, and confirming it on the site first lets the
                // 2FA step succeed.
                Assert.IsType<LoginAuth2FAException>(h.Send<CommandResultLogin>(new CommandLogin()).ResultException);
                code = (CommandResultBrokerSpecific.ResultDataClassSBI2FA)h.Send<CommandResultBrokerSpecific>(new CommandBrokerSpecific { arg = new SBISpecificGet2FACodeArgument() }).ResultData;
                Assert.True(h.Site.ConfirmDevice(code.AuthCode));   // the user enters the code on the mailed link
                h.Ok(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamSBI() });
                // A pending notice blocks one login with a message about it. The retry succeeds,
                // and afterwards the site's Notice is null.
                h.Site.Notice = "重要";   // a notice stops the login once
                Assert.StartsWith("SBI証券より重要なお知らせがあります。", h.Send<CommandResultLogin>(new CommandLogin()).ResultException.Message);
                h.Ok(new CommandLogin());
                Assert.True(h.Broker.IsReady);
                var info = h.Broker.BrokerRegistInfo;
                // After login the registration info reports a tokutei account with margin and
                // futures access.
                Assert.True(info.IsTokutei && info.HaveMargin && info.HaveFuture);
                Assert.Null(h.Site.Notice);
            }
        }

        [Fact]
        public void PasskeyLoginTakesTheBrowsersCookies()
        {
            using (var h = new Harness(false))
            {
                // The same CommandLogin object is kept because it is sent again at the end, after
                // the browser session has authenticated.
                var passkey = new CommandLogin();
                passkey.args.SBIUsePasskey = true;
                var ex = Assert.IsType<LoginBrowserRequiredException>(h.Send<CommandResultLogin>(passkey).ResultException);
                var browser = new Engine("Shift_JIS", 15);   // the embedded browser's session
                // A separate engine plays the browser: it fetches the URL from the exception,
                // extracts the numeric challenge and posts it back, and the reply must contain a
                // logout action.
                string challenge = Regex.Match(browser.RawGet(ex.Url), "name=\"challenge\" value=\"(\\d+)\"").Groups[1].Value;
                Assert.Contains("_ActionID=logout", browser.RawPost("https://login.sbisec.co.jp/login/passkey", "challenge=" + challenge + "&_ReturnPageInfo=WPLETacR001Control/DefaultPID/DefaultAID/DSWPLETacR001Control"));

                // The browser session's cookies are handed to the broker through the 2FA command,
                // and the passkey login is then repeated.
                h.Ok(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamSBI { CookieJson = browser.GetCookie(), HostName = "site1.sbisec.co.jp" } });
                h.Ok(passkey);
                Assert.True(h.Broker.IsReady);
                Assert.Equal("5,000,000", h.Send<CommandResultSummary>(new CommandSummary()).Summary["現金残高等（合計）"]);
            }
        }

        [Fact]
        public void WrongPasswordGivesTheLoginError()
        {
            using (var h = new Harness(false))
            {
                h.LoginPassword = "wrong";
                var r = h.Send<CommandResultLogin>(new CommandLogin());
                // A wrong password returns the site's message and leaves the broker not ready.
                Assert.Equal("ユーザーネーム又はパスワードが正しくありません。", Assert.IsType<LoginException>(r.ResultException).Message);
                Assert.False(h.Broker.IsReady);
            }
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            using (var h = new Harness())
            {
                // When the site expires the session, the next command fails with LogoutException
                // and the broker turns not ready. A fresh login and an explicit logout then lead
                // to NotLoginException.
                h.Site.ExpireSession();   // the site's login request logs the broker out
                Assert.IsType<LogoutException>(h.Send<CommandResultSummary>(new CommandSummary()).ResultException);
                Assert.False(h.Broker.IsReady);
                h.Ok(new CommandLogin());
                h.Ok(new CommandLogout());
                Assert.False(h.Broker.IsReady);
                Assert.IsType<NotLoginException>(h.Send<CommandResultSummary>(new CommandSummary()).ResultException);
            }
        }

        [Fact]
        public void SummaryFollowsTheCash()
        {
            using (var h = new Harness())
            {
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);   // a working buy holds 240,000
                var s = h.Send<CommandResultSummary>(new CommandSummary()).Summary;
                // The working 2,400 limit holds 240,000, so buying power is 4,760,000, while the
                // cash balance stays 5,000,000 and the collateral valuation is 0.
                Assert.Equal(("4,760,000", "5,000,000", "0", "15,866,666"), (s["買付余力(2営業日後)"], s["現金残高等（合計）"], s["代用有価証券評価額合計"], s["信用建余力"]));
            }
        }

        [Fact]
        public void StockInfoReadsUnitMarketsAndMarginFlags()
        {
            using (var h = new Harness())
            {
                // Code 7203 lists two markets in this order, 1234 allows no margin buys, and 0000
                // yields null.
                var info = h.Send<CommandResultStockInfo>(new CommandStockInfo("7203")).stockInfo;
                Assert.Equal(("トヨタ自動車", 100, Market.東証), (info.Name, info.unit, info.PriorityMarket));
                Assert.Equal(new[] { Market.東証, Market.名証 }, info.Markets.ToArray());
                Assert.True(info.SeidoSinyoSellFlg && info.IppanSinyoSellFlg && info.OneDayTradeBuyFlg);
                info = h.Send<CommandResultStockInfo>(new CommandStockInfo("1234")).stockInfo;
                Assert.False(info.SeidoSinyoBuyFlg || info.IppanSinyoBuyFlg);
                Assert.Null(h.Send<CommandResultStockInfo>(new CommandStockInfo("0000")).stockInfo);
            }
        }

        [Fact]
        public void MarginSelfRegulationReadsTheOwnList()
        {
            using (var h = new Harness())
            using (var md = new MarketData.MarketDataSite(18001, 3))   // only search.sbisec.co.jp (18004)
            {
                // The map's keys must equal, in the same order, the sell-restricted companies of
                // the market data site opened beside the harness.
                var regs = h.Send<CommandResultGetMarginSelfRegulation>(new CommandGetMarginSelfRegulation()).marginTradeFlgsMap;
                Assert.Equal(md.Companies.Where(c => c.SellRestricted).Select(c => c.Code), regs.Keys);
                // 8628 has both margin-sell flags off while the standard margin buy remains
                // allowed.
                Assert.False(regs["8628"].SeidoSinyoSellFlg || regs["8628"].IppanSinyoSellFlg);
                Assert.True(regs["8628"].SeidoSinyoBuyFlg);
            }
        }

        [Fact]
        public void CashBuyIsListedFilledAndSold()
        {
            using (var h = new Harness())
            {
                // A market buy fills at once at 2,500 and the order reads 約定済. The position is
                // then sold at 2,600 for a 200 × 100 = 20,000 gain, giving 5,020,000 cash.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 200, 0m).Result);
                var o = h.Orders().Single();
                Assert.Equal("約定済", o.OrderStatus);
                Assert.Equal((BaibaiKbn.現物, Side.買, 200u, 200u, 2500m, Market.東証), (o.BaibaiKbn, o.Side, o.Qty, o.TotalContractQty, o.ContractAvePrice, o.Market));
                Assert.Empty(h.Orders(false));

                var pos = h.Positions(false).Single();
                Assert.Equal(("7203", 200, 2500m, AzukariKbn.特定), (pos.Code, pos.Qty, pos.Price, pos.AzukariKbn));
                h.Site.SetPrice("7203", 2600m);
                h.Ok(new CommandCloseOrder { Position = Harness.ForClose(pos, 0m) });
                Assert.Empty(h.Positions(false));
                Assert.Equal(5000000m + 200 * 100m, h.Site.Cash);
            }
        }

        [Fact]
        public void OrderErrorsComeBackAsTheSiteMessage()
        {
            using (var h = new Harness())
            {
                h.TradePassword = "9999";
                // A wrong trade password returns the site's text. After it is restored, the 1234
                // stock refuses a margin short, which matches its flags in the stock-info test,
                // and no order is left behind.
                Assert.Equal("取引パスワードが正しくありません。", Assert.IsType<OpenOrderException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException).Message);
                h.TradePassword = h.Site.TradePassword;
                Assert.Equal("この銘柄は信用売建ができません。", h.Open(BaibaiKbn.信用, Side.売, 100, 0m, MarginKbn.制度, "1234").ResultException.Message);
                Assert.Empty(h.Orders());
            }
        }

        [Fact]
        public void CancelAndCorrectAWorkingOrder()
        {
            using (var h = new Harness())
            {
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 300, 2300m).Result);
                var working = h.Orders(false);
                Assert.Equal(new[] { 2300m, 2400m }, working.Select(o => o.Price));   // newest first

                // Cancelling the same order a second time returns the site's refusal, which names
                // the cancelled state.
                h.Ok(new CommandCancelOrder { Order = working.Single(o => o.Price == 2400m) });
                var cancelled = h.Send<CommandResult>(new CommandCancelOrder { Order = working.Single(o => o.Price == 2400m) });
                Assert.Equal("この注文は取消できません。（取消済）", Assert.IsType<CancelOrderException>(cancelled.ResultException).Message);
                // The 300-share order at 2,300 is corrected to 2,500 and fills. By order number,
                // the cancelled 2,400 order comes first and the filled one second, and the
                // position holds 300.
                var correct = working.Single(o => o.Price == 2300m);
                correct.CorrectPrice = 2500m;
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = correct, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });

                Assert.Equal(new[] { "取消済", "約定済" }, h.Orders().OrderBy(o => o.OrderNumber).Select(o => o.OrderStatus));
                Assert.Equal(300, h.Positions(false).Single().Qty);
            }
        }

        [Fact]
        public void MarginOpenRepayAndReceipt()
        {
            using (var h = new Harness())
            {
                Assert.True(h.Open(BaibaiKbn.信用, Side.売, 100, 0m, MarginKbn.制度).Result);
                Assert.True(h.Open(BaibaiKbn.信用, Side.買, 200, 0m, MarginKbn.一般).Result);
                var positions = h.Positions(true);
                var sell = positions.Single(p => p.Side == Side.売);
                Assert.Equal((TategyokuKbn.信用売, MarginKbn.制度, 100, DateTime.Today), (sell.TategyokuKbn, sell.MarginKbn, sell.Qty, sell.Details.Single().TradeDay));
                // The general-margin long must also appear in the order list as a new margin
                // order.
                Assert.Contains(h.Orders(), o => o.BaibaiKbn == BaibaiKbn.信用 && o.OpenClose == OpenClose.新規 && o.MarginKbn == MarginKbn.一般);

                // The short opened at 2,500 is repaid at 2,400, gaining 100 × 100 = 10,000.
                h.Site.SetPrice("7203", 2400m);
                h.Ok(new CommandCloseOrder { Position = Harness.ForClose(sell, 0m) });
                Assert.Equal(5000000m + 100 * 100m, h.Site.Cash);

                var buy = h.Positions(true).Single();
                Assert.Equal((MarginKbn.一般, 2500m), (buy.MarginKbn, buy.Price));
                // Delivery turns the 200-share general-margin long at 2,500 into a cash holding of
                // the same size and price.
                h.Ok(new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引, Position = Harness.ForClose(buy, 0m) });
                Assert.Empty(h.Positions(true));
                Assert.Equal((200, 2500m), (h.Positions(false).Single().Qty, h.Positions(false).Single().Price));
                Assert.Contains(h.Orders(), o => o.BaibaiKbn == BaibaiKbn.現引 && o.Qty == 200);
            }
        }

        [Fact]
        public void TodaysContractsReadEveryPage()
        {
            using (var h = new Harness())
            {
                // With no trades yet, the contract list is empty rather than an error.
                Assert.Empty(h.Send<CommandResultGetTodaysContracts>(new CommandGetTodaysContracts()).TodaysContracts);
                // 21 market buys of 1234. The read must return every one of them, each dated today
                // at 500 for 100 shares.
                for (int i = 0; i < 21; i++) Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 0m, code: "1234").Result);
                var list = h.Send<CommandResultGetTodaysContracts>(new CommandGetTodaysContracts()).TodaysContracts;
                Assert.Equal(21, list.Count);
                Assert.All(list, c => Assert.Equal(("1234", DispBaibaiKbn.現物買, 100L, 500m, DateTime.Today), (c.Code, c.BaibaiKbn, c.Qty, c.Price, c.ContractDate)));
            }
        }

        [Fact]
        public void AdditionalAuthenticationsLetTheOrderThrough()
        {
            using (var h = new Harness())
            {
                // An order under additional auth fails with an exception that carries the request
                // body and the source result. A wrong code is rejected, and the site's latest code
                // completes that same order.
                h.Site.RequireAdditionalAuth = true;
                var r = h.Open(BaibaiKbn.現物, Side.買, 100, 0m);
                var ex = Assert.IsType<AdditionalAuthException>(r.ResultException);
                var failed = h.Send<CommandResult>(new CommandAdditionalAuth { ReqBody = ex.ReqBody, AuthCode = "000000", SourceCommandResult = ex.SourceCommandResult });
                Assert.IsType<AdditionalAuthFailedException>(failed.ResultException);
                h.Ok(new CommandAdditionalAuth { ReqBody = ex.ReqBody, AuthCode = h.Site.LastAuthCode, SourceCommandResult = ex.SourceCommandResult });

                // Phone auth names the number to call in its message. Once the number is dialled,
                // the order is resent through CommandAdditionalOrderAuth, and both orders end
                // filled.
                h.Site.RequirePhoneAuth = true;
                var phone = Assert.IsType<AdditionalOrderAuthException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException);
                Assert.Contains(h.Site.ConfirmCallNo, phone.Message);
                h.Site.Dial(h.Site.ConfirmCallNo);
                h.Ok(new CommandAdditionalOrderAuth { ReqBody = phone.ReqBody, SourceCommandResult = phone.SourceCommandResult });
                Assert.Equal(new[] { "約定済", "約定済" }, h.Orders().Select(o => o.OrderStatus));
            }
        }

        [Fact]
        public void IpoApplyCorrectAndCancel()
        {
            using (var h = new Harness())
            {
                var ipo = h.Send<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                // The IPO has no cancel link before applying, and a null link is compared as "".
                Assert.Equal(("9999", "テスト新規公開", "東証グロース", 120000L, ""), (ipo.Code, ipo.Name, ipo.Market, ipo.MaxQty, ipo.CancelLink ?? ""));

                h.Ok(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 300, Url = ipo.ApplyLink } });
                // The listing is re-read to get ApplicationDetails and the correct and cancel
                // links for the 300-share application.
                ipo = h.Send<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                Assert.Equal("300株", ipo.ApplicationDetails);
                // Correcting to 500 and then cancelling is checked directly on the site's applied
                // quantity.
                h.Ok(new CommandCorrectIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 500, Url = ipo.CorrectLink } });
                Assert.Equal(500, h.Site.Ipos.Single().AppliedQty);
                h.Ok(new CommandCancelIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Url = ipo.CancelLink } });
                Assert.Equal(0, h.Site.Ipos.Single().AppliedQty);
            }
        }

        [Fact]
        public void FutureLoginContractMonthsSummaryHeartbeatAndLogout()
        {
            using (var h = new Harness(false))
            {
                // A wrong futures password returns a message starting with the site's error code,
                // and the restored password logs in.
                h.FutureTradePassword = "wrong";
                Assert.StartsWith("先物ユーザーログインに失敗しました。[E_ORDER_0025", h.Send<CommandResultFutureLogin>(new CommandFutureLogin()).ResultException.Message);
                h.FutureTradePassword = h.Site.FutureTradePassword;
                h.Ok(new CommandFutureLogin());
                Assert.True(h.Broker.FutureIsReady);

                h.Ok(new CommandFutureGetGengetu());
                var mini = h.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ].Items;
                // Contract months are named year/month from Month: for example, 202612 gives 2026
                // and 12, so "2026/12", and 202603 gives "2026/03" because of the "00" format.
                Assert.Equal(h.Site.Symbols.Where(s => s.ProductCls == "MINI_SAKIMONO").Select(s => (s.SecurityCd, s.Month / 100 + "/" + (s.Month % 100).ToString("00"))), mini.Select(i => (i.Code, i.Name)));

                var s1 = h.Send<CommandResultFutureSummary>(new CommandFutureSummary()).Summary;
                // The futures summary reads 3,000,000 in margin and the normal course, and a
                // heartbeat then succeeds.
                Assert.Equal(("3,000,000", "通常コース"), (s1["先物・オプション余力"], s1["コース"]));
                h.Ok(new CommandFutureHeartBeat());

                h.Ok(new CommandFutureLogout());
                Assert.False(h.Broker.FutureIsReady);
            }
        }

        [Fact]
        public void FutureOrdersOpenCorrectCancelCloseAndNotify()
        {
            using (var h = new Harness(false, true))
            {
                string sc = h.Site.Symbols.First(s => s.ProductCls == "MINI_SAKIMONO").SecurityCd;
                Assert.True(h.OpenFuture(sc, Side.買, 2, 0m).Result);            // FAK market order fills at 38,000
                Assert.True(h.OpenFuture(sc, Side.買, 3, 37000m).Result);        // stays working
                var working = h.FutureOrders(false).Single();
                Assert.Equal((FutureKind.日経平均先物ミニ, OrderCondition.指値, 37000m, 3u, "受付中"), (working.FutureKind, working.OrderCondition, working.Price, working.Qty, working.OrderStatus));

                // The working limit is corrected to 37,500 and then cancelled.
                working.CorrectPrice = 37500m;
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = working, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });
                Assert.Equal(37500m, h.FutureOrders(false).Single().Price);
                h.Ok(new CommandCancelOrder { Order = working });
                Assert.Empty(h.FutureOrders(false));
                // Order notifications end with the cancelled order.
                var notices = h.Send<CommandResultFutureRequireNotifyOrders>(new CommandFutureRequireNotifyOrders()).Order;
                Assert.Equal(working.OrderNumber, notices.Last().OrderNumber);

                // Only the filled 2-lot buy at 38,000 remains as a position.
                var pos = h.Send<CommandResultFuturePortfolio>(new CommandFuturePortfolio()).Portfolio.Single();
                Assert.Equal((FutureKind.日経平均先物ミニ, Side.買, 2, 38000m), (pos.FutureKind, pos.Side, pos.Qty, pos.Price));
                h.Site.SetFuturePrice(sc, 38200m);
                pos = Harness.ForClose(pos, 0m);
                // The close is sent as FAK market instead of the plain market condition that
                // ForClose picks for price 0.
                pos.InputOrders[0].OrderCondition = OrderCondition.FAK成行;
                h.Ok(new CommandCloseOrder { Position = pos });
                Assert.Empty(h.Site.FutureLots);
                // A 200-point rise on 2 lots, at 100 per point, gains 200 × 2 × 100 = 40,000, so
                // futures cash ends at 3,040,000.
                Assert.Equal(3000000m + 200 * 2 * 100, h.Site.FutureCash);

                var contracts = h.Send<CommandResultGetFutureTodaysContracts>(new CommandGetFutureTodaysContracts()).TodaysContracts;
                // Today's futures contracts are the 2-lot open buy at 38,000 and then the close
                // sell at 38,200. The cancelled limit order left no contract.
                Assert.Equal(new[] { (DispBaibaiKbn.先新買, 2L, 38000m), (DispBaibaiKbn.先返売, 2L, 38200m) }, contracts.Select(c => (c.BaibaiKbn, c.Qty, c.Price)));
            }
        }
    }
}
