// Stand-in for the Matsui securities servers that 003_tppcli/src/Weldaro/Matsui/*.cs talks to:
// exta.deal.matsui.co.jp (stock JSON API), extc.deal.matsui.co.jp (futures JSON API) and www.deal.matsui.co.jp
// (web login and the IPO pages, UTF-8 HTML). JSON replies carry the envelope {authorizationKey, funcCode, errorCode,
// errorMsg, data}; the key handed out at login must come back as the Authorization header, and an SMS code (Sms,
// LastSms) must be confirmed first when RequireSms is set. One account's cash, cash/margin/futures positions, orders
// and IPO applications are kept in memory. Orders fill when marketable at the instrument's price (SetPrice moves
// it); stop orders wait until the price reaches the trigger; 現引/現渡 settle at once at the position's price.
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

namespace MatsuiSite
{
    public class Stock
    {
        public string Code, Name;
        public decimal Price, Charge;
        public int Unit = 100, MarketCd = 1, LndBrrKbn = 1, GnlMrgKbn = 1, DayMrgKbn = 3;
    }

    public class Contract
    {
        public string DscrCd;
        public int Kind, SecType = 1, Year, Month, Multiplier;
        public decimal Price;
        public DateTime End;
    }

    public class Lot
    {
        public int Id, MethodKbn = 1, TradeType = 3, SpAcc = 1, MarketCd = 1;
        public string Code;
        public bool Future;
        public long Qty, Ordered;
        public decimal Price;
        public DateTime Date;
        public long Free { get { return Qty - Ordered; } }
    }

    public class SiteOrder
    {
        public int No, MethodKbn, TradeType, MarketCd = 1, SpAcc = 1, ExecCond, Condition, State, CondState;
        public string Code;
        public bool Future, MarketOrder, StopMarket;
        public long Qty;
        public decimal Price, Trigger, StopPrice, Cash;
        public DateTime Date;
        public Dictionary<int, long> Lots = new Dictionary<int, long>();
        public List<Tuple<DateTime, long, decimal>> Execs = new List<Tuple<DateTime, long, decimal>>();
        public bool Open { get { return State == 0 || State == 1 || State == 4; } }
        public bool Buy { get { return TradeType == 3; } }
        public int Group { get { return MethodKbn % 10; } } // 1 新規, 2 返済, 3 現引, 4 現渡 (現物は 1)
    }

    public class Ipo
    {
        public string Code, Name, Market = "東証グロース", PriceText, BookTerm, Expire, ListDate, AppliedDate = "";
        public long MaxQty = 1000, Unit = 100, AppliedQty, PendingQty;
    }

    public class MatsuiSite : IDisposable
    {
        public const int StockPort = 18020, FuturePort = 18021, WebPort = 18022;
        public string UserId = "M0001", Password = "loginpass", TradePassword = "1234";
        public bool RequireSms = true;
        public Action<string> Sms = _ => { };
        public string LastSms = "";
        public decimal Cash = 10000000m;
        public Dictionary<string, Stock> Stocks = new Dictionary<string, Stock>();
        public List<Contract> Contracts = new List<Contract>();
        public List<Lot> Lots = new List<Lot>();
        public List<SiteOrder> Orders = new List<SiteOrder>();
        public List<Ipo> Ipos = new List<Ipo>();

        const string F = "yyyy/MM/dd HH:mm:ss", D = "yyyy/MM/dd", None = "－";
        readonly Random rnd = new Random();
        string key, webSession;
        bool smsPending;
        int seq = 1000, lotSeq;
        HttpListener listener;

        public MatsuiSite()
        {
            Stocks["72030"] = new Stock { Code = "72030", Name = "トヨタ自動車（株）", Price = 2500m, Charge = 0.5m };
            Stocks["67580"] = new Stock { Code = "67580", Name = "ソニーグループ（株）", Price = 3000m, DayMrgKbn = 1 };
            var m = DateTime.Today.AddMonths(1);
            foreach (var k in new[] { new { Kind = 1, Sec = 1, Mult = 1000, Price = 38000m }, new { Kind = 1, Sec = 4, Mult = 1000, Price = 500m },
                new { Kind = 2, Sec = 1, Mult = 100, Price = 38000m }, new { Kind = 3, Sec = 1, Mult = 10000, Price = 2700m }, new { Kind = 5, Sec = 1, Mult = 1000, Price = 650m } })
                for (int i = 0; i < 2; i++)
                {
                    var c = m.AddMonths(i * 3);
                    Contracts.Add(new Contract { DscrCd = k.Kind + "" + k.Sec + c.ToString("yyyyMM"), Kind = k.Kind, SecType = k.Sec, Year = c.Year, Month = c.Month,
                        Multiplier = k.Mult, Price = k.Price, End = new DateTime(c.Year, c.Month, 1).AddDays(10) });
                }
            Ipos.Add(new Ipo { Code = "9999", Name = "テスト新規公開（株）", PriceText = "1,000～1,200円", ListDate = DateTime.Today.AddDays(20).ToString(D),
                BookTerm = DateTime.Today.ToString("MM/dd") + "～" + DateTime.Today.AddDays(5).ToString("MM/dd"), Expire = DateTime.Today.AddDays(10).ToString(D) });
        }

