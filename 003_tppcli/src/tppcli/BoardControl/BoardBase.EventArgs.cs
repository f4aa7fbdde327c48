/*
 * Nested in BoardBase, these types carry a pause flag and the side, price, quantities and shift
 * flag of an order, with one delegate type for each kind of notification.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using Weldaro.Definitions;

namespace tppcli.BoardControl
{
    public partial class BoardBase : XtraUserControl, IMessageFilter
    {
        public class BoardPauseEventArgs : EventArgs
        {
            public bool Pause;
        }

        public class BoardPrepareNewOrderEventArgs : EventArgs
        {
            public Side Side;
            public decimal Price;
            public long PriceQty;
            public long TotalQty;
            public bool Shifted;
        }

        public delegate void BoardPauseEventHandler(object sender, BoardPauseEventArgs e);
        public delegate void BoardPrepareNewOrderEventHandler(object sender, BoardPrepareNewOrderEventArgs e);
        /// <summary>
        /// Takes the same argument class as the prepare handler, so a new order carries the same
        /// fields as a prepared one.
        /// </summary>
        public delegate void BoardNewOrderEventHandler(object sender, BoardPrepareNewOrderEventArgs e);
    }
}
