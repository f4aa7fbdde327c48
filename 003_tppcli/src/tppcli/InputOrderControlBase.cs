/*
 * Base user control for entering a stock order: buy or sell type, margin kind, broker, market,
 * price, quantity and a price board. The constructor builds the designer controls and subscribes
 * to application settings so that colour, broker-order and spin-button changes reach the control.
 * It also points the price and quantity editors at the code box through getter lambdas and hooks
 * the board's order events. Broker radio buttons are relabelled and rewired in the configured
 * broker order, and the `radioButtons` map tracks which button currently shows each broker.
 * `GetSelectedBroker` reads that map, and `BrokerChanged` syncs the broker combo, market list and
 * order-type state to the chosen broker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Weldaro;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;
using DevExpress.XtraBars;
using tppcli.BoardControl;
using tppcli.UserControls;
using DevExpress.XtraEditors;

namespace tppcli
{
    public partial class InputOrderControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Must be assigned before `RestoreSetting` is called, because that method reads
        /// `ParentController.Setting` without a null check.
        /// </summary>
        public InputOrderControlMain ParentController = null;
        Weldaro.StockInfoManager stockInfoManager;
        public Weldaro.baseBrokerManager brokerManager;
        public SavedOrderControl savedOrderControl;
        /// <summary>
        /// Set in the constructor by `ZoomLayout.Attach(this)`. `RestoreSetting` later applies the
        /// saved lock and scale to it.
        /// </summary>
        public ZoomLayout Zoom;
        public Guid SaveGuid = Guid.Empty;

        /// <summary>
        /// Invoked by the right-click branch of `InputOrderControlBase_Click`. When it is null, a
        /// right click does nothing.
        /// </summary>
        public System.Action<object, EventArgs> RclickFunc = null;
        /// <summary>
        /// The 100x100 default is replaced with 315x360 in the constructor.
        /// </summary>
        public Size FitSize = new Size(100, 100);
        /// <summary>
        /// Captured right after `InitializeComponent`, before any buy/sell handler tints the
        /// control, so that `SetInitBackColor` can bring back the designer colour.
        /// </summary>
        private Color InitBackColor;
        private Color InitMarginKbn2BackColor;
        /// <summary>
        /// Board positions as laid out by the designer, copied once in the constructor.
        /// </summary>
        protected Point InitBoardInfoLocation;
        protected Point InitBoardBaseLocation;

        /// <summary>
        /// The constructor sets these focus targets to `textEditQty` and `textEditCode`. The
        /// buy/sell handlers and `BrokerChanged` move focus to `NextControlFromBaibaiKbn`.
        /// </summary>
        protected TextEdit NextControlFromCode;
        protected TextEdit NextControlFromBaibaiKbn;

        /// <summary>
        /// Maps each broker to the radio button that currently displays it. This is not always the
        /// field with the matching name, because `SetBrokerButtonPosition` reassigns entries after
        /// reordering the buttons.
        /// </summary>
        Dictionary<baseBrokerManager.BrokerTypeArgument, RadioButton> radioButtons;

        bool OrderMethodClicked = true;

        bool subtractHandled = false; // イベントを1回のみ処理するためのフラグ
        bool multiplyHandled = false; // イベントを1回のみ処理するためのフラグ
        bool addHandled = false; // イベントを1回のみ処理するためのフラグ
        bool divideHandled = false; // イベントを1回のみ処理するためのフラグ

        private System.ComponentModel.IContainer components;
        public RadioButton radioButtonMarginSell;
        public RadioButton radioButtonMarginBuy;
        public RadioButton radioButtonGenbutu;
        public RadioButton radioButtonMatsui;
        public RadioButton radioButtonQuanoLor;
        public RadioButton radioButtonOkasan;
        public RadioButton radioButtonRakuten;
        public RadioButton radioButtonClick;
        public RadioButton radioButtonSBI;
        public Button buttonQtySmallSpinDown;
        public Button buttonQtySmallSpinUp;
        public RadioButton radioButtonOneDay;
        public RadioButton radioButtonIppan;
        public RadioButton radioButtonSeido;
        public Button buttonPriceSpinDown;
        public Button buttonPriceSpinUp;
        public RadioButton radioButtonSasine;
        public RadioButton radioButtonNariyuki;
        public SimpleButton simpleButtonSend;
        public SimpleButton simpleButtonSave;
        public SimpleButton simpleButtonClear;
        public DropDownButton dropDownButtonDuplicate;
        public SimpleButton ButtonSpecificBroker;
        public SimpleButton ButtonExpantion;
        public Button buttonQtyLargeSpinDown;
        public Button buttonQtyLargeSpinUp;
        public ComboBoxEdit comboBoxEditOrderCondition;
        public ComboBoxEdit comboBoxEditMarket;
        public ComboBoxEdit comboBoxEditAzukariKbn;
        public ComboBoxEdit textEditCode;
        public GroupBox groupBox1;
        public GroupBox groupBox2;
        public GroupBox groupBox3;
        public GroupBox groupBox4;
        public GroupBox groupBox5;
        public GroupBox groupBoxMarginKbn;
        public SimpleButton simpleButtonTool;
        public TextEdit textEditName;
        public ComboBoxEdit comboBoxEditBroker;
        public RadioGroup radioGroupBaibaiKbn2;
        public RadioGroup radioGroupMarginKbn2;
        public RadioGroup radioGroupOrderMethod2;
        public SimpleButton simpleButtonUpdate;
        public TextEdit textEditUnit;
        public ComboBoxEdit comboBoxEditOrderCondition2;
        public ComboBoxEdit textEditCode2;
        public TextEdit textEditName2;
        public TextEdit textEditUnit2;
        public Label label2;
        public SimpleButton simpleButtonUpdate2;
        public CheckBox checkBoxSpecificTime;
        public TimeEdit timeEdit;
        public GroupBox groupBox8;
        public CheckBox checkBoxGyakusasine;
        public Label label3;
        public Label label4;
        public ComboBoxEdit comboBoxEditGyakusasineCondition;
        public GroupBox groupBox7;
        private PopupMenu popupMenu1;
        private BarButtonItem barButtonItem2times;
        private BarButtonItem barButtonItem3times;
        private BarButtonItem barButtonItem5times;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem10times;
        private BarButtonItem barButtonItem4times;
        private BarButtonItem barButtonItem20times;
        public ButtonEdit textEditQty;
        public ButtonEdit textEditPrice;
        public TppQtySpinEdit tppSpinEditQty2;
        public TppPriceSpinEdit tppSpinEditPrice2;
        public TppPriceSpinEdit tppSpinEditTriggerPrice;
        public tppcli.BoardControl.BoardBase boardBase1;
        public tppcli.BoardControl.BoardInfo boardInfo1;
        public TextEdit textEditEarnings;
        public TextEdit textEditEarnings2;
        public tppcli.UserControls.QtyControl qtyControl1;
        public TextEdit textEditCommissionOneDayShort2;
        public TextEdit textEditRegulation2;
        public TextEdit textEditCommissionOneDayShort;
        public TextEdit textEditRegulation;
        public Button buttonPriceLargeSpinDown;
        public Button buttonPriceLargeSpinUp;
        public tppcli.UserControls.QtyControl PriceControl;
        public TextEdit textEditAmount;

        List<Point> brokerPosition = new List<Point>
        {
            new Point(6, 17), new Point(83, 17), new Point(162, 17), new Point(234, 17),new Point(6, 39), new Point(83, 39)
        };
        /// <summary>
        /// Shared handler for the colour settings subscribed in the constructor. The event
        /// arguments are ignored.
        /// </summary>
        void PropertyChanged(PropertyChangedEventArgs e)
        {
            refreshWindow();
        }
        /// <summary>
        /// Relabels the broker radio buttons, then rebuilds the broker combo so its entries follow
        /// the `SortBroker` order.
        /// </summary>
        void PropertySortBrokerSettingChanged(PropertyChangedEventArgs e)
        {
            SetBrokerButtonPosition();
            if (brokerManager != null)
            {
                // Only stock (non-future) brokers that are online are listed.
                List<BrokerTypeArgument> onlineTypes = brokerManager.GetOnlineBrokerTypes(isFuture: false);
                comboBoxEditBroker.Properties.Items.Clear();
                foreach (BrokerTypeArgument broker in onlineTypes)
                {
                    // The sorted list is rebuilt from the combo's current items on every pass, so
                    // `GetInsertPosition` sees the brokers inserted so far. For example, with
                    // online brokers A then B, A goes into an empty list, and B's position is
                    // computed against [A]. Item names must convert back through
                    // `GetBrokerTypeFromName` for this to work.
                    List<BrokerTypeArgument> sorted = new List<BrokerTypeArgument>();
                    foreach (var s in comboBoxEditBroker.Properties.Items)
                    {
                        sorted.Add(GetBrokerTypeFromName(s.ToString()));
                    }
                    comboBoxEditBroker.Properties.Items.Insert(
                        Weldaro.SortBroker.GetInstance().GetInsertPosition(sorted, broker), 
                        GetBrokerName(broker));
                }
            }
        }
        /// <summary>
        /// Recreates the spin buttons according to the negated `ChangeSpinButton` setting. It then
        /// hides buttons 1–2 on the price editor and 1–5 on the quantity editor. This indexing
        /// needs `PutButtons` to have created at least 3 and 6 buttons respectively. The
        /// trigger-price editor keeps every button it gets.
        /// </summary>
        void PropertySpinButtonChanged(PropertyChangedEventArgs e)
        {
            tppSpinEditPrice2.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            tppSpinEditPrice2.Properties.Buttons[1].Visible = false;
            tppSpinEditPrice2.Properties.Buttons[2].Visible = false;
            tppSpinEditQty2.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            tppSpinEditQty2.Properties.Buttons[1].Visible = false;
            tppSpinEditQty2.Properties.Buttons[2].Visible = false;
            tppSpinEditQty2.Properties.Buttons[3].Visible = false;
            tppSpinEditQty2.Properties.Buttons[4].Visible = false;
            tppSpinEditQty2.Properties.Buttons[5].Visible = false;
            tppSpinEditTriggerPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
        }
        public InputOrderControlBase()
        {
            // Every control field used below is created here, so this call must come first.
            InitializeComponent();
            CodeMruCombo.Attach(textEditCode);
            CodeMruCombo.Attach(textEditCode2);
            Zoom = ZoomLayout.Attach(this);

            // Saved before any handler runs, so these are the designer colours.
            InitBackColor = BackColor;
            InitMarginKbn2BackColor = radioGroupMarginKbn2.BackColor;

            NextControlFromCode = textEditQty;
            NextControlFromBaibaiKbn = textEditCode;

            stockInfoManager = Weldaro.StockInfoManager.GetInstance();
            FitSize.Width = 315;
            FitSize.Height = 360;

            // Starting map by field name. `SetBrokerButtonPosition`, called a few lines below,
            // rewrites it to follow the configured order.
            radioButtons = new Dictionary<BrokerTypeArgument, RadioButton>
            {
                { BrokerTypeArgument.SBI, radioButtonSBI },
                { BrokerTypeArgument.GMOクリック, radioButtonClick },
                { BrokerTypeArgument.三菱UFJeスマート, radioButtonQuanoLor },
                { BrokerTypeArgument.岡三オンライン, radioButtonOkasan },
                { BrokerTypeArgument.松井, radioButtonMatsui },
                { BrokerTypeArgument.楽天, radioButtonRakuten }
            };

            // Each colour setting goes to the same handler. Broker sorting and spin-button style
            // get their own handlers.
            Properties.Settings.Default.AddPropertyChangedEvent("OpenBuyBackColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("OpenBuyForeColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("OpenSellBackColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("OpenSellForeColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("StockBuyBackColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("StockBuyForeColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("OneDayFutureBackColor", PropertyChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("SortBrokerSetting", PropertySortBrokerSettingChanged);
            Properties.Settings.Default.AddPropertyChangedEvent("ChangeSpinButton", PropertySpinButtonChanged);

            // The settings events fire only on later changes, so the current broker order and
            // spin-button style are applied once here. The spin handler ignores its argument,
            // which is why an empty property name is passed.
            SetBrokerButtonPosition();
            PropertySpinButtonChanged(new PropertyChangedEventArgs(""));

            // The getters are lambdas, so each call reads `textEditCode.Text` at that moment
            // rather than the text present at construction. Item kind is fixed to Stock and future
            // kind to なし.
            var l = new List<TppPriceSpinEdit> { tppSpinEditPrice2, tppSpinEditTriggerPrice };
            foreach (var t in l)
            {
                t.Properties.CodeGetter = () => textEditCode.Text;
                t.Properties.ItemKindGetter = () => Weldaro.Definitions.ItemKind.Stock;
                t.Properties.FutureKindGetter = () => Weldaro.Definitions.FutureKind.なし;
            }
            tppSpinEditQty2.Properties.CodeGetter = () => textEditCode.Text;
            tppSpinEditQty2.Properties.ItemKindGetter = () => Weldaro.Definitions.ItemKind.Stock;
            tppSpinEditQty2.Properties.FutureKindGetter = () => Weldaro.Definitions.FutureKind.なし;
            qtyControl1.CodeGetter = () => textEditCode.Text;
            qtyControl1.ItemKindGetter = () => Weldaro.Definitions.ItemKind.Stock;
            qtyControl1.FutureKindGetter = () => Weldaro.Definitions.FutureKind.なし;
            PriceControl.CodeGetter = () => textEditCode.Text;
            PriceControl.ItemKindGetter = () => Weldaro.Definitions.ItemKind.Stock;
            PriceControl.FutureKindGetter = () => Weldaro.Definitions.FutureKind.なし;
            // Gives the price control the quantity editor to work with.
            PriceControl.QtyTextEdit = tppSpinEditQty2;

            boardBase1.BoardPrepareNewOrderEvent += BoardPrepareNewOrderEvent;
            boardBase1.BoardSendNewOrderEvent += BoardSendNewOrderEvent;

            // Copies of the starting board locations.
            InitBoardInfoLocation = new Point(boardInfo1.Location.X, boardInfo1.Location.Y);
            InitBoardBaseLocation = new Point(boardBase1.Location.X, boardBase1.Location.Y);
        }

        /// <summary>
        /// Applies the parent's saved display options to the board, board info and zoom. It needs
        /// `ParentController` and its `Setting` to be non-null.
        /// </summary>
        public void RestoreSetting()
        {
            boardBase1.Visible = ParentController.Setting.DispBoard;
            boardInfo1.Visible = ParentController.Setting.DispBoardInfo;
            boardBase1.SetDispUnit(ParentController.Setting.DispUnit);
            SetDispOrder(ParentController.Setting.DispBoardOrder);
            SetDispInfo(ParentController.Setting.DispBoardInfo);
            Zoom.Locked = ParentController.Setting.ZoomLocked;
            Zoom.SetScale(ParentController.Setting.ZoomScale);
        }

        private void refreshWindow()
        {
        }
        private void SetInitBackColor()
        {
            BackColor = InitBackColor;
        }

        /// <summary>
        /// Removes all six broker handlers first, because each button then gets the handler for the
        /// broker it now shows. Without the removal, a button could end up running two brokers'
        /// handlers. For example, if `BrokerOrder[0]` is 楽天, `radioButtonSBI` is labelled 楽天, gets
        /// `radioButtonRakuten_CheckedChanged`, and becomes `radioButtons[楽天]`.
        /// </summary>
        void SetBrokerButtonPosition()
        {
            var so = Weldaro.SortBroker.GetInstance();
            // Fixed slot order: slot i displays `BrokerOrder[i]`.
            var rb = new List<RadioButton> { radioButtonSBI, radioButtonClick, radioButtonRakuten, radioButtonOkasan, radioButtonQuanoLor, radioButtonMatsui };
            radioButtonSBI.CheckedChanged -= radioButtonSBI_CheckedChanged;
            radioButtonClick.CheckedChanged -= radioButtonClick_CheckedChanged;
            radioButtonRakuten.CheckedChanged -= radioButtonRakuten_CheckedChanged;
            radioButtonOkasan.CheckedChanged -= radioButtonOkasan_CheckedChanged;
            radioButtonQuanoLor.CheckedChanged -= radioButtonQuanoLor_CheckedChanged;
            radioButtonMatsui.CheckedChanged -= radioButtonMatsui_CheckedChanged;
            // If `BrokerOrder` has fewer than six entries, the remaining buttons keep their
            // previous text and receive no `CheckedChanged` handler. Entries beyond six are
            // ignored.
            for (var i = 0; i < Math.Min(rb.Count, so.BrokerOrder.Count); ++i)
            {
                BrokerTypeArgument orderCode = so.BrokerOrder[i];
                RadioButton radioButton = rb[i];
                radioButton.Text = GetBrokerName(orderCode);
                switch (orderCode)
                {
                    case BrokerTypeArgument.SBI: radioButton.CheckedChanged += radioButtonSBI_CheckedChanged; break;
                    case BrokerTypeArgument.GMOクリック: radioButton.CheckedChanged += radioButtonClick_CheckedChanged; break;
                    case BrokerTypeArgument.楽天: radioButton.CheckedChanged += radioButtonRakuten_CheckedChanged; break;
                    case BrokerTypeArgument.岡三オンライン: radioButton.CheckedChanged += radioButtonOkasan_CheckedChanged; break;
                    case BrokerTypeArgument.三菱UFJeスマート: radioButton.CheckedChanged += radioButtonQuanoLor_CheckedChanged; break;
                    case BrokerTypeArgument.松井: radioButton.CheckedChanged += radioButtonMatsui_CheckedChanged; break;
                }
                // Only brokers that are already keys are remapped, so a broker outside the six
                // gets a label but no map entry.
                if (radioButtons.ContainsKey(orderCode))
                    radioButtons[orderCode] = radioButton;
            }
        }

        /// <summary>
        /// Re-enables all three margin buttons and every item of `radioGroupMarginKbn2`, then
        /// checks the one matching `marginKbn`. Group indices 0, 1 and 2 correspond to 制度, 一般 and
        /// 一日. Any other value leaves the enabled controls with their current check state.
        /// </summary>
        private void SetMarginKbnButton(Config.MarginKbnDefault marginKbn)
        {
            radioButtonSeido.Enabled = true;
            radioButtonIppan.Enabled = true;
            radioButtonOneDay.Enabled = true;

            foreach (var i in radioGroupMarginKbn2.Properties.Items)
                i.Enabled = true;

            switch (marginKbn)
            {
                case Config.MarginKbnDefault.制度:
                    radioButtonSeido.Checked = true;
                    radioButtonIppan.Checked = false;
                    radioButtonOneDay.Checked = false;
                    radioGroupMarginKbn2.SelectedIndex = 0;
                    break;
                case Config.MarginKbnDefault.一般:
                    radioButtonSeido.Checked = false;
                    radioButtonIppan.Checked = true;
                    radioButtonOneDay.Checked = false;
                    radioGroupMarginKbn2.SelectedIndex = 1;
                    break;
                case Config.MarginKbnDefault.一日:
                    radioButtonSeido.Checked = false;
                    radioButtonIppan.Checked = false;
                    radioButtonOneDay.Checked = true;
                    radioGroupMarginKbn2.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// `CheckedChanged` fires both when the button is checked and when it is unchecked, so the
        /// body runs only on becoming checked. The margin group shares the buy tint unless one-day
        /// is checked, in which case it keeps its own colour. The stop-order condition is set to
        /// index 0 for buy and 1 for sell.
        /// </summary>
        private void radioButtonMarginBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMarginBuy.Checked)
            {
                BackColor = Properties.Settings.Default.OpenBuyBackColor;
                if (!radioButtonOneDay.Checked)
                {
                    groupBoxMarginKbn.BackColor = BackColor;
                }
                comboBoxEditGyakusasineCondition.SelectedIndex = 0;

                SetControlStatusByOtherParam();

                NextControlFromBaibaiKbn.Focus();
            }
        }

        /// <summary>
        /// Mirror of the margin-buy handler, using the sell colour and stop-order condition index
        /// 1.
        /// </summary>
        private void radioButtonMarginSell_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMarginSell.Checked)
            {
                BackColor = Properties.Settings.Default.OpenSellBackColor;
                if (!radioButtonOneDay.Checked)
                {
                    groupBoxMarginKbn.BackColor = BackColor;
                }
                comboBoxEditGyakusasineCondition.SelectedIndex = 1;

                SetControlStatusByOtherParam();

                NextControlFromBaibaiKbn.Focus();
            }
        }

        /// <summary>
        /// The cash-buy handler always tints the margin group. Focus moves only when the target
        /// text is not 4 or 5 characters long. For example, "1234" leaves focus where it is, while
        /// an empty box takes focus.
        /// </summary>
        private void radioButtonGenbutu_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonGenbutu.Checked)
            {
                BackColor = Properties.Settings.Default.StockBuyBackColor;
                groupBoxMarginKbn.BackColor = BackColor;
                comboBoxEditGyakusasineCondition.SelectedIndex = 0;

                SetControlStatusByOtherParam();

                if (NextControlFromBaibaiKbn.Text.Length != 4 && NextControlFromBaibaiKbn.Text.Length != 5)
                    NextControlFromBaibaiKbn.Focus();
            }
        }

        /// <summary>
        /// Expects `e` to be a `MouseEventArgs`. Right clicks are passed to `RclickFunc` with the
        /// original sender and arguments.
        /// </summary>
        private void InputOrderControlBase_Click(object sender, EventArgs e)
        {
            if ((e as MouseEventArgs).Button == MouseButtons.Right)
            {
                if (RclickFunc != null)
                    RclickFunc(sender, e);
            }
        }
        
        /// <summary>
        /// Runs after the broker selection changes. It syncs the combo, enables the
        /// individual-setting button, reapplies the market or limit order state for the new broker,
        /// reloads the market list and stop-order controls, and reprocesses any entered code.
        /// </summary>
        private void BrokerChanged()
        {
            NextControlFromBaibaiKbn.Focus();
            var broker = GetSelectedBroker();

            // While the index is set below, `IndexOf` returns -1 for a name the combo does not
            // hold, which clears the combo's selection.
            comboBoxEditBroker.SelectedIndexChanged -= comboBoxEditBroker_SelectedIndexChanged;//フィルタ処理で再帰するので対策
            comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(GetBrokerName(broker));
            comboBoxEditBroker.SelectedIndexChanged += comboBoxEditBroker_SelectedIndexChanged;

            var brokerBehaviorMap = BrokerBehavors.GetInstance();
            var brokerBehavor = brokerBehaviorMap[broker];

            ButtonSpecificBroker.Enabled = brokerBehavor.EnableBrokerIndividualSetting;

            // The current order type is reapplied so that its handler acts on the newly selected
            // broker.
            if (radioButtonNariyuki.Checked)
                OnNari();
            else if(radioButtonSasine.Checked)
                OnSasi();

            // 市場プルダウンメニュー
            var oldMarket = comboBoxEditMarket.Text;
            // The old market text is kept so the same market stays selected when the new broker
            // offers it. Otherwise the first entry (index 0) is selected.
            comboBoxEditMarket.Properties.Items.Clear();
            foreach (var market in brokerBehavor.StockInputMarkets)
            {
                comboBoxEditMarket.Properties.Items.Add(market);
            }

            var index = comboBoxEditMarket.Properties.Items.IndexOf(oldMarket);
            comboBoxEditMarket.SelectedIndex = (index < 0) ? 0 : index;

            // Called with null sender and arguments only to refresh the stop-order controls, so
            // that handler must not depend on its parameters.
            checkBoxGyakusasine_CheckedChanged(null, null);

            // The simple layouts `InputOrderSimple1` and `InputOrderSimple2` use `textEditCode2`.
            // The check compares exact types, so a class derived from either one would use
            // `textEditCode`.
            TextEdit target = (this.GetType() == typeof(InputOrderSimple1) || this.GetType() == typeof(InputOrderSimple2)) ? textEditCode2 : textEditCode;
            // The code is reprocessed only when one has been entered.
            if (target.Text != "")
                ChangedCode(target, false, false, true);

            SetControlStatusByOtherParam();
        }

        private void radioButtonBroker_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the first enabled and checked button's broker, in the map's enumeration order,
        /// or なし when none qualifies.
        /// </summary>
        private Weldaro.baseBrokerManager.BrokerTypeArgument GetSelectedBroker()
        {
            foreach(var rb in radioButtons)
            {
                if (rb.Value.Enabled && rb.Value.Checked)
                {
                    return rb.Key;
                }
            }
            return BrokerTypeArgument.なし;
        }
    }
}
