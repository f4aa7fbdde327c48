/*
 * Drives the Okasan broker through command objects against an in-process site, then checks each
 * result's flag, exception type and message, and the site's own state: cash, lots, orders,
 * restrictions and IPO applications. Harness starts the site and registers the account with
 * getters that read its password fields on every call. By default it also completes the two-step
 * login: the plain login must fail with LoginAuth2FAException, and then the key the site issued is
 * sent. Tests that pass login as false drive these steps themselves, and the future flag adds the
 * separate futures login.
 */
using System;
using System.Linq;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>Okasan through baseBrokerManager's commands against the in-process stand-in (stubs/OkasanSite).</summary>
    public class OkasanTests
    {
        sealed class Harness : BrokerHarness<OkasanSite.OkasanSite>
        {
            /// <summary>
            /// These are kept as fields because the getters given to AccountSetting read them at
            /// each login or order, so a test can set a wrong value after construction and put the
            /// right one back later.
            /// </summary>
            public string LoginPassword, FuturePassword, TradePassword;

            /// <summary>
            /// With login true, most tests start with a ready broker; Harness(false, true) shows
            /// that the futures login works without the stock login.
            /// </summary>
            public Harness(bool login = true, bool future = false) : base(BrokerTypeArgument.岡三オンライン)
            {
                // Each field starts as a password the site accepts, and tests overwrite one to
                // provoke an error.
                LoginPassword = Site.LoginPassword;
                TradePassword = Site.TradePassword;
                FuturePassword = Site.FutureLoginPassword;
                Site.Start();
                // The login id and the futures trade password are read straight from the site, so
                // only the three password fields can be made wrong.
                Run(() => new Broker.AccountSetting(() => Site.LoginId, () => LoginPassword, () => TradePassword, null, () => FuturePassword, () => Site.FutureTradePassword));
                if (login)
                {
                    // A correct password does not finish the login: the site issues a key, and the
                    // broker reports LoginAuth2FAException until that key is sent.
                    Assert.IsType<LoginAuth2FAException>(Send<CommandResultLogin>(new CommandLogin()).ResultException);
                    // LastOtp is read after the login above, so it holds the key that login caused
                    // the site to issue.
                    Ok(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamOkasan { AuthCode = Site.LastOtp } });
                }
                if (future) Ok(new CommandFutureLogin());
            }
        }

        [Fact]
        public void LoginEndsWithTheMailedKey()
        {
            // Built without logging in, so each login step can be seen.
            using (var h = new Harness(false))
            {
                // The last assertion expects the completed login to clear this pending notice on
                // the site.
                h.Site.Notice = "パスワードの有効期限が近づいています。";
                var login = h.Send<CommandResultLogin>(new CommandLogin());
                Assert.True(Assert.IsType<LoginAuth2FAException>(login.ResultException).Require2FA);
                // A key of exactly six digits exists only once the password check has passed;
                // compare the wrong-password test, where LastOtp stays null.
                Assert.Matches("^[0-9]{6}$", h.Site.LastOtp);

                // The x prefix keeps the true key inside the value yet makes it wrong; the broker
                // stays not ready, and the same issued key still works afterwards.
                var wrong = h.Send<CommandResultAuth2FA>(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamOkasan { AuthCode = "x" + h.Site.LastOtp } });
                Assert.Equal("ログインエラーが発生しました。[認証キーが正しくありません。]", Assert.IsType<LoginAuth2FAException>(wrong.ResultException).Message);
                Assert.False(h.Broker.IsReady);

                h.Ok(new CommandAuth2FA { Auth2FaParam = new CommandAuth2FA.Auth2FAParamOkasan { AuthCode = h.Site.LastOtp } });
                Assert.True(h.Broker.IsReady);
                // A tokutei account with margin matches what later tests expect, such as
                // AzukariKbn.特定 on cash positions.
                Assert.True(h.Broker.BrokerRegistInfo.IsTokutei && h.Broker.BrokerRegistInfo.HaveMargin);
                Assert.Null(h.Site.Notice);
            }
        }

        [Fact]
        public void WrongPasswordGivesTheLoginError()
        {
            using (var h = new Harness(false))
            {
                // The login getter reads this field, so the change takes effect on the very next
                // command.
                h.LoginPassword = "wrong";
                var r = h.Send<CommandResultLogin>(new CommandLogin());
                Assert.Equal("ログインエラーが発生しました。[ログインIDまたはパスワードが正しくありません。]", Assert.IsType<LoginException>(r.ResultException).Message);
                // No key was issued, because the password check failed first.
                Assert.Null(h.Site.LastOtp);
            }
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            using (var h = new Harness())
            {
                h.Ok(new CommandLogout());
                Assert.False(h.Broker.IsReady);
                // After logout the broker refuses the order itself with LogoutException.
                Assert.IsType<LogoutException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException);
            }
        }

        [Fact]
        public void SummaryFollowsTheCash()
        {
            using (var h = new Harness())
            {
                Assert.Equal("5,000,000", h.Send<CommandResultSummary>(new CommandSummary()).Summary["現物買付可能額"]);
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);   // a working buy holds 240,000
                var s = h.Send<CommandResultSummary>(new CommandSummary()).Summary;
                // Worked: 5,000,000 minus the 100 × 2,400 reserved gives 4,760,000 purchasable,
                // while 合計 stays 5,000,000 because nothing has filled.
                Assert.Equal(("4,760,000", "5,000,000", "0"), (s["現物買付可能額"], s["合計"], s["その他合計"]));
                Assert.Equal("16,666,666", s["信用新規建余力"]);
            }
        }

        [Fact]
        public void StockInfoReadsMarketUnitAndMarginFlags()
        {
            using (var h = new Harness())
            {
                // The 1234 issue allows a standard-margin buy but not a sell, and the margin sell
                // in OrderErrorsComeBackAsTheSiteMessage fails for that reason.
                var info = h.Send<CommandResultStockInfo>(new CommandStockInfo("1234")).stockInfo;
                Assert.Equal(("テスト貸借外", 100, Market.東証), (info.Name, info.unit, info.PriorityMarket));
                Assert.True(info.SeidoSinyoBuyFlg);
                Assert.False(info.SeidoSinyoSellFlg);
                // An unknown code gives a null stockInfo, not an exception result.
                Assert.Null(h.Send<CommandResultStockInfo>(new CommandStockInfo("0000")).stockInfo);
            }
        }

        [Fact]
        public void MarginSelfRegulationReadsCompanyRestrictions()
        {
            using (var h = new Harness())
            {
                // This restriction ran from three days ago to yesterday, so it has ended; because
                // the dates are relative to today, the check holds on any day.
                h.Site.Restrictions.Add(new OkasanSite.Restriction { Code = "6758", Name = "ソニーグループ", Kind = "一般信用新規買停止", From = DateTime.Today.AddDays(-3), To = DateTime.Today.AddDays(-1) });
                var regs = h.Send<CommandResultGetMarginSelfRegulation>(new CommandGetMarginSelfRegulation()).marginTradeFlgsMap;
                Assert.Equal(new[] { "9984" }, regs.Keys);   // 7203 is an exchange rule, 6758 has ended
                Assert.False(regs["9984"].SeidoSinyoSellFlg);
                Assert.True(regs["9984"].SeidoSinyoBuyFlg);
            }
        }

        [Fact]
        public void CashBuyIsListedFilledAndSold()
        {
            using (var h = new Harness())
            {
                // A price of 0 sends a market order, which fills at once at 2,500, so the order is
                // done and nothing is left working.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 200, 0m).Result);
                var o = h.Orders().Single();
                Assert.Equal("約定済", o.OrderStatus);
                Assert.Equal((BaibaiKbn.現物, Side.買, 200u, 200u, 2500m), (o.BaibaiKbn, o.Side, o.Qty, o.TotalContractQty, o.ContractAvePrice));
                Assert.Empty(h.Orders(false));

                // Passing false selects the cash positions.
                var pos = h.Positions(false).Single();
                Assert.Equal(("7203", 200, 2500m, AzukariKbn.特定), (pos.Code, pos.Qty, pos.Price, pos.AzukariKbn));
                h.Site.SetPrice("7203", 2600m);
                h.Ok(new CommandCloseOrder { Position = Harness.ForClose(pos, 0m) });
                Assert.Empty(h.Positions(false));
                // Worked: 200 shares bought at 2,500 (500,000) and sold at market after the price
                // is set to 2,600 (520,000) leave cash 20,000 above the starting 5,000,000.
                Assert.Equal(5000000m + 200 * 100m, h.Site.Cash);
            }
        }

        [Fact]
        public void OrderErrorsComeBackAsTheSiteMessage()
        {
            using (var h = new Harness())
            {
                // A wrong trade password is caught only when an order is sent, so the session
                // stays usable once the right password is put back.
                h.TradePassword = "9999";
                Assert.Equal("現物注文に失敗しました。[取引パスワードが正しくありません。]", Assert.IsType<OpenOrderException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException).Message);
                h.TradePassword = h.Site.TradePassword;
                // The site's reason is wrapped in the broker's margin-order message.
                Assert.Equal("信用注文に失敗しました。[この銘柄は信用新規売ができません。]", h.Open(BaibaiKbn.信用, Side.売, 100, 0m, MarginKbn.制度, "1234").ResultException.Message);
                // An unknown code fails in another form, 現物注文失敗 [...], rather than inside the
                // 現物注文に失敗しました wrapper.
                Assert.Equal("現物注文失敗 [対象銘柄はありません。]", h.Open(BaibaiKbn.現物, Side.買, 100, 0m, code: "0000").ResultException.Message);
                // None of the three attempts reached the site's order list.
                Assert.Empty(h.Orders());
            }
        }

        [Fact]
        public void CancelAndCorrectAWorkingOrder()
        {
            using (var h = new Harness())
            {
                // Both limits are below the 2,500 market price, so both orders stay working.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 300, 2300m).Result);
                var working = h.Orders(false);
                Assert.Equal(new[] { 2300m, 2400m }, working.Select(o => o.Price));   // newest first

                h.Ok(new CommandCancelOrder { Order = working.Single(o => o.Price == 2400m) });
                var correct = working.Single(o => o.Price == 2300m);
                // The 2,300 order is cut from 300 to 200 shares.
                correct.CorrectQty = 200;
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = correct, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });
                // The order is read again so that the next correction starts from the site's
                // current quantity.
                correct = h.Orders(false).Single();
                Assert.Equal(200u, correct.Qty);
                // Raising the limit to 2,500 meets the market price, so this correction fills the
                // 200 shares.
                correct.CorrectPrice = 2500m;
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = correct, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });

                // The 2,400 order was sent first and has the lower number, so the cancelled order
                // comes first and the filled one second.
                Assert.Equal(new[] { "取消済", "約定済" }, h.Orders().OrderBy(o => o.OrderNumber).Select(o => o.OrderStatus));
                Assert.Equal(200, h.Positions(false).Single().Qty);
            }
        }

        [Fact]
        public void MarginOpenRepayAndReceipt()
        {
            using (var h = new Harness())
            {
                // With price 0 both orders fill at 2,500: a standard-margin short of 100 and a
                // general-margin long of 200.
                Assert.True(h.Open(BaibaiKbn.信用, Side.売, 100, 0m, MarginKbn.制度).Result);
                Assert.True(h.Open(BaibaiKbn.信用, Side.買, 200, 0m, MarginKbn.一般).Result);
                var positions = h.Positions(true);
                var sell = positions.Single(p => p.Side == Side.売);
                Assert.Equal((TategyokuKbn.信用売, MarginKbn.制度, 100, DateTime.Today), (sell.TategyokuKbn, sell.MarginKbn, sell.Qty, sell.Details.Single().TradeDay));
                Assert.Contains(h.Orders(), o => o.BaibaiKbn == BaibaiKbn.信用 && o.OpenClose == OpenClose.新規 && o.MarginKbn == MarginKbn.一般);

                h.Site.SetPrice("7203", 2400m);
                h.Ok(new CommandCloseOrder { Position = Harness.ForClose(sell, 0m) });
                // Worked: the short of 100 opened at 2,500 and repaid at 2,400 gains 100 × 100 =
                // 10,000, so cash reaches 5,010,000.
                Assert.Equal(5000000m + 100 * 100m, h.Site.Cash);

                var buy = h.Positions(true).Single();
                Assert.Equal((MarginKbn.一般, 2500m), (buy.MarginKbn, buy.Price));
                // Delivery (現引) moves the general-margin long into the cash holdings at its open
                // price of 2,500 and leaves no margin position.
                h.Ok(new CommandActualOrder { BaibaiKbn = BaibaiKbn.現引, Position = Harness.ForClose(buy, 0m) });
                Assert.Empty(h.Positions(true));
                Assert.Equal((200, 2500m), (h.Positions(false).Single().Qty, h.Positions(false).Single().Price));
                Assert.Contains(h.Orders(), o => o.BaibaiKbn == BaibaiKbn.現引 && o.Qty == 200);
            }
        }

        [Fact]
        public void IpoApplyAndCancel()
        {
            using (var h = new Harness())
            {
                var ipo = h.Send<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                // CancelLink is empty while no application exists, and the price comes back as a
                // range string.
                Assert.Equal(("9999", "東証グロース", "1,000～1,200円", ""), (ipo.Code, ipo.Market, ipo.Price, ipo.CancelLink));

                // An application for 2,000 shares is refused, while 300 shares is accepted.
                var tooMany = h.Send<CommandResultOpenIPOOrder>(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 2000, Url = ipo.ApplyLink } });
                Assert.IsType<OpenIPOOrderException>(tooMany.ResultException);
                h.Ok(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 300, Url = ipo.ApplyLink } });

                // The list is read again to get the cancel link that the application created.
                ipo = h.Send<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                Assert.Equal("300株", ipo.ApplicationDetails.Trim());
                h.Ok(new CommandCancelIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Url = ipo.CancelLink } });
                // The cancel is checked on the site itself: its applied quantity is back to zero.
                Assert.Equal(0, h.Site.Ipos.Single().AppliedQty);
            }
        }

        [Fact]
        public void FutureLoginContractMonthsSummaryAndLogout()
        {
            using (var h = new Harness(false))
            {
                h.FuturePassword = "wrong";
                // The futures login fails with the site's bare message and no wrapper text.
                Assert.Equal("ログインIDまたはパスワードが正しくありません。", h.Send<CommandResultFutureLogin>(new CommandFutureLogin()).ResultException.Message);
                h.FuturePassword = h.Site.FutureLoginPassword;
                h.Ok(new CommandFutureLogin());
                Assert.True(h.Broker.FutureIsReady);

                h.Ok(new CommandFutureGetGengetu());
                var mini = h.Broker.BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ].Items;
                // Each mini symbol (KindId 2) becomes one item in the site's order, named by its
                // contract month rebuilt as 20 plus the two-digit year, a slash, then the month.
                Assert.Equal(h.Site.Symbols.Where(s => s.KindId == 2).Select(s => (s.Sc, "20" + s.YyMm.Substring(0, 2) + "/" + s.YyMm.Substring(2))), mini.Select(i => (i.Code, i.Name)));

                var s1 = h.Send<CommandResultFutureSummary>(new CommandFutureSummary()).Summary;
                // A fresh futures account shows 3,000,000 of trading power, no maintenance margin
                // and a 50-lot cap.
                Assert.Equal(("3,000,000", "0", "50枚"), (s1["先物 取引余力"], s1["先物 最低維持証拠金"], s1["先物 建玉上限 先物合計"]));

                h.Ok(new CommandFutureLogout());
                Assert.False(h.Broker.FutureIsReady);
            }
        }

        [Fact]
        public void FutureOrdersOpenCorrectCancelAndClose()
        {
            using (var h = new Harness(false, true))
            {
                // The first symbol of KindId 2, the kind asserted below as 日経平均先物ミニ.
                string sc = h.Site.Symbols.First(s => s.KindId == 2).Sc;
                Assert.True(h.OpenFuture(sc, Side.買, 2, 0m).Result);            // FAK market order fills at 38,000
                Assert.True(h.OpenFuture(sc, Side.買, 3, 37000m).Result);        // stays working
                var working = h.FutureOrders(false).Single();
                Assert.Equal((FutureKind.日経平均先物ミニ, OrderCondition.指値, 37000m, 3u), (working.FutureKind, working.OrderCondition, working.Price, working.Qty));

                working.CorrectQty = 1;
                working.CorrectPrice = 37500m;
                // One correction changes both the quantity (3 to 1) and the price (37,000 to
                // 37,500).
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = working } });
                working = h.FutureOrders(false).Single();
                Assert.Equal((37500m, 1u), (working.Price, working.Qty));
                h.Ok(new CommandCancelOrder { Order = working });
                Assert.Empty(h.FutureOrders(false));

                h.Site.SetFuturePrice(sc, 38200m);
                // The position is built by hand, not read from the site, and holds the two
                // contracts filled above; its input order closes both at FAK market, oldest lot
                // first.
                var held = new Broker.Position { BrokerType = BrokerTypeArgument.岡三オンライン, ItemKind = ItemKind.Future, BaibaiKbn = BaibaiKbn.先物, FutureKind = FutureKind.日経平均先物ミニ, GengetuCode = sc, Side = Side.買, Qty = 2 };
                held.InputOrders.Add(new Broker.Position.InputOrder { Qty = 2, OrderCondition = OrderCondition.FAK成行, InputOrderPriority = OrderPriorityForInput.建日古い順 });
                h.Ok(new CommandCloseOrder { Position = held });
                Assert.Empty(h.Site.FutureLots);
                // Worked: 2 contracts bought at 38,000 and sold at 38,200 gain 200 × 2 × 100 =
                // 40,000, so futures cash ends at 3,040,000.
                Assert.Equal(3000000m + 200 * 2 * 100, h.Site.FutureCash);

                Assert.Equal("取消済", h.FutureOrders().Single().OrderStatus);   // executed orders leave the active list
            }
        }

        [Fact]
        public void FutureSessionLossLogsInAgain()
        {
            using (var h = new Harness(false, true))
            {
                string sc = h.Site.Symbols.First(s => s.KindId == 1).Sc;
                // The futures session is dropped on the site after the futures login, before any
                // order is sent.
                h.Site.ExpireFutureSession();
                // The limit sell still succeeds and stays working, so the broker is expected to
                // log in again with its stored futures passwords before it sends the order.
                Assert.True(h.OpenFuture(sc, Side.売, 1, 39000m).Result);
                Assert.Single(h.FutureOrders(false));
            }
        }
    }
}
