/*
 * Lets the user reorder and move portfolio positions held in a BindingSource of
 * Weldaro.Broker.Position, by drag-and-drop and by up/down buttons. Before any manual move, the
 * list is rewritten in the grid's displayed order and column sorting is cleared, so list indices
 * match what the user sees; IsSelfSorted records that the order is manual. Drops between two
 * PortfolioControl grids are passed to MoveSortItem instead, with CheckSortMax able to reject
 * them. The same partial class also toggles per-position market-order buttons through
 * NariyukiButtonSetting, shows a selected-rows balance tooltip, manages sub-portfolio panel close
 * and rename, and saves grid and bar layouts to XML files named by SortSettingGuid.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Weldaro.ClientDefinitions.SortItem;
using Weldaro.Definitions;
using TategyokuKbn = Weldaro.ClientDefinitions.SortItem.TategyokuKbn;

namespace tppcli
{
    public partial class PortfolioControl : UserControl, ISaveRestoreLayoutSupport
    {
        /// <summary>
        /// Handles drops for both cases: between two different portfolio grids, and within a single
        /// grid (self sort). The dragged rows are collected in selection order before either branch
        /// runs. Each early return leaves e.Handled as it was; e.Handled is set to false only when
        /// CheckSortMax rejects the drop, and to true only at the end.
        /// </summary>
        private void dragDropEvents1_DragDrop(object sender, DragDropEventArgs e)
        {
            GridView targetView = e.Target as GridView;
            GridView sourceView = e.Source as GridView;


            // The grid control's direct parent is cast to PortfolioControl on both sides, because
            // the main/sub flags and SortSettingGuid are read from those controls.
            PortfolioControl viewTarget = (PortfolioControl)targetView.GridControl.Parent;
            PortfolioControl viewSource = (PortfolioControl)sourceView.GridControl.Parent;

            BindingSource positionList = sourceView.GridControl.DataSource as BindingSource;
            // The drag data holds the row handles of the dragged rows. firstSourceRow keeps the
            // data-source index of the first one, so that a single row dropped onto itself can be
            // ignored later.
            int[] selectedRows = e.GetData<int[]>();
            List<Weldaro.Broker.Position> movingRows = new List<Weldaro.Broker.Position>();
            int firstSourceRow = 0;
            for (int i = 0; i < selectedRows.Length; i++)
            {
                int dataIndex = sourceView.GetDataSourceRowIndex(selectedRows[i]);

                if (i == 0) { firstSourceRow = dataIndex; }
                Weldaro.Broker.Position row = positionList.List[dataIndex] as Weldaro.Broker.Position;
                movingRows.Add(row);
            }



            // Local function that captures e, selectedRows, movingRows and positionList. It moves
            // the rows inside the list itself, so it relies on the list having been put into
            // display order with sorting cleared first. Example, one row at 1 dropped Before row
            // 4: to = 3, and removing the row shifts rows 2–4 up by one, so inserting at 3 lands
            // just above the original row 4.
            void SortRows(GridView gridView, int dropRow)
            {
                int to;
                int selectFocused = -1;
                if (e.InsertType == InsertType.Before)
                {
                    // The target index is reduced by one when the drop point lies below the
                    // dragged rows, because removing those rows shifts later indices up.
                    to = dropRow > selectedRows[selectedRows.Length - 1] ? dropRow - 1 : dropRow;
                    selectFocused = to;
                    for (int i = movingRows.Count - 1; i >= 0; i--)
                    {
                        Weldaro.Broker.Position row = movingRows[i];
                        positionList.List.Remove(row);
                        positionList.List.Insert(to, row);
                    }
                }
                else if (e.InsertType == InsertType.After)
                {
                    // For After, the index is raised by one only when the drop point lies above
                    // the dragged rows. Example: row 4 dropped After row 1 gives to = 2, directly
                    // below row 1. Row 1 dropped After row 3 gives to = 3, which after the removal
                    // is directly below the original row 3.
                    to = dropRow < selectedRows[0] ? dropRow + 1 : dropRow;
                    selectFocused = to;
                    for (int i = 0; i < movingRows.Count; i++)
                    {
                        Weldaro.Broker.Position row = movingRows[i];
                        positionList.List.Remove(row);
                        positionList.List.Insert(to, row);
                    }

                }

                // The moved rows get the focus and selection at their new index. The order is then
                // flagged as user-defined.
                int rowhandle = gridView.GetRowHandle(selectFocused);
                gridView.FocusedRowHandle = rowhandle;
                gridView.SelectRow(gridView.FocusedRowHandle);
                IsSelfSorted = true;

            }


            // Cross-grid drop. From the main portfolio, the rows are added to the target unless
            // CheckSortMax rejects them for the target's sort setting. Into the main portfolio,
            // only the source sub-portfolio is updated. Between two sub-portfolios, the limit is
            // checked first, and the target is updated only when the source's MoveSortItem returns
            // true.
            if (targetView != sourceView)
            {
                if (viewSource.IsMainPortfolio)
                {
                    if (CheckSortMax(this, movingRows, viewTarget.SortSettingGuid))
                    {
                        e.Handled = false;
                        return;
                    }
                    viewTarget.MoveSortItem(movingRows, true, true, this);
                }
                else
                {
                    if (targetView.GridControl.Parent != null)
                    {
                        if (viewTarget.IsMainPortfolio)
                        {
                            viewSource.MoveSortItem(movingRows, false, true, null);

                        }
                        else
                        {
                            if (CheckSortMax(this, movingRows, viewTarget.SortSettingGuid))
                            {
                                e.Handled = false;
                                return;
                            }

                            if (viewSource.MoveSortItem(movingRows, false, true, null))
                            {
                                viewTarget.MoveSortItem(movingRows, true, false, null);

                            }

                        }
                    }

                }

            }
            else //自己ソート
            {
                // Cursor.Position is in screen coordinates, so it is converted to the grid's
                // client space before the hit test.
                Point pt = sourceView.GridControl.PointToClient(Cursor.Position);
                // 現在の位置から行ハンドルをきめる 
                int targetRowHandle = targetView.CalcHitInfo(pt).RowHandle;
                // A negative handle means no data row is under the cursor, so the drop is ignored.
                if (targetRowHandle < 0) { return; }
                int dropRow = targetView.GetDataSourceRowIndex(targetRowHandle);
                if (selectedRows.Length == 1 && firstSourceRow == dropRow)
                {
                    return;
                }

                if (dropRow < 0)
                {
                    return;
                }

                // Takes a snapshot of the rows in their displayed order (row handle i maps to a
                // data index). Writing them back makes the list order equal the visible order, so
                // SortRows can work on plain list indices.
                List<Weldaro.Broker.Position> backupRows = new List<Weldaro.Broker.Position>();
                for (int i = 0; i < positionList.List.Count; i++)
                {
                    int dataIndex = sourceView.GetDataSourceRowIndex(i);
                    Weldaro.Broker.Position row = positionList.List[dataIndex] as Weldaro.Broker.Position;
                    backupRows.Add(row);
                }

                for (int i = 0; i < positionList.List.Count; i++)
                {
                    positionList.List[i] = backupRows[i];
                }

                // Clears column sorting; otherwise the grid would re-sort and undo the manual
                // order.
                foreach (GridColumn column in sourceView.Columns)
                {
                    column.SortOrder = ColumnSortOrder.None;
                }

                SortRows(targetView, dropRow);
            }

            // Tells the drag-drop behavior that this handler has already reordered the data.
            e.Handled = true;
        }

        /// <summary>
        /// Ends the manual order. The current display order is captured, the list is emptied, and
        /// each row is re-inserted at the position SortBroker.GetInsertPosition computes from the
        /// rows already re-inserted. Rows are therefore placed one at a time, in their former
        /// display order.
        /// </summary>
        private void barButtonItemClearSelfSort_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView gridView = gridControlPortfolio.MainView as GridView;
            IsSelfSorted = false;
            //並び順を維持する
            List<Weldaro.Broker.Position> backupRows = new List<Weldaro.Broker.Position>();
            for (int i = 0; i < positionBindingSource.List.Count; i++)
            {
                int dataIndex = gridView.GetDataSourceRowIndex(i);
                Weldaro.Broker.Position row = positionBindingSource.List[dataIndex] as Weldaro.Broker.Position;
                backupRows.Add(row);
            }


            positionBindingSource.List.Clear();
            foreach (Weldaro.Broker.Position row in backupRows)
            {
                List<Weldaro.SortBroker.SrcData> datas = new List<Weldaro.SortBroker.SrcData>();
                // Enumerates the rows re-inserted so far. On the first pass the binding source is
                // empty, so datas is empty.
                foreach (Weldaro.Broker.Position sortRow in positionBindingSource)
                {
                    Weldaro.SortBroker.SrcData srcdata = new Weldaro.SortBroker.SrcData();
                    srcdata.BrokerType = sortRow.BrokerType;
                    srcdata.ItemKind = sortRow.ItemKind;
                    srcdata.BaibaiKbn = sortRow.BaibaiKbn;
                    datas.Add(srcdata);
                }

                // Only BaibaiKbn, BrokerType and ItemKind are passed to the insert-position
                // calculation.
                Weldaro.SortBroker.SrcData into = new Weldaro.SortBroker.SrcData();
                into.BaibaiKbn = row.BaibaiKbn;
                into.BrokerType = row.BrokerType;
                into.ItemKind = row.ItemKind;

                int index = Weldaro.SortBroker.GetInstance().GetInsertPosition(datas, into);
                positionBindingSource.Insert(index, row);
            }//foreach

        }

        /// <summary>
        /// A single click on a cell of the gridColumnNariyuki2 column, except on the row-indicator
        /// edge, opens that cell's editor at once. The same click is then forwarded to the editor,
        /// so its button reacts without a second click. Marking the event handled keeps the grid
        /// from processing the press itself.
        /// </summary>
        private void gridViewPortfolio_MouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;

            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);

            if (hitInfo.InRowCell && (hitInfo.Column.Name == "gridColumnNariyuki2") && hitInfo.HitTest != GridHitTest.RowIndicatorEdge)
            {
                view.FocusedRowHandle = hitInfo.RowHandle; //対象データへフォーカスする
                view.FocusedColumn = hitInfo.Column;
                view.ShowEditor(); // エディタを表示する.


                // The click location is converted from grid coordinates to screen coordinates and
                // then to editor coordinates, so the editor receives the click at the same spot.
                DevExpress.XtraEditors.BaseEdit edit = view.ActiveEditor; // エディタからボタン位置を算出する.
                System.Windows.Forms.Control control = view.GridControl; // グリッドコントロールを取得
                edit.SendMouse(edit.PointToClient(control.PointToScreen(e.Location)), e.Button); // クリック位置へ 
                DXMouseEventArgs.GetMouseArgs(e).Handled = true; // ボタン押下を通知し強制的にクリックさせる.

            }
        }

        /// <summary>
        /// Uses the targetColumn and targetRow fields to remember the last cell released on. A
        /// mouse-up on a different cell only records that cell. The editor opens only on a repeated
        /// mouse-up in the same cell, and only when that cell is also the focused one.
        /// </summary>
        private void gridViewPortfolio_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = gridControlPortfolio.MainView as GridView;

            GridHitInfo info = view.CalcHitInfo(e.Location);

            if (targetColumn != info.Column || targetRow != info.RowHandle)
            {
                targetColumn = info.Column;
                targetRow = info.RowHandle;
                return;
            }

            if (info.Column == view.FocusedColumn
               && info.RowHandle == view.FocusedRowHandle && info.InRowCell)
            {
                view.ShowEditor();
            }
        }

        /// <summary>
        /// Swaps the first selected row with its neighbour above or below it; any other selected
        /// rows stay where they are. Example: handle 3 moving up gives direction -1, so list items
        /// 3 and 2 are swapped, and the focus moves to the row at index 2.
        /// </summary>
        private void DataMove(bool up)
        {
            GridView gridView = gridControlPortfolio.MainView as GridView;
            int[] selectedRows = gridView.GetSelectedRows();
            // Returns on an empty selection and on int.MinValue, which is the grid's invalid row
            // handle. It also returns when the row is already first and moving up, or already last
            // and moving down.
            if (selectedRows.Length == 0 || selectedRows[0] == int.MinValue) { return; }
            if (up && selectedRows[0] == 0) { return; }
            if (!up && selectedRows[0] >= gridViewPortfolio.DataRowCount - 1) { return; }


            // Animation is turned off during the swap. It is set back to Default afterwards, not
            // to whatever value it had before.
            gridView.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.NeverAnimate;

            //並び替え前に、元の順番に戻す
            List<Weldaro.Broker.Position> backupRows = new List<Weldaro.Broker.Position>();
            for (int i = 0; i < positionBindingSource.List.Count; i++)
            {
                int dataIndex = gridView.GetDataSourceRowIndex(i);
                Weldaro.Broker.Position row = positionBindingSource.List[dataIndex] as Weldaro.Broker.Position;
                backupRows.Add(row);
            }

            // As in the drag-drop self sort, the list is rewritten in display order and column
            // sorting is cleared before indices are swapped.
            for (int i = 0; i < positionBindingSource.List.Count; i++)
            {
                positionBindingSource.List[i] = backupRows[i];
            }
            foreach (GridColumn column in gridView.Columns)
            {
                column.SortOrder = ColumnSortOrder.None;
            }


            int direction = up ? -1 : 1;
            int dataSourceIndex = gridView.GetDataSourceRowIndex(selectedRows[0]);
            Weldaro.Broker.Position temp = positionBindingSource.List[dataSourceIndex] as Weldaro.Broker.Position;
            positionBindingSource.List[dataSourceIndex] = positionBindingSource.List[dataSourceIndex + direction];
            positionBindingSource.List[dataSourceIndex + direction] = temp;
            gridView.UnselectRow(gridView.GetRowHandle(dataSourceIndex));
            int rowhandle = gridView.GetRowHandle(dataSourceIndex + direction);
            gridView.FocusedRowHandle = rowhandle;
            gridView.SelectRow(gridView.FocusedRowHandle);
            gridView.OptionsView.AnimationType = DevExpress.XtraGrid.Views.Base.GridAnimationType.Default;


        }
        private void barButtonItemUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataMove(true);
        }

        private void barButtonItemDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DataMove(false);
        }



        /// <summary>
        /// Acts only when exactly one row is selected, and passes that position's Code to
        /// Utils.GotoMarketSpeedChart.
        /// </summary>
        private void barButtonItemGotoMSChart_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView gridView = gridControlPortfolio.MainView as GridView;

            int[] selectedRows = gridView.GetSelectedRows();
            if (selectedRows.Length == 1)
            {
                Weldaro.Broker.Position row = positionBindingSource.List[gridView.GetDataSourceRowIndex(selectedRows[0])] as Weldaro.Broker.Position;

                Utils.GotoMarketSpeedChart(row.Code);
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected, and passes that position's Code to
        /// Utils.GotoMarketSpeed.
        /// </summary>
        private void barButtonItemGotoMSMarket_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView gridView = gridControlPortfolio.MainView as GridView;

            int[] selectedRows = gridView.GetSelectedRows();
            if (selectedRows.Length == 1)
            {
                Weldaro.Broker.Position row = positionBindingSource.List[gridView.GetDataSourceRowIndex(selectedRows[0])] as Weldaro.Broker.Position;
                Utils.GotoMarketSpeed(row.Code);

            }
        }

        /// <summary>
        /// Supplies a tooltip only when no other info is set yet, the control is the portfolio
        /// grid, and the focused view is top-level. The tooltip shows only while the mouse is over
        /// a cell of a selected row. Its caption is "rowhandle - column", and its text is the
        /// CalcBalance total over all selected positions.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.Info == null && e.SelectedControl == gridControlPortfolio)
            {
                GridView tmpView = gridControlPortfolio.FocusedView as GridView;
                if (tmpView.ParentView != null) { return; }//親がnullのときだけ対象とする

                // 現在のマウスの位置からGridViewの行と列のインデックスを取得
                GridHitInfo hitInfo = tmpView.CalcHitInfo(e.ControlMousePosition);
                int[] selectedRows = tmpView.GetSelectedRows();
                bool hitSelectedRow = false;
                foreach (int r in selectedRows)
                {
                    if (r == hitInfo.RowHandle)
                    {
                        hitSelectedRow = true;
                    }
                }

                if (hitInfo.InRowCell & hitSelectedRow)
                {
                    List<Weldaro.Broker.Position> selectedPositions = new List<Weldaro.Broker.Position>();
                    for (int i = 0; i < selectedRows.Length; i++)
                    {//表示しているデータが多くても、選択行がなくなるわけではないので、破棄のチェックだけは入れる必要がある

                        int dataIndex = tmpView.GetDataSourceRowIndex(selectedRows[i]);

                        // Data indices outside the binding source's count are skipped.
                        if (dataIndex >= 0 && dataIndex < this.positionBindingSource.Count)
                        {

                            Weldaro.Broker.Position datarow = this.positionBindingSource.List[dataIndex] as Weldaro.Broker.Position;

                            selectedPositions.Add(datarow);

                        }
                    }//for

                    if (selectedRows.Length > 0)
                    {

                        string totalBalance = CalcBalance(selectedPositions);

                        tmpView.GetRowCellDisplayText(hitInfo.RowHandle, hitInfo.Column);
                        var rowhandle = hitInfo.RowHandle;
                        string text = rowhandle.ToString() + " - " + hitInfo.Column.ToString();
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(text, "建代金 " + totalBalance);
                    }
                    else
                    {
                        var rowhandle = hitInfo.RowHandle;
                        string text = rowhandle.ToString() + " - " + hitInfo.Column.ToString();
                        e.Info = new DevExpress.Utils.ToolTipControlInfo(text, "");//第一引数が吹き出しキャプション
                    }

                }
            }

        }

        /// <summary>
        /// Toggles the market-order button for each selected position. A SortItem key is built from
        /// the position. FindTop looks up that key, and an existing entry is removed with
        /// RemoveTop; otherwise the key is added with AddTop. The setting is saved and the grid
        /// relaid on every iteration, so CustomRowCellEdit re-evaluates the cells.
        /// </summary>
        private void barButtonItemDispNariyukiButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridViewPortfolio.GetSelectedRows();
            for (int i = 0; i < selectedRows.Length; i++)
            {
                int dataIndex = gridViewPortfolio.GetDataSourceRowIndex(selectedRows[i]);

                Weldaro.Broker.Position position = positionBindingSource.List[dataIndex] as Weldaro.Broker.Position;
                NariyukiButtonSetting nariyukiButtonSetting = NariyukiButtonSetting.GetInstance();

                SortItem order = new SortItem
                {
                    ItemKind = position.ItemKind,
                    AzukariKbn = position.AzukariKbn,
                    FutureKind = position.FutureKind,
                    Code = position.Code,
                    Gengetu = position.Code,
                    Side = position.Side
                };


                // Only 現物 and 信用 positions set TategyokuKbn. For 信用, MarginDetail is set only for
                // the three MarginKbn values listed. Any other value leaves those fields at their
                // defaults, and they still take part in the key.
                if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
                {
                    order.TategyokuKbn = TategyokuKbn.現物;
                    order.AzukariKbn = position.AzukariKbn;

                }
                else if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                {
                    order.TategyokuKbn = TategyokuKbn.信用;
                    if (position.MarginKbn == MarginKbn.制度)
                    {
                        order.MarginDetail = MarginDetail.制度;
                    }
                    else if (position.MarginKbn == MarginKbn.一般)
                    {
                        order.MarginDetail = MarginDetail.一般;
                    }
                    else if (position.MarginKbn == MarginKbn.一日)
                    {
                        order.MarginDetail = MarginDetail.一日;
                    }
                    order.Side = position.Side;
                }


                var sortItem = nariyukiButtonSetting.FindTop(order);
                if (sortItem != null)
                {
                    nariyukiButtonSetting.RemoveTop(sortItem);
                }
                else
                {
                    nariyukiButtonSetting.AddTop(order);
                }

                nariyukiButtonSetting.Save();
                gridViewPortfolio.LayoutChanged();
            }//for
        }

        /// <summary>
        /// For the column captioned "成行", replaces the cell editor with EmptyRepositoryItem when
        /// the position's key is found by FindTop. The key is built exactly as in the toggle
        /// method; if the two constructions differ, toggled positions will not match. An invalid
        /// row handle or an out-of-range data index leaves the editor unchanged.
        /// </summary>
        private void gridViewPortfolio_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.RowHandle == int.MinValue) { return; }
            int dataIndex = gridViewPortfolio.GetDataSourceRowIndex(e.RowHandle);
            if (dataIndex >= positionBindingSource.Count || dataIndex < 0) { return; }
            Weldaro.Broker.Position position = positionBindingSource.List[dataIndex] as Weldaro.Broker.Position;

            if (e.Column.Caption == "成行")
            {
                NariyukiButtonSetting nariyukiButtonSetting = NariyukiButtonSetting.GetInstance();

                SortItem order = new SortItem
                {
                    ItemKind = position.ItemKind,
                    AzukariKbn = position.AzukariKbn,
                    FutureKind = position.FutureKind,
                    Code = position.Code,
                    Gengetu = position.Code,
                    Side = position.Side
                };


                if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.現物)
                {
                    order.TategyokuKbn = TategyokuKbn.現物;
                    order.AzukariKbn = position.AzukariKbn;

                }
                else if (position.BaibaiKbn == Weldaro.Definitions.BaibaiKbn.信用)
                {
                    order.TategyokuKbn = TategyokuKbn.信用;
                    if (position.MarginKbn == MarginKbn.制度)
                    {
                        order.MarginDetail = MarginDetail.制度;
                    }
                    else if (position.MarginKbn == MarginKbn.一般)
                    {
                        order.MarginDetail = MarginDetail.一般;
                    }
                    else if (position.MarginKbn == MarginKbn.一日)
                    {
                        order.MarginDetail = MarginDetail.一日;
                    }
                    order.Side = position.Side;
                }

                var sortItem = nariyukiButtonSetting.FindTop(order);
                if (sortItem != null)
                {
                    e.RepositoryItem = EmptyRepositoryItem;
                }

            }
        }


        /// <summary>
        /// Asks for confirmation before a sub-portfolio panel closes. Answering No cancels the
        /// close; any other result lets it proceed.
        /// </summary>
        public void ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            if (Utils.MyMessageBox(form, "サブポートフォリオを閉じると、振り分け設定も消去されます。よろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None, Utils.BoxColor.Normal) == DialogResult.No)
            {
                e.Cancel = true;
            }

        }
        /// <summary>
        /// After the panel closes, it is removed from the dock manager, its sub-portfolio setting
        /// is deleted, and it is removed from the form's control collection keyed by
        /// SortSettingGuid. Then both layout files are deleted. Any exception from the deletes is
        /// swallowed, and if the bar file fails, the view file delete is skipped.
        /// </summary>
        public void ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            form.dockManager1.RemovePanel(ParentPanel);
            form.DeleteSubportfolioSetting(this.SortSettingGuid);
            form.SubportfolioControls.Remove(this.SortSettingGuid); //削除します
            try
            {
                System.IO.File.Delete(GetLayoutFileName("bar"));
                System.IO.File.Delete(GetLayoutFileName("view"));
            }
            catch
            {

            }


        }

        /// <summary>
        /// Renames the sub-portfolio through a modal dialog. The current title is prefilled when
        /// GetSubPortfolioTitles has an entry for this SortSettingGuid. Cancel leaves everything
        /// unchanged; otherwise the setting's Name is updated, if the setting exists, and the panel
        /// title is rebuilt.
        /// </summary>
        private void barButtonItemRenameSubportfolio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SubportfolioNameInput sizeInput = new SubportfolioNameInput();

            var tags = Form1.GetInstance().GetSubPortfolioTitles();
            if (tags.ContainsKey(SortSettingGuid))
            {
                sizeInput.textEditQty.Text = tags[SortSettingGuid];
            }


            sizeInput.textEditQty.SelectAll();

            // 親フォームの位置とサイズを取得
            var parentLocation = form.Location;
            // Centers the dialog on the parent form. Example: a parent at (100,100) sized 800x600
            // with a 300x200 dialog gives (100+400-150, 100+300-100) = (350,300).
            var parentSize = form.Size;
            // モーダルダイアログ（フォーム2）のサイズ
            var modalSize = sizeInput.Size;
            // 表示位置を計算
            Point modalLocation = new Point(
                parentLocation.X + parentSize.Width / 2 - modalSize.Width / 2,
                parentLocation.Y + parentSize.Height / 2 - modalSize.Height / 2
            );
            sizeInput.StartPosition = FormStartPosition.Manual;
            sizeInput.Location = modalLocation;



            DialogResult rtnval = sizeInput.ShowDialog(this);
            if (rtnval == DialogResult.Cancel)
            {
                return;
            }

            Form1.SubportfolioSetting temp = form.GetSubportfolioSetting(SortSettingGuid);
            if (temp != null)
            {
                temp.Name = sizeInput.textEditQty.Text;
            }

            SetSubportfolioTitle();


        }

        /// <summary>
        /// Builds the panel caption from the sub-portfolio name plus, depending on user settings,
        /// the net balance and the total P/L. The tab shows either the full caption or only the
        /// name, depending on DispSummaryPortfolioTab. A missing setting yields an empty name.
        /// </summary>
        public void SetSubportfolioTitle()
        {

            string totalList = "";
            if (Properties.Settings.Default.DispNetPortfolio)
            {
                totalList = CalcBalance(null);
            }

            string pl2 = "";
            if (Properties.Settings.Default.DispTotalPL)
            {
                pl2 = CalcTotalPL();
            }
            string targetname = "";
            var temp = form.GetSubportfolioSetting(this.SortSettingGuid);
            if (temp != null)
            {
                targetname = temp.Name;
            }

            ParentPanel.Text = "ポートフォリオ：" + targetname + " " + totalList + pl2;
            if (Properties.Settings.Default.DispSummaryPortfolioTab)
            {
                ParentPanel.TabText = ParentPanel.Text;
            }
            else
            {
                ParentPanel.TabText = "ポートフォリオ：" + targetname;
            }

        }

        /// <summary>
        /// Joins the config directory, SortSettingGuid, "_", the suffix and ".xml" with no
        /// separator added here. Each sub-portfolio therefore gets its own "view" and "bar" files.
        /// </summary>
        private string GetLayoutFileName(string suffix)
        {
            return Form1.GetConfigDir() + SortSettingGuid.ToString() + "_" + suffix + ".xml";
        }

        /// <summary>
        /// Saves the grid layout and the bar layout in separate try blocks, so a failure in one
        /// does not skip the other. Errors are ignored.
        /// </summary>
        void ISaveRestoreLayoutSupport.SaveLayout()
        {
            try
            {
                gridViewPortfolio.SaveLayoutToXml(GetLayoutFileName("view"));
            }
            catch { }
            try
            {
                barManager1.SaveLayoutToXml(GetLayoutFileName("bar"));
            }
            catch { }
        }

        /// <summary>
        /// Restores both layouts independently and ignores failures such as a missing file. The
        /// auto-width check item is then synced from the restored view, and the column minimum
        /// widths are reapplied.
        /// </summary>
        void ISaveRestoreLayoutSupport.RestoreLayout()
        {
            try
            {
                gridViewPortfolio.RestoreLayoutFromXml(GetLayoutFileName("view"));
            }
            catch { }
            try
            {
                barManager1.RestoreLayoutFromXml(GetLayoutFileName("bar"));
            }
            catch { }

            barCheckItemAutoColumnWidth.Checked = gridViewPortfolio.OptionsView.ColumnAutoWidth;
            SetGridMinWidth();
        }
        private void barButtonItemAddSubportfolio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form1.GetInstance().AddSubportfolioPanel();
        }

        /// <summary>
        /// Sets a minimum width of 10 on every column of the portfolio grid view.
        /// </summary>
        public void SetGridMinWidth()
        {
            foreach (GridColumn column in gridViewPortfolio.Columns)
            {
                column.MinWidth = 10;
            }
        }

        /// <summary>
        /// Converts the selected row handles to data-source indices and sends them with
        /// HikenariMode.引成_前場. Nothing is sent when no row is selected.
        /// </summary>
        private void barButtonItemCloseHikenariZenba_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GridView gridView = gridControlPortfolio.MainView as GridView;


            int[] selectedRows = gridView.GetSelectedRows();
            List<int> targets = new List<int>();
            foreach (var s in selectedRows)
            {
                targets.Add(gridView.GetDataSourceRowIndex(s));
            }

            if (selectedRows.Length != 0)
            {
                NariyukiSendMain(targets, HikenariMode.引成_前場);
            }

        }

        /// <summary>
        /// Same as the 前場 handler, but with HikenariMode.引成_後場.
        /// </summary>
        private void barButtonItemCloseHikenariGoba_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            GridView gridView = gridControlPortfolio.MainView as GridView;


            int[] selectedRows = gridView.GetSelectedRows();
            List<int> targets = new List<int>();
            foreach (var s in selectedRows)
            {
                targets.Add(gridView.GetDataSourceRowIndex(s));
            }

            if (selectedRows.Length != 0)
            {
                NariyukiSendMain(targets, PortfolioControl.HikenariMode.引成_後場);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called from Dispose(), then lets the
        /// base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
