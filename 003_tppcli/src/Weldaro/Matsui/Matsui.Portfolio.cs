/*
 * Reads the account's cash and margin stock positions from the broker's JSON API and turns them
 * into PositionCollection objects; it also routes open and close orders to the stock or future
 * order senders. Each portfolio method builds a URI with MakeUri, posts a fixed JSON body with
 * PostHtml and fills a MessageBody through ParseMessageBody. Some funcCode/errorCode pairs are
 * read as an empty portfolio, and others throw. Margin list entries that share a key are merged
 * into one Position, with one Detail per margin number. Totals are then recomputed from the
 * details, and SetPositionSummaryFromDetail runs once, after all positions are built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Definitions = Weldaro.Definitions;

using Newtonsoft.Json;

//-------------------
namespace Weldaro.Matsui {
    /// <summary>
    /// 松井証券(株式ｱｶｳﾝﾄ)
    /// </summary>
    public partial class Matsui : Broker
    {
        /// <summary>
        /// 現物ﾎﾟｰﾄﾌｫﾘｵ取得
        /// </summary>
        /// <returns>現物ﾎﾟｰﾄﾌｫﾘｵ</returns>
        public override PositionCollection GetGenbutuPortfolio()
        {
            // This collection is returned empty on each of the no-data paths below, so callers get
            // an empty portfolio rather than null.
            PositionCollection portfolio = new PositionCollection(baseBrokerManager.BrokerTypeArgument.松井, PositionCollection.PositionTypeArg.現物);

            var uri = MakeUri("stock/position/list");
            string html = PostHtml(uri, "{ \"orderKbn\": 1, \"countTerm\": {\"fromNo\": 0, \"toNo\": 0}}");
            MessageBody messageBody = new MessageBody();
            ParseMessageBody(html, ref messageBody);
            if (messageBody.FuncCode != 0)
            {
                // funcCode 1703 with errorCode -21 is not an error here: it returns the empty
                // collection instead of throwing.
                if (messageBody.FuncCode == 1703 && messageBody.ErrorCode == -21)
                {
                    return portfolio;
                }
                else if(messageBody.FuncCode == 5000 && messageBody.ErrorCode == -531)
                {
                    // Both readiness flags are cleared and the session is logged out before the
                    // MaintenanceException is thrown, so stock and future use both see the broker
                    // as not ready afterwards.
                    IsReady = false;
                    FutureIsReady = false;
                    this.Logout();
                    throw new MaintenanceException("メンテナンスを検出しました。");
                }
                throw new GetPortfolioException(string.Format("現物一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", messageBody.FuncCode, messageBody.ErrorCode, messageBody.ErrorMsg));
            }
            // A reply without stockPositionList gives an empty portfolio instead of a failed
            // deserialization.
            if(messageBody.Data.IsDefined("stockPositionList") == false)
            {
                return portfolio;
            }
            var jsonObj = JsonConvert.DeserializeObject<List<JsonGenbutu>>(messageBody.Data.stockPositionList.ToString());


            foreach (JsonGenbutu o in jsonObj)
            {
                var position = new Position();
                position.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                position.ItemKind = Definitions.ItemKind.Stock;
                position.BaibaiKbn = Definitions.BaibaiKbn.現物;
                position.Side = Definitions.Side.買;
                position.Code = o.dscrCD;
                // A five-character code ending in '0' is cut to its first four characters, so
                // "72030" becomes "7203"; any other code is kept unchanged.
                if(position.Code.Length == 5 && position.Code[4] == '0')
                {
                    position.Code = position.Code.Substring(0, 4);
                }
                // Removes the "（株）" marker from the name.
                position.Name = o.dscrName.Replace("（株）", "");
                position.AzukariKbn = AccountTypeEnumSet.GetTpp((AccountType)o.spAccKbn);
                position.Price = o.avPrice.ToDecimal();
                position.Market = MarketEnumSet.GetTpp((Exchange)o.primaryMarketCd);
                position.Qty = (int)o.nominal;
                position.OrderedQty = (int)o.ordernominal;
                position.TategyokuKbn = Definitions.TategyokuKbn.現物;
                // The last price is derived from market value over quantity. For example, a
                // marketToVal of 150000 with a nominal of 100 gives 1500.
                position.LastTrade = o.marketToVal.ToDecimal() / position.Qty;
                position.ProfitAndLoss = o.unrealizedPL.ToLong();
                // The rate is scaled down by 100, so a reply value of 2.5 is stored as 0.025.
                position.ProfitAndLossPer = o.unrealizedRate.ToDecimal() / 100;
                portfolio.Add(position);
            }
            return portfolio;
        }

        /// <summary>
        /// 信用ﾎﾟｰﾄﾌｫﾘｵ取得
        /// </summary>
        /// <returns>信用ﾎﾟｰﾄﾌｫﾘｵ</returns>
        public override PositionCollection GetMarginPortfolio()
        {
            PositionCollection portfolio = new PositionCollection(baseBrokerManager.BrokerTypeArgument.松井, PositionCollection.PositionTypeArg.信用);

            var uri = MakeUri("margin/position/list");
            var reqBody = "{ \"narrowDownTerm\": { \"searchMrgKbn\": 3}, \"countTerm\": {\"fromNo\": 0, \"toNo\": 0}}";
            string html = PostHtml(uri, reqBody);
            MessageBody messageBody = new MessageBody();
            ParseMessageBody(html, ref messageBody);

            if (messageBody.FuncCode != 0)
            {
                // funcCode 1806 with errorCode -21 means no margin positions, and the empty
                // collection is returned.
                if (messageBody.FuncCode == 1806 && messageBody.ErrorCode == -21)
                {
                    return portfolio;
                }
                if (messageBody.FuncCode == 40202 && messageBody.ErrorCode == -5001) // エラーコードがかぶっているので仕方なくこちらで処理
                {
                    return portfolio;
                }
                // The request body is traced only on the throwing path, next to the error codes in
                // the exception text.
                TraceInformation(reqBody);
                throw new GetPortfolioException(string.Format("信用建玉一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", messageBody.FuncCode, messageBody.ErrorCode, messageBody.ErrorMsg));
            }
            if (messageBody.Data.IsDefined("marginPositionList") == false)
            {
                return portfolio;
            }
            var jsonObj = JsonConvert.DeserializeObject<List<JsonMargin>>(messageBody.Data.marginPositionList.ToString());
            foreach (JsonMargin o in jsonObj)
            {
                // Entries with no detail list are skipped, so each position built below gets at
                // least one Detail.
                if (o.marginPositionDetailsList == null || o.marginPositionDetailsList.Count == 0)
                {
                    continue;
                }
                var position = new Position();
                position.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                position.ItemKind = Definitions.ItemKind.Stock;
                position.BaibaiKbn = Definitions.BaibaiKbn.信用;
                position.Code = o.dscrCD;
                if (position.Code.Length == 5 && position.Code[4] == '0')
                {
                    position.Code = position.Code.Substring(0, 4);
                }
                position.Name = o.dscrName.Replace("（株）", "");
                position.AzukariKbn = AccountTypeEnumSet.GetTpp((AccountType)o.spAccKbn);
                var market = MarketEnumSet.GetTpp((Exchange)o.marketCd);
                position.Market = market;
                // This overwrites the BaibaiKbn set above with the value mapped from methodKbn, so
                // the merge key and TategyokuKbn use the mapped kind.
                position.BaibaiKbn = GetBaibaiKbnByMethodKbn((MethodKbn)o.methodKbn);
                position.MarginKbn = GetMarginKbnByMethodKbn((MethodKbn)o.methodKbn);
                // refundKbn 3 maps to buy and 1 maps to sell; any other value leaves Side at the
                // Position's default.
                if(o.refundKbn == 3)
                {
                    position.Side = Definitions.Side.買;
                }
                else if(o.refundKbn == 1)
                {
                    position.Side = Definitions.Side.売;
                }

                position.TategyokuKbn = Definitions.DefinitionUtil.GetTategyokuKbn(position.BaibaiKbn, position.Side);

                var overapPosition = false;

                // Linear search for an existing position with the same code, BaibaiKbn,
                // AzukariKbn, MarginKbn and Side. Market and Name are not part of the key. On a
                // match, the new Position is dropped and this entry's details are appended to the
                // existing one.
                foreach (var pos in portfolio)
                {
                    if(pos.Code == position.Code && pos.BaibaiKbn == position.BaibaiKbn && pos.AzukariKbn == position.AzukariKbn && pos.MarginKbn == position.MarginKbn  && pos.Side == position.Side)
                    {
                        position = pos;
                        overapPosition = true;
                        break;
                    }
                }

                if(overapPosition == false)
                {
                    portfolio.Add(position);
                }

                // One Detail is built from the list entry as a template for every margin number it
                // holds.
                Position.Detail detail = new Position.Detail();
                detail.Market = market;
                detail.Price = o.qotTradePrice.ToDecimal();
                detail.Qty = (int)o.nominal;
                detail.TradeDay = o.qotTradeDt;
                DateTime targetDt;
                // A liqDtForDispDt that cannot be parsed gives DateTime.MinValue as the expiry.
                if (DateTime.TryParse(o.liqDtForDispDt, out targetDt))
                {
                    detail.ExpireDay = targetDt;
                }
                else
                {
                    detail.ExpireDay = DateTime.MinValue;
                }
                detail.Expenses = o.payExpense;

                // Unlike the cash path, LastTrade is taken from marketValue as is. For a merged
                // position, the value from the last entry processed wins.
                position.LastTrade = o.marketValue.ToDecimal();
                detail.ProfitAndLoss = o.unrealizedPL.ToLong();
                detail.ProfitAndLossPer = o.unrealizedRate.ToDecimal() / 100;
                var curDetail = detail;

                // The first margin number reuses the template, which carries the entry's expenses
                // and P&L. Each later one gets a clone with those zeroed, so the entry-level
                // amounts are counted once when summed below.
                foreach (var curDetails in o.marginPositionDetailsList)
                {
                    if (curDetails != o.marginPositionDetailsList.First())
                    {
                        curDetail = detail.Clone();
                        curDetail.Expenses = 0;
                        curDetail.ProfitAndLoss = 0;
                        curDetail.ProfitAndLossPer = 0;
                        curDetail.OrderedQty = 0;
                    }

                    curDetail.PositionId = curDetails.qotMarginNo.ToString();
                    curDetail.Qty = (int)curDetails.qotNominal;
                    curDetail.OrderedQty = (int)curDetails.qotOrderNominal;
                    position.Details.Add(curDetail);
                }

                // Totals run over all of the position's details, including those appended from
                // earlier merged entries, so the figures cover every entry that shares the key.
                long totalPrice = 0;
                int totalCount = 0;
                int totalExpenses = 0;
                long totalProfitAndLoss = 0;
                int orderedQty = 0;
                foreach (var pos in position.Details)
                {
                    totalPrice += (long)(pos.Qty * pos.Price); ;
                    totalCount += pos.Qty;
                    totalExpenses += pos.Expenses;
                    orderedQty += pos.OrderedQty;

                    if(position.Side == Definitions.Side.買)
                    {
                        // For a buy, gain is (last - price) * qty. For example, last 1200, price
                        // 1000 and qty 100 give 20000.
                        totalProfitAndLoss += (long)((position.LastTrade - pos.Price) * pos.Qty);

                    }
                    else
                    {
                        // For a sell, gain is (price - last) * qty. For example, price 1000, last
                        // 900 and qty 100 give 10000.
                        totalProfitAndLoss += (long)((pos.Price - position.LastTrade) * (long)pos.Qty);
                    }
                }
                // Weighted average price. For example, 100 at 1000 plus 200 at 1300 gives a
                // totalPrice of 360000 over 300 shares, which is 1200.
                position.Price = totalPrice / (decimal)totalCount;
                // Expenses are subtracted once from the summed gains. For example, 20000 - 500
                // gives 19500.
                position.ProfitAndLoss = totalProfitAndLoss - totalExpenses;
                // The ratio is taken against total cost. For example, 19500 / 360000 is about
                // 0.054.
                position.ProfitAndLossPer = position.ProfitAndLoss / (decimal)totalPrice;
                position.Expenses = totalExpenses;
                position.Qty = totalCount;
                position.OrderedQty = orderedQty;

            }
            // This runs after all positions and details are final, so the summary reflects the
            // merged totals.
            portfolio.SetPositionSummaryFromDetail();

            return portfolio;
        }


        /// <summary>
        /// 注文ﾘｸｴｽﾄ送信ﾘｸｴｽﾄ情報ｸﾗｽ
        /// </summary>
        /// <param name="order">注文情報</param>
        /// <returns>注文番号</returns>
        public override String PostOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order, string reqBoduy)
        {
            string hensai_no = "";
            // Stock orders go to SendOrder with a null position, and future orders go to
            // FutureSendOrder. Any other ItemKind returns an empty string.
            if (order.ItemKind == Definitions.ItemKind.Stock)
            {
                var html = SendOrder(null, order, ActualPurchase.None);
                return html;
            }
            else if (order.ItemKind == Definitions.ItemKind.Future)
            {
                var html = FutureSendOrder(order, null);
                return html;
            }

            return hensai_no;
        }



        #region 決済注文
        /// <summary>
        /// 決済注文送信(ｼﾝｸﾞﾙ処理用)
        /// </summary>
        /// <param name="position">保有銘柄情報</param>
        /// <returns>finishCloseOrder関数の結果ﾊﾟﾗﾒｰﾀ</returns>
        public override string PostCloseOrder(Position position, string reqBody)
        {
            // Stock is chosen by ItemKind, but futures are chosen by BaibaiKbn 先物. A position that
            // matches neither gives an empty string.
            if (position.ItemKind == Definitions.ItemKind.Stock)
            {
                var html = SendOrder(position, null, ActualPurchase.None);

                return html;
            }
            else if(position.BaibaiKbn == Definitions.BaibaiKbn.先物)
            {
                var html = FutureSendOrder(null, position);
                return html;
            }
            return "";
        }

        #endregion
    }
}
