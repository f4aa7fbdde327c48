/*
 * Builds and posts a Matsui order request, either a new order from an input order or a closing
 * order against an existing position, including the ActualPurchase variants. The method chooses an
 * endpoint from the trade type, open/close and side, maps the domain enums to Matsui codes, and
 * fills one DynamicJson body. Posting the body and checking the response are wrapped in a
 * delegate. Ordinary orders post once, while ActualPurchase orders post once per exchange found
 * among the position's open interests, reusing the same body each time with the market code and
 * detail list swapped.
 */
using System;
using System.Collections.Generic;
using Codeplex.Data;
using Weldaro;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
	public partial class Matsui : Broker
	{
		/// <summary>
		/// When position is non-null, every value comes from it and its first InputOrder, and order
		/// is ignored; otherwise order supplies everything. Every completed path returns an empty
		/// string, and failures surface as exceptions.
		/// </summary>
		private string SendOrder(Broker.Position position, baseBrokerManager.CommandOpenOrder.InputOrder order, Matsui.ActualPurchase actualPurchase)
		{
			string result;
			if (position == null && order == null)
			{
				throw new UnIntentionalException("注文情報がありません。");
			}
			string text = "";
			Definitions.BaibaiKbn baibaiKbn = ((position == null) ? order.BaibaiKbn : position.BaibaiKbn);
			Definitions.OpenClose openClose = ((position == null) ? Weldaro.Definitions.OpenClose.新規 : Weldaro.Definitions.OpenClose.返済);
			// A closing order takes the opposite side of the position, so a 買 position is closed
			// with a 売 order.
			Definitions.Side side = ((position == null) ? order.Side : ((position.Side == Definitions.Side.買) ? Definitions.Side.売 : Definitions.Side.買));
			// Any ActualPurchase other than None uses offsetCom, whatever the trade type.
			if (actualPurchase != Matsui.ActualPurchase.None)
			{
				text = this.MakeUri("margin/order/offsetCom");
			}
			else if (baibaiKbn == Definitions.BaibaiKbn.信用)
			{
				if (openClose == Weldaro.Definitions.OpenClose.新規)
				{
					text = this.MakeUri("margin/order/newCom");
				}
				else
				{
					text = this.MakeUri("margin/order/refundCom");
				}
			}
			else if (baibaiKbn == Definitions.BaibaiKbn.現物)
			{
				if (side == Definitions.Side.買)
				{
					text = this.MakeUri("stock/order/buyCom");
				}
				else
				{
					text = this.MakeUri("stock/order/sellCom");
				}
			}
			// Closing orders read market, account type, stop flag, condition, price and quantity
			// only from InputOrders[0], so the position needs at least one input order.
			Definitions.Market market = ((position == null) ? order.Market : position.InputOrders[0].Market);
			Exchange matsui = MarketEnumSet.GetMatsui(market);
			Definitions.AzukariKbn azukariKbn = ((position == null) ? order.AzukariKbn : position.InputOrders[0].AzukariKbn);
			AccountType matsui2 = AccountTypeEnumSet.GetMatsui(azukariKbn);
			// This stop-order flag sets conditionKbn, suppresses the top-level price fields and
			// adds condOrderInfo.
			bool flag = ((position == null) ? (order.OrderKind == Definitions.OrderKind.逆指値) : position.InputOrders[0].HaveStopOrder);
			ConditionKbn conditionKbn = (flag ? ConditionKbn.GYAKUSASINE : ConditionKbn.NONE);
			OrderMethod orderMethod = OrderMethod.NONE;
			Definitions.OrderCondition orderCondition = ((position == null) ? order.OrderCondition : position.InputOrders[0].OrderCondition);
			// Conditions not matched below leave orderMethod as NONE.
			if (orderCondition == Weldaro.Definitions.OrderCondition.寄指 || orderCondition == Weldaro.Definitions.OrderCondition.寄成)
			{
				orderMethod = OrderMethod.YORI;
			}
			else if (orderCondition == Weldaro.Definitions.OrderCondition.引指 || orderCondition == Weldaro.Definitions.OrderCondition.引成)
			{
				orderMethod = OrderMethod.HIKE;
			}
			else if (orderCondition == Weldaro.Definitions.OrderCondition.不成)
			{
				orderMethod = OrderMethod.SASINARI;
			}
			else if (orderCondition == Weldaro.Definitions.OrderCondition.IOC指 || orderCondition == Weldaro.Definitions.OrderCondition.IOC成)
			{
				orderMethod = OrderMethod.IOC;
			}
			Definitions.MarginKbn marginKbn = ((position == null) ? order.MarginKbn : position.MarginKbn);
			// GENBUTU stays the default but is never sent, because methodKbn is written only for
			// 信用 orders.
			MethodKbn methodKbn = MethodKbn.GENBUTU;
			if (actualPurchase == Matsui.ActualPurchase.Actual)
			{
				if (marginKbn == Weldaro.Definitions.MarginKbn.制度)
				{
					methodKbn = MethodKbn.MARGIN_GENBIKI;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一般)
				{
					methodKbn = MethodKbn.MARGIN_IPPAN_GENBIKI;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一日)
				{
					methodKbn = MethodKbn.MARGIN_ONEDAY_GENBIKI;
				}
			}
			else if (actualPurchase == Matsui.ActualPurchase.Purchase)
			{
				if (marginKbn == Weldaro.Definitions.MarginKbn.制度)
				{
					methodKbn = MethodKbn.MARGIN_GENWATASI;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一般)
				{
					methodKbn = MethodKbn.MARGIN_IPPAN_GENWATASI;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一日)
				{
					methodKbn = MethodKbn.MARGIN_ONEDAY_GENWATASI;
				}
			}
			else if (baibaiKbn == Definitions.BaibaiKbn.信用)
			{
				if (openClose == Weldaro.Definitions.OpenClose.新規)
				{
					if (marginKbn == Weldaro.Definitions.MarginKbn.制度)
					{
						methodKbn = MethodKbn.MARGIN_NEW;
					}
					else if (marginKbn == Weldaro.Definitions.MarginKbn.一般)
					{
						methodKbn = MethodKbn.MARGIN_IPPAN_NEW;
					}
					else if (marginKbn == Weldaro.Definitions.MarginKbn.一日)
					{
						methodKbn = MethodKbn.MARGIN_ONEDAY_NEW;
					}
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.制度)
				{
					methodKbn = MethodKbn.MARGIN_RET;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一般)
				{
					methodKbn = MethodKbn.MARGIN_IPPAN_RET;
				}
				else if (marginKbn == Weldaro.Definitions.MarginKbn.一日)
				{
					methodKbn = MethodKbn.MARGIN_ONEDAY_RET;
				}
			}
			dynamic obj = new DynamicJson();
			if (baibaiKbn == Definitions.BaibaiKbn.信用)
			{
				obj.methodKbn = (int)methodKbn;
			}
			decimal price = ((position == null) ? order.Price : position.InputOrders[0].Price);
			string text2 = price.ToString();
			// Top-level price fields are written only for non-stop orders without ActualPurchase:
			// conditions that IsNari accepts send marketOrderFlg, and all others send orderPrice.
			if (!flag && actualPurchase == Matsui.ActualPurchase.None)
			{
				if (DefinitionUtil.OrderConditionNameSet.IsNari(orderCondition))
				{
					obj.marketOrderFlg = true;
				}
				else
				{
					obj.orderPrice = text2;
				}
			}
			// A four-digit code gets a trailing "0", so "7203" becomes "72030". Five digits are
			// kept, and any other length throws.
			string text3 = ((position == null) ? order.Code.ToString() : position.Code);
			if (text3.Length == 4)
			{
				text3 += "0";
			}
			else if (text3.Length != 5)
			{
				throw new UnIntentionalException("銘柄コードが不正です。");
			}
			long num = ((position == null) ? order.Qty : position.InputOrders[0].Qty);
			// Margin closes omit the top-level quantity, which travels per position detail
			// instead.
			if (openClose == Weldaro.Definitions.OpenClose.新規 || baibaiKbn == Definitions.BaibaiKbn.現物)
			{
				obj.orderNominal = num;
			}
			// PTS always sends 3. Other markets send 1, except 一日 margin orders and ActualPurchase
			// orders, which omit the field.
			if (market == Definitions.Market.PTS)
			{
				obj.validTermKbn = 3;
			}
			else if (marginKbn != Weldaro.Definitions.MarginKbn.一日 && actualPurchase == Matsui.ActualPurchase.None)
			{
				obj.validTermKbn = 1;
			}
			obj.inputExecCondKbn = (int)orderMethod;
			// For stop orders, condOrderInfo carries the price or market flag that applies after
			// triggering, together with the trigger price.
			if (flag)
			{
				obj.condOrderInfo = new { };
				if (DefinitionUtil.OrderConditionNameSet.IsNari(orderCondition))
				{
					obj.condOrderInfo.correctReserveMarketOrderFlg = true;
				}
				else
				{
					obj.condOrderInfo.correctReservePrice = text2;
				}
				string text4;
				if (position != null)
				{
					text4 = position.InputOrders[0].StopTriggerPrice.ToString();
				}
				else
				{
					price = order.StopTriggerPrice;
					text4 = price.ToString();
				}
				obj.condOrderInfo.triggerPrice = text4;
			}
			// For margin orders, a buy sends trade type 3 and a sell sends 1.
			if (baibaiKbn == Definitions.BaibaiKbn.信用)
			{
				if (side == Definitions.Side.買)
				{
					obj.tradeTypeCd = 3;
				}
				else
				{
					obj.tradeTypeCd = 1;
				}
			}
			// Account settings are fetched on every call, and the trade password is sent as pinNo.
			Broker.AccountSetting accountSetting = this.AccountSettingGetFunc();
			obj.pinNo = accountSetting.TradePassword;
			obj.dscrCd = text3;
			obj.marketCd = (int)matsui;
			obj.spAccKbn = (int)matsui2;
			obj.conditionKbn = (int)conditionKbn;
			obj.paymentReserveKbn = 0;
			Dictionary<Exchange, List<object>> dictionary = new Dictionary<Exchange, List<object>>();
			// openClose is 返済 only when position is non-null, so dereferencing position here is
			// valid. Open interests with zero OrderQty are skipped. For ActualPurchase the details
			// are also grouped by exchange.
			if (baibaiKbn != Definitions.BaibaiKbn.現物 && openClose == Weldaro.Definitions.OpenClose.返済)
			{
				obj.specifiedRefundFlg = true;
				List<object> list = new List<object>();
				foreach (Broker.Position.InputOrder.OpenInterest openInterest in position.InputOrders[0].OpenInterests)
				{
					if (openInterest.OrderQty != 0)
					{
						Exchange matsui3 = MarketEnumSet.GetMatsui(openInterest.Market);
						object positionDetail = new
						{
							positionId = openInterest.PositionId.ToLong(),
							orderNominal = openInterest.OrderQty,
							marketCd = (int)matsui3,
							price = openInterest.Price.ToString(),
							conclusionDate = openInterest.TradeDate.ToString("yyyy/MM/dd")
						};
						list.Add(positionDetail);
						if (actualPurchase != Matsui.ActualPurchase.None)
						{
							if (!dictionary.ContainsKey(matsui3))
							{
								dictionary[matsui3] = new List<object>();
							}
							dictionary[matsui3].Add(positionDetail);
						}
					}
				}
				obj.marginPositionDetailsList = list;
			}
			// The delegate captures obj and serializes it only when invoked, so each call posts
			// the fields as they are at that moment.
			Action action = delegate()
			{
				string json = obj.ToString();
				string text5 = this.PostHtml(text, json);
				Matsui.MessageBody messageBody = new Matsui.MessageBody();
				this.ParseMessageBody(text5, ref messageBody);
				// Errors map to ActualOrderException for ActualPurchase orders,
				// CloseOrderException for closes, and OpenOrderException otherwise.
				Func<string, Definitions.BaibaiKbn, Definitions.OpenClose, Exception> func = delegate(string msg, Definitions.BaibaiKbn b, Definitions.OpenClose oc)
				{
					if (actualPurchase != Matsui.ActualPurchase.None)
					{
						return new ActualOrderException(msg);
					}
					if (oc == Weldaro.Definitions.OpenClose.返済)
					{
						return new CloseOrderException(msg);
					}
					return new OpenOrderException(msg);
				};
				// A zero FuncCode means success. Otherwise the message reads "[ErrorMsg]
				// [FuncCode:ErrorCode]".
				if (messageBody.FuncCode != 0L)
				{
					throw func.Invoke(string.Format("[{0}] [{1}:{2}]", messageBody.ErrorMsg, messageBody.FuncCode, messageBody.ErrorCode), baibaiKbn, openClose);
				}
			};
			if (actualPurchase == Matsui.ActualPurchase.None)
			{
				action();
				result = "";
			}
			else
			{
				// Two or more exchanges log a warning that the order will be split. If no open
				// interest had a nonzero quantity, the loop posts nothing.
				if (dictionary.Count >= 2)
				{
					base.TraceInformation("建玉中に市場が複数存在する現引・現渡注文は注文が市場毎に分割して送信されます。ご注意下さい。");
				}
				foreach (KeyValuePair<Exchange, List<object>> keyValuePair in dictionary)
				{
					// The shared body is overwritten before each post. If one group throws,
					// earlier groups have already been sent and later groups are not sent.
					obj.marketCd = (int)keyValuePair.Key;
					obj.marginPositionDetailsList = keyValuePair.Value;
					action();
				}
				result = "";
			}
			return result;
		}
	}
}
