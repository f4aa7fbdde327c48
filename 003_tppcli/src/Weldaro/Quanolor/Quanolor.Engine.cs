/*
 * Sends orders to a REST endpoint and receives order notifications over a gRPC stream for the
 * Quanolor broker. ActualOrder builds a JSON body from a Position, posts it through the broker's
 * HTTP helpers and turns any error in the response into ActualOrderException. OrderPushClient
 * opens a channel through MakeChannel, and StartStreaming then loops, reconnecting with a growing
 * delay and handing each open stream to receiveData. receiveData turns order updates into
 * OrderCollection callbacks and logs position changes. StopStreaming and Terminate share one
 * cancellation source that ends both the loop and the channel. The parser overrides return fixed
 * results, and GetDayPriceStatus maps a status code to a short marker.
 */
namespace Weldaro.Quanolor
{
	using System;
	using System.Net;
	using System.Xml.XPath;
	using System.Collections;
	using System.Collections.Generic;
	using System.Security.Cryptography.X509Certificates;
	using Codeplex.Data;
	using Grpc.Core;

	using static Weldaro.baseBrokerManager;
	using Weldaro.RealTimeData;
	using Weldaro.Definitions;

	public partial class Quanolor : Broker
	{
		/// <summary>
		/// Returns an empty string on success and throws ActualOrderException when
		/// CheckResponseError rejects the parsed response.
		/// </summary>
		public override string ActualOrder(bool ActualPurchase, Position position)
		{
			// Only the first input order is used, so InputOrders must hold at least one entry or
			// this line throws.
			Position.InputOrder inputOrder = position.InputOrders[0];

			// The path becomes "order/receipt" when ActualPurchase is true and "order/delivery"
			// otherwise, followed by a generated requestId query parameter.
			string uri = MakeURIRest("order/");

			if (ActualPurchase)
				uri += "receipt";
			else
				uri += "delivery";

			// 必須パラメータ付与
			uri += "?requestId=" + MakeReqId();

			dynamic jsonObject = new DynamicJson();

			// The margin account type starts as TOKUTEI and becomes IPPAN when the position's
			// AzukariKbn is 一般.
			AccountType accountType = AccountType.TOKUTEI;     // 05.特定預り
			if (position.AzukariKbn == AzukariKbn.一般)
				accountType = AccountType.IPPAN;
			else if (position.AzukariKbn == AzukariKbn.一般)
				accountType = AccountType.SOGO;
			// The margin type is taken from the position, but the stock type below is taken from
			// the first input order, so the two can differ.
			jsonObject.marginAccountType = accountType;

			// The stock account is TOKUTEI only when the first input order is 特定; every other
			// value maps to IPPAN.
			AccountType stockAccountType = AccountType.TOKUTEI;     // 05.特定預り
			if (position.InputOrders[0].AzukariKbn != AzukariKbn.特定)
				stockAccountType = AccountType.IPPAN;           // 06.一般預り
			jsonObject.stockAccountType = stockAccountType;

			jsonObject.symbol = position.Code;
			// The exchange is sent as the name MarketStringSet gives for the position's market,
			// not as the enum value.
			jsonObject.exchange = MarketStringSet.GetName(position.Market);

			jsonObject.quantity = inputOrder.Qty;

			// PostHtml and DynamicJson.Parse run outside the try block, so transport or parse
			// failures reach the caller unwrapped rather than as ActualOrderException.
			string msg = jsonObject.ToString();
			// 送信
			dynamic res = DynamicJson.Parse(PostHtml(uri, msg, null));

			try
			{
				// 新規注文エラーチェック
				this.CheckResponseError(res);
			}
			catch (Exception ex)
			{
				// Only the message is carried over, so the inner exception type and stack trace
				// are dropped.
				throw new ActualOrderException(ex.Message);
			}

			return "";      // 成功時は空白文字
		}

