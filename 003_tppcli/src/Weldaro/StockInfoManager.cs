/*
 * Keeps one process-wide store of stock data. It holds a StockInfoDB for each broker that
 * baseBrokerManager lists, plus a common list of all listed issues, an earnings-date map and a map
 * of codes under margin regulation. Load must run first: it merges each broker's user-directory
 * and base-directory JSON files, rebuilds the common list from the exchange spreadsheet when that
 * list is missing or stale, then downloads earnings and margin-regulation data. Find combines all
 * these sources into the StockInfo it returns. SaveAllDB writes the per-broker and common stores
 * back under the same file names Load reads.
 */
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AngleSharp.Html.Parser;
using System.IO;
using System.Net;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;

namespace Weldaro
{
    public sealed class StockInfoManager
    {
        /// <summary>
        /// Created eagerly; the constructor is private, so GetInstance is the only way to reach the
        /// store.
        /// </summary>
        private static StockInfoManager stockInfoManager = new StockInfoManager();

        /// <summary>
        /// Set by Load; CommonFind and Find read it, so neither may run before Load.
        /// </summary>
        private StockInfoDB CommonStockInfoDB;  // 全銘柄リスト
        /// <summary>
        /// Shape of Earnings.json: the moment the map was fetched, and each stock code mapped to
        /// its announcement time.
        /// </summary>
        public class Earnings
        {
            public DateTime GetDate { get; set; }
            public Dictionary<string, DateTime> EarningsMap { get; set; } = new Dictionary<string, DateTime>();
        }
        /// <summary>
        /// Assigned by LoadEarnings, which Load calls; Find reads it without a null check, so Load
        /// must come first.
        /// </summary>
        private Earnings EarningsMap;   // 決算マップ

        public static StockInfoManager GetInstance()
        {
            return stockInfoManager;
        }

        /// <summary>
        /// Maps a stock code to the regulation text from its row; Find only tests whether a code is
        /// present. Nothing clears it, so each further Load adds to the existing entries.
        /// </summary>
        private Dictionary<string, string> MarginRegulationMap = new Dictionary<string, string>();
        /// <summary>
        /// One StockInfoDB per broker type. Load clears and rebuilds it, and Add replaces the entry
        /// for a type.
        /// </summary>
        private Dictionary<baseBrokerManager.BrokerTypeArgument, StockInfoDB> infoList = new Dictionary<baseBrokerManager.BrokerTypeArgument, StockInfoDB>();
        private StockInfoManager()
        {
        }
        private string BaseFileDir { get; set; } // DB格納場所
        private string UserFileDir  { get; set; } // DB格納場所

