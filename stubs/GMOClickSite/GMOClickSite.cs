// Stand-in for GMO Click's web sites as Weldaro.GMOClick reads them: the SSO host sec-sso.click-sec.com
// (login, my-page, mail/SMS second factor long-poll, futures hand-over, logout), the stock host
// kabu.click-sec.com/sec1/... and the futures host deri.click-sec.com/deri/... (HTML in Shift_JIS,
// JSON and <responseStatus> replies in UTF-8). One account: cash, holdings, margin and futures
// positions and all orders live in memory. Orders match against a price table kept here: a market
// order fills at once, a limit or stop order waits until SetPrice moves the price through it.
// Passkey sign-in (for the embedded browser): the login page's #authenticatePasskey button opens
// /loginweb/passkey, whose form stands for the authenticator's confirmation of the account's passkey:
// posting its one-time challenge signs in and redirects to the stock host's my-page.
// Ports: SSO on port, kabu on port+1, deri on port+2 (see stubs/hostmap.txt).
// Run alone: mono GMOClickSite.exe [user password pin] [--mail]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace GMOClickSite
{
    public class GMOSite : IDisposable
    {
        const string Waiting = "注文中", Done = "約定", Cancelled = "取消完了";
        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
        readonly List<HttpListener> listeners = new List<HttpListener>();
        readonly object gate = new object();
        readonly string user, password, pin;
        public bool RequireMailAuth, FutureAccount = true, Tokutei = true;
        public int PollSeconds = 20;
        public decimal Cash = 3000000, FutureDeposit = 1000000;
        public string ApproveUrl { get; private set; }
        public string RejectUrl { get; private set; }
        public int MfAuthWaiting { get; private set; }
        public event Action<string> MailSent;

        class Stock { public string Code, Name, Regulation; public int Unit = 100; public bool Seido, Ippan; public decimal Price; }
        class Future { public string Code, Name; public bool Mini; public decimal Price; }
        class Fill { public DateTime Time; public int Qty; public decimal Price; }
        class Ord
        {
            public string Key, Code, Torihiki, Baibai, Shinyou = "0", Kouza = "2", Shikkou = "01", Market = "001", State = Waiting;
            public bool Future, Nari, Up, Fired; public int Qty; public decimal Limit; public decimal? Trigger;
            public DateTime Time = DateTime.Now;
            public List<Fill> Fills = new List<Fill>();
            public List<KeyValuePair<Pos, int>> Closes = new List<KeyValuePair<Pos, int>>();
            public bool Open => State == Waiting;
        }
        class Pos { public string Key, Code, Side, Shinyou, Kouza; public int Qty; public decimal Price; public DateTime Date; public bool Future; }
        class Holding { public int Qty; public decimal Cost; }
        class Session { public bool Authed, Deri; public string Device, Mf; public int MfState; public DateTime MfAt; }

        readonly Dictionary<string, Stock> stocks = new Dictionary<string, Stock>();
        readonly Dictionary<string, Future> futures = new Dictionary<string, Future>();
        readonly List<Ord> orders = new List<Ord>();
        readonly List<Pos> positions = new List<Pos>();
        readonly Dictionary<string, Holding> holdings = new Dictionary<string, Holding>();
        readonly Dictionary<string, string> tokens = new Dictionary<string, string>();
        readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();
        readonly HashSet<string> challenges = new HashSet<string>();
        int seq = 1000000000;

        public GMOSite(string user, string password, string pin, int port = 18050)
        {
            this.user = user; this.password = password; this.pin = pin;
            AddStock("7203", "トヨタ自動車", 2800);
            AddStock("9984", "ソフトバンクグループ", 8000);
            AddStock("8053", "住友商事", 3500, ippan: false, regulation: "信用新規注文停止（一般）");
            foreach (var (code, name, mini) in new[] { ("1603", "2027年03月限", false), ("1606", "2027年06月限", false), ("1803", "2027年03月限", true), ("1806", "2027年06月限", true) })
                futures[code] = new Future { Code = code, Name = name, Mini = mini, Price = 39000 };
            for (int i = 0; i < 3; i++)
            {
                var l = new HttpListener();
                l.Prefixes.Add($"http://127.0.0.1:{port + i}/");
                l.Start();
                listeners.Add(l);
                int host = i;
                new Thread(() => Serve(l, host)) { IsBackground = true }.Start();
            }
        }

        public void AddStock(string code, string name, decimal price, bool seido = true, bool ippan = true, string regulation = null)
        {
            lock (gate) stocks[code] = new Stock { Code = code, Name = name, Price = price, Seido = seido, Ippan = ippan, Regulation = regulation };
        }

        /// <summary>Moves a stock's or a futures contract's price and fills the orders it reaches.</summary>
        public void SetPrice(string code, decimal price)
        {
            lock (gate)
            {
                if (stocks.ContainsKey(code)) stocks[code].Price = price; else futures[code].Price = price;
                foreach (var o in orders.Where(o => o.Open).ToList()) Try(o);
            }
        }

        void Serve(HttpListener l, int host)
        {
            while (l.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx, host));
            }
        }

        void Handle(HttpListenerContext ctx, int host)
        {
            try
            {
                var req = ctx.Request;
                string path = req.Url.AbsolutePath, body;
                using (var r = new StreamReader(req.InputStream, Sjis)) body = r.ReadToEnd();
                var f = HttpUtility.ParseQueryString(body, Sjis);
                f.Add(HttpUtility.ParseQueryString(req.Url.Query, Sjis));
                string sid = req.Cookies["sessionId"]?.Value, reply;
                lock (gate)
                {
                    sessions.TryGetValue(sid ?? "", out var s);
                    reply = host == 0 ? Sso(ctx, path, f, s) : s == null || !s.Authed ? Page("エラー", "<h3>セッションが無効です</h3>")
                        : host == 1 ? Kabu(path, f) : !s.Deri ? Page("エラー", "<h3>セッションが無効です</h3>") : Deri(path, f);
                }
                bool utf8 = path.Contains("/wpi/") || path.Contains("/ajax/xml") || path.Contains("/mypage2/") || path.EndsWith("mfAuth");
                var bytes = (utf8 ? Encoding.UTF8 : Sjis).GetBytes(reply ?? "");
                ctx.Response.StatusCode = reply == null ? 404 : ctx.Response.RedirectLocation != null ? 302 : 200;
                ctx.Response.ContentType = (reply ?? "").StartsWith("{") ? "application/json; charset=UTF-8" : "text/html; charset=" + (utf8 ? "UTF-8" : "Shift_JIS");
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { try { ctx.Response.Abort(); } catch (Exception) { } }
        }

        // ---- sec-sso.click-sec.com
        string Sso(HttpListenerContext ctx, string path, NameValueCollection f, Session s)
        {
            switch (path)
            {
                case "/loginweb/":
                    return s != null && s.Authed ? MyPage() : LoginPage("");
                case "/loginweb/sso-redirect":
                    if (f["s"] == "04")
                    {
                        if (s == null || !s.Authed || !FutureAccount) return Page("エラー", "<h3>セッションが無効です</h3>");
                        s.Deri = true;
                        return Page("先物・オプション - GMOクリック証券", "<a href=\"https://deri.click-sec.com/deri/web/futureProductList.do\">銘柄一覧</a>");
                    }
                    if (f["j_username"] != user || f["j_password"] != password)
                        return LoginPage("<p class=\"error\">認証に失敗しました。ユーザーIDとパスワードを正しく入力してください。</p>");
                    string sid = Guid.NewGuid().ToString("N"), device = ctx.Request.Cookies["application"]?.Value ?? Guid.NewGuid().ToString("N");
                    s = sessions[sid] = new Session { Authed = !RequireMailAuth, Device = device };
                    ctx.Response.Headers.Add("Set-Cookie", "sessionId=" + sid + "; Domain=.click-sec.com; Path=/");
                    ctx.Response.Headers.Add("Set-Cookie", "application=" + device + "; Domain=.click-sec.com; Path=/");
                    if (s.Authed) return MyPage();
                    s.Mf = Guid.NewGuid().ToString("N"); s.MfAt = DateTime.Now;
                    string sso = "http://127.0.0.1:" + ctx.Request.Url.Port + "/loginweb/";
                    ApproveUrl = sso + "mfApprove?t=" + s.Mf; RejectUrl = sso + "mfReject?t=" + s.Mf;
                    MailSent?.Invoke("ログインを承認する: " + ApproveUrl + "\n身に覚えがない場合: " + RejectUrl);
                    return Page("追加認証 - GMOクリック証券", $"<p>認証用のURLを送信しました。</p><div id=\"mfAuthModalNotifyTo\">{user.Substring(0, 1)}***@example.com</div>");
                case "/loginweb/mfAuth":
                    if (s == null || s.Mf == null || f["device_id"] != s.Device) return "{\"responseStatus\":\"46\"}";
                    if (s.MfState == 0) { MfAuthWaiting++; Monitor.Wait(gate, PollSeconds * 1000); MfAuthWaiting--; }
                    if (s.MfState == 2) return "{\"responseStatus\":\"43\"}";
                    if (s.MfState == 1) { s.Authed = true; return "{\"responseStatus\":\"0\",\"redirectUrl\":\"https://sec-sso.click-sec.com/loginweb/\"}"; }
                    return DateTime.Now - s.MfAt > TimeSpan.FromMinutes(10) ? "{\"responseStatus\":\"42\"}" : "{\"responseStatus\":\"45\"}";
                case "/loginweb/mfApprove":
                case "/loginweb/mfReject":
                    var m = sessions.Values.FirstOrDefault(x => x.Mf != null && x.Mf == f["t"]);
                    if (m == null) return Page("認証", "<p>リンクの有効期限が切れています。</p>");
                    m.MfState = path.EndsWith("mfApprove") ? 1 : 2;
                    Monitor.PulseAll(gate);
                    return Page("認証", m.MfState == 1 ? "<p>ログインを承認しました。</p>" : "<p>ログインを拒否しました。</p>");
                case "/loginweb/passkey":
                    if (f["challenge"] == null)
                    {
                        string c = Guid.NewGuid().ToString("N");
                        challenges.Add(c);
                        return Page("パスキー認証 - GMOクリック証券", $"<p>登録済みのパスキー（{user}）でログインします。</p><form action=\"/loginweb/passkey\" method=\"post\">" +
                            $"<input type=\"hidden\" name=\"challenge\" value=\"{c}\"><button type=\"submit\">パスキーで認証する</button></form>");
                    }
                    if (!challenges.Remove(f["challenge"])) return Page("パスキー認証 - GMOクリック証券", "<p class=\"error\">パスキー認証に失敗しました。</p>");
                    string psid = Guid.NewGuid().ToString("N"), pdevice = ctx.Request.Cookies["application"]?.Value ?? Guid.NewGuid().ToString("N");
                    sessions[psid] = new Session { Authed = true, Device = pdevice };
                    ctx.Response.Headers.Add("Set-Cookie", "sessionId=" + psid + "; Domain=.click-sec.com; Path=/");
                    ctx.Response.Headers.Add("Set-Cookie", "application=" + pdevice + "; Domain=.click-sec.com; Path=/");
                    ctx.Response.RedirectLocation = "https://kabu.click-sec.com/sec1/mypage/";
                    return "";
                case "/loginweb/sso-logout":
                    sessions.Remove(ctx.Request.Cookies["sessionId"]?.Value ?? "");
                    return Page("ログアウト - GMOクリック証券", "<p>ログアウトしました。</p>");
            }
            return null;
        }

        static string Page(string title, string body) =>
            "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Shift_JIS\"><title>" + title + "</title></head><body>" + body + "</body></html>";

        static string LoginPage(string error) => Page("ログイン - GMOクリック証券", error +
            "<form action=\"/loginweb/sso-redirect\" method=\"post\"><input type=\"text\" name=\"j_username\"><input type=\"password\" name=\"j_password\"></form>" +
            "<form action=\"/loginweb/passkey\" method=\"get\"><button type=\"submit\" id=\"authenticatePasskey\">パスキーでログイン</button></form>");

        string MyPage() => Page("マイページ - GMOクリック証券",
            "<a href=\"https://kabu.click-sec.com/sec1/mypage/\">株式</a><table>" +
            "<tr><th>信用取引</th><td id=\"account_open_p_SHINYO\">開設済み</td></tr>" +
            $"<tr><th>先物・オプション</th><td id=\"account_open_p_FUOP\">{(FutureAccount ? "開設済み" : "未開設")}</td></tr></table>");

        static string Xml(string error) => "<?xml version=\"1.0\" encoding=\"UTF-8\"?><response>" +
            (error == null ? "<responseStatus>OK</responseStatus>" : "<responseStatus>NG</responseStatus><message>" + error + "</message>") + "</response>";

        static string Yen(decimal v) => v.ToString("#,0.##");

        // ---- kabu.click-sec.com/sec1
        string Kabu(string path, NameValueCollection f)
        {
            if (!path.StartsWith("/sec1/")) return null;
            switch (path.Substring(5))
            {
                case "/mypage/":
                    return MyPage();
                case "/mypage/registInfo.do":
                    return Page("お客様情報", $"<table><tr><th>口座区分</th><td>{(Tokutei ? "特定口座（源泉徴収あり）" : "一般口座")}</td></tr></table>");
                case "/mypage2/assetHistory/":
                    return Page("資産推移", "<div id=\"app\"></div>");
                case "/mypage2/api/sec-account-info/search":
                    decimal hold = holdings.Sum(h => stocks[h.Key.Split('/')[0]].Price * h.Value.Qty), cost = holdings.Sum(h => h.Value.Cost * h.Value.Qty);
                    var margin = positions.Where(p => !p.Future).ToList();
                    decimal shin = margin.Sum(p => stocks[p.Code].Price * p.Qty), shinPl = margin.Sum(p => (stocks[p.Code].Price - p.Price) * p.Qty * (p.Side == "2" ? 1 : -1));
                    return Newtonsoft.Json.JsonConvert.SerializeObject(new { result = new {
                        genkinZan = Cash, hoyuShisan = Cash + hold, executionCount = orders.Count(o => !o.Future && o.Open), genYoryoku = BuyingPower(),
                        genHyoka = hold, genSoneki = hold - cost, shinYoryoku = MarginPower(), shinHyoka = shin, shinSoneki = shinPl } });
                case "/kabu/generalMeigaraSearch.do":
                    if (!stocks.TryGetValue(f["searchKey"] ?? "", out var st))
                        return Page("銘柄検索", "<p>入力された銘柄検索キーワードに合致する銘柄はありませんでした。</p>");
                    return Page(st.Name + " - 銘柄情報", $"<h2 id=\"meigaraHeaderMeigaraName\">{st.Name}</h2><p id=\"meigaraHeaderSecurityCode\" class=\"mcode\">{st.Code}</p>" +
                        $"<ul><li id=\"meigaraHeaderSeidoName\">{(st.Seido ? "制度(買/売)" : "-")}</li><li id=\"meigaraHeaderIppanName\">{(st.Ippan ? "無期限(買/売)" : "-")}</li></ul>" +
                        $"<div id=\"lotSizeForBundle\" style=\"display:none\">{st.Unit}</div><p>現在値 {Yen(st.Price)}円</p><form method=\"post\">{Tokens()}</form>");
                case "/wpi/kabu/orderCommit.do":
                case "/wpi/kabu/hensaiOrderCommit.do":
                    return Xml(NewStockOrder(f));
                case "/kabu/orderShinyouHen.do":
                    var keys = f.GetValues("tatePositionKeys") ?? new string[0];
                    var ps = positions.Where(p => !p.Future && keys.Contains(p.Key)).ToList();
                    if (ps.Count == 0) return Page("信用返済", "<div class=\"meigaraInfo_errMsg\"><span class=\"red\">建玉が見つかりません。</span></div>");
                    return Page("信用返済", "<form method=\"post\">" + string.Concat(ps.Select(p => $"<input type=\"hidden\" name=\"tatePositionKeys\" value=\"{p.Key}\"/>")) + Tokens() + "</form>");
                case "/kabu/findOrderHistories.do":
                    return StockOrders(f["displayStatus"]);
                case "/kabu/orderCancel.do":
                    return CancelForm(f["orderKey"], false);
                case "/kabu/orderCancelCommit.do":
                    string err = Cancel(f, false);
                    return Page("注文取消", err == null ? "<div class=\"l-main-row dialog-message-area\">お客様の注文を受け付けました。</div>"
                        : $"<div class=\"meigaraInfo_errMsg\"><span class=\"red\">{err}</span></div>");
                case "/wpi/kabu/orderModifyCommit.do":
                    return Xml(Modify(f["modifyCancelOrderBean.orderHistoryBean.orderKey"], f, false));
                case "/kabu/yakujyoList.do":
                    return Contracts();
                case "/kabu/genPositionList.do":
                    return Holdings();
                case "/kabu/tatePositionList.do":
                    return MarginPositions();
                case "/kabu/attentionStock.do":
                    return Page("注意銘柄", "<table class=\"m-datatable\"><thead><tr><th>銘柄</th><th>日付</th><th>内容</th><th>備考</th></tr></thead><tbody>" +
                        string.Concat(stocks.Values.Where(x => x.Regulation != null).Select(x => $"<tr><td>{x.Name} [{x.Code}]</td><td>{DateTime.Today:yyyy/MM/dd}</td><td>{x.Regulation}</td><td>-</td></tr>")) + "</tbody></table>");
                case "/ajax/mypage/fuopAccountOverview.do":
                    decimal pl = positions.Where(p => p.Future).Sum(FuturePl), power = FuturePower();
                    var cells = new[] { Yen(FutureDeposit) + "円", Yen(pl), $"{orders.Count(o => o.Future && o.Open)}({orders.Count(o => o.Future && o.State == Done)})",
                        Yen(Math.Floor(power / 150000)), Yen(Math.Floor(power / 150000)), Yen(pl) + "円", Yen(power) + "円", "0円" };
                    return Page("先物OP口座", "<table>" + string.Concat(cells.Select(c => $"<tr><td class=\"txa_r\">{c}</td></tr>")) + "</table>");
            }
            return null;
        }

        string Tokens()
        {
            string uuid = Guid.NewGuid().ToString(), token = Guid.NewGuid().ToString("N"), key = Guid.NewGuid().ToString("N").Substring(0, 16);
            tokens[token] = uuid + "/" + key;
            return $"<input type=\"hidden\" name=\"uuid\" value=\"{uuid}\"/><input type=\"hidden\" name=\"com.clicksec.sec_param.multi.token\" value=\"{token}\"/>" +
                $"<input type=\"hidden\" name=\"com.clicksec.sec_param.multi.key\" value=\"{key}\"/>";
        }

        decimal PriceOf(Ord o) => o.Future ? futures[o.Code].Price : stocks[o.Code].Price;
        decimal Amount(Ord o) => (o.Nari ? PriceOf(o) : o.Limit) * o.Qty;
        int Mult(bool future, string code) => !future ? 1 : futures[code].Mini ? 100 : 1000;
        decimal FuturePl(Pos p) => (futures[p.Code].Price - p.Price) * p.Qty * Mult(true, p.Code) * (p.Side == "2" ? 1 : -1);
        /// <summary>
        /// Margin per futures lot is fixed here, 1,500,000 for the large contract and 150,000 for
        /// the mini, while the real exchange requirement is recalculated from market risk and
        /// changes over time.
        /// </summary>
        decimal LotMargin(string code) => futures[code].Mini ? 150000 : 1500000;
        int Reserved(Pos p) => orders.Where(o => o.Open).Sum(o => o.Closes.Where(c => c.Key == p).Sum(c => c.Value));

        decimal BuyingPower() => Cash - orders.Where(o => o.Open && !o.Future && o.Torihiki == "11" && o.Baibai == "2").Sum(Amount)
            - orders.Where(o => o.Open && o.Torihiki == "23" && o.Baibai == "2").Sum(o => o.Closes.Sum(c => c.Key.Price * c.Value));
        decimal MarginPower() => Math.Max(0, Math.Floor(Cash * 10 / 3) - positions.Where(p => !p.Future).Sum(p => p.Price * p.Qty)
            - orders.Where(o => o.Open && o.Torihiki == "21").Sum(Amount));
        decimal FuturePower() => FutureDeposit + positions.Where(p => p.Future).Sum(FuturePl) - positions.Where(p => p.Future).Sum(p => LotMargin(p.Code) * p.Qty)
            - orders.Where(o => o.Open && o.Torihiki == "61").Sum(o => LotMargin(o.Code) * o.Qty);

        Ord ReadOrder(NameValueCollection f, bool future)
        {
            var o = new Ord { Key = (++seq).ToString(), Future = future, Code = future ? f["meigaraCode"] : f["securityCode"], Torihiki = f["torihikiKbn"], Baibai = f["baibaiKbn"],
                Shinyou = f["shinyouKbn"] ?? "0", Kouza = f["kouzaKbn"] ?? "2", Shikkou = f["shikkouKbn"] ?? "01", Market = f["marketCode"] ?? "001",
                Nari = f["marketOrder"] == "true", Qty = int.TryParse(f["jyuchuuSuuryo"], out int q) ? q : 0 };
            decimal.TryParse(f["limitPrice"], out o.Limit);
            if (f["leaveOrderType"] == "010" && decimal.TryParse(f["triggerPrice"], out var t)) { o.Trigger = t; o.Up = f["triggerVector"] == "01"; }
            return o;
        }

        // orderCommit / hensaiOrderCommit: returns the error text, or null when the order is taken
        string NewStockOrder(NameValueCollection f)
        {
            if (f["pinCode"] != pin) return "取引暗証番号が正しくありません。";
            string token = f["com.clicksec.sec_param.multi.token"] ?? "";
            if (!tokens.TryGetValue(token, out var tk) || !tk.EndsWith("/" + f["com.clicksec.sec_param.multi.key"]) || (f["uuid"] != null && !tk.StartsWith(f["uuid"] + "/")))
                return "画面の有効期限が切れました。もう一度やり直してください。";
            tokens.Remove(token);
            var o = ReadOrder(f, false);
            if (!stocks.TryGetValue(o.Code ?? "", out var s)) return "銘柄が見つかりません。";
            if (o.Qty <= 0 || o.Qty % s.Unit != 0) return "注文数量は売買単位の整数倍で入力してください。";
            if (!o.Nari && o.Torihiki != "23" && o.Limit <= 0) return "注文単価を入力してください。";
            bool buy = o.Baibai == "2";
            if (o.Torihiki == "11")
            {
                holdings.TryGetValue(o.Code + "/" + o.Kouza, out var h);
                if (buy && Amount(o) > BuyingPower()) return "買付余力が不足しています。";
                if (!buy && o.Qty > (h?.Qty ?? 0) - orders.Where(x => x.Open && x.Torihiki == "11" && x.Baibai == "1" && x.Code == o.Code && x.Kouza == o.Kouza).Sum(x => x.Qty))
                    return "売却可能数量が不足しています。";
            }
            else if (o.Torihiki == "21")
            {
                if (!(o.Shinyou == "2" ? s.Ippan : s.Seido)) return "この銘柄は信用取引できません。";
                if (s.Regulation != null && (o.Shinyou == "2" || !s.Regulation.Contains("一般"))) return "この銘柄は" + s.Regulation + "です。";
                if (Amount(o) > MarginPower()) return "建余力が不足しています。";
            }
            else if (o.Torihiki == "22" || o.Torihiki == "23")
            {
                for (int i = 0; f[$"resultBean[{i}].tatePositionData.tatePositionKey"] != null; i++)
                {
                    var p = positions.FirstOrDefault(x => !x.Future && x.Key == f[$"resultBean[{i}].tatePositionData.tatePositionKey"]);
                    int.TryParse(f[$"resultBean[{i}].hensaiSuuryo"], out int q);
                    if (p == null || p.Code != o.Code || q <= 0 || q > p.Qty - Reserved(p)) return "返済可能な建玉が不足しています。";
                    if (o.Torihiki == "22" ? p.Side == o.Baibai : p.Side != o.Baibai) return "売買区分が建玉と一致しません。";
                    o.Closes.Add(new KeyValuePair<Pos, int>(p, q));
                }
                if (o.Closes.Sum(c => c.Value) != o.Qty) return "返済数量の合計が注文数量と一致しません。";
                if (o.Torihiki == "23" && buy && o.Closes.Sum(c => c.Key.Price * c.Value) > BuyingPower()) return "現引に必要な金額が不足しています。";
                holdings.TryGetValue(o.Code + "/" + o.Kouza, out var h);
                if (o.Torihiki == "23" && !buy && o.Qty > (h?.Qty ?? 0)) return "現渡する株式が不足しています。";
                o.Shinyou = o.Closes[0].Key.Shinyou;
            }
            else return "取引区分が正しくありません。";
            orders.Add(o);
            Try(o);
            return null;
        }

        /// <summary>
        /// Whatever the execution condition in Shikkou (opening, closing, IOC, FAK, FOK), this stub
        /// checks an order only against the stored price and fills it in full once trigger and
        /// limit allow, and an order never lapses at day's end. On a real exchange a closing-only
        /// order waits for the close, an IOC or FAK order may fill in part and lapse, a FOK order
        /// lapses when it cannot fill at once, and a day order expires at the close.
        /// </summary>
        void Try(Ord o)
        {
            decimal p = PriceOf(o);
            if (o.Torihiki == "23") { Execute(o, o.Closes.Sum(c => c.Key.Price * c.Value) / o.Qty); return; }
            if (o.Trigger.HasValue && !o.Fired && (o.Up ? p < o.Trigger : p > o.Trigger)) return;
            o.Fired = true;
            if (!o.Nari && (o.Baibai == "2" ? p > o.Limit : p < o.Limit)) return;
            Execute(o, p);
        }

        void Execute(Ord o, decimal p)
        {
            o.State = Done;
            // Each order gets a single fill for its whole quantity at one price, whereas a real
            // exchange can fill an order in parts at different prices.
            o.Fills.Add(new Fill { Time = DateTime.Now, Qty = o.Qty, Price = p });
            bool buy = o.Baibai == "2";
            if (o.Torihiki == "21" || o.Torihiki == "61")
                positions.Add(new Pos { Key = "TK" + o.Key, Code = o.Code, Side = o.Baibai, Shinyou = o.Shinyou, Kouza = o.Kouza, Qty = o.Qty, Price = p, Date = DateTime.Now, Future = o.Future });
            if (o.Torihiki == "11") { Hold(o.Code, o.Kouza, buy ? o.Qty : -o.Qty, p); Cash += (buy ? -1 : 1) * p * o.Qty; }
            foreach (var c in o.Closes)
            {
                if (o.Torihiki == "23") { Hold(o.Code, o.Kouza, buy ? c.Value : -c.Value, c.Key.Price); Cash += (buy ? -1 : 1) * c.Key.Price * c.Value; }
                else
                {
                    // The gain or loss on closing is only the price difference times quantity and
                    // multiplier. For example, a long mini futures lot opened at 39000 and closed
                    // at 39100 gives 100 × 1 × 100 = 10,000. No interest on margin positions is
                    // charged here, which a real margin account accrues.
                    decimal pl = (p - c.Key.Price) * c.Value * Mult(o.Future, o.Code) * (c.Key.Side == "2" ? 1 : -1);
                    // The futures deposit changes only when a position is closed. The real
                    // exchange settles open futures positions daily against the settlement price,
                    // which this stub does not do.
                    if (o.Future) FutureDeposit += pl; else Cash += pl;
                }
                if ((c.Key.Qty -= c.Value) == 0) positions.Remove(c.Key);
            }
        }

        void Hold(string code, string kouza, int qty, decimal price)
        {
            if (!holdings.TryGetValue(code + "/" + kouza, out var h)) h = holdings[code + "/" + kouza] = new Holding();
            if (qty > 0) h.Cost = (h.Cost * h.Qty + price * qty) / (h.Qty + qty);
            h.Qty += qty;
            if (h.Qty == 0) holdings.Remove(code + "/" + kouza);
        }

        string CancelForm(string key, bool future)
        {
            var o = orders.FirstOrDefault(x => x.Key == key && x.Future == future && x.Open);
            if (o == null) return Page("注文取消", "<div class=\"meigaraInfo_errMsg\"><span class=\"red\">取消できる注文が見つかりません。</span></div>");
            return Page("注文取消", $"<form action=\"{(future ? "/deri/ajax/xmlFuopCancelOrderCommit.do" : "/kabu/orderCancelCommit.do")}\" method=\"post\">" +
                $"<input type=\"hidden\" name=\"cancelChangeKbn\" value=\"1\"><input type=\"hidden\" name=\"orderKey\" value=\"{o.Key}\">" +
                $"<input type=\"hidden\" name=\"orderConfirmDate\" value=\"{o.Time:yyyyMMddHHmmssfff}\"><input type=\"hidden\" name=\"pinCode\" /></form>");
        }

        string Cancel(NameValueCollection f, bool future)
        {
            if (f["pinCode"] != pin) return "取引暗証番号が正しくありません。";
            var o = orders.FirstOrDefault(x => x.Key == f["orderKey"] && x.Future == future);
            if (o == null || f["orderConfirmDate"] != o.Time.ToString("yyyyMMddHHmmssfff")) return "注文が見つかりません。";
            if (!o.Open) return "この注文は取消できません。";
            o.State = Cancelled;
            return null;
        }

        string Modify(string key, NameValueCollection f, bool future)
        {
            if (f["pinCode"] != pin) return "取引暗証番号が正しくありません。";
            var o = orders.FirstOrDefault(x => x.Key == key && x.Future == future);
            if (o == null || !o.Open) return "訂正できる注文が見つかりません。";
            o.Nari = f["marketOrder"] == "true";
            if (!o.Nari && (!decimal.TryParse(f["limitPrice"], out var limit) || limit <= 0)) return "注文単価を入力してください。";
            if (!o.Nari) o.Limit = decimal.Parse(f["limitPrice"]);
            if (o.Trigger.HasValue && decimal.TryParse(f["triggerPrice"], out var t)) o.Trigger = t;
            Try(o);
            return null;
        }

        static string Kouza(string k) => k == "1" ? "一般" : "特定";
        static string Shinyou(string k) => k == "1" ? "制度" : k == "2" ? "一般" : "-";

        string StockOrders(string status)
        {
            var list = orders.Where(o => !o.Future && (status == "1" ? o.Open : status == "2" ? o.State == Cancelled : status == "3" ? o.State == Done : true)).OrderByDescending(o => o.Key).ToList();
            if (list.Count == 0) return Page("注文照会", "<p>注文履歴はございません。</p>");
            var sb = new StringBuilder("<form id=\"searchForm\"></form><form id=\"listForm\"><table><tr><th>銘柄</th><th>取引</th><th>数量</th><th>単価</th><th>条件</th><th>状態</th><th>口座</th><th>約定</th><th>日時</th><th></th></tr>");
            int n = 0;
            foreach (var o in list)
            {
                string torihiki = o.Torihiki == "11" ? "現物" : o.Torihiki == "21" ? "信用新規" : o.Torihiki == "22" ? "信用返済" : o.Baibai == "2" ? "現引" : "現渡";
                string shikkou = o.Shikkou == "02" ? "寄付" : o.Shikkou == "03" ? "引け" : o.Shikkou == "04" ? "指成" : o.Shikkou == "07" ? "IOC" : "なし";
                sb.Append($"<tr><td><span id=\"meigaraName{n}\">{stocks[o.Code].Name}</span><br><span id=\"securityCode{n}\">{o.Code}</span><br><span id=\"marketCode{n}\">{(o.Market == "315" ? "SOR" : "東証")}</span></td>");
                sb.Append($"<td><span id=\"torihikiKbn{n}\">{torihiki}</span>" + (torihiki == "現渡" ? "" : $"<br><span id=\"baibaiKbn{n}\">{(o.Baibai == "2" ? "買" : "売")}</span>") + "</td>");
                sb.Append($"<td><span id=\"orderAmount{n}\">{o.Qty:#,0}株</span></td><td><span id=\"limitPrice{n}\">{(o.Nari || o.Torihiki == "23" ? "成行" : Yen(o.Limit) + "円")}</span><br><span id=\"realPrice{n}\">{Yen(PriceOf(o))}円</span></td>");
                sb.Append($"<td><span id=\"shikkouKbn{n}\">{shikkou}</span><br><span id=\"leaveOrderType{n}\">{(o.Trigger.HasValue ? "逆指値" : "通常")}</span>" +
                    (o.Trigger.HasValue ? $"<br><span id=\"triggerPrice{n}\">{Yen(o.Trigger.Value)}{(o.Up ? "円以上" : "円以下")}</span>" : "") + "</td>");
                sb.Append($"<td><span id=\"orderStatus{n}\">{o.State}</span></td><td><span id=\"kouzaKbn{n}\">{Kouza(o.Kouza)}</span><br><span id=\"shinyouKbn{n}\">{Shinyou(o.Shinyou)}</span></td><td><ul>");
                foreach (var c in o.Fills) sb.Append($"<li><p>{c.Time:MM/dd HH:mm}</p><p>{c.Qty}</p><p>{Yen(c.Price)}</p></li>");
                if (o.Fills.Count > 0) sb.Append($"<li>平均 {Yen(o.Fills.Sum(c => c.Price * c.Qty) / o.Fills.Sum(c => c.Qty))}</li>");
                sb.Append($"</ul></td><td><span id=\"jyuchuDatetime{n}\">{o.Time:MM/dd HH:mm}</span><br><span id=\"actualInvalidDate{n}\">{o.Time:MM/dd}</span></td>");
                sb.Append($"<td><a onclick=\"javascript:checkAndCancelOrder({{parentOrderKey: '',orderKey: '{o.Key}',orderFlg: '{(o.Open ? 1 : 0)}'}});\">取消</a></td></tr>");
                n++;
            }
            return Page("注文照会", sb.Append("</table></form>").ToString());
        }

        string Contracts()
        {
            var fills = orders.Where(o => !o.Future).SelectMany(o => o.Fills.Where(c => c.Time.Date == DateTime.Today).Select(c => (o, c))).ToList();
            if (fills.Count == 0) return Page("約定照会", "<p>指定した期間での約定はございません。</p>");
            var sb = new StringBuilder("<table><tr><th>銘柄</th><th>取引</th><th>数量</th><th>単価</th><th>日時</th><th>受渡</th></tr>");
            int n = 0;
            foreach (var (o, c) in fills)
            {
                var day = c.Time.Date.AddDays(1);
                // The settlement date is the second weekday after the trade, skipping only
                // Saturdays and Sundays. For example, a Friday fill passes Saturday and Sunday,
                // counts Monday as 1 and stops on Tuesday at 2. The real settlement calendar also
                // skips exchange holidays, which this stub ignores.
                for (int i = 0; i < 2; day = day.AddDays(1)) if (day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday && ++i == 2) break;
                string torihiki = o.Torihiki == "11" ? "現物" : o.Torihiki == "21" ? "信用新規" : o.Torihiki == "22" ? "信用返済" : o.Baibai == "2" ? "現引" : "現渡";
                sb.Append($"<tr><td><span id=\"dtMeigaraName{n}\">{stocks[o.Code].Name}</span><br><span id=\"dtSecurityCode{n}\">{o.Code}</span></td>" +
                    $"<td><span id=\"dtTorihikiKbn{n}\">{torihiki}</span><br><span id=\"dtBaibaiKbn{n}\">{(o.Baibai == "2" ? "買" : "売")}</span><br><span id=\"dtKouzaKbn{n}\">{Kouza(o.Kouza)}</span>" +
                    (o.Torihiki == "11" ? "" : $"<br><span id=\"dtShinyouKbn{n}\">{Shinyou(o.Shinyou)}</span>") + "</td>" +
                    $"<td><span id=\"dtYakujyoSuuryo{n}\">{c.Qty:#,0}株</span></td><td><span id=\"dtYakujyoTanka{n}\">{Yen(c.Price)}円</span></td>" +
                    $"<td><span id=\"dtTradeDatetime{n}\">{c.Time:yy/MM/dd HH:mm}</span></td><td><span id=\"dtUkewatashiDate{n}\">{day:yy/MM/dd}</span><br><span id=\"dtUkewatashiKingaku{n}\">{c.Qty * c.Price:#,0}円</span></td></tr>");
                n++;
            }
            return Page("約定照会", sb.Append("</table>").ToString());
        }

        string Holdings()
        {
            if (holdings.Count == 0) return Page("現物株式", "<p>現在、お客様のお持ちの現物株式はございません。</p>");
            var sb = new StringBuilder("<form id=\"searchForm\"></form><form id=\"listForm\"><table><tr><th></th><th>銘柄</th><th>数量</th><th>取得単価</th><th>現在値</th><th>評価</th><th>口座</th></tr>");
            foreach (var kv in holdings)
            {
                string code = kv.Key.Split('/')[0], kouza = kv.Key.Split('/')[1];
                var s = stocks[code]; var h = kv.Value;
                int ordered = orders.Where(o => o.Open && o.Torihiki == "11" && o.Baibai == "1" && o.Code == code && o.Kouza == kouza).Sum(o => o.Qty);
                sb.Append($"<tr><td><input type=\"checkbox\"></td><td><span>{s.Name}</span><br><span class=\"code-displayed mt-5\">{code}</span></td>" +
                    $"<td><div class=\"pannelsub\">{h.Qty}<span>株</span></div><div class=\"pannelsub\">({ordered})</div></td>" +
                    $"<td><div class=\"pannelsub\">{Yen(h.Cost)}<span>円</span></div></td><td><div class=\"pannelsub\">{Yen(s.Price)}<span>円</span></div></td>" +
                    $"<td><div class=\"pannelsub\">{s.Price * h.Qty:#,0}</div><div class=\"pannelsub\">{(s.Price - h.Cost) * h.Qty:#,0}<span>円</span></div></td><td>{Kouza(kouza)}</td></tr>");
            }
            return Page("現物株式", sb.Append("</table></form>").ToString());
        }

        string MarginPositions()
        {
            var list = positions.Where(p => !p.Future).ToList();
            if (list.Count == 0) return Page("建玉一覧", "<p>現在、お客様のお持ちの信用建玉はございません。</p>");
            var sb = new StringBuilder("<table><tr><th>銘柄</th><th>建日</th><th></th><th>数量</th><th>建単価</th><th>諸経費</th></tr>");
            int n = 1;
            foreach (var p in list)
            {
                sb.Append($"<tr><td><span id=\"meigaraName{n}\">{stocks[p.Code].Name}</span><br><span id=\"securityCode{n}\">{p.Code}</span><br><span id=\"buySellType{n}\">{(p.Side == "2" ? "買建" : "売建")}</span>" +
                    $"<span id=\"shinyouKbn{n}\">{Shinyou(p.Shinyou)}</span><span id=\"kouzaKbn{n}\">{Kouza(p.Kouza)}</span><br><span id=\"marketCode{n}\">東証</span></td>" +
                    $"<td><span id=\"yakujyoDate{n}\">{p.Date:yy/MM/dd}</span><br><span id=\"currentPrice{n}\">{Yen(stocks[p.Code].Price)}<span class=\"pannelsub\">円</span></span></td>" +
                    $"<td id=\"hensaiButtonArea{n}\" rowspan=\"1\"><a id=\"receiptLink{n}\" onclick=\"javascript:KzPageManager.moveToHensaiOrderPage({{securityCode: '{p.Code}',positionKey: '{p.Key}'}})\">建玉返済</a></td>" +
                    $"<td><span id=\"zanSuuryo{n}\">{p.Qty}<span class=\"pannelsub\">株</span></span><br><span id=\"orderAmount{n}\">{Reserved(p)}<span class=\"pannelsub\">株</span></span></td>" +
                    $"<td><span id=\"yakujyoTanka{n}\">{p.Price:#,0.00}<span class=\"pannelsub\">円</span></span></td><td><span id=\"sundryExpenses{n}\">0<span class=\"pannelsub\">円</span></span></td></tr>");
                n++;
            }
            return Page("建玉一覧", sb.Append("</table>").ToString());
        }

        // ---- deri.click-sec.com/deri
        string Deri(string path, NameValueCollection f)
        {
            switch (path)
            {
                case "/deri/web/futureProductList.do":
                    return Page("銘柄一覧", "<table><tr><td>先物 銘柄一覧</td></tr></table>" + string.Concat(new[] { false, true }.Select(mini =>
                        "<table><tr><th>銘柄</th><th>限月</th></tr>" + string.Concat(futures.Values.Where(x => x.Mini == mini).Select(x =>
                        $"<tr><td><a href=\"/deri/web/futureOrder.do?meigaraCode={x.Code}\">{FutureName(x)}</a></td><td>{x.Name}</td></tr>")) + "</table>")));
                case "/deri/web/fuopPositionList.do":
                    var sb = new StringBuilder("<table><tr><td>建玉照会</td></tr></table><table><tr><th></th><th>銘柄</th><th>売買</th><th>約定日時</th><th>数量</th><th>単価</th><th>評価損益</th></tr>");
                    foreach (var g in positions.Where(p => p.Future).GroupBy(p => p.Code + p.Side))
                    {
                        bool first = true;
                        foreach (var p in g)
                        {
                            var x = futures[p.Code]; int rows = g.Count();
                            sb.Append("<tr>" + (first ? $"<td rowspan=\"{rows}\"><input type=\"checkbox\"></td><td rowspan=\"{rows}\">{FutureName(x)}<br>{x.Name}</td><td rowspan=\"{rows}\">{(p.Side == "2" ? "買" : "売")}</td>" : "") +
                                $"<td>{p.Date:yy/MM/dd}<br>{p.Date:HH:mm}</td><td>{p.Qty}<br>{Reserved(p)}</td><td>{Yen(p.Price)}<br>{Yen(x.Price)}</td><td>{FuturePl(p):#,0}</td></tr>");
                            first = false;
                        }
                    }
                    return Page("建玉照会", sb.Append("</table>").ToString());
                case "/deri/web/fuopOrderContractList.do":
                    return FutureOrders(f["orderStatus"]);
                case "/deri/ajax/xmlFutureOrder.do":
                case "/deri/ajax/xmlFutureRepayOrder.do":
                    return Xml(NewFutureOrder(f));
                case "/deri/web/futureCancelOrder.do":
                    return CancelForm(f["orderKey"], true);
                case "/deri/ajax/xmlFuopCancelOrderCommit.do":
                    return Xml(Cancel(f, true));
                case "/deri/ajax/xmlFuopModifyOrderCommit.do":
                    return Xml(Modify(f["orderKey"], f, true));
            }
            return null;
        }

        static string FutureName(Future x) => x.Mini ? "ミニ日経225先物" : "日経225先物";

        string NewFutureOrder(NameValueCollection f)
        {
            if (f["pinCode"] != pin) return "取引暗証番号が正しくありません。";
            var o = ReadOrder(f, true);
            if (o.Code == null || !futures.ContainsKey(o.Code)) return "銘柄が見つかりません。";
            if (o.Qty <= 0) return "注文数量を入力してください。";
            if (!o.Nari && o.Limit <= 0) return "注文単価を入力してください。";
            if (o.Torihiki == "61" && LotMargin(o.Code) * o.Qty > FuturePower()) return "証拠金が不足しています。";
            if (o.Torihiki == "62")
            {
                for (int i = 0; f[$"fuopPositionBean[{i}].hensaiSuuryo"] != null; i++)
                {
                    string b = $"fuopPositionBean[{i}].";
                    int.TryParse(f[b + "hensaiSuuryo"], out int left);
                    decimal.TryParse(f[b + "yakujyoTanka"], out var price);
                    foreach (var p in positions.Where(p => p.Future && p.Code == f[b + "meigaraCode"] && p.Side == f[b + "baibaiKbn"] && p.Price == price && p.Date.ToString("yyyyMMdd") == f[b + "tradeDate"]))
                    {
                        int q = Math.Min(left, p.Qty - Reserved(p) - o.Closes.Where(c => c.Key == p).Sum(c => c.Value));
                        if (q > 0) { o.Closes.Add(new KeyValuePair<Pos, int>(p, q)); left -= q; }
                    }
                    if (left > 0) return "返済可能な建玉が不足しています。";
                }
                if (o.Closes.Count == 0 || o.Closes.Sum(c => c.Value) != o.Qty || o.Closes.Any(c => c.Key.Side == o.Baibai)) return "返済数量が建玉と一致しません。";
            }
            else if (o.Torihiki != "61") return "取引区分が正しくありません。";
            orders.Add(o);
            Try(o);
            return null;
        }

        string FutureOrders(string status)
        {
            var list = orders.Where(o => o.Future && (status == "1" ? o.Open : status == "3" ? o.State == Done : true)).OrderByDescending(o => o.Key).ToList();
            if (list.Count == 0) return Page("注文約定照会", "<p>注文・約定履歴はございません。</p>");
            var sb = new StringBuilder("<table><tr><td>注文約定照会</td></tr></table><table><tr><th></th><th>銘柄</th><th>取引</th><th>条件</th><th>数量</th><th>価格</th><th>約定</th><th>注文種別</th><th>状態</th><th>期限</th><th>注文日時</th><th></th></tr>");
            foreach (var o in list)
            {
                var x = futures[o.Code];
                string cond = o.Shikkou == "03" ? "引け" : o.Shikkou == "05" ? "FAK" : o.Shikkou == "06" ? "FOK" : "なし";
                sb.Append($"<tr><td>-</td><td>{FutureName(x)} {x.Name}</td><td>{(o.Torihiki == "62" ? "返済" : "新規")}{(o.Baibai == "2" ? "買" : "売")}</td><td>{cond}</td>" +
                    $"<td>{o.Qty}<br>{o.Fills.Sum(c => c.Qty)}</td><td>{(o.Nari ? "成行" : Yen(o.Limit))}<br>{Yen(x.Price)}</td><td>" +
                    (o.Fills.Count == 0 ? "-" : "<table>" + string.Concat(o.Fills.Select(c => $"<tr><td>{c.Time:MM/dd HH:mm}</td><td>{c.Qty}</td><td>{Yen(c.Price)}</td></tr>")) + "</table>") +
                    $"</td><td>{(o.Trigger.HasValue ? $"逆指値<br>トリガー<br>{Yen(o.Trigger.Value)} {(o.Up ? "円以上" : "円以下")}" : "通常")}</td><td>{o.State}</td><td>当日限り</td>" +
                    $"<td>{o.Time:MM/dd HH:mm}<br>受付</td><td><a onclick=\"javascript:fuopCancelOrder({{orderKey: '{o.Key}'}});\">取消</a></td></tr>");
            }
            return Page("注文約定照会", sb.Append("</table>").ToString());
        }

        public void Dispose()
        {
            foreach (var l in listeners) l.Close();
            lock (gate) Monitor.PulseAll(gate);
        }

        static void Main(string[] args)
        {
            var site = new GMOSite(args.Length > 0 ? args[0] : "user", args.Length > 1 ? args[1] : "pass", args.Length > 2 ? args[2] : "1234") { RequireMailAuth = args.Contains("--mail") };
            site.MailSent += Console.WriteLine;
            Console.WriteLine("GMO Click stand-in: sec-sso on 127.0.0.1:18050, kabu on :18051, deri on :18052 (hosts mapped in hostmap.txt)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
