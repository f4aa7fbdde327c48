/*
 * Tests the Utils spin helpers, which read a number from a DevExpress editor's Text, step it by a
 * tick or unit, and write it back. It also tests the contract-month lists. The assertions read the
 * resulting Text.
 */
using System;
using tppcli;
using Weldaro.Definitions;
using Xunit;

namespace Tests
{
    public class UtilsTests
    {
        [Fact]
        public void PriceSpin_CrossesTheTickBoundaryAt3000()
        {
            var edit = new DevExpress.XtraEditors.TextEdit { Text = "2999" };
            // Two ticks up from 2999: the first step adds 1 to reach 3000, and the second adds 5
            // because the tick is larger from 3000. Spinning down two ticks retraces 3005 → 3000 →
            // 2999.
            Utils.PriceSpin(Utils.SpinDir.Up, "9999", edit, 2);
            Assert.Equal("3005", edit.Text);
            Utils.PriceSpin(Utils.SpinDir.Down, "9999", edit, 2);
            Assert.Equal("2999", edit.Text);
        }

        [Fact]
        public void FuturePriceSpin_SnapsToTheFutureTick()
        {
            var edit = new DevExpress.XtraEditors.TextEdit { Text = "38003" };
            // 38003 is off the tick grid, and one step up lands on 38010, the next multiple of 10.
            Utils.FuturePriceSpin(Utils.SpinDir.Up, FutureKind.日経平均先物, "2025/06", edit, 1);
            Assert.Equal("38010", edit.Text);
        }

        [Fact]
        public void QtySpin_StepsByTheTradingUnitUpToTheMaximum()
        {
            var unit = new DevExpress.XtraEditors.TextEdit { Text = "100" };
            var qty = new DevExpress.XtraEditors.TextEdit { Text = "150" };
            // With a unit of 100, 150 goes to the next multiple, 200, not to 250. The second step
            // would reach 300 but is capped at the maximum of 250.
            Utils.QtySpin(Utils.SpinDir.Up, 1, unit, qty, 250);
            Assert.Equal("200", qty.Text);
            Utils.QtySpin(Utils.SpinDir.Up, 1, unit, qty, 250);
            Assert.Equal("250", qty.Text);
        }

        [Fact]
        public void GetSpinedNum_FutureStepsByTheSpinSettingUpToTheMaximum()
        {
            var ctl = new TppQtySpinEdit();
            // The step is taken from settings, so the test holds for any configured value.
            // Starting at 1 with a maximum of 1 + step, the first spin reaches the maximum and the
            // second stays there.
            long step = tppcli.Properties.Settings.Default.N225MiniSpinSmall;
            Utils.GetSpinedNum(Utils.SpinDir.Up, Utils.SpinSize.Small, 1, Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                ItemKind.Future, FutureKind.日経平均先物ミニ, "2025/06", ctl, 1 + step);
            Assert.Equal((1 + step).ToString(), ctl.Text);
            Utils.GetSpinedNum(Utils.SpinDir.Up, Utils.SpinSize.Small, 1 + step, Weldaro.baseBrokerManager.BrokerTypeArgument.なし,
                ItemKind.Future, FutureKind.日経平均先物ミニ, "2025/06", ctl, 1 + step);
            Assert.Equal((1 + step).ToString(), ctl.Text);
        }

        [Fact]
        public void GetFutureGengetu_FrontMonthRollsOnTheSQDay()
        {
            // The major list holds four quarterly months and still starts with March on the first
            // day given. The minor list, one day later, starts with the month after March, which
            // is how the front month rolls.
            Assert.Equal(new[] { "2025/03", "2025/06", "2025/09", "2025/12" }, Utils.GetFutureGengetu(Utils.GengetuKind.Major, new DateTime(2025, 3, 13)));
            Assert.Equal(new[] { "2025/04", "2025/05", "2025/06" }, Utils.GetFutureGengetu(Utils.GengetuKind.Minor, new DateTime(2025, 3, 14)));
        }
    }
}
