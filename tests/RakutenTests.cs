/*
 * Drives the broker manager's commands end to end against a broker site served in process. Each
 * test builds a Harness, which starts the site, registers account credentials and, by default,
 * logs in. The test then sends commands and checks both the returned results and the site's own
 * state: cash, lots, restrictions and IPO applications. Credentials are read through lambdas when
 * they are needed, so a test can change a password field after construction and the next login or
 * order uses the new value. Each test disposes its harness in a using block.
 */
using System;
using System.Linq;
using Weldaro;
using Weldaro.Definitions;
using Xunit;
using static Weldaro.baseBrokerManager;

namespace Tests
{
    /// <summary>Rakuten through baseBrokerManager's commands against the in-process stand-in (stubs/RakutenSite).</summary>
    public class RakutenTests
    {
        /// <summary>
        /// Binds the generic broker harness to this site type. It keeps the login and trade
        /// passwords in mutable fields seeded from the site's own values, so a test can swap in a
        /// wrong one and later restore it.
        /// </summary>
        sealed class Harness : BrokerHarness<RakutenSite.RakutenSite>
        {
            public string LoginPassword, TradePassword;

            /// <summary>
            /// With login false, construction stops after the account setup and leaves the session
            /// logged out, for tests that drive the login themselves. Otherwise the login result
            /// must be true or construction fails the test.
            /// </summary>
            public Harness(bool login = true) : base(BrokerTypeArgument.楽天)
            {
                LoginPassword = Site.LoginPassword;
                TradePassword = Site.TradePassword;
                Site.Start();
                // The lambdas capture the harness rather than the current password strings, so
                // later writes to LoginPassword or TradePassword reach the next command. The last
                // three arguments are null here, whereas the SBI harness fills those slots with
                // futures credentials.
                Run(() => new Broker.AccountSetting(() => Site.LoginId, () => LoginPassword, () => TradePassword, null, null, null));
                if (login) Assert.True(Send<CommandResultLogin>(new CommandLogin()).Result);
            }
        }

        [Fact]
        public void LoginWithTheImageStep()
        {
            using (var h = new Harness(false))
            {
                // With the image step switched on, login fails with a 2FA exception that carries
                // ten images to choose from.
                h.Site.Require2FA = true;
                var login = h.Send<CommandResultLogin>(new CommandLogin());
                var ex = Assert.IsType<LoginAuth2FAException>(login.ResultException);
                Assert.Equal(10, ex.Auth2FAImages.Count);

                // Only the first chosen index is wrong: (MailedImages[0] + 1) % 10 always names a
                // different image among the ten, wrapping 9 to 0. The last two slots hold -1 in
                // both this attempt and the correct one.
                var wrong = new CommandAuth2FA.Auth2FAParamRakuten { SelectedImage = new[] { (h.Site.MailedImages[0] + 1) % 10, h.Site.MailedImages[1], -1, -1 } };
                var failed = h.Send<CommandResultAuth2FA>(new CommandAuth2FA { Auth2FaParam = wrong });
                Assert.Equal("追加認証に失敗しました。", Assert.IsType<LoginAuth2FAException>(failed.ResultException).Message);

                var right = new CommandAuth2FA.Auth2FAParamRakuten { SelectedImage = new[] { h.Site.MailedImages[0], h.Site.MailedImages[1], -1, -1 } };
                // The correct pick completes the login: the broker becomes ready and its
                // registration info reads TesuuryouZeroCourse as false.
                h.Ok(new CommandAuth2FA { Auth2FaParam = right });
                Assert.True(h.Broker.IsReady);
                Assert.False(((Broker.RakutenAccountRegistInfo)h.Broker.BrokerRegistInfo).TesuuryouZeroCourse);
            }
        }

        [Fact]
        public void WrongPasswordGivesTheLoginError()
        {
            using (var h = new Harness(false))
            {
                // This change after construction takes effect because the account setting reads
                // the password through a lambda at login time.
                h.LoginPassword = "wrong";
                var r = h.Send<CommandResultLogin>(new CommandLogin());
                Assert.False(r.Result);
                Assert.Equal("ログインに失敗しました。", Assert.IsType<LoginException>(r.ResultException).Message);
            }
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            using (var h = new Harness())
            {
                h.Ok(new CommandLogout());
                Assert.False(h.Broker.IsReady);
                // Once logged out, a summary request fails with NotLoginException.
                Assert.IsType<NotLoginException>(h.Send<CommandResultSummary>(new CommandSummary()).ResultException);
            }
        }

