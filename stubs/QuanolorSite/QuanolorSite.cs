// Stand-in for the servers that 003_tppcli/src/Weldaro/Quanolor/*.cs talks to: the OAuth server (authorize with PKCE,
// redirecting to the program's listener with code and state; token, refresh, revoke, client token), the JSON REST API
// under /v1/ (symbols, quotes, wallet, new/cancel/modify orders, order and position lists) and the two gRPC push servers
// on 004's generated service bases (order notifications whenever an order changes, quote values for the tickets asked).
// One account's cash, orders and positions live in memory. Orders fill when marketable at the symbol's price (SetPrice).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Grpc.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanolor.ApiNext.Dist.GRPCProto;

namespace QuanolorSite
{
    public class Symbol
    {
        public string Code, Name, DerivMonth;
        public int Unit = 100, SecurityType = 1;
        public decimal Price, PrevClose, Open, High, Low, Tick = 1, Mult = 1, Value;
        public long Volume;
        public bool SystemMargin = true, GeneralMargin = true;
        public DateTime Time = DateTime.Now;
        public bool Future => SecurityType != 1;
    }

    public class Fill { public string ExecutionId, Exchange; public decimal Price, Qty; public DateTime Time = DateTime.Now; }

    public class SiteOrder
    {
        public string Id, Kind, Symbol, Exchange;
        public int Side, TradeType, MarginTradeType, FrontOrderType, AccountType, TimeInForce, UnderOver, AfterHitType, State = 3, FrontOrderState = 2;
        public decimal Price, Qty, TriggerPrice, AfterHitPrice;
        public bool Triggered;
        public long ExpireDate;
        public DateTime Recv = DateTime.Now;
        public Dictionary<string, decimal> Close = new Dictionary<string, decimal>();   // 返済する建玉ID → 数量
        public List<Fill> Fills = new List<Fill>();
        public decimal CumQty => Fills.Sum(f => f.Qty);
    }

    public class Position
    {
        public string Id, Kind, Symbol, Exchange;
        public int Side = 2, MarginTradeType, AccountType = 2, SecurityType = 1;
        public decimal Price, Qty;
        public DateTime Date = DateTime.Now;
    }

    class ApiError : Exception
    {
        public int Status; public object Body;
        public ApiError(int status, object body) { Status = status; Body = body; }
    }

    class Feed<T>
    {
        readonly ConcurrentQueue<T> q = new ConcurrentQueue<T>();
        readonly SemaphoreSlim s = new SemaphoreSlim(0);
        public void Post(T m) { q.Enqueue(m); s.Release(); }
        public async Task Pump(IServerStreamWriter<T> w, CancellationToken ct)
        {
            try { while (true) { await s.WaitAsync(ct); q.TryDequeue(out T m); await w.WriteAsync(m); } }
            catch (Exception) { }
        }
    }

    public class QuanolorSite : IDisposable
    {
        public const int RestPort = 18060, AuthPort = 18061, TokenPort = 18062, OrderPushPort = 18063, QuotesPushPort = 18064;
        public string ClientId = "YOUR_CLIENT_ID", ClientSecret = "YOUR_CLIENT_SECRET", ApiKey = "YOUR_API_KEY", RedirectUri = "http://127.0.0.1:12321/quanolor";
        public string ClientScopes = "account wallet order";   // scopes the registered client may ask for
        public bool FutureAccount = true;
        public bool Deny;   // the user refuses the consent: authorize redirects with access_denied
        public decimal Cash = 10000000m;
        public string Account = "1234567";
        public readonly Dictionary<string, Symbol> Symbols = new Dictionary<string, Symbol>();
        public readonly List<SiteOrder> Orders = new List<SiteOrder>();
        public readonly List<Position> Positions = new List<Position>();
        readonly Dictionary<string, string> codes = new Dictionary<string, string>();   // code → code_challenge
        readonly HashSet<string> userTokens = new HashSet<string>(), clientTokens = new HashSet<string>(), refreshTokens = new HashSet<string>();
        readonly List<(Feed<OrderNotifyResponse> feed, OrderNotifyRequest req)> orderFeeds = new List<(Feed<OrderNotifyResponse>, OrderNotifyRequest)>();
        readonly List<(Feed<QuotesResponse> feed, List<QuotesTicket> tickets)> quoteFeeds = new List<(Feed<QuotesResponse>, List<QuotesTicket>)>();
        readonly HttpListener listener = new HttpListener();
        readonly object sync = new object();
        Server grpc;
        int seq;