        /// <summary>Moves an instrument's price (stock code of 4 or 5 digits, or a contract's dscrCd); working orders that become marketable fill.</summary>
        public void SetPrice(string code, decimal price)
        {
            lock (this)
            {
                if (Stocks.ContainsKey(Code5(code))) Stocks[Code5(code)].Price = price;
                else Contracts.First(c => c.DscrCd == code).Price = price;
                foreach (var o in Orders.ToList()) Fill(o);
            }
        }

        public void Start()
        {
            listener = new HttpListener();
            // One listener serves all three hosts on localhost over plain HTTP, and Handle tells
            // them apart only by port number, whereas the real hosts are separate servers reached
            // by name.
            foreach (var p in new[] { StockPort, FuturePort, WebPort }) listener.Prefixes.Add("http://127.0.0.1:" + p + "/");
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
                string page, type = "application/json; charset=utf-8";
                try
                {
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    lock (this) page = Handle(ctx.Request, body, ref type);
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    page = ex.ToString();
                }
                if (page == null) { ctx.Response.StatusCode = 404; page = "Not Found"; }
                var bytes = Encoding.UTF8.GetBytes(page);
                ctx.Response.ContentType = type;
                ctx.Response.ContentLength64 = bytes.Length;
                try { ctx.Response.OutputStream.Write(bytes, 0, bytes.Length); ctx.Response.Close(); } catch { }
            }
        }

        string Handle(HttpListenerRequest req, string body, ref string type)
        {
            string path = req.Url.AbsolutePath;
            if (req.Url.Port == WebPort)
            {
                type = "text/html; charset=UTF-8";
                return Web(path, req.QueryString["code"] ?? "", HttpUtility.ParseQueryString(body));
            }
            var j = body.Trim() == "" ? new JObject() : JObject.Parse(body);
            if (path == "/login/login") return Login(j);
            string auth = req.Headers["Authorization"];
            if (key == null || auth != key || smsPending != (path == "/login/loginMultiFactorAuth"))
                return Reply(10000, -201, "ログインしていないか、セッションが切れました。", null);
            switch (req.Url.Port == FuturePort ? "f" + path : path)
            {
                case "/login/loginMultiFactorAuth":
                    if ((string)j["code"] != LastSms) return Reply(1002, -1, "認証番号が正しくありません。", null);
                    smsPending = false;
                    return Ok(new JObject());
                case "/login/logout": key = null; webSession = null; return Ok(new JObject());
                case "/asset/info":
                    return Ok(new JObject
                    {
                        ["powerInformation"] = new JObject { ["stockBuyingPower"] = Num(BuyingPower()), ["newMarginPower"] = Num(MarginPower()), ["clientBuyingPower"] = Num(FuturePower()) },
                        ["dayFutOrderFlg"] = false,
                    });
                case "/stock/description/dscrInfo": return DscrInfo((string)j["dscrCd"]);
                case "/stock/order/buyCom": return NewOrder(j, false, 1, 3);
                case "/stock/order/sellCom": return NewOrder(j, false, 1, 1);
                case "/margin/order/newCom":
                case "/margin/order/refundCom":
                case "/margin/order/offsetCom":
                case "f/option/order/newCom":
                case "f/option/order/paymentCom": return NewOrder(j, path.StartsWith("/option"), (int)j["methodKbn"], (int?)j["tradeTypeCd"] ?? 0);
                case "/stock/order/list": return OrderList(false, (int?)j.SelectToken("narrowDownTerm.narrowDownValue") ?? 0);
                case "f/option/order/list": return OrderList(true, (int?)j.SelectToken("narrowDownTerm.narrowDownValue") ?? 0);
                case "/stock/order/execution":
                case "f/option/order/execution": return Execution(Orders.FirstOrDefault(o => o.No == (int)j["orderNo"]));
                case "/stock/position/list": return CashPositions();
                case "/margin/position/list": return MarginPositions();
                case "f/option/position/list": return FuturePositions();
                case "/stock/cancel":
                case "/margin/cancel":
                case "f/option/cancel": return Cancel(j, path.StartsWith("/option"));
                case "/stock/correct":
                case "/margin/correct":
                case "f/option/correct": return Correct(j, path.StartsWith("/option"));
                case "f/option/description/list":
                    return Ok(new JObject
                    {
                        ["dayFutOrderFlg"] = false,
                        ["optionBasicAttrList"] = new JArray(Contracts.Select(c => new JObject { ["optionTypeKbn"] = c.Kind, ["secTypeKbn"] = c.SecType, ["contractYear"] = c.Year, ["contractMonth"] = c.Month, ["dscrCd"] = c.DscrCd })),
                    });
                case "f/option/description/search":
                    var ct = Contracts.FirstOrDefault(c => c.DscrCd == (string)j["searchDscr"]);
                    if (ct == null) return Reply(1902, -10, "該当する銘柄がありません。", null);
                    return Ok(new JObject { ["optionBasicAttrList"] = new JArray(new JObject { ["dscrCd"] = ct.DscrCd, ["endDt"] = ct.End.AddHours(15).AddMinutes(45).ToString(F) }) });
            }
            return null;
        }