        [Fact]
        public void SummaryFollowsTheCash()
        {
            using (var h = new Harness())
            {
                Assert.Equal("5,000,000", h.Send<CommandResultSummary>(new CommandSummary()).Summary["現物買付可能額"]);
                // A limit of 2,400 stays working below the site's 2,500 fill price. It holds 100 ×
                // 2,400 = 240,000, so buying power drops from 5,000,000 to 4,760,000.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);   // a working buy holds 240,000
                var s = h.Send<CommandResultSummary>(new CommandSummary()).Summary;
                Assert.Equal("4,760,000", s["現物買付可能額"]);
                Assert.Equal("15,866,666", s["信用新規建余力"]);
            }
        }

        [Fact]
        public void StockInfoReadsMarketsMarginAndPremium()
        {
            using (var h = new Harness())
            {
                // Name, trading unit, preferred market, the two margin flags and the premium sell
                // commission are all read for code 9984.
                var info = h.Send<CommandResultStockInfo>(new CommandStockInfo("9984")).stockInfo;
                Assert.Equal("ソフトバンクグループ", info.Name);
                Assert.Equal(100, info.unit);
                Assert.Equal(Market.東証, info.PriorityMarket);
                Assert.True(info.OneDayTradeSellFlg && info.SeidoSinyoBuyFlg);
                Assert.Equal(12m, info.PremiumSellCommission);
                // An unknown code yields a null stockInfo instead of an error result.
                Assert.Null(h.Send<CommandResultStockInfo>(new CommandStockInfo("0000")).stockInfo);
            }
        }

        [Fact]
        public void MarginSelfRegulationReadsCompanyRestrictions()
        {
            using (var h = new Harness())
            {
                // The restriction's start date is tomorrow, formatted yyyy/MM/dd, so it must not
                // be counted among today's regulations.
                h.Site.Restrictions.Add(new RakutenSite.Restriction { Code = "7203", Name = "トヨタ自動車", Kind = "(社内)新規買停止", From = DateTime.Today.AddDays(1).ToString("yyyy/MM/dd") });
                var regs = h.Send<CommandResultGetMarginSelfRegulation>(new CommandGetMarginSelfRegulation()).marginTradeFlgsMap;
                // 9984 comes from the site's existing list: margin selling is blocked and margin
                // buying stays allowed.
                Assert.False(regs["9984"].SeidoSinyoSellFlg);
                Assert.True(regs["9984"].SeidoSinyoBuyFlg);
                Assert.False(regs.ContainsKey("7203"));   // starts tomorrow
            }
        }

        [Fact]
        public void CashBuyIsListedFilledAndSold()
        {
            using (var h = new Harness())
            {
                // With price 0 the buy fills at once at 2,500. It shows only in the full order
                // list, and Orders(false) is empty after the fill.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 200, 0m).Result);
                var o = h.Orders().Single();
                Assert.Equal("約定", o.OrderStatus);
                Assert.Equal((BaibaiKbn.現物, Side.買, 200u, 2500m), (o.BaibaiKbn, o.Side, o.TotalContractQty, o.ContractAvePrice));
                Assert.Empty(h.Orders(false));

                var pos = h.Positions(false).Single();
                Assert.Equal((200, 2500m, AzukariKbn.特定), (pos.Qty, pos.Price, pos.AzukariKbn));
                // Raising the price to 2,600 and selling all 200 shares at market gains 200 × 100
                // = 20,000 over the 2,500 cost, so cash ends at 5,020,000.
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
                // A wrong trade PIN is rejected with the site's own text. After the PIN is
                // restored, a 10,000-share margin buy is refused for lack of margin capacity, and
                // neither attempt leaves an order behind.
                h.TradePassword = "9999";
                Assert.Equal("取引暗証番号が正しくありません。", Assert.IsType<OpenOrderException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException).Message);
                h.TradePassword = h.Site.TradePassword;
                Assert.Equal("信用新規建余力が不足しています。", Assert.IsType<OpenOrderException>(h.Open(BaibaiKbn.信用, Side.買, 10000, 0m, MarginKbn.制度).ResultException).Message);
                Assert.Empty(h.Orders());
            }
        }

