/*
 * Keeps live market values from a DDE service. Each instrument code maps to one shared client in
 * codeMap, and a setting table turns each Element into a DDE item name, a value type, the
 * instrument kinds it applies to and an optional formatter. GetDataOne opens a throwaway client
 * for one request and closes it. Add reuses or creates the client for a code, pushes the first
 * value to the callback, then starts an advise loop once per element; later DDE updates reach the
 * callback through the client's Advise event. Delete reverses Add through per-element and
 * per-client reference counts, and Reset drops every client at once.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Weldaro.Definitions;

namespace Weldaro.RealTimeData
{
    /// <summary>
    /// Instrument codes are built as the stock code plus ".T", or MakeFutureCode(item) plus ".OS"
    /// for anything that is not a stock. Add, Delete and GetDataOne all build them the same way, so
    /// the key written by Add is the key Delete looks up.
    /// </summary>
    public class DdeEngine : RealTimeEngine
    {
        /// <summary>
        /// Builds every DDE client through CreateClient. Supplying a factory to the constructor
        /// lets the DDE transport be replaced without changing the subscription logic.
        /// </summary>
        protected readonly IDdeClientAdapterFactory adapterFactory;

        /// <summary>
        /// Single lock around codeMap changes and around the DDE calls made on shared clients, so
        /// that two subscriptions on the same code do not talk to one client at once.
        /// </summary>
        protected readonly object _clientLock = new object();

        // シリアライズ用 topic情報
        public List<ItemSetting> itemSetting;

        /// <summary>
        /// Looks up a setting by DDE item name. FormatString and the advise callback use it,
        /// because DDE updates arrive carrying the item name, not the Element.
        /// </summary>
        public Dictionary<string, ItemSetting> itemSettingMap;
        /// <summary>
        /// Looks up a setting by Element. Add, Delete and GetDataOne use it to turn a requested
        /// Element into its DDE item name; an Element missing from this map is silently skipped.
        /// </summary>
        public Dictionary<Element, ItemSetting> itemSettingMapManagersElement;

        // リアルタイム情報一覧
        // key コード （"1570.T" 等）
        // value MyDdeClient
        public Dictionary<string, MyDdeClient> codeMap;

        /// <summary>
        /// One connection per instrument code. RefCnt counts all active subscriptions on the client
        /// across elements, and ElementRefCnt counts them per element. Advise is started only when
        /// an element's count is 0 and stopped when it returns to 0; the client is disconnected
        /// when RefCnt reaches 0. For example, Add(A), Add(B), Add(A) gives A=2, B=1, RefCnt=3.
        /// </summary>
        public class MyDdeClient
        {
            // RSS銘柄名称
            public string Name = "";

            // コード （"1570.T" 等）
            public string code;

            // クライアント
            public IDdeClientAdapter client;

            // itemをカウントアップさせる。0より大きければ、watchをしている。
            public int RefCnt;

            // 要素ごとの参照カウント
            public Dictionary<Element, int> ElementRefCnt = new Dictionary<Element, int>();
        }

        /// <summary>
        /// One row of the item table: the DDE item name, the Element it feeds, how FormatString
        /// trims the raw text, and which instrument kinds may request it.
        /// </summary>
        public class ItemSetting
        {
            public enum ItemType
            {
                /// <summary>
                /// 数値（カンマあり、符号なし）
                /// </summary>
                Numeric,
                /// <summary>
                /// 数値
                /// </summary>
                Long,
                /// <summary>
                /// 数値（カンマあり、符号あり）
                /// </summary>
                SignedNumeric,
                /// <summary>
                /// 小数数値
                /// </summary>
                Decimal,
                /// <summary>
                /// 文字
                /// </summary>
                String,
            }

            /// <summary>
            /// Bit flags checked with HasFlag against the item's kind. A setting marked Stock is
            /// skipped for futures, and the reverse for Future.
            /// </summary>
            [FlagsAttribute]
            public enum EnableItemType
            {
                None = 0,
                Stock = 1,
                Future = 2,
                /// <summary>
                /// Has every low 16 bits set, so it contains both Stock and Future and passes the
                /// check for either kind.
                /// </summary>
                All = 65535,
            }

            public string itemName;
            public Element element;
            public ItemType type;
            /// <summary>
            /// RSSからの値をフォーマットなどを行い、不正文字を除去するメソッド
            /// </summary>
            public Func<string, string> formatter;
            /// <summary>
            /// Defaults to All through the constructor, so only rows given an explicit Stock or
            /// Future value are limited to one kind.
            /// </summary>
            public EnableItemType enableItemType;

            public ItemSetting(string itemName, Element SourceElement, ItemType type, EnableItemType en = EnableItemType.All,
                Func<string, string> func = null)
            {
                this.itemName = itemName;
                this.type = type;
                this.element = SourceElement;
                this.enableItemType = en;
                this.formatter = func;
            }
        }

        /// <summary>
        /// DDE service name handed to the factory with each code as the topic, so a client for
        /// "1570.T" talks to service "RSS", topic "1570.T".
        /// </summary>
        public string ServiceName { get; set; } = "RSS";

        /// <summary>
        /// Uses the default adapter factory; the overload below does the table setup.
        /// </summary>
        public DdeEngine() : this(new NddeClientAdapterFactory())
        {
        }

        public DdeEngine(IDdeClientAdapterFactory factory)
        {
            // A null factory falls back to the same default as the parameterless constructor, so
            // adapterFactory is never null.
            this.adapterFactory = factory ?? new NddeClientAdapterFactory();
            // Topic情報設定
            this.itemSetting
                = new List<ItemSetting>
                {
                    new ItemSetting("現在値",Element.現在値,ItemSetting.ItemType.Decimal),
                    new ItemSetting("現在値フラグ",Element.現在値フラグ,ItemSetting.ItemType.String),
                    new ItemSetting("現在値ティック",Element.現在値ティック,ItemSetting.ItemType.String,func: (value) =>
                    {
                        // Turns the arrow symbols into a signed number string: "↑" becomes "1",
                        // "↓" becomes "-1", and any other text, including an empty string, becomes
                        // "0".
                        return value == "↑" ? "1" : value == "↓" ? "-1" : "0";
                    }),
                    new ItemSetting("現在値詳細時刻",Element.現在値時刻,ItemSetting.ItemType.String),
                    new ItemSetting("銘柄名称",Element.銘柄名,ItemSetting.ItemType.String),
                    new ItemSetting("前日比",Element.前日比,ItemSetting.ItemType.Decimal),
                    new ItemSetting("前日比率",Element.前日比率,ItemSetting.ItemType.Decimal),
                    new ItemSetting("始値",Element.始値,ItemSetting.ItemType.Decimal),
                    new ItemSetting("始値詳細時刻",Element.始値時刻,ItemSetting.ItemType.String),
                    new ItemSetting("高値",Element.高値,ItemSetting.ItemType.Decimal),
                    new ItemSetting("高値詳細時刻",Element.高値時刻,ItemSetting.ItemType.String),
                    new ItemSetting("安値",Element.安値,ItemSetting.ItemType.Decimal),
                    new ItemSetting("安値詳細時刻",Element.安値時刻,ItemSetting.ItemType.String),
                    new ItemSetting("出来高",Element.出来高,ItemSetting.ItemType.Numeric),
                    new ItemSetting("売買代金",Element.売買代金,ItemSetting.ItemType.Long),
                    new ItemSetting("出来高加重平均",Element.VWAP,ItemSetting.ItemType.String),
                    new ItemSetting("最良売気配値１",Element.売気配値段1,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量１",Element.売気配数量1,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値２",Element.売気配値段2,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量２",Element.売気配数量2,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値３",Element.売気配値段3,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量３",Element.売気配数量3,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値４",Element.売気配値段4,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量４",Element.売気配数量4,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値５",Element.売気配値段5,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量５",Element.売気配数量5,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値６",Element.売気配値段6,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量６",Element.売気配数量6,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値７",Element.売気配値段7,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量７",Element.売気配数量7,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値８",Element.売気配値段8,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量８",Element.売気配数量8,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値９",Element.売気配値段9,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量９",Element.売気配数量9,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良売気配値１０",Element.売気配値段10,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良売気配数量１０",Element.売気配数量10,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値１",Element.買気配値段1,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量１",Element.買気配数量1,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値２",Element.買気配値段2,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量２",Element.買気配数量2,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値３",Element.買気配値段3,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量３",Element.買気配数量3,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値４",Element.買気配値段4,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量４",Element.買気配数量4,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値５",Element.買気配値段5,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量５",Element.買気配数量5,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値６",Element.買気配値段6,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量６",Element.買気配数量6,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値７",Element.買気配値段7,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量７",Element.買気配数量7,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値８",Element.買気配値段8,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量８",Element.買気配数量8,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値９",Element.買気配値段9,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量９",Element.買気配数量9,ItemSetting.ItemType.Numeric),
                    new ItemSetting("最良買気配値１０",Element.買気配値段10,ItemSetting.ItemType.Decimal),
                    new ItemSetting("最良買気配数量１０",Element.買気配数量10,ItemSetting.ItemType.Numeric),
                    new ItemSetting("OVER気配数量",Element.OVER,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("UNDER気配数量",Element.UNDER,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("売成行数量",Element.売成行数量,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("買成行数量",Element.買成行数量,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("ＰＥＲ",Element.PER,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("ＰＢＲ",Element.PBR,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("年初来高値",Element.年初来高値,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("年初来安値",Element.年初来安値,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("上場来高値",Element.上場来高値,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("上場来安値",Element.上場来安値,ItemSetting.ItemType.Decimal,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("年初来高値日付",Element.年初来高値日付,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("年初来安値日付",Element.年初来安値日付,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("上場来高値日付",Element.上場来高値日付,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("上場来安値日付",Element.上場来安値日付,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("前場終値",Element.前場終値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("前日終値",Element.前日終値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.All),
                    new ItemSetting("後場始値",Element.後場始値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("特別売気配フラグ",Element.特別売気配フラグ,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("特別買気配フラグ",Element.特別買気配フラグ,ItemSetting.ItemType.String,ItemSetting.EnableItemType.Stock),
                    new ItemSetting("日中始値",Element.日中始値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("日中高値",Element.日中高値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("日中安値",Element.日中安値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("夕場始値",Element.夕場始値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("夕場高値",Element.夕場高値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("夕場安値",Element.夕場安値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                    new ItemSetting("夕場終値",Element.夕場終値,ItemSetting.ItemType.Numeric,ItemSetting.EnableItemType.Future),
                };
            // Both lookup maps are filled from the list below. A repeated item name or Element
            // would keep the last row, because the indexer overwrites earlier entries.
            this.itemSettingMap = new Dictionary<string, ItemSetting>();
            this.itemSettingMapManagersElement = new Dictionary<Element, ItemSetting>();
            this.codeMap = new Dictionary<string, MyDdeClient>();
            // Both maps hold the same ItemSetting objects as itemSetting, so any later change to a
            // setting is seen through every lookup.
            foreach (var topic in this.itemSetting)
            {
                this.itemSettingMap[topic.itemName] = topic;
                this.itemSettingMapManagersElement[topic.element] = topic;
            }
        }

        /// <summary>
        /// Disposes every shared client and empties codeMap under the lock. Dispose errors are
        /// swallowed so that one broken client cannot stop the rest from being released. Reference
        /// counts go away with the clients, and the next Add for any code starts a fresh
        /// connection.
        /// </summary>
        public override bool Reset()
        {
            lock (_clientLock)
            {
                // Advise is not stopped item by item here; disposing the client is the only
                // teardown.
                foreach (var client in this.codeMap.Values)
                {
                    try
                    {
                        client.client.Dispose();
                    }
                    catch { }
                }
                this.codeMap.Clear();
            }
            return true;
        }

        // RSS、マーケットスピードの接続チェック
        public static bool CheckProcess()
        {
            // マーケットスピードの存在チェック
            if (System.Diagnostics.Process.GetProcessesByName("MarketSpeed").Length == 0)
            {
                // マーケットスピードが起動していない場合、終了
                return false;
            }
            // RSSの存在チェック
            if (System.Diagnostics.Process.GetProcessesByName("RSS").Length == 0)
            {
                // RSSが起動していない場合、終了
                return false;
            }
            // Reached only when at least one process exists for each of the two names. The check
            // looks at process names only and does not test whether the DDE service answers.
            return true;
        }

        /// <summary>
        /// 1銘柄1要素の値を取得(TOPIX指数は特殊)
        /// </summary>
        public override string GetDataOne(RealTimeItem item, Element elem, bool Except = false)
        {
            // This client is never put in codeMap, so a one-off read does not disturb the
            // reference counts of an active subscription on the same code.
            MyDdeClient mydde = new MyDdeClient(); // ローカル変数にする
            if (item.itemKind == ItemKind.Stock)
            {
                // A stock code such as "1570" becomes the topic "1570.T".
                mydde.code = item.Code + ".T";
            }
            else
            {
                // Any kind other than Stock, including Future, takes the future code path.
                mydde.code = this.MakeFutureCode(item) + ".OS";
            }

            // 入力要素対応するTopic情報を取得
            if (false == this.itemSettingMapManagersElement.ContainsKey(elem))
            {
                // An unmapped Element yields an empty string before any connection is made.
                return ""; // マッピングにないものは取得対象ではない
            }
            var itemSetting = this.itemSettingMapManagersElement[elem];
            // Stays None for a kind that is neither Stock nor Future. HasFlag(None) is always
            // true, so such items pass the kind check for every setting.
            var itemKindEnum = ItemSetting.EnableItemType.None;

            if (item.itemKind == ItemKind.Stock)
            {
                itemKindEnum = ItemSetting.EnableItemType.Stock;
            }
            else if (item.itemKind == ItemKind.Future)
            {
                itemKindEnum = ItemSetting.EnableItemType.Future;
            }

            // Filters out items that do not apply to this kind; for example OVER気配数量 (marked
            // Stock) returns "" for a future.
            if (false == itemSetting.enableItemType.HasFlag(itemKindEnum))
            {
                return ""; // 上場市場から有効ではない情報は対象外とする
            }

            try
            {
                // Connect, Request with a 5000 ms timeout, and formatting all run inside the try,
                // so any failure lands in the catch and the finally still disposes the client.
                mydde.client = this.CreateClient(mydde.code);
                mydde.client.Connect();
                string rets = mydde.client.Request(itemSetting.itemName, 5000);
                // Trailing NUL characters and leading spaces are stripped before type formatting;
                // for example "  1234.00\0" becomes "1234.00" and, as a Decimal item, then "1234".
                rets = this.FormatString(rets.TrimEnd('\0').TrimStart(' '), itemSetting.itemName);
                if (itemSetting.formatter != null)
                {
                    rets = itemSetting.formatter(rets);
                }
                return rets;

            }
            catch (Exception e)
            {
                // With Except false a failure is swallowed and the method falls through to return
                // an empty string. With Except true the cause is wrapped in a user-facing message.
                if (Except)
                {
                    throw new Exception("[システム] RSSのデータ取得に失敗しました[" + e.Message + "]。マーケットスピード、リアルタイムスプレッドシートの起動、接続を確認してください");
                }
            }
            finally
            {
                // Runs on every path, including the early return on success, so the short-lived
                // connection is always released.
                if (mydde.client != null) { mydde.client.Dispose(); }
            }
            // Reached only after a swallowed failure; callers cannot tell a failed read from a
            // genuinely empty value.
            return "";
        }

        /// <summary>
        /// Passed straight to StartAdvise in Add; being static, it applies to every engine instance
        /// and to advise loops started after it changes.
        /// </summary>
        public static bool AdviseWithAck = false;
        /// <summary>
        /// 1銘柄1要素の値をSubscribe(Watch)する.
        /// </summary>
        public override void Add(RealTimeItem item, ElementGroup elementGroup, Element element, EngineDispatchEventHandler func)
        {
            // RSS連携用のmydde取得
            MyDdeClient mydde = null;

            // An element group replaces the single element entirely; the element argument is
            // ignored whenever elementGroup is not None.
            List<Element> elements = new List<Element>();
            if (ElementGroup.None != elementGroup)
            {
                // 要素グループが指定されている場合は、要素一覧を要素グループで取得
                elements = RealTimeDataManager.GetElementsByElementGroup(elementGroup);
            }
            else
            {
                elements.Add(element);
            }

            foreach (var elm in elements)
            {
                // 入力要素対応するTopic情報を取得
                if (false == this.itemSettingMapManagersElement.ContainsKey(elm))
                {
                    // Unmapped elements in a group are skipped without error, and the remaining
                    // elements are still subscribed.
                    continue; // マッピングにないものは取得対象ではない
                }
                var itemSetting = this.itemSettingMapManagersElement[elm];
                var itemKindEnum = ItemSetting.EnableItemType.None;

                if (item.itemKind == ItemKind.Stock)
                {
                    itemKindEnum = ItemSetting.EnableItemType.Stock;
                }
                else if (item.itemKind == ItemKind.Future)
                {
                    itemKindEnum = ItemSetting.EnableItemType.Future;
                }

                if (false == itemSetting.enableItemType.HasFlag(itemKindEnum))
                {
                    continue; // 上場市場から有効ではない情報は対象外とする
                }

                string code = "";
                if (item.itemKind == ItemKind.Stock)
                {
                    code = item.Code + ".T";
                }
                else
                {
                    code = this.MakeFutureCode(item) + ".OS";
                }

                // 既存の接続を調べ、切断されていたり名称が取得できていなかったら削除
                mydde = null;
                // Reuses a live client for this code so that several elements on one instrument
                // share one connection and one Advise handler.
                if (this.codeMap.ContainsKey(code))
                {
                    lock (_clientLock)
                    {
                        mydde = this.codeMap[code];
                    }
                    // An empty Name marks a client whose name request failed, or whose connection
                    // was otherwise never confirmed. It is dropped together with its counts and
                    // rebuilt below, so subscriptions counted on the old client are lost.
                    if (mydde.client.IsConnected == false || mydde.Name == "")
                    {
                        lock (_clientLock)
                        {
                            //切れてたり取得できなかったら、削除
                            try
                            {
                                mydde.client.Dispose();
                            }
                            catch { }
                            this.codeMap.Remove(code);
                        }
                        mydde = null;
                    }
                    else
                    {
                        // 既存接続。要素の追跡を追加
                        if (!mydde.ElementRefCnt.ContainsKey(elm))
                        {
                            // A new element on an existing client starts at 0, which makes the
                            // code below start its advise loop.
                            mydde.ElementRefCnt[elm] = 0;
                        }
                    }
                }

                if (null == mydde)
                {
                    // The new client comes with empty ElementRefCnt and RefCnt 0. It is registered
                    // in codeMap before connecting so that the failure path can remove it again.
                    mydde = new MyDdeClient();
                    // 新規接続しかない場合、dde client生成
                    mydde.code = code;
                    try
                    {
                        mydde.client = this.CreateClient(mydde.code);
                    }
                    catch (Exception ex)
                    {
                        // A factory failure happens before anything is stored, so nothing needs
                        // undoing.
                        throw new ConnectException("[システム] RSSとの接続準備に失敗しました[" + ex.Message + "]。マーケットスピード、リアルタイムスプレッドシートの起動、接続を確認してください。");
                    }
                    // The count is set to 0 here so that the StartAdvise block below runs for this
                    // element.
                    mydde.ElementRefCnt[elm] = 0;

                    // コードに対応させ、新規接続
                    lock (_clientLock)
                    {
                        // On a Connect failure the entry is removed and the client disposed before
                        // the exception is thrown, leaving codeMap as it was before the call.
                        this.codeMap[mydde.code] = mydde;
                        try
                        {
                            mydde.client.Connect();
                        }
                        catch
                        {
                            this.codeMap.Remove(mydde.code);
                            try
                            {
                                mydde.client.Dispose();
                            }
                            catch { }
                            throw new ConnectException("[システム] RSSとの接続処理に失敗しました。マーケットスピード、リアルタイムスプレッドシートの起動、接続を確認してください。");
                        }
                    }

                    // 名称取得することにより、接続化チェック(@XLSにすると、名称取得ができなくなる？？)
                    lock (_clientLock)
                    {
                        try
                        {
                            // The name request doubles as a liveness check. If it fails, the
                            // client stays in codeMap with Name "", so the next Add evicts and
                            // rebuilds it, and Delete ignores it.
                            mydde.Name = mydde.client.Request("銘柄名称", 2000);
                        }
                        catch
                        {
                            mydde.Name = "";
                            throw new RequestException();
                        }
                    }

                    // OnAdviseの追加(同一イベントを重複登録してはいけない)
                    mydde.client.Advise += (sender, args) =>
                    {
                        // Attached only when a client is first created, so each client has exactly
                        // one handler. It captures the item and func of that first Add call, and
                        // later Add calls on the same code get only their initial value through
                        // their own func.
                        if (args is DdeAdapterAdviseEventArgs ddeAdapterAdviseEvent)
                        {
                            //初回Requestする際にトピックの検査を行っているため、この時点でのトピックは検査を省略
                            try
                            {
                                // A null Text becomes an empty string, so formatting and the
                                // callback never receive null.
                                string text = ddeAdapterAdviseEvent.Text?.TrimEnd('\0').TrimStart(' ') ?? "";
                                string ret = this.FormatString(text, ddeAdapterAdviseEvent.Item);
                                var topic = ddeAdapterAdviseEvent.Item;

                                // Updates for item names not in the table are dropped. A
                                // formatting exception in this handler is logged rather than
                                // allowed to escape into the DDE event.
                                if (this.itemSettingMap.ContainsKey(topic))
                                {
                                    var setting = this.itemSettingMap[topic];
                                    if (setting.formatter != null)
                                    {
                                        ret = setting.formatter(ret);
                                    }
                                    // The Element comes from the table, so one handler serves
                                    // every element subscribed on this client.
                                    func(this, item, ElementGroup.None, setting.element, ret);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors are only written to the console; the subscription stays
                                // active and later updates are still delivered.
                                Console.WriteLine("DDE Advise callback error [" + item.Code + "]: " + ex.Message);
                            }
                        }
                    };
                }

                // 初期処理取得
                string sret = "";
                lock (_clientLock)
                {
                    try
                    {
                        // Every Add call, including repeats for an element already being advised,
                        // makes this synchronous read so that the caller gets a value at once.
                        sret = mydde.client.Request(itemSetting.itemName, 2000);
                    }
                    catch (Exception)
                    {
                        throw new RequestException();
                    }
                }

                // Same trimming and formatting as GetDataOne, so the first value and the
                // GetDataOne result use the same text format.
                sret = this.FormatString(sret.TrimEnd('\0').TrimStart(' '), itemSetting.itemName);
                if (itemSetting.formatter != null)
                {
                    sret = itemSetting.formatter(sret);
                }
                // The callback runs outside the lock, and always before the reference counts are
                // updated for this call.
                func(this, item, ElementGroup.None, elm, sret);

                // 初回、もしくはなんらかの理由でトピックが消えていたら、再指定
                if (mydde.ElementRefCnt[elm] == 0)
                {
                    // Up to five StartAdvise attempts, each with a 2000 ms timeout. A success
                    // breaks out with cnt below 5.
                    int cnt = 0;
                    for (cnt = 0; cnt < 5; cnt++)
                    {
                        lock (_clientLock)
                        {
                            try
                            {
                                mydde.client.StartAdvise(itemSetting.itemName, 1, true, AdviseWithAck, 2000);
                                break;
                            }
                            catch
                            {
                                Console.WriteLine(string.Format("startAdvise exception code={0} itemName={1} cnt{2}", mydde.code, itemSetting.itemName, cnt));
                                continue;
                            }
                        }
                    }
                    // cnt reaches 5 only when every attempt threw. The exception is thrown before
                    // the counts are incremented, so a failed element leaves ElementRefCnt at 0.
                    // When the advise starts, ElementRefCnt[elm] and RefCnt each rise by one after
                    // this block.
                    if (cnt == 5)
                    {
                        throw new AdviseException();
                    }
                }

                // 処理対象要素のみ参照カウントアップ
                mydde.ElementRefCnt[elm]++;
                // dde client単位の参照カウントをカウントアップ(実際RSに要求される項目数？)
                mydde.RefCnt++;
            }
        }

        /// <summary>
        /// 1銘柄1要素のSubscribe(Watch)を削除する.
        /// </summary>
        public override void Delete(RealTimeItem item, ElementGroup elementGroup, Element element)
        {
            // Elements are resolved exactly as in Add, so a group subscription has to be removed
            // with the same group to undo every count.
            List<Element> elements = new List<Element>();
            if (ElementGroup.None != elementGroup)
            {
                // 要素グループが指定されている場合は、要素一覧を要素グループで取得
                elements = RealTimeDataManager.GetElementsByElementGroup(elementGroup);
            }
            else
            {
                elements.Add(element);
            }

            foreach (var elm in elements)
            {
                // The same code rules as Add, so this finds the codeMap entry that Add created.
                string code = "";
                if (item.itemKind == ItemKind.Stock)
                {
                    code = item.Code + ".T";
                }
                else
                {
                    code = this.MakeFutureCode(item) + ".OS";
                }

                // 入力要素対応するTopic情報を取得
                if (true == this.itemSettingMapManagersElement.ContainsKey(elm))
                {
                    var itemSetting = this.itemSettingMapManagersElement[elm];
                    var itemKindEnum = ItemSetting.EnableItemType.None;

                    if (item.itemKind == ItemKind.Stock)
                    {
                        itemKindEnum = ItemSetting.EnableItemType.Stock;
                    }
                    else if (item.itemKind == ItemKind.Future)
                    {
                        itemKindEnum = ItemSetting.EnableItemType.Future;
                    }

                    // Elements not valid for this kind were never counted by Add, so they are
                    // skipped here and the counts stay balanced.
                    if (true == itemSetting.enableItemType.HasFlag(itemKindEnum))
                    {
                        // 入力要素対応するTopic情報を取得
                        if (this.codeMap.ContainsKey(code))
                        {
                            MyDdeClient mydde = this.codeMap[code];
                            // A client with an empty Name never finished Add, so its counts are
                            // not touched.
                            if (mydde.Name != "")  // nameが空白なのは初期化まったくされていない
                            {
                                if (mydde.ElementRefCnt.ContainsKey(elm) &&
                                    mydde.ElementRefCnt[elm] > 0)
                                {
                                    // RSが停止されている場合、止める方法がみつかりません。。
                                    mydde.ElementRefCnt[elm]--;
                                    // The advise loop for this item is stopped only when the last
                                    // subscriber of the element leaves. With A=2, one Delete(A)
                                    // leaves A=1 and the advise running.
                                    if (mydde.ElementRefCnt[elm] == 0)
                                    {
                                        // トピックごとにadviseの削除する。全adviseを削除するときは、( mydde.client.StopAdvise("*"))
                                        try
                                        {
                                            lock (_clientLock)
                                            {
                                                // A StopAdvise failure is only logged, and RefCnt is
                                                // still decremented below, so the client can still
                                                // be released.
                                                mydde.client.StopAdvise(itemSetting.itemName, 5000);
                                                Console.WriteLine(string.Format("deleted dde item {0} {1}", code, elm));
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            Console.WriteLine(" DDE deleteでエラー発生[{0}:{1}]", e.GetType().FullName, e.Message);
                                            Console.WriteLine(string.Format("{0} {1}", code, elm));
                                        }
                                    }

                                    // Tracks the total over all elements: after Add(A), Add(B),
                                    // then Delete(A) and Delete(B), RefCnt goes 2→1→0 and the
                                    // client is closed.
                                    mydde.RefCnt--;
                                    if (mydde.RefCnt <= 0)
                                    {
                                        lock (_clientLock)
                                        {
                                            try
                                            {
                                                // A failed Disconnect is ignored; Dispose and
                                                // removal from codeMap still run, so the next Add
                                                // for this code creates a new client.
                                                mydde.client.Disconnect();
                                                Console.WriteLine("deleted dde Client " + code);
                                            }
                                            catch
                                            {
                                                //念のためこちらに移動
                                            }
                                            mydde.client.Dispose();
                                            this.codeMap.Remove(code);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shift_JIS text encoding handed to every client so that Japanese item names and string
        /// values are converted correctly.
        /// </summary>
        protected static readonly Encoding RssEncoding = Encoding.GetEncoding("shift_jis");

        protected IDdeClientAdapter CreateClient(string topic)
        {
            // Every client, shared or one-off, uses the same service name and encoding; only the
            // topic changes.
            return this.adapterFactory.Create(this.ServiceName, topic, RssEncoding);
        }

        //取得値によってフォーマットをしないと、値がおかしくなることがある。
        /// <summary>
        /// 取得値をフォーマットする
        /// </summary>
        /// <param name="src"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        private string FormatString(string src, string itemName)
        {
            //引数チェック
            if (this.itemSettingMap[itemName] == null)
            {
                throw new ArgumentNullException();
            }
            switch (this.itemSettingMap[itemName].type)
            {
                case ItemSetting.ItemType.Numeric:
                case ItemSetting.ItemType.Long:
                    // Numeric and Long keep only the part before the first dot: "1500.0" becomes
                    // "1500", and "-12.5" becomes "-12".
                    int pos = src.IndexOf(".");
                    if (pos >= 0)
                    {
                        return src.Remove(pos);
                    }
                    else
                    {
                        return src;
                    }
                case ItemSetting.ItemType.Decimal:
                    // Decimal removes every ".00": "1234.00" becomes "1234", while "1234.50" is
                    // left unchanged.
                    return src.Replace(".00", "");
                default:
                    break;
            }
            // String items, and any type without a case, are returned exactly as trimmed by the
            // caller.
            return src;
        }
    }
}
