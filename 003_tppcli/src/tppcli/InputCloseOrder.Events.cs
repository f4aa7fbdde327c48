/*
 * Runs a close-order input form. The handlers fill the order-condition list from per-broker tables
 * when the price-mode radio buttons change. They spread a total quantity over the position's
 * detail rows in the shared dataTable column "返済数", check the input, and turn the controls into a
 * CommandCloseOrder or CommandActualOrder; RestoreOrder writes a SavedOrder back into the same
 * controls and rows. Every handler works on gridControl1.MainView and on Position, and maps the
 * grid's visible order to dataTable indices with GetDataSourceRowIndex, so the current sort
 * decides which rows are filled first. On closing or cancel, the active view's layout is saved,
 * and the concrete runtime type decides whether the form is hidden for reuse or closed and its
 * boards disposed.
 */
using DevExpress.Skins;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Weldaro;
using static Weldaro.baseBrokerManager;
using static Weldaro.Broker;
using Weldaro.Definitions;
using static tppcli.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace tppcli
{
    public partial class InputCloseOrder : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Saves the layout of whichever of the three grid views is shown. Any exception from the
        /// save is swallowed, so a failed layout write cannot stop the form from closing.
        /// </summary>
        private void InputCloseOrder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                if (this.gridControl1.MainView == this.gridViewFuture)
                    this.gridViewFuture.SaveLayoutToXml(LayoutFutureXmlFn);
                else if (this.gridControl1.MainView == this.gridViewGenbutu)
                    this.gridViewGenbutu.SaveLayoutToXml(LayoutGenbutuXmlFn);
                else if (this.gridControl1.MainView == this.gridViewMargin)
                    this.gridViewMargin.SaveLayoutToXml(LayoutMarginXmlFn);
            }
            catch { }

            // The exact type is compared rather than using "is", so InputActualOrder and
            // InputTrailingStop take the else branch even though they derive from this form.
            if (this.GetType() == typeof(InputCloseOrder))
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    // A user close of the base form is turned into a hide: the instance and its
                    // boards stay alive and can be shown again. The location and its flag are kept
                    // in Settings for the next show.
                    e.Cancel = true;
                    this.Hide();
                    tppcli.Properties.Settings.Default.SavedCloseOrderLocation = this.Location;
                    tppcli.Properties.Settings.Default.SavedCloseOrderLocationFlg = true;
                    return;
                }
                // Only other close reasons reach this point for the base type. Subscribers are
                // told before boardBase1 and boardInfo1 are disposed, so they can still touch the
                // form.
                if (this.OnClose != null)
                    this.OnClose(this);
                this.boardBase1.Dispose();
                this.boardInfo1.Dispose();
            }
            else
            {
                // The derived forms store their location under their own settings keys and, unlike
                // the base form, are really closed and disposed on every close reason.
                Type refType = this.GetType();
                if (refType == typeof(InputActualOrder))
                {
                    tppcli.Properties.Settings.Default.SavedActualOrderLocation = this.Location;
                    tppcli.Properties.Settings.Default.SavedActualOrderLocationFlg = true;
                }
                else if (refType == typeof(InputTrailingStop))
                {
                    tppcli.Properties.Settings.Default.SavedTrailingStopLocation = this.Location;
                    tppcli.Properties.Settings.Default.SavedTrailingStopLocationFlg = true;
                }

                if (this.OnClose != null)
                    this.OnClose(this);
                this.boardBase1.Dispose();
                this.boardInfo1.Dispose();
            }
        }

        /// <summary>
        /// Saves the layout in the same way as FormClosing, so cancelling keeps column changes even
        /// when the form is only hidden.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.gridControl1.MainView == this.gridViewFuture)
                    this.gridViewFuture.SaveLayoutToXml(LayoutFutureXmlFn);
                else if (this.gridControl1.MainView == this.gridViewGenbutu)
                    this.gridViewGenbutu.SaveLayoutToXml(LayoutGenbutuXmlFn);
                else if (this.gridControl1.MainView == this.gridViewMargin)
                    this.gridViewMargin.SaveLayoutToXml(LayoutMarginXmlFn);
            }
            catch { }

            // DialogResult is set before hiding or closing, so a caller waiting on a dialog sees
            // Cancel. The base form is hidden for reuse; derived forms are closed.
            this.DialogResult = DialogResult.Cancel;

            if (this.GetType() == typeof(InputCloseOrder))
                this.Hide();
            else
                this.Close();
        }

        /// <summary>
        /// Rebuilds the condition list from the broker's OrderMethodNari table and tries to keep
        /// the user's choice. If the old text is still in the list it is kept. Otherwise the text
        /// is parsed and GetSameOrderCondition gives a counterpart condition whose name is
        /// selected. A parse giving the zero value, or no counterpart, falls back to the first
        /// item.
        /// </summary>
        private void OnNari()
        {
            // The old text is read before the items are cleared so the previous choice is still
            // known after the rebuild.
            string Data = comboBoxEditOrderCondition.Text;
            comboBoxEditOrderCondition.Properties.Items.Clear();
            foreach (OrderCondition e1 in BrokerBehavors.GetInstance()[this.Broker].OrderMethodNari)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(e1));
            }
            int index = comboBoxEditOrderCondition.Properties.Items.IndexOf(Data);
            if (index != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = index;
            }
            else
            {
                OrderCondition oc = DefinitionUtil.OrderConditionNameSet.GetEnumerate(Data, OrderCondition.None);
                // The zero enum value is treated as "no usable condition" and the first entry is
                // selected.
                if (oc == 0)
                {
                    comboBoxEditOrderCondition.SelectedIndex = 0;
                }
                else
                {
                    OrderCondition oci = DefinitionUtil.OrderConditionNameSet.GetSameOrderCondition(oc);
                    if (oci == 0)
                    {
                        comboBoxEditOrderCondition.SelectedIndex = 0;
                    }
                    else
                    {
                        string name = DefinitionUtil.OrderConditionNameSet.GetName(oci);
                        comboBoxEditOrderCondition.SelectedIndex = comboBoxEditOrderCondition.Properties.Items.IndexOf(name);
                    }
                }
            }
            // The price box is disabled for this mode; MakeCommand sends price 0 when IsNari holds
            // for the chosen condition.
            textEditPrice.Enabled = false;
        }
        /// <summary>
        /// Future counterpart of OnNari. It takes the table by Position.BrokerType and
        /// FutureOrderMethodNari, and it uses a fixed name map instead of GetSameOrderCondition
        /// when the old text is missing from the new list.
        /// </summary>
        private void OnFutureNari()
        {
            string Data = comboBoxEditOrderCondition.Text;
            comboBoxEditOrderCondition.Properties.Items.Clear();
            var bt = Position.BrokerType;
            foreach (OrderCondition e1 in BrokerBehavors.GetInstance()[bt].FutureOrderMethodNari)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(e1));
            }
            int index = comboBoxEditOrderCondition.Properties.Items.IndexOf(Data);
            if (index != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = index;
            }
            else
            {
                // Pairs each name on the left with the name on the right. For example, a previous
                // "FAK指値" selects "FAK成行" if the new list has it, otherwise index 0; any text not
                // in the map also gives index 0.
                var ch = new Dictionary<string, string>{
                    {"引指", "引成" },
                    {"FAK指値", "FAK成行" },
                    {"FOK指値", "FOK成行" }
                };
                bool change = false;
                foreach (var kvp in ch)
                {
                    if (Data == kvp.Key)
                    {
                        int index2 = comboBoxEditOrderCondition.Properties.Items.IndexOf(kvp.Value);
                        if (index2 == -1)
                            index2 = 0;
                        comboBoxEditOrderCondition.SelectedIndex = index2;
                        change = true;
                        break;
                    }
                }
                if (!change)
                    comboBoxEditOrderCondition.SelectedIndex = 0;
            }
            textEditPrice.Enabled = false;
        }

        /// <summary>
        /// CheckedChanged also fires when the button is unchecked, so the list is rebuilt only on
        /// the button becoming checked. ItemKind.Future chooses the future tables.
        /// </summary>
        private void radioButtonNariyuki_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonNariyuki.Checked)
            {
                if (Position.ItemKind == ItemKind.Future)
                    OnFutureNari();
                else
                    OnNari();
            }
        }

        /// <summary>
        /// Mirror of OnNari using the OrderMethodSasi table, ending with the price box enabled
        /// because this mode needs a price.
        /// </summary>
        private void OnSasi()
        {
            string Data = comboBoxEditOrderCondition.Text;
            comboBoxEditOrderCondition.Properties.Items.Clear();
            foreach (OrderCondition e1 in BrokerBehavors.GetInstance()[Broker].OrderMethodSasi)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(e1));
            }

            int index = comboBoxEditOrderCondition.Properties.Items.IndexOf(Data);
            if (index != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = index;
            }
            else
            {
                OrderCondition oc = DefinitionUtil.OrderConditionNameSet.GetEnumerate(Data, OrderCondition.None);
                if (oc == 0)
                {
                    comboBoxEditOrderCondition.SelectedIndex = 0;
                }
                else
                {
                    OrderCondition oci = DefinitionUtil.OrderConditionNameSet.GetSameOrderCondition(oc);
                    if (oci == 0)
                    {
                        comboBoxEditOrderCondition.SelectedIndex = 0;
                    }
                    else
                    {
                        string name = DefinitionUtil.OrderConditionNameSet.GetName(oci);
                        comboBoxEditOrderCondition.SelectedIndex = comboBoxEditOrderCondition.Properties.Items.IndexOf(name);
                    }
                }
            }
            textEditPrice.Enabled = true;
        }

        /// <summary>
        /// Future counterpart of OnSasi. Its map holds one pair, so only a previous "引成" is carried
        /// over as "引指"; other missing text selects index 0.
        /// </summary>
        private void OnFutureSasi()
        {
            string Data = comboBoxEditOrderCondition.Text;
            comboBoxEditOrderCondition.Properties.Items.Clear();
            var bt = Position.BrokerType;
            foreach (OrderCondition e1 in BrokerBehavors.GetInstance()[bt].FutureOrderMethodSasi)
            {
                comboBoxEditOrderCondition.Properties.Items.Add(DefinitionUtil.OrderConditionNameSet.GetName(e1));
            }

            int index = comboBoxEditOrderCondition.Properties.Items.IndexOf(Data);
            if (index != -1)
            {
                comboBoxEditOrderCondition.SelectedIndex = index;
            }
            else
            {
                var ch = new Dictionary<string, string>{
                    {"引成", "引指" }
                };
                bool change = false;
                foreach (var kvp in ch)
                {
                    if (Data == kvp.Key)
                    {
                        int index2 = comboBoxEditOrderCondition.Properties.Items.IndexOf(kvp.Value);
                        if (index2 == -1)
                            index2 = 0;
                        comboBoxEditOrderCondition.SelectedIndex = index2;
                        change = true;
                        break;
                    }
                }
                if (!change)
                    comboBoxEditOrderCondition.SelectedIndex = 0;
            }
            textEditPrice.Enabled = true;
        }

        /// <summary>
        /// Same guard as the other radio handler: it acts only on the button becoming checked.
        /// </summary>
        private void radioButtonSasine_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSasine.Checked)
            {
                if (Position.ItemKind == ItemKind.Future)
                    OnFutureSasi();
                else
                    OnSasi();
            }
        }



        /// <summary>
        /// Index 0 means the quantity is typed per row: the sell-quantity columns of all three
        /// views become editable and the total box is disabled. Any other index locks those
        /// columns, enables the total box, sorts the main view and lets SetGridQty fill the rows in
        /// the new visible order.
        /// </summary>
        private void comboBoxEditPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            var gridQp = (this.gridControl1.MainView as GridView);
            int from = this.comboBoxEditPriority.SelectedIndex;
            if (from == 0)
            {
                this.gridColumnMarginSellQty.OptionsColumn.ReadOnly = this.gridColumnSellQty.OptionsColumn.ReadOnly = this.gridColumnFutureSellQty.OptionsColumn.ReadOnly = false;
                this.gridColumnMarginSellQty.OptionsColumn.AllowEdit = this.gridColumnSellQty.OptionsColumn.AllowEdit = this.gridColumnSellQty.OptionsColumn.AllowFocus = this.gridColumnMarginSellQty.OptionsColumn.AllowFocus = this.gridColumnFutureSellQty.OptionsColumn.AllowEdit = this.gridColumnFutureSellQty.OptionsColumn.AllowFocus = true;
                this.textEditQty.Enabled = false;
            }
            else
            {
                this.gridColumnSellQty.OptionsColumn.ReadOnly = true;
                this.gridColumnSellQty.OptionsColumn.AllowEdit = false;
                this.gridColumnSellQty.OptionsColumn.AllowFocus = false;
                this.gridColumnMarginSellQty.OptionsColumn.ReadOnly = true;
                this.gridColumnMarginSellQty.OptionsColumn.AllowEdit = false;
                this.gridColumnMarginSellQty.OptionsColumn.AllowFocus = false;
                this.gridColumnFutureSellQty.OptionsColumn.ReadOnly = true;
                this.gridColumnFutureSellQty.OptionsColumn.AllowEdit = false;
                this.gridColumnFutureSellQty.OptionsColumn.AllowFocus = false;
                this.textEditQty.Enabled = true;
            }
            // Clears all sorting on the main view before one column order is set, so only the
            // chosen key decides row order.
            gridQp.ClearSorting();
            if (from == 1)
            {
                // Indexes 1 and 2 sort by price, with the direction flipped when Position.Side is
                // 売. For example, index 1 on a 売 position sorts prices descending, so SetGridQty
                // fills the highest-priced details first.
                ColumnSortOrder desc = DevExpress.Data.ColumnSortOrder.Ascending;
                if (Position.Side == Side.売)
                    desc = DevExpress.Data.ColumnSortOrder.Descending;
                this.gridColumnMarginPrice.SortOrder = desc;
                this.gridColumnFuturePrice.SortOrder = desc;
            }
            else if (from == 2)
            {
                ColumnSortOrder desc = DevExpress.Data.ColumnSortOrder.Descending;
                if (Position.Side == Side.売)
                    desc = DevExpress.Data.ColumnSortOrder.Ascending;
                this.gridColumnMarginPrice.SortOrder = desc;
                this.gridColumnFuturePrice.SortOrder = desc;
            }
            else if (from == 3)
            {
                // Indexes 3 and 4 sort by trade date, ascending and descending; the side does not
                // matter here.
                ColumnSortOrder desc = DevExpress.Data.ColumnSortOrder.Ascending;
                this.gridColumnTradeDate.SortOrder = desc;
                this.gridColumnFutureTradeDate.SortOrder = desc;
            }
            else if (from == 4)
            {
                ColumnSortOrder desc = DevExpress.Data.ColumnSortOrder.Descending;
                this.gridColumnTradeDate.SortOrder = desc;
                this.gridColumnFutureTradeDate.SortOrder = desc;
            }

            // The choice is saved as the default for the next form. Manual mode skips SetGridQty
            // so quantities typed per row are not overwritten.
            tppcli.Properties.Settings.Default.DefaultOrderPriorityForInputInCloseOrder = from;
            if (from != 0)
                SetGridQty();

            // Scrolls to the first visible row, the one filled first under the new order.
            gridQp.MakeRowVisible(0);
        }

        /// <summary>
        /// Paints read-only cells of rows that are not selected in the skin's "ReadOnly" color, so
        /// selected rows keep the selection look. The color is fetched again on every cell
        /// callback.
        /// </summary>
        private void gridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            Color color = CommonSkins.GetSkin(UserLookAndFeel.Default).Colors["ReadOnly"];
            if ((!(this.gridControl1.MainView as GridView).IsRowSelected(e.RowHandle) && e.Column.OptionsColumn.ReadOnly))
                e.Appearance.BackColor = color;
        }

        private void simpleButtonCloseAll_Click(object sender, EventArgs e)
        {
            // Puts the unordered remainder into the total box. For example, Qty 1000 with
            // OrderedQty 300 gives 700.
            this.textEditQty.Text = (Position.Qty - Position.OrderedQty).ToString();
            this.textEditQty.Focus();
            // Stock uses Utils.SelectStringQty with the unit from textEditUnit; other kinds just
            // select all the text.
            if (Position.ItemKind == ItemKind.Stock)
                Utils.SelectStringQty(textEditUnit.Text.ToInt(), textEditQty, false);
            else
                this.textEditQty.SelectAll();
        }

        /// <summary>
        /// Spreads the total in textEditQty over the rows in visible order. Every row is set to 0
        /// first, and then up to two passes run, each stopping once nothing is left. Pass 0 gives
        /// each row at most its unordered quantity. Pass 1 tops rows up toward their full detail
        /// Qty without looking at OrderedQty.
        /// </summary>
        private void SetGridQty()
        {
            var gridQp = (this.gridControl1.MainView as GridView);
            int Qty = this.textEditQty.Text.ToInt();
            for (int i = 0; i < gridQp.DataRowCount; i++)
            {
                // The reset uses i directly as the dataTable index, which covers every row
                // whatever the sort.
                dataTable.Rows[i]["返済数"] = 0;
            }

            // Worked example with total 700 and rows A (Qty 300, ordered 100) and B (Qty 400,
            // ordered 0). Pass 0 gives A 200 and B 400, leaving 100. Pass 1 adds min(100, 300-200)
            // = 100 to A, so A ends at 300 and B at 400. With a total of 0, the first row gets 0
            // and the loop stops.
            for (int h = 0; h < 2; ++h)
            {
                for (int i = 0; i < gridQp.DataRowCount; i++)
                {
                    int rowIndex2 = gridQp.GetDataSourceRowIndex(i);
                    int cur = h == 0 ? 0 : dataTable.Rows[rowIndex2]["返済数"].ToString().ToInt();
                    int min;
                    // For BaibaiKbn 現物, every row in pass 0 is capped by the whole position's Qty
                    // minus OrderedQty, not by a per-row detail; in pass 1 the cap is Position.Qty
                    // minus the row's current value.
                    if (Position.BaibaiKbn == BaibaiKbn.現物)
                    {
                        min = Math.Min(Qty, Position.Qty - (h == 0 ? Position.OrderedQty : cur));
                    }
                    else
                    {
                        // Position.Details is indexed by the data-source index, so detail i must
                        // match dataTable row i.
                        var detail = Position.Details[rowIndex2];
                        min = Math.Min(Qty, detail.Qty - (h == 0 ? detail.OrderedQty : cur));
                    }
                    Qty -= min;
                    dataTable.Rows[rowIndex2]["返済数"] = cur + min;
                    if (Qty <= 0)
                        break;
                }
                if (Qty <= 0)
                    break;
            }
        }

        /// <summary>
        /// Redistributes on every edit of the total, so the rows follow the typed number as it
        /// changes.
        /// </summary>
        private void textEditQty_EditValueChanged(object sender, EventArgs e)
        {
            SetGridQty();
        }

        /// <summary>
        /// Empties the total and sets every row to 0 by data index.
        /// </summary>
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            var gridQp = (this.gridControl1.MainView as GridView);
            this.textEditQty.Text = "";
            for (int i = 0; i < gridQp.DataRowCount; i++)
            {
                dataTable.Rows[i]["返済数"] = 0;
            }

        }

        /// <summary>
        /// Checks the fields in a fixed order and shows one message box for the first failure,
        /// returning false. The price check is skipped when actualFlg is set or the price mode is
        /// not chosen. The three trailing-stop fields are checked only for InputTrailingStop
        /// instances and their subclasses. Values of 0 or below fail.
        /// </summary>
        private bool CheckSanity(bool actualFlg)
        {
            if (this.textEditQty.Text.ToInt() <= 0)
            {
                Utils.MyMessageBox(this, "株数を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, BoxColor.Normal);
                return false;
            }
            if (!actualFlg && radioButtonSasine.Checked && textEditPrice.Text.ToDecimal() <= 0)
            {
                Utils.MyMessageBox(this, "無効な指値です。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, BoxColor.Normal);
                return false;
            }
            if (this is InputTrailingStop)
            {
                if (tppPriceSpinEditTSTarget.Text.ToDecimal() <= 0)
                {
                    Utils.MyMessageBox(this, "目標値を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, BoxColor.Normal);
                    return false;
                }
                if (buttonEditTSThreshold.Text.ToDecimal() <= 0)
                {
                    Utils.MyMessageBox(this, "しきい値を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, BoxColor.Normal);
                    return false;
                }
                if (tppPriceSpinEditTSInitTriggerPrice.Text.ToDecimal() <= 0)
                {
                    Utils.MyMessageBox(this, "損切り値を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None, BoxColor.Normal);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the command from the current controls. BaibaiKbn 現引 or 現渡 creates a
        /// CommandActualOrder, which the casts further down rely on. A fresh LookAheadGuid is
        /// generated on each call.
        /// </summary>
        private CommandCloseOrder MakeCommand()
        {
            var bhs = BrokerBehavors.GetInstance()[this.Position.BrokerType];
            GridView gridQp = (this.gridControl1.MainView as GridView);
            bool isActual = false;
            if (BaibaiKbn == BaibaiKbn.現引 || BaibaiKbn == BaibaiKbn.現渡)
                isActual = true;
            else
                isActual = false;

            OrderCondition oc = DefinitionUtil.OrderConditionNameSet.GetEnumerate(this.comboBoxEditOrderCondition.Text, OrderCondition.None);
            CommandCloseOrder co;
            if (isActual)
                co = new CommandActualOrder();
            else
                co = new CommandCloseOrder();
            co.LookAheadGuid = Guid.NewGuid();

            // The position is cloned and its InputOrders cleared, so the command carries only the
            // single order added at the end and the form's own Position is left unchanged.
            co.Position = Position.Clone(); // ここに注文以外の処理も含めた完全なセットを作っておけば、注文内容の保存ができる。
            co.Position.InputOrders.Clear();

            Weldaro.Broker.Position.InputOrder inputOrder_ = new Weldaro.Broker.Position.InputOrder();
            // When IsNari holds for the parsed condition, price 0 is sent whatever the price box
            // shows.
            if (DefinitionUtil.OrderConditionNameSet.IsNari(oc))
                inputOrder_.Price = 0;
            else
                inputOrder_.Price = this.textEditPrice.Text.ToDecimal();
            inputOrder_.OrderCondition = oc;
            inputOrder_.InputOrderPriority = (Weldaro.Definitions.OrderPriorityForInput)DefinitionUtil.OrderPriorityForInputNameSet.GetEnumerate(this.comboBoxEditPriority.Text, Weldaro.Definitions.OrderPriorityForInput.なし);

            if (Position.ItemKind == ItemKind.Future)
            {
                co.IsFuture = true;
                // SOR combo index 0 maps to Market.SOR and index 1 to Market.None. Without the
                // EnableAutoSorOrder license flag, only index 2 sets SORKbn.On; with it, the index
                // itself is cast to SORKbn, so the item order must match the enum.
                if (comboBoxEditSOR.SelectedIndex == 0)
                    inputOrder_.Market = Weldaro.Definitions.Market.SOR;
                else if (comboBoxEditSOR.SelectedIndex == 1)
                    inputOrder_.Market = Weldaro.Definitions.Market.None;
                if (!LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder)
                {
                    if (comboBoxEditSOR.SelectedIndex == 2)
                        inputOrder_.SORKbn = SORKbn.On;
                }
                else
                {
                    inputOrder_.SORKbn = (SORKbn)comboBoxEditSOR.SelectedIndex;
                }
            }
            else
            {
                // Unknown market text falls back to 東証. AzukariKbn index 1 gives 一般 and every
                // other index gives 特定.
                inputOrder_.Market = DefinitionUtil.MarketNameSet.GetEnumerate(this.comboBoxEditMarket.Text, Weldaro.Definitions.Market.東証);
                inputOrder_.AzukariKbn = (Weldaro.Definitions.AzukariKbn)(this.comboBoxEditAzukariKbn.SelectedIndex == 1 ? Weldaro.Definitions.AzukariKbn.一般 : Weldaro.Definitions.AzukariKbn.特定);
            }

            inputOrder_.Qty = this.textEditQty.Text.ToInt();


            if (BaibaiKbn == BaibaiKbn.現引)
                ((CommandActualOrder)co).BaibaiKbn = BaibaiKbn.現引;
            else if (BaibaiKbn == BaibaiKbn.現渡)
                ((CommandActualOrder)co).BaibaiKbn = BaibaiKbn.現渡;

            if (BaibaiKbn != Weldaro.Definitions.BaibaiKbn.現物)
            {
                // Open interests are listed in manual mode, for 現引 or 現渡, or when the broker has
                // no close-order priority for this item kind. In the remaining cases only the
                // total is sent and HaveOpenInterestFlg stays false.
                if (this.comboBoxEditPriority.SelectedIndex == 0 ||
                    BaibaiKbn == BaibaiKbn.現引 ||
                    BaibaiKbn == BaibaiKbn.現渡 ||
                    ((Position.ItemKind == ItemKind.Stock && !bhs.HaveCloseOrderPriority) ||
                     (Position.ItemKind == ItemKind.Future && !bhs.FutureHaveCloseOrderPriority))
                    )
                {
                    inputOrder_.HaveOpenInterestFlg = true;
                    inputOrder_.OpenInterests = new List<Weldaro.Broker.Position.InputOrder.OpenInterest>();
                    int qtySum = 0;
                    for (int i = 0; i < gridQp.DataRowCount; i++)
                    {
                        // Rows are visited in visible order, so OpenInterests follows the grid's
                        // current sort. Each row's Detail and "返済数" are read by the same data
                        // index.
                        int dataIndex = gridQp.GetDataSourceRowIndex(i);
                        Weldaro.Broker.Position.Detail detail = this.Position.Details[dataIndex];
                        int qty = dataTable.Rows[dataIndex]["返済数"].ToString().ToInt();
                        // When the broker requires all interests, rows with a quantity of 0 are
                        // also sent, with OrderQty 0.
                        if (qty > 0 || bhs.CloseOrderHaveAllInterests)
                        {
                            Weldaro.Broker.Position.InputOrder.OpenInterest inputOrderOpenInterest = new Weldaro.Broker.Position.InputOrder.OpenInterest();
                            inputOrderOpenInterest.Market = detail.Market;
                            inputOrderOpenInterest.Price = detail.Price;
                            inputOrderOpenInterest.Qty = detail.Qty;
                            inputOrderOpenInterest.TradeDate = detail.TradeDay;
                            inputOrderOpenInterest.OrderQty = qty;
                            inputOrderOpenInterest.OrderPrice = inputOrder_.Price;
                            inputOrderOpenInterest.PositionId = detail.PositionId;
                            inputOrderOpenInterest.PositionIdSub = detail.PositionIdSub;
                            inputOrder_.OpenInterests.Add(inputOrderOpenInterest);
                            qtySum += qty;
                        }
                    }
                    // In manual mode the order quantity is the sum of the rows, not the disabled
                    // total box. For example, rows of 200 and 300 send Qty 500.
                    if (this.comboBoxEditPriority.SelectedIndex == 0)
                        inputOrder_.Qty = qtySum;
                }
                else
                {
                    inputOrder_.HaveOpenInterestFlg = false;
                }
            }
            else
            {
                inputOrder_.HaveOpenInterestFlg = false;
            }

            string code_ = co.Position.Code;
            // PriorityMarket comes from the stock info for the broker and code, or 東証 when none is
            // found.
            var si = StockInfoManager.GetInstance().Find(Position.BrokerType, code_);
            if (si != null)
                inputOrder_.PriorityMarket = si.PriorityMarket;
            else
                inputOrder_.PriorityMarket = Weldaro.Definitions.Market.東証; // まあ無ければ入っていない値を使えばよい

            //////--------------------------------------------------------------------------------------------------
            //////逆指値
            if (!isActual)
            {
                // The stop order is only attached to non-actual orders. Direction text other than
                // "以上" or "以下" leaves StopTriggerDir at its default.
                if (checkBoxGyakusasine.Checked)
                {
                    inputOrder_.HaveStopOrder = true;
                    inputOrder_.StopTriggerPrice = tppSpinEditTriggerPrice.Text.ToDecimal();
                    if (comboBoxEditGyakusasineCondition.Text == "以上")
                        inputOrder_.StopTriggerDir = StopTriggerDir.以上;
                    else if (comboBoxEditGyakusasineCondition.Text == "以下")
                        inputOrder_.StopTriggerDir = StopTriggerDir.以下;
                }
            }

            co.Position.InputOrders.Add(inputOrder_);
            return co;
        }

        /// <summary>
        /// Writes a saved order back into the form and takes the first InputOrder of ActualOrder or
        /// CloseOrder, depending on the exact form type. The radio buttons are set before the
        /// condition because their handlers rebuild the condition list. The priority handler is
        /// called directly so column locking and sorting are applied even if setting the item
        /// raises no change event.
        /// </summary>
        public void RestoreOrder(Weldaro.Broker.SavedOrder so)
        {
            this.SaveGuid = so.Guid;
            var bh = BrokerBehavors.GetInstance()[this.Position.BrokerType];
            GridView gridQp = (this.gridControl1.MainView as GridView);
            Weldaro.Broker.Position.InputOrder inputOrder;
            if (this.GetType() == typeof(InputActualOrder))
                inputOrder = so.ActualOrder.Position.InputOrders[0];
            else
                inputOrder = so.CloseOrder.Position.InputOrders[0];

            OrderCondition oc = inputOrder.OrderCondition;
            if (DefinitionUtil.OrderConditionNameSet.IsNari(oc))
            {
                this.radioButtonNariyuki.Checked = true;
                this.radioButtonSasine.Checked = false;
            }
            else
            {
                this.radioButtonNariyuki.Checked = false;
                this.radioButtonSasine.Checked = true;
            }
            this.comboBoxEditOrderCondition.SelectedItem = inputOrder.OrderCondition.ToString();
            this.comboBoxEditPriority.SelectedItem = inputOrder.InputOrderPriority.ToString();
            this.comboBoxEditPriority_SelectedIndexChanged(null, null);
            this.textEditQty.Text = inputOrder.Qty.ToString();
            this.textEditPrice.Text = inputOrder.Price.ToString();
            this.comboBoxEditAzukariKbn.SelectedItem = inputOrder.AzukariKbn.ToString();
            string market = inputOrder.Market.ToString();
            // The ChiX enum name differs from the list text "Chi-X", so it is mapped before
            // selection.
            if (inputOrder.Market == Weldaro.Definitions.Market.ChiX)
                market = "Chi-X";
            this.comboBoxEditMarket.SelectedItem = market;
            // The stored SORKbn is cast back to a combo index. Auto without the license flag falls
            // back to index 0.
            this.comboBoxEditSOR.SelectedIndex = (int)inputOrder.SORKbn;
            if (!LicenseBehavors.GetLicenseBehabor().EnableAutoSorOrder && inputOrder.SORKbn == Weldaro.Definitions.SORKbn.Auto)
                this.comboBoxEditSOR.SelectedIndex = 0;


            // Mirrors the MakeCommand condition for when open interests were listed. Here the
            // stock case itself excludes 現物, while MakeCommand excludes it by its outer check.
            if (inputOrder.InputOrderPriority == 0 ||
                BaibaiKbn == BaibaiKbn.現引 ||
                BaibaiKbn == BaibaiKbn.現渡 ||
                ((so.ItemKind == ItemKind.Stock && !bh.HaveCloseOrderPriority && BaibaiKbn != BaibaiKbn.現物) ||
                    (so.ItemKind == ItemKind.Future && !bh.FutureHaveCloseOrderPriority))
                )
            {
                for (int i = 0; i < gridQp.DataRowCount; i++)
                {
                    dataTable.Rows[i]["返済数"] = 0;
                }
                // Each saved interest is matched to the first visible row with the same TradeDay
                // and Price. Two details with identical date and price share one row, and a later
                // interest overwrites the earlier one.
                foreach (var oi in inputOrder.OpenInterests)
                {
                    for (int i = 0; i < gridQp.DataRowCount; i++)
                    {
                        int dataIndex = gridQp.GetDataSourceRowIndex(i);
                        Weldaro.Broker.Position.Detail detail = this.Position.Details[dataIndex];

                        if (detail.TradeDay == oi.TradeDate && detail.Price == oi.Price)
                        {
                            dataTable.Rows[dataIndex]["返済数"] = oi.OrderQty;
                            break;
                        }
                    }
                }
            }

            if (inputOrder.HaveStopOrder)
            {
                this.checkBoxGyakusasine.Checked = true;
                this.comboBoxEditGyakusasineCondition.SelectedItem = inputOrder.StopTriggerDir.ToString();
                this.tppSpinEditTriggerPrice.Text = inputOrder.StopTriggerPrice.ToString();
            }

            // 指定時刻
            if (so.SpecificTime != DateTime.MinValue)
            {
                this.checkBoxSpecificTime.Checked = true;
                this.timeEdit.EditValue = so.SpecificTime;
            }
            // トレーリングストップ
            if (this is InputTrailingStop && so.TrailingStopInfo != null)
            {
                this.tppPriceSpinEditTSTarget.Text = so.TrailingStopInfo.Target.ToString();
                this.buttonEditTSThreshold.Text = so.TrailingStopInfo.Threshold.ToString();
                this.tppPriceSpinEditTSInitTriggerPrice.Text = so.TrailingStopInfo.InitTriggerPrice.ToString();
                this.textEditTSAttainment.Text = so.TrailingStopInfo.Attainment.ToString();
                this.textEditTSCurrentTriggerPrice.Text = so.TriggerInfo.TriggerPrice.ToString();
            }
        }
    }
}