		/// <summary>
		/// Scans the rows of the two-column ErrorMessages table, matching column 0 against msg_code
		/// and returning column 1 of the first match.
		/// </summary>
		private string GetErrorMessage(string msg_code)
		{
			for (int i = 0; i < ErrorMessages.GetLength(0); i++)
			{
				if (ErrorMessages[i, 0] == msg_code)
				{
					return ErrorMessages[i, 1];
				}
			}
			// An unknown code gives an empty string rather than null.
			return "";
		}

		private static string oauth_host_auth = "https://prod.auth.api.kabu.co.jp";
		private static string oauth_host_token = "https://prod.auth-api.api.kabu.co.jp";
		private static string oauth_rest = "https://prod.rest.api.kabu.co.jp/v1/";
		private static string oauth_client_id = "YOUR_CLIENT_ID";
		private static string oauth_client_secret = "YOUR_CLIENT_SECRET";
		private static string redirectURL = "http://127.0.0.1:12321/quanolor";

		// OAuth2.0用パラメータ
		private static string oauth_api_key = "YOUR_API_KEY";
		/// <summary>
		/// PEM certificate text passed to SslCredentials in MakeChannel as the roots gRPC uses to
		/// check the server; it is not used when HostMap rewrites a host to http.
		/// </summary>
		private static string cert = @"-----BEGIN CERTIFICATE-----
MIIFPDCCBCSgAwIBAgIQAWePH++IIlXYsKcOa3uyIDANBgkqhkiG9w0BAQsFADBh
MQswCQYDVQQGEwJVUzEVMBMGA1UEChMMRGlnaUNlcnQgSW5jMRkwFwYDVQQLExB3
d3cuZGlnaWNlcnQuY29tMSAwHgYDVQQDExdEaWdpQ2VydCBHbG9iYWwgUm9vdCBH
MjAeFw0yMDA3MDIxMjQyNTBaFw0zMDA3MDIxMjQyNTBaMEQxCzAJBgNVBAYTAlVT
MRUwEwYDVQQKEwxEaWdpQ2VydCBJbmMxHjAcBgNVBAMTFURpZ2lDZXJ0IEVWIFJT
QSBDQSBHMjCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBAK0eZsx/neTr
f4MXJz0R2fJTIDfN8AwUAu7hy4gI0vp7O8LAAHx2h3bbf8wl+pGMSxaJK9ffDDCD
63FqqFBqE9eTmo3RkgQhlu55a04LsXRLcK6crkBOO0djdonybmhrfGrtBqYvbRat
xenkv0Sg4frhRl4wYh4dnW0LOVRGhbt1G5Q19zm9CqMlq7LlUdAE+6d3a5++ppfG
cnWLmbEVEcLHPAnbl+/iKauQpQlU1Mi+wEBnjE5tK8Q778naXnF+DsedQJ7NEi+b
QoonTHEz9ryeEcUHuQTv7nApa/zCqes5lXn1pMs4LZJ3SVgbkTLj+RbBov/uiwTX
tkBEWawvZH8CAwEAAaOCAgswggIHMB0GA1UdDgQWBBRqTlC/mGidW3sgddRZAXlI
ZpIyBjAfBgNVHSMEGDAWgBROIlQgGJXm427mD/r6uRLtBhePOTAOBgNVHQ8BAf8E
BAMCAYYwHQYDVR0lBBYwFAYIKwYBBQUHAwEGCCsGAQUFBwMCMBIGA1UdEwEB/wQI
MAYBAf8CAQAwNAYIKwYBBQUHAQEEKDAmMCQGCCsGAQUFBzABhhhodHRwOi8vb2Nz
cC5kaWdpY2VydC5jb20wewYDVR0fBHQwcjA3oDWgM4YxaHR0cDovL2NybDMuZGln
aWNlcnQuY29tL0RpZ2lDZXJ0R2xvYmFsUm9vdEcyLmNybDA3oDWgM4YxaHR0cDov
L2NybDQuZGlnaWNlcnQuY29tL0RpZ2lDZXJ0R2xvYmFsUm9vdEcyLmNybDCBzgYD
VR0gBIHGMIHDMIHABgRVHSAAMIG3MCgGCCsGAQUFBwIBFhxodHRwczovL3d3dy5k
aWdpY2VydC5jb20vQ1BTMIGKBggrBgEFBQcCAjB+DHxBbnkgdXNlIG9mIHRoaXMg
Q2VydGlmaWNhdGUgY29uc3RpdHV0ZXMgYWNjZXB0YW5jZSBvZiB0aGUgUmVseWlu
ZyBQYXJ0eSBBZ3JlZW1lbnQgbG9jYXRlZCBhdCBodHRwczovL3d3dy5kaWdpY2Vy
dC5jb20vcnBhLXVhMA0GCSqGSIb3DQEBCwUAA4IBAQBSMgrCdY2+O9spnYNvwHiG
+9lCJbyELR0UsoLwpzGpSdkHD7pVDDFJm3//B8Es+17T1o5Hat+HRDsvRr7d3MEy
o9iXkkxLhKEgApA2Ft2eZfPrTolc95PwSWnn3FZ8BhdGO4brTA4+zkPSKoMXi/X+
WLBNN29Z/nbCS7H/qLGt7gViEvTIdU8x+H4l/XigZMUDaVmJ+B5d7cwSK7yOoQdf
oIBGmA5Mp4LhMzo52rf//kXPfE3wYIZVHqVuxxlnTkFYmffCX9/Lon7SWaGdg6Rc
k4RHhHLWtmz2lTZ5CEo2ljDsGzCFGJP7oT4q6Q8oFC38irvdKIJ95cUxYzj4tnOI
-----END CERTIFICATE-----
-----BEGIN CERTIFICATE-----
MIIDjjCCAnagAwIBAgIQAzrx5qcRqaC7KGSxHQn65TANBgkqhkiG9w0BAQsFADBh
MQswCQYDVQQGEwJVUzEVMBMGA1UEChMMRGlnaUNlcnQgSW5jMRkwFwYDVQQLExB3
d3cuZGlnaWNlcnQuY29tMSAwHgYDVQQDExdEaWdpQ2VydCBHbG9iYWwgUm9vdCBH
MjAeFw0xMzA4MDExMjAwMDBaFw0zODAxMTUxMjAwMDBaMGExCzAJBgNVBAYTAlVT
MRUwEwYDVQQKEwxEaWdpQ2VydCBJbmMxGTAXBgNVBAsTEHd3dy5kaWdpY2VydC5j
b20xIDAeBgNVBAMTF0RpZ2lDZXJ0IEdsb2JhbCBSb290IEcyMIIBIjANBgkqhkiG
9w0BAQEFAAOCAQ8AMIIBCgKCAQEAuzfNNNx7a8myaJCtSnX/RrohCgiN9RlUyfuI
2/Ou8jqJkTx65qsGGmvPrC3oXgkkRLpimn7Wo6h+4FR1IAWsULecYxpsMNzaHxmx
1x7e/dfgy5SDN67sH0NO3Xss0r0upS/kqbitOtSZpLYl6ZtrAGCSYP9PIUkY92eQ
q2EGnI/yuum06ZIya7XzV+hdG82MHauVBJVJ8zUtluNJbd134/tJS7SsVQepj5Wz
tCO7TG1F8PapspUwtP1MVYwnSlcUfIKdzXOS0xZKBgyMUNGPHgm+F6HmIcr9g+UQ
vIOlCsRnKPZzFBQ9RnbDhxSJITRNrw9FDKZJobq7nMWxM4MphQIDAQABo0IwQDAP
BgNVHRMBAf8EBTADAQH/MA4GA1UdDwEB/wQEAwIBhjAdBgNVHQ4EFgQUTiJUIBiV
5uNu5g/6+rkS7QYXjzkwDQYJKoZIhvcNAQELBQADggEBAGBnKJRvDkhj6zHd6mcY
1Yl9PMWLSn/pvtsrF9+wX3N3KjITOYFnQoQj8kVnNeyIv/iPsGEMNKSuIEyExtv4
NeF22d+mQrvHRAiGfzZ0JFrabA0UWTW98kndth/Jsw1HKj2ZL7tcu7XUIOGZX1NG
Fdtom/DzMNU+MeKNhJ7jitralj41E6Vf8PlwUHBHQRFXGU7Aj64GxJUTFy8bJZ91
8rGOmaFvE7FBcf6IKshPECBV1/MUReXgRPTqh5Uykw7+U0b6LJ3/iyK5S9kJRaTe
pLiaWN0bfVKfjllDiIGknibVb63dDcY3fe0Dkhvld1927jyNxF1WW6LZZm6zNTfl
MrY=
-----END CERTIFICATE-----
";

