/*
 * Fetches one stock's details from a REST endpoint and checks the parsed JSON for an error. It
 * then maps the first returned record into a StockInfo, combining the primary exchange's margin
 * flags with the list of other exchanges.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Weldaro.Definitions;
using Weldaro.Quanolor;
using Codeplex.Data;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {

        /// <summary>
        /// 銘柄詳細情報を得る
        /// </summary>
        public override StockInfo GetStockInfo(string code)
        {
            string URI = MakeURIRest("symbol/stock?symbol=" + code);
            var json = DynamicJson.Parse(this.GetHtmlCr(URI, null));

            CheckResponseError(json);

            // Only the first element is used because the loop returns on its first pass, and null
            // comes back when the response array is empty.
            foreach (var stockInfo in json)
            {
                StockInfo stock = new StockInfo(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート);
                stock.Code = code;
                stock.Name = stockInfo.symbolName;
                stock.unit = (int)stockInfo.tradeUnit;
                Definitions.Market market1 = GetReadableExchange(stockInfo.primaryExchange);
                // A primary exchange read as 東証 is stored as MS東証 instead.
                if (market1 == Definitions.Market.東証)
                {
                    market1 = Definitions.Market.MS東証;
                }
                stock.PriorityMarket = market1;
                stock.Markets.Add(market1);
                foreach (var market in stockInfo.exchanges)
                {
                    Definitions.Market market2 = GetReadableExchange(market.exchange);
                    // Margin flags come only from the exchange entry matching the primary market,
                    // and every other exchange is just appended to Markets.
                    if (market2 == market1)
                    {
                        stock.SeidoSinyoBuyFlg = (bool)market.systemMarginBuy;
                        stock.SeidoSinyoSellFlg = (bool)market.systemMarginSell;
                        stock.IppanSinyoBuyFlg = (bool)market.generalMarginBuy;
                        stock.IppanSinyoSellFlg = (bool)market.generalMarginSell;
                        // The day-trade flags copy the general-margin values rather than being
                        // read from fields of their own.
                        stock.OneDayTradeBuyFlg = (bool)market.generalMarginBuy;
                        stock.OneDayTradeSellFlg = (bool)market.generalMarginSell;
                        stock.PremiumSellFlg = false;
                    }
                    else
                    {
                        stock.Markets.Add(market2);
                    }
                }
                return stock;
            }
            return null;
        }

    }
}
