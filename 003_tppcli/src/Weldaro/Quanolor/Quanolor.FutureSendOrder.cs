/*
 * Builds and sends a futures order through the REST API, either to open a position (when order is
 * given) or to close one (when order is null and the position's first InputOrders entry supplies
 * the details). The method fills a DynamicJson body with the expiry day, exchange, side, order
 * type, time in force and price fields, and adds stop-trigger fields for stop orders. It posts the
 * body and turns any error in the response into an OpenOrderException or a CloseOrderException,
 * depending on which path is running. On success it writes the returned orderID back onto an
 * opening order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using HashAlgorithm = System.Security.Cryptography.HashAlgorithm;

using System.Linq;

using System.Web;
using System.Security.Cryptography;

using System.Net.Http;
using System.Net.Http.Headers;


using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;

using System.Windows;
using System.IO.Pipes;

using Codeplex.Data;

using Newtonsoft.Json.Linq;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
   

        /// <summary>
        /// Precondition: when order is null, position must be non-null and have at least one
        /// InputOrders entry, because that first entry is read for market, condition, price and
        /// quantity. The only return value is an empty string, and failures are thrown instead.
        /// </summary>
        public string FutureSendOrder(baseBrokerManager.CommandOpenOrder.InputOrder order, Broker.Position position)
        {

            string url = MakeURIRest("order/future");
            dynamic obj = new Codeplex.Data.DynamicJson();

            // A fresh MakeReqId value is appended as a query parameter on each call.
            url += "?requestId=" + MakeReqId();

            System.DateTime d = this.GetFutureEnableTradeDay();
            // The trade day is formatted as eight yyyyMMdd digits and sent as a number, not as a
            // date string.
            obj.expireDate = TppExtensions.ToLong(d.ToString("yyyyMMdd"));
            if (GetFutureExchange(d) == Exchange.DAISHOHASEI_NICCHU)
            {
                obj.exchange = "OD";
            }
            else 
            {
                obj.exchange = "OE";
            }


            if (order != null)
            {
                obj.tradeType = 1;
            }
            else
            {
                obj.tradeType = 2;
            }
            
            if (order != null)
            {
                if (order.Market == Weldaro.Definitions.Market.SOR)
                {
                    // The suffix is appended to the exchange code already chosen, so "OD" becomes
                    // "OD-SOR".
                    obj.exchange += "-SOR";
                }
            }
            else
            {
                if (position.InputOrders[0].Market == Weldaro.Definitions.Market.SOR)
                {
                    obj.exchange += "-SOR";
                }
            }


            int bs =0 ;
            if (order != null )
            {
                if (order.Side == Weldaro.Definitions.Side.買)
                {
                    bs = 2;
                }
                else if (order.Side == Weldaro.Definitions.Side.売)
                {
                    bs = 1;
                }
            }
            else if (position != null)
            {
                // For a close, the mapping is the reverse of the opening mapping: a position of
                // side 買 sends 1, while an order of side 買 sends 2. If no side matches, 0 is sent.
                if (position.Side == Weldaro.Definitions.Side.買)
                {
                    bs = 1;
                }
                if (position.Side == Weldaro.Definitions.Side.売)
                {
                    bs = 2;
                }
            }

            obj.buySell = bs;


            // This placeholder is always replaced, because every switch case either assigns a type
            // or throws.
            FrontOrderType orderType = ((FrontOrderType)(0));

            var Condition = (order == null) ? position.InputOrders[0].OrderCondition : order.OrderCondition;

            switch (Condition)
            {
                case Weldaro.Definitions.OrderCondition.指値:
                case Weldaro.Definitions.OrderCondition.FAK指値:
                case Weldaro.Definitions.OrderCondition.FOK指値:
                    orderType = FrontOrderType.SASINE;
                    break;
                case Weldaro.Definitions.OrderCondition.引指:
                    orderType = FrontOrderType.HIKESASI_HASEI;
                    break;
                case Weldaro.Definitions.OrderCondition.FAK成行:
                case Weldaro.Definitions.OrderCondition.FOK成行:
                    orderType = FrontOrderType.MO;
                    break;
                case Weldaro.Definitions.OrderCondition.引成:
                    orderType = FrontOrderType.HIKENARI_HASEI;
                    break;
                default:
                    string mess = "執行条件は指値、引指、成行、引成のみ選択出来ます。";
                    // An unsupported condition is rejected before anything is sent, and the
                    // exception type follows the open or close path.
                    if (order != null) throw new OpenOrderException(mess);
                    else throw new CloseOrderException(mess);
            }

            obj.frontOrderType = (int)orderType;

            TimeInForce tInForce = TimeInForce.FAS;
            string cond = Condition.ToString();
            // The check relies on the enum names containing "FAK" or "FOK". For example, FOK指値
            // gives SASINE with FOK, while 引成 has neither and is forced to FAK below. Every other
            // condition keeps FAS.
            if (cond.Contains("FAK"))
            {
                tInForce = TimeInForce.FAK;
            }
            else if (cond.Contains("FOK"))
            {
                tInForce = TimeInForce.FOK;
            }
            else if (Condition == Weldaro.Definitions.OrderCondition.引成)
            {
                tInForce = TimeInForce.FAK;
            }
            obj.timeInForce = (int)tInForce;

            //決済銘柄情報をセット
            if (order == null)
            {
                List<object> closePositions = new List<object>();
                // Each open interest becomes one HoldID/Qty pair, so a position with no open
                // interests sends an empty closePositions list.
                foreach (var open in position.InputOrders[0].OpenInterests)
                {
                    
                    object cp = new
                    {
                        HoldID = open.PositionId,
                        Qty     = open.OrderQty
                    };
                    closePositions.Add(cp);
                }
                obj.closePositions = closePositions;
            }

            if (!Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(Condition))
            {
                // Price is sent only when IsNari reports false for the condition.
                obj.price = (order == null) ? position.InputOrders[0].Price : order.Price;
            }


            if ((order != null && order.OrderKind == Weldaro.Definitions.OrderKind.逆指値) || (position != null && position.InputOrders[0].HaveStopOrder))
            {
                var trigpri = (order == null) ? position.InputOrders[0].StopTriggerPrice : order.StopTriggerPrice;
                var trigdir = (order == null) ? position.InputOrders[0].StopTriggerDir : order.StopTriggerDir;

                //逆指値フラグで逆指値
                obj.frontOrderType = (int)30; //30 がreverseLimitOrder用のfrontOrderType
                // TriggerSec is fixed at 1, and UnderOver is 2 for 以上 and 1 for any other
                // direction.
                obj.reverseLimitOrder = new { TriggerSec = 1, TriggerPrice = trigpri, UnderOver = (trigdir == Weldaro.Definitions.StopTriggerDir.以上) ? 2 : 1 };

                // The after-hit type defaults to 1. It changes to 2, with afterHitPrice set to the
                // normal price, only when IsNari is false.
                int ForAfterHitOrderType = 1;
                if (!Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(Condition))
                {
                    //通常の指値を入れる場合は２（指値）をセットする。
                    ForAfterHitOrderType = 2;
                    var ahp = (order == null) ? position.InputOrders[0].Price : order.Price;
                    obj.reverseLimitOrder.afterHitPrice = ahp;

                }
                obj.reverseLimitOrder.afterHitOrderType = ForAfterHitOrderType;
            }



            obj.symbol = (order == null) ? position.GengetuCode : order.GengetuCode;
            obj.quantity = (order == null) ? position.InputOrders[0].Qty : order.Qty;




            // obj.ToString() serializes the dynamic object as the JSON request body.
            string data = PostHtml(url, obj.ToString(), null);
            var jarray = Codeplex.Data.DynamicJson.Parse(data);
            try
            {
                CheckResponseError(jarray);

            }
            catch (Exception ex)
            {
                // Only the message of the original exception is kept in the rethrown exception.
                if (order != null) throw new OpenOrderException(ex.Message);
                else throw new CloseOrderException(ex.Message);
            }

            //エラーなしの場合は取引結果がセットされる
            if (order != null && jarray.IsDefined("orderID"))
            {
                // The order number is recorded only for opening orders, and only when the response
                // defines orderID.
                order.OrderNumber = (string)jarray.orderID;
            }


            return "";


        }


    }

}