        [Fact]
        public void CancelAndCorrectAWorkingOrder()
        {
            using (var h = new Harness())
            {
                // Both limit buys sit below the 2,500 fill price, so both stay working.
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2400m).Result);
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 2300m).Result);
                var working = h.Orders(false);
                Assert.Equal(2, working.Count);

                // The 2,300 order is cancelled and the 2,400 one is corrected to 2,500, which is
                // enough to fill it. Sorted by order number, the first order reads filled and the
                // second reads cancelled.
                h.Ok(new CommandCancelOrder { Order = working.Single(o => o.Price == 2300m) });
                var correct = working.Single(o => o.Price == 2400m);
                correct.CorrectPrice = 2500m;
                h.Ok(new CommandCorrectOrder { Arg = new CorrectOrderArgument { Order = correct, CorrectNariyukiOrSasine = CorrectOrderArgument.NariyukiOrSasine.Sasine } });

                var all = h.Orders();
                Assert.Equal(new[] { "約定", "取消済" }, all.OrderBy(o => o.OrderNumber).Select(o => o.OrderStatus));
                Assert.Empty(h.Orders(false));
                // Only the corrected order produced a position, of 100 shares.
                Assert.Equal(100, h.Positions(false).Single().Qty);
            }
        }

        [Fact]
        public void MarginOpenRepayAndReceipt()
        {
            using (var h = new Harness())
            {
                // One standard-margin short and one general-margin long, both sent at market. Only
                // the short is inspected: 100 shares, with a single lot traded today.
                Assert.True(h.Open(BaibaiKbn.信用, Side.売, 100, 0m, MarginKbn.制度).Result);
                Assert.True(h.Open(BaibaiKbn.信用, Side.買, 200, 0m, MarginKbn.一般).Result);
                var positions = h.Positions(true);
                var sell = positions.Single(p => p.Side == Side.売);
                Assert.Equal((TategyokuKbn.信用売, MarginKbn.制度, 100, DateTime.Today), (sell.TategyokuKbn, sell.MarginKbn, sell.Qty, sell.Details.Single().TradeDay));

                // The short opened at 2,500 and is repaid at 2,400, gaining 100 × 100 = 10,000 in
                // cash.
                h.Site.SetPrice("7203", 2400m);
                h.Ok(new CommandCloseOrder { Position = Harness.ForClose(sell, 0m) });
                Assert.Equal(5000000m + 100 * 100m, h.Site.Cash);

                var buy = h.Positions(true).Single();
                Assert.Equal(MarginKbn.一般, buy.MarginKbn);
                // Delivery (現引) turns the 200-share margin long into a 200-share cash holding at
                // its 2,500 open price, and it is recorded as a 現引 order.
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
                // A single IPO is listed with a 1,000-share cap and an empty cancel link before
                // any application.
                Assert.Equal(("9999", 1000L, ""), (ipo.Code, ipo.MaxQty, ipo.CancelLink));

                // A 2,000-share application exceeds the 1,000 cap and is refused, while 300 shares
                // is accepted.
                var tooMany = h.Send<CommandResultOpenIPOOrder>(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 2000, Url = ipo.ApplyLink } });
                Assert.IsType<OpenIPOOrderException>(tooMany.ResultException);
                h.Ok(new CommandOpenIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Qty = 300, Url = ipo.ApplyLink } });

                // The listing is re-read so that ApplicationDetails and the cancel link reflect
                // the accepted application.
                ipo = h.Send<CommandResultGetIPO>(new CommandGetIPO()).IPO.Single();
                Assert.Equal("300株 ストライクプライス ", ipo.ApplicationDetails);
                h.Ok(new CommandCancelIPOOrder { IpoOrder = new Broker.IPOOrder { Code = ipo.Code, Url = ipo.CancelLink } });
                Assert.Equal(0, h.Site.Ipos.Single().AppliedQty);
            }
        }

        [Fact]
        public void RiskBasedAuthIsCompletedByTheBrokerSpecificCommand()
        {
            using (var h = new Harness())
            {
                // With risk-based auth required, an order fails with a message that starts with
                // the phone number to dial.
                h.Site.RequireRiskBaseAuth = true;
                var ex = Assert.IsType<RiskBaseRequiredException>(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).ResultException);
                Assert.StartsWith(h.Site.Phone + " にダイヤル", ex.Message);

                // Reporting completion before anyone has dialled is refused with the site's reason
                // inside the message.
                var early = h.Send<CommandResultBrokerSpecific>(new CommandBrokerSpecific { arg = new RakutenSpecificSendRiskBaseAuthResultArgument() });
                Assert.Equal("リスクベース認証完了処理に失敗しました（リスクベース認証を行っていません。）", Assert.IsType<BrokerSpecificException>(early.ResultException).Message);

                // After the number is dialled, the same completion command succeeds and an
                // identical order now goes through.
                Assert.True(h.Site.Dial(h.Site.Phone));
                h.Ok(new CommandBrokerSpecific { arg = new RakutenSpecificSendRiskBaseAuthResultArgument() });
                Assert.True(h.Open(BaibaiKbn.現物, Side.買, 100, 0m).Result);
            }
        }
    }
}
