/*
 * Keeps a most-recently-used list of code strings, newest at index 0 and capped at 30, in one
 * process-wide instance, and stores it as a JSON string array at SettingFileName. Add and Load
 * both trim the list to the cap, and GetCodes hands out copies. ExtractCode turns display text
 * such as CodeMruItem's code-then-name form back into a bare code. SortBroker holds a broker
 * ordering, repairs it against the enum on Load, and uses it to find where a row belongs in a
 * sorted list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Weldaro.Definitions;

namespace Weldaro
{
    public class CodeMruItem
    {
        public string Code { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The display form is the code, one space, then the name, or the bare code when Name is
        /// null or empty, so ExtractCode can get the code back by cutting at the first space as
        /// long as the code itself has no space.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return Code;
            }

            return Code + " " + Name;
        }
    }

    public class CodeMruManager
    {
        /// <summary>
        /// Newest first; guarded by syncRoot in Add, GetCodes, Save and Load, and replaced as a
        /// whole by Load.
        /// </summary>
        protected List<string> Codes { get; set; }

        public static CodeMruManager GetInstance()
        {
            return instance;
        }
        /// <summary>
        /// Created when the type is first initialised; the constructor is protected, so callers
        /// outside derived classes reach this shared object through GetInstance.
        /// </summary>
        private static CodeMruManager instance = new CodeMruManager();

        private readonly object syncRoot = new object();
        protected CodeMruManager()
        {
            Codes = new List<string>();
        }

        private const int MaxCount = 30;

        public void Add(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }

            lock (syncRoot)
            {
                // Removing any earlier copy first keeps each code in the list once, so re-adding a
                // code just moves it to the front; for example adding B to [A, B, C] gives [B, A,
                // C].
                Codes.Remove(code);
                Codes.Insert(0, code);
                // Drops entries from the tail, which is the least recently used; with 30 entries
                // and a new code, the 31st item is removed.
                while (Codes.Count > MaxCount)
                {
                    Codes.RemoveAt(Codes.Count - 1);
                }
            }
        }

        public List<string> GetCodes()
        {
            lock (syncRoot)
            {
                // Returns a copy so callers can enumerate or change it without holding the lock
                // and without seeing later Add calls.
                return new List<string>(Codes);
            }
        }

        /// <summary>
        /// Must be set before Save or Load, since both read it directly.
        /// </summary>
        public string SettingFileName;

        public void Save()
        {
            lock (syncRoot)
            {
                try
                {
                    // GetCodes takes syncRoot again, and the lock is re-entrant on the same
                    // thread, so this does not block; any exception from serialising or writing,
                    // such as a null path, is swallowed and the list stays only in memory.
                    File.WriteAllText(SettingFileName, JsonConvert.SerializeObject(GetCodes()));
                }
                catch
                {
                    return;
                }
            }
        }

        public void Load()
        {
            // The file is read outside the lock; a missing file, unreadable JSON or a JSON null
            // all leave codes null, which becomes an empty list below.
            List<string> codes = null;
            try
            {
                codes = JsonConvert.DeserializeObject<List<string>>(File.ReadAllText(SettingFileName));
            }
            catch
            {
            }
            lock (syncRoot)
            {
                Codes = null == codes ? new List<string>() : codes;
                // The file may hold more than MaxCount entries, so the tail is trimmed the same
                // way as in Add.
                while (Codes.Count > MaxCount)
                {
                    Codes.RemoveAt(Codes.Count - 1);
                }
            }
        }

        public static string ExtractCode(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }

            // Cuts at the first ASCII space or full-width ideographic space, whichever comes
            // first; for example "1234 ABC" gives "1234", and text with no space is returned
            // trimmed.
            var spaceIndex = text.IndexOfAny(new char[] { ' ', '　' });

            if (spaceIndex < 0)
            {
                return text.Trim();
            }

            return text.Substring(0, spaceIndex).Trim();
        }
    }


    /// <summary>
    /// Process-wide broker ordering in which a broker's index in BrokerOrder is its sort rank;
    /// after Load, BrokerOrder contains every BrokerTypeArgument value except なし.
    /// </summary>
    public class SortBroker
    {
        public static SortBroker GetInstance()
        {
            return sortBroker; ;
        }
        static SortBroker sortBroker = new SortBroker();

        public List<baseBrokerManager.BrokerTypeArgument> BrokerOrder = new List<baseBrokerManager.BrokerTypeArgument>();
        /// <summary>
        /// Every BrokerTypeArgument value except なし, in the order Enum.GetValues returns them;
        /// built once in the constructor and used by Load as the reference set.
        /// </summary>
        private List<baseBrokerManager.BrokerTypeArgument> DefaultBrokers;

        private SortBroker()
        {
            DefaultBrokers = new List<baseBrokerManager.BrokerTypeArgument>();

            foreach (var broker in Enum.GetValues(typeof(baseBrokerManager.BrokerTypeArgument)))
            {
                if (broker is baseBrokerManager.BrokerTypeArgument)
                {
                    if (((baseBrokerManager.BrokerTypeArgument)broker) == baseBrokerManager.BrokerTypeArgument.なし)
                    {
                        continue;
                    }

                    DefaultBrokers.Add(((baseBrokerManager.BrokerTypeArgument)broker));
                }
            }
        }

        /// <summary>
        /// Replaces BrokerOrder from saved JSON and then repairs it: JSON that cannot be parsed and
        /// a JSON null both start from an empty list, values not in DefaultBrokers such as なし are
        /// dropped, and each default broker still missing is appended in DefaultBrokers order.
        /// </summary>
        public void Load(string json)
        {
            try
            {
                BrokerOrder = Newtonsoft.Json.JsonConvert.DeserializeObject<List<baseBrokerManager.BrokerTypeArgument>>(json);
            }
            catch
            {
                BrokerOrder = new List<baseBrokerManager.BrokerTypeArgument>();
            }

            if (null == BrokerOrder)
            {
                BrokerOrder = new List<baseBrokerManager.BrokerTypeArgument>();
            }

            // Removals are collected first because a List cannot be changed while foreach is
            // enumerating it.
            List<baseBrokerManager.BrokerTypeArgument> removelist = new List<baseBrokerManager.BrokerTypeArgument>();

            foreach (var o in BrokerOrder)
            {
                bool flg = false;
                foreach (var d in DefaultBrokers)
                {
                    if (o == d)
                    {
                        flg = true;
                        break;
                    }
                }
                if (!flg)
                {
                    removelist.Add(o);
                }
            }

            foreach (var r in removelist)
            {
                BrokerOrder.Remove(r);
            }

            // For example, with defaults [A, B, C] and saved [C, なし], なし has been dropped above
            // and A then B are appended, giving [C, A, B].
            foreach (var d in DefaultBrokers)
            {
                bool flg = false;
                foreach (var o in BrokerOrder)
                {
                    if (o == d)
                    {
                        flg = true;
                        break;
                    }
                }
                if (!flg)
                {
                    BrokerOrder.Add(d);
                }
            }
        }

        public string Serialize()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(BrokerOrder);
        }

        /// <summary>
        /// The rank is the first index of bType in BrokerOrder; a broker that is not in the list
        /// also gets 0 and so sorts with the first broker.
        /// </summary>
        private int GetBrokerOrder(baseBrokerManager.BrokerTypeArgument bType)
        {
            var ret = 0;

            for (int i = 0; i < BrokerOrder.Count; i++)
            {
                if (BrokerOrder[i] == bType)
                {
                    ret = i;
                    break;
                }
            }

            return ret;
        }

        public class SrcData
        {
            public baseBrokerManager.BrokerTypeArgument BrokerType;
            public ItemKind ItemKind;
            public BaibaiKbn BaibaiKbn;
        }

        /// <summary>
        /// Linear scan for the index at which inserting keeps src ordered by broker rank, then by
        /// BaibaiKbn within one broker, with equal keys placed after existing ones; src must
        /// already be in that order. Example: with ranks A=0, B=1, C=2 and src brokers [A, A, C],
        /// inserting B stops at index 2 because C's rank 2 exceeds 1. An empty src gives 0, and a
        /// row that ranks last gives src.Count.
        /// </summary>
        public int GetInsertPosition(List<SrcData> src, SrcData insertData)
        {
            int ret = 0;

            var boInsert = GetBrokerOrder(insertData.BrokerType);

            for (ret = 0; ret < src.Count; ret++)
            {
                var boSrc = GetBrokerOrder(src[ret].BrokerType);
                if (boInsert < boSrc)
                {
                    break;
                }

                if (boInsert == boSrc && insertData.BaibaiKbn < src[ret].BaibaiKbn)
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// The same scan using broker rank alone, so a broker equal to existing entries goes after
        /// them.
        /// </summary>
        public int GetInsertPosition(List<baseBrokerManager.BrokerTypeArgument> src, baseBrokerManager.BrokerTypeArgument insertData)
        {
            int ret = 0;

            var boInsert = GetBrokerOrder(insertData);

            for (ret = 0; ret < src.Count; ret++)
            {
                var boSrc = GetBrokerOrder(src[ret]);
                if (boInsert < boSrc)
                {
                    break;
                }
            }

            return ret;
        }
    }
}
