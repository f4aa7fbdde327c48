/*
 * Keeps StockInfo records in a dictionary keyed by code and round-trips that dictionary to a JSON
 * file. Load replaces the whole map, and Save writes only that map, so MarginTradeFlgsMap is
 * neither saved nor loaded.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Weldaro
{
    public class StockInfoDB
    {
        public class MapStockInfo : Dictionary<string, StockInfo> { }

        MapStockInfo mapStockInfo = new MapStockInfo();
        public Dictionary<string, StockInfo.MarginTradeFlgsClass> MarginTradeFlgsMap;

        public MapStockInfo MapStockInfoDB
        {
            get { return mapStockInfo; }
            set { mapStockInfo = value; }
        }

        public void Load(string filename)
        {
            // File and JSON errors are not caught here and reach the caller.
            mapStockInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<MapStockInfo>(System.IO.File.ReadAllText(filename));
        }

        public void Save(string filename)
        {
            System.IO.File.WriteAllText(filename, Newtonsoft.Json.JsonConvert.SerializeObject(mapStockInfo));
        }

        public StockInfo Find(string code)
        {
            if (mapStockInfo.ContainsKey(code))
            {
                return mapStockInfo[code];
            }
            return null;
        }

        /// <summary>
        /// Keyed by Code alone, so a later record with the same code replaces the earlier one even
        /// when its Broker differs.
        /// </summary>
        public void Add(StockInfo si)
        {
            mapStockInfo[si.Code] = si;
        }

        public void SetMarginTradeFlgsMap(Dictionary<string, StockInfo.MarginTradeFlgsClass> marginTradeFlgsMap)
        {
            this.MarginTradeFlgsMap = marginTradeFlgsMap;
        }
    }
}
