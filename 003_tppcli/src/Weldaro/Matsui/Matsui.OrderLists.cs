/*
 * Chooses an order validity term from a timestamp, and builds today's futures contracts by
 * fetching the order list and then each order's executions. The futures path posts a JSON body,
 * treats a few function and error code pairs as an empty result, and throws on any other non-zero
 * code. It then merges executions into one contract per contract month, future kind, trade class,
 * open/close and side. The two order getters forward to GetOrders with a flag.
 */
using AngleSharp;
using AngleSharp.Html.Parser;
using NPOI.SS.Formula.Functions;
using NPOI.Util.Collections;
using NPOI.XSSF.Streaming.Values;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using Weldaro;
using Weldaro.Definitions;
using System.Security.Policy;
using System.Runtime.ConstrainedExecution;

namespace Weldaro.Matsui
{
	public partial class Matsui : Broker
    {
		/// <summary>
		/// The 06:00 and 15:45 limits use DateTime.Now's date, not d's date. Before 06:00 the
		/// result is NICCHU when the day before d is a holiday, and DAY otherwise. Up to 15:45 the
		/// result is ONEDAY. At or after 15:45 it is ONEDAY on a holiday and DAY otherwise. For
		/// example, today at 10:00 gives ONEDAY.
		/// </summary>
		public ValidTermKbn GetValidTermKbn(DateTime d)
		{
			// 東京時間の06：00～15:45
			DateTime baseDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 6, 0, 0);
			if (d < baseDate)
			{
				if (Holiday.IsTodayHoliday(d.AddDays(-1)))
				{
					return ValidTermKbn.NICCHU;
				}
				else
				{
					return ValidTermKbn.DAY;
				}
			} else
			{
				// 当日の場合
				baseDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 15, 45, 0);
				if (d >= baseDate)
				{
					if (Holiday.IsTodayHoliday(d))
					{
						// 本日は休日
						return ValidTermKbn.ONEDAY;
					}
					else
					{
						return ValidTermKbn.DAY;
					}
				}
				else
				{
					return ValidTermKbn.ONEDAY;
				}
			}
		}

        public override TodaysContractCollection GetFutureTodaysContracts()
        {
            TodaysContractCollection todaysContracts = new TodaysContractCollection(BrokerType);

			// Serialized as the request body; countLimit asks for at most 500 entries, counting
			// from 1.
			var d = new
			{
				orderNo = 0,
				sortTerm = new { sortItem = 4, sortDirection = 1 },
				narrowDownTerm = new { optionType = 1, mode = 3 },
				countTerm = new { startCount = 1, countLimit = 500 }
			};
            string param = Newtonsoft.Json.JsonConvert.SerializeObject(d).ToString();

			string html = PostHtml(MakeUriFuture("option/order/list"), param);
			var msgBody = new MessageBody();
			ParseMessageBody(html, ref msgBody);
			// Only FuncCode 0 and the pairs (50101, -3510), (2005, -21) and (2005, -20) get past
			// this check; the pairs then return the empty collection below.
			if (msgBody.FuncCode != 0 && (msgBody.FuncCode != 50101 || msgBody.ErrorCode != -3510) && (msgBody.FuncCode != 2005 || msgBody.ErrorCode != -21) && (msgBody.FuncCode != 2005 || msgBody.ErrorCode != -20))
			{
				throw new GetOrderException(string.Format("先物注文一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", msgBody.FuncCode, msgBody.ErrorCode, msgBody.ErrorMsg));
			}
			if (msgBody.FuncCode != 0)
			{
				return todaysContracts;
			}
			
			if (msgBody.Data.IsDefined("optionOrderList"))
			{
				List<JsonFutureOrder> orders = Newtonsoft.Json.JsonConvert.DeserializeObject<List<JsonFutureOrder>>(msgBody.Data.optionOrderList.ToString());
				// Order numbers are gathered first so that each one can be sent on its own to the
				// execution endpoint.
				List<string> orderNos = new List<string>();
				foreach (var item in orders)
				{
					orderNos.Add(item.orderNo.ToString());
				}

				if (orderNos.Count == 0) return todaysContracts;
				else
				{
					string executionUri = MakeUriFuture("option/order/execution");
					Dictionary<string, MatsuiTodaysContract> uniqCodeDic = new Dictionary<string, MatsuiTodaysContract>();
					foreach (var item in orderNos)
					{
						// Each order costs one request; a non-zero FuncCode here throws, and the
						// contracts built so far are lost.
						html = PostHtml(executionUri, "{ \"orderNo\" : " + item + "}");
						msgBody = new MessageBody();
						ParseMessageBody(html, ref msgBody);
						if (msgBody.FuncCode != 0)
						{
							throw new Exception(string.Format("[{0}] [{1}:{2}]", msgBody.ErrorMsg, msgBody.FuncCode, msgBody.ErrorCode));
						}
						else
						{
							if (msgBody.Data.IsDefined("optionExecution"))
							{
								JsonFutureContractOrder order = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonFutureContractOrder>(msgBody.Data.optionExecution.ToString());
								FutureKind futureKind = FutureKind.なし;
								// Only optionTypeKbn 1, 2, 3 and 5 are mapped; any other value
								// skips to the next order number.
								switch (order.optionTypeKbn)
								{
									case 1:
										futureKind = FutureKind.日経平均先物;
										break;
									case 2:
										futureKind = FutureKind.日経平均先物ミニ;
										break;
									case 3:
										futureKind = FutureKind.TOPIX先物;
										break;
									case 5:
										futureKind = FutureKind.グロース250先物;
										break;
									default:
										continue;
								}
								string code = order.dscrCd;
								string name = order.dscrName;
								BaibaiKbn baibaiKbn = GetBaibaiKbnByMethodKbn((MethodKbn)order.methodKbn);
								OpenClose openClose = GetOpenCloseByMethodKbn((MethodKbn)order.methodKbn);
								Side side = (Side)order.tradeTypeCD; //売り買い
								DateTime contractDate = order.tradeDT; // 約定日付
								DateTime deliveryDate = order.valueDT; // 受渡日付
								// The code is rebuilt from year and month, so contractYear 2020
								// and contractMonth 4 give "2020/04", and dscrCd plays no part in
								// the key.
								code = string.Format("{0}/{1:00}", order.contractYear, order.contractMonth); // 2020/04

								// Orders whose concatenated key matches are merged into the same
								// contract object.
								var uniqKey = code.ToString() + futureKind.ToString() + baibaiKbn.ToString() + openClose.ToString() + side.ToString();

								MatsuiTodaysContract con = null;
								if (uniqCodeDic.ContainsKey(uniqKey))
								{
									// 同一銘柄の場合
									con = uniqCodeDic[uniqKey];
								}
								else
								{
									// 異なる銘柄の場合
									con = new MatsuiTodaysContract();
									con.BrokerType = BrokerType;
									con.ItemKind = ItemKind.Future;
									// BUY maps to 1 and every other side to 2 in
									// Weldaro.Definitions.Side.
									con.BaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(baibaiKbn, openClose, (Weldaro.Definitions.Side)(side == Side.BUY ? 1 : 2));
									con.Code = code;
									con.Name = name;
									con.ContractDate = contractDate;
									con.DeliveryDate = deliveryDate;
									con.FutureKind = futureKind;
									// Replaces the dscrName set above with the future kind's name.
									con.Name = futureKind.ToString();
									con.Code = string.Format("{0}/{1:00}", order.contractYear, order.contractMonth); // 2020/04
									todaysContracts.Add(con);
									uniqCodeDic[uniqKey] = con;
								}
								// Both branches add quantity and amount; only the closing branch
								// also adds valueCash to DeliveryMoney.
								if (openClose == OpenClose.新規)
								{
									if (order.executionList != null)
									{
										foreach (ExecutionClass item2 in order.executionList)
										{
											con.Qty += item2.execNominal;
											// Each execution's amount is quantity times price,
											// truncated to long before it is added.
											con.TotalContractDaikin += (long)(item2.execNominal * item2.execPrc.ToDecimal());
										}
										// Price is the running average over all merged executions:
										// 2 at 100 plus 3 at 110 gives 530 / 5 = 106.
										con.Price = (decimal)con.TotalContractDaikin / con.Qty;
									}
								} else
								{
									if (order.executionList != null)
									{
										foreach (ExecutionClass item2 in order.executionList)
										{
											con.Qty += item2.execNominal;
											con.TotalContractDaikin += (long)(item2.execNominal * item2.execPrc.ToDecimal());
										}
										con.DeliveryMoney += order.valueCash.ToLong();
										con.Price = (decimal)con.TotalContractDaikin / con.Qty;
									}
								}
								
							}
						}
					}
					return todaysContracts;
				}
			}
            return todaysContracts;
        }

        /// <summary>
        /// Passes true to GetOrders, while GetEnableOrders passes false.
        /// </summary>
        public override OrderCollection GetAllOrders()
		{
			return GetOrders(true);
		}

		public override OrderCollection GetEnableOrders()
		{
			return GetOrders(false);
		}
	}
}
