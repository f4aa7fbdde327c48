/*
 * Handles the display side of an order-entry user control. It validates the order fields and opens
 * an extended input dialog, copying the time and gyakusasine fields into it and back on OK. It
 * fills the side, price and quantity from board events, shows or hides the board and info panels
 * and repositions the board to match, and recomputes the amount from quantity and price. It also
 * rewrites numeric-keypad operator keys typed into the code boxes into letters. That rewrite
 * depends on call order: MyKeyDown sets a shared flag and the KeyPress that follows consumes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using Weldaro.Definitions;
using Weldaro;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static tppcli.Config;
using AngleSharp.Dom;
using AngleSharp.Text;
using System.Media;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Web.UI.WebControls.WebParts;
using static DevExpress.Data.Helpers.FindSearchParser;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using tppcli.BoardControl;

namespace tppcli
{
    public partial class InputOrderControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Checks broker, side and code in that order and stops at the first one missing, with a
        /// prompt. It then seeds an InputOrderExt dialog from this control and copies its values
        /// back only when the dialog returns OK.
        /// </summary>
        private void ButtonExpantion_Click(object sender, EventArgs e)
        {
            if (GetSelectedBroker() == baseBrokerManager.BrokerTypeArgument.なし)
            {
                Utils.MyMessageBox(this,"証券会社を選択してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            if (!this.radioButtonGenbutu.Checked && !this.radioButtonMarginBuy.Checked && !this.radioButtonMarginSell.Checked)
            {
                Utils.MyMessageBox(this,"売買区分を入力してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            if (textEditCode.Text == "")
            {
                Utils.MyMessageBox(this,"銘柄コードを入力してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            InputOrderExt from = new InputOrderExt();
            from.Broker = GetSelectedBroker();

            from.Code = textEditCode.Text;
            from.ItemKind = ItemKind.Stock;
            from.FutureKind = FutureKind.なし;

            // Manual is required so the Location computed below is used instead of the default
            // placement.
            from.StartPosition = FormStartPosition.Manual;

            Form1 form = Form1.GetInstance();
            // Centers the dialog over the main form on both axes. For example, a form at X=100
            // with width 1000 and a dialog width of 400 gives 100 + 500 - 200 = 400.
            Point formStartPos = new Point(form.Location.X + form.Size.Width / 2 - from.Size.Width / 2,
                (form.Location.Y + form.Size.Height / 2) - (from.Size.Height / 2));
            from.Location = formStartPos;

            from.checkBoxSpecificTime.Checked = this.checkBoxSpecificTime.Checked;
            if (from.checkBoxSpecificTime.Checked)
            {
                from.timeEdit.EditValue = this.timeEdit.EditValue;
            }
            from.checkBoxGyakusasine.Checked = this.checkBoxGyakusasine.Checked;
            if (from.checkBoxGyakusasine.Checked)
            {
                from.comboBoxEditGyakusasineCondition.SelectedIndex = this.comboBoxEditGyakusasineCondition.SelectedIndex;
                from.tppSpinEditTriggerPrice.Text = this.tppSpinEditTriggerPrice.EditValue.ToString();
            }
            else
            {
                // With the checkbox off, the dialog's condition still gets a default that follows
                // the side: index 1 for margin sell, index 0 for cash or margin buy.
                if (this.radioButtonMarginSell.Checked)
                {
                    from.comboBoxEditGyakusasineCondition.SelectedIndex = 1;
                }
                else
                {
                    from.comboBoxEditGyakusasineCondition.SelectedIndex = 0;
                }
            }

            if (from.ShowDialog(this) == DialogResult.OK)
            {
                this.checkBoxSpecificTime.Checked = from.checkBoxSpecificTime.Checked;
                if (this.checkBoxSpecificTime.Checked)
                {
                    this.timeEdit.EditValue = from.timeEdit.EditValue;
                }
                else
                {
                    // An unchecked specific time is reset to DateTime.MinValue rather than left at
                    // the previous value.
                    this.timeEdit.EditValue = DateTime.MinValue;
                }

                this.checkBoxGyakusasine.Checked = from.checkBoxGyakusasine.Checked;
                if (this.checkBoxGyakusasine.Checked)
                {
                    this.comboBoxEditGyakusasineCondition.SelectedIndex = from.comboBoxEditGyakusasineCondition.SelectedIndex;
                    this.tppSpinEditTriggerPrice.Text = from.tppSpinEditTriggerPrice.Text;
                }
                else
                {
                    // Index -1 clears the selection and the trigger text is emptied, so nothing is
                    // left over once the checkbox is off.
                    this.comboBoxEditGyakusasineCondition.SelectedIndex = -1;
                    this.tppSpinEditTriggerPrice.Text = "";
                }
            }
            // Runs after both the OK and the cancel path, because a form shown with ShowDialog is
            // not disposed when it closes.
            from.Dispose();
        }

        public void SetDispOrder(bool flg)
        {
            this.boardBase1.SetDispOrder(flg);
        }

        /// <summary>
        /// The side radios are driven by the board only when BoardDontInputSide is false. Otherwise
        /// only the price, quantity and order method are written.
        /// </summary>
        public void BoardPrepareNewOrderEvent(object sender, BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            if (!Properties.Settings.Default.BoardDontInputSide)
            {
                if (e.Side == Side.買)
                {
                    // On buy, a side already chosen (cash or margin buy) is kept.
                    // StockDefaultBaibaiKbn picks one only when neither is checked. Any other
                    // default shows a prompt and returns before the price and quantity are
                    // written.
                    if (!radioButtonGenbutu.Checked && !radioButtonMarginBuy.Checked)
                    {
                        var kbn = (StockBaibaiKbn)Properties.Settings.Default.StockDefaultBaibaiKbn;
                        if (kbn == StockBaibaiKbn.現物買)
                        {
                            radioButtonGenbutu.Checked = true;
                            radioButtonMarginBuy.Checked = false;
                        }
                        else if (kbn == StockBaibaiKbn.信用新規買)
                        {
                            radioButtonGenbutu.Checked = false;
                            radioButtonMarginBuy.Checked = true;
                        }
                        else
                        {
                            Utils.MyMessageBox(this,"売買区分を選択してください", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                            return;
                        }                        
                    }
                    radioButtonMarginSell.Checked = false;
                }
                if (e.Side == Side.売)
                {
                    this.radioButtonGenbutu.Checked = false;
                    this.radioButtonMarginBuy.Checked = false;
                    this.radioButtonMarginSell.Checked = true;
                    // Sell also moves radioGroupBaibaiKbn2 to index 2; the buy path leaves that
                    // group unchanged.
                    this.radioGroupBaibaiKbn2.SelectedIndex = 2;
                }
            }
            // The price is written to both the primary and the second editor so the two stay in
            // step.
            this.textEditPrice.Text = e.Price.ToString();
            this.tppSpinEditPrice2.Text = e.Price.ToString();
            // The quantity is replaced only when the event is Shifted, and then with TotalQty;
            // otherwise the current quantity stays.
            if (e.Shifted)
            {
                this.textEditQty.Text = e.TotalQty.ToString();
                this.tppSpinEditQty2.Text = e.TotalQty.ToString();
            }
            // Every call that gets this far ends with radioButtonSasine checked and
            // radioGroupOrderMethod2 at index 1.
            this.radioButtonSasine.Checked = true;
            this.radioGroupOrderMethod2.SelectedIndex = 1;
        }

        /// <summary>
        /// The event args are ignored; SendOrder works from whatever this control currently holds,
        /// as filled by BoardPrepareNewOrderEvent.
        /// </summary>
        public void BoardSendNewOrderEvent(object sender, BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            SendOrder();
        }

        public void SetDispBoard(bool flg)
        {
            this.boardBase1.Visible = flg;
        }

        /// <summary>
        /// The board is loaded or cleared only for codes of at least 4 characters. Shorter codes
        /// leave the board as it was, though its position below is still updated.
        /// </summary>
        private void boardBase1_VisibleChanged(object sender, EventArgs e)
        {
            if (textEditCode.Text.Length >= 4)
            {
                if (boardBase1.Visible)
                {
                    // The unit text is converted with ToInt and passed along with the code, then
                    // the order display follows the DispBoardOrder setting.
                    boardBase1.SetItem(ItemKind.Stock, FutureKind.なし, textEditCode.Text, textEditUnit.Text.ToInt());
                    boardBase1.SetDispOrder(ParentController.Setting.DispBoardOrder);
                }
                else
                {
                    boardBase1.RemoveItem();
                }
            }

            // The board's X comes from InitBoardBaseLocation while the info panel is shown and
            // from InitBoardInfoLocation while it is hidden. The current original Y is kept.
            // Setting this through ZoomLayout's original location keeps it consistent when zoom is
            // applied.
            if (boardInfo1.Visible)
            {
                ZoomLayout.SetOriginalLocation(this.boardBase1, new System.Drawing.Point(this.InitBoardBaseLocation.X, ZoomLayout.GetOriginalLocation(this.boardBase1).Y));
            }
            else
            {
                ZoomLayout.SetOriginalLocation(this.boardBase1, new System.Drawing.Point(this.InitBoardInfoLocation.X, ZoomLayout.GetOriginalLocation(this.boardBase1).Y));
            }
        }

        /// <summary>
        /// Applies the same X rule as boardBase1_VisibleChanged immediately, so the board moves as
        /// soon as the info panel's visibility is set.
        /// </summary>
        public void SetDispInfo(bool flg)
        {
            this.boardInfo1.Visible = flg;
            if (flg)
            {
                ZoomLayout.SetOriginalLocation(this.boardBase1, new System.Drawing.Point(this.InitBoardBaseLocation.X, ZoomLayout.GetOriginalLocation(this.boardBase1).Y));
            }
            else
            {
                ZoomLayout.SetOriginalLocation(this.boardBase1, new System.Drawing.Point(this.InitBoardInfoLocation.X, ZoomLayout.GetOriginalLocation(this.boardBase1).Y));
            }
        }

        /// <summary>
        /// A remap setting of 0 turns remapping off for that key. A nonzero setting only sets a
        /// flag here; the character itself is replaced in the KeyPress that follows.
        /// </summary>
        private void MyKeyDown(object sender, KeyEventArgs e)
        {
            if (Properties.Settings.Default.RemapTenKeySubtract != 0)
            {
                if (e.KeyCode == Keys.Subtract)
                {
                    subtractHandled = true;
                }
            }
            if (Properties.Settings.Default.RemapTenKeyDivide != 0)
            {
                if (e.KeyCode == Keys.Divide)
                {
                    divideHandled = true;
                }
            }
            if (Properties.Settings.Default.RemapTenKeyAdd != 0)
            {
                if (e.KeyCode == Keys.Add)
                {
                    addHandled = true;
                }
            }
            if (Properties.Settings.Default.RemapTenKeyMultiply != 0)
            {
                if (e.KeyCode == Keys.Multiply)
                {
                    multiplyHandled = true;
                }
            }
        }
        private void textEditCode_KeyDown(object sender, KeyEventArgs e)
        {
            MyKeyDown(sender, e);
        }
        /// <summary>
        /// Each flag is cleared as it is used, so only the key press right after the marked key
        /// down is rewritten. A setting n maps to ConsoleKey.A + n - 1 as a character: 1 gives 'A'
        /// and 3 gives 'C'.
        /// </summary>
        private void MyKeyPress(object sender, KeyPressEventArgs e)
        {
            if (subtractHandled)
            {
                subtractHandled = false;
                e.KeyChar = (char)(ConsoleKey.A + (Properties.Settings.Default.RemapTenKeySubtract - 1));
            }
            if (multiplyHandled)
            {
                multiplyHandled = false;
                e.KeyChar = (char)(ConsoleKey.A + (Properties.Settings.Default.RemapTenKeyMultiply - 1));
            }
            if (addHandled)
            {
                addHandled = false;
                e.KeyChar = (char)(ConsoleKey.A + (Properties.Settings.Default.RemapTenKeyAdd - 1));
            }
            if (divideHandled)
            {
                divideHandled = false;
                e.KeyChar = (char)(ConsoleKey.A + (Properties.Settings.Default.RemapTenKeyDivide - 1));
            }
        }
        private void textEditCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyKeyPress(sender, e);
        }
        private void textEditCode2_KeyDown(object sender, KeyEventArgs e)
        {
            MyKeyDown(sender, e);
        }
        private void textEditCode2_KeyPress(object sender, KeyPressEventArgs e)
        {
            MyKeyPress(sender, e);
        }
        /// <summary>
        /// On entering the quantity box, its text is selected according to the unit value from
        /// textEditUnit.
        /// </summary>
        private void textEditQty_Enter_1(object sender, EventArgs e)
        {
            Utils.SelectStringQty(this.textEditUnit.Text.ToInt(), this.textEditQty, false);
        }

        private void textEditQty_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcAmount();
        }

        private void textEditPrice_EditValueChanged(object sender, EventArgs e)
        {
            this.CalcAmount();
        }

        /// <summary>
        /// Called from both the quantity and the price change handlers. If either field is empty
        /// the amount is cleared; otherwise it is qty times price in decimal. For example, 300 and
        /// 1520.5 give 456150.0.
        /// </summary>
        private void CalcAmount()
        {
            if (this.textEditQty.Text == "" || this.textEditPrice.Text == "")
            {
                this.textEditAmount.Text = "";
            }
            else
            {
                int qty = this.textEditQty.Text.ToInt();
                decimal price = this.textEditPrice.Text.ToDecimal();
                decimal amount = qty * price;
                this.textEditAmount.Text = amount.ToString();
            }
        }

        /// <summary>
        /// Uses the same 4-character threshold as the board, so the two panels load and clear under
        /// the same condition.
        /// </summary>
        private void boardInfo1_VisibleChanged(object sender, EventArgs e)
        {
            if (textEditCode.Text.Length >= 4)
            {
                if (boardInfo1.Visible)
                {
                    boardInfo1.SetItem(ItemKind.Stock, FutureKind.なし, textEditCode.Text);
                }
                else
                {
                    boardInfo1.RemoveItem();
                }
            }
        }

        private void comboBoxEditMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only shown when ConfirmSelectPTS is on. The message is a warning only; the selected
            // market stays in place.
            if (Properties.Settings.Default.ConfirmSelectPTS)
            {
                if (comboBoxEditMarket.Text == "PTS" || comboBoxEditMarket.Text == "Chi-X" || comboBoxEditMarket.Text == "JAX" || comboBoxEditMarket.Text == "JNX")
                {
                    Utils.MyMessageBox(this, "PTS、JNX、Chi-X、JAX市場が選択されました。ご注意ください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                }
            }
        }

        /// <summary>
        /// Disposes the components container before the base control when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
