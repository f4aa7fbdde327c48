// Stands in for the RSS spreadsheet feed: the DDE server (service "RSS") of the broker's trading tool that DdeEngine reads
// through NDde. It serves the NDde stand-in (stubs/NDde) on TCP 127.0.0.1:18071, one connection per conversation, lines
// in Shift_JIS: topics "<code>.T" (stocks, 4-character codes) and "<N225|N225M|TOPIX|GRW250><yyyymm>.OS" (futures, as
// RealTimeEngine.MakeFutureCode builds them), the item names that DdeEngine asks for. Prices take a random step every
// interval and each advised item whose text changed is pushed to its conversation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace RssFeed
{
    public class RssFeedServer : IDisposable
    {
        public const int Port = 18071;
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");
        static readonly Regex StockTopic = new Regex(@"^([0-9][0-9A-Z]{3})\.T$");
        static readonly Regex FutureTopic = new Regex(@"^(N225M|N225|TOPIX|GRW250)(\d{4})(\d{2})\.OS$");
        static readonly Dictionary<string, Tuple<string, decimal, decimal>> Futures = new Dictionary<string, Tuple<string, decimal, decimal>>
        {
            { "N225", Tuple.Create("日経225先物", 38000m, 10m) }, { "N225M", Tuple.Create("日経225mini", 38000m, 5m) },
            { "TOPIX", Tuple.Create("TOPIX先物", 2700m, 0.5m) }, { "GRW250", Tuple.Create("グロース250先物", 650m, 1m) },
        };

        /// <summary>
        /// Conversations arrive as loopback TCP connections carrying tab-separated Shift_JIS lines,
        /// one connection per conversation, whereas the feed this imitates is reached through
        /// Windows DDE.
        /// </summary>
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
        readonly Timer timer;
        readonly int interval;
        readonly Random random = new Random();
        readonly Dictionary<string, Quote> quotes = new Dictionary<string, Quote>();
        readonly List<Conversation> conversations = new List<Conversation>();

        public RssFeedServer(int intervalMs = 1000)
        {
            interval = intervalMs;
            timer = new Timer(_ => Tick());
        }

        public void Start()
        {
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            listener.BeginAcceptTcpClient(Accept, null);
            timer.Change(interval, interval);
        }

        public void Dispose()
        {
            timer.Change(Timeout.Infinite, Timeout.Infinite);
            listener.Stop();
            lock (conversations) { foreach (var c in conversations.ToList()) c.Tcp.Close(); }
        }

        public static void Main(string[] args)
        {
            new RssFeedServer(args.Length > 0 ? int.Parse(args[0]) : 1000).Start();
            Console.WriteLine("RSS feed stand-in: DDE service RSS on 127.0.0.1:" + Port);
            Thread.Sleep(Timeout.Infinite);
        }

        void Accept(IAsyncResult ar)
        {
            TcpClient tcp;
            try { tcp = listener.EndAcceptTcpClient(ar); } catch (ObjectDisposedException) { return; }
            listener.BeginAcceptTcpClient(Accept, null);
            var c = new Conversation { Tcp = tcp };
            lock (conversations) conversations.Add(c);
            new Thread(() => Serve(c)) { IsBackground = true }.Start();
        }

        void Serve(Conversation c)
        {
            try
            {
                var reader = new StreamReader(c.Tcp.GetStream(), Sjis);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var f = line.Split('\t');
                    string value;
                    lock (quotes) value = Handle(c, f);
                    c.Send(value == null ? "ERR\t" + f[0] + " を処理できません" : "OK\t" + value);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (conversations) conversations.Remove(c);
            c.Tcp.Close();
        }

        // null = the transaction is refused (DDE's negative acknowledge)
        string Handle(Conversation c, string[] f)
        {
            string value = null;
            if (f[0] == "CONNECT" && f.Length == 3 && f[1].Equals("RSS", StringComparison.OrdinalIgnoreCase))
            {
                c.Quote = FindQuote(f[2]);
                return c.Quote == null ? null : "";
            }
            if (c.Quote == null || f.Length < 2 || !c.Quote.Items.TryGetValue(f[1], out value)) return null;
            switch (f[0])
            {
                case "REQUEST": return value;
                case "ADVISE": lock (c.Advised) c.Advised[f[1]] = Tuple.Create(f.Length > 2 ? f[2] : "1", value); return "";
                case "UNADVISE": lock (c.Advised) return c.Advised.Remove(f[1]) ? "" : null;
            }
            return null;
        }

        Quote FindQuote(string topic)
        {
            Quote q;
            if (quotes.TryGetValue(topic, out q)) return q;
            var s = StockTopic.Match(topic);
            var m = FutureTopic.Match(topic);
            if (s.Success)
            {
                // A stock's starting price comes from a hash of its code and falls between 100 and
                // 9099; the real feed would report the issue's actual previous close instead.
                int h = s.Groups[1].Value.Aggregate(7, (a, ch) => a * 31 + ch) & 0x7fffffff;
                decimal price = 100 + h % 9000;
                q = new Quote("銘柄" + s.Groups[1].Value, price, price < 3000 ? 1 : price < 5000 ? 5 : 10, true, random);
            }
            else if (m.Success)
            {
                var fu = Futures[m.Groups[1].Value];
                q = new Quote(fu.Item1 + " " + m.Groups[2].Value.Substring(2) + "/" + m.Groups[3].Value, fu.Item2, fu.Item3, false, random);
            }
            else return null;
            return quotes[topic] = q;
        }

        void Tick()
        {
            lock (quotes) foreach (var q in quotes.Values) q.Step();
            Conversation[] all;
            lock (conversations) all = conversations.ToArray();
            foreach (var c in all)
            {
                if (c.Quote == null) continue;
                lock (c.Advised)
                {
                    foreach (var item in c.Advised.Keys.ToList())
                    {
                        var a = c.Advised[item];
                        var value = c.Quote.Items[item];   // Items is replaced whole, never changed in place
                        if (value == a.Item2) continue;
                        c.Advised[item] = Tuple.Create(a.Item1, value);
                        c.Send("DATA\t" + item + "\t" + a.Item1 + "\t" + value);
                    }
                }
            }
        }

        class Conversation
        {
            public TcpClient Tcp;
            public Quote Quote;
            public readonly Dictionary<string, Tuple<string, string>> Advised = new Dictionary<string, Tuple<string, string>>();   // item -> (format, text last sent)

            public void Send(string line)
            {
                var bytes = Sjis.GetBytes(line + "\n");
                try { lock (this) Tcp.GetStream().Write(bytes, 0, bytes.Length); }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException) { }
            }
        }

        /// <summary>One issue's day: the session so far and the board around the last price; Items holds every item's text.</summary>
        class Quote
        {
            readonly string name;
            readonly decimal tick, prevClose, yearHigh, yearLow;
            readonly bool stock;
            readonly Random random;
            decimal price, open, high, low, vwapSum;
            long volume;
            int direction;
            DateTime openTime, highTime, lowTime, priceTime;
            public Dictionary<string, string> Items;

            public Quote(string name, decimal basePrice, decimal tick, bool stock, Random random)
            {
                this.name = name; this.tick = tick; this.stock = stock; this.random = random;
                prevClose = basePrice;
                yearHigh = basePrice + tick * 300;
                yearLow = Math.Max(tick, basePrice - tick * 300);
                price = open = high = low = basePrice + tick * random.Next(-5, 6);
                openTime = highTime = lowTime = priceTime = DateTime.Now;
                volume = 100 * random.Next(1, 100);
                vwapSum = price * volume;
                Build();
            }

            public void Step()
            {
                var last = price;
                // Prices move by a random step of up to two ticks each interval rather than
                // following exchange trades.
                price = Math.Max(tick, price + tick * random.Next(-2, 3));
                direction = Math.Sign(price - last);
                priceTime = DateTime.Now;
                if (price > high) { high = price; highTime = priceTime; }
                if (price < low) { low = price; lowTime = priceTime; }
                long traded = (stock ? 100 : 1) * random.Next(1, 50);
                volume += traded;
                vwapSum += price * traded;
                Build();
            }

            void Build()
            {
                string P(decimal v) => v.ToString("0.00");
                string T(DateTime t) => t.ToString("HH:mm:ss");
                string Z(int n) => new string(n.ToString().Select(ch => (char)(ch - '0' + '０')).ToArray());
                // PER, PBR, the market-order quantities and the four record dates are the same
                // fixed values for every issue, and the listing-record and evening-session prices
                // are derived from the year range and the previous close, where the real feed
                // reports each issue's own figures.
                var d = new Dictionary<string, string>
                {
                    { "銘柄名称", name }, { "現在値", P(price) }, { "現在値フラグ", "" }, { "現在値ティック", direction > 0 ? "↑" : direction < 0 ? "↓" : "→" },
                    { "現在値詳細時刻", T(priceTime) }, { "前日終値", P(prevClose) }, { "前日比", P(price - prevClose) },
                    { "前日比率", (Math.Round((price - prevClose) * 100 / prevClose, 2)).ToString("0.00") },
                    { "始値", P(open) }, { "始値詳細時刻", T(openTime) }, { "高値", P(high) }, { "高値詳細時刻", T(highTime) },
                    { "安値", P(low) }, { "安値詳細時刻", T(lowTime) }, { "出来高", volume.ToString() },
                    { "売買代金", ((long)vwapSum).ToString() }, { "出来高加重平均", (vwapSum / volume).ToString("0.0000") },
                    { "OVER気配数量", (volume * 3).ToString() }, { "UNDER気配数量", (volume * 2).ToString() },
                    { "売成行数量", "0" }, { "買成行数量", "0" }, { "ＰＥＲ", "15.20" }, { "ＰＢＲ", "1.30" },
                    { "年初来高値", P(Math.Max(yearHigh, high)) }, { "年初来安値", P(Math.Min(yearLow, low)) },
                    { "上場来高値", P(Math.Max(yearHigh * 2, high)) }, { "上場来安値", P(Math.Min(yearLow / 2, low)) },
                    { "年初来高値日付", "2026/03/02" }, { "年初来安値日付", "2026/08/05" }, { "上場来高値日付", "2024/07/11" }, { "上場来安値日付", "2009/03/10" },
                    { "前場終値", P(open) }, { "後場始値", P(open) }, { "特別売気配フラグ", "" }, { "特別買気配フラグ", "" },
                    { "日中始値", P(open) }, { "日中高値", P(high) }, { "日中安値", P(low) },
                    { "夕場始値", P(prevClose) }, { "夕場高値", P(prevClose + tick * 20) }, { "夕場安値", P(prevClose - tick * 20) }, { "夕場終値", P(prevClose) },
                };
                for (int k = 1; k <= 10; k++)
                {
                    d["最良売気配値" + Z(k)] = P(price + tick * k);
                    d["最良買気配値" + Z(k)] = P(Math.Max(tick, price - tick * k));
                    // Board quantities are drawn at random on every rebuild rather than taken from
                    // an order book, so they change even when the price does not.
                    d["最良売気配数量" + Z(k)] = ((stock ? 100 : 1) * random.Next(1, 200)).ToString();
                    d["最良買気配数量" + Z(k)] = ((stock ? 100 : 1) * random.Next(1, 200)).ToString();
                }
                Items = d;
            }
        }
    }
}
