/*
 * Collects the settings for one market alert in a dialog, checks them, and hands the finished
 * alert to the shared AlertControl instance. A caller may pass an existing alert through
 * SetAlertData before the form loads; the Load handler then copies its values into the controls,
 * and the OK handler writes them back into that same working object. Item-kind and checkbox
 * handlers switch which inputs are enabled, and the three price spin edits get getters that read
 * the current item kind, future kind and code from this form. A small flag handshake between
 * KeyDown and KeyPress on the code box turns remapped numeric-keypad operator keys into letters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using tppcli.UserControls;
using static tppcli.UserControls.AlertControl;
using Weldaro;
using static Weldaro.baseBrokerManager;
using Weldaro.Definitions;

namespace tppcli
{
    /// <summary>
    /// アラート入力
    /// </summary>
    public partial class InputAlert : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// アラートデータ
        /// </summary>
        private AlertControl.AlertData AlertData = null;

        /// <summary>
        /// 価格用のTppPriceSpinEdit
        /// </summary>
        private List<TppPriceSpinEdit> PriceControls;

        /// <summary>
        /// Singleton used only to look up the stock name while a code is typed.
        /// </summary>
        private StockInfoManager stockInfoManager;

        /// <summary>
        /// Set in textEditCode_KeyDown and cleared in the KeyPress that follows it, so each flag
        /// rewrites one character at most.
        /// </summary>
        private bool subtractHandled;
        private bool multiplyHandled;
        private bool addHandled;
        private bool divideHandled;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public InputAlert()
        {
            // Designer controls must exist before the masks, settings handler and getters below
            // touch them.
            InitializeComponent();

            tppcli.CodeMruCombo.ApplyCodeMask(this.textEditCode.Properties);
            tppcli.CodeMruCombo.ApplyCodeMask(this.textEditSettingName.Properties);

            Properties.Settings.Default.AddPropertyChangedEvent(
                nameof(Properties.Settings.Default.ChangeSpinButton),
                    PropertySpinButtonChanged);

            // Runs the handler once so the current ChangeSpinButton value takes effect now, not
            // only after the setting next changes.
            PropertySpinButtonChanged(new PropertyChangedEventArgs(""));

            stockInfoManager = StockInfoManager.GetInstance();
            // Starts with no item kind chosen, so the OK handler refuses to save until the user or
            // InputAlert_Load picks stock or future.
            radioGroupItemKind.SelectedIndex = -1;


            // The three price editors that share the same code, item-kind and future-kind getters.
            PriceControls = new List<TppPriceSpinEdit>
            {
                this.tppPriceSpinEditPrice,
                this.tppPriceSpinEditOpenPrice,
                this.tppPriceSpinEditBoardPrice
            };

            // Each lambda captures its own c, because a foreach variable is fresh on every pass.
            foreach (var c in PriceControls)
            {
                // CodeGetter calls FutureKindGetter, which is assigned a few lines below; this
                // works because the getter only runs after the constructor has finished.
                c.Properties.CodeGetter = () =>
                {
                    if (radioGroupItemKind.SelectedIndex == 0) // 株式 
                    {
                        return textEditCode.Text;
                    }
                    else if (radioGroupItemKind.SelectedIndex == 1) // 先物 
                    {
                        if (checkEditGengetuNear.Checked)
                        {
                            // The nearest major contract month is used only when a future kind is
                            // chosen; otherwise the typed month text is returned.
                            if (c.Properties.FutureKindGetter() != FutureKind.なし)
                            {
                                var nearGengetu = Utils.GetFutureGengetu(Utils.GengetuKind.Major);
                                // An empty list from GetFutureGengetu falls through to the typed
                                // month text.
                                if (nearGengetu.Count >= 1)
                                {
                                    return nearGengetu[0];
                                }
                            }
                        }
                        return textEditFutureGengetu.Text;
                    }
                    // With no item kind selected, the editors get an empty code.
                    return "";
                };
                c.Properties.ItemKindGetter = () =>
                {
                    return (radioGroupItemKind.SelectedIndex == 0 ? ItemKind.Stock :
                            (radioGroupItemKind.SelectedIndex == 1 ? ItemKind.Future : ItemKind.None));
                };
                // Index order must match the combo items in the designer, the OK handler and
                // InputAlert_Load: 0 日経平均先物, 1 日経平均先物ミニ, 2 TOPIX先物, 3 グロース250先物; -1 or any other
                // index maps to なし.
                c.Properties.FutureKindGetter = () =>
                {
                    return (comboBoxEditFutureKind.SelectedIndex == 0 ? FutureKind.日経平均先物 :
                            (comboBoxEditFutureKind.SelectedIndex == 1 ? FutureKind.日経平均先物ミニ :
                            (comboBoxEditFutureKind.SelectedIndex == 2 ? FutureKind.TOPIX先物 :
                            (comboBoxEditFutureKind.SelectedIndex == 3 ? FutureKind.グロース250先物 :
                                FutureKind.なし)))); //nothing
                };
            }

        }

        /// <summary>
        /// スピンボタン表示状態を変更するコールバック関数
        /// 価格テキストボックスのスピンボタン表示状態を更新します
        /// </summary>
        /// <param name="e">プロパティ変更イベント引数</param>
        private void PropertySpinButtonChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Buttons are shown when ChangeSpinButton is false and hidden when it is true.
            tppPriceSpinEditPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            tppPriceSpinEditOpenPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            tppPriceSpinEditBoardPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
        }

        /// <summary>
        /// アラートデータを設定します
        /// </summary>
        /// <param name="alertData">設定するアラートデータ</param>
        public void SetAlertData(AlertControl.AlertData alertData)
        {
            // The form edits the object returned by Clone, not the caller's argument, and
            // InputAlert_Load reads from it.
            AlertData = alertData.Clone();
        }

        /// <summary>
        /// OKボタンクリック時の処理
        /// 入力内容をアラートデータに設定し、アラートコントローラーに追加します
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            //入力内容チェック

            if (radioGroupItemKind.SelectedIndex == 0)
            {
                // AlertData must be non-null here, so SetAlertData has to be called first. Fields
                // written before a failed check stay in the working object while the dialog stays
                // open.
                AlertData.ItemKind = ItemKind.Stock;
                AlertData.Code = textEditCode.Text;

                string stockCode = AlertData.Code;
                if (stockCode == "")
                {
                    Utils.MyMessageBox(this, "銘柄コードを正しく入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return;
                }

            }
            else if (radioGroupItemKind.SelectedIndex == 1)
            {
                AlertData.ItemKind = ItemKind.Future;
                // Same index-to-kind mapping as FutureKindGetter; an unselected combo (-1) stops
                // the save with a message.
                if (comboBoxEditFutureKind.SelectedIndex == 0)
                {
                    AlertData.FutureKind = FutureKind.日経平均先物;
                }
                else if (comboBoxEditFutureKind.SelectedIndex == 1)
                {
                    AlertData.FutureKind = FutureKind.日経平均先物ミニ;
                }
                else if (comboBoxEditFutureKind.SelectedIndex == 2)
                {
                    AlertData.FutureKind = FutureKind.TOPIX先物;
                }
                else if (comboBoxEditFutureKind.SelectedIndex == 3)
                {
                    AlertData.FutureKind = FutureKind.グロース250先物;
                }
                else
                {
                    Utils.MyMessageBox(this, "先物種別を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return;
                }

                AlertData.Code = textEditFutureGengetu.Text;
                AlertData.GengetuNear = checkEditGengetuNear.Checked;

                // With the near-month box checked, an empty month text is accepted and stored as
                // the code.
                if (AlertData.GengetuNear == false)
                {
                    if (AlertData.Code == "")
                    {
                        Utils.MyMessageBox(this, "先物限月を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                        return;
                    }
                }

            }
            else
            {
                Utils.MyMessageBox(this, "商品種別を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            // An empty setting name is allowed.
            AlertData.Name = textEditSettingName.Text;
            decimal priceValue = Weldaro.TppExtensions.ToDecimal(tppPriceSpinEditPrice.Text);
            // A price of 0, including an empty box that converts to 0, means there is no price
            // condition, so an alert at exactly 0 cannot be set.
            if (priceValue != 0)
            {
                //価格
                AlertData.Price = new AlertData.AlertParameter<decimal>
                {
                    AlertValue = priceValue,
                    Condition = radioGroupPriceGreaterLess.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下
                };
            }
            else
                AlertData.Price = null;

            //前日比
            if (textEditChange.Text != "")
            {
                // Change and ratio test for empty text instead of zero, so a typed 0 still becomes
                // a condition, for example change 以上 0.
                AlertData.Change = new AlertData.AlertParameter<decimal>
                {
                    AlertValue = Weldaro.TppExtensions.ToDecimal(textEditChange.Text),
                    Condition = radioGroupChange.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下
                };
            }
            else
                AlertData.Change = null;

            //前日比率
            if (textEditDayBeforeRatio.Text != "")
            {
                AlertData.DayBeforeRatio = new AlertData.AlertParameter<decimal>
                {
                    AlertValue = Weldaro.TppExtensions.ToDecimal(textEditDayBeforeRatio.Text),
                    Condition = radioGroupDayBeforeRatioGreaterLess.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下
                };
            }
            else
                AlertData.DayBeforeRatio = null;

            //出来高
            long volumeValue = Weldaro.TppExtensions.ToLong(textEditVolume.Text);
            // Volume always uses 以上, because the form has no direction control for it.
            if (volumeValue != 0)
            {
                AlertData.Volume = new AlertData.AlertParameter<long>
                {
                    AlertValue = volumeValue,
                    Condition = GreaterLess.以上
                };
            }
            else
                AlertData.Volume = null;

            //VWAP
            decimal vvalue = Weldaro.TppExtensions.ToDecimal(textEditVWAP.Text);
            // VWAP follows the price rule: 0 clears the condition.
            if (vvalue != 0)
            {
                AlertData.VWAP = new AlertData.AlertParameter<decimal>
                {
                    AlertValue = vvalue,
                    Condition = radioGroupVWAPGreaterLess.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下
                };
            }
            else
                AlertData.VWAP = null;

            //始値
            decimal openPriceValue = Weldaro.TppExtensions.ToDecimal(tppPriceSpinEditOpenPrice.Text);
            // The open price also follows the price rule: 0 clears the condition.
            if (openPriceValue != 0)
            {
                AlertData.OpenPrice = new AlertData.AlertParameter<decimal>
                {
                    AlertValue = openPriceValue,
                    Condition = radioGroupOpenPriceGreaterLess.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下
                };
            }
            else
                AlertData.OpenPrice = null;


            //板
            if (tppPriceSpinEditBoardPrice.Text != "" && textEditBoardQty.Text != "")
            {
                // The book condition is built only when both the price and the quantity boxes have
                // text; index 0 of the ask/bid group is 売板.
                AlertData.Board = new AlertData.AlertBoardParameter
                {
                    Price = Weldaro.TppExtensions.ToDecimal(tppPriceSpinEditBoardPrice.Text),
                    Condition = radioGroupBoardGreaterLess.SelectedIndex == 0 ? GreaterLess.以上 : GreaterLess.以下,
                    BoardAskBid = radioGroupBoardAskBid.SelectedIndex == 0 ? AskBid.売板 : AskBid.買板,
                    Qty = Weldaro.TppExtensions.ToLong(textEditBoardQty.Text)
                };
            }
            else
                AlertData.Board = null;

            // When the box is unchecked, TimeRangeFrom and TimeRangeTo keep whatever values the
            // working object already had.
            AlertData.TimeRange = checkEditTimeRange.Checked;

            if (checkEditTimeRange.Checked == true)
            {
                // Equal start and end times are rejected. A start later than the end is not
                // checked here.
                if (timeEditTimeRangeFrom.Time == timeEditTimeRangeTo.Time)
                {
                    tppcli.Utils.MyMessageBox(this, "時間指定は開始と終了時刻に違う時間を指定して下さい。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return;
                }
                AlertData.TimeRangeFrom = timeEditTimeRangeFrom.Time;
                AlertData.TimeRangeTo = timeEditTimeRangeTo.Time;
            }


            // If both lists are empty, no condition was entered, so the alert is refused.
            var elements = AlertData.GetRequireElements();
            var groups = AlertData.GetRequireElementGroups();

            if (elements.Count <= 0 && groups.Count <= 0)
            {
                tppcli.Utils.MyMessageBox(this, "アラート条件を一つ以上入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }
            AlertData.ResethenRestart = checkEditResetWhenRestart.Checked;
            // Per the form's label, 0 seconds means the alert is never reset.
            AlertData.ResetSec = Weldaro.TppExtensions.ToInt(textEditResetSec.Text);

            // Clears the fired state so an edited or copied alert starts out armed.
            AlertData.Alerted = false;

            // Registration happens only after every check has passed; any early return leaves the
            // dialog open and registers nothing.
            AlertControl.GetInstance().AddAlert(AlertData);

            Close();
            Dispose();
        }

        /// <summary>
        /// キャンセルボタンクリック時の処理
        /// アラート入力ダイアログを閉じます
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Sets the result explicitly because Close and Dispose follow right away in this
            // handler.
            DialogResult = DialogResult.Cancel;
            Close();
            Dispose();
        }

        /// <summary>
        /// 商品種別ラジオボタン選択変更時の処理
        /// </summary>
        private void radioGroupItemKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stock (0) turns on the code and name boxes and turns off the future inputs; future
            // (1) does the reverse; with no selection both sets stay enabled.
            bool isStokc = false;
            bool isFuture = false;
            if (radioGroupItemKind.SelectedIndex == 0)
            {
                isStokc = true;
            }
            else if (radioGroupItemKind.SelectedIndex == 1)
            {
                isFuture = true;
            }
            else
            {
                isStokc = false;
                isFuture = false;
            }

            textEditCode.Enabled = isStokc || !isFuture;
            textEditName.Enabled = isStokc || !isFuture;

            comboBoxEditFutureKind.Enabled = isFuture || !isStokc;
            checkEditGengetuNear.Enabled = isFuture || !isStokc;
            // The month box also stays off while the near-month box is checked.
            textEditFutureGengetu.Enabled = (isFuture || !isStokc) && !checkEditGengetuNear.Checked;

            if (radioGroupItemKind.SelectedIndex == 0)
            {
                textEditCode.Focus();
            }
        }

        /// <summary>
        /// 先物期近チェック変更時の処理
        /// </summary>
        private void checkEditGengetuNear_CheckedChanged(object sender, EventArgs e)
        {
            // While the near-month box itself is disabled (item kind is stock), checking it does
            // not enable the month box.
            textEditFutureGengetu.Enabled = !checkEditGengetuNear.Checked && checkEditGengetuNear.Enabled;
        }

        private void textEditCode_EditValueChanged(object sender, EventArgs e)
        {
            // Codes shorter than 4 characters clear the name without a lookup.
            if (textEditCode.Text.Length >= 4)
            {
                var stockInfo = stockInfoManager.Find(BrokerTypeArgument.なし, textEditCode.Text);
                if (stockInfo != null)
                {
                    textEditName.Text = stockInfo.Name;
                    // A successful lookup moves focus to the price box, so typing a full code
                    // jumps ahead.
                    tppPriceSpinEditPrice.Focus();
                }
                else
                {
                    textEditName.Text = "";
                }
            }
            else
            {
                textEditName.Text = "";
            }
        }

        /// <summary>
        /// 先物種別選択変更時の処理
        /// </summary>
        private void comboBoxEditFutureKind_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void InputAlert_Load(object sender, EventArgs e)
        {
            // With no data set, the form opens blank with no item kind chosen.
            if (AlertData != null)
            {
                if (AlertData.ItemKind == ItemKind.Stock)
                {
                    // Setting SelectedIndex fires radioGroupItemKind_SelectedIndexChanged, which
                    // enables the matching inputs.
                    this.radioGroupItemKind.SelectedIndex = 0;
                    this.textEditCode.Text = AlertData.Code;
                }
                else if (AlertData.ItemKind == ItemKind.Future)
                {
                    this.radioGroupItemKind.SelectedIndex = 1;
                    if (AlertData.FutureKind == FutureKind.日経平均先物)
                    {
                        this.comboBoxEditFutureKind.SelectedIndex = 0;
                    }
                    else if (AlertData.FutureKind == FutureKind.日経平均先物ミニ)
                    {
                        this.comboBoxEditFutureKind.SelectedIndex = 1;
                    }
                    else if (AlertData.FutureKind == FutureKind.TOPIX先物)
                    {
                        this.comboBoxEditFutureKind.SelectedIndex = 2;
                    }
                    else if (AlertData.FutureKind == FutureKind.グロース250先物)
                    {
                        this.comboBoxEditFutureKind.SelectedIndex = 3;
                    }
                    else
                    {
                        // An unknown future kind leaves the combo empty, so OK asks for a
                        // selection again.
                        this.comboBoxEditFutureKind.SelectedIndex = -1;
                    }
                    this.textEditFutureGengetu.Text = AlertData.Code;
                    // Set after the item kind so the checkbox is already enabled when its
                    // CheckedChanged handler decides whether the month box is enabled.
                    this.checkEditGengetuNear.Checked = AlertData.GengetuNear;
                }

                if (AlertData.Name != null)
                {
                    this.textEditSettingName.Text = AlertData.Name;
                }
                //価格
                if (AlertData.Price != null)
                {
                    this.tppPriceSpinEditPrice.Text = AlertData.Price.AlertValue.ToString();
                    this.radioGroupPriceGreaterLess.SelectedIndex = AlertData.Price.Condition == GreaterLess.以上 ? 0 : 1;
                }

                //前日比
                if (AlertData.Change != null)
                {
                    this.textEditChange.Text = AlertData.Change.AlertValue.ToString();
                    this.radioGroupChange.SelectedIndex = AlertData.Change.Condition == GreaterLess.以上 ? 0 : 1;
                }

                if (AlertData.DayBeforeRatio != null)
                {
                    this.textEditDayBeforeRatio.Text = AlertData.DayBeforeRatio.AlertValue.ToString();
                    this.radioGroupDayBeforeRatioGreaterLess.SelectedIndex = AlertData.DayBeforeRatio.Condition == GreaterLess.以上 ? 0 : 1;
                }

                //出来高
                if (AlertData.Volume != null)
                {
                    // Only the value is restored because volume has no direction control.
                    this.textEditVolume.Text = AlertData.Volume.AlertValue.ToString();
                }

                //VWAP
                if (AlertData.VWAP != null)
                {
                    this.textEditVWAP.Text = AlertData.VWAP.AlertValue.ToString();
                    this.radioGroupVWAPGreaterLess.SelectedIndex = AlertData.VWAP.Condition == GreaterLess.以上 ? 0 : 1;
                }

                //始値
                if (AlertData.OpenPrice != null)
                {
                    this.tppPriceSpinEditOpenPrice.Text = AlertData.OpenPrice.AlertValue.ToString();
                    this.radioGroupOpenPriceGreaterLess.SelectedIndex = AlertData.OpenPrice.Condition == GreaterLess.以上 ? 0 : 1;
                }

                //Board
                if (AlertData.Board != null)
                {
                    this.tppPriceSpinEditBoardPrice.Text = AlertData.Board.Price.ToString();

                    // Index 0 is 売板 and index 1 is 買板, the same as in the OK handler.
                    this.radioGroupBoardAskBid.SelectedIndex = AlertData.Board.BoardAskBid == AskBid.売板 ? 0 : 1;
                    this.textEditBoardQty.Text = AlertData.Board.Qty.ToString();

                    this.radioGroupBoardGreaterLess.SelectedIndex = AlertData.Board.Condition == GreaterLess.以上 ? 0 : 1;
                }

                //時間指定
                this.checkEditTimeRange.Checked = AlertData.TimeRange;
                // The times are copied only when a range is on; checking the box above fires
                // checkEditTimeRange_CheckedChanged, which enables the time editors.
                if (AlertData.TimeRange == true)
                {
                    this.timeEditTimeRangeFrom.EditValue = AlertData.TimeRangeFrom;
                    this.timeEditTimeRangeTo.EditValue = AlertData.TimeRangeTo;
                }
                this.checkEditResetWhenRestart.Checked = AlertData.ResethenRestart;
                this.textEditResetSec.Text = AlertData.ResetSec.ToString();
            }
        }

        private void InputAlert_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the opener choose which field gets focus after showing the form.
        /// </summary>
        public void FocusPrice()
        {
            tppPriceSpinEditPrice.Focus();
        }
        public void FocusCode()
        {
            textEditCode.Focus();
        }

        private void checkEditTimeRange_CheckedChanged(object sender, EventArgs e)
        {
            // The designer starts both time editors disabled, and this keeps them in step with the
            // checkbox.
            bool enable = checkEditTimeRange.Checked;
            timeEditTimeRangeFrom.Enabled = enable;
            timeEditTimeRangeTo.Enabled = enable;
        }

        private void textEditCode_KeyDown(object sender, KeyEventArgs e)
        {
            // 負のフラグを消しておく
            if (Properties.Settings.Default.RemapTenKeySubtract != (int)Remap.None &&
                e.KeyCode == Keys.Subtract)
            {
                subtractHandled = true;
            }

            if (Properties.Settings.Default.RemapTenKeyDivide != (int)Remap.None &&
                e.KeyCode == Keys.Divide)
            {
                divideHandled = true;
            }

            if (Properties.Settings.Default.RemapTenKeyAdd != (int)Remap.None &&
                e.KeyCode == Keys.Add)
            {
                addHandled = true;
            }

            if (Properties.Settings.Default.RemapTenKeyMultiply != (int)Remap.None &&
                e.KeyCode == Keys.Multiply)
            {
                multiplyHandled = true;
            }

        }

        /// <summary>
        /// Rewrites the character to 'A' plus the setting value minus 1; for example, a setting of
        /// 1 gives 'A' and 3 gives 'C'. If several flags were set, the checks run subtract,
        /// multiply, add, divide, so divide's letter is the one kept.
        /// </summary>
        private void textEditCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (subtractHandled == true)
            {
                subtractHandled = false;
                e.KeyChar = (char)('A' + (Properties.Settings.Default.RemapTenKeySubtract - 1));
            }

            if (multiplyHandled == true)
            {
                multiplyHandled = false;
                e.KeyChar = (char)('A' + (Properties.Settings.Default.RemapTenKeyMultiply - 1));
            }

            if (addHandled == true)
            {
                addHandled = false;
                e.KeyChar = (char)('A' + (Properties.Settings.Default.RemapTenKeyAdd - 1));
            }

            if (divideHandled == true)
            {
                divideHandled = false;
                e.KeyChar = (char)('A' + (Properties.Settings.Default.RemapTenKeyDivide - 1));
            }

        }
    }
}
