/*
 * Holds one broker's details for a stock code: name, trading unit, markets, margin trading
 * permissions and the time of the last refresh. The nested MarginTradeFlgsClass carries the same
 * seven permission flags, all defaulting to true, plus a Content string, while the StockInfo flags
 * themselves default to false.
 */
using System;
using System.Collections.Generic;
using Weldaro;
using Weldaro.Definitions;

namespace Weldaro
{
    public class StockInfo
    {
        public class MarginTradeFlgsClass
        {
            public bool IppanSinyoBuyFlg { get; set; } = true;
            public bool IppanSinyoSellFlg { get; set; } = true;
            public bool SeidoSinyoBuyFlg { get; set; } = true;
            public bool SeidoSinyoSellFlg { get; set; } = true;
            public bool OneDayTradeBuyFlg { get; set; } = true;
            public bool OneDayTradeSellFlg { get; set; } = true;
            public bool PremiumSellFlg { get; set; } = true;
            public string Content { get; set; } = "";
        }

        public baseBrokerManager.BrokerTypeArgument Broker { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int unit { get; set; }
        public List<Market> Markets { get; set; }
        public SubMarket SubMarket { get; set; }
        public Market PriorityMarket { get; set; }

        public bool IppanSinyoBuyFlg { get; set; }
        public bool IppanSinyoSellFlg { get; set; }
        public bool SeidoSinyoBuyFlg { get; set; }
        public bool SeidoSinyoSellFlg { get; set; }
        public bool OneDayTradeBuyFlg { get; set; }
        public bool OneDayTradeSellFlg { get; set; }
        public bool PremiumSellFlg { get; set; }

        public DateTime Earnings;
        public DateTime LastUpdate { get; set; }

        public bool MarginRegulation;
        public decimal PremiumSellCommission;//プレミアム売り手数料(op-peave)

        public MarginTradeFlgsClass MarginTradeFlgsSelfReg;

        /// <summary>
        /// Starts with unit 1, an empty market list, no priority market and LastUpdate at the
        /// current local time, so a new instance reports IsGettedToday as true.
        /// </summary>
        public StockInfo(baseBrokerManager.BrokerTypeArgument brokerType)
        {
            Broker = brokerType;
            unit = 1;
            LastUpdate = DateTime.Now;
            Markets = new List<Market>();
            PriorityMarket = Market.None;
        }

        /// <summary>
        /// Compares local calendar dates only, so an update made at 23:59 counts as stale one
        /// minute later.
        /// </summary>
        public bool IsGettedToday()
        {
            return DateTime.Now.Date == LastUpdate.Date;
        }

        /// <summary>
        /// Shallow copy: the Markets list and the MarginTradeFlgsSelfReg object are shared with the
        /// original, so a change made through either instance shows in both.
        /// </summary>
        public StockInfo CLone()
        {
            return MemberwiseClone() as StockInfo;
        }
    }
}
