// Stand-in for the Rakuten securities web site that 003_tppcli/src/Weldaro/Rakuten.cs scrapes:
// www.rakuten-sec.co.jp (login entry, margin-restriction page), member.rakuten-sec.co.jp (answers the login with
// a redirect form) and the memberN node it names (all /app/*.do pages). One account's cash, cash and margin
// positions, orders and IPO applications are kept in memory; pages are EUC-JP HTML with BV_SessionID in the URL,
// plus the image 2FA step and the risk-based-auth JSON. Orders fill when marketable at the stock's price (SetPrice).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace RakutenSite
{
    public class Stock
    {
        public string Code, Name;
        public int Unit = 100;
        public decimal Price, Premium;
        public string[] Markets = { "1" };
        public string Seido = "買・売", Ippan = "買・売", OneDay = "買・売";
    }

    public class Lot
    {
        public int Id, Qty, Ordered;
        public string Code, Side = "買", Kbn = "制度", Mkt = "1";
        public bool Margin, Tokutei = true;
        public decimal Price;
        public DateTime Date;
        public int Free { get { return Qty - Ordered; } }
    }

    public class SiteOrder
    {
        public int No, Qty;
        public string Sys, Code, Kind, Side, Kbn = "-", Mkt = "1", Cond = "1", Status = "執行中";
        public bool Tokutei = true, Market, Stop, StopUp, StopMarket;
        public decimal Price, FillPrice, StopTrigger;
        public DateTime Date;
        public Dictionary<int, int> Lots = new Dictionary<int, int>();
    }

    public class Ipo
    {
        public string Code, SubCd = "0", Name, Market, ListDate, PriceText, BookTerm, Expire, AppliedPrice = "";
        public long MaxQty = 1000, Unit = 100, AppliedQty;
    }

    public class Restriction
    {
        public string Code, Name, Market = "東京", Kind, From, To = "-";
    }

    public class RakutenSite : IDisposable
    {
        public const int WwwPort = 18030, MemberPort = 18031, NodePort = 18032;
        public string NodeHost = "member2.rakuten-sec.co.jp";
        public string LoginId = "RK0001", LoginPassword = "loginpass", TradePassword = "1234", Phone = "0120-000-000";
        public string Course = "超割コース";
        public bool TokuteiOpened = true, MarginOpened = true, Require2FA, RequireRiskBaseAuth;
        public int[] MailedImages = new int[0];
        public Action<string> Mail = _ => { };
        public decimal Cash = 5000000m;
        public Dictionary<string, Stock> Stocks = new Dictionary<string, Stock>();
        public List<Lot> Lots = new List<Lot>();
        public List<SiteOrder> Orders = new List<SiteOrder>();
        public List<Ipo> Ipos = new List<Ipo>();
        public List<Restriction> Restrictions = new List<Restriction>();

        static readonly Encoding Euc = Encoding.GetEncoding("EUC-JP");
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Session ids stay valid until logout.do removes them, and nothing here expires an idle
        /// session. The real site logs a member out after a period without activity and sends later
        /// requests to session_error.html, so that page is only reached here with an unknown or
        /// removed id.
        /// </summary>
        readonly Dictionary<string, bool> sessions = new Dictionary<string, bool>();
        readonly Dictionary<string, string> tickets = new Dictionary<string, string>();
        readonly Random rnd = new Random();
        bool dialRequested, dialed;
        int seq, lotSeq;
        HttpListener listener;

        public RakutenSite()
        {
            AddStock("7203", "トヨタ自動車", 2500m, 0m, "1", "3", "4", "6");
            AddStock("9984", "ソフトバンクグループ", 8000m, 12m, "1");
            Ipos.Add(new Ipo { Code = "9999", Name = "テスト新規公開", Market = "東証グロース", ListDate = DateTime.Today.AddDays(20).ToString("yyyy/MM/dd"),
                PriceText = "1,000～1,200円", BookTerm = DateTime.Today.ToString("MM/dd") + " 10:00～" + DateTime.Today.AddDays(5).ToString("MM/dd") + " 11:00",
                Expire = DateTime.Today.AddDays(10).ToString("yyyy/MM/dd") });
            Restrictions.Add(new Restriction { Code = "9984", Name = "ソフトバンクグループ", Kind = "(社内)新規売停止", From = DateTime.Today.AddDays(-1).ToString("yyyy/MM/dd") });
        }

        public Stock AddStock(string code, string name, decimal price, decimal premium, params string[] markets)
        {
            lock (this) return Stocks[code] = new Stock { Code = code, Name = name, Price = price, Premium = premium, Markets = markets };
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

        /// <summary>The customer dials the number shown on the risk-based-auth page from the registered phone.</summary>
        public bool Dial(string number)
        {
            lock (this) return dialed = dialRequested && number == Phone;
        }

        public void Start()
        {
            listener = new HttpListener();
            foreach (var p in new[] { WwwPort, MemberPort, NodePort }) listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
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
                string type = "text/html; charset=EUC-JP", page;
                Encoding enc = Euc;
                try
                {
                    lock (this) page = Handle(ctx.Request, ctx.Request.Url.Port, ref type, ref enc);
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

        static void Parse(string s, Dictionary<string, string> f)
        {
            foreach (var part in s.Split('&'))
            {
                int i = part.IndexOf('=');
                if (i > 0) f[HttpUtility.UrlDecode(part.Substring(0, i), Euc)] = HttpUtility.UrlDecode(part.Substring(i + 1), Euc);
            }
        }

        string Handle(HttpListenerRequest req, int port, ref string type, ref Encoding enc)
        {
            var raw = req.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            var f = new Dictionary<string, string>();
            int semi = path.IndexOf(';');
            if (semi >= 0) { Parse(path.Substring(semi + 1), f); path = path.Substring(0, semi); }
            if (q >= 0) Parse(raw.Substring(q + 1), f);
            if (req.HasEntityBody)
                using (var r = new StreamReader(req.InputStream, Euc)) Parse(r.ReadToEnd(), f);
            string Get(string k) => f.TryGetValue(k, out var v) ? v : "";

            if (port == WwwPort)
            {
                if (path == "/ITS/V_ACT_Login.html")
                {
                    enc = Encoding.UTF8; type = "text/html; charset=UTF-8";
                    return Page("ログイン", "<form name=\"loginform\" method=\"post\" action=\"https://member.rakuten-sec.co.jp/app/Login.do\">ログインID <input type=\"text\" name=\"loginid\"> パスワード <input type=\"password\" name=\"passwd\"></form>");
                }
                if (path == "/ITS/Companyfile/margin_restriction.html") return MarginRestriction();
                if (path == "/session_error.html") return Page("セッションエラー", "一定時間操作がなかったためログアウトしました。");
                return null;
            }
            if (!path.StartsWith("/app/")) return null;
            string name = path.Substring(5), sid = Get("BV_SessionID");

            if (name == "Login.do")
            {
                if (port == MemberPort)
                    return "<html><body onload=\"document.RedirectForm.submit();\" >\n<form action=\"https://" + NodeHost + "/app/Login.do\" name=\"RedirectForm\" method=\"post\">"
                        + Hidden("loginid", Get("loginid")) + "</form></body></html>";
                if (Get("loginid") != LoginId || Get("passwd") != LoginPassword)
                    return Page("ログイン", "<span class=\"err_msg\">ログインIDまたはパスワードが正しくありません。<BR></span>");
                sid = Guid.NewGuid().ToString("N").ToUpper();
                sessions[sid] = !Require2FA;
                if (!Require2FA) return Home(sid);
                // Two different picture numbers are drawn at random and reported through Mail.
                // Program points Mail at the console, so the numbers are printed there rather than
                // sent by e-mail as the real site does.
                var pick = Enumerable.Range(0, 10).OrderBy(_ => rnd.Next()).Take(2).ToArray();
                MailedImages = pick;
                Mail(string.Format("認証画像メール: {0} 番と {1} 番の画像を選んでください。", pick[0], pick[1]));
                return Sotp(sid, "");
            }
            if (name == "ordJpMgnNewServlet")
            {
                if (!tickets.TryGetValue(Get("autoUpdateTicket"), out var tsid) || !sessions.ContainsKey(tsid) || !Stocks.ContainsKey(Get("dscrCd"))) return Page("エラー", "");
                return Page("信用新規", "<span id=\"shortSellPremium\">" + Stocks[Get("dscrCd")].Premium.ToString("0.00", Inv) + "</span>");
            }
            if (!sessions.TryGetValue(sid, out var authed))
                return Page("エラー", "<meta http-equiv=\"refresh\" content=\"0;URL=https://www.rakuten-sec.co.jp/session_error.html\">");
            if (name == "sotp_login.do")
            {
                if (MailedImages.Length == 2 && Get("selectImageNo1") == MailedImages[0].ToString() && Get("selectImageNo2") == MailedImages[1].ToString())
                {
                    sessions[sid] = true;
                    return Home(sid);
                }
                return Sotp(sid, "<span class=\"err_msg\">選択した画像が正しくありません。<BR></span>");
            }
            if (!authed)
                return Page("エラー", "<meta http-equiv=\"refresh\" content=\"0;URL=https://www.rakuten-sec.co.jp/session_error.html\">");

            if (name == "async_add_auth_for_rbauth.do")
            {
                type = "application/json; charset=UTF-8";
                if (Get("eventType") == "dial_request") { dialRequested = true; dialed = false; return "{\"processKbn\":\"success\"}"; }
                if (!dialed) return "{\"processKbn\":\"error\",\"data\":{\"errorTypeCd\":\"3\"}}";
                RequireRiskBaseAuth = dialRequested = dialed = false;
                return "{\"processKbn\":\"success\"}";
            }
            if (RequireRiskBaseAuth && name.StartsWith("ord_jp_") && !name.StartsWith("ord_jp_ipo") && !name.Contains("lst") && !name.Contains("position"))
                return Page("取引時の追加認証", "ご登録の電話番号から <a href=\"tel:" + Phone + "\">" + Phone + "</a> へ発信し、認証完了ボタンを押してください。");

            switch (name)
            {
                case "logout.do":
                    sessions.Remove(sid);
                    return Page("ログアウト", "ログアウトしました。");
                case "home.do":
                    return Home(sid);
                case "acc_spa_acc_app.do":
                    return Page("特定口座・信用口座", "<table><tr><td class=\"td-01\">特定口座（現物）</td><td><nobr>" + (TokuteiOpened ? "開設済" : "未開設") + "</nobr></td></tr>"
                        + "<tr><td class=\"td-01\">特定口座（信用）</td><td><nobr>" + (MarginOpened ? "開設済" : "未開設") + "</nobr></td></tr></table>");
                case "acc_info_list_account.do":
                    return Page("お客様情報", "<table><tr><td>手数料コース</td><td>現在選択のコース</td><td>" + Course + "</td></tr></table>");
                case "ass_tdy_cash_balance.do":
                    return Summary();
                case "info_jp_prc_search.do":
                    return Get("eventType") == "search" ? StockInfo(Get("dscrCdNm")) : Page("国内株式 検索", "<form name=\"InfoJpPrcSearchForm\">" + Hidden("eventType", "search") + "</form>");
                case "ord_jp_stk_search.do":
                    {
                        if (!Stocks.TryGetValue(Get("dscrCdNm"), out var st)) return Page("国内株式 検索", "該当する銘柄はありません。");
                        var h = new Dictionary<string, string> { { "dscrCd", st.Code }, { "dscrNm", st.Name }, { "marketCd", st.Markets[0] }, { "accountCd", "1" } };
                        if (Get("trdKbn") == "10") h["tradeType"] = "3";
                        return OrderForm(sid, Get("trdKbn") == "10" ? "現物買い注文" : "信用新規注文", h);
                    }
                case "ord_jp_stk_new.do":
                case "ord_jp_mgn_new.do":
                    if (name == "ord_jp_stk_new.do" && Get("eventType") == "init")
                    {
                        if (!Stocks.TryGetValue(Get("dscrCd"), out var st)) return Page("エラー", Err("該当する銘柄はありません。"));
                        return OrderForm(sid, "現物売り注文", new Dictionary<string, string> { { "dscrCd", st.Code }, { "dscrNm", st.Name }, { "tradeType", "1" }, { "marketCd", st.Markets[0] }, { "accountCd", Get("accountCd") } });
                    }
                    if (Get("eventType") != "omitOrder") return OrderForm(sid, "注文入力", Echo(f));
                    return PlaceOrder(f, name == "ord_jp_stk_new.do" ? "現物" : "信用新規");
                case "ord_jp_mgn_repay.do":
                case "ord_jp_mgn_receipt.do":
                case "ord_jp_mgn_delivery.do":
                    {
                        string ev = Get("eventType");
                        if (ev == "init") return LotForm(sid, name, f);
                        if (ev == "omitOrder") return PlaceOrder(f, "信用返済");
                        if (ev == "receiptCheck" || ev == "deliveryCheck") return ActualCheck(f, ev == "receiptCheck");
                        return OrderForm(sid, "注文入力", Echo(f));
                    }
                case "ord_jp_mgn_rec_del_confirm.do":
                    return ActualCommit(f);
                case "ord_jp_cmn_req_lst.do":
                    return OrderList(f);
                case "ord_jp_cmn_cancel.do":
                    {
                        var o = Orders.FirstOrDefault(x => x.Sys == Get("orderNo"));
                        if (o == null || o.Status != "執行中") return Page("注文取消", Err("この注文は取消できません。"));
                        return Page("注文取消", "<form name=\"" + (o.Kind == "現物" ? "OrdJpStkCorrectConfForm" : "OrdJpMgnCorrectConfirmForm") + "\">" + Hidden("orderNo", o.Sys) + Hidden("eventType", "cancel") + "</form>" + Describe(o));
                    }
                case "ord_jp_stk_correct.do":
                case "ord_jp_mgn_correct.do":
                    return CorrectForm(f);
                case "ord_jp_stk_correct_conf.do":
                case "ord_jp_mgn_new_correct_confirm.do":
                case "ord_jp_mgn_repay_correct_confirm.do":
                    return CorrectOrCancel(f);
                case "ord_jp_stk_possess_lst.do":
                    return CashPositions();
                case "ord_jp_mgn_position.do":
                    return MarginPositions();
                case "ord_jp_ipo_entry_list.do":
                case "ord_jp_ipo_entry_caution.do":
                case "ord_jp_ipo_entry_new.do":
                case "ord_jp_ipo_entry_new_confirm.do":
                case "ord_jp_ipo_entry_detail.do":
                case "ord_jp_ipo_entry_cancel.do":
                case "ord_jp_ipo_entry_cancel_confirm.do":
                    return IpoPage(name, f);
            }
            return null;
        }

        #region pages

        static string Page(string title, string body)
        {
            return "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=EUC-JP\"><title>" + title + "</title></head><body>\n" + body + "\n</body></html>";
        }

        static string Hidden(string name, string value)
        {
            return "<input type=\"hidden\" name=\"" + name + "\" value=\"" + (value ?? "").Replace("&", "&amp;").Replace("\"", "&quot;") + "\">\n";
        }

        static string Err(string msg)
        {
            return "<span class=\"err_msg\">" + msg + "<BR></span>";
        }

        static string N(decimal d, string fmt = "#,0")
        {
            return d.ToString(fmt, Inv);
        }

        string Home(string sid)
        {
            return Page("マイメニュー", "<a href=\"/app/home.do;BV_SessionID=" + sid + "?eventType=init&BV_EngineID=" + sid.Substring(0, 8) + "\">ホーム</a>\n<h1>マイメニュー</h1>");
        }

        string Sotp(string sid, string err)
        {
            var imgs = string.Concat(Enumerable.Range(0, 10).Select(i => "<img src=\"data:image/bmp;base64," + Convert.ToBase64String(Picture(i)) + "\">"));
            return Page("総合口座ログイン(追加認証)", "<h1>総合口座ログイン(追加認証)</h1>" + err
                + "<form name=\"SotpLoginForm\" method=\"post\" action=\"/app/sotp_login.do;BV_SessionID=" + sid + "?eventType=check\">"
                + Hidden("eventType", "init") + Hidden("mskMail", "r****@example.jp") + Hidden("selectImageNo1", "") + Hidden("selectImageNo2", "")
                + "</form>\n<div class=\"pcmm_emoji-img__block\">" + imgs + "</div>");
        }

        /// <summary>16x16 picture number i (a coloured square with i+1 dots) as a BMP file.</summary>
        static byte[] Picture(int i)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write((byte)'B'); w.Write((byte)'M'); w.Write(54 + 768); w.Write(0); w.Write(54);
            w.Write(40); w.Write(16); w.Write(16); w.Write((short)1); w.Write((short)24); w.Write(0); w.Write(768); w.Write(0); w.Write(0); w.Write(0); w.Write(0);
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 16; x++)
                {
                    bool dot = y % 4 == 1 && x % 4 == 1 && (y / 4) * 4 + x / 4 <= i;
                    w.Write((byte)(dot ? 0 : 40 * (i % 3 + 2))); w.Write((byte)(dot ? 0 : 25 * (i + 1))); w.Write((byte)(dot ? 0 : 255 - 20 * i));
                }
            return ms.ToArray();
        }

        decimal Reserved()
        {
            return Orders.Where(o => o.Status == "執行中" && o.Kind == "現物" && o.Side == "買").Sum(o => (o.Market ? Stocks[o.Code].Price : o.Price) * o.Qty);
        }

        decimal Exposure()
        {
            return Lots.Where(l => l.Margin).Sum(l => l.Price * l.Qty)
                + Orders.Where(o => o.Status == "執行中" && o.Kind == "信用新規").Sum(o => (o.Market ? Stocks[o.Code].Price : o.Price) * o.Qty);
        }

        decimal Surplus()
        {
            // The buying power is the cash, less pending cash buys, less a flat 30% of the margin
            // exposure valued at build or order prices. The real margin calculation also counts
            // unrealized losses on open positions, accrued interest and fees, and stocks held as
            // collateral. The figures here can therefore differ from the real site's for the same
            // holdings.
            return Math.Max(0m, Cash - Reserved() - Exposure() * 0.3m);
        }

        string Summary()
        {
            decimal s = Surplus();
            var rows = new[] { Tuple.Create("現物買付可能額", s), Tuple.Create("信用保証金余裕額", s), Tuple.Create("信用新規建余力", Math.Floor(s / 0.3m)),
                Tuple.Create("投資信託買付可能額", s), Tuple.Create("為替買付可能額", s), Tuple.Create("出金可能額", s), Tuple.Create("預り金", Cash) };
            return Page("買付可能額", "<table>" + string.Concat(rows.Select(r => "<tr><th><nobr>" + r.Item1 + "</nobr></th><td><nobr>" + N(r.Item2) + " 円</nobr></td></tr>\n")) + "</table>");
        }

        static string MarketName(string cd)
        {
            switch (cd) { case "3": return "名証"; case "4": return "JNX"; case "5": return "JAX"; case "6": return "Chi-X"; default: return "東証"; }
        }

        string StockInfo(string code)
        {
            if (!Stocks.TryGetValue(code, out var st)) return Page("国内株式 検索", "該当する銘柄はありません。");
            var body = "<table><tr><th>銘柄名</th><td>" + st.Name + "</td></tr><tr><th>単元株数</th><td>" + st.Unit + "</td></tr><tr><th>現在値</th><td>" + N(st.Price, "#,0.0") + "</td></tr></table>\n"
                + "<select id=\"marketCdForCmb\" name=\"marketCd\">" + string.Concat(st.Markets.Select((m, i) => "<option value=\"" + m + "\"" + (i == 0 ? " selected" : "") + ">" + MarketName(m) + "</option>")) + "</select>\n";
            if (st.Seido + st.Ippan + st.OneDay != "")
                body += "<div id=\"mgnTradeTypesInfo\">制度信用：（" + Dash(st.Seido) + "）一般信用：（" + Dash(st.Ippan) + "）1日（" + Dash(st.OneDay) + "）</div>";
            return Page("国内株式 個別銘柄", body);
        }

        static string Dash(string s)
        {
            return s == "" ? "-" : s;
        }

        string OrderForm(string sid, string title, Dictionary<string, string> h)
        {
            var ticket = Guid.NewGuid().ToString("N");
            tickets[ticket] = sid;
            h["marketExecCond"] = "1000000";
            h["waitExecCond"] = "1000000";
            h["eventType"] = "confirm";
            Stocks.TryGetValue(h.ContainsKey("dscrCd") ? h["dscrCd"] : "", out var st);
            return Page(title, "<script>var autoUpdateTicket = \"" + ticket + "\";</script>\n<form name=\"OrdJpStkNewForm\" method=\"post\">"
                + string.Concat(h.Select(kv => Hidden(kv.Key, kv.Value))) + "</form>" + (st == null ? "" : st.Name + " " + st.Code + " 現在値 " + N(st.Price, "#,0.0")));
        }

        static Dictionary<string, string> Echo(Dictionary<string, string> f)
        {
            return f.Where(kv => kv.Key != "BV_SessionID" && kv.Key != "password").ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>The margin lots of one code/side/term/account, for a repay or a receipt/delivery.</summary>
        List<Lot> MatchLots(Dictionary<string, string> f)
        {
            string get(string k) => f.TryGetValue(k, out var v) ? v : "";
            string side = get("tradeType") == "1" ? "売" : "買", kbn = get("maturityType") == "3" ? "一般" : get("maturityType") == "5" ? "一日" : "制度";
            return Lots.Where(l => l.Margin && l.Code == get("dscrCd") && l.Side == side && l.Kbn == kbn && l.Tokutei == (get("accountCd") == "1")).ToList();
        }

        string LotForm(string sid, string name, Dictionary<string, string> f)
        {
            var h = Echo(f);
            h.Remove("eventType");
            h["hiddenMarketCd"] = "1";
            var lots = MatchLots(f);
            if (lots.Count == 0) return Page("信用返済", Err("該当する建玉はありません。"));
            for (int j = 0; j < lots.Count; j++)
            {
                h["quotId" + j] = lots[j].Id.ToString();
                h["quotValue" + j] = lots[j].Free.ToString();
                h["quotTradeDate" + j] = lots[j].Date.ToString("yyyyMMdd");
                h["quotPrice" + j] = N(lots[j].Price, "0.0");
                h["quotMarketCd" + j] = lots[j].Mkt;
            }
            h["dscrNm"] = Stocks[lots[0].Code].Name;
            return OrderForm(sid, name == "ord_jp_mgn_repay.do" ? "信用返済注文" : name == "ord_jp_mgn_receipt.do" ? "現引注文" : "現渡注文", h);
        }

        /// <summary>The lots (id → qty) a repay/receipt/delivery form selected with checkName{j}=on and valueName{j}.</summary>
        Dictionary<int, int> Selected(Dictionary<string, string> f, string checkName, string valueName)
        {
            var ret = new Dictionary<int, int>();
            for (int j = 0; f.ContainsKey("quotId" + j); j++)
                if (f.TryGetValue(checkName + j, out var c) && c == "on" && f.TryGetValue(valueName + j, out var v) && int.TryParse(v, out var n) && n > 0)
                    ret[int.Parse(f["quotId" + j])] = n;
            return ret;
        }

        string PlaceOrder(Dictionary<string, string> f, string kind)
        {
            string get(string k) => f.TryGetValue(k, out var v) ? v : "";
            if (Uri.UnescapeDataString(get("password")) != TradePassword) return Page("注文入力", Err("取引暗証番号が正しくありません。"));
            if (!Stocks.TryGetValue(get("dscrCd"), out var st)) return Page("注文入力", Err("該当する銘柄はありません。"));
            var o = new SiteOrder { Code = st.Code, Kind = kind, Cond = get("execCondCd") == "" ? "1" : get("execCondCd"), Tokutei = get("accountCd") != "0", Date = DateTime.Now };
            o.Stop = get("stopCondPrice") != "";
            if (o.Stop)
            {
                o.StopTrigger = decimal.Parse(get("stopCondPrice"), Inv);
                o.StopUp = get("stopCondKbn") == "1";
                o.Market = o.StopMarket = get("stopOrderKbn") == "1";
                decimal.TryParse(get("stopPrice"), NumberStyles.Number, Inv, out o.Price);
            }
            else
            {
                o.Market = get("marketOrderKbn") == "1";
                decimal.TryParse(get("marketOrderPrice"), NumberStyles.Number, Inv, out o.Price);
            }
            if (!o.Market && o.Price <= 0) return Page("注文入力", Err("価格を入力してください。"));
            bool sor = get("ordSetSorFlag") == "on" || get("sorKbn") == "1";
            o.Mkt = sor ? "1" : get("selMarketCd") != "" ? get("selMarketCd") : get("marketCd") != "" ? get("marketCd") : "1";
            if (kind == "信用返済")
            {
                o.Lots = Selected(f, "chkRepay", "repayValue");
                if (o.Lots.Count == 0 || !FreeLots(o.Lots)) return Page("注文入力", Err("返済数量が建玉数量を超えています。"));
                var lot0 = Lots.First(l => l.Id == o.Lots.Keys.First());
                o.Qty = o.Lots.Values.Sum();
                o.Side = lot0.Side == "買" ? "売" : "買";
                o.Kbn = lot0.Kbn;
            }
            else
            {
                int.TryParse(get("orderValue"), out o.Qty);
                o.Side = get("tradeType") == "1" ? "売" : "買";
                if (kind == "信用新規") o.Kbn = get("mgnMaturityCd") == "2" ? "一般" : get("mgnMaturityCd") == "5" ? "一日" : "制度";
            }
            // The quantity must be a positive multiple of the stock's Unit, but a limit or stop
            // price is accepted at any positive value. The real exchange also requires prices on
            // its tick grid and inside the day's price limits.
            if (o.Qty <= 0 || o.Qty % st.Unit != 0) return Page("注文入力", Err("数量は売買単位の倍数で入力してください。"));
            decimal est = (o.Market ? st.Price : o.Price) * o.Qty;
            Lot cashLot = Lots.FirstOrDefault(l => !l.Margin && l.Code == st.Code && l.Tokutei == o.Tokutei);
            if (kind == "現物" && o.Side == "買" && est > Surplus()) return Page("注文入力", Err("買付可能額が不足しています。"));
            if (kind == "現物" && o.Side == "売" && (cashLot == null || cashLot.Free < o.Qty)) return Page("注文入力", Err("売却可能数量を超えています。"));
            if (kind == "信用新規")
            {
                string allowed = o.Kbn == "制度" ? st.Seido : o.Kbn == "一般" ? st.Ippan : st.OneDay;
                // New margin orders are checked only against the stock's Seido, Ippan and OneDay
                // strings. The Restrictions list is printed on the margin-restriction page and
                // never consulted here. On the real site a listed sell stop such as a new-sell
                // suspension refuses new short sales of that stock.
                if (!allowed.Contains(o.Side)) return Page("注文入力", Err("この銘柄は" + o.Kbn + "信用の新規" + o.Side + "ができません。"));
                if (est > Math.Floor(Surplus() / 0.3m)) return Page("注文入力", "信用新規建余力が不足しています。");
            }
            o.No = ++seq;
            o.Sys = (100000 + o.No).ToString();
            Orders.Add(o);
            if (kind == "現物" && o.Side == "売") cashLot.Ordered += o.Qty;
            foreach (var kv in o.Lots) Lots.First(l => l.Id == kv.Key).Ordered += kv.Value;
            TryFill(o);
            return Page("注文受付", "ご注文を受け付けました。注文番号 " + o.No);
        }

        /// <summary>
        /// A working order fills all at once, at the current price, as soon as it is marketable, at
        /// any hour. The execution condition in Cond (opening, closing and the rest) is only
        /// displayed. The real market fills only during trading sessions, can fill part of an
        /// order, and executes opening-only and closing-only orders in the auctions.
        /// </summary>
        void TryFill(SiteOrder o)
        {
            if (o.Status != "執行中" || !Stocks.TryGetValue(o.Code, out var st)) return;
            decimal p = st.Price;
            if (o.Stop && !(o.StopUp ? p >= o.StopTrigger : p <= o.StopTrigger)) return;
            if (!o.Market && !(o.Side == "買" ? o.Price >= p : o.Price <= p)) return;
            o.Status = "約定";
            o.FillPrice = p;
            // Cash moves at the moment of the fill. On the real site the cost of a purchase and
            // the proceeds of a sale settle two business days after the trade date.
            if (o.Kind == "現物" && o.Side == "買") { Cash -= p * o.Qty; AddCash(o.Code, o.Tokutei, o.Qty, p); }
            else if (o.Kind == "現物")
            {
                var lot = Lots.First(l => !l.Margin && l.Code == o.Code && l.Tokutei == o.Tokutei);
                lot.Qty -= o.Qty; lot.Ordered -= o.Qty; Cash += p * o.Qty;
                if (lot.Qty == 0) Lots.Remove(lot);
            }
            else if (o.Kind == "信用新規")
                Lots.Add(new Lot { Id = ++lotSeq, Margin = true, Code = o.Code, Side = o.Side, Kbn = o.Kbn, Tokutei = o.Tokutei, Qty = o.Qty, Price = p, Date = DateTime.Today, Mkt = o.Mkt });
            else
                foreach (var kv in o.Lots)
                {
                    var lot = Lots.First(l => l.Id == kv.Key);
                    lot.Qty -= kv.Value; lot.Ordered -= kv.Value;
                    // A repay credits only the price difference times the quantity, with the sign
                    // flipped for a short lot. The stock's Premium is displayed but never charged.
                    // The real repay also deducts margin interest on a long position, or lending
                    // fees and any short-sale premium on a short one.
                    Cash += (p - lot.Price) * kv.Value * (lot.Side == "買" ? 1 : -1);
                    if (lot.Qty == 0) Lots.Remove(lot);
                }
        }

        void AddCash(string code, bool tokutei, int qty, decimal price)
        {
            var lot = Lots.FirstOrDefault(l => !l.Margin && l.Code == code && l.Tokutei == tokutei);
            if (lot == null) Lots.Add(lot = new Lot { Id = ++lotSeq, Code = code, Tokutei = tokutei, Date = DateTime.Today });
            lot.Price = (lot.Price * lot.Qty + price * qty) / (lot.Qty + qty);
            lot.Qty += qty;
        }

        bool FreeLots(Dictionary<int, int> sel)
        {
            return sel.All(kv => Lots.Any(l => l.Margin && l.Id == kv.Key && l.Free >= kv.Value));
        }

        string ActualCheck(Dictionary<string, string> f, bool receipt)
        {
            var sel = Selected(f, "chkOrder", "quotOrderValue");
            if (sel.Count == 0 || !FreeLots(sel)) return Page("現引現渡", Err("数量が建玉数量を超えています。"));
            var h = new Dictionary<string, string> { { "procKbn", receipt ? "receipt" : "delivery" },
                { "lots", string.Join(",", sel.Select(kv => kv.Key + ":" + kv.Value)) }, { "eventType", "confirm" } };
            return Page(receipt ? "現引確認" : "現渡確認", "<form name=\"OrdJpMgnRecDelConfirmForm\">" + string.Concat(h.Select(kv => Hidden(kv.Key, kv.Value))) + "</form>");
        }

        string ActualCommit(Dictionary<string, string> f)
        {
            if (Uri.UnescapeDataString(f.TryGetValue("password", out var pw) ? pw : "") != TradePassword) return Page("現引現渡", Err("取引暗証番号が正しくありません。"));
            bool receipt = f["procKbn"] == "receipt";
            var sel = f["lots"].Split(',').Select(s => s.Split(':')).ToDictionary(a => int.Parse(a[0]), a => int.Parse(a[1]));
            if (!FreeLots(sel)) return Page("現引現渡", Err("数量が建玉数量を超えています。"));
            var lots = sel.Keys.Select(id => Lots.First(l => l.Id == id)).ToList();
            int qty = sel.Values.Sum();
            // A receipt costs only the build price times the selected quantity. On the real site
            // the interest and fees accrued on the lot are added to the amount paid.
            decimal amount = lots.Sum(l => l.Price * sel[l.Id]);
            var cashLot = Lots.FirstOrDefault(l => !l.Margin && l.Code == lots[0].Code && l.Tokutei == lots[0].Tokutei);
            if (receipt && amount > Surplus()) return Page("現引現渡", Err("現引に必要な金額が不足しています。"));
            if (!receipt && (cashLot == null || cashLot.Free < qty)) return Page("現引現渡", Err("現渡する現物株式が不足しています。"));
            foreach (var l in lots) { l.Qty -= sel[l.Id]; if (l.Qty == 0) Lots.Remove(l); }
            if (receipt) { Cash -= amount; AddCash(lots[0].Code, lots[0].Tokutei, qty, amount / qty); }
            else { Cash += amount; cashLot.Qty -= qty; if (cashLot.Qty == 0) Lots.Remove(cashLot); }
            var o = new SiteOrder { No = ++seq, Code = lots[0].Code, Kind = receipt ? "現引" : "現渡", Side = receipt ? "買" : "売", Kbn = lots[0].Kbn, Tokutei = lots[0].Tokutei,
                Qty = qty, Price = amount / qty, FillPrice = amount / qty, Status = "約定", Date = DateTime.Now, Lots = sel };
            o.Sys = (100000 + o.No).ToString();
            Orders.Add(o);
            return Page("受付完了", (receipt ? "現引" : "現渡") + "のご注文を受け付けました。");
        }

        static string KbnText(SiteOrder o)
        {
            return o.Kbn == "一日" ? "一般（1日）" : o.Kbn;
        }

        static string CondText(string c)
        {
            switch (c) { case "3": return "寄付"; case "4": return "引け"; case "6": return "大引不成"; case "7": return "不成"; default: return "本日中"; }
        }

        string Describe(SiteOrder o)
        {
            return "<table><tr><th>銘柄</th><td>" + Stocks[o.Code].Name + " " + o.Code + "</td></tr><tr><th>数量</th><td>" + o.Qty + "</td></tr><tr><th>価格</th><td>" + (o.Market ? "成行" : N(o.Price)) + "</td></tr></table>";
        }

        string OrderList(Dictionary<string, string> f)
        {
            int offset = 0;
            if (f.TryGetValue("offsetRow", out var off)) int.TryParse(off, out offset);
            if (f.TryGetValue("eventType", out var ev) && ev == "nextpage") offset += 30;
            var all = Orders.OrderByDescending(o => o.No).ToList();
            var sb = new StringBuilder("<form name=\"OrdJpCmnReqLstForm\" method=\"post\" action=\"/app/ord_jp_cmn_req_lst.do\">");
            foreach (var kv in new Dictionary<string, string> { { "eventType", "search" }, { "offsetRow", offset.ToString() }, { "dispRow", "30" }, { "termCd", "0D" }, { "orderStatus", "0" } })
                sb.Append(Hidden(kv.Key, kv.Value));
            sb.Append("</form>\n<table class=\"tbl-data-padding3\">\n<tr><th colspan=\"9\">注文照会</th></tr>\n<tr><th>注文番号</th><th>状況</th><th>注文日時</th><th>銘柄</th><th>取引</th><th>売買</th><th>信用区分</th><th>注文数量</th><th>注文単価</th></tr>\n"
                + "<tr><th>-</th><th>執行状況</th><th>期間</th><th>口座</th><th>約定数量</th><th>約定単価</th></tr>\n<tr><th>-</th><th>操作</th><th>有効期限</th><th>注文種別</th><th>-</th><th>現在値</th></tr>\n");
            foreach (var o in all.Skip(offset).Take(30))
            {
                var st = Stocks[o.Code];
                int span = o.Stop ? 4 : 3;
                string links = o.Status != "執行中" ? "-" : o.Kind == "現物" || o.Kind == "信用新規" || o.Kind == "信用返済"
                    ? "<a href=\"javascript:void(0);\" onclick=\"openUnfairTradeAlerDetail('2','" + o.Sys + "','/ord_jp_" + (o.Kind == "現物" ? "stk" : "mgn") + "_correct.do?orderNo=" + o.Sys + "','')\">訂正</a> "
                      + "<a href=\"javascript:void(0);\" onclick=\"openUnfairTradeAlerDetail('1','" + o.Sys + "','/ord_jp_cmn_cancel.do?orderNo=" + o.Sys + "','')\">取消</a>" : "-";
                sb.Append("<tr><td>" + o.No + "</td><td>" + o.Status + "</td><td>" + o.Date.ToString("MM/dd HH:mm") + "</td><td rowspan=\"" + span + "\"><a href=\"#\">" + st.Name + "</a><br><nobr>" + o.Code + " " + MarketName(o.Mkt) + "</nobr></td>"
                    + "<td>" + o.Kind + "</td><td>" + o.Side + "</td><td>" + KbnText(o) + "</td><td>" + N(o.Qty) + "</td><td>" + (o.Market ? "成行" : N(o.Price, "#,0.0")) + "</td></tr>\n");
                sb.Append("<tr><td></td><td>-</td><td>" + CondText(o.Cond) + "</td><td>" + (o.Tokutei ? "特定" : "一般") + "</td><td>" + (o.Status == "約定" ? N(o.Qty) : "0") + "</td><td>" + (o.Status == "約定" ? N(o.FillPrice, "#,0.0") : "-") + "</td></tr>\n");
                sb.Append("<tr><td></td><td>" + links + "</td><td>" + o.Date.ToString("yyyy/MM/dd") + "</td><td>" + (o.Stop ? "逆指値注文" : "通常注文") + "</td><td></td><td>" + N(st.Price, "#,0.0") + "</td></tr>\n");
                if (o.Stop) sb.Append("<tr><td>市場価格が" + N(o.StopTrigger, "#,0.0") + "円" + (o.StopUp ? "以上" : "以下") + "なら" + (o.StopMarket ? "成行" : "指値" + N(o.Price, "#,0.0")) + "</td><td></td></tr>\n");
            }
            sb.Append("</table>");
            if (all.Count > offset + 30) sb.Append("<a href=\"javascript:void(0);\" onclick=\"document.OrdJpCmnReqLstForm.eventType.value='nextpage';document.OrdJpCmnReqLstForm.submit();\">次へ</a>");
            if (all.Count == 0) sb.Append("該当する注文はありません。");
            return Page("注文照会", sb.ToString());
        }

        string CorrectForm(Dictionary<string, string> f)
        {
            var o = Orders.FirstOrDefault(x => x.Sys == (f.TryGetValue("orderNo", out var n) ? n : ""));
            if (o == null || o.Status != "執行中") return Page("注文訂正", Err("この注文は訂正できません。"));
            var h = new Dictionary<string, string> { { "orderNo", o.Sys }, { "hiddenOrdValDate", o.Date.ToString("yyyyMMdd") }, { "ordValDate", "" } };
            if (f.TryGetValue("eventType", out var ev) && ev == "init")
            {
                h["eventType"] = "confirm";
                if (o.Stop) { h["stopCondPrice"] = N(o.StopTrigger, "0.0"); h["stopCondKbn"] = o.StopUp ? "1" : "2"; h["stopOrderKbn"] = o.StopMarket ? "1" : "0"; h["stopPrice"] = o.Market ? "" : N(o.Price, "0.0"); }
                else { h["marketOrderKbn"] = o.Market ? "1" : "0"; h["marketOrderPrice"] = o.Market ? "" : N(o.Price, "0.0"); }
                return Page("注文訂正", "<form name=\"OrdJpStkCorrectForm\">" + string.Concat(h.Select(kv => Hidden(kv.Key, kv.Value))) + "</form>" + Describe(o));
            }
            bool market = o.Stop ? f.TryGetValue("stopOrderKbn", out var sk) && sk == "1" : f.TryGetValue("marketOrderKbn", out var mk) && mk == "1";
            decimal.TryParse(f.TryGetValue(o.Stop ? "stopPrice" : "marketOrderPrice", out var ps) ? ps : "", NumberStyles.Number, Inv, out var price);
            if (!market && price <= 0) return Page("注文訂正", Err("訂正後の価格を入力してください。"));
            h = Echo(f);
            h["eventType"] = "correct";
            return Page("注文訂正確認", "<form name=\"OrdJpStkCorrectConfForm\">" + string.Concat(h.Select(kv => Hidden(kv.Key, kv.Value))) + "</form>" + Describe(o));
        }

        string CorrectOrCancel(Dictionary<string, string> f)
        {
            string get(string k) => f.TryGetValue(k, out var v) ? v : "";
            if (Uri.UnescapeDataString(get("password")) != TradePassword) return Page("注文取消・訂正", Err("取引暗証番号が正しくありません。"));
            var o = Orders.FirstOrDefault(x => x.Sys == get("orderNo"));
            if (o == null || o.Status != "執行中") return Page("注文取消・訂正", Err("この注文は取消・訂正できません。"));
            if (get("eventType") == "cancel")
            {
                o.Status = "取消済";
                var cashLot = Lots.FirstOrDefault(l => !l.Margin && l.Code == o.Code && l.Tokutei == o.Tokutei);
                if (o.Kind == "現物" && o.Side == "売") cashLot.Ordered -= o.Qty;
                foreach (var kv in o.Lots) Lots.First(l => l.Id == kv.Key).Ordered -= kv.Value;
                return Page("注文取消 受付完了", "ご注文の取消を受け付けました。");
            }
            if (get("eventType") != "correct") return Page("注文取消・訂正", Err("不正な操作です。"));
            if (o.Stop)
            {
                o.StopTrigger = decimal.Parse(get("stopCondPrice"), Inv);
                o.StopUp = get("stopCondKbn") == "1";
                o.Market = o.StopMarket = get("stopOrderKbn") == "1";
                decimal.TryParse(get("stopPrice"), NumberStyles.Number, Inv, out var sp);
                o.Price = sp;
            }
            else
            {
                o.Market = get("marketOrderKbn") == "1";
                decimal.TryParse(get("marketOrderPrice"), NumberStyles.Number, Inv, out var mp);
                o.Price = mp;
            }
            TryFill(o);
            return Page("注文訂正 受付完了", "ご注文の訂正を受け付けました。");
        }

        string CashPositions()
        {
            var sb = new StringBuilder();
            foreach (var tokutei in new[] { true, false })
            {
                var lots = Lots.Where(l => !l.Margin && l.Tokutei == tokutei).ToList();
                if (lots.Count == 0) continue;
                sb.Append("<div class=\"caption\">" + (tokutei ? "特定口座" : "一般口座") + "</div>\n<p>お預り株式</p>\n<p>売却可能数量の範囲で売り注文できます。</p>\n<table>\n<tr><th>-</th><th>銘柄</th><th>保有数量<br>注文中</th><th>平均取得価額</th><th>現在値</th><th>時価評価額</th><th>評価損益</th></tr>\n");
                foreach (var l in lots)
                {
                    var st = Stocks[l.Code];
                    sb.Append("<tr><td><a href=\"#\">売却</a></td><td><a href=\"#\">" + st.Name + "</a><br><nobr>" + l.Code + "</nobr></td><td><nobr>" + N(l.Qty) + "</nobr><br><nobr>" + N(l.Ordered) + "</nobr></td>"
                        + "<td><nobr>" + N(l.Price, "#,0.0") + "</nobr></td><td><nobr>" + N(st.Price, "#,0.0") + "</nobr></td><td><nobr>" + N(st.Price * l.Qty) + "</nobr></td><td><nobr>" + N((st.Price - l.Price) * l.Qty, "+#,0;-#,0;0") + "</nobr></td></tr>\n");
                }
                sb.Append("</table>\n");
            }
            return Page("保有商品一覧 国内株式", sb.Length == 0 ? "該当する情報はありません。" : sb.ToString());
        }

        string MarginPositions()
        {
            var sb = new StringBuilder();
            foreach (var tokutei in new[] { true, false })
            {
                var lots = Lots.Where(l => l.Margin && l.Tokutei == tokutei).ToList();
                if (lots.Count == 0) continue;
                string acc = tokutei ? "特定口座" : "一般口座";
                sb.Append("<table summary=\"" + acc + "\"><tr><th>" + acc + "</th><td>" + lots.Count + "件</td></tr></table>\n<table summary=\"" + acc + "\">\n"
                    + "<tr><th>-</th><th>銘柄</th><th>売買</th><th>評価損益</th><th>建玉数量<br>注文中</th><th>建単価</th><th>現在値</th><th>建代金</th><th>信用区分</th><th>建日</th><th>期日</th></tr>\n");
                foreach (var l in lots)
                {
                    var st = Stocks[l.Code];
                    decimal pl = (st.Price - l.Price) * l.Qty * (l.Side == "買" ? 1 : -1);
                    string expire = l.Kbn == "制度" ? l.Date.AddMonths(6).ToString("yyyy/MM/dd") : l.Kbn == "一日" ? l.Date.ToString("yyyy/MM/dd") : "-";
                    sb.Append("<tr><td><a href=\"#\">返済</a></td><td><a href=\"#\">" + st.Name + "</a><br><nobr>" + l.Code + " " + MarketName(l.Mkt) + "</nobr></td><td><nobr>" + l.Side + "建</nobr></td>"
                        + "<td><nobr>" + N(pl, "+#,0;-#,0;0") + "</nobr><br><nobr>" + N(pl * 100 / (l.Price * l.Qty), "+0.00;-0.00;0.00") + "%</nobr></td>"
                        + "<td><nobr>" + N(l.Qty) + "</nobr><br><nobr>" + N(l.Ordered) + "</nobr></td><td><nobr>" + N(l.Price, "#,0.0") + "</nobr></td><td><nobr>" + N(st.Price, "#,0.0") + "</nobr></td>"
                        + "<td><nobr>" + N(l.Price * l.Qty) + "</nobr></td><td><nobr>" + (l.Kbn == "制度" ? "制度" : "一般") + "</nobr><br><nobr>" + (l.Kbn == "制度" ? "6ヶ月" : l.Kbn == "一般" ? "無期限" : "1日") + "</nobr></td>"
                        + "<td><nobr>" + l.Date.ToString("yyyy/MM/dd") + "</nobr></td><td><nobr>" + expire + "</nobr></td></tr>\n");
                }
                sb.Append("</table>\n");
            }
            return Page("建玉一覧", sb.Length == 0 ? "該当する情報はありません。" : sb.ToString());
        }

        string IpoPage(string name, Dictionary<string, string> f)
        {
            string get(string k) => f.TryGetValue(k, out var v) ? v : "";
            var ipo = Ipos.FirstOrDefault(i => i.Code == get("dscrCd") && i.SubCd == get("dscrSubCd"));
            string form(string title, string body, params string[] kv)
            {
                var h = "";
                for (int i = 0; i < kv.Length; i += 2) h += Hidden(kv[i], kv[i + 1]);
                return Page(title, "<form name=\"OrdJpIpoForm\" method=\"post\">" + Hidden("dscrCd", ipo.Code) + Hidden("dscrSubCd", ipo.SubCd) + h + "</form>\n" + body);
            }
            if (name == "ord_jp_ipo_entry_list.do" && get("eventType") != "apply")
            {
                var sb = new StringBuilder("<form name=\"OrdJpIpoEntryListForm\" method=\"post\" action=\"/app/ord_jp_ipo_entry_list.do\">" + Hidden("eventType", "init") + Hidden("dscrCd", "") + Hidden("dscrSubCd", "") + Hidden("bbType", "1") + "</form>\n");
                sb.Append("<div class=\"caption\">ブックビルディング</div>\n<table><tbody>\n<tr><th>銘柄</th><th>市場<br>上場日</th><th>仮条件</th><th>公開価格</th><th>ブックビルディング期間</th><th>購入申込期間</th><th>期日</th><th>申込状況</th><th>抽選結果</th></tr>\n");
                foreach (var i in Ipos)
                {
                    sb.Append("<tr><td><a href=\"#\">" + i.Name + "</a><br><nobr>" + i.Code + "</nobr></td><td><nobr>" + i.Market + "</nobr><br><nobr>" + i.ListDate + "</nobr></td><td>" + i.PriceText + "</td><td>-</td><td>" + i.BookTerm + "</td><td>-</td><td>" + i.Expire + "</td><td>"
                        + (i.AppliedQty > 0 ? "申込済" : "未申込") + "</td><td>-</td></tr>\n<tr><td colspan=\"9\">");
                    string q = "dscrCd=" + i.Code + "&amp;dscrSubCd=" + i.SubCd;
                    sb.Append(i.AppliedQty > 0 ? "<a href=\"/app/ord_jp_ipo_entry_detail.do?" + q + "\">確認</a> <a href=\"/app/ord_jp_ipo_entry_cancel.do?" + q + "\">取消</a>"
                        : "<a href=\"javascript:void(0);\" onclick=\"document.OrdJpIpoEntryListForm.eventType.value='apply';document.OrdJpIpoEntryListForm.dscrCd.value='" + i.Code
                          + "';document.OrdJpIpoEntryListForm.dscrSubCd.value='" + i.SubCd + "';document.OrdJpIpoEntryListForm.submit();\">参加</a>");
                    sb.Append("</td></tr>\n");
                }
                return Page("新規公開株式 ブックビルディング", sb.Append("</tbody></table>").ToString());
            }
            if (ipo == null) return Page("新規公開株式", "<span id=\"err_msg\">該当する銘柄はありません。</span>");
            string limits = "<table><tr><th>申告可能株数</th><td>" + N(ipo.MaxQty) + "株</td></tr><tr><th>売買単位</th><td>" + ipo.Unit + "株</td></tr><tr><th>仮条件</th><td>" + ipo.PriceText + "</td></tr></table>";
            switch (name)
            {
                case "ord_jp_ipo_entry_list.do":
                    return form("注意事項", "目論見書をご確認のうえお申込みください。", "eventType", "agree");
                case "ord_jp_ipo_entry_caution.do":
                    return form("ブックビルディング申込", limits, "eventType", "input");
                case "ord_jp_ipo_entry_new.do":
                    {
                        long.TryParse(get("value"), out var qty);
                        if (qty <= 0 || qty > ipo.MaxQty || qty % ipo.Unit != 0) return Page("ブックビルディング申込", Err("申込数量は申告可能株数以内の売買単位の倍数で入力してください。") + limits);
                        return form("ブックビルディング申込確認", "申込数量 " + qty + "株", "value", qty.ToString(), "price", get("price"), "eventType", "app");
                    }
                case "ord_jp_ipo_entry_new_confirm.do":
                    if (Uri.UnescapeDataString(get("password")) != TradePassword)
                        return form("ブックビルディング申込確認", "<span id=\"err_msg\">取引暗証番号が正しくありません。</span>", "value", get("value"), "price", get("price"), "eventType", "app");
                    // The application is accepted whatever BookTerm says, and the price is not
                    // checked against PriceText. The real site takes book-building entries only
                    // during the period, and only at a price within the tentative range or at the
                    // strike price.
                    ipo.AppliedQty = long.Parse(get("value"));
                    ipo.AppliedPrice = get("price") == "0" ? "ストライクプライス" : N(decimal.Parse(get("price"), Inv)) + "円";
                    return Page("ブックビルディング申込 受付完了", "お申込みを受け付けました。");
                case "ord_jp_ipo_entry_detail.do":
                    return Page("ブックビルディング申込内容", "<table><tr><th>申込数量</th><td>" + N(ipo.AppliedQty) + "株</td></tr><tr><th>申込価格</th><td>" + ipo.AppliedPrice + "</td></tr><tr><th>ブックビルディング期間</th><td>" + ipo.BookTerm + "</td></tr></table>");
                case "ord_jp_ipo_entry_cancel.do":
                    if (ipo.AppliedQty == 0) return Page("ブックビルディング取消", "<span id=\"err_msg\">お申込みがありません。</span>");
                    return form("ブックビルディング取消", "申込数量 " + ipo.AppliedQty + "株", "eventType", "cancel");
                default:
                    if (ipo.AppliedQty == 0) return Page("ブックビルディング取消", "<span id=\"err_msg\">お申込みがありません。</span>");
                    if (Uri.UnescapeDataString(get("password")) != TradePassword) return Page("ブックビルディング取消", "<span id=\"err_msg\">取引暗証番号が正しくありません。</span>");
                    ipo.AppliedQty = 0;
                    ipo.AppliedPrice = "";
                    return Page("ブックビルディング取消 受付完了", "お申込みを取り消しました。");
            }
        }

        string MarginRestriction()
        {
            var sb = new StringBuilder("<table class=\"ta1\"><tbody>\n<tr><th>コード</th><th>銘柄名</th><th>市場</th><th>規制内容</th><th>実施日</th><th>解除日</th></tr>\n");
            foreach (var r in Restrictions)
                sb.Append("<tr><td>" + r.Code + "</td><td>" + r.Name + "</td><td>" + r.Market + "</td><td>" + r.Kind + "</td><td>" + r.From + "</td><td>" + r.To + "</td></tr>\n");
            return Page("信用取引 規制銘柄一覧", sb.Append("</tbody></table>").ToString());
        }

        #endregion
    }
}
