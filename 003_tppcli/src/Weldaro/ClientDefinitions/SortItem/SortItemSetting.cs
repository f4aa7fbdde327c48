/*
 * Holds sort rules (SortItem) grouped by a portfolio Guid in one shared instance, reads and writes
 * them as JSON at SettingFileName, and uses them to split positions. Load must run before any
 * other member, since Items stays null until then and nearly every member reads it. Find and
 * IsSame apply the same kind of matching keys against another rule or a live Position: broker,
 * code or future kind and month, tategyoku kind, deposit or margin kind, and side. Sort walks a
 * PositionCollection and moves the quantity each matched rule asks for into a second collection,
 * splitting trade details in the rule's priority order, while the rest stays in the first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

using static Weldaro.Broker;
using Newtonsoft.Json;
using Weldaro.Definitions;

namespace Weldaro.ClientDefinitions.SortItem
{ 
    /// <summary>
    /// Decides which matching keys apply to a stock rule: 現物 rules compare AzukariKbn, while 信用
    /// rules compare MarginDetail and Side.
    /// </summary>
    public enum TategyokuKbn
    {
        現物,
        信用,
    }
    /// <summary>
    /// Margin kind of a 信用 rule; IsSame pairs each value with the MarginKbn member of the same
    /// name.
    /// </summary>
    public enum MarginDetail
    {
        制度,
        一般,
        一日
    }
    /// <summary>
    /// Order in which Sort consumes a position's details: price ascending or descending, or trade
    /// day oldest or newest first; any other value falls back to price ascending.
    /// </summary>
    public enum Priority
    {
        単価益順,
        単価損順,
        建日古い順,
        建日新しい順,
    }
    public class SortItemSetting
    {
        /// <summary>
        /// Path read by Load and overwritten by Save, so it must be set before either is called.
        /// </summary>
        public String SettingFileName;
        public TraceSource TraceSource { get; set; }
        /// <summary>
        /// Single shared instance, built when the type is first used; with the constructor
        /// protected, GetInstance is the way to reach it from outside the class hierarchy.
        /// </summary>
        private static SortItemSetting sortItemSetting = new SortItemSetting();
        /// <summary>
        /// Rules keyed by portfolio Guid; null until Load runs, and Load always leaves it non-null.
        /// </summary>
        protected Dictionary<Guid, List<SortItem>> Items { get; set; }
        public static SortItemSetting GetInstance()
        {
            return sortItemSetting;
        }
        protected SortItemSetting()
        {
            // Named after the runtime type, so a subclass traces under its own name; level All
            // lets every event pass the switch.
            TraceSource = new TraceSource(this.GetType().ToString());
            TraceSource.Switch.Level = SourceLevels.All;
        }

        public void Save()
        {
            // Serializes the whole dictionary, every portfolio's list, and replaces the file
            // contents in one write.
            String settingString = JsonConvert.SerializeObject(Items);
            File.WriteAllText(SettingFileName, settingString);
        }
        public void Load()
        {
            // Reset first so that a missing or unreadable file, whose exception is swallowed
            // below, leaves an empty set instead of the previous rules.
            Items = new Dictionary<Guid, List<SortItem>>();
            try
            {
                String settingString = File.ReadAllText(SettingFileName);
                // JSON text null deserializes to null, hence the fallback to an empty dictionary.
                Items = JsonConvert.DeserializeObject<Dictionary<Guid, List<SortItem>>>(settingString) ?? new Dictionary<Guid, List<SortItem>>();
            }
            catch
            {

            }

        }
        public void TraceDebug(String message)
        {
            // Emitted as Critical, so it passes any listener filter that admits critical events,
            // with a fixed prefix that marks sort-setting output.
            TraceSource.TraceData(TraceEventType.Critical, 0, $"[振分設定]{message}");
        }
        /// <summary>
        /// Linear search returning the first rule in the portfolio whose Guid equals the given one;
        /// null when the portfolio or rule is absent.
        /// </summary>
        public SortItem Find(Guid portGuid, Guid guid)
        {
            if (Items.ContainsKey(portGuid))
            {
                foreach (var itm in Items[portGuid])
                {
                    if (itm.Guid == guid)
                    {
                        return itm;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Uses whichever portfolio key the dictionary enumerates first; Enumerable.First throws
        /// InvalidOperationException when no portfolio exists.
        /// </summary>
        public SortItem FindTop(SortItem cond)
        {
            var tmp = Items.First();
            var portGuid = tmp.Key;
            return Find(portGuid, cond);
        }
        /// <summary>
        /// Returns the first rule in the portfolio that matches cond on broker plus the
        /// kind-specific keys; Qty and Priority are not compared, and null means no match.
        /// </summary>
        public SortItem Find(Guid portGuid, SortItem cond)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return null;
            }
            foreach (var itm in Items[portGuid])
            {
                if (cond.Broker == itm.Broker)
                {
                    // Any kind other than Stock is handled as a future in the else branch.
                    if (cond.ItemKind == ItemKind.Stock)
                    {
                        if (cond.Code != itm.Code)
                        {
                            continue;
                        }
                        if (cond.TategyokuKbn != itm.TategyokuKbn)
                        {
                            continue;
                        }
                        // A 現物 rule whose AzukariKbn differs falls out of this if without
                        // returning, and the loop moves on to the next rule.
                        if (cond.TategyokuKbn == TategyokuKbn.現物)
                        {
                            //現物はこちらのみ
                            if (cond.AzukariKbn == itm.AzukariKbn)
                            {
                                return itm;
                            }
                        }
                        else
                        {
                            if (cond.MarginDetail != itm.MarginDetail)
                            {
                                continue;
                            }
                            if (cond.Side != itm.Side)
                            {
                                continue;
                            }
                            return itm;
                        }


                    }
                    else
                    {
                        if (cond.FutureKind != itm.FutureKind)
                        {
                            continue;
                        }
                        if (cond.Gengetu != itm.Gengetu)
                        {
                            continue;
                        }
                        if (cond.Side != itm.Side)
                        {
                            continue;
                        }
                        return itm;
                    }

                }
            }

            return null;

        }
        /// <summary>
        /// Matches a rule against a live Position: a 現物 rule needs a 現物 position with the same
        /// AzukariKbn, a 信用 rule needs a 信用 position with matching margin kind and side, and a
        /// future rule compares its Gengetu with the position's Code. A stock rule whose code
        /// differs, or whose TategyokuKbn is neither value, yields false.
        /// </summary>
        private bool IsSame(SortItem itm, Position position)
        {
            if (itm.Broker == position.BrokerType)
            {
                if (itm.ItemKind == ItemKind.Stock)
                {
                    if (itm.Code == position.Code)
                    {
                        if (itm.TategyokuKbn == TategyokuKbn.現物)
                        {
                            //現物はこちらのみ
                            if (position.BaibaiKbn == BaibaiKbn.現物 && itm.AzukariKbn == position.AzukariKbn)
                            {
                                return true;
                            }
                            return false;
                        }
                        else if (itm.TategyokuKbn == TategyokuKbn.信用)
                        {
                            //信用
                            if (position.BaibaiKbn != BaibaiKbn.信用)
                            {
                                return false;
                            }
                            // Maps each MarginDetail to the MarginKbn of the same name; the
                            // position must carry that kind, e.g. a 一般 rule rejects a 制度 position.
                            if (
                                   itm.MarginDetail == MarginDetail.制度 && position.MarginKbn != MarginKbn.制度
                                || itm.MarginDetail == MarginDetail.一般 && position.MarginKbn != MarginKbn.一般
                                || itm.MarginDetail == MarginDetail.一日 && position.MarginKbn != MarginKbn.一日
                               )
                            {
                                return false;
                            }
                            if (itm.Side != position.Side)
                            {
                                return false;
                            }
                            return true;
                        }

                    }
                }
                else
                {//future
                    if (itm.FutureKind != position.FutureKind)
                    {
                        return false;
                    }
                    if (itm.Gengetu != position.Code)
                    {
                        return false;
                    }
                    if (itm.Side != position.Side)
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same first-key choice and empty-dictionary exception as FindTop.
        /// </summary>
        public bool AddTop(SortItem item)
        {
            var tmp = Items.First();
            var portGuid = tmp.Key;
            return Add(portGuid, item);
        }
        /// <summary>
        /// Creates the portfolio's list on first use; duplicates are appended as they are and the
        /// result is always true.
        /// </summary>
        public bool Add(Guid portGuid, SortItem item)
        {
            if (!Items.ContainsKey(portGuid))
            {
                Items[portGuid] = new List<SortItem> { };
            }
            Items[portGuid].Add(item);

            return true;
        }
        public bool RemoveTop(SortItem item)
        {
            var tmp = Items.First();
            var portGuid = tmp.Key;

            return Remove(portGuid, item);
        }
        /// <summary>
        /// Returns true whenever the portfolio exists, whether or not List.Remove found the item;
        /// only the first equal entry is removed.
        /// </summary>
        public bool Remove(Guid portGuid, SortItem item)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return false;
            }
            Items[portGuid].Remove(item);

            return true;
        }
        /// <summary>
        /// Returns the stored list itself, not a copy, so changes the caller makes to it change the
        /// settings; an unknown portfolio gets a fresh empty list that is not stored.
        /// </summary>
        public List<SortItem> Get(Guid portGuid)
        {
            List<SortItem> result = new List<SortItem>();
            if (!Items.ContainsKey(portGuid))
            {
                return result;
            }
            return Items[portGuid];
        }
        /// <summary>
        /// Empties the list but keeps the portfolio key, unlike DeleteGuid, which drops the key.
        /// </summary>
        public bool Clear(Guid portGuid)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return false;
            }
            Items[portGuid].Clear();
            return true;
        }

        public int ItemsCount(Guid portGuid)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return 0;
            }
            return Items[portGuid].Count;
        }
        public bool DeleteGuid(Guid portGuid)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return false;
            }
            Items.Remove(portGuid);


            return true;
        }
        /// <summary>
        /// Returns two collections: index 0 holds what stays (main) and index 1 what the rules move
        /// out (sub). sortMax caps how many matched positions are handled; 0 means no cap.
        /// </summary>
        public List<PositionCollection> Sort(Guid portGuid, PositionCollection portfolio, int sortMax)
        {

            int count = 0;
            PositionCollection newMain = new PositionCollection(portfolio.BrokerType, portfolio.PositionType);
            PositionCollection newSub = new PositionCollection(portfolio.BrokerType, portfolio.PositionType);
            if (!Items.ContainsKey(portGuid))
            {
                // With no rules, the input collection itself is returned as main, together with an
                // empty sub.
                return new List<PositionCollection> { portfolio, newSub };
            }
            var bArriveMax = false;

            foreach (var position in portfolio)
            {
                SortItem hitItem = null;
                // Once sortMax matched positions have been handled, each later position passes to
                // main unchanged.
                if (bArriveMax)
                {
                    newMain.Add(position);
                    continue;
                }
                // No break here: when several rules match, the last one in the list wins.
                foreach (var itm in Items[portGuid])
                {
                    if (IsSame(itm, position))
                    {
                        hitItem = itm;
                    }
                }
                //ここまで共通処理
                if (hitItem != null)
                {
                    var qty = hitItem.Qty;
                    // A rule quantity at or above the position's takes the whole position,
                    // unchanged, into sub.
                    if (qty >= position.Qty)
                    {
                        newSub.Add(position);
                    }
                    else
                    {
                        var newMainPos = position.Clone();
                        var newSubPos = position.Clone();
                        // Both halves start with no ordered quantity; it is redistributed below
                        // from the details or from the position.
                        newMainPos.OrderedQty = 0;
                        newSubPos.OrderedQty = 0;

                        // Futures and 信用 positions are split detail by detail; 現物 positions only
                        // have their Qty divided.
                        if (hitItem.ItemKind == ItemKind.Future || hitItem.ItemKind == ItemKind.Stock && hitItem.TategyokuKbn == TategyokuKbn.信用)
                        {
                            //建単価等でソートが必要
                            IOrderedEnumerable<Position.Detail> newItems = null;

                            if (hitItem.Priority == Priority.単価益順)
                            {
                                newItems = position.Details.OrderBy(x => x.Price);
                            }
                            else if (hitItem.Priority == Priority.単価損順)
                            {
                                newItems = position.Details.OrderByDescending(x => x.Price);
                            }
                            else if (hitItem.Priority == Priority.建日古い順)
                            {
                                newItems = position.Details.OrderBy(x => x.TradeDay);
                            }
                            else if (hitItem.Priority == Priority.建日新しい順)
                            {
                                newItems = position.Details.OrderByDescending(x => x.TradeDay);
                            }
                            else
                            {
                                newItems = position.Details.OrderBy(x => x.Price);
                            }

                            // Both halves get empty detail lists, refilled by the loop; main holds
                            // what exceeds the rule quantity and sub holds the rule quantity.
                            newMainPos.Details.Clear();
                            newMainPos.Qty = position.Qty - qty;
                            newSubPos.Details.Clear();
                            newSubPos.Qty = qty;

                            TraceDebug(String.Format("code:{0} itemKind:{1} baibaiKbn:{2} marginKbn:{3}",
                            position.Code,
                            position.ItemKind,
                            position.BaibaiKbn,
                            position.MarginKbn
                            ));

                            // qty counts what sub still needs. Example, price ascending, details A
                            // Qty 100 and B Qty 200, rule Qty 150: A goes whole to sub and qty
                            // becomes 50; B is split, with a clone of 50 going to sub and B
                            // itself, reduced to 150, going to main; qty becomes 0 and any later
                            // detail goes whole to main.
                            foreach (var itm in newItems)
                            {
                                TraceDebug(itm.ToStringReflection());
                                // Past the split point, main also collects these details' ordered
                                // quantity, and its TradeDay moves back to the oldest of their
                                // trade days, or is simply taken from the first one while it holds
                                // DateTime.MinValue or MaxValue.
                                if (qty <= 0)
                                {
                                    //必要数量を超えているので、全部になる
                                    if (newMainPos.TradeDay == DateTime.MaxValue || newMainPos.TradeDay == DateTime.MinValue)
                                    {
                                        //一番はじめに追加
                                        newMainPos.TradeDay = itm.TradeDay;
                                    }
                                    else
                                    {
                                        //より古いものの日付を追加
                                        if (itm.TradeDay < newMainPos.TradeDay)
                                        {
                                            newMainPos.TradeDay = itm.TradeDay;
                                        }
                                    }
                                    if (itm.OrderedQty > 0)
                                    {
                                        newMainPos.OrderedQty += itm.OrderedQty;
                                    }

                                    newMainPos.Details.Add(itm);
                                    continue;
                                }
                                // A detail exactly equal to the remaining qty is not split: it
                                // goes whole to sub through the else branch and qty reaches 0.
                                if (qty - itm.Qty < 0)
                                {
                                    //true:超えた、次の明細が必要
                                    var subItm = itm.Clone();
                                    subItm.Qty = qty;
                                    newSubPos.Details.Add(subItm);
                                    // itm is the detail object taken from the input position's
                                    // Details, so its Qty is changed in place.
                                    itm.Qty = itm.Qty - qty;
                                    newMainPos.Details.Add(itm);

                                    // Ordered quantity on the split detail stays with main up to
                                    // the detail's remaining Qty, and the excess goes to sub; e.g.
                                    // remaining Qty 150 with OrderedQty 180 gives main 150 and sub
                                    // 30, and the detail's own OrderedQty is cut to 150.
                                    if (itm.OrderedQty > 0)//簡易的に振分先に全部行くようにする
                                    {
                                        if (itm.Qty - itm.OrderedQty >= 0)
                                        {
                                            newMainPos.OrderedQty += itm.OrderedQty;
                                        }
                                        else
                                        {
                                            newMainPos.OrderedQty += itm.Qty;
                                            var temp = itm.OrderedQty;
                                            itm.OrderedQty = itm.Qty;
                                            newSubPos.OrderedQty += temp - itm.Qty;
                                            subItm.OrderedQty = temp - itm.Qty;
                                        }
                                    }
                                    TraceDebug($"detailOrderQty:{itm.OrderedQty} detailQty: {itm.Qty}");
                                    qty = 0;
                                }
                                else
                                {
                                    newSubPos.Details.Add(itm);
                                    if (itm.OrderedQty > 0)//簡易的に振分先に全部行くようにする
                                    {
                                        newSubPos.OrderedQty += itm.OrderedQty;
                                    }
                                    qty = qty - itm.Qty;
                                }

                                TraceDebug($"mainOrderedQty:{newMainPos.OrderedQty}");

                            }
                            newMain.Add(newMainPos);
                            newSub.Add(newSubPos);
                        }
                        else
                        {
                            //建日等ソートが不要
                            newMainPos.Qty = position.Qty - qty;
                            newMain.Add(newMainPos);
                            newSubPos.Qty = qty;
                            newSub.Add(newSubPos);
                            //orderdのセット
                            if (position.OrderedQty > 0)//簡易的に振分先に全部行くようにする
                            {
                                // Main absorbs the position's ordered quantity up to its own Qty,
                                // and the rest goes to sub; e.g. Qty 500, rule 200, OrderedQty 400
                                // gives main Qty 300 with 300 ordered and sub Qty 200 with 100
                                // ordered.
                                if (newMainPos.Qty - position.OrderedQty >= 0)
                                {
                                    newMainPos.OrderedQty += position.OrderedQty;
                                }
                                else
                                {
                                    newMainPos.OrderedQty += newMainPos.Qty;
                                    newSubPos.OrderedQty = position.OrderedQty - newMainPos.Qty;
                                }
                            }

                        }
                    }
                    // Only matched positions count toward sortMax, whether they were split or
                    // moved whole.
                    count += 1;
                    if (sortMax != 0)
                    {
                        if (count >= sortMax)
                        {
                            bArriveMax = true;
                        }
                    }
                }
                else
                {
                    // A position no rule matches stays in main as the same object.
                    newMain.Add(position);
                }

            }

            return new List<PositionCollection> { newMain, newSub };
        }

        /// <summary>
        /// Returns rules of the portfolio whose broker is in onlineBrokers and that match none of
        /// the given positions, judged by IsSame; rules of brokers not in the list are never
        /// returned.
        /// </summary>
        public List<SortItem> GetSettingByExcludePosition(Guid portGuid, List<Position> lists, List<baseBrokerManager.BrokerTypeArgument> onlineBrokers)
        {
            //全部ポジションに含まれないSortItemSettingを返す
            List<SortItem> result = new List<SortItem>();
            if (!Items.ContainsKey(portGuid))
            {
                return result;
            }
            foreach (var itm in Items[portGuid])
            {
                //オンラインが起動していないブローカーのSortItemSettingは除外
                var isOnline = false;
                foreach (var broker in onlineBrokers)
                {
                    if (itm.Broker == broker)
                    {
                        isOnline = true;
                        break;
                    }
                }
                if (!isOnline)
                {
                    continue;
                }
                var x = true;
                foreach (var position in lists)
                {
                    if (IsSame(itm, position))
                    {
                        x = false;
                        break;
                    }
                }
                if (x)
                {
                    result.Add(itm);
                }
            }
            return result;

        }
        /// <summary>
        /// Removes each listed rule from the portfolio's list and writes it to the console; nothing
        /// reaches the file until Save is called.
        /// </summary>
        public void DeleteSettingByExcludePosition(Guid portGuid, List<SortItem> deleteLists)
        {
            if (!Items.ContainsKey(portGuid))
            {
                return;
            }
            foreach (var itm in deleteLists)
            {
                Items[portGuid].Remove(itm);
                Console.WriteLine(itm.ToString());
            }
        }
    }
}
