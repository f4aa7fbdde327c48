using System;
using System.Net.Http;
using System.Windows.Forms;

using System.Collections.Generic;
using System.Web;
using System.Reflection;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using AngleSharp;

using Weldaro.Definitions;
using Newtonsoft.Json;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace Weldaro.Matsui
{
    /// <summary>
    /// 松井用Broker
    /// </summary>
    public partial class Matsui : Broker
    {
#if false // 二重定義: Matsui.cs の MarketEnumSet / OrderStateNameSet を使う
        EnumSet<Exchange, Market> MarketEnumSet = new EnumSet<Exchange, Market>(new (Exchange, Market)[]
        {
            (Exchange.東,Market.東1),
            (Exchange.NH東1,Market.東1),
            (Exchange.PTS,Market.PTS),
            (Exchange.NP選択,Market.PTS_NX3),
            (Exchange.PTS,Market.PTS),
        });

        private DefinitionUtil.NameSet<OrderState> OrderStateNameSet = new DefinitionUtil.NameSet<OrderState>()
           .Append(OrderState.新規, "新規注文中")
           .Append(OrderState.訂正, "訂正注文中")
           .Append(OrderState.取消, "取消注文中")
           .Append(OrderState.発注, "発注中")
           .Append(OrderState.受付, "受付")
           .Append(OrderState.訂正完了, "訂正完了")
           .Append(OrderState.取消完了, "取消完了")
           .Append(OrderState.一部, "一部約定")
           .Append(OrderState.約定, "約定")
           .Append(OrderState.取消中, "取消中")
           .Append(OrderState.失効, "失効")
           .Append(OrderState.エラー, "エラー");
#endif


        /// <summary>
        /// 注文照会
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        private OrderCollection GetOrders(bool all)
        {
            var ordLst = new OrderCollection(baseBrokerManager.BrokerTypeArgument.松井, ItemKind.Stock);

            string path = MakeUri("stock/order/list");

            dynamic req = new Codeplex.Data.DynamicJson();
            req.orderNo = 0;
            req.searchOrderKbn = 0;
            req.sortTerm = new { sortKey = 4, sortType = 1 };
            req.narrowDownTerm = new { narrowDownValue = all ? 0 : 1 };
            req.countTerm = new { startCount = 1, maxCount = 500 };

            string reqBody = req.ToString();

            var response = PostHtml(path, reqBody);

            var mb = new MessageBody();
            ParseMessageBody(response, ref mb);

            if (mb.FuncCode != 0)
            {
                //「対象データがありません。」 最初から無い場合はエラー扱いにしない
                if (mb.FuncCode == 30101 && mb.ErrorCode == -3201)
                { }

                //くりっく365   
                else if (mb.FuncCode == 1701 && mb.ErrorCode == -21)
                { }

                //システムのメンテナンスしかないみたい（暫定）
                else if (mb.FuncCode == 5000 && mb.ErrorCode == -531)
                {
                    this.IsReady = false;
                    this.FutureIsReady = false;
                    this.Logout();
                    throw new MaintenanceException("メンテナンスを検出しました。");
                }
                else
                {
                    throw new Exception(string.Format("注文一覧ページへアクセスに失敗しました。funcCode={0} errorCode={1} [{2}]", mb.FuncCode, mb.ErrorCode, mb.ErrorMsg));
                }
                return ordLst;
            }
            else if (mb.Data.IsDefined("stockOrderList") == false)
            {
                return ordLst;
            }

            var jsonOrderList = JsonConvert.DeserializeObject<List<JsonOrder>>(mb.Data.stockOrderList.ToString());
            foreach (JsonOrder order in jsonOrderList)
            {
                var newOrder = new MatsuiOrder();

                newOrder.BrokerType = baseBrokerManager.BrokerTypeArgument.松井;
                newOrder.ItemKind = ItemKind.Stock;

                newOrder.OrderNumber = order.orderNo.ToString();
                newOrder.OrderStatus = OrderStateNameSet.GetName((OrderState)order.orderStsKbn);
                newOrder.Code = order.dscrCd;
                if (newOrder.Code.Length == 5 && newOrder.Code[4] == '0')
                {
                    newOrder.Code = newOrder.Code.Substring(0, 4);
                }

                newOrder.Name = order.dscrName;
                newOrder.Name = newOrder.Name.Replace("（株）", "");
                newOrder.BaibaiKbn = GetBaibaiKbnByMethodKbn((MethodKbn)order.methodKbn);
                newOrder.OpenClose = GetOpenCloseByMethodKbn((MethodKbn)order.methodKbn);
                newOrder.MarginKbn = GetMarginKbnByMethodKbn((MethodKbn)order.methodKbn);
                newOrder.Market = MarketEnumSet.GetTpp((Exchange)order.marketCd);
                if (order.tradeTypeCd == 3)
                {
                    newOrder.Side = Definitions.Side.買;
                }
                else if(order.tradeTypeCd == 1)
                {
                    newOrder.Side = Definitions.Side.売;
                }
                newOrder.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(newOrder.BaibaiKbn, newOrder.OpenClose, newOrder.Side);

                newOrder.OrderDate = order.applyDtTm; //yyyymmdd hh:mm:ss
                newOrder.Expire = order.validDt;      //yyyymmdd
                newOrder.Qty = (uint)order.orderNominal;

                //通常注文
                if (order.conditionKbn == 0)
                {
                    if (order.inputExecCondKbn == 0)
                    {
                        if(order.marketOrderFlg)
                            newOrder.OrderCondition = OrderCondition.成行;
                        else
                            newOrder.OrderCondition = OrderCondition.指値;
                    }
                    else if (order.inputExecCondKbn == 1)
                    {
                        if (order.marketOrderFlg)
                            newOrder.OrderCondition = OrderCondition.寄成;
                        else
                            newOrder.OrderCondition = OrderCondition.寄指;
                    }
                    else if (order.inputExecCondKbn == 2)
                    {
                        if (order.marketOrderFlg)
                            newOrder.OrderCondition = OrderCondition.引成;
                        else
                            newOrder.OrderCondition = OrderCondition.引指;
                    }
                    else if (order.inputExecCondKbn == 3)
                    {
                        newOrder.OrderCondition = OrderCondition.不成;
                    }
                    else if (order.inputExecCondKbn == 4)
                    {
                        if (order.marketOrderFlg)
                            newOrder.OrderCondition = OrderCondition.IOC成;
                        else
                            newOrder.OrderCondition = OrderCondition.IOC指;
                    }
                    if (!order.marketOrderFlg)
                    {
                        newOrder.Price = order.orderPrice.ToDecimal();
                    }
                }
                //逆指値の場合
                else
                {
                    //単純な逆指値
                    if(order.conditionKbn == 1)
                    {
                        newOrder.OrderKind = OrderKind.逆指値;
                    }
                    //追跡指値
                    else if(order.conditionKbn == 2)
                    {
                        newOrder.OrderKind = OrderKind.逆指値;
                        newOrder.Description = "追跡指値";
                    }

                    if (order.condOrderInfo != null)
                    {
                        //条件指定入力中（締切時間外の訂正注文を行った場合など）
                        newOrder.condOrderStsKbn = order.condOrderInfo.condOrderStsKbn;
                        if (order.condOrderInfo.condOrderStsKbn != 8)
                        {
                            if (order.condOrderInfo.correctReserveMarketOrderFlg == "true")
                            {
                                newOrder.OrderCondition = OrderCondition.成行;
                            }
                            else
                            {
                                newOrder.OrderCondition = OrderCondition.指値;
                                newOrder.Price = order.condOrderInfo.correctReservePrice.ToDecimal();
                            }
                        }
                        //発注済
                        else
                        {
                            if (order.inputExecCondKbn == 0)
                            {
                                if (order.marketOrderFlg)
                                    newOrder.OrderCondition = OrderCondition.成行;
                                else
                                    newOrder.OrderCondition = OrderCondition.指値;
                            }
                            else if (order.inputExecCondKbn == 1)
                            {
                                if (order.marketOrderFlg)
                                    newOrder.OrderCondition = OrderCondition.寄成;
                                else
                                    newOrder.OrderCondition = OrderCondition.寄指;
                            }
                            else if (order.inputExecCondKbn == 2)
                            {
                                if (order.marketOrderFlg)
                                    newOrder.OrderCondition = OrderCondition.引成;
                                else
                                    newOrder.OrderCondition = OrderCondition.引指;
                            }
                            else if (order.inputExecCondKbn == 3)
                            {
                                newOrder.OrderCondition = OrderCondition.不成;
                            }
                            else if (order.inputExecCondKbn == 4)
                            {
                                if (order.marketOrderFlg)
                                    newOrder.OrderCondition = OrderCondition.IOC成;
                                else
                                    newOrder.OrderCondition = OrderCondition.IOC指;
                            }
                            if (!order.marketOrderFlg)
                            {
                                newOrder.Price = order.orderPrice.ToDecimal();
                            }
                        }
                        newOrder.StopTriggerPrice = order.condOrderInfo.triggerPrice.ToDecimal();
                        newOrder.StopTriggerDir = (newOrder.Side == Definitions.Side.買) ? StopTriggerDir.以上 : StopTriggerDir.以下;

                    }
                }


                if (order.executionList != null)
                {
                    Int64 tmpTotalVal = 0;
                    uint totalQty = 0;
                    foreach (var execution in order.executionList)
                    {
                        var contractOrder = new Order.ContractOrder();
                        contractOrder.Date = execution.execDtTm;
                        contractOrder.Qty = (uint)execution.execNominal;
                        contractOrder.Price = execution.execPrc.ToDecimal();
                        tmpTotalVal += (Int64)(contractOrder.Price * contractOrder.Qty);
                        totalQty += contractOrder.Qty;
                        newOrder.ContractOrders.Add(contractOrder);
                    }
                    if (tmpTotalVal > 0)
                    {
                        newOrder.TotalContractQty = totalQty;
                        newOrder.ContractAvePrice = (decimal)tmpTotalVal / totalQty;
                    }
                }

                ordLst.Add(newOrder);
            }

            return ordLst;
        }

        /// <summary>
        /// 注文キャンセル用入力データ
        /// </summary>
        /// <param name="order"></param>
        /// <param name="reqBody"></param>
        public override string PostCancelOrder(Order order, string reqBody)
        {
            var path = "";
            if (order.BaibaiKbn == BaibaiKbn.現物)
            {
                path = MakeUri("stock/cancel");
            }
            else if (order.BaibaiKbn == BaibaiKbn.先物)
            {
                path = MakeUriFuture("option/cancel");
            }
            else
            {
                path = MakeUri("margin/cancel");
            }

            var accountSetting = AccountSettingGetFunc();

            dynamic req = new Codeplex.Data.DynamicJson();
            req.pinNo = accountSetting.TradePassword;
            req.orderNo = order.OrderNumber;
            req.cancelOrderInfo = new { cancelFlg = true };

            reqBody = req.ToString();
            var response = PostHtml(path, reqBody);

            var mb = new MessageBody();
            ParseMessageBody(response, ref mb);

            if (mb.FuncCode != 0)
            {
                throw new CancelOrderException(string.Format("[{0}] [{1}:{2}]", mb.ErrorMsg, mb.FuncCode, mb.ErrorCode));
            }

            return "";
        }
    }
}