        static string Reply(int func, int err, string msg, JObject data, string authKey = null)
        {
            var o = new JObject();
            if (authKey != null) o["authorizationKey"] = authKey;
            o["funcCode"] = func;
            o["errorCode"] = err;
            if (msg != null) o["errorMsg"] = msg;
            if (data != null) o["data"] = data;
            return o.ToString(Formatting.None);
        }

        static string Ok(JObject data) { return Reply(0, 0, "", data); }
        static string Err(string msg) { return Reply(20001, -100, msg, null); }
        static string Num(decimal d) { return d.ToString("0.####"); }
        static string Code5(string c) { return c != null && c.Length == 4 ? c + "0" : c; }

        string Login(JObject j)
        {
            if ((string)j["userId"] != UserId || (string)j["password"] != Password)
                return Reply(1001, -10, "ログインIDまたはパスワードが正しくありません。", null);
            key = Guid.NewGuid().ToString("N");
            smsPending = RequireSms;
            if (smsPending)
            {
                LastSms = rnd.Next(100000, 1000000).ToString();
                Sms("松井証券 認証番号: " + LastSms);
            }
            return Reply(0, 0, "", new JObject
            {
                ["loginStsMask"] = smsPending ? 64 : 0,
                ["userInfo"] = new JObject { ["marginTradeAccOpenFlg"] = true, ["futureTradeAccOpenFlg"] = true, ["stkSpAccOpenFlg"] = true, ["dayFutOrderFlg"] = false },
            }, key);
        }

        decimal Cur(SiteOrder o) { return o.Future ? Contracts.First(c => c.DscrCd == o.Code).Price : Stocks[o.Code].Price; }
        int Mult(string dscrCd) { return Contracts.First(c => c.DscrCd == dscrCd).Multiplier; }
        Lot CashLot(string code, int spAcc) { return Lots.FirstOrDefault(l => !l.Future && l.MethodKbn == 1 && l.Code == code && l.SpAcc == spAcc); }

        decimal BuyingPower()
        {
            return Cash - Orders.Where(o => o.Open && !o.Future && o.MethodKbn == 1 && o.Buy).Sum(o => o.Qty * (o.MarketOrder ? Cur(o) : o.Price));
        }

        decimal MarginPower()
        {
            return Math.Max(0, Cash * 3 - Lots.Where(l => !l.Future && l.MethodKbn > 10).Sum(l => l.Qty * l.Price)
                - Orders.Where(o => o.Open && !o.Future && o.MethodKbn > 10 && o.Group == 1).Sum(o => o.Qty * Cur(o)));
        }

        decimal FuturePower()
        {
            return Cash - Lots.Where(l => l.Future).Sum(l => l.Qty * l.Price * Mult(l.Code) / 20);
        }

        string DscrInfo(string code)
        {
            if (code == null || !Stocks.TryGetValue(code, out Stock s)) return Reply(30001, -3001, "該当する銘柄がありません。", null);
            var info = new JObject { ["dscrCd"] = s.Code, ["dscrName"] = s.Name, ["primaryMarketCd"] = s.MarketCd, ["orderUnit"] = s.Unit, ["dayMrgLndBrrKbn"] = s.DayMrgKbn,
                ["dayMrgDscrInfo"] = new JObject { ["chargeLoanPrc"] = Num(s.Charge) } };
            foreach (var m in new[] { new { P = "tse", Cd = 1 }, new { P = "nse", Cd = 3 }, new { P = "fse", Cd = 6 }, new { P = "sse", Cd = 8 } })
            {
                info[m.P + "LstDptKbn"] = m.Cd == s.MarketCd ? 1 : 0;
                info[m.P + "LndBrrKbn"] = m.Cd == s.MarketCd ? s.LndBrrKbn : 0;
                info[m.P + "GnlMrgKbn"] = m.Cd == s.MarketCd ? s.GnlMrgKbn : 0;
            }
            return Ok(new JObject { ["searchOrderInfo"] = info });
        }

