/*
 * Fetches the broker's futures orders as JSON and turns each futures entry into an SBIOrder in a
 * futures OrderCollection. A request object from GetCommonField gets filter fields, is serialized
 * and posted with PostHtmlF to FutureHostName plus "refer/referOrder". A 503 or 401 page clears
 * FutureIsReady, calls FutureLogout and throws MaintenanceException, while a null parse throws
 * ParseException and an error reported by CheckApiError throws Exception. Surviving entries are
 * filtered by product class and mapped field by field, and dates that fail to parse are left
 * unset.
 */
using Codeplex.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Web;
using System.Web.UI;
using System.Windows.Forms;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        #region " FUTURE 注文（read-only） "
        /// <summary>先物注文参照：発注中の注文（約定済み、到着注文）</summary>
        private OrderCollection GetFutureOrders(SBIParser.OrderMainArgument kind)
        {
            OrderCollection list = new OrderCollection(baseBrokerManager.BrokerTypeArgument.SBI, Weldaro.Definitions.ItemKind.Future);
            dynamic arg = this.GetCommonField();

            arg.requestCls = "SHOUJYUN";               //'"PANEL": パネル情報のみ取得、"ALL": 通常情報、"SHOUJYUN": 商準形式
            // A kind of All asks for every order of the inquiry business day, and any other kind
            // asks for valid orders only.
            arg.durationCls = (kind == SBIParser.OrderMainArgument.All) ? "ALL" : "YUKOU_ORDER_ONLY";         //'ALL：照会営業日の全て　YUKOU_ORDER_ONLY　有効注文のみ
            arg.productCls = "SAKIMONO_ALL";              //現物：GENBUTU;　先物全て：SAKIMONO_ALL;　先物指数先物：SAKIMONO
            arg.orderPattern = "ALL";                //ALL'  'NORMAL'  'IFD'  'OCO'
            arg.ocCls = "ALL";                       //新規返済'  'SHINKI'  'HENSAI'

            string arg_JSON = arg.ToString();
            string url = FutureHostName + "refer/referOrder";
            string utf8Src = PostHtmlF(url, arg_JSON, null);

            // These checks look for HTML error pages in the raw text before it is parsed as JSON.
            if (utf8Src.Contains("<html><body><h1>503 Service Unavailable</h1>"))
            {
                FutureIsReady = false;
                FutureLogout();
                throw new MaintenanceException("サービス停止中です。");

            }
            if (utf8Src.Contains("<title>HTTP Status 401 – Unauthorized</title>"))
            {
                FutureIsReady = false;
                FutureLogout();
                throw new MaintenanceException("認証が切れました。");
            }
            // Json Result
            dynamic result = DynamicJson.Parse(utf8Src);
            if (result == null) throw new ParseException("受信データの解析に失敗しました。");

            //データ取得エラー処理
            string errCode;
            string errMsg;
            if (CheckApiError(result, out errCode, out errMsg) == true)
            {
                throw new Exception("先物注文データ受信に失敗しました。[" + errCode + "] [" + errMsg + "]");
            }

            // A response with no orderList yields the empty collection rather than an error.
            if (result.IsDefined("orderList") == false) return list;
            foreach (dynamic oldItem in result.orderList)
            {
                // Only these four product classes are kept, and any other entry is skipped without
                // notice.
                if ((oldItem.productCls != "SAKIMONO")
                    && (oldItem.productCls != "MINI_SAKIMONO")
                    && (oldItem.productCls != "MOTHER")
                    && (oldItem.productCls != "TOPIX_SAKIMONO"))
                    continue;

                SBIOrder src = new SBIOrder();

                string _name = (string)(oldItem.productCls.ToString());
                string _code = (string)(oldItem.securityCd.ToString());

                src.BrokerType = baseBrokerManager.BrokerTypeArgument.SBI;
                src.ItemKind = Weldaro.Definitions.ItemKind.Future;
                src.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.先物;

                Weldaro.Definitions.FutureKind _FutureKind;
                string _fname;
                string _fcode;
                // Name, FutureKind and Code come from the out values of GetFutureInfo rather than
                // straight from the JSON.
                GetFutureInfo(_name, _code, out _fname , out _FutureKind , out _fcode);

                src.Name       = _fname;
                src.FutureKind = _FutureKind;
                src.Code       = _fcode;

                // Any ocCls other than SHINKI, including an unexpected value, becomes 返済, and
                // likewise any bsCls other than URI becomes 買.
                if ((string)(oldItem.ocCls.ToString()) == "SHINKI")
                    src.OpenClose = Weldaro.Definitions.OpenClose.新規;
                else
                    src.OpenClose = Weldaro.Definitions.OpenClose.返済;

                if ((string)(oldItem.bsCls.ToString()) == "URI")
                    src.Side = Weldaro.Definitions.Side.売;
                else
                    src.Side = Weldaro.Definitions.Side.買;

                src.DispBaibaiKbn = Weldaro.Definitions.DefinitionUtil.GetDispBaibaiKbn(src.BaibaiKbn, src.OpenClose, src.Side);

                string _date = (string)(oldItem.duration.ToString());
                try
                {
                    // duration is read as yyyyMMdd and rebuilt as yyyy/MM/dd, so a string shorter
                    // than eight characters or an invalid date throws, and the empty catch leaves
                    // Expire as it was.
                    src.Expire = DateTime.Parse(String.Format("{0}/{1}/{2}", _date.Substring(0, 4), _date.Substring(4, 2), _date.Substring(6, 2)));
                }
                catch
                {
                }

                src.OrderStatus = (string)(oldItem.status.ToString());
                // Status codes missing from OrderStatusString become an empty string, not the raw
                // code.
                if (OrderStatusString.ContainsKey(src.OrderStatus))
                    src.OrderStatus = OrderStatusString[src.OrderStatus];
                else
                    src.OrderStatus = "";

                // qtyRcvd is required, while orderPrice and endValue are read only when present.
                src.Qty = (uint)(oldItem.qtyRcvd);
                if (oldItem.IsDefined("orderPrice"))
                    src.Price = (decimal)(oldItem.orderPrice);

                if (oldItem.IsDefined("endValue"))
                    src.LastTrade = (decimal)(oldItem.endValue);

                src.OrderNumber = (string)(oldItem.orderNo.ToString());
                src.EcNo = (string)(oldItem.orderNo.ToString());
                // OrderCondition starts at None, so SAIRYOU and any unlisted conditionCls keep
                // None.
                src.OrderCondition = Definitions.OrderCondition.None;
                string _nar = (string)(oldItem.conditionCls.ToString());
                if (_nar == "NARIYUKI")
                    src.OrderCondition = Definitions.OrderCondition.成行;
                else if (_nar == "SASHINE")
                    src.OrderCondition = Definitions.OrderCondition.指値;
                else if (_nar == "HIKESASHI")
                    src.OrderCondition = Definitions.OrderCondition.引指;
                else if (_nar == "HIKENARI")
                    src.OrderCondition = Definitions.OrderCondition.引成;
                else if (_nar == "SAIRYOU")
                {
                }
                else if (_nar == "SAIDAI_SASHINE")
                    src.OrderCondition = Definitions.OrderCondition.最大指値;

                src.Market = oldItem.orderTradingFloorCls.ToString() == "SOR" ? Weldaro.Definitions.Market.SOR : Weldaro.Definitions.Market.None;

                //'逆指注文
                if (oldItem.triggerCls.ToString() == "GYAKUSASHI_ORDER")
                {
                    src.OrderKind = Definitions.OrderKind.逆指値;
                    // triggerConditionPrice is read only for GYAKUSASHI_ORDER entries, so those
                    // entries must carry it.
                    src.StopTriggerPrice = (decimal)(oldItem.triggerConditionPrice);
                }
                else
                    src.OrderKind = Definitions.OrderKind.通常;

                string _Date = (string)(oldItem.rcvdDt.ToString());
                try
                {
                    // rcvdDt is cut as year 0-3, month 4-5, day 6-7, hour 9-10, minute 11-12,
                    // second 13-14, skipping the character at index 8; a short or invalid string
                    // leaves OrderDate unchanged.
                    src.OrderDate = DateTime.Parse(String.Format("{0}/{1}/{2} {3}:{4}:{5}", _Date.Substring(0, 4), _Date.Substring(4, 2), _Date.Substring(6, 2), _Date.Substring(9, 2), _Date.Substring(11, 2), _Date.Substring(13, 2)));
                }
                catch
                {
                }

                // Each optional IFD/OCO and pattern field falls back to an empty string when
                // absent.
                src.IfdocoCls = (oldItem.IsDefined("ifdocoCls") ? (String)(oldItem.ifdocoCls.ToString()) : "");
                src.IfdocoNo1 = (oldItem.IsDefined("ifdocoNo1") ? (String)(oldItem.ifdocoNo1.ToString()) : "");
                src.IfdocoNo2 = (oldItem.IsDefined("ifdocoNo2") ? (String)(oldItem.ifdocoNo2.ToString()) : "");
                src.BlockCls = (oldItem.IsDefined("blockCls") ? (String)(oldItem.blockCls.ToString()) : "");
                src.OrderPattern = (oldItem.IsDefined("orderPattern") ? (String)(oldItem.orderPattern.ToString()) : "");
                src.DurationCls = (oldItem.IsDefined("durationCls") ? (String)(oldItem.durationCls.ToString()) : "");

                // The table is rebuilt for every order and maps the raw IfdocoCls value to a
                // display label.
                Dictionary<String, String> _ChumonPatternDic = new Dictionary<string, string>
            {
                {"TUJYO", "通常"},
                {"IFDONE_OYA", "IFD1"},
                {"IFDONE_KO", "IFD2"},
                {"OCO1", "OCO1"},
                {"OCO2", "OCO2"},
                {"IFD_OCO_OYA", "IFDOCO1"},
                {"IFD_OCO_KO1", "IFDOCO2"},
                {"IFD_OCO_KO2", "IFDOCO3"}
            };
                // An absent or unlisted IfdocoCls gives an empty ChumonPattern.
                src.ChumonPattern = _ChumonPatternDic.ContainsKey(src.IfdocoCls) ? _ChumonPatternDic[src.IfdocoCls] : "";

                // qtyExcdTotal goes through ToUint, and only a positive executed quantity adds
                // contract details.
                uint _ContractCnt = ((uint)(TppExtensions.ToUint(oldItem.qtyExcdTotal.ToString())));
                if (_ContractCnt > 0)
                {
                    // A single ContractOrder holds the whole executed quantity at executionPrice,
                    // so the average price equals executionPrice; for example, 3 executed gives
                    // one entry of qty 3 and TotalContractQty 3.
                    Order.ContractOrder _ContractOrder = new Order.ContractOrder();
                    _ContractOrder.Price = ((decimal)(oldItem.executionPrice));
                    _ContractOrder.Qty = _ContractCnt;
                    src.ContractOrders.Add(_ContractOrder);
                    src.TotalContractQty = _ContractCnt;
                    src.ContractAvePrice = _ContractOrder.Price;
                }

                list.Add(src);
            }

            return list;
        }

        #endregion
    }
}
