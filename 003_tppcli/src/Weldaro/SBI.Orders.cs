/*
 * Reads the broker's order data and sends stock and futures cancel and correction requests. Order
 * lists are gathered by requesting the stock order pages in blocks of 100 until the total count in
 * the page says all blocks are read. Futures notifications come from a JSON endpoint instead.
 * Cancel and correct requests are split into a Pre step, which builds the request body, and a Post
 * step, which sends it. The caller must pass the Pre result into the Post call. Each reply page is
 * matched against a success header and a failure header by checkResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using static Weldaro.baseBrokerManager;
using Newtonsoft.Json;
using Grpc.Core;
using System.Security.Cryptography.X509Certificates;
using static Google.Protobuf.Reflection.SourceCodeInfo.Types;
using Weldaro.Definitions;
using AngleSharp.Io;
using Codeplex.Data;
using System.Net.Http;
using static Weldaro.SBI.SBIParser;
using System.Runtime.Remoting;
using System.Runtime.InteropServices.ComTypes;
using System.Configuration.Internal;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        /// <summary>
        /// Posts the common request fields to the futures notification endpoint. Each notice
        /// becomes an Order holding only its order number and notice status. When the reply has no
        /// "notices" member, an empty futures collection is returned instead of an error.
        /// </summary>
        public override OrderCollection FutureRequireNotifyOrders()
        {
            var orders = new OrderCollection(BrokerTypeArgument.SBI, Weldaro.Definitions.ItemKind.Future);
            var commonField = GetCommonField();
            var url = FutureHostName + "notice/retrieveNotification";
            string reqBody = commonField.ToString();

            var resultString = PostHtmlF(url, reqBody);
            var result = DynamicJson.Parse(resultString);
            // A reply that cannot be parsed as JSON is reported as a login failure, not as a data
            // error.
            if (result == null)
            {
                throw new LoginException("受信データの解析に失敗しました。");
            }

            string code, message;
            if (CheckApiError(result, out code, out message))
            {
                throw new Exception("注文通知データ受信に失敗しました。[" + code + "] [" + message + "]");
            }
            if (!result.IsDefined("notices"))
            {
                return orders;

            }
            var notices = JsonConvert.DeserializeObject<List<JsonNotifyOrder>>(result.notices.ToString());
            foreach (JsonNotifyOrder json in notices)
            {
                var order = new Order();
                order.OrderNumber = json.orderNo.ToString();
                order.OrderStatus = json.statusNoticeCls.ToString();
                orders.Add(order);
            }
            return orders;
        }
        /// <summary>
        /// Blocks the calling thread until every order page has been read.
        /// </summary>
        public override OrderCollection GetAllOrders()
        {
            return GetAllOrdersAsync().GetAwaiter().GetResult();
        }
        public override OrderCollection GetEnableOrders()
        {
            return GetEnableOrdersAsync().GetAwaiter().GetResult();
        }

        public Task<OrderCollection> GetAllOrdersAsync(CancellationToken ct = default)
        {
            return GetOrders(OrderMainArgument.All, ct);
        }

        public Task<OrderCollection> GetEnableOrdersAsync(CancellationToken ct = default)
        {
            return GetOrders(OrderMainArgument.EnableOnly, ct);
        }
        /// <summary>
        /// Runs fully synchronously and hands back an already completed task. The token is checked
        /// only between page requests, so a page already being fetched is not cut short.
        /// </summary>
        private Task<Broker.OrderCollection> GetOrders(OrderMainArgument kind, CancellationToken ct = default)
        {
            var orders = new OrderCollection(BrokerTypeArgument.SBI, ItemKind.Stock);
            bool finflg = false;

            int blockindex = 0;

            int maxindex = 0;
            // Block size, sent both as max_cnt and as the width of each ref_from..ref_to window.
            int maxCnt = 100;
            while (!finflg)
            {
                // ★ここで中断チェック（キャンセル要求が来ていたら例外）
                ct.ThrowIfCancellationRequested();


                string url = "";
                string controlId = "";
                // All selects the full order list and any other kind selects the list of orders
                // still in force. The same paging is used for both.
                if (kind == OrderMainArgument.All)
                {
                    controlId = "_ControlID=WPLETstT012Control";
                }
                else
                {
                    controlId = "_ControlID=WPLETstT013Control";
                }
                if (blockindex == 0)
                {
                    url = ReqUrl + "?" + controlId + "&getFlg=on&"
                             + string.Format("_ActionID=DefaultAID&_PageID=DefaultPID&ref_from=1&ref_to={0}&max_cnt={1}", maxCnt, maxCnt);

                }
                else
                {
                    // Example: blockindex 1 gives ref_from 101 and ref_to 200, and blockindex 2
                    // gives 201 to 300.
                    var refFrom = blockindex * maxCnt + 1;
                    var refTo = (blockindex + 1) * (maxCnt);
                    url = ReqUrl + "?" + controlId + "&getFlg=on&"
                               + string.Format("_ActionID=DefaultAID&_PageID=DefaultPID&max_cnt={0}&", maxCnt) +
                               string.Format("ref_from={0}&ref_to={1}", refFrom, refTo);

                }


                string html = GetHtml(url);

                // maxindex is worked out again from every page fetched. A page with no "件中" count
                // leaves it at 1, which ends the loop after the current block.
                maxindex = 1;
                var ma = Regex.Match(html, @"(\d*)</span><span>件中", RegexOptions.Singleline);
                if (ma.Success)
                {
                    var cnt = ma.Groups[1].ToString().ToInt();
                    if (cnt < 1) cnt = 1;
                    // Example: a total of 250 gives 250/100+1 = 3 blocks. A total of 0 or less is
                    // raised to 1, which gives one block.
                    maxindex = (cnt / maxCnt) + 1;
                }

                orders.AddRange(((SBIParser)parser).OrderMain(html, kind));

                blockindex++;
                if (blockindex >= maxindex)
                {
                    finflg = true;
                }
            }
            return Task.FromResult(orders);
        }

        /// <summary>
        /// Returns true with the status text when the success header is found. Otherwise it never
        /// returns: it throws a cancel or correction exception carrying the broker's message, or a
        /// ParseException when neither header appears. cancelFlg chooses which exception type and
        /// message is used.
        /// </summary>
        private bool checkResult(string html, string header1, string header2, out string status, bool cancelFlg = true)
        {
            // header1 is tried first because the failure header passed by the callers ("注文取消",
            // "注文訂正") is a prefix of the success header. Checking header2 first would also match
            // the success page.
            Match ma = Regex.Match(html, header1 + "(.*)", RegexOptions.Singleline);
            if (ma.Success)
            {
                var htmlParser = new HtmlParser();
                // Everything after the header is parsed as HTML, and the first div holds the
                // status message.
                var doc = htmlParser.ParseDocument(ma.Groups[1].ToString());
                status = doc.QuerySelector("div").TextContent.Trim();
                return true;
            }
            ma = Regex.Match(html, header2 + "(.*)", RegexOptions.Singleline);
            if (ma.Success)
            {
                //取消失敗時
                var htmlParser = new HtmlParser();
                var doc = htmlParser.ParseDocument(ma.Groups[1].ToString());
                // On failure, the message is taken from the first table after the header.
                status = doc.QuerySelectorAll("table")[0].TextContent.Trim();
                if (cancelFlg)
                {
                    throw new CancelOrderException(status);
                }
                else
                {
                    throw new CorrectOrderException(status);
                }
            }
            else
            {
                if (cancelFlg)
                {
                    throw new ParseException("取消応答解析失敗エラー");
                }
                else
                {
                    throw new ParseException("訂正応答解析失敗エラー");
                }

            }
        }

        /// <summary>
        /// Stock and futures cancels need no body prepared in advance, so the Post step ignores
        /// reqBody and builds the request in CancelOrder.
        /// </summary>
        public override string PreCancelOrder(Order order)
          => "";

        public override string PostCancelOrder(Order order, string reqBody)
            => CancelOrder(order);

        /// <summary>
        /// Futures orders go to the futures cancel path. Stock orders are posted as a form using
        /// the EcNo, Number and Code held on the SBIOrder.
        /// </summary>
        public string CancelOrder(Order order)
        {
            if (order.ItemKind == Weldaro.Definitions.ItemKind.Future)
            {
                return FutureCancelOrder(order);
            }
            else
            {
                var sec_id = "S";       // 現物（株）
                var sbiOrder = order as SBIOrder;
                if (order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現引 || order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現渡)
                {
                    sec_id = "G";       // 現金
                }

                var accountSetting = AccountSettingGetFunc();

                // Only the company name and the trade password are escaped. The other values are
                // joined into the body as they are.
                var orderName = HttpUtility.UrlEncode(sbiOrder.Name);
                var strUpdate = "_PageID=WPLETstT014Cest10&" +
                                "_ControlID=WPLETstT014Control&" +
                                "_WID=NoWID&_WIDManager=&_ORGWID=&_preProcess=&_TimeOutControl=&_WIDMode=&_WindowName=&_ReturnPageInfo=&" +
                                "_ActionID=place&" +
                                "ec_order_no=" + sbiOrder.EcNo + "&" +
                                "number=" + sbiOrder.Number + "&" +
                                "trade_pwd=" + Uri.EscapeDataString(accountSetting.TradePassword) + "&" +
                                "ACT_place=注文取消&" +
                                "sec_id=" + sec_id + "&" +
                                "sec_code=" + sbiOrder.Code + "&" +
                                "official_jpn_comp_name=" + orderName;

                var html = PostHtml(ReqUrl, strUpdate);
                // The status text from the reply is returned. A failure page or an unknown reply
                // throws inside checkResult.
                checkResult(html, "注文取消（受付）", "注文取消", out var str);
                return str;
            }
        }

        /// <summary>
        /// For futures no body is prepared, and the Post step builds its request from arg alone.
        /// </summary>
        public override string PreCorrectOrder(CorrectOrderArgument arg)
        {

            if (arg.Order.ItemKind == Weldaro.Definitions.ItemKind.Future)
            {
                return "";
            }

            return StockPreCorrectOrder(arg);
        }

        /// <summary>
        /// For stocks reqBody must be the string returned by PreCorrectOrder. Futures ignore it.
        /// </summary>
        public override string PostCorrectOrder(CorrectOrderArgument arg, string reqBody)
        {
            if (arg.Order.ItemKind == Weldaro.Definitions.ItemKind.Future)
            {
                return FutureCorrectOrder(arg);
            }

            return StockPostCorrectOrder(reqBody);
        }

        public string StockPostCorrectOrder(string reqBody)
        {

            var html = PostHtml(ReqUrl, reqBody);
            checkResult(html, "注文訂正（受付）", "注文訂正", out var str, false);
            return str;
        }



        /// <summary>
        /// Builds the correction form body. The new price and conditions are merged into the hidden
        /// fields of the order's correction page, so fields the page needs but this code does not
        /// set are still sent.
        /// </summary>
        public string StockPreCorrectOrder(CorrectOrderArgument arg)
        {
            var sbiOrder = arg.Order as SBIOrder;

            var orderName = HttpUtility.UrlEncode(sbiOrder.Name);
            //条件変更
            string sasine_condition = "";
            string input_price = "";
            // in_sasinari_kbn is "+" with the corrected price for a limit order. For a market
            // order it is "N" with an empty price.
            if (arg.CorrectNariyukiOrSasine == CorrectOrderArgument.NariyukiOrSasine.Sasine)
            {
                input_price = arg.Order.CorrectPrice.ToString();
                sasine_condition = "+";
            }
            else
            {
                sasine_condition = "N";
                input_price = "";
            }
            // nariyuki_condition is sent as the sasine_condition field and nariyuki_type as the
            // nariyuki_condition field. Each OrderCondition branch below changes only one of these
            // from its default.
            var nariyuki_condition = "+";
            var nariyuki_type = "N";

            {
                if (arg.Order.OrderCondition == OrderCondition.寄指)
                {
                    nariyuki_condition = "Z";
                }
                else if (arg.Order.OrderCondition == OrderCondition.寄成)
                {
                    nariyuki_type = "Y";
                }
                else if (arg.Order.OrderCondition == OrderCondition.引指)
                {
                    nariyuki_condition = "I";
                }
                else if (arg.Order.OrderCondition == OrderCondition.引成)
                {
                    nariyuki_type = "H";
                }
                else if (arg.Order.OrderCondition == OrderCondition.不成)
                {
                    nariyuki_condition = "F";
                }
                else if (arg.Order.OrderCondition == OrderCondition.指値)
                {
                    nariyuki_condition = "+";
                }
                else if (arg.Order.OrderCondition == OrderCondition.成行)
                {
                    nariyuki_type = "N";
                }
            }

            //逆指値
            var strGyakusashine = "";
            // For a stop order, the values worked out above move into the gsn_* fields. The main
            // fields are then reset to "G", "+", "+" and an empty price. Example: a limit 寄指 stop
            // order sends gsn_sasinari_kbn "+", gsn_sasine_condition "Z" and gsn_input_price equal
            // to the corrected price.
            if (arg.Order.OrderKind == OrderKind.逆指値)
            {
                var saobang_sasinari_kbn = sasine_condition;
                sasine_condition = "G";

                var saobang_sasine_condition_before = nariyuki_condition;
                nariyuki_condition = "+";

                var saobang_nariyuki_condition_before = nariyuki_type;
                nariyuki_type = "+";

                var saobang_input_price_before = input_price;
                input_price = "";

                var saobang_buy_sell = "";
                if (arg.Order.Side == Side.売)
                {
                    saobang_buy_sell = "U";
                }
                else
                {
                    saobang_buy_sell = "K";
                }

                strGyakusashine = "&input_trigger_price=" + arg.Order.CorrectStopTriggerPrice + "&" +
                "buy_sell=" + saobang_buy_sell + "&" +
                "gsn_sasine_condition=" + saobang_sasine_condition_before + "&" +
                "gsn_input_price=" + saobang_input_price_before + "&" +
                "gsn_sasinari_kbn=" + saobang_sasinari_kbn + "&" +
                "gsn_nariyuki_condition=" + saobang_nariyuki_condition_before + "&" +
                "rbe_order_kind=SLO";
                var rbe_order_status = "&rbe_order_status=";
                // "待機中" orders are sent with rbe_order_status 2, and every other status is sent
                // with 1.
                if (arg.Order.OrderStatus == "待機中")
                {
                    rbe_order_status = rbe_order_status + "2";
                }
                else
                {
                    rbe_order_status = rbe_order_status + "1";
                }
                strGyakusashine = strGyakusashine + rbe_order_status;
            }

            var accountSetting = AccountSettingGetFunc();

            var strUpdate =
                              "_PageID=WPLETstT015Cord10&" +
                              "_ControlID=WPLETstT015Control&" +
                              "ec_order_no=" + sbiOrder.EcNo + "&" +
                              "number=" + sbiOrder.Number + "&" +
                              "trade_pwd=" + Uri.EscapeDataString(accountSetting.TradePassword) + "&" +
                              "ACT_place=注文発注&" +
                              "in_sasinari_kbn=" + sasine_condition + "&" +
                              "input_price=" + input_price + "&" +
                              "sasine_condition=" + nariyuki_condition + "&" +
                              "nariyuki_condition=" + nariyuki_type + "&" +
                              "stock_sec_code=" + sbiOrder.Code + "&" +
                              "official_jpn_comp_name=" + orderName + "&" +
                              "skip_estimate=on";
            strUpdate += strGyakusashine;

            //訂正用URLから注文詳細ページにフォームを送る
            string strParam = "";
            // Without a stored correction URL, the full list of orders still in force is fetched.
            // The first order with the same EcNo and a numerically equal Number supplies the URL,
            // which is also saved on the order for later calls. If no order matches, strParam
            // stays empty and only ReqUrl is requested.
            if (sbiOrder.CorrectUrl == null)
            {
                foreach (SBIOrder o in GetEnableOrders())
                {
                    if (o.EcNo == sbiOrder.EcNo && o.Number.ToInt() == sbiOrder.Number.ToInt() && o.CorrectUrl != null)
                    {
                        sbiOrder.CorrectUrl = o.CorrectUrl;
                        // The URL was taken from HTML, so its "&amp;" entities are turned back
                        // into plain separators before use.
                        strParam = sbiOrder.CorrectUrl.Replace("&amp;", "&");
                        break;
                    }
                }
            }
            else
            {
                strParam = sbiOrder.CorrectUrl.Replace("&amp;", "&");
            }
            string html = GetHtml(ReqUrl + "?" + strParam);

            //strUpdateをフォームに強制的に入れるパラメータに変換する
            var ht = strUpdate.ParseQueryStringToHashtable();

            var htmlParser = new HtmlParser();
            var elementLike = htmlParser.ParseDocument(html).QuerySelector("form");
            // A page with no form is treated as an order that is already being corrected.
            if (elementLike == null)
            {
                throw new CorrectOrderException("注文訂正中のため、訂正できません。");
            }
            //elementLikeから要素一式を取得して引数で渡したハッシュテーブルとマージする
            var hiddenTable = elementLike.GetHiddens();
            // Values from the built body overwrite any hidden field with the same name. Any other
            // hidden field keeps the value from the page.
            foreach (DictionaryEntry dic in ht)
            {
                hiddenTable[dic.Key.ToString()] = dic.Value;
            }

            //ハッシュを元に戻す
            strUpdate = "";
            // Each value is escaped again when the body is rebuilt, and null values are sent as
            // empty fields. The result keeps a trailing "&".
            foreach (DictionaryEntry dic in hiddenTable)
            {
                if (dic.Value == null)
                {
                    strUpdate += dic.Key + "=&";
                }
                else
                {
                    strUpdate += dic.Key + "=" + Uri.EscapeDataString(dic.Value.ToString()) + "&";
                }
            }
            return strUpdate;
        }
    }
}
