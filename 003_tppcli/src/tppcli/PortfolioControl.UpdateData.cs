/*
 * Keeps a grid of portfolio positions in step with broker data, sends close orders from it, and
 * formats P&L and balance summaries. UpdateData merges a fresh position collection into
 * positionBindingSource: it removes rows that vanished, refreshes matching rows in place, and
 * inserts new ones, registering or unregistering each item with the real-time manager. For
 * registered items the manager calls RealTimeLastTradeUpdate, which moves onto the UI thread and
 * applies price ticks. Both paths recompute profit through CalcPL, and CalcBalance and CalcTotalPL
 * read the bound list to build summary strings. The send-order handler queues a look-ahead command
 * before its confirmation dialog, then queues a second command with the same GUID marked
 * PostProcess or Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Weldaro.RealTimeData;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    public partial class PortfolioControl : UserControl, ISaveRestoreLayoutSupport
    {
        /// <summary>
        /// 引成・ネオ引成執行ボタンイベント
        /// </summary>
        private void repositoryItemButtonEditSendOrder_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The master row is resolved through its data-source index rather than the row handle,
            // so sorting or filtering the grid does not pick the wrong Position.
            GridView mainView = gridControlPortfolio.MainView as GridView;
            Weldaro.Broker.Position p_temp = positionBindingSource.List[mainView.GetDataSourceRowIndex(mainView.FocusedRowHandle)] as Weldaro.Broker.Position;

            // The focused view can differ from the main view, and its focused row handle is what
            // selects the input order to send.
            DevExpress.XtraGrid.Views.Base.ColumnView cv = gridControlPortfolio.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView;
            int handle = cv.FocusedRowHandle;
            // Negative row handles do not address data rows in the grid, so nothing is sent for
            // them.
            if (handle < 0 || handle >= p_temp.InputOrders.Count)
            {
                return;//未入力のものは注文執行不可
            }
            int index = cv.GetDataSourceRowIndex(handle);
            Weldaro.Broker.Position.InputOrder io_temp = p_temp.InputOrders[index];

            // The command gets its own Position from Clone with InputOrders emptied, so that after
            // c_o is added it carries exactly one input order.
            Weldaro.baseBrokerManager.CommandCloseOrder command = new Weldaro.baseBrokerManager.CommandCloseOrder();
            // This GUID ties the PreProcess command to the PostProcess or Cancel command that
            // follows the dialog.
            command.LookAheadGuid = Guid.NewGuid();

            command.Position = p_temp.Clone();
            command.Position.InputOrders.Clear();

            Weldaro.Broker.Position.InputOrder c_o = io_temp.Clone();
            // The second argument is true for every button except the one captioned 指値, the same
            // caption test that later chooses the price text in the confirmation message.
            c_o.OrderCondition = Weldaro.Definitions.DefinitionUtil.MakeOrderCondition(c_o.InputOrderCondition, e.Button.Caption != "指値");
            // The broker's behaviour flags decide whether the close order must list the individual
            // lots it closes.
            BrokerBehavor behavor = BrokerBehavors.GetInstance()[p_temp.BrokerType];
            // A per-lot list is built for non-cash stock positions when the broker lacks
            // HaveCloseOrderPriority, and for futures when FutureHaveCloseOrderPriority is false;
            // every other case sends the order without open interests.
            if ((p_temp.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物 && p_temp.ItemKind == Weldaro.Definitions.ItemKind.Stock
                && !behavor.HaveCloseOrderPriority)
                || (p_temp.ItemKind == Weldaro.Definitions.ItemKind.Future
                && !behavor.FutureHaveCloseOrderPriority))
            {
                c_o.HaveOpenInterestFlg = true;
                c_o.OpenInterests = new List<Weldaro.Broker.Position.InputOrder.OpenInterest>();

                //玉ソート（入力順に注文する為）
                var details = new List<Weldaro.Broker.Position.Detail>(p_temp.Details);
                // Sorting works on a copy of Details, so the position's own lot order is
                // untouched; any priority not matched below keeps the existing order. List.Sort is
                // unstable, so lots with equal keys may come out in any order.
                if (c_o.InputOrderPriority == Weldaro.Definitions.OrderPriorityForInput.単価益順)
                {
                    // For a buy side the lower price sorts first, for a sell side the higher
                    // price; e.g. long lots at 100 and 120 give 100 first, short lots give 120
                    // first, so the most profitable lots are closed first.
                    details.Sort(delegate (Weldaro.Broker.Position.Detail a, Weldaro.Broker.Position.Detail b) { return (a.Price > b.Price) ? ((p_temp.Side == Weldaro.Definitions.Side.買) ? 1 : -1) : ((a.Price < b.Price) ? ((p_temp.Side == Weldaro.Definitions.Side.買) ? -1 : 1) : 0); });
                }
                else if (c_o.InputOrderPriority == Weldaro.Definitions.OrderPriorityForInput.単価損順)
                {
                    // The mirror of the previous rule: long lots at 100 and 120 give 120 first and
                    // short lots give 100 first, so the least profitable lots go first.
                    details.Sort(delegate (Weldaro.Broker.Position.Detail a, Weldaro.Broker.Position.Detail b) { return (a.Price < b.Price) ? ((p_temp.Side == Weldaro.Definitions.Side.買) ? 1 : -1) : ((a.Price > b.Price) ? ((p_temp.Side == Weldaro.Definitions.Side.買) ? -1 : 1) : 0); });
                }
                else if (c_o.InputOrderPriority == Weldaro.Definitions.OrderPriorityForInput.建日古い順)
                {
                    // Oldest TradeDay comes first.
                    details.Sort(delegate (Weldaro.Broker.Position.Detail a, Weldaro.Broker.Position.Detail b) { return (a.TradeDay > b.TradeDay) ? 1 : ((a.TradeDay < b.TradeDay) ? -1 : 0); });
                }
                else if (c_o.InputOrderPriority == Weldaro.Definitions.OrderPriorityForInput.建日新しい順)
                {
                    // Newest TradeDay comes first.
                    details.Sort(delegate (Weldaro.Broker.Position.Detail a, Weldaro.Broker.Position.Detail b) { return (a.TradeDay < b.TradeDay) ? 1 : ((a.TradeDay > b.TradeDay) ? -1 : 0); });
                }

                // countingQty is the order quantity still to be spread over the lots in sorted
                // order.
                int countingQty = c_o.Qty;
                for (int i = 0; i < details.Count; i++)
                {
                    Weldaro.Broker.Position.Detail d = details[i];
                    // Once the quantity is used up, further lots are added only when the broker
                    // wants every lot listed; they then get OrderQty 0 because the remaining
                    // quantity is 0.
                    if (countingQty > 0 || behavor.CloseOrderHaveAllInterests)
                    {
                        Weldaro.Broker.Position.InputOrder.OpenInterest c_oi = new Weldaro.Broker.Position.InputOrder.OpenInterest();
                        c_oi.Market = d.Market;
                        c_oi.Price = d.Price;
                        // Qty holds the lot's full size, while OrderQty below is the part of this
                        // order assigned to it.
                        c_oi.Qty = d.Qty;
                        c_oi.TradeDate = d.TradeDay;
                        // Each lot takes the smaller of the remaining quantity and its unordered
                        // part. E.g. order 300 over lots (Qty 200, OrderedQty 50) and (200, 0):
                        // the first gets min(300,150)=150, the second min(150,200)=150, leaving 0.
                        // A lot whose OrderedQty exceeds Qty would give a negative value, which is
                        // clamped to 0.
                        int c_oi_qty = Math.Min(countingQty, d.Qty - d.OrderedQty);
                        if (c_oi_qty < 0)
                        {
                            c_oi_qty = 0;
                        }
                        c_oi.OrderQty = c_oi_qty;
                        countingQty -= c_oi_qty;
                        c_oi.OrderPrice = c_o.Price;
                        c_oi.PositionId = d.PositionId;
                        c_oi.PositionIdSub = d.PositionIdSub;
                        c_o.OpenInterests.Add(c_oi);
                    }
                }
            }
            else
            {
                c_o.HaveOpenInterestFlg = false;
            }

            command.Position.InputOrders.Add(c_o);
            string code = p_temp.Code;
            // When stock info exists for the code, its PriorityMarket is set on the order;
            // otherwise the cloned value stays.
            Weldaro.StockInfo s = Weldaro.StockInfoManager.GetInstance().Find(p_temp.BrokerType, code);
            if (s != null)
            {
                c_o.PriorityMarket = s.PriorityMarket;
            }
            bool sendorder = true;
            // With confirmation off, sendorder stays true and the command is queued once at the
            // end without any LookAhead state being set here.
            if (tppcli.Properties.Settings.Default.ConfirmSendOrder)
            {
                string confMsg = "";
                string priceS = "成行";
                if (e.Button.Caption == "指値")
                {
                    // The message uses the grid's input order values (io_temp), and shows 成行
                    // instead of a price for any button other than 指値.
                    priceS = string.Format("{0}円", io_temp.Price);
                }
                confMsg = string.Format("{0} {1} {2} {3} {4}株 {5}\n"
                    , p_temp.Name, p_temp.Code, e.Button.Caption, io_temp.InputOrderCondition, io_temp.Qty, priceS);
                confMsg += "本当に送信してもよろしいですか？";

                //攻めゆっくりモード
                command.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.PreProcess;
                // The PreProcess command is queued before the dialog appears; the outcome is then
                // sent as a separate command object that shares its LookAheadGuid.
                brokerManager.AddCommand(p_temp.BrokerType, command, true);

                //メッセージボックスの色設定
                Utils.BoxColor boxColor = Utils.BoxColor.Normal;
                // Margin and futures buy positions get the CloseSell colour and sell positions the
                // CloseBuy colour; any other kind keeps Normal.
                if (command.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用買)
                {
                    boxColor = Utils.BoxColor.CloseSell;
                }
                else if (command.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用売)
                {
                    boxColor = Utils.BoxColor.CloseBuy;
                }
                else if (command.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物買)
                {
                    boxColor = Utils.BoxColor.CloseSell;
                }
                else if (command.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物売)
                {
                    boxColor = Utils.BoxColor.CloseBuy;
                }

                var cts = new System.Threading.CancellationTokenSource();

                //発注確認時に音声で銘柄名を読み上げる
                if (tppcli.Properties.Settings.Default.ReadOrderConfirm)
                {
                    // Only when ReadOrderConfirm is on is the item name played before the dialog.
                    PlaySound.PlayItemNameSound(command.Position.ItemKind, command.Position.FutureKind, command.Position.Code);
                }

                // On Yes, a fresh command object is built rather than changing the one already
                // queued, so the queued PreProcess instance keeps its state; this PostProcess
                // command is sent at the end because sendorder stays true.
                if (Utils.MyMessageBox(this, confMsg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, boxColor) == DialogResult.Yes)
                {
                    cts.Cancel();

                    Weldaro.baseBrokerManager.CommandCloseOrder commandSecond = new Weldaro.baseBrokerManager.CommandCloseOrder();
                    commandSecond.LookAheadGuid = command.LookAheadGuid;
                    commandSecond.Position = command.Position;
                    command = commandSecond;

                    command.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.PostProcess;
                    sendorder = true;
                }
                else
                {
                    cts.Cancel();

                    // On No, a Cancel command with the same GUID and Position is queued at once,
                    // and sendorder is cleared so nothing else is sent.
                    Weldaro.baseBrokerManager.CommandCloseOrder commandSecond = new Weldaro.baseBrokerManager.CommandCloseOrder();
                    commandSecond.LookAheadGuid = command.LookAheadGuid;
                    commandSecond.Position = command.Position;
                    command = commandSecond;

                    command.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.Cancel;
                    brokerManager.AddCommand(p_temp.BrokerType, command, true);

                    sendorder = false;
                }
            }

            if (sendorder)
            {
                brokerManager.AddCommand(p_temp.BrokerType, command, true);
            }
        }

        enum SpinMode { Small, Big };


        /// <summary>
        ///  ポートフォリオの内容表示を更新する
        /// </summary>
        public bool UpdateData(Weldaro.Broker.PositionCollection portfolio, out Weldaro.Broker.PositionCollection retList, int maxNum = 0)
        {
            // With a null collection nothing in the grid changes, retList is null and the result
            // is false.
            if (portfolio == null)
            {
                retList = null;
                return false;
            }

            // retList collects new positions that were not inserted because maxNum was reached; it
            // takes the incoming broker type and position type.
            retList = new Weldaro.Broker.PositionCollection(portfolio.BrokerType, portfolio.PositionType);

            bool changed = false;
            string logMessage = "";
            int row = gridViewPortfolio.FocusedRowHandle;

            // 建玉詳細の表示を含めた位置展開情報を取得
            List<Weldaro.Broker.Position> expandInfo = new List<Position>();
            // Records which master rows currently show a detail view, keyed by Position object, so
            // the expansion can be restored after ResetBindings in the finally block.
            for (int i = 0; i < gridViewPortfolio.DataRowCount; i++)
            {
                if (null == gridViewPortfolio.GetVisibleDetailView(i))
                    continue;

                Weldaro.Broker.Position position = gridViewPortfolio.GetRow(i) as Weldaro.Broker.Position;
                if (null == position)
                    continue;

                expandInfo.Add(position);
            }

            // List-changed events and grid redraws are suspended for the whole merge; the finally
            // block restores the saved event setting and ends the update even if an exception
            // escapes.
            bool tmp = positionBindingSource.RaiseListChangedEvents;
            gridViewPortfolio.BeginUpdate();
            positionBindingSource.RaiseListChangedEvents = false;
            try
            {
                RealTimeDataManager mgr = RealTimeDataManager.GetInstance();

                //ポートフォリオから削除
                Weldaro.Broker.PositionCollection deleted = new Weldaro.Broker.PositionCollection(Weldaro.baseBrokerManager.BrokerTypeArgument.なし, Weldaro.Broker.PositionCollection.PositionTypeArg.なし);
                // Only existing rows in the same scope as the incoming collection can be deleted:
                // same broker type, and for 先物, 現物 and 信用 also the matching kind. This lets rows
                // of other brokers or kinds share the grid without being removed by this update.
                foreach (Weldaro.Broker.Position p_old in positionBindingSource)
                {
                    if (portfolio.BrokerType != p_old.BrokerType)
                    {
                        continue;
                    }
                    if (portfolio.PositionType == Weldaro.Broker.PositionCollection.PositionTypeArg.先物 && p_old.ItemKind != ItemKind.Future)
                    {
                        continue;
                    }
                    if (portfolio.PositionType == Weldaro.Broker.PositionCollection.PositionTypeArg.現物 && p_old.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物)
                    {
                        continue;
                    }
                    if (portfolio.PositionType == Weldaro.Broker.PositionCollection.PositionTypeArg.信用 && p_old.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.信用)
                    {
                        continue;
                    }
                    bool isLive = false;
                    // A row survives when any incoming position IsSame as it; the check compares
                    // every pair, so the cost grows with the product of both counts.
                    foreach (Weldaro.Broker.Position p_new in portfolio)
                    {
                        if (p_old.IsSame(p_new))
                        {
                            isLive = true;
                            break;
                        }
                    }
                    if (isLive == false)
                    {
                        // Rows are gathered and removed after the loop, because removing from
                        // positionBindingSource while enumerating it would invalidate the
                        // enumeration.
                        deleted.Add(p_old);
                        changed = true;
                        logMessage += "update reason: delete " + p_old.ToString() + "\n";
                    }
                }
                foreach (Weldaro.Broker.Position p in deleted)
                {
                    positionBindingSource.Remove(p);
                    // A copied list is iterated, so the loop is not disturbed if InputCloseOrders
                    // changes while DeletePosition runs.
                    foreach (var input in new List<InputCloseOrder>(InputCloseOrders))
                    {
                        input.DeletePosition(p);
                    }

                    // Unregisters the item from the Portfolio group with the same callback that
                    // registration uses when a row is inserted.
                    mgr.Delete(new Weldaro.RealTimeData.RealTimeItem { itemKind = p.ItemKind, futureKind = p.FutureKind, Code = p.Code }, Weldaro.RealTimeData.ElementGroup.Portfolio, Weldaro.RealTimeData.Element.None, RealTimeLastTradeUpdate);
                }

                //ポートフォリオを更新・アイテムの追加
                {
                    // insertCount starts at the row count after deletions and grows with each
                    // insert, so it is what maxNum limits.
                    int insertCount = positionBindingSource.Count;
                    foreach (Weldaro.Broker.Position p_new in portfolio)
                    {
                        bool found = false;
                        // Registration is checked before matching; for registered items the live
                        // LastTrade and profit values from real-time ticks are kept rather than
                        // overwritten by the snapshot.
                        bool isRegistered = mgr.IsRegistered(new Weldaro.RealTimeData.RealTimeItem { itemKind = p_new.ItemKind, futureKind = p_new.FutureKind, Code = p_new.Code }, Weldaro.RealTimeData.ElementGroup.Portfolio);
                        foreach (Weldaro.Broker.Position p_old in positionBindingSource)
                        {
                            if (p_old.IsSame(p_new))
                            {
                                int sourceIndex = positionBindingSource.IndexOf(p_old);
                                Weldaro.Broker.Position p_temp = positionBindingSource.List[sourceIndex] as Weldaro.Broker.Position;
                                // Input orders the user has not edited are reset to the current
                                // state: quantity to the unordered remainder (e.g. Qty 500 with
                                // OrderedQty 200 gives 300), price to the incoming LastTrade,
                                // priority to the configured default.
                                foreach (Weldaro.Broker.Position.InputOrder io in p_temp.InputOrders)
                                {
                                    if (!io.Edited)
                                    {
                                        io.Qty = p_new.Qty - p_new.OrderedQty;
                                        io.Price = p_new.LastTrade;
                                        io.InputOrderPriority = (OrderPriorityForInput)tppcli.Properties.Settings.Default.DefaultOrderPriorityForInputInPortfolio;
                                    }
                                }
                                // Only a quantity change counts as a change for the return value,
                                // log and sound; other field updates still reach the grid through
                                // ResetItem.
                                if (p_temp.Qty != p_new.Qty)
                                {
                                    changed = true;
                                    logMessage += "update reason: Changed Qty " + p_new.ToString() + " " + p_temp.ToString() + "\n";
                                }
                                p_temp.Qty = p_new.Qty;
                                p_temp.OrderedQty = p_new.OrderedQty;
                                p_temp.Price = p_new.Price;
                                // Details is replaced with the incoming detail objects themselves.
                                p_temp.Details.Clear();
                                for (int i = 0; i < p_new.Details.Count; i++)
                                {
                                    p_temp.Details.Add(p_new.Details[i]);
                                }
                                if (!isRegistered)
                                {
                                    p_temp.LastTrade = p_new.LastTrade;
                                    p_temp.ProfitAndLoss = p_new.ProfitAndLoss;
                                    p_temp.ProfitAndLossPer = p_new.ProfitAndLossPer;
                                }

                                p_temp.Expenses = p_new.Expenses;
                                p_temp.TradeDay = p_new.TradeDay;
                                p_temp.ExpireDay = p_new.ExpireDay;

                                // P&L is recomputed from p_temp.LastTrade, which is the live value
                                // when registered and the snapshot value otherwise.
                                CalcPL(p_temp, p_temp.LastTrade);

                                positionBindingSource.ResetItem(sourceIndex);
                                found = true;

                                foreach (var input in InputCloseOrders)
                                {
                                    input.UpdatePosition(p_temp);
                                }
                                break;
                            }
                        }
                        if (found == false)
                        {
                            // A maxNum of 0 means no limit. E.g. maxNum 10 with 9 rows and two new
                            // positions: the first is inserted (count becomes 10), the second goes
                            // into retList.
                            if (maxNum != 0 && insertCount >= maxNum)
                            {
                                retList.Add(p_new);
                            }
                            else
                            {
                                insertCount++;

                                //新規アイテム追加
                                Weldaro.Broker.Position.InputOrder defaultInput = GetDefaultInputOrder(p_new);
                                p_new.InputOrders.Add(defaultInput);

                                CalcPL(p_new, p_new.LastTrade);

                                // Unless the grid sorts itself, SortBroker picks the insert index
                                // from the broker type, item kind and BaibaiKbn of every existing
                                // row; otherwise the row is appended.
                                if (!IsSelfSorted)
                                {
                                    //最適表示対象位置を抽出して
                                    List<Weldaro.SortBroker.SrcData> sourcelist = new List<Weldaro.SortBroker.SrcData>();
                                    foreach (Weldaro.Broker.Position p_old in positionBindingSource)
                                    {
                                        Weldaro.SortBroker.SrcData src = new Weldaro.SortBroker.SrcData();
                                        src.BrokerType = p_old.BrokerType;
                                        src.ItemKind = p_old.ItemKind;
                                        src.BaibaiKbn = p_old.BaibaiKbn;
                                        sourcelist.Add(src);
                                    }

                                    //挿入の実行
                                    Weldaro.SortBroker.SrcData srcInsert = new Weldaro.SortBroker.SrcData();
                                    srcInsert.BaibaiKbn = p_new.BaibaiKbn;
                                    srcInsert.BrokerType = p_new.BrokerType;
                                    srcInsert.ItemKind = p_new.ItemKind;

                                    positionBindingSource.Insert(Weldaro.SortBroker.GetInstance().GetInsertPosition(sourcelist, srcInsert), p_new);
                                }
                                else
                                {
                                    positionBindingSource.Add(p_new);
                                }


                                // From here real-time ticks for this item arrive through
                                // RealTimeLastTradeUpdate.
                                mgr.Add(new Weldaro.RealTimeData.RealTimeItem { itemKind = p_new.ItemKind, futureKind = p_new.FutureKind, Code = p_new.Code }, Weldaro.RealTimeData.ElementGroup.Portfolio, Weldaro.RealTimeData.Element.None, RealTimeLastTradeUpdate);

                                if (p_new.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                                {
                                    //銘柄情報の更新
                                    Weldaro.StockInfo s = Weldaro.StockInfoManager.GetInstance().Find(p_new.BrokerType, p_new.Code);
                                    // Stock info is requested when it is missing, was not updated
                                    // today, or belongs to another broker; SubMarket is still
                                    // copied from any existing info, even if a refresh was just
                                    // requested.
                                    if (s == null || s.LastUpdate.Date != DateTime.Now.Date || s.Broker != p_new.BrokerType)
                                    {
                                        Weldaro.baseBrokerManager.CommandStockInfo cmdStockInfo = new Weldaro.baseBrokerManager.CommandStockInfo(p_new.Code);
                                        brokerManager.AddCommand(p_new.BrokerType, cmdStockInfo, true);
                                    }
                                    if (s != null)
                                    {
                                        p_new.SubMarket = s.SubMarket;
                                    }
                                }

                                changed = true;
                                logMessage += "update reason: insert " + p_new.ToString() + "\n";
                            }
                        }
                    }

                    if (changed)
                    {
                        // Exceptions from the sound or log step are discarded so they cannot abort
                        // the merge or change its result.
                        try
                        {
                            // The setting SoundWavFileNameChangePosition works as an on/off flag
                            // for playing the configured wav file.
                            if (tppcli.Properties.Settings.Default.SoundWavFileNameChangePosition)
                            {
                                System.Media.SoundPlayer player = new System.Media.SoundPlayer(tppcli.Properties.Settings.Default.WavFileNameChangePosition.ToString());
                                player.Load();
                                player.Play();
                            }

                            LogControl.GetInstance().Log(Weldaro.baseBrokerManager.GetBrokerName(portfolio.BrokerType), LogControl.LogEventType.Verbose, logMessage);
                        }
                        catch { }
                    }

                }
            }
            finally
            {
                positionBindingSource.RaiseListChangedEvents = tmp;

                if (changed)
                {
                    // Rebinding the list refreshes the grid after a change; the detail rows
                    // recorded earlier are then reopened where their Position is still present and
                    // not already expanded.
                    positionBindingSource.ResetBindings(false);

                    // 展開情報を復元
                    foreach (Weldaro.Broker.Position p in expandInfo)
                    {
                        // Positions deleted by this update are no longer in the list and are
                        // skipped.
                        int index = positionBindingSource.IndexOf(p);
                        if (index < 0) continue;

                        int handle = gridViewPortfolio.GetRowHandle(index);
                        if (handle == DevExpress.XtraGrid.GridControl.InvalidRowHandle) continue;

                        if (null == gridViewPortfolio.GetVisibleDetailView(handle))
                        {
                            gridViewPortfolio.ExpandMasterRow(handle, 1);
                        }
                    }
                }
                gridViewPortfolio.EndUpdate();
            }

            // True when any row was inserted or deleted or changed its quantity.
            return changed;
        }

        public void RealTimeLastTradeUpdate(Weldaro.RealTimeData.RealTimeItem r, Weldaro.RealTimeData.Element e, string s)
        {
            // A zero value is ignored, so a tick that parses to 0 never reaches any position.
            decimal value = Weldaro.TppExtensions.ToDecimal(s);
            if (value == 0)
            {
                return;
            }
            // Callbacks can arrive off the UI thread; the same call is posted asynchronously to
            // the UI thread and this method runs again there with the same arguments.
            if (this.InvokeRequired)
            {
                Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate d = new Weldaro.RealTimeData.ElementData.ItemUpdateEventDelegate(RealTimeLastTradeUpdate);
                this.BeginInvoke(d, new object[] { r, e, s });
            }
            else
            {
                // i follows the row's index in positionBindingSource so ResetItem can refresh
                // exactly that row.
                int i = -1;
                foreach (Weldaro.Broker.Position p in positionBindingSource)
                {
                    i++;
                    bool priceChanged = false;
                    bool valueChanged = false;
                    // Stocks match on kind and code; other kinds must also match futureKind.
                    if ((r.itemKind == Weldaro.Definitions.ItemKind.Stock && r.itemKind == p.ItemKind && p.Code == r.Code)
                        || (r.itemKind != Weldaro.Definitions.ItemKind.Stock && p.ItemKind == r.itemKind && p.FutureKind == r.futureKind && p.Code == r.Code))
                    {
                        // A new last trade also updates WhiteCandlePer against the open; e.g. open
                        // 1000, last 1030 gives 0.03.
                        if (e == Weldaro.RealTimeData.Element.現在値)
                        {
                            decimal val = value;
                            if (val != p.LastTrade)
                            {
                                p.LastTrade = val;
                                if (p.OpenPrice != 0 && val != 0)
                                    p.WhiteCandlePer = (val - p.OpenPrice) / p.OpenPrice;
                                priceChanged = true;
                            }
                        }
                        else if (e == Weldaro.RealTimeData.Element.前日比率)
                        {
                            // The percentage is stored as a fraction: 2.5 becomes 0.025.
                            decimal val = value / 100;
                            if (val != p.ChangePer)
                            {
                                p.ChangePer = val;
                                valueChanged = true;
                            }
                        }
                        else if (e == Weldaro.RealTimeData.Element.買気配値段1)
                        {
                            decimal val = value;
                            // KehaiChangePer needs a known previous close; e.g. close 500 and bid
                            // 510 give 0.02. Until LastClosePrice arrives this element is skipped.
                            if (p.LastClosePrice != 0)
                            {
                                decimal newKehaiChangePer = (val - p.LastClosePrice) / p.LastClosePrice;
                                if (newKehaiChangePer != p.KehaiChangePer)
                                {
                                    p.KehaiChangePer = newKehaiChangePer;
                                    valueChanged = true;
                                }
                            }
                        }
                        else if (e == Weldaro.RealTimeData.Element.前日終値)
                        {
                            // The previous close is stored without flagging the row for refresh;
                            // it is used by later bid ticks.
                            p.LastClosePrice = value;
                        }
                        else if (e == Weldaro.RealTimeData.Element.始値)
                        {
                            decimal val = value;
                            // A changed open recomputes WhiteCandlePer from the current LastTrade,
                            // but no flag is set, so the row is not refreshed for this element
                            // alone.
                            if (val != p.OpenPrice)
                            {
                                p.OpenPrice = val;
                                decimal valLast = p.LastTrade;
                                if (p.OpenPrice != 0 && valLast != 0)
                                    p.WhiteCandlePer = (valLast - p.OpenPrice) / p.OpenPrice;
                            }
                        }
                    }
                    // A price change recomputes P&L, refreshes the main or sub portfolio title,
                    // and marks the row for refresh.
                    if (priceChanged)
                    {
                        CalcPL(p, p.LastTrade);
                        if (IsMainPortfolio)
                        {
                            Form1.GetInstance().SetMainPortfolioTitle();
                        }
                        else
                        {
                            SetSubportfolioTitle();
                        }
                        valueChanged = true;
                    }
                    if (valueChanged)
                    {
                        positionBindingSource.ResetItem(i);
                    }
                }
            }
        }

        /// <summary>
        /// Every caller passes the position's own LastTrade as the price argument.
        /// </summary>
        private void CalcPL(Weldaro.Broker.Position position, decimal LastTrade)
        {
            // With no last trade yet, the previous profit values are left as they are.
            if (position.LastTrade == 0)
            {
                return;
            }


            // Non-cash positions are summed per detail lot. The multiplier is chosen by future
            // kind, and any other kind, including margin stock, keeps 1.
            if (position.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物)
            {
                //現物以外
                int pointValue = 1;
                if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
                {
                    if (position.FutureKind == Weldaro.Definitions.FutureKind.日経平均先物)
                    {
                        pointValue = 1000;
                    }
                    else if (position.FutureKind == Weldaro.Definitions.FutureKind.日経平均先物ミニ)
                    {
                        pointValue = 100;
                    }
                    else if (position.FutureKind == Weldaro.Definitions.FutureKind.TOPIX先物)
                    {
                        pointValue = 10000;
                    }
                    else if (position.FutureKind == Weldaro.Definitions.FutureKind.グロース250先物)
                    {
                        pointValue = 1000;
                    }
                }
                // Casts to long truncate toward zero, so fractional yen in each lot's profit are
                // dropped.
                decimal t_buy_value = 0;
                decimal t_value = 0;
                int t_qty = 0;
                int t_expenses = 0;
                long newprofitandloss = 0;

                foreach (Weldaro.Broker.Position.Detail pd in position.Details)
                {
                    // Sums are over detail lots, not position.Qty; e.g. a sell lot of 100 at 1000
                    // with last 950 and multiplier 1 gives pl (1000-950)*100 = 5000 and ratio
                    // 50/1000 = 0.05.
                    t_buy_value += pd.Qty * pd.Price * pointValue;
                    t_value += pd.Qty * LastTrade * pointValue;
                    t_qty += pd.Qty;
                    t_expenses += pd.Expenses;
                    if (position.Side == Weldaro.Definitions.Side.買)
                    {
                        long pl = (long)((LastTrade - pd.Price) * pd.Qty * pointValue);
                        newprofitandloss += pl;
                        pd.ProfitAndLoss = pl;
                        pd.ProfitAndLossPer = (LastTrade - pd.Price) / pd.Price;
                    }
                    else
                    {
                        long pl = (long)((pd.Price - LastTrade) * pd.Qty * pointValue);
                        newprofitandloss += pl;
                        pd.ProfitAndLoss = pl;
                        pd.ProfitAndLossPer = (pd.Price - LastTrade) / pd.Price;
                    }
                }

                // Price becomes the quantity-weighted average entry price per unit: lots 100@1000
                // and 100@1100 give 210000/200 = 1050.
                position.Price = t_buy_value / t_qty / pointValue;
                // Expenses are subtracted only from the position total, not from each lot, and the
                // ratio is taken against the total entry value.
                position.ProfitAndLoss = newprofitandloss - t_expenses;
                position.ProfitAndLossPer = (decimal)position.ProfitAndLoss / t_buy_value;
                position.MarketValue = (long)t_value;
            }
            else
            {
                //現物
                position.MarketValue = (long)(LastTrade * position.Qty);
                position.ProfitAndLoss = (long)((LastTrade - position.Price) * position.Qty);
                position.ProfitAndLossPer = (LastTrade - position.Price) / position.Price;
            }
        }

        /// <summary>
        /// A null list means every row currently bound to the grid.
        /// </summary>
        public string CalcBalance(List<Weldaro.Broker.Position> list = null)
        {
            long sell = 0;
            long buy = 0;
            long sashihiki = 0;
            long n225_sashihiki = 0;
            long topix_sashihiki = 0;
            long growth250_sashihiki = 0;
            bool haveGenbutu = false;
            bool haveSell = false;
            bool haveBuy = false;
            bool haveN225 = false;
            bool haveTopix = false;
            bool haveGrowth250 = false;
            if (list == null)
            {
                list = new List<Weldaro.Broker.Position>();
                foreach (Weldaro.Broker.Position p in positionBindingSource)
                {
                    list.Add(p);
                }
            }
            foreach (Weldaro.Broker.Position p in list)
            {
                // Stock value is (long)LastTrade * Qty, so LastTrade is truncated before
                // multiplying. 現物 rows go to sashihiki, other stock rows to buy or sell by side.
                if (p.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    if (p.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.現物)
                    {
                        sashihiki += (long)p.LastTrade * p.Qty;
                        haveGenbutu = true;
                    }
                    else if (p.Side == Weldaro.Definitions.Side.買)
                    {
                        buy += (long)p.LastTrade * p.Qty;
                        haveBuy = true;
                    }
                    else
                    {
                        sell += (long)p.LastTrade * p.Qty;
                        haveSell = true;
                    }
                }
                else
                {
                    // Index futures are netted as contract counts, buys positive and sells
                    // negative; a 日経平均先物 contract counts 10 and a mini 1, so 2 large buys and 5
                    // mini sells give 20 - 5 = 15. Future kinds not listed here are left out.
                    if ((p.FutureKind == Weldaro.Definitions.FutureKind.日経平均先物 || p.FutureKind == Weldaro.Definitions.FutureKind.日経平均先物ミニ))
                    {
                        int mag = p.FutureKind == Weldaro.Definitions.FutureKind.日経平均先物 ? 10 : 1;
                        if (p.Side == Weldaro.Definitions.Side.買)
                        {
                            n225_sashihiki += p.Qty * mag;
                        }
                        else
                        {
                            n225_sashihiki -= p.Qty * mag;
                        }
                        haveN225 = true;
                    }
                    else if (p.FutureKind == Weldaro.Definitions.FutureKind.TOPIX先物)
                    {
                        if (p.Side == Weldaro.Definitions.Side.買)
                        {
                            topix_sashihiki += p.Qty;
                        }
                        else
                        {
                            topix_sashihiki -= p.Qty;
                        }
                        haveTopix = true;
                    }
                    else if (p.FutureKind == Weldaro.Definitions.FutureKind.グロース250先物)
                    {
                        if (p.Side == Weldaro.Definitions.Side.買)
                        {
                            growth250_sashihiki += p.Qty;
                        }
                        else
                        {
                            growth250_sashihiki -= p.Qty;
                        }
                        haveGrowth250 = true;
                    }
                }
            }
            // Only present sections are appended, so an empty list gives an empty string.
            string sum = "";
            #region 差引計算
            {
                int count = 0;
                if (haveGenbutu)
                {
                    // With DispManYen, amounts are integer-divided by 10000 and truncated, e.g.
                    // 1234567 shows as 123万.
                    if (tppcli.Properties.Settings.Default.DispManYen)
                    {
                        sum += string.Format("[現物 {0:#,0}万] ", sashihiki / 10000);
                    }
                    else
                    {
                        sum += string.Format("[現物 {0:#,0}] ", sashihiki);
                    }
                    count++;
                }

                if (haveBuy)
                {
                    if (tppcli.Properties.Settings.Default.DispManYen)
                    {
                        sum += string.Format("[買建 {0:#,0}万] ", buy / 10000);
                    }
                    else
                    {
                        sum += string.Format("[買建 {0:#,0}] ", buy);
                    }
                    count++;
                }
                if (haveSell)
                {
                    if (tppcli.Properties.Settings.Default.DispManYen)
                    {
                        sum += string.Format("[売建 {0:#,0}万] ", sell / 10000);
                    }
                    else
                    {
                        sum += string.Format("[売建 {0:#,0}] ", sell);
                    }
                    count++;
                }
                // The net figure cash + buy - sell appears only when at least two of the cash, buy
                // and sell sections are present.
                if (count >= 2)
                {
                    if (tppcli.Properties.Settings.Default.DispManYen)
                    {
                        sum += string.Format("[差引買越 {0:#,0}万] ", (sashihiki + buy - sell) / 10000);
                    }
                    else
                    {
                        sum += string.Format("[差引買越 {0:#,0}] ", sashihiki + buy - sell);
                    }
                }
                if (haveN225)
                {
                    sum += string.Format("[N225差引 {0:#,0} 枚] ", n225_sashihiki);
                }
                if (haveTopix)
                {
                    sum += string.Format("[TOPIX差引 {0:#,0} 枚] ", topix_sashihiki);
                }
                if (haveGrowth250)
                {
                    sum += string.Format("[グロース250差引 {0:#,0} 枚] ", growth250_sashihiki);
                }
            }
            #endregion
            return sum;
        }

        /// <summary>
        /// Sums ProfitAndLoss over the bound rows, skipping cash stock, margin stock or futures
        /// when the matching setting is on.
        /// </summary>
        public string CalcTotalPL()
        {
            string sum = "";

            #region 合計損益
            long totalPL = 0;
            foreach (Weldaro.Broker.Position p in positionBindingSource)
            {
                if (p.ItemKind == Weldaro.Definitions.ItemKind.Stock && tppcli.Properties.Settings.Default.TotalPLWithoutGenbutu && p.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.現物)
                {
                    continue;
                }
                if (p.ItemKind == Weldaro.Definitions.ItemKind.Stock && tppcli.Properties.Settings.Default.TotalPLWithoutMargin && p.TategyokuKbn != Weldaro.Definitions.TategyokuKbn.現物)
                {
                    continue;
                }
                if (p.ItemKind == Weldaro.Definitions.ItemKind.Future && tppcli.Properties.Settings.Default.TotalPLWithoutFuture)
                {
                    continue;
                }
                totalPL += p.ProfitAndLoss;
            }

            // A total of exactly 0, including when every row is excluded, yields an empty string
            // instead of a zero entry.
            if (totalPL != 0)
            {
                if (tppcli.Properties.Settings.Default.DispManYen)
                {
                    sum += string.Format("[合計損益 {0:#,0}万] ", totalPL / 10000);
                }
                else
                {
                    sum += string.Format("[合計損益 {0:#,0}] ", totalPL);
                }
            }
            #endregion

            return sum;
        }
    }
}
