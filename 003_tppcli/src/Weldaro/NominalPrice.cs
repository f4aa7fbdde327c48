/*
 * Works out tick-size steps for prices. npTbl holds ascending price bands for each internal item
 * kind, with the tick unit that applies up to each band's bound, and GetNominalPrice and
 * GetNominalPriceTable both pick a band list through ResolveKind. Stocks get the finer Topix100
 * bands when their code is in the Topix100 list or the hard-coded ETF list, so the price math
 * depends on that membership state. Initialize must be called first on the single shared instance:
 * it stores the JSON cache path, loads the list and date from that file, and rebuilds the list
 * from a downloaded spreadsheet when the cached date is not today. SaveTopix100 writes the list
 * and date back to the same path, and none of the load steps call it.
 */
using Codeplex.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weldaro
{
    public sealed class NominalPrice
    {
        /// <summary>
        /// Path of the JSON cache, used both to load and to save the list; only Initialize sets it.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Built eagerly, and the constructor is private, so every caller shares one Topix100 list,
        /// one lastUpdate and one fileName.
        /// </summary>
        private static NominalPrice nominalPrice = new NominalPrice();

        public static NominalPrice GetInstance()
        {
            return nominalPrice;
        }

        /// <summary>
        /// Direction of the single tick step taken by GetNominalPrice.
        /// </summary>
        public enum PlusMinus
        {
            //http://community.nikkei.co.jp/t5/%E7%AC%AC17%E5%9B%B0-%E6%97%A5%E7%B5%8C%E5%80%A4%E6%AE%B5(%E5%AE%9F%E5%8B%A4)/%E5%8F%B0%E4%BC%9A%E9%9A%8E%E5%88%B6%E4%B8%80%E8%A6%A7/m-p/47
            Plus,
            Minus
        }

        private enum ItemKind
        {
            Stock,
            StockTopix100,
            N225FutureLarge,
            N225FutureMini,
            Topix,
            Mothers
        }

        /// <summary>
        /// Starting date before any load; unless the cache file supplies today's date, Initialize
        /// sees a mismatch and triggers the web reload.
        /// </summary>
        private DateTime lastUpdate = DateTime.Parse("2021/7/1");
        /// <summary>
        /// Each list is ascending by bound and ends with a uint.MaxValue band, so any price below
        /// that bound finds a band. Every ItemKind member has an entry, so lookups by ResolveKind's
        /// result never miss.
        /// </summary>
        private Dictionary<ItemKind, List<Range>> npTbl = new Dictionary<ItemKind, List<Range>>() {
                {
                    NominalPrice.ItemKind.Stock,
                    new List<Range>(){new Range(3000, 1), new Range(5000, 5), new Range(30000, 10), new Range(50000, 50),
                                     new Range(300000, 100), new Range(500000, 500), new Range(3000000, 1000), new Range(5000000, 5000),
                                     new Range(30000000, 10000), new Range(50000000, 50000), new Range(uint.MaxValue, 50000)}
                },
                {
                    NominalPrice.ItemKind.N225FutureLarge,
                    new List<Range>(){new Range(uint.MaxValue, 10)}
                },
                {
                    NominalPrice.ItemKind.N225FutureMini,
                    new List<Range>(){new Range(uint.MaxValue, 5)}
                },
                {
                    NominalPrice.ItemKind.Mothers,
                    new List<Range>(){new Range(uint.MaxValue, 1)}
                },
                {
                    NominalPrice.ItemKind.Topix,
                    new List<Range>(){new Range(uint.MaxValue, 0.5m)}
                },
              { NominalPrice.ItemKind.StockTopix100,  //特例 Topix100
                    new List<Range>() {new Range(1000, 0.1m), new Range(3000, 0.5m), new Range(10000, 1),
                                       new Range(30000, 5), new Range(100000, 10), new Range(300000, 50), new Range(1000000, 100),
                                       new Range(3000000, 500), new Range(5000000, 1000), new Range(30000000, 5000),
                                       new Range(50000000, 10000), new Range(uint.MaxValue, 10000)}
                },
            };
        /// <summary>
        /// Built-in codes used until LoadTopix100FromFile or LoadTopix100FromWeb replaces the list.
        /// </summary>
        List<string> Topix100 = new List<string> {
            "1605",
"1878",
"1925",
"1928",
"2502",
"2503",
"2802",
"2914",
"3382",
"3402",
"3407",
"4063",
"4188",
"4452",
"4502",
"4503",
"4507",
"4519",
"4523",
"4528",
"4543",
"4568",
"4578",
"4661",
"4901",
"4911",
"5020",
"5108",
"5401",
"5713",
"5802",
"6098",
"6178",
"6273",
"6301",
"6326",
"6367",
"6501",
"6503",
"6594",
"6702",
"6752",
"6758",
"6861",
"6869",
"6902",
"6954",
"6971",
"6981",
"7011",
"7201",
"7202",
"7203",
"7267",
"7269",
"7270",
"7733",
"7741",
"7751",
"7832",
"7974",
"8001",
"8002",
"8031",
"8035",
"8053",
"8058",
"8113",
"8267",
"8306",
"8308",
"8309",
"8316",
"8411",
"8591",
"8601",
"8604",
"8630",
"8725",
"8750",
"8766",
"8801",
"8802",
"8830",
"9020",
"9021",
"9022",
"9201",
"9202",
"9432",
"9433",
"9434",
"9437",
"9502",
"9503",
"9531",
"9735",
"9843",
"9983",
"9984"
        };

        //Topix100ETF
        List<string> ETFETNTopix100 = new List<string> {
            "1305",
"1306",
"1308",
"1309",
"1311",
"1312",
"1313",
"1319",
"1320",
"1321",
"1322",
"1323",
"1324",
"1325",
"1326",
"1328",
"1329",
"1330",
"1343",
"1345",
"1346",
"1348",
"1349",
"1356",
"1358",
"1360",
"1364",
"1365",
"1367",
"1369",
"1385",
"1386",
"1387",
"1388",
"1389",
"1390",
"1393",
"1394",
"1397",
"1398",
"1399",
"1458",
"1464",
"1467",
"1468",
"1469",
"1473",
"1474",
"1479",
"1480",
"1484",
"1485",
"1486",
"1487",
"1488",
"1489",
"1490",
"1492",
"1493",
"1494",
"1495",
"1498",
"1499",
"1540",
"1542",
"1543",
"1545",
"1546",
"1547",
"1550",
"1551",
"1554",
"1555",
"1557",
"1566",
"1568",
"1569",
"1570",
"1572",
"1573",
"1575",
"1577",
"1579",
"1580",
"1584",
"1585",
"1591",
"1593",
"1595",
"1596",
"1597",
"1599",
"1615",
"1617",
"1618",
"1619",
"1620",
"1621",
"1622",
"1623",
"1624",
"1625",
"1626",
"1627",
"1628",
"1629",
"1630",
"1631",
"1632",
"1633",
"1651",
"1652",
"1653",
"1654",
"1660",
"1672",
"1673",
"1674",
"1675",
"1676",
"1677",
"1678",
"1679",
"1680",
"1681",
"1682",
"1684",
"1685",
"1686",
"1687",
"1688",
"1689",
"1690",
"1692",
"1693",
"1694",
"1695",
"1696",
"1697",
"1698",
"1699",
"2031",
"2032",
"2033",
"2034",
"2036",
"2037",
"2040",
"2042",
"2043",
"2044",
"2045",
"2046",
"2048",
"2050",
"2065",
"2066",
"2067",
"2068",
"2069",
"2070",
"2071",
"2072",
"2510",
"2511",
"2512",
"2513",
"2514",
"2515",
"2516",
"2517",
"2519",
"2520",
"2521",
"2523",
"2524",
"2525",
"2526",
"2527",
"2528",
"2530",
"2553",
"2554",
"2555",
"2556",
"2557",
"2558",
"2559",
"2560",
"2562",
"2566",
"2567",
"2568",
"2569",
"2630",
"2631",
"2632",
"2633",
"2634",
"2635",
"2642",
"2647",
"2648"
        };

        private NominalPrice()
        {
        }

        public void Initialize(string fn)
        {
            fileName = fn;
            LoadTopix100FromFile();
            // Only the calendar date is compared. An exception from the download propagates out of
            // Initialize after the file values have already been applied.
            if (lastUpdate.Date != DateTime.Now.Date)
            {
                LoadTopix100FromWeb();
            }
        }

        /// <summary>
        /// Stock items choose between the two stock band lists by IsTopix100. Any other item is
        /// mapped by futureKind, and every future kind not named here falls through to the Topix
        /// bands with unit 0.5.
        /// </summary>
        private ItemKind ResolveKind(string code, Definitions.ItemKind itemKind,
                                     Definitions.FutureKind futureKind)
        {
            if (itemKind == Definitions.ItemKind.Stock)
            {
                if (IsTopix100(code))
                    return ItemKind.StockTopix100; //Topix100
                else
                    return ItemKind.Stock; //通常の株
            }

            if (futureKind == Definitions.FutureKind.日経平均先物)
            {
                return ItemKind.N225FutureLarge;
            }
            if (futureKind == Definitions.FutureKind.日経平均先物ミニ)
            {
                return ItemKind.N225FutureMini;
            }
            if (futureKind == Definitions.FutureKind.グロース250先物)
            {
                return ItemKind.Mothers;
            }
            return ItemKind.Topix;
        }

        #region 刻み値（ティック）テーブル と 呼値の単位
        /// <summary>
        /// Public form of a band for callers, since Range is private.
        /// </summary>
        public class NominalRange
        {
            public decimal UpTo { get; set; }
            public decimal Unit { get; set; }  //呼値の単位（ティック） 
        }

        /// <summary>
        /// Returns a fresh list copied from the band table, so callers can change it without
        /// touching npTbl; in each entry, Unit applies to prices up to UpTo.
        /// </summary>
        public List<NominalRange> GetNominalPriceTable(string code,
                                                       Definitions.ItemKind itemKind,
                                                       Definitions.FutureKind futureKind)
        {
            List<NominalRange> npLst = new List<NominalRange>();

            var itemkind = ResolveKind(code, itemKind, futureKind);
            foreach (Range range in npTbl[itemkind])
            {
                NominalRange nr = new NominalRange();
                nr.UpTo = (decimal)range.NominalPrice;
                nr.Unit = range.Unit;
                npLst.Add(nr);
            }
            return npLst;
        }

        #endregion

        private class Range
        {
            /// <summary>
            /// Band bound. A rising step uses this band when the price is strictly below it, and a
            /// falling step uses it when the price is at or below it.
            /// </summary>
            public UInt32 NominalPrice { get; set; }  //「以下」刻み値（ティック）
            public decimal Unit { get; set; }
            public Range(UInt32 n, decimal u)
            {
                NominalPrice = n;
                Unit = u;
            }
        }


        /// <summary>
        /// IncreasedOrDecreasedPrice makes GetNominalPrice return the stepped price clamped at
        /// zero; IncreaseOrDecreasePrice, the default, returns the signed difference from the
        /// source price.
        /// </summary>
        public enum GetNominalPriceResultOptions
        {
            IncreasedOrDecreasedPrice,
            IncreaseOrDecreasePrice
        }


        //実行終日で算出している価格。当日プラスマイナスとは違う。
        public decimal GetNominalPrice(decimal srcPrice, NominalPrice.PlusMinus PlusMinus,
                                       string code,
                                       Definitions.ItemKind itemKind,
                                       Definitions.FutureKind futureKind,
                                       GetNominalPriceResultOptions option =
                                                GetNominalPriceResultOptions.IncreaseOrDecreasePrice)
        {
            decimal val = srcPrice;

            var itemkind = ResolveKind(code, itemKind, futureKind);
            // Bands are scanned in ascending order and the first match wins. For a plain stock at
            // 3000, Plus skips the 3000 band (3000 < 3000 is false) and takes unit 5, giving 3005;
            // Minus takes the 3000 band with unit 1, giving 2999.
            foreach (Range range in npTbl[itemkind])
            {
                decimal tick = (decimal)range.NominalPrice;
                decimal unit = range.Unit;

                if ((PlusMinus == NominalPrice.PlusMinus.Plus) && (srcPrice < tick))
                {
                    if (srcPrice < (decimal)UInt32.MaxValue)
                    {
                        //http://www.nikkei.com/markets/ofuture/_symbol/225df/_exec/0006
                        val = srcPrice + unit;
                        if (unit >= 1)
                        {
                            // Snaps the stepped price down to a multiple of the unit, so an
                            // off-grid price lands on the grid. For stock 3002 with Plus, 3007 % 5
                            // = 2 gives 3005, a change of 3. Units below 1 (0.5, 0.1) skip this
                            // and are not snapped.
                            val -= (decimal)((int)(val) % (int)unit); //切
                        }

                        // In the change mode the result becomes the new price minus srcPrice, for
                        // example 5 for the 3000 Plus case.
                        if (option == GetNominalPriceResultOptions.IncreaseOrDecreasePrice)
                            val -= srcPrice; //変化値

                    }
                    break;
                }

                if ((PlusMinus == NominalPrice.PlusMinus.Minus) && (srcPrice <= tick))
                {
                    if (srcPrice > decimal.Zero)
                    {

                        val = srcPrice - unit;
                        if (unit >= 1)
                        {
                            // Same snapping on the way down: stock 3002 with Minus gives 2997,
                            // 2997 % 5 = 2, so 2995 and a change of -7.
                            val -= (decimal)((int)(val) % (int)unit); //切
                        }

                        if (option == GetNominalPriceResultOptions.IncreaseOrDecreasePrice)
                            val -= srcPrice;  //変化値

                    }
                    break;
                }

            }
            // The change mode returns the signed difference unclamped. The price mode clamps at
            // zero, so a Topix price of 0.3 stepped down by 0.5 yields 0 instead of -0.2.
            if (option == GetNominalPriceResultOptions.IncreaseOrDecreasePrice)
                return val;

            return System.Math.Max(val, decimal.Zero); //マイナスにならないように
        }

        #region Topix100採用銘柄リスト書き換え
        /// <summary>
        /// Read errors, including a missing file or a fileName never set, are swallowed and leave
        /// the current values. Both keys must be present, or nothing changes.
        /// </summary>
        private void LoadTopix100FromFile()
        {
            string str = "";
            try
            {
                str = System.IO.File.ReadAllText(fileName);
            }
            catch
            { }

            if (str != "")
            {
                dynamic Asset = DynamicJson.Parse(str);
                if (Asset.IsDefined("lastUpdate") && Asset.IsDefined("topix100"))
                {
                    lastUpdate = DateTime.Parse(Asset["lastUpdate"].ToString());
                    Topix100 = Asset["topix100"];
                }
            }
        }

        /// <summary>
        /// Writes lastUpdate and the list under the same keys LoadTopix100FromFile reads,
        /// overwriting the file at fileName, so Initialize must have set that path first.
        /// </summary>
        public void SaveTopix100()
        {
            dynamic Asset = new System.Dynamic.ExpandoObject();
            Asset.lastUpdate = lastUpdate;
            Asset.topix100 = Topix100;
            string json = JsonConvert.SerializeObject(Asset);
            System.IO.File.WriteAllText(fileName, json);
        }

        private void LoadTopix100FromWeb()
        {
            List<string> tp100Lst = new List<string>();
            // WEBアクセスする
            System.Net.WebClient web = new System.Net.WebClient();
            // ネットからExcelファイルをDLする
            byte[] data = web.DownloadData(HostMap.Map(
                @"https://www.jpx.co.jp/markets/statistics-equities/misc/tvdivq0000001vg2-att/data_j.xlsx"));
            // メモリ上のデータを取り出すMemoryStreamクラスを作成
            System.IO.MemoryStream st = new System.IO.MemoryStream(data);
            // WorkbookFactoryクラスのCreateメソッドにStreamを入力するとExcelファイルの解析してくれる
            NPOI.SS.UserModel.ISheet workSheet =
                NPOI.SS.UserModel.WorkbookFactory.Create(st).GetSheetAt(0); // 第１シートを取り出す

            // Row 0 is skipped as the header. Column index 9 holds the size label, and column
            // index 1 holds the code.
            for (int i = 1; i <= workSheet.LastRowNum; i++) // 行を指定し
            {
                NPOI.SS.UserModel.IRow row = workSheet.GetRow(i); // 列を指定し
                NPOI.SS.UserModel.ICell cell = row.GetCell(9); // セル情報を取り出す
                if (cell.CellType == NPOI.SS.UserModel.CellType.String)
                {
                    string size = cell.StringCellValue;
                    if (size == "TOPIX Large70" || size == "TOPIX Core30")
                    {
                        NPOI.SS.UserModel.ICell cell2 = row.GetCell(1);
                        if (cell2.CellType == NPOI.SS.UserModel.CellType.Numeric)
                        {
                            // A numeric code cell such as 7203.0 formats as "7203" through
                            // double.ToString, matching the string codes in the lists.
                            double tmpD = cell2.NumericCellValue;
                            string code = tmpD.ToString();
                            tp100Lst.Add(code);
                        }
                        else if (cell2.CellType == NPOI.SS.UserModel.CellType.String)
                        {
                            string code = cell2.StringCellValue.ToString();
                            tp100Lst.Add(code);
                        }
                    }
                }
            }
            // The list and date are replaced only after the whole sheet is read, so an exception
            // partway through leaves the old list and date in place.
            lastUpdate = DateTime.Now;
            Topix100.Clear();
            Topix100 = tp100Lst;
        }


        #endregion
        /// <summary>
        /// Checks the refreshable Topix100 list and then the fixed ETF list; neither the file load
        /// nor the web load replaces the ETF list.
        /// </summary>
        public bool IsTopix100(string code)
        {
            if (Topix100.Contains(code))
                return true;
            if (ETFETNTopix100.Contains(code))
                return true;
            return false;
        }

    }
}
