/*
 * Dialog for editing each subportfolio's list of SortItem rules. The left list view shows the
 * subportfolios in order. The entry fields in the middle build one rule at a time, and the grid on
 * the right shows the rules through sortItemBindingSource. Input flows from the fields through
 * InsertOrUpdate into the binding source, and the rules reach SortItemSetting only on OK or Apply,
 * stored under SettingGuid. Two pieces of state tie the steps together: SettingGuid, set by
 * LoadSortItemSetting, names the subportfolio being edited, and the hidden textEditGuid holds the
 * Guid of the grid row that was copied into the fields, so Update can find that row again. OK and
 * Apply also write the list view's current order back into Form1.Subportfolios.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraGrid;
using Weldaro;
using Weldaro.ClientDefinitions.SortItem;
using static Weldaro.Broker;
using ItemKind = Weldaro.Definitions.ItemKind;
using FutureKind = Weldaro.Definitions.FutureKind;
 
namespace tppcli
{
    public partial class SortItemForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared instance from StockInfoManager.GetInstance(); it resolves stock names for the
        /// name box and for the grid's name column.
        /// </summary>
        private StockInfoManager stockInfoManager;
        public string SettingFileName { get; set; }
        /// <summary>
        /// Key of the subportfolio whose rules are in the grid. Guid.Empty means none is loaded,
        /// and then OK and Apply skip saving rules. If a caller sets it before the form loads, that
        /// entry is selected and loaded automatically.
        /// </summary>
        public Guid SettingGuid { get; set; } = Guid.Empty;

        /// <summary>
        /// Each flag is set in KeyDown when its ten-key operator is pressed and that key's remap
        /// setting is nonzero. The next KeyPress in the code box reads the flag, clears it and
        /// swaps the typed character.
        /// </summary>
        private bool subtractHandled = false;
        private bool multiplyHandled = false;
        private bool addHandled = false;
        private bool divideHandled = false;

        /// <summary>
        /// True after any add, update or delete since the last load or apply. The Load button uses
        /// it to decide whether to ask before discarding the grid contents.
        /// </summary>
        private bool Modified { get; set; }

        public SortItemForm() {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer's settings on
            // textEditCode.Properties cannot overwrite what this call sets.
            CodeMruCombo.ApplyCodeMask(textEditCode.Properties);
            stockInfoManager = StockInfoManager.GetInstance();
        }

        /// <summary>
        /// Sets every input back to no selection or empty text, and also clears the hidden Guid.
        /// Update is disabled until CopyToForm fills the Guid again, so an update always starts
        /// from a row copied out of the grid.
        /// </summary>
        private void OnClear() {
            radioGroupItemKind.SelectedIndex = -1;
            textEditCode.Text = "";
            textEditName.Text = "";
            comboBoxEditFutureKind.SelectedIndex = -1;
            textEditFutureGengetu.Text = "";
            comboBoxEditBroker.SelectedIndex = -1;
            radioGroupTategyokuKbn.SelectedIndex = -1;
            radioGroupMarginDetail.SelectedIndex = -1;
            comboBoxEditPriority.SelectedIndex = -1;
            radioGroupSide.SelectedIndex = -1;
            textEditQty.Text = "";
            textEditGuid.Text = "";
            radioGroupAzukariKbn.SelectedIndex = -1;
            simpleButtonUpdate.Enabled = false;
        }

        private void simpleButtonClear_Click(object sender, EventArgs e) {      // クリアボタン
            OnClear();
        }

        private void SortItemForm_Load(object sender, EventArgs e) {
            advBandedGridView1.Appearance.OddRow.ForeColor = tppcli.Properties.Settings.Default.GridOddRowForeColor;
            advBandedGridView1.Appearance.OddRow.BackColor = tppcli.Properties.Settings.Default.GridOddRowBackColor;
            advBandedGridView1.Appearance.EvenRow.ForeColor = tppcli.Properties.Settings.Default.GridEvenRowForeColor;
            advBandedGridView1.Appearance.EvenRow.BackColor = tppcli.Properties.Settings.Default.GridEvenRowBackColor;
            advBandedGridView1.Appearance.SelectedRow.ForeColor = tppcli.Properties.Settings.Default.SelectedRowForeColor;
            advBandedGridView1.Appearance.SelectedRow.BackColor = tppcli.Properties.Settings.Default.SelectedRowBackColor;
            advBandedGridView1.Appearance.FocusedRow.ForeColor = tppcli.Properties.Settings.Default.SelectedRowForeColor;
            advBandedGridView1.Appearance.FocusedRow.BackColor = tppcli.Properties.Settings.Default.SelectedRowBackColor;

            // Adds subportfolios in the order Form1 keeps them. This order is what the up and down
            // buttons change, and OK and Apply write it back.
            foreach (Form1.SubportfolioSetting setting in Form1.GetInstance().Subportfolios) {
                var lvitem = new ListViewItem();
                lvitem.Text = setting.Name;
                lvitem.SubItems.Add(setting.Guid.ToString());
                listViewSubportfolio.Items.Add(lvitem);

                // Selecting the item before the call matters, because LoadSortItemSetting reads
                // the Guid from the selected list view item.
                if (SettingGuid != Guid.Empty && setting.Guid == SettingGuid) {
                    lvitem.Selected = true;
                    LoadSortItemSetting();
                }
            }

            foreach (var name in baseBrokerManager.BrokerNames) {
                comboBoxEditBroker.Properties.Items.Add(name);
            }
            // Runs last, so the entry fields start empty even when a setting was preloaded above.
            OnClear();
        }

        /// <summary>
        /// Index 0 (stock) enables the code and name boxes, the cash/margin group, the margin
        /// detail group and the account type group, and disables the two future fields. Index 1
        /// (future) does the reverse. Index -1 falls into the last branch and enables every field.
        /// Side and priority are enabled in every case; the cash/margin handler may narrow them
        /// again.
        /// </summary>
        private void radioGroupItemKind_SelectedIndexChanged(object sender, EventArgs e) {
            bool editKabu = false;
            bool editSakimon = false;
            if (radioGroupItemKind.SelectedIndex == 0) {
                editKabu = true;
            } else if (radioGroupItemKind.SelectedIndex == 1) {
                editKabu = false;
            } else {
                editSakimon = true;
            }
            textEditCode.Enabled = editKabu || editSakimon;
            textEditName.Enabled = editKabu || editSakimon;
            // These two are false only for stock. For stock, editKabu is true and editSakimon is
            // false, so editSakimon || !editKabu evaluates to false.
            comboBoxEditFutureKind.Enabled = editSakimon || !editKabu;
            textEditFutureGengetu.Enabled = editSakimon || !editKabu;
            radioGroupTategyokuKbn.Enabled = editKabu || editSakimon;
            radioGroupMarginDetail.Enabled = editKabu || editSakimon;
            radioGroupSide.Enabled = true;
            radioGroupAzukariKbn.Enabled = editKabu || editSakimon;
            comboBoxEditPriority.Enabled = true;
        }

        /// <summary>
        /// Cash disables the margin-only inputs and enables the account type. Margin does the
        /// opposite. Index -1 leaves the enabled states as they are.
        /// </summary>
        private void radioGroupTategyokuKbn_SelectedIndexChanged(object sender, EventArgs e) {
            if (radioGroupTategyokuKbn.SelectedIndex == 0) {        // 現物
                radioGroupMarginDetail.Enabled = false;
                radioGroupSide.Enabled = false;
                comboBoxEditPriority.Enabled = false;
                radioGroupAzukariKbn.Enabled = true;
            } else if (radioGroupTategyokuKbn.SelectedIndex == 1) { // 信用
                radioGroupMarginDetail.Enabled = true;
                radioGroupSide.Enabled = true;
                comboBoxEditPriority.Enabled = true;
                radioGroupAzukariKbn.Enabled = false;
            }
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure, showing its message
        /// and returning false. It then builds a SortItem and rejects duplicates. With insert true
        /// it appends a new item with a fresh Guid. With insert false it overwrites the grid row
        /// whose Guid is in textEditGuid. Returns true only when the binding source was changed.
        /// </summary>
        private bool InsertOrUpdate(bool insert) {
            if (radioGroupItemKind.SelectedIndex == -1) {
                Utils.MyMessageBox(this, "商品種別を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (comboBoxEditBroker.SelectedIndex == -1) {
                Utils.MyMessageBox(this, "証券会社を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            // The quantity must parse to a positive number. Empty text fails here along with zero
            // and negative values.
            if (textEditQty.Text.ToInt() <= 0) {
                Utils.MyMessageBox(this, "数量を正しく入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                return false;
            }
            if (radioGroupItemKind.SelectedIndex == 0) {        // 株式
                if (textEditCode.Text == "") {
                    Utils.MyMessageBox(this, "銘柄コードを入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (radioGroupTategyokuKbn.SelectedIndex == -1) {
                    Utils.MyMessageBox(this, "建玉区分を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                // A stock position needs an account type only for cash (index 0). Margin (index 1)
                // instead needs margin detail, priority and side, which the next block checks.
                if (radioGroupTategyokuKbn.SelectedIndex == 0 && radioGroupAzukariKbn.SelectedIndex==-1) {      // 現物
                    Utils.MyMessageBox(this, "預り区分を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (radioGroupTategyokuKbn.SelectedIndex == 1) {        // 信用
                    if (radioGroupMarginDetail.SelectedIndex == -1) {
                        Utils.MyMessageBox(this, "信用詳細を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                        return false;
                    }
                    if (comboBoxEditPriority.SelectedIndex == -1) {
                        Utils.MyMessageBox(this, "優先順位を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                        return false;
                    }
                    if (radioGroupSide.SelectedIndex == -1) {
                        Utils.MyMessageBox(this, "買いまたは売りを選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                        return false;
                    }
                }

            } else {                    // 先物
                if (comboBoxEditFutureKind.SelectedIndex == -1) {
                    Utils.MyMessageBox(this, "先物種別を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (textEditFutureGengetu.Text == "") {
                    Utils.MyMessageBox(this, "先物限月を入力してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (comboBoxEditPriority.SelectedIndex == -1) {
                    Utils.MyMessageBox(this, "優先順位を選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
                if (radioGroupSide.SelectedIndex == -1) {
                    Utils.MyMessageBox(this, "買いまたは売りを選択してください。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                    return false;
                }
            }

            var item = new SortItem();
            // Shared by insert and update, so a new item and an edited item are filled from the
            // fields in exactly the same way. CopyToForm reverses each of these mappings.
            Action<SortItem> set_item = (_si) => {
                // The radio index is offset by one, so stock at index 0 is stored as 1 and future
                // at index 1 as 2. The grid shows a stored 0 as blank. Side uses the same +1
                // offset; the other indices are cast directly.
                _si.ItemKind = (ItemKind)(radioGroupItemKind.SelectedIndex + 1);
                _si.Code = textEditCode.Text;
                _si.FutureKind = (FutureKind)comboBoxEditFutureKind.SelectedIndex;
                _si.Gengetu = textEditFutureGengetu.Text;
                _si.Broker = baseBrokerManager.GetBrokerTypeFromName(comboBoxEditBroker.Text);
                _si.TategyokuKbn = (TategyokuKbn)radioGroupTategyokuKbn.SelectedIndex;
                _si.Side = (Weldaro.Definitions.Side)(radioGroupSide.SelectedIndex + 1);
                _si.MarginDetail = (MarginDetail)radioGroupMarginDetail.SelectedIndex;
                // When no account type radio is selected, AzukariKbn is not assigned. It keeps
                // whatever value the item already had.
                if (radioGroupAzukariKbn.SelectedIndex == 0) {
                    _si.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定;
                } else if (radioGroupAzukariKbn.SelectedIndex == 1) {
                    _si.AzukariKbn = Weldaro.Definitions.AzukariKbn.一般;
                } else if (radioGroupAzukariKbn.SelectedIndex == 2) {
                    _si.AzukariKbn = Weldaro.Definitions.AzukariKbn.NISA;
                }
                _si.Priority = (Priority)comboBoxEditPriority.SelectedIndex;
                _si.Qty = textEditQty.Text.ToInt();
            };
            set_item(item);

            // Two rules count as duplicates when all nine compared fields match. Priority, Qty and
            // Guid are left out, so two rules that differ only in quantity or priority are
            // rejected.
            foreach (SortItem si in sortItemBindingSource) {        // 設定の重複確認
                if (item.ItemKind == si.ItemKind
                        && item.Code == si.Code
                        && item.FutureKind == si.FutureKind
                        && item.Gengetu == si.Gengetu
                        && item.Broker == si.Broker
                        && item.TategyokuKbn == si.TategyokuKbn
                        && item.AzukariKbn == si.AzukariKbn
                        && item.Side == si.Side
                        && item.MarginDetail == si.MarginDetail) {
                    // An insert rejects any match. An update rejects a match only when it is a
                    // different row from the one being edited, so saving a row without changing
                    // its key fields is allowed.
                    if ( insert ||
                            (!insert && si.Guid.ToString() != textEditGuid.Text) ) {
                        Utils.MyMessageBox(this, "設定が重複しています。", "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.None);
                        return false;
                    }
                }
            }
            if (insert) {       // insert処理
                //--- 最大件数の確認
                List<Position> poss = new List<Position>();
                for (int i = 0; i < sortItemBindingSource.List.Count; i++) {
                    var pos = sortItemBindingSource.List[i] as Position;
                    poss.Add(pos);
                }
                // The current entries and SettingGuid go to PortfolioControl.CheckSortMax. A true
                // result aborts the insert; any message comes from that method, not from this one.
                if (PortfolioControl.CheckSortMax(this, poss, SettingGuid)) {
                    return false;
                }
                //---
                item.Guid = Guid.NewGuid();
                // The new Guid lets later updates and CopyToForm identify this row no matter how
                // the grid is sorted.
                sortItemBindingSource.Add(item);
            } else {            // update処理
                // Guid.Parse throws on text that is not a Guid, including empty text. In that case
                // the catch adds the item as a new row. The same happens when no row has the
                // parsed Guid. When a row is found, it is edited in place and keeps its Guid.
                try {
                    var guid = Guid.Parse(textEditGuid.Text);
                    var foundItem = sortItemBindingSource.Cast<SortItem>().FirstOrDefault(s => s.Guid == guid);
                    if (foundItem == null) {
                        item.Guid = Guid.NewGuid();
                        sortItemBindingSource.Add(item);
                    } else {
                        set_item(foundItem);
                    }
                } catch {
                    item.Guid = Guid.NewGuid();
                    sortItemBindingSource.Add(item);
                }
            }

            return true;
        }
            
        /// <summary>
        /// On success the fields are cleared and Apply becomes available. On failure the fields
        /// keep their values so the user can correct them.
        /// </summary>
        private void simpleButtonAdd_Click(object sender, EventArgs e) {        // 追加ボタン
            if (InsertOrUpdate(true) == true) {
                OnClear();
                Modified = true;
                simpleButtonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Saves the same way as Apply, then closes. The stored rules for SettingGuid are cleared
        /// and rewritten in the grid's list order, then Form1's subportfolio list is rebuilt from
        /// the list view. Keep this body in step with simpleButtonApply_Click.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.OK;

            var setting = SortItemSetting.GetInstance();
            if (SettingGuid != Guid.Empty) {
                setting.Clear(SettingGuid);
                foreach (SortItem item in sortItemBindingSource) {
                    setting.Add(SettingGuid, item);
                }
                setting.Save();
            }

            // The order of list view rows becomes the new order of Form1.Subportfolios; this is
            // how the up and down swaps take effect. The Guid text parsed here came from
            // Guid.ToString when the list was filled.
            var form = Form1.GetInstance();
            form.Subportfolios.Clear();
            foreach (ListViewItem item in listViewSubportfolio.Items) {
                var setting2 = new Form1.SubportfolioSetting() {
                    Name = item.Text,
                    Guid = new Guid(item.SubItems[1].Text)
                };
                form.Subportfolios.Add(setting2);
            }

            Close();
            Dispose();
        }

        /// <summary>
        /// Writes nothing. Changes that Apply already saved stay saved.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
            Dispose();
        }

        /// <summary>
        /// The lookup runs only once the code is at least four characters long. For example, "12"
        /// clears the name, and "1234" is looked up; when it is not found, the name is cleared too.
        /// </summary>
        private void textEditCode_EditValueChanged(object sender, EventArgs e) {
            if (textEditCode.Text.Length >= 4) {
                var si = stockInfoManager.Find(baseBrokerManager.BrokerTypeArgument.なし, textEditCode.Text);
                if (si != null) {
                    textEditName.Text = si.Name;
                } else {
                    textEditName.Text = "";
                }
            } else {
                textEditName.Text = "";
            }
        }

        private void advBandedGridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e) {
            // Calls whose ListSourceRowIndex is int.MinValue are skipped, because several branches
            // below use that index to fetch the SortItem from the binding source.
            if (e.ListSourceRowIndex != int.MinValue) {
                if (e.Column.FieldName == "ItemKind") {
                    var itemKind = (ItemKind)e.Value;
                    if ((int)itemKind == 0) {
                        e.DisplayText = "";
                    } else if (itemKind == ItemKind.Stock) {
                        e.DisplayText = "株式";
                    } else if (itemKind == ItemKind.Future) {
                        e.DisplayText = "先物";
                    }
                } else if (e.Column.FieldName == "AzukariKbn") {
                    // A zero value shows as blank. A nonzero value also shows as blank on future
                    // rows and margin rows, since the entry form asks for an account type only for
                    // cash stock.
                    var ak = (Weldaro.Definitions.AzukariKbn)(Int32)e.Value;
                    if (ak == 0) {
                        e.DisplayText = "";
                    } else {
                        int handle = advBandedGridView1.GetDataSourceRowIndex(e.ListSourceRowIndex);
                        SortItem item = sortItemBindingSource[handle] as SortItem;
                        if (item.ItemKind == ItemKind.Future || item.TategyokuKbn == TategyokuKbn.信用) {
                            e.DisplayText = "";
                        }
                    }
                } else if (e.Column.FieldName == "MarginDetail") {
                    int handle = advBandedGridView1.GetDataSourceRowIndex(e.ListSourceRowIndex);
                    SortItem item = sortItemBindingSource[handle] as SortItem;
                    // A TategyokuKbn of 0 is the cash radio index cast directly. Margin detail is
                    // hidden for cash and for futures, matching where the form enables that field.
                    if (item.ItemKind == ItemKind.Future || (int)item.TategyokuKbn == 0) {
                        e.DisplayText = "";
                    }
                } else if (e.Column.FieldName == "FutureKind") {
                    var kind = (Weldaro.Definitions.FutureKind)e.Value;
                    if (kind == 0) {
                        e.DisplayText = "";
                    }
                } 
                // This chain starts a new if rather than an else if. That works because each call
                // has only one FieldName, so at most one branch of the two chains runs.
                if (e.Column.FieldName == "Side") {
                    var kind = (Weldaro.Definitions.Side)e.Value;
                    if (kind == 0) {
                        e.DisplayText = "";
                    }
                } else if (e.Column.Name=="bandedGridColumnName") {      // 銘柄名
                    // This column has no FieldName and is matched by its Name instead. Stock rows
                    // get the looked-up name. Future rows, and codes that are not found, keep the
                    // grid's default text.
                    int handle = advBandedGridView1.GetDataSourceRowIndex(e.ListSourceRowIndex);
                    SortItem item = sortItemBindingSource[handle] as SortItem;
                    if (item.ItemKind == ItemKind.Stock) {
                        var si = stockInfoManager.Find(baseBrokerManager.BrokerTypeArgument.なし, item.Code);
                        if (si != null) {
                            e.DisplayText = si.Name;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the focused grid row into the entry fields and stores its Guid in the hidden box,
        /// which enables Update. Each index mapping reverses one in set_item: the item kind and
        /// side indices are the stored value minus one. Nothing happens when no valid row is
        /// focused.
        /// </summary>
        private void CopyToForm() {
            var hitHandle = advBandedGridView1.FocusedRowHandle;
            if (hitHandle != GridControl.InvalidRowHandle) {
                simpleButtonUpdate.Enabled = true;
                int handle = advBandedGridView1.GetDataSourceRowIndex(hitHandle);
                SortItem item = sortItemBindingSource[handle] as SortItem;
                // Item kind is assigned before the cash/margin selection, so the cash/margin
                // enabling rules are the last ones applied.
                radioGroupItemKind.SelectedIndex = (int)item.ItemKind - 1;
                textEditCode.Text = item.Code.ToString();
                comboBoxEditFutureKind.SelectedIndex = (int)item.FutureKind;
                textEditFutureGengetu.Text = item.Gengetu;
                // The broker is matched through its display name in the combo items. A broker
                // whose name is not listed gives IndexOf -1, which leaves the broker unselected,
                // so Update then fails validation.
                comboBoxEditBroker.SelectedIndex = comboBoxEditBroker.Properties.Items.IndexOf(baseBrokerManager.GetBrokerName(item.Broker));
                radioGroupTategyokuKbn.SelectedIndex = (int)item.TategyokuKbn;
                radioGroupMarginDetail.SelectedIndex = (int)item.MarginDetail;
                // When the stored account type is none of the three, the radio group keeps its
                // previous selection rather than being cleared.
                if (item.AzukariKbn == Weldaro.Definitions.AzukariKbn.特定) {
                    radioGroupAzukariKbn.SelectedIndex = 0;
                } else if (item.AzukariKbn == Weldaro.Definitions.AzukariKbn.一般) {
                    radioGroupAzukariKbn.SelectedIndex = 1;
                } else if (item.AzukariKbn == Weldaro.Definitions.AzukariKbn.NISA) {
                    radioGroupAzukariKbn.SelectedIndex = 2;
                }
                radioGroupSide.SelectedIndex = (int)item.Side - 1;
                comboBoxEditPriority.SelectedIndex = (int)item.Priority;
                textEditQty.Text = item.Qty.ToString();
                textEditGuid.Text = item.Guid.ToString();
            }
        }

        private void advBandedGridView1_DoubleClick(object sender, EventArgs e) {
            CopyToForm();
        } 

        private void simpleButtonCopyToForm_Click(object sender, EventArgs e) {
            CopyToForm();
        }

        /// <summary>
        /// Copy and Delete are usable only while a real row is focused. gridControl1_MouseDown
        /// clears the focus to disable them.
        /// </summary>
        private void advBandedGridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            if (advBandedGridView1.FocusedRowHandle != GridControl.InvalidRowHandle) {
                simpleButtonCopyToForm.Enabled = true;
                simpleButtonDelete.Enabled = true;
            } else {
                simpleButtonCopyToForm.Enabled = false;
                simpleButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// The confirmation comes first. The focused row is checked only after the user answers
        /// Yes.
        /// </summary>
        private void simpleButtonDelete_Click(object sender, EventArgs e) { // 削除ボタン
            var res = Utils.MyMessageBox(this, "削除してよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None);
            if (res == DialogResult.No) {
                return;
            }

            var hitHandle = advBandedGridView1.FocusedRowHandle;
            if (hitHandle != GridControl.InvalidRowHandle) {
                // The focused row handle is converted to an index in the binding source, because
                // the two can differ when the grid view is sorted.
                int handle = advBandedGridView1.GetDataSourceRowIndex(hitHandle);
                sortItemBindingSource.RemoveAt(handle);
                Modified = true;
                simpleButtonApply.Enabled = true;
            }
        }

        private void simpleButtonUpdate_Click(object sender, EventArgs e) {     // 更新ボタン
            if (InsertOrUpdate(false) == true) {
                // set_item changed the existing object's properties without adding or removing
                // anything in the binding source, so the view is refreshed explicitly to show the
                // new values.
                advBandedGridView1.RefreshData();
                OnClear();
                Modified = true;
                simpleButtonApply.Enabled = true;
            }
        }

        /// <summary>
        /// A left click on empty grid space or on the footer moves focus to an invalid row. The
        /// FocusedRowChanged handler then disables Copy and Delete.
        /// </summary>
        private void gridControl1_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button==MouseButtons.Left) {
                var hit = (gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(e.Location);

                if (hit.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.None ||
                    hit.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Footer) {
                    (gridControl1.MainView as DevExpress.XtraGrid.Views.Grid.GridView).FocusInvalidRow();
                }
            }
        }

        /// <summary>
        /// This button is enabled only after LoadSortItemSetting. It deletes directly from
        /// SortItemSetting for SettingGuid, considering brokers that are currently online. The
        /// method returns without a message when Form1 has no subportfolio control for SettingGuid.
        /// </summary>
        private void simpleButtonDeleteUnUsedSortItem_Click(object sender, EventArgs e) {
            var settings = SortItemSetting.GetInstance();
            var onlineServers = baseBrokerManager.GetInstance().GetOnlineBrokerTypes();

            if (!Form1.GetInstance().SubportfolioControls.ContainsKey(SettingGuid)) {
                return;
            }

            // The subportfolio's current positions and the online broker types go to
            // SortItemSetting, which returns the rules it selects for deletion. Those rules are
            // listed in the confirmation message.
            var list = settings.GetSettingByExcludePosition(SettingGuid, Form1.GetInstance().SubportfolioControls[SettingGuid].GetPositions(), onlineServers);

            if (list.Count==0) {
                Utils.MyMessageBox(this, "未使用設定はございません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.None);
                return;
            }

            string text = "現在オンラインの証券会社の未使用振り分け設定を削除します。\n\n";

            foreach (var it in list) {
                text += it.ToString() + "\n";
            }

            text += "\n削除してよろしいですか？";

            var res = Utils.MyMessageBox(this, text, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None);

            if (res == DialogResult.Yes) {
                settings.DeleteSettingByExcludePosition(SettingGuid, list);
                // The grid is reloaded from the store after deleting. Any unsaved adds, edits or
                // deletes in the grid are replaced by the stored rules.
                sortItemBindingSource.Clear();
                foreach (var si in settings.Get(SettingGuid)) {
                    sortItemBindingSource.Add(si);
                }
            }
        }

        /// <summary>
        /// Only the keys whose remap setting is nonzero are flagged. A setting of 0 leaves that
        /// key's normal input alone.
        /// </summary>
        private void textEditCode_KeyDown(object sender, KeyEventArgs e) {
            if (tppcli.Properties.Settings.Default.RemapTenKeySubtract != 0 && e.KeyCode == Keys.Subtract) {
                subtractHandled = true;
            }
            if (tppcli.Properties.Settings.Default.RemapTenKeyDivide != 0 && e.KeyCode == Keys.Divide) {
                divideHandled = true;
            }
            if (tppcli.Properties.Settings.Default.RemapTenKeyAdd != 0 && e.KeyCode == Keys.Add) {
                addHandled = true;
            }
            if (tppcli.Properties.Settings.Default.RemapTenKeyMultiply != 0 && e.KeyCode == Keys.Multiply) {
                multiplyHandled = true;
            }
        }

        private void textEditCode_KeyPress(object sender, KeyPressEventArgs e) {
            if (subtractHandled) {
                subtractHandled = false;
                // The setting acts as a one-based letter offset. For example, a setting of 3 gives
                // 'A' + 2, which is 'C'.
                e.KeyChar = (char)((char)'A' + (tppcli.Properties.Settings.Default.RemapTenKeySubtract - 1));
            }
            if (multiplyHandled) {
                multiplyHandled = false;
                e.KeyChar = (char)((char)'A' + (tppcli.Properties.Settings.Default.RemapTenKeyMultiply - 1));
            }
            if (addHandled) {
                addHandled = false;
                e.KeyChar = (char)((char)'A' + (tppcli.Properties.Settings.Default.RemapTenKeyAdd - 1));
            }
            if (divideHandled) {
                divideHandled = false;
                e.KeyChar = (char)((char)'A' + (tppcli.Properties.Settings.Default.RemapTenKeyDivide - 1));
            }
        }

        /// <summary>
        /// Moves the selected subportfolio up by one. Nothing happens at the top or when no item is
        /// selected. The order changes only in the list view until OK or Apply.
        /// </summary>
        private void simpleButtonUp_Click(object sender, EventArgs e) {
            if (listViewSubportfolio.SelectedIndices.Count > 0) {
                int index = listViewSubportfolio.SelectedIndices[0];
                if (index <= 0) {
                    return;
                }
                var name = listViewSubportfolio.Items[index].Text;
                var guid = listViewSubportfolio.Items[index].SubItems[1].Text;
                var name2 = listViewSubportfolio.Items[index - 1].Text;
                var guid2 = listViewSubportfolio.Items[index - 1].SubItems[1].Text;
                // Only the name and Guid texts are exchanged. The ListViewItem objects and their
                // selection stay at the same indexes.
                listViewSubportfolio.Items[index].Text = name2;
                listViewSubportfolio.Items[index].SubItems[1].Text = guid2;
                listViewSubportfolio.Items[index - 1].Text = name;
                listViewSubportfolio.Items[index - 1].SubItems[1].Text = guid;
            }
        }

        /// <summary>
        /// The mirror of the up button: it swaps the selected entry with the one below it and stops
        /// at the last row.
        /// </summary>
        private void simpleButtonDown_Click(object sender, EventArgs e) {
            if (listViewSubportfolio.SelectedIndices.Count > 0) {
                int index = listViewSubportfolio.SelectedIndices[0];
                if (index >= listViewSubportfolio.Items.Count - 1) {
                    return;
                }
                var name = listViewSubportfolio.Items[index].Text;
                var guid = listViewSubportfolio.Items[index].SubItems[1].Text;
                var name2 = listViewSubportfolio.Items[index + 1].Text;
                var guid2 = listViewSubportfolio.Items[index + 1].SubItems[1].Text;
                listViewSubportfolio.Items[index].Text = name2;
                listViewSubportfolio.Items[index].SubItems[1].Text = guid2;
                listViewSubportfolio.Items[index + 1].Text = name;
                listViewSubportfolio.Items[index + 1].SubItems[1].Text = guid;
            }
        }

        // 振り分けリストからユーザーが選択したアイテムの設定ロードを行う
        public void LoadSortItemSetting() {
            if (listViewSubportfolio.SelectedIndices.Count <= 0) {
                return;
            }
            sortItemBindingSource.Clear();          // 現在の設定内容をクリア
            var setting = SortItemSetting.GetInstance();

            var guidtext = listViewSubportfolio.SelectedItems[0].SubItems[1].Text;
            // SettingGuid is switched here, so from now on OK, Apply and the unused-rule deletion
            // all act on the newly selected subportfolio.
            SettingGuid = new Guid(guidtext);
            var items = setting.Get(SettingGuid);
            foreach (var item in items) {                       // ファイルから設定内容をロード
                sortItemBindingSource.Add(item);
            }

            // Resets the edit state because the grid now matches the stored rules again.
            Modified = false;
            simpleButtonApply.Enabled = false;
            simpleButtonDeleteUnUsedSortItem.Enabled = true;
        }

        private void simpleButtonLoad_Click(object sender, EventArgs e) {
            if (listViewSubportfolio.SelectedIndices.Count <= 0) {
                return;
            }
            
            DialogResult res;
            // Unsaved grid changes are overwritten by the load, so the user is asked first only
            // when Modified is set.
            if (Modified) {
                var msg = "編集中の振り分け設定は反映されません。ロードしますか？";
                res = Utils.MyMessageBox(this, msg, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None);
            } else {
                res = DialogResult.Yes;
            }
            
            if (res == DialogResult.Yes) {
                LoadSortItemSetting();
            }
        }

        /// <summary>
        /// Saves like OK but keeps the dialog open. The stored rules for SettingGuid are rewritten
        /// from the grid, and Form1's subportfolio list is rebuilt in list view order. Afterwards
        /// Modified is cleared and Apply is disabled until the next change.
        /// </summary>
        private void simpleButtonApply_Click(object sender, EventArgs e) {
            var setting = SortItemSetting.GetInstance();
            if (SettingGuid != Guid.Empty) {
                setting.Clear(SettingGuid);
                foreach (SortItem item in sortItemBindingSource) {
                    setting.Add(SettingGuid, item);
                }
                setting.Save();
            }

            var form = Form1.GetInstance();
            form.Subportfolios.Clear();
            foreach (ListViewItem item in listViewSubportfolio.Items) {
                var setting2 = new Form1.SubportfolioSetting() {
                    Name = item.Text,
                    Guid = new Guid(item.SubItems[1].Text)
                };
                form.Subportfolios.Add(setting2);
            }
            Modified = false;
            simpleButtonApply.Enabled = false;
        }
    }
}
