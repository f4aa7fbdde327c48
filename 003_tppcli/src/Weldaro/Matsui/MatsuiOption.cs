/*
 * Fetches futures positions from the broker's option position list and turns them into a
 * PositionCollection. Entries sharing code, kind, trade type, market and side are merged into one
 * Position, with one detail per held lot. Along the way it detects a change in the one-day futures
 * setting and rebuilds the contract month data. The two order methods call GetFutureOrders with a
 * flag choosing all orders or only enabled ones.
 */
using System.Collections.Generic;
using System.Linq;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        #region 先物
        public override PositionCollection GetFuturePortfolio()
        {
            PositionCollection tpc = new PositionCollection(baseBrokerManager.BrokerTypeArgument.松井, Broker.PositionCollection.PositionTypeArg.先物);

            string url = MakeUriFuture("option/position/list");
            // The request body asks for searchSecTypeKbn 1 and entries 1 to 500, so one call
            // returns at most 500 entries.
            string ret = PostHtml(url, @"{ ""narrowDownTerm"": { ""searchSecTypeKbn"": 1}, ""countTerm"": {""fromNo"": 1, ""toNo"": 500}}");

            var rp = new MessageBody();
            ParseMessageBody(ret, ref rp);
            if (rp.FuncCode != 0)
            {
                // This one funcCode and errorCode pair counts as a normal empty result. Every
                // other nonzero funcCode throws.
                if (rp.FuncCode == 50201 && rp.ErrorCode == -5079) //注文ありません
                {
                    return tpc;
                }

                throw new GetPortfolioException(string.Format("先物建玉一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", rp.FuncCode, rp.ErrorCode, rp.ErrorMsg));
            }

            if (rp.Data.IsDefined("dayFutOrderFlg"))
            {
                bool enable = rp.Data["dayFutOrderFlg"];
                // The reload runs only when the reported flag differs from the stored one. The new
                // flag is stored before the contract month manager is cleared and GetGengetu is
                // called.
                if (OneDayFutureFlg != enable)
                {
                    if (enable)
                    {
                        this.TraceInformation("一日先物への設定変更を検出しました。");
                    }
                    else
                    {
                        this.TraceInformation("通常先物への設定変更を検出しました。");
                    }
                    this.OneDayFutureFlg = enable;
                    this.BrokerGengetuManager.Clear();
                    this.GetGengetu();
                }
            }

            // A response without optionPositionList gives an empty collection. The one-day flag
            // check above has still run.
            if (rp.Data.IsDefined("optionPositionList") == false)
            {
                return tpc;
            }

            dynamic dat = Newtonsoft.Json.JsonConvert.DeserializeObject<List<JsonFuturePosition>>(rp.Data.optionPositionList.ToString());

            foreach (JsonFuturePosition pos in dat)
            {
                Weldaro.Definitions.FutureKind futureKind = Weldaro.Definitions.FutureKind.なし;
                // Only optionTypeKbn values 1, 2, 3 and 5 are mapped. Any other value, such as 4,
                // skips the entry entirely.
                if (pos.optionTypeKbn == 1)
                {
                    futureKind = Weldaro.Definitions.FutureKind.日経平均先物;
                }
                else if (pos.optionTypeKbn == 2)
                {
                    futureKind = Weldaro.Definitions.FutureKind.日経平均先物ミニ;
                }
                else if (pos.optionTypeKbn == 3)
                {
                    futureKind = Weldaro.Definitions.FutureKind.TOPIX先物;
                }
                else if (pos.optionTypeKbn == 5)
                {
                    futureKind = Weldaro.Definitions.FutureKind.グロース250先物;
                }
                else
                {
                    continue;
                }

                Position p = new Position();
                p.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                p.ItemKind = Weldaro.Definitions.ItemKind.Future;
                p.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.先物;
                p.FutureKind = futureKind;
                p.Name = futureKind.ToString();
                // Year and zero-padded month form the code, so year 2025 with month 3 gives
                // "2025/03".
                p.Code = string.Format("{0}/{1:00}", pos.contractYear, pos.contractMonth); //限月コード
                p.GengetuCode = pos.dscrCd;
                // refundKbn 3 gives buy and 1 gives sell. Any other value leaves Side at its
                // default.
                if (pos.refundKbn == 3)
                {
                    p.Side = Weldaro.Definitions.Side.買;
                }
                else if (pos.refundKbn == 1)
                {
                    p.Side = Weldaro.Definitions.Side.売;
                }

                bool isRegistered = false;
                // This is a linear search for a Position with the same key. On a match, p becomes
                // that existing object, so the assignments below overwrite its price, P/L and
                // trade day with this entry's values.
                foreach (Position pfp in tpc)
                {
                    if (pfp.Code == p.Code
                        && pfp.FutureKind == p.FutureKind
                        && pfp.BaibaiKbn == p.BaibaiKbn
                        && pfp.Market == p.Market
                        && pfp.Side == p.Side)
                    {
                        p = pfp;
                        isRegistered = true;
                        break;
                    }
                }
                if (isRegistered == false)
                {
                    tpc.Add(p);
                }

                p.TategyokuKbn = Weldaro.Definitions.DefinitionUtil.GetTategyokuKbn(p.BaibaiKbn, p.Side);
                p.Price = pos.qotTradePrice.ToDecimal();
                p.LastTrade = pos.marketValue.ToDecimal();
                p.TradeDay = pos.qotTradeDt;
                if (pos.methodKbn == 51)
                {
                    p.MarginKbn = Weldaro.Definitions.MarginKbn.一日;
                }
                // Expenses is the commission plus the tax on it.
                p.Expenses = pos.commission + pos.commisionTax;
                p.ProfitAndLoss = pos.unrealizedPL.ToLong();
                p.ProfitAndLossPer = pos.unrealizedRate.ToDecimal();



                Position.Detail d = new Position.Detail();
                d.Market = p.Market;
                d.Price = pos.qotTradePrice.ToDecimal();
                d.Qty = pos.totalNominal;
                d.TradeDay = pos.qotTradeDt;

                // Qty is the only field that adds up across merged entries.
                p.Qty += pos.totalNominal;
                Position.Detail de = d;
                foreach (OpPositionDetailsClass detail in pos.opPositionDetailsList) //建代金保持明細
                {
                    // The first lot reuses d as it is. Each later lot is a clone with expenses,
                    // P/L and ordered quantity set to zero. An empty lot list adds no details,
                    // though Qty still grows by totalNominal.
                    if (detail != pos.opPositionDetailsList.First())
                    {
                        de = d.Clone();
                        de.Expenses = 0; //手数料
                        de.ProfitAndLoss = 0;
                        de.ProfitAndLossPer = 0;
                        de.OrderedQty = 0; //注文数量
                    }
                    de.PositionId = detail.qotOptionNo.ToString();
                    // Lot quantities are cast to int for the detail.
                    de.Qty = (int)detail.qotNominal;
                    de.OrderedQty = (int)detail.orderNominal;
                    p.Details.Add(de);
                }
            }

            //ポジションサマリーを構築
            tpc.SetPositionSummaryFromDetail();

            return tpc;
        }
        /// <summary>
        /// Passes true to GetFutureOrders for the full order list.
        /// </summary>
        public override OrderCollection GetFutureAllOrders()
        {
            return GetFutureOrders(true);
        }

        /// <summary>
        /// Passes false to GetFutureOrders for the enabled orders only.
        /// </summary>
        public override OrderCollection GetFutureEnableOrders()
        {
            return GetFutureOrders(false);
        }

        #endregion  //先物

        
    }
}
