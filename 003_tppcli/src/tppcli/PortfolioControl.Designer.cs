using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace tppcli
{
    public partial class PortfolioControl
    {        
        void InitializeComponent()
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
            DevExpress.XtraGrid.GridLevelNode levelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode levelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate1 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate2 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortfolioControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.gridViewInputOrder = new DXSample.MyGridView();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxMarket = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppQtySpinEdit = new RepositoryItemTppQtySpinEdit();
            this.colPrice1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppPriceSpinEdit = new RepositoryItemTppPriceSpinEdit();
            this.colOrderCondition1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxSikkouKubun = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colOrderPriority1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBoxClosePriority = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditLimit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumnNariyuki = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditNariyuki = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridControlPortfolio = new DXSample.MyGridControl();
            this.positionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewDetail = new DXSample.MyGridView();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderedQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTradeDay1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExpenses1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfitAndLoss1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProfitAndLossPer1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewPortfolio = new DXSample.MyGridView();
            this.gridColumnNariyuki2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditAllNariyukiSend = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMarket = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrderedQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEarnings = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppSpinEditOrderQty = new RepositoryItemTppSpinEdit();
            this.repositoryItemTppSpinEditLimit = new RepositoryItemTppSpinEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.advBandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNariyukiAll = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOrderQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOrderPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNariyuki = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSasine = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOrderCondition = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrderPriority = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBrokerType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTradeDay = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colTategyokuKbn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colMarginKbn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPrice = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOrderedQty = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colLastTrade = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colExpenses = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProfitAndLoss = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colProfitAndLossPer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenCloseOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseNariyuki = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseHikenari = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemActualDelivery = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTrailingStop = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseTree = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseAllTreeList = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemAutoColumnWidth = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemUp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDown = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowSortItemForm = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddAlert = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemToolbar = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemAddOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemToolBar = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemClearSelfSort = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGotoMSMarket = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGotoMSChart = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDispNariyukiButton = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemMoveOtherPortfolio = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemRenameSubportfolio = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddSubportfolio = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.gridColumnPortfolioNariyuki = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenuDetailTab = new DevExpress.XtraBars.PopupMenu(this.components);
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.dragDropEvents1 = new DevExpress.Utils.DragDrop.DragDropEvents(this.components);
            this.virtualServerModeSource1 = new DevExpress.Data.VirtualServerModeSource(this.components);
            this.barButtonItemCloseHikenariZenba = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseHikenariGoba = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInputOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMarket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppQtySpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppPriceSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSikkouKubun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxClosePriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditNariyuki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditAllNariyukiSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditOrderQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDetailTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.virtualServerModeSource1).BeginInit();
            this.SuspendLayout();
            // 
            // gridViewInputOrder
            // 
            this.gridViewInputOrder.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.gridViewInputOrder.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.gridViewInputOrder.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewInputOrder.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewInputOrder.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewInputOrder.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewInputOrder.Appearance.Row.Options.UseFont = true;
            this.gridViewInputOrder.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            this.gridViewInputOrder.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.White;
            this.gridViewInputOrder.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.gridViewInputOrder.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewInputOrder.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewInputOrder.Appearance.ViewCaption.Options.UseFont = true;
            this.gridViewInputOrder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn21,
            this.gridColumn16,
            this.colQty1,
            this.colPrice1,
            this.colOrderCondition1,
            this.colOrderPriority1,
            this.gridColumn26,
            this.gridColumnNariyuki});
            this.gridViewInputOrder.GridControl = this.gridControlPortfolio;
            this.gridViewInputOrder.Name = "gridViewInputOrder";
            this.gridViewInputOrder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewInputOrder.OptionsView.ColumnAutoWidth = false;
            this.gridViewInputOrder.OptionsView.RowAutoHeight = true;
            this.gridViewInputOrder.OptionsView.ShowGroupPanel = false;
            this.gridViewInputOrder.TabFont = tppcli.Properties.Settings.Default.FontPortfolio;
            this.gridViewInputOrder.ViewCaption = "注文入力";
            this.gridViewInputOrder.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewInputOrder_CustomRowCellEdit);
            this.gridViewInputOrder.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewInputOrder_ShowingEditor);
            this.gridViewInputOrder.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewInputOrder_CellValueChanged);
            this.gridViewInputOrder.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewInputOrder_CustomColumnDisplayText);
            // 
            // gridColumn21
            // 
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.AllowFocus = false;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 0;
            this.gridColumn21.Width = 74;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "市場";
            this.gridColumn16.ColumnEdit = this.repositoryItemComboBoxMarket;
            this.gridColumn16.FieldName = "Market";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 1;
            // 
            // repositoryItemComboBoxMarket
            // 
            this.repositoryItemComboBoxMarket.AutoHeight = false;
            this.repositoryItemComboBoxMarket.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxMarket.Name = "repositoryItemComboBoxMarket";
            this.repositoryItemComboBoxMarket.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemComboBoxMarket.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemComboBoxMarket_QueryPopUp);
            // 
            // colQty1
            // 
            this.colQty1.Caption = "発注株数";
            this.colQty1.ColumnEdit = this.repositoryItemTppQtySpinEdit;
            this.colQty1.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty1.FieldName = "Qty";
            this.colQty1.Name = "colQty1";
            this.colQty1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colQty1.Visible = true;
            this.colQty1.VisibleIndex = 2;
            this.colQty1.Width = 226;
            // 
            // repositoryItemTppQtySpinEdit
            // 
            this.repositoryItemTppQtySpinEdit.AllowMouseWheel = false;
            this.repositoryItemTppQtySpinEdit.AutoHeight = false;
            this.repositoryItemTppQtySpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "<", 16, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ">", 16, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "<<", 16, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ">>", 16, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "全", 16, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppQtySpinEdit.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTppQtySpinEdit.MaskSettings.Set("mask", "###,###,###");
            this.repositoryItemTppQtySpinEdit.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ValueUnchanged);
            this.repositoryItemTppQtySpinEdit.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppQtySpinEdit.Name = "repositoryItemTppQtySpinEdit";
            this.repositoryItemTppQtySpinEdit.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppQtySpinEdit.MinusSmallButtonEventHandler += new RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit3_MinusSmallButtonEventHandler);
            this.repositoryItemTppQtySpinEdit.MinusBigButtonEventHandler += new RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit3_MinusBigButtonEventHandler);
            this.repositoryItemTppQtySpinEdit.PlusSmallButtonEventHandler += new RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit_PlusSmallButtonEventHandler);
            this.repositoryItemTppQtySpinEdit.PlusBigButtonEventHandler += new RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit_PlusBigButtonEventHandler);
            this.repositoryItemTppQtySpinEdit.AllButtonEventHandler += new RepositoryItemTppQtySpinEdit.ButtonEvent(this.repositoryItemTppQtySpinEdit_AllButtonEventHandler);
            this.repositoryItemTppQtySpinEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTppQtySpinEdit_Spin);
            // 
            // colPrice1
            // 
            this.colPrice1.Caption = "発注価格";
            this.colPrice1.ColumnEdit = this.repositoryItemTppPriceSpinEdit;
            this.colPrice1.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colPrice1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice1.FieldName = "Price";
            this.colPrice1.Name = "colPrice1";
            this.colPrice1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPrice1.Visible = true;
            this.colPrice1.VisibleIndex = 3;
            this.colPrice1.Width = 85;
            // 
            // repositoryItemTppPriceSpinEdit
            // 
            this.repositoryItemTppPriceSpinEdit.AutoHeight = false;
            this.repositoryItemTppPriceSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppPriceSpinEdit.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.repositoryItemTppPriceSpinEdit.MaskSettings.Set("mask", "###,###,###.#");
            this.repositoryItemTppPriceSpinEdit.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ValueUnchanged);
            this.repositoryItemTppPriceSpinEdit.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppPriceSpinEdit.Name = "repositoryItemTppPriceSpinEdit";
            this.repositoryItemTppPriceSpinEdit.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppPriceSpinEdit.MinusSmallButtonEventHandler += new RepositoryItemTppPriceSpinEdit.ButtonEvent(this.repositoryItemTppPriceSpinEdit_MinusSmallButtonEventHandler);
            this.repositoryItemTppPriceSpinEdit.PlusSmallButtonEventHandler += new RepositoryItemTppPriceSpinEdit.ButtonEvent(this.repositoryItemTppPriceSpinEdit_PlusSmallButtonEventHandler);
            this.repositoryItemTppPriceSpinEdit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemTppPriceSpinEdit_Spin);
            // 
            // colOrderCondition1
            // 
            this.colOrderCondition1.Caption = "執行区分";
            this.colOrderCondition1.ColumnEdit = this.repositoryItemComboBoxSikkouKubun;
            this.colOrderCondition1.FieldName = "InputOrderCondition";
            this.colOrderCondition1.Name = "colOrderCondition1";
            this.colOrderCondition1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderCondition1.Visible = true;
            this.colOrderCondition1.VisibleIndex = 4;
            this.colOrderCondition1.Width = 80;
            // 
            // repositoryItemComboBoxSikkouKubun
            // 
            this.repositoryItemComboBoxSikkouKubun.AutoHeight = false;
            this.repositoryItemComboBoxSikkouKubun.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxSikkouKubun.Items.AddRange(new object[] {
            "条件なし",
            "寄付",
            "引け",
            "不成",
            "IOC"});
            this.repositoryItemComboBoxSikkouKubun.Name = "repositoryItemComboBoxSikkouKubun";
            this.repositoryItemComboBoxSikkouKubun.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colOrderPriority1
            // 
            this.colOrderPriority1.Caption = "返済優先順位";
            this.colOrderPriority1.ColumnEdit = this.repositoryItemComboBoxClosePriority;
            this.colOrderPriority1.FieldName = "InputOrderPriority";
            this.colOrderPriority1.Name = "colOrderPriority1";
            this.colOrderPriority1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderPriority1.Visible = true;
            this.colOrderPriority1.VisibleIndex = 5;
            this.colOrderPriority1.Width = 76;
            // 
            // repositoryItemComboBoxClosePriority
            // 
            this.repositoryItemComboBoxClosePriority.AutoHeight = false;
            this.repositoryItemComboBoxClosePriority.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBoxClosePriority.Items.AddRange(new object[] {
            "単価益順",
            "単価損順",
            "建日古い順",
            "建日新しい順"});
            this.repositoryItemComboBoxClosePriority.Name = "repositoryItemComboBoxClosePriority";
            this.repositoryItemComboBoxClosePriority.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "指値";
            this.gridColumn26.ColumnEdit = this.repositoryItemButtonEditLimit;
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 6;
            this.gridColumn26.Width = 62;
            // 
            // repositoryItemButtonEditLimit
            // 
            this.repositoryItemButtonEditLimit.AutoHeight = false;
            serializableAppearanceObject37.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            serializableAppearanceObject37.Options.UseFont = true;
            this.repositoryItemButtonEditLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "指値", -1, true, true, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});  
            this.repositoryItemButtonEditLimit.Name = "repositoryItemButtonEditLimit";
            this.repositoryItemButtonEditLimit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditLimit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditSendOrder_ButtonClick);
            // 
            // gridColumnNariyuki
            // 
            this.gridColumnNariyuki.Caption = "成行";
            this.gridColumnNariyuki.ColumnEdit = this.repositoryItemButtonEditNariyuki;
            this.gridColumnNariyuki.Name = "gridColumnNariyuki";
            this.gridColumnNariyuki.Visible = true;
            this.gridColumnNariyuki.VisibleIndex = 7;
            this.gridColumnNariyuki.Width = 60;
            // 
            // repositoryItemButtonEditNariyuki
            // 
            this.repositoryItemButtonEditNariyuki.AutoHeight = false;
            serializableAppearanceObject41.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            serializableAppearanceObject41.Options.UseFont = true;
            this.repositoryItemButtonEditNariyuki.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成行", -1, true, true, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditNariyuki.Name = "repositoryItemButtonEditNariyuki";
            this.repositoryItemButtonEditNariyuki.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditNariyuki.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditSendOrder_ButtonClick);
            // 
            // gridControlPortfolio
            // 
            this.gridControlPortfolio.DataSource = this.positionBindingSource;
            this.gridControlPortfolio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPortfolio.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlPortfolio.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            levelNode1.LevelTemplate = this.gridViewInputOrder;
            levelNode1.RelationName = "InputOrders";
            levelNode2.LevelTemplate = this.gridViewDetail;
            levelNode2.RelationName = "Details";
            this.gridControlPortfolio.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            levelNode1,
            levelNode2});
            this.gridControlPortfolio.Location = new System.Drawing.Point(0, 28);
            this.gridControlPortfolio.MainView = this.gridViewPortfolio;
            this.gridControlPortfolio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControlPortfolio.Name = "gridControlPortfolio";
            this.gridControlPortfolio.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditNariyuki,
            this.repositoryItemButtonEditLimit,
            this.repositoryItemComboBoxSikkouKubun,
            this.repositoryItemButtonEditAllNariyukiSend,
            this.repositoryItemComboBoxClosePriority,
            this.repositoryItemTppSpinEditOrderQty,
            this.repositoryItemTppSpinEditLimit,
            this.repositoryItemComboBoxMarket,
            this.repositoryItemTppQtySpinEdit,
            this.repositoryItemTppPriceSpinEdit});
            this.gridControlPortfolio.ShowOnlyPredefinedDetails = true;
            this.gridControlPortfolio.Size = new System.Drawing.Size(1207, 600);
            this.gridControlPortfolio.TabIndex = 8;
            this.gridControlPortfolio.ToolTipController = this.toolTipController1;
            this.gridControlPortfolio.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDetail,
            this.gridViewPortfolio,
            this.advBandedGridView,
            this.gridView1,
            this.gridViewInputOrder});
            this.gridControlPortfolio.Click += new System.EventHandler(this.gridControlPortfolio_Click);
            this.gridControlPortfolio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlPortfolio_MouseDown);
            // 
            // positionBindingSource
            // 
            this.positionBindingSource.DataSource = typeof(Weldaro.Broker.Position);
            // 
            // gridViewDetail
            // 
            this.gridViewDetail.Appearance.ViewCaption.Options.UseFont = true;
            this.gridViewDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn23,
            this.gridColumn15,
            this.colQty2,
            this.colOrderedQty1,
            this.colPrice2,
            this.colTradeDay1,
            this.gridColumn18,
            this.colExpenses1,
            this.colProfitAndLoss1,
            this.colProfitAndLossPer1});
            this.gridViewDetail.DetailHeight = 437;
            this.gridViewDetail.GridControl = this.gridControlPortfolio;
            this.gridViewDetail.Name = "gridViewDetail";
            this.gridViewDetail.OptionsSelection.MultiSelect = true;
            this.gridViewDetail.OptionsView.ColumnAutoWidth = false;
            this.gridViewDetail.OptionsView.ShowGroupPanel = false;
            this.gridViewDetail.TabFont = tppcli.Properties.Settings.Default.FontPortfolio;
            this.gridViewDetail.ViewCaption = "建玉詳細";
            this.gridViewDetail.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewPortfolio_RowCellStyle);
            this.gridViewDetail.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewPortfolio_CustomColumnDisplayText);
            // 
            // gridColumn23
            // 
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.OptionsColumn.AllowFocus = false;
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 0;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "市場";
            this.gridColumn15.FieldName = "Market";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.OptionsColumn.AllowFocus = false;
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 1;
            // 
            // colQty2
            // 
            this.colQty2.Caption = "数量";
            this.colQty2.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colQty2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty2.FieldName = "Qty";
            this.colQty2.Name = "colQty2";
            this.colQty2.OptionsColumn.AllowFocus = false;
            this.colQty2.Visible = true;
            this.colQty2.VisibleIndex = 2;
            this.colQty2.Width = 95;
            // 
            // colOrderedQty1
            // 
            this.colOrderedQty1.Caption = "注文済数量";
            this.colOrderedQty1.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colOrderedQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOrderedQty1.FieldName = "OrderedQty";
            this.colOrderedQty1.Name = "colOrderedQty1";
            this.colOrderedQty1.OptionsColumn.AllowFocus = false;
            this.colOrderedQty1.Visible = true;
            this.colOrderedQty1.VisibleIndex = 3;
            this.colOrderedQty1.Width = 96;
            // 
            // colPrice2
            // 
            this.colPrice2.Caption = "価格";
            this.colPrice2.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colPrice2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice2.FieldName = "Price";
            this.colPrice2.Name = "colPrice2";
            this.colPrice2.OptionsColumn.AllowFocus = false;
            this.colPrice2.Visible = true;
            this.colPrice2.VisibleIndex = 4;
            this.colPrice2.Width = 82;
            // 
            // colTradeDay1
            // 
            this.colTradeDay1.Caption = "取引日";
            this.colTradeDay1.FieldName = "TradeDay";
            this.colTradeDay1.Name = "colTradeDay1";
            this.colTradeDay1.OptionsColumn.AllowFocus = false;
            this.colTradeDay1.Visible = true;
            this.colTradeDay1.VisibleIndex = 5;
            this.colTradeDay1.Width = 57;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "返済期限";
            this.gridColumn18.FieldName = "ExpireDay";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.AllowFocus = false;
            this.gridColumn18.Visible = true;
            this.gridColumn18.VisibleIndex = 6;
            this.gridColumn18.Width = 57;
            // 
            // colExpenses1
            // 
            this.colExpenses1.Caption = "諸経費";
            this.colExpenses1.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colExpenses1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colExpenses1.FieldName = "Expenses";
            this.colExpenses1.Name = "colExpenses1";
            this.colExpenses1.OptionsColumn.AllowFocus = false;
            this.colExpenses1.Visible = true;
            this.colExpenses1.VisibleIndex = 7;
            this.colExpenses1.Width = 61;
            // 
            // colProfitAndLoss1
            // 
            this.colProfitAndLoss1.Caption = "評価損益";
            this.colProfitAndLoss1.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colProfitAndLoss1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProfitAndLoss1.FieldName = "ProfitAndLoss";
            this.colProfitAndLoss1.Name = "colProfitAndLoss1";
            this.colProfitAndLoss1.OptionsColumn.AllowFocus = false;
            this.colProfitAndLoss1.Visible = true;
            this.colProfitAndLoss1.VisibleIndex = 8;
            this.colProfitAndLoss1.Width = 68;
            // 
            // colProfitAndLossPer1
            // 
            this.colProfitAndLossPer1.Caption = "評価損益（％）";
            this.colProfitAndLossPer1.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0}";
            this.colProfitAndLossPer1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProfitAndLossPer1.FieldName = "ProfitAndLossPer";
            this.colProfitAndLossPer1.Name = "colProfitAndLossPer1";
            this.colProfitAndLossPer1.OptionsColumn.AllowFocus = false;
            this.colProfitAndLossPer1.Visible = true;
            this.colProfitAndLossPer1.VisibleIndex = 9;
            this.colProfitAndLossPer1.Width = 94;
            // 
            // gridViewPortfolio
            // 
            this.gridViewPortfolio.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Yu Gothic UI", 20.25F);
            this.gridViewPortfolio.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridViewPortfolio.Appearance.HeaderPanel.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.gridViewPortfolio.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewPortfolio.Appearance.Row.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.gridViewPortfolio.Appearance.Row.Options.UseFont = true;
            this.behaviorManager1.SetBehaviors(this.gridViewPortfolio, new DevExpress.Utils.Behaviors.Behavior[] {
            DevExpress.Utils.DragDrop.DragDropBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.ColumnViewDragDropSource), true, true, true, true, this.dragDropEvents1)});
            this.gridViewPortfolio.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnNariyuki2,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumnMarket,
            this.gridColumn19,
            this.gridColumn5,
            this.gridColumn17,
            this.gridColumnQty,
            this.gridColumnOrderedQty,
            this.gridColumn8,
            this.gridColumn6,
            this.gridColumnEarnings,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn20,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn7,
            this.gridColumn14,
            this.gridColumn22});
            this.gridViewPortfolio.DetailHeight = 437;
            gridFormatRule1.Column = this.gridColumnQty;
            gridFormatRule1.Description = null;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleDataUpdate1.AllowAnimation = DevExpress.Utils.DefaultBoolean.True;
            formatConditionRuleDataUpdate1.Appearance.BackColor2 = System.Drawing.Color.LightBlue;
            formatConditionRuleDataUpdate1.HighlightTime = 200;
            gridFormatRule1.Rule = formatConditionRuleDataUpdate1;
            gridFormatRule2.Column = this.gridColumnOrderedQty;
            gridFormatRule2.Description = null;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleDataUpdate2.AllowAnimation = DevExpress.Utils.DefaultBoolean.True;
            formatConditionRuleDataUpdate2.Appearance.BackColor2 = System.Drawing.Color.LightSkyBlue;
            formatConditionRuleDataUpdate2.HighlightTime = 200;
            gridFormatRule2.Rule = formatConditionRuleDataUpdate2;
            this.gridViewPortfolio.FormatRules.Add(gridFormatRule1);
            this.gridViewPortfolio.FormatRules.Add(gridFormatRule2);
            this.gridViewPortfolio.GridControl = this.gridControlPortfolio;
            this.gridViewPortfolio.Name = "gridViewPortfolio";
            this.gridViewPortfolio.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseUp;
            this.gridViewPortfolio.OptionsCustomization.AllowFilter = false;
            this.gridViewPortfolio.OptionsCustomization.AllowGroup = false;
            this.gridViewPortfolio.OptionsDetail.DetailMode = DevExpress.XtraGrid.Views.Grid.DetailMode.Default;
            this.gridViewPortfolio.OptionsDetail.SmartDetailExpand = false;
            this.gridViewPortfolio.OptionsFilter.AllowFilterEditor = false;
            this.gridViewPortfolio.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewPortfolio.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gridViewPortfolio.OptionsMenu.ShowConditionalFormattingItem = true;
            this.gridViewPortfolio.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridViewPortfolio.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridViewPortfolio.OptionsSelection.MultiSelect = true;
            this.gridViewPortfolio.OptionsView.AllowHtmlDrawGroups = false;
            this.gridViewPortfolio.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewPortfolio.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewPortfolio.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.gridViewPortfolio.OptionsView.ShowGroupPanel = false;
            this.gridViewPortfolio.TabFont = tppcli.Properties.Settings.Default.FontPortfolio;
            this.gridViewPortfolio.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewPortfolio_RowCellStyle);
            this.gridViewPortfolio.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.gridViewPortfolio_MasterRowExpanded);
            this.gridViewPortfolio.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewPortfolio_CustomRowCellEdit);
            this.gridViewPortfolio.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewPortfolio_PopupMenuShowing);
            this.gridViewPortfolio.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewPortfolio_SelectionChanged);
            this.gridViewPortfolio.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewPortfolio_CustomColumnDisplayText);
            this.gridViewPortfolio.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewPortfolio_MouseDown);
            this.gridViewPortfolio.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewPortfolio_MouseUp);
            this.gridViewPortfolio.DoubleClick += new System.EventHandler(this.gridViewPortfolio_DoubleClick);
            // 
            // gridColumnNariyuki2
            // 
            this.gridColumnNariyuki2.Caption = "成行";
            this.gridColumnNariyuki2.ColumnEdit = this.repositoryItemButtonEditAllNariyukiSend;
            this.gridColumnNariyuki2.MinWidth = 10;
            this.gridColumnNariyuki2.Name = "gridColumnNariyuki2";
            this.gridColumnNariyuki2.OptionsColumn.AllowFocus = false;
            this.gridColumnNariyuki2.Visible = true;
            this.gridColumnNariyuki2.VisibleIndex = 0;
            this.gridColumnNariyuki2.Width = 57;
            // 
            // repositoryItemButtonEditAllNariyukiSend
            // 
            this.repositoryItemButtonEditAllNariyukiSend.AutoHeight = false;
            serializableAppearanceObject45.Font = new System.Drawing.Font("Yu Gothic UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            serializableAppearanceObject45.Options.UseFont = true;
            this.repositoryItemButtonEditAllNariyukiSend.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成行", -1, true, true, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEditAllNariyukiSend.Name = "repositoryItemButtonEditAllNariyukiSend";
            this.repositoryItemButtonEditAllNariyukiSend.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.repositoryItemButtonEditAllNariyukiSend.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditAllNariyukiSend.Click += new System.EventHandler(this.repositoryItemButtonEditAllNariyukiSend_Click);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "銘柄名";
            this.gridColumn1.FieldName = "Name";
            this.gridColumn1.MinWidth = 10;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowFocus = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 114;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "銘柄コード";
            this.gridColumn2.FieldName = "Code";
            this.gridColumn2.MinWidth = 10;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 49;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "証券会社";
            this.gridColumn3.FieldName = "BrokerType";
            this.gridColumn3.MinWidth = 10;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowFocus = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 38;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "建玉区分";
            this.gridColumn4.FieldName = "TategyokuKbn";
            this.gridColumn4.MinWidth = 10;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowFocus = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 51;
            // 
            // gridColumnMarket
            // 
            this.gridColumnMarket.Caption = "市場1";
            this.gridColumnMarket.FieldName = "Market";
            this.gridColumnMarket.MinWidth = 10;
            this.gridColumnMarket.Name = "gridColumnMarket";
            this.gridColumnMarket.OptionsColumn.AllowFocus = false;
            this.gridColumnMarket.Visible = true;
            this.gridColumnMarket.VisibleIndex = 5;
            this.gridColumnMarket.Width = 52;
            // 
            // gridColumn19
            // 
            this.gridColumn19.Caption = "市場2";
            this.gridColumn19.FieldName = "SubMarket";
            this.gridColumn19.MinWidth = 10;
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.AllowFocus = false;
            this.gridColumn19.Visible = true;
            this.gridColumn19.VisibleIndex = 6;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "信用区分";
            this.gridColumn5.FieldName = "MarginKbn";
            this.gridColumn5.MinWidth = 10;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 7;
            this.gridColumn5.Width = 51;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "預り区分";
            this.gridColumn17.FieldName = "AzukariKbn";
            this.gridColumn17.MinWidth = 10;
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.AllowFocus = false;
            this.gridColumn17.Visible = true;
            this.gridColumn17.VisibleIndex = 8;
            this.gridColumn17.Width = 37;
            // 
            // gridColumnQty
            // 
            this.gridColumnQty.Caption = "数量";
            this.gridColumnQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.gridColumnQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnQty.FieldName = "Qty";
            this.gridColumnQty.MinWidth = 10;
            this.gridColumnQty.Name = "gridColumnQty";
            this.gridColumnQty.OptionsColumn.AllowFocus = false;
            this.gridColumnQty.Visible = true;
            this.gridColumnQty.VisibleIndex = 9;
            this.gridColumnQty.Width = 62;
            // 
            // gridColumnOrderedQty
            // 
            this.gridColumnOrderedQty.Caption = "注文済数量";
            this.gridColumnOrderedQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.gridColumnOrderedQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumnOrderedQty.FieldName = "OrderedQty";
            this.gridColumnOrderedQty.MinWidth = 10;
            this.gridColumnOrderedQty.Name = "gridColumnOrderedQty";
            this.gridColumnOrderedQty.OptionsColumn.AllowFocus = false;
            this.gridColumnOrderedQty.Visible = true;
            this.gridColumnOrderedQty.VisibleIndex = 10;
            this.gridColumnOrderedQty.Width = 51;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "建日";
            this.gridColumn8.DisplayFormat.FormatString = "yy/MM/dd";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn8.FieldName = "TradeDay";
            this.gridColumn8.MinWidth = 10;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowFocus = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 11;
            this.gridColumn8.Width = 48;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "返済期限";
            this.gridColumn6.DisplayFormat.FormatString = "yy/MM/dd";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "ExpireDay";
            this.gridColumn6.MinWidth = 10;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowFocus = false;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 12;
            this.gridColumn6.Width = 41;
            // 
            // gridColumnEarnings
            // 
            this.gridColumnEarnings.Caption = "決算日時";
            this.gridColumnEarnings.MinWidth = 10;
            this.gridColumnEarnings.Name = "gridColumnEarnings";
            this.gridColumnEarnings.OptionsColumn.AllowFocus = false;
            this.gridColumnEarnings.Visible = true;
            this.gridColumnEarnings.VisibleIndex = 13;
            this.gridColumnEarnings.Width = 61;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "諸経費";
            this.gridColumn9.DisplayFormat.FormatString = "{0:#,#.#}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn9.FieldName = "Expenses";
            this.gridColumn9.MinWidth = 10;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowFocus = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 14;
            this.gridColumn9.Width = 69;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "建単価";
            this.gridColumn10.DisplayFormat.FormatString = "{0:#,0.##}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn10.FieldName = "Price";
            this.gridColumn10.MinWidth = 10;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.AllowFocus = false;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 15;
            this.gridColumn10.Width = 73;
            // 
            // gridColumn20
            // 
            this.gridColumn20.Caption = "評価額";
            this.gridColumn20.DisplayFormat.FormatString = "{0:#,#.#}";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn20.FieldName = "MarketValue";
            this.gridColumn20.MinWidth = 10;
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.AllowFocus = false;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 16;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "現在値";
            this.gridColumn11.DisplayFormat.FormatString = "{0:#,#.#}";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn11.FieldName = "LastTrade";
            this.gridColumn11.MinWidth = 10;
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowFocus = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 17;
            this.gridColumn11.Width = 71;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "損益";
            this.gridColumn12.DisplayFormat.FormatString = "{0:+#,0.#;-#,0.#;#;0}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn12.FieldName = "ProfitAndLoss";
            this.gridColumn12.MinWidth = 10;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.AllowFocus = false;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 18;
            this.gridColumn12.Width = 64;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "損益(%)";
            this.gridColumn13.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0%}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn13.FieldName = "ProfitAndLossPer";
            this.gridColumn13.MinWidth = 10;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.AllowFocus = false;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 19;
            this.gridColumn13.Width = 55;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "当日陽線率";
            this.gridColumn7.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0%}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn7.FieldName = "WhiteCandlePer";
            this.gridColumn7.MinWidth = 10;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowFocus = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 20;
            this.gridColumn7.Width = 66;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "前日比率";
            this.gridColumn14.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0%}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn14.FieldName = "ChangePer";
            this.gridColumn14.MinWidth = 10;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.OptionsColumn.AllowFocus = false;
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 21;
            this.gridColumn14.Width = 78;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "気配値前日比";
            this.gridColumn22.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0%}";
            this.gridColumn22.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gridColumn22.FieldName = "KehaiChangePer";
            this.gridColumn22.MinWidth = 10;
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.AllowFocus = false;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 22;
            // 
            // repositoryItemTppSpinEditOrderQty
            // 
            this.repositoryItemTppSpinEditOrderQty.AutoHeight = false;
            this.repositoryItemTppSpinEditOrderQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", 16, true, true, false, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject49, serializableAppearanceObject50, serializableAppearanceObject51, serializableAppearanceObject52, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppSpinEditOrderQty.MaskSettings.Set("mask", "###,###,###");
            this.repositoryItemTppSpinEditOrderQty.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ValueUnchanged);
            this.repositoryItemTppSpinEditOrderQty.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppSpinEditOrderQty.Mode = tppcli.RepositoryItemTppSpinEdit.SpinMode.Qty;
            this.repositoryItemTppSpinEditOrderQty.Name = "repositoryItemTppSpinEditOrderQty";
            this.repositoryItemTppSpinEditOrderQty.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.repositoryItemTppSpinEditOrderQty.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppSpinEditOrderQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemSpinEditOrderQuantity_Spin);
            this.repositoryItemTppSpinEditOrderQty.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTppSpinEditOrderQty_EditValueChanging);
            this.repositoryItemTppSpinEditOrderQty.Enter += new System.EventHandler(this.repositoryItemTppSpinEditOrderQty_Enter);
            // 
            // repositoryItemTppSpinEditLimit
            // 
            this.repositoryItemTppSpinEditLimit.AutoHeight = false;
            this.repositoryItemTppSpinEditLimit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", 16, true, true, false, editorButtonImageOptions14, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject53, serializableAppearanceObject54, serializableAppearanceObject55, serializableAppearanceObject56, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemTppSpinEditLimit.MaskSettings.Set("mask", "###,###,###.##");
            this.repositoryItemTppSpinEditLimit.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.ValueUnchanged);
            this.repositoryItemTppSpinEditLimit.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppSpinEditLimit.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.repositoryItemTppSpinEditLimit.Mode = tppcli.RepositoryItemTppSpinEdit.SpinMode.Price;
            this.repositoryItemTppSpinEditLimit.Name = "repositoryItemTppSpinEditLimit";
            this.repositoryItemTppSpinEditLimit.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.repositoryItemTppSpinEditLimit.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppSpinEditLimit.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.repositoryItemSpinEditLimit_Spin);
            this.repositoryItemTppSpinEditLimit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemTppSpinEditLimit_EditValueChanging);
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // advBandedGridView
            // 
            this.advBandedGridView.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Yu Gothic UI", 20.25F);
            this.advBandedGridView.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.advBandedGridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Yu Gothic UI", 9F);
            this.advBandedGridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.advBandedGridView.Appearance.Row.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.advBandedGridView.Appearance.Row.Options.UseFont = true;
            this.advBandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand1,
            this.gridBand10,
            this.gridBand12,
            this.gridBand9,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand3,
            this.gridBand13,
            this.gridBand11,
            this.gridBand14,
            this.gridBand4,
            this.gridBand2});
            this.advBandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colName,
            this.colCode,
            this.colBrokerType,
            this.colTategyokuKbn,
            this.colMarginKbn,
            this.colQty,
            this.colOrderedQty,
            this.colTradeDay,
            this.colExpenses,
            this.colPrice,
            this.colLastTrade,
            this.colProfitAndLoss,
            this.colProfitAndLossPer,
            this.colOrderQty,
            this.colOrderPrice,
            this.colOrderCondition,
            this.colOrderPriority,
            this.colNariyukiAll,
            this.colNariyuki,
            this.colSasine});
            this.advBandedGridView.DetailHeight = 437;
            this.advBandedGridView.GridControl = this.gridControlPortfolio;
            this.advBandedGridView.Name = "advBandedGridView";
            this.advBandedGridView.OptionsBehavior.SmartVertScrollBar = false;
            this.advBandedGridView.OptionsCustomization.AllowFilter = false;
            this.advBandedGridView.OptionsCustomization.AllowGroup = false;
            this.advBandedGridView.OptionsDetail.SmartDetailExpand = false;
            this.advBandedGridView.OptionsFilter.AllowFilterEditor = false;
            this.advBandedGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.advBandedGridView.OptionsMenu.ShowAutoFilterRowItem = false;
            this.advBandedGridView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.advBandedGridView.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.advBandedGridView.OptionsSelection.MultiSelect = true;
            this.advBandedGridView.OptionsView.AllowHtmlDrawGroups = false;
            this.advBandedGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.advBandedGridView.OptionsView.EnableAppearanceOddRow = true;
            this.advBandedGridView.OptionsView.ShowBands = false;
            this.advBandedGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.advBandedGridView.OptionsView.ShowGroupPanel = false;
            this.advBandedGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.advBandedGridView.RowSeparatorHeight = 1;
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "gridBand8";
            this.gridBand8.Columns.Add(this.colNariyukiAll);
            this.gridBand8.MinWidth = 16;
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 0;
            this.gridBand8.Width = 86;
            // 
            // colNariyukiAll
            // 
            this.colNariyukiAll.Caption = "全成行";
            this.colNariyukiAll.ColumnEdit = this.repositoryItemButtonEditAllNariyukiSend;
            this.colNariyukiAll.MinWidth = 36;
            this.colNariyukiAll.Name = "colNariyukiAll";
            this.colNariyukiAll.Visible = true;
            this.colNariyukiAll.Width = 86;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "gridBand1";
            this.gridBand1.Columns.Add(this.colName);
            this.gridBand1.Columns.Add(this.colCode);
            this.gridBand1.MinWidth = 19;
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 1;
            this.gridBand1.Width = 106;
            // 
            // colName
            // 
            this.colName.Caption = "銘柄名";
            this.colName.FieldName = "Name";
            this.colName.MinWidth = 36;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowFocus = false;
            this.colName.Visible = true;
            this.colName.Width = 106;
            // 
            // colCode
            // 
            this.colCode.Caption = "銘柄コード";
            this.colCode.FieldName = "Code";
            this.colCode.MinWidth = 36;
            this.colCode.Name = "colCode";
            this.colCode.OptionsColumn.AllowFocus = false;
            this.colCode.RowIndex = 1;
            this.colCode.Visible = true;
            this.colCode.Width = 106;
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "gridBand10";
            this.gridBand10.Columns.Add(this.colOrderQty);
            this.gridBand10.MinWidth = 16;
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 2;
            this.gridBand10.Width = 66;
            // 
            // colOrderQty
            // 
            this.colOrderQty.Caption = "発注数量";
            this.colOrderQty.ColumnEdit = this.repositoryItemTppSpinEditOrderQty;
            this.colOrderQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colOrderQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOrderQty.FieldName = "OrderQty";
            this.colOrderQty.MinWidth = 36;
            this.colOrderQty.Name = "colOrderQty";
            this.colOrderQty.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderQty.Visible = true;
            this.colOrderQty.Width = 66;
            // 
            // gridBand12
            // 
            this.gridBand12.Caption = "gridBand12";
            this.gridBand12.Columns.Add(this.colOrderPrice);
            this.gridBand12.MinWidth = 12;
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.VisibleIndex = 3;
            this.gridBand12.Width = 60;
            // 
            // colOrderPrice
            // 
            this.colOrderPrice.Caption = "発注価格";
            this.colOrderPrice.ColumnEdit = this.repositoryItemTppSpinEditLimit;
            this.colOrderPrice.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colOrderPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOrderPrice.FieldName = "OrderPrice";
            this.colOrderPrice.MinWidth = 36;
            this.colOrderPrice.Name = "colOrderPrice";
            this.colOrderPrice.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderPrice.Visible = true;
            this.colOrderPrice.Width = 60;
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "gridBand9";
            this.gridBand9.Columns.Add(this.colNariyuki);
            this.gridBand9.Columns.Add(this.colSasine);
            this.gridBand9.MinWidth = 16;
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.VisibleIndex = 4;
            this.gridBand9.Width = 59;
            // 
            // colNariyuki
            // 
            this.colNariyuki.Caption = "成行";
            this.colNariyuki.ColumnEdit = this.repositoryItemButtonEditNariyuki;
            this.colNariyuki.MinWidth = 36;
            this.colNariyuki.Name = "colNariyuki";
            this.colNariyuki.Visible = true;
            this.colNariyuki.Width = 59;
            // 
            // colSasine
            // 
            this.colSasine.Caption = "指値";
            this.colSasine.ColumnEdit = this.repositoryItemButtonEditLimit;
            this.colSasine.MinWidth = 36;
            this.colSasine.Name = "colSasine";
            this.colSasine.RowIndex = 1;
            this.colSasine.Visible = true;
            this.colSasine.Width = 59;
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "gridBand5";
            this.gridBand5.Columns.Add(this.colOrderCondition);
            this.gridBand5.Columns.Add(this.colOrderPriority);
            this.gridBand5.MinWidth = 16;
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 5;
            this.gridBand5.Width = 58;
            // 
            // colOrderCondition
            // 
            this.colOrderCondition.Caption = "発注執行区分";
            this.colOrderCondition.ColumnEdit = this.repositoryItemComboBoxSikkouKubun;
            this.colOrderCondition.FieldName = "OrderCondition";
            this.colOrderCondition.MinWidth = 36;
            this.colOrderCondition.Name = "colOrderCondition";
            this.colOrderCondition.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderCondition.Visible = true;
            this.colOrderCondition.Width = 58;
            // 
            // colOrderPriority
            // 
            this.colOrderPriority.Caption = "発注優先順位";
            this.colOrderPriority.ColumnEdit = this.repositoryItemComboBoxClosePriority;
            this.colOrderPriority.FieldName = "OrderPriority";
            this.colOrderPriority.MinWidth = 36;
            this.colOrderPriority.Name = "colOrderPriority";
            this.colOrderPriority.RowIndex = 1;
            this.colOrderPriority.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colOrderPriority.Visible = true;
            this.colOrderPriority.Width = 58;
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "gridBand6";
            this.gridBand6.Columns.Add(this.colBrokerType);
            this.gridBand6.Columns.Add(this.colTradeDay);
            this.gridBand6.MinWidth = 16;
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 6;
            this.gridBand6.Width = 52;
            // 
            // colBrokerType
            // 
            this.colBrokerType.Caption = "証券会社";
            this.colBrokerType.FieldName = "BrokerType";
            this.colBrokerType.MinWidth = 36;
            this.colBrokerType.Name = "colBrokerType";
            this.colBrokerType.OptionsColumn.AllowFocus = false;
            this.colBrokerType.Visible = true;
            this.colBrokerType.Width = 52;
            // 
            // colTradeDay
            // 
            this.colTradeDay.Caption = "建日";
            this.colTradeDay.FieldName = "TradeDay";
            this.colTradeDay.MinWidth = 36;
            this.colTradeDay.Name = "colTradeDay";
            this.colTradeDay.OptionsColumn.AllowFocus = false;
            this.colTradeDay.RowIndex = 1;
            this.colTradeDay.Visible = true;
            this.colTradeDay.Width = 52;
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "gridBand7";
            this.gridBand7.Columns.Add(this.colTategyokuKbn);
            this.gridBand7.Columns.Add(this.colMarginKbn);
            this.gridBand7.MinWidth = 16;
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 7;
            this.gridBand7.Width = 48;
            // 
            // colTategyokuKbn
            // 
            this.colTategyokuKbn.Caption = "建玉区分";
            this.colTategyokuKbn.FieldName = "TategyokuKbn";
            this.colTategyokuKbn.MinWidth = 36;
            this.colTategyokuKbn.Name = "colTategyokuKbn";
            this.colTategyokuKbn.OptionsColumn.AllowFocus = false;
            this.colTategyokuKbn.Visible = true;
            this.colTategyokuKbn.Width = 48;
            // 
            // colMarginKbn
            // 
            this.colMarginKbn.Caption = "信用区分";
            this.colMarginKbn.FieldName = "MarginKbn";
            this.colMarginKbn.MinWidth = 36;
            this.colMarginKbn.Name = "colMarginKbn";
            this.colMarginKbn.OptionsColumn.AllowFocus = false;
            this.colMarginKbn.RowIndex = 1;
            this.colMarginKbn.Visible = true;
            this.colMarginKbn.Width = 48;
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "gridBand3";
            this.gridBand3.Columns.Add(this.colQty);
            this.gridBand3.MinWidth = 16;
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 8;
            this.gridBand3.Width = 58;
            // 
            // colQty
            // 
            this.colQty.Caption = "数量";
            this.colQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colQty.FieldName = "Qty";
            this.colQty.MinWidth = 36;
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowFocus = false;
            this.colQty.Visible = true;
            this.colQty.Width = 58;
            // 
            // gridBand13
            // 
            this.gridBand13.Caption = "gridBand13";
            this.gridBand13.Columns.Add(this.colPrice);
            this.gridBand13.MinWidth = 12;
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.VisibleIndex = 9;
            this.gridBand13.Width = 59;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "建単価";
            this.colPrice.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colPrice.FieldName = "Price";
            this.colPrice.MinWidth = 36;
            this.colPrice.Name = "colPrice";
            this.colPrice.OptionsColumn.AllowFocus = false;
            this.colPrice.Visible = true;
            this.colPrice.Width = 59;
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "gridBand11";
            this.gridBand11.Columns.Add(this.colOrderedQty);
            this.gridBand11.MinWidth = 16;
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.VisibleIndex = 10;
            this.gridBand11.Width = 61;
            // 
            // colOrderedQty
            // 
            this.colOrderedQty.Caption = "注文済数量";
            this.colOrderedQty.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colOrderedQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colOrderedQty.FieldName = "OrderedQty";
            this.colOrderedQty.MinWidth = 36;
            this.colOrderedQty.Name = "colOrderedQty";
            this.colOrderedQty.OptionsColumn.AllowFocus = false;
            this.colOrderedQty.Visible = true;
            this.colOrderedQty.Width = 61;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "gridBand14";
            this.gridBand14.Columns.Add(this.colLastTrade);
            this.gridBand14.MinWidth = 12;
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.VisibleIndex = 11;
            this.gridBand14.Width = 57;
            // 
            // colLastTrade
            // 
            this.colLastTrade.Caption = "現在値";
            this.colLastTrade.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colLastTrade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colLastTrade.FieldName = "LastTrade";
            this.colLastTrade.MinWidth = 36;
            this.colLastTrade.Name = "colLastTrade";
            this.colLastTrade.OptionsColumn.AllowFocus = false;
            this.colLastTrade.Visible = true;
            this.colLastTrade.Width = 57;
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "gridBand4";
            this.gridBand4.Columns.Add(this.colExpenses);
            this.gridBand4.MinWidth = 16;
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 12;
            this.gridBand4.Width = 55;
            // 
            // colExpenses
            // 
            this.colExpenses.Caption = "諸経費";
            this.colExpenses.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colExpenses.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colExpenses.FieldName = "Expenses";
            this.colExpenses.MinWidth = 36;
            this.colExpenses.Name = "colExpenses";
            this.colExpenses.OptionsColumn.AllowFocus = false;
            this.colExpenses.Visible = true;
            this.colExpenses.Width = 55;
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "gridBand2";
            this.gridBand2.Columns.Add(this.colProfitAndLoss);
            this.gridBand2.Columns.Add(this.colProfitAndLossPer);
            this.gridBand2.MinWidth = 16;
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 13;
            this.gridBand2.Width = 61;
            // 
            // colProfitAndLoss
            // 
            this.colProfitAndLoss.Caption = "損益";
            this.colProfitAndLoss.DisplayFormat.FormatString = "{0:#,0.#}";
            this.colProfitAndLoss.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProfitAndLoss.FieldName = "ProfitAndLoss";
            this.colProfitAndLoss.MinWidth = 36;
            this.colProfitAndLoss.Name = "colProfitAndLoss";
            this.colProfitAndLoss.OptionsColumn.AllowFocus = false;
            this.colProfitAndLoss.Visible = true;
            this.colProfitAndLoss.Width = 61;
            // 
            // colProfitAndLossPer
            // 
            this.colProfitAndLossPer.Caption = "損益(%)";
            this.colProfitAndLossPer.DisplayFormat.FormatString = "{0:+0.##%;-0.##%;0}";
            this.colProfitAndLossPer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProfitAndLossPer.FieldName = "ProfitAndLossPer";
            this.colProfitAndLossPer.MinWidth = 36;
            this.colProfitAndLossPer.Name = "colProfitAndLossPer";
            this.colProfitAndLossPer.OptionsColumn.AllowFocus = false;
            this.colProfitAndLossPer.RowIndex = 1;
            this.colProfitAndLossPer.Visible = true;
            this.colProfitAndLossPer.Width = 61;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControlPortfolio;
            this.gridView1.Name = "gridView1";
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemUpdate,
            this.barButtonItemCloseNariyuki,
            this.barButtonItemCloseHikenari,
            this.barButtonItemTrailingStop,
            this.barButtonItemActualDelivery,
            this.barButtonItemOpenCloseOrder,
            this.barButtonItemSelectAll,
            this.barButtonItemAddOrder,
            this.barButtonItemDeleteOrder,
            this.barButtonItemToolbar,
            this.barCheckItemToolBar,
            this.barButtonItemCloseAllTreeList,
            this.barButtonItemCloseTree,
            this.barButtonItemShowSortItemForm,
            this.barButtonItemAddAlert,
            this.barCheckItemAutoColumnWidth,
            this.barButtonItemClearSelfSort,
            this.barButtonItemUp,
            this.barButtonItemDown,
            this.barButtonItemGotoMSMarket,
            this.barButtonItemGotoMSChart,
            this.barButtonItemDispNariyukiButton,
            this.barSubItemMoveOtherPortfolio,
            this.barButtonItemRenameSubportfolio,
            this.barButtonItemAddSubportfolio,
            this.barButtonItemCloseHikenariZenba,
            this.barButtonItemCloseHikenariGoba});
            this.barManager1.MaxItemId = 32;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(1541, 318);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenCloseOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseNariyuki),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseHikenari),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActualDelivery),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTrailingStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseTree),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseAllTreeList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowSortItemForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToolbar)});
            this.bar1.Text = "Tools";
            // 
            // barButtonItemUpdate
            // 
            this.barButtonItemUpdate.Caption = "更新";
            this.barButtonItemUpdate.Id = 0;
            this.barButtonItemUpdate.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.Image")));
            this.barButtonItemUpdate.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdate.ImageOptions.LargeImage")));
            this.barButtonItemUpdate.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonItemUpdate.Name = "barButtonItemUpdate";
            this.barButtonItemUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdate_ItemClick);
            // 
            // barButtonItemOpenCloseOrder
            // 
            this.barButtonItemOpenCloseOrder.Caption = "返済注文入力";
            this.barButtonItemOpenCloseOrder.Id = 6;
            this.barButtonItemOpenCloseOrder.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenCloseOrder.ImageOptions.Image")));
            this.barButtonItemOpenCloseOrder.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenCloseOrder.ImageOptions.LargeImage")));
            this.barButtonItemOpenCloseOrder.Name = "barButtonItemOpenCloseOrder";
            this.barButtonItemOpenCloseOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenCloseOrder_ItemClick);
            // 
            // barButtonItemCloseNariyuki
            // 
            this.barButtonItemCloseNariyuki.Caption = "成行返済";
            this.barButtonItemCloseNariyuki.Id = 2;
            this.barButtonItemCloseNariyuki.ImageOptions.Image = global::tppcli.Properties.Resources.成行送信;
            this.barButtonItemCloseNariyuki.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.barButtonItemCloseNariyuki.Name = "barButtonItemCloseNariyuki";
            this.barButtonItemCloseNariyuki.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseNariyuki_ItemClick);
            // 
            // barButtonItemCloseHikenari
            // 
            this.barButtonItemCloseHikenari.Caption = "引成返済";
            this.barButtonItemCloseHikenari.Id = 3;
            this.barButtonItemCloseHikenari.ImageOptions.Image = global::tppcli.Properties.Resources.引成送信;
            this.barButtonItemCloseHikenari.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
            this.barButtonItemCloseHikenari.Name = "barButtonItemCloseHikenari";
            this.barButtonItemCloseHikenari.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseHikenari_ItemClick);
            // 
            // barButtonItemActualDelivery
            // 
            this.barButtonItemActualDelivery.Caption = "現引・現渡注文入力";
            this.barButtonItemActualDelivery.Hint = "現引・現渡注文入力";
            this.barButtonItemActualDelivery.Id = 5;
            this.barButtonItemActualDelivery.ImageOptions.Image = global::tppcli.Properties.Resources.現引現渡画面;
            this.barButtonItemActualDelivery.Name = "barButtonItemActualDelivery";
            this.barButtonItemActualDelivery.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemActualDelivery_ItemClick);
            // 
            // barButtonItemTrailingStop
            // 
            this.barButtonItemTrailingStop.Caption = "トレイリングストップ注文入力";
            this.barButtonItemTrailingStop.Id = 4;
            this.barButtonItemTrailingStop.ImageOptions.Image = global::tppcli.Properties.Resources.トレイリングストップ;
            this.barButtonItemTrailingStop.Name = "barButtonItemTrailingStop";
            this.barButtonItemTrailingStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTrailingStop_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            this.barButtonItemSelectAll.Caption = "全て選択";
            this.barButtonItemSelectAll.Id = 7;
            this.barButtonItemSelectAll.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.Image")));
            this.barButtonItemSelectAll.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.ImageOptions.LargeImage")));
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemCloseTree
            // 
            this.barButtonItemCloseTree.Caption = "詳細ツリーを開く/閉じる";
            this.barButtonItemCloseTree.Id = 14;
            this.barButtonItemCloseTree.ImageOptions.Image = global::tppcli.Properties.Resources.ツリー開く;
            this.barButtonItemCloseTree.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Space);
            this.barButtonItemCloseTree.Name = "barButtonItemCloseTree";
            this.barButtonItemCloseTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseTree_ItemClick);
            // 
            // barButtonItemCloseAllTreeList
            // 
            this.barButtonItemCloseAllTreeList.Caption = "全ての詳細ツリーを開く/閉じる";
            this.barButtonItemCloseAllTreeList.Id = 13;
            this.barButtonItemCloseAllTreeList.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemCloseAllTreeList.ImageOptions.Image")));
            this.barButtonItemCloseAllTreeList.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemCloseAllTreeList.ImageOptions.LargeImage")));
            this.barButtonItemCloseAllTreeList.Name = "barButtonItemCloseAllTreeList";
            this.barButtonItemCloseAllTreeList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseAllTreeList_ItemClick);
            // 
            // barCheckItemAutoColumnWidth
            // 
            this.barCheckItemAutoColumnWidth.Caption = "自動列幅";
            this.barCheckItemAutoColumnWidth.Id = 20;
            this.barCheckItemAutoColumnWidth.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.Image")));
            this.barCheckItemAutoColumnWidth.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemAutoColumnWidth.ImageOptions.LargeImage")));
            this.barCheckItemAutoColumnWidth.Name = "barCheckItemAutoColumnWidth";
            toolTipItem1.Text = "各列の自動列幅オン／オフ\r\n\r\nオンにすると列幅調整時にパネルの横幅に合わせて他の列幅が自動調整されます。\r\nオフにすると、各列幅は個別に設定出来ます。各列幅の合計がパネルの横幅を超えた分は横スクロールバーが表示されます。";
            superToolTip1.Items.Add(toolTipItem1);
            this.barCheckItemAutoColumnWidth.SuperTip = superToolTip1;
            this.barCheckItemAutoColumnWidth.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutoColumnWidth_CheckedChanged);
            // 
            // barButtonItemUp
            // 
            this.barButtonItemUp.Caption = "選択した建玉を上に移動";
            this.barButtonItemUp.Id = 22;
            this.barButtonItemUp.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.Image")));
            this.barButtonItemUp.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemUp.ImageOptions.LargeImage")));
            this.barButtonItemUp.Name = "barButtonItemUp";
            this.barButtonItemUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUp_ItemClick);
            // 
            // barButtonItemDown
            // 
            this.barButtonItemDown.Caption = "選択した建玉を下に移動";
            this.barButtonItemDown.Id = 23;
            this.barButtonItemDown.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.Image")));
            this.barButtonItemDown.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemDown.ImageOptions.LargeImage")));
            this.barButtonItemDown.Name = "barButtonItemDown";
            this.barButtonItemDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDown_ItemClick);
            // 
            // barButtonItemShowSortItemForm
            // 
            this.barButtonItemShowSortItemForm.Caption = "建玉振り分け設定";
            this.barButtonItemShowSortItemForm.Id = 17;
            this.barButtonItemShowSortItemForm.ImageOptions.Image = global::tppcli.Properties.Resources.振り分け;
            this.barButtonItemShowSortItemForm.Name = "barButtonItemShowSortItemForm";
            this.barButtonItemShowSortItemForm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowSortItemForm_ItemClick);
            // 
            // barButtonItemAddAlert
            // 
            this.barButtonItemAddAlert.Caption = "アラートに追加";
            this.barButtonItemAddAlert.Id = 18;
            this.barButtonItemAddAlert.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddAlert.ImageOptions.Image")));
            this.barButtonItemAddAlert.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddAlert.ImageOptions.LargeImage")));
            this.barButtonItemAddAlert.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
            this.barButtonItemAddAlert.Name = "barButtonItemAddAlert";
            this.barButtonItemAddAlert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddAlert_ItemClick);
            // 
            // barButtonItemToolbar
            // 
            this.barButtonItemToolbar.Caption = "ツールバーを閉じる";
            this.barButtonItemToolbar.Id = 10;
            this.barButtonItemToolbar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolbar.ImageOptions.Image")));
            this.barButtonItemToolbar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItemToolbar.ImageOptions.LargeImage")));
            this.barButtonItemToolbar.Name = "barButtonItemToolbar";
            this.barButtonItemToolbar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToolbar_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(1207, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 628);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(1207, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1207, 28);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // 
            // barButtonItemAddOrder
            // 
            this.barButtonItemAddOrder.Caption = "入力行追加";
            this.barButtonItemAddOrder.Id = 8;
            this.barButtonItemAddOrder.Name = "barButtonItemAddOrder";
            this.barButtonItemAddOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddOrder_ItemClick);
            // 
            // barButtonItemDeleteOrder
            // 
            this.barButtonItemDeleteOrder.Caption = "選択行削除";
            this.barButtonItemDeleteOrder.Id = 9;
            this.barButtonItemDeleteOrder.Name = "barButtonItemDeleteOrder";
            this.barButtonItemDeleteOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteOrder_ItemClick);
            // 
            // barCheckItemToolBar
            // 
            this.barCheckItemToolBar.Caption = "ツールバー";
            this.barCheckItemToolBar.Id = 12;
            this.barCheckItemToolBar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolBar.ImageOptions.Image")));
            this.barCheckItemToolBar.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barCheckItemToolBar.ImageOptions.LargeImage")));
            this.barCheckItemToolBar.Name = "barCheckItemToolBar";
            this.barCheckItemToolBar.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemToolBar_CheckedChanged);
            // 
            // barButtonItemClearSelfSort
            // 
            this.barButtonItemClearSelfSort.Caption = "手動並び替えをクリア";
            this.barButtonItemClearSelfSort.Id = 21;
            this.barButtonItemClearSelfSort.Name = "barButtonItemClearSelfSort";
            this.barButtonItemClearSelfSort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClearSelfSort_ItemClick);
            // 
            // barButtonItemGotoMSMarket
            // 
            this.barButtonItemGotoMSMarket.Caption = "マケスピの市況で開く";
            this.barButtonItemGotoMSMarket.Id = 24;
            this.barButtonItemGotoMSMarket.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItemGotoMSMarket.Name = "barButtonItemGotoMSMarket";
            this.barButtonItemGotoMSMarket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGotoMSMarket_ItemClick);
            // 
            // barButtonItemGotoMSChart
            // 
            this.barButtonItemGotoMSChart.Caption = "マケスピのチャートで開く";
            this.barButtonItemGotoMSChart.Id = 25;
            this.barButtonItemGotoMSChart.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.barButtonItemGotoMSChart.Name = "barButtonItemGotoMSChart";
            this.barButtonItemGotoMSChart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGotoMSChart_ItemClick);
            // 
            // barButtonItemDispNariyukiButton
            // 
            this.barButtonItemDispNariyukiButton.Caption = "成行ボタン表示/非表示";
            this.barButtonItemDispNariyukiButton.Id = 26;
            this.barButtonItemDispNariyukiButton.Name = "barButtonItemDispNariyukiButton";
            this.barButtonItemDispNariyukiButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispNariyukiButton_ItemClick);
            // 
            // barSubItemMoveOtherPortfolio
            // 
            this.barSubItemMoveOtherPortfolio.Caption = "選択した建玉を他ポートフォリオに移動する";
            this.barSubItemMoveOtherPortfolio.Id = 27;
            this.barSubItemMoveOtherPortfolio.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barSubItemMoveOtherPortfolio.ImageOptions.Image")));
            this.barSubItemMoveOtherPortfolio.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barSubItemMoveOtherPortfolio.ImageOptions.LargeImage")));
            this.barSubItemMoveOtherPortfolio.Name = "barSubItemMoveOtherPortfolio";
            // 
            // barButtonItemRenameSubportfolio
            // 
            this.barButtonItemRenameSubportfolio.Caption = "サブポートフォリオの名前変更";
            this.barButtonItemRenameSubportfolio.Id = 28;
            this.barButtonItemRenameSubportfolio.Name = "barButtonItemRenameSubportfolio";
            this.barButtonItemRenameSubportfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRenameSubportfolio_ItemClick);
            // 
            // barButtonItemAddSubportfolio
            // 
            this.barButtonItemAddSubportfolio.Caption = "サブポートフォリオパネルを追加";
            this.barButtonItemAddSubportfolio.Id = 29;
            this.barButtonItemAddSubportfolio.Name = "barButtonItemAddSubportfolio";
            this.barButtonItemAddSubportfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddSubportfolio_ItemClick);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseTree, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseAllTreeList),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutoColumnWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDispNariyukiButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemToolBar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGotoMSMarket, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGotoMSChart),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemMoveOtherPortfolio, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowSortItemForm),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRenameSubportfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClearSelfSort),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddSubportfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseNariyuki),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseHikenari),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseHikenariZenba),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseHikenariGoba),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTrailingStop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemActualDelivery),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenCloseOrder, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // gridColumnPortfolioNariyuki
            // 
            this.gridColumnPortfolioNariyuki.Caption = "成行";
            this.gridColumnPortfolioNariyuki.Name = "gridColumnPortfolioNariyuki";
            this.gridColumnPortfolioNariyuki.OptionsColumn.AllowFocus = false;
            this.gridColumnPortfolioNariyuki.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnPortfolioNariyuki.OptionsColumn.ReadOnly = true;
            this.gridColumnPortfolioNariyuki.OptionsFilter.AllowFilter = false;
            this.gridColumnPortfolioNariyuki.Width = 36;
            // 
            // popupMenuDetailTab
            // 
            this.popupMenuDetailTab.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddOrder, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseTree)});
            this.popupMenuDetailTab.Manager = this.barManager1;
            this.popupMenuDetailTab.Name = "popupMenuDetailTab";
            this.popupMenuDetailTab.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuDetailTab_BeforePopup);
            // 
            // dragDropEvents1
            // 
            this.dragDropEvents1.DragOver += new DevExpress.Utils.DragDrop.DragOverEventHandler(this.DragDropEvents1_DragOver);
            this.dragDropEvents1.DragDrop += new DevExpress.Utils.DragDrop.DragDropEventHandler(this.dragDropEvents1_DragDrop);
            // 
            // barButtonItemCloseHikenariZenba
            // 
            this.barButtonItemCloseHikenariZenba.Caption = "引成返済（前場）";
            this.barButtonItemCloseHikenariZenba.Id = 30;
            this.barButtonItemCloseHikenariZenba.ImageOptions.Image = global::tppcli.Properties.Resources.引成送信;
            this.barButtonItemCloseHikenariZenba.Name = "barButtonItemCloseHikenariZenba";
            this.barButtonItemCloseHikenariZenba.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseHikenariZenba_ItemClick);
            // 
            // barButtonItemCloseHikenariGoba
            // 
            this.barButtonItemCloseHikenariGoba.Caption = "引成返済（後場）";
            this.barButtonItemCloseHikenariGoba.Id = 31;
            this.barButtonItemCloseHikenariGoba.ImageOptions.Image = global::tppcli.Properties.Resources.引成送信;
            this.barButtonItemCloseHikenariGoba.Name = "barButtonItemCloseHikenariGoba";
            this.barButtonItemCloseHikenariGoba.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseHikenariGoba_ItemClick);
            // 
            // PortfolioControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.gridControlPortfolio);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128))); ;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PortfolioControl";
            this.Size = new System.Drawing.Size(1207, 628);
            this.Load += new System.EventHandler(this.PortfolioControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInputOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxMarket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppQtySpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppPriceSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxSikkouKubun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxClosePriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditNariyuki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditAllNariyukiSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditOrderQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advBandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDetailTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.virtualServerModeSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
