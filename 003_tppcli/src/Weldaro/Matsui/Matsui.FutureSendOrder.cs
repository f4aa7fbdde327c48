/*
 * Builds and posts a futures order request to the broker: a new order when an input order is
 * given, or a close (payment) order when it is null. FutureSendOrder picks the endpoint and method
 * code from whether order is null and from OneDayFutureFlg. It fills a DynamicJson body with
 * price, quantity, side, execution condition and, for stop orders, a nested condition block, then
 * adds per-contract details when a position is given. The body goes out through PostHtml and the
 * reply is parsed with ParseMessageBody, raising an exception on failure.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing.Text;
using Newtonsoft.Json;
using Codeplex.Data;
using System.Net.Http;
using System.Net.Sockets;
using Quanolor.ApiNext.Dist.GRPCProto;
using Grpc.Core;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        #region 先物注文、持出し
        public string FutureSendOrder(baseBrokerManager.CommandOpenOrder.InputOrder order, Position position)
        {
            var targetOrder = order as baseBrokerManager.CommandOpenOrder.InputOrder;

            // When a position is given, the order fields come from a close order that
            // MakeCloseOrder builds from it. The endpoint and quantity still follow whether order
            // is null, not position.
            if (position != null)
            {
                var closeOrder = new baseBrokerManager.CommandCloseOrder.InputCloseOrder();

                baseBrokerManager.CommandCloseOrder.MakeCloseOrder(closeOrder, position);

                targetOrder = closeOrder;
            }

            string uri = "";
            // A non-null order selects the new-order endpoint. A null order selects the payment
            // endpoint, which then relies on position to supply targetOrder.
            if (order != null)
            {
                uri = MakeUriFuture("option/order/newCom");
            }
            else
            {
                uri = MakeUriFuture("option/order/paymentCom");
            }

            dynamic json = new DynamicJson();

            // Conditions that IsNari accepts send a market flag and no price; all others send the
            // price as a string.
            if (DefinitionUtil.OrderConditionNameSet.IsNari(targetOrder.OrderCondition))
            {
                json.marketOrderFlg = true;
            }
            else
            {
                json.orderPrice = targetOrder.Price.ToString();
            }

            if (order != null)
            {
                // Quantity is sent at the top level only for new orders; close quantities go per
                // contract in opPositionDetailsList.
                json.orderNominal = targetOrder.Qty;
            }

            // The method code depends on OneDayFutureFlg and the new/close choice. For example, a
            // one-day new order gives 51 and a regular close gives 42.
            int methodKbn = 0;
            if (OneDayFutureFlg)
            {
                methodKbn = order != null ? 51 : 52; 
            }
            else
            {
                methodKbn = order != null ? 41 : 42;
            }
            json.methodKbn = methodKbn;

            // Side.買 maps to 3 and Side.売 to 1; any other side leaves tradeTypeCd unset.
            if(targetOrder.Side == Definitions.Side.買)
            {
                json.tradeTypeCd = 3;
            }
            else if (targetOrder.Side == Definitions.Side.売)
            {
                json.tradeTypeCd = 1;
            }

            // The execution condition stays 0 unless a check matches: 不成 gives 3, IsHike gives 2,
            // and either FAK kind gives 4. The checks run in that order, so the first match wins.
            int inputOpExecCondKbn = 0;
            if (targetOrder.OrderCondition == Definitions.OrderCondition.不成)
            {
                inputOpExecCondKbn = 3;
            }
            else if (DefinitionUtil.OrderConditionNameSet.IsHike(targetOrder.OrderCondition))
            {
                inputOpExecCondKbn = 2;
            }
            else if (targetOrder.OrderCondition == Definitions.OrderCondition.FAK成行 || targetOrder.OrderCondition == Definitions.OrderCondition.FAK指値)
            {
                inputOpExecCondKbn = 4;
            }
            json.inputOpExecCondKbn = inputOpExecCondKbn;

            json.validTermKbn = 3;
            json.conditionKbn = 0;
            // For 逆指値 orders, the plain price, market flag and execution condition are removed.
            // They are replaced by a condOrderInfo block with the trigger price as a string and
            // either a market flag or the numeric price.
            if (targetOrder.OrderKind == Definitions.OrderKind.逆指値)
            {
                json.Delete("orderPrice");
                json.Delete("marketOrderFlg");
                json.Delete("inputOpExecCondKbn");

                json.conditionKbn = 1;

                json.condOrderInfo = new { };

                if (DefinitionUtil.OrderConditionNameSet.IsNari(targetOrder.OrderCondition))
                {
                    json.condOrderInfo.correctReserveMarketOrderFlg = true;
                }
                else
                {
                    json.condOrderInfo.correctReservePrice = targetOrder.Price;
                }
                json.condOrderInfo.triggerPrice = targetOrder.StopTriggerPrice.ToString();

            }
            if (position != null)
            {
                json.specifiedRefundFlg = true;

                List<object> opPositionDetailsList = new List<object>();
                // Only the first input order's open interests are read, and entries with zero
                // OrderQty are skipped.
                foreach (var current in position.InputOrders[0].OpenInterests)
                {
                    if (current.OrderQty != 0)
                    {
                        object entry = new { opPositionNo = current.PositionId.ToLong(), orderNominal = current.OrderQty, orderPrice = current.Price.ToString(), contractDate = current.TradeDate.ToString("yyyy/MM/dd") };
                        // Non-one-day futures also send validTimeLimit, which is the end trade
                        // date looked up by FutureKind and GengetuCode.
                        if (!OneDayFutureFlg)
                        {
                            var targetGengetu = BrokerGengetuManager.infos[targetOrder.FutureKind].GengetuItemByCode[targetOrder.GengetuCode];
                            entry = new { opPositionNo = current.PositionId.ToLong(), orderNominal = current.OrderQty, orderPrice = current.Price.ToString(), contractDate = current.TradeDate.ToString("yyyy/MM/dd"), validTimeLimit = targetGengetu.EndTradeDate };
                        }
                        opPositionDetailsList.Add(entry);
                    }
                }
                json.opPositionDetailsList = opPositionDetailsList;
            }

            // The trade password from the current account settings is sent as pinNo.
            var account = AccountSettingGetFunc();
            json.pinNo = account.TradePassword;
            json.dscrCd = targetOrder.GengetuCode;

            if (order != null)
            {
                json.paymentReserveKbn = 0;
            }

            var postData = (string)json.ToString();

            var res = PostHtml(uri, postData, null);

            MessageBody messageBody = new MessageBody();
            ParseMessageBody(res, ref messageBody);
            // A nonzero FuncCode means failure. The exception type follows the new/close choice,
            // and its message holds the error text, function code and error code.
            if (messageBody.FuncCode != 0)
            {
                if(order != null)
                {
                    throw new OpenOrderException($"[{messageBody.ErrorMsg}] [{messageBody.FuncCode}:{messageBody.ErrorCode}]");
                }
                else
                {
                    throw new CloseOrderException($"[{messageBody.ErrorMsg}] [{messageBody.FuncCode}:{messageBody.ErrorCode}]");
                }
            }

            // Success returns an empty string; nothing is taken from the reply.
            return "";
        }

        #endregion
    }
}