        public void Load(string baseDir, string userDir)
        {
            infoList.Clear();
            List<baseBrokerManager.BrokerName> stockBrokerNames = baseBrokerManager.GetBrokerNames();
            // Appends '/' unless one is already there, so "data" becomes "data/". An empty string
            // throws here, because index -1 is read.
            BaseFileDir = baseDir + (baseDir[baseDir.Length-1]=='/'?"" : "/");
            UserFileDir = userDir + (userDir[userDir.Length - 1] == '/' ? "" : "/");
            foreach (baseBrokerManager.BrokerName broker in stockBrokerNames)
            {
                // info is the user copy and infoBase the base copy; both start empty, so a file
                // that cannot be read leaves its DB empty.
                StockInfoDB info = new StockInfoDB();
                StockInfoDB infoBase = new StockInfoDB();
                string filename = "StockInfo" + broker.EnglishName + ".json";
                try
                {
                    // Any error reading the user file is swallowed.
                    info.Load(UserFileDir + filename);
                }
                catch { }
                try
                {
                    // Only a missing base file is tolerated; any other load error propagates out
                    // of Load.
                    infoBase.Load(BaseFileDir + filename);
                }
                catch (FileNotFoundException) { }
                // 本プロ版でアップデートされている場合はそちらを採用する
                foreach(var s in infoBase.MapStockInfoDB)
                {
                    // A base record is passed to info.Add when the user DB lacks its code or holds
                    // an older LastUpdate. On equal dates the user record is kept.
                    StockInfo ns = info.Find(s.Key);
                    if(ns == null)
                    {
                        info.Add(s.Value);
                    }
                    else
                    {
                        if(ns.LastUpdate < s.Value.LastUpdate)
                        {
                            info.Add(s.Value);
                        }
                    }
                }
                // Stored even when both files were missing, so every listed broker gets an entry.
                Add(broker.brokerType, info);
            }
            CommonStockInfoDB = new StockInfoDB();
            {
                string filenamec = "CommonStockInfo.json";
                try
                {
                    CommonStockInfoDB.Load(UserFileDir + filenamec);
                }
                catch { }
                // The base copy of the common list is read only when the user copy produced no
                // entries.
                if(CommonStockInfoDB.MapStockInfoDB.Count == 0)
                {
                    try
                    {
                        CommonStockInfoDB.Load(BaseFileDir + filenamec);
                    }
                    catch { }
                }
                {
                    var now = DateTime.Now;
                    bool createFlg = false;
                    if (CommonStockInfoDB.MapStockInfoDB.Count == 0)
                    {
                        createFlg = true;
                    }
                    else
                    {
                        DateTime _time = DateTime.Now;
                        foreach (var s in CommonStockInfoDB.MapStockInfoDB)
                        {
                            // Only the first entry's LastUpdate is examined, truncated to the
                            // first day of its month.
                            _time = new DateTime(s.Value.LastUpdate.Year, s.Value.LastUpdate.Month, 1);
                            break;
                        }
                        // 現在の月の1日
                        var dt = new DateTime(now.Year, now.Month, 1);

                        // With today 15 May, dt is 1 May, so the limits are 1 March and 1 April.
                        // Data from March is not before 1 March, but it is before 1 April and the
                        // day is past the 10th, so it is rebuilt. On 5 May the same data is kept,
                        // and only data from February or earlier is rebuilt.
                        if (_time < dt.AddMonths(-2) || (_time < dt.AddMonths(-1) && now.Day > 10))
                        {
                            createFlg = true;
                        }
                    }
                    if (createFlg)
                    {
                        //全銘柄リストを作成する
                        try
                        {
                            // The assignment happens only on success, so a failed download keeps
                            // whatever list was already loaded.
                            CommonStockInfoDB = GetAllStockIndex();
                        }
                        catch { }
                    }
                    // Earnings and margin regulation are loaded on every Load, whether or not the
                    // list was rebuilt.
                    LoadEarnings();
                    LoadMarginRegulation();
                }
            }
        }
        // 決算情報
        private void LoadEarnings()
        {
            string filename = UserFileDir + "Earnings.json";
            bool getFlg = true;

            // The cached file is reused only when it was fetched on today's date. A read or parse
            // error leaves getFlg true, which forces a fresh fetch.
            if (File.Exists(filename))
            {
                try
                {
                    EarningsMap = JsonConvert.DeserializeObject<Earnings>(File.ReadAllText(filename));
                    if(EarningsMap.GetDate.Date == DateTime.Now.Date)
                    {
                        getFlg = false;
                    }
                }
                catch { }
            }

            if( getFlg)
            {
                EarningsMap = new Earnings();
                EarningsMap.GetDate = DateTime.Now;

                var httpClient = new System.Net.WebClient();
                httpClient.Encoding = System.Text.Encoding.UTF8;
                try
                {
                    // Reads result pages 1 to 19 and stops early at the first page that shows the
                    // no-matching-stocks text.
                    for (int i = 1; i < 20; i++)
                    {
                        string sourceCode = httpClient.DownloadString(HostMap.Map(string.Format("https://www.traders.co.jp/market_jp/earnings_calendar/all/all/{0}?term=future", i)));
                        if (sourceCode.Contains("該当する銘柄がありません")) break;
                        var parserParse = new HtmlParser();
                        var doc = parserParse.ParseDocument(sourceCode);
                        // Takes the first table with these classes. A page without one throws; the
                        // outer catch then ends the fetch and skips writing the file, while
                        // entries parsed so far stay in memory.
                        var table = doc.GetElementsByClassName("data_table table inner_elm")[0];
                        var rows = table.QuerySelectorAll("tbody > tr");

                        foreach (var row in rows)
                        {
                            var cels = row.QuerySelectorAll("td");
                            if (cels != null && cels.Length > 0)
                            {
                                string s1 = cels[0].TextContent;
                                // Rows whose date cell contains the month character are skipped.
                                // Other rows are read by fixed position, so "05/14" gives month 5
                                // and day 14.
                                if (s1.Contains("月")) continue;
                                int month = s1.Substring(0, 2).ToInt();
                                int day = s1.Substring(3, 2).ToInt();
                                int hour;
                                int minute;
                                string s2 = cels[1].TextContent;
                                string code = "";
                                // The code is the path segment after /stocks/ in the link in the
                                // third cell; when there is no match, code stays empty.
                                var match = System.Text.RegularExpressions.Regex.Match(cels[2].QuerySelector("a").Attributes["href"].Value.ToString(), "/stocks/(.*?)/");
                                if (match.Success)
                                {
                                    code = match.Groups[1].ToString();
                                }
                                // 月で決算日付を決めるので1年ずれるところがある
                                DateTime now = DateTime.Now;
                                int year = now.Year;
                                // Dates carry no year, so a month earlier than the current one is
                                // taken as next year: in November, a row for month 02 becomes
                                // February of the following year.
                                if (month < now.Month) year++;
                                // A time cell of "-" maps to midnight; any other time is read by
                                // position as hour and minute.
                                if (s2 == "-")
                                {
                                    hour = 0;
                                    minute = 0;
                                }
                                else
                                {
                                    hour = s2.Substring(0, 2).ToInt();
                                    minute = s2.Substring(3, 2).ToInt();
                                }
                                DateTime dt = new DateTime(year, month, day, hour, minute, 0);
                                // A later row for the same code overwrites an earlier one.
                                EarningsMap.EarningsMap[code] = dt;
                            }
                        }
                    }
                    // Reached only when every page parsed, so any exception leaves the existing
                    // file untouched.
                    File.WriteAllText(filename, JsonConvert.SerializeObject(EarningsMap));
                }catch {}
            }
        }

