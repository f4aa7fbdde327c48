/*
 * Builds a futures settlement (close) order for one position as a dynamic JSON object, starting
 * from the fields returned by GetCommonField. It posts the order to the entrySettlement endpoint
 * and turns the reply into either an acceptance message or an exception. The order condition and
 * any stop setting decide the block, condition and price fields. The input order's priority
 * decides how the open interests to close are chosen.
 */
using Codeplex.Data;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using System.Net.Http;
using AngleSharp.Css.Dom;
using AngleSharp;
using AngleSharp.Dom;
using Weldaro.Definitions;

// 先物返済系

namespace Weldaro
{
    public partial class SBI : Broker
    {
        #region 返済注文（建玉指定）先物
        public override string PostCloseFuture(Position position)
        {
            // Only the first input order on the position is sent; any further entries are not read
            // here.
            Position.InputOrder inputOrder = position.InputOrders[0];
            dynamic o = GetCommonField();

            #region 注文条件　ストップ条件　入力項目
            // If the condition matches none of these cases, blockCls keeps whatever GetCommonField
            // set. A stop order or 引成 below overwrites it with FAS.
            if (inputOrder.OrderCondition == OrderCondition.指値)
            {
                o.blockCls = "FAS";
            }
            else if (inputOrder.OrderCondition == OrderCondition.FAK成行 || inputOrder.OrderCondition == OrderCondition.FAK指値)
            {
                o.blockCls = "FAK";
            }
            else if (inputOrder.OrderCondition == OrderCondition.FOK成行 || inputOrder.OrderCondition == OrderCondition.FOK指値)
            {
                o.blockCls = "FOK";
            }

            // Market (nari) conditions carry no limit price, so orderPrice is set only for
            // limit-type conditions.
            if (!Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))
            {
                o.orderPrice = inputOrder.Price;
            }
            if (inputOrder.HaveStopOrder)
            {
                o.triggerConditionPrice = inputOrder.StopTriggerPrice;
                o.conditionCls = "GYAKUSASHI";
                // A stop order is sent as FAS even when FAK or FOK was chosen above. Its
                // post-trigger class then follows whether the base condition is market or limit.
                o.blockCls = "FAS";
                if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))
                {
                    o.rlimitPostConditionCls = "NARIYUKI_FAK";
                }
                else
                {
                    o.rlimitPostConditionCls = "SASHINE";
                }
            }
            else if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(inputOrder.OrderCondition))
            {
                if (inputOrder.OrderCondition == OrderCondition.引成)
                {
                    o.conditionCls = "HIKENARI";
                    o.blockCls = "FAS";
                }
                else
                {
                    o.conditionCls = "NARIYUKI";
                }
            }
            else
            {
                o.conditionCls = "SASHINE";
            }

            o.securityCd = position.GengetuCode;     // 銘柄付き限月
            o.durationCls = "GFD";                   // 注文有効区分: GFD固定
            o.orderPattern = "TUJYO";                // 決済区分: TUJYO固定
            // Closing reverses the side: a long (買) position is settled with URI and a short one
            // with KAI.
            o.bsCls = position.Side == Side.買 ? "URI": "KAI"; // 売買区分: 売建を決済する場合はURIを指定すること
            o.orderTradingFloorCls = inputOrder.Market == Market.SOR ? "SOR": "TRADING_FLOOR";
            o.qtyRcvd = inputOrder.Qty;
            #endregion

            #region 反対売買指定
            // If the priority matches none of these branches, no sortCls is set here.
            if (inputOrder.InputOrderPriority == OrderPriorityForInput.なし)
            {
                // With no priority, each open interest is listed explicitly with its two ids and
                // the quantity to close from it.
                o.sortCls = "SENTAKU";
                var positionList = new List<object>();
                foreach (var oi in inputOrder.OpenInterests)
                {
                    var row = new { positionId = oi.PositionId.ToLong(), positionIdSub = oi.PositionIdSub.ToLong(), orderQty = oi.OrderQty };
                    positionList.Add(row);
                }
                o.positionList = positionList;
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.単価益順)
            {
                if (position.Side == Side.買)
                {
                    // For a long, the lowest entry price gives the largest gain when selling, so
                    // profit order closes the cheapest lots first. For a short it is the reverse,
                    // and loss order mirrors both cases.
                    o.sortCls = "HIKUI_JYUN";
                }
                else
                {
                    o.sortCls = "TAKAI_JYUN";
                }
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.単価損順)
            {
                if (position.Side == Side.買)
                {
                    o.sortCls = "TAKAI_JYUN";
                }
                else
                {
                    o.sortCls = "HIKUI_JYUN";
                }
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.建日古い順)
            {
                o.sortCls = "HURUI_JYUN";
            }
            else if (inputOrder.InputOrderPriority == OrderPriorityForInput.建日新しい順)
            {
                o.sortCls = "ATARASII_JYUN";
            }
            #endregion

            string url = FutureHostName + "order/entrySettlement";
            string body = o.ToString();
            string content = this.PostHtmlF(url, body, (Hashtable)null);

            // 必ずJSON形式で返ってくるとは限らない
            dynamic response = DynamicJson.Parse(content);
            // A null parse result is treated as an unreadable reply rather than passed on to the
            // API error check.
            if (response == null)
            {
                throw new ParseException("受信データの解析に失敗しました。");
            }

            string statusCode = null;
            string message = null;
            // CheckApiError reports a failing status through its out parameters, which are placed
            // in the exception message.
            if (CheckApiError(response, out statusCode, out message))
            {
                throw new CloseOrderException($"先物返済送信に失敗しました。[{statusCode}] [{message}]");
            }

            return "先物返済注文を受け付けました。";
        }
        #endregion
    }
}