        string NewOrder(JObject j, bool future, int methodKbn, int tradeType)
        {
            if ((string)j["pinNo"] != TradePassword) return Err("取引暗証番号が正しくありません。");
            var o = new SiteOrder { No = ++seq, Future = future, MethodKbn = methodKbn, TradeType = tradeType, Code = (string)j["dscrCd"], Date = DateTime.Now,
                MarketCd = (int?)j["marketCd"] ?? 1, SpAcc = (int?)j["spAccKbn"] ?? 1, MarketOrder = (bool?)j["marketOrderFlg"] ?? false,
                Price = (decimal?)j["orderPrice"] ?? 0,
                ExecCond = (int?)j["inputExecCondKbn"] ?? (int?)j["inputOpExecCondKbn"] ?? 0, Condition = (int?)j["conditionKbn"] ?? 0, Qty = (long?)j["orderNominal"] ?? 0 };
            if (future ? !Contracts.Any(c => c.DscrCd == o.Code) : !Stocks.ContainsKey(o.Code ?? "")) return Err("銘柄コードが正しくありません。");
            var details = (JArray)(j[future ? "opPositionDetailsList" : "marginPositionDetailsList"] ?? new JArray());
            foreach (var d in details)
            {
                var lot = Lots.FirstOrDefault(l => l.Id == (int)d[future ? "opPositionNo" : "positionId"]);
                long q = (long)d["orderNominal"];
                if (lot == null || lot.Code != o.Code || lot.Future != future || lot.Free < q || q <= 0) return Err("指定された建玉は返済できません。");
                if (o.Group == 2 && lot.TradeType == tradeType || o.Group == 3 && lot.TradeType != 3 || o.Group == 4 && lot.TradeType != 1)
                    return Err("指定された建玉の売買区分が正しくありません。");
                o.Lots[lot.Id] = q;
            }
            if (o.Group >= 2 && o.MethodKbn > 1) o.Qty = o.Lots.Values.Sum();
            if (o.Qty <= 0 || !future && o.Qty % Stocks[o.Code].Unit != 0) return Err("数量が正しくありません。");
            if (o.Condition != 0)
            {
                var ci = (JObject)j["condOrderInfo"];
                o.Trigger = (decimal)ci["triggerPrice"];
                o.StopMarket = (bool?)ci["correctReserveMarketOrderFlg"] ?? false;
                o.StopPrice = o.StopMarket ? 0 : (decimal)ci["correctReservePrice"];
                o.CondState = 1;
            }
            decimal cost = o.Qty * (o.MarketOrder || o.Condition != 0 ? Cur(o) : o.Price);
            if (o.MethodKbn == 1 && o.Buy && cost > BuyingPower()) return Err("買付余力が不足しています。");
            if (o.MethodKbn > 10 && o.MethodKbn < 40 && o.Group == 1 && cost > MarginPower()) return Err("新規建余力が不足しています。");
            if (o.MethodKbn == 1 && !o.Buy)
            {
                var lot = CashLot(o.Code, o.SpAcc);
                if (lot == null || lot.Free < o.Qty) return Err("売却可能数量が不足しています。");
                o.Lots[lot.Id] = o.Qty;
            }
            if (o.Group == 4)
            {
                var lot = CashLot(o.Code, o.SpAcc);
                if (lot == null || lot.Free < o.Qty) return Err("現渡に必要な現物株式が不足しています。");
            }
            foreach (var kv in o.Lots) Lots.First(l => l.Id == kv.Key).Ordered += kv.Value;
            o.State = o.Condition != 0 ? 0 : 1;
            Orders.Add(o);
            Fill(o);
            return Ok(new JObject { ["orderNo"] = o.No });
        }

