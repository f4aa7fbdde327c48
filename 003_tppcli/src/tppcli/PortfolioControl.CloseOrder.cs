/*
 * Handles the portfolio grid's commands: toggling detail rows, opening close-order,
 * actual-delivery, trailing-stop and alert forms for chosen positions, sending market closes, and
 * moving positions into sort-item settings. Selected grid row handles are mapped through
 * GetDataSourceRowIndex into positionBindingSource.List to get Position objects, which are handed
 * to forms shown with this.form as owner. Close-order forms are pooled: shown ones are kept in
 * InputCloseOrders, closed ones are moved by OnCloseInputCloseOrder into UnUsedInputCloseOrders
 * for reuse, and Finalizer closes both lists. SelectionChanged keeps toolbar buttons enabled to
 * match the focused and selected rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DXSample;
using Newtonsoft.Json;
using Weldaro.ClientDefinitions.SortItem;
using Weldaro.Definitions;
using static tppcli.UserControls.AlertControl;

namespace tppcli
{
    public partial class PortfolioControl : UserControl, DevExpress.XtraBars.Docking2010.Views.ISaveRestoreLayoutSupport
    {
        /// <summary>
        /// Toggles the focused master row: collapses its detail if one is visible, otherwise
        /// expands relation index 1. int.MinValue is the grid's invalid row handle, meaning no row
        /// is focused.
        /// </summary>
        private void barButtonItemCloseTree_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int rowHandle = view.FocusedRowHandle;
            if (rowHandle == int.MinValue)
                return;

            if (gridViewPortfolio.GetVisibleDetailView(rowHandle) != null)
            {
                gridViewPortfolio.CollapseMasterRow(rowHandle);
            }
            else
            {
                gridViewPortfolio.ExpandMasterRow(rowHandle, 1);
            }
        }

        /// <summary>
        /// Works in two passes so one button serves as both collapse-all and expand-all. Any
        /// expanded rows are collapsed first, and rows are expanded only if none was open. A mix of
        /// open and closed rows therefore ends fully collapsed, and a second click expands them
        /// all.
        /// </summary>
        private void barButtonItemCloseAllTreeList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool blExpand = false;
            for (int i = 0; i < gridViewPortfolio.DataRowCount; i++)
            {
                if (gridViewPortfolio.GetVisibleDetailView(i) != null)
                {
                    gridViewPortfolio.CollapseMasterRow(i);
                    blExpand = true;
                }
            }
            if (blExpand == false)
            {
                for (int i = 0; i < gridViewPortfolio.DataRowCount; i++)
                {
                    gridViewPortfolio.ExpandMasterRow(i, 1);
                }
            }
        }
        /// <summary>
        /// Opens one close-order form per position and returns the last one shown, or null for an
        /// empty list. A pooled form is reused when one exists; otherwise a new form is created.
        /// </summary>
        public InputCloseOrder ShowCloseOrderForm(List<Weldaro.Broker.Position> Positions)
        {
            InputCloseOrder iso = null;
            int PositionID = 0;
            foreach (Weldaro.Broker.Position position in Positions)
            {
                InputCloseOrder form;
                if (UnUsedInputCloseOrders.Count > 0)
                {
                    // Reused forms are cleared and given the new Position before use, so values
                    // from their earlier order do not carry over.
                    form = UnUsedInputCloseOrders.Last();
                    form.Clear();
                    form.Position = position;
                    // Taken out of the pool so the same form is not handed out twice in one loop.
                    UnUsedInputCloseOrders.Remove(form);
                }
                else
                {
                    form = new InputCloseOrder(savedOrderControl, position);
                    // The handler is attached only when the form is created; pooled forms already
                    // have it, so attaching it again on reuse would add the form to the pool twice
                    // when it closes.
                    form.OnClose += OnCloseInputCloseOrder;

                }
                form.StartPosition = FormStartPosition.Manual;

                form.brokerManager = brokerManager;
                Point startPosition;
                // A saved location puts every form at the same point with no cascade offset.
                // Without one, the form is centred on the owner.
                if ((tppcli.Properties.Settings.Default.SaveFormLocation) && (tppcli.Properties.Settings.Default.SavedCloseOrderLocationFlg))
                {
                    startPosition = tppcli.Properties.Settings.Default.SavedCloseOrderLocation;
                }
                else
                {
                    // Only the width is widened by the optional board and info panels, so centring
                    // counts the panels beside the form. The height still uses the bare form size.
                    Size frmsize = new Size(form.Size.Width, form.Size.Height);
                    if (tppcli.Properties.Settings.Default.CloseOrderDispBoard)
                    {
                        frmsize.Width += form.boardBase1.Size.Width;
                    }
                    if (tppcli.Properties.Settings.Default.CloseOrderDispInfo)
                    {
                        frmsize.Width += form.boardInfo1.Size.Width;
                    }
                    // Example: owner at (100,100) and 1000 wide, form 400 wide, board shown 200
                    // wide: X = 100 + 500 - 300 = 300 for the first form, 340 for the second,
                    // because PositionID adds 40 px per form on both axes.
                    startPosition = new Point(this.form.Location.X + this.form.Size.Width / 2 - frmsize.Width / 2 + (PositionID * 40), this.form.Location.Y + this.form.Size.Height / 2 - form.Size.Height / 2 + (PositionID * 40));
                }
                form.Location = startPosition;
                form.Visible = false;
                form.Show(this.form);
                // Fills the form's controls from the position after it has been shown.
                form.SetControlValue(position);
                // Tracked here so OnCloseInputCloseOrder and Finalizer can find it.
                InputCloseOrders.Add(form);
                iso = form;
                PositionID++;

            }

            return iso;
        }

        /// <summary>
        /// Called through a form's OnClose. It moves the form from the active list to the pool
        /// instead of letting it go, so ShowCloseOrderForm can reuse it.
        /// </summary>
        public void OnCloseInputCloseOrder(InputCloseOrder ico)
        {
            InputCloseOrders.Remove(ico);
            UnUsedInputCloseOrders.Add(ico);
        }

        /// <summary>
        /// A double-click opens a close order only for the focused row, even when several rows are
        /// selected.
        /// </summary>
        private void gridViewPortfolio_DoubleClick(object sender, EventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int rowHandle = view.FocusedRowHandle;
            if (rowHandle == int.MinValue)
                return;

            // The grid can sort rows, so the row handle is turned into the binding list index
            // before the position is read.
            int rowIndex = view.GetDataSourceRowIndex(rowHandle);
            Weldaro.Broker.Position position = positionBindingSource.List[rowIndex] as Weldaro.Broker.Position;

            this.ShowCloseOrderForm(new List<Weldaro.Broker.Position>() { position });

        }

        /// <summary>
        /// Opens the sort-item settings modally, centred on the owner. The settings file path is
        /// the config dir plus the file name from settings.
        /// </summary>
        private void barButtonItemShowSortItemForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            SortItemForm form = new SortItemForm();
            form.SettingFileName = Form1.GetConfigDir() + tppcli.Properties.Settings.Default.SortItemSettingFileName;
            Point startPosition = new Point(this.form.Location.X + this.form.Size.Width / 2 - form.Size.Width / 2, this.form.Location.Y + this.form.Size.Height / 2 - form.Size.Height / 2);
            form.StartPosition = FormStartPosition.Manual;
            form.Location = startPosition;
            // Portfolios other than the main one pass their own SortSettingGuid, so the dialog
            // works on this portfolio's group.
            if (this.IsMainPortfolio == false)
            {
                form.SettingGuid = this.SortSettingGuid;
            }
            form.ShowDialog(this.form);


        }
        /// <summary>
        /// Builds the position list from all selected rows. Returns null when nothing is selected,
        /// otherwise the last close-order form opened.
        /// </summary>
        public InputCloseOrder ShowCloseOrder()
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();

            List<Weldaro.Broker.Position> list = new List<Weldaro.Broker.Position>();
            for (int i = 0; i < rowHandles.Length; i++)
            {
                int rowIndex = view.GetDataSourceRowIndex(rowHandles[i]);
                Weldaro.Broker.Position position = positionBindingSource.List[rowIndex] as Weldaro.Broker.Position;
                list.Add(position);
            }
            if (rowHandles.Length > 0)
            {
                return ShowCloseOrderForm(list);
            }

            return null;
        }

        private void barButtonItemOpenCloseOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowCloseOrder();
        }

        /// <summary>
        /// Moves positions into or out of this portfolio's sort group (SortSettingGuid). FromMain
        /// adds quantity; otherwise quantity is subtracted. Returns false if the user declines or
        /// cancels the quantity dialog, true after saving.
        /// </summary>
        bool MoveSortItem(List<Weldaro.Broker.Position> positions, bool FromMain, bool Ask = true, PortfolioControl dispControl = null)
        {

            var tglresult = DialogResult.Yes;
            // With Ask false the answer stays Yes and no prompt is shown. The message box asks
            // whether to move, using dispControl as owner when one is given.
            if (Ask == false)
            {

            }
            else
            {

                tglresult = Utils.MyMessageBox(dispControl != null ? dispControl : this, "移動してもよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, Utils.BoxColor.Normal);
            }

            if (tglresult == DialogResult.Yes)
            {
                int Qty = 0;
                // A single position gets a quantity dialog that defaults to the full position Qty.
                // With Ask false the dialog is skipped, and Qty becomes that default, the whole
                // position.
                if (positions.Count == 1)
                {
                    SortItemQtyInput sqf = new SortItemQtyInput();
                    Weldaro.Broker.Position position = positions[0];
                    sqf.InputQty = position.Qty;

                    Point startPosition = new Point(form.Location.X + this.form.Size.Width / 2 - sqf.Size.Width / 2, form.Location.Y + this.form.Size.Height / 2 - sqf.Size.Height / 2);
                    sqf.StartPosition = FormStartPosition.Manual;
                    sqf.Location = startPosition;

                    if (Ask && sqf.ShowDialog(this) == DialogResult.Cancel)
                        return false;

                    Qty = sqf.InputQty;
                }
                // All changes go into the shared settings instance and are saved once after the
                // loop.
                Weldaro.ClientDefinitions.SortItem.SortItemSetting setting = Weldaro.ClientDefinitions.SortItem.SortItemSetting.GetInstance();

                for (int i = 0; i < positions.Count; i++)
                {
                    Weldaro.Broker.Position position = positions[i];
                    Weldaro.ClientDefinitions.SortItem.SortItem item = new Weldaro.ClientDefinitions.SortItem.SortItem();
                    item.ItemKind = position.ItemKind;
                    item.Broker = position.BrokerType;
                    // Builds the lookup key. Stocks use Code plus 現物 (with AzukariKbn) or 信用 (with
                    // MarginDetail and Side). Other kinds use FutureKind, Gengetu taken from Code,
                    // and Side.
                    if (position.ItemKind == ItemKind.Stock)
                    {
                        item.Code = position.Code;
                        if (position.BaibaiKbn == BaibaiKbn.現物)
                        {
                            item.TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.現物;
                            item.AzukariKbn = position.AzukariKbn;
                        }
                        else if (position.BaibaiKbn == BaibaiKbn.信用)
                        {
                            item.TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn.信用;
                            if (position.MarginKbn == MarginKbn.制度)
                            {
                                item.MarginDetail = MarginDetail.制度;
                            }
                            else if (position.MarginKbn == MarginKbn.一般)
                            {
                                item.MarginDetail = MarginDetail.一般;
                            }
                            else if (position.MarginKbn == MarginKbn.一日)
                            {
                                item.MarginDetail = MarginDetail.一日;
                            }
                            item.Side = position.Side;

                        }
                    }
                    else
                    {
                        item.FutureKind = position.FutureKind;
                        item.Gengetu = position.Code;
                        item.Side = position.Side;
                    }


                    // With several positions each moves its own full Qty. With one, the dialog
                    // value from above is kept.
                    if (positions.Count != 1)
                    {
                        Qty = position.Qty;
                    }

                    // Looks up an existing entry in this portfolio's group that matches the key
                    // built above.
                    SortItem find = setting.Find(SortSettingGuid, item);
                    if (find == null)
                    {
                        // Moving out when no entry exists changes nothing. Moving in creates a new
                        // entry with a fresh Guid.
                        if (FromMain)
                        {
                            item.Guid = Guid.NewGuid();
                            item.Qty = Qty;
                            setting.Add(SortSettingGuid, item);
                        }
                    }
                    else
                    {
                        if (FromMain)
                        {
                            find.Qty += Qty;
                        }
                        else
                        {
                            // Example: entry Qty 300, move out 100 leaves 200; moving out 300 or
                            // more drops it to 0 or below and removes the entry.
                            find.Qty -= Qty;
                            if (find.Qty <= 0)
                            {
                                setting.Remove(SortSettingGuid, find);
                            }
                        }

                    }
                }

                setting.Save();

                // Re-runs the update handler so the grid reloads with the saved grouping.
                this.barButtonItemUpdate_ItemClick(null, null);


                return true;
            }
            return false;

        }

        /// <summary>
        /// Sends market closes for the selected rows with HikenariMode.なし. NariyukiSendMain
        /// receives binding list indices, not Position objects.
        /// </summary>
        private void barButtonItemCloseNariyuki_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();

            List<int> positions = new List<int>();

            foreach (int handle in rowHandles)
            {
                positions.Add(view.GetDataSourceRowIndex(handle));
            }

            if (rowHandles.Length > 0)
            {

                NariyukiSendMain(positions, HikenariMode.なし);
            }

        }

        /// <summary>
        /// Opens one actual-delivery form per position and returns the last, or null if none
        /// qualify. Only 信用 positions are accepted. These forms are always new, not pooled.
        /// </summary>
        public InputActualOrder ShowActualOrderForm(List<Weldaro.Broker.Position> list)
        {
            InputActualOrder ico = null;
            int PositionID = 0;
            foreach (Weldaro.Broker.Position position in list)
            {
                // Skipped positions do not advance PositionID, so the cascade has no gaps.
                if (position.BaibaiKbn != BaibaiKbn.信用)
                    continue;

                InputActualOrder form = new InputActualOrder(savedOrderControl, position);
                form.StartPosition = FormStartPosition.Manual;

                form.brokerManager = brokerManager;
                Point startPosition;
                if ((tppcli.Properties.Settings.Default.SaveFormLocation) && (tppcli.Properties.Settings.Default.SavedActualOrderLocationFlg))
                {
                    startPosition = tppcli.Properties.Settings.Default.SavedActualOrderLocation;
                }
                else
                {
                    startPosition = new Point(this.form.Location.X + this.form.Size.Width / 2 - form.Size.Width / 2 + (PositionID * 40), this.Form.Location.Y + this.form.Size.Height / 2 - form.Size.Height / 2 + (PositionID * 40));
                }
                form.Location = startPosition;
                // The form's BaibaiKbn comes from the position side: 信用買 gives 現引 and 信用売 gives
                // 現渡. Any other TategyokuKbn leaves the form's default.
                if (position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用買)
                {
                    form.BaibaiKbn = BaibaiKbn.現引;
                }
                else if (position.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用売)
                {
                    form.BaibaiKbn = BaibaiKbn.現渡;
                }
                form.Show(this.form);
                form.SetControlValue(position);
                ico = form;
                PositionID++;
            }

            return ico;
        }


        /// <summary>
        /// Gathers the selected positions and opens actual-delivery forms. ShowActualOrderForm
        /// drops those that are not 信用.
        /// </summary>
        private void barButtonItemActualDelivery_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();


            List<Weldaro.Broker.Position> list = new List<Weldaro.Broker.Position>();
            for (int i = 0; i < rowHandles.Length; i++)
            {
                int rowIndex = view.GetDataSourceRowIndex(rowHandles[i]);
                Weldaro.Broker.Position position = positionBindingSource.List[rowIndex] as Weldaro.Broker.Position;
                list.Add(position);
            }
            if (rowHandles.Length > 0)
            {
                this.ShowActualOrderForm(list);
            }

        }
        /// <summary>
        /// Keeps the toolbar in step with the grid on each selection change. Move and alert depend
        /// only on a row being focused.
        /// </summary>
        private void gridViewPortfolio_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            barCheckItemToolBar.Checked = this.bar1.Visible;
            GridView view = gridControlPortfolio.MainView as GridView;
            int rowHandle = view.FocusedRowHandle;
            if (rowHandle == int.MinValue)
            {
                this.barSubItemMoveOtherPortfolio.Enabled = false;
                this.barButtonItemAddAlert.Enabled = false;
            }
            else
            {
                this.barSubItemMoveOtherPortfolio.Enabled = true;
                this.barButtonItemAddAlert.Enabled = true;
            }
            int[] rowHandles = view.GetSelectedRows();

            // Actual delivery, Up and Down need exactly one selected row.
            if (rowHandles.Length != 1)
            {
                barButtonItemActualDelivery.Enabled = false;
                this.barButtonItemUp.Enabled = false;
                this.barButtonItemDown.Enabled = false;
            }
            else
            {
                Weldaro.Broker.Position pos = positionBindingSource.List[view.GetDataSourceRowIndex(rowHandles[0])] as Weldaro.Broker.Position;
                // Actual delivery is enabled only for 信用買 or 信用売 positions.
                if (pos.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用買)
                {
                    barButtonItemActualDelivery.Enabled = true;
                }
                else if (pos.TategyokuKbn == Weldaro.Definitions.TategyokuKbn.信用売)
                {
                    barButtonItemActualDelivery.Enabled = true;
                }
                else
                {
                    barButtonItemActualDelivery.Enabled = false;
                }
                // Up and Down are judged by the focused row handle: Up is off at handle 0, and
                // Down is off at the last data row, DataRowCount - 1.
                if (rowHandle != 0)
                {
                    barButtonItemUp.Enabled = true;
                }
                else
                {
                    barButtonItemUp.Enabled = false;
                }
                if (rowHandle < gridViewPortfolio.DataRowCount - 1)
                {
                    barButtonItemDown.Enabled = true;
                }
                else
                {
                    barButtonItemDown.Enabled = false;
                }
            }

            rowHandle = view.FocusedRowHandle;
            // Scrolls the focused row into view by making it the top row when it is not fully
            // visible.
            if (view.IsRowVisible(rowHandle) != RowVisibleState.Visible)
            {
                view.TopRowIndex = rowHandle;
            }
        }


        /// <summary>
        /// The Max button in a detail row sets that input order's Qty to the quantity not yet
        /// ordered. The parent position comes from the main view's focused row.
        /// </summary>
        private void repositoryItemButtonEditMax_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;

            int PositionRowHandle = view.GetDataSourceRowIndex(view.FocusedRowHandle);

            Weldaro.Broker.Position position = positionBindingSource.List[PositionRowHandle] as Weldaro.Broker.Position;

            DevExpress.XtraGrid.Views.Base.ColumnView detailview = gridControlPortfolio.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView;
            int rowHandle = detailview.FocusedRowHandle;
            // The focused detail handle must be a real row within InputOrders. Negative handles,
            // such as the new-item row, are ignored.
            if ((rowHandle < 0) || (rowHandle >= position.InputOrders.Count))
                return;

            int rowIndex = detailview.GetDataSourceRowIndex(rowHandle);

            // Example: position Qty 500 with OrderedQty 200 sets the order Qty to 300.
            position.InputOrders[rowIndex].Qty = position.Qty - position.OrderedQty;
            // Refreshes the master row so the grid shows the changed detail value.
            positionBindingSource.ResetItem(PositionRowHandle);
        }
        // BarManagerのショートカットキー表示/非表示制限
        private void barManager1_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
            // Cancels the shortcut unless this control is the active control of the active dock
            // panel. With several portfolio panels only the active one reacts, and with no active
            // panel every shortcut is cancelled.
            Form1 frm = Form1.GetInstance();
            Control control = null;
            if (frm.dockManager1.ActivePanel != null)
                control = frm.dockManager1.ActivePanel.ActiveControl;
            // Cancelプロパティに現在のフォームに対する判定を設定
            e.Cancel = (control != this);
        }

        private void gridViewPortfolio_MasterRowExpanded(object sender, CustomMasterRowEventArgs e)
        {
            int rowHandle = gridViewPortfolio.FocusedRowHandle;
            GridView positionView = gridViewPortfolio.GetVisibleDetailView(rowHandle) as GridView;
        }

        /// <summary>
        /// Opens one alert form per selected row and returns the last one. The offset uses the loop
        /// index, 40 px per form.
        /// </summary>
        private InputAlert ShowInputAlertForm(int[] rowHandles)
        {
            InputAlert iAlert = null;
            for (int i = 0; i < rowHandles.Length; i++)
            {
                GridView view = gridControlPortfolio.MainView as GridView;
                int rowIndex = view.GetDataSourceRowIndex(rowHandles[i]);
                Weldaro.Broker.Position position = positionBindingSource.List[rowIndex] as Weldaro.Broker.Position;

                InputAlert form = new InputAlert();
                form.StartPosition = FormStartPosition.Manual;

                Point startPosition = new Point(this.form.Location.X + this.form.Size.Width / 2 - form.Size.Width / 2 + (i * 40), this.form.Location.Y + this.form.Size.Height / 2 - form.Size.Height / 2 + (i * 40));
                form.Location = startPosition;


                // Each alert gets a new Guid and the position's kind and code. Non-stock positions
                // also carry FutureKind.
                AlertData data = new AlertData();
                data.ItemKind = position.ItemKind;
                data.Guid = System.Guid.NewGuid();

                if (position.ItemKind == ItemKind.Stock)
                {
                    data.Code = position.Code;
                }
                else
                {
                    data.FutureKind = position.FutureKind;
                    data.Code = position.Code;
                }

                form.SetAlertData(data);

                form.Show(this.form);
                // After showing, the form puts focus on its price field.
                form.FocusPrice();

                iAlert = form;
            }

            return iAlert;
        }

        private void barButtonItemAddAlert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();

            if (rowHandles.Length > 0)
            {
                this.ShowInputAlertForm(rowHandles);
            }
        }

        /// <summary>
        /// Applies the check state to the grid's auto column width.
        /// </summary>
        private void barCheckItemAutoColumnWidth_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.gridViewPortfolio.OptionsView.ColumnAutoWidth = this.barCheckItemAutoColumnWidth.Checked;
        }


        /// <summary>
        /// Opens one trailing-stop form per position, always newly created, placed at the saved
        /// location or cascaded from the owner's centre. Returns the last form, or null for an
        /// empty list.
        /// </summary>
        public InputTrailingStop ShowInputTrailingStopForm(List<Weldaro.Broker.Position> Positions)
        {
            InputTrailingStop cto = null;
            int PositionID = 0;
            foreach (Weldaro.Broker.Position position in Positions)
            {
                InputTrailingStop form = new InputTrailingStop(savedOrderControl, position);
                form.StartPosition = FormStartPosition.Manual;

                form.brokerManager = brokerManager;
                Point startPosition;
                if ((tppcli.Properties.Settings.Default.SaveFormLocation) && (tppcli.Properties.Settings.Default.SavedTrailingStopLocationFlg))
                {
                    startPosition = tppcli.Properties.Settings.Default.SavedTrailingStopLocation;
                }
                else
                {
                    startPosition = new Point(this.form.Location.X + this.form.Size.Width / 2 - form.Size.Width / 2 + (PositionID * 40), this.form.Location.Y + this.form.Size.Height / 2 - form.Size.Height / 2 + (PositionID * 40));

                }
                form.Location = startPosition;
                form.Show(this.form);
                form.SetControlValue(position);
                cto = form;
                PositionID++;

            }

            return cto;
        }

        private void barButtonItemTrailingStop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The license is checked before the selection is read. Licenses without trailing stop
            // get a message naming the license and no forms.
            LicenseBehavor lic = LicenseBehavors.GetLicenseBehabor();
            if (lic.EnableTralingStop == false)
            {
                Utils.MyMessageBox(this,
                    lic.Name + "ではトレイリングストップ機能を使用出来ません。",
                    "ライセンスのアップグレードをお薦めします。",
                    MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                return;
            }

            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();

            List<Weldaro.Broker.Position> list = new List<Weldaro.Broker.Position>();
            for (int i = 0; i < rowHandles.Length; i++)
            {
                int rowIndex = view.GetDataSourceRowIndex(rowHandles[i]);
                Weldaro.Broker.Position position = positionBindingSource.List[rowIndex] as Weldaro.Broker.Position;
                list.Add(position);
            }
            if (rowHandles.Length > 0)
            {
                this.ShowInputTrailingStopForm(list);
            }
        }


        /// <summary>
        /// Same flow as the market close button, but sends with HikenariMode.引成_通常.
        /// </summary>
        private void barButtonItemCloseHikenari_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;
            int[] rowHandles = view.GetSelectedRows();

            List<int> positions = new List<int>();

            foreach (int handle in rowHandles)
            {
                positions.Add(view.GetDataSourceRowIndex(handle));
            }

            if (rowHandles.Length > 0)
            {

                NariyukiSendMain(positions, HikenariMode.引成_通常);


            }

        }

        /// <summary>
        /// /PortfolioControlが持っているPositionの一覧を返す。
        /// </summary>
        public List<Weldaro.Broker.Position> GetPositions()
        {
            // Copies the positions in binding list order, not grid display order. Changing the
            // returned list does not change the binding source.
            List<Weldaro.Broker.Position> list = new List<Weldaro.Broker.Position>();
            foreach (Weldaro.Broker.Position position in positionBindingSource)
            {
                list.Add(position);
            }
            return list;
        }

        /// <summary>
        /// Closes every close-order form, both active and pooled, and disposes their board and info
        /// controls explicitly. Both lists are cleared afterwards.
        /// </summary>
        public void Finalizer()
        {
            foreach (InputCloseOrder form in InputCloseOrders)
            {
                form.Close();
                form.boardBase1.Dispose();
                form.boardInfo1.Dispose();
            }
            InputCloseOrders.Clear();

            foreach (InputCloseOrder form in UnUsedInputCloseOrders)
            {
                form.Close();
                form.boardBase1.Dispose();
                form.boardInfo1.Dispose();
            }
            UnUsedInputCloseOrders.Clear();

        }

        private void gridViewPortfolio_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Header context menu changes are made by the shared utility.
            tppcli.Utils.CustomGridHeaderMenu(e);
        }

        private void DragDropEvents1_DragOver(object sender, DragOverEventArgs e)
        {
            // Turns the generic drag args into grid-specific ones. It copies back the insert
            // position, the indicator, the action and the cursor so the grid shows where a dragged
            // row will land.
            DragOverGridEventArgs args = DragOverGridEventArgs.GetDragOverGridEventArgs(e);
            e.InsertType = args.InsertType;
            e.InsertIndicatorLocation = args.InsertIndicatorLocation;
            e.Action = args.Action;
            Cursor.Current = args.Cursor;
            args.Handled = true;


        }
    }

}
