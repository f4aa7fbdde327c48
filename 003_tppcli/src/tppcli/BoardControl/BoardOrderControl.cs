/*
 * Drives a board-style order entry panel. The user picks a stock code, or a futures kind and
 * contract month; the embedded board and info views are pointed at that item; the chosen side,
 * quantity, price, broker, market and conditions become an open or close order command queued
 * through the broker manager. Nearly every edit is written straight into ParentController.Setting,
 * and RestoreSetting reads those values back, detaching some change handlers while it works.
 * SendOrder runs CheckSanity, builds the command with MakeCommand, may show a confirmation dialog
 * wrapped in a look-ahead pre/post/cancel sequence, and then queues the command. For 日経平均先物ミニ, an
 * auto-large option can subscribe to the 日経平均先物 board and send one such contract per ten mini
 * contracts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Views.Base;
using Weldaro;
using tppcli.UserControls;

namespace tppcli.BoardControl
{
    public partial class BoardOrderControl : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Owner whose Setting object holds every persisted value of this panel and whose
        /// barCheckItemPause mirrors the board's pause state. Almost every change handler below
        /// dereferences it. It must therefore be assigned before RestoreSetting runs or before the
        /// user touches any control.
        /// </summary>
        public InputOrderControlMain ParentController;
        /// <summary>
        /// Invoked by the tool button with that button's sender and event arguments. While it is
        /// null, clicking the button does nothing.
        /// </summary>
        public Action<object, EventArgs> RclickFunc;
        /// <summary>
        /// Contract month lists built once in the constructor. GengetuMinor is used only when
        /// comboBoxEditFutureKind has index 1 (日経平均先物ミニ) selected. Every other futures kind fills
        /// the month combo from GengetuMajor.
        /// </summary>
        public Weldaro.Broker.GengetuInfo GengetuMajor;
        public Weldaro.Broker.GengetuInfo GengetuMinor;


        public System.Drawing.Size FitSize = new Size(700, 500);
        /// <summary>
        /// Copied from ParentController.Setting in RestoreSetting and passed on to
        /// boardBase1.SetDispUnit.
        /// </summary>
        public bool DispUnit = true;

        /// <summary>
        /// Background colour captured at construction. SetBaibaiKbnColor puts it back whenever no
        /// buy/sell side is selected.
        /// </summary>
        private Color InitBackColor;
        /// <summary>
        /// The 日経平均先物 board subscription held for auto-large ordering. A non-null value means
        /// RealTimeDataManager.Add was called for it and no Delete has run yet. Every path that
        /// sets this field to null deletes the subscription first, so the manager and the field
        /// stay in step.
        /// </summary>
        private Weldaro.RealTimeData.RealTimeItem RealTimeItemAutoLarge;

        /// <summary>
        /// InitializeComponent must run first, because everything after it uses the
        /// designer-created controls. The constructor then fills both month lists, applies the
        /// spin-button layout, and registers for the broker-sort setting change and for the board's
        /// prepare and send events. It also records the starting back colour.
        /// </summary>
        public BoardOrderControl()
        {
            InitializeComponent();
            CodeMruCombo.Attach(textEditCode);

            //先物限月情報初期化
            {
                GengetuMajor = new Weldaro.Broker.GengetuInfo();
                // Each month name from Utils.GetFutureGengetu becomes a GengetuItem with only its
                // Name set. The month combo later shows these names, and CodeGetter returns the
                // selected name as the futures code.
                foreach (var gengetu in Utils.GetFutureGengetu(Utils.GengetuKind.Major))
                {
                    var item = new Weldaro.Broker.GengetuInfo.GengetuItem();
                    item.Name = gengetu;
                    GengetuMajor.Items.Add(item);
                }
            }
            {
                GengetuMinor = new Weldaro.Broker.GengetuInfo();
                foreach (var gengetu in Utils.GetFutureGengetu(Utils.GengetuKind.Minor))
                {
                    var item = new Weldaro.Broker.GengetuInfo.GengetuItem();
                    item.Name = gengetu;
                    GengetuMinor.Items.Add(item);
                }
            }
            // Both lists are passed to GengetuManager.Sort together, after both are filled and
            // before any combo is populated from them.
            Weldaro.Broker.GengetuManager.Sort(GengetuMajor, GengetuMinor);

            // Called once here to apply the current ChangeSpinButton setting. The method never
            // reads its argument, so an empty property name is enough.
            PropertySpinButtonChanged(new PropertyChangedEventArgs(""));

            // When the broker sort setting changes, the broker combo is rebuilt so its order
            // follows the new setting.
            Properties.Settings.Default.AddPropertyChangedEvent(nameof(Properties.Settings.Default.SortBrokerSetting), PropertySortBrokerSettingChanged);
            // A board click that prepares an order fills price, side and maybe quantity on this
            // panel. A send request from the board goes through the same SendOrder path as the
            // send button.
            boardBase1.BoardPrepareNewOrderEvent += new BoardBase.BoardPrepareNewOrderEventHandler(this.BoardPrepareNewOrderEvent);
            boardBase1.BoardSendNewOrderEvent += new BoardBase.BoardNewOrderEventHandler(this.BoardSendNewOrderEvent);
            this.InitBackColor = this.BackColor;
        }
        ~BoardOrderControl()
        {

        }

        /// <summary>
        /// PutButtons is given the negated ChangeSpinButton setting for both editors. Afterwards,
        /// buttons 1 to 5 of the quantity editor and 1 to 2 of the price editor are hidden, leaving
        /// only button 0 of each visible. The hiding runs after PutButtons, so these visibility
        /// values are the last ones written.
        /// </summary>
        private void PropertySpinButtonChanged(PropertyChangedEventArgs e)
        {
            this.tppPriceSpinEdit.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            this.tppQtySpinEdit.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            this.tppQtySpinEdit.Properties.Buttons[1].Visible = false;
            this.tppQtySpinEdit.Properties.Buttons[2].Visible = false;
            this.tppQtySpinEdit.Properties.Buttons[3].Visible = false;
            this.tppQtySpinEdit.Properties.Buttons[4].Visible = false;
            this.tppQtySpinEdit.Properties.Buttons[5].Visible = false;
            this.tppPriceSpinEdit.Properties.Buttons[1].Visible = false;
            this.tppPriceSpinEdit.Properties.Buttons[2].Visible = false;
        }

        /// <summary>
        /// Rebuilds the broker combo from the brokers that brokerManager reports online for the
        /// current item kind (index 1 means futures). Each name is inserted where SortBroker places
        /// it relative to the names already in the combo, and "全て" is inserted at index 0 last. If
        /// no broker manager instance exists, the combo is left untouched. The argument is never
        /// read, which is why callers pass null.
        /// </summary>
        private void PropertySortBrokerSettingChanged(PropertyChangedEventArgs e)
        {
            Weldaro.baseBrokerManager brokerManager = Weldaro.baseBrokerManager.GetInstance();
            if (brokerManager != null)
            {
                bool isFuture = false;
                if (this.radioGroupItemKind.SelectedIndex == 1)
                {
                    isFuture = true;
                }
                List<Weldaro.baseBrokerManager.BrokerTypeArgument> brokerTypes = brokerManager.GetOnlineBrokerTypes(isFuture);
                this.comboBoxEditBroker.Properties.Items.Clear();
                foreach (var broker in brokerTypes)
                {
                    // The list of broker types is rebuilt from the combo before every insertion,
                    // so GetInsertPosition sees each broker added earlier in this loop. For online
                    // brokers A then B, A is placed into an empty list and B is placed relative to
                    // [A].
                    List<Weldaro.baseBrokerManager.BrokerTypeArgument> brokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                    foreach (var i in this.comboBoxEditBroker.Properties.Items)
                    {
                        brokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(i.ToString()));
                    }
                    this.comboBoxEditBroker.Properties.Items.Insert(Weldaro.SortBroker.GetInstance().GetInsertPosition(brokers, broker), Weldaro.baseBrokerManager.GetBrokerName(broker));
                }
                // Inserted after the loop so that it ends at index 0, ahead of every sorted broker
                // name. ChangedCode, SendOrder and MakeCommand all read Items[1] as the broker to
                // use when 全て is chosen.
                this.comboBoxEditBroker.Properties.Items.Insert(0, "全て");
            }
        }

        /// <summary>
        /// Keeps the stock broker list in step with logins, but only while the stock kind (index 0)
        /// is selected. On login the broker is inserted at its sorted place; on logout its name is
        /// removed.
        /// </summary>
        public void SetEnableBrokerButtonStock(Weldaro.baseBrokerManager.BrokerTypeArgument broker, bool logined)
        {
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                if (logined)
                {
                    // "全て" is left out of the list, so GetInsertPosition counts real brokers only.
                    // The +1 on the insert then steps past 全て. With the combo at [全て, A, C], a
                    // returned position of 1 puts B at index 2, between A and C.
                    var brokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                    foreach (var i in this.comboBoxEditBroker.Properties.Items)
                    {
                        if (i.ToString() != "全て")
                        {
                            brokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(i.ToString()));
                        }
                    }
                    this.comboBoxEditBroker.Properties.Items.Insert(Weldaro.SortBroker.GetInstance().GetInsertPosition(brokers, broker) + 1, Weldaro.baseBrokerManager.GetBrokerName(broker));
                    // A new login becomes the selection only if nothing is selected yet and the
                    // broker equals the DefaultStockBroker setting, so an existing user choice is
                    // never replaced.
                    if (this.comboBoxEditBroker.SelectedIndex == -1 && Properties.Settings.Default.DefaultStockBroker == (uint)broker)
                    {
                        this.comboBoxEditBroker.SelectedIndex = this.comboBoxEditBroker.Properties.Items.IndexOf(Weldaro.baseBrokerManager.GetBrokerName(broker));
                    }
                }
                else
                {
                    this.comboBoxEditBroker.Properties.Items.Remove(Weldaro.baseBrokerManager.GetBrokerName(broker));
                }
            }
        }

        /// <summary>
        /// Futures counterpart of SetEnableBrokerButtonStock. It acts only while futures (index 1)
        /// is selected and compares against DefaultFutureBroker instead.
        /// </summary>
        public void SetEnableBrokerButtonFuture(Weldaro.baseBrokerManager.BrokerTypeArgument broker, bool logined)
        {
            if (this.radioGroupItemKind.SelectedIndex == 1)
            {
                if (logined)
                {
                    var brokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                    foreach (var i in this.comboBoxEditBroker.Properties.Items)
                    {
                        if (i.ToString() != "全て")
                        {
                            brokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(i.ToString()));
                        }
                    }
                    this.comboBoxEditBroker.Properties.Items.Insert(Weldaro.SortBroker.GetInstance().GetInsertPosition(brokers, broker) + 1, Weldaro.baseBrokerManager.GetBrokerName(broker));
                    if (this.comboBoxEditBroker.SelectedIndex == -1 && Properties.Settings.Default.DefaultFutureBroker == (uint)broker)
                    {
                        this.comboBoxEditBroker.SelectedIndex = this.comboBoxEditBroker.Properties.Items.IndexOf(Weldaro.baseBrokerManager.GetBrokerName(broker));
                    }
                }
                else
                {
                    this.comboBoxEditBroker.Properties.Items.Remove(Weldaro.baseBrokerManager.GetBrokerName(broker));
                }
            }
        }

        /// <summary>
        /// The futures kind and month combos share the top row with the stock code fields, which
        /// radioGroupItemKind_SelectedIndexChanged hides when futures is chosen. Here their Y is
        /// aligned to the code box while their X is kept.
        /// </summary>
        private void BoardOrderControl_Load(object sender, EventArgs e)
        {
            this.comboBoxEditFutureKind.Location = new System.Drawing.Point(this.comboBoxEditFutureKind.Location.X, this.textEditCode.Location.Y);
            this.comboBoxEditGengetu.Location = new System.Drawing.Point(this.comboBoxEditGengetu.Location.X, this.textEditCode.Location.Y);
        }

        /// <summary>
        /// Applies ParentController.Setting to the controls. Market and order-condition handlers
        /// are detached for the first part so that setting the item kind, which rebuilds those
        /// combos, does not write partial values back. Setting radioGroupItemKind.SelectedIndex
        /// fires radioGroupItemKind_SelectedIndexChanged when the index actually changes. That
        /// handler rebuilds the broker, market and condition lists and resets their selections, and
        /// the later lines then overwrite them from boardOrderSetting.
        /// </summary>
        public void RestoreSetting()
        {
            /*SetComboBoxMarket*/
            {
                // Filled using whichever item kind is selected at this moment.
                // radioGroupItemKind_SelectedIndexChanged rebuilds the list again if the kind then
                // changes.
                this.SetComboBoxMarket();
            }
            tppcli.Form1.InputOrderSetting.BoardOrderSetting boardOrderSetting = this.ParentController.Setting.BoardSetting;
            this.comboBoxEditMarket.SelectedIndexChanged -= this.comboBoxEditMarket_SelectedIndexChanged;
            this.comboBoxEditOrderCondition.SelectedIndexChanged -= this.comboBoxEditOrderCondition_SelectedIndexChanged;
            if (this.ParentController.Setting.ItemKind == Weldaro.Definitions.ItemKind.Stock)
            {
                // The code TextChanged handler is detached so that writing the saved code does not
                // run the lookup with readFlg true. The lookup is instead run once below with
                // readFlg false, so no item name sound plays on restore.
                this.textEditCode.TextChanged -= this.textEditCode_TextChanged;
                this.radioGroupItemKind.SelectedIndex = 0;
                this.textEditCode.Text = this.ParentController.Setting.Code;
                // Only a code of exactly four characters is looked up and shown on the board. Any
                // other saved text stays in the box with no board change. first=true still lets
                // ChangedCode request fresh stock info from the broker.
                if (this.textEditCode.Text.Length == 4)
                {
                    this.ChangedCode(false, true);
                    this.boardBase1.SetItem(Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし, this.textEditCode.Text, this.textEditUnit.Text.ToInt());
                    if (this.boardInfo1.Visible)
                    {
                        this.boardInfo1.SetItem(Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし, this.textEditCode.Text);
                    }
                }
                this.textEditCode.TextChanged += this.textEditCode_TextChanged;
            }
            else if (this.ParentController.Setting.ItemKind == Weldaro.Definitions.ItemKind.Future)
            {
                this.radioGroupItemKind.SelectedIndex = 1;
                this.comboBoxEditFutureKind.SelectedIndexChanged -= this.comboBoxEditFutureKind_SelectedIndexChanged;
                this.comboBoxEditFutureKind.SelectedIndex = this.comboBoxEditFutureKind.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.FutureKindNameSet.GetName(ParentController.Setting.FutureKind));
                this.comboBoxEditFutureKind.SelectedIndexChanged += this.comboBoxEditFutureKind_SelectedIndexChanged;
                this.comboBoxEditGengetu.Properties.Items.Clear();
                var gengetuInfo = this.GengetuMajor;
                // Mirrors comboBoxEditFutureKind_SelectedIndexChanged: index 1 (日経平均先物ミニ) takes
                // GengetuMinor, every other kind takes GengetuMajor.
                if (this.comboBoxEditFutureKind.SelectedIndex == 1)
                {
                    gengetuInfo = this.GengetuMinor;
                }
                foreach (var item in gengetuInfo.Items)
                {
                    this.comboBoxEditGengetu.Properties.Items.Add(item.Name);
                }
                // If the saved month is no longer listed, IndexOf gives -1 and no month is
                // selected. Otherwise the change fires comboBoxEditGengetu_SelectedIndexChanged,
                // which points the board and info views at that month and may subscribe the
                // auto-large board.
                this.comboBoxEditGengetu.SelectedIndex = this.comboBoxEditGengetu.Properties.Items.IndexOf(this.ParentController.Setting.Code);
            }

            // Handlers are reattached before the saved market and condition are selected below, so
            // those selections are written back to the setting.
            this.comboBoxEditMarket.SelectedIndexChanged += this.comboBoxEditMarket_SelectedIndexChanged;
            this.comboBoxEditOrderCondition.SelectedIndexChanged += this.comboBoxEditOrderCondition_SelectedIndexChanged;

            DispUnit = this.ParentController.Setting.DispUnit;
            this.boardBase1.SetDispUnit(DispUnit);
            this.SetDispInfo(this.ParentController.Setting.BoardSetting.DispBoardInfo);
            this.SetDispOrder(this.ParentController.Setting.DispBoardOrder);
            // Called with null because the method ignores its argument. It rebuilds the broker
            // list for the item kind restored above.
            this.PropertySortBrokerSettingChanged(null);

            // 執行条件
            this.SetComboBoxOrderCondition();

            // These are restored by index, and each assignment fires its change handler, which
            // stores the same value back.
            this.radioGroupOpenClose.SelectedIndex = boardOrderSetting.OpenClose;
            this.radioGroupGenbutuMarginKbn.SelectedIndex = boardOrderSetting.GenbutuMarginKbn;
            this.comboBoxEditMarginKbnBuy.SelectedIndex = boardOrderSetting.MarginKbnBuy;
            this.comboBoxEditMarginKbnSell.SelectedIndex = boardOrderSetting.MarginKbnSell;

            // Broker, market, custody type and condition are restored by display text. A name that
            // is not in the list, such as a broker that is not online, yields -1 and leaves that
            // combo empty.
            this.comboBoxEditBroker.SelectedIndex = this.comboBoxEditBroker.Properties.Items.IndexOf(boardOrderSetting.Broker);
            this.comboBoxEditMarket.SelectedIndex = this.comboBoxEditMarket.Properties.Items.IndexOf(boardOrderSetting.Market);
            this.comboBoxEditAzukariKbn.SelectedIndex = this.comboBoxEditAzukariKbn.Properties.Items.IndexOf(boardOrderSetting.AzukariKbn);
            this.comboBoxEditOrderCondition.SelectedIndex = this.comboBoxEditOrderCondition.Properties.Items.IndexOf(boardOrderSetting.OrderCondition);
            // Falls back to index 0, which is "指値" in both lists SetComboBoxOrderCondition can
            // build.
            if (this.comboBoxEditOrderCondition.SelectedIndex == -1)
            {
                this.comboBoxEditOrderCondition.SelectedIndex = 0;
            }

            // Quantity and price are restored as text. Their TextChanged handlers parse the text
            // and store it back.
            this.tppQtySpinEdit.Text = boardOrderSetting.Qty.ToString();
            this.tppPriceSpinEdit.Text = boardOrderSetting.Price.ToString();

            // The editors and QtyControls get delegates rather than values. Each call reads the
            // live code, item kind and futures kind from this panel, so later changes to those are
            // picked up without rewiring.
            this.tppQtySpinEdit.Properties.CodeGetter = this.CodeGetter;
            this.tppQtySpinEdit.Properties.ItemKindGetter = this.ItemKindGetter;
            this.tppQtySpinEdit.Properties.FutureKindGetter = this.FutureKindGetter;
            this.tppPriceSpinEdit.Properties.CodeGetter = this.CodeGetter;
            this.tppPriceSpinEdit.Properties.ItemKindGetter = this.ItemKindGetter;
            this.tppPriceSpinEdit.Properties.FutureKindGetter = this.FutureKindGetter;
            this.qtyControl1.CodeGetter = this.CodeGetter;
            this.qtyControl1.ItemKindGetter = this.ItemKindGetter;
            this.qtyControl1.FutureKindGetter = this.FutureKindGetter;
            this.qtyControl1.QtyTextEdit = this.tppQtySpinEdit;
            this.priceControl.CodeGetter = this.CodeGetter;
            this.priceControl.ItemKindGetter = this.ItemKindGetter;
            this.priceControl.FutureKindGetter = this.FutureKindGetter;

            // The buy/sell side is never restored. Every restore starts with no side selected and
            // the initial background colour.
            this.radioGroupBaibaiKbn.SelectedIndex = -1;
            this.SetBaibaiKbnColor();

            // Auto-large can be ticked only when the mini contract (index 1) is selected and the
            // license allows it. For every other kind the box is disabled, although its stored
            // Checked value is still restored below.
            if (this.comboBoxEditFutureKind.SelectedIndex == 1)
            {
                // ライセンスで制限あり

                var licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                if (!licenseBehavor.EnableAutoLargeOrder)
                {
                    this.checkEditAutoLargeOrder.Enabled = false;
                }
                else
                {
                    this.checkEditAutoLargeOrder.Enabled = true;
                }
            }
            else
            {
                this.checkEditAutoLargeOrder.Enabled = false;
            }
            // Restored after Enabled is set. The CheckedChanged handler then runs and, if the box
            // is ticked and the mini kind and a month are selected, subscribes the large board.
            this.checkEditAutoLargeOrder.Checked = this.ParentController.Setting.AutoLargeOrder;

            this.checkEditClearBuySellWhenOrdered.Checked = this.ParentController.Setting.ClearBuySellButtonWhenOrdered;
        }

        /// <summary>
        /// Returns the code text for stocks (index 0) and the selected month name for futures
        /// (index 1). It returns an empty string when no kind is selected.
        /// </summary>
        private string CodeGetter()
        {
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                return this.textEditCode.Text;
            }
            else if (this.radioGroupItemKind.SelectedIndex == 1)
            {
                return this.comboBoxEditGengetu.Text;
            }
            return "";
        }

        /// <summary>
        /// Maps the item kind radio to ItemKind. Index 0 gives Stock, index 1 gives Future, and no
        /// selection gives None.
        /// </summary>
        private Weldaro.Definitions.ItemKind ItemKindGetter()
        {
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                return Weldaro.Definitions.ItemKind.Stock;
            }
            else if (this.radioGroupItemKind.SelectedIndex == 1)
            {
                return Weldaro.Definitions.ItemKind.Future;
            }
            return Weldaro.Definitions.ItemKind.None;
        }

        /// <summary>
        /// Maps the futures combo index to FutureKind in the designer's item order, so both lists
        /// must be kept in the same order. No selection gives なし.
        /// </summary>
        private Weldaro.Definitions.FutureKind FutureKindGetter()
        {
            if (this.comboBoxEditFutureKind.SelectedIndex == 0)
            {
                return Weldaro.Definitions.FutureKind.日経平均先物;
            }
            else if (this.comboBoxEditFutureKind.SelectedIndex == 1)
            {
                return Weldaro.Definitions.FutureKind.日経平均先物ミニ;
            }
            else if (this.comboBoxEditFutureKind.SelectedIndex == 2)
            {
                return Weldaro.Definitions.FutureKind.TOPIX先物;
            }
            else if (this.comboBoxEditFutureKind.SelectedIndex == 3)
            {
                return Weldaro.Definitions.FutureKind.グロース250先物;
            }
            return Weldaro.Definitions.FutureKind.なし;
        }

        /// <summary>
        /// Normalizes the typed text with CodeMruManager.ExtractCode. If the extracted code
        /// differs, writing it back fires this handler again with the cleaned text, and the lookup
        /// happens on that second pass. Only a four-character code triggers the lookup and the
        /// board switch; other lengths leave the board on the previous item.
        /// </summary>
        private void textEditCode_TextChanged(object sender, EventArgs e)
        {
            string code = Weldaro.CodeMruManager.ExtractCode(this.textEditCode.Text);
            if (code != this.textEditCode.Text)
            {
                this.textEditCode.Text = code;
            }
            else
            {
                if (this.textEditCode.Text.Length == 4)
                {
                    // readFlg true plays the item name sound, because the code was typed by the
                    // user rather than restored.
                    this.ChangedCode(true, true);
                    this.boardBase1.SetItem(Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし, this.textEditCode.Text, this.textEditUnit.Text.ToInt());
                    if (this.boardInfo1.Visible)
                    {
                        this.boardInfo1.SetItem(Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし, this.textEditCode.Text);
                    }

                }
            }
        }

        /// <summary>
        /// Looks up cached stock info for the code on the chosen broker and fills the name and
        /// unit. On a hit it also records the code in the MRU list and may set the market. If the
        /// cache is empty, dated before today, or from another broker, it asks the broker for stock
        /// info. This request is sent only when first is true; the success callback calls
        /// ChangedCode again with first=false, so at most one request is made per code entry.
        /// </summary>
        private void ChangedCode(bool readFlg = true, bool first = true)
        {
            Weldaro.StockInfo stockInfo;
            bool changed = false;
            string code = Weldaro.CodeMruManager.ExtractCode(this.textEditCode.Text);
            // Accepts four or more characters, although both callers have already checked for
            // exactly four.
            if (code.Length >= 4)
            {
                if (readFlg)
                {
                    PlaySound.PlayItemNameSound(Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし, code);
                }
                Weldaro.baseBrokerManager.BrokerTypeArgument broker = Weldaro.baseBrokerManager.BrokerTypeArgument.なし;
                // With 全て selected, the first real broker (Items[1]) is used. If the combo holds
                // only 全て, broker stays なし: the cache is searched with なし and no request is sent.
                if (this.comboBoxEditBroker.Text == "全て")
                {
                    if (this.comboBoxEditBroker.Properties.Items.Count >= 2)
                    {
                        broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Properties.Items[1].ToString());
                    }
                }
                else
                {
                    broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Text);
                }
                stockInfo = Weldaro.StockInfoManager.GetInstance().Find(broker, code);
                if (stockInfo != null)
                {
                    // Only codes found in the cache are added to the MRU list and written to the
                    // name and unit boxes. The unit is shown with digit grouping, so 1000 appears
                    // as 1,000.
                    Weldaro.CodeMruManager.GetInstance().Add(code);
                    this.textEditName.Text = stockInfo.Name;
                    this.textEditUnit.Text = string.Format("{0:#,0}", stockInfo.unit);
                    changed = true;

                    if (broker != Weldaro.baseBrokerManager.BrokerTypeArgument.なし)
                    {
                        var behavor = BrokerBehavors.GetInstance()[broker];

                        // The market is set from the stock's priority market unless the broker
                        // supports SOR and AutoInputMarket is off. For example, a broker with
                        // EnableSOROrder false always has its market set, while one with
                        // EnableSOROrder true is set only when AutoInputMarket is on.
                        if ((behavor.EnableSOROrder == true && tppcli.Properties.Settings.Default.AutoInputMarket) || behavor.EnableSOROrder == false)
                        {
                            this.comboBoxEditMarket.SelectedIndex = this.comboBoxEditMarket.Properties.Items.IndexOf(Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetName(stockInfo.PriorityMarket));
                        }
                    }
                }
                // A request is made only for a real broker, and only when the cache lacks usable
                // data. A cache entry updated today from this same broker skips the request, so a
                // code already looked up today does not query the broker again.
                if (broker != Weldaro.baseBrokerManager.BrokerTypeArgument.なし)
                {
                    //部分的に返送されるので、当日に本体からリクエストを投げない
                    if (stockInfo == null || ((stockInfo.LastUpdate.Date != DateTime.Now.Date) || (stockInfo.Broker != broker)))
                    {
                        if (first)
                        {
                            Weldaro.baseBrokerManager.CommandStockInfo command = new Weldaro.baseBrokerManager.CommandStockInfo(code);
                            // On success the lookup reruns from the now-filled cache. readFlg is
                            // true only if the first pass found nothing, so the name sound plays
                            // once, when the name first becomes known.
                            command.ResultSuccessFunc = (Weldaro.baseBrokerManager.CommandResult result) =>
                           {
                               if (((result as Weldaro.baseBrokerManager.CommandResultStockInfo).stockInfo) != null)
                               {
                                   this.ChangedCode(stockInfo == null, false);
                               }
                           };
                            // A failed request is ignored, and the name and unit stay as the first
                            // pass left them.
                            command.ResultFailedFunc = (Weldaro.baseBrokerManager.CommandResult result) =>
                            {
                            };
                            Weldaro.baseBrokerManager.GetInstance().AddCommand(broker, command);
                        }
                    }
                }
            }
            // The setting records the item as a stock only when cache info was found. On a miss
            // the name and unit boxes are emptied, so the board later receives an empty unit text.
            if (changed)
            {
                this.ParentController.Setting.ItemKind = Weldaro.Definitions.ItemKind.Stock;
                this.ParentController.Setting.Code = code;
            }
            else
            {
                this.textEditName.Text = "";
                this.textEditUnit.Text = "";
            }

        }

        /// <summary>
        /// Returns true when the 日経平均先物 board for the selected month is subscribed after this call.
        /// That requires the auto-large box to be enabled and ticked, the kind to be the mini
        /// contract, and the month text to pass the suffix check. A false result tells the caller
        /// to delete any subscription it still holds.
        /// </summary>
        private bool addRealTimeDataLarge(Weldaro.Definitions.FutureKind futureKind)
        {
            if (this.checkEditAutoLargeOrder.Enabled && this.checkEditAutoLargeOrder.Checked && futureKind == Weldaro.Definitions.FutureKind.日経平均先物ミニ)
            {
                // Takes the two characters at offset 5 of the month name. Only the values 03, 06,
                // 09 and 12 get a large-contract board.
                var g = this.comboBoxEditGengetu.Text.Substring(5, 2);
                if (g == "03" || g == "06" || g == "09" || g == "12")
                {
                    // When the month changed, the old month's subscription is deleted first. The
                    // delete uses a new item with the stored code and the 日経平均先物 kind rather than
                    // the stored object.
                    if (RealTimeItemAutoLarge != null && RealTimeItemAutoLarge.Code != this.comboBoxEditGengetu.Text)
                    {
                        Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Delete(
                            new Weldaro.RealTimeData.RealTimeItem() { itemKind = Weldaro.Definitions.ItemKind.Future, futureKind = Weldaro.Definitions.FutureKind.日経平均先物, Code = RealTimeItemAutoLarge.Code },
                            Weldaro.RealTimeData.ElementGroup.板情報,
                            Weldaro.RealTimeData.Element.None, null
                            );
                        RealTimeItemAutoLarge = null;
                    }
                    // Already subscribed for this month: it reports true without adding a second
                    // subscription.
                    if (RealTimeItemAutoLarge != null && RealTimeItemAutoLarge.Code == this.comboBoxEditGengetu.Text)
                    {
                        return true;
                    }
                    RealTimeItemAutoLarge = new Weldaro.RealTimeData.RealTimeItem() { itemKind = Weldaro.Definitions.ItemKind.Future, futureKind = Weldaro.Definitions.FutureKind.日経平均先物, Code = this.comboBoxEditGengetu.Text };
                    Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Add(
                        RealTimeItemAutoLarge,
                        Weldaro.RealTimeData.ElementGroup.板情報,
                        Weldaro.RealTimeData.Element.None, null
                        );
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Refills the month list for the newly chosen kind and recomputes whether auto-large is
        /// allowed. It then points the board and the settings at the selected month and updates the
        /// auto-large subscription.
        /// </summary>
        private void comboBoxEditFutureKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxEditGengetu.Properties.Items.Clear();
            var gengetuInfo = this.GengetuMajor;
            if (this.comboBoxEditFutureKind.SelectedIndex == 1)
            {
                gengetuInfo = this.GengetuMinor;
            }
            foreach (var item in gengetuInfo.Items)
            {
                this.comboBoxEditGengetu.Properties.Items.Add(item.Name);
            }
            if (this.comboBoxEditFutureKind.SelectedIndex == 1)
            {
                // ライセンスで制限あり

                var licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                if (!licenseBehavor.EnableAutoLargeOrder)
                {
                    this.checkEditAutoLargeOrder.Enabled = false;
                }
                else
                {
                    this.checkEditAutoLargeOrder.Enabled = true;
                }
            }
            else
            {

                this.checkEditAutoLargeOrder.Enabled = false;
            }
            bool autoLargeFlg = false;
            // When no month is selected, choosing index 0 fires
            // comboBoxEditGengetu_SelectedIndexChanged, which updates the board and the settings
            // for that month instead.
            if (this.comboBoxEditGengetu.SelectedIndex != -1)
            {
                // The kind is parsed from the combo's display text, with なし as the default. The
                // board gets a unit of 1 for futures.
                Weldaro.Definitions.FutureKind futureKind = Weldaro.Definitions.DefinitionUtil.FutureKindNameSet.GetEnumerate(this.comboBoxEditFutureKind.Text, Weldaro.Definitions.FutureKind.なし);
                this.boardBase1.SetItem(Weldaro.Definitions.ItemKind.Future, futureKind, this.comboBoxEditGengetu.Text, 1);
                if (this.boardInfo1.Visible)
                {
                    this.boardInfo1.SetItem(Weldaro.Definitions.ItemKind.Future, futureKind, this.comboBoxEditGengetu.Text);
                }
                this.ParentController.Setting.ItemKind = Weldaro.Definitions.ItemKind.Future;
                this.ParentController.Setting.FutureKind = futureKind;
                this.ParentController.Setting.Code = this.comboBoxEditGengetu.Text;
                autoLargeFlg = addRealTimeDataLarge(futureKind);
            }
            else
            {
                this.comboBoxEditGengetu.SelectedIndex = 0;
            }
            if (!autoLargeFlg)
            {
                if (this.RealTimeItemAutoLarge != null)
                {
                    Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Delete(
                        this.RealTimeItemAutoLarge,
                        Weldaro.RealTimeData.ElementGroup.板情報,
                        Weldaro.RealTimeData.Element.None, null
                        );
                    RealTimeItemAutoLarge = null;

                }
            }

        }

        /// <summary>
        /// Points the board (and the info view when visible) at the chosen month and stores the
        /// kind and month as the current code. It then adds or removes the auto-large subscription
        /// to match.
        /// </summary>
        private void comboBoxEditGengetu_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool autoLargeFlg = false;
            if (this.comboBoxEditGengetu.SelectedIndex != -1)
            {
                Weldaro.Definitions.FutureKind futureKind = Weldaro.Definitions.DefinitionUtil.FutureKindNameSet.GetEnumerate(this.comboBoxEditFutureKind.Text, Weldaro.Definitions.FutureKind.なし);
                this.boardBase1.SetItem(Weldaro.Definitions.ItemKind.Future, futureKind, this.comboBoxEditGengetu.Text, 1);
                if (this.boardInfo1.Visible)
                {
                    this.boardInfo1.SetItem(Weldaro.Definitions.ItemKind.Future, futureKind, this.comboBoxEditGengetu.Text);
                }
                this.ParentController.Setting.ItemKind = Weldaro.Definitions.ItemKind.Future;
                this.ParentController.Setting.FutureKind = futureKind;
                this.ParentController.Setting.Code = this.comboBoxEditGengetu.Text;
                autoLargeFlg = addRealTimeDataLarge(futureKind);
            }
            if (!autoLargeFlg)
            {
                if (this.RealTimeItemAutoLarge != null)
                {
                    Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Delete(
                        this.RealTimeItemAutoLarge,
                        Weldaro.RealTimeData.ElementGroup.板情報,
                        Weldaro.RealTimeData.Element.None, null
                        );
                    RealTimeItemAutoLarge = null;
                }
            }
        }

        /// <summary>
        /// Stocks get two conditions and futures get three. Index 0 is "指値" in both, which
        /// RestoreSetting's fallback and the item kind handler rely on.
        /// </summary>
        private void SetComboBoxOrderCondition()
        {
            this.comboBoxEditOrderCondition.Properties.Items.Clear();
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                this.comboBoxEditOrderCondition.Properties.Items.Add("指値");
                this.comboBoxEditOrderCondition.Properties.Items.Add("IOC指");
            }
            else
            {
                this.comboBoxEditOrderCondition.Properties.Items.Add("指値");
                this.comboBoxEditOrderCondition.Properties.Items.Add("FAK指値");
                this.comboBoxEditOrderCondition.Properties.Items.Add("FOK指値");
            }
        }

        /// <summary>
        /// Replaces the designer's list with the list for the current kind. For stocks it gives
        /// eight market names without オートSOR. For futures it gives SORあり and SORなし, plus オートSOR
        /// only when the license allows it. Positions matter for futures: MakeCommand casts
        /// SelectedIndex to SORKbn, and the market handler treats index 2 as オートSOR.
        /// </summary>
        private void SetComboBoxMarket()
        {
            this.comboBoxEditMarket.Properties.Items.Clear();
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                List<string> markets = new List<string>();
                markets.Add("SOR");
                markets.Add("東証");
                markets.Add("名証");
                markets.Add("札証");
                markets.Add("福証");
                markets.Add("PTS");
                markets.Add("JNX");
                markets.Add("ChiX");

                foreach (var market in markets)
                {
                    this.comboBoxEditMarket.Properties.Items.Add(market);
                }
            }
            else
            {
                this.comboBoxEditMarket.Properties.Items.Add("SORあり");
                this.comboBoxEditMarket.Properties.Items.Add("SORなし");
                var licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                if (licenseBehavor.EnableAutoSorOrder)
                {
                    this.comboBoxEditMarket.Properties.Items.Add("オートSOR");
                }
            }
        }

        /// <summary>
        /// Switches the panel between stock and futures. It reruns the code or month handler so the
        /// board shows the right item, rebuilds the broker list (picking the default broker when
        /// nothing is selected), and resets the condition to index 0. It rebuilds the market list
        /// and then shows or enables the controls for the chosen kind.
        /// </summary>
        private void radioGroupItemKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isStock = true;
            if (radioGroupItemKind.SelectedIndex == 0)
            {
                isStock = true;
                // Called directly, not through the event, so the current code text is looked up
                // again and the board switches back to it.
                this.textEditCode_TextChanged(sender, e);
            }
            else
            {
                isStock = false;
                // The month handler is rerun only when both a kind and a month are already
                // selected. On a first switch to futures, the board therefore waits until the user
                // picks them.
                if (comboBoxEditFutureKind.SelectedIndex != -1 && comboBoxEditGengetu.SelectedIndex != -1)
                {
                    this.comboBoxEditGengetu_SelectedIndexChanged(sender, e);
                }
                // In futures mode the auto-large box takes the spot of the cash/margin radio,
                // which is hidden below.
                this.checkEditAutoLargeOrder.Location = this.radioGroupGenbutuMarginKbn.Location;
            }
            PropertySortBrokerSettingChanged(null);
            // After the rebuild nothing may be selected. The configured default broker for this
            // kind is then chosen by name, and the combo stays empty if that broker is not online.
            if (this.comboBoxEditBroker.SelectedIndex == -1)
            {
                Weldaro.baseBrokerManager.BrokerTypeArgument broker = Weldaro.baseBrokerManager.BrokerTypeArgument.なし;

                var defset = Properties.Settings.Default;
                if (radioGroupItemKind.SelectedIndex == 0)
                {
                    broker = (Weldaro.baseBrokerManager.BrokerTypeArgument)defset.DefaultStockBroker;
                }
                else
                if (radioGroupItemKind.SelectedIndex == 1)
                {
                    broker = (Weldaro.baseBrokerManager.BrokerTypeArgument)defset.DefaultFutureBroker;
                }

                this.comboBoxEditBroker.SelectedIndex = this.comboBoxEditBroker.Properties.Items.IndexOf(Weldaro.baseBrokerManager.GetBrokerName(broker));
            }
            this.SetComboBoxOrderCondition();
            this.comboBoxEditOrderCondition.SelectedIndex = 0;
            this.SetComboBoxMarket();
            if (this.radioGroupItemKind.SelectedIndex == 0)
            {
                this.comboBoxEditMarket.SelectedIndex = 0;
            }
            else
            {
                var licenseBehavor = LicenseBehavors.GetLicenseBehabor();
                // Futures market mode 2 (オートSOR) is downgraded to 0 and saved when the license
                // does not allow it. For example, a stored 2 becomes 0, selecting SORあり.
                if (!licenseBehavor.EnableAutoSorOrder && Properties.Settings.Default.FutureSORMode == 2)
                {
                    Properties.Settings.Default.FutureSORMode = 0;
                }
                // FutureSORMode is used directly as an index into the futures market list built
                // just above.
                this.comboBoxEditMarket.SelectedIndex = Properties.Settings.Default.FutureSORMode;
            }
            // Code, name, unit, cash/margin and margin/custody inputs belong to stocks only. The
            // futures kind and month combos, and the auto-large box, are shown only for futures.
            this.textEditCode.Visible = isStock;
            this.textEditName.Visible = isStock;
            this.textEditUnit.Visible = isStock;
            this.radioGroupGenbutuMarginKbn.Enabled = isStock;
            this.radioGroupGenbutuMarginKbn.Visible = isStock;
            this.checkEditAutoLargeOrder.Visible = !isStock;
            this.comboBoxEditMarginKbnBuy.Enabled = isStock;
            this.comboBoxEditMarginKbnSell.Enabled = isStock;
            this.comboBoxEditAzukariKbn.Enabled = isStock;

            this.comboBoxEditFutureKind.Visible = !isStock;
            this.comboBoxEditGengetu.Visible = !isStock;

        }

        /// <summary>
        /// Mirrors the board's pause state onto the owner's pause toggle.
        /// </summary>
        private void boardBase1_BoardPauseEvent(object sender, BoardBase.BoardPauseEventArgs e)
        {
            this.ParentController.barCheckItemPause.Checked = e.Pause;
        }

        private void simpleButtonTool_Click(object sender, EventArgs e)
        {
            if (this.RclickFunc != null)
            {
                this.RclickFunc(sender, e);
            }
        }

        /// <summary>
        /// The info view is 197 pixels wide at X 1. Showing it moves the board to X 199, to its
        /// right; hiding it moves the board back to X 1. The Y position is kept.
        /// </summary>
        public void SetDispInfo(bool flg)
        {
            this.boardInfo1.Visible = flg;
            if (flg)
            {
                this.boardBase1.Location = new Point(199, this.boardBase1.Location.Y);
            }
            else
            {
                this.boardBase1.Location = new Point(1, this.boardBase1.Location.Y);
            }
        }

        public void SetDispOrder(bool flg)
        {
            this.boardBase1.SetDispOrder(flg);
        }

        /// <summary>
        /// Each change handler below writes one control value into
        /// ParentController.Setting.BoardSetting, which RestoreSetting reads later.
        /// </summary>
        private void radioGroupOpenClose_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.OpenClose = this.radioGroupOpenClose.SelectedIndex;
        }

        /// <summary>
        /// The designer wires this handler to the cash/margin radio, and it stores that radio's
        /// index.
        /// </summary>
        private void radioGroupBaibaiKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.GenbutuMarginKbn = this.radioGroupGenbutuMarginKbn.SelectedIndex;
        }

        private void comboBoxEditMarginKbnBuy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.MarginKbnBuy = this.comboBoxEditMarginKbnBuy.SelectedIndex;
        }

        private void comboBoxEditMarginKbnSell_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.MarginKbnSell = this.comboBoxEditMarginKbnSell.SelectedIndex;
        }

        private void comboBoxEditBroker_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.Broker = this.comboBoxEditBroker.Text;
        }

        /// <summary>
        /// Without the auto-SOR license, choosing futures index 2 shows a message and resets the
        /// selection to 0. That reset fires this handler again, which stores index 0's text; the
        /// return skips storing the rejected choice.
        /// </summary>
        private void comboBoxEditMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            var licenseBehavor = LicenseBehavors.GetLicenseBehabor();
            if (!licenseBehavor.EnableAutoSorOrder)
            {
                if (this.radioGroupItemKind.SelectedIndex == 1 && this.comboBoxEditMarket.SelectedIndex == 2)
                {
                    Utils.MyMessageBox(this, licenseBehavor.Name + "ではオートSORを選択出来ません", "ライセンスのアップグレードをお薦めします", MessageBoxButtons.OK);
                    this.comboBoxEditMarket.SelectedIndex = 0;
                    return;
                }
            }
            this.ParentController.Setting.BoardSetting.Market = this.comboBoxEditMarket.Text;
        }

        private void comboBoxEditAzukariKbn_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.AzukariKbn = this.comboBoxEditAzukariKbn.Text;
        }

        private void tppQtySpinEdit_TextChanged(object sender, EventArgs e)
        {
            // Empty or unparsable text becomes whatever ToLong returns. CheckSanity later rejects
            // quantities of zero or less.
            this.ParentController.Setting.BoardSetting.Qty = this.tppQtySpinEdit.Text.ToLong();
        }

        private void tppPriceSpinEdit_TextChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.Price = this.tppPriceSpinEdit.Text.ToDecimal();
        }

        private void comboBoxEditOrderCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.BoardSetting.OrderCondition = this.comboBoxEditOrderCondition.Text;
        }

        /// <summary>
        /// A board click copies its price and side into the order inputs. Setting the side fires
        /// the colour update. The quantity is overwritten with the board's TotalQty only when the
        /// click was shifted.
        /// </summary>
        public void BoardPrepareNewOrderEvent(object sender, BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            this.tppPriceSpinEdit.Text = e.Price.ToString();
            if (e.Side == Weldaro.Definitions.Side.買)
            {
                this.radioGroupBaibaiKbn.SelectedIndex = 0;
            }
            else if (e.Side == Weldaro.Definitions.Side.売)
            {
                this.radioGroupBaibaiKbn.SelectedIndex = 1;
            }
            if (e.Shifted)
            {
                this.tppQtySpinEdit.Text = e.TotalQty.ToString();
            }
        }

        /// <summary>
        /// Sends from the board exactly as if the send button were pressed. The board's event
        /// arguments are not read.
        /// </summary>
        public void BoardSendNewOrderEvent(object sender, BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            this.simpleButtonSend_Click(sender, e);
        }

        /// <summary>
        /// With no side selected, the initial colour is restored. A cash stock buy or sell uses the
        /// Stock colours; margin stock and all futures use the Open colours.
        /// </summary>
        private void SetBaibaiKbnColor()
        {
            if (this.radioGroupBaibaiKbn.SelectedIndex == -1)
            {
                this.BackColor = InitBackColor;
            }
            else if (this.radioGroupBaibaiKbn.SelectedIndex == 0)
            {
                if (this.radioGroupItemKind.SelectedIndex == 0 && this.radioGroupGenbutuMarginKbn.SelectedIndex == 0)
                {
                    this.BackColor = Properties.Settings.Default.StockBuyBackColor;
                }
                else
                {
                    this.BackColor = Properties.Settings.Default.OpenBuyBackColor;
                }
            }
            else
            {
                if (this.radioGroupItemKind.SelectedIndex == 0 && this.radioGroupGenbutuMarginKbn.SelectedIndex == 0)
                {
                    this.BackColor = Properties.Settings.Default.StockSellBackColor;
                }
                else
                {
                    this.BackColor = Properties.Settings.Default.OpenSellBackColor;
                }
            }
        }
        private void radioGroupBaibaiKbn_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            this.SetBaibaiKbnColor();
        }

        /// <summary>
        /// 送信ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButtonSend_Click(object sender, EventArgs e)
        {
            // Delegates to SendOrder, the same path used by BoardSendNewOrderEvent.
            this.SendOrder();
        }
        /// <summary>
        /// 注文を送信
        /// </summary>
        public void SendOrder()
        {
            // CheckSanity runs first, so MakeCommand can rely on a selected broker, a positive
            // quantity and price, and a chosen side.
            if (!this.CheckSanity())
            {
                return;
            }
            Weldaro.baseBrokerManager.Command command = this.MakeCommand();
            // A null command means MakeCommand has already shown an error, or found no real broker
            // for a new order. In either case nothing is sent.
            if (command == null) { return; }

            Weldaro.baseBrokerManager.BrokerTypeArgument broker;
            // A close order uses the broker of the position MakeCommand found, so with 全て it goes
            // to whichever broker holds that position.
            if (typeof(Weldaro.baseBrokerManager.CommandCloseOrder).Equals(command.GetType()))
            {
                broker = (command as Weldaro.baseBrokerManager.CommandCloseOrder).Position.BrokerType;
            }
            else if (this.comboBoxEditBroker.Text == "全て")
            {
                // A new order with 全て uses the first real broker. If the combo holds only 全て, the
                // user is told that no broker is connected.
                if (this.comboBoxEditBroker.Properties.Items.Count < 2)
                {
                    Utils.MyMessageBox(this, "接続している証券会社がありません。", "エラー", MessageBoxButtons.OK);
                    return;
                }
                else
                {
                    broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Properties.Items[1].ToString());
                }
            }
            else
            {
                broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Text);
            }

            bool send;
            if (Properties.Settings.Default.BoardConfirmSendOrder)
            {
                string message = "";
                string price = "";

                var orderCondition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(this.comboBoxEditOrderCondition.Text, Weldaro.Definitions.OrderCondition.None);
                // Price text is added to the message only for non-market conditions.
                if (!Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(orderCondition))
                {
                    price = this.tppPriceSpinEdit.Text + "円";
                }

                int qty = 0;

                bool largeFlg = false;

                // largeFlg is set to true here, so every confirmed send goes through the
                // look-ahead sequence below.
                largeFlg = true;


                if (largeFlg)
                {
                    // The full command is queued as PreProcess with a new guid before the dialog
                    // opens. After the user answers, a second command carrying the same guid is
                    // queued, marked PostProcess for Yes or Cancel for No.
                    command.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.PreProcess;
                    command.LookAheadGuid = System.Guid.NewGuid();
                    Weldaro.baseBrokerManager.GetInstance().AddCommand(broker, command);
                }

                Utils.BoxColor color = Utils.BoxColor.Normal;
                Weldaro.Definitions.BaibaiKbn baibaiKbn = Weldaro.Definitions.BaibaiKbn.None;
                Weldaro.Definitions.MarginKbn marginKbn = Weldaro.Definitions.MarginKbn.なし;
                Weldaro.Definitions.Side side = Weldaro.Definitions.Side.None;
                Weldaro.Definitions.OpenClose openClose = Weldaro.Definitions.OpenClose.なし;
                // For a close, the order side is opposite to the position. A 信用買 or 先物買 position
                // is closed with a sell, and a 信用売 or 先物売 position with a buy; the dialog colour
                // follows the same rule.
                if (typeof(Weldaro.baseBrokerManager.CommandCloseOrder).Equals(command.GetType()))
                {
                    var c = (command as Weldaro.baseBrokerManager.CommandCloseOrder);
                    baibaiKbn = c.Position.BaibaiKbn;
                    marginKbn = c.Position.MarginKbn;
                    openClose = Weldaro.Definitions.OpenClose.返済;
                    string mg = "";
                    if (c.Position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                    {
                        mg = string.Format("{0} ", c.Position.MarginKbn);
                    }
                    message += "返済注文 " + c.Position.Name + " " + c.Position.Code + " " + mg + " ";
                    // The quantity shown is the one MakeCommand put on the single InputOrder. When
                    // the order was swapped to the large contract, that figure is already divided
                    // by ten.
                    qty = c.Position.InputOrders[0].Qty;

                    if (c.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用買 || c.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物買)
                    {
                        color = Utils.BoxColor.CloseSell;
                        side = Weldaro.Definitions.Side.売;
                    }
                    else if (c.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用売 || c.Position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.先物売)
                    {
                        color = Utils.BoxColor.CloseBuy;
                        side = Weldaro.Definitions.Side.買;
                    }
                }
                else
                {
                    var c = (command as Weldaro.baseBrokerManager.CommandOpenOrder);
                    baibaiKbn = c.Order.BaibaiKbn;
                    marginKbn = c.Order.MarginKbn;
                    openClose = Weldaro.Definitions.OpenClose.新規;
                    side = c.Order.Side;
                    // Open colours are applied only to margin and futures orders. A cash stock
                    // order keeps the Normal colour.
                    if (c.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用 || c.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物)
                    {
                        if (c.Order.Side == Weldaro.Definitions.Side.買)
                        {
                            color = Utils.BoxColor.OpenBuy;
                        }
                        else if (c.Order.Side == Weldaro.Definitions.Side.売)
                        {
                            color = Utils.BoxColor.OpenSell;
                        }
                    }
                    string name = "";
                    if (c.IsFuture)
                    {
                        var futureKind = c.Order.FutureKind;
                        name = futureKind.ToString();
                    }
                    else
                    {
                        name = c.Order.Name;
                    }
                    string mg = "";
                    if (c.Order.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                    {
                        mg = string.Format("{0} ", c.Order.MarginKbn);
                    }
                    // The message uses the code box text even for futures.
                    message += "新規注文 " + name + " " + this.textEditCode.Text + " " + mg + " ";
                    qty = c.Order.Qty;
                }

                message += string.Format("{0} {1}株 {2} {3}\n", this.comboBoxEditOrderCondition.Text, qty, price, this.Text);
                message += "本当に送信してもよろしいですか？";

                // The token stops the order read-out sound once the dialog closes. The sound runs
                // on a worker thread so the dialog can appear at once.
                CancellationTokenSource ct = new CancellationTokenSource();
                if (Properties.Settings.Default.ReadOrderConfirm)
                {
                    Task.Run(() =>
                    {
                        PlaySound.PlayOrderDetailSound(baibaiKbn, side, openClose, marginKbn, ct.Token);
                    });
                }
                DialogResult result = Utils.MyMessageBox(this, message, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, color);
                ct.Cancel();
                // The follow-up command holds only the position (for a close) or an empty open
                // order, plus IsFuture and the LookAheadGuid. With largeFlg set, this follow-up
                // replaces command, so it is what gets queued. The order details travel only with
                // the PreProcess command sent earlier.
                Weldaro.baseBrokerManager.Command newCommand;
                if (typeof(Weldaro.baseBrokerManager.CommandCloseOrder).Equals(command.GetType()))
                {
                    newCommand = new Weldaro.baseBrokerManager.CommandCloseOrder();
                    (newCommand as Weldaro.baseBrokerManager.CommandCloseOrder).Position = (command as Weldaro.baseBrokerManager.CommandCloseOrder).Position;
                }
                else
                {
                    newCommand = new Weldaro.baseBrokerManager.CommandOpenOrder();
                }

                if (this.radioGroupItemKind.SelectedIndex == 1)
                {
                    newCommand.IsFuture = true;
                }
                newCommand.LookAheadGuid = command.LookAheadGuid;

                if (largeFlg)
                {
                    command = newCommand;
                }

                if (result == DialogResult.Yes)
                {
                    if (largeFlg)
                    {
                        newCommand.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.PostProcess;
                    }
                    send = true;
                }
                else
                {
                    if (largeFlg)
                    {
                        newCommand.LookAhead = Weldaro.baseBrokerManager.Command.LookAheadState.Cancel;
                        Weldaro.baseBrokerManager.GetInstance().AddCommand(broker, command);
                    }
                    send = false;
                }
            }
            else
            {
                send = true;
            }

            // When the clear-after-order option is on, the side is reset to none, which also
            // restores the initial background colour through its change handler.
            if (send)
            {
                Weldaro.baseBrokerManager.GetInstance().AddCommand(broker, command);
                if (this.checkEditClearBuySellWhenOrdered.Checked)
                {
                    this.radioGroupBaibaiKbn.SelectedIndex = -1;
                }
            }


        }

        /// <summary>
        /// Decides whether a mini order should be sent as 日経平均先物 instead. It rejects a price not
        /// divisible by 10 (the int cast drops decimals, so 38010.5 passes), a quantity not
        /// divisible by 10, a month outside 03/06/09/12, and close-only mode. It then compares the
        /// best opposite quotes of both contracts. Example: a buy of 20 at 38000 with a large ask
        /// of 37990 for 5 lots and a mini ask of 38000 returns true, because the mini is not
        /// cheaper and 5 ≥ 20/10.
        /// </summary>
        private bool IsLargeOrder()
        {
            decimal price = this.tppPriceSpinEdit.Text.ToDecimal();
            if ((int)price % 10 != 0)
            {
                return false;
            }
            if ((this.tppQtySpinEdit.Text.ToUint() % 10) != 0)
            {
                return false;
            }
            var g = this.comboBoxEditGengetu.Text.Substring(5, 2);
            if (g != "03" && g != "06" && g != "09" && g != "12") { return false; }
            if (this.radioGroupOpenClose.SelectedIndex == 1) { return false; }
            // In auto-netting mode, if no large position covers a tenth of the quantity but a mini
            // position covers the full quantity, it returns false. The order then stays mini and
            // can close that mini position.
            if (this.radioGroupOpenClose.SelectedIndex == 2)
            {
                List<Weldaro.baseBrokerManager.BrokerTypeArgument> searchBrokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                if (this.comboBoxEditBroker.Text == "全て")
                {
                    foreach (string broker in this.comboBoxEditBroker.Properties.Items)
                    {
                        if (broker != "全て")
                        {
                            searchBrokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(broker));
                        }
                    }
                }
                else
                {
                    searchBrokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Text));
                }

                List<Weldaro.Broker.Position> positions = Form1.GetInstance().GetMainPortfolio().GetPositions();
                Weldaro.Definitions.Side sideR = Weldaro.Definitions.Side.売;
                if (this.radioGroupBaibaiKbn.SelectedIndex == 1) { sideR = Weldaro.Definitions.Side.買; }
                Func<Weldaro.Definitions.FutureKind, bool> func = (_futureKind) =>
                {
                    // Large positions are compared at a tenth of the quantity: an input of 30
                    // needs 3 large contracts free, meaning Qty − OrderedQty ≥ 3.
                    long _qty = this.tppQtySpinEdit.Text.ToLong();
                    if (_futureKind == Weldaro.Definitions.FutureKind.日経平均先物)
                    {
                        _qty = _qty / 10;
                    }
                    return positions.Any(position =>
                    position.ItemKind == Weldaro.Definitions.ItemKind.Future
                    && position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物
                    && position.FutureKind == _futureKind
                    && position.Side == sideR
                    && position.Code == this.comboBoxEditGengetu.Text
                    && searchBrokers.Contains(position.BrokerType)
                    && position.Qty - position.OrderedQty >= _qty);
                };
                if (!func(Weldaro.Definitions.FutureKind.日経平均先物))
                {
                    if (func(Weldaro.Definitions.FutureKind.日経平均先物ミニ))
                    {
                        return false;
                    }
                }
            }

            // A buy is checked against the best ask (売気配), and a sell against the best bid (買気配).
            // Both quotes are read as strings from the real-time manager and parsed.
            Weldaro.Definitions.Side side = this.radioGroupBaibaiKbn.SelectedIndex == 0 ? Weldaro.Definitions.Side.買 : Weldaro.Definitions.Side.売;
            Weldaro.RealTimeData.Element element;
            if (side == Weldaro.Definitions.Side.買)
            {
                element = Weldaro.RealTimeData.Element.売気配値段1;
            }
            else
            {
                element = Weldaro.RealTimeData.Element.買気配値段1;
            }
            Weldaro.Definitions.FutureKind fuji = Weldaro.Definitions.FutureKind.日経平均先物;
            var jik = this.comboBoxEditGengetu.Text;
            decimal fujiPrice = ((string)Weldaro.RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(new Weldaro.RealTimeData.RealTimeItem(fuji, jik), element)).ToDecimal();
            decimal jikiPrice = ((string)Weldaro.RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(new Weldaro.RealTimeData.RealTimeItem(Weldaro.Definitions.FutureKind.日経平均先物ミニ, jik), element)).ToDecimal();
            if (side == Weldaro.Definitions.Side.買)
            {
                element = Weldaro.RealTimeData.Element.売気配数量1;
            }
            else
            {
                element = Weldaro.RealTimeData.Element.買気配数量1;
            }
            uint fujiQty = ((string)Weldaro.RealTimeData.RealTimeDataManager.GetInstance().GetDataOne(new Weldaro.RealTimeData.RealTimeItem(fuji, jik), element)).ToUint();
            // With no large-contract quote (price 0), the answer is false.
            if (fujiPrice != 0)
            {
                if (side == Weldaro.Definitions.Side.買)
                {
                    // A buy at or above the cheaper ask would trade now. It goes large only if the
                    // large ask is not dearer than the mini ask and shows at least a tenth of the
                    // quantity. A buy below both asks rests and goes large.
                    if (price >= Math.Min(fujiPrice, jikiPrice))
                    {
                        if (jikiPrice < fujiPrice)
                        {
                            return false;
                        }
                        if (fujiQty < this.tppQtySpinEdit.Text.ToUint() / 10)
                        {
                            return false;

                        }
                        return true;
                    }
                    return true;
                }
                else if (side == Weldaro.Definitions.Side.売)
                {
                    // The mirror case for a sell: at or below the higher bid, it goes large only
                    // when the large bid is not below the mini bid and has enough size. Otherwise,
                    // above both bids, it goes large.
                    if (price <= Math.Max(fujiPrice, jikiPrice))
                    {
                        if (jikiPrice > fujiPrice)
                        {
                            return false;
                        }
                        if (fujiQty < this.tppQtySpinEdit.Text.ToUint() / 10)
                        {
                            return false;
                        }
                        return true;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// コマンドを作成する
        /// </summary>
        /// <returns></returns>
        private Weldaro.baseBrokerManager.Command MakeCommand()
        {
            Weldaro.baseBrokerManager.Command command = null;

            bool newFlg = false;
            // The futures kind is parsed from the combo text, with なし for stocks or no selection.
            // dev divides the quantity when the order is swapped to the large contract.
            Weldaro.Definitions.FutureKind futureKind = Weldaro.Definitions.DefinitionUtil.FutureKindNameSet.GetEnumerate(this.comboBoxEditFutureKind.Text, Weldaro.Definitions.FutureKind.なし);
            int dev = 1;
            // The swap needs futures, the mini kind, the license, a ticked box, a quantity
            // divisible by 10 and a true IsLargeOrder. Afterwards, position search and quantities
            // use 日経平均先物 and a tenth of the input.
            if (this.radioGroupItemKind.SelectedIndex == 1
                && this.comboBoxEditFutureKind.SelectedIndex == 1
                && LicenseBehavors.GetLicenseBehabor().EnableAutoLargeOrder
                && this.checkEditAutoLargeOrder.Checked
                && this.tppQtySpinEdit.Text.ToLong() % 10 == 0
                && IsLargeOrder())
            {
                futureKind = Weldaro.Definitions.FutureKind.日経平均先物;
                dev = 10;
            }
            // Mode 0 is always a new order. Mode 1 must find a position to close. Mode 2 closes
            // when a position is found and otherwise falls back to a new order.
            if (this.radioGroupOpenClose.SelectedIndex == 0)
            {
                newFlg = true;
            }
            else if (this.radioGroupOpenClose.SelectedIndex == 1 || this.radioGroupOpenClose.SelectedIndex == 2)
            {
                List<Weldaro.baseBrokerManager.BrokerTypeArgument> brokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                // With 全て, every real broker is searched in combo order, otherwise only the chosen
                // one. The first broker with a matching position wins.
                if (this.comboBoxEditBroker.Text == "全て")
                {
                    foreach (string broker in this.comboBoxEditBroker.Properties.Items)
                    {
                        if (broker != "全て")
                        {
                            brokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(broker));
                        }
                    }
                }
                else
                {
                    brokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Text));
                }
                // 決済命令作成
                List<Weldaro.Broker.Position> positions = Form1.GetInstance().GetMainPortfolio().GetPositions();
                Weldaro.Broker.Position targetPosition = null;
                // A cash close matches stock cash positions on broker, code and custody text, and
                // only when the side is sell. The first matching position of a broker decides: if
                // its free quantity (Qty − OrderedQty) is too small, the inner loop stops and the
                // next broker is tried.
                if (this.radioGroupItemKind.SelectedIndex == 0)
                {
                    if (this.radioGroupGenbutuMarginKbn.SelectedIndex == 0)
                    {

                        foreach (var broker in brokers)
                        {
                            foreach (Weldaro.Broker.Position position in positions)
                            {
                                if (position.ItemKind == Weldaro.Definitions.ItemKind.Stock
                                    && position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物
                                    && position.BrokerType == broker
                                    && position.Code == this.textEditCode.Text
                                    && position.AzukariKbn.ToString() == this.comboBoxEditAzukariKbn.Text
                                    && this.radioGroupBaibaiKbn.SelectedIndex == 1)
                                {
                                    if (position.Qty - position.OrderedQty < this.tppQtySpinEdit.Text.ToLong())
                                    {
                                        break;
                                    }
                                    targetPosition = position;
                                    break;
                                }
                            }
                            if (targetPosition != null)
                            {
                                break;
                            }
                        }
                        // A cash sell with no fitting holding stops here with its own message, so
                        // in auto-netting mode it never falls back to a new order. A cash buy
                        // passes on to the common check below.
                        if (targetPosition == null && this.radioGroupBaibaiKbn.SelectedIndex == 1)
                        {
                            Utils.MyMessageBox(this, "返済注文数量を満たす現物株が見つかりませんでした", "入力エラー", MessageBoxButtons.OK);
                            return null;
                        }
                    }
                    else if (this.radioGroupGenbutuMarginKbn.SelectedIndex == 1)
                    {
                        // Buying closes a short (売) position and selling closes a long (買) one.
                        // Margin types are searched in the order 一日, 一般, 制度, each across every
                        // broker, so a 一日 position at any broker is taken before a 一般 one.
                        Weldaro.Definitions.Side sideR = Weldaro.Definitions.Side.売;
                        if (this.radioGroupBaibaiKbn.SelectedIndex == 1) { sideR = Weldaro.Definitions.Side.買; }
                        List<Weldaro.Definitions.MarginKbn> marginKbns = new List<Weldaro.Definitions.MarginKbn>();
                        marginKbns.Add(Weldaro.Definitions.MarginKbn.一日);
                        marginKbns.Add(Weldaro.Definitions.MarginKbn.一般);
                        marginKbns.Add(Weldaro.Definitions.MarginKbn.制度);

                        foreach (var marginKbn in marginKbns)
                        {
                            foreach (var broker in brokers)
                            {
                                foreach (Weldaro.Broker.Position position in positions)
                                {
                                    if (position.ItemKind == Weldaro.Definitions.ItemKind.Stock
                                        && position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用
                                        && position.BrokerType == broker
                                        && position.Code == this.textEditCode.Text
                                        && position.Side == sideR
                                        && position.MarginKbn == marginKbn)
                                    {
                                        if (position.Qty - position.OrderedQty < this.tppQtySpinEdit.Text.ToLong())
                                        {
                                            break;
                                        }
                                        targetPosition = position;
                                        break;
                                    }
                                }
                                if (targetPosition != null)
                                {
                                    break;
                                }
                            }
                            if (targetPosition != null)
                            {
                                break;
                            }
                        }
                    }

                }
                else
                {
                    // Futures positions are matched on the possibly swapped kind and the month
                    // name. The free quantity is compared with the input divided by dev, so 30
                    // mini becomes 3 large.
                    Weldaro.Definitions.Side sideR = Weldaro.Definitions.Side.売;
                    if (this.radioGroupBaibaiKbn.SelectedIndex == 1) { sideR = Weldaro.Definitions.Side.買; }
                    foreach (var broker in brokers)
                    {
                        foreach (Weldaro.Broker.Position position in positions)
                        {
                            if (position.ItemKind == Weldaro.Definitions.ItemKind.Future
                                && position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.先物
                                && position.BrokerType == broker
                                && position.FutureKind == futureKind
                                && position.Side == sideR
                                && position.Code == this.comboBoxEditGengetu.Text)
                            {
                                if (position.Qty - position.OrderedQty < this.tppQtySpinEdit.Text.ToLong() / dev)
                                {
                                    break;
                                }
                                targetPosition = position;
                                break;
                            }
                        }
                        if (targetPosition != null)
                        {
                            break;
                        }
                    }
                }
                // No position in close-only mode shows an error and returns null. In auto-netting
                // mode it becomes a new order instead.
                if (targetPosition == null)
                {
                    if (this.radioGroupOpenClose.SelectedIndex == 1)
                    {
                        Utils.MyMessageBox(this, "返済建玉が見つからないか、数量が不足しています。", "入力エラー", MessageBoxButtons.OK);
                        return null;
                    }
                    else
                    {
                        newFlg = true;
                    }
                }
                else
                {
                    // The close command works on a clone of the found position with its existing
                    // InputOrders cleared, so exactly one InputOrder, built below, is attached.
                    var commandClose = new Weldaro.baseBrokerManager.CommandCloseOrder();
                    commandClose.LookAheadGuid = System.Guid.NewGuid();
                    commandClose.Position = targetPosition.Clone();
                    commandClose.Position.InputOrders.Clear();
                    var orderCondition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(this.comboBoxEditOrderCondition.Text, Weldaro.Definitions.OrderCondition.None);
                    Weldaro.Broker.Position.InputOrder inputOrder = new Weldaro.Broker.Position.InputOrder();
                    inputOrder.Price = this.tppPriceSpinEdit.Text.ToDecimal();
                    inputOrder.OrderCondition = orderCondition;

                    Weldaro.Definitions.OrderPriorityForInput orderPriorityForInput = Weldaro.Definitions.OrderPriorityForInput.単価益順;
                    // Setting values 2, 3 and 4 select loss order, oldest-first and newest-first.
                    // Any other value keeps profit order (単価益順).
                    int defOrderPriotiryForInput = Properties.Settings.Default.DefaultOrderPriorityForInputInCloseOrder;
                    if (defOrderPriotiryForInput == 2)
                    {
                        orderPriorityForInput = Weldaro.Definitions.OrderPriorityForInput.単価損順;
                    }
                    else if (defOrderPriotiryForInput == 3)
                    {
                        orderPriorityForInput = Weldaro.Definitions.OrderPriorityForInput.建日古い順;
                    }
                    else if (defOrderPriotiryForInput == 4)
                    {
                        orderPriorityForInput = Weldaro.Definitions.OrderPriorityForInput.建日新しい順;
                    }

                    inputOrder.InputOrderPriority = orderPriorityForInput;
                    if (targetPosition.ItemKind == Weldaro.Definitions.ItemKind.Future)
                    {
                        commandClose.IsFuture = true;
                        // For futures, index 0 sets Market to SOR, index 1 sets it to None, and
                        // index 2 leaves Market as InputOrder initialises it. SORKbn is the index
                        // cast directly, and Auto becomes On when the license does not allow auto
                        // SOR.
                        if (this.comboBoxEditMarket.SelectedIndex == 0)
                        {
                            inputOrder.Market = Weldaro.Definitions.Market.SOR;
                        }
                        else if (this.comboBoxEditMarket.SelectedIndex == 1)
                        {
                            inputOrder.Market = Weldaro.Definitions.Market.None;
                        }
                        inputOrder.SORKbn = (Weldaro.Definitions.SORKbn)this.comboBoxEditMarket.SelectedIndex;
                        if (!LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder)
                        {
                            if (inputOrder.SORKbn == Weldaro.Definitions.SORKbn.Auto)
                            {
                                inputOrder.SORKbn = Weldaro.Definitions.SORKbn.On;
                            }
                        }
                    }
                    else
                    {
                        // For stocks, the market is parsed by name, falling back to 東証. Custody
                        // index 1 gives 一般; anything else gives 特定.
                        inputOrder.Market = Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetEnumerate(this.comboBoxEditMarket.Text, Weldaro.Definitions.Market.東証);
                        inputOrder.AzukariKbn = this.comboBoxEditAzukariKbn.SelectedIndex == 1 ? Weldaro.Definitions.AzukariKbn.一般 : Weldaro.Definitions.AzukariKbn.特定;
                    }

                    var behavor = BrokerBehavors.GetInstance()[targetPosition.BrokerType];

                    // The quantity is divided by dev, so a large-contract close of 30 mini becomes
                    // 3.
                    inputOrder.Qty = this.tppQtySpinEdit.Text.ToInt() / dev;
                    // 注文優先順位指定
                    if (targetPosition.BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物)
                    {
                        // For margin and futures positions whose broker does not apply its own
                        // close priority, individual lots are listed here. They are sorted by the
                        // chosen priority and the quantity is allocated greedily. Example: an
                        // order of 5 over lots of 3 and 4 gives OrderQty 3 then 2; any further
                        // lots are still added with OrderQty 0.
                        if ((targetPosition.ItemKind == Weldaro.Definitions.ItemKind.Stock && behavor.HaveCloseOrderPriority == false)
                            || (targetPosition.ItemKind == Weldaro.Definitions.ItemKind.Future && behavor.FutureHaveCloseOrderPriority == false))
                        {
                            inputOrder.HaveOpenInterestFlg = true;
                            inputOrder.OpenInterests = new List<Weldaro.Broker.Position.InputOrder.OpenInterest>();
                            IOrderedEnumerable<Weldaro.Broker.Position.Detail> orderDetails = null;
                            // Loss order on a long takes the highest price first, and on a short
                            // the lowest. Profit order, the default branch, reverses this. Date
                            // orders sort by TradeDay regardless of side.
                            if (orderPriorityForInput == Weldaro.Definitions.OrderPriorityForInput.単価損順)
                            {
                                if (targetPosition.Side == Weldaro.Definitions.Side.買)
                                {
                                    orderDetails = targetPosition.Details.OrderByDescending(x => x.Price);
                                }
                                else
                                {
                                    orderDetails = targetPosition.Details.OrderBy(x => x.Price);
                                }
                            }
                            else if (orderPriorityForInput == Weldaro.Definitions.OrderPriorityForInput.建日古い順)
                            {
                                orderDetails = targetPosition.Details.OrderBy(x => x.TradeDay);
                            }
                            else if (orderPriorityForInput == Weldaro.Definitions.OrderPriorityForInput.建日新しい順)
                            {
                                orderDetails = targetPosition.Details.OrderByDescending(x => x.TradeDay);
                            }
                            else
                            {
                                if (targetPosition.Side == Weldaro.Definitions.Side.買)
                                {
                                    orderDetails = targetPosition.Details.OrderBy(x => x.Price);
                                }
                                else
                                {
                                    orderDetails = targetPosition.Details.OrderByDescending(x => x.Price);
                                }
                            }

                            int r = inputOrder.Qty;
                            foreach (var detail in orderDetails)
                            {
                                var oi = new Weldaro.Broker.Position.InputOrder.OpenInterest();
                                oi.Market = detail.Market;
                                oi.Price = detail.Price;
                                oi.Qty = detail.Qty;
                                oi.TradeDate = detail.TradeDay;
                                oi.OrderQty = Math.Min(detail.Qty, r);
                                oi.OrderPrice = this.tppPriceSpinEdit.Text.ToDecimal();
                                oi.PositionId = detail.PositionId;
                                oi.PositionIdSub = detail.PositionIdSub;
                                inputOrder.OpenInterests.Add(oi);
                                r -= oi.OrderQty;
                            }
                        }
                        else
                        {
                            inputOrder.HaveOpenInterestFlg = false;
                        }
                    }
                    else
                    {
                        inputOrder.HaveOpenInterestFlg = false;
                    }
                    // The priority market comes from the cached stock info for the position's
                    // broker and code, falling back to 東証.
                    var code = commandClose.Position.Code;
                    var stockInfo = Weldaro.StockInfoManager.GetInstance().Find(targetPosition.BrokerType, code);
                    if (stockInfo != null)
                    {
                        inputOrder.PriorityMarket = stockInfo.PriorityMarket;
                    }
                    else
                    {
                        inputOrder.PriorityMarket = Weldaro.Definitions.Market.東証;
                    }

                    commandClose.Position.InputOrders.Add(inputOrder);

                    command = commandClose;
                }
            }

            if (newFlg)
            {

                // With only 全て in the combo, no broker exists for a new order. The command
                // returned here is null in every new-order path, and SendOrder then stops without
                // a message.
                if (this.comboBoxEditBroker.Properties.Items.Count < 2)
                {
                    return command;
                }
                Weldaro.baseBrokerManager.BrokerTypeArgument broker = Weldaro.baseBrokerManager.BrokerTypeArgument.なし;
                if (this.comboBoxEditBroker.Text == "全て")
                {
                    // 全て means the first real broker, Items[1], matching ChangedCode and
                    // SendOrder.
                    broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Properties.Items[1].ToString());
                }
                else
                {
                    broker = Weldaro.baseBrokerManager.GetBrokerTypeFromName(this.comboBoxEditBroker.Text);
                }

                if (this.radioGroupItemKind.SelectedIndex == 0)
                {
                    var commandNew = new Weldaro.baseBrokerManager.CommandOpenOrder();
                    // The order is tagged with the owning panel's ID as its origin.
                    commandNew.Order.OriginGuid = this.ParentController.Panel.ID;
                    commandNew.Order.ItemKind = Weldaro.Definitions.ItemKind.Stock;
                    commandNew.Order.Broker = broker;
                    commandNew.Order.Code = this.textEditCode.Text;
                    commandNew.Order.Name = this.textEditName.Text;
                    commandNew.Order.Qty = this.tppQtySpinEdit.Text.ToInt();
                    commandNew.Order.Price = this.tppPriceSpinEdit.Text.ToDecimal();
                    commandNew.Order.Market = Weldaro.Definitions.DefinitionUtil.MarketNameSet.GetEnumerate(this.comboBoxEditMarket.Text, Weldaro.Definitions.Market.None);

                    // A new cash stock order is always a buy, whatever the side radio shows. Cash
                    // sells are handled only as closes above.
                    if (this.radioGroupGenbutuMarginKbn.SelectedIndex == 0)
                    {//現物
                        commandNew.Order.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.現物;
                        commandNew.Order.Side = Weldaro.Definitions.Side.買;
                    }
                    else
                    {//信用
                        commandNew.Order.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.信用;
                        DevExpress.XtraEditors.ComboBoxEdit tmpComboBoxEditMarginKbn = null;
                        // CheckSanity guarantees a side, so tmpComboBoxEditMarginKbn is always
                        // assigned. A margin text that matches none of the three names leaves
                        // MarginKbn at its initial value.
                        if (this.radioGroupBaibaiKbn.SelectedIndex == 0)
                        {
                            commandNew.Order.Side = Weldaro.Definitions.Side.買;
                            tmpComboBoxEditMarginKbn = this.comboBoxEditMarginKbnBuy;
                        }
                        else if (this.radioGroupBaibaiKbn.SelectedIndex == 1)
                        {
                            commandNew.Order.Side = Weldaro.Definitions.Side.売;
                            tmpComboBoxEditMarginKbn = this.comboBoxEditMarginKbnSell;
                        }
                        if (tmpComboBoxEditMarginKbn.Text == "一日")
                        {
                            commandNew.Order.MarginKbn = Weldaro.Definitions.MarginKbn.一日;
                        }
                        else if (tmpComboBoxEditMarginKbn.Text == "一般")
                        {
                            commandNew.Order.MarginKbn = Weldaro.Definitions.MarginKbn.一般;
                        }
                        else if (tmpComboBoxEditMarginKbn.Text == "制度")
                        {
                            commandNew.Order.MarginKbn = Weldaro.Definitions.MarginKbn.制度;
                        }
                    }

                    // 証券会社の優先市場をセット
                    var stockInfo = Weldaro.StockInfoManager.GetInstance().Find(commandNew.Order.Broker, commandNew.Order.Code);
                    // When the cache has no info for this broker and code, PriorityMarket is left
                    // at its initial value.
                    if (stockInfo != null)
                    {
                        commandNew.Order.PriorityMarket = stockInfo.PriorityMarket;
                    }

                    // 執行条件
                    commandNew.Order.OrderCondition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(this.comboBoxEditOrderCondition.Text, Weldaro.Definitions.OrderCondition.None);
                    // Market-type conditions send a price of 0, although CheckSanity still
                    // requires a positive price in the box.
                    if (Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(commandNew.Order.OrderCondition))
                    {
                        commandNew.Order.Price = 0;
                    }

                    // 預り区分

                    commandNew.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定;
                    // Custody starts as 特定 and is changed only when the combo text contains 一般 or
                    // 法人.
                    if (this.comboBoxEditAzukariKbn.Text.Contains("特定"))
                    {
                        commandNew.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定;
                    }
                    else if (this.comboBoxEditAzukariKbn.Text.Contains("一般"))
                    {
                        commandNew.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.一般;
                    }
                    else if (this.comboBoxEditAzukariKbn.Text.Contains("法人"))
                    {
                        commandNew.Order.AzukariKbn = Weldaro.Definitions.AzukariKbn.法人;
                    }
                    commandNew.Order.OrderKind = Weldaro.Definitions.OrderKind.通常;
                    command = commandNew;
                }
                else if (this.radioGroupItemKind.SelectedIndex == 1)
                {
                    var commandNew = new Weldaro.baseBrokerManager.CommandOpenOrder();
                    commandNew.IsFuture = true;
                    commandNew.Order.ItemKind = Weldaro.Definitions.ItemKind.Future;
                    commandNew.Order.Broker = broker;
                    commandNew.Order.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.先物;
                    commandNew.Order.GengetuName = this.comboBoxEditGengetu.Text;
                    commandNew.Order.FutureKind = futureKind;
                    commandNew.Order.Name = commandNew.Order.FutureKind.ToString();
                    // The quantity is divided by dev, and the kind may already be the swapped
                    // large contract.
                    commandNew.Order.Qty = this.tppQtySpinEdit.Text.ToInt() / dev;
                    commandNew.Order.Price = this.tppPriceSpinEdit.Text.ToDecimal();
                    var broker2 = Weldaro.baseBrokerManager.GetInstance().GetBrokerWorker(broker).GetBroker();
                    // The broker-specific contract code is looked up by month name only when the
                    // broker's month manager has an entry for this kind. Otherwise GengetuCode is
                    // left unset.
                    if (broker2.BrokerGengetuManager.infos.ContainsKey(commandNew.Order.FutureKind))
                    {
                        commandNew.Order.GengetuCode = broker2.BrokerGengetuManager.infos[commandNew.Order.FutureKind].MapByName[commandNew.Order.GengetuName];
                    }
                    // The same index-based SOR mapping and license downgrade as the futures close
                    // path above.
                    if (this.comboBoxEditMarket.SelectedIndex == 0)
                    {
                        commandNew.Order.Market = Weldaro.Definitions.Market.SOR;
                    }
                    else if (this.comboBoxEditMarket.SelectedIndex == 1)
                    {
                        commandNew.Order.Market = Weldaro.Definitions.Market.None;
                    }
                    commandNew.Order.SORKbn = (Weldaro.Definitions.SORKbn)this.comboBoxEditMarket.SelectedIndex;
                    if (!LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder)
                    {
                        if (commandNew.Order.SORKbn == Weldaro.Definitions.SORKbn.Auto)
                        {
                            commandNew.Order.SORKbn = Weldaro.Definitions.SORKbn.On;
                        }
                    }
                    // With no side selected, Side becomes None, though CheckSanity normally blocks
                    // that case earlier.
                    if (this.radioGroupBaibaiKbn.SelectedIndex == 0)
                    {
                        commandNew.Order.Side = Weldaro.Definitions.Side.買;
                    }
                    else if (this.radioGroupBaibaiKbn.SelectedIndex == 1)
                    {
                        commandNew.Order.Side = Weldaro.Definitions.Side.売;
                    }
                    else
                    {
                        commandNew.Order.Side = Weldaro.Definitions.Side.None;
                    }
                    commandNew.Order.OrderCondition = Weldaro.Definitions.DefinitionUtil.OrderConditionNameSet.GetEnumerate(this.comboBoxEditOrderCondition.Text, Weldaro.Definitions.OrderCondition.None);
                    commandNew.Order.OrderKind = Weldaro.Definitions.OrderKind.通常;
                    command = commandNew;
                }
            }
            return command;
        }

        /// <summary>
        /// 注文入力健全性チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckSanity()
        {
            // The checks run in a fixed order and the first failure shows its message and returns
            // false. Quantity and price are parsed from the editor text, so empty text fails as
            // zero or less.
            if (this.comboBoxEditBroker.SelectedIndex == -1)
            {
                Utils.MyMessageBox(this, "証券会社を選択してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }
            if (this.tppQtySpinEdit.Text.ToInt() <= 0)
            {
                Utils.MyMessageBox(this, "数量を入力してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }
            if (this.tppPriceSpinEdit.Text.ToDecimal() <= 0)
            {
                Utils.MyMessageBox(this, "無効な指値です。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }
            if (this.radioGroupBaibaiKbn.SelectedIndex == -1)
            {
                Utils.MyMessageBox(this, "買いか売りを選択してください。", "入力エラー", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the box state first. The large board is subscribed only when the box is ticked,
        /// futures is chosen, a month is selected and the kind is the mini contract. In every other
        /// case any held subscription is deleted and the field cleared.
        /// </summary>
        private void checkEditAutoLargeOrder_CheckedChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.AutoLargeOrder = this.checkEditAutoLargeOrder.Checked;
            bool autoLargeFlg = false;
            if (this.checkEditAutoLargeOrder.Checked)
            {
                if (this.radioGroupItemKind.SelectedIndex == 1)
                {
                    if (this.comboBoxEditGengetu.SelectedIndex != -1)
                    {
                        Weldaro.Definitions.FutureKind futureKind = Weldaro.Definitions.DefinitionUtil.FutureKindNameSet.GetEnumerate(this.comboBoxEditFutureKind.Text, Weldaro.Definitions.FutureKind.なし);
                        if (futureKind == Weldaro.Definitions.FutureKind.日経平均先物ミニ)
                        {
                            autoLargeFlg = addRealTimeDataLarge(futureKind);
                        }
                    }
                }
            }
            if (!autoLargeFlg)
            {
                if (this.RealTimeItemAutoLarge != null)
                {
                    Weldaro.RealTimeData.RealTimeDataManager.GetInstance().Delete(
                        this.RealTimeItemAutoLarge,
                        Weldaro.RealTimeData.ElementGroup.板情報,
                        Weldaro.RealTimeData.Element.None, null
                        );
                    RealTimeItemAutoLarge = null;
                }
            }
        }

        /// <summary>
        /// Stores the option that SendOrder reads to clear the side after each sent order.
        /// </summary>
        private void checkEditClearBuySellWhenOrdered_CheckedChanged(object sender, EventArgs e)
        {
            this.ParentController.Setting.ClearBuySellButtonWhenOrdered = this.checkEditClearBuySellWhenOrdered.Checked;
        }
    }
}
