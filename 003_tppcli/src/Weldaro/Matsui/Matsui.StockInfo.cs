/*
 * Looks up one stock's details from the broker by posting its code to a description endpoint,
 * checking the reply's status and turning the returned searchOrderInfo object into a StockInfo. A
 * four-digit request code is padded to five characters, and the code in the reply is trimmed back
 * the same way before it must match the request. The result gathers listing exchanges, margin
 * eligibility read through the priority market's field prefix, day-trade flags, the premium sell
 * commission and the order unit.
 */
using System;
using Codeplex.Data;
using Weldaro.Definitions;

namespace Weldaro.Matsui;

/// <summary>
/// 松井証券
/// </summary>
public partial class Matsui : Broker
{
    public override StockInfo? GetStockInfo(string code)
    {
        string url = RequestUrl + @"stock/description/dscrInfo";
        dynamic data = new DynamicJson();
        data.dscrCd = code ?? "";
        // Four-digit codes get a trailing "0", so "7203" is sent as "72030"; codes of any other
        // length are sent unchanged.
        if (code.ToString().Length == 4)
        {
            data.dscrCd += "0";
        }

        data.marketCd = 0;
        string html = PostHtml(url, data.ToString());

        MessageBody messageBody = new MessageBody();
        ParseMessageBody(html, ref messageBody);
        // Any nonzero FuncCode counts as failure, and the exception reports the function code,
        // error code and message.
        if (messageBody.FuncCode != 0)
        {
            throw new Exception(string.Format("銘柄情報ページへのアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", messageBody.FuncCode, messageBody.ErrorCode, messageBody.ErrorMsg));
        }

        if (messageBody.Data!.IsDefined("searchOrderInfo"))
        {
            dynamic searchOrderInfo = messageBody.Data.searchOrderInfo;
            // This undoes the request padding: "72030" becomes "7203", while a code whose fifth
            // character is not '0' is kept whole. Reading index 4 needs the returned code to have
            // at least five characters.
            string responseCode = searchOrderInfo.dscrCd.ToString().Substring(0, 4);
            if (searchOrderInfo.dscrCd.ToString()[4] != '0')
            {
                responseCode = searchOrderInfo.dscrCd.ToString();
            }

            // A mismatch between the requested and returned code throws rather than returning data
            // for another stock.
            if (code != responseCode)
            {
                throw new Exception("銘柄データ取得でエラー（コード不一致）");
            }

            StockInfo stockInfo = new StockInfo(baseBrokerManager.BrokerTypeArgument.松井);
            stockInfo.Code = code;
            stockInfo.Name = searchOrderInfo.dscrName.ToString().Replace("（株）", "");
            Exchange exchange = (Exchange)searchOrderInfo.primaryMarketCd;
            stockInfo.PriorityMarket = GetMarket(exchange);
            // Each exchange whose listing value is nonzero is added to Markets, whether or not it
            // is the priority market.
            if (searchOrderInfo.IsDefined("tseLstDptKbn") && (int)searchOrderInfo.tseLstDptKbn != 0)
            {
                stockInfo.Markets.Add(Market.東証);
            }

            if (searchOrderInfo.IsDefined("nseLstDptKbn") && (int)searchOrderInfo.nseLstDptKbn != 0)
            {
                stockInfo.Markets.Add(Market.名証);
            }

            if (searchOrderInfo.IsDefined("fseLstDptKbn") && (int)searchOrderInfo.fseLstDptKbn != 0)
            {
                stockInfo.Markets.Add(Market.福証);
            }

            if (searchOrderInfo.IsDefined("sseLstDptKbn") && (int)searchOrderInfo.sseLstDptKbn != 0)
            {
                stockInfo.Markets.Add(Market.札証);
            }

            // The prefix picks which exchange's margin fields are read; if PriorityMarket is none
            // of these four, it stays empty and the keys become plain "LndBrrKbn" and "GnlMrgKbn".
            string prefix = "";
            {
                if (stockInfo.PriorityMarket == Market.東証)
                {
                    prefix = "tse";
                }
                else if (stockInfo.PriorityMarket == Market.名証)
                {
                    prefix = "nse";
                }
                else if (stockInfo.PriorityMarket == Market.福証)
                {
                    prefix = "fse";
                }
                else if (stockInfo.PriorityMarket == Market.札証)
                {
                    prefix = "sse";
                }

                string lndBrrKey = prefix + "LndBrrKbn";
                string gnlMrgKey = prefix + "GnlMrgKbn";
                int kbn = (int)searchOrderInfo[lndBrrKey];
                // A value of 1 allows standard margin buy and sell, 2 allows buy only, and any
                // other value sets neither flag.
                if (kbn == 1)
                {
                    stockInfo.SeidoSinyoBuyFlg = true;
                    stockInfo.SeidoSinyoSellFlg = true;
                }
                else if (kbn == 2)
                {
                    stockInfo.SeidoSinyoBuyFlg = true;
                }

                kbn = (int)searchOrderInfo[gnlMrgKey];
                // For general margin only the value 1 sets flags, and then both buy and sell
                // together.
                if (kbn == 1)
                {
                    stockInfo.IppanSinyoBuyFlg = true;
                    stockInfo.IppanSinyoSellFlg = true;
                }
            }

            string dayMrgKey = "dayMrgLndBrrKbn";
            if (searchOrderInfo.IsDefined(dayMrgKey))
            {
                int kbn = (int)searchOrderInfo[dayMrgKey];
                // Values 1 and 3 allow day-trade buy and sell, 3 also sets the premium sell flag,
                // and 2 allows day-trade buy only.
                if (kbn == 1 || kbn == 3)
                {
                    stockInfo.OneDayTradeSellFlg = true;
                    stockInfo.OneDayTradeBuyFlg = true;
                    if (kbn == 3)
                    {
                        stockInfo.PremiumSellFlg = true;
                    }
                }

                if (kbn == 2)
                {
                    stockInfo.OneDayTradeBuyFlg = true;
                }
            }

            if (searchOrderInfo.IsDefined("dayMrgDscrInfo"))
            {
                dynamic dayMrgDscrInfo = searchOrderInfo.dayMrgDscrInfo;
                string chargeKey = "chargeLoanPrc";
                if (dayMrgDscrInfo.IsDefined(chargeKey))
                {
                    // The charge is read as text and converted with ToDecimal, and it is set only
                    // when dayMrgDscrInfo contains chargeLoanPrc.
                    string charge = dayMrgDscrInfo[chargeKey].ToString();
                    stockInfo.PremiumSellCommission = charge.ToDecimal();
                }
            }

            stockInfo.unit = (int)searchOrderInfo.orderUnit;
            return stockInfo;
        }

        // Null means the status check passed but the reply had no searchOrderInfo.
        return null;
    }
}