        /// <summary>
        /// An order that qualifies fills its whole quantity in one execution at the current price,
        /// at any time of day, and Execution reports zero commission and taxes; a real exchange
        /// matches orders only during its trading sessions and can fill them in parts.
        /// </summary>
        void Fill(SiteOrder o)
        {
            if (!o.Open) return;
            decimal cur = Cur(o);
            if (o.Condition != 0 && o.CondState != 8)
            {
                if (o.Buy ? cur < o.Trigger : cur > o.Trigger) return;
                o.CondState = 8;
                o.MarketOrder = o.StopMarket;
                o.Price = o.StopPrice;
                o.State = 1;
            }
            bool actual = o.MethodKbn > 10 && o.MethodKbn < 40 && o.Group >= 3;
            if (!actual && !o.MarketOrder && (o.Buy ? o.Price < cur : o.Price > cur)) return;
            var now = DateTime.Now;
            o.State = 8;
            if (o.MethodKbn == 1 && o.Buy)
            {
                var lot = CashLot(o.Code, o.SpAcc) ?? AddLot(new Lot { Code = o.Code, SpAcc = o.SpAcc, MarketCd = o.MarketCd, Date = now });
                lot.Price = (lot.Price * lot.Qty + cur * o.Qty) / (lot.Qty + o.Qty);
                lot.Qty += o.Qty;
                o.Cash = -cur * o.Qty;
            }
            else if (o.Group == 1 && o.MethodKbn > 1)
                AddLot(new Lot { Code = o.Code, Future = o.Future, MethodKbn = o.MethodKbn, TradeType = o.TradeType, SpAcc = o.SpAcc, MarketCd = o.MarketCd, Qty = o.Qty, Price = cur, Date = now });
            foreach (var kv in o.Lots)
            {
                var lot = Lots.First(l => l.Id == kv.Key);
                lot.Qty -= kv.Value;
                lot.Ordered -= kv.Value;
                if (o.MethodKbn == 1) o.Cash += cur * kv.Value;
                else if (o.Group == 2) o.Cash += (cur - lot.Price) * kv.Value * (lot.TradeType == 3 ? 1 : -1) * (o.Future ? Mult(o.Code) : 1);
                else if (o.Group == 3)
                {
                    var cash = CashLot(o.Code, o.SpAcc) ?? AddLot(new Lot { Code = o.Code, SpAcc = o.SpAcc, MarketCd = o.MarketCd, Date = now });
                    cash.Price = (cash.Price * cash.Qty + lot.Price * kv.Value) / (cash.Qty + kv.Value);
                    cash.Qty += kv.Value;
                    o.Cash -= lot.Price * kv.Value;
                }
                else
                {
                    CashLot(o.Code, o.SpAcc).Qty -= kv.Value;
                    o.Cash += lot.Price * kv.Value;
                }
                if (actual) cur = lot.Price;
            }
            Cash += o.Cash;
            Lots.RemoveAll(l => l.Qty == 0);
            o.Execs.Add(Tuple.Create(now, o.Qty, cur));
        }

        Lot AddLot(Lot l)
        {
            l.Id = ++lotSeq;
            Lots.Add(l);
            return l;
        }

        JArray Execs(SiteOrder o)
        {
            return new JArray(o.Execs.Select(e => new JObject { ["execDtTm"] = e.Item1.ToString(F), ["execNominal"] = e.Item2, ["execPrc"] = Num(e.Item3) }));
        }

        string OrderList(bool future, int narrow)
        {
            var list = Orders.Where(o => o.Future == future && (narrow == 0 || o.Open)).OrderByDescending(o => o.No).Select(o =>
            {
                var c = Contracts.FirstOrDefault(x => x.DscrCd == o.Code);
                var r = new JObject { ["orderNo"] = o.No, ["orderStsKbn"] = o.State, ["methodKbn"] = o.MethodKbn, ["tradeTypeCd"] = o.TradeType, ["applyDtTm"] = o.Date.ToString(F),
                    ["validDt"] = o.Date.ToString(D), ["orderNominal"] = o.Qty, ["conditionKbn"] = o.Condition, ["marketOrderFlg"] = o.MarketOrder, ["orderPrice"] = Num(o.Price),
                    [future ? "inputOpExecCondKbn" : "inputExecCondKbn"] = o.ExecCond, ["executionList"] = Execs(o) };
                if (future) { r["optionTypeKbn"] = c.Kind; r["secTypeKbn"] = c.SecType; r["contractYear"] = c.Year; r["contractMonth"] = c.Month; }
                else { r["dscrCd"] = o.Code; r["dscrName"] = Stocks[o.Code].Name; r["marketCd"] = o.MarketCd; }
                if (o.Condition != 0)
                    r["condOrderInfo"] = new JObject { ["correctReserveMarketOrderFlg"] = o.StopMarket ? "true" : "false", ["correctReservePrice"] = Num(o.StopPrice),
                        ["triggerPrice"] = Num(o.Trigger), ["condOrderStsKbn"] = o.CondState };
                return r;
            }).ToList();
            if (list.Count == 0) return future ? Reply(2005, -21, "注文はありません。", null) : Reply(30101, -3201, "対象データがありません。", null);
            var data = new JObject { [future ? "optionOrderList" : "stockOrderList"] = new JArray(list) };
            if (future) data["dayFutOrderFlg"] = false;
            return Ok(data);
        }

