/*
 * Stores values by key like a dictionary while remembering the order in which keys were first
 * added, so values can also be read by position and enumerated in that order. A list holds the
 * order and a dictionary holds the values. Nothing is ever removed, so both always hold the same
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Weldaro
{
    public class OrderedDictionary<TKey, TValue>
    {
        List<TKey> list;
        Dictionary<TKey, TValue> dict;

        public OrderedDictionary()
        {
            list = new List<TKey>();
            dict = new Dictionary<TKey, TValue>();
        }

        public TValue this[TKey key]
        {
            get
            {
                return dict[key];
            }
            set
            {
                // Linear search. Setting an existing key again updates its value but keeps its
                // original position.
                if (!list.Contains(key))
                {
                    list.Add(key);
                }
                dict[key] = value;
            }
        }

        public bool Contains(TKey key) { return list.Contains(key); }

        public TValue this[int index]
        {
            get
            {
                var key = list[index];
                return dict[key];
            }
            set
            {
                var key = list[index];
                dict[key] = value;
            }
        }

        public IEnumerable<KeyValuePair<TKey, TValue>> KeyValue
        {
            get
            {
                foreach (var key in list)
                {
                    yield return new KeyValuePair<TKey, TValue>(key, dict[key]);
                }
            }
        }
    }
}
