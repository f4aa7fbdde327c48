/*
 * Part of the Matsui broker class: it turns a buy or sell flag into an order call, sets up the
 * HTTP engine for UTF-8 JSON, and declares the Newtonsoft.Json shapes that replies are read into.
 * MethodKbn codes are split into trade kind, open or close, and margin kind by their tens and ones
 * digits. EnumSet keeps one dictionary for each direction, both built from a single source map,
 * and falls back to the first entry when a key is missing. Quantities in the JSON classes are
 * long, while most prices and amounts are kept as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Web;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Data.SqlTypes;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        /// <summary>
        /// Returns whatever SendOrder returns for this position.
        /// </summary>
        public override string ActualOrder(bool ActualPurchase, Position position)
        {
            // True maps to ActualPurchase.Actual and false to ActualPurchase.Purchase; the second
            // argument is always null here.
            return SendOrder(position, null,
                ActualPurchase ? Matsui.ActualPurchase.Actual : Matsui.ActualPurchase.Purchase);
        }

        #region Engine
        // Engine
        class MatsuiEngine : Engine
        {
            /// <summary>
            /// Passes the encoding name and a numeric setting to the Engine base constructor.
            /// </summary>
            public MatsuiEngine() : base("UTF-8",15)
            {
                // The charset here matches the "UTF-8" passed to the base, so the declared body
                // type agrees with the encoding.
                ContentType = "application/json; charset=utf-8";
            }

        }

        #endregion Engine

        #region private

        #region JSON Output

        /// <summary>
        /// Envelope for every request and reply: the key, function code and error fields sit beside
        /// a payload whose shape differs per function.
        /// </summary>
        private class MessageBody
        {
            [JsonProperty("authorizationKey")]
            public string AuthorizationKey;

            [JsonProperty("funcCode")]
            public int FuncCode;
            [JsonProperty("errorCode")]
            public int ErrorCode;
            [JsonProperty("errorMsg")]
            public string ErrorMsg;
            /// <summary>
            /// Declared dynamic so that any payload shape deserializes without a fixed class;
            /// callers must know which fields to expect for the function code.
            /// </summary>
            [JsonProperty("data")]
            public dynamic Data;

        }

        #endregion JSON Ouput

        #region マッピング
        /// <summary>
        /// Delegates to MarketEnumSet, so an exchange missing from the map gets the first mapped
        /// market rather than an error.
        /// </summary>
        Market GetMarket(Exchange exchange) => MarketEnumSet.GetTpp(exchange);

        // MethodKbn の十の位: 1 制度, 2 一般, 3 一日, 4 先物・OP, 5 一日先物; 一の位: 1 新規, 2 返済, 3 現引, 4 現渡
        static BaibaiKbn GetBaibaiKbnByMethodKbn(MethodKbn m)
        {
            // Checks run in this order: codes up to BUNBAI are cash and codes from OP_F_NEW up are
            // futures, both before any digit test, so a futures code ending in 3 or 4 stays 先物.
            // For a code between the bounds, 23 % 10 == 3 gives 現引, while 21 or 22 fall through to
            // 信用.
            if (m <= MethodKbn.BUNBAI) return BaibaiKbn.現物;
            if (m >= MethodKbn.OP_F_NEW) return BaibaiKbn.先物;
            if ((int)m % 10 == 3) return BaibaiKbn.現引;
            if ((int)m % 10 == 4) return BaibaiKbn.現渡;
            return BaibaiKbn.信用;
        }

        static OpenClose GetOpenCloseByMethodKbn(MethodKbn m)
        {
            // Cash codes have no open or close side; otherwise only a ones digit of 1 means 新規, so
            // 現引 and 現渡 (digits 3 and 4) count as 返済, e.g. 31 gives 新規 and 34 gives 返済.
            if (m <= MethodKbn.BUNBAI) return OpenClose.なし;
            return (int)m % 10 == 1 ? OpenClose.新規 : OpenClose.返済;
        }

        static MarginKbn GetMarginKbnByMethodKbn(MethodKbn m)
        {
            // Integer division keeps the tens digit, e.g. 25 / 10 = 2 gives 一般. Both 3x and 5x
            // give 一日, and 4x or any other tens digit gives なし.
            switch ((int)m / 10)
            {
                case 1: return MarginKbn.制度;
                case 2: return MarginKbn.一般;
                case 3: case 5: return MarginKbn.一日;
                default: return MarginKbn.なし;
            }
        }

        /// <summary>
        /// Holds a pair of dictionaries meant to be inverses, so lookups work from either the
        /// Matsui side (M) or the TPP side.
        /// </summary>
        public class EnumSet<M,TPP>
        {
            public Dictionary<M, TPP> MapbyMatsui;
            public Dictionary<TPP, M> MapbyTpp;
            /// <summary>
            /// Leaves both dictionaries null, so they must be assigned before GetMatsui or GetTpp
            /// is called.
            /// </summary>
            public EnumSet()
            {
            }
			/// <summary>
			/// Stores the given dictionary by reference and builds the reverse map from it. If two
			/// keys share a value, the pair enumerated last wins in the reverse map.
			/// </summary>
			public EnumSet(Dictionary<M,TPP> name)
            {
                MapbyMatsui = name;
                MapbyTpp = new Dictionary<TPP, M>();
                foreach (var b in MapbyMatsui)
                {
                    MapbyTpp[b.Value] = b.Key;
                }
            }
            /// <summary>
            /// Mirror of the other constructor: the TPP-keyed map is stored and the Matsui-keyed
            /// map is derived, with the same last-wins rule for duplicate values.
            /// </summary>
            public EnumSet(Dictionary<TPP, M> name)
            {
                MapbyTpp = name;
                MapbyMatsui = new Dictionary<M, TPP>();
                foreach (var b in MapbyTpp)
                {
                    MapbyMatsui[b.Value] = b.Key;
                }
            }
            /// <summary>
            /// On a miss, returns the value of the first entry enumerated from MapbyTpp instead of
            /// throwing; an empty map makes First throw InvalidOperationException.
            /// </summary>
            public M GetMatsui(TPP enumerate)
            {
                if ( MapbyTpp.ContainsKey(enumerate)) {
                    return MapbyTpp[enumerate];
                }
                return MapbyTpp.First().Value;
            }
            /// <summary>
            /// Same fallback as GetMatsui, taken from the first entry of MapbyMatsui.
            /// </summary>
            public TPP GetTpp(M enumarete)
            {
                if (MapbyMatsui.ContainsKey(enumarete))
                { 
                    return MapbyMatsui[enumarete];
                }
                return MapbyMatsui.First().Value;
            }
        }
        #endregion

        #region JSONロジック 注文・建玉・建玉詳細
        #region ロジック
        /// <summary>
        /// One order record from the order list reply. Codes stay as raw ints and the price stays a
        /// string, so callers must convert them.
        /// </summary>
        public class JsonOrder
        {
            [JsonProperty("orderNo")]
            public int orderNo { get; set; }
            [JsonProperty("orderStsKbn")]
            public int orderStsKbn { get; set; }
            [JsonProperty("dscrCd")]
            public string dscrCd { get; set; }
            [JsonProperty("dscrName")]
            public string dscrName { get; set; }
            [JsonProperty("methodKbn")]
            public int methodKbn { get; set; }
            [JsonProperty("marketCd")]
            public int marketCd { get; set; }
            [JsonProperty("tradeTypeCd")]
            public int tradeTypeCd { get; set; }
            [JsonProperty("applyDtTm")]
            public DateTime applyDtTm { get; set; }
            [JsonProperty("validDt")]
            public DateTime validDt { get; set; }
            [JsonProperty("orderNominal")]
            public long orderNominal { get; set; }

            [JsonProperty("conditionKbn")]
            public int conditionKbn { get; set; }
            [JsonProperty("marketOrderFlg")]
            public bool marketOrderFlg { get; set; }
            [JsonProperty("orderPrice")]
            public string orderPrice { get; set; }
            [JsonProperty("inputExecCondKbn")]
            public int inputExecCondKbn { get; set; }
            /// <summary>
            /// Nested object for conditional orders; it holds the trigger price and the conditional
            /// status.
            /// </summary>
            [JsonProperty("condOrderInfo")]
            public CondOrderInfoClass condOrderInfo { get; set; }
            /// <summary>
            /// One element per fill, each with its own time, quantity and price.
            /// </summary>
            [JsonProperty("executionList")]
            public List<ExecutionClass> executionList { get; set; }
        }
        public class CondOrderInfoClass
        {
            [JsonProperty("correctReserveMarketOrderFlg")]
            public string correctReserveMarketOrderFlg { get; set; }
            [JsonProperty("correctReservePrice")]
            public string correctReservePrice { get; set; }
            [JsonProperty("triggerPrice")]
            public string triggerPrice { get; set; }
            [JsonProperty("condOrderStsKbn")]
            public int condOrderStsKbn { get; set; }
        }
        public class ExecutionClass
        {
            [JsonProperty("execDtTm")]
            public DateTime execDtTm { get; set; }
            [JsonProperty("execNominal")]
            public long execNominal { get; set; }
            [JsonProperty("execPrc")]
            public string execPrc { get; set; }
        }
        #endregion

        #region 株式・債券現物
        /// <summary>
        /// One executed cash trade for stocks or bonds, with gross and net amounts and the fee and
        /// tax parts as strings.
        /// </summary>
        public class JsonContractOrder
        {
            [JsonProperty("orderNo")]
            public int orderNo { get; set; }
            [JsonProperty("dscrCd")]
            public string dscrCd { get; set; }
            [JsonProperty("dscrName")]
            public string dscrName { get; set; }
            [JsonProperty("spAccKbn")]
            public int spAccKbn { get; set; }
            [JsonProperty("methodKbn")]
            public int methodKbn { get; set; }
            [JsonProperty("tradeTypeCD")]
            public int tradeTypeCD { get; set; }
            [JsonProperty("grossAmt")]
            public string grossAmt { get; set; }
            [JsonProperty("netAmt")]
            public string netAmt { get; set; }
            [JsonProperty("commission")]
            public string commission { get; set; }
            [JsonProperty("consumptionTax")]
            public string consumptionTax { get; set; }
            [JsonProperty("trfTaxAmt")]
            public string trfTaxAmt { get; set; }
            [JsonProperty("tradeDT")]
            public DateTime tradeDT { get; set; }
            [JsonProperty("valueDT")]
            public DateTime valueDT { get; set; }
            [JsonProperty("executionList")]
            public List<ExecutionClass> executionList { get; set; }
        }
        #endregion
        #region 株式・債券（返済）信用
        /// <summary>
        /// One executed margin trade. Its JSON names differ in case from JsonContractOrder (dscrCD,
        /// dscrNM, tradeCd), so the two classes are not interchangeable.
        /// </summary>
        public class JsonMarginContractOrder
        {
            [JsonProperty("methodKbn")]
            public int methodKbn { get; set; }
            [JsonProperty("dscrCD")]
            public string dscrCD { get; set; }
            [JsonProperty("dscrNM")]
            public string dscrNM { get; set; }
            [JsonProperty("spAccKbn")]
            public int spAccKbn { get; set; }
            [JsonProperty("tradeCd")]
            public int tradeCd { get; set; }
            [JsonProperty("tradeDT")]
            public DateTime tradeDT { get; set; }
            [JsonProperty("valueDT")]
            public DateTime valueDT { get; set; }
            [JsonProperty("valueCash")]
            public string valueCash { get; set; }
            [JsonProperty("executionList")]
            public List<ExecutionClass> executionList { get; set; }
        }
        #endregion

        #region 株式先物(国内)
        /// <summary>
        /// One executed futures or options trade, with the contract year and month kept as separate
        /// ints.
        /// </summary>
        public class JsonFutureContractOrder
        {
            [JsonProperty("methodKbn")]
            public int methodKbn { get; set; }
            [JsonProperty("tradeTypeCD")]
            public int tradeTypeCD { get; set; }
            [JsonProperty("optionTypeKbn")]
            public int optionTypeKbn { get; set; }
            [JsonProperty("contractYear")]
            public int contractYear { get; set; }
            [JsonProperty("contractMonth")]
            public int contractMonth { get; set; }
            [JsonProperty("dscrCd")]
            public string dscrCd { get; set; }
            [JsonProperty("dscrName")]
            public string dscrName { get; set; }
            [JsonProperty("tradeDT")]
            public DateTime tradeDT { get; set; }
            [JsonProperty("valueDT")]
            public DateTime valueDT { get; set; }
            [JsonProperty("valueCash")]
            public string valueCash { get; set; }
            [JsonProperty("executionList")]
            public List<ExecutionClass> executionList { get; set; }
        }
        #endregion

        #region Orderオブジェクト
        /// <summary>
        /// Broker order extended with the conditional order status code.
        /// </summary>
        public class MatsuiOrder : Broker.Order
        {
            public int condOrderStsKbn { get; set; }

            public MatsuiOrder()
            {
            }

        }

        /// <summary>
        /// Adds running totals of traded quantity and traded amount to the base contract record.
        /// </summary>
        public class MatsuiTodaysContract : Broker.TodaysContract
        {
            public long TotalContractQty;
            public long TotalContractDaikin;
            public MatsuiTodaysContract()
            {
            }
        }
        #endregion
        #endregion
        #region JSON建玉

        #region 株式/取引所
        /// <summary>
        /// One cash holding row; nominal and ordernominal are kept as separate quantities.
        /// </summary>
        public class JsonGenbutu
        {
            [JsonProperty("dscrCD")]
            public string dscrCD { get; set; }
            [JsonProperty("dscrName")]
            public string dscrName { get; set; }
            [JsonProperty("spAccKbn")]
            public int spAccKbn { get; set; }
            [JsonProperty("avPrice")]
            public string avPrice { get; set; }
            [JsonProperty("primaryMarketCd")]
            public int primaryMarketCd { get; set; }
            [JsonProperty("nominal")]
            public long nominal { get; set; }
            [JsonProperty("ordernominal")]
            public long ordernominal { get; set; }
            [JsonProperty("marketToVal")]
            public string marketToVal { get; set; }
            [JsonProperty("unrealizedPL")]
            public string unrealizedPL { get; set; }
            [JsonProperty("unrealizedRate")]
            public string unrealizedRate { get; set; }
        }

        #endregion

        #region 株式/取引所
        // 返済建玉一覧.jsonで利用
        public class JsonMargin
        {
            [JsonProperty("dscrCD")]
            public string dscrCD { get; set; }
            [JsonProperty("dscrName")]
            public string dscrName { get; set; }
            [JsonProperty("spAccKbn")]
            public int spAccKbn { get; set; }
            [JsonProperty("marketCd")]
            public int marketCd { get; set; }
            [JsonProperty("refundKbn")]
            public int refundKbn { get; set; }                 // 制度=2, 一日=3
            [JsonProperty("methodKbn")]
            public int methodKbn { get; set; }
            [JsonProperty("nominal")]
            public long nominal { get; set; }
            [JsonProperty("qotTradePrice")]
            public string qotTradePrice { get; set; }
            [JsonProperty("marketValue")]
            public string marketValue { get; set; }
            /// <summary>
            /// Unlike the other money fields here, this one is an int rather than a string.
            /// </summary>
            [JsonProperty("payExpense")]
            public int payExpense { get; set; }
            [JsonProperty("unrealizedPL")]
            public string unrealizedPL { get; set; }
            [JsonProperty("unrealizedRate")]
            public string unrealizedRate { get; set; }
            [JsonProperty("qotTradeDt")]
            public DateTime qotTradeDt { get; set; }
            [JsonProperty("liqDtForDispDt")]
            public string liqDtForDispDt { get; set; }
            /// <summary>
            /// Breaks the row down into individual positions, each with its own number and
            /// quantities.
            /// </summary>
            [JsonProperty("marginPositionDetailsList")]
            public List<JsonMarginDetail> marginPositionDetailsList { get; set; }
        }
        /// <summary>
        /// One position inside a margin row: its number, its held quantity and its ordered
        /// quantity.
        /// </summary>
        public class JsonMarginDetail
        {
            [JsonProperty("qotMarginNo")]
            public long qotMarginNo { get; set; }
            [JsonProperty("qotNominal")]
            public long qotNominal { get; set; }
            [JsonProperty("qotOrderNominal")]
            public long qotOrderNominal { get; set; }
        }
        #endregion

        #endregion JSON建玉

        #endregion private
    }
}
