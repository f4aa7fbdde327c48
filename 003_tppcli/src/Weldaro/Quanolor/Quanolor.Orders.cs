/*
 * Fetches this broker's stock and future orders from a REST API, maps each JSON order onto the
 * shared Order model, and sends cancel and modify requests. Every public order-list method calls
 * GetOrders with two flags: whether to keep finished orders and whether to fetch futures instead
 * of stock. GetOrders calls one list endpoint per BaibaiKbn and checks the response for an error
 * before deserializing it into JsonOrder objects. It then builds one Order from each entry: side,
 * open/close, condition, dates, trigger text and fills. CancelOrder and CorrectOrder pick the
 * endpoint suffix from the order's BaibaiKbn, post a JSON body carrying the order id, and rethrow
 * any CheckResponseError failure as a cancel- or correct-specific exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Weldaro.baseBrokerManager;
using Codeplex.Data;
using System.Web;
using System.Web.UI;
using System.Net.Http;
using System.Net.Http.Headers;
using grpc = Grpc.Core;
using Google.Protobuf.WellKnownTypes;
using Weldaro.Definitions;
using System.Text.RegularExpressions;
using DefinitionUtil = Weldaro.Definitions.DefinitionUtil;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        /// <summary>
        /// Futures list that keeps deleted and errored orders (all = true).
        /// </summary>
        public override OrderCollection GetFutureAllOrders()
        {
            return GetOrders(true, true);
        }
        /// <summary>
        /// Futures list that drops deleted and errored orders, and finished 現引 orders, through the
        /// all = false filters in GetOrders.
        /// </summary>
        public override OrderCollection GetFutureEnableOrders()
        {
            return GetOrders(false, true);
        }

        /// <summary>
        /// Futures use the same cancel path as stock; CancelOrder picks the "future" endpoint from
        /// the order's BaibaiKbn.
        /// </summary>
        public string FutureCancelOrder(Order order)
        {
            return this.CancelOrder(order);
        }
        public string FutureCorrectOrder(CorrectOrderArgument arg)
        {
            return this.CorrectOrder(arg);
        }

        /// <summary>
        /// Builds gRPC channel options: a keepalive ping every 20000 ms, a 10000 ms wait for its
        /// acknowledgement, pings allowed with no active call, and 0 for the limit on pings sent
        /// without data.
        /// </summary>
        private static List<grpc.ChannelOption> KeepAliveChannelOptions()
        {
            return new List<grpc.ChannelOption>
          {
            new grpc.ChannelOption("grpc.keepalive_time_ms", 20000),
            new grpc.ChannelOption("grpc.keepalive_timeout_ms", 10000),
            new grpc.ChannelOption("grpc.keepalive_permit_without_calls", 1),
            new grpc.ChannelOption("grpc.http2.max_pings_without_data", 0)
          };
        }

        public override OrderCollection GetAllOrders()
        {
            return GetOrders(true, false);
        }

        public override OrderCollection GetEnableOrders()
        {
            return GetOrders(false, false);
        }
        /// <summary>
        /// all = false skips orders whose orderState is DELETED or ERROR. future picks the single
        /// 先物 endpoint instead of the three stock endpoints. Each endpoint makes its own GetHtml
        /// request, so the stock call makes three requests, and every order from all of them goes
        /// into one collection.
        /// </summary>
        private OrderCollection GetOrders(bool all, bool future)
        {
            // The collection's ItemKind comes from the future flag. Each Order's ItemKind is set
            // again below.
            var orders = new OrderCollection(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, future ? ItemKind.Future : ItemKind.Stock);
            List<BaibaiKbn> baibaiKbnList;
            if (future)
            {
                baibaiKbnList = new List<BaibaiKbn>() { BaibaiKbn.先物 };
            }
            else
            {
                baibaiKbnList = new List<BaibaiKbn>() { BaibaiKbn.現物, BaibaiKbn.信用, BaibaiKbn.現引 };
            }
            // URI stays empty only for a BaibaiKbn with no branch here; the list above holds only
            // BaibaiKbn values that have one.
            foreach (BaibaiKbn baibai in baibaiKbnList)
            {
                string URI = "";
                if (baibai == BaibaiKbn.現物)
                {
                    URI = MakeURIRest("order-list/stock");
                }
                else if (baibai == BaibaiKbn.信用)
                {
                    URI = MakeURIRest("order-list/margin");
                }
                else if (baibai == BaibaiKbn.先物)
                {
                    URI = MakeURIRest("order-list/future");
                }
                else if (baibai == BaibaiKbn.現引)
                {
                    URI = MakeURIRest("order-list/marginchange");
                }

                string response = GetHtml(URI);
                dynamic parsed = DynamicJson.Parse(response);
                // The error check runs on the dynamic parse first, so an error reply is raised
                // before it is deserialized as an order list.
                CheckResponseError(parsed);

                // Ignoring nulls leaves JsonOrder defaults in place for missing fields; GetOrders
                // tests expireDate, triggerInfo and tradeDetails against null below.
                var jsonOrders = Newtonsoft.Json.JsonConvert.DeserializeObject<List<JsonOrder>>(response, new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore });

                foreach (var jsonOrder in jsonOrders)
                {
                    if (!all && (jsonOrder.orderState == (int)OrderState.DELETED || jsonOrder.orderState == (int)OrderState.ERROR))
                    {
                        continue;
                    }

                    var order = new Order();
                    order.BrokerType = BrokerTypeArgument.三菱UFJeスマート;
                    order.ItemKind = ItemKind.Stock;
                    order.OrderNumber = jsonOrder.orderID;
                    order.OrderStatus = OrderStateNameSet.GetName((OrderState)jsonOrder.orderState);
                    // For ERROR orders the frontOrderState name replaces the generic status text
                    // when it is non-empty, so the state name is shown instead.
                    if (jsonOrder.orderState == (int)OrderState.ERROR)
                    {
                        string fos = this.FrontOrderStateNameSet.GetName((FrontOrderState)jsonOrder.frontOrderState);
                        if (fos != "")
                        {
                            order.OrderStatus = fos;
                        }
                    }

                    // buySell 2 maps to 買 and 1 to 売; any other value leaves Side at the Order
                    // default.
                    switch/*売買*/ (jsonOrder.buySell)
                    {
                        case 2:
                            order.Side = Definitions.Side.買;
                            break;
                        case 1:
                            order.Side = Definitions.Side.売;
                            break;
                    }
                    // tradeType is read per branch: for margin and futures 1 and 2 mean 新規 and 返済,
                    // and for 現引 3 and 4 mean 現引 and 現渡.
                    var tradeType = 0;
                    switch (baibai)
                    {
                        case BaibaiKbn.現物:
                            order.BaibaiKbn = BaibaiKbn.現物;
                            order.Code = jsonOrder.symbol;
                            // A symbol missing from StockInfoManager leaves Name unset without
                            // raising an error.
                            var stockInfo = StockInfoManager.GetInstance().Find(BrokerTypeArgument.三菱UFJeスマート, order.Code);
                            if (stockInfo != null)
                            {
                                order.Name = stockInfo.Name;
                            }
                            break;
                        case BaibaiKbn.信用:
                            order.BaibaiKbn = BaibaiKbn.信用;

                            order.Code = jsonOrder.symbol;

                            var stockInfo2 = StockInfoManager.GetInstance().Find(BrokerTypeArgument.三菱UFJeスマート, order.Code);
                            if (stockInfo2 != null)
                            {
                                order.Name = stockInfo2.Name;
                            }
                            tradeType = jsonOrder.tradeType;
                            if (tradeType == 1)//新規
                            {
                                order.OpenClose = OpenClose.新規;
                            }
                            else if (tradeType == 2)//返済
                            {
                                order.OpenClose = OpenClose.返済;
                            }

                            // marginTradeType values outside 1 to 3 leave MarginKbn unset.
                            switch (jsonOrder.marginTradeType)
                            {
                                case 1: order.MarginKbn = MarginKbn.制度; break;
                                case 2: order.MarginKbn = MarginKbn.一般; break;
                                case 3: order.MarginKbn = MarginKbn.一日; break;
                            }

                            break;
                        case BaibaiKbn.先物:
                            order.BaibaiKbn = BaibaiKbn.先物;
                            // Overrides the Stock ItemKind set above; only futures orders change
                            // it.
                            order.ItemKind = ItemKind.Future;
                            var fcode = jsonOrder.symbol;
                            order.FutureKind = BrokerGengetuManager.GetFutureKindFromCode(fcode);
                            order.Name = order.FutureKind.ToString();
                            tradeType = jsonOrder.tradeType;
                            if (tradeType == 1)//新規
                            {
                                order.OpenClose = OpenClose.新規;
                            }
                            else if (tradeType == 2)//返済
                            {
                                order.OpenClose = OpenClose.返済;
                            }

                            GengetuInfo info = null;
                            // Translates the API symbol into the code in the 限月 map for this
                            // FutureKind; both the kind and the symbol must be present.
                            if (BrokerGengetuManager.infos.TryGetValue(order.FutureKind, out info) && info.MapByCode.ContainsKey(fcode))
                            {
                                order.Code = info.MapByCode[fcode];
                            }
                            else
                            {
                                order.Code = fcode;//限月一覧に報告プログラムを配布している端末以外から建てられた限月があると見つからない
                                TraceVerbose($"先物注文の限月が限月一覧にない。symbol[{fcode}] orderID[{jsonOrder.orderID}]");
                            }

                            break;
                        case BaibaiKbn.現引:
                            int foState = jsonOrder.frontOrderState;
                            // With all = false, 現引 orders in a finished frontOrderState are
                            // dropped here as well; the continue skips to the next JSON order, so
                            // the order is never added.
                            if (!all)
                            {
                                switch ((FrontOrderState)foState)
                                {
                                    case FrontOrderState.DONE_ALL:
                                    case FrontOrderState.DELETED:
                                    case FrontOrderState.ERROR:
                                    case FrontOrderState.LOST:
                                        continue;
                                }
                            }

                            // 現引 orders take their status from frontOrderState, overwriting the
                            // orderState name set earlier.
                            order.OrderStatus = FrontOrderStateNameSet.GetName((FrontOrderState)foState);
                            tradeType = jsonOrder.tradeType;
                            if (tradeType == 3)
                            {
                                order.BaibaiKbn = BaibaiKbn.現引;
                            }
                            else if (tradeType == 4)
                            {
                                order.BaibaiKbn = BaibaiKbn.現渡;
                            }
                            order.Code = jsonOrder.symbol;
                            break;
                    }
                    // 現引 orders get no Price or OrderCondition; both keep their defaults.
                    if (baibai != BaibaiKbn.現引)
                    {
                        // Price is copied only when frontOrderType is below 10 or 20 and above;
                        // values from 10 to 19 leave Price unset.
                        if (jsonOrder.frontOrderType < 10 || jsonOrder.frontOrderType >= 20)
                        {
                            order.Price = jsonOrder.price;
                        }

                        // These front order types override the generic enum mapping: MO becomes 成行
                        // and the other listed types become その他. Any other type goes through
                        // FrontOrderTypeEnumSet.
                        var frontOrderTypeHashOrderConditions = new Dictionary<FrontOrderType, OrderCondition>() {
                            { FrontOrderType.GYAKUSASINE, OrderCondition.その他},
                            { FrontOrderType.W_SASINE, OrderCondition.その他},
                            { FrontOrderType.W_SASINE_HUNARI_ZENBA, OrderCondition.その他},
                            { FrontOrderType.W_SASINE_HUNARI_GOBA, OrderCondition.その他},
                            { FrontOrderType.MO, OrderCondition.成行},
                            { FrontOrderType.TAITOU_SASINE, OrderCondition.その他 }
                        };
                        if (frontOrderTypeHashOrderConditions.ContainsKey((FrontOrderType)jsonOrder.frontOrderType))
                        {
                            order.OrderCondition = frontOrderTypeHashOrderConditions[(FrontOrderType)jsonOrder.frontOrderType];
                        }
                        else
                        {
                            order.OrderCondition = FrontOrderTypeEnumSet.GetTppEnum((FrontOrderType)jsonOrder.frontOrderType);
                        }
                    }


                    // Computed after the switch because it depends on BaibaiKbn, OpenClose and
                    // Side, all set above.
                    order.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(order.BaibaiKbn, order.OpenClose, order.Side);

                    order.Qty = (uint)jsonOrder.orderQuantity;

                    // recvDateTime is read by position: 4 digits of year, then 2 each of month,
                    // day, hour, minute and second. A shorter string makes Substring throw.
                    var od = (string)jsonOrder.recvDateTime;
                    order.OrderDate = new DateTime(od.Substring(0, 4).ToInt(), od.Substring(4, 2).ToInt(), od.Substring(6, 2).ToInt(), od.Substring(8, 2).ToInt(), od.Substring(10, 2).ToInt(), od.Substring(12, 2).ToInt());

                    // expireDate uses only its first 8 characters (year, month, day). When it is
                    // absent, Expire keeps its default.
                    if (jsonOrder.expireDate != null)
                    {
                        var ex = (string)jsonOrder.expireDate;
                        order.Expire = new DateTime(ex.Substring(0, 4).ToInt(), ex.Substring(4, 2).ToInt(), ex.Substring(6, 2).ToInt());
                    }

                    order.Market = GetReadableExchange(jsonOrder.exchange);

                    if (jsonOrder.triggerInfo != null)
                    {
                        // Only the last trigger entry is used for both the stop fields and
                        // Description.
                        TriggerInfoClass triggerInfo = jsonOrder.triggerInfo.Last();

                        //逆指値
                        if (jsonOrder.frontOrderType == (int)FrontOrderType.GYAKUSASINE)
                        {
                            // The trigger price is the number before 円 in the condition text, with
                            // commas and dots kept for ToDecimal. The direction is 以上 if that word
                            // appears anywhere in the text, otherwise 以下.
                            order.OrderKind = OrderKind.逆指値;
                            //トリガー価格

                            var m = Regex.Match(triggerInfo.condition, @"((\d|,|\.)*)円");
                            if (m.Success)
                            {
                                order.StopTriggerPrice = m.Groups[1].ToString().ToDecimal();
                            }
                            //方向
                            order.StopTriggerDir = triggerInfo.condition.Contains("以上") ? StopTriggerDir.以上 : StopTriggerDir.以下;
                        }

                        // Every order with trigger info gets the raw condition text, not only
                        // GYAKUSASINE orders.
                        order.Description = triggerInfo.condition;
                    }

                    // Only detail rows with recType 8 count as fills. Each adds its quantity and
                    // quantity times price to the running sums.
                    if (jsonOrder.tradeDetails != null)
                    {
                        uint totalContractQty = 0;
                        decimal totalContractPrice = 0;
                        foreach (TradeDetailClass detail in jsonOrder.tradeDetails)
                        {
                            if (detail.recType == 8)//約定
                            {
                                var cOrder = new Order.ContractOrder();
                                cOrder.Market = GetReadableExchange(detail.exchange);
                                cOrder.Qty = (uint)detail.quantity;
                                cOrder.Price = detail.price;

                                var td = (string)detail.tradeDateTime;
                                cOrder.Date = new DateTime(td.Substring(0, 4).ToInt(), td.Substring(4, 2).ToInt(), td.Substring(6, 2).ToInt(), td.Substring(8, 2).ToInt(), td.Substring(10, 2).ToInt(), td.Substring(12, 2).ToInt());

                                // Example: fills of 100 at 1500 and 200 at 1530 give qty 300 and
                                // amount 456000, so the average price is 456000 / 300 = 1520.
                                totalContractQty += cOrder.Qty;
                                totalContractPrice += cOrder.Qty * cOrder.Price;

                                order.ContractOrders.Add(cOrder);
                            }
                        }

                        // Totals are set only when at least one fill row was found; otherwise
                        // TotalContractQty keeps its default.
                        if (order.ContractOrders.Count > 0)
                        {
                            order.TotalContractQty = totalContractQty;
                            order.ContractAvePrice = (decimal)totalContractPrice / (decimal)totalContractQty;
                        }
                    }
                    else
                    {
                        //詳細を取ってこれない注文はcumQuantity（約定数）を信用する
                        order.TotalContractQty = (uint)jsonOrder.cumQuantity;
                    }
                    // Orders skipped by continue above never reach this point.
                    orders.Add(order);
                }
            }

            return orders;
        }

        /// <summary>
        /// reqBody is not used; the request body is built inside CancelOrder.
        /// </summary>
        public override string PostCancelOrder(Order order, string reqBody)
        {
            return CancelOrder(order);
        }

        /// <summary>
        /// The endpoint suffix comes from BaibaiKbn; 現引 and 現渡 share "marginchange". A BaibaiKbn
        /// with no branch posts to the bare "cancel-order/" path.
        /// </summary>
        public string CancelOrder(Order order)
        {
            var uri = MakeURIRest("cancel-order/");
            if (order.BaibaiKbn == BaibaiKbn.現物)
            {
                uri += "stock";
            }
            else if (order.BaibaiKbn == BaibaiKbn.信用)
            {
                uri += "margin";
            }
            else if (order.BaibaiKbn == BaibaiKbn.先物)
            {
                uri += "future";
            }
            else if (order.BaibaiKbn == BaibaiKbn.現引 || order.BaibaiKbn == BaibaiKbn.現渡)
            {
                uri += "marginchange";
            }

            // The order number is inserted into the JSON text as it stands, with no escaping.
            var body = $"{{ \"orderId\" : \"{order.OrderNumber}\"}}";

            var parsed = DynamicJson.Parse(PostHtml(uri, body));
            // Any error reported in the reply becomes a CancelOrderException carrying the same
            // message. On success an empty string is returned.
            try
            {
                CheckResponseError(parsed);
            }
            catch (Exception ex)
            {
                throw new CancelOrderException(ex.Message);
            }
            return "";
        }

        /// <summary>
        /// reqBody is not used; CorrectOrder builds its own JSON body.
        /// </summary>
        public override string PostCorrectOrder(CorrectOrderArgument arg, string reqBody)
        {
            return CorrectOrder(arg);
        }
        /// <summary>
        /// Only 現物, 信用 and 先物 get an endpoint suffix. The body always has orderId, plus price and
        /// newOrderType for a price change or quantity for a quantity change.
        /// </summary>
        public string CorrectOrder(CorrectOrderArgument arg)
        {
            var uri = MakeURIRest("modify-order/");

            if (arg.Order.BaibaiKbn == BaibaiKbn.現物)
            {
                uri += "stock";
            }
            else if (arg.Order.BaibaiKbn == BaibaiKbn.信用)
            {
                uri += "margin";
            }
            else if (arg.Order.BaibaiKbn == BaibaiKbn.先物)
            {
                uri += "future";
            }

            dynamic json = new DynamicJson();

            // When quantities match this is a price or order-type change. A Sasine correction
            // sends the new price and switches a non-future 成行 order to type 2. A market
            // correction switches a non-future limit order to type 1 and sends no price.
            if (arg.Order.Qty == arg.Order.CorrectQty)
            {
                //数量は同じなので価格訂正の場合
                if (arg.CorrectNariyukiOrSasine == CorrectOrderArgument.NariyukiOrSasine.Sasine)
                {
                    json.price = arg.Order.CorrectPrice;
                    if (arg.Order.BaibaiKbn != BaibaiKbn.先物 && DefinitionUtil.OrderConditionNameSet.IsNari(arg.Order.OrderCondition))
                    {
                        json.newOrderType = 2; //指値
                    }
                }
                else
                {
                    if (arg.Order.BaibaiKbn != BaibaiKbn.先物 && !DefinitionUtil.OrderConditionNameSet.IsNari(arg.Order.OrderCondition))
                    {
                        json.newOrderType = 1;//成行
                    }
                }
            }
            else if (arg.Order.Qty != 0 && arg.Order.CorrectQty != 0 && arg.Order.Qty != arg.Order.CorrectQty)
            {
                // Sent when both quantities are non-zero and differ. Example: Qty 300 and
                // CorrectQty 100 send 200. Both values are uint, so a CorrectQty larger than Qty
                // wraps around.
                json.quantity = arg.Order.Qty - arg.Order.CorrectQty;//追加数量を渡す必要がある
            }
            json.orderId = arg.Order.OrderNumber;
            string uriBody = PostHtml(uri, json.ToString());
            dynamic parsed = DynamicJson.Parse(uriBody);
            // Any error in the reply becomes a CorrectOrderException with the original message;
            // success returns an empty string.
            try
            {
                CheckResponseError(parsed);
            }
            catch (Exception ex)
            {
                throw new CorrectOrderException(ex.Message);
            }
            return "";
        }
    }
}
