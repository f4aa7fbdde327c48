/*
 * Streams real-time quotes over gRPC and translates them into the program's own Element values.
 * The constructor builds two lookup maps from ElementList. StartStreaming uses the Element-keyed
 * map to build a request ticket, and receiveData uses the id-keyed map to turn each pushed element
 * id back into an Element, formats the value when the entry has a Formatter, and passes it to the
 * caller's handler. Each open stream is registered in CancellationTokenMap under a key of symbol,
 * group name and element name, and Delete must rebuild that same key to cancel it. GetDataOne
 * fetches a single value through quanolor instead of a stream, and the nested classes at the end
 * hold order data as plain settable properties.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Grpc.Core;
using Quanolor.ApiNext.Dist.GRPCProto;
using System.Threading;
using System.Collections.Concurrent;
using Microsoft.Win32;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        public partial class QuanolorGrpcEngine:RealTimeEngine
        {
            /// <summary>
            /// Read only in the constructor, where it is passed to MakeChannel, so changing it
            /// after construction does not affect the channel already built.
            /// </summary>
            public int targetPort = 443;

            /// <summary>
            /// Pairs each server element id with a program Element and an optional formatter; a
            /// null formatter leaves the received text unchanged. Time fields go through
            /// TimeFormatter, Turnover is parsed by TppExtensions.ToDecimal and divided by 1000 (a
            /// raw 12345000 becomes 12345), and MarketCap is divided by 1000000 (2500000000 becomes
            /// 2500). If two entries shared an id or Element, the later one would overwrite the
            /// earlier in the maps.
            /// </summary>
            public List<QuanolorElementClass> ElementList = new List<QuanolorElementClass>()
            {
                new QuanolorElementClass(ElementIdEnum.Price, Element.現在値, null),
                new QuanolorElementClass(ElementIdEnum.PriceTime, Element.現在値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.Open, Element.始値, null),
                new QuanolorElementClass(ElementIdEnum.OpenTime, Element.始値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.High, Element.高値, null),
                new QuanolorElementClass(ElementIdEnum.HighTime, Element.高値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.Low, Element.安値, null),
                new QuanolorElementClass(ElementIdEnum.LowTime, Element.安値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.Close, Element.前日終値, null),
                new QuanolorElementClass(ElementIdEnum.DayVolume, Element.出来高, null),
                new QuanolorElementClass(ElementIdEnum.Change, Element.前日比, null),
                new QuanolorElementClass(ElementIdEnum.PercentChange, Element.前日比率, null),
                new QuanolorElementClass(ElementIdEnum.DayPriceCompare, Element.現在値ティック, null),
                new QuanolorElementClass(ElementIdEnum.DayPriceStatus, Element.現在値フラグ, v => GetDayPriceStatus(v)),
                new QuanolorElementClass(ElementIdEnum.Turnover, Element.売買代金, v => (TppExtensions.ToDecimal(v) / 1000m).ToString()),
                new QuanolorElementClass(ElementIdEnum.Vwap, Element.VWAP, null),
                new QuanolorElementClass(ElementIdEnum.Ask1, Element.売気配値段1, null),
                new QuanolorElementClass(ElementIdEnum.Ask2, Element.売気配値段2, null),
                new QuanolorElementClass(ElementIdEnum.Ask3, Element.売気配値段3, null),
                new QuanolorElementClass(ElementIdEnum.Ask4, Element.売気配値段4, null),
                new QuanolorElementClass(ElementIdEnum.Ask5, Element.売気配値段5, null),
                new QuanolorElementClass(ElementIdEnum.Ask6, Element.売気配値段6, null),
                new QuanolorElementClass(ElementIdEnum.Ask7, Element.売気配値段7, null),
                new QuanolorElementClass(ElementIdEnum.Ask8, Element.売気配値段8, null),
                new QuanolorElementClass(ElementIdEnum.Ask9, Element.売気配値段9, null),
                new QuanolorElementClass(ElementIdEnum.Ask10, Element.売気配値段10, null),
                new QuanolorElementClass(ElementIdEnum.AskSize1, Element.売気配数量1, null),
                new QuanolorElementClass(ElementIdEnum.AskSize2, Element.売気配数量2, null),
                new QuanolorElementClass(ElementIdEnum.AskSize3, Element.売気配数量3, null),
                new QuanolorElementClass(ElementIdEnum.AskSize4, Element.売気配数量4, null),
                new QuanolorElementClass(ElementIdEnum.AskSize5, Element.売気配数量5, null),
                new QuanolorElementClass(ElementIdEnum.AskSize6, Element.売気配数量6, null),
                new QuanolorElementClass(ElementIdEnum.AskSize7, Element.売気配数量7, null),
                new QuanolorElementClass(ElementIdEnum.AskSize8, Element.売気配数量8, null),
                new QuanolorElementClass(ElementIdEnum.AskSize9, Element.売気配数量9, null),
                new QuanolorElementClass(ElementIdEnum.AskSize10, Element.売気配数量10, null),
                new QuanolorElementClass(ElementIdEnum.Bid1, Element.買気配値段1, null),
                new QuanolorElementClass(ElementIdEnum.Bid2, Element.買気配値段2, null),
                new QuanolorElementClass(ElementIdEnum.Bid3, Element.買気配値段3, null),
                new QuanolorElementClass(ElementIdEnum.Bid4, Element.買気配値段4, null),
                new QuanolorElementClass(ElementIdEnum.Bid5, Element.買気配値段5, null),
                new QuanolorElementClass(ElementIdEnum.Bid6, Element.買気配値段6, null),
                new QuanolorElementClass(ElementIdEnum.Bid7, Element.買気配値段7, null),
                new QuanolorElementClass(ElementIdEnum.Bid8, Element.買気配値段8, null),
                new QuanolorElementClass(ElementIdEnum.Bid9, Element.買気配値段9, null),
                new QuanolorElementClass(ElementIdEnum.Bid10, Element.買気配値段10, null),
                new QuanolorElementClass(ElementIdEnum.BidSize1, Element.買気配数量1, null),
                new QuanolorElementClass(ElementIdEnum.BidSize2, Element.買気配数量2, null),
                new QuanolorElementClass(ElementIdEnum.BidSize3, Element.買気配数量3, null),
                new QuanolorElementClass(ElementIdEnum.BidSize4, Element.買気配数量4, null),
                new QuanolorElementClass(ElementIdEnum.BidSize5, Element.買気配数量5, null),
                new QuanolorElementClass(ElementIdEnum.BidSize6, Element.買気配数量6, null),
                new QuanolorElementClass(ElementIdEnum.BidSize7, Element.買気配数量7, null),
                new QuanolorElementClass(ElementIdEnum.BidSize8, Element.買気配数量8, null),
                new QuanolorElementClass(ElementIdEnum.BidSize9, Element.買気配数量9, null),
                new QuanolorElementClass(ElementIdEnum.BidSize10, Element.買気配数量10, null),
                new QuanolorElementClass(ElementIdEnum.Over, Element.OVER, null),
                new QuanolorElementClass(ElementIdEnum.Under, Element.UNDER, null),
                new QuanolorElementClass(ElementIdEnum.AskMarketSize, Element.売成行数量, null),
                new QuanolorElementClass(ElementIdEnum.BidMarketSize, Element.買成行数量, null),
                new QuanolorElementClass(ElementIdEnum.Per, Element.PER, null),
                new QuanolorElementClass(ElementIdEnum.Pbr, Element.PBR, null),
                new QuanolorElementClass(ElementIdEnum.YearHighPrice, Element.年初来高値, null),
                new QuanolorElementClass(ElementIdEnum.YearLowPrice, Element.年初来安値, null),
                new QuanolorElementClass(ElementIdEnum.MarketCap, Element.時価総額, v => (TppExtensions.ToDecimal(v) / 1000000m).ToString())
            };

            /// <summary>
            /// Filled in the constructor; receiveData uses it to turn a pushed element id into the
            /// program Element, and ids absent here are ignored.
            /// </summary>
            public Dictionary<ElementIdEnum, QuanolorElementClass> ElementMapByQuanolorElement = new Dictionary<ElementIdEnum, QuanolorElementClass>();
            /// <summary>
            /// Filled in the constructor; StartStreaming and GetDataOne use it to find the server
            /// id for a requested Element, and receiveData uses it to find the Formatter.
            /// </summary>
            public Dictionary<Element, QuanolorElementClass> ElementMapByRealTimeDataElement = new Dictionary<Element, QuanolorElementClass>();
            /// <summary>
            /// Key is symbol + group name + element name, for example "1234" + "None" + "現在値". A
            /// second stream with the same key replaces the stored source, so Delete then cancels
            /// only the newest one.
            /// </summary>
            public Dictionary<string, CancellationTokenSource> CancellationTokenMap = new Dictionary<string, CancellationTokenSource>();

            /// <summary>
            /// The maps are filled before the channel is built, and the token function is stored
            /// rather than called, so a fresh token is read each time a stream starts.
            /// </summary>
            public QuanolorGrpcEngine(Func<string> accessTokenGetFunc)
            {
                // Must be set before MakeChannel below reads it.
                targetHost = "prod.pushinfo.api.kabu.co.jp";
                foreach (QuanolorElementClass elementClass in ElementList)
                {
                    ElementMapByQuanolorElement[elementClass.QuanolorElement] = elementClass;
                    ElementMapByRealTimeDataElement[elementClass.RealTimeDataElement] = elementClass;
                }

                // One channel and one client are created per engine and shared by every stream it
                // opens.
                Channel = Quanolor.MakeChannel(targetHost, targetPort);
                client = new QuotesDistributionService.QuotesDistributionServiceClient(Channel);
                AccessTokenGetFunc = accessTokenGetFunc;
            }

            /// <summary>
            /// Turns "HHMMSS" text into "HH:MM:SS", for example "093015" becomes "09:30:15".
            /// </summary>
            public static string TimeFormatter(string v)
            {
                // Text shorter than six characters is returned as is, so the Substring calls below
                // cannot run past the end; a null value would throw on Length.
                if (v.Length < 6)
                {
                    return v;
                }
                // Only the first six characters are used, so "0930151" also gives "09:30:15".
                string hour = v.Substring(0, 2);
                string minute = v.Substring(2, 2);
                string second = v.Substring(4, 2);
                return hour + ":" + minute + ":" + second;
            }

            public override void Add(RealTimeItem item, ElementGroup elementGroup, Element elem, EngineDispatchEventHandler func)
            {
                // The returned task is not awaited, so Add returns when StartStreaming first
                // awaits while the stream keeps running; receiveData catches its errors, so they
                // do not surface here.
                StartStreaming(item, elementGroup, elem, func);
            }

            /// <summary>
            /// Builds one Regist request for the item, opens a stock or future server stream,
            /// records its cancellation source, then awaits receiveData until the stream ends and
            /// disposes the call.
            /// </summary>
            public async Task StartStreaming(RealTimeItem item,ElementGroup elementGroup,Element elem,EngineDispatchEventHandler func)
            {
                // For a single element, an unmapped element ends the method before any request is
                // sent; for a group, unmapped members are skipped in the loop further down.
                if (elementGroup == ElementGroup.None)
                {
                    if (ElementMapByRealTimeDataElement.ContainsKey(elem) == false)
                    {
                        return;
                    }
                }
                
                Metadata headers = new Metadata();
                // The token is read once here, so an open stream keeps the token it started with.
                headers.Add(new Metadata.Entry("authorization", AccessTokenGetFunc.Invoke()));

                QuotesRequest request = new QuotesRequest
                {
                    Command = QuotesRequestCommandEnum.Regist
                };

                AsyncServerStreamingCall<QuotesResponse> streamingCall;
                // Every kind other than Stock takes the second branch, which uses MakeFutureCode
                // and FutureInfoStream.
                if (item.itemKind == ItemKind.Stock)
                {
                    QuotesTicket quotesTicket = new QuotesTicket()
                    {
                        Symbol = item.Code,
                        Exchange = ExchangeEnum.T,
                    };

                    if (elementGroup == ElementGroup.None)
                    {
                        // The lookup cannot miss, because the check at the top already returned
                        // for an unmapped element.
                        quotesTicket.ElementIdList.Add(ElementMapByRealTimeDataElement[elem].QuanolorElement);
                    }
                    else
                    {
                        foreach (Element itemElem in RealTimeDataManager.GetElementsByElementGroup(elementGroup))
                        {
                            if (ElementMapByRealTimeDataElement.ContainsKey(itemElem))
                            {
                                quotesTicket.ElementIdList.Add(ElementMapByRealTimeDataElement[itemElem].QuanolorElement);
                            }
                        }
                    }
                    request.QuotesTickets.Add(quotesTicket);
                    CancellationTokenSource cts = new CancellationTokenSource();
                    // Uses item.Code, matching the key that Delete builds for any item that is not
                    // a Future.
                    CancellationTokenMap[item.Code + elementGroup.ToString() + elem.ToString()] = cts;
                    // The token ties the call to Delete: cancelling the source ends the stream
                    // with a Cancelled status.
                    streamingCall = client.StockInfoStream(request, headers, null, cts.Token);
                    try
                    {
                        // Returns on end of stream, disconnect notice, cancellation or any caught
                        // error, and the finally block then disposes the call in every case.
                        await receiveData(streamingCall.ResponseStream, item, elementGroup,elem, func);
                    }
                    finally
                    {
                        streamingCall?.Dispose();
                    }
                }
                else
                {
                    QuotesTicket quotesTicket = new QuotesTicket()
                    {
                        Symbol = MakeFutureCode(item),
                        Exchange = ExchangeEnum.O
                    };

                    if (elementGroup == ElementGroup.None)
                    {
                        // Same lookup as the stock branch, guarded by the same check at the top.
                        quotesTicket.ElementIdList.Add(ElementMapByRealTimeDataElement[elem].QuanolorElement);
                    }
                    else
                    {
                        foreach (Element itemElem in RealTimeDataManager.GetElementsByElementGroup(elementGroup))
                        {
                            if (ElementMapByRealTimeDataElement.ContainsKey(itemElem))
                            {
                                quotesTicket.ElementIdList.Add(ElementMapByRealTimeDataElement[itemElem].QuanolorElement);
                            }
                        }
                    }
                    request.QuotesTickets.Add(quotesTicket);

                    CancellationTokenSource cts = new CancellationTokenSource();
                    // Keyed by the built future symbol, which is what Delete rebuilds for a Future
                    // item.
                    CancellationTokenMap[quotesTicket.Symbol + elementGroup.ToString() + elem.ToString()] = cts;
                    streamingCall = client.FutureInfoStream(request, headers, null, cts.Token);
                    try
                    {
                        await receiveData(streamingCall.ResponseStream, item, elementGroup,elem, func);
                    }
                    finally
                    {
                        streamingCall?.Dispose();
                    }
                }
            }           
            /// <summary>
            /// Reads pushed messages until the stream ends, forwarding each known element through
            /// func as one value at a time. Errors are logged and swallowed here, so the calling
            /// task finishes normally.
            /// </summary>
            private async Task receiveData(IAsyncStreamReader<QuotesResponse> streamReader, RealTimeItem item,ElementGroup elementGroup, Element elem, EngineDispatchEventHandler func)
            {
                try
                {
                    while (await streamReader.MoveNext())
                    {
                        QuotesResponse message = streamReader.Current;
                        // A disconnect notice ends reading. Nothing here reopens the stream, so
                        // the subscription stops until Add is called again.
                        if (message.ResponseType == ResponseTypeEnum.DisconnectNotification)
                        {
                            //投資情報提供サービスゲートウェイの再接続時に送られてくる。
                            Console.WriteLine("切断通知受信[切断理由:{0}]", message.DisconnectReason);
                            return;
                        }
                        foreach (var elementData in message.ElementDataList)
                        {
                            // Element ids with no entry in ElementList are dropped without notice.
                            if (ElementMapByQuanolorElement.ContainsKey(elementData.ElementId))
                            {
                                Element Elem = ElementMapByQuanolorElement[elementData.ElementId].RealTimeDataElement;
                                string value = elementData.Value.ToString();
                                // The formatter is found through the Element-keyed map. For
                                // example, Turnover "12345000" is sent to func as "12345".
                                if (ElementMapByRealTimeDataElement.ContainsKey(Elem) && ElementMapByRealTimeDataElement[Elem].Formatter != null)
                                {
                                    value = ElementMapByRealTimeDataElement[Elem].Formatter.Invoke(value);
                                }
                                // The requested group and element are passed along with Elem, the
                                // pushed element, so the handler can tell which subscription the
                                // value came from and which field it fills.
                                func.Invoke(this, item, elementGroup, Elem, value);
                            }
                        }
                    }
                }
                catch (RpcException e)
                {
                    // Cancelled is the status produced when Delete cancels the token, so it is
                    // logged as an ordinary stop.
                    if (e.Status.StatusCode == StatusCode.Cancelled)
                    {
                        Console.WriteLine("時価情報:受信キャンセルした");
                        return;
                    }
                    // Any other RPC status is only logged, and the stream is not retried.
                    Console.WriteLine("受信エラー発生[{0}]",e.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine("受信エラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
                }

            }

            /// <summary>
            /// Rebuilds the key used by StartStreaming and cancels that stream; the key uses the
            /// future symbol only for Future items and item.Code otherwise.
            /// </summary>
            public override void Delete(RealTimeItem item, ElementGroup elementGroup, Element elem)
            {
                string key = item.Code + elementGroup.ToString() + elem.ToString();
                if (item.itemKind == ItemKind.Future)
                {
                    key = MakeFutureCode(item) + elementGroup.ToString() + elem.ToString();
                }
                // An unknown key, including a second Delete for the same subscription, does
                // nothing.
                if (CancellationTokenMap.ContainsKey(key) == false)
                {
                    return;
                }
                CancellationTokenSource cts = CancellationTokenMap[key];
                // The entry is removed before cancelling, so it is gone even if Cancel or Dispose
                // throws.
                CancellationTokenMap.Remove(key);
                try
                {
                    // Cancel must come before Dispose, since a disposed source can no longer be
                    // cancelled.
                    cts.Cancel();
                    cts.Dispose();
                }
                catch (Exception e)
                {
                    Console.WriteLine("GRPC deleteでエラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
                    Console.WriteLine($"{item.Code} {elem}");
                }
            }

            /// <summary>
            /// Returns "" for an element not in ElementList or when quanolor is null. Otherwise it
            /// asks quanolor.GetQuotes for the mapped server id, using the future symbol for Future
            /// items. The result is returned as received, without the entry's Formatter.
            /// </summary>
            public override string GetDataOne(RealTimeItem item, Element elem, bool Except = false)
            {
                if (ElementMapByRealTimeDataElement.ContainsKey(elem) == false)
                {
                    return "";
                }
                if (quanolor != null)
                {
                    string code = item.Code;
                    if (item.itemKind == ItemKind.Future)
                    {
                        code = MakeFutureCode(item);
                    }
                    return quanolor.GetQuotes(item.itemKind, code, ElementMapByRealTimeDataElement[elem].QuanolorElement);
                }
                return "";
            }

            /// <summary>
            /// One row of the mapping table: a server element id, the program Element it stands
            /// for, and the optional text formatter applied to pushed values.
            /// </summary>
            public class QuanolorElementClass
            {
                public ElementIdEnum QuanolorElement;
                public Element RealTimeDataElement;
                /// <summary>
                /// Takes the raw value text and returns the text that is forwarded; null means no
                /// change.
                /// </summary>
                public Func<string, string> Formatter;

                public QuanolorElementClass(ElementIdEnum e, Element re, Func<string, string> formatter = null)
                {
                    QuanolorElement = e;
                    RealTimeDataElement = re;
                    Formatter = formatter;
                }
            }
        }

        /// <summary>
        /// Order record with one settable property per field, so Newtonsoft.Json can fill it by
        /// matching property names to JSON keys.
        /// </summary>
        public class JsonOrder
        {
            public string orderID { get; set; }
            public string branch { get; set; }
            public string account { get; set; }
            public int orderState { get; set; }
            public int frontOrderState { get; set; }
            public string orderCondition { get; set; }
            public string recvDateTime { get; set; }
            public string symbol { get; set; }
            public string exchange { get; set; }
            public string securityType { get; set; }
            public int marginTradeType { get; set; }
            public int tradeType { get; set; }
            public int timeInForce { get; set; }
            public int frontOrderType { get; set; }
            public decimal price { get; set; }
            public decimal recvQuantity { get; set; }
            public decimal orderQuantity { get; set; }
            public decimal cumQuantity { get; set; }
            public decimal cancelQuantity { get; set; }
            public decimal leavesQuantity { get; set; }
            public int buySell { get; set; }
            public int accountType { get; set; }
            public int deliveryType { get; set; }
            public int fundType { get; set; }
            public string expireDate { get; set; }
            public string comment { get; set; }
            public decimal pontaPoint { get; set; }
            /// <summary>
            /// Nested lists of trigger states and individual trade details for this order, each
            /// shaped by the classes below.
            /// </summary>
            public List<TriggerInfoClass> triggerInfo { get; set; }
            public List<TradeDetailClass> tradeDetails { get; set; }
        }

        /// <summary>
        /// Trigger entry for an order: a condition text, a numeric state and an input time kept as
        /// text.
        /// </summary>
        public class TriggerInfoClass
        {
            public string condition { get; set; }
            public int triggerState { get; set; }
            public string inputTime { get; set; }
        }

        /// <summary>
        /// One detail line of an order, with prices, quantities and commission as decimals and
        /// times kept as text.
        /// </summary>
        public class TradeDetailClass
        {
            public int seqNum { get; set; }
            public string detailID { get; set; }
            public int recType { get; set; }
            public string exchange { get; set; }
            public int tradeDetailState { get; set; }
            public string transactTime { get; set; }
            public int rejReason { get; set; }
            public int ordType { get; set; }
            public decimal price { get; set; }
            public decimal quantity { get; set; }
            public string executionID { get; set; }
            public string tradeDateTime { get; set; }
            public string settleDate { get; set; }
            public decimal commission { get; set; }
            public decimal commissionTax { get; set; }
        }
    }

}
