using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Weldaro;
using static Weldaro.Broker;
using Weldaro.Definitions;
using Weldaro.RealTimeData;

namespace tppcli
{
    /// <summary>
    /// Owns the whole order-entry state in its controls; there is no separate model, so every
    /// method reads and writes the controls directly and relies on their change events to cascade
    /// updates.
    /// </summary>
    public class InputFutureOrderControlBase : XtraUserControl
    {
        /// <summary>
        /// Chooses which of the two per-kind spin settings GetSpinNum returns: Big picks the
        /// "SpinLarge" setting and Small picks the "SpinSmall" setting.
        /// </summary>
        private enum SpinMode
        {
            Small,
            Big,
        };

        /// <summary>
        /// Supplies Setting (DispBoard, DispBoardInfo, DispBoardOrder, ClearWhenSend) and Panel.ID.
        /// It is dereferenced without a guard in RestoreSetting, SendOrder, SaveOrder and
        /// boardBase1_VisibleChanged, so it must be assigned before those run.
        /// </summary>
        public InputOrderControlMain ParentController;
        private StockInfoManager stockInfoManager;
        /// <summary>
        /// SetOnlineBrokers returns early while this is null, but SetControlStatusByOtherParam,
        /// MakeCommand and SendOrder dereference it directly, so it must be set before a broker and
        /// kind are both chosen.
        /// </summary>
        public baseBrokerManager brokerManager;
        /// <summary>
        /// Receives every SavedOrder built by SaveOrder, including each copy made by the duplicate
        /// buttons.
        /// </summary>
        public SavedOrderControl savedOrderControl;

        /// <summary>
        /// Focus target kept for derived controls; the constructor points it at textEditQty.
        /// </summary>
        protected TextEdit NextControlFromCode;
        /// <summary>
        /// Receives focus after any change of the buy or sell radio, whether checked or unchecked;
        /// the constructor sets it to textEditQty.
        /// </summary>
        protected TextEdit NextControlFromBaibaiKbn;

        /// <summary>
        /// Maps each FutureKind to its radio button. GetSelectedFutureKind scans it in insertion
        /// order, so the first checked button wins.
        /// </summary>
        private Dictionary<FutureKind, RadioButton> futureRadioButtons;
        /// <summary>
        /// The design-time X positions of boardInfo1 and boardBase1 are captured here so that
        /// boardBase1 can slide into boardInfo1's slot when the info panel is hidden. With the
        /// designer values, hiding boardInfo1 moves boardBase1 from X 498 to X 307.
        /// </summary>
        protected Point InitBoardInfoLocation;
        protected Point InitBoardBaseLocation;



        /// <summary>
        /// Called with the tool button's sender and arguments; with no handler assigned, the click
        /// does nothing.
        /// </summary>
        public Action<object, EventArgs> RclickFunc;

        /// <summary>
        /// Starts true and is set again by clicks on radioGroupOrderMethod2. OnSasi moves focus to
        /// textEditPrice2 only while the flag is set, and both OnSasi and OnNari clear it, so focus
        /// moves at most once per click.
        /// </summary>
        private bool OrderMethodClicked = true;

        /* 保存した注文を更新する時のGuid */
        public Guid SaveGuid = Guid.Empty;

        /// <summary>
        /// The constructor overwrites this 100x100 initial value with 315x367.
        /// </summary>
        public Size FitSize = new Size(100, 100);

        /// <summary>
        /// Background colour captured right after InitializeComponent, before either side handler
        /// recolours the control; it is restored when a clear leaves no default side.
        /// </summary>
        private Color InitBackColor;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.CheckBox checkBoxSpecificTime;
        public DevExpress.XtraEditors.TimeEdit timeEdit;
        public System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.CheckBox checkBoxGyakusasine;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGyakusasineCondition;
        public DevExpress.XtraEditors.SimpleButton simpleButtonSend;
        public DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        public DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        public DevExpress.XtraEditors.DropDownButton dropDownButtonDuplicate;
        public DevExpress.XtraEditors.SimpleButton simpleButtonTool;
        public DevExpress.XtraEditors.SimpleButton ButtonExpantion;
        public DevExpress.XtraEditors.SimpleButton ButtonSpecificBroker;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.Button buttonQtyLargeSpinDown;
        public System.Windows.Forms.Button buttonQtyLargeSpinUp;
        public System.Windows.Forms.Button buttonQtySmallSpinDown;
        public System.Windows.Forms.Button buttonQtySmallSpinUp;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrderCondition;
        public System.Windows.Forms.Button buttonPriceSpinDown;
        public System.Windows.Forms.Button buttonPriceSpinUp;
        public System.Windows.Forms.RadioButton radioButtonSasine;
        public System.Windows.Forms.RadioButton radioButtonNariyuki;
        public System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem10times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem20times;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4times;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        public DevExpress.XtraEditors.ButtonEdit textEditQty;
        public DevExpress.XtraEditors.ButtonEdit textEditPrice;
        public TppQtySpinEdit textEditQty2;
        public TppPriceSpinEdit textEditPrice2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGengetu;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFutureKind;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBroker;
        public DevExpress.XtraEditors.RadioGroup radioGroupBaibaiKbn2;
        public DevExpress.XtraEditors.RadioGroup radioGroupOrderMethod2;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditOrderCondition2;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButtonMothers;
        public System.Windows.Forms.RadioButton radioButtonTopix;
        public System.Windows.Forms.RadioButton radioButtonN225Mini;
        public System.Windows.Forms.RadioButton radioButtonN225;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton radioButtonSell;
        public System.Windows.Forms.RadioButton radioButtonBuy;
        public TppPriceSpinEdit tppSpinEditTriggerPrice;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public tppcli.BoardControl.BoardBase boardBase1;
        public tppcli.BoardControl.BoardInfo boardInfo1;
        public DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSOR;
        public tppcli.UserControls.QtyControl qtyControl1;

        /// <summary>
        /// The order of steps matters here: the designer controls must exist before any of them is
        /// touched, and the back colour and board positions must be captured before later code
        /// changes them.
        /// </summary>
        public InputFutureOrderControlBase()
        {
            InitializeComponent();
            InitBackColor = BackColor;
            stockInfoManager = StockInfoManager.GetInstance();

            ButtonExpantion.Visible = false;
            FitSize.Width = 315;
            FitSize.Height = 367;

            futureRadioButtons = new Dictionary<FutureKind, RadioButton>
            {
                { FutureKind.日経平均先物, radioButtonN225 },
                { FutureKind.日経平均先物ミニ, radioButtonN225Mini },
                { FutureKind.TOPIX先物, radioButtonTopix },
                { FutureKind.グロース250先物, radioButtonMothers }
            };

            NextControlFromCode = textEditQty;
            NextControlFromBaibaiKbn = textEditQty;

            // Registers for changes to the ChangeSpinButton setting, then applies the current
            // value once, using an empty property name, so that the buttons are right from the
            // start.
            Properties.Settings.Default.AddPropertyChangedEvent("ChangeSpinButton", PropertySpinButtonChanged);
            PropertySpinButtonChanged(new PropertyChangedEventArgs(""));

            // These getters are lambdas, so each spin edit reads the Gengetu text and the checked
            // kind at the moment it needs them, not the values present at construction.
            tppSpinEditTriggerPrice.Properties.CodeGetter = () => comboBoxEditGengetu.Text;
            tppSpinEditTriggerPrice.Properties.ItemKindGetter = () => ItemKind.Future;
            tppSpinEditTriggerPrice.Properties.FutureKindGetter = () => GetSelectedFutureKind(); ;

            textEditPrice2.Properties.CodeGetter = () => comboBoxEditGengetu.Text;
            textEditPrice2.Properties.ItemKindGetter = () => ItemKind.Future;
            textEditPrice2.Properties.FutureKindGetter = () => GetSelectedFutureKind(); ;

            textEditQty2.Properties.CodeGetter = () => comboBoxEditGengetu.Text;
            textEditQty2.Properties.ItemKindGetter = () => ItemKind.Future;
            textEditQty2.Properties.FutureKindGetter = () => GetSelectedFutureKind(); ;

            qtyControl1.CodeGetter = () => comboBoxEditGengetu.Text;
            qtyControl1.ItemKindGetter = () => ItemKind.Future;
            qtyControl1.FutureKindGetter = () => GetSelectedFutureKind(); ;

            // Links qtyControl1 to textEditQty2; the EditValueChanged handler of textEditQty2 then
            // copies its text into the visible textEditQty.
            qtyControl1.QtyTextEdit = textEditQty2;

            // A board price click either prefills this form (BoardPreparedNewOrderEvent) or goes
            // straight through SendOrder (BoardSendNewOrderEvent).
            boardBase1.BoardPrepareNewOrderEvent += BoardPreparedNewOrderEvent;
            boardBase1.BoardSendNewOrderEvent += BoardSendNewOrderEvent;

            // Copies are taken so that later moves of the boards do not change the reference
            // points used by SetDispInfo and boardBase1_VisibleChanged.
            InitBoardInfoLocation = new Point(boardInfo1.Location.X, boardInfo1.Location.Y);
            InitBoardBaseLocation = new Point(boardBase1.Location.X, boardBase1.Location.Y);
        }

        private void refreshWindow()
        {
        }

        /// <summary>
        /// Returns the kind of the first checked radio in futureRadioButtons, or FutureKind.なし when
        /// none is checked. Callers treat なし as "no kind selected" and stop early.
        /// </summary>
        private FutureKind GetSelectedFutureKind()
        {
            foreach (var kvp in futureRadioButtons)
            {
                if (kvp.Value.Checked)
                {
                    return kvp.Key;
                }
            }

            return FutureKind.なし;
        }

        /* 背景色を指定の色に */
        private void SetInitBackColor()
        {
            BackColor = InitBackColor;
        }

        /// <summary>
        /// Rebuilds the broker list from scratch. For each online broker it reconverts the names
        /// already listed into broker types and asks SortBroker where the new one belongs, so the
        /// final order follows SortBroker and not the order returned by GetOnlineBrokerTypes.
        /// </summary>
        private void SetOnlineBrokers()
        {
            if (brokerManager == null)
            {
                return;
            }

            // The true argument is passed through unchanged; the list holds broker types, and the
            // combo shows their display names from GetBrokerName.
            List<baseBrokerManager.BrokerTypeArgument> aryBroker = brokerManager.GetOnlineBrokerTypes(true);
            comboBoxEditBroker.Properties.Items.Clear();
            foreach (var broker in aryBroker)
            {
                List<baseBrokerManager.BrokerTypeArgument> current = new List<baseBrokerManager.BrokerTypeArgument>();
                foreach (var c in comboBoxEditBroker.Properties.Items)
                {
                    current.Add(baseBrokerManager.GetBrokerTypeFromName(c.ToString()));
                }

                comboBoxEditBroker.Properties.Items.Insert(SortBroker.GetInstance().GetInsertPosition(current, broker),
                    baseBrokerManager.GetBrokerName(broker)
                    );
            }
        }

        /// <summary>
        /// Rebuilds the spin buttons of both price editors and of the quantity editor from the
        /// inverted ChangeSpinButton setting. It then hides buttons 1 to 5 of textEditQty2, which
        /// leaves only button 0; these indexes depend on the button layout that PutButtons has just
        /// built.
        /// </summary>
        private void PropertySpinButtonChanged(PropertyChangedEventArgs e)
        {
            textEditPrice2.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
            textEditQty2.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);

            textEditQty2.Properties.Buttons[1].Visible = false;
            textEditQty2.Properties.Buttons[2].Visible = false;
            textEditQty2.Properties.Buttons[3].Visible = false;
            textEditQty2.Properties.Buttons[4].Visible = false;
            textEditQty2.Properties.Buttons[5].Visible = false;
            

            tppSpinEditTriggerPrice.Properties.PutButtons(!Properties.Settings.Default.ChangeSpinButton);
        }

        private void textEditQty_Properties_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        /* 拡張入力 */
        public void ClearExpantion()
        {
            checkBoxSpecificTime.Checked = false;
            timeEdit.EditValue = DateTime.MinValue;
            checkBoxGyakusasine.Checked = false;
            comboBoxEditGyakusasineCondition.SelectedIndex = -1;
            tppSpinEditTriggerPrice.Text = "";
        }

