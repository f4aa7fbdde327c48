/*
 * Sends cancel and correction requests for futures orders to the broker's futures host, building
 * the JSON body from the object returned by GetCommonField. Each method posts through PostHtmlF,
 * parses the reply with DynamicJson, throws if parsing yields null or CheckApiError reports an
 * error code, and otherwise returns a fixed acknowledgment string.
 */
using Codeplex.Data;
using System.Net.Http;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;

namespace Weldaro
{
    public partial class SBI : Weldaro.Broker
    {
        public string FutureCancelOrder(Order order)
        {
            var CommondField = GetCommonField();
            // The cancel request always sends cancelCls "ALL_ORDER", keyed only by the order
            // number.
            CommondField.cancelCls = "ALL_ORDER";
            CommondField.orderNo = order.OrderNumber;

            string jsonText = CommondField.ToString();

            string url = FutureHostName + "order/entryNewCancel";
            var jres = DynamicJson.Parse(PostHtmlF(url, jsonText, null));
            if (jres == null)
            {
                throw new ParseException("受信データの解析に失敗しました。");
            }

            string apiErrorCode, apiErrorMsg;
            // A true result means the API reported a failure, and its code and message are put
            // into the exception text.
            if (CheckApiError(jres, out apiErrorCode, out apiErrorMsg))
            {
                throw new CancelOrderException("先物取消送信に失敗しました。[" + apiErrorCode + "] [" + apiErrorMsg + "]");
            }

            return "取消注文を受け付けました。";
        }

        public string FutureCorrectOrder(baseBrokerManager.CorrectOrderArgument arg)
        {
            var CommondField = GetCommonField();
            var order = arg.Order as SBIOrder;
            // Only orders whose IfdocoCls is "TUJYO" can be corrected, so other order types are
            // rejected before anything is sent.
            if (order.IfdocoCls != "TUJYO")
            {
                throw new CorrectOrderException("注文訂正は通常注文のみの対応です。");
            }
            // This is set first so the market-order branch below can override it with "FAK".
            CommondField.blockCls = order.BlockCls;
            // For stop orders, conditionCls is sent empty whatever the caller asked for.
            if (order.OrderKind == OrderKind.逆指値)
            {
                CommondField.conditionCls = "";
            }
            else if (arg.CorrectNariyukiOrSasine == CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
            {
                CommondField.conditionCls = "NARIYUKI";
                CommondField.blockCls = "FAK";
            }
            else
            {
                CommondField.conditionCls = "SASHINE";
            }
            CommondField.orderNo = order.OrderNumber.ToLong();
            CommondField.orderPrice = order.CorrectPrice;
            // A CorrectQty of zero keeps the unfilled remainder: for example, Qty 10 with 3
            // contracted sends 7.
            if (order.CorrectQty == 0)
            {
                CommondField.qtyRcvd = order.Qty - order.TotalContractQty; // 未約定数量
            }
            else
            {
                CommondField.qtyRcvd = order.CorrectQty;
            }

            CommondField.orderPattern = order.OrderPattern;
            CommondField.durationCls = order.DurationCls;

            string url = "";
            // New-position orders and settlement orders use different correction endpoints.
            if (order.OpenClose == OpenClose.新規)
            {
                url = FutureHostName + "order/entryNewCorrection";
            }
            else
            {
                url = FutureHostName + "order/entrySettlementCorrection";
            }

            string jsonText = CommondField.ToString();

            var jres = DynamicJson.Parse(PostHtmlF(url, jsonText, null));
            if (jres == null)
            {
                throw new ParseException("受信データの解析に失敗しました。");
            }

            string apiErrorCode, apiErrorMsg;
            if (CheckApiError(jres, out apiErrorCode, out apiErrorMsg))
            {
                throw new CorrectOrderException("先物訂正送信に失敗しました。[" + apiErrorCode + "] [" + apiErrorMsg + "]");
            }

            return "訂正注文を受け付けました。";
        }
    }
}
