/*
 * Wires the shared real-time manager to one RSS engine and checks the data flow against a feed
 * server started inside each test. Values must reach a handler, keep changing while subscribed,
 * stop after deletion, and a missing feed must make the engine's Add throw ConnectException. The
 * manager comes from GetInstance and the engine is static, so each test instance reinitializes the
 * same manager and registers the same engine again. The handler collects values into a list
 * guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using RssFeed;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Xunit;

namespace Tests
{
    // RealTimeDataManager and the RSS engine joined as the main window joins them (Form1.cs:446-515), against the feed stand-in.
    public class RealTimeTests
    {
        static readonly WrappedDdeEngine engine = new WrappedDdeEngine();
        readonly RealTimeDataManager manager = RealTimeDataManager.GetInstance();
        readonly List<string> values = new List<string>();

        public RealTimeTests()
        {
            manager.GetSortEngine = () => "[\"RSS\"]";
            manager.Initialize();
            manager.AddEngine(EngineType.RSS, engine);
            manager.EngineSwitchOnOff(EngineType.RSS, true);
            manager.StartEngine();
        }

        /// <summary>
        /// Each test that needs a feed starts it here and disposes it at the end of its using
        /// block.
        /// </summary>
        static RssFeedServer Feed()
        {
            var feed = new RssFeedServer(50);
            feed.Start();
            return feed;
        }

        void Handler(RealTimeItem r, Element e, string s)
        {
            // Values can be added by engine callbacks while the test is reading, hence the lock
            // around the list.
            lock (values) values.Add(s);
        }

        bool WaitFor(Func<bool> done)
        {
            // Polls up to 100 times at 50 ms, about five seconds, then checks once more so the
            // return value reflects the final state.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
            return done();
        }

        int Count()
        {
            lock (values) return values.Count;
        }

        [Fact]
        public void AddedItemGetsItsValue()
        {
            var item = new RealTimeItem("8306");
            using (Feed())
            {
                manager.Add(item, ElementGroup.None, Element.現在値, Handler);
                // The list is read right after Add with no wait, so the first value must already
                // be there. It must parse as a positive number and must not contain ".00".
                Assert.True(decimal.Parse(values[0]) > 0);
                Assert.DoesNotContain(".00", values[0]);
                manager.Delete(item, ElementGroup.None, Element.現在値, Handler);
            }
        }

        [Fact]
        public void AdvisedChangeReachesHandler()
        {
            var item = new RealTimeItem(FutureKind.日経平均先物ミニ, "2026/12");
            using (Feed())
            {
                manager.Add(item, ElementGroup.現在値のみ, Element.None, Handler);
                // Three distinct values show that the feed's changes keep reaching the handler.
                Assert.True(WaitFor(() => { lock (values) return values.Distinct().Count() >= 3; }));
                manager.Delete(item, ElementGroup.現在値のみ, Element.None, Handler);
            }
        }

        [Fact]
        public void DeletedItemStopsGettingThem()
        {
            var item = new RealTimeItem("6758");
            using (Feed())
            {
                manager.Add(item, ElementGroup.None, Element.現在値, Handler);
                Assert.True(WaitFor(() => Count() >= 2));
                manager.Delete(item, ElementGroup.None, Element.現在値, Handler);
                // Delete removes the engine's entry, keyed as the code plus ".T". The value count
                // then stays unchanged over 300 ms.
                Assert.False(engine.codeMap.ContainsKey("6758.T"));
                int n = Count();
                Thread.Sleep(300);
                Assert.Equal(n, Count());
            }
        }

        [Fact]
        public void FeedNotRunningGivesConnectException()
        {
            var item = new RealTimeItem("9432");
            // No feed is started in this test, so the engine's Add throws.
            var ex = Assert.Throws<RealTimeEngine.ConnectException>(() => engine.Add(item, ElementGroup.None, Element.現在値, manager.EngineDispatcher));
            Assert.Contains("RSSとの接続処理に失敗しました", ex.Message);
            manager.Add(item, ElementGroup.None, Element.現在値, Handler);   // the manager logs it and goes on
            Assert.Equal(0, Count());
            Assert.False(engine.codeMap.ContainsKey("9432.T"));
            manager.Delete(item, ElementGroup.None, Element.現在値, Handler);
        }
    }
}