		/// <summary>
		/// HTTP engine for this broker, built on Engine with a UTF-8 encoding and the value 15
		/// passed to the base constructor.
		/// </summary>
		class QuanolorEngine : Engine
		{
			public QuanolorEngine()
				: base("utf-8", 15)     // quanolorサーバが重い為
			{
			}
			/// <summary>
			/// Returns whatever base.Post returns; a WebException is rethrown as is and any other
			/// exception also propagates unchanged.
			/// </summary>
			public string Post(string url, string param, Hashtable headers = null)
			{
				string result = "";
				try
				{
					result = base.Post(url, param, headers);
				}
				catch (WebException wex)
				{
					//発注時にこちらが直観でわかるのはWebExceptionのみ
					throw wex;
				}
				return result;
			}

		}

		/// <summary>
		/// Parser whose overrides do not read the html argument: the three RegistInfo checks always
		/// return true, and Summary and Order always return empty collections.
		/// </summary>
		public class QuanolorParser : Parser
		{
			/// <summary>
			/// 信用余力の解析
			/// </summary>
			/// <param name="html"></param>
			/// <returns>true:OK, false:解析失敗</returns>
			public override bool RegistInfoHaveMargin(string html)
			{
				return true;
			}
			/// <summary>
			/// 先物余力の解析
			/// </summary>
			/// <param name="html"></param>
			/// <returns></returns>
			public override bool RegistInfoHaveFuture(string html)
			{
				return true;
			}
			/// <summary>
			/// 特定預り判定
			/// </summary>
			/// <param name="html"></param>
			/// <returns></returns>
			public override bool RegistInfoIsTokutei(string html)
			{
				return true;
			}
			/// <summary>
			/// 余力の解析
			/// </summary>
			/// <param name="html"></param>
			/// <param name="names"></param>
			/// <returns></returns>
			public override SummaryCollection Summary(string html, List<string> names)
			{
				// An empty stock collection, so callers see no summary rows from this parser.
				SummaryCollection cl = new SummaryCollection(ItemKind.Stock);
				return cl;
			}

