/*
 * Converts between the trading enums and names used for orders and positions. A trade type,
 * open/close and side become a display kind or a tategyoku kind, a side becomes its opposite, and
 * an input condition plus a market-order flag becomes an OrderCondition. Static NameSet tables
 * pair enum values with display strings in both directions, and _OrderConditionNameSet adds tests
 * that group order conditions into market, opening and closing families. EnumSet keeps a two-way
 * map between two enums and falls back to a first entry when a value is missing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Weldaro.Definitions
{
    public static class DefinitionUtil
    {
        /// <summary>
        /// 現物 ignores openClose, 現引 and 現渡 ignore both openClose and side, and any other trade type
        /// gives None; openClose other than 新規 counts as closing, and a side other than 買,
        /// including None, is read as sell.
        /// </summary>
        public static DispBaibaiKbn GetDispBaibaiKbn(BaibaiKbn baibaiKbn, OpenClose openClose, Side side)
        {
            if (baibaiKbn == BaibaiKbn.現物)
            {
                if (side == Side.買)
                    return DispBaibaiKbn.現物買;
                return DispBaibaiKbn.現物売;
            }
            else if (baibaiKbn == BaibaiKbn.信用)
            {
                if (openClose == OpenClose.新規)
                {
                    if (side == Side.買)
                        return DispBaibaiKbn.信新買;
                    return DispBaibaiKbn.信新売;
                }
                else
                {
                    if (side == Side.買)
                        return DispBaibaiKbn.信返買;
                    return DispBaibaiKbn.信返売;
                }
            }
            else if (baibaiKbn == BaibaiKbn.先物)
            {
                if (openClose == OpenClose.新規)
                {
                    if (side == Side.買)
                        return DispBaibaiKbn.先新買;
                    return DispBaibaiKbn.先新売;
                }
                else
                {
                    if (side == Side.買)
                        return DispBaibaiKbn.先返買;
                    return DispBaibaiKbn.先返売;
                }
            }
            else if (baibaiKbn == BaibaiKbn.現引)
            {
                return DispBaibaiKbn.現引;
            }
            else if (baibaiKbn == BaibaiKbn.現渡)
            {
                return DispBaibaiKbn.現渡;
            }
            return DispBaibaiKbn.None;
        }

        /// <summary>
        /// 現物 ignores side; 信用 and 先物 split by side, with any side but 買 giving the sell kind;
        /// other trade types give なし.
        /// </summary>
        public static TategyokuKbn GetTategyokuKbn(BaibaiKbn baibaiKbn, Side side)
        {
            if (baibaiKbn == BaibaiKbn.現物)
                return TategyokuKbn.現物;
            if (baibaiKbn == BaibaiKbn.信用)
            {
                if (side == Side.買)
                    return TategyokuKbn.信用買;
                return TategyokuKbn.信用売;
            }
            if (baibaiKbn == BaibaiKbn.先物)
            {
                if (side == Side.買)
                    return TategyokuKbn.先物買;
                return TategyokuKbn.先物売;
            }
            return TategyokuKbn.なし;
        }

        /// <summary>
        /// Any value other than 買 or 売 maps to None.
        /// </summary>
        public static Side GetNotSide(Side side)
        {
            if (side == Side.買)
                return Side.売;
            if (side == Side.売)
                return Side.買;
            return Side.None;

        }

        /// <summary>
        /// nariyuki picks the market family, otherwise the limit family, e.g. 前場寄付 gives 寄成_前場 or
        /// 寄指_前場. 不成 maps to itself in both; 大引不成 is mapped only for limit orders, so with nariyuki
        /// true it falls through to None like any unlisted input.
        /// </summary>
        public static OrderCondition MakeOrderCondition(OrderConditionForInput input, bool nariyuki)
        {
            if (nariyuki)
            {
                if (input == OrderConditionForInput.条件なし)
                    return OrderCondition.成行;
                if (input == OrderConditionForInput.寄付)
                    return OrderCondition.寄成;
                if (input == OrderConditionForInput.前場寄付)
                    return OrderCondition.寄成_前場;
                if (input == OrderConditionForInput.後場寄付)
                    return OrderCondition.寄成_後場;
                if (input == OrderConditionForInput.引け)
                    return OrderCondition.引成;
                if (input == OrderConditionForInput.前場引け)
                    return OrderCondition.引成_前場;
                if (input == OrderConditionForInput.後場引け)
                    return OrderCondition.引成_後場;
                if (input == OrderConditionForInput.IOC)
                    return OrderCondition.IOC成;
                if (input == OrderConditionForInput.不成)
                    return OrderCondition.不成;
            }
            else
            {
                if (input == OrderConditionForInput.条件なし)
                    return OrderCondition.指値;
                if (input == OrderConditionForInput.寄付)
                    return OrderCondition.寄指;
                if (input == OrderConditionForInput.前場寄付)
                    return OrderCondition.寄指_前場;
                if (input == OrderConditionForInput.後場寄付)
                    return OrderCondition.寄指_後場;
                if (input == OrderConditionForInput.引け)
                    return OrderCondition.引指;
                if (input == OrderConditionForInput.前場引け)
                    return OrderCondition.引指_前場;
                if (input == OrderConditionForInput.後場引け)
                    return OrderCondition.引指_後場;
                if (input == OrderConditionForInput.IOC)
                    return OrderCondition.IOC指;
                if (input == OrderConditionForInput.不成)
                    return OrderCondition.不成;
                if (input == OrderConditionForInput.大引不成)
                    return OrderCondition.大引不成;

            }
            return OrderCondition.None;
        }

        /// <summary>
        /// Market.None and ChiX are the only entries whose names differ from the member: an empty
        /// string and Chi-X.
        /// </summary>
        public static NameSet<Market> MarketNameSet = new NameSet<Market>(new Dictionary<Market, string> { { Market.None,"" },{ Market.東証, "東証" }, { Market.大証, "大証" }, { Market.名証, "名証" }, { Market.札証, "札証" }, { Market.福証, "福証" }, { Market.PTS, "PTS"},{ Market.SOR, "SOR"},{ Market.JNX, "JNX"},{ Market.ChiX, "Chi-X"},{Market.MS東証,"MS東証"},{ Market.JAX ,"JAX"},});

        /// <summary>
        /// なし maps to an empty string, so GetEnumerate on an empty string returns なし.
        /// </summary>
        public static NameSet<FutureKind> FutureKindNameSet = new NameSet<FutureKind>(new Dictionary<FutureKind, string> {{ FutureKind.なし,"" },{ FutureKind.日経平均先物, "日経平均先物" }, { FutureKind.日経平均先物ミニ, "日経平均先物ミニ" }, { FutureKind.TOPIX先物, "TOPIX先物" }, { FutureKind.グロース250先物, "グロース250先物" }});

        /// <summary>
        /// Unlike the other tables, None has a visible name, 条件なし, so an empty string is not found
        /// here and GetEnumerate returns its notFound argument.
        /// </summary>
        public static _OrderConditionNameSet<OrderCondition> OrderConditionNameSet = new _OrderConditionNameSet<OrderCondition>(new Dictionary<OrderCondition, string>
        {
            { OrderCondition.None, "条件なし" },
            { OrderCondition.指値, "指値" },
            { OrderCondition.成行, "成行" },
            { OrderCondition.寄指, "寄指" },
            { OrderCondition.寄指_前場, "寄指(前場)" },
            { OrderCondition.寄指_後場, "寄指(後場)" },
            { OrderCondition.寄成, "寄成" },
            { OrderCondition.寄成_前場, "寄成(前場)" },
            { OrderCondition.寄成_後場, "寄成(後場)" },
            { OrderCondition.引指, "引指" },
            { OrderCondition.引指_前場, "引指(前場)" },
            { OrderCondition.引指_後場, "引指(後場)" },
            { OrderCondition.引成, "引成" },
            { OrderCondition.引成_前場, "引成(前場)" },
            { OrderCondition.引成_後場, "引成(後場)" },
            { OrderCondition.不成, "不成" },
            { OrderCondition.IOC指, "IOC指" },
            { OrderCondition.IOC成, "IOC成" },
            { OrderCondition.大引不成, "大引不成" },
            { OrderCondition.最大指値, "最大指値" },
            { OrderCondition.FAK成行, "FAK成行" },
            { OrderCondition.FOK成行, "FOK成行" },
            { OrderCondition.FAK指値, "FAK指値" },
            { OrderCondition.FOK指値, "FOK指値" },
            { OrderCondition.その他, "その他" },
        });

		/// <summary>
		/// Display names equal the member names, except なし, which is shown as an empty string.
		/// </summary>
		public static NameSet<OrderPriorityForInput> OrderPriorityForInputNameSet = new NameSet<OrderPriorityForInput>(new Dictionary<OrderPriorityForInput, string> {
			{ OrderPriorityForInput.なし,"" },
			{ OrderPriorityForInput.単価損順, "単価損順" },
			{ OrderPriorityForInput.単価益順, "単価益順" },
			{ OrderPriorityForInput.建日古い順, "建日古い順" },
			{ OrderPriorityForInput.建日新しい順, "建日新しい順" }
			});

		/// <summary>
		/// One-way table from enum value to display name, searched in reverse by GetEnumerate; the
		/// parameterless constructor leaves definitions null, so it must be assigned before either
		/// lookup.
		/// </summary>
		public class NameSet<T>
        {
            public Dictionary<T, string> definitions;

            public NameSet()
            {
            }

            public NameSet(Dictionary<T, string> name)
            {
                definitions = name;
            }

            /// <summary>
            /// Unknown values give an empty string rather than throwing.
            /// </summary>
            public string GetName(T enumerate)
            {
                if (definitions.ContainsKey(enumerate))
                    return definitions[enumerate];
                return "";
            }

            /// <summary>
            /// Linear scan over the names, so if two members share a name, the one enumerated first
            /// wins; notFound is returned when none matches.
            /// </summary>
            public T GetEnumerate(string name, T notFound)
            {
                var def = notFound;
                foreach (var kvPair in definitions)
                {
                    if (kvPair.Value == name)
                        return kvPair.Key;
                }
                return def;
            }
        }

        public class _OrderConditionNameSet<T> : NameSet<T>
        {
            public _OrderConditionNameSet(Dictionary<T, string> d) : base(d)
            {
            }

            /// <summary>
            /// Market-type conditions: 成行, 寄成, 引成 and their session variants, plus IOC成, FAK成行 and
            /// FOK成行; 不成 and 大引不成 are not counted.
            /// </summary>
            public bool IsNari(OrderCondition cond)
            {
                if (cond == OrderCondition.成行 || cond == OrderCondition.引成 || cond == OrderCondition.寄成_前場 || cond == OrderCondition.寄成_後場 || cond == OrderCondition.引成_前場 || cond == OrderCondition.引成_後場 || cond == OrderCondition.寄成 || cond == OrderCondition.IOC成 || cond == OrderCondition.FAK成行 || cond == OrderCondition.FOK成行)
                    return true;
                return false;
            }

            /// <summary>
            /// Opening-auction conditions, limit or market, including the 前場 and 後場 variants.
            /// </summary>
            public bool IsYori(OrderCondition cond)
            {
                if (cond == OrderCondition.寄指 || cond == OrderCondition.寄成 || cond == OrderCondition.寄指_前場 || cond == OrderCondition.寄指_後場 || cond == OrderCondition.寄成_前場 || cond == OrderCondition.寄成_後場)
                    return true;
                return false;
            }

            /// <summary>
            /// Closing-auction conditions, limit or market, with their session variants; 大引不成 is
            /// not included.
            /// </summary>
            public bool IsHike(OrderCondition cond)
            {
                if (cond == OrderCondition.引指 || cond == OrderCondition.引成 || cond == OrderCondition.引指_前場 || cond == OrderCondition.引指_後場 || cond == OrderCondition.引成_前場 || cond == OrderCondition.引成_後場)
                    return true;
                return false;
            }

            /// <summary>
            /// Maps a limit condition to its market counterpart and back, e.g. 引指_前場 to 引成_前場 and
            /// 引成_前場 to 引指_前場; conditions outside the eight pairs give None. The table is rebuilt
            /// on each call.
            /// </summary>
            public OrderCondition GetSameOrderCondition(OrderCondition orderCondition)
            {
                var d = new Dictionary<OrderCondition, OrderCondition>();
                d.Add(OrderCondition.指値, OrderCondition.成行);
                d.Add(OrderCondition.寄指, OrderCondition.寄成);
                d.Add(OrderCondition.寄指_前場, OrderCondition.寄成_前場);
                d.Add(OrderCondition.寄指_後場, OrderCondition.寄成_後場);
                d.Add(OrderCondition.引指, OrderCondition.引成);
                d.Add(OrderCondition.引指_前場, OrderCondition.引成_前場);
                d.Add(OrderCondition.引指_後場, OrderCondition.引成_後場);
                d.Add(OrderCondition.IOC指, OrderCondition.IOC成);

                foreach (var kv in d)
                {
                    if (kv.Key == orderCondition)
                        return kv.Value;
                    if (kv.Value == orderCondition)
                        return kv.Key;
                }
                return OrderCondition.None;
            }


        }

        /// <summary>
        /// Two-way map between enums M and TPP; each constructor takes one direction and derives
        /// the other, and when two keys share a value, the key enumerated last wins in the derived
        /// map.
        /// </summary>
        public class EnumSet<M, TPP>
        {
            public Dictionary<M, TPP> MapbyBroker;
            public Dictionary<TPP, M> MapbyTpp;

            public EnumSet()
            {
            }

            public EnumSet(Dictionary<M, TPP> name)
            {
                MapbyBroker = name;
                MapbyTpp = new Dictionary<TPP, M>();
                foreach (var kv in MapbyBroker)
                {
                    MapbyTpp[kv.Value] = kv.Key;
                }
            }

            public EnumSet(Dictionary<TPP, M> name)
            {
                MapbyTpp = name;
                MapbyBroker = new Dictionary<M, TPP>();
                foreach (var kv in MapbyTpp)
                {
                    MapbyBroker[kv.Value] = kv.Key;
                }
            }

            /// <summary>
            /// A value missing from the map falls back to the value of the first entry the
            /// dictionary enumerates; an empty map makes First throw InvalidOperationException.
            /// </summary>
            public M GetBrokerEnum(TPP enumerate)
            {
                if (MapbyTpp.ContainsKey(enumerate))
                    return MapbyTpp[enumerate];
                return MapbyTpp.First().Value;

            }
            /// <summary>
            /// Same first-entry fallback and empty-map exception, in the other direction.
            /// </summary>
            public TPP GetTppEnum(M enumarete)
            {
                if (MapbyBroker.ContainsKey(enumarete))
                    return MapbyBroker[enumarete];
                return MapbyBroker.First().Value;

            }
        }


    }
}
