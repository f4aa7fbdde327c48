/*
 * Resets the stock order input form and works out which of its choices may be used. OnClear
 * empties every input, calls ClearExpantion, rebuilds the market and broker lists, and then
 * applies the application settings for trade kind, broker, order method and AzukariKbn.
 * SetControlStatusByOtherParam reads the checked trade kind, the selected broker and, when the
 * code text has at least four characters, the stock found by stockInfoManager. From these it
 * enables or disables the buy, sell and margin kind choices and picks a default margin kind. Most
 * choices appear twice, as a radio button and as an item in a RadioGroup at a fixed index, and
 * each change sets both.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using Quanolor.ApiNext.Dist.GRPCProto;
using Newtonsoft.Json;
using NPOI.Util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using tppcli.BoardControl;
using Weldaro;

namespace tppcli
{
    public partial class InputOrderControlBase : DevExpress.XtraEditors.XtraUserControl
    {
        #region コントロールのフィールド
        #endregion

        /// <summary>
        /// 指定条件をクリア
        /// </summary>
        public void ClearExpantion()
        {
            // Resets the extra condition inputs: both check boxes are unchecked, the time goes to
            // DateTime.MinValue, the condition combo is left with no selection (-1) and the
            // trigger price text goes back to "0". OnClear also calls this, so anything added here
            // is cleared by both a partial and a full reset.
            checkBoxSpecificTime.Checked = false;
            checkBoxGyakusasine.Checked = false;
            timeEdit.EditValue = DateTime.MinValue;
            comboBoxEditGyakusasineCondition.SelectedIndex = -1;
            tppSpinEditTriggerPrice.Text = "0";

        }


        /// <summary>
        /// 入力内容をクリア
        /// </summary>
        public void OnClear()
        {
            /*** 注文入力枠　初期化処理　***/

            SaveGuid = Guid.Empty;
            // Each text field and its "2" partner are cleared together. The quantity and price
            // spin edits get "0" rather than empty text, and both price inputs are enabled again
            // so a cleared form always accepts a price.
            textEditCode.Text = "";
            textEditCode2.Text = "";
            textEditName.Text = "";
            textEditName2.Text = "";
            textEditUnit.Text = "";
            textEditUnit2.Text = "";
            textEditQty.Text = "";
            tppSpinEditQty2.Text = "0";
            textEditPrice.Text = "";
            textEditPrice.Enabled = true;
            tppSpinEditPrice2.Text = "0";
            tppSpinEditPrice2.Enabled = true;
            comboBoxEditOrderCondition.Text = "";
            comboBoxEditMarket.Text = "";
            comboBoxEditOrderCondition2.Text = "";
            comboBoxEditAzukariKbn.Text = "";
            comboBoxEditBroker.Text = "";
            textEditEarnings.Text = "";
            textEditEarnings2.Text = "";
            // The earnings and commission fields get their colours back, a SystemColors.Control
            // background with black text, which undoes any highlight colour they carried.
            textEditEarnings.BackColor = SystemColors.Control;
            textEditEarnings.ForeColor = Color.Black;
            textEditEarnings2.BackColor = SystemColors.Control;
            textEditEarnings2.ForeColor = Color.Black;
            textEditRegulation.Text = "";
            textEditRegulation2.Text = "";
            textEditCommissionOneDayShort.Text = "";
            textEditCommissionOneDayShort2.Text = "";
            textEditCommissionOneDayShort.BackColor = SystemColors.Control;
            textEditCommissionOneDayShort.ForeColor = Color.Black;
            textEditCommissionOneDayShort2.BackColor = SystemColors.Control;
            textEditCommissionOneDayShort2.ForeColor = Color.Black;
            // -1 leaves the margin kind and order method groups with no selection.
            // radioButtonSeido and radioButtonIppan are enabled again because
            // SetControlStatusByOtherParam can disable them for a given stock.
            radioGroupMarginKbn2.SelectedIndex = -1;
            radioGroupOrderMethod2.SelectedIndex = -1;
            radioButtonSeido.Checked = false;
            radioButtonIppan.Checked = false;
            radioButtonSeido.Enabled = true;
            radioButtonIppan.Enabled = true;
            radioButtonOneDay.Checked = false;
            radioButtonNariyuki.Checked = false;
            radioButtonSasine.Checked = false;
            ClearExpantion();

            // The settings object is kept in a local. Later lines that read
            // tppcli.Properties.Settings.Default directly read the same object.
            var setting = tppcli.Properties.Settings.Default;

            // 証券会社をいったんすべて非活性にする（オンラインの証券会社は後で活性化）
            radioButtonSBI.Enabled = false;
            radioButtonClick.Enabled = false;
            radioButtonRakuten.Enabled = false;
            radioButtonOkasan.Enabled = false;
            radioButtonQuanoLor.Enabled = false;
            radioButtonMatsui.Enabled = false;
            comboBoxEditBroker.Properties.Items.Clear();
            // Both order condition combos go back to their first item and do not keep the previous
            // choice.
            comboBoxEditOrderCondition.SelectedIndex = 0;
            comboBoxEditOrderCondition2.SelectedIndex = 0;
            // The margin group box takes the control's own background, dropping any colour set
            // earlier.
            this.groupBoxMarginKbn.BackColor = this.BackColor;

            // Each board is cleared only while it is visible. A hidden board keeps its items.
            if (this.boardInfo1.Visible)
            {
                this.boardInfo1.RemoveItem();
            }

            if (this.boardBase1.Visible)
            {
                this.boardBase1.RemoveItem();
            }

            // The market list is rebuilt from the StockInputMarkets of the なし behaviour entry, so
            // it does not depend on the selected broker. The first market is then selected.
            comboBoxEditMarket.Properties.Items.Clear();
            foreach (var v in BrokerBehavors.GetInstance()[Weldaro.baseBrokerManager.BrokerTypeArgument.なし].StockInputMarkets)
            {
                comboBoxEditMarket.Properties.Items.Add(v);
            }
            comboBoxEditMarket.SelectedIndex = 0;

            // The specific broker button is disabled on every clear.
            ButtonSpecificBroker.Enabled = false;

            if (this.brokerManager != null)
            {
                // Only the broker types returned here are enabled as radio buttons and listed in
                // the combo. A broker missing from this list cannot be selected through the combo
                // after the clear.
                List<Weldaro.baseBrokerManager.BrokerTypeArgument> brokers = this.brokerManager.GetOnlineBrokerTypes(false);

                comboBoxEditBroker.Properties.Items.Clear();

                foreach (var v in brokers)
                {
                    // radioButtons maps broker types to their buttons. A broker with no button is
                    // still added to the combo.
                    if (this.radioButtons.ContainsKey(v))
                        this.radioButtons[v].Enabled = true;

                    // 設定の表示順にソートしてコンボボックスに追加
                    List<Weldaro.baseBrokerManager.BrokerTypeArgument> itembrokers = new List<Weldaro.baseBrokerManager.BrokerTypeArgument>();
                    // This is an insertion sort. The broker types already in the combo are rebuilt
                    // from their display names, and SortBroker gives the position where v belongs
                    // in the configured order. For example, with items A and C and a v that sorts
                    // between them, the position is 1 and the combo becomes A, v, C.
                    foreach (var item in comboBoxEditBroker.Properties.Items)
                    {
                        itembrokers.Add(Weldaro.baseBrokerManager.GetBrokerTypeFromName(item.ToString()));
                    }

                    var insertindex = Weldaro.SortBroker.GetInstance().GetInsertPosition(itembrokers, v);
                    comboBoxEditBroker.Properties.Items.Insert(insertindex, Weldaro.baseBrokerManager.GetBrokerName(v));
                }
            }

            // Margin buy and sell are enabled again whatever the keep setting says, because
            // SetControlStatusByOtherParam disables them per stock.
            this.radioButtonMarginBuy.Enabled = true;
            this.radioButtonMarginSell.Enabled = true;
            // When the keep setting is on, the current trade kind is left as it is. Otherwise
            // every trade kind is unchecked and the configured default is applied.
            if (!setting.StockKeepBaibaiKbnWhenClear)
            {
                radioGroupBaibaiKbn2.SelectedIndex = -1;
                this.radioButtonGenbutu.Checked = false;
                this.radioButtonMarginBuy.Checked = false;
                this.radioButtonMarginSell.Checked = false;

                // The stored number is cast to the enum. Each value checks one radio button and
                // the matching group index: 現物買 gives 0, 信用新規買 gives 1 and 信用新規売 gives 2. For
                // example, 信用新規売 checks radioButtonMarginSell and selects index 2.
                var init = (Config.StockBaibaiKbn)setting.StockDefaultBaibaiKbn;
                if (init == Config.StockBaibaiKbn.現物買)
                {
                    this.radioButtonGenbutu.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 0;
                }
                else if (init == Config.StockBaibaiKbn.信用新規買)
                {
                    this.radioButtonMarginBuy.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 1;
                }
                else if (init == Config.StockBaibaiKbn.信用新規売)
                {
                    this.radioButtonMarginSell.Checked = true;
                    radioGroupBaibaiKbn2.SelectedIndex = 2;
                }
                else
                {
                    // A default that matches none of the three leaves every trade kind unchecked,
                    // and SetInitBackColor is called instead.
                    this.SetInitBackColor();
                }
            }

            if (!setting.StockKeepBrokerWhenClear)
            {
                // ToList turns the dictionary into a list of key-value pairs so that List.ForEach
                // can uncheck every broker button.
                this.radioButtons.ToList().ForEach(x => x.Value.Checked = false);
                Weldaro.baseBrokerManager.BrokerTypeArgument defaultBroker = (Weldaro.baseBrokerManager.BrokerTypeArgument)setting.DefaultStockBroker;
                if (this.radioButtons.ContainsKey(defaultBroker))
                {
                    this.radioButtons[defaultBroker].Checked = true;
                    // The default broker is checked only if it has a radio button. The combo is
                    // matched by display name; if that name is not among the online brokers,
                    // IndexOf finds nothing and the combo is left unselected.
                    comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(Weldaro.baseBrokerManager.GetBrokerName(defaultBroker));
                }
            }
            else
            {
                // With the keep setting on, the current broker stays. なし means no broker is
                // selected, so the configured default broker is checked in its place.
                Weldaro.baseBrokerManager.BrokerTypeArgument selectedBroker = this.GetSelectedBroker();

                if (selectedBroker == Weldaro.baseBrokerManager.BrokerTypeArgument.なし)
                {
                    selectedBroker = (Weldaro.baseBrokerManager.BrokerTypeArgument)setting.DefaultStockBroker;
                    foreach (var kvp in this.radioButtons)
                    {
                        if (kvp.Key == selectedBroker)
                        {
                            kvp.Value.Checked = true;
                            break;
                        }
                    }
                }

                // The combo follows the chosen broker by display name, so the combo and the radio
                // buttons show the same broker.
                comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(Weldaro.baseBrokerManager.GetBrokerName(selectedBroker));
            }

            // A setting of 0 selects Sasine (group index 1). Any other value selects Nariyuki
            // (group index 0).
            if (tppcli.Properties.Settings.Default.StockSasinariDefaultOpen == 0)
            {
                this.radioButtonSasine.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 1;
            }
            else
            {
                this.radioButtonNariyuki.Checked = true;
                radioGroupOrderMethod2.SelectedIndex = 0;
            }
            // The stored AzukariKbn value is used directly as the combo index. No range check is
            // made here.
            comboBoxEditAzukariKbn.SelectedIndex = (tppcli.Properties.Settings.Default.StockDefaultAzukariKbn);
        }

        /// <summary>
        /// 他の操作項目の影響で、マージン区分コントロールの活性度を変更する
        /// </summary>
        private void SetControlStatusByOtherParam()
        {
            bool isGenbutu = false;

            // With Genbutu checked, no margin kind applies. All three margin kind buttons are
            // unchecked and disabled, the group selection is cleared, and AzukariKbn is enabled.
            if (this.radioButtonGenbutu.Checked)
            {
                this.radioButtonSeido.Checked = false;
                this.radioButtonIppan.Checked = false;
                this.radioButtonOneDay.Checked = false;
                this.radioGroupMarginKbn2.SelectedIndex = -1;

                isGenbutu = true;

                this.radioButtonSeido.Enabled = !isGenbutu;
                this.radioButtonIppan.Enabled = !isGenbutu;
                this.radioButtonOneDay.Enabled = !isGenbutu;

                this.comboBoxEditAzukariKbn.Enabled = isGenbutu;
            }
            else
            {
                // 証券会社によりけり
                Weldaro.baseBrokerManager.BrokerTypeArgument broker = this.GetSelectedBroker();
                // For margin trading, AzukariKbn is enabled only when the selected broker's
                // behaviour entry has EnableSpecificMarginIppan. GetSelectedBroker can return なし,
                // which is also a key in BrokerBehavors, as OnClear uses it.
                if (BrokerBehavors.GetInstance()[broker].EnableSpecificMarginIppan)
                {
                    this.comboBoxEditAzukariKbn.Enabled = true;
                }
                else
                {
                    this.comboBoxEditAzukariKbn.Enabled = false;
                }
            }

            // The margin kind group items follow isGenbutu at first. The per-stock branches below
            // can set each item again.
            foreach (RadioGroupItem v in this.radioGroupMarginKbn2.Properties.Items)
            {
                v.Enabled = !isGenbutu;
            }

            // The stock is looked up only when the code text has at least four characters. For
            // example, "12" goes to the final else and enables every choice, while "1234" is
            // passed to Find with the selected broker.
            if (this.textEditCode.Text.Length >= 4)
            {
                Weldaro.baseBrokerManager.BrokerTypeArgument broker = this.GetSelectedBroker();
                StockInfo stock = this.stockInfoManager.Find(broker, this.textEditCode.Text);
                if (stock != null)
                {
                    if (tppcli.Properties.Settings.Default.AutoDisableMarginKbnWhenInputCode)
                    {
                        // 証券会社
                        bool BuySeido = stock.SeidoSinyoBuyFlg;
                        bool BuyIppan = stock.IppanSinyoBuyFlg;
                        bool BuyOneday = stock.OneDayTradeBuyFlg;
                        bool SellSeido = stock.SeidoSinyoSellFlg & !stock.MarginRegulation;
                        bool SellIppan = stock.IppanSinyoSellFlg;
                        bool SellOneday = stock.OneDayTradeSellFlg | stock.PremiumSellFlg;

                        // 自社規制
                        if (broker == stock.Broker && stock.MarginTradeFlgsSelfReg != null)
                        {
                            // The self-regulation flags apply only when the selected broker is the
                            // stock's own broker and MarginTradeFlgsSelfReg is not null. Each flag
                            // is combined with AND, so it can only narrow the choices. For
                            // example, BuyIppan true with the self flag false gives false.
                            BuySeido &= stock.MarginTradeFlgsSelfReg.SeidoSinyoBuyFlg;
                            BuyIppan &= stock.MarginTradeFlgsSelfReg.IppanSinyoBuyFlg;
                            BuyOneday &= stock.MarginTradeFlgsSelfReg.OneDayTradeBuyFlg;
                        }

                        if (broker == stock.Broker && stock.MarginTradeFlgsSelfReg != null)
                        {
                            SellSeido &= stock.MarginTradeFlgsSelfReg.SeidoSinyoSellFlg;
                            SellIppan &= stock.MarginTradeFlgsSelfReg.IppanSinyoSellFlg;
                            // SellOneday is rebuilt so that each source is narrowed by its own
                            // self flag. For example, OneDayTradeSellFlg true with its self flag
                            // false, and PremiumSellFlg true with its self flag true, gives
                            // (false) | (true), which is true.
                            SellOneday = (stock.OneDayTradeSellFlg & stock.MarginTradeFlgsSelfReg.OneDayTradeSellFlg) | (stock.PremiumSellFlg & stock.MarginTradeFlgsSelfReg.PremiumSellFlg);
                        }

                        // Margin buy is enabled when any of the three buy kinds is allowed. Item
                        // index 1 of the trade kind group is kept the same as the button.
                        if (BuySeido | BuyIppan | BuyOneday)
                        {
                            this.radioButtonMarginBuy.Enabled = true;
                            this.radioGroupBaibaiKbn2.Properties.Items[1].Enabled = true;
                        }
                        else
                        {
                            this.radioButtonMarginBuy.Enabled = false;
                            this.radioGroupBaibaiKbn2.Properties.Items[1].Enabled = false;
                        }

                        // Margin sell follows the same rule with the sell flags, and its group
                        // item is index 2.
                        if (SellSeido | SellIppan | SellOneday)
                        {
                            this.radioButtonMarginSell.Enabled = true;
                            this.radioGroupBaibaiKbn2.Properties.Items[2].Enabled = true;
                        }
                        else
                        {
                            this.radioButtonMarginSell.Enabled = false;
                            this.radioGroupBaibaiKbn2.Properties.Items[2].Enabled = false;
                        }

                        if (!this.radioButtonMarginBuy.Enabled)
                        {
                            if (this.radioButtonMarginBuy.Checked)
                            {
                                this.radioButtonMarginBuy.Checked = false;
                                this.radioButtonGenbutu.Checked = true;
                                this.radioGroupBaibaiKbn2.SelectedIndex = 0;
                            }
                        }

                        if (this.radioButtonMarginBuy.Checked)
                        {
                            this.radioButtonSeido.Enabled = this.radioGroupMarginKbn2.Properties.Items[0].Enabled = BuySeido;
                            this.radioButtonIppan.Enabled = this.radioGroupMarginKbn2.Properties.Items[1].Enabled = BuyIppan;
                            this.radioButtonOneDay.Enabled = this.radioGroupMarginKbn2.Properties.Items[2].Enabled = BuyOneday;
                        }
                        else if (this.radioButtonMarginSell.Checked)
                        {
                            this.radioButtonSeido.Enabled = this.radioGroupMarginKbn2.Properties.Items[0].Enabled = SellSeido;
                            this.radioButtonIppan.Enabled = this.radioGroupMarginKbn2.Properties.Items[1].Enabled = SellIppan;
                            this.radioButtonOneDay.Enabled = this.radioGroupMarginKbn2.Properties.Items[2].Enabled = SellOneday;
                        }
                        else
                        {
                            this.radioButtonSeido.Enabled = false;
                            this.radioButtonIppan.Enabled = false;
                            this.radioButtonOneDay.Enabled = false;
                        }

                        {
                            // Both defaults start at 制度. They keep that value when neither margin
                            // buy nor margin sell is checked.
                            Config.MarginKbnDefault defaultValueOne = Config.MarginKbnDefault.制度;
                            Config.MarginKbnDefault defaultValueExceptOne = Config.MarginKbnDefault.制度;
                            {
                                if (this.radioButtonMarginBuy.Checked)
                                {
                                    // This holds the buy default margin kind per broker type, read
                                    // from the settings on every call. It is used only when
                                    // UseBrokerMarginKbn is on and the selected broker is a key
                                    // here.
                                    var BrokerDefault = new Dictionary<Weldaro.baseBrokerManager.BrokerTypeArgument, Config.MarginKbnDefault>()
                                    {
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.SBI, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnSBI },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.GMOクリック, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnGMO },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.岡三オンライン, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnOkasan },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.松井, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnMatsui },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.楽天, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnRakuten },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbnQuanolor }
                                    };

                                    // This is the base first choice for buying. The steps below
                                    // may replace it, in this order: per-code entry, then time
                                    // window, then broker.
                                    defaultValueOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbn1;

                                    bool TimeSpecificSetting = false;

                                    // The license behaviour turns the per-code and time window
                                    // features on or off, whatever the user settings say.
                                    var behavor = LicenseBehavors.GetLicenseBehabor();

                                    bool IsDefaultMarginkbnByCode = false;
                                    if (behavor.EnableDefaultMarginKbnByCode && tppcli.Properties.Settings.Default.UseDefaultMarginKbnByCode)
                                    {
                                        List<DefaultMarginKbnByCode> list = new List<DefaultMarginKbnByCode>();
                                        try
                                        {
                                            // The per-code list is parsed from JSON on every call,
                                            // and the first entry whose Code equals the code text
                                            // is used. Any exception in the try, such as from
                                            // malformed JSON or a null result, is caught, and the
                                            // base default stays in place.
                                            list = JsonConvert.DeserializeObject<List<DefaultMarginKbnByCode>>(tppcli.Properties.Settings.Default.DefaultMarginKbnByCodeSetting);
                                            DefaultMarginKbnByCode target = null;
                                            foreach (var v in list)
                                            {
                                                if (v.Code == this.textEditCode.Text)
                                                {
                                                    target = v;
                                                    break;
                                                }
                                            }

                                            if (target != null)
                                            {
                                                // When a per-code entry is found, its BuyMarginKbn
                                                // becomes the first choice, and the time window step
                                                // below is skipped.
                                                defaultValueOne = (Config.MarginKbnDefault)target.BuyMarginKbn;
                                                IsDefaultMarginkbnByCode = true;
                                            }
                                        }
                                        catch { }
                                    }

                                    if (behavor.EnableTimeSpecificDefaultMarginKbn && !IsDefaultMarginkbnByCode && tppcli.Properties.Settings.Default.UseTimeSpecificDefaultMarginKbn)
                                    {
                                        DateTime nowTimeFrom = DateTime.Now;
                                        DateTime specificTimeFrom = tppcli.Properties.Settings.Default.TimeSpecificDefaultMarginKbnFrom;
                                        // Only the hour, minute and second of each setting are
                                        // used, placed on today's date, and both ends of the range
                                        // are inclusive. For example, from 08:50:00 to 09:10:00
                                        // with the time now 09:05:30 matches. A From time later
                                        // than the To time never matches, because both ends fall
                                        // on the same day.
                                        specificTimeFrom = new DateTime(nowTimeFrom.Year, nowTimeFrom.Month, nowTimeFrom.Day, specificTimeFrom.Hour, specificTimeFrom.Minute, specificTimeFrom.Second);

                                        DateTime nowTimeTo = nowTimeFrom;
                                        DateTime specificTimeTo = tppcli.Properties.Settings.Default.TimeSpecificDefaultMarginKbnTo;
                                        specificTimeTo = new DateTime(nowTimeTo.Year, nowTimeTo.Month, nowTimeTo.Day, specificTimeTo.Hour, specificTimeTo.Minute, specificTimeTo.Second);

                                        if (specificTimeFrom <= nowTimeFrom && nowTimeFrom <= specificTimeTo)
                                        {
                                            defaultValueOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.TimeSpecificDefaultBuyMarginKbn1;
                                            TimeSpecificSetting = true;
                                        }
                                    }

                                    // The broker default overrides both the per-code and the time
                                    // window first choice. It is skipped for なし and for a broker
                                    // with no entry in the map.
                                    if (tppcli.Properties.Settings.Default.UseBrokerMarginKbn && broker != Weldaro.baseBrokerManager.BrokerTypeArgument.なし && BrokerDefault.ContainsKey(broker))
                                    {
                                        defaultValueOne = BrokerDefault[broker];
                                    }

                                    // The second choice comes from the time-specific setting only
                                    // when the time window matched. Otherwise the base second
                                    // setting is used. The per-code entry never affects the second
                                    // choice.
                                    if (TimeSpecificSetting)
                                    {
                                        defaultValueExceptOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.TimeSpecificDefaultBuyMarginKbn2;
                                    }
                                    else
                                    {
                                        defaultValueExceptOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultBuyMaginKbn2;
                                    }
                                }
                                else if (this.radioButtonMarginSell.Checked)
                                {
                                    // The sell branch works the same way as the buy branch, but
                                    // reads the sell settings and the SellMarginKbn field of the
                                    // per-code entry.
                                    var BrokerDefault = new Dictionary<Weldaro.baseBrokerManager.BrokerTypeArgument, Config.MarginKbnDefault>()
                                    {
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.SBI, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnSBI },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.GMOクリック, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnGMO },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.岡三オンライン, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnOkasan },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.松井, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnMatsui },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.楽天, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnRakuten },
                                        { Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbnQuanolor }
                                    };

                                    defaultValueOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbn1;

                                    bool TimeSpecificSetting = false;

                                    var behavor = LicenseBehavors.GetLicenseBehabor();

                                    bool IsDefaultMarginkbnByCode = false;
                                    if (behavor.EnableDefaultMarginKbnByCode && tppcli.Properties.Settings.Default.UseDefaultMarginKbnByCode)
                                    {
                                        List<DefaultMarginKbnByCode> list = new List<DefaultMarginKbnByCode>();
                                        try
                                        {
                                            list = JsonConvert.DeserializeObject<List<DefaultMarginKbnByCode>>(tppcli.Properties.Settings.Default.DefaultMarginKbnByCodeSetting);
                                            DefaultMarginKbnByCode target = null;
                                            foreach (var v in list)
                                            {
                                                if (v.Code == this.textEditCode.Text)
                                                {
                                                    target = v;
                                                    break;
                                                }
                                            }

                                            if (target != null)
                                            {
                                                // This uses the sell field of the same per-code
                                                // entry found by code text.
                                                defaultValueOne = (Config.MarginKbnDefault)target.SellMarginKbn;
                                                IsDefaultMarginkbnByCode = true;
                                            }
                                        }
                                        catch { }
                                    }

                                    if (behavor.EnableTimeSpecificDefaultMarginKbn && !IsDefaultMarginkbnByCode && tppcli.Properties.Settings.Default.UseTimeSpecificDefaultMarginKbn)
                                    {
                                        DateTime nowTimeFrom = DateTime.Now;
                                        DateTime specificTimeFrom = tppcli.Properties.Settings.Default.TimeSpecificDefaultMarginKbnFrom;
                                        specificTimeFrom = new DateTime(nowTimeFrom.Year, nowTimeFrom.Month, nowTimeFrom.Day, specificTimeFrom.Hour, specificTimeFrom.Minute, specificTimeFrom.Second);

                                        DateTime nowTimeTo = nowTimeFrom;
                                        DateTime specificTimeTo = tppcli.Properties.Settings.Default.TimeSpecificDefaultMarginKbnTo;
                                        specificTimeTo = new DateTime(nowTimeTo.Year, nowTimeTo.Month, nowTimeTo.Day, specificTimeTo.Hour, specificTimeTo.Minute, specificTimeTo.Second);

                                        if (specificTimeFrom <= nowTimeFrom && nowTimeFrom <= specificTimeTo)
                                        {
                                            defaultValueOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.TimeSpecificDefaultSellMarginKbn1;
                                            TimeSpecificSetting = true;
                                        }
                                    }

                                    // As on the buy side, the broker default has the final say
                                    // over the first choice.
                                    if (tppcli.Properties.Settings.Default.UseBrokerMarginKbn && broker != Weldaro.baseBrokerManager.BrokerTypeArgument.なし && BrokerDefault.ContainsKey(broker))
                                    {
                                        defaultValueOne = BrokerDefault[broker];
                                    }

                                    if (TimeSpecificSetting)
                                    {
                                        defaultValueExceptOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.TimeSpecificDefaultSellMarginKbn2;
                                    }
                                    else
                                    {
                                        defaultValueExceptOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultSellMaginKbn2;
                                    }
                                }

                                // This makes the first two choices different. When they are equal,
                                // the second becomes the first member in Enum.GetValues order,
                                // which is by underlying value, that is not the first choice. For
                                // example, if both are 一般, the second becomes the first member
                                // other than 一般.
                                if (defaultValueOne == defaultValueExceptOne)
                                {
                                    foreach (Config.MarginKbnDefault item in Enum.GetValues(typeof(Config.MarginKbnDefault)))
                                    {
                                        if (item != defaultValueExceptOne)
                                        {
                                            defaultValueExceptOne = item;
                                            break;
                                        }
                                    }
                                }

                                {
                                    // The third choice is the first member that matches neither of
                                    // the first two. If no such member exists, it stays 制度.
                                    Config.MarginKbnDefault defaultValueOther = Config.MarginKbnDefault.制度;
                                    foreach (Config.MarginKbnDefault item in Enum.GetValues(typeof(Config.MarginKbnDefault)))
                                    {
                                        if (item != defaultValueOne && item != defaultValueExceptOne)
                                        {
                                            defaultValueOther = item;
                                            break;
                                        }
                                    }

                                    if (!isGenbutu)
                                    {
                                        // The choices are tried in order: first, second, third.
                                        // The first one whose radio button is enabled is checked,
                                        // and the group is set to the same index. For example,
                                        // with the order 一般, 制度, 一日 and Ippan disabled but Seido
                                        // enabled, Seido is checked and the group index is 0.
                                        List<Config.MarginKbnDefault> list = new List<Config.MarginKbnDefault>();
                                        list.Add(defaultValueOne);
                                        list.Add(defaultValueExceptOne);
                                        list.Add(defaultValueOther);

                                        var setted = false;
                                        foreach (var item in list)
                                        {
                                            if (item == Config.MarginKbnDefault.一般)
                                            {
                                                if (this.radioButtonIppan.Enabled)
                                                {
                                                    this.radioButtonSeido.Checked = false;
                                                    this.radioButtonIppan.Checked = true;
                                                    this.radioButtonOneDay.Checked = false;
                                                    this.radioGroupMarginKbn2.SelectedIndex = 1;
                                                    setted = true;
                                                    break;
                                                }
                                            }
                                            else if (item == Config.MarginKbnDefault.制度)
                                            {
                                                if (this.radioButtonSeido.Enabled)
                                                {
                                                    this.radioButtonSeido.Checked = true;
                                                    this.radioButtonIppan.Checked = false;
                                                    this.radioButtonOneDay.Checked = false;
                                                    this.radioGroupMarginKbn2.SelectedIndex = 0;
                                                    setted = true;
                                                    break;
                                                }
                                            }
                                            else if (item == Config.MarginKbnDefault.一日)
                                            {
                                                if (this.radioButtonOneDay.Enabled)
                                                {
                                                    this.radioButtonSeido.Checked = false;
                                                    this.radioButtonIppan.Checked = false;
                                                    this.radioButtonOneDay.Checked = true;
                                                    this.radioGroupMarginKbn2.SelectedIndex = 2;
                                                    setted = true;
                                                    break;
                                                }
                                            }
                                        }

                                        if (!setted)
                                        {
                                            radioButtonSeido.Checked = false;
                                            radioButtonIppan.Checked = false;
                                            radioButtonOneDay.Checked = false;
                                            this.radioGroupMarginKbn2.SelectedIndex = -1;
                                        }
                                    }

                                    // A buy or sell choice that is checked but disabled is
                                    // unchecked, and the trade kind group is cleared to -1.
                                    if (!this.radioButtonMarginBuy.Enabled && this.radioButtonMarginBuy.Checked)
                                    {
                                        this.radioButtonMarginBuy.Checked = false;
                                        this.radioGroupBaibaiKbn2.SelectedIndex = -1;
                                    }

                                    if (!this.radioButtonMarginSell.Enabled && this.radioButtonMarginSell.Checked)
                                    {
                                        this.radioButtonMarginSell.Checked = false;
                                        this.radioGroupBaibaiKbn2.SelectedIndex = -1;
                                    }

                                    // A checked margin kind whose button is now disabled is moved
                                    // to another kind. A disabled Seido moves to Ippan (index 1),
                                    // and a disabled Ippan or OneDay moves to Seido (index 0).
                                    // Genbutu is skipped because it has no margin kind.
                                    if (!this.radioButtonSeido.Enabled)
                                    {
                                        if (!isGenbutu && this.radioButtonSeido.Checked)
                                        {
                                            this.radioButtonIppan.Checked = true;
                                            this.radioButtonSeido.Checked = false;
                                            this.radioButtonOneDay.Checked = false;
                                            this.radioGroupMarginKbn2.SelectedIndex = 1;
                                        }
                                    }

                                    if (!this.radioButtonIppan.Enabled)
                                    {
                                        if (!isGenbutu && this.radioButtonIppan.Checked)
                                        {
                                            this.radioButtonIppan.Checked = false;
                                            this.radioButtonSeido.Checked = true;
                                            this.radioButtonOneDay.Checked = false;
                                            this.radioGroupMarginKbn2.SelectedIndex = 0;
                                        }
                                    }

                                    if (!this.radioButtonOneDay.Enabled)
                                    {
                                        if (!isGenbutu && this.radioButtonOneDay.Checked)
                                        {
                                            this.radioButtonIppan.Checked = false;
                                            this.radioButtonSeido.Checked = true;
                                            this.radioButtonOneDay.Checked = false;
                                            this.radioGroupMarginKbn2.SelectedIndex = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With per-stock enabling off, buy and sell are always enabled, and the
                        // margin kinds follow isGenbutu alone. No default margin kind is applied
                        // in this branch.
                        this.radioButtonSeido.Enabled = !isGenbutu;
                        this.radioButtonIppan.Enabled = !isGenbutu;
                        this.radioButtonOneDay.Enabled = !isGenbutu;
                        this.radioButtonMarginBuy.Enabled = true;
                        this.radioButtonMarginSell.Enabled = true;
                        this.radioGroupBaibaiKbn2.Properties.Items[1].Enabled = true;
                        this.radioGroupBaibaiKbn2.Properties.Items[2].Enabled = true;
                    }
                }
                else
                {
                    // For an unknown stock, every choice is enabled as in the branch above, and
                    // the single DefaultMarginKbnWhenNotFound setting is applied, with no list of
                    // fallback choices.
                    this.radioButtonSeido.Enabled = !isGenbutu;
                    this.radioButtonIppan.Enabled = !isGenbutu;
                    this.radioButtonOneDay.Enabled = !isGenbutu;
                    this.radioButtonMarginBuy.Enabled = true;
                    this.radioButtonMarginSell.Enabled = true;
                    this.radioGroupBaibaiKbn2.Properties.Items[1].Enabled = true;
                    this.radioGroupBaibaiKbn2.Properties.Items[2].Enabled = true;

                    // Only this one value is tried. If it matches none of the three kinds, the
                    // current margin selection is left as it is.
                    Config.MarginKbnDefault defaultValueOne = (Config.MarginKbnDefault)tppcli.Properties.Settings.Default.DefaultMarginKbnWhenNotFound;

                    if (!isGenbutu)
                    {
                        if (defaultValueOne == Config.MarginKbnDefault.一般)
                        {
                            if (this.radioButtonIppan.Enabled)
                            {
                                this.radioButtonSeido.Checked = false;
                                this.radioButtonIppan.Checked = true;
                                this.radioButtonOneDay.Checked = false;
                                this.radioGroupMarginKbn2.SelectedIndex = 1;
                            }
                        }
                        else if (defaultValueOne == Config.MarginKbnDefault.制度)
                        {
                            if (this.radioButtonSeido.Enabled)
                            {
                                this.radioButtonSeido.Checked = true;
                                this.radioButtonIppan.Checked = false;
                                this.radioButtonOneDay.Checked = false;
                                this.radioGroupMarginKbn2.SelectedIndex = 0;
                            }
                        }
                        else if (defaultValueOne == Config.MarginKbnDefault.一日)
                        {
                            if (this.radioButtonOneDay.Enabled)
                            {
                                this.radioButtonSeido.Checked = false;
                                this.radioButtonIppan.Checked = false;
                                this.radioButtonOneDay.Checked = true;
                                this.radioGroupMarginKbn2.SelectedIndex = 2;
                            }
                        }
                    }
                }
            }
            else
            {
                // With fewer than four characters in the code, every choice is enabled again and
                // the current margin kind selection is left untouched.
                this.radioButtonSeido.Enabled = !isGenbutu;
                this.radioButtonIppan.Enabled = !isGenbutu;
                this.radioButtonOneDay.Enabled = !isGenbutu;
                this.radioButtonMarginBuy.Enabled = true;
                this.radioButtonMarginSell.Enabled = true;
                this.radioGroupBaibaiKbn2.Properties.Items[1].Enabled = true;
                this.radioGroupBaibaiKbn2.Properties.Items[2].Enabled = true;

            }
        }
    }
}
