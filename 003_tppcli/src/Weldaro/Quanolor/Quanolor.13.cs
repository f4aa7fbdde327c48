using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using WebSocket4Net;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Grpc.Core;
using Quanolor.ApiNext.Dist.GRPCProto;
using BlowFish;
using System.Threading;
using System.Collections.Concurrent;
using Microsoft.Win32;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        public partial class QuanolorGrpcEngine:RealTimeEngine
        {
            public int targetPort = 443;

            public List<QuanolorElementClass> ElementList = new List<QuanolorElementClass>()
            {
                new QuanolorElementClass(ElementIdEnum.CurrentPrice, Element.現在値, null),
                new QuanolorElementClass(ElementIdEnum.CurrentPriceTime, Element.現在値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.OpeningPrice, Element.始値, null),
                new QuanolorElementClass(ElementIdEnum.OpeningPriceTime, Element.始値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.HighPrice, Element.高値, null),
                new QuanolorElementClass(ElementIdEnum.HighPriceTime, Element.高値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.LowPrice, Element.安値, null),
                new QuanolorElementClass(ElementIdEnum.LowPriceTime, Element.安値時刻, TimeFormatter),
                new QuanolorElementClass(ElementIdEnum.PreviousClose, Element.前日終値, null),
                new QuanolorElementClass(ElementIdEnum.TradingVolume, Element.出来高, null),
                new QuanolorElementClass(ElementIdEnum.ChangePreviousClose, Element.前日比, null),
                new QuanolorElementClass(ElementIdEnum.ChangePreviousClosePer, Element.前日比率, null),
                new QuanolorElementClass(ElementIdEnum.CurrentPriceChangeStatus, Element.現在値ティック, null),
                new QuanolorElementClass(ElementIdEnum.CurrentPriceStatus, Element.現在値フラグ, v => GetDayPriceStatus(v)),
                new QuanolorElementClass(ElementIdEnum.TradingValue, Element.売買代金, v => (TppExtensions.ToDecimal(v) / 1000m).ToString()),
                new QuanolorElementClass(ElementIdEnum.Vwap, Element.VWAP, null),
                new QuanolorElementClass(ElementIdEnum.Sell1Price, Element.売気配値段1, null),
                new QuanolorElementClass(ElementIdEnum.Sell2Price, Element.売気配値段2, null),
                new QuanolorElementClass(ElementIdEnum.Sell3Price, Element.売気配値段3, null),
                new QuanolorElementClass(ElementIdEnum.Sell4Price, Element.売気配値段4, null),
                new QuanolorElementClass(ElementIdEnum.Sell5Price, Element.売気配値段5, null),
                new QuanolorElementClass(ElementIdEnum.Sell6Price, Element.売気配値段6, null),
                new QuanolorElementClass(ElementIdEnum.Sell7Price, Element.売気配値段7, null),
                new QuanolorElementClass(ElementIdEnum.Sell8Price, Element.売気配値段8, null),
                new QuanolorElementClass(ElementIdEnum.Sell9Price, Element.売気配値段9, null),
                new QuanolorElementClass(ElementIdEnum.Sell10Price, Element.売気配値段10, null),
                new QuanolorElementClass(ElementIdEnum.Sell1Qty, Element.売気配数量1, null),
                new QuanolorElementClass(ElementIdEnum.Sell2Qty, Element.売気配数量2, null),
                new QuanolorElementClass(ElementIdEnum.Sell3Qty, Element.売気配数量3, null),
                new QuanolorElementClass(ElementIdEnum.Sell4Qty, Element.売気配数量4, null),
                new QuanolorElementClass(ElementIdEnum.Sell5Qty, Element.売気配数量5, null),
                new QuanolorElementClass(ElementIdEnum.Sell6Qty, Element.売気配数量6, null),
                new QuanolorElementClass(ElementIdEnum.Sell7Qty, Element.売気配数量7, null),
                new QuanolorElementClass(ElementIdEnum.Sell8Qty, Element.売気配数量8, null),
                new QuanolorElementClass(ElementIdEnum.Sell9Qty, Element.売気配数量9, null),
                new QuanolorElementClass(ElementIdEnum.Sell10Qty, Element.売気配数量10, null),
                new QuanolorElementClass(ElementIdEnum.Buy1Price, Element.買気配値段1, null),
                new QuanolorElementClass(ElementIdEnum.Buy2Price, Element.買気配値段2, null),
                new QuanolorElementClass(ElementIdEnum.Buy3Price, Element.買気配値段3, null),
                new QuanolorElementClass(ElementIdEnum.Buy4Price, Element.買気配値段4, null),
                new QuanolorElementClass(ElementIdEnum.Buy5Price, Element.買気配値段5, null),
                new QuanolorElementClass(ElementIdEnum.Buy6Price, Element.買気配値段6, null),
                new QuanolorElementClass(ElementIdEnum.Buy7Price, Element.買気配値段7, null),
                new QuanolorElementClass(ElementIdEnum.Buy8Price, Element.買気配値段8, null),
                new QuanolorElementClass(ElementIdEnum.Buy9Price, Element.買気配値段9, null),
                new QuanolorElementClass(ElementIdEnum.Buy10Price, Element.買気配値段10, null),
                new QuanolorElementClass(ElementIdEnum.Buy1Qty, Element.買気配数量1, null),
                new QuanolorElementClass(ElementIdEnum.Buy2Qty, Element.買気配数量2, null),
                new QuanolorElementClass(ElementIdEnum.Buy3Qty, Element.買気配数量3, null),
                new QuanolorElementClass(ElementIdEnum.Buy4Qty, Element.買気配数量4, null),
                new QuanolorElementClass(ElementIdEnum.Buy5Qty, Element.買気配数量5, null),
                new QuanolorElementClass(ElementIdEnum.Buy6Qty, Element.買気配数量6, null),
                new QuanolorElementClass(ElementIdEnum.Buy7Qty, Element.買気配数量7, null),
                new QuanolorElementClass(ElementIdEnum.Buy8Qty, Element.買気配数量8, null),
                new QuanolorElementClass(ElementIdEnum.Buy9Qty, Element.買気配数量9, null),
                new QuanolorElementClass(ElementIdEnum.Buy10Qty, Element.買気配数量10, null),
                new QuanolorElementClass(ElementIdEnum.OverSellQty, Element.OVER, null),
                new QuanolorElementClass(ElementIdEnum.UnderBuyQty, Element.UNDER, null),
                new QuanolorElementClass(ElementIdEnum.MarketOrderSellQty, Element.売成行数量, null),
                new QuanolorElementClass(ElementIdEnum.MarketOrderBuyQty, Element.買成行数量, null),
                new QuanolorElementClass(ElementIdEnum.Per, Element.PER, null),
                new QuanolorElementClass(ElementIdEnum.Pbr, Element.PBR, null),
                new QuanolorElementClass(ElementIdEnum.YearHighPrice, Element.年初来高値, null),
                new QuanolorElementClass(ElementIdEnum.YearLowPrice, Element.年初来安値, null),
                new QuanolorElementClass(ElementIdEnum.MarketCapitalization, Element.時価総額, v => (TppExtensions.ToDecimal(v) / 1000000m).ToString())
            };

            public Dictionary<ElementIdEnum, QuanolorElementClass> ElementMapByQuanolorElement = new Dictionary<ElementIdEnum, QuanolorElementClass>();
            public Dictionary<Element, QuanolorElementClass> ElementMapByRealTimeDataElement = new Dictionary<Element, QuanolorElementClass>();
            public Dictionary<string, CancellationTokenSource> CancellationTokenMap = new Dictionary<string, CancellationTokenSource>();

            public QuanolorGrpcEngine(Func<string> accessTokenGetFunc)
            {
                targetHost = "prod.pushinfo.api.kabu.co.jp";
                foreach (QuanolorElementClass elementClass in ElementList)
                {
                    ElementMapByQuanolorElement[elementClass.QuanolorElement] = elementClass;
                    ElementMapByRealTimeDataElement[elementClass.RealTimeDataElement] = elementClass;
                }

                ChannelCredentials credentials = new SslCredentials(Quanolor.cert);
                Channel = new Channel(targetHost, targetPort, credentials, Quanolor.KeepAliveChannelOptions());
                client = new QuotesDistributionService.QuotesDistributionServiceClient(Channel);
                AccessTokenGetFunc = accessTokenGetFunc;
            }

            public static string TimeFormatter(string v)
            {
                if (v.Length < 6)
                {
                    return v;
                }
                string hour = v.Substring(0, 2);
                string minute = v.Substring(2, 2);
                string second = v.Substring(4, 2);
                return hour + ":" + minute + ":" + second;
            }

            public override void Add(RealTimeItem item, ElementGroup elementGroup, Element elem, EngineDispatchEventHandler func)
            {
                StartStreaming(item, elementGroup, elem, func);
            }

            public async Task StartStreaming(RealTimeItem item,ElementGroup elementGroup,Element elem,EngineDispatchEventHandler func)
            {
                if (elementGroup == ElementGroup.none)
                {
                    if (ElementMapByRealTimeDataElement.ContainsKey(elem) == false)
                    {
                        return;
                    }
                }
                
                Metadata headers = new Metadata();
                headers.Add(new Metadata.Entry("authorization", AccessTokenGetFunc.Invoke()));

                QuotesRequest request = new QuotesRequest
                {
                    Command = QuotesRequestCommandEnum.Register
                };

                AsyncServerStreamingCall<QuotesResponse> streamingCall;
                if (item.itemKind == ItemKind.Stock)
                {
                    QuotesTicket quotesTicket = new QuotesTicket()
                    {
                        Symbol = item.Code,
                        Exchange = ExchangeEnum.ToushouTokyou,
                    };

                    if (elementGroup == ElementGroup.none)
                    {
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
                    CancellationTokenMap[item.Code + elementGroup.ToString() + elem.ToString()] = cts;
                    streamingCall = client.StockInfoStream(request, headers, null, cts.Token);
                    try
                    {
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
                        Exchange = ExchangeEnum.Future
                    };

                    if (elementGroup == ElementGroup.none)
                    {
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
            private async Task receiveData(IAsyncStreamReader<QuotesResponse> streamReader, RealTimeItem item,ElementGroup elementGroup, Element elem, EngineDispatchEventHandler func)
            {
                try
                {
                    while (await streamReader.MoveNext())
                    {
                        QuotesResponse message = streamReader.Current;
                        if (message.ResponseType == ResponseTypeEnum.Disconnect)
                        {
                            //投資情報提供サービスゲートウェイの再接続時に送られてくる。
                            Console.WriteLine("切断通知受信[切断理由:{0}]", message.DisconnectReason);
                            return;
                        }
                        foreach (var elementData in message.ElementDataList)
                        {
                            if (ElementMapByQuanolorElement.ContainsKey(elementData.ElementId))
                            {
                                Element Elem = ElementMapByQuanolorElement[elementData.ElementId].RealTimeDataElement;
                                string value = elementData.Value.ToString();
                                if (ElementMapByRealTimeDataElement.ContainsKey(Elem) && ElementMapByRealTimeDataElement[Elem].Formatter != null)
                                {
                                    value = ElementMapByRealTimeDataElement[Elem].Formatter.Invoke(value);
                                }
                                func.Invoke(this, item, elementGroup, Elem, value);
                            }
                        }
                    }
                }
                catch (RpcException e)
                {
                    if (e.Status.StatusCode == StatusCode.Cancelled)
                    {
                        Console.WriteLine("時価情報:受信キャンセルした");
                        return;
                    }
                    Console.WriteLine("受信エラー発生[{0}]",e.Message);
                }
                catch (Exception e)
                {
                    Console.WriteLine("受信エラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
                }

            }

            public override void Delete(RealTimeItem item, ElementGroup elementGroup, Element elem)
            {
                string key = item.Code + elementGroup.ToString() + elem.ToString();
                if (item.itemKind == ItemKind.Future)
                {
                    key = MakeFutureCode(item) + elementGroup.ToString() + elem.ToString();
                }
                if (CancellationTokenMap.ContainsKey(key) == false)
                {
                    return;
                }
                CancellationTokenSource cts = CancellationTokenMap[key];
                try
                {
                    cts.Cancel();
                    cts.Dispose();
                }
                catch (Exception e)
                {
                    Console.WriteLine("GRPC deleteでエラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
                    Console.WriteLine($"{item.Code} {elem}");
                }
            }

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

            public class QuanolorElementClass
            {
                public ElementIdEnum QuanolorElement;
                public Element RealTimeDataElement;
                public Func<string, string> Formatter;

                public QuanolorElementClass(ElementIdEnum e, Element re, Func<string, string> formatter = null)
                {
                    QuanolorElement = e;
                    RealTimeDataElement = re;
                    Formatter = formatter;
                }
            }
        }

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
            public List<TriggerInfoClass> triggerInfo { get; set; }
            public List<TradeDetailClass> tradeDetails { get; set; }
        }

        public class TriggerInfoClass
        {
            public string condition { get; set; }
            public int triggerState { get; set; }
            public string inputTime { get; set; }
        }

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
