/*
 * Implements an order-book control that shows ten ask and ten bid levels for one stock or futures
 * item and places the matching working orders beside those levels. The constructor gathers the
 * designer-created cells into per-side lists, maps realtime elements to cells, records layout
 * positions, and wires the mouse and price-format callbacks. SetItem moves the realtime
 * subscription to a new item and then pulls the current working orders. GetEnableOrderEvent
 * filters those orders into the Orders list, and PlaceOrder assigns each cached order to a cell by
 * comparing its price with the price texts now on screen; PlaceOrder also runs on every timer
 * tick. The load handler subscribes to the main form's working-order notification, and both
 * Disposed and the finalizer remove that subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Weldaro.Broker;
using Weldaro.Definitions;
using Weldaro.RealTimeData;

namespace tppcli.BoardControl
{
    /// <summary>
    /// 板ベースコントロール
    /// </summary>
    public partial class BoardBase : DevExpress.XtraEditors.XtraUserControl, IMessageFilter
    {
        /// <summary>
        /// 売数リスト
        /// </summary>
        List<NumberDisplay> AskSizes;
        /// <summary>
        /// 買数リスト
        /// </summary>
        List<NumberDisplay> BidSizes;
        /// <summary>
        /// 売気配リスト
        /// </summary>
        List<NumberDisplay> AskPrices;
        /// <summary>
        /// 買気配リスト
        /// </summary>
        List<NumberDisplay> BidPrices;
        /// <summary>
        /// 売板リスト
        /// </summary>
        List<NumberDisplay> AskBoard;
        /// <summary>
        /// 買板リスト
        /// </summary>
        List<NumberDisplay> BidBoard;
        /// <summary>
        /// 板構成項目リスト
        /// </summary>
        List<NumberDisplay> AllItems;
        /// <summary>
        /// 売数なしリスト
        /// </summary>
        List<NumberDisplay> AskBlanks;
        /// <summary>
        /// 買数なしリスト
        /// </summary>
        List<NumberDisplay> BidBlanks;
        /// <summary>
        /// 売注文リスト
        /// </summary>
        List<NumberDisplay> AskOrders;
        /// <summary>
        /// 買注文リスト
        /// </summary>
        List<NumberDisplay> BidOrders;
        /// <summary>
        /// 売方向気配エリア内買注文リスト
        /// </summary>
        List<NumberDisplay> AskOrdersInBidArea;
        /// <summary>
        /// 買方向気配エリア内売注文リスト
        /// </summary>
        List<NumberDisplay> BidOrdersInAskArea;
        /// <summary>
        /// 売方向気配間注文リスト
        /// </summary>
        List<NumberDisplay> AskOrderGaps;
        /// <summary>
        /// 買方向気配間注文リスト
        /// </summary>
        List<NumberDisplay> BidOrderGaps;

        /// <summary>
        /// 気配リスト
        /// </summary>
        List<NumberDisplay> Prices;
        /// <summary>
        /// 反転対象リスト
        /// </summary>
        List<NumberDisplay> ReverseTarget;
        /// <summary>
        /// 注文状態コントロール配置
        /// </summary>
        Dictionary<Control, Point> AllOrderControls;
        /// <summary>
        /// 各コントロールの配置
        /// </summary>
        Dictionary<Control, Point> AllControlLocations;
        /// <summary>
        /// 銘柄区分
        /// </summary>
        ItemKind ItemKind;
        /// <summary>
        /// 先物種別
        /// </summary>
        FutureKind FutureKind;
        /// <summary>
        /// 銘柄コード
        /// </summary>
        string Code;
        /// <summary>
        /// 単位
        /// </summary>
        int Unit;

        /// <summary>
        /// 前回の気配値
        /// </summary>
        decimal prevPrice;

        /// <summary>
        /// 超売りの単位表示
        /// </summary>
        public bool DispUnit { get; set; }

        /// <summary>
        /// リアルタイムデータ設定テーブル
        /// </summary>
        public Dictionary<Element, NumberDisplay> ElementDic = new Dictionary<Element, NumberDisplay>();

        /// <summary>
        /// 一時停止イベント
        /// </summary>
        public event BoardPauseEventHandler BoardPauseEvent;
        /// <summary>
        /// 新規発注準備中イベント
        /// </summary>
        public event BoardPrepareNewOrderEventHandler BoardPrepareNewOrderEvent;
        /// <summary>
        /// 新規発注送信イベント
        /// </summary>
        public event BoardNewOrderEventHandler BoardSendNewOrderEvent;

        /// <summary>
        /// 受注中取得処理完了までの間に表示しては行けない注文情報
        /// </summary>
        List<Order> Orders = new List<Order>();

        /// <summary>
        /// クリック時の発注View
        /// </summary>
        List<Order> clickOrders;

        /// <summary>
        /// SHIFTキー押下状態か
        /// </summary>
        bool shifted;

        /// <summary>
        /// CTRLキー押下状態か
        /// </summary>
        bool controled;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The constructor collects these designer cells into the level lists in ascending order,
        /// so index 0 of each list is level 1 (the best ask or bid) and index 9 is level 10.
        /// </summary>
        private NumberDisplay AskSize10;
        private NumberDisplay AskSize9;
        private NumberDisplay AskSize7;
        private NumberDisplay AskSize8;
        private NumberDisplay AskSize3;
        private NumberDisplay AskSize4;
        private NumberDisplay AskSize5;
        private NumberDisplay AskSize6;
        private NumberDisplay AskSize1;
        private NumberDisplay AskSize2;
        private NumberDisplay AskPrice1;
        private NumberDisplay AskPrice2;
        private NumberDisplay AskPrice3;
        private NumberDisplay AskPrice4;
        private NumberDisplay AskPrice5;
        private NumberDisplay AskPrice6;
        private NumberDisplay AskPrice7;
        private NumberDisplay AskPrice8;
        private NumberDisplay AskPrice9;
        private NumberDisplay AskPrice10;
        private NumberDisplay BidPrice10;
        private NumberDisplay BidPrice9;
        private NumberDisplay BidPrice8;
        private NumberDisplay BidPrice7;
        private NumberDisplay BidPrice6;
        private NumberDisplay BidPrice5;
        private NumberDisplay BidPrice4;
        private NumberDisplay BidPrice3;
        private NumberDisplay BidPrice2;
        private NumberDisplay BidPrice1;
        private NumberDisplay BidSize10;
        private NumberDisplay BidSize9;
        private NumberDisplay BidSize8;
        private NumberDisplay BidSize7;
        private NumberDisplay BidSize6;
        private NumberDisplay BidSize5;
        private NumberDisplay BidSize4;
        private NumberDisplay BidSize3;
        private NumberDisplay BidSize2;
        private NumberDisplay BidSize1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private NumberDisplay Under;
        private NumberDisplay Over;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private NumberDisplay AskMarketSize;
        private NumberDisplay BidMarketSize;
        /// <summary>
        /// The blank cells are wired like the size cells, so a click there uses the new-order
        /// handlers just as a click on a size cell does.
        /// </summary>
        private NumberDisplay BidBlank1;
        private NumberDisplay BidBlank2;
        private NumberDisplay BidBlank3;
        private NumberDisplay BidBlank4;
        private NumberDisplay BidBlank5;
        private NumberDisplay BidBlank6;
        private NumberDisplay BidBlank7;
        private NumberDisplay BidBlank8;
        private NumberDisplay BidBlank9;
        private NumberDisplay BidBlank10;
        private NumberDisplay AskBlank10;
        private NumberDisplay AskBlank9;
        private NumberDisplay AskBlank8;
        private NumberDisplay AskBlank7;
        private NumberDisplay AskBlank6;
        private NumberDisplay AskBlank5;
        private NumberDisplay AskBlank4;
        private NumberDisplay AskBlank3;
        private NumberDisplay AskBlank2;
        private NumberDisplay AskBlank1;
        private DevExpress.XtraEditors.LabelControl labelOrderAsk;
        private DevExpress.XtraEditors.LabelControl labelOrderBid;
        private NumberDisplay AskOrder10;
        private NumberDisplay AskOrder9;
        private NumberDisplay AskOrder8;
        private NumberDisplay AskOrder7;
        private NumberDisplay AskOrder6;
        private NumberDisplay AskOrder5;
        private NumberDisplay AskOrder4;
        private NumberDisplay AskOrder3;
        private NumberDisplay AskOrder2;
        private NumberDisplay AskOrder1;
        /// <summary>
        /// When PlaceOrder finds a buy order whose price equals an ask price cell, it puts the
        /// order here. The AskOrderInBidArea cells hold the mirror case: sell orders priced at a
        /// bid level.
        /// </summary>
        private NumberDisplay BidOrderInAskArea10;
        private NumberDisplay BidOrderInAskArea9;
        private NumberDisplay BidOrderInAskArea8;
        private NumberDisplay BidOrderInAskArea7;
        private NumberDisplay BidOrderInAskArea6;
        private NumberDisplay BidOrderInAskArea5;
        private NumberDisplay BidOrderInAskArea4;
        private NumberDisplay BidOrderInAskArea3;
        private NumberDisplay BidOrderInAskArea2;
        private NumberDisplay BidOrderInAskArea1;
        private NumberDisplay BidOrder10;
        private NumberDisplay BidOrder9;
        private NumberDisplay BidOrder8;
        private NumberDisplay BidOrder7;
        private NumberDisplay BidOrder6;
        private NumberDisplay BidOrder5;
        private NumberDisplay BidOrder4;
        private NumberDisplay BidOrder3;
        private NumberDisplay BidOrder2;
        private NumberDisplay BidOrder1;
        private NumberDisplay AskOrderInBidArea10;
        private NumberDisplay AskOrderInBidArea9;
        private NumberDisplay AskOrderInBidArea8;
        private NumberDisplay AskOrderInBidArea7;
        private NumberDisplay AskOrderInBidArea6;
        private NumberDisplay AskOrderInBidArea5;
        private NumberDisplay AskOrderInBidArea4;
        private NumberDisplay AskOrderInBidArea3;
        private NumberDisplay AskOrderInBidArea2;
        private NumberDisplay AskOrderInBidArea1;
        /// <summary>
        /// PlaceOrder sends market orders here, split by side, and never compares their price with
        /// the board.
        /// </summary>
        private NumberDisplay AskOrderNari;
        private NumberDisplay BidOrderNari;
        /// <summary>
        /// The 19 gap cells per side sit between the 20 rows of Prices. Gap1 lies between
        /// AskPrice10 and AskPrice9, Gap10 between AskPrice1 and BidPrice1, and Gap19 between
        /// BidPrice9 and BidPrice10. PlaceOrder fills them with limit orders priced strictly
        /// between two shown prices.
        /// </summary>
        private NumberDisplay AskOrderGap19;
        private NumberDisplay AskOrderGap18;
        private NumberDisplay AskOrderGap17;
        private NumberDisplay AskOrderGap16;
        private NumberDisplay AskOrderGap15;
        private NumberDisplay AskOrderGap14;
        private NumberDisplay AskOrderGap13;
        private NumberDisplay AskOrderGap12;
        private NumberDisplay AskOrderGap11;
        private NumberDisplay AskOrderGap1;
        private NumberDisplay AskOrderGap2;
        private NumberDisplay AskOrderGap3;
        private NumberDisplay AskOrderGap4;
        private NumberDisplay AskOrderGap5;
        private NumberDisplay AskOrderGap6;
        private NumberDisplay AskOrderGap7;
        private NumberDisplay AskOrderGap8;
        private NumberDisplay AskOrderGap9;
        private NumberDisplay AskOrderGap10;
        private NumberDisplay BidOrderGap19;
        private NumberDisplay BidOrderGap18;
        private NumberDisplay BidOrderGap17;
        private NumberDisplay BidOrderGap16;
        private NumberDisplay BidOrderGap15;
        private NumberDisplay BidOrderGap14;
        private NumberDisplay BidOrderGap13;
        private NumberDisplay BidOrderGap12;
        private NumberDisplay BidOrderGap11;
        private NumberDisplay BidOrderGap1;
        private NumberDisplay BidOrderGap2;
        private NumberDisplay BidOrderGap3;
        private NumberDisplay BidOrderGap4;
        private NumberDisplay BidOrderGap5;
        private NumberDisplay BidOrderGap6;
        private NumberDisplay BidOrderGap7;
        private NumberDisplay BidOrderGap8;
        private NumberDisplay BidOrderGap9;
        private NumberDisplay BidOrderGap10;
        /// <summary>
        /// The Over cells hold limit orders priced above the highest non-empty price cell. The
        /// Under cells hold orders priced below the lowest one, and they also hold every non-market
        /// order when no price cell has a value.
        /// </summary>
        private NumberDisplay BidOrderUnder;
        private NumberDisplay AskOrderOver;
        private NumberDisplay BidOrderOver;
        private NumberDisplay AskOrderUnder;
        /// <summary>
        /// The constructor hides this picture, and the shown code never makes it visible again.
        /// </summary>
        private DevExpress.XtraEditors.PictureEdit pictureEditPause;
        /// <summary>
        /// Each tick calls PlaceOrder, which places the cached orders again against the current
        /// price texts. The markers then follow the board as prices move, and the orders are not
        /// fetched again.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        public BoardBase()
        {
            // The designer fields must exist before any of the list building below. Without this
            // call every list entry would be null.
            InitializeComponent();
            // The control registers itself as an application-wide message filter. The Disposed
            // handler removes it again, so the Application's filter list does not keep a disposed
            // control alive.
            Application.AddMessageFilter(this);
            this.Disposed += (s, ev) => Application.RemoveMessageFilter(this);

            // Every ten-element list is built in level order 1..10. PlaceOrder depends on this,
            // because it indexes these lists with a price cell's Index.
            AskSizes = new List<NumberDisplay> { AskSize1, AskSize2, AskSize3, AskSize4, AskSize5, AskSize6, AskSize7, AskSize8, AskSize9, AskSize10 };
            AskPrices = new List<NumberDisplay> { AskPrice1, AskPrice2, AskPrice3, AskPrice4, AskPrice5, AskPrice6, AskPrice7, AskPrice8, AskPrice9, AskPrice10 };
            // AskOrders starts with 13 entries: levels 1..10 at indexes 0..9, then Nari, Over and
            // Under at 10, 11 and 12. The 19 gap cells are appended later, which brings it to 32.
            AskOrders = new List<NumberDisplay> { AskOrder1, AskOrder2, AskOrder3, AskOrder4, AskOrder5, AskOrder6, AskOrder7, AskOrder8, AskOrder9, AskOrder10, AskOrderNari, AskOrderOver, AskOrderUnder };
            AskOrderGaps = new List<NumberDisplay> { AskOrderGap1, AskOrderGap2, AskOrderGap3, AskOrderGap4, AskOrderGap5, AskOrderGap6, AskOrderGap7, AskOrderGap8, AskOrderGap9, AskOrderGap10, AskOrderGap11 , AskOrderGap12 , AskOrderGap13 , AskOrderGap14 , AskOrderGap15 , AskOrderGap16 , AskOrderGap17 , AskOrderGap18 , AskOrderGap19 };
            AskOrdersInBidArea = new List<NumberDisplay> { AskOrderInBidArea1, AskOrderInBidArea2, AskOrderInBidArea3, AskOrderInBidArea4, AskOrderInBidArea5, AskOrderInBidArea6, AskOrderInBidArea7,AskOrderInBidArea8,AskOrderInBidArea9,AskOrderInBidArea10};
            BidSizes = new List<NumberDisplay> { BidSize1, BidSize2, BidSize3, BidSize4, BidSize5, BidSize6, BidSize7, BidSize8, BidSize9, BidSize10 };
            BidPrices = new List<NumberDisplay> { BidPrice1, BidPrice2, BidPrice3, BidPrice4, BidPrice5, BidPrice6, BidPrice7, BidPrice8, BidPrice9, BidPrice10 };
            BidOrders = new List<NumberDisplay> { BidOrder1, BidOrder2, BidOrder3, BidOrder4, BidOrder5, BidOrder6, BidOrder7, BidOrder8, BidOrder9, BidOrder10, BidOrderNari, BidOrderOver, BidOrderUnder };
            BidOrderGaps = new List<NumberDisplay> { BidOrderGap1, BidOrderGap2, BidOrderGap3, BidOrderGap4, BidOrderGap5, BidOrderGap6, BidOrderGap7, BidOrderGap8, BidOrderGap9, BidOrderGap10, BidOrderGap11 , BidOrderGap12 , BidOrderGap13 , BidOrderGap14 , BidOrderGap15 , BidOrderGap16 , BidOrderGap17, BidOrderGap18, BidOrderGap19 };
            BidOrdersInAskArea = new List<NumberDisplay> { BidOrderInAskArea1, BidOrderInAskArea2, BidOrderInAskArea3, BidOrderInAskArea4, BidOrderInAskArea5, BidOrderInAskArea6, BidOrderInAskArea7, BidOrderInAskArea8, BidOrderInAskArea9, BidOrderInAskArea10 };
            AskBlanks = new List<NumberDisplay> { AskBlank1, AskBlank2, AskBlank3, AskBlank4, AskBlank5, AskBlank6, AskBlank7, AskBlank8, AskBlank9, AskBlank10 };
            BidBlanks = new List<NumberDisplay> { BidBlank1, BidBlank2, BidBlank3, BidBlank4, BidBlank5, BidBlank6, BidBlank7, BidBlank8, BidBlank9, BidBlank10 };

            // Only direct children of this control are visited, so a NumberDisplay nested inside
            // another container would not appear in AllItems or ElementDic.
            AllItems = new List<NumberDisplay>();
            AllControlLocations = new Dictionary<Control, Point>();
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is NumberDisplay)
                {
                    AllItems.Add(ctrl as NumberDisplay);
                }
                // Stores each child's position as it stands after InitializeComponent, labels
                // included, keyed by the control instance.
                AllControlLocations[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }

            // リアルタイムデータ設定テーブル作成
            foreach (NumberDisplay nd in AllItems)
            {
                // Cells with Element.None get no realtime entry. If two cells share an Element,
                // the one later in Controls order replaces the earlier one in ElementDic.
                if (nd.Element != Element.None)
                {
                    ElementDic[nd.Element] = nd;
                }
            }

            // The gaps are appended here, before AskBoard, AllOrderControls and the mouse wiring
            // are built. Because of this order, gap cells are cleared at startup, have their
            // positions recorded, and receive the correct-order handlers along with the other
            // order cells.
            AskOrders.AddRange(AskOrderGaps);
            AskBoard = new List<NumberDisplay>();
            AskBoard.AddRange(AskSizes);
            AskBoard.AddRange(AskPrices);
            AskBoard.AddRange(AskBlanks);
            AskBoard.AddRange(AskOrders);
            AskBoard.AddRange(AskOrdersInBidArea);
            BidOrders.AddRange(BidOrderGaps);
            BidBoard = new List<NumberDisplay>();
            BidBoard.AddRange(BidSizes);
            BidBoard.AddRange(BidPrices);
            BidBoard.AddRange(BidBlanks);
            BidBoard.AddRange(BidOrders);
            BidBoard.AddRange(BidOrdersInAskArea);

            // Records the positions of the two order column headers and of every order-side cell,
            // including Nari, Over, Under and the gaps. The key is the control instance.
            AllOrderControls = new Dictionary<Control, Point>();
            List<Control> lctrls = new List<Control>() {labelOrderAsk,labelOrderBid};
            foreach (Control ctrl in lctrls)
            {
                AllOrderControls[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }
            foreach (Control ctrl in AskOrders)
            {
                AllOrderControls[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }
            foreach (Control ctrl in AskOrdersInBidArea)
            {
                AllOrderControls[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }
            foreach (Control ctrl in BidOrders)
            {
                AllOrderControls[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }
            foreach (Control ctrl in BidOrdersInAskArea)
            {
                AllOrderControls[ctrl] = new Point(ctrl.Location.X, ctrl.Location.Y);
            }

            // 気配順
            Prices = new List<NumberDisplay> { AskPrice10, AskPrice9, AskPrice8, AskPrice7, AskPrice6, AskPrice5, AskPrice4, AskPrice3, AskPrice2, AskPrice1,BidPrice1,BidPrice2, BidPrice3, BidPrice4, BidPrice5, BidPrice6, BidPrice7, BidPrice8, BidPrice9, BidPrice10};

            // 売数
            foreach (NumberDisplay ctrl in AskSizes)
            {
                // Size and blank cells get the new-order click handlers. Order cells further down
                // get the correct-order handlers instead, so the column that was clicked decides
                // which action applies.
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickNewOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickNewOrderFunc;
            }
            // 売数なし
            foreach (NumberDisplay ctrl in AskBlanks)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickNewOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickNewOrderFunc;
            }
            // 売注文
            foreach (NumberDisplay ctrl in AskOrders)
            {
                // Because of the earlier AddRange, this loop also covers AskOrderNari,
                // AskOrderOver, AskOrderUnder and all 19 ask gap cells. The BidOrders loop covers
                // the same set on the bid side.
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickCorrectOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickCorrectOrderFunc;
            }
            // 売方向気配エリア買注文
            foreach (NumberDisplay ctrl in AskOrdersInBidArea)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickCorrectOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickCorrectOrderFunc;
            }

            // 買数
            foreach (NumberDisplay ctrl in BidSizes)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickNewOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickNewOrderFunc;
            }
            // 買数なし
            foreach (NumberDisplay ctrl in BidBlanks)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickNewOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickNewOrderFunc;
            }
            // 買注文
            foreach (NumberDisplay ctrl in BidOrders)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickCorrectOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickCorrectOrderFunc;
            }
            // 買方向気配エリア売注文
            foreach (NumberDisplay ctrl in BidOrdersInAskArea)
            {
                ctrl.MouseEnterFunc += MouseEnterFunc;
                ctrl.MouseLeaveFunc += MouseLeaveFunc;
                ctrl.MouseClickFunc += MouseClickCorrectOrderFunc;
                ctrl.MouseDoubleClickFunc += MouseDoubleClickCorrectOrderFunc;
            }

            // 気配項目
            foreach (NumberDisplay ctrl in Prices)
            {
                // All 20 price cells share one callback. When any single price cell invokes it,
                // the decimal display switches on every ask and bid price together.
                ctrl.PriceDecimalFunc = PriceDecimalFunc;
            }

            // Re-applies the reverse colouring whenever the BoardReverseColor setting changes
            // while the control is alive.
            tppcli.Properties.Settings.Default.AddPropertyChangedEvent("BoardReverseColor", x => PropertyReverseColorChanged(x));

            // テキストを初期化（デザイン時の設定を隠す）
            foreach (NumberDisplay ctrl in AskBoard)
            {
                // Clears whatever text the designer left in every board cell, so nothing shows
                // before realtime data and orders arrive.
                ctrl.Txt = "";
            }
            foreach (NumberDisplay ctrl in BidBoard)
            {
                ctrl.Txt = "";
            }
            AskMarketSize.Txt = "";
            BidMarketSize.Txt = "";

            // Only the best level on each side (size and price of AskSize1, AskPrice1, BidSize1
            // and BidPrice1) takes part in reverse colouring.
            ReverseTarget = new List<NumberDisplay>() { AskSize1, AskPrice1, BidSize1, BidPrice1 };
            // Applies the saved setting once at construction. Later changes arrive through the
            // property-changed hook registered above.
            SetReverseColor(tppcli.Properties.Settings.Default.BoardReverseColor);

            // ポーズボタンを隠す
            pictureEditPause.Visible = false;
        }

        /// <summary>
        /// Sets the flag on the four best-level cells and invalidates each one, so the new
        /// colouring shows on the next paint without waiting for new data.
        /// </summary>
        private void SetReverseColor(bool flg)
        {
            foreach (var item in ReverseTarget)
            {
                item.IsValueReverseColor = flg;
                item.Invalidate();
            }
        }

        /// <summary>
        /// The event argument is ignored. The handler reads the setting again, so it always applies
        /// the current stored value.
        /// </summary>
        private void PropertyReverseColorChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            SetReverseColor(tppcli.Properties.Settings.Default.BoardReverseColor);
        }

        private void BoardBase_Load(object sender, EventArgs e)
        {
            // At design time the main form is not created, so the subscription is made only at
            // runtime.
            if (!DesignMode)
            {
                // 受注中一覧取得処理完了後イベント
                Form1.GetInstance().GetEnableOrderEventHandler += GetEnableOrderEvent;
                // Removes the subscription when this control is disposed. Without it, the main
                // form's event would keep calling into, and holding, a disposed board.
                this.Disposed += (s, ev) => { Form1.GetInstance().GetEnableOrderEventHandler -= GetEnableOrderEvent; };
            }
        }

        /// <summary>
        /// Safety net for a board that was never disposed: it tries the unsubscribe again and then
        /// releases with Dispose(false).
        /// </summary>
        ~BoardBase()
        {
            // 受注中一覧取得処理完了後イベント
            try
            {
                // Any exception from the main form lookup or the unsubscribe is swallowed. An
                // exception escaping a finalizer would end the process.
                Form1.GetInstance().GetEnableOrderEventHandler -= GetEnableOrderEvent;
            } catch { };

            Dispose(false);   // 削除済みのFormに対して呼んでも問題なし。
        }

        /// <summary>
        /// Receives the full working-order collection, keeps only the orders for the item this
        /// board shows, and then redraws the order cells.
        /// </summary>
        private void GetEnableOrderEvent(OrderCollection orders)
        {
            // The list is rebuilt from scratch on every call, so an order missing from the new
            // collection disappears from the board at the next PlaceOrder.
            this.Orders.Clear();
            // 表示対象受注を抽出
            foreach (var o in orders)
            {
                // Stock orders match on kind and code alone. Futures orders must also match
                // FutureKind. For any other ItemKind on this board, nothing is kept and the order
                // cells are simply cleared.
                if (ItemKind == ItemKind.Stock)
                {
                    if (o.ItemKind == ItemKind.Stock && this.Code == o.Code)
                    {
                        // 複写して格納
                        this.Orders.Add(o.Clone());
                    }
                }
                else if (ItemKind == ItemKind.Future)
                {
                    // The code and kind compared here are the values stored by SetItem. Before the
                    // first SetItem call, Code is null and no order matches.
                    if (o.ItemKind == ItemKind.Future && o.FutureKind == this.FutureKind && o.Code == this.Code)
                    {
                        // 複写して格納
                        this.Orders.Add(o.Clone());
                    }
                }
            }
            // 発注
            PlaceOrder();
        }

        /// <summary>
        /// 発注
        /// </summary>
        private void PlaceOrder()
        {
            // 発注対象コントロールをすべて初期化
            var allOrderControls = AskOrders.Concat(AskOrdersInBidArea).Concat(AskOrderGaps).Concat(BidOrders).Concat(BidOrdersInAskArea).Concat(BidOrderGaps);
            // Maps each cached order to its cell. Several orders can map to the same cell, for
            // example two sells at the same price.
            Dictionary<Order, NumberDisplay> targetOrders = new Dictionary<Order, NumberDisplay>();
            // Holds each target cell once, no matter how many orders it receives, so MakeOrder
            // runs once per cell.
            List<NumberDisplay> targetControls = new List<NumberDisplay>();
            foreach (Order o in Orders)
            {
                bool targetFlg = false;
                // 発注対象コントロールのインスタンス
                NumberDisplay targetControl = null;
                // ナリ注文の場合
                if (DefinitionUtil.OrderConditionNameSet.IsNari(o.OrderCondition))
                {
                    // For a market order the price is not examined at all, and only the side
                    // chooses between the two Nari cells.
                    if (o.Side == Side.買)
                    {
                        targetControl = BidOrderNari;
                    }
                    else
                    {
                        targetControl = AskOrderNari;
                    }
                    targetFlg = true;
                }
                else
                {
                    // 売注文
                    foreach (var ask in AskPrices)
                    {
                        // Exact-price match against the ask rows, using the text now displayed. An
                        // empty ask cell can only match an order whose price converts to the same
                        // value as the empty text.
                        if (o.Price == Weldaro.TppExtensions.ToDecimal(ask.Txt))
                        {
                            if (o.Side == Side.買)
                            {
                                // A buy order at an ask price goes to the ask-side cell reserved
                                // for buys at that level. A sell goes to the plain sell cell with
                                // the same Index.
                                targetControl = BidOrdersInAskArea[ask.Index];
                            }
                            else
                            {
                                targetControl = AskOrders[ask.Index];
                            }
                            targetFlg = true;
                            break;
                        }
                    }
                    // 買注文
                    foreach (var bid in BidPrices)
                    {
                        // This bid search runs even when an ask row already matched. If both sides
                        // show the order's price, the bid-side choice replaces the ask-side one.
                        if (o.Price == Weldaro.TppExtensions.ToDecimal(bid.Txt))
                        {
                            if (o.Side == Side.買)
                            {
                                targetControl = BidOrders[bid.Index];
                            }
                            else
                            {
                                targetControl = AskOrdersInBidArea[bid.Index];
                            }
                            targetFlg = true;
                            break;
                        }
                    }
                }
                // No exact match was found, so the order is placed relative to the shown prices:
                // above them, between two of them, or below them.
                if (!targetFlg)
                {
                    // 指値
                    decimal prev = decimal.MaxValue;
                    // Prices runs from AskPrice10 at the top down to BidPrice10, highest price
                    // first. Example: Prices[0]=1010 and Prices[1]=1009 with a sell at 1009.5. At
                    // i=0 the test fails and prev becomes 1010. At i=1 the test 1010 > 1009.5 >
                    // 1009 holds, so the sell goes to AskOrderGaps[0].
                    for (int i = 0; i < Prices.Count; i++)
                    {
                        decimal now = Weldaro.TppExtensions.ToDecimal(Prices[i].Txt);
                        // Empty price cells are skipped, and prev keeps the last non-empty price.
                        // A gap chosen after a skipped row therefore uses i-1 next to the lower
                        // row, not the row prev came from.
                        if (now == 0.0m)
                        {
                            continue;
                        }
                        // Both comparisons are strict, so a price equal to a displayed value never
                        // lands in a gap. Exact prices were already handled by the row searches
                        // above.
                        if (prev > o.Price && o.Price > now) // 配置は「上が高い価格」
                        {
                            // prev still at decimal.MaxValue means this is the first non-empty
                            // price. The order is above every shown price, so it goes to the Over
                            // cell. Example: top price 1010 and order at 1020 gives Over.
                            if (prev == decimal.MaxValue)
                            {
                                if (o.Side == Side.買)
                                {
                                    targetControl = BidOrderOver;
                                }
                                else
                                {
                                    targetControl = AskOrderOver;
                                }
                            }
                            else
                            {
                                if (o.Side == Side.買)
                                {
                                    // i-1 is the gap between Prices[i-1] and Prices[i]. Example:
                                    // i=10 (BidPrice1) gives gap index 9, which is Gap10, the gap
                                    // between the best ask and the best bid.
                                    targetControl = BidOrderGaps[i - 1];
                                }
                                else
                                {
                                    targetControl = AskOrderGaps[i - 1];
                                }
                            }
                            targetFlg = true;
                            break;
                        }
                        // prev is only updated for non-empty rows, so it always holds the last
                        // shown price above row i.
                        prev = now;
                    }
                    // The loop never found a bracket: the price is below the lowest shown price,
                    // or no price cell has a value. Either way the order goes to the Under cell.
                    if (!targetFlg)
                    {
                        if (o.Side == Side.買)
                        {
                            targetControl = BidOrderUnder;
                        }
                        else
                        {
                            targetControl = AskOrderUnder;
                        }
                    }
                }
                if (targetControl != null)
                {
                    targetOrders[o] = targetControl;
                    // A cell that receives several orders is added once, so the later MakeOrder
                    // pass does not draw it twice.
                    if (!targetControls.Contains(targetControl))
                    {
                        targetControls.Add(targetControl);
                    }
                }
            }
            // 重複配置にならないように後で対象コントロールをクリア
            foreach (NumberDisplay nd in allOrderControls)
            {
                // Clearing runs only after every order has been mapped. A cell that keeps orders
                // keeps its text; only its order data is reset before SetOrder fills it again.
                bool getFlg = targetControls.Contains(nd);

                if (getFlg)
                {
                    // 初期化につき文字はクリアしない
                    nd.ClearOrder();
                }
                else
                {
                    // Cells with no order this round lose both their order data and their text.
                    // Without this, a marker would stay behind at a price the order has left.
                    nd.ClearOrder();
                    nd.ClearText(); // 板が飛んでいる場合は文字も消去（残らないように）
                }
            }

            // 格納
            foreach (var kvp in targetOrders)
            {
                // SetOrder runs once per order, so a cell shared by several orders receives each
                // one in turn before it is drawn.
                kvp.Value.SetOrder(kvp.Key);
            }

            // 表示
            foreach (NumberDisplay ctrl in targetControls)
            {
                // Each target cell is drawn once, after all of its orders have been stored.
                ctrl.MakeOrder();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            PlaceOrder();
        }

        /// <summary>
        /// Sets the decimal flag on all 20 price cells and refreshes their text and painting.
        /// SetItem clears the flag again when the item changes.
        /// </summary>
        public void PriceDecimalFunc()
        {
            foreach (NumberDisplay nd in AskPrices)
            {
                nd.PriceDecimalFlg = true;
                nd.ChangeDecimalText();
                nd.Invalidate();
            }

            foreach (NumberDisplay nd in BidPrices)
            {
                nd.PriceDecimalFlg = true;
                nd.ChangeDecimalText();
                nd.Invalidate();
            }
        }

        /// <summary>
        /// 指定された銘柄の情報を表示する
        /// </summary>
        /// <param name="itemKind"></param>
        /// <param name="futureKind"></param>
        /// <param name="code"></param>
        public void SetItem(ItemKind itemKind, FutureKind futureKind, string code, int unit = 1)
        {
            // RealTimeData停止
            RealTimeDataManager.GetInstance().Delete(
                new RealTimeItem() { itemKind = ItemKind, futureKind = FutureKind, Code = Code }
                , ElementGroup.板情報, Element.None,
                NotifyRealTimeData);
            // The unsubscribe and RemoveItem calls use the fields before they are overwritten
            // below, so they target the item shown until now. On the first call the fields still
            // hold their defaults, so Code is null.
            foreach (NumberDisplay ctrl in AllItems)
            {
                ctrl.RemoveItem(ItemKind, FutureKind, Code);
            }

            // プロパティ・引数保存
            ItemKind = itemKind;
            // The fields must be updated before GetEnableOrderEvent runs at the end, because its
            // filter compares orders against these values.
            FutureKind = futureKind;
            Code = code;
            Unit = unit;

            // 表示銘柄情報の再設定
            foreach (NumberDisplay ctrl in AllItems)
            {
                // Resets the decimal display for the new item. It turns on again only when a price
                // cell invokes PriceDecimalFunc.
                ctrl.PriceDecimalFlg = false;
                // DispUnit is read here, so changing it later has no effect until the next SetItem
                // call.
                ctrl.SetItem(itemKind, futureKind, code, unit, DispUnit);
            }

            // RealTimeData開始
            RealTimeDataManager.GetInstance().Add(
                new RealTimeItem() { itemKind = itemKind, futureKind = futureKind, Code = code }
                , ElementGroup.板情報, Element.None,
                NotifyRealTimeData);
            // 注文情報の再設定
            OrderControl ctrl2 = OrderControl.GetEnableOrderControlInstance();
            // Without an order control instance, no orders are fetched here. The board then waits
            // for the main form's notification before it shows any orders.
            if (ctrl2 != null)
            {
                // Places the current working orders for the new item right away, instead of
                // leaving the order cells empty until the next notification.
                GetEnableOrderEvent(ctrl2.GetOrderCollection());
            }
        }
    }
}