        string Execution(SiteOrder o)
        {
            if (o == null) return Reply(30102, -3202, "該当する注文がありません。", null);
            if (o.Execs.Count == 0) return Ok(new JObject());
            var e = o.Execs[0];
            string valueDt = e.Item1.AddDays(2).ToString(D);
            if (o.Future)
            {
                var c = Contracts.First(x => x.DscrCd == o.Code);
                return Ok(new JObject { ["optionExecution"] = new JObject { ["methodKbn"] = o.MethodKbn, ["tradeTypeCD"] = o.TradeType, ["optionTypeKbn"] = c.Kind,
                    ["contractYear"] = c.Year, ["contractMonth"] = c.Month, ["dscrCd"] = c.DscrCd, ["dscrName"] = c.DscrCd, ["tradeDT"] = e.Item1.ToString(D),
                    ["valueDT"] = valueDt, ["valueCash"] = Num(o.Cash), ["executionList"] = Execs(o) } });
            }
            string name = Stocks[o.Code].Name;
            if (o.MethodKbn > 10 && o.Group >= 2)
                return Ok(new JObject { ["marginRefundExecution"] = new JObject { ["methodKbn"] = o.MethodKbn, ["dscrCD"] = o.Code, ["dscrNM"] = name, ["spAccKbn"] = o.SpAcc,
                    ["tradeCd"] = o.TradeType, ["tradeDT"] = e.Item1.ToString(D), ["valueDT"] = valueDt, ["valueCash"] = Num(o.Cash), ["executionList"] = Execs(o) } });
            return Ok(new JObject { ["stockExecution"] = new JObject { ["orderNo"] = o.No, ["dscrCd"] = o.Code, ["dscrName"] = name, ["spAccKbn"] = o.SpAcc, ["methodKbn"] = o.MethodKbn,
                ["tradeTypeCD"] = o.TradeType, ["grossAmt"] = Num(e.Item2 * e.Item3), ["netAmt"] = Num(o.Cash), ["commission"] = "0", ["consumptionTax"] = "0", ["trfTaxAmt"] = "0",
                ["tradeDT"] = e.Item1.ToString(D), ["valueDT"] = valueDt, ["executionList"] = Execs(o) } });
        }

        string CashPositions()
        {
            var list = Lots.Where(l => !l.Future && l.MethodKbn == 1).Select(l =>
            {
                var s = Stocks[l.Code];
                return new JObject { ["dscrCD"] = l.Code, ["dscrName"] = s.Name, ["spAccKbn"] = l.SpAcc, ["avPrice"] = Num(l.Price), ["primaryMarketCd"] = s.MarketCd,
                    ["nominal"] = l.Qty, ["ordernominal"] = l.Ordered, ["marketToVal"] = Num(s.Price * l.Qty), ["unrealizedPL"] = Num((s.Price - l.Price) * l.Qty),
                    ["unrealizedRate"] = Num(Math.Round((s.Price - l.Price) / l.Price * 100, 2)) };
            }).ToList();
            return list.Count == 0 ? Reply(1703, -21, "保有株式はありません。", null) : Ok(new JObject { ["stockPositionList"] = new JArray(list) });
        }

        string MarginPositions()
        {
            var list = Lots.Where(l => !l.Future && l.MethodKbn > 10).Select(l =>
            {
                var s = Stocks[l.Code];
                decimal pl = (s.Price - l.Price) * l.Qty * (l.TradeType == 3 ? 1 : -1);
                return new JObject { ["dscrCD"] = l.Code, ["dscrName"] = s.Name, ["spAccKbn"] = l.SpAcc, ["marketCd"] = l.MarketCd, ["refundKbn"] = l.TradeType,
                    ["methodKbn"] = l.MethodKbn, ["nominal"] = l.Qty, ["qotTradePrice"] = Num(l.Price), ["marketValue"] = Num(s.Price), ["payExpense"] = 0,
                    ["unrealizedPL"] = Num(pl), ["unrealizedRate"] = Num(Math.Round(pl / (l.Price * l.Qty) * 100, 2)), ["qotTradeDt"] = l.Date.ToString(D),
                    ["liqDtForDispDt"] = l.MethodKbn / 10 == 1 ? l.Date.AddMonths(6).ToString(D) : l.MethodKbn / 10 == 3 ? l.Date.ToString(D) : "",
                    ["marginPositionDetailsList"] = new JArray(new JObject { ["qotMarginNo"] = l.Id, ["qotNominal"] = l.Qty, ["qotOrderNominal"] = l.Ordered }) };
            }).ToList();
            return list.Count == 0 ? Reply(1806, -21, "建玉はありません。", null) : Ok(new JObject { ["marginPositionList"] = new JArray(list) });
        }

