/*
 * Handles events for an order-entry control that keeps a primary set of input widgets and a
 * mirrored set with the suffix 2 in sync. Typing a stock code in either code editor runs
 * ChangedCode, which looks up stock info for the selected broker and fills name, unit, earnings,
 * regulation and commission fields. On first entry it also seeds the order condition, order
 * method, price, market, quantity and board views. When cached info is missing or stale it queues
 * a broker command whose success callback re-enters ChangedCode with first=false. The order-method
 * handlers call OnNari/OnSasi, which rebuild the condition combos from the selected broker's
 * behavior and restore the previous condition by name. Broker radios route to BrokerChanged, and
 * SetEnableBrokerButton adds or removes broker combo entries as login state changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Weldaro;
using Weldaro.Definitions;
using Weldaro.RealTimeData;

namespace tppcli
{
    public partial class InputOrderControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Reacts to a code typed into fromCode. readFlg controls the spoken item name. first marks
        /// an initial entry that seeds defaults and may request fresh info. brokerChanged allows
        /// that request on later calls too. The code editor handlers use the defaults. The async
        /// callback passes first=false, so it only refreshes the display fields.
        /// </summary>
        private void ChangedCode(TextEdit fromCode, bool readFlg = true, bool first = true, bool brokerChanged = false)
        {
            // Becomes true only when stock info was found; while false, the end of the method
            // blanks name and unit in both sets, so a short code or a lookup miss leaves them
            // empty.
            bool changeInfo = false;

            //コードに数字以外の文字がおちていた場合排除する。（3:1230T等）
            string cutCode = CodeMruManager.ExtractCode(fromCode.Text);
            // Writing the cleaned code back raises EditValueChanged, so both handlers are detached
            // first to keep ChangedCode from re-entering itself. The finally block reattaches them
            // even if the assignment throws. Re-adding a new delegate works because delegates
            // compare equal by target and method.
            if (cutCode != fromCode.Text)
            {
                try
                {
                    this.textEditCode.EditValueChanged -= new System.EventHandler(this.textEditCode_EditValueChanged);
                    this.textEditCode2.EditValueChanged -= new System.EventHandler(this.textEditCode2_EditValueChanged);
                    fromCode.Text = cutCode;
                }
                finally
                {
                    this.textEditCode.EditValueChanged += new System.EventHandler(this.textEditCode_EditValueChanged);
                    this.textEditCode2.EditValueChanged += new System.EventHandler(this.textEditCode2_EditValueChanged);
                }
            }

            // Lookup needs at least four characters after extraction: "1230" proceeds, while "123"
            // skips straight to clearing the name and unit fields.
            if (cutCode.Length >= 4)
            {
                Weldaro.StockInfo si = null;
                var appSettings = tppcli.Properties.Settings.Default;

                //片方のみを書き換え、同イベント内で連鎖させる
                try
                {
                    this.textEditCode.EditValueChanged -= new System.EventHandler(this.textEditCode_EditValueChanged);
                    this.textEditCode2.EditValueChanged -= new System.EventHandler(this.textEditCode2_EditValueChanged);
                    // Mirrors the code into the other editor with both handlers detached, so this
                    // one call handles the code for both sets instead of triggering a second
                    // ChangedCode.
                    if (fromCode == this.textEditCode)
                    {
                        this.textEditCode2.Text = cutCode;
                    }
                    else
                    {
                        this.textEditCode.Text = cutCode;
                    }
                }
                finally
                {
                    this.textEditCode.EditValueChanged += new System.EventHandler(this.textEditCode_EditValueChanged);
                    this.textEditCode2.EditValueChanged += new System.EventHandler(this.textEditCode2_EditValueChanged);
                }

                // The async re-entry passes si == null here, so the name is announced again only
                // when the first lookup had found nothing.
                if (readFlg)
                {
                    PlaySound.PlayItemNameSound(ItemKind.Stock, FutureKind.なし, cutCode);
                }

                // The cache is keyed by broker and code and can return null; a null result is
                // handled further down by queuing a fresh stock-info command.
                var broker = GetSelectedBroker();
                si = stockInfoManager.Find(broker, cutCode);

                if (si != null)
                {
                    Weldaro.CodeMruManager.GetInstance().Add(cutCode);
                    this.textEditName.Text = si.Name;
                    // "{0:#,0}" gives group separators and no decimals, e.g. a unit of 1000 shows
                    // as "1,000".
                    this.textEditUnit.Text = String.Format("{0:#,0}", si.unit);
                    this.textEditName2.Text = si.Name;
                    this.textEditUnit2.Text = String.Format("{0:#,0}", si.unit);

                    // The time part is dropped when the earnings time is exactly midnight: 15:00
                    // keeps "MM/dd HH:mm", and 00:00:00 shows only "MM/dd".
                    var earningsFormat = "MM/dd HH:mm";
                    if (si.Earnings.Hour == 0 && si.Earnings.Minute == 0 && si.Earnings.Second == 0)
                        earningsFormat = "MM/dd";
                    // DateTime.MinValue marks "no earnings scheduled"; both fields are cleared and
                    // reset to the default colors.
                    if (si.Earnings == DateTime.MinValue)
                    {
                        //決算なし
                        this.textEditEarnings.Text = "";
                        this.textEditEarnings2.Text = "";
                        this.textEditEarnings.BackColor = System.Drawing.SystemColors.Control;
                        this.textEditEarnings.ForeColor = System.Drawing.Color.Black;
                        this.textEditEarnings2.BackColor = System.Drawing.SystemColors.Control;
                        this.textEditEarnings2.ForeColor = System.Drawing.Color.Black;
                    }
                    else
                    {
                        this.textEditEarnings.Text = si.Earnings.ToString(earningsFormat);
                        this.textEditEarnings2.Text = si.Earnings.ToString(earningsFormat);

                        // Earnings today get the alert colors from settings. The else branch
                        // handles every other date, including past ones.
                        if (si.Earnings.Date == DateTime.Now.Date)
                        {
                            this.textEditEarnings.BackColor = appSettings.EarningsAlertBackColor;
                            this.textEditEarnings.ForeColor = appSettings.EarningsAlertForeColor;
                            this.textEditEarnings2.BackColor = appSettings.EarningsAlertBackColor;
                            this.textEditEarnings2.ForeColor = appSettings.EarningsAlertForeColor;
                        }
                        else
                        {
                            // Only dates 1 to 6 days ahead get the week-alert colors. With
                            // earnings 3 days away, Days is 3 and the branch is taken. At 7 days,
                            // or for any past date (a negative Days), the default colors apply.
                            if (si.Earnings != DateTime.MinValue && (si.Earnings.Date - DateTime.Now.Date).Days > 0 && (si.Earnings.Date - DateTime.Now.Date).Days < 7)
                            {
                                this.textEditEarnings.BackColor = appSettings.EarningsWeekAlertBackColor;
                                this.textEditEarnings.ForeColor = appSettings.EarningsWeekAlertForeColor;
                                this.textEditEarnings2.BackColor = appSettings.EarningsWeekAlertBackColor;
                                this.textEditEarnings2.ForeColor = appSettings.EarningsWeekAlertForeColor;
                            }
                            else
                            {
                                this.textEditEarnings.BackColor = System.Drawing.SystemColors.Control;
                                this.textEditEarnings.ForeColor = System.Drawing.Color.Black;
                                this.textEditEarnings2.BackColor = System.Drawing.SystemColors.Control;
                                this.textEditEarnings2.ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                    // The margin-regulation flag shows the sell-restriction marker in both sets;
                    // otherwise the fields are blanked so a previous stock's marker does not
                    // linger.
                    if (si.MarginRegulation == true)
                    {
                        this.textEditRegulation.Text = "売禁";
                        this.textEditRegulation2.Text = "売禁";
                    }
                    else
                    {
                        this.textEditRegulation.Text = "";
                        this.textEditRegulation2.Text = "";
                    }
                    // A premium-sell stock shows its commission with a 円 suffix in the one-day
                    // colors. Otherwise the fields are cleared and recolored, which resets any
                    // highlight left by the previous stock.
                    if (si.PremiumSellFlg == true)
                    {
                        this.textEditCommissionOneDayShort.Text = si.PremiumSellCommission.ToString() + "円";
                        this.textEditCommissionOneDayShort.BackColor = appSettings.OneDayFutureBackColor;
                        this.textEditCommissionOneDayShort.ForeColor = appSettings.OneDayFutureForeColor;
                        this.textEditCommissionOneDayShort2.Text = si.PremiumSellCommission.ToString() + "円";
                        this.textEditCommissionOneDayShort2.BackColor = appSettings.OneDayFutureBackColor;
                        this.textEditCommissionOneDayShort2.ForeColor = appSettings.OneDayFutureForeColor;
                    }
                    else
                    {
                        this.textEditCommissionOneDayShort.Text = "";
                        this.textEditCommissionOneDayShort.BackColor = System.Drawing.SystemColors.Control;
                        this.textEditCommissionOneDayShort.ForeColor = System.Drawing.Color.Black;
                        this.textEditCommissionOneDayShort2.Text = "";
                        this.textEditCommissionOneDayShort2.BackColor = System.Drawing.SystemColors.Control;
                        this.textEditCommissionOneDayShort2.ForeColor = System.Drawing.Color.Black;
                    }

                    // Marks that info was displayed, so the final clearing step is skipped.
                    changeInfo = true;

                    //銘柄初回入力時の処理（初期表示用）
                    if (first)
                    {
                        //コンディション
                        this.comboBoxEditOrderCondition.SelectedIndex = 0;
                        // First entry resets both condition combos to their first item before the
                        // order method is chosen below.
                        this.comboBoxEditOrderCondition2.SelectedIndex = 0;
                        //発注方法
                        if (tppcli.Properties.Settings.Default.StockSasinariDefaultOpen == 0)
                        {
                            // A setting of 0 selects a limit order (group index 1) and any other
                            // value selects a market order (index 0). Checking a radio raises its
                            // CheckedChanged only when the value changes, and that handler runs
                            // OnSasi/OnNari to rebuild the condition lists.
                            this.radioButtonSasine.Checked = true;
                            this.radioGroupOrderMethod2.SelectedIndex = 1;
                        }
                        else
                        {
                            this.radioButtonNariyuki.Checked = true;
                            this.radioGroupOrderMethod2.SelectedIndex = 0;
                        }
                        //値段
                        var element = Weldaro.RealTimeData.Element.現在値;
                        // The price source defaults to the current price. With AutoInputBestQuote
                        // on, cash and margin buys read the best ask level and margin sells read
                        // the best bid level. With neither radio checked, the current price stays.
                        if (tppcli.Properties.Settings.Default.AutoInputBestQuote == true)
                        {
                            if (this.radioButtonGenbutu.Checked == true || this.radioButtonMarginBuy.Checked == true)
                            {
                                element = Weldaro.RealTimeData.Element.売気配値段1;
                            }
                            else if (this.radioButtonMarginSell.Checked == true)
                            {
                                element = Weldaro.RealTimeData.Element.買気配値段1;
                            }
                        }
                        var price = Weldaro.RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(new Weldaro.RealTimeData.RealTimeItem(cutCode), element);
                        // The primary editor gets the price with trailing dots trimmed, e.g.
                        // "1500." becomes "1500"; the spin editor receives the raw string.
                        this.textEditPrice.Text = price.TrimEnd(new char[] { '.' });
                        this.tppSpinEditPrice2.Text = price;
                    }

                    //証券会社切替
                    var broker2 = GetSelectedBroker();
                    // The market combo is set only on first entry with a broker selected. For
                    // brokers that support SOR, AutoInputMarket must also be on. Brokers without
                    // SOR always get the stock's priority market.
                    if (first && broker2 != baseBrokerManager.BrokerTypeArgument.なし)
                    {
                        var behavor = BrokerBehavors.GetInstance()[broker2];
                        if ((behavor.EnableSOROrder == true && tppcli.Properties.Settings.Default.AutoInputMarket) || behavor.EnableSOROrder == false)
                        {
                            //取引所（市場）のプルダウンの値をオートインプットの設定に合わせて変える
                            this.comboBoxEditMarket.SelectedIndex = this.comboBoxEditMarket.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetName(si.PriorityMarket));
                        }
                    }

                    //株数/金額
                    var settings = tppcli.Properties.Settings.Default;
                    // EnableAutoInputQty takes precedence over the amount-based mode, and neither
                    // runs except on first entry.
                    if (settings.EnableAutoInputQty == true)
                    {
                        if (first)
                        {
                            var q = "";
                            var unitMag = settings.AutoInputQtyMag;
                            // A non-positive multiplier is forced to 1, so the quantity is never
                            // zeroed or negated by the setting.
                            if (unitMag <= 0)
                            {
                                unitMag = 1;
                            }
                            if (settings.EnableFixUnit == true)
                            {
                                int fixUnit = settings.FixUnit;
                                // A fixed unit of 1 or less (including 0 and negatives) becomes 1.
                                // For example, FixUnit 50 with multiplier 2 gives "100", and
                                // without a fixed unit a stock unit of 100 with multiplier 3 gives
                                // "300".
                                if (fixUnit <= 1)
                                {
                                    fixUnit = 1;
                                }
                                q = (fixUnit * unitMag).ToString();
                            }
                            else
                            {
                                q = (si.unit * unitMag).ToString();
                            }

                            this.textEditQty.Text = q;
                            this.tppSpinEditQty2.Text = q;
                        }
                    }
                    else if (settings.EnableAutoInputQtyByAmount == true)
                    {
                        if (first)
                        {
                            long qty = 0;
                            // Skipped when the price parses to 0 or the unit is 0, since either
                            // would divide by zero. The price read here is the one just filled in
                            // above on first entry.
                            if (!(this.textEditPrice.Text.ToDecimal() == 0m || si.unit == 0))
                            {
                                // The cast to long truncates, and the modulo step rounds down to a
                                // whole unit. For an amount of 1,000,000 at price 1,500 with unit
                                // 100, 666.66 becomes 666 and then 600. If the price exceeds the
                                // amount, "0" is written.
                                qty = (long)((decimal)settings.AutoInputQtyByAmount / this.textEditPrice.Text.ToDecimal());
                                qty -= qty % si.unit;
                                var q = qty.ToString();
                                this.textEditQty.Text = q;
                                this.tppSpinEditQty2.Text = q;
                            }
                        }
                    }
                }

                //板の取得
                if (first)
                {
                    // Board views are fed only on first entry and only when visible. The depth
                    // board receives the unit parsed back from the formatted unit text, then the
                    // display order from the parent controller's settings.
                    if (this.boardInfo1.Visible == true)
                    {
                        this.boardInfo1.SetItem(ItemKind.Stock, FutureKind.なし, cutCode);
                    }
                    if (this.boardBase1.Visible == true)
                    {
                        this.boardBase1.SetItem(ItemKind.Stock, FutureKind.なし, cutCode, this.textEditUnit.Text.ToInt());
                        this.boardBase1.SetDispOrder(this.ParentController.Setting.DispBoardOrder);
                    }
                }

                //取得失敗か、プレ市場銘柄に切り替わっていたらもう1回検索する。
                if (broker != baseBrokerManager.BrokerTypeArgument.なし &&
                    ((si == null || si.LastUpdate.Date != DateTime.Now.Date || si.PremiumSellFlg == true || si.Broker != broker) &&
                     (first || brokerChanged)))
                {
                    // Queued only when a broker is selected and the info is missing, not updated
                    // today, premium-sell or from another broker, and only on first entry or after
                    // a broker change. The success callback passes first=false and
                    // brokerChanged=false, so the re-entry cannot queue another command, which
                    // stops any loop.
                    var command = new Weldaro.baseBrokerManager.CommandStockInfo(cutCode);
                    command.ResultSuccessFunc = (result) =>
                    {
                        if ((result as Weldaro.baseBrokerManager.CommandResultStockInfo).stockInfo != null)
                        {
                            // fromCode and si are captured from this call. The re-entry refreshes
                            // display fields without reseeding order defaults.
                            ChangedCode(fromCode, si == null, false);
                        }
                    };
                    // A failed request is ignored, so the fields keep whatever this call already
                    // displayed.
                    command.ResultFailedFunc = (result) => { };
                    brokerManager.AddCommand(GetSelectedBroker(), command, true);
                }

                if (first)
                {
                    // On first entry, focus moves to the configured next control. The quantity
                    // text is then selected in whichever set received the code, using the unit
                    // shown in the primary unit field.
                    NextControlFromCode.Focus();
                }

                if (fromCode == this.textEditCode)
                {
                    if (first) Utils.SelectStringQty(this.textEditUnit.Text.ToInt(), this.textEditQty, false);
                }
                else
                {
                    if (first) Utils.SelectStringQty(this.textEditUnit.Text.ToInt(), this.tppSpinEditQty2, false);
                }
            }

            // Reached when the code was too short or no info was found, so stale name and unit
            // text from a previous stock is removed.
            if (!changeInfo)
            {
                this.textEditName.Text = "";
                this.textEditUnit.Text = "";
                this.textEditName2.Text = "";
                this.textEditUnit2.Text = "";
            }

            if (first)
            {
                // Runs only on first entry, after all fields have been filled, so the dependent
                // control states see the new values.
                SetControlStatusByOtherParam();
            }
        }

        //発注コード入力
        private void textEditCode2_EditValueChanged(object sender, EventArgs e)
        {
            // Both code editors feed ChangedCode with default flags, so every edit is treated as a
            // first entry that speaks the name and seeds defaults.
            ChangedCode(this.textEditCode2);
        }

        //発注コード入力
        private void textEditCode_EditValueChanged(object sender, EventArgs e)
        {
            ChangedCode(this.textEditCode);
        }

        //発注コード入力
        private void textEditCode_Enter(object sender, EventArgs e)
        {

        }

        //ツールボタン
        private void simpleButtonTool_Click(object sender, EventArgs e)
        {
            // RclickFunc is an optional callback; when it is null the tool button does nothing.
            if (RclickFunc != null)
            {
                RclickFunc(sender, e);
            }
        }

        //売買区分ラジオ
        private void radioGroupBaibaiKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the group index to the three trade-type radios: 0 cash, 1 margin buy, 2 margin
            // sell. Any other index, such as -1 with nothing selected, unchecks all three.
            switch (this.radioGroupBaibaiKbn2.SelectedIndex)
            {
                case 0:
                    this.radioButtonGenbutu.Checked = true;
                    break;
                case 1:
                    this.radioButtonMarginBuy.Checked = true;
                    break;
                case 2:
                    this.radioButtonMarginSell.Checked = true;
                    break;
                default:
                    this.radioButtonGenbutu.Checked = false;
                    this.radioButtonMarginBuy.Checked = false;
                    this.radioButtonMarginSell.Checked = false;
                    break;
            }
        }

        private void SetDefaultValue()
        {
        }

        //クリアボタン
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            // Delegates clearing to OnClear.
            this.OnClear();
        }

        //信用区分ラジオ
        private void radioButtonOneDay_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the newly checked state recolors the group box. When another margin kind is
            // checked, its handler copies the control's color back onto the group box.
            if (this.radioButtonOneDay.Checked == true)
            {
                this.groupBoxMarginKbn.BackColor = tppcli.Properties.Settings.Default.OneDayFutureBackColor;
            }
        }

        //信用区分ラジオ
        private void radioButtonSeido_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck. The control color follows the checked trade type,
            // and if several were checked the last test here wins. Copying it onto
            // groupBoxMarginKbn removes any one-day highlight.
            if (this.radioButtonMarginBuy.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.OpenBuyBackColor;
            }
            if (this.radioButtonMarginSell.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.OpenSellBackColor;
            }
            if (this.radioButtonGenbutu.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.StockBuyBackColor;
            }
            this.groupBoxMarginKbn.BackColor = this.BackColor;
        }

        /// <summary>
        /// Same recoloring as the other margin-kind radio, so switching to either one restores the
        /// trade-type color.
        /// </summary>
        private void radioButtonIppan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonMarginBuy.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.OpenBuyBackColor;
            }
            if (this.radioButtonMarginSell.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.OpenSellBackColor;
            }
            if (this.radioButtonGenbutu.Checked == true)
            {
                this.BackColor = tppcli.Properties.Settings.Default.StockBuyBackColor;
            }
            this.groupBoxMarginKbn.BackColor = this.BackColor;
        }

        /// <summary>
        /// コンボボックス、ボタンの有効を設定する
        /// </summary>
        /// <param name="broker"></param>
        /// <param name="logined"></param>
        public void SetEnableBrokerButton(baseBrokerManager.BrokerTypeArgument broker, bool logined)
        {
            // Only brokers that have a radio get it enabled or disabled; the combo is updated
            // below in every case.
            if (radioButtons.ContainsKey(broker))
            {
                radioButtons[broker].Enabled = logined;
            }

            if (logined)
            {
                //既存リストにあるものからbrokerを
                System.Collections.Generic.List<baseBrokerManager.BrokerTypeArgument> list = new System.Collections.Generic.List<baseBrokerManager.BrokerTypeArgument>();
                foreach (var item in this.comboBoxEditBroker.Properties.Items)
                {
                    // The existing combo entries are converted back to broker types, so SortBroker
                    // can place the new name in its sorted position.
                    list.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(item.ToString()));
                }
                this.comboBoxEditBroker.Properties.Items.Insert(Weldaro.SortBroker.GetInstance().GetInsertPosition(list, broker), Weldaro.baseBrokerManager.GetBrokerName(broker));

                //リストを登録した際に選択が解除されたときはもう一回設定しなおす
                if (this.GetSelectedBroker() == broker)
                {
                    // Inserting into the item list can drop the current selection, so the
                    // selection is restored by name when this broker is the selected one.
                    this.comboBoxEditBroker.SelectedIndex = this.comboBoxEditBroker.Properties.Items.IndexOf(baseBrokerManager.GetBrokerName(broker));
                }
            }
            else
            {
                // On logout, the broker's entry is removed from the combo by display name.
                this.comboBoxEditBroker.Properties.Items.Remove(baseBrokerManager.GetBrokerName(broker));
            }
        }

        //成行ラジオ
        private void OnNari()
        {
            //変更前のコンディション文字列を取得
            string oldName = this.comboBoxEditOrderCondition.Text;

            //コンディションコンボの一覧を変更
            this.comboBoxEditOrderCondition.Properties.Items.Clear();
            this.comboBoxEditOrderCondition2.Properties.Items.Clear();
            // The market-order condition list comes from the selected broker's behavior, so it
            // differs per broker. Both combos are cleared and refilled in the same order, which
            // keeps their indexes aligned.
            var broker = GetSelectedBroker();
            foreach (var c in BrokerBehavors.GetInstance()[broker].OrderMethodNari)
            {
                this.comboBoxEditOrderCondition.Properties.Items.Add(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
                this.comboBoxEditOrderCondition2.Properties.Items.Add(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
            }

            //変更前と同じ文字列を元にそれと同等のコンディションを設定する
            var index = this.comboBoxEditOrderCondition.Properties.Items.IndexOf(oldName);
            // The previous condition is kept when the new list has the same name. Otherwise the
            // name is parsed, and an unknown name (None) falls back to the first item.
            if (index != -1)
            {
                this.comboBoxEditOrderCondition.SelectedIndex = index;
                this.comboBoxEditOrderCondition2.SelectedIndex = index;
            }
            else
            {
                //変更前と同じ文字列が見つからなかった時は入力文字列から同等のコンディションを割出して設定
                Weldaro.Definitions.OrderCondition condition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(oldName, OrderCondition.None);
                if (condition == OrderCondition.None)
                {
                    this.comboBoxEditOrderCondition.SelectedIndex = 0;
                    this.comboBoxEditOrderCondition2.SelectedIndex = 0;
                }
                else
                {
                    // GetSameOrderCondition maps the old condition to an equivalent one. If none
                    // exists, the first item is selected. If the equivalent's name is not in the
                    // list, IndexOf returns -1 and that value is assigned as-is.
                    var c = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetSameOrderCondition(condition);
                    if (c == OrderCondition.None)
                    {
                        this.comboBoxEditOrderCondition.SelectedIndex = 0;
                        this.comboBoxEditOrderCondition2.SelectedIndex = 0;
                    }
                    else
                    {
                        index = this.comboBoxEditOrderCondition.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
                        this.comboBoxEditOrderCondition.SelectedIndex = index;
                        this.comboBoxEditOrderCondition2.SelectedIndex = index;
                    }
                }
            }


            //現在値用にテキストを無効にしておく
            this.textEditPrice.Enabled = false;
            // Market orders take no price, so both price editors are disabled.
            this.tppSpinEditPrice2.Enabled = false;

            //ラジオをクリックして変更したものは銘柄切替時に初期値に戻さない
            if (OrderMethodClicked)
            {
                // Consumes the click flag set by radioGroupOrderMethod2_Click, so later code
                // changes are not treated as user clicks.
                OrderMethodClicked = false;
            }

            return;
        }
        /// <summary>
        /// Acts only on the newly checked radio, so the handler firing for an uncheck does nothing.
        /// </summary>
        private void radioButtonNariyuki_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonNariyuki.Checked == true)
            {
                this.OnNari();
            }
        }

        /// <summary>
        /// The limit-order counterpart of OnNari uses the broker's limit-order condition list,
        /// restores the previous condition the same way and enables the price editors.
        /// </summary>
        private void OnSasi()
        {
            //変更前のコンディション文字列を取得
            string oldName = this.comboBoxEditOrderCondition.Text;

            //コンディションコンボの一覧を変更
            this.comboBoxEditOrderCondition.Properties.Items.Clear();
            this.comboBoxEditOrderCondition2.Properties.Items.Clear();

            var broker = GetSelectedBroker();
            foreach (var c in BrokerBehavors.GetInstance()[broker].OrderMethodSasi)
            {
                this.comboBoxEditOrderCondition.Properties.Items.Add(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
                this.comboBoxEditOrderCondition2.Properties.Items.Add(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
            }

            //変更前と同じ文字列を元にそれと同等のコンディションを設定する
            var index = this.comboBoxEditOrderCondition.Properties.Items.IndexOf(oldName);
            if (index != -1)
            {
                this.comboBoxEditOrderCondition.SelectedIndex = index;
                this.comboBoxEditOrderCondition2.SelectedIndex = index;
            }
            else
            {
                //変更前と同じ文字列が見つからなかった時は入力文字列から同等のコンディションを割出して設定
                Weldaro.Definitions.OrderCondition condition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(oldName, OrderCondition.None);
                if (condition == OrderCondition.None)
                {
                    this.comboBoxEditOrderCondition.SelectedIndex = 0;
                    this.comboBoxEditOrderCondition2.SelectedIndex = 0;
                }
                else
                {
                    var c = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetSameOrderCondition(condition);
                    if (c == OrderCondition.None)
                    {
                        this.comboBoxEditOrderCondition.SelectedIndex = 0;
                        this.comboBoxEditOrderCondition2.SelectedIndex = 0;
                    }
                    else
                    {
                        index = this.comboBoxEditOrderCondition.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetName(c));
                        this.comboBoxEditOrderCondition.SelectedIndex = index;
                        this.comboBoxEditOrderCondition2.SelectedIndex = index;
                    }
                }
            }

            //先に値を入力してほしいので値段欄を有効化する
            this.textEditPrice.Enabled = true;
            this.tppSpinEditPrice2.Enabled = true;

            //ラジオをクリックして変更したものは銘柄切替時に初期値に戻さない
            if (OrderMethodClicked)
            {
                // Focus moves to the spin price editor only when the user clicked the order-method
                // group; a programmatic switch during code entry leaves focus where ChangedCode
                // puts it.
                this.tppSpinEditPrice2.Focus();

                OrderMethodClicked = false;
            }

            return;

        }

        private void radioButtonSasine_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButtonSasine.Checked == true)
            {
                this.OnSasi();
            }
        }

        /// <summary>
        /// Clicking the limit radio puts the cursor in the price field straight away.
        /// </summary>
        private void radioButtonSasine_Click(object sender, EventArgs e)
        {
            this.textEditPrice.Focus();
        }

        private void radioGroupOrderMethod2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 means market and any other index means limit. The explicit call runs even
            // when the radio was already checked. When the radio's state does change, its
            // CheckedChanged also runs, so the list is rebuilt twice with the same name-based
            // restore.
            if (this.radioGroupOrderMethod2.SelectedIndex == 0)
            {
                this.radioButtonNariyuki.Checked = true;
                this.OnNari();
            }
            else
            {
                this.radioButtonSasine.Checked = true;
                this.OnSasi();
            }
        }

        private void comboBoxEditBroker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks the radio whose broker name matches the combo text and stops at the first
            // match. With no match, the radios stay as they are.
            string selectedName = this.comboBoxEditBroker.Text;
            foreach (var i in this.radioButtons)
            {
                if (Weldaro.baseBrokerManager.GetBrokerName(i.Key) == selectedName)
                {
                    i.Value.Checked = true;
                    break;
                }
            }
        }

        private void radioGroupOrderMethod2_Click(object sender, EventArgs e)
        {
            // The flag is read and reset by OnNari/OnSasi.
            OrderMethodClicked = true;
        }

        private void comboBoxEditOrderCondition2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the index from the second set to the first one, in this direction only.
            int index = this.comboBoxEditOrderCondition2.SelectedIndex;
            this.comboBoxEditOrderCondition.SelectedIndex = index;
        }

        private void radioGroupMarginKbn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The group color is reset and all three margin radios are unchecked before the
            // matching one is checked. Index 2 (one-day) also gets the one-day color, and any
            // other index leaves all three unchecked.
            int status = this.radioGroupMarginKbn2.SelectedIndex;
            this.radioGroupMarginKbn2.BackColor = InitMarginKbn2BackColor;
            this.radioButtonSeido.Checked = false;
            this.radioButtonIppan.Checked = false;
            this.radioButtonOneDay.Checked = false;

            switch (status)
            {
                case 0:
                    this.radioButtonSeido.Checked = true;
                    break;
                case 1:
                    this.radioButtonIppan.Checked = true;
                    break;
                case 2:
                    this.radioButtonOneDay.Checked = true;
                    this.radioGroupMarginKbn2.BackColor = tppcli.Properties.Settings.Default.OneDayFutureBackColor;
                    break;
            }
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e)
        {
            // Requires a code of at least four characters and a selected broker. Both update
            // buttons stay disabled until either callback re-enables them, which blocks duplicate
            // requests.
            if (this.textEditCode.Text.Length >= 4)
            {
                var broker = GetSelectedBroker();
                if (broker != baseBrokerManager.BrokerTypeArgument.なし)
                {
                    this.simpleButtonUpdate.Enabled = false;
                    this.simpleButtonUpdate2.Enabled = false;
                    var command = new Weldaro.baseBrokerManager.CommandStockInfo(this.textEditCode.Text);
                    command.ResultSuccessFunc = (result) =>
                    {
                        this.simpleButtonUpdate.Enabled = true;
                        this.simpleButtonUpdate2.Enabled = true;
                        if ((result as Weldaro.baseBrokerManager.CommandResultStockInfo).stockInfo != null)
                        {
                            // Uses the default flags, so success repeats the first-entry seeding
                            // and may queue another refresh if the cached info is still stale.
                            ChangedCode(this.textEditCode);
                        }
                    };
                    command.ResultFailedFunc = (result) =>
                    {
                        this.simpleButtonUpdate.Enabled = true;
                        this.simpleButtonUpdate2.Enabled = true;
                    };
                    brokerManager.AddCommand(broker, command, true);
                }
            }
        }

        /// <summary>
        /// Each broker radio handler checks Checked because CheckedChanged fires for both the radio
        /// losing and the radio gaining the check, so BrokerChanged runs once per switch.
        /// </summary>
        private void radioButtonSBI_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }

        private void radioButtonClick_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }

        private void radioButtonRakuten_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }

        private void radioButtonOkasan_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }

        private void radioButtonQuanoLor_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }

        private void radioButtonMatsui_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                this.BrokerChanged();
            }
        }
    }
}
