/*
 * Builds the list of today's executed contracts for this broker. It fetches all orders and keeps
 * the numbers of those whose status contains the executed marker. It then posts each number to the
 * execution endpoint and parses the reply as either a cash stock execution or a margin refund
 * execution, skipping replies of any other shape. Executions that share code, trade kind,
 * open/close, side, margin kind and account kind merge into one row, which sums quantity, contract
 * amount and delivery money and holds their weighted average price.
 */
using Grpc.Core.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        public override TodaysContractCollection GetTodaysContracts()
        {
            // The result collection is tagged with this broker's type and returned empty if no
            // order qualifies.
            TodaysContractCollection ret = new TodaysContractCollection(baseBrokerManager.BrokerTypeArgument.松井);

            OrderCollection allOrders = GetAllOrders();
            List<long> tradeIdList = new List<long>();
            foreach (var o in allOrders)
            {
                // Contains rather than equality, so any status text that includes this marker
                // qualifies.
                if (o.OrderStatus.Contains("約定済"))
                {
                    tradeIdList.Add(o.OrderNumber.ToLong());
                }
            }
            // Returning early avoids calling the execution endpoint when nothing has been
            // executed.
            if (tradeIdList.Count == 0)
            {
                return ret;
            }

            {
                var uri = MakeUri("/stock/order/execution");

                // Maps each merge key to its row so later executions add to the same contract; it
                // lives only for this call.
                Dictionary<string, MatsuiTodaysContract> dic = new Dictionary<string, MatsuiTodaysContract>();

                foreach (long tradeId in tradeIdList)
                {
                    // One request per order number, with the number written as a JSON numeric
                    // literal, for example { "orderNo" : 123}.
                    var resultjson = PostHtml(uri, $"{{ \"orderNo\" : {tradeId}}}");

                    MessageBody mb = new MessageBody();
                    ParseMessageBody(resultjson, ref mb);
                    // A nonzero function code throws, so rows gathered for earlier orders are
                    // never returned.
                    if (mb.FuncCode != 0)
                    {
                        throw new Exception($"[{mb.ErrorMsg}] [{mb.FuncCode}:{mb.ErrorCode}]");
                    }

                    string code;
                    string name;
                    BaibaiKbn baibai;
                    OpenClose oc;
                    MarginKbn margin;
                    Side side;
                    AzukariKbn azukari;
                    DateTime tradeDT;
                    DateTime valueDT;

                    // The stock section is tested first, so a reply carrying both sections is
                    // treated as a stock execution.
                    if (mb.Data.IsDefined("stockExecution"))
                    {
                        JsonContractOrder order = JsonConvert.DeserializeObject<JsonContractOrder>(mb.Data.stockExecution.ToString());
                        code = order.dscrCd;
                        name = order.dscrName;
                        baibai = GetBaibaiKbnByMethodKbn((MethodKbn)order.methodKbn);
                        oc = GetOpenCloseByMethodKbn((MethodKbn)order.methodKbn);
                        margin = GetMarginKbnByMethodKbn((MethodKbn)order.methodKbn);
                        side = (Side)order.tradeTypeCD;
                        azukari = AccountTypeEnumSet.GetTpp((AccountType)order.spAccKbn);
                        tradeDT = order.tradeDT;
                        valueDT = order.valueDT;
                    }
                    else if (mb.Data.IsDefined("marginRefundExecution"))
                    {
                        JsonMarginContractOrder marginOrder = JsonConvert.DeserializeObject<JsonMarginContractOrder>(mb.Data.marginRefundExecution.ToString());

                        code = marginOrder.dscrCD;
                        name = marginOrder.dscrNM;
                        baibai = GetBaibaiKbnByMethodKbn((MethodKbn)marginOrder.methodKbn);
                        oc = GetOpenCloseByMethodKbn((MethodKbn)marginOrder.methodKbn);
                        margin = GetMarginKbnByMethodKbn((MethodKbn)marginOrder.methodKbn);
                        side = (Side)marginOrder.tradeCd;
                        azukari = AccountTypeEnumSet.GetTpp((AccountType)marginOrder.spAccKbn);
                        tradeDT = marginOrder.tradeDT;
                        valueDT = marginOrder.valueDT;
                    }
                    else
                    {
                        // A reply with neither section adds nothing and does not stop the loop.
                        continue;
                    }

                    // A five-character code ending in '0' is cut to four, so "72030" becomes
                    // "7203"; codes of any other length are kept as is.
                    if (code.Length == 5 && code[4] == '0')
                    {
                        code = code.Substring(0, 4);
                    }

                    // Strips the full-width company marker so merged rows show the short name.
                    name = name.Replace("（株）", "");

                    // Enum names are joined with no separator, and the dates are not part of the
                    // key.
                    string dicKey = code.ToString() + baibai.ToString() + oc.ToString() + side.ToString() + margin.ToString() + azukari.ToString();
                    MatsuiTodaysContract todays = null;
                    // The first execution for a key fixes name, dates and display kind; later ones
                    // only add quantities and money.
                    if (dic.ContainsKey(dicKey))
                    {
                        todays = dic[dicKey];
                    }
                    else
                    {
                        todays = new MatsuiTodaysContract();
                        todays.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                        todays.ItemKind = ItemKind.Stock;
                        todays.BaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(baibai, oc, (side == Side.BUY) ? Definitions.Side.買 : Definitions.Side.売);
                        todays.Code = code;
                        todays.Name = name;
                        todays.MarginKbn = margin;
                        todays.ContractDate = tradeDT;
                        todays.DeliveryDate = valueDT;

                        ret.Add(todays);
                        dic[dicKey] = todays;
                    }

                    // The reply is deserialized again for the amounts; the else branch can assume
                    // a margin section because replies with neither section were skipped above.
                    if (mb.Data.IsDefined("stockExecution"))
                    {
                        JsonContractOrder order = JsonConvert.DeserializeObject<JsonContractOrder>(mb.Data.stockExecution.ToString());
                        if (order.executionList != null)
                        {
                            foreach (ExecutionClass cl in order.executionList)
                            {
                                todays.Qty += cl.execNominal;
                                // Each fill adds quantity times price, truncated to long, so 100
                                // shares at 1234.5 adds 123450.
                                todays.TotalContractDaikin += (long)(cl.execNominal * cl.execPrc.ToDecimal());
                            }
                            // Recomputed after every order as the running total divided by the
                            // running quantity, so 100 at 1000 plus 200 at 1030 gives 306000 / 300
                            // = 1020.
                            todays.Price = (decimal)todays.TotalContractDaikin / (decimal)todays.Qty;
                        }

                        // Stock executions add their net amount to delivery money.
                        todays.DeliveryMoney += order.netAmt.ToLong();
                    }
                    else
                    {
                        JsonMarginContractOrder marginOrder = JsonConvert.DeserializeObject<JsonMarginContractOrder>(mb.Data.marginRefundExecution.ToString());

                        if (marginOrder.executionList != null)
                        {
                            foreach (ExecutionClass cl in marginOrder.executionList)
                            {
                                todays.Qty += cl.execNominal;
                                todays.TotalContractDaikin += (long)(cl.execNominal * cl.execPrc.ToDecimal());
                            }
                            todays.Price = (decimal)todays.TotalContractDaikin / (decimal)todays.Qty;
                        }

                        // Margin refunds add their cash value to delivery money.
                        todays.DeliveryMoney += marginOrder.valueCash.ToLong();
                    }

                }
                // Rows appear in the order their merge key was first seen.
                return ret;
            }
        }
    }
}
