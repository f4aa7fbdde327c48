/*
 * Posts an order correction to the broker. The endpoint is chosen from the order's BaibaiKbn, a
 * DynamicJson body is built, and the parsed response is checked. 逆指値 orders whose condOrderStsKbn
 * is not 8 send correctCondOrderInfo; all other orders send correctOrderInfo. A nonzero FuncCode
 * raises CorrectOrderException.
 */
using Codeplex.Data;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        /// <summary>
        /// 注文訂正 POST
        /// </summary>
        public override string PostCorrectOrder(baseBrokerManager.CorrectOrderArgument arg, string reqBody)
        {
            string url = "";
            // 現物 posts to stock/correct and 先物 to option/correct via MakeUriFuture. Any other
            // value falls through to margin/correct.
            if (arg.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
            {
                url = MakeUri("stock/correct");
            }
            else if (arg.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
            {
                url = MakeUriFuture("option/correct");
            }
            else
            {
                url = MakeUri("margin/correct");
            }

            var m = AccountSettingGetFunc();
            dynamic json = new DynamicJson();

            // Because && short-circuits, the MatsuiOrder cast runs only for 逆指値 orders, and it
            // throws if such an order is not a MatsuiOrder.
            if (arg.Order.OrderKind == Definitions.OrderKind.逆指値 && ((Matsui.MatsuiOrder)arg.Order).condOrderStsKbn != 8)
            {
                json.correctCondOrderInfo = new { };

                if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
                {
                    // If the current condition is already 成, a Nariyuki correction adds no price
                    // field here.
                    if (!Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(arg.Order.OrderCondition))
                    {
                        json.correctCondOrderInfo.correctReserveMarketOrderFlg = true;
                    }
                }
                else if (arg.Order.Price != arg.Order.CorrectPrice)
                { // 値段の訂正あり
                    //指値（訂正先）
                    json.correctCondOrderInfo.correctReservePrice = arg.Order.CorrectPrice.ToString();
                }

                // The trigger is compared separately from the price branch. For example, a trigger
                // of 1000 corrected to 1000 is omitted.
                if (arg.Order.StopTriggerPrice != arg.Order.CorrectStopTriggerPrice)
                { // 値段の訂正あり
                    //トリガー価格（訂正先）
                    json.correctCondOrderInfo.triggerPrice = arg.Order.CorrectStopTriggerPrice.ToString();

                }

            }
            else
            {
                // This branch always carries exactly one of marketOrderFlg or orderPrice.
                json.correctOrderInfo = new { };

                if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
                {
                    json.correctOrderInfo.marketOrderFlg = true;
                }
                else
                {
                    json.correctOrderInfo.orderPrice = arg.Order.CorrectPrice.ToString();
                }

            }


            json.pinNo = m.TradePassword;
            json.orderNo = arg.Order.OrderNumber;

            string jsonData = json.ToString();
            string respHtml = PostHtml(url, jsonData);

            MessageBody sock = new MessageBody();
            ParseMessageBody(respHtml, ref sock);

            // A failure produces a message such as "[msg] [funcCode:errorCode]".
            if (sock.FuncCode != 0)
            {
                throw new CorrectOrderException(string.Format("[{0}] [{1}:{2}]",
                    sock.ErrorMsg,
                    sock.FuncCode,
                    sock.ErrorCode));
            }

            return "";
        }
    }
}
