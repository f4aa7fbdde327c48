/*
 * Validates the order-entry form, turns it into a CommandOpenOrder and either sends it to
 * brokerManager or stores it as a SavedOrder, and it can also load a SavedOrder back into the
 * form. Both SendOrder and SaveOrder call CheckSanity first and then MakeCommand, so any field
 * MakeCommand reads has already been checked. When ConfirmSendOrder is set, sending queues several
 * commands that share one LookAheadGuid: a PreProcess command before the confirmation box, then
 * either a PostProcess or a Cancel command. The remaining handlers keep paired editors in sync,
 * step quantity and price through Utils, and enable or disable controls for time-specified and 逆指値
 * orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Weldaro;
using static Weldaro.Broker;
using static Weldaro.baseBrokerManager;
using Weldaro.Definitions;
using System.Threading;
using System.Threading.Tasks;

namespace tppcli
{
    public partial class InputOrderControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Runs the form checks in a fixed order, shows one input-error box for the first check
        /// that fails, and returns false; returns true only when every check passes.
        /// </summary>
        private bool CheckSanity()
        {


            // クローン時にラジオボタンが選択されていない場合は購入区分から復元
            if ((GetType() == typeof(InputOrderSimple1)) || (GetType() == typeof(InputOrderSimple2)))
            {
                if (radioGroupBaibaiKbn2.SelectedIndex != -1)
                {
                    // The CheckedChanged handlers are detached while the buttons are rewritten, so
                    // clearing and re-checking them does not run those handlers. They are attached
                    // again afterwards.
                    radioButtonGenbutu.CheckedChanged -= new System.EventHandler(this.radioButtonGenbutu_CheckedChanged);
                    radioButtonMarginBuy.CheckedChanged -= new System.EventHandler(this.radioButtonMarginBuy_CheckedChanged);
                    radioButtonMarginSell.CheckedChanged -= new System.EventHandler(this.radioButtonMarginSell_CheckedChanged);

                    // All three buttons are cleared first, so only the one mapped from the group
                    // index stays checked. An index outside 0–2 leaves all three unchecked, which
                    // the next check then rejects.
                    radioButtonGenbutu.Checked = false;
                    radioButtonMarginBuy.Checked = false;
                    radioButtonMarginSell.Checked = false;

                    switch (radioGroupBaibaiKbn2.SelectedIndex)
                    {
                        case 0:
                            radioButtonGenbutu.Checked = true;
                            break;
                        case 1:
                            radioButtonMarginBuy.Checked = true;
                            break;
                        case 2:
                            radioButtonMarginSell.Checked = true;
                            break;
                            default:                            
                                break;
                    }


                    radioButtonGenbutu.CheckedChanged += new System.EventHandler(this.radioButtonGenbutu_CheckedChanged);
                    radioButtonMarginBuy.CheckedChanged += new System.EventHandler(this.radioButtonMarginBuy_CheckedChanged);
                    radioButtonMarginSell.CheckedChanged += new System.EventHandler(this.radioButtonMarginSell_CheckedChanged);


                }

            }






            if (radioButtonGenbutu.Checked == false && radioButtonMarginBuy.Checked == false && radioButtonMarginSell.Checked == false)
            {
                Utils.MyMessageBox(this, "売買区分を選択してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            if (GetSelectedBroker() == BrokerTypeArgument.なし)
            {
                Utils.MyMessageBox(this, "証券会社を選択してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            if (textEditCode.Text == "")
            {
                Utils.MyMessageBox(this, "無効な銘柄コードです。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            // The parsed quantity must be positive, so an empty field or zero fails here.
            if (textEditQty.Text.ToInt() <= 0)
            {
                Utils.MyMessageBox(this, "株数を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            if ((radioButtonNariyuki.Checked == false) && (radioButtonSasine.Checked == false))
            {
                Utils.MyMessageBox(this, "成行か指値かどちらかを選択してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }
            // The price only has to be positive when radioButtonSasine is chosen. With
            // radioButtonNariyuki any price text passes, and MakeCommand later forces the price to
            // 0 for 成行 conditions.
            decimal Price = textEditPrice.Text.ToDecimal();
            if (radioButtonSasine.Checked && Price <= 0)
            {
                Utils.MyMessageBox(this, "無効な指値です。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            // A cash order (radioButtonGenbutu) passes without a margin kind. Any other side needs
            // one of the Ippan, OneDay or Seido buttons.
            if (radioButtonGenbutu.Checked == false && radioButtonIppan.Checked == false && radioButtonOneDay.Checked == false && radioButtonSeido.Checked == false)
            {
                Utils.MyMessageBox(this, "信用区分を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }

            // A stop order needs a trigger price above zero and rejects the order condition whose
            // text is "寄付". The trigger direction combo is not checked here.
            if (checkBoxGyakusasine.Checked)
            {
                if (tppSpinEditTriggerPrice.Text.ToDecimal() <= 0)         // ゼロだとエラー
                {
                    Utils.MyMessageBox(this, "逆指値の目標値を入力してください。", "入力エラー", MessageBoxButtons.OK);
                    return false;
                }

                if (comboBoxEditOrderCondition.Text == "寄付")
                {
                    Utils.MyMessageBox(this, "逆指値で執行条件の寄付は選択出来ません。", "入力エラー", MessageBoxButtons.OK);
                    return false;
                }
            }




            return true;
        }

        /// <summary>
        /// Builds a new CommandOpenOrder from the current form values. It assumes CheckSanity has
        /// passed; it does no validation of its own and shows no messages.
        /// </summary>
        private CommandOpenOrder MakeCommand()
        {
            CommandOpenOrder oc = new CommandOpenOrder();
            oc.Order.Broker = GetSelectedBroker();
            // The panel ID is stored as OriginGuid, so the order can be traced back to the panel
            // that created it.
            oc.Order.OriginGuid = ParentController.Panel.ID;
            oc.Order.ItemKind = ItemKind.Stock;
            oc.Order.Code = textEditCode.Text;
            oc.Order.Name = textEditName.Text;

            oc.Order.Qty = textEditQty.Text.ToInt();
            oc.Order.Price = textEditPrice.Text.ToDecimal();

            // An unknown market text maps to Market.None rather than failing.
            oc.Order.Market = DefinitionUtil.MarketNameSet.GetEnumerate(comboBoxEditMarket.Text, Market.None);

            // A cash order is always a buy, and MarginKbn is not set for it. For a margin order
            // the side comes from radioButtonMarginBuy; any other margin selection becomes 売.
            if (radioButtonGenbutu.Checked)
            {
                oc.Order.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.現物;
                oc.Order.Side = Weldaro.Definitions.Side.買;
            }
            else
            {
                oc.Order.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.信用;

                if (radioButtonSeido.Checked)
                {
                    oc.Order.MarginKbn = Weldaro.Definitions.MarginKbn.制度;
                }
                else if (radioButtonIppan.Checked)
                {
                    oc.Order.MarginKbn = Weldaro.Definitions.MarginKbn.一般;
                }
                else
                {
                    {
                        oc.Order.MarginKbn = Weldaro.Definitions.MarginKbn.一日;
                    }
                }


                if (radioButtonMarginBuy.Checked)
                {
                    oc.Order.Side = Weldaro.Definitions.Side.買;
                }
                else
                {
                    oc.Order.Side = Weldaro.Definitions.Side.売;

                }


            }

            // PriorityMarket is copied only when StockInfoManager knows this broker and code;
            // otherwise it keeps the default value of a new order.
            StockInfo stockInfo = StockInfoManager.GetInstance().Find(oc.Order.Broker, oc.Order.Code);
            if (stockInfo != null)
            {
                oc.Order.PriorityMarket = stockInfo.PriorityMarket;
            }



            oc.Order.OrderCondition = DefinitionUtil.OrderConditionNameSet.GetEnumerate(comboBoxEditOrderCondition.Text, OrderCondition.None);

            // For 成行 conditions the price is forced to 0, whatever is in the price field. For
            // example, a typed price of 1500 with a 成行 condition is sent as 0.
            if (Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc.Order.OrderCondition))
            {
                oc.Order.Price = 0;                         // 成行の時は値段なし。
            }

            // 特定 is the default, so combo text that contains none of 特定, 一般 or 法人 still produces
            // 特定. The checks run in that order, so text containing both 特定 and 一般 gives 特定.
            oc.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定;               // 特定の場合はnullを指定する。kabu.comの場合。
            if (comboBoxEditAzukariKbn.Text.Contains("特定"))
            {
                oc.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定;
            }
            else if (comboBoxEditAzukariKbn.Text.Contains("一般"))
            {
                oc.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.一般;
            }
            else if (comboBoxEditAzukariKbn.Text.Contains("法人"))
            {
                oc.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.法人;
            }


            // For a stop order, StopTriggerDir is set only when the combo text is exactly "以上" or
            // "以下". Any other text leaves the direction at the order's default.
            if (checkBoxGyakusasine.Checked)
            {
                oc.Order.OrderKind = Weldaro.Definitions.OrderKind.逆指値;
                oc.Order.StopTriggerPrice = tppSpinEditTriggerPrice.EditValue.ToString().ToDecimal();

                if (comboBoxEditGyakusasineCondition.Text == "以上")
                {
                    oc.Order.StopTriggerDir = Weldaro.Definitions.StopTriggerDir.以上;
                }
                else if (comboBoxEditGyakusasineCondition.Text == "以下")
                {
                    oc.Order.StopTriggerDir = Weldaro.Definitions.StopTriggerDir.以下;
                }
            }
            else
            {
                oc.Order.OrderKind = Weldaro.Definitions.OrderKind.通常;
            }


            return oc;
        }


        /// <summary>
        /// Clears the form and then loads a SavedOrder into it. Both control sets are filled (the
        /// classic buttons and the "2" group and spin variants), so either layout shows the
        /// restored order.
        /// </summary>
        public void RestoreOrder(SavedOrder so)
        {
            OnClear();      // 一応画面クリア

            // 証券会社を合わせる
            foreach (KeyValuePair<BrokerTypeArgument, RadioButton> kvp in radioButtons)
            {
                // Checks the broker radio button whose key matches the saved broker; if no key
                // matches, no broker is selected.
                if (kvp.Key == so.BrokerType)
                {
                    kvp.Value.Checked = true;
                    break;
                }
            }


            Weldaro.baseBrokerManager.CommandOpenOrder.InputOrder o = so.OpenOrder.Order;
            
            // SaveGuid is remembered so that a later SaveOrder(false) writes the entry under this
            // same Guid instead of creating a new one.
            SaveGuid = so.Guid;

            textEditCode.Text = so.Code;
            // The quantity and price come from the SavedOrder itself, not from the nested
            // OpenOrder.Order. The other fields below come from the nested order.
            textEditQty.Text = so.Qty.ToString();
            tppSpinEditQty2.Text = so.Qty.ToString();

            textEditPrice.Text = so.Price.ToString();
            tppSpinEditPrice2.Text = so.Price.ToString();
            Market market = o.Market;


            {
                string mktstr = market.ToString();
                // The market combo lists ChiX under the text "Chi-X", so the enum name would not
                // match any item. Every other market is selected by its enum name.
                if (o.Market == Weldaro.Definitions.Market.ChiX)
                {
                    mktstr = "Chi-X"; // 特例。。
                }

                comboBoxEditMarket.SelectedItem = mktstr;
            }


            // Each side and margin kind maps to a fixed index in the "2" radio groups: side 0/1/2
            // for Genbutu, MarginBuy and MarginSell, and margin 0/1/2 for 制度, 一般 and 一日.
            // CheckSanity reads the side index the same way.
            if (o.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
            {
                radioButtonGenbutu.Checked = true;
                radioGroupBaibaiKbn2.SelectedIndex = 0;

            }
            else if (o.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
            {
                if (o.Side == Weldaro.Definitions.Side.買)
                {
                    radioButtonMarginBuy.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 1;
                }
                else if (o.Side == Weldaro.Definitions.Side.売)
                {
                    radioButtonMarginSell.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 2;
                }

                if (o.MarginKbn == Weldaro.Definitions.MarginKbn.制度)
                {
                    radioButtonSeido.Checked = true;
                    radioGroupMarginKbn2.SelectedIndex = 0;
                }
                else if (o.MarginKbn == Weldaro.Definitions.MarginKbn.一般)
                {
                    radioButtonIppan.Checked = true;
                    radioGroupMarginKbn2.SelectedIndex = 1;
                }
                else if (o.MarginKbn == Weldaro.Definitions.MarginKbn.一日)
                {
                    radioButtonOneDay.Checked = true;
                    radioGroupMarginKbn2.SelectedIndex = 2;
                }

            }

            // The 成行/指値 choice is derived from the order condition, because the order does not
            // store it separately.
            if (DefinitionUtil.OrderConditionNameSet.IsNari(o.OrderCondition))
            {
                radioButtonNariyuki.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 0;


            }
            else
            {
                radioButtonSasine.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 1;

            }

            comboBoxEditOrderCondition.SelectedItem = o.OrderCondition.ToString();
            comboBoxEditOrderCondition2.SelectedItem = o.OrderCondition.ToString();


            // The 預り区分 combo is selected by the enum name. If no item text matches, the selection
            // is left as it is.
            comboBoxEditAzukariKbn.SelectedItem = o.AzukariKbn.ToString();

            if (o.OrderKind == Weldaro.Definitions.OrderKind.逆指値)
            {
                checkBoxGyakusasine.Checked = true;
                comboBoxEditGyakusasineCondition.SelectedItem = o.StopTriggerDir.ToString();

                tppSpinEditTriggerPrice.Text = o.StopTriggerPrice.ToString();
            }

            // DateTime.MinValue means no specific time was saved, so the time checkbox is left
            // unchecked. Checking it runs checkBoxSpecificTime_CheckedChanged, which checks the
            // license and disables the Send button.
            if (so.SpecificTime != DateTime.MinValue)
            {
                checkBoxSpecificTime.Checked = true;
                timeEdit.EditValue = so.SpecificTime;
            }





        }

        /// <summary>
        /// Validates the form, builds the command, optionally asks the user to confirm, and then
        /// queues the order to brokerManager for the selected broker.
        /// </summary>
        public void SendOrder()
        {


            if (!CheckSanity())
            {
                return;
            }

            CommandOpenOrder oc = MakeCommand();

            bool doSend = true;                     // doSendがtrueだったら発注する


            // With confirmation on, the broker manager receives a PreProcess command before the
            // dialog opens. It then receives either a PostProcess command (Yes, sent below) or a
            // Cancel command (No), and all of these share one LookAheadGuid.
            if (tppcli.Properties.Settings.Default.ConfirmSendOrder)
            {


                string ocStr;
                // The price appears in the confirmation text only for non-成行 conditions. For
                // example, condition text C with price 1500 gives "C 1500円".
                if (Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc.Order.OrderCondition))
                {
                    ocStr = comboBoxEditOrderCondition.Text;
                }
                else
                {
                    ocStr = comboBoxEditOrderCondition.Text + " " + textEditPrice.Text + "円";
                }

                string mk = "";
                // The margin kind, followed by a space, is shown only for 信用 orders. A margin buy
                // of 100 shares reads like "信用買 <name> <code> 制度 100株 <condition…>".
                if (oc.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                {
                    mk = string.Format("{0} ", oc.Order.MarginKbn);
                }

                string BaiBaiKbn = string.Format("{0}{1}", oc.Order.BaibaiKbn, oc.Order.Side);


                string str = BaiBaiKbn + string.Format(" {0} {1} {2}{3}株 {4}", textEditName.Text, oc.Order.Code, mk, oc.Order.Qty, ocStr) +
                    "\r\n本当に送信してもよろしいですか？";


                oc.LookAhead = baseBrokerManager.Command.LookAheadState.PreProcess;
                oc.LookAheadGuid = Guid.NewGuid();
                brokerManager.AddCommand(oc.Order.Broker, oc, true);




                // Cash orders keep the Normal box color. Margin orders are colored by side
                // (OpenBuy or OpenSell).
                Utils.BoxColor bc = Utils.BoxColor.Normal;
                if (oc.Order.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物)
                {
                    if (oc.Order.Side == Side.買)
                    {
                        bc = Utils.BoxColor.OpenBuy;
                    }
                    else if (oc.Order.Side == Side.売)
                    {
                        bc = Utils.BoxColor.OpenSell;
                    }
                }

                // ct lets the code signal cancellation to the confirmation sound once the dialog
                // closes, whatever the answer. The sound runs on a separate task so the modal box
                // is not blocked.
                CancellationTokenSource ct = new CancellationTokenSource();
                if (tppcli.Properties.Settings.Default.ReadOrderConfirm)
                {

                    Task Task1 = Task.Run(() => PlaySound.PlayOrderDetailSound(oc.Order.BaibaiKbn, oc.Order.Side, OpenClose.新規, oc.Order.MarginKbn, ct.Token));
                }


                DialogResult dr = Utils.MyMessageBox(this, str, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, bc);

                ct.Cancel();

                // A fresh command is built from the same Order and LookAheadGuid, so the follow-up
                // differs from the PreProcess command only in its LookAhead state.
                CommandOpenOrder oc_2 = new CommandOpenOrder();
                oc_2.Order = oc.Order;
                oc_2.LookAheadGuid = oc.LookAheadGuid;
                oc = oc_2;

                if (dr == DialogResult.Yes)
                {
                    oc_2.LookAhead = baseBrokerManager.Command.LookAheadState.PostProcess;
                }
                else
                {
                    // On No, only the Cancel command is queued, and doSend stops the order itself
                    // from being added below.
                    oc_2.LookAhead = baseBrokerManager.Command.LookAheadState.Cancel;
                    brokerManager.AddCommand(oc.Order.Broker, oc, true);
                    doSend = false;
                }
            }

            // When confirmation is off, this is the only command queued, and its LookAhead state
            // is left as a new CommandOpenOrder sets it.
            if (doSend)
            {
                brokerManager.AddCommand(oc.Order.Broker, oc, true);            // 発注系への注文の追加

                // The panel's ClearWhenSend setting takes precedence. ClearExpantion is only
                // considered when the whole form is not being cleared.
                if (ParentController.Setting.ClearWhenSend)
                {
                    OnClear();
                }
                else
                {
                    if (tppcli.Properties.Settings.Default.ClearExpantion)
                    {
                        ClearExpantion();
                    }

                }
            }




        }

        private void simpleButtonSend_Click(object sender, EventArgs e)
        {
            SendOrder();
        }



        /// <summary>
        /// Time-specified orders need a license that has EnableTimeSpecificOrder. Without it, the
        /// checkbox is turned back off and the method returns before any control is changed.
        /// </summary>
        private void checkBoxSpecificTime_CheckedChanged(object sender, EventArgs e)
        {
            bool en = checkBoxSpecificTime.Checked;

            if (en)
            {
                LicenseBehavor lb = LicenseBehavors.GetLicenseBehabor();
                if (!lb.EnableTimeSpecificOrder)
                {
                    Utils.MyMessageBox(this, lb.Name + "では時間指定注文は使用出来ません。", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);

                    // Setting Checked to false raises this handler again with en false, which
                    // re-enables the Send button and resets the button text.
                    checkBoxSpecificTime.Checked = false;
                    return;
                }
            }

            timeEdit.Enabled = en;
            // The Send button is disabled while a time is set. SaveOrder is then the path that
            // records the time, through SpecificTime.
            simpleButtonSend.Enabled = !en;

            if (en)
            {
                // The "*" on the expansion button marks that an expansion option is active.
                ButtonExpantion.Text = "拡張*";
                timeEdit.Focus();
            }
            else
            {
                ButtonExpantion.Text = "拡張";
            }
        }

        /// <summary>
        /// Enables the trigger price for stop orders. The direction combo is enabled only when the
        /// selected broker's BrokerBehavor reports StopTriggerDir.
        /// </summary>
        private void checkBoxGyakusasine_CheckedChanged(object sender, EventArgs e)
        {
            bool en = checkBoxGyakusasine.Checked;

            tppSpinEditTriggerPrice.Enabled = en;

            if (en)
            {
                BrokerTypeArgument bt = GetSelectedBroker();
                BrokerBehavor bb = BrokerBehavors.GetInstance()[bt];


                comboBoxEditGyakusasineCondition.Enabled = bb.StopTriggerDir;

                tppSpinEditTriggerPrice.Focus();
                ButtonExpantion.Text = "拡張*";
            }
            else
            {
                comboBoxEditGyakusasineCondition.Enabled = en;
                ButtonExpantion.Text = "拡張";
            }
        }


        /// <summary>
        /// The "2" spin editors write into the main text fields, which CheckSanity and MakeCommand
        /// read.
        /// </summary>
        private void tppSpinEditQty2_EditValueChanged(object sender, EventArgs e)
        {
            textEditQty.Text = tppSpinEditQty2.Text;
        }

        private void tppSpinEditPrice2_EditValueChanged(object sender, EventArgs e)
        {
            textEditPrice.Text = tppSpinEditPrice2.Text;
        }

        private void textEditQty_Enter(object sender, EventArgs e)
        {


        }

        private void textEditPrice_Enter(object sender, EventArgs e)
        {


        }

        private void buttonQtySmallSpinUp_Click(object sender, EventArgs e)
        {
            Utils.QtySpin(Utils.SpinDir.Up, 1, textEditUnit, textEditQty);
        }

        private void buttonQtySmallSpinDown_Click(object sender, EventArgs e)
        {
            Utils.QtySpin(Utils.SpinDir.Down, 1, textEditUnit, textEditQty);
        }

        private void buttonQtyLargeSpinUp_Click(object sender, EventArgs e)
        {
            // The large step uses MagQtySpin but never less than 1. For example, a setting of 0
            // gives a step of 1, and a setting of 5 gives 5.
            Utils.QtySpin(Utils.SpinDir.Up, Math.Max(tppcli.Properties.Settings.Default.MagQtySpin, 1), textEditUnit, textEditQty);

        }

        private void buttonQtyLargeSpinDown_Click(object sender, EventArgs e)
        {
            Utils.QtySpin(Utils.SpinDir.Down, Math.Max(tppcli.Properties.Settings.Default.MagQtySpin, 1), textEditUnit, textEditQty);
        }

        /// <summary>
        /// The arrow keys step the quantity by 1, or by the MagQtySpin multiplier (at least 1) when
        /// UseMagQtySpin is on. Handled stops the editor from also acting on the key.
        /// </summary>
        private void textEditQty_KeyDown(object sender, KeyEventArgs e)
        {
            int i = 1;
            if (tppcli.Properties.Settings.Default.UseMagQtySpin)
            {
                i = Math.Max(tppcli.Properties.Settings.Default.MagQtySpin, 1);
            }

            if (e.KeyCode == Keys.Up)
            {
                Utils.QtySpin(Utils.SpinDir.Up, i, textEditUnit, textEditQty);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                Utils.QtySpin(Utils.SpinDir.Down, i, textEditUnit, textEditQty);
                e.Handled = true;
            }
        }
        private void buttonPriceSpinUp_Click(object sender, EventArgs e)
        {
            // Price steps pass the stock code, so Utils.PriceSpin can use it when working out the
            // next price; the large buttons pass 10 instead of 1.
            Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 1);
        }

        private void buttonPriceSpinDown_Click(object sender, EventArgs e)
        {
            Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 1);
        }

        private void buttonPriceLargeSpinUp_Click(object sender, EventArgs e)
        {
            Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 10);

        }

        private void buttonPriceLargeSpinDown_Click(object sender, EventArgs e)
        {
            Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 10);
        }

        private void textEditPrice_KeyDown(object sender, KeyEventArgs e)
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

        private void textEditQty_Properties_MouseWheel(object sender, MouseEventArgs e)
        {

        }


        /// <summary>
        /// Validates the form and stores the built command as a SavedOrder. It returns false only
        /// when CheckSanity fails, and in that case nothing is added.
        /// </summary>
        private bool SaveOrder(bool newFlg = false)
        {
            if (!CheckSanity())
            {
                return false;
            }

            CommandOpenOrder oc = MakeCommand();

            SavedOrder so = new SavedOrder();



            if (checkBoxSpecificTime.Checked)
            {
                // Combines today's date with the time of day from timeEdit. For example, a
                // timeEdit of 9:15:30 gives today at 09:15:30.
                so.SpecificTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, timeEdit.Time.Second);
            }



            so.OpenOrder = oc;

            {
                // The display side is derived from the order's BaibaiKbn and Side with
                // OpenClose.新規, because every order built here is a new position.
                DispBaibaiKbn dis = DefinitionUtil.GetDispBaibaiKbn(oc.Order.BaibaiKbn, OpenClose.新規, oc.Order.Side);
                so.MakeSavedOrder(dis);


                so.OriginGuid = ParentController.Panel.ID;

                // newFlg, or having no restored order, gives the entry a new Guid. Otherwise it
                // reuses SaveGuid from RestoreOrder, so the stored entry keeps the restored
                // order's Guid.
                if (newFlg || SaveGuid == Guid.Empty)
                {
                    so.Guid = Guid.NewGuid();
                }
                else
                {
                    so.Guid = SaveGuid;
                }


                savedOrderControl.AddSavedOrder(so);

                return true;
            }
        }

        private void dropDownButtonDuplicate_Click(object sender, EventArgs e)
        {
            // Duplicating always saves under a new Guid and leaves the form filled in.
            SaveOrder(true);
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            // The form is cleared only after a successful save, so input that fails validation
            // stays on screen.
            if (SaveOrder(false))
            {
                OnClear();          // クリア。
            }
        }

        private void barButtonItem2times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Saves the same form several times, each with its own Guid. The loop stops at the
            // first failure, so a form that fails validation shows its error box only once.
            for (int i=0; i<2; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }
        }

        private void barButtonItem3times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }


        }

        private void barButtonItem4times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }

        }

        private void barButtonItem5times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < 5; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }

        }

        private void barButtonItem10times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                if (!SaveOrder(true))
                {
                    break;
                }
            }

        }

        private void barButtonItem20times_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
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
        /// The editor button clears the quantity and moves focus to it for fresh input.
        /// </summary>
        private void textEditQty_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            textEditQty.Text = "";
            textEditQty.Focus();

        }

        private void textEditPrice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            textEditPrice.Text = "";
            textEditPrice.Focus();
        }

        /// <summary>
        /// Spin events use the same step rules as the arrow keys. Handled stops the editor from
        /// applying its own increment on top of Utils.QtySpin.
        /// </summary>
        private void textEditQty_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            int i = 1;
            if (tppcli.Properties.Settings.Default.UseMagQtySpin)
            {
                i = Math.Max(tppcli.Properties.Settings.Default.MagQtySpin, 1);
            }

            if (e.IsSpinUp)
            {
                Utils.QtySpin(Utils.SpinDir.Up, i, textEditUnit, textEditQty);
            }
            else
            {

                Utils.QtySpin(Utils.SpinDir.Down, i, textEditUnit, textEditQty);
            }

            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Price spins step by 1 through Utils.PriceSpin. Handled stops the editor from changing
        /// the value a second time.
        /// </summary>
        private void textEditPrice_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            if (e.IsSpinUp)
            {
                Utils.PriceSpin(Utils.SpinDir.Up, textEditCode.Text, textEditPrice, 1);
            }
            else
            {

                Utils.PriceSpin(Utils.SpinDir.Down, textEditCode.Text, textEditPrice, 1);
            }



            {
                e.Handled = true;
            }
        }
    }
}
