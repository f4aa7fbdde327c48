/*
 * Fetches quotes, lists futures contract months and picks the trading day and futures session for
 * Weldaro's Quanolor broker, using its REST API where it calls one. GetQuotes and GetGengetu build
 * a REST URI with MakeURIRest, fetch it with GetHtmlCr, parse the JSON with DynamicJson and pass
 * it to CheckResponseError before reading any field. GetGengetu clears and then refills the shared
 * BrokerGengetuManager, one list per futures kind, and sorts the lists only after every record is
 * added. GetFutureEnableTradeDay and GetFutureExchange work only from the clock and the Holiday
 * helper, with no request.
 */
using Codeplex.Data;
using Quanolor.ApiNext.Dist.GRPCProto;
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using Weldaro.Definitions;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        /// <summary>
        /// 現在の株価気配値を取得する(WebApi)
        /// </summary>
        /// <param name="itemKind"></param>
        /// <param name="code"></param>
        /// <param name="elem"></param>
        /// <returns></returns>
        public string GetQuotes(ItemKind itemKind, string code, ElementIdEnum elem)
        {
            // The URI stays empty unless the item kind selects an endpoint below.
            var uri = "";

            var props = new Hashtable();
            // The item kind picks both the endpoint and the suffix added to the code. Any other
            // kind returns an empty string before a request is sent.
            if (itemKind == ItemKind.Stock)
            {
                uri = MakeURIRest("quotes/stock");
                props["ticket"] = code + "@T";
            }
            else if(itemKind == ItemKind.Future)
            {
                uri = MakeURIRest("quotes/future");
                props["ticket"] = code + "@O";
            }
            else
            {
                return string.Empty;
            }
            // The ticket and the depth group go into one query string built by MakeQueryString.
            props["addElementGroup"] = "depth";
            uri += "?" + props.MakeQueryString();

            var retstr = GetHtmlCr(uri, null);
            // An empty response returns at once, so nothing empty is parsed.
            if (retstr == string.Empty) { return string.Empty; }
            dynamic data = Codeplex.Data.DynamicJson.Parse(retstr);
            CheckResponseError(data);
            string p = "";
            // The requested element picks the JSON key. Any element other than these three leaves
            // p empty.
            if (elem == ElementIdEnum.Price)
            {
                p = "price";
            }
            else if (elem == ElementIdEnum.Bid1) 
            {
                p = "bid";
            }
            else if (elem == ElementIdEnum.Ask1)
            {
                p = "ask";
            }
            // Only the first element of the response array is read. A missing key gives an empty
            // string, not an error.
            if (data[0].IsDefined(p))
                return (data[0][p]).ToString();
            return string.Empty;
        }

        /// <summary>
        /// 市場名を日本語に変換
        /// </summary>
        /// <param name="exchange"></param>
        /// <returns></returns>
        private Definitions.Market GetReadableExchange(string exchange)
        {
            // The single letters are matched exactly. SOR is matched by Contains, so any code
            // holding it maps to SOR, and this check runs before the exact MST test. An unmatched
            // code gives Market.None.
            if (exchange == "T")
            {
                return Definitions.Market.東証;
            }
            else if (exchange == "M")
            {
                return Definitions.Market.名証;
            }
            else if (exchange == "F")
            {
                return Definitions.Market.福証;
            }
            else if (exchange == "S")
            {
                return Definitions.Market.札証;
            }
            else if (exchange.Contains("SOR")) 
            {
                return Definitions.Market.SOR;
            }
            else if (exchange == "MST") 
            {
                return Definitions.Market.MS東証;
            }
            return Definitions.Market.None;
        }

        /// <summary>
        /// 現在の限月一覧(REST API)
        /// </summary>
        public override void GetGengetu()
        {
            // The lists are cleared first, so calling this again replaces the months instead of
            // adding to them.
            BrokerGengetuManager.Clear();
            // All four security type codes go comma-joined in one SecurityType parameter, so a
            // single request returns every kind.
            var uri = MakeURIRest("symbol/future?" + string.Format("SecurityType={0},", 101) +
                                string.Format("{0},", 901) +
                                string.Format("{0},", 107)  +
                                string.Format("{0}", 154));

            var retstr = GetHtmlCr(uri, null);
            dynamic data = Codeplex.Data.DynamicJson.Parse(retstr);
            CheckResponseError(data);

            foreach (var dt in data)
            {
                // Records whose type maps to none of the four kinds are skipped with continue.
                SecurityType type = (SecurityType)TppExtensions.ToInt(dt.securityType);
                FutureKind futureKind;
                if (type == SecurityType.NIKKEI_FUTURE_LARGE)
                {
                    futureKind = FutureKind.日経平均先物;
                }
                else if (type == SecurityType.NIKKEI_FUTURE_MINI)
                {
                    futureKind = FutureKind.日経平均先物ミニ;
                }
                else if(type == SecurityType.TOPOX_FUTURE) 
                {
                    futureKind = FutureKind.TOPIX先物;
                }
                else if (type == SecurityType.MOTHERS_FUTURE)
                {
                    futureKind = FutureKind.グロース250先物;
                }
                else
                {
                    continue;
                }
                // Looks up the kind's existing entry in infos; no entry is created here.
                GengetuInfo gengetuInfo = BrokerGengetuManager.infos[futureKind];

                GengetuInfo.GengetuItem gengetuItem = new GengetuInfo.GengetuItem();
                gengetuItem.Code = dt.symbol;
                // The month value gets a slash after its fourth character, so 123456 becomes
                // 1234/56.
                gengetuItem.Name = (dt.derivMonth).ToString().Insert(4, "/");
                gengetuInfo.Add(gengetuItem);
            }
            foreach (var gengetuInfo in BrokerGengetuManager.infos)
            {
                gengetuInfo.Value.Items.Sort(new GengetuManager.GengetuComparer());
            }

            // The large and mini lists are sorted together, after each list has been sorted on its
            // own.
            GengetuManager.Sort(BrokerGengetuManager.infos[FutureKind.日経平均先物], BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ]);
        }

        /// <summary>
        /// 取引可能な期間
        /// </summary>
        /// <returns></returns>
        public DateTime GetFutureEnableTradeDay()
        {
            // The cutoff is 06:00 today. At 03:00, when the previous day is not a holiday, that
            // previous day is returned. Otherwise, and at any time from 06:00 on, today is
            // returned, or the next working day if today is a holiday. The time of day of the
            // current clock is kept in the result.
            var isYesterday = false;
            var ret = DateTime.Now;
            var d = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 6, 0, 0);
            if (DateTime.Now < d)
            {
                var tmp = DateTime.Now.AddDays(-1);
                if (Holiday.IsTodayHoliday(tmp))
                {
                    isYesterday = true;
                }
                else
                {
                    ret = tmp;
                }
            }
            else
            {
                isYesterday = true;
            }

            if (isYesterday)
            {
                if (Holiday.IsTodayHoliday(DateTime.Now))
                {
                    ret = Holiday.GetNextWorkingDay(DateTime.Now);
                }
                else
                {
                    ret = DateTime.Now;
                }
            }
            return ret;
        }

        /// <summary>
        /// 特定の日時における先物取引所を算出する
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public Exchange GetFutureExchange(DateTime dt)
        {
            // A date before today gives YUBA and a date after today gives NICCHU; only today
            // checks the clock.
            Exchange exchange = Exchange.DAISHOHASEI_NICCHU;
            var now = DateTime.Now;

            // 夜場
            if (dt.Date < now.Date)
            {
                exchange = Exchange.DAISHOHASEI_YUBA;
            }
            // 日中
            else if (dt.Date > now.Date)
            {
                exchange = Exchange.DAISHOHASEI_NICCHU;
            }
            // 現在日
            else
            {

                // The cutoff is 15:45 today. At 15:44 the result is NICCHU; from 15:45 on it is
                // YUBA.
                var daiUebaNichu = new DateTime(now.Year, now.Month, now.Day, 15, 45, 0);

                if (now < daiUebaNichu)
                {
                    // ザラ
                    exchange = Exchange.DAISHOHASEI_NICCHU;
                }
                else
                {
                    // 夜
                    exchange = Exchange.DAISHOHASEI_YUBA;
                }
            }
            return exchange;
        }

    }
}
