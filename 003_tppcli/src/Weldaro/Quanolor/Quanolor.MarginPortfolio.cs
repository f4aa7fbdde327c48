/*
 * Builds the margin-position list from a REST position-list response. Each JSON row is one
 * execution. Rows that share code, side, account type, margin type and market are folded into one
 * Position, and each row adds a Detail to it. A Position is created only for the first row of each
 * group, which also sets its name and TategyokuKbn. Once every row is read, the summary fields are
 * filled in from the collected details.
 */
using Codeplex.Data;
using Grpc.Core;
using Quanolor.ApiNext.Dist.GRPCProto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using Weldaro.Definitions;

namespace Weldaro.Quanolor
{
    /// <summary>
    /// 三菱UFJeスマート証券の注文・受渡しクラス
    /// </summary>
    public partial class Quanolor : Broker
    {

        public override Broker.PositionCollection GetMarginPortfolio()
        {
            var futureCollection = new Broker.PositionCollection(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, Broker.PositionCollection.PositionTypeArg.信用);
            var url = MakeURIRest("position-list/margin");
            dynamic json = DynamicJson.Parse(GetHtml(url, null));
            CheckResponseError(json);
            foreach (var item in json)
            {
                var position = new Broker.Position();
                position.BrokerType = baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート;
                position.ItemKind = ItemKind.Stock;
                position.BaibaiKbn = BaibaiKbn.信用;
                // Account types other than IPPAN, TOKUTEI and SOGO fall through to なし.
                AccountType accountType = (AccountType)item["accountType"];
                position.AzukariKbn = accountType == AccountType.IPPAN ? AzukariKbn.一般 : accountType == AccountType.TOKUTEI ? AzukariKbn.特定 : accountType == AccountType.SOGO ? AzukariKbn.法人 : AzukariKbn.なし;
                position.Code = item["symbol"];
                // A buySell of 1 means sell and 2 means buy; any other value leaves Side at its
                // default, which then takes part in the grouping match below.
                if (item.buySell == 1) position.Side = Definitions.Side.売;
                else if (item.buySell == 2) position.Side = Definitions.Side.買;
                // Values 1, 2 and 3 map to 制度, 一般 and 一日; anything else leaves MarginKbn unset.
                int marginTradeType = (int)item.marginTradeType;
                if (marginTradeType == 1) position.MarginKbn = MarginKbn.制度;
                else if (marginTradeType == 2) position.MarginKbn = MarginKbn.一般;
                else if (marginTradeType == 3) position.MarginKbn = MarginKbn.一日;
                position.Market = this.GetReadableExchange(item.exchange);
                var isPositionAdded = false;
                // On a match, the row's freshly built object is dropped and the existing position
                // is used, so the detail below is appended to that group instead of starting a new
                // one.
                foreach (var currPos in futureCollection)
                {
                    if (currPos.Code == position.Code && currPos.Side == position.Side && currPos.AzukariKbn == position.AzukariKbn && currPos.MarginKbn == position.MarginKbn && currPos.Market == position.Market)
                    {
                        position = currPos;
                        isPositionAdded = true;
                        break;
                    }
                }
                if (isPositionAdded == false)
                {
                    // If no stock info is found, Name stays unset; the position is still added.
                    var stockInfo = StockInfoManager.GetInstance().Find(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, position.Code);
                    if (stockInfo != null)
                    {
                        position.Name = stockInfo.Name;
                    }
                    position.TategyokuKbn = DefinitionUtil.GetTategyokuKbn(position.BaibaiKbn, position.Side);
                    futureCollection.Add(position);
                }
                var detail = new Position.Detail();
                detail.PositionId = item["executionID"];
                detail.Qty = (int)item["leavesQuantity"];
                detail.Price = (decimal)item["price"];
                detail.OrderedQty = (int)item["holdQuantity"];
                detail.Market = this.GetReadableExchange(item.exchange);
                // This value is the same one used for the grouping match, so a matched position
                // keeps its market.
                position.Market = detail.Market;
                string executionDateStr = item.executionDate;
                // The date string is read as four digits of year, then two of month, then two of
                // day; a string shorter than eight characters throws from Substring.
                detail.TradeDay = new DateTime(executionDateStr.Substring(0, 4).ToInt(), executionDateStr.Substring(4, 2).ToInt(), executionDateStr.Substring(6, 2).ToInt());
                executionDateStr = item.expireDay;
                detail.ExpireDay = new DateTime(executionDateStr.Substring(0, 4).ToInt(), executionDateStr.Substring(4, 2).ToInt(), executionDateStr.Substring(6, 2).ToInt());
                // Any missing fee field counts as zero, so absent fields never block the sum.
                decimal commission = item.IsDefined("commission") ? (decimal)item.commission : 0;
                decimal commissionTax = item.IsDefined("commissionTax") ? (decimal)item.commissionTax : 0;
                decimal rate = item.IsDefined("rate") ? (decimal)item.rate : 0;
                decimal lendingFee = item.IsDefined("lendingFee") ? (decimal)item.lendingFee : 0;
                decimal rightEtcCommission = item.IsDefined("rightEtcCommission") ? (decimal)item.rightEtcCommission : 0;
                decimal rightEtcCommissionTax = item.IsDefined("rightEtcCommissionTax") ? (decimal)item.rightEtcCommissionTax : 0;
                decimal manageCost = item.IsDefined("manageCost") ? (decimal)item.manageCost : 0;
                decimal manageCostTax = item.IsDefined("manageCostTax") ? (decimal)item.manageCostTax : 0;
                // The cast drops the fraction toward zero, so fees of 120.7 and 12.07 (132.77) are
                // stored as 132.
                detail.Expenses = (int)(commission + commissionTax + rate + lendingFee + rightEtcCommission + rightEtcCommissionTax + manageCost + manageCostTax);
                position.Details.Add(detail);
            }
            // This runs only after the loop, so the totals cover every detail added to every
            // group.
            TppExtensions.SetPositionSummaryFromDetail(futureCollection);
            return futureCollection;
        }
    }
}
