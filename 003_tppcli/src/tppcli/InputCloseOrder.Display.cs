/*
 * Event handlers for the close-order form's display. They save toggle and window-position choices
 * into Properties.Settings.Default, show or clear the board and board-info panels for the current
 * Position, and move the board sideways depending on whether the info panel is visible. Most
 * layout changes end by recomputing the form size with GetWindowSize, but only once Showned has
 * been set when the form is first shown. Board events feed back into the order inputs: a prepared
 * order copies its price into the price box, and a send request goes straight to the send button
 * handler. Several handlers act only when the runtime type is exactly InputCloseOrder, so derived
 * forms skip them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace tppcli
{
    public partial class InputCloseOrder : DevExpress.XtraEditors.XtraForm
    {
        private void checkButtonDispUnit_CheckedChanged(object sender, EventArgs e)
        {
            // While the button is disabled, check changes neither save the setting nor update the
            // board.
            if (checkButtonDispUnit.Enabled == false) return;
            Properties.Settings.Default.CloseOrderDispUnit = checkButtonDispUnit.Checked;
            boardBase1.SetDispUnit(Properties.Settings.Default.CloseOrderDispUnit);
        }

        private void checkButtonDispOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonDispOrder.Enabled == false) return;
            Properties.Settings.Default.CloseOrderDispBoardOrder = checkButtonDispOrder.Checked;
            boardBase1.SetDispOrder(Properties.Settings.Default.CloseOrderDispBoardOrder);
            // Before the first show, Showned is false and sizing is left to the resize done when
            // the form becomes visible.
            if (Showned)
                this.Size = GetWindowSize();
        }

        private void boardBase1_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (boardBase1.Visible)
            {
                // A unit of 1 is kept for non-stock items and for stocks that the StockInfoManager
                // lookup by broker and code does not find.
                int unit = 1;
                if (Position.ItemKind == Weldaro.Definitions.ItemKind.Stock)
                {
                    Weldaro.StockInfo stockInfo = Weldaro.StockInfoManager.GetInstance().Find(Position.BrokerType, Position.Code);
                    if (stockInfo != null) unit = stockInfo.unit;
                }
                boardBase1.SetItem(Position.ItemKind, Position.FutureKind, Position.Code, unit);
                // The saved display-order setting is applied again after SetItem, so the board
                // shows the stored choice for the new item.
                boardBase1.SetDispOrder(Properties.Settings.Default.CloseOrderDispBoardOrder);
            }
            else
                boardBase1.RemoveItem();
            // The board's X depends on the info panel: with the panel visible the board goes to
            // InitBoardBaseLocation.X, otherwise it takes the panel's initial X. Y is kept.
            if (boardInfo1.Visible)
                boardBase1.Location = new System.Drawing.Point(this.InitBoardBaseLocation.X, this.boardBase1.Location.Y);
            else
                boardBase1.Location = new System.Drawing.Point(this.InitBoardInfoLocation.X, this.boardBase1.Location.Y);
            if (Showned)
                this.Size = GetWindowSize();
        }

        private void boardInfo1_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (boardInfo1.Visible)
            {
                boardInfo1.SetItem(Position.ItemKind, Position.FutureKind, Position.Code);
                // Uses the same positioning as boardBase1_VisibleChanged, so the board follows the
                // info panel whichever control changed visibility last.
                boardBase1.Location = new System.Drawing.Point(this.InitBoardBaseLocation.X, this.boardBase1.Location.Y);
            }
            else
            {
                boardInfo1.RemoveItem();
                boardBase1.Location = new System.Drawing.Point(this.InitBoardInfoLocation.X, this.boardBase1.Location.Y);
            }
            if (Showned)
                this.Size = GetWindowSize();
        }

        public void BoardPreparedNewOrderEvent(object sender, BoardControl.BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            // If radioButtonNariyuki is checked, the choice switches to radioButtonSasine before
            // the board's price is written into textEditPrice.
            if (this.radioButtonNariyuki.Checked)
            {
                this.radioButtonNariyuki.Checked = false;
                this.radioButtonSasine.Checked = true;
            }
            this.textEditPrice.Text = e.Price.ToString();
        }

        private void InputCloseOrder_VisibleChanged(object sender, EventArgs e)
        {
            if (DesignMode) return;
            if (this.GetType() == typeof(InputCloseOrder))
            {
                if (this.Visible == false)
                {
                    // Hiding the form is reported through OnClose. The null-conditional call skips
                    // this when no handler is attached.
                    this.OnClose?.Invoke(this);
                }
                else
                {
                    PlaySound.PlayItemNameSound(Position.ItemKind, Position.FutureKind, Position.Code);
                    // Showned is set before resizing. From then on, the visibility and
                    // display-order handlers also recompute the size.
                    Showned = true;
                    this.Size = GetWindowSize();
                }
            }
        }

        private void checkButtonDisplayInputCloseOrderExtension_CheckedChanged(object sender, EventArgs e)
        {
            if (this.GetType() == typeof(InputCloseOrder))
            {
                // 拡張機能表示
                bool flg = this.checkButtonDisplayInputCloseOrderExtension.Checked;

                Properties.Settings.Default.DisplayInputCloseOrderExtension = flg;
                this.checkBoxSpecificTime.Visible = flg;
                this.checkBoxGyakusasine.Visible = flg;
                this.groupBoxSpecificTime.Visible = flg;
                this.groupBoxGyakusasine.Visible = flg;
                // MoveControls holds each control's position for the expanded layout. When the
                // extension is hidden, each control moves up by groupBoxSpecificTime's height. For
                // example, a control stored at Y=200 with a 60-pixel group box ends at Y=140.
                if (flg)
                {
                    foreach (KeyValuePair<System.Windows.Forms.Control, System.Drawing.Point> pair in this.MoveControls)
                        pair.Key.Location = new System.Drawing.Point(pair.Value.X, pair.Value.Y);
                }
                else
                {
                    foreach (KeyValuePair<System.Windows.Forms.Control, System.Drawing.Point> pair in this.MoveControls)
                        pair.Key.Location = new System.Drawing.Point(pair.Value.X, pair.Value.Y - this.groupBoxSpecificTime.Size.Height);
                }
                this.Size = GetWindowSize();
            }
        }

        private void comboBoxEditSOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            LicenseBehavor lb = LicenseBehavors.GetLicenseBehabor();
            // Index 2 is refused when the license's EnableAutoSorOrder is false. A message is
            // shown, the selection is reset to index 0, and the return skips saving 2.
            if (lb.EnableAutoSorOrder == false && this.comboBoxEditSOR.SelectedIndex == 2)
            {
                Utils.MyMessageBox(this, lb.Name + "ではオートSORを選択出来ません", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                this.comboBoxEditSOR.SelectedIndex = 0;
                return;
            }
            Properties.Settings.Default.FutureSORMode = this.comboBoxEditSOR.SelectedIndex;
        }

        private void InputCloseOrder_LocationChanged(object sender, EventArgs e)
        {
            // The location is saved to a separate setting for each exact form type, together with
            // a flag marking it as saved. Any other type saves nothing.
            if (this.GetType() == typeof(InputCloseOrder))
            {
                Properties.Settings.Default.SavedCloseOrderLocation = this.Location;
                Properties.Settings.Default.SavedCloseOrderLocationFlg = true;
            }
            else if (this.GetType() == typeof(InputActualOrder))
            {
                Properties.Settings.Default.SavedActualOrderLocation = this.Location;
                Properties.Settings.Default.SavedActualOrderLocationFlg = true;
            }
            else if (this.GetType() == typeof(InputTrailingStop))
            {
                Properties.Settings.Default.SavedTrailingStopLocation = this.Location;
                Properties.Settings.Default.SavedTrailingStopLocationFlg = true;
            }
        }

        public void BoardSendNewOrderEvent(object sender, BoardControl.BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            // Sending from the board reuses the send button's click path, passing along the
            // board's event args.
            simpleButtonSend_Click(sender, e);
        }

        private void comboBoxEditMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.ConfirmSelectPTS)
            {
                // The warning appears only when ConfirmSelectPTS is on and the combo text exactly
                // matches one of the four listed market names.
                if (this.comboBoxEditMarket.Text == "PTS" || this.comboBoxEditMarket.Text == "Chi-X" || this.comboBoxEditMarket.Text == "JNX" || this.comboBoxEditMarket.Text == "JAX")
                    Utils.MyMessageBox(this, "PTS、JNX、Chi-X、JAX市場が選択されました。ご注意ください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on managed disposal. The base class then
            // releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
