/*
 * Handles the board control's live updates, mouse hover and click input, keyboard modifiers and
 * layout switches. Real-time values arrive through NotifyRealTimeData, which moves itself onto the
 * UI thread before it updates the cells listed in ElementDic. Hover handlers draw rectangles on a
 * cell and its price row. Single and double clicks raise the new-order events, and the double
 * click only sends if its price matches the one saved by the preceding click. A message filter
 * watches key codes 16 and 17 while the cursor is over the control, to toggle the range highlight
 * and the pause state. The field prevPrice is shared between the click handlers, clickOrders
 * between the order-cell handlers, and shifted and controled between the filter and the key-up
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using tppcli.BoardControl;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using Weldaro.RealTimeData;
using Keyboard = System.Windows.Input.Keyboard;
using Cursor = System.Windows.Forms.Cursor;

namespace tppcli.BoardControl
{
    public partial class BoardBase : DevExpress.XtraEditors.XtraUserControl, IMessageFilter
    {
        /// <summary>
        /// Callers may be on any thread. Off the UI thread, the call is queued through
        /// UIInvokeThrottler with this same method as the callback, so the body below runs only on
        /// the UI thread. Elements not present in ElementDic are ignored.
        /// </summary>
        public void NotifyRealTimeData(RealTimeItem r, Element e, string s)
		{
            if (this.InvokeRequired)
            {
                UIInvokeThrottler.Enqueue(this, r, e, s, NotifyRealTimeData);
                return;
            }
            if (ElementDic.ContainsKey(e))
            {
                NumberDisplay n = ElementDic[e];
                // While TheWorld is set, the new text is stored in TheWorldString rather than
                // passed to ChangeText.
                if (n.TheWorld)
                {
                    n.TheWorldString = s;
                }
                else n.ChangeText(s);
            }

		}
		/// <summary>
		/// Clears the current item from every control and drops the real-time subscription for the
		/// board's element group.
		/// </summary>
		public void RemoveItem()
        {
            foreach (var ctrl in AllItems)
            {
                ctrl.PriceDecimalFlg = false;
                ctrl.RemoveItem(ItemKind, FutureKind, Code);
            }
            // The RealTimeItem is built from the current ItemKind, FutureKind and Code, so these
            // fields must be reset only after the controls and the manager have used them.
            var r = new RealTimeItem() { itemKind = ItemKind, futureKind = FutureKind, Code = Code };

            Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Delete(r, ElementGroup.板情報, Element.None, NotifyRealTimeData);

            ItemKind = ItemKind.None;
            FutureKind = FutureKind.なし;
            Code = "";
        }

		/// <summary>
		/// Highlights the hovered cell and the price cell on the same row. For the Nari, Over and
		/// Under order cells, it only outlines that single cell when it holds orders, leaving
		/// mouseover null so the shared block below is skipped. Order cells with no orders get no
		/// highlight.
		/// </summary>
		private void MouseEnterFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
		{
			NumberDisplay mouseover = null;
            List<NumberDisplay> related = null;
            List<NumberDisplay> sameline = null;

            if (e.DisplayType == DisplayType.Ask)
            {
                mouseover = AskSizes[e.Index];
                sameline = AskPrices;
            }
            else if (e.DisplayType == DisplayType.Bid)
            {
                mouseover = BidSizes[e.Index];
                sameline = BidPrices;
            }
            else if (e.DisplayType == DisplayType.AskBlank)
            {
                mouseover = AskBlanks[e.Index];
                related = AskSizes;
                sameline = AskPrices;
            }
            else if (e.DisplayType == DisplayType.BidBlank)
            {
                mouseover = BidBlanks[e.Index];
                related = BidSizes;
                sameline = BidPrices;
            }
            else if (e.DisplayType == DisplayType.AskOrder)
            {
                if (AskOrders[e.Index].GetOrders().Count > 0)
                {
                    mouseover = AskOrders[e.Index];
                    sameline = AskPrices;
                }
            }
            else if (e.DisplayType == DisplayType.AskOrderNari)
            {
                if (AskOrderNari.GetOrders().Count > 0)
                {
                    AskOrderNari.DrawRectangle = true;
                    AskOrderNari.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.AskOrderOver)
            {
                if (AskOrderOver.GetOrders().Count > 0)
                {
                    AskOrderOver.DrawRectangle = true;
                    AskOrderOver.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.AskOrderUnder)
            {
                if (AskOrderUnder.GetOrders().Count > 0)
                {
                    AskOrderUnder.DrawRectangle = true;
                    AskOrderUnder.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.AskOrderInBidArea)
            {
                if (AskOrdersInBidArea[e.Index].GetOrders().Count > 0)
                {
                    mouseover = AskOrdersInBidArea[e.Index];
                    sameline = BidPrices;
                }
            }
            else if (e.DisplayType == DisplayType.AskOrderGap)
            {
                // Gap cells sit between two price rows, so they pair with the combined Prices list
                // and also light row Index+1 further down.
                if (AskOrderGaps[e.Index].GetOrders().Count > 0)
                {
                    mouseover = AskOrderGaps[e.Index];
                    sameline = Prices;
                }
            }
            else if (e.DisplayType == DisplayType.BidOrder)
            {
                if (BidOrders[e.Index].GetOrders().Count > 0)
                {
                    mouseover = BidOrders[e.Index];
                    sameline = BidPrices;
                }
            }
            else if (e.DisplayType == DisplayType.BidOrderNari)
            {
                if (BidOrderNari.GetOrders().Count > 0)
                {
                    BidOrderNari.DrawRectangle = true;
                    BidOrderNari.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.BidOrderOver)
            {
                if (BidOrderOver.GetOrders().Count > 0)
                {
                    BidOrderOver.DrawRectangle = true;
                    BidOrderOver.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.BidOrderUnder)
            {
                if (BidOrderUnder.GetOrders().Count > 0)
                {
                    BidOrderUnder.DrawRectangle = true;
                    BidOrderUnder.Invalidate();
                }
            }
            else if (e.DisplayType == DisplayType.BidOrderInAskArea)
            {
                if (BidOrdersInAskArea[e.Index].GetOrders().Count > 0)
                {
                    mouseover = BidOrdersInAskArea[e.Index];
                    sameline = AskPrices;
                }
            }
            else if (e.DisplayType == DisplayType.BidOrderGap)
            {
                if (BidOrderGaps[e.Index].GetOrders().Count > 0)
                {
                    mouseover = BidOrderGaps[e.Index];
                    sameline = Prices;
                }
            }
            // Earlier outlines on both boards are cleared first, so only the current row stays
            // outlined. Expand on the price cell is undone by MouseLeaveFunc, not here.
            if (sameline != null && mouseover != null)
            {
                foreach (var x in AskBoard)
                {
                    if (x.DrawRectangle)
                    {
                        x.DrawRectangle = false;
                        x.Invalidate();
                    }
                }
                foreach (var x in BidBoard)
                {
                    if (x.DrawRectangle)
                    {
                        x.DrawRectangle = false;
                        x.Invalidate();
                    }
                }
                mouseover.DrawRectangle = true;
                mouseover.Invalidate();
                sameline[e.Index].DrawRectangle = true;
                sameline[e.Index].Expand = true;
                sameline[e.Index].BringToFront();
                sameline[e.Index].Invalidate();
                if (e.DisplayType == DisplayType.AskOrderGap || e.DisplayType == DisplayType.BidOrderGap)
                {
                    sameline[e.Index + 1].DrawRectangle = true;
                    sameline[e.Index + 1].Invalidate();
                }
                // Keyboard here is the WPF input keyboard, read directly rather than from the
                // WinForms event args.
                if ((Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) > 0
                    || (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) > 0)
                {
                    // Only the blank cells set related. With Shift down, size rows 0 through Index
                    // are outlined, plus price rows 0 through Index-1, because the price at Index
                    // is already drawn above.
                    if (related != null)
                    {
                        for (int i = 0; i <= e.Index; i++)
                        {
                            related[i].DrawRectangle = true;
                            related[i].Invalidate();
                            if (i != e.Index)
                            {
                                sameline[i].DrawRectangle = true;
                                sameline[i].Invalidate();
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Removes every outline on both boards and collapses any expanded price cell, whichever
        /// cell the mouse left.
        /// </summary>
        private void MouseLeaveFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
        {
            foreach (var x in AskBoard)
            {
                if (x.DrawRectangle)
                {
                    x.DrawRectangle = false;
                    x.Invalidate();
                }
            }
            foreach (var x in BidBoard)
            {
                if (x.DrawRectangle)
                {
                    x.DrawRectangle = false;
                    x.Invalidate();
                }
            }
            foreach (var x in AskPrices)
            {
                if (x.Expand)
                {
                    x.Expand = false;
                    x.Invalidate();
                }
            }
            foreach (var x in BidPrices)
            {
                if (x.Expand)
                {
                    x.Expand = false;
                    x.Invalidate();
                }
            }
        }

        /// <summary>
        /// A single click fills BoardPrepareNewOrderEventArgs and raises BoardPrepareNewOrderEvent.
        /// It also records the price in prevPrice, which the double-click handler checks.
        /// </summary>
        private void MouseClickNewOrderFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
        {
            if (BoardPrepareNewOrderEvent != null)
            {
                var a = new BoardPrepareNewOrderEventArgs();
                NumberDisplay n = null;
                List<NumberDisplay> orderBlank = null;
                List<NumberDisplay> sameline = null;
                // Size cells take the side of their own board. Blank cells take the opposite side
                // and also collect the size list used for the cumulative quantity.
                if (e.DisplayType == DisplayType.Ask)
                {
                    n = AskSizes[e.Index];
                    sameline = AskPrices;
                    a.Side = Side.売;
                }
                else if (e.DisplayType == DisplayType.Bid)
                {
                    n = BidSizes[e.Index];
                    sameline = BidPrices;
                    a.Side = Side.買;
                }
                else if (e.DisplayType == DisplayType.AskBlank)
                {
                    n = AskBlanks[e.Index];
                    orderBlank = AskSizes;
                    sameline = AskPrices;
                    a.Side = Side.買;
                }
                else if (e.DisplayType == DisplayType.BidBlank)
                {
                    n = BidBlanks[e.Index];
                    orderBlank = BidSizes;
                    sameline = BidPrices;
                    a.Side = Side.売;
                }
                a.TotalQty = 0;
                if (orderBlank != null)
                {
                    // TotalQty sums the sizes from row 0 through the clicked row. For example,
                    // with AskSizes texts 100, 200 and 300, a click on the AskBlank at index 2
                    // gives 600.
                    for (int i = 0; i <= e.Index; i++)
                    {
                        a.TotalQty += orderBlank[i].Txt.ToLong();
                    }
                }
                if ((Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) > 0
                    || (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) > 0)
                {
                    // Shifted is set only for blank cells, even if Shift is held over a size cell.
                    if (orderBlank != null)
                    {
                        a.Shifted = true;
                    }
                }
                a.Price = sameline[e.Index].Txt.ToDecimal();
                a.PriceQty = n.Txt.ToLong();
                prevPrice = a.Price;
				BoardPrepareNewOrderEvent(this, a);
            }
        }
        /// <summary>
        /// Builds the same arguments as the single click, but raises BoardSendNewOrderEvent only
        /// when the price equals prevPrice from the preceding click.
        /// </summary>
        private void MouseDoubleClickNewOrderFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
        {
            if (BoardSendNewOrderEvent != null)
            {
                var a = new BoardPrepareNewOrderEventArgs();
                NumberDisplay n = null;
                List<NumberDisplay> orderBlank = null;
                List<NumberDisplay> sameline = null;
                if (e.DisplayType == DisplayType.Ask)
                {
                    n = AskSizes[e.Index];
                    sameline = AskPrices;
                    a.Side = Side.売;
                }
                else if (e.DisplayType == DisplayType.Bid)
                {
                    n = BidSizes[e.Index];
                    sameline = BidPrices;
                    a.Side = Side.買;
                }
                else if (e.DisplayType == DisplayType.AskBlank)
                {
                    n = AskBlanks[e.Index];
                    orderBlank = AskSizes;
                    sameline = AskPrices;
                    a.Side = Side.買;
                }
                else if (e.DisplayType == DisplayType.BidBlank)
                {
                    n = BidBlanks[e.Index];
                    orderBlank = BidSizes;
                    sameline = BidPrices;
                    a.Side = Side.売;
                }
                a.TotalQty = 0;
                if (orderBlank != null)
                {
                    for (int i = 0; i <= e.Index; i++)
                    {
                        a.TotalQty += orderBlank[i].Txt.ToLong();
                    }
                }
                if ((Keyboard.GetKeyStates(Key.LeftShift) & KeyStates.Down) > 0
                    || (Keyboard.GetKeyStates(Key.RightShift) & KeyStates.Down) > 0)
                {
                    if (orderBlank != null)
                    {
                        a.Shifted = true;
                    }
                }
                a.Price = sameline[e.Index].Txt.ToDecimal();
                a.PriceQty = n.Txt.ToLong();
                if (prevPrice == a.Price)
                {
                    BoardSendNewOrderEvent(this, a);
                    // Resetting prevPrice means a further double click needs a fresh single click
                    // at a matching price before it sends again.
                    prevPrice = 0;
                }

            }
        }
        private void BoardBase_MouseLeave(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Remembers the orders under the clicked order cell, for comparison on double click.
        /// </summary>
        private void MouseClickCorrectOrderFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
        {
            clickOrders = (sender as NumberDisplay).GetOrders();
        }

        private void BoardBase_MouseEnter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Cancels only when the double-clicked cell holds the same sequence of orders as the one
        /// clicked first, compared element by element in order. Clearing clickOrders stops a repeat
        /// double click from cancelling twice.
        /// </summary>
        private void MouseDoubleClickCorrectOrderFunc(object sender, NumberDisplay.NumberDisplayEventArgs e)
        {
			if (clickOrders != null)
			{
                var ls = (sender as NumberDisplay).GetOrders();
                if (clickOrders.SequenceEqual(ls))
                {
                    OrderControl.CancelMain(this, clickOrders, true);
                    clickOrders = null;
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Returns the first blank cell that reports MouseExist, checking ask blanks before bid
        /// blanks, or null if the mouse is over none.
        /// </summary>
        private NumberDisplay GetCurrentBlankCell()
        {
            foreach (var c in AskBlanks)
            {
                if (c.MouseExist)
                {
                    return c;
                }
            }
            foreach (var c in BidBlanks)
            {
                if (c.MouseExist)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on key-up of code 16. It clears shifted and replays MouseEnterFunc for the hovered
        /// blank cell, so the highlight is redrawn from the Shift state that MouseEnterFunc reads.
        /// </summary>
        private void shiftUp()
        {
            if (shifted)
            {
                shifted = false;

                var c = GetCurrentBlankCell();
                if (c != null)
                {
                    var a = new NumberDisplay.NumberDisplayEventArgs();
                    a.DisplayType = c.DisplayType;
                    a.Index = c.Index;
                    MouseEnterFunc(c, a);
                }
            }
        }
        /// <summary>
        /// Runs on key-up of code 17. It ends the pause through BoardPauseEvent when there are
        /// subscribers, and otherwise toggles locally through ChangeTheWorld.
        /// </summary>
        private void controlUp()
        {
            if (controled)
            {
                controled = false;
                if (BoardPauseEvent != null)
                {
                    BoardPauseEvent(this, new BoardPauseEventArgs() { Pause = false });
                }
                else ChangeTheWorld(false);
            }
        }
        /// <summary>
        /// Application-wide message filter, so it sees key messages for every window, not just this
        /// control. Key-downs count only while the cursor is inside ClientRectangle.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            Func<bool> mouseInControl = () =>
            {
                Point mousePos;
                try
                {
                    // Any exception from PointToClient is treated as the cursor being outside the
                    // control.
                    mousePos = this.PointToClient(Cursor.Position);
                }
                catch
                {
                    return false;
                }

                return ClientRectangle.Contains(mousePos);
            };
            const uint WM_KEYDOWN = 0x0100;
            const uint WM_KEYUP = 0x0101;

            if (m.Msg == WM_KEYDOWN)
            {
                // The !shifted check makes auto-repeated key-downs act only once, until the key-up
                // resets the flag.
                if ((Int32)m.WParam == 16 && !shifted && mouseInControl())
                {
                    shifted = true;

                    var c = GetCurrentBlankCell();
                    if (c != null)
                    {
                        var a = new NumberDisplay.NumberDisplayEventArgs();
                        a.DisplayType = c.DisplayType;
                        a.Index = c.Index;
                        MouseEnterFunc(c, a);
                    }
                    return true; // prevent bubbling of this keydown
                }
                // This branch does not return true, so the key-down still falls through to the
                // final return false.
                if ((Int32)m.WParam == 17 && !controled && mouseInControl())
                {
                    controled = true;
                    if (BoardPauseEvent != null)
                    {
                        BoardPauseEvent(this, new BoardPauseEventArgs() { Pause = true });
                    }
                    else
                    {
                        ChangeTheWorld(true);
                    }
                }
            }
            else if (m.Msg == WM_KEYUP)
            {
                // Key-ups are handled wherever the cursor is. The helpers act only if their flag
                // was set by a matching key-down.
                if ((Int32)m.WParam == 16)
                {
                    shiftUp();
                }
                if ((Int32)m.WParam == 17)
                {
                    controlUp();
                }
            }
            return false; // bubble this event further
        }
        /// <summary>
        /// Passes the flag to the size and price cells of both sides, not to the order cells, and
        /// shows or hides pictureEditPause to match.
        /// </summary>
        public void ChangeTheWorld(bool flg)
        {
            foreach (var ctrl in AskSizes.Concat(AskPrices).Concat(BidSizes).Concat(BidPrices))
            {
                ctrl.ChangeTheWorld(flg);
            }
            pictureEditPause.Visible = flg;
        }
        /// <summary>
        /// Stores the flag, then pushes it to every size cell and to the Over, Under and market
        /// size cells. Each cell is invalidated so it repaints.
        /// </summary>
        public void SetDispUnit(bool flg)
        {
            this.DispUnit = flg;
            foreach (var x in AskSizes)
            {
                x.DispUnit = flg;
                x.Invalidate();
            }
            foreach (var x in BidSizes)
            {
                x.DispUnit = flg;
                x.Invalidate();
            }
            List<NumberDisplay> ls = new List<NumberDisplay>();
            ls.Add(this.Over);
            ls.Add(this.Under);
            ls.Add(this.AskMarketSize);
            ls.Add(this.BidMarketSize);
            foreach (var x in ls)
            {
                x.DispUnit = flg;
                x.Invalidate();
            }

        }
        /// <summary>
        /// Shows or hides every order control, then moves the other controls. It does nothing while
        /// the board itself is hidden.
        /// </summary>
        public void SetDispOrder(bool flg)
        {
            if (!this.Visible) return;
            foreach (var x in AllOrderControls)
            {
                x.Key.Visible = flg;
                x.Key.Enabled = flg;
            }
            foreach (var x in Controls)
            {
                // pictureEditPause is never moved by this method.
                if ((Control)x != pictureEditPause)
                {
                    if (!AllOrderControls.ContainsKey((Control)x))
                    {
                        Point loc;
                        // Showing restores the position saved in AllControlLocations. Hiding takes
                        // X from that saved position minus 57 and keeps the Y currently recorded
                        // by ZoomLayout.
                        if (flg) loc = AllControlLocations[(Control)x];
                        else
                        {
                            Point p = AllControlLocations[(Control)x];
                            int left = p.X - 57;
                            p = ZoomLayout.GetOriginalLocation((Control)x);
                            loc = new Point(left, p.Y);
                        }
                        ZoomLayout.SetOriginalLocation((Control)x, loc);
                    }
                }
            }
            {
                // The new original width is the furthest right edge among visible child controls
                // plus 2. For example, a rightmost edge at 300 gives 302. The height is unchanged.
                Size size = new Size(0, ZoomLayout.GetOriginalBounds(this).Height);
                foreach (var x in Controls)
                {
                    if (((Control)x).Visible) size.Width = Math.Max(size.Width, ZoomLayout.GetOriginalBounds((Control)x).Right);
                }
                size.Width += 2;
                ZoomLayout.SetOriginalSize(this, size);
            }
        }

        /// <summary>
        /// The usual designer pattern: the components container is disposed only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
