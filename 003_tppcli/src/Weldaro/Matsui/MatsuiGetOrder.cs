/*
 * Posts a JSON request for the broker's futures order list, parses the response envelope and turns
 * each returned entry into an Order inside an OrderCollection. Error codes that mean no orders
 * exist give an empty collection, and any other error throws GetOrderException. If the response
 * reports a different one-day futures setting, OneDayFutureFlg is updated and the contract-month
 * data is cleared and fetched again before any orders are mapped. Each entry's numeric codes are
 * then translated into product, open/close, side, order condition, stop trigger and execution
 * details.
 */
using Codeplex.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        private OrderCollection GetFutureOrders(bool all)
        {
            var ret = new OrderCollection(baseBrokerManager.BrokerTypeArgument.松井, Definitions.ItemKind.Future);
            dynamic j = new DynamicJson();
            j.orderNo = 0;
            j.sortTerm = new { sortKey = 4, sortType = 1 };
            // The all argument only changes narrowDownValue: 0 when true and 1 when false. The
            // server decides how each value filters the list.
            j.narrowDownTerm = new { narrowDownKey = 1, narrowDownValue = all ? 0 : 1 };
            // Only one request is made, starting at the first order and asking for at most 500, so
            // no further pages are fetched.
            j.countTerm = new { startCount = 1, maxCount = 500 };
            var body = (string)j.ToString();
            var ret_str = PostHtml(MakeUriFuture("option/order/list"), body, null);
            MessageBody message = new MessageBody();
            ParseMessageBody(ret_str, ref message);
            // A nonzero FuncCode always ends the method here, either with the empty collection or
            // with an exception.
            if (message.FuncCode != 0)
            {
                if (message.FuncCode == 50101 && message.ErrorCode == -3510)
                {
                    // An empty statement marks this code pair as a tolerated no-orders case.
                    ;// 楽天と違い、注文がない場合はシステムエラー（1004）とならない
                }
                else if ((message.FuncCode == 2005 && message.ErrorCode == -21)
                    || (message.FuncCode == 2005 && message.ErrorCode == -20))
                {
                    //「注文はありません。」「一暦分の注文情報はありません。」
                    ; // 注文がない時は最初のリクエストでOption/orderlistが無いというエラーが返ってくる為、何もせず無視する。
                }
                else
                {
                    throw new GetOrderException(string.Format("先物注文一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", message.FuncCode, message.ErrorCode, message.ErrorMsg));
                }
                return ret;
            }

            // The flag is read only when present, and its value is compared with the stored
            // setting.
            if (message.Data.IsDefined("dayFutOrderFlg") == true)
            {
                bool flg = message.Data["dayFutOrderFlg"];
                if (OneDayFutureFlg != flg)
                {
                    if (flg == true) TraceInformation("一日先物への設定変更を検出しました。");
                    else TraceInformation("通常先物への設定変更を検出しました。");
                    OneDayFutureFlg = flg;
                    // The cached contract-month data is cleared before GetGengetu is called, so
                    // the reload starts from an empty manager.
                    BrokerGengetuManager.Clear();
                    GetGengetu();
                }
            }

            // A successful response without optionOrderList returns the empty collection.
            if (message.Data.IsDefined("optionOrderList") == false)
            {
                return ret;
            }

            var json = message.Data.optionOrderList.ToString();
            var orders = JsonConvert.DeserializeObject<List<JsonFutureOrder>>(json);
            foreach (JsonFutureOrder order in orders)
            {
                // Only optionTypeKbn values 1, 2, 3 and 5 are mapped. Any other value, such as 4,
                // skips the entry entirely.
                FutureKind fk = FutureKind.なし;
                if (order.optionTypeKbn == 1)
                {
                    fk = FutureKind.日経平均先物;
                }
                else if (order.optionTypeKbn == 2)
                {
                    fk = FutureKind.日経平均先物ミニ;
                }
                else if (order.optionTypeKbn == 3)
                {
                    fk = FutureKind.TOPIX先物;
                }
                else if (order.optionTypeKbn == 5)
                {
                    fk = FutureKind.グロース250先物;
                }
                else
                {
                    continue;
                }
                var o = new Order();
                o.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                o.ItemKind = Definitions.ItemKind.Future;
                o.BaibaiKbn = BaibaiKbn.先物;
                o.FutureKind = fk;
                o.Name = fk.ToString();
                // The month is padded to two digits, so contractMonth 6 becomes "06" after the
                // year and a slash.
                o.Code = string.Format("{0}/{1:00}", order.contractYear, order.contractMonth);
                // DateTime.Parse throws on text it cannot read, which aborts the whole list rather
                // than just this entry.
                o.OrderDate = DateTime.Parse(order.applyDtTm);
                o.Expire = DateTime.Parse(order.validDt);
                o.OrderNumber = ((int)order.orderNo).ToString();
                o.OrderStatus = OrderStateNameSet.GetName((OrderState)order.orderStsKbn);
                var mk = (MethodKbn)order.methodKbn;
                // A MethodKbn matching none of the four values leaves OpenClose at its default.
                // MarginKbn is set only for the one-day variants.
                if (mk == MethodKbn.OP_F_NEW || mk == MethodKbn.F_ONEDAY_NEW)
                {
                    o.OpenClose = Definitions.OpenClose.新規;
                    if (mk == MethodKbn.F_ONEDAY_NEW)
                    {
                        o.MarginKbn = MarginKbn.一日;
                    }
                }
                else if (mk == MethodKbn.OP_F_RET || mk == MethodKbn.F_ONEDAY_RET)
                {
                    o.OpenClose = Definitions.OpenClose.返済;
                    if (mk == MethodKbn.F_ONEDAY_RET)
                    {
                        o.MarginKbn = MarginKbn.一日;
                    }
                }
                // A tradeTypeCd other than BUY or SELL leaves Side at its default. The display
                // label below is built from whatever these three fields hold.
                var side = (Side)order.tradeTypeCd;
                if (side == Side.BUY)
                {
                    o.Side = Definitions.Side.買;
                }
                else if (side == Side.SELL)
                {
                    o.Side = Definitions.Side.売;
                }
                o.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(o.BaibaiKbn, o.OpenClose, o.Side);

                // orderNominal is cast straight to uint with no range check.
                o.Qty = (uint)order.orderNominal;
                if (order.conditionKbn == 0)
                {
                    // 通常注文
                    var om = (OrderMethodFuture)order.inputOpExecCondKbn;
                    // If inputOpExecCondKbn matches none of the listed values, OrderCondition is
                    // left unassigned. SASINARI maps to 不成 in both the market and the limit
                    // branch.
                    if (order.marketOrderFlg == true)
                    {
                        // 成行

                        if (om == OrderMethodFuture.NONE)
                        {
                            o.OrderCondition = OrderCondition.成行;
                        }
                        else if (om == OrderMethodFuture.HIKE)
                        {
                            o.OrderCondition = OrderCondition.引成;
                        }
                        else if (om == OrderMethodFuture.SASINARI)
                        {
                            o.OrderCondition = OrderCondition.不成;
                        }
                        else if (om == OrderMethodFuture.FAK)
                        {
                            o.OrderCondition = OrderCondition.FAK成行;
                        }
                    }
                    else
                    {
                        // 指値
                        o.Price = order.orderPrice.ToDecimal();

                        if (om == OrderMethodFuture.NONE)
                        {
                            o.OrderCondition = OrderCondition.指値;
                        }
                        else if (om == OrderMethodFuture.HIKE)
                        {
                            o.OrderCondition = OrderCondition.引指;
                        }
                        else if (om == OrderMethodFuture.SASINARI)
                        {
                            o.OrderCondition = OrderCondition.不成;
                        }
                        else if (om == OrderMethodFuture.FAK) 
                        {
                            o.OrderCondition = OrderCondition.FAK指値;
                        }
                    }
                }
                else
                {
                    // 逆指値、ストップ
                    if (order.conditionKbn == 1)
                    {
                        // conditionKbn 1 sets only OrderKind. conditionKbn 2 sets OrderCondition
                        // to その他, but when condOrderInfo is present that value is overwritten just
                        // below.
                        o.OrderKind = OrderKind.逆指値;
                    }
                    else if (order.conditionKbn == 2)
                    {
                        o.OrderCondition = OrderCondition.その他;
                    }
                    if (order.condOrderInfo != null)
                    {
                        // This is a case-sensitive string comparison. Anything other than exactly
                        // "true", including null, takes the limit branch and reads
                        // correctReservePrice.
                        if (order.condOrderInfo.correctReserveMarketOrderFlg == "true")
                        {
                            o.OrderCondition = OrderCondition.成行;
                        }
                        else
                        {
                            o.OrderCondition = OrderCondition.指値;
                            o.Price = order.condOrderInfo.correctReservePrice.ToDecimal();
                        }
                        o.StopTriggerPrice = order.condOrderInfo.triggerPrice.ToDecimal();
                    }
                }

                if (order.executionList != null)
                {
                    // The average fill price is weighted by quantity. For example, fills of 2 at
                    // 100 and 1 at 130 give a sum of 330 over a quantity of 3, which is 110.
                    decimal contractSum = 0;
                    uint contractQty = 0;
                    foreach (var k in order.executionList)
                    {
                        var c = new Order.ContractOrder();
                        c.Date = DateTime.Parse(k.execDtTm);
                        c.Qty = (uint)k.execNominal;
                        c.Price = k.execPrc.ToDecimal();
                        o.ContractOrders.Add(c);

                        contractSum += c.Price * c.Qty;
                        contractQty += c.Qty;
                    }
                    // Checking the sum rather than the quantity avoids dividing by zero when there
                    // are no fills. It also leaves both totals unset when every fill has a zero
                    // price or quantity.
                    if (contractSum > 0)
                    {
                        o.TotalContractQty = contractQty;
                        o.ContractAvePrice = contractSum / contractQty;
                    }
                }

                // Each entry that gets this far is added, even if some of its fields could not be
                // mapped.
                ret.Add(o);
            }
            return ret;
        }
    }
}
