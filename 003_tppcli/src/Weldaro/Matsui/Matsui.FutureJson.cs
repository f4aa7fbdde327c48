/*
 * Declares plain data shapes for futures and options JSON: contract months, a contract's detail,
 * orders with their conditional info and executions, and positions with per-lot details, plus an
 * enum nested in the partial Matsui class. The types hold only auto-properties with no logic, so
 * Newtonsoft.Json can fill them by matching each property name to a JSON key. Nested objects and
 * arrays map onto the child classes and lists.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using AngleSharp;
using AngleSharp.Dom;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        /// <summary>
        /// None is the first member, so it is the value (0) an unset field of this enum holds.
        /// </summary>
        enum ActualPurchase
        {
            None,
            Actual,
            Purchase
        }
    }

    // JSONデシリアライズ用クラス
    public class JsonFutureGengetu
    {
        public int   optionTypeKbn { get; set; }
        public int   secTypeKbn { get; set; }
        public int   contractYear { get; set; }
        public int   contractMonth { get; set; }
        public string dscrCd { get; set; }
    }

    // JSONデシリアライズ用クラス
    public class JsonFutureGengetuDetail
    {
        /// <summary>
        /// endDt is kept as a string, so any date parsing of it falls on the code that reads it.
        /// </summary>
        public string endDt { get; set; } //成行注文受付終了日時
    }

    public class JsonFutureOrder
    {
        public int orderNo { get; set; }
        public int orderStsKbn { get; set; }
        public int optionTypeKbn { get; set; }
        public int secTypeKbn { get; set; }
        public int contractYear { get; set; }
        public int contractMonth { get; set; }
        public string applyDtTm { get; set; }
        public string validDt { get; set; }
        public int methodKbn { get; set; }
        public int tradeTypeCd { get; set; }
        /// <summary>
        /// Quantities are numeric while prices such as orderPrice are strings, so price text stays
        /// as the JSON sends it and must be parsed before any arithmetic.
        /// </summary>
        public long orderNominal { get; set; }
        public int conditionKbn { get; set; }
        public bool marketOrderFlg { get; set; }
        public string orderPrice { get; set; }
        public int inputOpExecCondKbn { get; set; }
        /// <summary>
        /// condOrderInfo and executionList stay null when their keys are missing from the JSON, so
        /// readers should check them before use.
        /// </summary>
        public CondOrderInfoClass condOrderInfo { get; set; }
        public List<ExecutionListClass> executionList { get; set; }
    }

    public class CondOrderInfoClass
    {
        public string correctReserveMarketOrderFlg { get; set; }
        public string correctReservePrice { get; set; }
        public string triggerPrice { get; set; }
    }

    public class ExecutionListClass
    {
        public string execDtTm { get; set; }
        public long execNominal { get; set; }
        public string execPrc { get; set; }
    }

    public class JsonFuturePosition
    {
        public int optionTypeKbn { get; set; }
        public int secTypeKbn { get; set; }
        public int contractYear { get; set; }
        public int contractMonth { get; set; }
        public string qotTradePrice { get; set; }
        public int refundKbn { get; set; }
        public int methodKbn { get; set; }
        public string dscrCd { get; set; }
        /// <summary>
        /// Unlike the string dates on orders, qotTradeDt is a DateTime, so Newtonsoft parses it
        /// while deserializing and text it cannot read fails the whole object.
        /// </summary>
        public DateTime qotTradeDt { get; set; }
        /// <summary>
        /// totalNominal is an int, while the per-detail nominals below are long.
        /// </summary>
        public int totalNominal { get; set; }
        public string marketValue { get; set; }
        public int commission { get; set; }
        public int commisionTax { get; set; }
        public string unrealizedPL { get; set; }
        public string unrealizedRate { get; set; }
        public List<OpPositionDetailsClass> opPositionDetailsList { get; set; }
    }

    public class OpPositionDetailsClass
    {
        public long qotOptionNo { get; set; }
        public long qotNominal { get; set; }
        public long orderNominal { get; set; }
    }
}
