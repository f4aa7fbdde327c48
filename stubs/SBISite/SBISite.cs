// Stand-in for the SBI securities web sites that 003_tppcli/src/Weldaro/SBI*.cs reads: the stock site
// (www/site1.sbisec.co.jp /ETGate, Shift_JIS HTML: formSwitch login, device authentication, account summary, stock
// search, order form and acceptance, cancel, correct, order lists, cash and margin positions, close and actual orders,
// today's contracts, additional authentication), m.sbisec.co.jp (account registration page, IPO list JSON and the IPO
// application pages) and the futures JSON API jderivatives-api.sbisec.co.jp/api-gw/ (x-auth-token, session, products,
// orders, positions, executions, notifications). One account's cash, lots, orders, IPO applications and futures orders
// and lots are kept in memory; orders fill when marketable at the price set by SetPrice/SetFuturePrice.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SBISite
{
    public class Stock
    {
        public string Code, Name;
        public int Unit = 100;
        public decimal Price;
        public string[] Markets = { "東証" };   // the first is the priority market
        public bool Taishaku = true, Ippan = true;
    }

    public class Lot
    {
        public int Id, Qty, Ordered;
        public string Code, Side = "買", Kbn = "";   // Kbn: "" cash, 6ヶ月, 無期限, 日計り
        public bool Tokutei = true;
        public decimal Price;
        public DateTime Date;
        public bool Margin { get { return Kbn != ""; } }
        public int Free { get { return Qty - Ordered; } }
    }

    public class SiteOrder
    {
        public int No, Qty;
        public string Code, Kind = "現物", Side = "買", Kbn = "", Status = "受付中";   // Kind: 現物, 信用, 現引, 現渡
        public bool Close, Nari, Tokutei = true;
        public decimal Price, FillPrice;
        public DateTime Date, FillTime;
        public Dictionary<Lot, int> Lots = new Dictionary<Lot, int>();
        public bool Working { get { return Status == "受付中"; } }
        public string Label { get { return Kind == "現物" ? "現物" + Side : Kind == "信用" ? (Close ? "信返" : "信新") + Side + (Kbn == "無期限" ? " (無期限)" : "(" + Kbn + ")") : Kind; } }
    }

    public class Ipo
    {
        public string Code, Name, Market = "東証グロース", Price = "1,000～1,200円", ListDate, BookTerm, Note = "・公募100,000株・売出20,000株";
        public int AppliedQty;
    }

    public class FutureSymbol
    {
        public string ProductCls, SecurityCd;
        public int Month, Mult;
        public decimal Price, Margin;
    }

    public class FutureLot
    {
        public int No, Qty, Ordered;
        public string Bs;   // KAI / URI
        public FutureSymbol Symbol;
        public decimal Price;
        public DateTime Date;
        public int Free { get { return Qty - Ordered; } }
    }

    public class FutureOrder
    {
        public int No, Qty;
        public string Bs, Cond = "SASHINE", Block = "FAS", Status = "UKETUKECHU";
        public bool Close;
        public FutureSymbol Symbol;
        public decimal Price, FillPrice;
        public DateTime Date, FillTime;
        public Dictionary<FutureLot, int> Lots = new Dictionary<FutureLot, int>();
        public bool Working { get { return Status == "UKETUKECHU"; } }
    }

    public partial class SBISite : IDisposable
    {
        public const int WwwPort = 18010, SitePort = 18011, MobilePort = 18012, LoginPort = 18013, ApiPort = 18014;
        public string LoginId = "SBI-001", LoginPassword = "log#in&1", TradePassword = "tr%de+9", FutureAccountId = "F0001", FutureTradePassword = "fut&pw";
        public string ServiceId = "<SERVICE_ID>", ConnectionId = "<CONNECTION_ID>", ServiceKey = "<SERVICE_KEY>";
        public bool TokuteiOpened = true, MarginOpened = true, FutureOpened = true;
        public bool RequireDeviceAuth = true;   // a browser without the device cookie must register first
        public bool RequireAdditionalAuth;      // the next order asks for the mailed code ("異なる環境からの操作")
        public bool RequirePhoneAuth;           // the next order asks for a call to ConfirmCallNo
        public string Notice;                   // 重要なお知らせ shown once at login
        public string LastDeviceCode, LastAuthCode, ConfirmCallNo = "0120-000-111";
        public Action<string> Mail = _ => { };
        public decimal Cash = 5000000m, FutureCash = 3000000m;
        public Dictionary<string, Stock> Stocks = new Dictionary<string, Stock>();
        public List<Lot> Lots = new List<Lot>();
        public List<SiteOrder> Orders = new List<SiteOrder>();
        public List<Ipo> Ipos = new List<Ipo>();
        public List<FutureSymbol> Symbols = new List<FutureSymbol>();
        public List<FutureLot> FutureLots = new List<FutureLot>();
        public List<FutureOrder> FutureOrders = new List<FutureOrder>();

        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        static readonly Dictionary<string, string> MarketCodes = new Dictionary<string, string> { { "TKY", "東証" }, { "NGY", "名証" }, { "FKO", "福証" }, { "SPR", "札証" }, { "OSK", "大証" }, { "PTS", "PTS" } };
        readonly Dictionary<string, Func<string>> drafts = new Dictionary<string, Func<string>>();
        readonly Dictionary<string, List<KeyValuePair<Lot, int>>> closeDrafts = new Dictionary<string, List<KeyValuePair<Lot, int>>>();
        readonly HashSet<string> devices = new HashSet<string>();
        readonly List<JObject> notices = new List<JObject>();
        readonly Random rnd = new Random();
        string sid, deviceToken, token, session;
        bool deviceConfirmed, dialed;
        DateTime deviceCodeExpire;
        int seq, lotSeq, orderSeq, fseq;
        HttpListener listener;

        public SBISite()
        {
            AddStock("7203", "トヨタ自動車", 2500m, "東証", "名証");
            AddStock("9984", "ソフトバンクグループ", 8000m, "東証");
            var s = AddStock("1234", "テスト非貸借", 500m, "東証");
            s.Taishaku = false;
            s.Ippan = false;
            Ipos.Add(new Ipo { Code = "9999", Name = "テスト新規公開（株）", BookTerm = DateTime.Today.ToString("MM/dd") + "～" + DateTime.Today.AddDays(5).ToString("MM/dd"), ListDate = DateTime.Today.AddDays(20).ToString("yyyy/MM/dd") });
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            while (month.Month % 3 != 0) month = month.AddMonths(1);
            foreach (var k in new[] { ("SAKIMONO", 1000, 38000m, 3000000m), ("MINI_SAKIMONO", 100, 38000m, 300000m), ("TOPIX_SAKIMONO", 10000, 2700m, 1500000m), ("MOTHER", 1000, 650m, 100000m) })
                for (int i = 0; i < 2; i++)
                {
                    var m = month.AddMonths(3 * i);
                    Symbols.Add(new FutureSymbol { ProductCls = k.Item1, Month = m.Year * 100 + m.Month, SecurityCd = k.Item1.Substring(0, 3) + m.ToString("yyyyMM"), Mult = k.Item2, Price = k.Item3, Margin = k.Item4 });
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
                foreach (var o in Orders.Where(o => o.Code == code).ToList()) TryFill(o);
            }
        }

        public void SetFuturePrice(string securityCd, decimal price)
        {
            lock (this)
            {
                Symbols.First(s => s.SecurityCd == securityCd).Price = price;
                foreach (var o in FutureOrders.Where(o => o.Symbol.SecurityCd == securityCd).ToList()) TryFill(o);
            }
        }

        /// <summary>What the user does with the mailed device-authentication link: enters the code shown by the program.</summary>
        public bool ConfirmDevice(string code)
        {
            lock (this) return ConfirmDeviceLocked(code);
        }

        bool ConfirmDeviceLocked(string code)
        {
            deviceConfirmed = deviceToken != null && code == LastDeviceCode && DateTime.Now < deviceCodeExpire;
            return deviceConfirmed;
        }

        /// <summary>The user calls the number shown for the trade-time authentication.</summary>
        public void Dial(string number)
        {
            lock (this) dialed = number == ConfirmCallNo;
        }

        /// <summary>The site ends the web session (time-out or a login elsewhere).</summary>
        public void ExpireSession()
        {
            lock (this) sid = null;
        }

        public void Start()
        {
            listener = new HttpListener();
            // The five sites are served as plain HTTP on loopback ports and told apart only by
            // port number, whereas the real sites use HTTPS on their own host names.
            foreach (var p in new[] { WwwPort, SitePort, MobilePort, LoginPort, ApiPort }) listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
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
                Encoding enc = port == ApiPort ? Encoding.UTF8 : Sjis;
                string type = "text/html; charset=Shift_JIS", page;
                try
                {
                    byte[] raw;
                    using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); raw = ms.ToArray(); }
                    string url = req.RawUrl, body = enc.GetString(raw);
                    int q = url.IndexOf('?');
                    string path = q < 0 ? url : url.Substring(0, q);
                    lock (this)
                    {
                        if (port == ApiPort)
                        {
                            type = "application/json; charset=utf-8";
                            page = Api(path.Replace("/api-gw/", ""), body, req, ctx.Response);
                        }
                        else
                        {
                            var f = Form(q < 0 ? "" : url.Substring(q + 1));
                            foreach (var kv in Form(body)) f[kv.Key] = kv.Value;
                            f["__body"] = body;
                            if (port == MobilePort) page = Mobile(path, f, req, ref type, ref enc);
                            else if (port == SitePort && path == "/deviceauth") page = Page(f.ContainsKey("code") ? (ConfirmDeviceLocked(Get(f, "code")) ? "<p>認証しました。</p>" : "<p>認証コードが正しくありません。</p>")
                                : "<form method=\"GET\">" + Hidden("token", Get(f, "token")) + "認証コード <input type=\"text\" name=\"code\"><button type=\"submit\">認証する</button></form>");
                            else if (path.StartsWith("/ETGate")) page = EtGate(port, f, req, ctx.Response, ref type);
                            else page = port == LoginPort ? Passkey(path, f, ctx.Response) : null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    page = ex.ToString();
                }
                if (page == null) { ctx.Response.StatusCode = 404; page = "not found"; }
                byte[] b = enc.GetBytes(page);
                ctx.Response.ContentType = type;
                try { ctx.Response.OutputStream.Write(b, 0, b.Length); ctx.Response.Close(); } catch { }
            }
        }

        static Dictionary<string, string> Form(string s)
        {
            var d = new Dictionary<string, string>();
            foreach (var p in s.Split('&'))
            {
                if (p == "") continue;
                int i = p.IndexOf('=');
                d[HttpUtility.UrlDecode(i < 0 ? p : p.Substring(0, i), Sjis)] = i < 0 ? "" : HttpUtility.UrlDecode(p.Substring(i + 1), Sjis);
            }
            return d;
        }

        static string Get(Dictionary<string, string> f, string k) { return f.TryGetValue(k, out var v) ? v : ""; }

        static string Page(string body) { return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\"></head><body>" + body + "</body></html>"; }

        string Logged(string body)
        {
            return Page("<div class=\"header\"><a href=\"/ETGate/?_ControlID=WPLETlgR001Control&amp;_SeqNo=" + (++seq) + "&amp;_ActionID=logout\">ログアウト</a></div>" + body);
        }

        static string Hidden(string name, object value) { return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlEncode(value) + "\">"; }

        string NewId() { return rnd.Next(100000000, 999999999).ToString(); }

        // ------------------------------------------------------------------ stock site (www, site1)

        string EtGate(int port, Dictionary<string, string> f, HttpListenerRequest req, HttpListenerResponse res, ref string type)
        {
            string control = Get(f, "_ControlID"), action = Get(f, "_ActionID");
            if (port == WwwPort && control == "WPLETlgR001Control" && action == "loginAcInfo") return LoginFirst(f);
            if (control == "WPLETsiR001Control") return StockSearch(Get(f, "i_stock_sec"));
            if (port != SitePort) return null;
            if (f.ContainsKey("ctoken")) return LoginSecond(f, req, res);
            if (f.ContainsKey("ACT_deviceotpcall")) return DeviceOtpCall(f);
            if (f.ContainsKey("ACT_deviceauthotp")) return DeviceRegister(f, res);
            if (Get(f, "_PageID") == "JsonPage")
                return deviceToken == null || DateTime.Now >= deviceCodeExpire ? "--" : JsonConvert.SerializeObject(new { deviceAuthCode = LastDeviceCode, deviceAuthCodeTime = (int)(deviceCodeExpire - DateTime.Now).TotalSeconds });
            if (action == "logout") { sid = null; return Page("<h1>ログアウト</h1><p>ログアウトしました。</p>"); }
            // A web session stays valid until logout, a new login or ExpireSession; unlike the
            // real site, nothing here ends it after a period of inactivity.
            if (sid == null || req.Cookies["sbisid"]?.Value != sid) return Page("<p>お客さまが選択されたサービスは、総合口座へのログインが必要です。</p>");
            if (f.ContainsKey("rb_draft")) return AdditionalAuth(f);
            switch (control)
            {
                case "WPLETacR001Control": return Summary();
                case "WPLETsmR001Control": return Logged("<h1>お客さまのページ</h1>");
                case "WPLETstT001Control": return action == "place" ? Trade(f, () => NewOrder(f)) : OrderForm("WPLETstT001Control", "WPLETstT001Iord10");
                case "WPLETstT012Control": return OrderList(f, true);
                case "WPLETstT013Control": return OrderList(f, false);
                case "WPLETstT014Control": return Cancel(f);
                case "WPLETstT015Control": return Get(f, "_PageID") == "WPLETstT015Cord10" ? Correct(f) : CorrectForm(f);
                case "WPLETstR003Control": return action == "sellActual" ? OrderForm("WPLETstT004Control", "WPLETstT004Sord10") : CashPositions();
                case "WPLETstT004Control": return Trade(f, () => SellCash(f));
                case "WPLETstT007Control":
                    if (action == "place") return Trade(f, () => Actual(f));
                    if (action == "paysellMargin" || action == "paybuyMargin") return CloseLots(f, action == "paysellMargin" ? "買" : "売");
                    if (action == "genhiki" || action == "genwatasi") return ActualList(f, action);
                    if (action == "actualInput") return ActualForm(f);
                    return MarginPositions();
                case "WPLETstT008Control":
                case "WPLETstT009Control":
                    return action == "place" ? Trade(f, () => CloseMargin(f)) : CloseInput(f);
                case "WPLETagR001Control": return Contracts(f);
            }
            return null;
        }

        string LoginFirst(Dictionary<string, string> f)
        {
            if (Get(f, "user_id") != LoginId || Get(f, "user_password") != LoginPassword)
                return Page("<div class=\"error\">ユーザーネーム又はパスワードが正しくありません。</div>");
            string ctoken = NewId();
            sid = null;
            pendingCtoken = ctoken;
            return Page("").Replace("<body>", "<body onload=\"document.formSwitch.submit()\">") .Replace("</body>",
                "<form name=\"formSwitch\" method=\"POST\" action=\"https://site1.sbisec.co.jp/ETGate/\">" + Hidden("_ControlID", "WPLETlgR001Control") + Hidden("_ActionID", "switchLogin")
                + "<Input type=\"hidden\" name=\"ctoken\" value=\"" + ctoken + "\"></form></body>");
        }
        string pendingCtoken;

        string LoginSecond(Dictionary<string, string> f, HttpListenerRequest req, HttpListenerResponse res)
        {
            if (pendingCtoken == null || Get(f, "ctoken") != pendingCtoken) return Page("<div class=\"error\">ユーザーネーム又はパスワードが正しくありません。</div>");
            pendingCtoken = null;
            if (RequireDeviceAuth && !devices.Contains(req.Cookies["sbidev"]?.Value ?? ""))
                return Page("<div class=\"title\"><h1>デバイス認証</h1></div><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", "WPLETlgR001Control") + Hidden("_PageID", "WPLETlgR001Rdev10")
                    + "<p>ご利用の環境は認証されていません。</p><button name=\"ACT_deviceotpcall\">認証コードを送信</button></form>");
            sid = NewId();
            res.AppendHeader("Set-Cookie", "sbisid=" + sid + "; Domain=.sbisec.co.jp; Path=/");
            string notice = Notice == null ? "" : "<h1>重要なお知らせ</h1><p>" + Notice + "</p>";
            Notice = null;
            return Logged(notice + "<h1>ホーム</h1>");
        }

        string DeviceOtpCall(Dictionary<string, string> f)
        {
            deviceToken = NewId();
            deviceConfirmed = false;
            LastDeviceCode = rnd.Next(100000, 999999).ToString();
            deviceCodeExpire = DateTime.Now.AddMinutes(5);
            Mail("デバイス認証のご案内: https://site1.sbisec.co.jp/deviceauth?token=" + deviceToken + " (認証コードは画面に表示されます)");
            return Page("<div class=\"title\"><h1>デバイス認証</h1></div><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", "WPLETlgR001Control") + Hidden("_PageID", "WPLETlgR001Rdev20")
                + Hidden("device_token", deviceToken) + "<p>メールを送信しました。メールのリンク先で認証コードを入力してください。</p></form>");
        }

        string DeviceRegister(Dictionary<string, string> f, HttpListenerResponse res)
        {
            if (deviceToken == null || Get(f, "device_token") != deviceToken || !deviceConfirmed)
                return Page("<h2>デバイスの登録に失敗しました</h2>");
            deviceToken = null;
            string dev = NewId();
            devices.Add(dev);
            res.AppendHeader("Set-Cookie", "sbidev=" + dev + "; Domain=.sbisec.co.jp; Path=/; Expires=" + DateTime.UtcNow.AddYears(1).ToString("R"));
            return Page("<h2>認証済みデバイスの登録が完了しました</h2>");
        }

        decimal StockValue { get { return Lots.Where(l => !l.Margin).Sum(l => l.Qty * Stocks[l.Code].Price); } }
        decimal Reserved { get { return Orders.Where(o => o.Working && o.Kind == "現物" && o.Side == "買").Sum(o => o.Qty * (o.Nari ? Stocks[o.Code].Price : o.Price)); } }
        decimal MarginUsed { get { return Lots.Where(l => l.Margin).Sum(l => l.Qty * l.Price) + Orders.Where(o => o.Working && o.Kind == "信用" && !o.Close).Sum(o => o.Qty * (o.Nari ? Stocks[o.Code].Price : o.Price)); } }
        decimal MarginPnl { get { return Lots.Where(l => l.Margin).Sum(l => l.Qty * (Stocks[l.Code].Price - l.Price) * (l.Side == "買" ? 1 : -1)); } }
        decimal MarginPower { get { return Math.Max(0, Math.Floor((Cash - Reserved + MarginPnl) / 0.3m) - MarginUsed); } }

        string Summary()
        {
            var rows = new List<(string, decimal)> { ("信用建余力", MarginPower), ("買付余力(2営業日後)", Cash - Reserved), ("委託保証金現金", Cash), ("建代金合計(B)", Lots.Where(l => l.Margin).Sum(l => l.Qty * l.Price)),
                ("現金残高等（合計）", Cash), ("株式", StockValue), ("建玉評価損益額", MarginPnl), ("計", Cash + StockValue) };
            var sb = new StringBuilder("<div class=\"title-text\"><b>口座サマリー</b></div><table>");
            foreach (var r in rows) sb.Append("<tr><td class=\"margin\">" + r.Item1 + "</td><td class=\"margin\">" + r.Item2.ToString("#,0") + "</td></tr>");
            sb.Append("<tr><td class=\"margin\">代用有価証券評価額合計</td><td class=\"margin\">(前日)</td><td class=\"margin\">" + StockValue.ToString("#,0") + "</td></tr></table>");
            return Logged(sb.ToString());
        }

        string StockSearch(string code)
        {
            if (!Stocks.TryGetValue(code, out var s)) return Page("<p>対象銘柄はありません。</p>");
            var sb = new StringBuilder("<!--株価検索--><h3><span>" + s.Name + "</span><span>" + s.Code + " <span>" + s.Markets[0] + "</span></span></h3>");
            if (s.Ippan) sb.Append("<img alt=\"無期限信用\"><img alt=\"無期限売\"><img alt=\"日計リ買\"><img alt=\"日計リ売\">");
            sb.Append("<table><tr><th><p class=\"fm01\">信用/貸借</p></th><td><p>" + (s.Taishaku ? "貸借" : "-") + "</p></td></tr>");
            sb.Append("<tr><th><p class=\"fm01\">売買単位</p></th><td><p><span class=\"fm01\">" + s.Unit.ToString("#,0") + "</span></p></td></tr></table><ul class=\"shoukenTab01\">");
            for (int i = 0; i < s.Markets.Length; i++) sb.Append("<li>" + s.Markets[i] + (i == 0 ? "（当社優先市場）" : "") + "</li>");
            return Page(sb.Append("</ul>").ToString());
        }

        string OrderForm(string control, string pageId)
        {
            return Logged("<h2>注文入力</h2><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", control) + Hidden("_PageID", pageId) + Hidden("_WBSessionID", NewId()) + "</form>");
        }

        /// <summary>Order-like posts: the trade-time authentications stand before them.</summary>
        string Trade(Dictionary<string, string> f, Func<string> place)
        {
            if (Get(f, "trade_pwd") != TradePassword) return OrderError("取引パスワードが正しくありません。");
            if (!RequireAdditionalAuth && !RequirePhoneAuth) return place();
            string id = NewId();
            drafts[id] = place;
            if (RequireAdditionalAuth)
            {
                LastAuthCode = rnd.Next(100000, 999999).ToString();
                Mail("追加認証コード: " + LastAuthCode);
                return Logged("<h1>追加認証</h1><p>異なる環境からの操作を確認しました。メールに記載の認証コードを入力してください。</p><form method=\"POST\" action=\"/ETGate/\">"
                    + Hidden("_ControlID", "WPLETlgR001Control") + Hidden("rb_draft", id) + "<button id=\"deviceButton\" name=\"ACT_rbauth\">認証する</button></form>");
            }
            dialed = false;
            return Logged("<h1>取引時　追加認証</h1><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", "WPLETlgR001Control") + Hidden("rb_draft", id) + Hidden("confirm_call_no", ConfirmCallNo)
                + "<button id=\"deviceButton\" name=\"ACT_telauth\">認証する</button></form>");
        }

        string AdditionalAuth(Dictionary<string, string> f)
        {
            if (!drafts.TryGetValue(Get(f, "rb_draft"), out var place)) return Logged("<h1>取引時の追加認証に失敗しました</h1>");
            bool ok = RequireAdditionalAuth ? Get(f, "rb_code") == LastAuthCode : dialed;
            if (!ok) return Logged("<h1>取引時の追加認証に失敗しました</h1>");
            drafts.Remove(Get(f, "rb_draft"));
            RequireAdditionalAuth = RequirePhoneAuth = dialed = false;
            return place();
        }

        string OrderError(string msg) { return Logged("<h2>注文入力</h2><div class=\"seeds-server-error\">" + msg + "</div><table><tr><td>入力</td></tr></table><table><tr><td>" + msg + "</td></tr></table>"); }

        string Accepted(SiteOrder o)
        {
            o.No = ++orderSeq;
            o.Date = DateTime.Now;
            Orders.Add(o);
            TryFill(o);
            return Logged("<h1>注文受付</h1><div>ご注文を受け付けました。注文番号：" + o.No + "</div>");
        }

        bool ReadPrice(Dictionary<string, string> f, SiteOrder o)
        {
            o.Nari = Get(f, "in_sasinari_kbn") == "N";
            o.Price = o.Nari ? 0 : Get(f, "input_price").Trim() == "" ? -1 : decimal.Parse(Get(f, "input_price"));
            return o.Nari || o.Price > 0;
        }

        string NewOrder(Dictionary<string, string> f)
        {
            if (!Stocks.TryGetValue(Get(f, "stock_sec_code"), out var s)) return OrderError("銘柄コードが正しくありません。");
            int.TryParse(Get(f, "input_quantity"), out int qty);
            if (qty <= 0 || qty % s.Unit != 0) return OrderError("株数は売買単位（" + s.Unit + "株）の倍数で入力してください。");
            string kbn = Get(f, "trade_kbn");
            var o = new SiteOrder { Code = s.Code, Qty = qty, Tokutei = Get(f, "hitokutei_trade_kbn") != "1" };
            if (!ReadPrice(f, o)) return OrderError("価格を入力してください。");
            decimal amount = qty * (o.Nari ? s.Price : o.Price);
            if (kbn == "0")
            {
                if (amount > Cash - Reserved) return OrderError("買付余力が不足しています。");
            }
            else
            {
                if (!MarginOpened) return OrderError("信用取引口座が開設されていません。");
                string pay = Get(f, "payment_limit");
                o.Kind = "信用";
                o.Side = kbn == "2" ? "買" : "売";
                o.Kbn = pay == "6" ? "6ヶ月" : pay == "D" ? "日計り" : "無期限";
                if (o.Kbn == "6ヶ月" && o.Side == "売" && !s.Taishaku || o.Kbn != "6ヶ月" && !s.Ippan) return OrderError("この銘柄は信用" + o.Side + "建ができません。");
                if (amount > MarginPower) return OrderError("信用建余力が不足しています。");
            }
            return Accepted(o);
        }

        string SellCash(Dictionary<string, string> f)
        {
            string code = Get(f, "stock_sec_code");
            bool tokutei = Get(f, "hitokutei_trade_kbn") != "1";
            int.TryParse(Get(f, "input_quantity"), out int qty);
            var lots = Lots.Where(l => !l.Margin && l.Code == code && l.Tokutei == tokutei && l.Free > 0).ToList();
            if (qty <= 0 || lots.Sum(l => l.Free) < qty) return OrderError("売却可能数量を超えています。");
            var o = new SiteOrder { Code = code, Qty = qty, Side = "売", Close = true, Tokutei = tokutei };
            if (!ReadPrice(f, o)) return OrderError("価格を入力してください。");
            Reserve(o, lots, qty);
            return Accepted(o);
        }

        static void Reserve(SiteOrder o, IEnumerable<Lot> lots, int qty)
        {
            foreach (var l in lots)
            {
                int n = Math.Min(l.Free, qty);
                if (n <= 0) continue;
                o.Lots[l] = n;
                l.Ordered += n;
                qty -= n;
            }
        }

        void TryFill(SiteOrder o)
        {
            // Stock orders fill at any hour, in full and in a single step, once the price set
            // through SetPrice makes them marketable; there are no trading sessions and no partial
            // fills as there are on the exchange.
            if (!o.Working) return;
            decimal p = Stocks[o.Code].Price;
            if (!o.Nari && (o.Side == "買" ? o.Price < p : o.Price > p)) return;
            if (o.Kind == "現物" && !o.Close && o.Qty * p > Cash) return;
            o.Status = "約定済";
            o.FillPrice = p;
            o.FillTime = DateTime.Now;
            if (o.Kind == "現物" && !o.Close)
            {
                Cash -= o.Qty * p;
                Lots.Add(new Lot { Id = ++lotSeq, Code = o.Code, Qty = o.Qty, Price = p, Date = DateTime.Today, Tokutei = o.Tokutei });
            }
            else if (o.Kind == "信用" && !o.Close)
                Lots.Add(new Lot { Id = ++lotSeq, Code = o.Code, Qty = o.Qty, Price = p, Date = DateTime.Today, Side = o.Side, Kbn = o.Kbn });
            else
                foreach (var kv in o.Lots)
                {
                    var l = kv.Key;
                    if (!l.Margin) Cash += kv.Value * p;
                    else Cash += kv.Value * (p - l.Price) * (l.Side == "買" ? 1 : -1);
                    l.Qty -= kv.Value;
                    l.Ordered -= kv.Value;
                    if (l.Qty == 0) Lots.Remove(l);
                }
        }

        string OrderList(Dictionary<string, string> f, bool all)
        {
            var list = Orders.Where(o => all || o.Working).OrderByDescending(o => o.No).ToList();
            if (list.Count == 0) return Logged("<p>" + (all ? "現在、お客様の株式注文はございません。" : "現在、お客様の株式未約定注文はございません。") + "</p>");
            int.TryParse(Get(f, "ref_from"), out int from);
            int.TryParse(Get(f, "ref_to"), out int to);
            if (from < 1) from = 1;
            if (to < from) to = from + 99;
            var sb = new StringBuilder("<div><span>" + list.Count + "</span><span>件中</span><span>" + from + "～" + Math.Min(to, list.Count) + "件</span></div><p>注文件数：" + list.Count + "件</p><table>");
            for (int i = 0; i < 4; i++) sb.Append("<tr><th>見出し" + i + "</th></tr>");
            foreach (var o in list.Skip(from - 1).Take(to - from + 1))
            {
                string q = "ec_order_no=" + (900000 + o.No) + "&amp;number=" + o.No + "&amp;";
                var s = Stocks[o.Code];
                string market = s.Markets[0];
                sb.Append("<tr><td rowspan=\"" + (o.Status == "約定済" ? 3 : 2) + "\"><a href=\"/ETGate/?_ControlID=WPLETstT003Control&amp;" + q + "\"><p>" + o.No + "</p></a></td>");
                sb.Append("<td><span>" + o.Status + "</span></td><td>-</td><td><a href=\"#\">" + s.Name + "</a><br>" + s.Code + " <br>/ " + market + "</td><td>-</td><td>");
                if (o.Working && o.Kind != "現引" && o.Kind != "現渡")
                    sb.Append("<a href=\"/ETGate/?_ControlID=WPLETstT014Control&amp;" + q + "\">取消</a><a href=\"/ETGate/?_ControlID=WPLETstT015Control&amp;_ActionID=DefaultAID&amp;" + q + "getFlg=on\">訂正</a>");
                sb.Append("</td></tr><tr><td><p>" + o.Label + "</p></td><td>" + o.Date.ToString("yyyy/MM/dd HH:mm:ss") + "<br>当日注文</td><td>" + o.Qty.ToString("#,0") + "株</td><td>" + (o.Nari ? "成行" : "指値") + "</td><td>"
                    + (o.Nari ? "--" : o.Price.ToString("#,0.#")) + "<br>" + s.Price.ToString("#,0.#") + "</td></tr>");
                if (o.Status == "約定済")
                    sb.Append("<tr><td>約定</td><td>" + market + "</td><td>" + o.FillTime.ToString("yy/MM/dd HH:mm:ss") + "</td><td>" + o.Qty.ToString("#,0") + "株</td><td>" + o.FillPrice.ToString("#,0.#") + "円</td></tr>");
            }
            return Logged(sb.Append("</table>").ToString());
        }

        SiteOrder FindOrder(Dictionary<string, string> f)
        {
            int.TryParse(Get(f, "number"), out int no);
            return Orders.FirstOrDefault(o => o.No == no && Get(f, "ec_order_no") == (900000 + no).ToString());
        }

        void Release(SiteOrder o)
        {
            foreach (var kv in o.Lots) kv.Key.Ordered -= kv.Value;
        }

        string Cancel(Dictionary<string, string> f)
        {
            var o = FindOrder(f);
            string err = Get(f, "trade_pwd") != TradePassword ? "取引パスワードが正しくありません。" : o == null ? "注文が見つかりません。" : !o.Working ? "この注文は取消できません。（" + o.Status + "）" : null;
            if (err != null) return Logged("<h1>注文取消</h1><table><tr><td>" + err + "</td></tr></table>");
            o.Status = "取消済";
            Release(o);
            return Logged("<h1>注文取消（受付）</h1><div>ご注文の取消を受け付けました。注文番号：" + o.No + "</div>");
        }

        string CorrectForm(Dictionary<string, string> f)
        {
            var o = FindOrder(f);
            if (o == null || !o.Working) return Logged("<h1>注文訂正</h1><p>この注文は訂正できません。</p>");
            return Logged("<h1>注文訂正</h1><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", "WPLETstT015Control") + Hidden("_PageID", "WPLETstT015Cord10")
                + Hidden("ec_order_no", Get(f, "ec_order_no")) + Hidden("number", o.No) + "</form>");
        }

        string Correct(Dictionary<string, string> f)
        {
            var o = FindOrder(f);
            var n = new SiteOrder();
            string err = Get(f, "trade_pwd") != TradePassword ? "取引パスワードが正しくありません。" : o == null || !o.Working ? "この注文は訂正できません。" : !ReadPrice(f, n) ? "価格を入力してください。" : null;
            if (err != null) return Logged("<h1>注文訂正</h1><table><tr><td>" + err + "</td></tr></table>");
            o.Nari = n.Nari;
            o.Price = n.Price;
            TryFill(o);
            return Logged("<h1>注文訂正（受付）</h1><div>ご注文の訂正を受け付けました。注文番号：" + o.No + "</div>");
        }

        string CashPositions()
        {
            var lots = Lots.Where(l => !l.Margin).ToList();
            if (lots.Count == 0) return Logged("<p>現在、お客様の預り情報はございません。</p>");
            var sb = new StringBuilder();
            foreach (var g in lots.GroupBy(l => l.Tokutei))
            {
                sb.Append("<div><h4 class=\"seeds-headline-sm\">株式（" + (g.Key ? "特定" : "一般") + "預り）</h4></div><ul class=\"seeds-table\">");
                foreach (var c in g.GroupBy(l => l.Code))
                {
                    var s = Stocks[c.Key];
                    int qty = c.Sum(l => l.Qty), ordered = c.Sum(l => l.Ordered);
                    decimal avg = c.Sum(l => l.Qty * l.Price) / qty;
                    sb.Append("<li class=\"seeds-table-row\"><div class=\"seeds-table-item\"><a href=\"#\">" + s.Name + "</a><div class=\"code\"><div>" + s.Code + "</div></div></div>");
                    sb.Append("<div class=\"seeds-table-item\"><div class=\"seeds-inline\">" + qty + "</div><div class=\"seeds-inline\">株</div><div class=\"seeds-inline\">(" + ordered + ")</div><div class=\"seeds-inline\">株</div></div>");
                    sb.Append("<div class=\"seeds-table-item\"><div class=\"seeds-inline\">" + avg.ToString("#,0.##") + "</div><div class=\"seeds-inline\">円</div><div class=\"seeds-inline\">(" + s.Price.ToString("#,0.#") + ")</div><div class=\"seeds-inline\">円</div></div>");
                    sb.Append("<div class=\"seeds-table-item\"><div class=\"seeds-inline\">" + (qty * (s.Price - avg)).ToString("#,0") + "</div></div><div class=\"seeds-table-item\">-</div></li>");
                }
                sb.Append("</ul>");
            }
            return Logged(sb.ToString());
        }

        static string Yy(DateTime d) { return d.ToString("yy/MM/dd"); }

        string MarginPositions()
        {
            var lots = Lots.Where(l => l.Margin).ToList();
            if (lots.Count == 0) return Logged("<p>現在、お客様の建玉情報はございません。</p>");
            var sb = new StringBuilder("<!--▽保有建玉明細--><ul>");
            foreach (var c in lots.GroupBy(l => l.Code))
            {
                var s = Stocks[c.Key];
                sb.Append("<li class=\"seeds-table-row\"><div>返済 現引 現渡</div><div><a href=\"#\">" + s.Name + "</a><div>" + s.Code + "</div></div><div><ul>");
                foreach (var side in c.GroupBy(l => l.Side))
                {
                    sb.Append("<li><div>" + side.Key + "建</div><div><ul>");
                    foreach (var kbn in side.GroupBy(l => l.Kbn))
                    {
                        sb.Append("<li><div><ul><li><div>-</div><div>" + s.Markets[0] + "<br>" + kbn.Key + "</div><div><ul>");
                        foreach (var l in kbn)
                            sb.Append("<li><div>" + l.Qty + "株</div><div>" + Yy(l.Date) + "<br>" + (l.Kbn == "6ヶ月" ? Yy(l.Date.AddMonths(6)) : l.Kbn == "日計り" ? Yy(l.Date) : "無期限") + "</div>"
                                + "<div><div><div>" + l.Qty + "株</div><div>" + l.Ordered + "株</div></div></div>"
                                + "<div><div><div>" + l.Price.ToString("#,0.#") + "円</div><div>" + s.Price.ToString("#,0.#") + "円</div></div></div>"
                                + "<div><div><div>0円</div><div>0円</div></div></div><div>" + (l.Qty * (s.Price - l.Price) * (l.Side == "買" ? 1 : -1)).ToString("#,0") + "円</div></li>");
                        sb.Append("</ul></div></li></ul></div></li>");
                    }
                    sb.Append("</ul></div></li>");
                }
                sb.Append("</ul></div></li>");
            }
            return Logged(sb.Append("</ul>").ToString());
        }

        /// <summary>Step 1 of a margin close: the open lots of one code and side, each with its tmp_* fields.</summary>
        string CloseLots(Dictionary<string, string> f, string side)
        {
            string code = Get(f, "stock_sec_code"), ws = NewId();
            var sb = new StringBuilder("<h2>返済建玉指定</h2><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_WBSessionID", ws) + Hidden("stock_sec_name", code) + "<table>");
            foreach (var l in Lots.Where(l => l.Margin && l.Code == code && l.Side == side && l.Free > 0))
                sb.Append("<tr><td>" + Hidden("tmp_org_new_trade_date", l.Date.ToString("yyyyMMdd")) + Hidden("tmp_trade_date", l.Date.ToString("yyyyMMdd")) + Hidden("tmp_price", (l.Price * 100).ToString("0"))
                    + Hidden("tmp_cont_position", l.Qty) + Hidden("tmp_unactual_quantity", l.Free) + Hidden("tmp_open_contract_no", l.Id) + Hidden("tmp_bargain_market", "TKY") + "</td><td>" + Stocks[code].Markets[0] + "</td></tr>");
            return Logged(sb.Append("</table></form>").ToString());
        }

        /// <summary>Step 2: the chosen lots and quantities (or, without a choice, the oldest first) are kept for the order page.</summary>
        string CloseInput(Dictionary<string, string> f)
        {
            string side = Get(f, "_ControlID") == "WPLETstT009Control" ? "買" : "売", code = Get(f, "stock_sec_code");
            int.TryParse(Get(f, "input_sum_quantity"), out int total);
            var chosen = new List<KeyValuePair<Lot, int>>();
            Lot cur = null;
            foreach (var p in f["__body"].Split('&'))
            {
                var kv = p.Split('=');
                if (kv[0] == "tmp_open_contract_no") cur = Lots.FirstOrDefault(l => l.Id.ToString() == kv[1] && l.Code == code && l.Side == side);
                if (kv[0] == "tmp_quantity" && cur != null && int.TryParse(kv[1], out int n) && n > 0) chosen.Add(new KeyValuePair<Lot, int>(cur, Math.Min(n, cur.Free)));
            }
            if (Get(f, "input_payment_kbn") != "1")
            {
                int left = total;
                foreach (var l in Lots.Where(l => l.Margin && l.Code == code && l.Side == side && l.Free > 0).OrderBy(l => l.Date).ThenBy(l => l.Id))
                {
                    int n = Math.Min(left, l.Free);
                    if (n > 0) chosen.Add(new KeyValuePair<Lot, int>(l, n));
                    left -= n;
                }
            }
            string ws = NewId();
            closeDrafts[ws] = chosen;
            var sb = new StringBuilder("<h2>注文入力（返済）</h2><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_WBSessionID", ws));
            foreach (var c in chosen) sb.Append(Hidden("tmp_quantity", c.Value));
            sb.Append(Hidden("sum_quantity", chosen.Sum(c => c.Value)) + Hidden("quantity_unit_kbn", "1") + Hidden("lump_count", chosen.Count) + Hidden("quantity_unify", total)
                + Hidden("input_payment_kbn", Get(f, "input_payment_kbn")) + Hidden("sort_type", Get(f, "sort_type")) + Hidden("request_type", Get(f, "request_type")) + Hidden("open_market", "ALL"));
            return Logged(sb.Append("</form>").ToString());
        }

        string CloseMargin(Dictionary<string, string> f)
        {
            if (!closeDrafts.TryGetValue(Get(f, "_WBSessionID"), out var chosen) || chosen.Count == 0) return Logged("<h2>返済建玉指定</h2><table><tr><td>返済する建玉を指定してください。</td></tr></table>");
            int.TryParse(Get(f, "input_sum_quantity"), out int total);
            if (chosen.Sum(c => c.Value) != total || chosen.Any(c => c.Key.Free < c.Value)) return Logged("<h2>返済建玉指定</h2><table><tr><td>返済数量が建玉の指定数量と一致しません。</td></tr></table>");
            var l0 = chosen[0].Key;
            var o = new SiteOrder { Code = l0.Code, Qty = total, Kind = "信用", Close = true, Side = l0.Side == "買" ? "売" : "買", Kbn = l0.Kbn };
            if (!ReadPrice(f, o)) return Logged("<h2>注文入力</h2><table><tr><td>価格を入力してください。</td></tr></table>");
            closeDrafts.Remove(Get(f, "_WBSessionID"));
            foreach (var c in chosen) Reserve(o, new[] { c.Key }, c.Value);
            return Accepted(o);
        }

        string ActualList(Dictionary<string, string> f, string action)
        {
            string code = Get(f, "stock_sec_code"), side = action == "genhiki" ? "買" : "売", label = action == "genhiki" ? "現引" : "現渡";
            var sb = new StringBuilder("<h2>建玉一覧（" + label + "）</h2><table>\n");
            foreach (var l in Lots.Where(l => l.Margin && l.Code == code && l.Side == side && l.Free > 0))
                sb.Append("<tr><td><a href=\"/ETGate/?_ControlID=WPLETstT007Control&_PageID=WPLETstT007Rlst20&_ActionID=actualInput&open_contract_no=" + l.Id + "&open_price=" + (l.Price * 100).ToString("0")
                    + "&open_trade_date=" + l.Date.ToString("yyyyMMdd") + "&org_new_trade_date=" + l.Date.ToString("yyyyMMdd") + "&bargain_market=TKY&actual_kind=" + action + "\">" + label + "</a></td></tr>\n");
            return Logged(sb.Append("</table>").ToString());
        }

        string ActualForm(Dictionary<string, string> f)
        {
            return Logged("<h2>" + (Get(f, "actual_kind") == "genhiki" ? "現引" : "現渡") + "</h2><form method=\"POST\" action=\"/ETGate/\">" + Hidden("_ControlID", "WPLETstT007Control") + Hidden("actual_kind", Get(f, "actual_kind"))
                + Hidden("open_contract_no", Get(f, "open_contract_no")) + "<!--取引パスワード--></form>");
        }

        string Actual(Dictionary<string, string> f)
        {
            bool hiki = Get(f, "actual_kind") == "genhiki";
            var l = Lots.FirstOrDefault(x => x.Margin && x.Id.ToString() == Get(f, "open_contract_no") && x.Side == (hiki ? "買" : "売"));
            int.TryParse(Get(f, "quantity"), out int qty);
            if (l == null || qty <= 0 || qty > l.Free) return OrderError("数量が建玉数量を超えています。");
            var cash = Lots.Where(x => !x.Margin && x.Code == l.Code && x.Free > 0).ToList();
            if (hiki && qty * l.Price > Cash) return OrderError("現引に必要な金額が不足しています。");
            if (!hiki && cash.Sum(x => x.Free) < qty) return OrderError("現渡に必要な株数が不足しています。");
            var o = new SiteOrder { No = ++orderSeq, Code = l.Code, Qty = qty, Kind = hiki ? "現引" : "現渡", Side = hiki ? "買" : "売", Status = "約定済", Date = DateTime.Now, FillTime = DateTime.Now, FillPrice = l.Price };
            Orders.Add(o);
            l.Qty -= qty;
            if (l.Qty == 0) Lots.Remove(l);
            if (hiki)
            {
                Cash -= qty * l.Price;
                Lots.Add(new Lot { Id = ++lotSeq, Code = l.Code, Qty = qty, Price = l.Price, Date = DateTime.Today });
            }
            else
            {
                Cash += qty * l.Price;
                foreach (var x in cash)
                {
                    int n = Math.Min(qty, x.Free);
                    x.Qty -= n;
                    qty -= n;
                    if (x.Qty == 0) Lots.Remove(x);
                }
            }
            return Logged("<h1>注文受付</h1><div>" + o.Kind + "のご注文を受け付けました。注文番号：" + o.No + "</div>");
        }

        string Contracts(Dictionary<string, string> f)
        {
            var list = Orders.Where(o => o.Status == "約定済" && o.FillTime.Date == DateTime.Today).OrderBy(o => o.No).ToList();
            if (list.Count == 0) return Logged("<p>現在、お客様の当日約定はございません。</p>");
            int.TryParse(Get(f, "ref_from"), out int from);
            if (from < 1) from = 1;
            var sb = new StringBuilder("<table><tr><td><table>");
            for (int i = 0; i < 4; i++) sb.Append("<tr><td><table><tr><td>メニュー" + i + "</td></tr></table></td></tr>");
            sb.Append("<tr><td><table><tr><td>国内株式</td></tr></table></td></tr><tr><td><table><tr><td><table><tr><th>銘柄</th><th>取引</th><th>約定日/受渡日</th><th>株数</th><th>単価</th><th>手数料</th><th>税</th><th>受渡金額</th></tr>");
            foreach (var o in list.Skip(from - 1).Take(20))
            {
                var s = Stocks[o.Code];
                decimal money = o.Qty * o.FillPrice;
                // The delivery date is the fill date plus two calendar days, whereas real stock
                // trades settle two business days later, so the dates differ around weekends and
                // holidays.
                sb.Append("<tr><td><a href=\"#\">" + s.Name + "</a><br>" + s.Code + "</td><td>" + o.Label + "</td><td>" + Yy(o.FillTime) + "<br>" + Yy(o.FillTime.AddDays(2)) + "</td><td>" + o.Qty + "</td><td>"
                    + o.FillPrice.ToString("#,0.#") + "</td><td>0</td><td>0</td><td>" + money.ToString("0") + "<br>" + o.FillTime.AddDays(2).ToString("MM/dd") + "</td></tr>");
            }
            sb.Append("</table></td></tr></table></td></tr><tr><td><table><tr><td>外国株式</td></tr></table></td></tr></table></td></tr></table>");
            return Logged("<div><span>" + list.Count + "</span><span>件中</span></div>" + sb);
        }

        // ------------------------------------------------------------------ m.sbisec.co.jp

        string Mobile(string path, Dictionary<string, string> f, HttpListenerRequest req, ref string type, ref Encoding enc)
        {
            if (sid == null || req.Cookies["sbisid"]?.Value != sid) return Page("<p>お客さまが選択されたサービスは、総合口座へのログインが必要です。</p>");
            if (path == "/switchnaviMain") return Logged("<h1>メニュー</h1>");
            if (path == "/reacw021") return Logged(RegistInfo());
            if (path == "/ajax/ipo-list")
            {
                type = "application/json; charset=utf-8";
                enc = Encoding.UTF8;
                return IpoList();
            }
            var ipo = Ipos.FirstOrDefault(i => i.Code == Get(f, "p_cd"));
            if (ipo == null) return Logged("<p>対象の銘柄はありません。</p>");
            bool trade = Get(f, "tr_pass") == TradePassword;
            int.TryParse(Get(f, "suryo"), out int qty);
            string form(string body) => "<form method=\"POST\">" + Hidden("p_cd", ipo.Code) + Hidden("ie", "1") + Hidden("page", "1") + body + "</form>";
            switch (path)
            {
                case "/oeapw011": return ipo.AppliedQty > 0 ? null : Logged("<h1>IPO申込 入力</h1>" + form(""));
                case "/oeamw011": return ipo.AppliedQty == 0 ? null : Logged("<h1>IPO申込 訂正入力</h1>" + form(""));
                case "/oeapw021":
                case "/oeamw021":
                    string title = path == "/oeapw021" ? "IPO申込 確認" : "IPO申込 訂正確認";
                    if (!trade || qty <= 0 || qty % 100 != 0) return Logged("<h1>IPO申込 入力</h1><table><tr><td>-</td></tr></table><table><tr><td>" + (trade ? "数量が正しくありません。" : "取引パスワードが正しくありません。") + "</td></tr></table>");
                    return Logged("<h1>" + title + "</h1>" + form(Hidden("suryo", qty)));
                case "/oeapw031":
                case "/oeamw031":
                    if (qty <= 0) return Logged("<h1>IPO申込 入力</h1>");
                    ipo.AppliedQty = qty;
                    return Logged("<h1>" + (path == "/oeapw031" ? "IPO申込 完了" : "IPO申込 訂正完了") + "</h1>");
                case "/oeacw011": return ipo.AppliedQty == 0 ? null : Logged("<h1>IPO申込 取消確認</h1>" + form(""));
                case "/oeacw031":
                    if (!trade) return Logged("<h1>IPO申込 取消確認</h1><table><tr><td>-</td></tr></table><table><tr><td>取引パスワードが正しくありません。</td></tr></table>");
                    ipo.AppliedQty = 0;
                    return Logged("<h1>IPO申込 取消完了</h1>");
            }
            return null;
        }

        string RegistInfo()
        {
            string td(bool on) => "<td><div class=\"tdM alC\"><p class=\"fm01\">" + (on ? "○" : "-") + "</p></div></td>";
            var sb = new StringBuilder("<table><tr><th><p>CFD（株365）</p></th>" + td(false) + td(FutureOpened) + td(false) + td(false) + td(false) + td(MarginOpened) + "</tr></table>");
            if (TokuteiOpened) sb.Append("<!--↓ 特定口座 ↓--><table><tr><th><div><p><A href=\"#\">特定口座</A></p></div></th><td><div><p>特定口座（源泉徴収あり）</p></div></td></tr></table>");
            return sb.ToString();
        }

        string IpoList()
        {
            var arr = new JArray();
            foreach (var i in Ipos)
            {
                string offer = i.AppliedQty > 0 ? "<a href=\"/oeamw011?type=21&p_cd=" + i.Code + "\">訂正</a><a href=\"/oeacw011?type=21&p_cd=" + i.Code + "\">取消</a>"
                    : "<a href=\"/oeapw011?type=21&p_cd=" + i.Code + "\">OFFER_BUTTON_IMAGE</a>";
                arr.Add(new JObject { ["p_code"] = i.Code, ["p_name"] = i.Name, ["p_exch"] = i.Market, ["bb_term"] = i.BookTerm, ["i_price"] = i.Price, ["l_date"] = i.ListDate,
                    ["bb_ctnt"] = i.AppliedQty > 0 ? "<p>" + i.AppliedQty.ToString("#,0") + "株</p>" : "-", ["d_result"] = "-", ["dm_term"] = "-", ["decision"] = "-", ["note"] = i.Note + "<br>主幹事", ["bb_offer"] = HttpUtility.HtmlEncode(offer), ["btn_kbn"] = "1" });
            }
            return new JObject { ["result"] = arr }.ToString(Formatting.None);
        }

        // ------------------------------------------------------------------ futures API

        string Api(string path, string body, HttpListenerRequest req, HttpListenerResponse res)
        {
            JObject j = body.Trim() == "" ? new JObject() : JObject.Parse(body);
            string s(string k) => (string)j[k] ?? "";
            if (path == "authenticate/authorizeServerLogin")
            {
                if (s("serviceID") != ServiceId || s("connectionID") != ConnectionId || s("serviceKey") != ServiceKey) return Err("E_API_0002", "service key");
                token = NewId();
                res.AppendHeader("x-auth-token", token);
                return new JObject { ["statusCls"] = "VALID" }.ToString();
            }
            if (token == null || req.Headers["x-auth-token"] != token) return Err("APIGW_0005", "invalid token");
            if (path == "authenticate/userLogin")
            {
                if (!FutureOpened || s("accountID") != FutureAccountId) return Err("E_API_0013", s("accountID"));
                if (s("tradePassword") != FutureTradePassword) return Err("E_ORDER_0025", "trade password");
                session = NewId();
                return new JObject { ["statusCls"] = "VALID", ["sessionID"] = session }.ToString();
            }
            if (session == null || s("sessionID") != session) return Err("APIGW_0006", "invalid session");
            switch (path)
            {
                case "system/heartbeat": return "{}";
                case "refer/referProductMaster":
                    return new JObject { ["securityMasterData"] = new JArray(Symbols.Select(x => new JObject { ["productCls"] = x.ProductCls, ["deliveryMonth"] = x.Month, ["securityCd"] = x.SecurityCd })) }.ToString();
                case "refer/referIntegrationAccount":
                    decimal used = FutureLots.Sum(l => l.Qty * l.Symbol.Margin) + FutureOrders.Where(o => o.Working && !o.Close).Sum(o => o.Qty * o.Symbol.Margin);
                    decimal pnl = FutureLots.Sum(l => Pnl(l, l.Qty));
                    return new JObject { ["foSpare"] = FutureCash + Math.Min(0, pnl) - used, ["reciveGua"] = FutureCash, ["deliveryCashNext"] = 0, ["deliveryCashFut"] = 0, ["deliveryCashOpt"] = 0, ["requiredGuaOrd"] = used,
                        ["spanRequiredGua"] = used, ["netOpValue"] = 0, ["cashDeduction"] = 0, ["appraisalLossFut"] = Math.Min(0, pnl), ["purchaseCashOpt"] = 0, ["commRcvd"] = 0, ["commTax"] = 0, ["courseCls"] = "TUJYO" }.ToString();
                case "order/entryNew": return FutureNew(j, false);
                case "order/entrySettlement": return FutureNew(j, true);
                case "order/entryNewCancel":
                    {
                        var o = FutureOrders.FirstOrDefault(x => x.No.ToString() == s("orderNo"));
                        if (o == null || !o.Working) return Err("E_ORDER_0013", s("orderNo"));
                        o.Status = "TORIKESHIZUMI";
                        foreach (var kv in o.Lots) kv.Key.Ordered -= kv.Value;
                        Notify(o, 3);
                        return new JObject { ["orderNo"] = o.No }.ToString();
                    }
                case "order/entryNewCorrection":
                case "order/entrySettlementCorrection":
                    {
                        var o = FutureOrders.FirstOrDefault(x => x.No.ToString() == s("orderNo") && x.Close == (path == "order/entrySettlementCorrection"));
                        if (o == null || !o.Working) return Err("E_ORDER_0012", s("orderNo"));
                        o.Cond = s("conditionCls") == "NARIYUKI" ? "NARIYUKI" : "SASHINE";
                        o.Price = o.Cond == "NARIYUKI" ? 0 : (decimal)j["orderPrice"];
                        Notify(o, 2);
                        TryFill(o);
                        return new JObject { ["orderNo"] = o.No }.ToString();
                    }
                case "refer/referOrder":
                    return new JObject { ["orderList"] = new JArray(FutureOrders.Where(o => s("durationCls") != "YUKOU_ORDER_ONLY" || o.Working).OrderByDescending(o => o.No).Select(o => new JObject {
                        ["productCls"] = o.Symbol.ProductCls, ["securityCd"] = o.Symbol.SecurityCd, ["ocCls"] = o.Close ? "HENSAI" : "SHINKI", ["bsCls"] = o.Bs, ["duration"] = o.Date.ToString("yyyyMMdd"), ["status"] = o.Status,
                        ["qtyRcvd"] = o.Qty, ["orderPrice"] = o.Price, ["endValue"] = o.Symbol.Price, ["orderNo"] = o.No, ["conditionCls"] = o.Cond, ["orderTradingFloorCls"] = "TRADING_FLOOR", ["triggerCls"] = "NONE",
                        ["rcvdDt"] = o.Date.ToString("yyyyMMdd-HHmmss"), ["ifdocoCls"] = "TUJYO", ["blockCls"] = o.Block, ["orderPattern"] = "TUJYO", ["durationCls"] = "GFD",
                        ["qtyExcdTotal"] = o.Status == "YAKUJYOZUMI" ? o.Qty : 0, ["executionPrice"] = o.FillPrice })) }.ToString();
                case "refer/referPosition":
                    return new JObject { ["positionReferList"] = new JArray(FutureLots.Select(l => new JObject { ["productCls"] = l.Symbol.ProductCls, ["securityCd"] = l.Symbol.SecurityCd, ["bsCls"] = l.Bs, ["endValue"] = l.Symbol.Price,
                        ["positionPrice"] = l.Price, ["qtyOpnd"] = l.Qty, ["positionNo"] = l.No, ["opndD"] = l.Date.ToString("yyyyMMdd"), ["ctax"] = 0, ["commRcvd"] = 0, ["incomeSumTotal"] = Pnl(l, l.Qty), ["paymentOrderCount"] = l.Ordered })) }.ToString();
                case "refer/referExecution":
                    return new JObject { ["executionList"] = new JArray(FutureOrders.Where(o => o.Status == "YAKUJYOZUMI" && o.FillTime.Date == DateTime.Today).Select(o => new JObject { ["securityCd"] = o.Symbol.SecurityCd, ["bsCls"] = o.Bs,
                        ["ocCls"] = o.Close ? "HENSAI" : "SHINKI", ["productCls"] = o.Symbol.ProductCls, ["excdDt"] = o.FillTime.ToString("yyyyMMdd-HHmmss"), ["qtyExcd"] = o.Qty, ["executionPrice"] = o.FillPrice,
                        ["transferComm"] = 0, ["transferTax"] = 0, ["incomeAmount"] = o.Close ? o.Lots.Sum(kv => Pnl(kv.Key, kv.Value, o.FillPrice)) : 0 })) }.ToString();
                case "notice/retrieveNotification":
                    var r = new JObject { ["notices"] = new JArray(notices) };
                    notices.Clear();
                    return r.ToString();
            }
            return Err("APIGW_9999", path);
        }

        static string Err(string code, string msg) { return new JObject { ["errorCode"] = code, ["errorMessage"] = msg }.ToString(); }

        static decimal Pnl(FutureLot l, int qty, decimal? at = null) { return (at ?? l.Symbol.Price) - l.Price == 0 ? 0 : ((at ?? l.Symbol.Price) - l.Price) * qty * l.Symbol.Mult * (l.Bs == "KAI" ? 1 : -1); }

        void Notify(FutureOrder o, int cls)
        {
            notices.Add(new JObject { ["orderNo"] = o.No, ["orderNoSeq"] = notices.Count + 1, ["statusNoticeCls"] = cls, ["securityCd"] = o.Symbol.SecurityCd, ["securityName"] = o.Symbol.ProductCls,
                ["productCls"] = o.Symbol.ProductCls, ["ocCls"] = o.Close ? "HENSAI" : "SHINKI", ["bsCls"] = o.Bs });
        }

        string FutureNew(JObject j, bool close)
        {
            var sym = Symbols.FirstOrDefault(x => x.SecurityCd == (string)j["securityCd"]);
            if (sym == null) return Err("E_ORDER_0004", (string)j["securityCd"]);
            int qty = (int?)j["qtyRcvd"] ?? 0;
            if (qty <= 0) return Err("E_ORDER_0007", "qtyRcvd");
            var o = new FutureOrder { Symbol = sym, Qty = qty, Bs = (string)j["bsCls"], Close = close, Cond = (string)j["conditionCls"] ?? "SASHINE", Block = (string)j["blockCls"] ?? "FAS", Date = DateTime.Now };
            o.Price = o.Cond == "NARIYUKI" || o.Cond == "HIKENARI" ? 0 : (decimal?)j["orderPrice"] ?? 0;
            if (o.Cond == "SASHINE" && o.Price <= 0) return Err("E_COM_0008", "orderPrice");
            if (!close)
            {
                decimal used = FutureLots.Sum(l => l.Qty * l.Symbol.Margin) + FutureOrders.Where(x => x.Working && !x.Close).Sum(x => x.Qty * x.Symbol.Margin);
                if (FutureCash - used < qty * sym.Margin) return Err("E_ORDER_0002", (qty * sym.Margin - (FutureCash - used)).ToString("0"));
            }
            else
            {
                string lotBs = o.Bs == "KAI" ? "URI" : "KAI";
                var open = FutureLots.Where(l => l.Symbol == sym && l.Bs == lotBs && l.Free > 0).ToList();
                if ((string)j["sortCls"] == "SENTAKU")
                    foreach (var p in (JArray)j["positionList"] ?? new JArray())
                    {
                        var l = open.FirstOrDefault(x => x.No == (int)p["positionId"]);
                        int n = (int)p["orderQty"];
                        if (l == null || n > l.Free) return Err("E_ORDER_0006", "positionList");
                        o.Lots[l] = n;
                    }
                else
                {
                    string sort = (string)j["sortCls"];
                    var ordered = sort == "ATARASII_JYUN" ? open.OrderByDescending(l => l.No) : sort == "TAKAI_JYUN" ? open.OrderByDescending(l => l.Price) : sort == "HIKUI_JYUN" ? open.OrderBy(l => l.Price) : open.OrderBy(l => l.No);
                    int left = qty;
                    foreach (var l in ordered) { int n = Math.Min(left, l.Free); if (n > 0) o.Lots[l] = n; left -= n; }
                }
                if (o.Lots.Values.Sum() != qty) return Err("E_ORDER_0006", "qtyRcvd");
                foreach (var kv in o.Lots) kv.Key.Ordered += kv.Value;
            }
            o.No = ++fseq + 50000;
            FutureOrders.Add(o);
            Notify(o, 1);
            TryFill(o);
            return new JObject { ["orderNo"] = o.No }.ToString();
        }

        void TryFill(FutureOrder o)
        {
            // Futures orders likewise fill at any hour and in full as soon as the price set
            // through SetFuturePrice meets the limit, with no trading sessions or partial fills.
            if (!o.Working) return;
            decimal p = o.Symbol.Price;
            if (o.Price > 0 && (o.Bs == "KAI" ? o.Price < p : o.Price > p)) return;
            o.Status = "YAKUJYOZUMI";
            o.FillPrice = p;
            o.FillTime = DateTime.Now;
            if (!o.Close) FutureLots.Add(new FutureLot { No = ++fseq + 70000, Symbol = o.Symbol, Bs = o.Bs, Qty = o.Qty, Price = p, Date = DateTime.Today });
            else
                foreach (var kv in o.Lots)
                {
                    FutureCash += Pnl(kv.Key, kv.Value, p);
                    kv.Key.Qty -= kv.Value;
                    kv.Key.Ordered -= kv.Value;
                    if (kv.Key.Qty == 0) FutureLots.Remove(kv.Key);
                }
            Notify(o, 4);
        }
    }
}
