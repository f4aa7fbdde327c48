/*
 * Handles the close-order form's send path, its quantity and price spinners, order saving, live
 * position updates and display toggles. Sending and saving both validate with CheckSanity and
 * build the command with MakeCommand. When confirmation is enabled, a non-現引/現渡 send runs a
 * lookahead exchange. A PreProcess command is queued before the dialog opens. A follow-up command
 * with the same LookAheadGuid is then queued in Cancel or PostProcess state, and that follow-up is
 * what gets queued when the user confirms. Quantity limits come from Position.Qty minus
 * Position.OrderedQty, and futures step sizes are read from application settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using tppcli.Properties;
using Weldaro;
using static Weldaro.baseBrokerManager;
using static Weldaro.Broker;
using Weldaro.Definitions;

namespace tppcli
{
    public partial class InputCloseOrder : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Validates, builds the command, optionally confirms with the user, then queues the result
        /// on brokerManager for the position's broker. Returning early from CheckSanity or from a
        /// declined dialog leaves the form open and sends nothing.
        /// </summary>
        private void simpleButtonSend_Click(object sender, EventArgs e)
        {
            // Fetched before validation but only read later, to decide whether 現引/現渡 orders are
            // split per open interest.
            BrokerBehavor behavor = BrokerBehavors.GetInstance()[Position.BrokerType];
            bool b_actual = false;
            // b_actual is true only for 現引 and 現渡, and it selects the validation mode passed to
            // CheckSanity.
            if (this.BaibaiKbn == BaibaiKbn.現引 || this.BaibaiKbn == BaibaiKbn.現渡) b_actual = true;
            else b_actual = false;
            if (!CheckSanity(b_actual)) return;
            //コマンドを作成する
            CommandCloseOrder cmd = MakeCommand();

            //ルックアヘッド対応（答え合わせ
            if (Settings.Default.ConfirmSendOrder)
            {
                // The grid view is used to walk rows in their displayed order when totalling
                // per-row quantities for the confirmation text.
                DevExpress.XtraGrid.Views.Grid.GridView view = this.gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

                string s = "";
                string price = "";

                // The combo text is mapped back to an OrderCondition, and OrderCondition.None is
                // the fallback when the text is not in the name set.
                OrderCondition order_condition = DefinitionUtil.OrderConditionNameSet.GetEnumerate(comboBoxEditOrderCondition.Text, OrderCondition.None);

                // A price with 円 appended is shown only when IsNari does not report the condition;
                // otherwise the price part of the message stays empty.
                if (!DefinitionUtil.OrderConditionNameSet.IsNari(order_condition))
                {
                    price = textEditPrice.Text + "円";
                }

                int qty = 0;
                // Index 0 of the priority combo means quantities are taken per row from the grid's
                // 返済数 column. Any other index uses the single quantity box. Example: rows holding
                // 100, 0 and 200 give qty 300, and rows with zero or negative values add nothing.
                if (comboBoxEditPriority.SelectedIndex == 0)
                {
                    for (int i = 0; i < view.DataRowCount; i++)
                    {
                        // GetDataSourceRowIndex maps the visible row to its data-source index, so
                        // Details and dataTable rows are read at the same index even when the grid
                        // is sorted or filtered.
                        int r = view.GetDataSourceRowIndex(i);
                        Position.Detail det = Position.Details[r];
                        DataRow row = dataTable.Rows[r];
                        int work = TppExtensions.ToInt(row["返済数"].ToString());
                        if (work > 0)
                        {
                            qty += work;
                        }
                    }
                }
                else
                {
                    qty = TppExtensions.ToInt(textEditQty.Text);
                }

                // 現引/現渡 confirmations never show a price, even if one was computed above.
                if (b_actual)
                {
                    price = "";
                }
                // Builds the confirmation line from name, code, condition text, quantity with 株,
                // price and the form title. Example: "Name 1234 指値 300株 1500円 Title".
                s = String.Format("{0} {1} {2} {3}株 {4} {5}", Position.Name, Position.Code, comboBoxEditOrderCondition.Text, qty, price, this.Text);
                // Reads the first input order of the built command, so MakeCommand must have
                // produced at least one.
                if (cmd.Position.InputOrders[0].HaveStopOrder)
                {
                    s += " 逆指値";
                }
                s += "\n";
                s += "本当に送信してもよろしいですか？";

                var b_lookahead = false;// 現引現渡ではルックアヘッドしない
                if (this.BaibaiKbn != BaibaiKbn.現引 &&
                    this.BaibaiKbn != BaibaiKbn.現渡)
                    b_lookahead = true;

                // The command is queued in PreProcess state before the dialog is shown. The Cancel
                // or PostProcess follow-up queued later is matched to it through the shared
                // LookAheadGuid.
                if (b_lookahead)
                {
                    cmd.LookAhead = CommandCloseOrder.LookAheadState.PreProcess;
                    brokerManager.AddCommand(Position.BrokerType, cmd, true);
                }

                // These defaults stay in place for 現引/現渡 and for any TategyokuKbn not listed.
                // Closing a 買 position (信用買, 先物買) maps to 売 with the CloseSell colour, and closing
                // a 売 position maps to 買 with CloseBuy.
                Side side = Side.売;
                Utils.BoxColor color = Utils.BoxColor.Normal;

                if (this.BaibaiKbn != BaibaiKbn.現引 &&
                    this.BaibaiKbn != BaibaiKbn.現渡)
                    if (Position.TategyokuKbn == TategyokuKbn.信用買)
                    {
                        color = Utils.BoxColor.CloseSell;
                        side = Side.売;
                    }
                    else if (Position.TategyokuKbn == TategyokuKbn.信用売)
                    {
                        color = Utils.BoxColor.CloseBuy;
                        side = Side.買;
                    }
                    else if (Position.TategyokuKbn == TategyokuKbn.先物買)
                    {
                        color = Utils.BoxColor.CloseSell;
                        side = Side.売;
                    }
                    else if (Position.TategyokuKbn == TategyokuKbn.先物売)
                    {
                        color = Utils.BoxColor.CloseBuy;
                        side = Side.買;
                    }

                // 確認画面の読み上げ
                CancellationTokenSource cts = new CancellationTokenSource();
                // When ReadOrderConfirm is set, the spoken readout runs on the thread pool so the
                // modal dialog is not held up, and it is given the token that is cancelled once
                // the dialog returns.
                if (Settings.Default.ReadOrderConfirm)
                {
                    Task.Run(() => {
                        PlaySound.PlayOrderDetailSound(this.BaibaiKbn, side, OpenClose.返済, cmd.Position.MarginKbn, cts.Token);
                    });
                }

                // The dialog is modal, so execution waits here for Yes or No, with the box tinted
                // by the colour chosen above.
                DialogResult result = Utils.MyMessageBox(this, s, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, color);
                // The token is cancelled whatever the answer, so the readout is told to stop as
                // soon as the dialog closes.
                cts.Cancel();

                // 確認ルックアヘッドコマンド
                var work_cmd = new CommandCloseOrder();
                // Only Position, IsFuture and LookAheadGuid are set on the follow-up command; the
                // LookAheadGuid ties it to the PreProcess command queued earlier.
                work_cmd.Position = this.Position;
                if (Position.ItemKind == ItemKind.Future)
                {
                    work_cmd.IsFuture = true;
                }
                work_cmd.LookAheadGuid = cmd.LookAheadGuid;

                // With lookahead on, cmd is replaced by the lightweight follow-up, so both the
                // cancel notice and the final send below queue work_cmd rather than the command
                // built by MakeCommand.
                if (b_lookahead)
                    cmd = work_cmd;
                // Any result other than Yes, including closing the box, aborts the send. With
                // lookahead, a Cancel-state follow-up is queued first so the earlier PreProcess
                // command is paired with an outcome.
                if (result != DialogResult.Yes)
                {
                    if (b_lookahead)
                    {
                        work_cmd.LookAhead = CommandCloseOrder.LookAheadState.Cancel;
                        brokerManager.AddCommand(Position.BrokerType, cmd, true);
                    }
                    return;
                }

                // On Yes the follow-up is marked PostProcess and is queued by one of the
                // AddCommand calls below.
                if (b_lookahead)
                    work_cmd.LookAhead = CommandCloseOrder.LookAheadState.PostProcess;
            }

            // For 現引/現渡 no lookahead ran, so cmd is still the MakeCommand result, and the cast
            // below relies on it being a CommandActualOrder.
            if (this.BaibaiKbn == BaibaiKbn.現引 ||
                this.BaibaiKbn == BaibaiKbn.現渡)
            {
                // When the broker behaviour asks for split actual orders, one command is queued
                // per open interest of the first input order. Each split carries a single input
                // order whose Qty is that interest's OrderQty. Example: interests of 100 and 300
                // give two commands with Qty 100 and 300.
                if (behavor.SplitActualOrder)
                {
                    foreach (Position.InputOrder.OpenInterest interest in cmd.Position.InputOrders[0].OpenInterests)
                    {
                        var n_cmd = new CommandActualOrder();
                        n_cmd.BaibaiKbn = (cmd as CommandActualOrder).BaibaiKbn;
                        n_cmd.Position = cmd.Position.Clone();
                        n_cmd.Position.InputOrders.Clear();
                        n_cmd.Position.InputOrders.Add(cmd.Position.InputOrders[0].Clone());
                        n_cmd.Position.InputOrders[0].Qty = interest.OrderQty;
                        n_cmd.Position.InputOrders[0].OpenInterests.Clear();
                        n_cmd.Position.InputOrders[0].OpenInterests.Add(interest.Clone());
                        brokerManager.AddCommand(Position.BrokerType, n_cmd, true);
                    }
                }
                else
                {
                    brokerManager.AddCommand(Position.BrokerType, cmd, true);
                }
            }
            else
            {
                brokerManager.AddCommand(Position.BrokerType, cmd, true);
            }


            // 現引/現渡 always dismiss the form after sending, while other kinds do so only when the
            // close-when-send toggle is on. An instance of exactly InputCloseOrder is hidden and
            // kept, whereas a derived form is closed.
            if (this.BaibaiKbn == BaibaiKbn.現引 ||
                this.BaibaiKbn == BaibaiKbn.現渡)
            {
                // TPP_tateの画面を閉じない
                if (this.GetType() == typeof(tppcli.InputCloseOrder))
                    Hide();
                else
                    Close();
            }
            else
            {
                if (checkButtonCloseWhenSend.Checked)
                {
                    // TPP_tateの画面を閉じない
                    if (this.GetType() == typeof(tppcli.InputCloseOrder))
                        Hide();
                    else
                        Close();
                }
            }
        }

        /// <summary>
        /// The trigger price editor follows the stop-order check box. The trigger-direction combo
        /// is enabled only if the broker behaviour's StopTriggerDir allows it, and both are
        /// disabled when unchecked.
        /// </summary>
        private void checkBoxGyakusasine_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = checkBoxGyakusasine.Checked;
            tppSpinEditTriggerPrice.Enabled = enable;
            if (enable == true)
            {
                BrokerBehavor behavor = BrokerBehavors.GetInstance()[Broker];
                comboBoxEditGyakusasineCondition.Enabled = behavor.StopTriggerDir;
                tppSpinEditTriggerPrice.Focus();
            }
            else
            {
                comboBoxEditGyakusasineCondition.Enabled = enable;
            }
        }

        /// <summary>
        /// Used for futures quantities: parses the box, adds or subtracts num, then clamps with
        /// Max(…,1) before Min(…,max). Example: 3 down by 5 gives -2, clamped to 1, and 8 up by 5
        /// with max 10 gives 10. If max is below 1 the result is max itself, because the Min is
        /// applied last.
        /// </summary>
        private void QtySpin(Utils.SpinDir dir, int num, int max, DevExpress.XtraEditors.TextEdit editQty)
        {
            int workQty = TppExtensions.ToInt(editQty.Text);
            if (dir == Utils.SpinDir.Up)
            {
                workQty += num;
            }
            else
            {
                workQty -= num;
            }
            editQty.Text = Math.Min(Math.Max(workQty, 1), max).ToString();
            editQty.Focus();
            editQty.SelectAll();
        }

        /// <summary>
        /// Returns 0 when the position has no FutureKind. Otherwise it returns the large setting
        /// for SpinMode.Big and the small setting for any other mode, taken from a table rebuilt
        /// from Settings on every call, so changed settings apply at once.
        /// </summary>
        private int GetSpinNum(SpinMode spinMode)
        {
            Properties.Settings appSettings = Properties.Settings.Default;
            FutureKind kind = Position.FutureKind;
            if (kind == FutureKind.なし)
            {
                return 0;
            }
            Dictionary<FutureKind, List<int>> spinNum = new Dictionary<FutureKind, List<int>>()
            {
                { FutureKind.日経平均先物, new List<int>() { appSettings.N225SpinLarge, appSettings.N225SpinSmall } },
                { FutureKind.日経平均先物ミニ, new List<int>() { appSettings.N225MiniSpinLarge, appSettings.N225MiniSpinSmall } },
                { FutureKind.TOPIX先物, new List<int>() { appSettings.TOPIXSpinLarge, appSettings.TOPIXSpinSmall } },
                { FutureKind.グロース250先物, new List<int>() { appSettings.MothersSpinLarge, appSettings.MothersSpinSmall } }
            };
            switch (spinMode)
            {
                case SpinMode.Big:
                    return spinNum[kind][0];
                default:
                    return spinNum[kind][1];
            }
        }

        /// <summary>
        /// Futures step by the small setting through the local QtySpin, while other positions step
        /// by 1 through Utils.QtySpin, which also receives the unit box. Both cap the quantity at
        /// the unordered remainder, Qty minus OrderedQty.
        /// </summary>
        private void buttonQtySmallSpinUp_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                QtySpin(Utils.SpinDir.Up,
                    GetSpinNum(SpinMode.Small),
                    Position.Qty - Position.OrderedQty,
                    textEditQty);
            }
            else
            {
                Utils.QtySpin(Utils.SpinDir.Up, 1, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
            }
        }

        private void buttonQtySmallSpinDown_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                QtySpin(Utils.SpinDir.Down,
                    GetSpinNum(SpinMode.Small),
                    Position.Qty - Position.OrderedQty,
                    textEditQty);
            }
            else
            {
                Utils.QtySpin(Utils.SpinDir.Down, 1, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
            }
        }

        /// <summary>
        /// The large step for non-futures is MagQtySpin, with Math.Max forcing at least 1 so a zero
        /// or negative setting still moves the value.
        /// </summary>
        private void buttonQtyLargeSpinUp_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                QtySpin(Utils.SpinDir.Up,
                    GetSpinNum(SpinMode.Big),
                    Position.Qty - Position.OrderedQty,
                    textEditQty);
            }
            else
            {
                Utils.QtySpin(Utils.SpinDir.Up, Math.Max(Properties.Settings.Default.MagQtySpin, 1), textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
            }
        }

        private void buttonQtyLargeSpinDown_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                QtySpin(Utils.SpinDir.Down,
                    GetSpinNum(SpinMode.Big),
                    Position.Qty - Position.OrderedQty,
                    textEditQty);
            }
            else
            {
                Utils.QtySpin(Utils.SpinDir.Down, Math.Max(Properties.Settings.Default.MagQtySpin, 1), textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
            }
        }

        /// <summary>
        /// Up and Down keys spin the quantity. Non-futures move by 1, or by MagQtySpin (at least 1)
        /// when UseMagQtySpin is on. Futures use the small step unless UseMagFutureQtySpin selects
        /// the large one. Handled is set so the editor does not also process the key.
        /// </summary>
        private void textEditQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (Position.BaibaiKbn != BaibaiKbn.先物)
            {
                int n = 1;
                if (Properties.Settings.Default.UseMagQtySpin)
                {
                    n = Math.Max(Properties.Settings.Default.MagQtySpin, 1);
                }
                if (e.KeyCode == Keys.Up)
                {
                    Utils.QtySpin(Utils.SpinDir.Up, n, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    Utils.QtySpin(Utils.SpinDir.Down, n, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
                    e.Handled = true;
                }
            }
            else
            {
                int n;
                if (!Properties.Settings.Default.UseMagFutureQtySpin)
                {
                    n = GetSpinNum(SpinMode.Small);
                }
                else
                {
                    n = GetSpinNum(SpinMode.Big);
                }
                if (e.KeyCode == Keys.Up)
                {
                    QtySpin(Utils.SpinDir.Up, n, Position.Qty - Position.OrderedQty, textEditQty);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    QtySpin(Utils.SpinDir.Down, n, Position.Qty - Position.OrderedQty, textEditQty);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Futures prices step by FutureKind and Code, while others use the code text box. The 1
        /// passed here is the small step count, and the large-step handlers pass 10.
        /// </summary>
        private void buttonPriceSpinUp_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                Utils.FuturePriceSpin(Utils.SpinDir.Up, Position.FutureKind, Position.Code, textEditPrice, 1);
            }
            else
            {
                Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 1);
            }
        }

        private void buttonPriceLargeSpinUp_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                Utils.FuturePriceSpin(Utils.SpinDir.Up, Position.FutureKind, Position.Code, textEditPrice, 10);
            }
            else
            {
                Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 10);
            }
        }

        private void buttonPriceSpinDown_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                Utils.FuturePriceSpin(Utils.SpinDir.Down, Position.FutureKind, Position.Code, textEditPrice, 1);
            }
            else
            {
                Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 1);
            }
        }

        private void buttonPriceLargeSpinDown_Click(object sender, EventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                Utils.FuturePriceSpin(Utils.SpinDir.Down, Position.FutureKind, Position.Code, textEditPrice, 10);
            }
            else
            {
                Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 10);
            }
        }

        /// <summary>
        /// The arrow keys give the same one-step price moves as the small spin buttons, and handled
        /// keys are not passed on to the editor.
        /// </summary>
        private void textEditPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                if (e.KeyCode == Keys.Up)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Up, Position.FutureKind, Position.Code, textEditPrice, 1);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Down, Position.FutureKind, Position.Code, textEditPrice, 1);
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyCode == Keys.Up)
                {
                    Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 1);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 1);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Time-specified orders need the license flag. Without it, a message is shown and the box
        /// is unchecked, which re-enters this handler with false and so restores the controls.
        /// While checked, Send is disabled, leaving saving as the route that records SpecificTime.
        /// </summary>
        private void checkBoxSpecificTime_CheckedChanged(object sender, EventArgs e)
        {
            bool enable = checkBoxSpecificTime.Checked;
            if (enable)
            {
                LicenseBehavor licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                if (licenseBehavor.EnableTimeSpecificOrder == false)
                {
                    Utils.MyMessageBox(this, licenseBehavor.Name + "では時間指定注文は使用出来ません。", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    checkBoxSpecificTime.Checked = false;
                    return;
                }
            }
            timeEdit.Enabled = enable;
            simpleButtonSend.Enabled = !enable;
            if (enable)
            {
                timeEdit.Focus();
            }
        }

        /// <summary>
        /// Recomputes the total close quantity whenever a grid quantity editor changes. The focused
        /// row contributes the editor's current value, while the other rows contribute the stored
        /// 返済数. Example: stored 100 and 200 with the focused row edited to 50 gives 150 when the 50
        /// replaces the 100.
        /// </summary>
        private void repositoryItemTppSpinEditSellQty_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            var sp = sender as TppSpinEdit;
            int focusedRow = view.FocusedRowHandle;
            long total = 0;
            for (int row = 0; row < view.DataRowCount; row++)
            {
                if (row == focusedRow)
                {
                    //集計対象の行
                    if (sp.EditValue != null)
                    {
                        total += TppExtensions.ToLong(sp.EditValue.ToString());
                    }
                }
                else
                {
                    int i = view.GetDataSourceRowIndex(row);
                    total += TppExtensions.ToLong(dataTable.Rows[i]["返済数"].ToString());
                }
            }
            // The change handler is detached around the assignment so writing the total does not
            // trigger textEditQty_EditValueChanged, and it is reattached straight after.
            textEditQty.EditValueChanged -= textEditQty_EditValueChanged;
            textEditQty.Text = String.Format("{0}", total);
            textEditQty.EditValueChanged += textEditQty_EditValueChanged;
        }

        /// <summary>
        /// When the removed position is the one shown, the form reacts exactly as if Cancel had
        /// been clicked.
        /// </summary>
        public void DeletePosition(Position position)
        {
            if (position.IsSame(this.Position))
            {
                this.simpleButtonCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Applies an incoming position only if it is the same position and something relevant
        /// differs. A different detail count always counts as a change. For 現物 only Qty and
        /// OrderedQty are compared, and other kinds compare each detail pairwise by index for
        /// identity, Qty and OrderedQty.
        /// </summary>
        public void UpdatePosition(Position position)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

            if (position.IsSame(this.Position))
            {

                bool b_change = false;
                if (this.Position.Details.Count != position.Details.Count)
                {
                    b_change = true;
                }
                else
                {
                    if (position.TategyokuKbn == TategyokuKbn.現物)
                    {
                        if (position.OrderedQty != this.Position.OrderedQty)
                        {
                            b_change = true;
                        }
                        else if (position.Qty != this.Position.Qty)
                        {
                            b_change = true;
                        }
                    }
                    else
                    {
                        int index = 0;
                        foreach (Position.Detail det in this.Position.Details)
                        {
                            if (!det.IsSame(position.Details[index++])
                                || det.Qty != position.Details[index - 1].Qty
                                || det.OrderedQty != position.Details[index - 1].OrderedQty)
                            {
                                b_change = true;
                                break;
                            }
                        }
                    }
                }
                if (b_change)
                {
                    // The incoming position is cloned before SetDetail rebuilds the display from
                    // it.
                    this.Position = position.Clone();
                    SetDetail();

                    //表示中のポジションに変更があったので
                    //もし、注文数が訂正後のポジ数より多かったら補正
                    if (comboBoxEditPriority.SelectedIndex != 0)
                    {
                        if (TppExtensions.ToLong(textEditQty.Text) > (Position.Qty - Position.OrderedQty) ||
                            TppExtensions.ToLong(textEditQty.Text) == 0)
                        {
                            if (textEditQty.Focused == false)
                            {
                                textEditQty.Text = (Position.Qty - Position.OrderedQty).ToString();
                            }
                        }

                        // Grid quantities are refreshed after the clamp, then focus is cleared and
                        // the view scrolled to the first row.
                        SetGridQty();
                        view.FocusInvalidRow();
                        view.MakeRowVisible(0);
                    }
                    else
                    {
                        //注文種別優先する場合には、すべて０で
                        for (int row = 0; row < view.DataRowCount; row++)
                        {
                            dataTable.Rows[row]["返済数"] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shares the send path's validation and command building but stores the order instead of
        /// queuing it. Returns false when CheckSanity fails, which stops the save and repeat loops.
        /// </summary>
        private bool SaveOrder(bool newFlg = false)
        {
            bool b_actual = false;
            if (this.BaibaiKbn == BaibaiKbn.現引 || this.BaibaiKbn == BaibaiKbn.現渡) b_actual = true;
            else b_actual = false;
            if (!CheckSanity(b_actual)) return false;
            //コマンドを作成する
            CommandCloseOrder cmd = MakeCommand();

            // 注文保存
            SavedOrder savedOrder = new SavedOrder();
            // The stored time is today's date combined with the time part of the time editor.
            if (checkBoxSpecificTime.Checked)
                savedOrder.SpecificTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, timeEdit.Time.Second);
            if (b_actual)
            {
                savedOrder.ActualOrder = cmd as CommandActualOrder;
            }
            else
            {
                savedOrder.CloseOrder = cmd;
            }
            // The display kind is built with the opposite of the command's side, via GetNotSide,
            // as a 返済 entry.
            DispBaibaiKbn baibai = DefinitionUtil.GetDispBaibaiKbn(this.BaibaiKbn, OpenClose.返済, DefinitionUtil.GetNotSide(cmd.Position.Side));
            // For a trailing-stop form the trigger direction is 以下 when the command side is 買 and
            // 以上 otherwise. Both the trigger price and the initial trigger price start from the
            // initial trigger field.
            if (this is InputTrailingStop)
            {
                savedOrder.TriggerInfo = new SavedOrder.Trigger();
                savedOrder.TriggerInfo.StopTriggerDir = cmd.Position.Side == Side.買 ? StopTriggerDir.以下 : StopTriggerDir.以上;
                savedOrder.TriggerInfo.TriggerPrice =
                    TppExtensions.ToDecimal(tppPriceSpinEditTSInitTriggerPrice.Text);

                savedOrder.TrailingStopInfo = new SavedOrder.TrailingStop();
                savedOrder.TrailingStopInfo.InitTriggerPrice =
                    TppExtensions.ToDecimal(tppPriceSpinEditTSInitTriggerPrice.Text);
                savedOrder.TrailingStopInfo.Target = TppExtensions.ToDecimal(tppPriceSpinEditTSTarget.Text);
                savedOrder.TrailingStopInfo.Threshold = TppExtensions.ToDecimal(buttonEditTSThreshold.Text);
                savedOrder.Operation = SavedOrder.OperationType.TPPトレイリングストップ;

                // 引継ぎの場合
                if (this.SaveGuid != Guid.Empty)
                {
                    // When taking over an existing saved order, the attainment and current trigger
                    // price from the form replace the initial values.
                    savedOrder.TrailingStopInfo.Attainment = TppExtensions.ToDecimal(textEditTSAttainment.Text);
                    savedOrder.TriggerInfo.TriggerPrice = TppExtensions.ToDecimal(textEditTSCurrentTriggerPrice.Text);
                }
            }
            savedOrder.MakeSavedOrder(baibai);
            // A new Guid is issued for duplicates or when no SaveGuid is set. Otherwise the
            // existing SaveGuid is reused, so the stored entry keeps its identity.
            if (newFlg == true || this.SaveGuid == Guid.Empty)
            {
                savedOrder.Guid = Guid.NewGuid();
            }
            else
            {
                savedOrder.Guid = this.SaveGuid;
            }
            savedOrderControl.AddSavedOrder(savedOrder);
            return true;
        }
        /// <summary>
        /// The form is dismissed only after a successful save, using the same hide-versus-close
        /// rule as sending.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (!SaveOrder())
            {
                return;
            }

            // TPP_tateの画面を閉じない
            if (this.GetType() == typeof(tppcli.InputCloseOrder))
                Hide();
            else
                Close();
        }

        /// <summary>
        /// Duplicating always saves under a fresh Guid and leaves the form open.
        /// </summary>
        private void dropDownButtonDuplicate_Click(object sender, EventArgs e)
        {
            SaveOrder(true);
        }

        /// <summary>
        /// Saves the order repeatedly, each copy under its own new Guid, and stops at the first
        /// failed validation. Example: three clicks' worth gives three saved entries.
        /// </summary>
        private void barButtonItem2times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 2; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        private void barButtonItem3times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        private void barButtonItem4times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        private void barButtonItem5times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 5; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        private void barButtonItem10times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// The count of 20 means up to twenty separate saved entries, and the loop ends early if
        /// validation fails.
        /// </summary>
        private void barButtonItem20times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 20; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// The editor's own spin events apply the same step rules as the arrow keys, with Handled
        /// set so the default spin does not also run.
        /// </summary>
        private void textEditQty_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            if (Position.BaibaiKbn != BaibaiKbn.先物)
            {
                int n = 1;
                if (Properties.Settings.Default.UseMagQtySpin)
                {
                    n = Math.Max(Properties.Settings.Default.MagQtySpin, 1);
                }
                if (e.IsSpinUp)
                {
                    Utils.QtySpin(Utils.SpinDir.Up, n, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
                    e.Handled = true;
                }
                else
                {
                    Utils.QtySpin(Utils.SpinDir.Down, n, textEditUnit, textEditQty, Position.Qty - Position.OrderedQty);
                    e.Handled = true;
                }
            }
            else
            {
                int n;
                if (!Properties.Settings.Default.UseMagFutureQtySpin)
                {
                    n = GetSpinNum(SpinMode.Small);
                }
                else
                {
                    n = GetSpinNum(SpinMode.Big);
                }
                if (e.IsSpinUp)
                {
                    QtySpin(Utils.SpinDir.Up, n, Position.Qty - Position.OrderedQty, textEditQty);
                    e.Handled = true;
                }
                else
                {
                    QtySpin(Utils.SpinDir.Down, n, Position.Qty - Position.OrderedQty, textEditQty);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Spinning the price editor moves it by one step, through the futures or stock price rules
        /// as the arrow keys do.
        /// </summary>
        private void textEditPrice_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            if (Position.BaibaiKbn == BaibaiKbn.先物)
            {
                if (e.IsSpinUp)
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Up, Position.FutureKind, Position.Code, textEditPrice, 1);
                    e.Handled = true;
                }
                else
                {
                    Utils.FuturePriceSpin(Utils.SpinDir.Down, Position.FutureKind, Position.Code, textEditPrice, 1);
                    e.Handled = true;
                }
            }
            else
            {
                if (e.IsSpinUp)
                {
                    Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 1);
                    e.Handled = true;
                }
                else
                {
                    Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 1);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The editor button empties the quantity box.
        /// </summary>
        private void textEditQty_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            //clear
            textEditQty.Text = "";
        }

        private void textEditPrice_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            //clear
            textEditPrice.Text = "";
        }

        /// <summary>
        /// The editor button empties the trailing-stop threshold box.
        /// </summary>
        private void buttonEditTSThreshold_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            this.buttonEditTSThreshold.Text = "";
        }

        //******************************************************************************
        //Summary  : 現在、表示されているコントロールのサイズから、ウィンドウサイズを求める
        //Arguments: None
        //Returns  : サイズ
        public System.Drawing.Size GetWindowSize()
        {
            // Takes the bounding box of all visible controls except BarDockControl, then adds the
            // caption height and fixed margins of 12 wide and 8 high. Example: a control at
            // (10,20) sized 300x400 gives 310x420 before the additions.
            System.Drawing.Size max = new System.Drawing.Size(0, 0);
            foreach (Control ctrl in this.Controls)
            {
                if (!ctrl.Visible || ctrl is BarDockControl)
                {
                    continue;
                }
                max.Width = Math.Max(max.Width, ctrl.Location.X + ctrl.Size.Width);
                max.Height = Math.Max(max.Height, ctrl.Location.Y + ctrl.Size.Height);
            }
            max.Height += SystemInformation.CaptionHeight;
            max.Width += 12;
            max.Height += 8;
            return max;
        }

        /// <summary>
        /// Changes made while the button is disabled are neither written to settings nor reflected
        /// in the tooltip. The first tooltip item shows the current on/off state.
        /// </summary>
        private void checkButtonCloseWhenSend_CheckedChanged_1(object sender, EventArgs e)
        {
            if (!checkButtonCloseWhenSend.Enabled)
            {
                return;
            }
            Properties.Settings.Default.CloseWhenSend = checkButtonCloseWhenSend.Checked;
            ToolTipItem ti = checkButtonCloseWhenSend.SuperTip.Items[0] as ToolTipItem;
            string s = "";
            if (checkButtonCloseWhenSend.Checked)
            {
                s = "オン";
            }
            else
            {
                s = "オフ";
            }
            ti.Text = "注文送信時にフォームを閉じる : " + s;
        }

        /// <summary>
        /// Persists the board toggle to settings and shows or hides the board to match, ignoring
        /// changes while disabled.
        /// </summary>
        private void checkButtonDispBoard_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkButtonDispBoard.Enabled)
            {
                return;
            }
            Properties.Settings.Default.CloseOrderDispBoard = checkButtonDispBoard.Checked;
            boardBase1.Visible = checkButtonDispBoard.Checked;
        }

        /// <summary>
        /// Persists the info toggle to settings and shows or hides the info panel to match,
        /// ignoring changes while disabled.
        /// </summary>
        private void checkButtonDispInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkButtonDispInfo.Enabled)
            {
                return;
            }
            Properties.Settings.Default.CloseOrderDispInfo = checkButtonDispInfo.Checked;
            boardInfo1.Visible = checkButtonDispInfo.Checked;
        }
    }

}
