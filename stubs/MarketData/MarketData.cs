// Stand-in for the public market-data files the program fetches at start (through Weldaro.HostMap):
//   18001 www8.cao.go.jp      /chosei/shukujitsu/syukujitsu.csv  Japanese public holidays (Shift_JIS CSV), computed for last, this and next year
//   18002 www.jpx.co.jp       .../data_j.xlsx                     listed-companies workbook (date, code, name, market, ..., size class), written with NPOI
//   18003 www.traders.co.jp   /market_jp/earnings_calendar/all/all/<page>?term=future  earnings calendar pages, 5 rows a page
//   18004 search.sbisec.co.jp /v2/popwin/attention/stock/margin_M33.html  margin restrictions (Shift_JIS)
//   18004 search.sbisec.co.jp /v2/popwin/attention/stock/margin_M29.html  SBI's own margin restrictions (Shift_JIS)
// The listed companies, their next earnings dates and the restricted codes are kept in memory (Companies).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using NPOI.XSSF.UserModel;

namespace MarketData
{
    public class Company
    {
        public string Code, Name, Market, Size;
        public DateTime Earnings;
        public bool SellRestricted;
    }

    public class MarketDataSite : IDisposable
    {
        public List<Company> Companies = new List<Company>();
        readonly List<HttpListener> listeners = new List<HttpListener>();
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");

        public MarketDataSite(int basePort = 18001, int firstSite = 0)   // firstSite: serve only the sites from that index on
        {
            DateTime d = DateTime.Today;
            void Add(string code, string name, string market, string size, int days, bool restricted = false) =>
                Companies.Add(new Company { Code = code, Name = name, Market = market, Size = size, Earnings = d.AddDays(days).AddHours(15), SellRestricted = restricted });
            Add("7203", "トヨタ自動車", "プライム（内国株式）", "TOPIX Core30", 10);
            Add("6758", "ソニーグループ", "プライム（内国株式）", "TOPIX Core30", 12);
            Add("9984", "ソフトバンクグループ", "プライム（内国株式）", "TOPIX Core30", 15);
            Add("8306", "三菱ＵＦＪフィナンシャル・グループ", "プライム（内国株式）", "TOPIX Core30", 20);
            Add("6501", "日立製作所", "プライム（内国株式）", "TOPIX Core30", 22);
            Add("4755", "楽天グループ", "プライム（内国株式）", "TOPIX Mid400", 25);
            Add("8628", "松井証券", "プライム（内国株式）", "TOPIX Small 1", 28, true);
            Add("3923", "ラクス", "プライム（内国株式）", "TOPIX Mid400", 30);
            Add("4385", "メルカリ", "プライム（内国株式）", "TOPIX Mid400", 33);
            Add("2138", "クルーズ", "スタンダード（内国株式）", "-", 35, true);
            Add("4488", "ＡＩ　ｉｎｓｉｄｅ", "グロース（内国株式）", "-", 40);

            Func<HttpListenerRequest, (string, byte[])>[] sites = { Holidays, Workbook, Earnings, MarginRegulation };
            for (int i = firstSite; i < sites.Length; i++)
            {
                var l = new HttpListener();
                l.Prefixes.Add($"http://127.0.0.1:{basePort + i}/");
                l.Start();
                listeners.Add(l);
                var site = sites[i];
                new Thread(() => Serve(l, site)) { IsBackground = true }.Start();
            }
        }

        void Serve(HttpListener l, Func<HttpListenerRequest, (string, byte[])> site)
        {
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch (Exception) { return; }
                var (type, body) = site(ctx.Request);
                if (body == null) ctx.Response.StatusCode = 404;
                else { ctx.Response.ContentType = type; ctx.Response.OutputStream.Write(body, 0, body.Length); }
                ctx.Response.Close();
            }
        }

        (string, byte[]) Holidays(HttpListenerRequest req)
        {
            if (!req.Url.AbsolutePath.EndsWith("syukujitsu.csv")) return (null, null);
            var sb = new StringBuilder("国民の祝日・休日月日,国民の祝日・休日名称\r\n");
            for (int y = DateTime.Today.Year - 1; y <= DateTime.Today.Year + 1; y++)
                foreach (var h in HolidaysOf(y)) sb.Append($"{h.Key:yyyy/M/d},{h.Value}\r\n");
            return ("text/csv", Sjis.GetBytes(sb.ToString()));
        }

        /// <summary>
        /// Equinox days come from a fixed formula and no day lying between two holidays is turned
        /// into a holiday here, unlike the Cabinet Office list, which gives the officially
        /// announced dates and includes such in-between days (国民の休日).
        /// </summary>
        public static SortedDictionary<DateTime, string> HolidaysOf(int y)
        {
            DateTime Monday(int month, int nth) { var d = new DateTime(y, month, 1); while (d.DayOfWeek != DayOfWeek.Monday) d = d.AddDays(1); return d.AddDays(7 * (nth - 1)); }
            int t = y - 1980;
            var h = new SortedDictionary<DateTime, string>
            {
                [new DateTime(y, 1, 1)] = "元日", [Monday(1, 2)] = "成人の日", [new DateTime(y, 2, 11)] = "建国記念の日", [new DateTime(y, 2, 23)] = "天皇誕生日",
                [new DateTime(y, 3, (int)(20.8431 + 0.242194 * t - t / 4))] = "春分の日", [new DateTime(y, 4, 29)] = "昭和の日", [new DateTime(y, 5, 3)] = "憲法記念日",
                [new DateTime(y, 5, 4)] = "みどりの日", [new DateTime(y, 5, 5)] = "こどもの日", [Monday(7, 3)] = "海の日", [new DateTime(y, 8, 11)] = "山の日",
                [Monday(9, 3)] = "敬老の日", [new DateTime(y, 9, (int)(23.2488 + 0.242194 * t - t / 4))] = "秋分の日", [Monday(10, 2)] = "スポーツの日",
                [new DateTime(y, 11, 3)] = "文化の日", [new DateTime(y, 11, 23)] = "勤労感謝の日",
            };
            // 日曜の祝日は、次の祝日でない日が休日
            foreach (var d in h.Keys.Where(k => k.DayOfWeek == DayOfWeek.Sunday).ToList())
            {
                var n = d.AddDays(1);
                while (h.ContainsKey(n)) n = n.AddDays(1);
                h[n] = "休日";
            }
            return h;
        }

