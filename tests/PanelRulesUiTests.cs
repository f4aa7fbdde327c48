/*
 * Drives the saved-order, alert and summary panels and the log listener directly with price ticks
 * and data. The tests check when triggers fire and how row order survives a save and reload. xUnit
 * runs the constructor before each test, so the RealTimeDataManager and its idle engine are
 * started first every time. Prices reach the panels as strings through their real-time callbacks,
 * with Element.現在値 as the element.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using tppcli;
using tppcli.UserControls;
using Weldaro;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Xunit;
using static Weldaro.Broker;

namespace Tests
{
    // The rules of the saved-order, alert and summary panels, run through the panels' own classes without the main window
    public class PanelRulesUiTests
    {
        public PanelRulesUiTests()
        {
            // as the main window starts while the market is closed: the panels register with the idle engine
            RealTimeDataManager.GetInstance().Initialize();
            RealTimeDataManager.GetInstance().IdleEngine();
        }

        /// <summary>
        /// Builds a close-type saved order whose trigger direction is StopTriggerDir.以下. Passing a
        /// TrailingStop switches the operation to the trailing kind and attaches the stop.
        /// </summary>
        static SavedOrder Stop(string code, decimal trigger, SavedOrder.TrailingStop trailing = null) => new SavedOrder
        {
            Guid = Guid.NewGuid(), Code = code, ItemKind = ItemKind.Stock, CommandType = SavedOrder.EnumCommandType.Close,
            Operation = trailing == null ? SavedOrder.OperationType.TPP逆指値 : SavedOrder.OperationType.TPPトレイリングストップ,
            TriggerInfo = new SavedOrder.Trigger { TriggerPrice = trigger, StopTriggerDir = StopTriggerDir.以下 }, TrailingStopInfo = trailing,
        };

        [Fact]
        public void StopFiresAtItsPriceAndTrailingStopFollowsTheHigh()
        {
            new LogControl();
            using (var panel = new SavedOrderControl { brokerManager = new baseBrokerManager() })
            {
                var stop = Stop("7203", 1000m);
                var trailing = Stop("6758", 900m, new SavedOrder.TrailingStop { Target = 1100m, Threshold = 100m, InitTriggerPrice = 900m });
                panel.AddSavedOrder(stop);
                panel.AddSavedOrder(trailing);
                // Feeds one last-trade tick for a code, passing the price as its decimal string.
                Action<string, decimal> last = (code, p) => panel.RealTimeLastTradeUpdate(new RealTimeItem(code), Element.現在値, p.ToString());

                last("7203", 1010m);
                last("6758", 990m);
                // At 1010 the 1000 stop has not been reached, so it is still registered.
                Assert.True(stop.TriggerRegistered);
                last("7203", 1000m);
                Assert.False(stop.TriggerRegistered);   // sent and taken off the panel

                // below its target the trailing stop stays; from there its stop follows the highest price less the width, never down
                foreach (var (p, trigger) in new[] { (1050m, 900m), (1100m, 1000m), (1080m, 1000m), (1200m, 1100m), (1150m, 1100m) })
                {
                    // With a target of 1100 and a width of 100: 1050 is below the target, so the
                    // trigger stays 900. 1100 sets 1000, 1080 leaves it there, 1200 raises it to
                    // 1100, and 1150 leaves it at 1100.
                    last("6758", p);
                    Assert.Equal(trigger, trailing.TriggerInfo.TriggerPrice);
                }
                // Attainment keeps the highest price seen, 1200, and since no tick fell to 1100
                // the order is still registered.
                Assert.Equal(1200m, trailing.TrailingStopInfo.Attainment);
                Assert.True(trailing.TriggerRegistered);
            }
        }

        [Fact]
        public void AlertFiresOnceWhenItsItemReachesThePrice()
        {
            using (var panel = new AlertControl())
            {
                var alert = new AlertControl.AlertData
                {
                    Guid = Guid.NewGuid(), ItemKind = ItemKind.Stock, Code = "7203",
                    Price = new AlertControl.AlertData.AlertParameter<decimal> { AlertValue = 1000m, Condition = AlertControl.GreaterLess.以上 },
                };
                // A single price alert on 7203 with condition 以上 at 1000.
                panel.AddAlert(alert);

                // A tick for another code, even one above 1000, and a tick of 990 for 7203 both
                // leave the alert unfired.
                panel.NotifyRealTimeData(new RealTimeItem("6758"), Element.現在値, "1200");
                panel.NotifyRealTimeData(new RealTimeItem("7203"), Element.現在値, "990");
                Assert.False(alert.Alerted);
                panel.NotifyRealTimeData(new RealTimeItem("7203"), Element.現在値, "1000");
                // 1000 meets the 以上 condition exactly, and the price that fired the alert is kept
                // as LastValue.
                Assert.True(alert.Alerted);
                Assert.Equal(1000m, alert.Price.LastValue);
            }
        }

        [Fact]
        public void SummaryRowOrderIsKeptAcrossAReload()
        {
            // GetTempFileName creates the file, so it is deleted at once to hand CustomRowOrder a
            // path with no saved order yet.
            string file = Path.GetTempFileName();
            File.Delete(file);
            Func<string[], CustomRowOrder.Order> order = names => new CustomRowOrder.Order { rowNames = names.Select(n => new CustomRowOrder.Order.RowName { ItemKind = ItemKind.Stock, Name = n }).ToList() };
            Func<DataTable> table = () => { var t = new DataTable(); t.Columns.Add("項目名"); t.Columns.Add("値"); return t; };

            // Starts from 現金, 買付余力, 評価額. Swap(0, 1) gives 買付余力, 現金, 評価額, and deleteOrders then
            // removes index 2, 評価額, before Save writes the order to the file.
            var rows = new CustomRowOrder(table(), order(new[] { "現金", "買付余力", "評価額" }), file);
            rows.Swap(0, 1);
            rows.deleteOrders(new[] { 2 });
            rows.Save();

            // the broker now names a new row too: it goes to the end, the hidden one stays hidden
            var t2 = table();
            // The reload reads the saved file: 買付余力 and 現金 keep their swapped order, 評価額 stays
            // out, and 保証金, which the file does not hold, is appended.
            var again = new CustomRowOrder(t2, order(new[] { "現金", "買付余力", "評価額", "保証金" }), file);
            // DataUpdate fills the table from the summary. 評価額 has a value yet gets no row, while
            // 買付余力 and 保証金, which have no value, still get rows.
            again.DataUpdate(new SummaryCollection(ItemKind.Stock) { ["現金"] = "100", ["評価額"] = "300" });
            Assert.Equal(new[] { "買付余力", "現金", "保証金" }, t2.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal("100", t2.Rows[1][1]);
        }

        // log panel: a broker's information line reaches the panel's listener as the main window joins them
        [Fact]
        public void BrokerInformationReachesTheLogPanel()
        {
            // WriteDg receives origin, type and message, which are joined here with colons so the
            // whole line can be matched.
            var listener = new LogControl.LogPanelListener { form = new Form1() };
            var lines = new System.Collections.Generic.List<string>();
            listener.WriteDg += (origin, type, message) => lines.Add(origin + ":" + type + ":" + message);
            var manager = new baseBrokerManager();
            manager.AddTraceListener(listener);
            // The account setting function returns null, since nothing here logs in.
            var broker = manager.AddBroker(baseBrokerManager.BrokerTypeArgument.楽天, () => null);

            // The line is expected to reach the manager's listener with the broker type as origin
            // and Information as the type.
            broker.TraceInformation("ログアウトしました。");

            Assert.Contains("楽天:Information:ログアウトしました。", lines);
        }
    }
}