        string FuturePositions()
        {
            var list = Lots.Where(l => l.Future).Select(l =>
            {
                var c = Contracts.First(x => x.DscrCd == l.Code);
                decimal pl = (c.Price - l.Price) * l.Qty * c.Multiplier * (l.TradeType == 3 ? 1 : -1);
                return new JObject { ["optionTypeKbn"] = c.Kind, ["secTypeKbn"] = c.SecType, ["contractYear"] = c.Year, ["contractMonth"] = c.Month, ["qotTradePrice"] = Num(l.Price),
                    ["refundKbn"] = l.TradeType, ["methodKbn"] = l.MethodKbn, ["dscrCd"] = c.DscrCd, ["qotTradeDt"] = l.Date.ToString(D), ["totalNominal"] = l.Qty,
                    ["marketValue"] = Num(c.Price), ["commission"] = 0, ["commisionTax"] = 0, ["unrealizedPL"] = Num(pl),
                    ["unrealizedRate"] = Num(Math.Round((c.Price - l.Price) / l.Price * 100 * (l.TradeType == 3 ? 1 : -1), 2)),
                    ["opPositionDetailsList"] = new JArray(new JObject { ["qotOptionNo"] = l.Id, ["qotNominal"] = l.Qty, ["orderNominal"] = l.Ordered }) };
            }).ToList();
            return list.Count == 0 ? Reply(50201, -5079, "建玉はありません。", null) : Ok(new JObject { ["optionPositionList"] = new JArray(list), ["dayFutOrderFlg"] = false });
        }

        SiteOrder Find(JObject j, bool future, out string error)
        {
            error = (string)j["pinNo"] != TradePassword ? "取引暗証番号が正しくありません。" : null;
            var o = Orders.FirstOrDefault(x => x.No == (int)j["orderNo"] && x.Future == future);
            if (error == null && (o == null || !o.Open)) error = "取消・訂正できない注文です。";
            return o;
        }

        string Cancel(JObject j, bool future)
        {
            var o = Find(j, future, out string error);
            if (error != null) return Err(error);
            o.State = 6;
            foreach (var kv in o.Lots) Lots.First(l => l.Id == kv.Key).Ordered -= kv.Value;
            return Ok(new JObject { ["orderNo"] = o.No });
        }

        string Correct(JObject j, bool future)
        {
            var o = Find(j, future, out string error);
            if (error != null) return Err(error);
            var ci = (JObject)j["correctOrderInfo"];
            var cc = (JObject)j["correctCondOrderInfo"];
            if (ci != null)
            {
                if ((bool?)ci["marketOrderFlg"] == true) o.MarketOrder = true;
                else if (ci["orderPrice"] != null) { o.MarketOrder = false; o.Price = (decimal)ci["orderPrice"]; }
            }
            if (cc != null)
            {
                if ((bool?)cc["correctReserveMarketOrderFlg"] == true) o.StopMarket = true;
                if (cc["correctReservePrice"] != null) { o.StopMarket = false; o.StopPrice = (decimal)cc["correctReservePrice"]; }
                if (cc["triggerPrice"] != null) o.Trigger = (decimal)cc["triggerPrice"];
            }
            o.State = o.Condition != 0 && o.CondState != 8 ? 0 : 4;
            Fill(o);
            return Ok(new JObject { ["orderNo"] = o.No });
        }

        // ---- web (www.deal.matsui.co.jp) ----

        static string Page(string title, string body)
        {
            return "<HTML><HEAD><TITLE>" + title + "</TITLE></HEAD><BODY>" + body + "</BODY></HTML>";
        }

        static string ErrorPage(string msg)
        {
            return Page("松井証券", "<table><tr><td>松井証券</td></tr><tr><td>新規公開株式</td></tr><tr><td>エラー</td></tr><tr><td>" + msg + "</td></tr></table>");
        }

        static string Form(string action, string body)
        {
            return "<form method=\"post\" action=\"" + action + "\">" + body + "</form>";
        }

