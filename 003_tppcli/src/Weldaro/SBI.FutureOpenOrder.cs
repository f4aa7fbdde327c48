/*
 * Sends a futures order by building a request body from the common fields plus fields mapped from
 * the input order, posting it as JSON to the order/entryNew endpoint, and parsing the reply. The
 * input order is also an output: a returned order number is written back into its OrderNumber.
 * Parse failures and API errors surface as exceptions, so a returned message always means the
 * reply had no error.
 */
using Codeplex.Data;
using Weldaro.Definitions;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        #region 先物注文

        public string FutureOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order)
        {
            var body = GetCommonField(); 

            // Conditions other than the five tested here leave blockCls as GetCommonField set it.
            if(order.OrderCondition == Weldaro.Definitions.OrderCondition.指値)
            {
                body.blockCls = "FAS";
            }
            else if (order.OrderCondition == Weldaro.Definitions.OrderCondition.FAK成行 || order.OrderCondition == Weldaro.Definitions.OrderCondition.FAK指値)
            {
                body.blockCls = "FAK";
            }
            else if(order.OrderCondition == Weldaro.Definitions.OrderCondition.FOK成行 || order.OrderCondition == Weldaro.Definitions.OrderCondition.FOK指値)
            {
                body.blockCls = "FOK";
            }
            // A price is sent only when IsNari is false for the condition.
            if(!Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
            {
                body.orderPrice = order.Price;
            }

            //逆指値の場合
            if(order.OrderKind == Weldaro.Definitions.OrderKind.逆指値)
            {
                // A stop order overrides the blockCls chosen above with FAS, whatever the
                // condition was.
                body.triggerConditionPrice = order.StopTriggerPrice;
                body.conditionCls = "GYAKUSASHI";
                body.blockCls = "FAS";
                if (Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
                {
                    body.rlimitPostConditionCls = "NARIYUKI_FAK"; // rlimitPostConditionCls; 逆指値指惜成行/逆指値指惜指値
                }
                else
                {
                    body.rlimitPostConditionCls = "SASHINE";// rlimitPostConditionCls; 逆指値指惜成行/逆指値指惜指値
                }
            }
            //成行成り行き、指成り行きの場合
            else if(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
            {
                // 引成 also forces FAS, replacing any blockCls set earlier.
                if (order.OrderCondition == Weldaro.Definitions.OrderCondition.引成)
                {
                    body.conditionCls = "HIKENARI";
                    body.blockCls = "FAS"; //雛形通り入れておくが、なぜ必要なのかはわからない
                }
                else
                {
                    body.conditionCls = "NARIYUKI";
                }
            }
            else
            {
                body.conditionCls = "SASHINE";
            }

            body.securityCd = order.GengetuCode;
            body.durationCls = "GFD";
            body.orderPattern = "TUJYO";
            // Any Side other than 買 is sent as URI, and any Market other than SOR as
            // TRADING_FLOOR.
            body.bsCls = order.Side == Weldaro.Definitions.Side.買 ? "KAI" : "URI" ;
            body.orderTradingFloorCls = order.Market == Weldaro.Definitions.Market.SOR ? "SOR" : "TRADING_FLOOR";
            body.qtyRcvd = order.Qty;

            string json = body.ToString();

            string URL = FutureHostName + "order/entryNew";
            var result = Codeplex.Data.DynamicJson.Parse(this.PostHtmlF(URL, json));

            if (result == null)
            {
                throw new ParseException("受信データの解析に失敗しました。");
            }
            string code;
            string text;

            // CheckApiError returns true on an error, and its code and text go into the exception
            // message.
            if (this.CheckApiError(result, out code, out text))
            {
                throw new OpenOrderException("先物注文送信に失敗しました。[" + code + "] [" + text + "]");
            }

            if (result.IsDefined("orderNo"))
            {
                // orderNo is read as a double and formatted with "0", so 12345.0 becomes "12345".
                // Without orderNo, OrderNumber stays unchanged.
                order.OrderNumber = ((double)result.orderNo).ToString("0");
            }

            return "注文を受け付けました。";
        }
        #endregion
    }
}
