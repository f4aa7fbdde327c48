/*
 * Corrects or cancels an existing order. The constructor fills the inputs from the order it is
 * given. The correct button checks the price, then builds a CommandCorrectOrder from a clone of
 * the order, with the Correct* fields taken from the inputs. The cancel button builds a cancel
 * request from the order itself. Either request is stored as a saved order when time specification
 * is checked; otherwise a correction goes through brokerManager and a cancellation through
 * OrderControl.CancelMain. RestoreOrder refills the form from a saved order and keeps that order's
 * Guid so that saving again reuses it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
    /// <summary>
    /// 注文訂正・取消。時間指定のときは保存注文にする
    /// </summary>
    public partial class InputCorrectOrder : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Not set by the constructor; the caller must assign it before a correction is sent
        /// without a time, since the correct button uses it without a null check.
        /// </summary>
        public baseBrokerManager brokerManager;
        public Order Order;
        private Guid SaveGuid = Guid.Empty;

        public InputCorrectOrder(Order order)
        {
            InitializeComponent();
            Order = order;
            this.Text = "注文訂正・取消";
            labelControlOrder.Text = String.Format("{0} {1} {2}\n{3} {4:#,0}株 {5:#,0.##} {6}", order.BrokerType, order.Name, order.Code, order.DispBaibaiKbn, order.Qty, order.Price, order.OrderCondition);
            // A price of 0 is read as a market (成行) order, so exactly one of the two radio buttons
            // ends up checked.
            radioButtonNariyuki.Checked = order.Price == 0;
            radioButtonSasine.Checked = order.Price != 0;
            textEditPrice.Text = order.Price.ToString("0.##");
            textEditQty.Text = order.Qty.ToString();
            textEditTriggerPrice.Text = order.StopTriggerPrice.ToString("0.##");
            // The trigger price can be edited only for 逆指値 orders, but MakeCommand copies this box
            // for every order kind.
            textEditTriggerPrice.Enabled = order.OrderKind == OrderKind.逆指値;
            timeEdit.Time = DateTime.Now;
            timeEdit.Enabled = false;
            checkButtonDisplayInputCorrectOrderExtension.Checked = Properties.Settings.Default.DisplayInputCorrectOrderExtension;
            // Assigning Checked raises no CheckedChanged event when the value is unchanged, so the
            // handler is called directly to make the time group's visibility match the saved
            // setting.
            checkButtonDisplayInputCorrectOrderExtension_CheckedChanged(null, null);
        }

        private CommandCorrectOrder MakeCommand()
        {
            CommandCorrectOrder cmd = new CommandCorrectOrder();
            cmd.IsFuture = Order.ItemKind == ItemKind.Future;
            // The clone receives the Correct* values, so the Order shown in this form is left
            // unchanged if the user sends nothing.
            cmd.Arg.Order = Order.Clone();
            cmd.Arg.OrderCondition = Order.OrderCondition;
            cmd.Arg.CorrectNariyukiOrSasine = radioButtonNariyuki.Checked ? CorrectOrderArgument.NariyukiOrSasine.Nariyuki : CorrectOrderArgument.NariyukiOrSasine.Sasine;
            // A market correction always carries price 0, whatever is in the price box.
            cmd.Arg.Order.CorrectPrice = radioButtonNariyuki.Checked ? 0 : textEditPrice.Text.ToDecimal();
            cmd.Arg.Order.CorrectQty = (uint)textEditQty.Text.ToLong();
            cmd.Arg.Order.CorrectStopTriggerPrice = textEditTriggerPrice.Text.ToDecimal();
            cmd.Arg.Order.CorrectStopTriggerDir = Order.StopTriggerDir;
            return cmd;
        }

        private void SaveOrder(Command cmd)
        {
            SavedOrder so = new SavedOrder();
            // Combines today's date with the time of day from timeEdit; for example, 14:30:00 in
            // the editor gives 14:30:00 today.
            so.SpecificTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, timeEdit.Time.Hour, timeEdit.Time.Minute, timeEdit.Time.Second);
            if (cmd is CommandCorrectOrder)
            {
                so.CorrectOrder = cmd as CommandCorrectOrder;
                so.MakeSavedOrder(DispBaibaiKbn.注文訂正);
            }
            else
            {
                so.CancelOrder = cmd as CommandCancelOrder;
                so.MakeSavedOrder(DispBaibaiKbn.注文取消);
            }
            // Set only when the form was filled by RestoreOrder, so editing a saved order carries
            // over its Guid.
            if (SaveGuid != Guid.Empty)
                so.Guid = SaveGuid;
            SavedOrderControl.GetInstance().AddSavedOrder(so);
        }

        private void simpleButtonCorrect_Click(object sender, EventArgs e)
        {
            // Only limit orders are checked; for example, a price of 0 with 指値 selected is
            // rejected, while 成行 ignores the box.
            if (radioButtonSasine.Checked && textEditPrice.Text.ToDecimal() <= 0)
            {
                Utils.MyMessageBox(this, "無効な指値です。", "入力エラー", MessageBoxButtons.OK);
                return;
            }
            CommandCorrectOrder cmd = MakeCommand();
            // A time-specified correction is stored without the confirmation prompt and is not
            // sent now.
            if (checkBoxSpecificTime.Checked)
            {
                SaveOrder(cmd);
                Close();
                return;
            }
            if (Properties.Settings.Default.ConfirmCorrectOrder)
            {
                string s = cmd.ToString() + "\n本当に送信してもよろしいですか？";
                if (Utils.MyMessageBox(this, s, "確認", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
            }
            brokerManager.AddCommand(Order.BrokerType, cmd, true);
            Close();
        }

        private void simpleButtonCancelOrder_Click(object sender, EventArgs e)
        {
            // Like a correction, a time-specified cancellation is stored instead of being sent.
            if (checkBoxSpecificTime.Checked)
            {
                SaveOrder(new CommandCancelOrder { Order = Order, IsFuture = Order.ItemKind == ItemKind.Future });
                Close();
                return;
            }
            // The form closes only when CancelMain returns true, so it stays open if the
            // cancellation does not go ahead.
            if (OrderControl.CancelMain(this, new List<Order> { Order }, false))
                Close();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 保存注文を編集する
        /// </summary>
        public void RestoreOrder(SavedOrder so)
        {
            SaveGuid = so.Guid;
            // Only a saved correction restores the price, quantity and trigger; a saved
            // cancellation restores just its time.
            if (so.CommandType == SavedOrder.EnumCommandType.Correct)
            {
                CorrectOrderArgument arg = so.CorrectOrder.Arg;
                radioButtonNariyuki.Checked = arg.CorrectNariyukiOrSasine == CorrectOrderArgument.NariyukiOrSasine.Nariyuki;
                radioButtonSasine.Checked = !radioButtonNariyuki.Checked;
                textEditPrice.Text = arg.Order.CorrectPrice.ToString();
                textEditQty.Text = arg.Order.CorrectQty.ToString();
                textEditTriggerPrice.Text = arg.Order.CorrectStopTriggerPrice.ToString();
            }
            // DateTime.MinValue marks a saved order that has no specified time.
            if (so.SpecificTime != DateTime.MinValue)
            {
                // The extension button is checked first so that its handler shows the time group;
                // if it were left unchecked, that handler would clear the checkbox set next.
                checkButtonDisplayInputCorrectOrderExtension.Checked = true;
                // This raises the license check, which can turn the checkbox off again.
                checkBoxSpecificTime.Checked = true;
                timeEdit.EditValue = so.SpecificTime;
            }
        }

        private void checkBoxSpecificTime_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSpecificTime.Checked)
            {
                LicenseBehavor licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                if (licenseBehavor.EnableTimeSpecificOrder == false)
                {
                    Utils.MyMessageBox(this, licenseBehavor.Name + "では時間指定注文は使用出来ません。", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    // Unchecking re-enters this handler with Checked false, which disables
                    // timeEdit before this call returns.
                    checkBoxSpecificTime.Checked = false;
                    return;
                }
            }
            timeEdit.Enabled = checkBoxSpecificTime.Checked;
        }

        private void checkButtonDisplayInputCorrectOrderExtension_CheckedChanged(object sender, EventArgs e)
        {
            // 拡張機能表示
            bool flg = checkButtonDisplayInputCorrectOrderExtension.Checked;
            // Stores the choice in the settings so the next form opens with the same state.
            Properties.Settings.Default.DisplayInputCorrectOrderExtension = flg;
            groupBoxSpecificTime.Visible = flg;
            // Hiding the group also clears time specification, so no hidden time setting stays in
            // effect.
            if (!flg)
                checkBoxSpecificTime.Checked = false;
        }

        private void textEditPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // The direction is worked out before the key filter; any key other than Up or Down
            // returns on the next line.
            Utils.SpinDir dir = e.KeyCode == Keys.Up ? Utils.SpinDir.Up : Utils.SpinDir.Down;
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)
                return;
            if (Order.ItemKind == ItemKind.Future)
                Utils.FuturePriceSpin(dir, Order.FutureKind, Order.Code, textEditPrice, 1);
            else
                Utils.PriceSpin(dir, Order.Code, textEditPrice, 1);
            // Marks the key as handled so the editor does not also process the arrow key itself.
            e.Handled = true;
        }

        private void InputCorrectOrder_LocationChanged(object sender, EventArgs e)
        {
            // Stores the form's position in the settings and sets the flag that says a position
            // was saved.
            Properties.Settings.Default.SavedCorrectOrderLocation = this.Location;
            Properties.Settings.Default.SavedCorrectOrderLocationFlg = true;
        }
    }
}
