/*
 * Holds the per-panel settings of an order-input panel, stored in a dictionary keyed by the
 * panel's Guid. Clone copies an instance, including its nested board-order settings.
 */
using System;
using Weldaro.Definitions;

namespace tppcli
{
    public partial class Form1
    {
        /// <summary>
        /// Settings of one order-input panel, saved as JSON by the panel's Guid.
        /// </summary>
        public class InputOrderSetting
        {
            public Guid Guid { get; set; }
            public int DisplayNumber { get; set; }
            /// <summary>
            /// Initializers give a new panel defaults: board and board order shown, toolbar
            /// visible, zoom 1.0, stock item kind and empty strings. The other flags start false.
            /// </summary>
            public bool DispBoard { get; set; } = true;
            public bool DispBoardOrder { get; set; } = true;
            public bool DispUnit { get; set; }
            public bool DispBoardInfo { get; set; }
            public bool Link { get; set; }
            public bool ClearWhenSend { get; set; }
            public bool ToolBarVisible { get; set; } = true;
            public float ZoomScale { get; set; } = 1.0f;
            public bool ZoomLocked { get; set; }
            public ItemKind ItemKind { get; set; } = ItemKind.Stock;
            public FutureKind FutureKind { get; set; }
            public string Code { get; set; } = "";
            public bool AutoLargeOrder { get; set; }
            public bool ClearBuySellButtonWhenOrdered { get; set; }
            /// <summary>
            /// A fresh BoardOrderSetting is created per instance, so two new settings never share
            /// one board object.
            /// </summary>
            public BoardOrderSetting BoardSetting { get; set; } = new BoardOrderSetting();

            /// <summary>
            /// Values of the board-order panel's controls.
            /// </summary>
            public class BoardOrderSetting
            {
                public bool DispBoardInfo { get; set; }
                public long Qty { get; set; }
                public decimal Price { get; set; }
                public string OrderCondition { get; set; } = "";
                public int OpenClose { get; set; }
                public string Market { get; set; } = "";
                public int MarginKbnBuy { get; set; }
                public int MarginKbnSell { get; set; }
                public int GenbutuMarginKbn { get; set; }
                public string Broker { get; set; } = "";
                public string AzukariKbn { get; set; } = "";
            }

            public InputOrderSetting Clone()
            {
                // Round-trips through Json.NET to get a deep copy: the result has its own
                // BoardOrderSetting. Only what Json.NET serializes is carried over, which here is
                // every public get/set property.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<InputOrderSetting>(Newtonsoft.Json.JsonConvert.SerializeObject(this));
            }
        }
    }
}