			public override OrderCollection Order(string html)
			{
				// Returns an empty stock order collection tagged with the 三菱UFJeスマート broker type,
				// the same tag the push client uses.
				OrderCollection cl = new OrderCollection(BrokerTypeArgument.三菱UFJeスマート, ItemKind.Stock);
				return cl;
			}
		}


		/// <summary>
		/// gRPCのチャネル。ホスト設定(HostMap)が http:// の宛先に置き換えたときは証明書なしで繋ぐ
		/// </summary>
		private static Grpc.Core.Channel MakeChannel(string host, int port)
		{
			// The URL is always built as https and then passed through HostMap.Map, so only a
			// rewritten host can switch the scheme used below.
			Uri uri = new Uri(HostMap.Map($"https://{host}:{port}/"));
			// The rewritten host and port are used as well as the scheme, so a mapped address
			// fully replaces the requested one.
			return new Grpc.Core.Channel(uri.Host, uri.Port, uri.Scheme == "http" ? Grpc.Core.ChannelCredentials.Insecure : new Grpc.Core.SslCredentials(cert), KeepAliveChannelOptions());
		}

		/// <summary>
		/// Base for push clients that hold one gRPC channel and one cancellation source shared by
		/// the streaming loop and the shutdown calls.
		/// </summary>
		public class PushClient
		{
			public string AccessToken { get; set; } = "";
			public string targetHost { get; set; } = "";
			public int targetPort { get; set; } = 443;
			protected Grpc.Core.Channel Channel;
			protected System.Threading.CancellationTokenSource CancelToken = new System.Threading.CancellationTokenSource();

