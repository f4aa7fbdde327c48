/*
 * Builds and sends stock orders to a REST order endpoint for both opening and closing trades;
 * futures go to FutureSendOrder instead. PostOpenOrder passes only the order and PostCloseOrder
 * passes only the position, and SendOrder uses whichever one is non-null to fill each JSON field.
 * It then posts the body, checks the reply, and turns any error into an open-order or close-order
 * exception.
 */
using Codeplex.Data;
using System;
using System.Collections.Generic;
using Weldaro.Definitions;
using static Weldaro.Definitions.DefinitionUtil;
using static Weldaro.baseBrokerManager;

namespace Weldaro.Quanolor
{
	public partial class Quanolor : Broker
	{
		//新規注文
		public override string PostOpenOrder(CommandOpenOrder.InputOrder order, string reqBoduy)
		{
			// Item kinds other than Stock and Future send nothing and return an empty string.
			if (order.ItemKind == ItemKind.Stock)
			{
				return SendOrder(order, null);
			}
			else if (order.ItemKind == ItemKind.Future)
			{
				return FutureSendOrder(order, null);
			}

			return "";
		}

		private string SendOrder(CommandOpenOrder.InputOrder order, Position position)
		{
			string urlPath = MakeURIRest("order/");

			int cashMarginValue = 0;
			dynamic json = new DynamicJson();

			// Exactly one of order or position is expected to be non-null; if both are null, this
			// line throws a NullReferenceException.
			BaibaiKbn baibai = (order != null) ? order.BaibaiKbn : position.BaibaiKbn;
			// 現物信用区分
			if (baibai == BaibaiKbn.現物)
			{
				urlPath += "stock";
			}
			else if (baibai == BaibaiKbn.信用)
			{
				urlPath += "margin";

				// A non-null order means a new margin trade (tradeType 1); otherwise it is a
				// repayment (tradeType 2) that must list the holdings being closed.
				if (order != null)
				{
					cashMarginValue = 1; // 新規
				}
				else
				{
					cashMarginValue = 2; // 返済

					// 返済ポジの情報をセット
					var closePositions = new List<object>();
					// Only the first input order's open interests are read, and each one becomes a
					// HoldId/Qty pair.
					foreach (var oi in position.InputOrders[0].OpenInterests)
					{
						var closePosition = new { HoldId = oi.PositionId, Qty = oi.OrderQty };
						closePositions.Add(closePosition);
					}
					json.closePositions = closePositions;
				}

				json.tradeType = cashMarginValue;

				// 信用取引区分
				MarginTradeType marginTradeType = MarginTradeType.SEIDO; // 制度信用

				// Any margin kind other than 一般 or 一日 keeps the default SEIDO type.
				MarginKbn marginKbn = (order != null) ? order.MarginKbn : position.MarginKbn;
				if (marginKbn == MarginKbn.一般) {
					marginTradeType = MarginTradeType.IPPAN_CHOKI; // 一般長期
				}
				else if (marginKbn == MarginKbn.一日) {
					marginTradeType = MarginTradeType.IPPAN_TANKI; // 一般短期
				}

				json.marginTradeType = (int)marginTradeType;
			}

			// 注文ID
			urlPath += "?requestId=" + MakeReqId();

			// 売買区分
			int sell_buy = 0;
			if (order != null)
			{
				// New orders send buy as 2 and sell as 1; closing reverses the side, so closing a
				// long (買) position sends 1.
				if (order.Side == Definitions.Side.買) { sell_buy = 2; }
				if (order.Side == Definitions.Side.売) { sell_buy = 1; }
			}
			else if (position != null)
			{
				if (position.Side == Definitions.Side.買) { sell_buy = 1; } // 返済時は売却
				if (position.Side == Definitions.Side.売) { sell_buy = 2; }
			}
			json.buySell = sell_buy;

			//  銘柄市場コード
			Definitions.Market market = (order != null) ? order.Market : position.InputOrders[0].Market;

			// 有効期限 
			DateTime nouki = GetEnableTradeDay(DateTime.Now, market);
			// The expiry is sent as a number, not a string: the trade day is formatted as eight
			// year-month-day digits and then converted to a long.
			json.expireDate = (nouki.ToString("yyyyMMdd").ToLong());

			// 過去日受渡指定
			json.deliveryType = 2;

			// 預かり区分
			AzukariKbn azukariKbn = (order != null) ? order.AzukariKbn : position.InputOrders[0].AzukariKbn;
			// Any custody kind other than 一般 or 法人 maps to TOKUTEI.
			AccountType acuntType = AccountType.TOKUTEI; //特定
			if (azukariKbn == AzukariKbn.一般) {
				acuntType = AccountType.IPPAN; // 一般
			}
			else if (azukariKbn == AzukariKbn.法人) {
				acuntType = AccountType.SOGO; // 総合
			}
			json.accountType = (int)acuntType;

			// 注文区分
			OrderCondition condition = (order != null) ? order.OrderCondition : position.InputOrders[0].OrderCondition;
			// For stop orders, the mapped value set here is overwritten with 30 further down.
			json.frontOrderType = (int)FrontOrderTypeEnumSet.GetBrokerEnum(condition);

			// 成・逆成指でなければ(成り指でなければ) => 価格
			if (!OrderConditionNameSet.IsNari(condition))
			{
				json.price = (order != null) ? order.Price : position.InputOrders[0].Price;
			}

			// 逆指し
			if ((order != null && order.OrderKind == OrderKind.逆指値) || (position != null && position.InputOrders[0].HaveStopOrder))
			{
				// 逆指トリガー価格
				decimal stopOrderPrice = (order != null) ? order.StopTriggerPrice : position.InputOrders[0].StopTriggerPrice;
				// 逆指トリガーチエック以下、以上
				StopTriggerDir stopTriggerCheck = (order != null) ? order.StopTriggerDir : position.InputOrders[0].StopTriggerDir;

				//指値のため逆指値
				json.frontOrderType = 30;

				// underOver is 2 for a 以上 (at-or-above) trigger and 1 for every other direction.
				json.reverseLimitOrder = (new { triggerSec = 1, triggerPrice = (stopOrderPrice), underOver = (((stopTriggerCheck == StopTriggerDir.以上) ? 2 : 1)) });

				// 逆指トリガー後の発行する注文
				int afterHitOrderType = 1;
				// After the trigger fires, a limit order (2) also sends afterHitPrice; a market
				// condition keeps type 1 with no price.
				if (!OrderConditionNameSet.IsNari(condition))
				{     // 指値
					afterHitOrderType = 2;

					var price = (order != null) ? order.Price : position.InputOrders[0].Price;
					json.reverseLimitOrder.afterHitPrice = price;
				}
				json.reverseLimitOrder.afterHitOrderType = afterHitOrderType;
			}

			// 銘柄
			json.symbol = (order != null) ? order.Code.ToString() : position.Code;

			// 市場コード
			json.exchange = MarketStringSet.GetName(market);

			// 株数
			json.quantity = (order != null) ? order.Qty : position.InputOrders[0].Qty;

			string data = json.ToString();

			// Parsing happens outside the try block, so an unparsable reply propagates as-is
			// rather than being wrapped.
			string resText = PostHtml(urlPath, data, null);
			dynamic post = DynamicJson.Parse(resText);

			try
			{
				// 返答のエラーチエック
				CheckResponseError(post);
			}
			catch (Exception ex)
			{
				// Only the message is carried over; the original exception is not attached.
				if (order != null)
				{
					throw new OpenOrderException(ex.Message);
				}
				else
				{
					throw new CloseOrderException(ex.Message);
				}
			}

			// On success, nothing from the reply is returned to the caller.
			return "";
		}

		public override string PostCloseOrder(Position position, string reqBody)
		{
			if (position.ItemKind == ItemKind.Stock)
			{
				return SendOrder(null, position);
			}
			else if (position.ItemKind == ItemKind.Future)
			{
				return FutureSendOrder(null, position);
			}

			return "";
		}
    }
}
