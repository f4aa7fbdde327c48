/*
 * Defines the abstract real-time data source. An engine answers single lookups through GetDataOne,
 * accepts subscriptions through Add and Delete, and reports values through
 * EngineDispatchEventHandler callbacks. NoneEngine implements these members as no-ops. The base
 * class also builds futures symbols from a fixed prefix table.
 */
using System;
using System.Collections.Generic;
using Weldaro.Definitions;

namespace Weldaro.RealTimeData
{
    /// <summary>
    /// Callback an engine invokes to deliver one value for a subscribed item, element group and
    /// element.
    /// </summary>
    public delegate void EngineDispatchEventHandler(RealTimeEngine sender, RealTimeItem item, ElementGroup elementGroup, Element element, string value);

    /// <summary>
    /// リアルタイム情報源の基底。RealTimeDataManager が銘柄・要素の登録と解除を行う
    /// </summary>
    public abstract class RealTimeEngine
    {
        public class ConnectException : Exception
        {
            public ConnectException(string msg) : base(msg) { }
        }
        public class RequestException : Exception { }
        public class AdviseException : Exception { }

        public bool On { get; set; }

        /// <summary>
        /// The default Reset does nothing and reports success. Subclasses may override it.
        /// </summary>
        public virtual bool Reset()
        {
            return true;
        }

        public abstract string GetDataOne(RealTimeItem item, Element elem, bool Except = false);
        public abstract void Add(RealTimeItem item, ElementGroup elementGroup, Element element, EngineDispatchEventHandler func);
        public abstract void Delete(RealTimeItem item, ElementGroup elementGroup, Element element);

        /// <summary>
        /// Holds prefixes for four futures kinds only.
        /// </summary>
        static readonly Dictionary<FutureKind, string> FutureCodePrefix = new Dictionary<FutureKind, string>
        {
            { FutureKind.日経平均先物, "N225" }, { FutureKind.日経平均先物ミニ, "N225M" }, { FutureKind.TOPIX先物, "TOPIX" }, { FutureKind.グロース250先物, "GRW250" },
        };

        /// <summary>
        /// 先物の種類と限月名("YYYY/MM")から銘柄記号を作る。例: 日経平均先物ミニ 2025/06 → "N225M202506"
        /// </summary>
        protected virtual string MakeFutureCode(RealTimeItem item)
        {
            // A futures kind missing from FutureCodePrefix makes the dictionary indexer throw
            // KeyNotFoundException.
            return FutureCodePrefix[item.futureKind] + item.Code.Replace("/", "");
        }
    }

    /// <summary>
    /// 情報源なし。何も配信しない
    /// </summary>
    public class NoneEngine : RealTimeEngine
    {
        public override string GetDataOne(RealTimeItem item, Element elem, bool Except = false)
        {
            return "";
        }
        public override void Add(RealTimeItem item, ElementGroup elementGroup, Element element, EngineDispatchEventHandler func) { }
        public override void Delete(RealTimeItem item, ElementGroup elementGroup, Element element) { }
    }
}