			public PushClient()
			{
			}

			public void StopStreaming()
			{
				// Cancelling wakes the reconnect delay and the open stream call, both of which
				// take this token, so StartStreaming leaves its loop.
				CancelToken.Cancel();
			}
			public void Terminate()
			{
				try
				{
					// Errors during channel shutdown are ignored so that the token is still
					// disposed.
					Channel.ShutdownAsync().Wait();

				}
				catch
				{
				};
				// After disposal the Token property throws, so StopStreaming should be called
				// before Terminate and the client cannot stream again.
				CancelToken.Dispose();
			}
		}

		/// <summary>
		/// Push配信注文確定通知
		/// </summary>
		public class OrderPushClient : PushClient
		{
			public Action<OrderCollection> NotifyOrderEvent = null;

			/// <summary>
			/// When set, it is called on every connection attempt, so each reconnect sends a fresh
			/// token; otherwise the fixed AccessToken is sent.
			/// </summary>
			public Func<string> AccessTokenGetFunc = null;
			/// <summary>
			/// Set by receiveData on each message and read by StartStreaming to decide whether the
			/// next reconnect delay resets to 5 seconds.
			/// </summary>
			bool receivedAny = false;  // 受信実績があったらtrue

			protected global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotificationService.OrderNotificationServiceClient client;

			private global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo prevOrderInfo;
			/// <summary>
			/// Kept so that receiveData prints the whole position list only when its JSON text
			/// differs from the previous message.
			/// </summary>
			private global::Google.Protobuf.Collections.RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo> prevPositionInfo;

			public OrderPushClient()
			{
				targetHost = "prod.pushorder.api.kabu.co.jp";
				// The channel is created in the constructor, so targetHost and targetPort must be
				// set before it runs; changing them later has no effect.
				Channel = MakeChannel(targetHost, targetPort);
				client = new global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotificationService.OrderNotificationServiceClient(Channel);
			}

			public async System.Threading.Tasks.Task StartStreaming()
			{
				bool first = true;
				int delaySec = 5;  // 再接続前待機秒数。受信成功で5に戻し、失敗ごとに倍増（上限60秒）
				// The loop ends only through cancellation; a stream that ends or fails just leads
				// to another attempt.
				while (!CancelToken.IsCancellationRequested)
				{
					if (!first)
					{
						// 前回ループが終了している＝受信切断後の再接続
						if (receivedAny)
							delaySec = 5;
						try
						{
							// Without data the waits grow 5, 10, 20, 40, then stay at 60 seconds;
							// a run that received any data waits 5.
							await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(delaySec), CancelToken.Token);
						}
						catch (OperationCanceledException)
						{
							// Cancellation during the wait ends StartStreaming without opening
							// another stream.
							break;
						}
						delaySec = receivedAny ? 5 : Math.Min(delaySec * 2, 60);
					}
					// Cleared before each attempt so the backoff reflects only the stream opened
					// in this pass.
					receivedAny = false;
					try
					{
						Grpc.Core.Metadata Metadata = new Grpc.Core.Metadata();
						var token = AccessTokenGetFunc != null ? AccessTokenGetFunc() : AccessToken;
						// The token is sent as the authorization metadata entry on the streaming
						// call.
						Metadata.Add(new Grpc.Core.Metadata.Entry("authorization", token));
						var request = new global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest();

						request.NotifyOrderStatusChanged = true;
						request.NotifyPositionStatusChanged = true;
						var oct = global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum.AllCommodityTypes;
						// Asks for both order and position status changes across all commodity
						// types.
						request.CommodityTypes.Add(oct);

						using (var streamingCall = client.OrderNotifyStream(request, Metadata, null, CancelToken.Token))
						{
							if (!first)
							{
								// On reconnect, listeners receive resync notices before any new
								// data, since updates sent while disconnected were not received.
								NotifyResync();
							}
							await receiveData(streamingCall.ResponseStream);
						}
					}
					catch (System.Exception e)
					{
						// Setup and call errors are only logged; the loop then waits and retries.
						Console.WriteLine("注文情報:接続エラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
					}
					first = false;
				}
			}