        public QuanolorSite()
        {
            foreach (var (code, name, price) in new[] { ("7203", "トヨタ自動車", 2500m), ("9984", "ソフトバンクグループ", 8000m), ("6758", "ソニーグループ", 3000m) })
                Add(new Symbol { Code = code, Name = name, Price = price });
            var month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            while (month.Month % 3 != 0) month = month.AddMonths(1);
            foreach (var (prefix, name, type, price, tick, mult) in new[] { ("N225", "日経225先物", 101, 38000m, 10m, 1000m), ("N225M", "日経225mini", 901, 38000m, 5m, 100m),
                ("TOPIX", "TOPIX先物", 107, 2700m, 0.5m, 10000m), ("GRW250", "グロース250先物", 154, 650m, 1m, 1000m) })
                for (var m = month; m < month.AddMonths(6); m = m.AddMonths(3))
                    Add(new Symbol { Code = prefix + m.ToString("yyyyMM"), Name = name + " " + m.ToString("yy/MM"), DerivMonth = m.ToString("yyyyMM"), SecurityType = type, Unit = 1, Price = price, Tick = tick, Mult = mult });
        }

        void Add(Symbol s) { s.PrevClose = s.Open = s.High = s.Low = s.Price; Symbols[s.Code] = s; }

        public void Start()
        {
            foreach (int port in new[] { RestPort, AuthPort, TokenPort }) listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext c;
                    try { c = listener.GetContext(); } catch (Exception) { return; }   // closed
                    ThreadPool.QueueUserWorkItem(_ => Handle(c));
                }
            }) { IsBackground = true }.Start();
            grpc = new Server(new[] { new ChannelOption("grpc.http2.min_ping_interval_without_data_ms", 10000), new ChannelOption("grpc.keepalive_permit_without_calls", 1) })   // the program's channels ping every 20 s, calls or not
            {
                Services = { OrderNotificationService.BindService(new OrderPush { Site = this }), QuotesDistributionService.BindService(new QuotesPush { Site = this }) },
                Ports = { new ServerPort("127.0.0.1", OrderPushPort, ServerCredentials.Insecure), new ServerPort("127.0.0.1", QuotesPushPort, ServerCredentials.Insecure) }
            };
            grpc.Start();
        }

        public void Dispose()
        {
            listener.Close();
            grpc?.KillAsync().Wait();
        }

        /// <summary>The market moves: new price, resting orders that become marketable fill, quote subscribers hear of it.</summary>
        public void SetPrice(string code, decimal price)
        {
            lock (sync)
            {
                Symbol s = Symbols[code];
                s.Price = price; s.High = Math.Max(s.High, price); s.Low = Math.Min(s.Low, price); s.Time = DateTime.Now;
                foreach (var o in Orders.Where(o => o.Symbol == code && o.State == 3).ToList()) Notify(o, TryFill(o));
                foreach (var (feed, tickets) in quoteFeeds)
                    foreach (var t in tickets.Where(t => t.Symbol == code)) feed.Post(Quote(t));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            string form = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd(), body, location = null;
            int status = 200;
            try
            {
                lock (sync)
                    body = req.Url.Port == AuthPort ? Authorize(req.QueryString, out location) : req.Url.Port == TokenPort ? Token(req, HttpUtility.ParseQueryString(form)) : Rest(req, form);
                if (location != null) status = 302;
            }
            catch (ApiError e) { status = e.Status; body = JsonConvert.SerializeObject(e.Body); }
            catch (Exception e) { status = 500; body = JsonConvert.SerializeObject(new { message = "500 Internal Server Error", detail = e.Message }); }
            var res = ctx.Response;
            res.StatusCode = status;
            if (location != null) res.RedirectLocation = location;
            res.ContentType = "application/json; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            res.OutputStream.Write(bytes, 0, bytes.Length);
            res.Close();
        }

        string NewToken() { return Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_'); }

        string NextId(string prefix) { return prefix + DateTime.Now.ToString("yyyyMMdd") + (++seq).ToString("D6"); }

        static ApiError OauthError(int status, string error, string description) { return new ApiError(status, new { error, error_description = description }); }

        static ApiError Result(string code) { return new ApiError(400, new { result = code }); }

        // ---- OAuth ----

        string Authorize(System.Collections.Specialized.NameValueCollection q, out string location)
        {
            location = null;
            if (q["client_id"] != ClientId || q["redirect_uri"] != RedirectUri) throw OauthError(400, "invalid_request", "unknown client_id or redirect_uri");
            string error = Deny ? "access_denied" : q["response_type"] != "code" ? "unsupported_response_type"
                : (q["scope"] ?? "").Split(' ').Any(s => !ClientScopes.Split(' ').Contains(s)) ? "invalid_scope"
                : q["code_challenge_method"] != "S256" || string.IsNullOrEmpty(q["code_challenge"]) ? "invalid_request" : null;
            string code = NewToken();
            // Codes issued here stay redeemable until they are used, however long that takes.
            // OAuth 2.0 instead requires an authorization code to expire shortly after it is
            // issued.
            if (error == null) codes[code] = q["code_challenge"];
            location = RedirectUri + "?" + (error == null ? "code=" + code : "error=" + error + "&error_description=" + Uri.EscapeDataString("the request was refused: " + error))
                + "&state=" + Uri.EscapeDataString(q["state"] ?? "");
            return "";
        }

        string Token(HttpListenerRequest req, System.Collections.Specialized.NameValueCollection f)
        {
            string[] auth = (req.Headers["Authorization"] ?? "").Split(' ');
            if (auth.Length != 2 || !auth[0].Equals("basic", StringComparison.OrdinalIgnoreCase) || auth[1] != Convert.ToBase64String(Encoding.ASCII.GetBytes(ClientId + ":" + ClientSecret)))
                throw OauthError(401, "invalid_client", "client authentication failed");
            switch (req.Url.AbsolutePath)
            {
                case "/oauth2/token":
                    string code = f["code"] ?? "";
                    if (f["grant_type"] != "authorization_code" || f["redirect_uri"] != RedirectUri || !codes.TryGetValue(code, out string challenge) || !codes.Remove(code))
                        throw OauthError(400, "invalid_grant", "unknown or used code");
                    byte[] hash = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(f["code_verifier"] ?? ""));
                    if (Convert.ToBase64String(hash).TrimEnd('=').Replace('+', '-').Replace('/', '_') != challenge) throw OauthError(400, "invalid_grant", "code_verifier does not match");
                    return UserTokens();
                case "/oauth2/refresh":
                    if (f["grant_type"] != "refresh_token" || !refreshTokens.Remove(f["refresh_token"] ?? "")) throw OauthError(400, "invalid_grant", "unknown refresh_token");
                    return UserTokens();
                case "/oauth2/revoke":
                    string t = f["token"] ?? "";
                    userTokens.Remove(t); clientTokens.Remove(t); refreshTokens.Remove(t);
                    return "{}";
                case "/oauth2/client/token":
                    if (f["grant_type"] != "client_credentials") throw OauthError(400, "unsupported_grant_type", f["grant_type"]);
                    string ct = NewToken();
                    clientTokens.Add(ct);
                    return JsonConvert.SerializeObject(new { access_token = ct, token_type = "Bearer", expires_in = 86400, scope = f["scope"] });
            }
            throw OauthError(404, "invalid_request", req.Url.AbsolutePath);
        }

        string UserTokens()
        {
            // These answers give expires_in 86400, but nothing here drops a token when that time
            // passes. Access tokens stay valid until revoked, and refresh tokens until used or
            // revoked, or until the process ends. Client tokens from /oauth2/client/token likewise
            // never lapse.
            string access = NewToken(), refresh = NewToken();
            userTokens.Add(access); refreshTokens.Add(refresh);
            return JsonConvert.SerializeObject(new { access_token = access, refresh_token = refresh, token_type = "Bearer", expires_in = 86400, scope = ClientScopes });
        }

        // ---- REST /v1/ ----

        string Rest(HttpListenerRequest req, string body)
        {
            string path = req.Url.AbsolutePath;
            if (!path.StartsWith("/v1/")) throw new ApiError(404, new { message = "404 Not Found", detail = path });
            string[] p = path.Substring(4).Split('/');
            if (req.Headers["x-api-key"] != ApiKey) throw new ApiError(403, new { message = "403 Forbidden", detail = "invalid x-api-key" });
            string auth = req.Headers["Authorization"] ?? "";
            bool market = p[0] == "symbol" || p[0] == "quotes";
            if (!auth.StartsWith("Bearer ") || !(market ? clientTokens : userTokens).Contains(auth.Substring(7)))
                throw new ApiError(401, new { message = "401 Unauthorized", detail = "invalid access token" });
            var q = req.QueryString;
            JObject b = body.TrimStart().StartsWith("{") ? JObject.Parse(body) : new JObject();
            string kind = p.Length > 1 ? p[1] : "";
            switch (p[0])
            {
                case "symbol": return kind == "stock" ? SymbolStock(q["symbol"]) : SymbolFuture((q["SecurityType"] ?? "").Split(','));
                case "quotes":
                    string[] ticket = (q["ticket"] ?? "").Split('@');
                    if (!Symbols.TryGetValue(ticket[0], out Symbol qs) || qs.Future != (kind == "future")) throw new ApiError(404, new { message = "404 Not Found", detail = "unknown symbol " + ticket[0] });
                    // Bid and ask here are always one tick below and above the last price, and
                    // volume counts only this account's own fills. A live market reports its
                    // actual best quotes and every trade.
                    return JsonConvert.SerializeObject(new[] { new { symbol = qs.Code, exchange = ticket.Length > 1 ? ticket[1] : "", price = qs.Price, bid = qs.Price - qs.Tick, ask = qs.Price + qs.Tick, priceTime = qs.Time.ToString("HHmmss"), volume = qs.Volume } });
                case "wallet": return Wallet(kind);
                case "order": return kind == "receipt" || kind == "delivery" ? Change(kind == "receipt", b) : NewOrder(kind, b);
                case "cancel-order": return Cancel(kind, (string)b["orderId"]);
                case "modify-order": return Modify(kind, b);
                case "order-list": return OrderList(kind);
                case "position-list": return PositionList(kind);
            }
            throw new ApiError(404, new { message = "404 Not Found", detail = path });
        }

        string SymbolStock(string code)
        {
            if (code == null || !Symbols.TryGetValue(code, out Symbol s) || s.Future) return "[]";
            var exchanges = new[] { "MST", "T" }.Select(e => new { exchange = e, systemMarginBuy = s.SystemMargin, systemMarginSell = s.SystemMargin, generalMarginBuy = s.GeneralMargin, generalMarginSell = s.GeneralMargin });
            return JsonConvert.SerializeObject(new[] { new { symbol = s.Code, symbolName = s.Name, tradeUnit = s.Unit, primaryExchange = "T", exchanges } });
        }

        string SymbolFuture(string[] types)
        {
            return JsonConvert.SerializeObject(Symbols.Values.Where(s => s.Future && types.Contains(s.SecurityType.ToString()))
                .Select(s => new { symbol = s.Code, symbolName = s.Name, securityType = s.SecurityType.ToString(), derivMonth = s.DerivMonth, tradeUnit = s.Unit }));
        }

        decimal Hold(Position p) { return Orders.Where(o => o.State == 3).Sum(o => o.Close.TryGetValue(p.Id, out decimal q) ? q : 0); }

        decimal Reserved(string kind) { return Orders.Where(o => o.State == 3 && o.Kind == kind && o.Close.Count == 0).Sum(o => Cost(o)); }

        decimal Cost(SiteOrder o)
        {
            Symbol s = Symbols[o.Symbol];
            decimal price = o.FrontOrderType == 30 ? o.AfterHitPrice : o.Price;
            return (price > 0 ? price : s.Price) * (o.Qty - o.CumQty) * s.Mult * (o.Kind == "future" ? 0.05m : 1);
        }

        decimal StockLimit() { return Cash - Reserved("stock"); }

        decimal MarginLimit() { return Cash * 10 / 3 - Positions.Where(p => p.Kind == "margin").Sum(p => p.Price * p.Qty) - Reserved("margin"); }

        decimal FutureLimit() { return Cash - Positions.Where(p => p.Kind == "future").Sum(p => p.Price * p.Qty * Symbols[p.Symbol].Mult * 0.05m) - Reserved("future"); }

        string Wallet(string kind)
        {
            if (kind == "cash") return JsonConvert.SerializeObject(new { stockAccountWallet = Cash, stockTradeLimit = StockLimit() });
            if (kind == "margin")
            {
                decimal value = Positions.Where(p => p.Kind == "margin").Sum(p => p.Price * p.Qty);
                return JsonConvert.SerializeObject(new { marginAccountWallet = Cash, marginTradeLimit = MarginLimit(), depositkeepRate = value > 0 ? Math.Round(Cash / value * 100, 2) : 0 });
            }
            if (kind == "future" && !FutureAccount) throw new ApiError(400, new { message = "A00301", detail = "先物オプション口座が開設されていません" });
            if (kind == "future") return JsonConvert.SerializeObject(new { futureTradeLimit = FutureLimit() });
            throw new ApiError(404, new { message = "404 Not Found", detail = kind });
        }

        static JToken Field(JObject o, string name) { return o?.GetValue(name, StringComparison.OrdinalIgnoreCase); }

        string NewOrder(string kind, JObject b)
        {
            if (kind != "stock" && kind != "margin" && kind != "future") throw new ApiError(404, new { message = "404 Not Found", detail = kind });
            if (kind == "future" && !FutureAccount) throw Result("100205");
            string code = (string)b["symbol"] ?? "";
            if (!Symbols.TryGetValue(code, out Symbol s) || s.Future != (kind == "future")) throw Result("11");
            var rl = b["reverseLimitOrder"] as JObject;
            // timeInForce and expireDate are only stored and echoed back in the order list. An
            // order here stays open past its expire date and is never cut short by its time in
            // force, unlike at a broker, where an order lapses at its expiry.
            var o = new SiteOrder
            {
                Id = NextId("O"), Kind = kind, Symbol = code, Exchange = (string)b["exchange"] ?? "T", Side = (int?)b["buySell"] ?? 0, TradeType = (int?)b["tradeType"] ?? 0,
                MarginTradeType = (int?)b["marginTradeType"] ?? 0, FrontOrderType = (int?)b["frontOrderType"] ?? 0, AccountType = (int?)b["accountType"] ?? 2,
                TimeInForce = (int?)b["timeInForce"] ?? 0, Price = (decimal?)b["price"] ?? 0, Qty = (decimal?)b["quantity"] ?? 0, ExpireDate = (long?)b["expireDate"] ?? long.Parse(DateTime.Today.ToString("yyyyMMdd")),
                TriggerPrice = (decimal?)Field(rl, "triggerPrice") ?? 0, UnderOver = (int?)Field(rl, "underOver") ?? 0,
                AfterHitType = (int?)Field(rl, "afterHitOrderType") ?? 0, AfterHitPrice = (decimal?)Field(rl, "afterHitPrice") ?? 0,
            };
            if (o.Side != 1 && o.Side != 2) throw Result("109");
            if (o.Qty <= 0) throw Result("16");
            if (o.Qty % s.Unit != 0) throw Result("15");
            int type = o.FrontOrderType == 30 ? (o.AfterHitType == 2 ? 20 : o.AfterHitType == 1 ? 10 : 0) : o.FrontOrderType;
            decimal price = o.FrontOrderType == 30 ? o.AfterHitPrice : o.Price;
            if (o.FrontOrderType == 30 && (o.TriggerPrice <= 0 || o.UnderOver < 1 || o.UnderOver > 2)) throw Result("50");
            if (!(type >= 10 && type <= 18 || type >= 20 && type <= 28 || type == 120 || type == 130)) throw Result("119");
            if (type >= 20 && type != 120 && (price <= 0 || price % s.Tick != 0)) throw Result(price <= 0 ? "19" : "17");
            bool closing = kind == "stock" ? o.Side == 1 : o.TradeType == 2;
            if (kind != "stock" && o.TradeType != 1 && !closing) throw Result("111");
            if (kind == "stock" && closing)
            {
                decimal rest = o.Qty;
                foreach (var p in Positions.Where(p => p.Kind == "stock" && p.Symbol == code && p.AccountType == o.AccountType))
                {
                    decimal take = Math.Min(rest, p.Qty - Hold(p));
                    if (take > 0) { o.Close[p.Id] = take; rest -= take; }
                }
                if (rest > 0) throw Result("K01362");
            }
            else if (closing)
            {
                foreach (JObject c in b["closePositions"] as JArray ?? new JArray())
                {
                    string id = (string)Field(c, "HoldId") ?? "";
                    decimal qty = (decimal?)Field(c, "Qty") ?? 0;
                    var p = Positions.FirstOrDefault(x => x.Id == id && x.Kind == kind && x.Symbol == code && x.Side != o.Side);
                    if (p == null || qty <= 0 || p.Qty - Hold(p) < qty) throw Result(kind == "margin" ? "K01361" : "8");
                    o.Close[id] = qty;
                }
                if (o.Close.Values.Sum() != o.Qty) throw Result(kind == "margin" ? "K01360" : "8");
            }
            else if (Cost(o) > (kind == "stock" ? StockLimit() : kind == "margin" ? MarginLimit() : FutureLimit())) throw Result("21");
            Orders.Add(o);
            Notify(o, TryFill(o));
            return JsonConvert.SerializeObject(new { result = 0, orderID = o.Id });
        }

        // 現引 (receipt): a margin buy becomes stock paid in cash; 現渡 (delivery): stock held settles a margin sell.
        string Change(bool receipt, JObject b)
        {
            string code = (string)b["symbol"] ?? "";
            decimal qty = (decimal?)b["quantity"] ?? 0;
            int stockAccount = (int?)b["stockAccountType"] ?? 2, marginAccount = (int?)b["marginAccountType"] ?? 2;
            if (!Symbols.TryGetValue(code, out Symbol s) || s.Future) throw Result("11");
            if (qty <= 0 || qty % s.Unit != 0) throw Result("15");
            var o = new SiteOrder { Id = NextId("O"), Kind = "marginchange", Symbol = code, Exchange = (string)b["exchange"] ?? "T", Side = receipt ? 2 : 1, TradeType = receipt ? 3 : 4,
                AccountType = stockAccount, Qty = qty, ExpireDate = long.Parse(DateTime.Today.ToString("yyyyMMdd")) };
            var margins = Positions.Where(p => p.Kind == "margin" && p.Symbol == code && p.Side == o.Side && p.AccountType == marginAccount).ToList();
            var stocks = Positions.Where(p => p.Kind == "stock" && p.Symbol == code && p.AccountType == stockAccount).ToList();
            if (margins.Sum(p => p.Qty - Hold(p)) < qty) throw Result("K01360");
            if (!receipt && stocks.Sum(p => p.Qty - Hold(p)) < qty) throw Result("K01362");
            List<(Position p, decimal take)> Take(List<Position> list)
            {
                decimal rest = qty;
                var r = new List<(Position, decimal)>();
                foreach (var p in list) { decimal t = Math.Min(rest, p.Qty - Hold(p)); if (t > 0) { r.Add((p, t)); rest -= t; } }
                return r;
            }
            var takes = Take(margins);
            decimal amount = takes.Sum(t => t.take * t.p.Price);
            if (receipt && amount > StockLimit()) throw Result("21");
            if (!receipt) takes.AddRange(Take(stocks));
            foreach (var (p, take) in takes) p.Qty -= take;
            var touched = takes.Select(t => t.p).ToList();
            if (receipt) touched.Add(new Position { Id = NextId("E"), Kind = "stock", Symbol = code, Exchange = o.Exchange, AccountType = stockAccount, Price = amount / qty, Qty = qty });
            Positions.AddRange(touched.Where(p => !Positions.Contains(p)));
            Positions.RemoveAll(p => p.Qty == 0);
            Cash += receipt ? -amount : amount;
            o.Fills.Add(new Fill { ExecutionId = NextId("E"), Exchange = o.Exchange, Price = amount / qty, Qty = qty });
            o.State = 5; o.FrontOrderState = 8;
            Orders.Add(o);
            Notify(o, touched);
            return JsonConvert.SerializeObject(new { result = 0, orderID = o.Id });
        }

        // 約定: 成行は現在値で、指値は現在値に届いていればその場で全数約定する。逆指値はトリガーに届いてから。
        List<Position> TryFill(SiteOrder o)
        {
            var touched = new List<Position>();
            Symbol s = Symbols[o.Symbol];
            if (o.State != 3) return touched;
            if (o.FrontOrderType == 30 && !o.Triggered)
            {
                if (o.UnderOver == 2 ? s.Price < o.TriggerPrice : s.Price > o.TriggerPrice) return touched;
                o.Triggered = true;
            }
            int type = o.FrontOrderType == 30 ? (o.AfterHitType == 2 ? 20 : 10) : o.FrontOrderType;
            decimal limit = o.FrontOrderType == 30 ? o.AfterHitPrice : o.Price, px = s.Price, qty = o.Qty - o.CumQty;
            if (type >= 20 && type != 120 && (o.Side == 2 ? limit < px : limit > px)) return touched;
            if (o.Close.Count == 0)
            {
                var p = new Position { Id = NextId("E"), Kind = o.Kind, Symbol = o.Symbol, Exchange = o.Exchange, Side = o.Side, MarginTradeType = o.MarginTradeType, AccountType = o.AccountType, SecurityType = s.SecurityType, Price = px, Qty = qty };
                Positions.Add(p); touched.Add(p);
                if (o.Kind == "stock") Cash -= px * qty;
            }
            else foreach (var c in o.Close)
                {
                    var p = Positions.First(x => x.Id == c.Key);
                    p.Qty -= c.Value; touched.Add(p);
                    Cash += o.Kind == "stock" ? px * c.Value : (px - p.Price) * c.Value * s.Mult * (p.Side == 2 ? 1 : -1);
                    if (p.Qty == 0) Positions.Remove(p);
                }
            o.Fills.Add(new Fill { ExecutionId = touched[0].Id, Exchange = o.Exchange, Price = px, Qty = qty });
            o.State = 5; o.FrontOrderState = 8;
            // Day volume and turnover grow only by this account's own fills. SetPrice moves the
            // price without recording any trade, so both stay at zero until an order here fills.
            s.Volume += (long)qty; s.Value += px * qty;
            return touched;
        }

        string Modify(string kind, JObject b)
        {
            SiteOrder o = Find(kind, (string)b["orderId"]);
            Symbol s = Symbols[o.Symbol];
            int newType = (int?)b["newOrderType"] ?? 0;
            decimal? price = (decimal?)b["price"], less = (decimal?)b["quantity"];
            if (price != null && (price <= 0 || price % s.Tick != 0)) throw Result(price <= 0 ? "19" : "17");
            if (less != null && (less <= 0 || less >= o.Qty - o.CumQty || less % s.Unit != 0)) throw Result("122");
            if (newType == 1) { o.FrontOrderType = 10; o.Price = 0; }
            else if (newType == 2) o.FrontOrderType = 20;
            if (price != null) { if (o.FrontOrderType == 30) o.AfterHitPrice = price.Value; else o.Price = price.Value; }
            for (decimal rest = less ?? 0; rest > 0;)   // 減らした数量は返済指定の後ろから外す
            {
                string last = o.Close.Keys.LastOrDefault();
                if (last == null) break;
                decimal take = Math.Min(rest, o.Close[last]);
                o.Close[last] -= take; rest -= take;
                if (o.Close[last] == 0) o.Close.Remove(last);
            }
            o.Qty -= less ?? 0;
            Notify(o, TryFill(o));
            return JsonConvert.SerializeObject(new { result = 0, orderId = o.Id });
        }

        string Cancel(string kind, string id)
        {
            SiteOrder o = Find(kind, id);
            o.State = 10; o.FrontOrderState = 10;
            Notify(o, new List<Position>());
            return JsonConvert.SerializeObject(new { result = 0, orderId = o.Id });
        }

        SiteOrder Find(string kind, string id)
        {
            SiteOrder o = Orders.FirstOrDefault(x => x.Kind == kind && x.Id == id);
            if (o == null) throw Result("41");
            if (o.State == 10) throw Result("60");
            if (o.State != 3) throw Result("47");
            return o;
        }

        string OrderList(string kind)
        {
            return JsonConvert.SerializeObject(Orders.Where(o => o.Kind == kind).Select(o => new
            {
                orderID = o.Id, account = Account, orderState = o.State, frontOrderState = o.FrontOrderState, recvDateTime = o.Recv.ToString("yyyyMMddHHmmssfff"),
                symbol = o.Symbol, exchange = o.Exchange, securityType = Symbols[o.Symbol].SecurityType.ToString(), marginTradeType = o.MarginTradeType, tradeType = o.TradeType,
                timeInForce = o.TimeInForce, frontOrderType = o.FrontOrderType, price = o.FrontOrderType == 30 ? o.AfterHitPrice : o.Price, orderQuantity = o.Qty, cumQuantity = o.CumQty,
                leavesQuantity = o.State == 3 ? o.Qty - o.CumQty : 0, cancelQuantity = o.State == 10 ? o.Qty - o.CumQty : 0, buySell = o.Side, accountType = o.AccountType,
                expireDate = o.ExpireDate.ToString(),
                triggerInfo = o.FrontOrderType == 30 ? new[] { new { condition = $"{o.TriggerPrice:#,0.##}円{(o.UnderOver == 2 ? "以上" : "以下")}", triggerState = o.Triggered ? 2 : 1 } } : null,
                tradeDetails = new[] { new { recType = 1, exchange = o.Exchange, price = o.Price, quantity = o.Qty, tradeDateTime = o.Recv.ToString("yyyyMMddHHmmss"), executionID = "" } }
                    .Concat(o.Fills.Select(f => new { recType = 8, exchange = f.Exchange, price = f.Price, quantity = f.Qty, tradeDateTime = f.Time.ToString("yyyyMMddHHmmss"), executionID = f.ExecutionId })),
            }));
        }

        string PositionList(string kind)
        {
            return JsonConvert.SerializeObject(Positions.Where(p => p.Kind == kind).Select(p => new
            {
                executionID = p.Id, accountType = p.AccountType, symbol = p.Symbol, symbolName = Symbols[p.Symbol].Name, exchange = p.Exchange, securityType = p.SecurityType.ToString(),
                executionDate = p.Date.ToString("yyyyMMdd"), expireDay = (p.MarginTradeType == 1 ? p.Date.AddMonths(6) : p.MarginTradeType == 2 ? p.Date.AddYears(3) : p.Date).ToString("yyyyMMdd"),
                price = p.Price, leavesQuantity = p.Qty, holdQuantity = Hold(p), buySell = p.Side, marginTradeType = p.MarginTradeType, currentPrice = Symbols[p.Symbol].Price,
            }));
        }

        // ---- gRPC ----

        void CheckToken(ServerCallContext ctx, HashSet<string> tokens)
        {
            string t = ctx.RequestHeaders.FirstOrDefault(h => h.Key == "authorization")?.Value ?? "";
            lock (sync)
                if (!tokens.Contains(t.StartsWith("Bearer ") ? t.Substring(7) : t)) throw new RpcException(new Status(StatusCode.Unauthenticated, "invalid access token"));
        }

        static int ExchangeCode(string exchange)
        {
            switch (exchange.Split('-')[0])
            {
                case "M": return (int)ExchangeEnum.M;
                case "F": return (int)ExchangeEnum.F;
                case "S": return (int)ExchangeEnum.S;
                case "OD": return (int)ExchangeEnum.Od;
                case "OE": return (int)ExchangeEnum.Oe;
            }
            return (int)ExchangeEnum.T;
        }

        void Notify(SiteOrder o, List<Position> touched)
        {
            var m = new OrderNotifyResponse
            {
                ResponseType = ResponseTypeEnum.DataDistribution,
                Order = new OrderInfo
                {
                    OrderId = o.Id, Account = Account, State = o.State, RecvTime = int.Parse(o.Recv.ToString("HHmmss")), Symbol = o.Symbol, Exchange = ExchangeCode(o.Exchange),
                    SecutiryType = Symbols[o.Symbol].SecurityType, FrontOrdType = o.FrontOrderType, Price = (float)o.Price, OrderQty = (int)o.Qty, CumQty = (int)o.CumQty,
                    LeavesQty = o.State == 3 ? (int)(o.Qty - o.CumQty) : 0, Side = o.Side, MarginTradeType = o.MarginTradeType,
                }
            };
            m.PositionInfoList.Add(touched.Select(p => new PositionInfo
            {
                PositionId = p.Id, ExecutionId = p.Id, AccountType = p.AccountType, Symbol = p.Symbol, Exchange = ExchangeCode(p.Exchange), SecurityType = p.SecurityType,
                Price = (float)p.Price, LeavesQty = (int)p.Qty, HoldQty = (int)Hold(p), BuySell = p.Side, MarginTradeType = p.MarginTradeType,
            }));
            var commodity = o.Kind == "stock" ? OrderCommodityTypeEnum.OrderStock : o.Kind == "future" ? OrderCommodityTypeEnum.OrderFuture : OrderCommodityTypeEnum.OrderMargin;
            foreach (var (feed, req) in orderFeeds)
                if (req.NotifyOrderStatusChanged && (req.CommodityTypes.Contains(commodity) || req.CommodityTypes.Contains(OrderCommodityTypeEnum.AllCommodityTypes))) feed.Post(m);
        }

        internal async Task OrderStream(OrderNotifyRequest req, IServerStreamWriter<OrderNotifyResponse> w, ServerCallContext ctx)
        {
            CheckToken(ctx, userTokens);
            var entry = (new Feed<OrderNotifyResponse>(), req);
            lock (sync) orderFeeds.Add(entry);
            try { await entry.Item1.Pump(w, ctx.CancellationToken); }
            finally { lock (sync) orderFeeds.Remove(entry); }
        }

        QuotesResponse Quote(QuotesTicket t)
        {
            Symbol s = Symbols[t.Symbol];
            var m = new QuotesResponse { ResponseType = ResponseTypeEnum.DataDistribution };
            foreach (var e in t.ElementIdList)
            {
                string v = Value(s, e);
                if (v != null) m.ElementDataList.Add(new QuotesElementData { ElementSymbolType = s.Future ? ElementSymbolTypeEnum.SymbolFuture : ElementSymbolTypeEnum.SymbolStock, Symbol = s.Code, Exchange = t.Exchange, ElementId = e, Value = v });
            }
            m.NumberOfQuotes = m.ElementDataList.Count;
            return m;
        }

        // 板は現在値から呼値刻みで上下に並べ、数量は売買単位×段数とする
        static string Value(Symbol s, ElementIdEnum e)
        {
            if (e >= ElementIdEnum.Ask1 && e <= ElementIdEnum.Ask10) return (s.Price + (e - ElementIdEnum.Ask1 + 1) * s.Tick).ToString();
            if (e >= ElementIdEnum.Bid1 && e <= ElementIdEnum.Bid10) return (s.Price - (e - ElementIdEnum.Bid1 + 1) * s.Tick).ToString();
            if (e >= ElementIdEnum.AskSize1 && e <= ElementIdEnum.AskSize10) return (s.Unit * (e - ElementIdEnum.AskSize1 + 1)).ToString();
            if (e >= ElementIdEnum.BidSize1 && e <= ElementIdEnum.BidSize10) return (s.Unit * (e - ElementIdEnum.BidSize1 + 1)).ToString();
            switch (e)
            {
                case ElementIdEnum.Price: return s.Price.ToString();
                case ElementIdEnum.PriceTime: return s.Time.ToString("HHmmss");
                case ElementIdEnum.Open: return s.Open.ToString();
                case ElementIdEnum.High: return s.High.ToString();
                case ElementIdEnum.Low: return s.Low.ToString();
                case ElementIdEnum.Close: return s.PrevClose.ToString();
                case ElementIdEnum.Change: return (s.Price - s.PrevClose).ToString();
                case ElementIdEnum.PercentChange: return Math.Round((s.Price - s.PrevClose) / s.PrevClose * 100, 2).ToString();
                case ElementIdEnum.DayVolume: return s.Volume.ToString();
                case ElementIdEnum.Turnover: return s.Value.ToString();
                case ElementIdEnum.Vwap: return (s.Volume > 0 ? Math.Round(s.Value / s.Volume, 2) : s.Price).ToString();
            }
            return null;
        }

        internal async Task QuoteStream(QuotesRequest req, IServerStreamWriter<QuotesResponse> w, ServerCallContext ctx, bool future)
        {
            CheckToken(ctx, clientTokens);
            List<QuotesTicket> tickets;
            lock (sync) tickets = req.QuotesTickets.Where(t => Symbols.TryGetValue(t.Symbol, out Symbol s) && s.Future == future).ToList();
            if (tickets.Count == 0 || req.Command == QuotesRequestCommandEnum.UnknownCommand)
            {
                await w.WriteAsync(new QuotesResponse { ResponseType = ResponseTypeEnum.DisconnectNotification, DisconnectReason = DisconnectReasonEnum.IllegalRequest });
                return;
            }
            var entry = (new Feed<QuotesResponse>(), tickets);
            lock (sync)
            {
                quoteFeeds.Add(entry);
                if (req.Command == QuotesRequestCommandEnum.RegistAndNewest) foreach (var t in tickets) entry.Item1.Post(Quote(t));
            }
            try { await entry.Item1.Pump(w, ctx.CancellationToken); }
            finally { lock (sync) quoteFeeds.Remove(entry); }
        }

        /// <summary>Number of open order-notification streams.</summary>
        public int OrderSubscribers { get { lock (sync) return orderFeeds.Count; } }

        /// <summary>Number of open quote streams that ask for the symbol.</summary>
        public int QuoteSubscribers(string code) { lock (sync) return quoteFeeds.Count(f => f.tickets.Any(t => t.Symbol == code)); }
    }

    class OrderPush : OrderNotificationService.OrderNotificationServiceBase
    {
        public QuanolorSite Site;
        public override Task OrderNotifyStream(OrderNotifyRequest request, IServerStreamWriter<OrderNotifyResponse> responseStream, ServerCallContext context)
        {
            return Site.OrderStream(request, responseStream, context);
        }
    }

    class QuotesPush : QuotesDistributionService.QuotesDistributionServiceBase
    {
        public QuanolorSite Site;
        public override Task StockInfoStream(QuotesRequest request, IServerStreamWriter<QuotesResponse> responseStream, ServerCallContext context)
        {
            return Site.QuoteStream(request, responseStream, context, false);
        }
        public override Task FutureInfoStream(QuotesRequest request, IServerStreamWriter<QuotesResponse> responseStream, ServerCallContext context)
        {
            return Site.QuoteStream(request, responseStream, context, true);
        }
    }
}