        (string, byte[]) Workbook(HttpListenerRequest req)
        {
            if (!req.Url.AbsolutePath.EndsWith("data_j.xlsx")) return (null, null);
            var wb = new XSSFWorkbook();
            var sheet = wb.CreateSheet("Sheet1");
            string[] head = { "日付", "コード", "銘柄名", "市場・商品区分", "33業種コード", "33業種区分", "17業種コード", "17業種区分", "規模コード", "規模区分" };
            var r0 = sheet.CreateRow(0);
            for (int i = 0; i < head.Length; i++) r0.CreateCell(i).SetCellValue(head[i]);
            int n = 1;
            foreach (var c in Companies)
            {
                var r = sheet.CreateRow(n++);
                r.CreateCell(0).SetCellValue(double.Parse(DateTime.Today.ToString("yyyyMMdd")));
                r.CreateCell(1).SetCellValue(double.Parse(c.Code));
                r.CreateCell(2).SetCellValue(c.Name);
                r.CreateCell(3).SetCellValue(c.Market);
                // Every company gets "-" in the industry and size-code columns here, while the
                // exchange's own list fills these columns with codes for listed stocks.
                for (int i = 4; i < 9; i++) r.CreateCell(i).SetCellValue("-");
                r.CreateCell(9).SetCellValue(c.Size);
            }
            var ms = new MemoryStream();
            wb.Write(ms, true);
            return ("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ms.ToArray());
        }

        (string, byte[]) Earnings(HttpListenerRequest req)
        {
            var path = req.Url.AbsolutePath;
            if (!path.StartsWith("/market_jp/earnings_calendar/all/all/") || !int.TryParse(path.Substring(37), out int page)) return (null, null);
            var rows = Companies.Where(c => c.Earnings >= DateTime.Today).OrderBy(c => c.Earnings).Skip((page - 1) * 5).Take(5).ToList();
            var sb = new StringBuilder("<html><body>");
            if (rows.Count == 0) sb.Append("<p>該当する銘柄がありません</p>");
            else
            {
                sb.Append("<table class=\"data_table table inner_elm\"><thead><tr><th>日付</th><th>時刻</th><th>銘柄</th></tr></thead><tbody>");
                foreach (var c in rows)
                    sb.Append($"<tr><td>{c.Earnings:MM/dd}</td><td>{c.Earnings:HH:mm}</td><td><a href=\"/stocks/{c.Code}/\">{c.Name}</a></td></tr>");
                sb.Append("</tbody></table>");
            }
            return ("text/html; charset=utf-8", Encoding.UTF8.GetBytes(sb.Append("</body></html>").ToString()));
        }

        (string, byte[]) MarginRegulation(HttpListenerRequest req)
        {
            if (req.Url.AbsolutePath.EndsWith("margin_M29.html")) return MarginRegulationM29();
            if (!req.Url.AbsolutePath.EndsWith("margin_M33.html")) return (null, null);
            var sb = new StringBuilder("<html><body><!--HEADER_M33_BEGIN--><table><tbody><tr><td><table><tbody><tr><th>銘柄名</th><th>コード</th><th>規制</th><th>内容</th></tr>");
            foreach (var c in Companies.Where(c => c.SellRestricted))
                sb.Append($"<tr><td>{c.Name}</td><td>{c.Code}</td><td>日証金</td><td>新規売停止</td></tr>");
            sb.Append("</tbody></table></td></tr></tbody></table></body></html>");
            return ("text/html; charset=shift_jis", Sjis.GetBytes(sb.ToString()));
        }

        // columns: name, code, side, kind of margin, the rule with the day it starts
        (string, byte[]) MarginRegulationM29()
        {
            var sb = new StringBuilder("<html><body><!--HEADER_M29_BEGIN--><table><tbody><tr><td><table><tbody><tr><th>銘柄名</th><th>コード</th><th>売買</th><th>取引</th><th>内容</th></tr>");
            foreach (var c in Companies.Where(c => c.SellRestricted))
                sb.Append($"<tr><td>{c.Name}</td><td>{c.Code}</td><td>売建</td><td>制度信用・一般信用</td><td>新規建停止（{DateTime.Today.AddDays(-1):yyyy/MM/dd}～）</td></tr>");
            sb.Append("</tbody></table></td></tr></tbody></table></body></html>");
            return ("text/html; charset=shift_jis", Sjis.GetBytes(sb.ToString()));
        }

        public void Dispose() => listeners.ForEach(l => l.Stop());

        static void Main(string[] args)
        {
            using (new MarketDataSite(args.Length > 0 ? int.Parse(args[0]) : 18001))
            {
                Console.WriteLine("market-data stand-in on 127.0.0.1:18001-18004 (Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