        string Web(string path, string code, System.Collections.Specialized.NameValueCollection f)
        {
            int semi = path.IndexOf(';');
            string sid = semi < 0 ? "" : path.Substring(semi + 1).Replace("jsessionid=", "");
            path = semi < 0 ? path : path.Substring(0, semi);
            if (path == "/servlet/ITS/login/MemberLoginEnter")
            {
                if (f["clientCD"] != UserId || f["passwd"] != Password)
                    return Page("松井証券", "<div class=\"login-message-header error\"><p>口座番号またはパスワードが正しくありません。</p></div>");
                webSession = Guid.NewGuid().ToString("N").ToUpper();
                return Page("松井証券【ホーム】", "<a href=\"/servlet/ITS/home/Announce;jsessionid=" + webSession + "\">お知らせ</a>");
            }
            if (path == "/ITS/frame/FraAstDonDealArchive.jsp") return Page("松井証券", "");
            if (webSession == null || sid != webSession) return Page("松井証券 ログイン", "<div class=\"login-message-header error\"><p>ログインしてください。</p></div>");
            string link = ";jsessionid=" + sid + "?code=";
            if (path == "/servlet/ITS/stock/IpoDescList") return IpoList(link);
            var ipo = Ipos.FirstOrDefault(i => i.Code == code);
            if (ipo == null) return ErrorPage("該当する銘柄がありません。");
            switch (path)
            {
                case "/servlet/ITS/stock/IpoOrderEntry":
                    return Page("需要申告", Form("/servlet/ITS/stock/IpoOrderConfirm" + link + code, "<input type=\"text\" name=\"orderNominal\">"));
                case "/servlet/ITS/stock/IpoOrderConfirm":
                    long.TryParse(f["orderNominal"], out long qty);
                    if (ipo.AppliedQty > 0) return ErrorPage("既に需要申告済みです。");
                    if (qty <= 0 || qty % ipo.Unit != 0 || qty > ipo.MaxQty) return ErrorPage("申告株数が正しくありません。");
                    ipo.PendingQty = qty;
                    return Page("需要申告確認", "<table><tr><td class=\"title\"><B>需要申告確認</B></td></tr><tr><td>" + qty + "株 成行</td></tr></table>"
                        + Form("/servlet/ITS/stock/IpoOrderCommit" + link + code, "<input type=\"password\" name=\"pinNo\">"));
                case "/servlet/ITS/stock/IpoOrderCommit":
                    if (f["pinNo"] != TradePassword) return ErrorPage("取引暗証番号が正しくありません。");
                    if (ipo.PendingQty == 0) return ErrorPage("申告内容がありません。");
                    ipo.AppliedQty = ipo.PendingQty;
                    ipo.PendingQty = 0;
                    ipo.AppliedDate = DateTime.Today.ToString(D);
                    return Page("需要申告受付", "<p>需要申告を受付けました。</p>");
                case "/servlet/ITS/stock/IpoCancelEntry":
                    return Page("需要申告取消", Form("/servlet/ITS/stock/IpoCancelCommit" + link + code, "<input type=\"password\" name=\"pinNo\">"));
                case "/servlet/ITS/stock/IpoCancelCommit":
                    if (f["pinNo"] != TradePassword) return ErrorPage("取引暗証番号が正しくありません。");
                    if (ipo.AppliedQty == 0) return ErrorPage("取消できる需要申告がありません。");
                    ipo.AppliedQty = 0;
                    ipo.AppliedDate = "";
                    return Page("需要申告取消受付", "<p>需要申告の取消を受付けました。</p>");
            }
            return null;
        }

        string IpoList(string link)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < 5; i++) sb.Append("<table><tr><td>松井証券</td></tr></table>");
            sb.Append("<table><tr><th>申告</th><th>銘柄</th><th>仮条件</th><th>申告期間</th><th>購入期間</th><th>上場日</th><th>申告価格</th><th>申告日</th></tr>")
              .Append("<tr><th>申告上限</th><th>申告株数</th><th>抽選結果</th></tr>");
            foreach (var i in Ipos)
            {
                bool applied = i.AppliedQty > 0;
                sb.Append("<tr><td><a href=\"/servlet/ITS/stock/").Append(applied ? "IpoCancelEntry" : "IpoOrderEntry").Append(link + i.Code).Append("\">")
                  .Append(applied ? "取消する" : "申告する").Append("</a></td><td><b>").Append(i.Name).Append("</b><br>[").Append(i.Market).Append("]").Append(i.Code)
                  .Append("</td><td>").Append(i.PriceText).Append("</td><td>").Append(i.BookTerm).Append("</td><td>").Append(i.Expire).Append("</td><td>").Append(i.ListDate)
                  .Append("</td><td>").Append(applied ? "成行" : None).Append("</td><td>").Append(applied ? i.AppliedDate : None).Append("</td></tr>")
                  .Append("<tr><td>").Append(i.MaxQty.ToString("#,0")).Append("</td><td>").Append(applied ? i.AppliedQty.ToString("#,0") : None).Append("</td><td>").Append(None).Append("</td></tr>");
            }
            sb.Append("</table>");
            if (Ipos.Count == 0) sb.Append("<p>現在取扱っている新規公開銘柄はありません。</p>");
            return Page("新規公開株式", sb.ToString());
        }
    }
}