        /// <summary>
        /// Resets the form to the user's defaults. The Keep* settings can preserve the kind, side
        /// and broker, while quantity, price, Gengetu, order method and extension inputs are always
        /// reset. The broker list is rebuilt before the default broker is selected because that
        /// selection is found with IndexOf over the list.
        /// </summary>
        public void OnClear()
        {
            SaveGuid = Guid.Empty;
            textEditQty.Text = "";
            textEditPrice.Text = "";
            textEditQty2.Text = "";
            textEditPrice2.Text = "";
            comboBoxEditGengetu.SelectedIndex = -1;

            radioButtonNariyuki.Checked = false;
            radioButtonSasine.Checked = false;
            radioGroupOrderMethod2.SelectedIndex = -1;

            ClearExpantion();
            comboBoxEditOrderCondition.SelectedIndex = -1;
            comboBoxEditOrderCondition2.SelectedIndex = -1;

            // Auto SOR (mode 2) is downgraded to 0 in the stored setting before the combo is set;
            // otherwise the SOR handler would show the license dialog on every clear.
            if (!LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder)
            {
                if (Properties.Settings.Default.FutureSORMode == 2)
                {
                    Properties.Settings.Default.FutureSORMode = 0;
                }
            }
            // Setting the index fires comboBoxEditSOR_SelectedIndexChanged, which writes the same
            // value back to FutureSORMode.
            comboBoxEditSOR.SelectedIndex = Properties.Settings.Default.FutureSORMode;

            // Must run before the broker block below, which looks up the default broker's name in
            // the rebuilt list.
            SetOnlineBrokers();
            var settings = Properties.Settings.Default;

            // All four radios are unchecked first, so a DefaultFutureName that matches none of the
            // four branches leaves no kind selected. Setting comboBoxEditFutureKind fires its
            // handler, which unchecks all and rechecks the same radio.
            if (!settings.FutureKeepFutureNameWhenClear)
            {
                comboBoxEditFutureKind.SelectedIndex = -1;

                radioButtonN225.Checked = false;
                radioButtonN225Mini.Checked = false;
                radioButtonTopix.Checked = false;
                radioButtonMothers.Checked = false;

                // The four branches pair each FutureName value with comboBoxEditFutureKind indexes
                // 0 to 3, the same order as that combo's items and as the list in
                // comboBoxEditFutureKind_SelectedIndexChanged.
                FutureName fn = (FutureName)settings.DefaultFutureName;
                if (fn == FutureName.日経225先物)
                {
                    radioButtonN225.Checked = true;
                    comboBoxEditFutureKind.SelectedIndex = 0;
                }
                else if (fn == FutureName.日経225先物ミニ)
                {
                    radioButtonN225Mini.Checked = true;
                    comboBoxEditFutureKind.SelectedIndex = 1;
                }
                else if (fn == FutureName.TOPIX先物)
                {
                    radioButtonTopix.Checked = true;
                    comboBoxEditFutureKind.SelectedIndex = 2;
                }
                else if (fn == FutureName.グロース250先物)
                {
                    radioButtonMothers.Checked = true;
                    comboBoxEditFutureKind.SelectedIndex = 3;
                }
            }

            // Checking buy or sell fires that radio's handler, which recolours the control and
            // presets the stop condition. Only the no-default branch restores InitBackColor,
            // because nothing else would reset the colour.
            if (!settings.FutureKeepBaibaiKbnWhenClear)
            {
                radioButtonBuy.Checked = false;
                radioButtonSell.Checked = false;
                radioGroupBaibaiKbn2.SelectedIndex = -1;

                // Index 0 of radioGroupBaibaiKbn2 is 買建 and index 1 is 売建, matching the order of
                // its designer items.
                Config.FutureBaibaiKbn fbkbn = (Config.FutureBaibaiKbn)settings.FutureDefaultBaibaiKbn;
                if (fbkbn == Config.FutureBaibaiKbn.買建)
                {
                    radioButtonBuy.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 0;
                }
                else if (fbkbn == Config.FutureBaibaiKbn.売建)
                {
                    radioButtonSell.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 1;
                }
                else
                {
                    /* 売買区分指定なしの場合は背景色を初期色にする */
                    SetInitBackColor();
                }
            }

            // The default broker is applied on every clear unless the keep setting is on; with the
            // keep setting on, it is applied only when nothing is selected. If the default broker
            // is not online, IndexOf returns -1 and no broker is selected.
            if (!settings.FutureKeepBrokerWhenClear)
            {
                comboBoxEditBroker.SelectedIndex = -1;
                // The int setting is cast through uint into the broker enum; SetEnableBrokerButton
                // compares the same setting against (int)broker.
                baseBrokerManager.BrokerTypeArgument bta = (baseBrokerManager.BrokerTypeArgument)(uint)settings.DefaultFutureBroker;
                comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(
                    baseBrokerManager.GetBrokerName(bta));
            }
            else if (comboBoxEditBroker.SelectedIndex == -1)
            {
                baseBrokerManager.BrokerTypeArgument bta = (baseBrokerManager.BrokerTypeArgument)(uint)settings.DefaultFutureBroker;
                comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(
                    baseBrokerManager.GetBrokerName(bta));
            }

            // Every value other than 0 selects Nariyuki. radioGroupOrderMethod2 lists Nariyuki
            // first and Sasine second, so setting value 0 maps to index 1.
            if (settings.FutureSasinariDefaultOpen == 0)
            {
                // 0なら指値
                radioButtonSasine.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 1;
            }
            else
            {
                // 1なら成行
                radioButtonNariyuki.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 0;

            }

            /* 板をクリアする */
            if (boardInfo1.Visible == true) boardInfo1.RemoveItem();
            // Each board is cleared only while visible; the hidden one has already been emptied by
            // its VisibleChanged handler.
            if (boardBase1.Visible == true) boardBase1.RemoveItem();
        }

        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            OnClear();
        }

        private void simpleButtonTool_Click(object sender, EventArgs e)
        {
            RclickFunc?.Invoke(sender, e);
        }

        /// <summary>
        /// Called when a broker logs in or out. On login the broker's name is inserted at the
        /// SortBroker position and, if nothing is selected and this is the default future broker,
        /// it becomes the selection. There is no check for an existing entry, so each login call
        /// inserts one name. On logout the name is removed by text.
        /// </summary>
        public void SetEnableBrokerButton(baseBrokerManager.BrokerTypeArgument broker, bool logined)
        {
            if (logined)
            {
                List<baseBrokerManager.BrokerTypeArgument> current = new List<baseBrokerManager.BrokerTypeArgument>();
                foreach (var c in comboBoxEditBroker.Properties.Items)
                {
                    current.Add(baseBrokerManager.GetBrokerTypeFromName(c.ToString()));
                }

                comboBoxEditBroker.Properties.Items.Insert(SortBroker.GetInstance().GetInsertPosition(current, broker),
                    baseBrokerManager.GetBrokerName(broker)
                        );
                // Only the default broker is auto-selected. Another broker logging in never
                // changes an empty selection.
                if (comboBoxEditBroker.SelectedIndex == -1 &&
                    Properties.Settings.Default.DefaultFutureBroker == (int)broker)
                {
                    /* 初期値にセットする */
                    comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(baseBrokerManager.GetBrokerName(broker));
                }
            }
            else
            {
                comboBoxEditBroker.Properties.Items.Remove(baseBrokerManager.GetBrokerName(broker));
            }

            // Rebuilds the Gengetu list, which is a no-op unless both a kind and a broker are
            // selected.
            SetControlStatusByOtherParam();
        }

        /// <summary>
        /// Applies the parent's display settings. Changing Visible raises the VisibleChanged
        /// handlers, which load or remove the board item and reposition boardBase1.
        /// </summary>
        public void RestoreSetting()
        {
            boardBase1.Visible = ParentController.Setting.DispBoard;
            boardInfo1.Visible = ParentController.Setting.DispBoardInfo;
            SetDispOrder(ParentController.Setting.DispBoardOrder);
            SetDispInfo(ParentController.Setting.DispBoardInfo);
        }

        /// <summary>
        /// Runs on both check and uncheck. Only a newly checked buy recolours the control, presets
        /// the stop condition to index 0 and refreshes the Gengetu list. Focus moves in either
        /// case, so switching sides moves focus twice.
        /// </summary>
        private void radioButtonBuy_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBuy.Checked)
            {
                BackColor = Properties.Settings.Default.OpenBuyBackColor;

                // 条件は買建の場合は以上
                comboBoxEditGyakusasineCondition.SelectedIndex = 0;

                SetControlStatusByOtherParam();
            }

            NextControlFromBaibaiKbn.Focus();
        }

        /// <summary>
        /// Mirror of the buy handler. A newly checked sell uses OpenSellBackColor and
        /// stop-condition index 1, the second item of that combo.
        /// </summary>
        private void radioButtonSell_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSell.Checked)
            {
                BackColor = Properties.Settings.Default.OpenSellBackColor;

                // 条件は売建の場合は以下
                comboBoxEditGyakusasineCondition.SelectedIndex = 1;

                SetControlStatusByOtherParam();
            }

            NextControlFromBaibaiKbn.Focus();
        }

        /// <summary>
        /// Rebuilds the Gengetu list for the selected broker and kind, and does nothing unless both
        /// are set. The previously selected name is reselected by text; if it is not offered by
        /// this broker and kind, IndexOf leaves no selection. If nothing was selected before, the
        /// first entry is chosen.
        /// </summary>
        public void SetControlStatusByOtherParam()
        {
            FutureKind fk = GetSelectedFutureKind();
            if (fk != FutureKind.なし && comboBoxEditBroker.SelectedIndex != -1)
            {
                string tmpstr = "";
                // Text is read only when an item is selected, so a cleared combo counts as
                // "nothing previously chosen" and gets index 0 below.
                if (comboBoxEditGengetu.SelectedIndex != -1)
                {
                    tmpstr = comboBoxEditGengetu.Text;
                }

                // Items are cleared before the lookup, so if the lookup throws, the list stays
                // empty.
                comboBoxEditGengetu.Properties.Items.Clear();
                baseBrokerManager.BrokerTypeArgument btyp = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
                // The broker is found again from the displayed name, and its gengetu manager is
                // indexed by the selected kind. Each GengetuItem contributes only its Name, which
                // is also what MakeCommand later maps back to a code through MapByName.
                foreach (Broker.GengetuInfo.GengetuItem git in brokerManager.GetBrokerWorker(btyp).GetBroker().BrokerGengetuManager.infos[fk].Items)
                {
                    comboBoxEditGengetu.Properties.Items.Add(git.Name);
                }
                // Changing SelectedIndex fires comboBoxEditGengetu_SelectedIndexChanged, which
                // reloads the visible boards with the new contract.
                if (tmpstr != "")
                {
                    comboBoxEditGengetu.SelectedIndex = comboBoxEditGengetu.Properties.Items.IndexOf(tmpstr);
                }
                else
                {
                    comboBoxEditGengetu.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// A broker change updates everything that is broker-specific: which kinds are offered,
        /// whether SOR can be chosen, the order-condition lists, and the Gengetu list.
        /// </summary>
        private void comboBoxEditBroker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the broker's behaviour by the type parsed from the combo text, so this runs
            // with whatever GetBrokerTypeFromName returns for an empty or unknown name.
            BrokerBehavors bbs =  BrokerBehavors.GetInstance();
            var bbrokerArg = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
            BrokerBehavor bh  = bbs[bbrokerArg];
            radioButtonTopix.Enabled = bh.EnableTopixFuture;
            radioButtonMothers.Enabled = bh.EnableMothersFuture;
            // A kind the new broker cannot trade is unchecked as well as disabled. Its
            // CheckedChanged handler then refreshes the Gengetu list and board, and
            // GetSelectedFutureKind returns なし.
            if(radioButtonTopix.Enabled == false)
            {
                radioButtonTopix.Checked = false;
            }
            if(radioButtonMothers.Enabled == false)
            {
                radioButtonMothers.Checked = false;
            }
            comboBoxEditSOR.Enabled = bh.EnableJNETCross;

            // The condition lists are per broker, so the currently chosen order method is re-run
            // to reload them; OnNari and OnSasi try to keep the current condition by name.
            if (radioButtonNariyuki.Checked)
            {
                OnNari();
            }
            else if (radioButtonSasine.Checked)
            {
                OnSasi();
            }

            SetControlStatusByOtherParam();
        }

        /// <summary>
        /// Points each visible board at the selected kind and Gengetu name; hidden boards are
        /// skipped and loaded later by their VisibleChanged handlers.
        /// </summary>
        private void SetBoard()
        {
            FutureKind fk = GetSelectedFutureKind();
            if (fk != FutureKind.なし && comboBoxEditGengetu.SelectedIndex != -1)
            {
                if (boardBase1.Visible) boardBase1.SetItem(ItemKind.Future, fk, comboBoxEditGengetu.Text, 1);
                if (boardInfo1.Visible) boardInfo1.SetItem(ItemKind.Future, fk, comboBoxEditGengetu.Text);
            }
        }

        /// <summary>
        /// Fires on both check and uncheck, so switching kinds runs this twice; the second run sees
        /// the new kind and rebuilds the Gengetu list and board for it.
        /// </summary>
        private void radioButtonN225_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatusByOtherParam();
            SetBoard();
        }

        private void radioButtonN225Mini_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatusByOtherParam();
            SetBoard();
        }

        private void radioButtonTopix_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatusByOtherParam();
            SetBoard();
        }

        private void radioButtonMothers_CheckedChanged(object sender, EventArgs e)
        {
            SetControlStatusByOtherParam();
            SetBoard();
        }

        /// <summary>
        /// Switches the form to Nariyuki. It reloads both condition combos with the broker's
        /// Nariyuki conditions and selects the same condition name if it is still offered,
        /// otherwise the matching Nariyuki name from the table, otherwise the first entry. Price
        /// entry is then disabled.
        /// </summary>
        private void OnNari()
        {
            // Read before the lists are cleared, because clearing removes the text that the
            // carry-over logic needs.
            string current = comboBoxEditOrderCondition.Text;

            comboBoxEditOrderCondition.Properties.Items.Clear();
            comboBoxEditOrderCondition2.Properties.Items.Clear();

            baseBrokerManager.BrokerTypeArgument b = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);

            // The same items go into both combos, so one index selects the same condition in each.
            foreach (OrderCondition oc in BrokerBehavors.GetInstance()[b].FutureOrderMethodNari)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(oc));
                comboBoxEditOrderCondition2.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(oc));
            }

            /* 前の条件に変更が可能な場合は… */
            int ps = comboBoxEditOrderCondition.Properties.Items.IndexOf(current);
            // Example: if the current condition is "FAK指値" and the Nariyuki list contains "FAK成行"
            // at index 2, the lookup for "FAK指値" fails, the table maps it to "FAK成行", and both
            // combos select index 2.
            if (ps != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = ps;
                comboBoxEditOrderCondition2.SelectedIndex = ps;
            }
            else
            {
                /* 指値と成行で同じ同類の条件があったら条件を引き継ぐ。*/
                Dictionary<string, string> HikatuFakFok = new Dictionary<string, string>();
                HikatuFakFok.Add("引指", "引成");
                HikatuFakFok.Add("FAK指値", "FAK成行");
                HikatuFakFok.Add("FOK指値", "FOK成行");

                bool found = false;
                foreach (KeyValuePair<string, string> kvpc in HikatuFakFok)
                {
                    if (current == kvpc.Key)
                    {
                        int ps2 = comboBoxEditOrderCondition.Properties.Items.IndexOf(kvpc.Value);
                        // If the counterpart is not offered by this broker, the code falls back to
                        // the first condition rather than leaving no selection.
                        if (ps2 == -1)
                        {
                            ps2 = 0;
                        }
                        comboBoxEditOrderCondition.SelectedIndex = ps2;
                        comboBoxEditOrderCondition2.SelectedIndex = ps2;

                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    comboBoxEditOrderCondition.SelectedIndex = 0;
                    comboBoxEditOrderCondition2.SelectedIndex = 0;
                }
            }

            // Price is disabled but not cleared, so MakeCommand still copies whatever
            // textEditPrice holds into the order.
            textEditPrice.Enabled = false;
            textEditPrice2.Enabled = false;

            // Clears the flag without moving focus; this keeps a later OnSasi from focusing the
            // price because of an old click.
            if (OrderMethodClicked)
            {
                OrderMethodClicked = false;
            }


        }

        /// <summary>
        /// Returns early on uncheck so that only the newly checked method reloads the condition
        /// lists.
        /// </summary>
        private void radioButtonNariyuki_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNariyuki.Checked == false) return;

            OnNari();

            return;
        }

        /// <summary>
        /// Switches the form to Sasine, using the same steps as OnNari but with the broker's Sasine
        /// condition list. Only "引成" has a Sasine counterpart in its table, so any other
        /// Nariyuki-only condition falls back to the first entry.
        /// </summary>
        private void OnSasi()
        {
            string current = comboBoxEditOrderCondition.Text;

            comboBoxEditOrderCondition.Properties.Items.Clear();
            comboBoxEditOrderCondition2.Properties.Items.Clear();
            baseBrokerManager.BrokerTypeArgument b = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);

            foreach (OrderCondition oc in BrokerBehavors.GetInstance()[b].FutureOrderMethodSasi)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(oc));
                comboBoxEditOrderCondition2.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(oc));
            }

            /* 前の条件に変更が可能な場合は… */
            int ps = comboBoxEditOrderCondition.Properties.Items.IndexOf(current);
            if (ps != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = ps;
                comboBoxEditOrderCondition2.SelectedIndex = ps;
            }
            else
            {
                /* 指値と成行で同じ同類の条件があったら条件を引き継ぐ。*/
                Dictionary<string, string> HikatuFakFok = new Dictionary<string, string>();
                // Example: "引成" selected under Nariyuki becomes "引指" here if the broker offers it,
                // and otherwise becomes index 0.
                HikatuFakFok.Add("引成", "引指");
                bool found = false;

                foreach (KeyValuePair<string, string> kvpc in HikatuFakFok)
                {
                    if (current == kvpc.Key)
                    {
                        int ps2 = comboBoxEditOrderCondition.Properties.Items.IndexOf(kvpc.Value);
                        if (ps2 == -1)
                        {
                            ps2 = 0;
                        }
                        comboBoxEditOrderCondition.SelectedIndex = ps2;
                        comboBoxEditOrderCondition2.SelectedIndex = ps2;

                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    comboBoxEditOrderCondition.SelectedIndex = 0;
                    comboBoxEditOrderCondition2.SelectedIndex = 0;
                }
            }
            // Price entry is re-enabled; the price text kept while in Nariyuki is still present.
            textEditPrice.Enabled = true;
            textEditPrice2.Enabled = true;

            // Focus moves to the price only when this run followed a click on
            // radioGroupOrderMethod2, or on the very first run after construction, when the flag
            // starts as true.
            if (OrderMethodClicked)
            {
                textEditPrice2.Focus();
                OrderMethodClicked = false;
            }
        }

        /// <summary>
        /// Returns early on uncheck, mirroring the Nariyuki handler.
        /// </summary>
        private void radioButtonSasine_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSasine.Checked == false) return;

            OnSasi();
            return;
        }

        /// <summary>
        /// Reads the quantity, adds or subtracts num, and writes the result back with a floor of 1,
        /// then focuses and selects the editor so that typing replaces it. Example: text "3"
        /// stepped down by 5 gives -2, which is written as "1". With num 0 (no kind selected) the
        /// value only gets the floor applied.
        /// </summary>
        private void QtySpin(Utils.SpinDir dir, int num, TextEdit editQty)
        {
            int qty = editQty.Text.ToInt();

            if (dir == Utils.SpinDir.Up)
            {
                qty += num;
            }
            else
            {
                qty -= num;
            }
            editQty.Text = (Math.Max(qty, 1)).ToString();
            editQty.Focus();
            editQty.SelectAll();
        }
        /// <summary>
        /// Returns the quantity step for the selected kind, or 0 when no kind is selected. The
        /// table is rebuilt on every call, so changes to the settings take effect immediately.
        /// </summary>
        private int GetSpinNum(SpinMode spinMode)
        {
            Properties.Settings settings = Properties.Settings.Default;

            FutureKind fk = GetSelectedFutureKind();
            if (fk == FutureKind.なし) 
            {
                return 0;
            }

            // Each list holds the large step at index 0 and the small step at index 1.
            var SpinValues = new Dictionary<FutureKind, List<int>>
            {
                { FutureKind.日経平均先物, new List<int> { settings.N225SpinLarge, settings.N225SpinSmall } },
                { FutureKind.日経平均先物ミニ, new List<int> { settings.N225MiniSpinLarge, settings.N225MiniSpinSmall } },
                { FutureKind.TOPIX先物, new List<int> { settings.TOPIXSpinLarge, settings.TOPIXSpinSmall } },
                { FutureKind.グロース250先物, new List<int> { settings.MothersSpinLarge, settings.MothersSpinSmall } }
            };

            return spinMode == SpinMode.Big ? SpinValues[fk][0] : SpinValues[fk][1];
        }
        /// <summary>
        /// The ▲ and ▼ buttons use the small step; the △ and ▽ buttons below use the large step.
        /// </summary>
        private void buttonQtySmallSpinUp_Click(object sender, EventArgs e)
        {
            QtySpin(Utils.SpinDir.Up, GetSpinNum(SpinMode.Small), textEditQty);
        }

        private void buttonQtySmallSpinDown_Click(object sender, EventArgs e)
        {
            QtySpin(Utils.SpinDir.Down, GetSpinNum(SpinMode.Small), textEditQty);
        }

        private void buttonQtyLargeSpinUp_Click(object sender, EventArgs e)
        {
            QtySpin(Utils.SpinDir.Up, GetSpinNum(SpinMode.Big), textEditQty);
        }

        private void buttonQtyLargeSpinDown_Click(object sender, EventArgs e)
        {
            QtySpin(Utils.SpinDir.Down, GetSpinNum(SpinMode.Big), textEditQty);
        }

        /// <summary>
        /// When the price is empty, it is filled from real-time data in either spin direction and
        /// left unfocused. Otherwise it is stepped by a per-kind tick and floored at zero. No kind,
        /// or no Gengetu in the empty case, makes it return without any change.
        /// </summary>
        private void PriceSpin(Utils.SpinDir dir, TextEdit editPrice)
        {
            /* 
             *  価格が空の場合は、RealTimeDataから最新値を引いてくる
             */
            if (editPrice.Text == "")
            {
                // The empty-price lookup needs both a kind and a Gengetu name to form the
                // RealTimeItem key.
                FutureKind fk = GetSelectedFutureKind();
                if (fk == FutureKind.なし)
                {
                    return;
                }
                if (comboBoxEditGengetu.SelectedIndex == -1)
                {
                    return;
                }
                string GengetuName = comboBoxEditGengetu.Text;

                // 現在値 is used by default. With AutoInputBestQuote on, a buy takes 売気配値段1 and a
                // sell takes 買気配値段1; with no side chosen it stays 現在値.
                Element ebest = Element.現在値;
                if (Properties.Settings.Default.AutoInputBestQuote)
                {
                    if (radioButtonBuy.Checked)
                    {
                        ebest = Element.売気配値段1;
                    }
                    else if (radioButtonSell.Checked)
                    {
                        ebest = Element.買気配値段1;
                    }
                }

                // The returned string is written as is, so whatever GetDataOne returns for a
                // missing quote ends up in the editor.
                string PriceStr = RealTimeDataManager.GetInstance()
                    .GetDataOne(new RealTimeItem(fk, GengetuName), ebest);
                editPrice.Text = PriceStr;
                return;
            }

            /* 
             *  価格が入っている場合は１上げ下げする。
             */
            {
                FutureKind fk = GetSelectedFutureKind();
                if (fk == FutureKind.なし)
                {
                    return;
                }

                // Direction becomes a sign that multiplies the tick, so one code path handles both
                // up and down.
                int sign = dir == Utils.SpinDir.Up ? 1 : -1;

                /* 増減する指値 */
                decimal incdec_price = decimal.One;

                /* 日経は１０円単位、日経ミニは５円単位で… */
                if (fk == FutureKind.日経平均先物)
                {
                    incdec_price = new decimal(10);
                }
                else if(fk == FutureKind.日経平均先物ミニ)
                {
                    incdec_price = new decimal(5);
                }
                else if (fk == FutureKind.TOPIX先物)
                {
                    // Built from a double; 0.5 converts exactly. Example: "2500.5" stepped up
                    // gives 2501.0.
                    incdec_price = new decimal(0.5);
                }
                else if(fk == FutureKind.グロース250先物)
                {
                    /* グロース250の取引単位は１ポイント */
                    incdec_price = decimal.One;
                }

                // Example for 日経平均先物ミニ: "3" stepped down gives -2, and the floor below writes "0".
                decimal price = editPrice.Text.ToDecimal();
                price += incdec_price * sign;
                editPrice.Text = (Math.Max(decimal.Zero, price)).ToString();
            }

            editPrice.Focus();
            editPrice.SelectAll();
        }

        private void buttonPriceSpinUp_Click(object sender, EventArgs e)
        {
            PriceSpin(Utils.SpinDir.Up, textEditPrice);
        }

        private void buttonPriceSpinDown_Click(object sender, EventArgs e)
        {
            PriceSpin(Utils.SpinDir.Down, textEditPrice);
        }

        /// <summary>
        /// Checks the inputs in a fixed order and stops at the first failure after showing its
        /// message, so the user sees one error at a time. The quantity and price checks read the
        /// visible editors, and the price is checked only in Sasine mode.
        /// </summary>
        private bool CheckSanity()
        {
            if (GetSelectedFutureKind() == FutureKind.なし)
            {
                Utils.MyMessageBox(this, "先物種別を選択してください。",
                    "入力エラー", MessageBoxButtons.OK,MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }
            
            if (comboBoxEditBroker.SelectedIndex == -1)
            {
                Utils.MyMessageBox(this, "証券会社を選択してください。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }
            
            if (comboBoxEditGengetu.SelectedIndex == -1)
            {
                Utils.MyMessageBox(this, "限月を選択してください。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }

            // Zero and negative quantities fail; how non-numeric text converts is decided by
            // ToInt.
            if (textEditQty.Text.ToInt() <= 0)
            {
                Utils.MyMessageBox(this, "株数を入力してください。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }

            if (!radioButtonBuy.Checked && !radioButtonSell.Checked)
            {
                Utils.MyMessageBox(this, "売買区分を選択してください。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }

            if (!radioButtonNariyuki.Checked && !radioButtonSasine.Checked)
            {
                Utils.MyMessageBox(this, "成行か指値かどちらかを選択してください。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }

            // In Nariyuki mode the price is parsed but never checked, so any value passes.
            decimal price = textEditPrice.Text.ToDecimal();
            if (radioButtonSasine.Checked && price <= decimal.Zero)
            {
                Utils.MyMessageBox(this, "無効な指値です。",
                    "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return false;
            }

            // Stop orders need a positive trigger price and may not use the condition whose
            // display name is "寄付"; the check compares display text, so it depends on the names
            // from OrderConditionNameSet.
            if (checkBoxGyakusasine.Checked)
            {
                if (tppSpinEditTriggerPrice.Text.ToDecimal() <= decimal.Zero)
                {
                    Utils.MyMessageBox(this, "逆指値の目標値を入力してください。",
                        "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return false;
                }

                if (comboBoxEditOrderCondition.Text == "寄付")
                {
                    Utils.MyMessageBox(this, "逆指値で執行条件の寄付は選択出来ません。",
                        "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the order command from the visible controls. CheckSanity must have passed first,
        /// because the broker lookup and GengetuCode mapping assume a valid broker and Gengetu
        /// name.
        /// </summary>
        private baseBrokerManager.CommandOpenOrder MakeCommand()
        {
            var oco = new baseBrokerManager.CommandOpenOrder();

            oco.IsFuture = true;
            oco.Order.ItemKind = ItemKind.Future;
            oco.Order.Broker = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
            // The BaibaiKbn is always 先物 here; the buy or sell direction goes in Side below.
            oco.Order.BaibaiKbn = BaibaiKbn.先物;
            oco.Order.GengetuName = comboBoxEditGengetu.Text;
            oco.Order.FutureKind = GetSelectedFutureKind();
            // The order name is the FutureKind enum name; SendOrder's confirmation text shows this
            // name.
            oco.Order.Name = oco.Order.FutureKind.ToString();
            
            oco.Order.Broker = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
            oco.Order.Qty = textEditQty.Text.ToInt();
            oco.Order.Price = textEditPrice.Text.ToDecimal();

            // The Gengetu code is filled only when the broker's gengetu manager knows this kind.
            // MapByName is indexed with the displayed Gengetu name, the same names
            // SetControlStatusByOtherParam loaded.
            Broker broker = brokerManager.GetBrokerWorker(oco.Order.Broker).GetBroker();
            if (broker.BrokerGengetuManager.infos.ContainsKey(oco.Order.FutureKind))
            {
                oco.Order.GengetuCode = broker.BrokerGengetuManager.infos[oco.Order.FutureKind].MapByName[oco.Order.GengetuName];
            }

            // SOR combo items are SORあり, SORなし and オートSOR at indexes 0, 1 and 2. Index 2 sets no
            // Market here, so the command keeps its default Market.
            if (comboBoxEditSOR.SelectedIndex == 0)
            {
                oco.Order.Market = Market.SOR;
            }
            else if (comboBoxEditSOR.SelectedIndex == 1)
            {
                oco.Order.Market = Market.None;
            }

            // The raw combo index is cast to SORKbn, so the enum order must match the combo item
            // order.
            oco.Order.SORKbn = (SORKbn)comboBoxEditSOR.SelectedIndex;
            

            /* 売買区分の設定 */
            if (radioButtonBuy.Checked)
            {
                oco.Order.Side = Side.買;
            }
            else if (radioButtonSell.Checked)
            {
                oco.Order.Side = Side.売;
            }
            else
            {
                oco.Order.Side = Side.None;
            }

            // The condition is parsed back from its display name, with OrderCondition.None when
            // the name is unknown or empty.
            oco.Order.OrderCondition = DefinitionUtil.OrderConditionNameSet.GetEnumerate(comboBoxEditOrderCondition.Text, OrderCondition.None);

            /* 逆指値の設定 */
            if (checkBoxGyakusasine.Checked)
            {
                oco.Order.OrderKind = OrderKind.逆指値;
                oco.Order.StopTriggerPrice = tppSpinEditTriggerPrice.Text.ToDecimal();
                // The direction is chosen by matching the combo's two item texts; with neither
                // selected, StopTriggerDir keeps the command's default.
                if (comboBoxEditGyakusasineCondition.Text == "以上")
                {
                    oco.Order.StopTriggerDir = StopTriggerDir.以上;
                }
                else if (comboBoxEditGyakusasineCondition.Text == "以下")
                {
                    oco.Order.StopTriggerDir = StopTriggerDir.以下;
                }
            }
            else
            {
                oco.Order.OrderKind = OrderKind.通常;
            }

            return oco;
        }

        /// <summary>
        /// Loads a saved order back into the form for editing. OnClear runs first so that defaults
        /// do not leak in and the broker list is repopulated. The order of the steps matters: the
        /// broker comes first because selecting it rebuilds the condition and Gengetu lists, and
        /// the kind's radio handler rebuilds the Gengetu list before the saved name is selected.
        /// </summary>
        public void RestoreOrder(SavedOrder so)
        {
            OnClear();
            // Reads the saved order's InputOrder; this method only reads it and never modifies it.
            baseBrokerManager.CommandOpenOrder.InputOrder oco = so.OpenOrder.Order;

            /* 証券会社 */
            comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(baseBrokerManager.GetBrokerName(oco.Broker));

            // Must follow OnClear, which resets SaveGuid; a later SaveOrder without newFlg then
            // overwrites this saved entry instead of adding one.
            SaveGuid = so.Guid; /* !!! 注文の修正 !!! */

            /* 先物種別 */
            if (oco.FutureKind == FutureKind.日経平均先物)
            {
                radioButtonN225.Checked = true;
                comboBoxEditFutureKind.SelectedIndex = 0;
            }
            else if (oco.FutureKind == FutureKind.日経平均先物ミニ)
            {
                radioButtonN225Mini.Checked = true;
                comboBoxEditFutureKind.SelectedIndex = 1;
            }
            else if (oco.FutureKind == FutureKind.TOPIX先物)
            {
                radioButtonTopix.Checked = true;
                comboBoxEditFutureKind.SelectedIndex = 2;
            }
            else if (oco.FutureKind == FutureKind.グロース250先物)
            {
                radioButtonMothers.Checked = true;
                comboBoxEditFutureKind.SelectedIndex = 3;
            }

            /* 限月 */
            comboBoxEditGengetu.SelectedIndex = comboBoxEditGengetu.Properties.Items.IndexOf(oco.GengetuName);

            /* 売買区分 */
            if (oco.Side == Side.買)
            {
                radioButtonBuy.Checked = true;
                radioGroupBaibaiKbn2.SelectedIndex = 0;
            }
            else if (oco.Side == Side.売)
            {
                radioButtonSell.Checked = true;
                radioGroupBaibaiKbn2.SelectedIndex = 1;
            }

            /* 数量 */
            textEditQty.Text = oco.Qty.ToString();
            // Both quantity editors are written so they agree, since the textEditQty2 handler
            // would otherwise copy its own text over textEditQty.
            textEditQty2.Text = oco.Qty.ToString();


            /* 価格 */
            textEditPrice.Text = oco.Price.ToString();
            textEditPrice2.Text = oco.Price.ToString();

            /* 執行条件 */
            comboBoxEditOrderCondition.SelectedItem = oco.OrderCondition.ToString();
            // The selection is by enum name, so it matches only when the OrderCondition name
            // equals its display text. The Nariyuki or Sasine switch below then reloads the lists
            // and keeps this text if it is offered.
            comboBoxEditOrderCondition2.SelectedItem = oco.OrderCondition.ToString();

            /* SOR */
            comboBoxEditSOR.SelectedIndex = (int)oco.SORKbn;

            /* 成行か指値 */
            if (DefinitionUtil.OrderConditionNameSet.IsNari(oco.OrderCondition))
            {
                radioButtonNariyuki.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 0;
            }
            else
            {
                radioButtonSasine.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 1;
            }
            // SORKbn is applied first, then index 0 is forced when the saved Market is SOR.
            if (oco.Market == Market.SOR)
            {
                comboBoxEditSOR.SelectedIndex = 0;
            }


            /* 逆指値注文 */
            if (oco.OrderKind == OrderKind.逆指値)
            {
                checkBoxGyakusasine.Checked = true;
                // The StopTriggerDir enum names are 以上 and 以下, which are also the two combo items,
                // so selecting by name lines up.
                comboBoxEditGyakusasineCondition.SelectedItem = oco.StopTriggerDir.ToString();
                tppSpinEditTriggerPrice.Text = oco.StopTriggerPrice.ToString();
            }

            /* 特定時刻に注文を実行する */
            if (so.SpecificTime != DateTime.MinValue)
            {
                // DateTime.MinValue marks "no specific time", the same value ClearExpantion
                // writes.
                checkBoxSpecificTime.Checked = true;
                timeEdit.EditValue = so.SpecificTime;
            }
        }

        /* 注文を送る */
        public void SendOrder()
        {
            // Validation shows its own message on failure, so nothing else happens here.
            if (!CheckSanity()) return;
            var cmd = MakeCommand();

            bool SendOrder_OK_flg;
            // When confirmation is off, the order is queued immediately without any dialog.
            if (Properties.Settings.Default.ConfirmSendOrder)
            {
                string conditionString;
                if (radioButtonNariyuki.Checked)
                {
                    // Example text: a Sasine condition named "通常" at price 100 becomes "指値 通常
                    // 100円".
                    conditionString = "成行 " + comboBoxEditOrderCondition.Text;
                }
                else
                {
                    conditionString = "指値 " + comboBoxEditOrderCondition.Text + " " + textEditPrice.Text + "円";
                }
                string msg = $"{cmd.Order.BaibaiKbn} {cmd.Order.Side}" +
                    $" {cmd.Order.Name} {cmd.Order.GengetuName} {cmd.Order.Qty}枚 {conditionString}" +
                    "\r\n本当に送信してもよろしいですか？";

                // The dialog is tinted by side; with no side chosen it uses the Normal style.
                Utils.BoxColor boxColor = Utils.BoxColor.Normal;
                if (cmd.Order.Side == Side.買)
                {
                    boxColor = Utils.BoxColor.OpenBuy;
                }
                else if (cmd.Order.Side == Side.売)
                {
                    boxColor = Utils.BoxColor.OpenSell;
                }

                // Reading the order aloud runs on a pool thread so that the dialog can show at
                // once; the token is cancelled as soon as the dialog closes, which stops the
                // reading whether it has finished or not.
                var ct = new CancellationTokenSource();
                if (Properties.Settings.Default.ReadOrderConfirm)
                {
                    Task.Run(() =>
                    {
                        PlaySound.PlayOrderDetailSound(cmd.Order.BaibaiKbn, cmd.Order.Side, OpenClose.新規, cmd.Order.MarginKbn, ct.Token);
                    });
                }
                var ret = Utils.MyMessageBox(this, msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, boxColor);
                ct.Cancel();
                SendOrder_OK_flg = (ret == DialogResult.Yes);
            }
            else
            {
                SendOrder_OK_flg = true;
            }

            if (SendOrder_OK_flg)
            {
                // The command goes to the broker named in the order; the true argument is passed
                // through unchanged.
                brokerManager.AddCommand(cmd.Order.Broker, cmd, true);

                // The parent's ClearWhenSend setting wins; the partial clear of the extension
                // inputs applies only when the full clear is off.
                if (ParentController.Setting.ClearWhenSend)
                {
                    OnClear();
                }
                else if (Properties.Settings.Default.ClearExpantion)
                {
                    ClearExpantion();
                }
            }
        }

        private void simpleButtonSend_Click(object sender, EventArgs e)
        {
            SendOrder();
        }

        /// <summary>
        /// Builds the same command as SendOrder and stores it as a SavedOrder instead of sending
        /// it. A new Guid is used when newFlg is set or the form holds a new order; otherwise
        /// SaveGuid is reused so that savedOrderControl replaces the restored entry.
        /// </summary>
        private bool SaveOrder(bool newFlg = false)
        {
            if (!CheckSanity()) return false;
            var cmd = MakeCommand();

            SavedOrder so = new SavedOrder();

            // Only the time of day comes from timeEdit; the date is today's, so a saved time
            // always refers to the day it was saved.
            if (checkBoxSpecificTime.Checked)
            {
                so.SpecificTime = new DateTime(
                    DateTime.Now.Year,
                    DateTime.Now.Month,
                    DateTime.Now.Day,
                    timeEdit.Time.Hour,
                    timeEdit.Time.Minute,
                    timeEdit.Time.Second);
            }

            so.OpenOrder = cmd;

            var bkd = DefinitionUtil.GetDispBaibaiKbn(cmd.Order.BaibaiKbn, OpenClose.新規, cmd.Order.Side);
            // The display BaibaiKbn is derived as a new (新規) position for the chosen side before
            // the saved order is finalised.
            so.MakeSavedOrder(bkd);
            // Records which parent panel created the entry.
            so.OriginGuid = ParentController.Panel.ID;

            if (newFlg || SaveGuid == Guid.Empty)
            {
                so.Guid = Guid.NewGuid();
            }
            else
            {
                /* !!! 注文の修正 !!!  */
                so.Guid = SaveGuid;
            }

            savedOrderControl.AddSavedOrder(so);

            return true;
        }

        /// <summary>
        /// Always saves a new entry, so a restored order is copied, not overwritten, and the form
        /// is not cleared.
        /// </summary>
        private void dropDownButtonDuplicate_Click(object sender, EventArgs e)
        {
            SaveOrder(true);
        }

        /// <summary>
        /// Clears only after a successful save; a failed CheckSanity leaves the inputs in place for
        /// correction.
        /// </summary>
        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            if (SaveOrder())
            {
                OnClear();
            }
        }

        /// <summary>
        /// Each menu item saves N independent copies with fresh Guids. The loop stops at the first
        /// failed save, so invalid input shows one error and saves nothing.
        /// </summary>
        private void barButtonItem2times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 2; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }

        /// <summary>
        /// Same as the 2-copy item with three saves.
        /// </summary>
        private void barButtonItem3times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 3; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }

        /// <summary>
        /// Same pattern with four saves.
        /// </summary>
        private void barButtonItem4times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 4; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }
        /// <summary>
        /// Same pattern with five saves.
        /// </summary>
        private void barButtonItem5times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 5; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }

        /// <summary>
        /// Same pattern with ten saves.
        /// </summary>
        private void barButtonItem10times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }

        /// <summary>
        /// Same pattern with twenty saves.
        /// </summary>
        private void barButtonItem20times_ItemClick(object sender, ItemClickEventArgs e)
        {
            for (int i = 0; i < 20; i++)
            {
                if (SaveOrder(true) == false) break;
            }
        }

        /// <summary>
        /// Wired to ButtonPressed; the editor's only button is "C", so any press clears the
        /// quantity.
        /// </summary>
        private void textEditQty_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            textEditQty.Text = "";
        }

        private void textEditPrice_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            textEditPrice.Text = "";
        }

        /// <summary>
        /// Handles the editor's own spin (for example the mouse wheel) and uses the large step when
        /// UseMagFutureQtySpin is on. Handled is set so that the editor does not also apply its own
        /// increment.
        /// </summary>
        private void textEditQty_Spin(object sender, SpinEventArgs e)
        {
            var spinMode = SpinMode.Small;
            if (Properties.Settings.Default.UseMagFutureQtySpin) spinMode = SpinMode.Big;

            Utils.SpinDir dir = Utils.SpinDir.Down;
            if (e.IsSpinUp) dir = Utils.SpinDir.Up;

            QtySpin(dir, GetSpinNum(spinMode), textEditQty);

            e.Handled = true;
        }

        /// <summary>
        /// Sends the editor's spin through PriceSpin for the per-kind tick and the empty-field
        /// fill, and marks it handled so that no second change is applied.
        /// </summary>
        private void textEditPrice_Spin(object sender, SpinEventArgs e)
        {
            Utils.SpinDir dir = Utils.SpinDir.Down;
            if (e.IsSpinUp) dir = Utils.SpinDir.Up;

            PriceSpin(dir, textEditPrice);

            e.Handled = true;
        }

        /// <summary>
        /// Turning the stop on enables the trigger price, and enables the direction combo only if
        /// the broker supports choosing it (StopTriggerDir). Turning it off disables both. The
        /// "拡張*" caption marks that an extension setting is active.
        /// </summary>
        private void checkBoxGyakusasine_CheckedChanged(object sender, EventArgs e)
        {
            bool value = checkBoxGyakusasine.Checked;
            tppSpinEditTriggerPrice.Enabled = value;
            if (value)
            {
                baseBrokerManager.BrokerTypeArgument b = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
                BrokerBehavor bh = BrokerBehavors.GetInstance()[b];
                comboBoxEditGyakusasineCondition.Enabled = bh.StopTriggerDir;

                tppSpinEditTriggerPrice.Focus();

                ButtonExpantion.Text = "拡張*";
            }
            else
            {
                comboBoxEditGyakusasineCondition.Enabled = value;
                ButtonExpantion.Text = "拡張";
            }
        }

        private void comboBoxEditGengetu_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetBoard();
        }

        /// <summary>
        /// A specific time needs a license that allows it. When it is not allowed, the box is
        /// unchecked again, which re-enters this handler with false and resets the editors before
        /// the outer call returns.
        /// </summary>
        private void checkBoxSpecificTime_CheckedChanged(object sender, EventArgs e)
        {
            bool value = checkBoxSpecificTime.Checked;
            if (value)
            {
                var lb = LicenseBehavors.GetLicenseBehabor();
                if (!lb.EnableTimeSpecificOrder)
                {
                    Utils.MyMessageBox(this, $"{lb.Name}では時間指定注文は使用出来ません。", "ライセンスのアップグレードをお薦めします",
                        MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    checkBoxSpecificTime.Checked = false;
                    return;
                }

            }

            // Send is disabled while a time is set, so a timed order can only leave through Save.
            timeEdit.Enabled = value;
            simpleButtonSend.Enabled = !value;
            if (value)
            {
                timeEdit.Focus();
                ButtonExpantion.Text = "拡張*";
            }
            else
            {
                ButtonExpantion.Text = "拡張";
            }
        }

        /// <summary>
        /// Opens the extension dialog after checking that broker, side, kind and Gengetu are
        /// chosen. It copies the time and stop settings in, and copies them back only on OK; Cancel
        /// leaves the form unchanged.
        /// </summary>
        private void ButtonExpantion_Click(object sender, EventArgs e)
        {
            baseBrokerManager.BrokerTypeArgument b = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
            if (b == baseBrokerManager.BrokerTypeArgument.なし)
            {
                Utils.MyMessageBox(this, "証券会社を選択してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }
            if (!radioButtonBuy.Checked && !radioButtonSell.Checked)
            {
                Utils.MyMessageBox(this, "売買区分を入力してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }
            if (GetSelectedFutureKind() == FutureKind.なし)
            {
                Utils.MyMessageBox(this, "先物種別を選択してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }
            if (comboBoxEditGengetu.Text == "")
            {
                Utils.MyMessageBox(this, "限月を選択してください。", "拡張入力", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            // InputOrderExtを表示
            var ioe = new InputOrderExt();
            ioe.Broker = b;
            ioe.Code = comboBoxEditGengetu.Text;
            ioe.ItemKind = ItemKind.Future;
            ioe.FutureKind = GetSelectedFutureKind();
            ioe.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            var form1 = Form1.GetInstance();
            // Centres the dialog over the main form. Example: main form at (100,100) sized 800x600
            // and dialog 300x200 gives (100+400-150, 100+300-100) = (350,300).
            Point p = new Point(form1.Location.X + form1.Size.Width / 2 - ioe.Size.Width / 2, form1.Location.Y + form1.Size.Height / 2 - ioe.Size.Height / 2);
            ioe.Location = p;


            /* 時間指定 */
            ioe.checkBoxSpecificTime.Checked = checkBoxSpecificTime.Checked;
            if (ioe.checkBoxSpecificTime.Checked)
            {
                ioe.timeEdit.EditValue = timeEdit.EditValue;
            }

            /* 逆指値の設定 */
            ioe.checkBoxGyakusasine.Checked = checkBoxGyakusasine.Checked;
            // With no stop set, the dialog's direction is preset from the side: sell gets index 1,
            // and buy or no side gets index 0.
            if (ioe.checkBoxGyakusasine.Checked)
            {
                ioe.comboBoxEditGyakusasineCondition.SelectedIndex = comboBoxEditGyakusasineCondition.SelectedIndex;
                ioe.tppSpinEditTriggerPrice.Text = tppSpinEditTriggerPrice.Text;
            }
            else if (radioButtonSell.Checked)
            {
                ioe.comboBoxEditGyakusasineCondition.SelectedIndex = 1;
            }
            else
            {
                ioe.comboBoxEditGyakusasineCondition.SelectedIndex = 0;
            }

            // The dialog is disposed whether the user confirms or cancels.
            if (ioe.ShowDialog(this) == DialogResult.OK)
            {
                /* 時間指定 */
                checkBoxSpecificTime.Checked = ioe.checkBoxSpecificTime.Checked;
                if (checkBoxSpecificTime.Checked)
                {
                    timeEdit.EditValue = ioe.timeEdit.EditValue;
                }
                else
                {
                    timeEdit.EditValue = DateTime.MinValue;
                }

                /* 逆指値の設定 */
                checkBoxGyakusasine.Checked = ioe.checkBoxGyakusasine.Checked;
                if (checkBoxGyakusasine.Checked)
                {
                    comboBoxEditGyakusasineCondition.SelectedIndex = ioe.comboBoxEditGyakusasineCondition.SelectedIndex;
                    tppSpinEditTriggerPrice.Text = ioe.tppSpinEditTriggerPrice.Text;
                }
                else
                {
                    comboBoxEditGyakusasineCondition.SelectedIndex = -1;
                    tppSpinEditTriggerPrice.Text = "";
                }
            }
            ioe.Dispose();
        }

        /// <summary>
        /// Mirrors the radio group into the visible buy and sell radios: index 0 is buy, 1 is sell,
        /// and any other index unchecks both. Setting the radios fires their own handlers.
        /// </summary>
        private void radioGroupBaibaiKbn2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool baibai;
            if (radioGroupBaibaiKbn2.SelectedIndex == 0)
            {
                baibai = true;
            }
            else if (radioGroupBaibaiKbn2.SelectedIndex == 1)
            {
                baibai = false;
            }
            else
            {
                radioButtonBuy.Checked = false;
                radioButtonSell.Checked = false;
                return;
            }
            radioButtonBuy.Checked = baibai;
            radioButtonSell.Checked = !baibai;
        }

        /// <summary>
        /// Mirrors the radio group into the visible order-method radios: index 0 is Nariyuki and 1
        /// is Sasine. The radio that becomes checked runs OnNari or OnSasi.
        /// </summary>
        private void radioGroupOrderMethod2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool narisasi;
            if (radioGroupOrderMethod2.SelectedIndex == 0)
            {
                narisasi = true;
            }
            else if (radioGroupOrderMethod2.SelectedIndex == 1)
            {
                narisasi = false;
            }
            else
            {
                radioButtonNariyuki.Checked = false;
                radioButtonSasine.Checked = false;
                return;
            }
            radioButtonNariyuki.Checked = narisasi;
            radioButtonSasine.Checked = !narisasi;
        }

        /// <summary>
        /// Mirrors the hidden kind combo into the radios by position. Every radio is unchecked
        /// first, and an out-of-range index, including -1, leaves none checked.
        /// </summary>
        private void comboBoxEditFutureKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<RadioButton> ListRadioButton = new List<RadioButton>()
            {
                radioButtonN225, radioButtonN225Mini, radioButtonTopix, radioButtonMothers
            };

            /* 全てのチェックなし */
            foreach (RadioButton rb in ListRadioButton)
            {
                rb.Checked = false;
            }

            /* ラジオボタンチェックあり */
            if (comboBoxEditFutureKind.SelectedIndex >= 0 && comboBoxEditFutureKind.SelectedIndex < ListRadioButton.Count)
            {
                ListRadioButton[comboBoxEditFutureKind.SelectedIndex].Checked = true;
            }
        }

        /// <summary>
        /// Copies the mirrored price into the visible editor that CheckSanity and MakeCommand read.
        /// </summary>
        private void textEditPrice2_EditValueChanged(object sender, EventArgs e)
        {
            textEditPrice.Text = textEditPrice2.Text;
        }

        /// <summary>
        /// Copies the mirrored quantity, which qtyControl1 also edits, into the visible editor that
        /// CheckSanity and MakeCommand read.
        /// </summary>
        private void textEditQty2_EditValueChanged(object sender, EventArgs e)
        {
            textEditQty.Text = textEditQty2.Text;
        }

        /// <summary>
        /// Sets the flag that OnSasi checks before moving focus to textEditPrice2.
        /// </summary>
        private void radioGroupOrderMethod2_Click(object sender, EventArgs e)
        {
            OrderMethodClicked = true;
        }

        /// <summary>
        /// A direct click on the Sasine radio moves focus to the visible price editor.
        /// </summary>
        private void radioButtonSasine_Click(object sender, EventArgs e)
        {
            textEditPrice.Focus();
        }

        public void SetDispOrder(bool flg)
        {
            boardBase1.SetDispOrder(flg);
        }

        /// <summary>
        /// Prefills the form from a board click. Unless BoardDontInputSide is set, the side follows
        /// the clicked side; a side that is neither 買 nor 売 leaves the current side. The price goes
        /// into both editors, and the method is forced to Sasine.
        /// </summary>
        public void BoardPreparedNewOrderEvent(object sender, BoardControl.BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            /* 板クリック時の売買区分無し設定 */
            if (!Properties.Settings.Default.BoardDontInputSide)
            {
                if (e.Side == Side.買)
                {
                    radioButtonBuy.Checked = true;
                    radioButtonSell.Checked = false;
                    radioGroupBaibaiKbn2.SelectedIndex = 0;
                }
                if (e.Side == Side.売)
                {
                    radioButtonBuy.Checked = false;
                    radioButtonSell.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 1;
                }
            }

            textEditPrice.Text = e.Price.ToString();
            textEditPrice2.Text = e.Price.ToString();

            radioButtonSasine.Checked = true;
            radioGroupOrderMethod2.SelectedIndex = 1;
        }
        /// <summary>
        /// Goes through the normal SendOrder path, so validation, confirmation and clear-after-send
        /// apply to board sends too.
        /// </summary>
        public void BoardSendNewOrderEvent(object sender, BoardControl.BoardBase.BoardPrepareNewOrderEventArgs e)
        {
            SendOrder();
        }

        private void boardInfo1_Load(object sender, EventArgs e)
        {

        }

        public void SetDispBoard(bool flg)
        {
            boardBase1.Visible = flg;
        }

        /// <summary>
        /// Loads or removes the board item when boardBase1 is shown or hidden, but only when a kind
        /// and a Gengetu are chosen. It reapplies the parent's order-display setting on show, and
        /// then repositions boardBase1 according to boardInfo1's visibility.
        /// </summary>
        private void boardBase1_VisibleChanged(object sender, EventArgs e)
        {
            FutureKind fk = GetSelectedFutureKind();
            if (fk != FutureKind.なし && comboBoxEditGengetu.SelectedIndex != -1)
            {
                if (boardBase1.Visible)
                {
                    boardBase1.SetItem(ItemKind.Future, fk, comboBoxEditGengetu.Text, 1);
                    boardBase1.SetDispOrder(ParentController.Setting.DispBoardOrder);
                }
                else
                {
                    boardBase1.RemoveItem();
                }
            }

            if (boardInfo1.Visible == true)
            {
                boardBase1.Location = new Point(InitBoardBaseLocation.X, boardBase1.Location.Y);
            }
            else
            {
                boardBase1.Location = new Point(InitBoardInfoLocation.X, boardBase1.Location.Y);
            }
        }

        /// <summary>
        /// Showing the info panel keeps boardBase1 at its design X; hiding it moves boardBase1 into
        /// the info panel's slot. Setting Visible also raises boardInfo1_VisibleChanged.
        /// </summary>
        public void SetDispInfo(bool flg)
        {
            boardInfo1.Visible = flg;
            if (flg == true)
            {
                boardBase1.Location = new Point(InitBoardBaseLocation.X, boardBase1.Location.Y);
            }
            else
            {
                boardBase1.Location = new Point(InitBoardInfoLocation.X, boardBase1.Location.Y);
            }
        }

        /// <summary>
        /// Persists the chosen SOR mode so that OnClear restores it. Choosing Auto SOR without the
        /// license shows a dialog and resets the index to 0; that reset re-enters this handler and
        /// stores 0.
        /// </summary>
        private void comboBoxEditSOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            var license = LicenseBehavors.GetLicenseBehabor();
            if (!license.EnableAutoSorOrder)
            {
                if (comboBoxEditSOR.SelectedIndex == 2)
                {
                    Utils.MyMessageBox(this, $"{license.Name}ではオートSORを選択出来ません", "ライセンスのアップグレードをお薦めします",
                        MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                    comboBoxEditSOR.SelectedIndex = 0;
                    return;
                }
            }

            Properties.Settings.Default.FutureSORMode = comboBoxEditSOR.SelectedIndex;
        }

        /// <summary>
        /// Loads or removes the info panel's item as it is shown or hidden, but only when a kind
        /// and a Gengetu are chosen.
        /// </summary>
        private void boardInfo1_VisibleChanged(object sender, EventArgs e)
        {
            FutureKind fk = GetSelectedFutureKind();
            if (fk != FutureKind.なし && comboBoxEditGengetu.SelectedIndex != -1)
            {
                if (boardInfo1.Visible == true)
                {
                    boardInfo1.SetItem(ItemKind.Future, fk, comboBoxEditGengetu.Text);
                }
                else
                {
                    boardInfo1.RemoveItem();
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns barManager1 and popupMenu1,
        /// before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and event wiring. Among other things it sets the SOR combo's item
        /// order (index 0 SORあり, 1 SORなし, 2 オートSOR) that MakeCommand and the license check rely on,
        /// and it hides the mirror controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject50 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject51 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions14 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject54 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject55 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject56 = new DevExpress.Utils.SerializableAppearanceObject();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxSpecificTime = new System.Windows.Forms.CheckBox();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tppSpinEditTriggerPrice = new TppPriceSpinEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem20times = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4times = new DevExpress.XtraBars.BarButtonItem();
            this.checkBoxGyakusasine = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxEditGyakusasineCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonSend = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButtonDuplicate = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.simpleButtonTool = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonExpantion = new DevExpress.XtraEditors.SimpleButton();
            this.ButtonSpecificBroker = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textEditQty = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonQtyLargeSpinDown = new System.Windows.Forms.Button();
            this.buttonQtyLargeSpinUp = new System.Windows.Forms.Button();
            this.buttonQtySmallSpinDown = new System.Windows.Forms.Button();
            this.buttonQtySmallSpinUp = new System.Windows.Forms.Button();
            this.comboBoxEditOrderCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonPriceSpinDown = new System.Windows.Forms.Button();
            this.buttonPriceSpinUp = new System.Windows.Forms.Button();
            this.radioButtonSasine = new System.Windows.Forms.RadioButton();
            this.radioButtonNariyuki = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textEditPrice = new DevExpress.XtraEditors.ButtonEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonMothers = new System.Windows.Forms.RadioButton();
            this.radioButtonTopix = new System.Windows.Forms.RadioButton();
            this.radioButtonN225Mini = new System.Windows.Forms.RadioButton();
            this.radioButtonN225 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonSell = new System.Windows.Forms.RadioButton();
            this.radioButtonBuy = new System.Windows.Forms.RadioButton();
            this.comboBoxEditGengetu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditFutureKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditBroker = new DevExpress.XtraEditors.ComboBoxEdit();
            this.radioGroupBaibaiKbn2 = new DevExpress.XtraEditors.RadioGroup();
            this.radioGroupOrderMethod2 = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEditQty2 = new TppQtySpinEdit();
            this.textEditPrice2 = new TppPriceSpinEdit();
            this.comboBoxEditOrderCondition2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.boardBase1 = new tppcli.BoardControl.BoardBase();
            this.boardInfo1 = new tppcli.BoardControl.BoardInfo();
            this.comboBoxEditSOR = new DevExpress.XtraEditors.ComboBoxEdit();
            this.qtyControl1 = new tppcli.UserControls.QtyControl();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxSpecificTime);
            this.groupBox7.Controls.Add(this.timeEdit);
            this.groupBox7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox7.Location = new System.Drawing.Point(7, 200);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(112, 74);
            this.groupBox7.TabIndex = 33;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "groupBox7";
            // 
            // checkBoxSpecificTime
            // 
            this.checkBoxSpecificTime.AutoSize = true;
            this.checkBoxSpecificTime.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSpecificTime.Name = "checkBoxSpecificTime";
            this.checkBoxSpecificTime.Size = new System.Drawing.Size(72, 16);
            this.checkBoxSpecificTime.TabIndex = 0;
            this.checkBoxSpecificTime.Text = "時間指定";
            this.checkBoxSpecificTime.UseVisualStyleBackColor = true;
            this.checkBoxSpecificTime.CheckedChanged += new System.EventHandler(this.checkBoxSpecificTime_CheckedChanged);
            // 
            // timeEdit
            // 
            this.timeEdit.EditValue = new System.DateTime(2021, 9, 13, 0, 0, 0, 0);
            this.timeEdit.Enabled = false;
            this.timeEdit.Location = new System.Drawing.Point(10, 22);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.timeEdit.Properties.Appearance.Options.UseFont = true;
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit.Size = new System.Drawing.Size(96, 22);
            this.timeEdit.TabIndex = 1;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tppSpinEditTriggerPrice);
            this.groupBox8.Controls.Add(this.checkBoxGyakusasine);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.comboBoxEditGyakusasineCondition);
            this.groupBox8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox8.Location = new System.Drawing.Point(125, 200);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(176, 74);
            this.groupBox8.TabIndex = 34;
            this.groupBox8.TabStop = false;
            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Enabled = false;
            this.tppSpinEditTriggerPrice.Location = new System.Drawing.Point(48, 42);
            this.tppSpinEditTriggerPrice.MenuManager = this.barManager1;
            this.tppSpinEditTriggerPrice.Name = "tppSpinEditTriggerPrice";
            this.tppSpinEditTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppSpinEditTriggerPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppSpinEditTriggerPrice.Size = new System.Drawing.Size(122, 24);
            this.tppSpinEditTriggerPrice.TabIndex = 55;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem2times,
            this.barButtonItem3times,
            this.barButtonItem5times,
            this.barButtonItem10times,
            this.barButtonItem20times,
            this.barButtonItem4times});
            this.barManager1.MaxItemId = 7;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(857, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 489);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(857, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 489);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(857, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 489);
            // 
            // barButtonItem2times
            // 
            this.barButtonItem2times.Caption = "2個複製";
            this.barButtonItem2times.Id = 1;
            this.barButtonItem2times.Name = "barButtonItem2times";
            this.barButtonItem2times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem2times_ItemClick);
            // 
            // barButtonItem3times
            // 
            this.barButtonItem3times.Caption = "3個複製";
            this.barButtonItem3times.Id = 2;
            this.barButtonItem3times.Name = "barButtonItem3times";
            this.barButtonItem3times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3times_ItemClick);
            // 
            // barButtonItem5times
            // 
            this.barButtonItem5times.Caption = "5個複製";
            this.barButtonItem5times.Id = 3;
            this.barButtonItem5times.Name = "barButtonItem5times";
            this.barButtonItem5times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem5times_ItemClick);
            // 
            // barButtonItem10times
            // 
            this.barButtonItem10times.Caption = "10個複製";
            this.barButtonItem10times.Id = 4;
            this.barButtonItem10times.Name = "barButtonItem10times";
            this.barButtonItem10times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem10times_ItemClick);
            // 
            // barButtonItem20times
            // 
            this.barButtonItem20times.Caption = "20個複製";
            this.barButtonItem20times.Id = 5;
            this.barButtonItem20times.Name = "barButtonItem20times";
            this.barButtonItem20times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem20times_ItemClick);
            // 
            // barButtonItem4times
            // 
            this.barButtonItem4times.Caption = "4個複製";
            this.barButtonItem4times.Id = 6;
            this.barButtonItem4times.Name = "barButtonItem4times";
            this.barButtonItem4times.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem4times_ItemClick);
            // 
            // checkBoxGyakusasine
            // 
            this.checkBoxGyakusasine.AutoSize = true;
            this.checkBoxGyakusasine.Location = new System.Drawing.Point(6, 0);
            this.checkBoxGyakusasine.Name = "checkBoxGyakusasine";
            this.checkBoxGyakusasine.Size = new System.Drawing.Size(60, 16);
            this.checkBoxGyakusasine.TabIndex = 0;
            this.checkBoxGyakusasine.Text = "逆指値";
            this.checkBoxGyakusasine.UseVisualStyleBackColor = true;
            this.checkBoxGyakusasine.CheckedChanged += new System.EventHandler(this.checkBoxGyakusasine_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "目標値";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "条件";
            // 
            // comboBoxEditGyakusasineCondition
            // 
            this.comboBoxEditGyakusasineCondition.Enabled = false;
            this.comboBoxEditGyakusasineCondition.Location = new System.Drawing.Point(48, 17);
            this.comboBoxEditGyakusasineCondition.Name = "comboBoxEditGyakusasineCondition";
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditGyakusasineCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGyakusasineCondition.Properties.Items.AddRange(new object[] {
            "以上",
            "以下"});
            this.comboBoxEditGyakusasineCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGyakusasineCondition.Size = new System.Drawing.Size(122, 19);
            this.comboBoxEditGyakusasineCondition.TabIndex = 0;
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Location = new System.Drawing.Point(1, 280);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonSend.TabIndex = 8;
            this.simpleButtonSend.Text = "送信(&R)";
            this.simpleButtonSend.Click += new System.EventHandler(this.simpleButtonSend_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(79, 280);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonSave.TabIndex = 9;
            this.simpleButtonSave.Text = "保存(&S)";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(235, 280);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonClear.TabIndex = 11;
            this.simpleButtonClear.Text = "クリア(&C)";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // dropDownButtonDuplicate
            // 
            this.dropDownButtonDuplicate.DropDownControl = this.popupMenu1;
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(159, 280);
            this.dropDownButtonDuplicate.Name = "dropDownButtonDuplicate";
            this.dropDownButtonDuplicate.Size = new System.Drawing.Size(66, 23);
            this.dropDownButtonDuplicate.TabIndex = 10;
            this.dropDownButtonDuplicate.Text = "複製(&D)";
            this.dropDownButtonDuplicate.Click += new System.EventHandler(this.dropDownButtonDuplicate_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem4times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem5times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10times),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem20times)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // simpleButtonTool
            // 
            this.simpleButtonTool.Location = new System.Drawing.Point(262, 170);
            this.simpleButtonTool.Name = "simpleButtonTool";
            this.simpleButtonTool.Size = new System.Drawing.Size(39, 23);
            this.simpleButtonTool.TabIndex = 7;
            this.simpleButtonTool.Text = "ツール";
            this.simpleButtonTool.ToolTip = "ツールバーメニュー";
            this.simpleButtonTool.Click += new System.EventHandler(this.simpleButtonTool_Click);
            // 
            // ButtonExpantion
            // 
            this.ButtonExpantion.Location = new System.Drawing.Point(140, 410);
            this.ButtonExpantion.Name = "ButtonExpantion";
            this.ButtonExpantion.Size = new System.Drawing.Size(39, 23);
            this.ButtonExpantion.TabIndex = 37;
            this.ButtonExpantion.Text = "拡張";
            this.ButtonExpantion.ToolTip = "拡張機能";
            this.ButtonExpantion.Click += new System.EventHandler(this.ButtonExpantion_Click);
            // 
            // ButtonSpecificBroker
            // 
            this.ButtonSpecificBroker.Location = new System.Drawing.Point(140, 443);
            this.ButtonSpecificBroker.Name = "ButtonSpecificBroker";
            this.ButtonSpecificBroker.Size = new System.Drawing.Size(37, 23);
            this.ButtonSpecificBroker.TabIndex = 35;
            this.ButtonSpecificBroker.Text = "証別";
            this.ButtonSpecificBroker.ToolTip = "証券会社別の設定項目を設定します。";
            this.ButtonSpecificBroker.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textEditQty);
            this.groupBox4.Controls.Add(this.buttonQtyLargeSpinDown);
            this.groupBox4.Controls.Add(this.buttonQtyLargeSpinUp);
            this.groupBox4.Controls.Add(this.buttonQtySmallSpinDown);
            this.groupBox4.Controls.Add(this.buttonQtySmallSpinUp);
            this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox4.Location = new System.Drawing.Point(3, 69);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(148, 50);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "数量";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new System.Drawing.Point(6, 16);
            this.textEditQty.MenuManager = this.barManager1;
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditQty.Properties.Appearance.Options.UseFont = true;
            this.textEditQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditQty.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditQty.Properties.UseMaskAsDisplayFormat = true;
            this.textEditQty.Size = new System.Drawing.Size(83, 24);
            this.textEditQty.TabIndex = 34;
            this.textEditQty.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditQty_ButtonClick);
            this.textEditQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditQty_Spin);
            // 
            // buttonQtyLargeSpinDown
            // 
            this.buttonQtyLargeSpinDown.Location = new System.Drawing.Point(123, 27);
            this.buttonQtyLargeSpinDown.Name = "buttonQtyLargeSpinDown";
            this.buttonQtyLargeSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonQtyLargeSpinDown.TabIndex = 4;
            this.buttonQtyLargeSpinDown.TabStop = false;
            this.buttonQtyLargeSpinDown.Text = "▽";
            this.buttonQtyLargeSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinDown.Click += new System.EventHandler(this.buttonQtyLargeSpinDown_Click);
            // 
            // buttonQtyLargeSpinUp
            // 
            this.buttonQtyLargeSpinUp.Location = new System.Drawing.Point(123, 8);
            this.buttonQtyLargeSpinUp.Name = "buttonQtyLargeSpinUp";
            this.buttonQtyLargeSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonQtyLargeSpinUp.TabIndex = 3;
            this.buttonQtyLargeSpinUp.TabStop = false;
            this.buttonQtyLargeSpinUp.Text = "△";
            this.buttonQtyLargeSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinUp.Click += new System.EventHandler(this.buttonQtyLargeSpinUp_Click);
            // 
            // buttonQtySmallSpinDown
            // 
            this.buttonQtySmallSpinDown.Location = new System.Drawing.Point(94, 27);
            this.buttonQtySmallSpinDown.Name = "buttonQtySmallSpinDown";
            this.buttonQtySmallSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonQtySmallSpinDown.TabIndex = 2;
            this.buttonQtySmallSpinDown.TabStop = false;
            this.buttonQtySmallSpinDown.Text = "▼";
            this.buttonQtySmallSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinDown.Click += new System.EventHandler(this.buttonQtySmallSpinDown_Click);
            // 
            // buttonQtySmallSpinUp
            // 
            this.buttonQtySmallSpinUp.Location = new System.Drawing.Point(94, 8);
            this.buttonQtySmallSpinUp.Name = "buttonQtySmallSpinUp";
            this.buttonQtySmallSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonQtySmallSpinUp.TabIndex = 1;
            this.buttonQtySmallSpinUp.TabStop = false;
            this.buttonQtySmallSpinUp.Text = "▲";
            this.buttonQtySmallSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinUp.Click += new System.EventHandler(this.buttonQtySmallSpinUp_Click);
            // 
            // comboBoxEditOrderCondition
            // 
            this.comboBoxEditOrderCondition.Location = new System.Drawing.Point(50, 18);
            this.comboBoxEditOrderCondition.Name = "comboBoxEditOrderCondition";
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditOrderCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition.Properties.DropDownRows = 8;
            this.comboBoxEditOrderCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition.Size = new System.Drawing.Size(90, 19);
            this.comboBoxEditOrderCondition.TabIndex = 1;
            // 
            // buttonPriceSpinDown
            // 
            this.buttonPriceSpinDown.Location = new System.Drawing.Point(120, 65);
            this.buttonPriceSpinDown.Name = "buttonPriceSpinDown";
            this.buttonPriceSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceSpinDown.TabIndex = 4;
            this.buttonPriceSpinDown.TabStop = false;
            this.buttonPriceSpinDown.Text = "▼";
            this.buttonPriceSpinDown.UseVisualStyleBackColor = true;
            this.buttonPriceSpinDown.Click += new System.EventHandler(this.buttonPriceSpinDown_Click);
            // 
            // buttonPriceSpinUp
            // 
            this.buttonPriceSpinUp.Location = new System.Drawing.Point(120, 46);
            this.buttonPriceSpinUp.Name = "buttonPriceSpinUp";
            this.buttonPriceSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceSpinUp.TabIndex = 3;
            this.buttonPriceSpinUp.TabStop = false;
            this.buttonPriceSpinUp.Text = "▲";
            this.buttonPriceSpinUp.UseVisualStyleBackColor = true;
            this.buttonPriceSpinUp.Click += new System.EventHandler(this.buttonPriceSpinUp_Click);
            // 
            // radioButtonSasine
            // 
            this.radioButtonSasine.AutoSize = true;
            this.radioButtonSasine.Location = new System.Drawing.Point(6, 62);
            this.radioButtonSasine.Name = "radioButtonSasine";
            this.radioButtonSasine.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSasine.TabIndex = 2;
            this.radioButtonSasine.TabStop = true;
            this.radioButtonSasine.Text = "指値";
            this.radioButtonSasine.UseVisualStyleBackColor = true;
            this.radioButtonSasine.CheckedChanged += new System.EventHandler(this.radioButtonSasine_CheckedChanged);
            this.radioButtonSasine.Click += new System.EventHandler(this.radioButtonSasine_Click);
            // 
            // radioButtonNariyuki
            // 
            this.radioButtonNariyuki.AutoSize = true;
            this.radioButtonNariyuki.Location = new System.Drawing.Point(6, 21);
            this.radioButtonNariyuki.Name = "radioButtonNariyuki";
            this.radioButtonNariyuki.Size = new System.Drawing.Size(47, 16);
            this.radioButtonNariyuki.TabIndex = 0;
            this.radioButtonNariyuki.TabStop = true;
            this.radioButtonNariyuki.Text = "成行";
            this.radioButtonNariyuki.UseVisualStyleBackColor = true;
            this.radioButtonNariyuki.CheckedChanged += new System.EventHandler(this.radioButtonNariyuki_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textEditPrice);
            this.groupBox5.Controls.Add(this.comboBoxEditOrderCondition);
            this.groupBox5.Controls.Add(this.buttonPriceSpinDown);
            this.groupBox5.Controls.Add(this.buttonPriceSpinUp);
            this.groupBox5.Controls.Add(this.radioButtonSasine);
            this.groupBox5.Controls.Add(this.radioButtonNariyuki);
            this.groupBox5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(155, 70);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(146, 91);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "注文方法";
            // 
            // textEditPrice
            // 
            this.textEditPrice.Location = new System.Drawing.Point(50, 56);
            this.textEditPrice.MenuManager = this.barManager1;
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditPrice.Properties.Appearance.Options.UseFont = true;
            this.textEditPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditPrice.Properties.UseMaskAsDisplayFormat = true;
            this.textEditPrice.Size = new System.Drawing.Size(68, 24);
            this.textEditPrice.TabIndex = 35;
            this.textEditPrice.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditPrice_ButtonClick);
            this.textEditPrice.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditPrice_Spin);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonMothers);
            this.groupBox1.Controls.Add(this.radioButtonTopix);
            this.groupBox1.Controls.Add(this.radioButtonN225Mini);
            this.groupBox1.Controls.Add(this.radioButtonN225);
            this.groupBox1.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox1.Location = new System.Drawing.Point(3, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "先物種別";
            // 
            // radioButtonMothers
            // 
            this.radioButtonMothers.AutoSize = true;
            this.radioButtonMothers.Location = new System.Drawing.Point(78, 42);
            this.radioButtonMothers.Name = "radioButtonMothers";
            this.radioButtonMothers.Size = new System.Drawing.Size(61, 19);
            this.radioButtonMothers.TabIndex = 3;
            this.radioButtonMothers.TabStop = true;
            this.radioButtonMothers.Text = "グロース250";
            this.radioButtonMothers.UseVisualStyleBackColor = true;
            this.radioButtonMothers.CheckedChanged += new System.EventHandler(this.radioButtonMothers_CheckedChanged);
            // 
            // radioButtonTopix
            // 
            this.radioButtonTopix.AutoSize = true;
            this.radioButtonTopix.Location = new System.Drawing.Point(6, 42);
            this.radioButtonTopix.Name = "radioButtonTopix";
            this.radioButtonTopix.Size = new System.Drawing.Size(57, 19);
            this.radioButtonTopix.TabIndex = 2;
            this.radioButtonTopix.TabStop = true;
            this.radioButtonTopix.Text = "TOPIX";
            this.radioButtonTopix.UseVisualStyleBackColor = true;
            this.radioButtonTopix.CheckedChanged += new System.EventHandler(this.radioButtonTopix_CheckedChanged);
            // 
            // radioButtonN225Mini
            // 
            this.radioButtonN225Mini.AutoSize = true;
            this.radioButtonN225Mini.Location = new System.Drawing.Point(78, 18);
            this.radioButtonN225Mini.Name = "radioButtonN225Mini";
            this.radioButtonN225Mini.Size = new System.Drawing.Size(83, 19);
            this.radioButtonN225Mini.TabIndex = 1;
            this.radioButtonN225Mini.TabStop = true;
            this.radioButtonN225Mini.Text = "225先物ミニ";
            this.radioButtonN225Mini.UseVisualStyleBackColor = true;
            this.radioButtonN225Mini.CheckedChanged += new System.EventHandler(this.radioButtonN225Mini_CheckedChanged);
            // 
            // radioButtonN225
            // 
            this.radioButtonN225.AutoSize = true;
            this.radioButtonN225.Location = new System.Drawing.Point(6, 18);
            this.radioButtonN225.Name = "radioButtonN225";
            this.radioButtonN225.Size = new System.Drawing.Size(67, 19);
            this.radioButtonN225.TabIndex = 0;
            this.radioButtonN225.TabStop = true;
            this.radioButtonN225.Text = "225先物";
            this.radioButtonN225.UseVisualStyleBackColor = true;
            this.radioButtonN225.CheckedChanged += new System.EventHandler(this.radioButtonN225_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonSell);
            this.groupBox2.Controls.Add(this.radioButtonBuy);
            this.groupBox2.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox2.Location = new System.Drawing.Point(173, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(128, 65);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "売買区分";
            // 
            // radioButtonSell
            // 
            this.radioButtonSell.AutoSize = true;
            this.radioButtonSell.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonSell.Location = new System.Drawing.Point(67, 28);
            this.radioButtonSell.Name = "radioButtonSell";
            this.radioButtonSell.Size = new System.Drawing.Size(57, 24);
            this.radioButtonSell.TabIndex = 1;
            this.radioButtonSell.TabStop = true;
            this.radioButtonSell.Text = "売建";
            this.radioButtonSell.UseVisualStyleBackColor = true;
            this.radioButtonSell.CheckedChanged += new System.EventHandler(this.radioButtonSell_CheckedChanged);
            // 
            // radioButtonBuy
            // 
            this.radioButtonBuy.AutoSize = true;
            this.radioButtonBuy.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButtonBuy.Location = new System.Drawing.Point(5, 27);
            this.radioButtonBuy.Name = "radioButtonBuy";
            this.radioButtonBuy.Size = new System.Drawing.Size(57, 24);
            this.radioButtonBuy.TabIndex = 0;
            this.radioButtonBuy.TabStop = true;
            this.radioButtonBuy.Text = "買建";
            this.radioButtonBuy.UseVisualStyleBackColor = true;
            this.radioButtonBuy.CheckedChanged += new System.EventHandler(this.radioButtonBuy_CheckedChanged);
            // 
            // comboBoxEditGengetu
            // 
            this.comboBoxEditGengetu.Location = new System.Drawing.Point(9, 134);
            this.comboBoxEditGengetu.Name = "comboBoxEditGengetu";
            this.comboBoxEditGengetu.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditGengetu.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditGengetu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGengetu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGengetu.Size = new System.Drawing.Size(96, 22);
            this.comboBoxEditGengetu.TabIndex = 4;
            this.comboBoxEditGengetu.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGengetu_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(116, 135);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(26, 17);
            this.labelControl1.TabIndex = 44;
            this.labelControl1.Text = "限月";
            // 
            // comboBoxEditFutureKind
            // 
            this.comboBoxEditFutureKind.Location = new System.Drawing.Point(3, 340);
            this.comboBoxEditFutureKind.Name = "comboBoxEditFutureKind";
            this.comboBoxEditFutureKind.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditFutureKind.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditFutureKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFutureKind.Properties.Items.AddRange(new object[] {
            "225先物",
            "225先物ミニ",
            "TOPIX",
            "グロース250"});
            this.comboBoxEditFutureKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditFutureKind.Size = new System.Drawing.Size(121, 22);
            this.comboBoxEditFutureKind.TabIndex = 46;
            this.comboBoxEditFutureKind.Visible = false;
            this.comboBoxEditFutureKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFutureKind_SelectedIndexChanged);
            // 
            // comboBoxEditBroker
            // 
            this.comboBoxEditBroker.Location = new System.Drawing.Point(9, 172);
            this.comboBoxEditBroker.Name = "comboBoxEditBroker";
            this.comboBoxEditBroker.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditBroker.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditBroker.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBroker.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditBroker.Size = new System.Drawing.Size(96, 22);
            this.comboBoxEditBroker.TabIndex = 5;
            this.comboBoxEditBroker.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBroker_SelectedIndexChanged);
            // 
            // radioGroupBaibaiKbn2
            // 
            this.radioGroupBaibaiKbn2.Location = new System.Drawing.Point(11, 418);
            this.radioGroupBaibaiKbn2.Name = "radioGroupBaibaiKbn2";
            this.radioGroupBaibaiKbn2.Properties.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioGroupBaibaiKbn2.Properties.Appearance.Options.UseFont = true;
            this.radioGroupBaibaiKbn2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "買建"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "売建")});
            this.radioGroupBaibaiKbn2.Size = new System.Drawing.Size(180, 23);
            this.radioGroupBaibaiKbn2.TabIndex = 48;
            this.radioGroupBaibaiKbn2.Visible = false;
            this.radioGroupBaibaiKbn2.SelectedIndexChanged += new System.EventHandler(this.radioGroupBaibaiKbn2_SelectedIndexChanged);
            // 
            // radioGroupOrderMethod2
            // 
            this.radioGroupOrderMethod2.Location = new System.Drawing.Point(197, 418);
            this.radioGroupOrderMethod2.Name = "radioGroupOrderMethod2";
            this.radioGroupOrderMethod2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "成行"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "指値")});
            this.radioGroupOrderMethod2.Size = new System.Drawing.Size(136, 23);
            this.radioGroupOrderMethod2.TabIndex = 49;
            this.radioGroupOrderMethod2.Visible = false;
            this.radioGroupOrderMethod2.SelectedIndexChanged += new System.EventHandler(this.radioGroupOrderMethod2_SelectedIndexChanged);
            this.radioGroupOrderMethod2.Click += new System.EventHandler(this.radioGroupOrderMethod2_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(116, 177);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(26, 17);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "証券";
            // 
            // textEditQty2
            // 
            this.textEditQty2.Location = new System.Drawing.Point(161, 309);
            this.textEditQty2.MenuManager = this.barManager1;
            this.textEditQty2.Name = "textEditQty2";
            this.textEditQty2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "△", 16, true, false, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▽", 16, true, false, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "全", 16, true, false, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditQty2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty2.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditQty2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditQty2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditQty2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditQty2.Properties.UseMaskAsDisplayFormat = true;
            this.textEditQty2.Size = new System.Drawing.Size(142, 24);
            this.textEditQty2.TabIndex = 55;
            this.textEditQty2.Visible = false;
            this.textEditQty2.EditValueChanged += new System.EventHandler(this.textEditQty2_EditValueChanged);
            // 
            // textEditPrice2
            // 
            this.textEditPrice2.Location = new System.Drawing.Point(161, 339);
            this.textEditPrice2.MenuManager = this.barManager1;
            this.textEditPrice2.Name = "textEditPrice2";
            this.textEditPrice2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject49, serializableAppearanceObject50, serializableAppearanceObject51, serializableAppearanceObject52, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions14, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject53, serializableAppearanceObject54, serializableAppearanceObject55, serializableAppearanceObject56, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditPrice2.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice2.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice2.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ZeroThenNull);
            this.textEditPrice2.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice2.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditPrice2.Properties.UseMaskAsDisplayFormat = true;
            this.textEditPrice2.Size = new System.Drawing.Size(143, 24);
            this.textEditPrice2.TabIndex = 56;
            this.textEditPrice2.Visible = false;
            this.textEditPrice2.EditValueChanged += new System.EventHandler(this.textEditPrice2_EditValueChanged);
            // 
            // comboBoxEditOrderCondition2
            // 
            this.comboBoxEditOrderCondition2.Location = new System.Drawing.Point(212, 395);
            this.comboBoxEditOrderCondition2.Name = "comboBoxEditOrderCondition2";
            this.comboBoxEditOrderCondition2.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition2.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditOrderCondition2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition2.Properties.DropDownRows = 8;
            this.comboBoxEditOrderCondition2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition2.Size = new System.Drawing.Size(90, 19);
            this.comboBoxEditOrderCondition2.TabIndex = 36;
            this.comboBoxEditOrderCondition2.Visible = false;
            // 
            // boardBase1
            // 
            this.boardBase1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardBase1.Appearance.ForeColor = System.Drawing.Color.White;
            this.boardBase1.Appearance.Options.UseBackColor = true;
            this.boardBase1.Appearance.Options.UseForeColor = true;
            this.boardBase1.DispUnit = false;
            this.boardBase1.Location = new System.Drawing.Point(498, 8);
            this.boardBase1.Name = "boardBase1";
            this.boardBase1.Size = new System.Drawing.Size(332, 325);
            this.boardBase1.TabIndex = 61;
            this.boardBase1.Visible = false;
            this.boardBase1.VisibleChanged += new System.EventHandler(this.boardBase1_VisibleChanged);
            // 
            // boardInfo1
            // 
            this.boardInfo1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardInfo1.Appearance.Options.UseBackColor = true;
            this.boardInfo1.Location = new System.Drawing.Point(307, 8);
            this.boardInfo1.Name = "boardInfo1";
            this.boardInfo1.Size = new System.Drawing.Size(190, 325);
            this.boardInfo1.TabIndex = 66;
            this.boardInfo1.Load += new System.EventHandler(this.boardInfo1_Load);
            this.boardInfo1.VisibleChanged += new System.EventHandler(this.boardInfo1_VisibleChanged);
            // 
            // comboBoxEditSOR
            // 
            this.comboBoxEditSOR.EditValue = "SORなし";
            this.comboBoxEditSOR.Location = new System.Drawing.Point(185, 170);
            this.comboBoxEditSOR.Name = "comboBoxEditSOR";
            this.comboBoxEditSOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSOR.Properties.Items.AddRange(new object[] {
            "SORあり",
            "SORなし",
            "オートSOR"});
            this.comboBoxEditSOR.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSOR.Size = new System.Drawing.Size(71, 24);
            this.comboBoxEditSOR.TabIndex = 72;
            this.comboBoxEditSOR.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSOR_SelectedIndexChanged);
            // 
            // qtyControl1
            // 
            this.qtyControl1.Location = new System.Drawing.Point(357, 343);
            this.qtyControl1.Name = "qtyControl1";
            this.qtyControl1.QtyTextEdit = null;
            this.qtyControl1.Size = new System.Drawing.Size(46, 45);
            this.qtyControl1.TabIndex = 79;
            this.qtyControl1.Visible = false;
            // 
            // InputFutureOrderControlBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.qtyControl1);
            this.Controls.Add(this.comboBoxEditSOR);
            this.Controls.Add(this.boardInfo1);
            this.Controls.Add(this.boardBase1);
            this.Controls.Add(this.comboBoxEditOrderCondition2);
            this.Controls.Add(this.textEditPrice2);
            this.Controls.Add(this.textEditQty2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.radioGroupOrderMethod2);
            this.Controls.Add(this.radioGroupBaibaiKbn2);
            this.Controls.Add(this.comboBoxEditBroker);
            this.Controls.Add(this.comboBoxEditFutureKind);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboBoxEditGengetu);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.simpleButtonTool);
            this.Controls.Add(this.ButtonExpantion);
            this.Controls.Add(this.ButtonSpecificBroker);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.simpleButtonSend);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.dropDownButtonDuplicate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "InputFutureOrderControlBase";
            this.Size = new System.Drawing.Size(857, 489);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGengetu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFutureKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupBaibaiKbn2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOrderMethod2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


}
