// Stand-in for the Okasan Online web sites that 003_tppcli/src/Weldaro/Okasan.cs scrapes: the stock site
// trading.okasan-online.co.jp/web/*.do (Shift_JIS HTML carrying the hidden WZX_ENV_LOGIN_TUSK_RYUSHU_ID, password then a
// mailed one-time key), the futures site fop.okasan-online.co.jp/Web/ (UTF-8 HTML plus the active-orders JSON) and the
// restriction list on cds.okasan-online.rich-direct.jp. One account's cash, cash and margin lots, orders, IPO applications
// and futures orders and lots are kept in memory; orders fill when marketable at the price set by SetPrice/SetFuturePrice.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OkasanSite
{
    public class Stock
    {
        public string Code, Name;
        public int Unit = 100;
        public decimal Price;
        public string[] Markets = { "TOKYO" };   // the first is the priority market
        public bool MarginBuy = true, MarginSell = true;
    }

    public class Lot
    {
        public int Id, Qty, Ordered;
        public string Code, Side = "買", Kbn = "SEIDO", Mkt = "TOKYO";
        public bool Margin, Tokutei = true;
        public decimal Price;
        public DateTime Date;
        public int Free { get { return Qty - Ordered; } }
    }

    public class SiteOrder
    {
        public int No, Qty, Filled;
        public string Code, Kind = "現物", Side = "買", Kbn = "", Mkt = "TOKYO", Cond = "指値", Status = "注文中";
        public bool Close, Tokutei = true, Nari;
        public decimal Price, FillPrice;
        public DateTime Date, FillTime;
        public Dictionary<Lot, int> Lots = new Dictionary<Lot, int>();
    }

    public class Ipo
    {
        public int Id;
        public string Code, Name, Market = "東証グロース", PriceText = "1,000～1,200円", PublicPrice = "未定", BookTerm, Expire, ListDate;
        public long Unit = 100, MaxQty = 1000, AppliedQty;
    }

    public class Restriction
    {
        public string Code, Name, Market = "東証", Kind, Source = "当社規制";
        public DateTime From;
        public DateTime? To;
    }

    public class FutureSymbol
    {
        public int KindId, Type, Mult;
        public string Sc, Name, YyMm;
        public decimal Price, Margin;
    }

    public class FutureLot
    {
        public int Id, Qty, Ordered, Side;   // side 2 = 買, 1 = 売
        public FutureSymbol Symbol;
        public decimal Price;
        public DateTime Date;
        public int Free { get { return Qty - Ordered; } }
    }

    public class FutureOrder
    {
        public int No, Qty, Filled, Side;
        public FutureSymbol Symbol;
        public bool Close, Nari;
        public string Cond = "", Status = "注文中";   // Cond: "", FAK, FOK, 不成, 引成, 引指
        public decimal Price, FillPrice;
        public DateTime Date;
        public Dictionary<FutureLot, int> Lots = new Dictionary<FutureLot, int>();
    }

    public class OkasanSite : IDisposable
    {
        public const int StockPort = 18040, FuturePort = 18041, CdsPort = 18042;
        const string Ryu = "WZX_ENV_LOGIN_TUSK_RYUSHU_ID", Tok = "org.apache.struts.taglib.html.TOKEN";
        public string LoginId = "OK0001", LoginPassword = "login#pass!", TradePassword = "12%4", FutureLoginPassword = "f&pass", FutureTradePassword = "56+8";
        public bool TokuteiOpened = true, MarginOpened = true;
        public string Notice;            // お知らせ shown once after the one-time key
        public string LastOtp;           // the key last mailed
        public Action<string> Mail = _ => { };
        public decimal Cash = 5000000m, FutureCash = 3000000m;
        public int FutureLimit = 50;
        public Dictionary<string, Stock> Stocks = new Dictionary<string, Stock>();
        public List<Lot> Lots = new List<Lot>();
        public List<SiteOrder> Orders = new List<SiteOrder>();
        public List<Ipo> Ipos = new List<Ipo>();
        public List<Restriction> Restrictions = new List<Restriction>();
        public List<FutureSymbol> Symbols = new List<FutureSymbol>();
        public List<FutureLot> FutureLots = new List<FutureLot>();
        public List<FutureOrder> FutureOrders = new List<FutureOrder>();

        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        static readonly Dictionary<string, string> MarketNames = new Dictionary<string, string> { { "TOKYO", "東証" }, { "NAGOYA", "名証" }, { "SAPPORO", "札証" }, { "FUKUOKA", "福証" } };
        static readonly Dictionary<string, string> MarketKeys = new Dictionary<string, string> { { "TOKYO", "tosho" }, { "NAGOYA", "meisho" }, { "SAPPORO", "sassho" }, { "FUKUOKA", "fukusho" } };
        readonly Dictionary<string, Func<string>> drafts = new Dictionary<string, Func<string>>();   // confirm token -> commit (error text or null)
        readonly Random rnd = new Random();
        string sid, state, ryushu, fsid, cdsAuth, ftoken;
        Func<string> fdraft;
        FutureOrder fcancel, freplace;
        int seq, lotSeq;
        HttpListener listener;

        public OkasanSite()
        {
            AddStock("7203", "トヨタ自動車", 2500m, "TOKYO", "NAGOYA");
            AddStock("9984", "ソフトバンクグループ", 8000m, "TOKYO");
            AddStock("1234", "テスト貸借外", 500m, "TOKYO").MarginSell = false;
            Ipos.Add(new Ipo { Id = 1, Code = "9999", Name = "テスト新規公開", BookTerm = DateTime.Today.ToString("MM/dd") + "～" + DateTime.Today.AddDays(5).ToString("MM/dd"),
                Expire = DateTime.Today.AddDays(10).ToString("MM/dd") + "～" + DateTime.Today.AddDays(14).ToString("MM/dd"), ListDate = DateTime.Today.AddDays(20).ToString("yyyy/MM/dd") });
            Restrictions.Add(new Restriction { Code = "9984", Name = "ソフトバンクグループ", Kind = "信用新規売停止", From = DateTime.Today.AddDays(-1) });
            Restrictions.Add(new Restriction { Code = "7203", Name = "トヨタ自動車", Kind = "信用新規売買停止", From = DateTime.Today.AddDays(-1), Source = "取引所規制" });
            var kinds = new[] { (1, 101, "日経225", 1000, 38000m, 3000000m), (2, 901, "日経225mini", 100, 38000m, 300000m), (3, 107, "TOPIX", 10000, 2700m, 1500000m), (6, 154, "グロース250", 1000, 650m, 100000m) };
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            while (month.Month % 3 != 0) month = month.AddMonths(1);
            foreach (var k in kinds)
                for (int i = 0; i < 3; i++)
                {
                    string yymm = month.AddMonths(3 * i).ToString("yyMM");
                    Symbols.Add(new FutureSymbol { KindId = k.Item1, Type = k.Item2, Name = k.Item3, Mult = k.Item4, Price = k.Item5, Margin = k.Item6, YyMm = yymm, Sc = k.Item2 + yymm });
                }
        }

        public Stock AddStock(string code, string name, decimal price, params string[] markets)
        {
            lock (this) return Stocks[code] = new Stock { Code = code, Name = name, Price = price, Markets = markets };
        }

        /// <summary>Moves a stock's price; working orders that become marketable fill.</summary>
        public void SetPrice(string code, decimal price)
        {
            lock (this)
            {
                Stocks[code].Price = price;
                foreach (var o in Orders.ToList()) TryFill(o);
            }
        }

        /// <summary>Moves a futures contract's price; working futures orders that become marketable fill.</summary>
        public void SetFuturePrice(string sc, decimal price)
        {
            lock (this)
            {
                Symbols.Single(s => s.Sc == sc).Price = price;
                foreach (var o in FutureOrders.ToList()) TryFill(o);
            }
        }

        /// <summary>The futures site forgets its session (the next page is the 認証エラー page).</summary>
        public void ExpireFutureSession()
        {
            lock (this) fsid = null;
        }

        public void Start()
        {
            listener = new HttpListener();
            foreach (var p in new[] { StockPort, FuturePort, CdsPort }) listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (listener != null && listener.IsListening) listener.Close();
        }

        void Loop()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch { return; }
                var req = ctx.Request;
                int port = req.Url.Port;
                Encoding enc = port == FuturePort ? Encoding.UTF8 : Sjis;
                string type = "text/html; charset=" + enc.WebName, page;
                try
                {
                    string raw = req.RawUrl, body = "";
                    int q = raw.IndexOf('?');
                    if (req.HasEntityBody)
                        using (var r = new StreamReader(req.InputStream, Encoding.GetEncoding("ISO-8859-1"))) body = r.ReadToEnd();
                    var f = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1), Encoding.UTF8);
                    f.Add(HttpUtility.ParseQueryString(body, Encoding.UTF8));
                    string path = q < 0 ? raw : raw.Substring(0, q);
                    lock (this)
                    {
                        if (port == StockPort) page = path.StartsWith("/web/") ? StockPage(path.Substring(5), f, req, ctx.Response) : null;
                        else if (port == FuturePort) page = FuturePage(path, f, req, ctx.Response, ref type);
                        else page = path == "/cds/user_contents/web/html/attentionRegulation.html" ? Regulation(f["auth"]) : null;
                    }
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    page = ex.ToString();
                }
                if (page == null) { ctx.Response.StatusCode = 404; page = "<html><body>Not Found</body></html>"; }
                var bytes = enc.GetBytes(page);
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                try { ctx.Response.OutputStream.Write(bytes, 0, bytes.Length); ctx.Response.Close(); } catch { }
            }
        }

        static string NewId() { return Guid.NewGuid().ToString("N").ToUpper(); }
        static int Int(string s) { int.TryParse((s ?? "").Replace(",", ""), out int v); return v; }
        static decimal Dec(string s) { decimal.TryParse((s ?? "").Replace(",", ""), out decimal v); return v; }
        static string N(decimal v) { return v.ToString("#,0.##"); }
        static string Hidden(string n, object v) { return "<input type=\"hidden\" name=\"" + n + "\" value=\"" + v + "\">\n"; }
        static string Err(string msg) { return "<p class=\"msg_error\">*&nbsp;" + msg + "</p>"; }
        static string Kbn(string k) { return k == "IPPAN" ? "一般" : "制度"; }
        static string Key(Lot l) { return l.Date.ToString("yyyyMMdd") + "|" + (l.Tokutei ? "TOKUTEI" : "IPPAN") + "|" + l.Price.ToString("0.##"); }

        string Page(string title, string body)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset=\"Shift_JIS\"><title>" + title + "</title></head><body>\n" + body + "\n"
                + (ryushu != null && state != null ? "<form name=\"cmnForm\">" + Hidden(Ryu, ryushu) + "</form>" : "") + "</body></html>";
        }

        string LoginPage()
        {
            return Page("ログイン", "<h3 class=\"function_name\">ログイン</h3><form name=\"cmnCauSysLgiForm\" method=\"post\" action=\"/web/cmnCauSysLgiAction.do\">ログインID <input type=\"text\" name=\"loginTuskLoginId\"></form>");
        }

        // A confirm page: its token leads Confirm to the commit.
        string Draft(string title, string text, string form, string action, Func<string> commit)
        {
            string token = NewId();
            drafts[token] = commit;
            return Page(title, "<p>" + text + "</p><form name=\"" + form + "\" method=\"post\" action=\"" + action + "\">" + Hidden(Tok, token) + Hidden("serializedDto", token)
                + "取引パスワード <input type=\"password\" name=\"trhkPswd\"></form>");
        }

        string Confirm(NameValueCollection f)
        {
            string key = string.IsNullOrEmpty(f[Tok]) ? f["serializedDto"] : f[Tok];
            if (key == null || !drafts.TryGetValue(key, out var commit)) return Page("エラー", Err("お取引の有効期限が切れました。最初からやり直してください。"));
            if (f["trhkPswd"] != TradePassword) return Page("エラー", Err("取引パスワードが正しくありません。"));
            drafts.Remove(key);
            string err = commit();
            return Page(err == null ? "受付完了" : "エラー", err == null ? "<p>お取引を受け付けました。</p>" : Err(err));
        }

        string StockPage(string name, NameValueCollection f, HttpListenerRequest req, HttpListenerResponse res)
        {
            string G(string k) => f[k] ?? "";
            if (name == "cmnCauSysLgiAction.do")
            {
                if (G("loginTuskLoginId") != LoginId || G("gnziLoginPswd") != LoginPassword)
                    return Page("ログイン", "<div id=\"errtile\"><p class=\"msg_error\">ログインIDまたはパスワードが正しくありません。</p></div>");
                sid = NewId(); ryushu = NewId(); state = "otp";
                res.AppendCookie(new Cookie("JSESSIONID", sid, "/"));
                LastOtp = rnd.Next(0, 1000000).ToString("000000");
                Mail("岡三オンライン 認証キー: " + LastOtp);
                return Page("追加認証", "<p>ご登録のメールアドレスへ認証キーを送信しました。</p><form name=\"cmnCauSysOtpForm\" method=\"post\" action=\"/web/cmnCauSysOtpAction.do\">認証キー <input type=\"text\" name=\"nidnkiNnshuKey\"></form>");
            }
            if (sid == null || req.Cookies["JSESSIONID"]?.Value != sid) return LoginPage();
            if (name == "cmnCauSysOtpAction.do")
            {
                if (state != "otp") return LoginPage();
                if (G("nidnkiNnshuKey") != LastOtp) return Page("追加認証", "<div id=\"errtile\"><p class=\"msg_error\">認証キーが正しくありません。</p></div>");
                state = "in"; LastOtp = null;
                if (Notice == null) return Top();
                string n = Notice;
                Notice = null;
                return Page("お知らせ", "<table><tr><td><h3 class=\"function_name\">お知らせ</h3></td></tr></table><p class=\"passwd_msg\">" + n + "</p>"
                    + "<form name=\"cmnCauSysLgiSelectForm\" method=\"post\" action=\"/web/cmnCauSysLgiSelectAction.do\">" + Hidden("kiyTiktmeShmnShudkKbn", "1") + "</form>");
            }
            if (state != "in") return LoginPage();
            if (f[Ryu] != null && f[Ryu] != ryushu) return Page("エラー", Err("画面遷移が正しくありません。"));
            if (name.EndsWith("ConfirmSelectAction.do") || name.EndsWith("CompleteAction.do")) return Confirm(f);
            Stocks.TryGetValue(G("migrCd") != "" ? G("migrCd") : G("gmnyuMigrNyuryk"), out var st);
            switch (name)
            {
                case "cmnCauSysLgiSelectAction.do": return Top();
                case "cmnCauSysLgoAction.do":
                    sid = state = ryushu = null;
                    return Page("ログアウト", "<p>ログアウトしました。</p>");
                case "astAdpAdpLstSummaryAction.do": return Summary();
                case "infStkDesSchAction.do": return st == null ? Page("銘柄検索", "<p>対象の銘柄はありません。</p>") : StockInfo(st);
                case "trdStkActSchAction.do":
                case "trdStkMgnSchAction.do":
                    if (st == null) return Page("銘柄検索", "<p>対象銘柄はありません。</p>");
                    if (name == "trdStkActSchAction.do") return InputPage(st, "現物買注文", "trdStkActBuyInputSelectAction.do", Mkt(st, G("trhkSjuKbn")), Hidden("chumnKnuAzkrHyujKbn", "TOKUTEI"));
                    string m = Mkt(st, G("trhkSjuKbn"));
                    return Page("信用新規 銘柄検索", "<p>" + st.Name + " " + st.Code + "</p>"
                        + (st.MarginBuy ? "<a href=\"/web/trdStkMgnBuyInputAction.do?trhkSjuKbn=" + m + "&amp;migrCd=" + st.Code + "\">信用新規買</a>\n" : "")
                        + (st.MarginSell ? "<a href=\"/web/trdStkMgnSelInputAction.do?trhkSjuKbn=" + m + "&amp;migrCd=" + st.Code + "\">信用新規売</a>\n" : ""));
                case "trdStkActBuyInputAction.do": return st == null ? null : InputPage(st, "現物買注文", "trdStkActBuyInputSelectAction.do", Mkt(st, G("trhkSjuKbn")), Hidden("chumnKnuAzkrHyujKbn", "TOKUTEI"));
                case "trdStkActSelInputAction.do": return st == null ? null : InputPage(st, "現物売注文", "trdStkActSelInputSelectAction.do", st.Markets[0], "");
                case "trdStkMgnBuyInputAction.do":
                case "trdStkMgnSelInputAction.do":
                    return st == null ? null : InputPage(st, "信用新規注文", name.Replace("InputAction", "InputSelectAction"), G("trhkSjuKbn"), "");
                case "trdStkActBuyInputSelectAction.do":
                case "trdStkActSelInputSelectAction.do":
                case "trdStkMgnBuyInputSelectAction.do":
                case "trdStkMgnSelInputSelectAction.do":
                    return OrderInput(name, st, f);
                case "trdStkOdrLstAction.do":
                case "trdStkStkLstAction.do":
                    return OrderList(name == "trdStkOdrLstAction.do", Math.Max(1, Int(G("stiPgNo"))));
                case "trdStkStkCanConfirmAction.do": return CancelPage(Working(G("nibYuUktkNo")));
                case "trdStkStkChgInputAction.do": return CorrectPage(Working(G("nibYuUktkNo")));
                case "trdStkStkChgInputSelectAction.do": return CorrectInput(Working(G("nibYuUktkNo")), f);
                case "trdStkActLstAction.do": return CashPositions();
                case "trdStkMgnLstSeparateAction.do": return MarginPositions(Math.Max(1, Int(G("stiPgNo"))));
                case "trdStkRpySelInputAction.do":
                case "trdStkRpyBuyInputAction.do":
                case "trdStkSpsBuyInputAction.do":
                case "trdStkSpsSelInputAction.do":
                    return LotPage(name, st, f);
                case "trdStkRpySelInputSelectAction.do":
                case "trdStkRpyBuyInputSelectAction.do":
                    return RepayInput(name == "trdStkRpySelInputSelectAction.do", st, f);
                case "trdStkSpsBuyInputSelectAction.do":
                case "trdStkSpsSelInputSelectAction.do":
                    return DeliveryInput(name == "trdStkSpsBuyInputSelectAction.do", st, f);
                case "trdStkIpoLstAction.do": return IpoList();
                case "trdStkIpoDofInputAction.do":
                case "trdStkIpoDofAgreeAction.do":
                case "trdStkIpoDofConfirmAction.do":
                case "trdStkIpoDocConfirmAction.do":
                    return IpoPage(name, Ipos.FirstOrDefault(i => i.Id == Int(G("ipoId"))), f);
                case "cmnGenInvTopAction.do":
                    cdsAuth = NewId();
                    return Page("投資情報", "<ul><li><a href=\"javascript:window.open('https://cds.okasan-online.rich-direct.jp/cds/user_contents/web/html/attentionRegulation.html?auth=" + cdsAuth + "','attention');\">お取引注意銘柄情報</a></li></ul>");
            }
            return null;
        }

        string Top()
        {
            return Page("トップ", "<h4 class=\"tbl_caption\">お客さま情報</h4><table><tr><th>お客さまコード</th><td>" + LoginId + "</td></tr>"
                + "<tr><th>特定口座(当年)</th><td>" + (TokuteiOpened ? "開設済" : "未開設") + "</td></tr><tr><th>信用口座</th><td>" + (MarginOpened ? "開設済" : "未開設") + "</td></tr></table>");
        }

        decimal Notional(SiteOrder o) { return o.Qty * (o.Nari ? Stocks[o.Code].Price : o.Price); }
        decimal BuyPower() { return Cash - Orders.Where(o => o.Status == "注文中" && o.Kind == "現物" && o.Side == "買").Sum(Notional); }
        decimal MarginPower()
        {
            return Math.Floor(Cash * 10 / 3) - Lots.Where(l => l.Margin).Sum(l => l.Qty * l.Price) - Orders.Where(o => o.Status == "注文中" && o.Kind == "信用" && !o.Close).Sum(Notional);
        }

        string Summary()
        {
            decimal stock = Lots.Where(l => !l.Margin).Sum(l => l.Qty * Stocks[l.Code].Price);
            decimal pl = Lots.Where(l => l.Margin).Sum(l => (Stocks[l.Code].Price - l.Price) * l.Qty * (l.Side == "買" ? 1 : -1));
            decimal open = Lots.Where(l => l.Margin).Sum(l => l.Qty * l.Price);
            var rows = new[] { ("現金残高", N(Cash) + "円"), ("現物株式", N(stock) + "円"), ("信用建玉評価損益", N(pl) + "円"), ("投資信託", "0円"), ("合計", N(Cash + stock + pl) + "円"),
                ("現物買付可能額", N(BuyPower()) + "円"), ("出金可能額", N(Math.Max(0, BuyPower() - open * 3 / 10)) + "円"), ("信用新規建余力", N(Math.Max(0, MarginPower())) + "円"),
                ("信用維持率", open == 0 ? "--" : ((Cash + pl) / open * 100).ToString("0.00") + "%"), ("外国株式", "0円"), ("外国債券", "0円"), ("合計", "0円") };
            return Page("残高照会", "<div id=\"AstAdpAdpLstSummaryGStbl_block\"><table>" + string.Concat(rows.Select(r => "<tr><th>" + r.Item1 + "</th><td>" + r.Item2 + "</td></tr>\n")) + "</table></div>");
        }

        string StockInfo(Stock st)
        {
            var sb = new StringBuilder("<table class=\"tbl_nameandcodetabs\"><tr><th>" + st.Name + "</th><td>" + st.Code + "</td></tr></table>\n");
            foreach (var m in st.Markets) sb.Append("<span id=\"market_" + MarketKeys[m] + (m == st.Markets[0] ? "_priority" : "") + "\">" + MarketNames[m] + "</span>\n");
            if (st.MarginBuy) sb.Append("<a class=\"minibtn_trdmgnbuy\" href=\"/web/trdStkMgnBuyInputAction.do?trhkSjuKbn=" + st.Markets[0] + "&amp;migrCd=" + st.Code + "\">信用買</a>\n");
            if (st.MarginSell) sb.Append("<a class=\"minibtn_trdmgnsell\" href=\"/web/trdStkMgnSelInputAction.do?trhkSjuKbn=" + st.Markets[0] + "&amp;migrCd=" + st.Code + "\">信用売</a>\n");
            return Page("株価詳細", sb.ToString());
        }

        static string Mkt(Stock st, string code)
        {
            return code == "" || code == "YUUSEN" ? st.Markets[0] : st.Markets.Contains(code) ? code : "";
        }

        string InputPage(Stock st, string title, string action, string mkt, string extra)
        {
            return Page(title, "<p>" + st.Name + " " + st.Code + " " + (MarketNames.TryGetValue(mkt, out var mn) ? mn : "") + "</p><p>(売買単位)" + st.Unit + "株</p>"
                + "<form name=\"inputForm\" method=\"post\" action=\"/web/" + action + "\">" + Hidden("trhkSjuKbn", mkt) + extra + "</form>");
        }

        // Reads the price fields that MakeOrderConditionString writes.
        static string Condition(SiteOrder o, NameValueCollection f)
        {
            string exe = f["exeJuknKbn"] ?? "";
            if (exe == "NARIYUKI")
            {
                o.Nari = true; o.Price = 0;
                o.Cond = f["nrykExeJuknKbn"] == "YORINARI" ? "寄成" : f["nrykExeJuknKbn"] == "HIKENARI" ? "引成" : "成行";
                return null;
            }
            if (exe != "SASHINE") return exe == "SLO" ? "逆指値注文はお取り扱いしておりません。" : "執行条件を選択してください。";
            o.Nari = false;
            o.Price = Dec(f["chumnTnk"]);
            string ssn = f["ssnExeJuknKbn"];
            o.Cond = ssn == "YORISASHI" ? "寄指" : ssn == "HIKESASHI" ? "引指" : ssn == "FUNARI" ? "不成" : "指値";
            return o.Price > 0 ? null : "注文単価を入力してください。";
        }

        string OrderInput(string name, Stock st, NameValueCollection f)
        {
            if (st == null) return Page("エラー", Err("対象銘柄はありません。"));
            bool margin = name.StartsWith("trdStkMgn"), buy = name.Contains("Buy");
            var o = new SiteOrder { Code = st.Code, Kind = margin ? "信用" : "現物", Side = buy ? "買" : "売", Mkt = Mkt(st, f["trhkSjuKbn"] ?? ""), Date = DateTime.Now,
                Qty = Int(f["chumnSuryu"] ?? f["tktiChumnSuryu"] ?? f["ippnChumnSuryu"]), Tokutei = f["tktiazkrKbn"] != "IPPAN", Kbn = margin ? f["ippnSidSnyuKbn"] ?? "" : "" };
            string err = Condition(o, f);
            if (err == null && o.Mkt == "") err = "指定の市場ではお取引できません。";
            if (err == null && (o.Qty <= 0 || o.Qty % st.Unit != 0)) err = "数量は売買単位の倍数で入力してください。";
            if (err == null && margin)
            {
                if (!MarginOpened) err = "信用口座が開設されていません。";
                else if (o.Kbn != "SEIDO" && o.Kbn != "IPPAN") err = "信用取引区分を選択してください。";
                else if (buy ? !st.MarginBuy : !st.MarginSell) err = "この銘柄は信用新規" + o.Side + "ができません。";
                else if (Notional(o) > MarginPower()) err = "信用新規建余力が不足しています。";
            }
            else if (err == null && buy && Notional(o) > BuyPower()) err = "買付可能額が不足しています。";
            else if (err == null && !buy && FreeCash(st.Code, o.Tokutei).Sum(l => l.Free) < o.Qty) err = "売却可能数量を超えています。";
            if (err != null) return Page(o.Kind + "注文", Err(err));
            return Draft("注文内容確認", st.Name + " " + o.Kind + o.Side + " " + o.Qty + "株 " + o.Cond, "confirmForm", "/web/" + name.Replace("InputSelect", "ConfirmSelect"), () => Place(o));
        }

        IEnumerable<Lot> FreeCash(string code, bool tokutei) { return Lots.Where(l => !l.Margin && l.Code == code && l.Tokutei == tokutei && l.Free > 0); }

        string Place(SiteOrder o)
        {
            if (o.Kind == "現物" && o.Side == "売")
            {
                int rest = o.Qty;
                foreach (var l in FreeCash(o.Code, o.Tokutei).ToList()) { int n = Math.Min(rest, l.Free); o.Lots[l] = n; rest -= n; if (rest == 0) break; }
                if (rest > 0) return "売却可能数量を超えています。";
            }
            foreach (var kv in o.Lots) kv.Key.Ordered += kv.Value;
            o.No = ++seq;
            Orders.Add(o);
            TryFill(o);
            return null;
        }

        void TryFill(SiteOrder o)
        {
            decimal px = Stocks[o.Code].Price;
            // An order here fills whole, at the last price set, and only when SetPrice, placing or
            // correcting runs this check; a real market can fill part of an order, and its prices
            // move without anyone setting them.
            if (o.Status != "注文中" || (!o.Nari && (o.Side == "買" ? o.Price < px : o.Price > px))) return;
            if (o.Kind == "現物" && o.Side == "買") { Cash -= o.Qty * px; NewLot(o.Code, o.Qty, px, o.Tokutei, o.Mkt); }
            else if (o.Kind == "信用" && !o.Close) Lots.Add(new Lot { Id = ++lotSeq, Code = o.Code, Qty = o.Qty, Price = px, Margin = true, Side = o.Side, Kbn = o.Kbn, Mkt = o.Mkt, Tokutei = o.Tokutei, Date = DateTime.Today });
            foreach (var kv in o.Lots)
            {
                kv.Key.Qty -= kv.Value; kv.Key.Ordered -= kv.Value;
                Cash += o.Kind == "現物" ? px * kv.Value : (px - kv.Key.Price) * kv.Value * (kv.Key.Side == "買" ? 1 : -1);
            }
            Lots.RemoveAll(l => l.Qty == 0);
            o.Status = "約定済"; o.Filled = o.Qty; o.FillPrice = px; o.FillTime = DateTime.Now;
        }

        void NewLot(string code, int qty, decimal price, bool tokutei, string mkt)
        {
            Lots.Add(new Lot { Id = ++lotSeq, Code = code, Qty = qty, Price = price, Tokutei = tokutei, Mkt = mkt, Date = DateTime.Today });
        }

        SiteOrder Working(string no) { return Orders.FirstOrDefault(o => o.No.ToString() == no && o.Status == "注文中"); }

        static string KindText(SiteOrder o)
        {
            if (o.Kind == "現物") return "現物" + o.Side;
            if (o.Kind == "信用") return "信" + (o.Close ? "返" : "新") + o.Side + "(" + Kbn(o.Kbn) + ")";
            return o.Kind + "(" + Kbn(o.Kbn) + ")";
        }

        string OrderList(bool all, int page)
        {
            var list = Orders.Where(o => all || o.Status == "注文中").ToList();
            if (list.Count == 0) return Page("注文照会", all ? "<p>現在お客様の注文情報はありません。</p>" : "<p>現在お客様の未約定注文はありません。</p>");
            var sb = new StringBuilder("<p>" + list.Count + "件中 " + ((page - 1) * 100 + 1) + "～" + Math.Min(list.Count, page * 100) + "件を表示</p>\n<table><tr><td>ページ<span class=\"numpage\">" + page + "</span></td></tr></table>\n<table>\n"
                + "<tr><th>受付番号</th><th>銘柄</th></tr>\n<tr><th>状況</th><th>取引</th><th>注文日<br>期限</th><th>数量<br>(約定)</th><th>単価</th><th>訂正・取消</th></tr>\n<tr><th>約定</th><th>約定日時</th><th>約定数量</th><th>約定単価</th></tr>\n<tr><th colspan=\"6\">逆指値条件</th></tr>\n");
            foreach (var o in list.Skip((page - 1) * 100).Take(100))
            {
                var st = Stocks[o.Code];
                string q = "nibYuUktkNo=" + o.No + "&amp;migrCd=" + o.Code;
                sb.Append("<tr><td rowspan=\"" + (o.Filled > 0 ? 3 : 2) + "\">" + o.No + "<div><a href=\"#\">詳細</a></div></td><td><a href=\"/web/infStkDesAction.do?migrCd=" + o.Code + "&amp;trhkSjuKbn=" + o.Mkt + "\">" + st.Name + "</a><br>" + o.Code + "&nbsp;" + MarketNames[o.Mkt] + "</td></tr>\n");
                // Orders are labelled 当日注文 but stay 注文中 across days in this stub, whereas a real
                // day order lapses when the session closes.
                sb.Append("<tr><td><div>" + o.Status + "</div></td><td><span>" + KindText(o) + "</span><br>" + (o.Tokutei ? "特定" : "一般") + "</td><td><div>" + o.Date.ToString("yyyy/MM/dd") + "<br/>当日注文</div></td>"
                    + "<td><div>" + N(o.Qty) + "<br/>(" + N(o.Filled) + ")</div></td><td><table><tr><td>" + (o.Nari ? o.Cond : o.Cond + "&nbsp;" + N(o.Price)) + "</td><td>現在値</td><td>" + N(st.Price) + "</td></tr></table></td>"
                    + "<td>" + (o.Status == "注文中" ? "<a href=\"/web/trdStkStkChgInputAction.do?" + q + "\">訂正</a>&nbsp;<a href=\"/web/trdStkStkCanConfirmAction.do?" + q + "\">取消</a>" : "-") + "</td></tr>\n");
                if (o.Filled > 0)
                    sb.Append("<tr><td>約定</td><td>" + o.FillTime.ToString("MM/dd HH:mm:ss") + "</td><td><div>" + N(o.Filled) + "</div></td><td><div>" + N(o.FillPrice) + "</div></td></tr>\n");
            }
            return Page("注文照会", sb.Append("</table>").ToString());
        }

        string CancelPage(SiteOrder o)
        {
            if (o == null) return Page("注文取消", Err("取消できるご注文がありません。"));
            string token = NewId();
            drafts[token] = () => { Release(o, o.Qty); o.Status = "取消済"; return null; };
            return Page("注文取消確認", "<p>受付番号 " + o.No + " を取り消します。</p><form name=\"cancelForm\" method=\"post\" action=\"/web/trdStkStkCanConfirmSelectAction.do\">" + Hidden("nibYuUktkNo", o.No) + Hidden("migrCd", o.Code)
                + Hidden("trhkSjuKbn", o.Mkt) + Hidden("serializedDto", token) + (o.Kind == "現物" ? Hidden("tkshChumnKbn", o.Tokutei ? "TOKUTEI" : "IPPAN") : "") + "</form>");
        }

        // Gives back n of the lots a sell or repay order holds.
        static void Release(SiteOrder o, int n)
        {
            foreach (var l in o.Lots.Keys.Reverse().ToList())
            {
                int r = Math.Min(n, o.Lots[l]);
                l.Ordered -= r; o.Lots[l] -= r; n -= r;
                if (o.Lots[l] == 0) o.Lots.Remove(l);
            }
        }

        string CorrectPage(SiteOrder o)
        {
            if (o == null) return Page("注文訂正", Err("訂正できるご注文がありません。"));
            return Page("注文訂正", "<table><tr><th>株数</th><td class=\"tdsize\">" + N(o.Qty) + "株</td></tr><tr><th>単価</th><td>" + (o.Nari ? o.Cond : N(o.Price)) + "</td></tr></table>"
                + "<form name=\"changeForm\" method=\"post\" action=\"/web/trdStkStkChgInputSelectAction.do\">" + Hidden("nibYuUktkNo", o.No) + Hidden("trhkSjuKbn", o.Mkt)
                + Hidden("tkshChumnKbn", o.Tokutei ? "TOKUTEI" : "IPPAN") + Hidden("trgHtdsmFlg", "0") + Hidden(Tok, NewId()) + "</form>");
        }

        string CorrectInput(SiteOrder o, NameValueCollection f)
        {
            if (o == null) return Page("注文訂正", Err("訂正できるご注文がありません。"));
            var c = new SiteOrder { Qty = o.Qty, Nari = o.Nari, Price = o.Price, Cond = o.Cond };
            string err = null;
            if (f["chumnTisiKbn"] == "SURYOU") { c.Qty = Int(f["chumnSuryu"]); if (c.Qty <= 0 || c.Qty >= o.Qty || c.Qty % Stocks[o.Code].Unit != 0) err = "訂正後の数量が正しくありません。"; }
            else if (f["chumnTisiKbn"] == "TANKA") err = Condition(c, f);
            else err = "訂正内容を選択してください。";
            if (err != null) return Page("注文訂正", Err(err));
            return Draft("注文訂正確認", "受付番号 " + o.No + " を " + N(c.Qty) + "株 " + c.Cond + " " + N(c.Price) + " に訂正します。", "changeConfirmForm", "/web/trdStkStkChgConfirmSelectAction.do", () =>
            {
                if (o.Status != "注文中") return "訂正できるご注文がありません。";
                Release(o, o.Qty - c.Qty);
                o.Qty = c.Qty; o.Nari = c.Nari; o.Price = c.Price; o.Cond = c.Cond;
                TryFill(o);
                return null;
            });
        }

        static string Pl(decimal pl, decimal cost)
        {
            return "<span>" + pl.ToString("+#,0;-#,0;0") + "</span><br><span>" + (cost == 0 ? 0 : pl / cost * 100).ToString("+0.00;-0.00;0.00") + "</span>";
        }

        string CashPositions()
        {
            if (!Lots.Any(l => !l.Margin)) return Page("現物株式", "<p>現在お客様の預り(単元株)はありません。</p>");
            var sb = new StringBuilder();
            foreach (var tokutei in new[] { true, false })
            {
                sb.Append("<div id=\"TrdStkActLst" + (tokutei ? "Tokutei" : "Ippan") + "Table_block\"><table><tr><th>銘柄</th><th>数量<br>(注文中)</th><th>市場</th><th>取得単価</th><th>評価額</th><th>評価損益</th></tr>\n");
                foreach (var g in Lots.Where(l => !l.Margin && l.Tokutei == tokutei).GroupBy(l => l.Code))
                {
                    var st = Stocks[g.Key];
                    int qty = g.Sum(l => l.Qty);
                    decimal cost = g.Sum(l => l.Qty * l.Price);
                    sb.Append("<tr><td>" + st.Code + "<br><a href=\"/web/infStkDesAction.do?migrCd=" + st.Code + "\">" + st.Name + "</a></td><td>" + N(qty) + "<br>(" + N(g.Sum(l => l.Ordered)) + ")</td><td>" + MarketNames[g.First().Mkt] + "</td>"
                        + "<td><table><tr><td>" + N(cost / qty) + "</td><td>現在値</td><td>" + N(st.Price) + "</td><td>円</td></tr></table></td><td>" + N(qty * st.Price) + "</td><td>" + Pl(qty * st.Price - cost, cost) + "</td></tr>\n");
                }
                sb.Append("<tr><td colspan=\"6\">合計</td></tr></table></div>\n");
            }
            return Page("現物株式", sb.ToString());
        }

        string MarginPositions(int page)
        {
            var lots = Lots.Where(l => l.Margin).ToList();
            var sb = new StringBuilder("<p>" + Math.Min(lots.Count, (page - 1) * 20 + 1) + "～" + Math.Min(lots.Count, page * 20) + "件 / " + lots.Count + "件中</p>\n<div id=\"TrdStkMgnLstSeparateRes_block\"><table>"
                + "<tr><th>銘柄</th><th>市場<br>区分</th><th>建日<br>期日</th><th>預り<br>区分</th><th>数量<br>(注文中)</th><th>建単価</th><th>諸経費</th><th>評価損益</th></tr>\n");
            foreach (var l in lots.Skip((page - 1) * 20).Take(20))
            {
                var st = Stocks[l.Code];
                decimal pl = (st.Price - l.Price) * l.Qty * (l.Side == "買" ? 1 : -1);
                sb.Append("<tr><td>" + l.Code + "<br><a href=\"/web/infStkDesAction.do?migrCd=" + l.Code + "\">" + st.Name + "</a><br>" + l.Side + "建</td><td>" + MarketNames[l.Mkt] + "<br>" + Kbn(l.Kbn) + "</td>"
                    + "<td>" + l.Date.ToString("yyyy/MM/dd") + "<br>" + (l.Kbn == "SEIDO" ? l.Date.AddMonths(6).ToString("yy/MM/dd") : "--") + "</td><td>" + (l.Tokutei ? "特定" : "一般") + "<br></td>"
                    + "<td>" + N(l.Qty) + "<br>(" + N(l.Ordered) + ")</td><td><table><tr><td>" + N(l.Price) + "</td><td>現在値</td><td>" + N(st.Price) + "</td></tr></table></td><td>-<br>0</td><td>" + Pl(pl, l.Qty * l.Price) + "</td></tr>\n");
            }
            return Page("信用建玉", sb.Append("</table></div>").ToString());
        }

        // Lots a repay (trdStkRpy*) or a receipt/delivery (trdStkSps*) may take.
        IEnumerable<Lot> MarginLots(Stock st, string held, string kbn)
        {
            return Lots.Where(l => l.Margin && st != null && l.Code == st.Code && l.Side == held && (kbn == "" || l.Kbn == kbn) && l.Free > 0).OrderBy(l => l.Date).ThenBy(l => l.Id);
        }

        static string Held(string name) { return name.Contains("RpySel") || name.Contains("SpsBuy") ? "買" : "売"; }

        string LotPage(string name, Stock st, NameValueCollection f)
        {
            string kbn = f["ippnSidSnyuKbn"] ?? "";
            var lots = MarginLots(st, Held(name), kbn).ToList();
            if (lots.Count == 0) return Page("建玉選択", Err("対象の建玉がありません。"));
            bool sps = name.StartsWith("trdStkSps");
            var sb = new StringBuilder("<form name=\"lotForm\" method=\"post\" action=\"/web/" + name.Replace("InputAction", "InputSelectAction") + "\"><table><tr><th>建日</th><th>建単価</th><th>数量</th></tr>\n");
            foreach (var l in lots)
                sb.Append("<tr><td>" + (sps ? "<input type=\"radio\" name=\"ttgykmisikey\" value=\"" + Key(l) + "\">" : Hidden("ttgyjkeyList", Key(l)) + Hidden("hnsiChumnKnuSuryu", l.Free))
                    + l.Date.ToString("yyyy/MM/dd") + "</td><td>" + N(l.Price) + "</td><td>" + N(l.Free) + "</td></tr>\n");
            sb.Append("</table>" + Hidden("migrCd", st.Code) + Hidden("trhkSjuKbn", Mkt(st, f["trhkSjuKbn"] ?? "")) + Hidden("ttBibiKbn", f["ttBibiKbn"]) + Hidden("jikaChange", "0") + Hidden("ippnSidSnyuKbn", kbn)
                + (sps ? (name.Contains("Sel") ? Hidden("tktiazkrKbn", "TOKUTEI") : "") : Hidden("seltkey", "1")) + Hidden(Tok, NewId()) + "</form>");
            return Page(sps ? (name.Contains("Buy") ? "現引注文" : "現渡注文") : "信用返済注文", sb.ToString());
        }

        // Takes qty from the held lots whose key is key.
        static string Take(IEnumerable<Lot> lots, string key, int qty, Dictionary<Lot, int> into)
        {
            foreach (var l in lots.Where(x => Key(x) == key))
            {
                int n = Math.Min(qty, l.Free - (into.TryGetValue(l, out int had) ? had : 0));
                if (n > 0) { into[l] = had + n; qty -= n; }
            }
            return qty == 0 ? null : "建玉数量を超えています。";
        }

        string RepayInput(bool sellToClose, Stock st, NameValueCollection f)
        {
            string kbn = f["ippnSidSnyuKbn"] ?? "";
            var o = new SiteOrder { Code = st?.Code, Kind = "信用", Close = true, Side = sellToClose ? "売" : "買", Kbn = kbn, Date = DateTime.Now };
            var keys = f.GetValues("ttgyjkeyList") ?? new string[0];
            var qtys = f.GetValues("chumnSuryuList") ?? new string[0];
            string err = st == null ? "対象銘柄はありません。" : Condition(o, f);
            for (int i = 0; err == null && i < keys.Length && i < qtys.Length; i++)
                if (Int(qtys[i]) > 0) err = Take(MarginLots(st, sellToClose ? "買" : "売", kbn), keys[i], Int(qtys[i]), o.Lots);
            o.Qty = o.Lots.Values.Sum();
            if (err == null && o.Qty == 0) err = "返済数量を入力してください。";
            if (err != null) return Page("信用返済注文", Err(err));
            var first = o.Lots.Keys.First();
            o.Mkt = first.Mkt; o.Tokutei = first.Tokutei; o.Kbn = first.Kbn;
            return Draft("信用返済確認", st.Name + " 信用返済" + o.Side + " " + o.Qty + "株", "repayConfirmForm", "/web/trdStkRpy" + (sellToClose ? "Sel" : "Buy") + "ConfirmSelectAction.do", () => Place(o));
        }

        string DeliveryInput(bool receipt, Stock st, NameValueCollection f)
        {
            int qty = Int(receipt ? f["chumnSuryu"] : f["tktiChumnSuryu"]);
            var take = new Dictionary<Lot, int>();
            string err = st == null ? "対象銘柄はありません。" : qty <= 0 ? "数量を入力してください。" : Take(MarginLots(st, receipt ? "買" : "売", f["ippnSidSnyuKbn"] ?? ""), f["ttgykmisikey"] ?? "", qty, take);
            if (err == null && receipt && take.Sum(kv => kv.Key.Price * kv.Value) > Cash) err = "現引に必要なご資金が不足しています。";
            if (err == null && !receipt && FreeCash(st.Code, true).Sum(l => l.Free) < qty) err = "現渡に必要な現物株式が不足しています。";
            if (err != null) return Page(receipt ? "現引注文" : "現渡注文", Err(err));
            return Draft(receipt ? "現引確認" : "現渡確認", st.Name + " " + qty + "株", "spsConfirmForm", "/web/trdStkSps" + (receipt ? "Buy" : "Sel") + "ConfirmSelectAction.do", () =>
            {
                var lot = take.Keys.First();
                var o = new SiteOrder { No = ++seq, Code = st.Code, Kind = receipt ? "現引" : "現渡", Side = receipt ? "買" : "売", Kbn = lot.Kbn, Mkt = lot.Mkt, Qty = qty, Filled = qty, Nari = true, Cond = "成行",
                    FillPrice = lot.Price, Date = DateTime.Now, FillTime = DateTime.Now, Status = "約定済" };
                foreach (var kv in take)
                {
                    kv.Key.Qty -= kv.Value;
                    if (receipt) { Cash -= kv.Value * kv.Key.Price; NewLot(st.Code, kv.Value, kv.Key.Price, true, kv.Key.Mkt); }
                    else Cash += kv.Value * kv.Key.Price;
                }
                int rest = receipt ? 0 : qty;
                foreach (var l in FreeCash(st.Code, true).ToList()) { int n = Math.Min(rest, l.Free); l.Qty -= n; rest -= n; }
                Lots.RemoveAll(l => l.Qty == 0);
                Orders.Add(o);
                return null;
            });
        }

        string IpoList()
        {
            var sb = new StringBuilder("<div id=\"TrdStkIpoLst_ListIPO_block\">\n");
            foreach (var i in Ipos)
            {
                var c = Enumerable.Repeat("", 32).ToArray();
                c[0] = "仮条件"; c[2] = i.PriceText.Split('～')[0]; c[4] = i.PriceText; c[6] = "申込期間"; c[7] = i.BookTerm; c[10] = "公開価格"; c[11] = i.PublicPrice;
                c[14] = "購入期間"; c[15] = i.Expire; c[16] = "上場日"; c[17] = i.ListDate; c[19] = "お手続き";
                c[20] = i.AppliedQty == 0 ? "<a href=\"/web/trdStkIpoDofInputAction.do?ipoId=" + i.Id + "\">抽選申込へ</a>" : "<a href=\"/web/trdStkIpoDocConfirmAction.do?ipoId=" + i.Id + "\">抽選申込取消へ</a>";
                c[23] = "申込状況"; c[24] = i.AppliedQty == 0 ? "--" : N(i.AppliedQty) + "株"; c[26] = "--"; c[27] = "抽選結果"; c[28] = "--"; c[30] = "--";
                sb.Append("<table><tr><td><span>新規公開</span><span>" + i.Name + "</span> " + i.Code + " " + i.Market + "</td></tr></table>\n<table><tr><td>単元 " + i.Unit + "株 上限 " + i.MaxQty + "株</td></tr></table>\n<table>");
                for (int r = 0; r < 8; r++) sb.Append("<tr>" + string.Concat(c.Skip(r * 4).Take(4).Select(x => "<td>" + x + "</td>")) + "</tr>");
                sb.Append("</table>\n");
            }
            return Page("IPO・PO", sb.Append("</div>").ToString());
        }

        string IpoPage(string name, Ipo i, NameValueCollection f)
        {
            string Form(string form, string action) => "<form name=\"" + form + "\" method=\"post\" action=\"/web/" + action + "\">" + Hidden("ipoId", i.Id) + Hidden(Tok, NewId()) + "</form>";
            if (i == null) return Page("IPO", Err("対象の銘柄はありません。"));
            if (name == "trdStkIpoDocConfirmAction.do")
                return i.AppliedQty == 0 ? Page("IPO", Err("取消できるお申込みがありません。"))
                    : Draft("抽選申込取消", i.Name + " " + N(i.AppliedQty) + "株の申込を取り消します。", "trdStkIpoDocForm", "/web/trdStkIpoDocCompleteAction.do", () => { i.AppliedQty = 0; return null; });
            if (i.AppliedQty != 0) return Page("IPO", Err("お申込み済みです。"));
            if (name == "trdStkIpoDofInputAction.do") return Page("目論見書の確認", "<p>" + i.Name + " の目論見書をご確認ください。</p>" + Form("trdStkIpoDofForm", "trdStkIpoDofAgreeAction.do"));
            if (name == "trdStkIpoDofAgreeAction.do") return Page("抽選申込", "<p>" + i.Name + " 申込数量をご入力ください。</p>" + Form("trdStkIpoDofForm", "trdStkIpoDofConfirmAction.do"));
            long qty = Int(f["chusnMuskmSuryu"]);
            if (qty <= 0 || qty % i.Unit != 0 || qty > i.MaxQty) return Page("抽選申込", Err("申込数量は" + i.Unit + "株単位、" + N(i.MaxQty) + "株以内でご入力ください。"));
            return Draft("抽選申込確認", i.Name + " " + N(qty) + "株", "trdStkIpoDofForm", "/web/trdStkIpoDofCompleteAction.do", () => { i.AppliedQty = qty; return null; });
        }

        string Regulation(string auth)
        {
            if (auth == null || auth != cdsAuth) return "<html><head><meta charset=\"Shift_JIS\"><title>エラー</title></head><body><p>認証に失敗しました。</p></body></html>";
            var sb = new StringBuilder("<html><head><meta charset=\"Shift_JIS\"><title>お取引注意銘柄情報</title></head><body><table id=\"regulationTable\"><tr><th>コード</th><th>銘柄名</th><th>市場</th><th>内容</th><th>開始日</th><th>解除日</th><th>区分</th></tr>\n");
            foreach (var r in Restrictions)
                sb.Append("<tr><td>" + r.Code + "</td><td>" + r.Name + "</td><td>" + r.Market + "</td><td>" + r.Kind + "</td><td>" + r.From.ToString("yy/MM/dd") + "</td><td>" + (r.To?.ToString("yy/MM/dd") ?? "-") + "</td><td>" + r.Source + "</td></tr>\n");
            return sb.Append("</table></body></html>").ToString();
        }

        // ---------------- futures site ----------------

        static string FPage(string title, string body)
        {
            return "<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>\n" + body + "\n</body></html>";
        }

        static string FErr(string msg) { return FPage("先物取引", "<div id=\"ErrorMessageArea\">" + msg + "</div>"); }

        // Keeps the order to be sent until the trade password comes with the next form.
        string FDraft(string title, string text, string action, Func<string> commit)
        {
            ftoken = NewId();
            fdraft = commit;
            return FPage(title, "<p>" + text + "</p><form method=\"post\" action=\"/Web/" + action + "\">" + Hidden("OrderToken", ftoken) + "取引パスワード <input type=\"password\" name=\"TradingPassword\"></form>");
        }

        string FCommit(NameValueCollection f, string done)
        {
            if (fdraft == null || (f["OrderToken"] ?? ftoken) != ftoken) return FErr("ご注文の有効期限が切れました。");
            if (f["TradingPassword"] != FutureTradePassword) return FPage("先物取引\u3000エラー発生", "<h2>取引パスワードが正しくありません。</h2>");
            string err = fdraft();
            fdraft = null;
            return err == null ? FPage("先物取引\u3000" + done, "<p>ご注文を受け付けました。</p>") : FErr(err);
        }

        string FuturePage(string path, NameValueCollection f, HttpListenerRequest req, HttpListenerResponse res, ref string type)
        {
            if (path == "/Web/" && req.HttpMethod == "POST")
            {
                if (f["Username"] != LoginId || f["Password"] != FutureLoginPassword) return FPage("ログイン", "<div id=\"ErrorMessageArea\">ログインIDまたはパスワードが正しくありません。</div>");
                fsid = NewId();
                res.AppendCookie(new Cookie("ASP.NET_SessionId", fsid, "/"));
                return FPage("先物取引\u3000トップ", "<p>ようこそ</p>");
            }
            if (fsid == null || req.Cookies["ASP.NET_SessionId"]?.Value != fsid) return FPage("認証エラー", "<p>セッションの有効期限が切れました。再度ログインしてください。</p>");
            JObject vj = f["valueJson"] == null ? null : JObject.Parse(f["valueJson"]);
            switch (path)
            {
                case "/Web/Common/LogOff":
                    fsid = null;
                    return FPage("ログアウト", "<p>ログアウトしました。</p>");
                case "/Web/FutureSymbolList/FTSYMB90":
                    {
                        var sb = new StringBuilder("<div id=\"table_1\"><table><tr><th>銘柄</th><th>現在値</th><th>前日比</th><th>始値</th><th>高値</th><th>安値</th><th>出来高</th><th>建玉</th><th>最終取引日</th><th>注文</th></tr>\n");
                        foreach (var s in Symbols.Where(x => x.KindId == Int(f["id"])))
                            sb.Append("<tr><td>" + s.Name + "<br>" + s.YyMm + "</td><td>" + N(s.Price) + "</td>" + string.Concat(Enumerable.Repeat("<td>-</td>", 7))
                                + "<td><a href=\"/Web/Order/DROPEN01?sc=" + s.Sc + "&amp;side=2\">買</a> <a href=\"/Web/Order/DROPEN01?sc=" + s.Sc + "&amp;side=1\">売</a></td></tr>\n");
                        return FPage("先物銘柄一覧", sb.Append("</table></div>").ToString());
                    }
                case "/Web/RemainMoney/DPSUMM90":
                    {
                        decimal upl = FutureLots.Sum(l => (l.Symbol.Price - l.Price) * l.Qty * l.Symbol.Mult * (l.Side == 2 ? 1 : -1)), need = FutureLots.Sum(l => l.Qty * l.Symbol.Margin);
                        decimal power = FuturePower();
                        return FPage("余力照会", "<div class=\"remain-money\"><table><tr><td>取引余力</td><td>" + N(power) + "円</td></tr><tr><td>振替可能額</td><td>" + N(Math.Max(0, power)) + "円</td></tr>"
                            + "<tr><td>有効証拠金</td><td>" + N(FutureCash + upl) + "円</td></tr><tr><td>最低維持証拠金</td><td>" + N(need) + "円</td></tr></table></div>\n"
                            + "<div class=\"remain-money\"><table><tr><th colspan=\"2\">建玉上限</th></tr><tr><td>先物合計</td><td>" + (FutureLimit - OpenFutureQty()) + "枚</td></tr></table></div>");
                    }
                case "/Web/OrderView/GetActiveOrderData":
                    type = "application/json; charset=utf-8";
                    return FutureOrdersJson(Math.Max(1, Int(f["page"])), Int(f["rows"]) > 0 ? Int(f["rows"]) : 20);
                case "/Web/Order/DROPEN01":
                    {
                        var s = Symbols.FirstOrDefault(x => x.Sc == (f["SymbolCode"] ?? f["sc"]));
                        if (s == null) return FErr("銘柄が見つかりません。");
                        if (f["btnOrder"] == null)
                            return FPage("先物取引\u3000新規注文", "<p>" + s.Name + " " + s.YyMm + "</p><form method=\"post\" action=\"/Web/Order/DROPEN01\">" + Hidden("SymbolCode", s.Sc) + Hidden("CurrentPrice", s.Price) + "</form>");
                        var o = new FutureOrder { Symbol = s, Qty = Int(f["OrderQuantity"]), Date = DateTime.Now };
                        string err = FutureCondition(o, f);
                        if (err == null && o.Qty * s.Margin > FuturePower()) err = "取引余力が不足しています。";
                        if (err == null && OpenFutureQty() + o.Qty > FutureLimit) err = "建玉上限を超えています。";
                        if (err != null) return FErr(err);
                        return FDraft("先物取引\u3000新規注文確認", s.Name + " " + s.YyMm + " " + o.Qty + "枚", "Order/DROPEN02", () => FPlace(o));
                    }
                case "/Web/Order/DROPEN02": return FCommit(f, "新規注文完了");
                case "/Web/OrderReverse/DRCLOS01":
                    {
                        var s = Symbols.FirstOrDefault(x => x.Sc == (vj != null ? (string)vj["symbol"] : f["SymbolCode"]));
                        int held = vj != null ? Int((string)vj["side"]) : Int(f["HoldSide"]);
                        var lots = FutureLots.Where(l => l.Symbol == s && l.Side == held && l.Free > 0).OrderBy(l => l.Date).ThenBy(l => l.Id).ToList();
                        if (lots.Count == 0) return FErr("返済できる建玉がありません。");
                        if (f["btnOrder"] == null)
                            return FPage("先物取引\u3000返済注文", "<form method=\"post\" action=\"/Web/OrderReverse/DRCLOS01\">" + Hidden("SymbolCode", s.Sc) + Hidden("HoldSide", held)
                                + "<table id=\"tbl_Details\"><tr><th>建日</th><th>建単価</th><th>建玉数</th></tr>" + string.Concat(lots.Select(l => "<tr><td>" + l.Date.ToString("yyyy/MM/dd") + "</td><td>" + N(l.Price) + "円</td><td>" + l.Free + "</td></tr>")) + "</table></form>");
                        var o = new FutureOrder { Symbol = s, Close = true, Qty = Int(f["OrderReverseQuantity"]), Date = DateTime.Now };
                        string err = FutureCondition(o, f);
                        if (err == null && o.Side == held) err = "売買区分が正しくありません。";
                        int by = Int(f["OrderByType"]);
                        var order = by == 3 ? lots.OrderBy(l => l.Price * (held == 2 ? 1 : -1)) : by == 4 ? lots.OrderBy(l => l.Price * (held == 2 ? -1 : 1)) : lots.AsEnumerable();
                        int rest = o.Qty;
                        for (int i = 0; err == null && i < lots.Count; i++)
                        {
                            var l = order.ElementAt(i);
                            int n = by == 0 ? Math.Min(l.Free, Int(f["HidHoldQty" + lots.IndexOf(l)])) : Math.Min(l.Free, rest);
                            if (n > 0) { o.Lots[l] = n; rest -= n; }
                        }
                        if (err == null && (o.Qty <= 0 || o.Lots.Values.Sum() != o.Qty)) err = "返済数量が建玉数量と合いません。";
                        if (err != null) return FErr(err);
                        return FDraft("先物取引\u3000返済注文確認", s.Name + " " + s.YyMm + " " + o.Qty + "枚", "OrderReverse/DRCLOS02", () => FPlace(o));
                    }
                case "/Web/OrderReverse/DRCLOS02": return FCommit(f, "決済注文完了");
                case "/Web/OrderCancel/DRCANC02":
                    if (vj != null)
                    {
                        fcancel = FutureOrders.FirstOrDefault(o => o.No.ToString() == (string)vj["id"] && o.Status == "注文中");
                        return fcancel == null ? FErr("取消できるご注文がありません。") : FPage("先物取引\u3000取消注文", "<p>注文番号 " + fcancel.No + " を取り消します。</p><form method=\"post\" action=\"/Web/OrderCancel/DRCANC02\"></form>");
                    }
                    if (fcancel == null || fcancel.Status != "注文中") return FErr("取消できるご注文がありません。");
                    if (f["TradingPassword"] != FutureTradePassword) return FPage("先物取引\u3000エラー発生", "<h2>取引パスワードが正しくありません。</h2>");
                    FRelease(fcancel);
                    fcancel.Status = "取消済";
                    fcancel = null;
                    return FPage("先物取引\u3000取消注文完了", "<p>ご注文を取り消しました。</p>");
                case "/Web/OrderReplace/DRREPL01":
                    if (vj != null)
                    {
                        freplace = FutureOrders.FirstOrDefault(o => o.No.ToString() == (string)vj["id"] && o.Status == "注文中");
                        return freplace == null ? FErr("訂正できるご注文がありません。")
                            : FPage("先物取引\u3000訂正注文", "<form method=\"post\" action=\"/Web/OrderReplace/DRREPL01\">" + Hidden("OrderId", freplace.No) + Hidden("OrderQuantity", freplace.Qty) + "</form>");
                    }
                    {
                        var o = freplace;
                        if (o == null || o.Status != "注文中" || f["OrderId"] != o.No.ToString()) return FErr("訂正できるご注文がありません。");
                        int qty = Int(f["OrderQuantityReduce"]);
                        decimal price = Dec(f["OrderPriceNormal"] ?? f["OrderPriceConditional"]);
                        if (qty <= 0 || qty > o.Qty) return FErr("訂正後の数量が正しくありません。");
                        if (price <= 0 && o.Cond != "引成") return FErr("訂正後の価格を入力してください。");
                        return FDraft("先物取引\u3000訂正注文確認", "注文番号 " + o.No + " を " + qty + "枚 " + N(price) + " に訂正します。", "OrderReplace/DRREPL02", () =>
                        {
                            if (o.Status != "注文中") return "訂正できるご注文がありません。";
                            FRelease(o, o.Qty - qty);
                            o.Qty = qty;
                            if (o.Cond != "引成") { o.Price = price; o.Nari = false; }
                            TryFill(o);
                            return null;
                        });
                    }
                case "/Web/OrderReplace/DRREPL02": return FCommit(f, "訂正注文完了");
            }
            return null;
        }

        int OpenFutureQty() { return FutureLots.Sum(l => l.Qty) + FutureOrders.Where(o => o.Status == "注文中" && !o.Close).Sum(o => o.Qty); }

        decimal FuturePower()
        {
            decimal upl = FutureLots.Sum(l => (l.Symbol.Price - l.Price) * l.Qty * l.Symbol.Mult * (l.Side == 2 ? 1 : -1));
            return FutureCash + upl - FutureLots.Sum(l => l.Qty * l.Symbol.Margin) - FutureOrders.Where(o => o.Status == "注文中" && !o.Close).Sum(o => o.Qty * o.Symbol.Margin);
        }

        // Reads the order-type fields of the futures order form (ControlType 1 = 通常, 2 = 条件付).
        static string FutureCondition(FutureOrder o, NameValueCollection f)
        {
            string ct = f["ControlType"];
            o.Side = Int(ct == "2" ? f["SideConditional"] : f["SideNormal"]);
            if (o.Side != 1 && o.Side != 2) return "売買区分を選択してください。";
            if (o.Qty <= 0) return "数量を入力してください。";
            if (ct == "1")
            {
                o.Nari = f["OrderTypeNormal"] == "1";
                o.Price = o.Nari ? 0 : Dec(f["OrderPriceNormal"]);
                o.Cond = f["ExpireNormal"] == "0-2" ? "FAK" : f["ExpireNormal"] == "0-3" ? "FOK" : "";
            }
            else if (ct == "2")
            {
                string t = f["OrderTypeConditional"];
                o.Cond = t == "6" ? "不成" : t == "18" ? "引成" : t == "19" ? "引指" : null;
                if (o.Cond == null) return "執行条件を選択してください。";
                o.Nari = o.Cond == "引成";
                o.Price = o.Nari ? 0 : Dec(f["OrderPriceConditional"]);
            }
            else return "逆指値注文はお取り扱いしておりません。";
            return o.Nari || o.Price > 0 ? null : "価格を入力してください。";
        }

        string FPlace(FutureOrder o)
        {
            foreach (var kv in o.Lots) kv.Key.Ordered += kv.Value;
            o.No = ++seq;
            FutureOrders.Add(o);
            TryFill(o);
            return null;
        }

        static void FRelease(FutureOrder o, int n = int.MaxValue)
        {
            foreach (var l in o.Lots.Keys.Reverse().ToList())
            {
                int r = Math.Min(n, o.Lots[l]);
                l.Ordered -= r; o.Lots[l] -= r; n -= r;
                if (o.Lots[l] == 0) o.Lots.Remove(l);
            }
        }

        void TryFill(FutureOrder o)
        {
            decimal px = o.Symbol.Price;
            // A 引成 (market-on-close) futures order never fills in this stub, whereas on the real
            // exchange it executes in the closing auction.
            if (o.Status != "注文中" || o.Cond == "引成") return;
            if (!o.Nari && (o.Side == 2 ? o.Price < px : o.Price > px))
            {
                if (o.Cond == "FAK" || o.Cond == "FOK") { FRelease(o); o.Status = "失効"; }
                return;
            }
            if (!o.Close) FutureLots.Add(new FutureLot { Id = ++lotSeq, Symbol = o.Symbol, Side = o.Side, Qty = o.Qty, Price = px, Date = DateTime.Today });
            foreach (var kv in o.Lots)
            {
                kv.Key.Qty -= kv.Value; kv.Key.Ordered -= kv.Value;
                FutureCash += (px - kv.Key.Price) * kv.Value * o.Symbol.Mult * (kv.Key.Side == 2 ? 1 : -1);
            }
            FutureLots.RemoveAll(l => l.Qty == 0);
            o.Status = "全部約定"; o.Filled = o.Qty; o.FillPrice = px;
        }

        static object Cell(string disp, object data) { return new { dispData = disp, isUpdate = false, data, action = (object)null, arg = (object)null }; }

        string FutureOrdersJson(int page, int rows)
        {
            var codes = new Dictionary<string, string> { { "注文中", "1" }, { "全部約定", "10" }, { "取消済", "28" }, { "失効", "4" } };
            var list = FutureOrders.Where(o => o.Status != "全部約定").OrderBy(o => o.Date).ThenBy(o => o.No).ToList();   // active orders: fully executed ones leave the list
            var shown = list.Skip((page - 1) * rows).Take(rows).Select(o => new
            {
                OrderID = o.No.ToString(), GroupID = "",
                Symbol = Cell(o.Symbol.Name + "<br/>" + o.Symbol.YyMm, o.Symbol.Sc), SecurityType = Cell(o.Symbol.Name, o.Symbol.Type), Exchange = Cell("大証", 2),
                CashMargin = Cell(o.Close ? "返済" : "新規", o.Close ? 4 : 2), Side = Cell(o.Side == 2 ? "買" : "売", o.Side),
                OrdTypeText = Cell(o.Nari ? (o.Cond == "引成" ? "引成" : "成行" + (o.Cond != "" ? "(" + o.Cond + ")" : "")) : (o.Cond == "不成" || o.Cond == "引指" ? o.Cond : "指値" + (o.Cond != "" ? "(" + o.Cond + ")" : "")) + " " + N(o.Price) + " 円", o.Nari ? "NARI" : "SASHI"),
                TriggerText = Cell("", null), RecvQty = Cell(o.Qty.ToString(), o.Qty), Qty = Cell(o.Qty + "<br/>" + o.Filled, o.Qty),
                ExecAvgPrice = Cell(o.Filled > 0 ? N(o.FillPrice) : "", o.FillPrice), Day = Cell(o.Date.ToString("MM/dd HH:mm:ss"), o.Date),
                StateText = Cell(o.Status, new[] { Int(codes[o.Status]) }), StateDetailText = Cell(o.Status, codes[o.Status]),
                IsParent = true, IsEmpty = false, checkBox = new { display = o.Status == "注文中", check = false }, button = new { isButton = false, buttons = new object[0] }, param = ""
            });
            return JsonConvert.SerializeObject(new { filterOptions = new object[0], 注文数量合計 = (object)null, total = list.Count, rows = shown, footer = new object[0], lastTime = DateTime.Now.ToString("HH:mm:ss"), result = new { isOK = true, msg = (object)null } });
        }
    }
}
