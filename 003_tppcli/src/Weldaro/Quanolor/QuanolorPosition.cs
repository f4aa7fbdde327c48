/*
 * Fetches the futures position list from the broker's REST endpoint and builds a
 * PositionCollection from it. Each JSON entry is mapped to a future kind, contract code and side.
 * Entries with a security type not handled by the switch are skipped. Entries with the same kind,
 * code and side are merged into one Position, with each entry added as a Detail under it. The
 * summary figures are computed from those details once every entry is processed.
 */
using System;
using Codeplex.Data;
using Weldaro;
using Weldaro.Definitions;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        /// <summary>
        /// ポジション残一覧です、先物
        /// </summary>
        public override PositionCollection GetFuturePortfolio()
        {
            var ret = new PositionCollection(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, PositionCollection.PositionTypeArg.先物);

            var httpurl = MakeURIRest("position-list/future");
            var resultJson = (dynamic)DynamicJson.Parse(GetHtml(httpurl, null));

            // The response is checked for an error before its entries are iterated.
            CheckResponseError(resultJson);
            foreach (var item in resultJson)
            {
                var layItem = new Position();

                 layItem.BrokerType = baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート;
                layItem.ItemKind = ItemKind.Future;
                layItem.BaibaiKbn = Definitions.BaibaiKbn.先物;
                switch ((SecurityType)TppExtensions.ToInt(item.securityType))
                {case SecurityType.NIKKEI_FUTURE_LARGE:
                        layItem.FutureKind = FutureKind.日経平均先物;
                        break;

                    case SecurityType.NIKKEI_FUTURE_MINI:
                        layItem.FutureKind = FutureKind.日経平均先物ミニ;
                        break;


                    case SecurityType.TOPOX_FUTURE:
                        layItem.FutureKind = FutureKind.TOPIX先物;
                        break;

                    case SecurityType.MOTHERS_FUTURE:
                        layItem.FutureKind = FutureKind.グロース250先物;
                        break;

                    default:
                        // The default case skips the whole entry, so unlisted security types never
                        // reach the collection.
                        continue;
                }
                layItem.Name = layItem.FutureKind.ToString();
                GengetuInfo gInfo = null;

                gInfo = BrokerGengetuManager.infos[layItem.FutureKind];
                layItem.GengetuCode = item.symbol;
                // When the symbol is not in the map, Code stays unset, so such entries group only
                // with others that also lack a code.
                if (gInfo.MapByCode.ContainsKey(item.symbol))
                {
                    layItem.Code = gInfo.MapByCode[item.symbol];
                }
                // A buySell of 1 means sell and 2 means buy; any other value leaves Side at its
                // default.
                if (item.buySell == 1)
                {
                    layItem.Side = Definitions.Side.売;
                }
                else if (item.buySell == 2)
                {
                    layItem.Side = Definitions.Side.買;
                }
                // A linear search over the positions built so far. On a match, layItem is replaced
                // by the existing position, so the detail below attaches to it and the freshly
                // built object is discarded.
                var isNew = true;
                foreach (var pos in ret)
                {
                    if (pos.FutureKind == layItem.FutureKind &&
                        pos.Code == layItem.Code &&
                        pos.Side == layItem.Side)
                    {
                        layItem = pos;
                        isNew = false;
                        break;
                    }
                }
                if (isNew)
                {
                    // TategyokuKbn is derived only for new positions, since merged ones already
                    // have it.
                    layItem.TategyokuKbn = DefinitionUtil.GetTategyokuKbn(layItem.BaibaiKbn, layItem.Side);
                    ret.Add(layItem);
                }

                #region Detail
                {

                    var t = new Position.Detail();
                    t.PositionId = item["executionID"];
                    t.Qty = (int)item["leavesQuantity"];
                    t.Price = (decimal)item["price"];
                    t.OrderedQty = (int)item["holdQuantity"];

                    t.Market = GetReadableExchange(item.exchange);
                    // Each detail overwrites the position's Market, so a merged position keeps the
                    // exchange of its last entry.
                    layItem.Market = t.Market;
                    {
                        // executionDate is read as four year digits followed by two month digits
                        // and two day digits. A shorter string makes Substring throw.
                        string para = item.executionDate;
                        t.TradeDay = new DateTime(
                            para.Substring(0, 4).ToInt(),
                            para.Substring(4, 2).ToInt(),
                            para.Substring(6, 2).ToInt());
                    }
                    decimal commission = 0;
                    if (item.IsDefined("commission"))
                    {
                        commission = (decimal)item.commission;
                    }
                    decimal commissionTax = 0;
                    if (item.IsDefined("commissionTax"))
                    {
                        commissionTax = (decimal)item.commissionTax;
                    }
                    decimal expenses = 0;
                    if (item.IsDefined("expenses"))
                    {
                        expenses = (decimal)item.expenses;
                    }
                    // Missing fee fields count as zero, and the int cast truncates the sum; for
                    // example, 100 + 10.5 + 0 gives 110.
                    t.Expenses = (int)(commission + commissionTax + expenses);
                    layItem.Details.Add(t);
                }
                #endregion
            }
            // Runs only after all details are added, because the position totals are derived from
            // them.
            ret.SetPositionSummaryFromDetail();

            return ret;
        }
    }
}