			/// <summary>
			/// 再接続直後に商品種別ごとの空の注文一覧を通知する
			/// </summary>
			private void NotifyResync()
			{
				if (NotifyOrderEvent == null)
					return;
				// Sends one collection for stocks and one for futures, each holding a single
				// default Order.
				foreach (var itemKind in new[] { ItemKind.Stock, ItemKind.Future })
				{
					var ord = new OrderCollection(BrokerTypeArgument.三菱UFJeスマート, itemKind);
					ord.Add(new Order());
					NotifyOrderEvent(ord);
				}
			}

			private void PrintDifferentOrderInfo(global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo prev, global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo now)
			{
				if (prev.OrderId != now.OrderId)
				{
					System.Console.WriteLine("dif OrderId prev[" + prev.OrderId + " now[" + now.OrderId + "]");
				}
				if (prev.State != now.State)
				{
					System.Console.WriteLine(string.Format("dif State prev[{0} now[{1}]", prev.State, now.State));
				}
				if (prev.RecvTime != now.RecvTime)
				{
					System.Console.WriteLine(string.Format("dif RecvTime prev[{0} now[{1}]", prev.RecvTime, now.RecvTime));
				}
			}

			/// <summary>
			/// Reads messages until the stream ends, a disconnect notice arrives or an error
			/// occurs; it never throws, so StartStreaming always moves on to reconnect.
			/// </summary>
			private async System.Threading.Tasks.Task receiveData(Grpc.Core.IAsyncStreamReader<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> streamReader)
			{
				try
				{
					while (await streamReader.MoveNext())
					{
						receivedAny = true;
						var order = streamReader.Current;
						if (order.ResponseType == global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.DisconnectNotification)
						{
							System.Console.WriteLine("切断通知受信[切断理由:{0}]", order.DisconnectReason);
							// Leaving the read loop returns to StartStreaming, which reconnects
							// unless cancellation was requested.
							break;
						}
						if (order.ResponseType == global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.DataDistribution)
						{
							System.Console.WriteLine("*********************************");
							var orderInfo = order.Order;
							if (orderInfo == null)
							{
								System.Console.WriteLine("注文情報なし");
							}
							else
							{
								System.Console.WriteLine("注文情報：[Account:{0}][OrderID:{1}][Symbol:{2}][Exchange:{3}][DetailCount:{4}][State:{5}]"
								, orderInfo.Account == null ? "<<Nothing>>" : orderInfo.Account
								, orderInfo.OrderId == null ? "<<Nothing>>" : orderInfo.OrderId
								, orderInfo.Symbol == null ? "<<Nothing>>" : orderInfo.Symbol
								, orderInfo.Exchange
								, orderInfo.OrderDetails == null ? 0 : orderInfo.OrderDetails.Count
								, orderInfo.State
								);

								// 注文変更のPush通知をBrokerApi経由で送信
								System.Console.WriteLine("注文情報変化通知送信");
								if (NotifyOrderEvent != null)
								{
									var ord = new OrderCollection(BrokerTypeArgument.三菱UFJeスマート, ItemKind.None);
									// 商品種別
									var wk = (SecurityType)orderInfo.SecutiryType;
									if (wk == SecurityType.STOCK)
									{
										ord.ItemKind = ItemKind.Stock;
									}
									else if (wk == SecurityType.NIKKEI_FUTURE_LARGE || wk == SecurityType.NIKKEI_FUTURE_MINI
										|| wk == SecurityType.TOPOX_FUTURE || wk == SecurityType.MOTHERS_FUTURE)
									{
										ord.ItemKind = ItemKind.Future;
									}
									if (ord.ItemKind != ItemKind.None)
									{
										var wkord = new Order();

										wkord.OrderNumber = orderInfo.OrderId; // さしあたって成行限定の前提なので配分は一つだけで生成する
										ord.Add(wkord);
										NotifyOrderEvent.Invoke(ord);
									}
								}
								// Saved after any notification, whether or not an item kind
								// matched.
								prevOrderInfo = orderInfo;
							}

							var positionInfo = order.PositionInfoList;
							// A null or empty list is logged and leaves prevPositionInfo
							// unchanged.
							if (positionInfo == null || positionInfo.Count < 1)
							{
								System.Console.WriteLine("建玉情報なし");
							}
							else
							{
								foreach (var person in positionInfo)
								{
									System.Console.WriteLine("建玉情報：[PositionID:{0}][ExecutionID:{1}][AccountType:{2}][Symbol:{3}][Price:{4:0.000}]"
									, person.PositionId == null ? "<<Nothing>>" : person.PositionId
									, person.ExecutionId == null ? "<<Nothing>>" : person.ExecutionId
									, person.AccountType
									, person.Symbol == null ? "<<Nothing>>" : person.Symbol
									, person.Price
									);
								}
								// The first list after startup is not printed in full, since there
								// is nothing to compare it with.
								if (prevPositionInfo != null)
								{
									// 出力（プロパティはJSONで表示される）
									// ToString()メソッドが、JSONに変換する
									if (prevPositionInfo.ToString() != positionInfo.ToString())
									{
										System.Console.WriteLine(positionInfo.ToString());
									}
								}
								prevPositionInfo = positionInfo;
							}
							System.Console.WriteLine("*********************************");
						}
					}
				}
				catch (Grpc.Core.RpcException e)
				{
					// A cancelled call is the normal result of StopStreaming and is reported
					// separately from other receive errors.
					if (e.Status.StatusCode == Grpc.Core.StatusCode.Cancelled)
					{
						Console.WriteLine("注文情報:受信キャンセルした");
						return;
					}
					else
					{
						Console.WriteLine("受信エラー発生[{0}]", e.Message);
					}
				}
				catch (System.Exception e)
				{
					Console.WriteLine("受信エラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
				}
			}
		}
		public partial class QuanolorGrpcEngine : RealTimeEngine
		{
			public Quanolor quanolor = null;
			public string targetHost;
			protected Grpc.Core.Channel Channel;

			public Func<string> AccessTokenGetFunc = null;

			/// <summary>
			/// Maps "0014" to "#", "0023" to "C", and "0000" or "0011" to an empty string. Other
			/// codes of four or more characters return their third and fourth characters, so "0012"
			/// gives "12". Shorter codes give an empty string.
			/// </summary>
			public static string GetDayPriceStatus(string value)
			{
				string dayS = "";
				switch (value)
				{
					case "0014":
						dayS = "#";
						break;
					case "0023":
						dayS = "C";
						break;
					case "0000":
						dayS = "";
						break;
					case "0011":
						dayS = "";
						break;
					default:
						if (value.Length >= 4)
						{
							dayS = value.Substring(2, 2);
						}
						break;
				}
				return dayS;
			}

			protected global::Quanolor.ApiNext.Dist.GRPCProto.QuotesDistributionService.QuotesDistributionServiceClient client;
		}


	}
}