        // 証金の規制 件数が少なくてjsonで保持するほどでもない
        // 規制中の銘柄のリストを返す model M33 買建 サイズ小さい 売り規制を主に拾う　売規制かどうかは原因から判断してとりあえず売ればいい
        private void LoadMarginRegulation()
        {
            var httpClient = new System.Net.WebClient();
            // This page is decoded as Shift_JIS, unlike the UTF-8 earnings pages.
            httpClient.Encoding = System.Text.Encoding.GetEncoding("shift_jis");
            try
            {
                string sourceCode = httpClient.DownloadString(HostMap.Map("https://search.sbisec.co.jp/v2/popwin/attention/stock/margin_M33.html"));
                var parserParse = new HtmlParser();
                // Only markup after the HEADER_M33_BEGIN marker comment is parsed. Singleline lets
                // .* run across line breaks.
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(sourceCode, "<!--HEADER_M33_BEGIN-->(.*)", System.Text.RegularExpressions.RegexOptions.Singleline);
                if (m.Success)
                {
                    var doc = parserParse.ParseDocument(m.Groups[1].ToString());
                    var table = doc.QuerySelector("table > tbody > tr > td > table");
                    if (table != null)
                    {
                        var rows = table.QuerySelectorAll(":scope > tbody > tr");
                        foreach (var row in rows)
                        {
                            // The first row holds column headings.
                            if (row == rows.First()) continue;
                            var cels = row.QuerySelectorAll("td");
                            // A row is kept when its third cell contains the agency text and its
                            // fourth cell contains the new-sell-stop text; the second cell becomes
                            // the key. A row with fewer than four cells throws, and the catch ends
                            // the scan, keeping the entries already added.
                            if (cels != null && cels.Length > 0 && cels[2].TextContent.Contains("日証金") && cels[3].TextContent.Contains("新規売停止"))
                            { 
                                MarginRegulationMap[cels[1].TextContent] = cels[3].TextContent;
                            }
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Saves each broker DB and the common DB to the user directory. Each save failure is
        /// swallowed on its own, so one failure does not stop the others.
        /// </summary>
        public void SaveAllDB()
        {
            foreach (var data in infoList)
            {
                string enName = baseBrokerManager.GetBrokerEnglishName(data.Key);
                string filename = "StockInfo" + enName +".json";
                try
                {
                    data.Value.Save(UserFileDir + filename);
                }
                catch { }
            }
            string filenamec = "CommonStockInfo.json";
            try
            {
                CommonStockInfoDB.Save(UserFileDir + filenamec);
            }
            catch { }
        }
        /// <summary>
        /// Throws KeyNotFoundException when no DB has been added for the broker type.
        /// </summary>
        public void SaveDB(baseBrokerManager.BrokerTypeArgument brokerType, string filename)
        {
            infoList[brokerType].Save(filename);
        }
        public void Add(baseBrokerManager.BrokerTypeArgument btype, StockInfoDB sinfo)
        {
            infoList[btype] = sinfo;
        }
        /// <summary>
        /// Records whose broker has no DB are dropped without notice.
        /// </summary>
        public void Update(StockInfo si)
        {
            if(infoList.ContainsKey(si.Broker))
                infoList[si.Broker].Add(si);
        }
        /// <summary>
        /// Prefers the requested broker's record. The result comes from CLone, and earnings,
        /// market, regulation and margin flags are set on that returned object.
        /// </summary>
        public StockInfo Find(baseBrokerManager.BrokerTypeArgument btype, string code)
        {
            StockInfo ret = null;
            StockInfo addInfo = null;
            // The common list is consulted only when btype has a DB, so for any other broker
            // SubMarket is left as the record holds it.
            if (infoList.ContainsKey(btype))
            {
                ret = infoList[btype].Find(code);
                addInfo = CommonFind(code);
            }
            // The fallback picks the record with the latest LastUpdate across all brokers: records
            // from March and May give the May one. On equal dates, the first record found in
            // dictionary order is kept.
            if (ret == null)
            {
                foreach (var data in infoList)
                {
                    var sif = data.Value.Find(code);
                    if (sif != null)
                    {
                        if (ret == null)
                        {
                            ret = sif;
                        }
                        else if (ret.LastUpdate < sif.LastUpdate)
                        {
                            ret = sif;
                        }
                    }
                }
            }
            if (ret == null) return null;
            ret = ret.CLone();
            // 決算情報
            if (EarningsMap.EarningsMap.ContainsKey(ret.Code)){
                ret.Earnings = EarningsMap.EarningsMap[ret.Code];
            }
            else
            {
                // MinValue marks a code with no known earnings date.
                ret.Earnings = DateTime.MinValue;
            }
            // 市場
            if(addInfo != null)
            {
                ret.SubMarket = addInfo.SubMarket;
            }
            // 証金規制 主に売り規制が掛かっているかを見て判断する
            ret.MarginRegulation = MarginRegulationMap.ContainsKey(ret.Code);

            // 信用交換所の信用取引が証券各社を通して出来るかどうか
            if (infoList.ContainsKey(btype) && infoList[btype].MarginTradeFlgsMap != null && infoList[btype].MarginTradeFlgsMap.ContainsKey(code))
            {
                ret.MarginTradeFlgsSelfReg = infoList[btype].MarginTradeFlgsMap[code];
            }

            return ret;
        }
        /// <summary>
        /// Returns false and stores nothing when the broker type has no DB.
        /// </summary>
        public bool SetMarginSelfRegulation(baseBrokerManager.BrokerTypeArgument btype, Dictionary<string, Weldaro.StockInfo.MarginTradeFlgsClass> r)
        {
            if (infoList.ContainsKey(btype))
            {
                infoList[btype].SetMarginTradeFlgsMap(r);
                return true;
            }

            return false;
        }

        public StockInfo CommonFind(string code)
        {
            return CommonStockInfoDB.Find(code);
        }
        // 東証全銘柄リストを証券会社による銘柄検索を利用せず作成する
        public StockInfoDB GetAllStockIndex()
        {
            // Downloads the exchange's listed-issue spreadsheet and turns each data row of its
            // first sheet into a StockInfo with no broker. Download and workbook errors propagate
            // to the caller.
            StockInfoDB retIndex = new StockInfoDB();

            Dictionary<int, string> stm = new Dictionary<int, string>();    // 市場区分略称格納場所
            var httpClient = new System.Net.WebClient();
            byte[] buf = httpClient.DownloadData(HostMap.Map("https://www.jpx.co.jp/markets/statistics-equities/misc/tvdivq0000001vg2-att/data_j.xlsx"));

            IWorkbook wb = WorkbookFactory.Create(new MemoryStream(buf));
            ISheet sheet = wb.GetSheetAt(0);

            // Row 0 holds the headings, so data starts at row 1; LastRowNum is inclusive.
            for (int rowNo = 1; rowNo <= sheet.LastRowNum; rowNo++)
            {
                StockInfo si = new StockInfo(baseBrokerManager.BrokerTypeArgument.なし); // どれにも属さない

                IRow row = sheet.GetRow(rowNo);
                ICell ccode = row.GetCell(1);  // コード
                ICell cname = row.GetCell(2);  // 詳細
                ICell cdt = row.GetCell(0);    // 基準日
                ICell cSubMarket = row.GetCell(3); // 市場区分略称 プライム(内国株式) プライム(外国株式) スタンダード(内国株式) スタンダード(外国株式) グロース(内国株式) グロース(外国株式)

                // A numeric code cell is truncated to int, so 1234.0 becomes "1234"; a string cell
                // is used as it is.
                if (ccode.CellType == CellType.Numeric) si.Code = ((int)ccode.NumericCellValue).ToString();
                if (ccode.CellType == CellType.String) si.Code = ccode.StringCellValue;
                if (cname.CellType == CellType.String) si.Name = cname.StringCellValue;
                // The base date is an eight-digit yyyyMMdd number, split into year, month and day
                // by position.
                if (cdt.CellType == CellType.Numeric)
                {
                    double f = cdt.NumericCellValue;
                    string s = f.ToString();
                    si.LastUpdate = DateTime.Parse($"{s.Substring(0, 4)}/{s.Substring(4, 2)}/{s.Substring(6, 2)}");
                }
                // 市場
                si.SubMarket = Definitions.SubMarket.None;
                // The first SubMarket name, in enum value order, that appears in the cell text
                // wins; with no match the value stays None.
                foreach (Definitions.SubMarket e in Enum.GetValues(typeof(Definitions.SubMarket)))
                {
                    string name = Enum.GetName(typeof(Definitions.SubMarket), e);
                    if (cSubMarket.ToString().Contains(name))
                    {
                        si.SubMarket = e;
                        break;
                    }
                }

                // Rows whose Code or Name equals the empty string are dropped.
                if (si.Code != "" && si.Name != "") retIndex.Add(si);
            }
            return retIndex;
        }

        /// <summary>
        /// Fetches every code from the broker one at a time, then adds each non-null result to that
        /// broker's DB. It throws at the end if brokerType has no DB.
        /// </summary>
        public void GetAllStockInfo(baseBrokerManager.BrokerTypeArgument brokerType)
        {
            StockInfoDB sInfoDB = GetAllStockIndex();
            List<StockInfo> retStock = new List<StockInfo>();

            Broker obj = baseBrokerManager.GetBrokerFromBrokerTypeArgument(brokerType);

            foreach (var data in sInfoDB.MapStockInfoDB)
            {
                // The 500 ms pause spaces out broker requests, so 4,000 codes take over 33
                // minutes.
                System.Threading.Thread.Sleep(500);
                StockInfo rett = obj.GetStockInfo(data.Key);
                if (rett != null)
                {
                    retStock.Add(rett);
                }
                // Debug.
                Console.WriteLine("code=" + data.Key);
            }
            // Results are added only after the whole loop finishes, so an exception part-way adds
            // nothing.
            foreach (var data in retStock)
            {
                infoList[brokerType].Add(data);
            }
        }
    }
}
