using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using tppcli;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WebSocket4Net;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NDde.Client;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;
using System.Web.UI;
using DevExpress.XtraEditors.ViewInfo;

namespace tppcli
{
    public partial class InputCloseOrder : XtraForm
    {
        #region InitializeComponent
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject50 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions14 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject51 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject53 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject54 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputCloseOrder));
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMarket = new DevExpress.XtraEditors.LabelControl();
            this.textEditCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditBroker = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.textEditUnit = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditMarket = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewFuture = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnFutureTradeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFuturePrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFutureSellQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTppSpinEditSellQty = new tppcli.RepositoryItemTppSpinEdit();
            this.gridViewGenbutu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSellQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridViewMargin = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnMarket = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMarginKbn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnTradeDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMarginPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnMarginSellQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textEditQty = new DevExpress.XtraEditors.ButtonEdit();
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
            this.buttonQtyLargeSpinDown = new System.Windows.Forms.Button();
            this.comboBoxEditPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonQtyLargeSpinUp = new System.Windows.Forms.Button();
            this.buttonQtySmallSpinDown = new System.Windows.Forms.Button();
            this.buttonQtySmallSpinUp = new System.Windows.Forms.Button();
            this.simpleButtonCloseAll = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.buttonPriceLargeSpinDown = new System.Windows.Forms.Button();
            this.buttonPriceLargeSpinUp = new System.Windows.Forms.Button();
            this.textEditPrice = new DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEditOrderCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.buttonPriceSpinDown = new System.Windows.Forms.Button();
            this.buttonPriceSpinUp = new System.Windows.Forms.Button();
            this.radioButtonSasine = new System.Windows.Forms.RadioButton();
            this.radioButtonNariyuki = new System.Windows.Forms.RadioButton();
            this.groupBoxSpecificTime = new System.Windows.Forms.GroupBox();
            this.checkBoxSpecificTime = new System.Windows.Forms.CheckBox();
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.groupBoxGyakusasine = new System.Windows.Forms.GroupBox();
            this.tppSpinEditTriggerPrice = new tppcli.TppPriceSpinEdit();
            this.checkBoxGyakusasine = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxEditGyakusasineCondition = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ButtonSpecificBroker = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSend = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButtonDuplicate = new DevExpress.XtraEditors.DropDownButton();
            this.comboBoxEditAzukariKbn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.tppPriceSpinEditTSTarget = new tppcli.TppPriceSpinEdit();
            this.tppPriceSpinEditTSInitTriggerPrice = new tppcli.TppPriceSpinEdit();
            this.buttonEditTSThreshold = new DevExpress.XtraEditors.ButtonEdit();
            this.textEditTSAttainment = new DevExpress.XtraEditors.TextEdit();
            this.textEditTSCurrentTriggerPrice = new DevExpress.XtraEditors.TextEdit();
            this.checkButtonDispBoard = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonDispOrder = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonDispInfo = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonDispUnit = new DevExpress.XtraEditors.CheckButton();
            this.boardInfo1 = new tppcli.BoardControl.BoardInfo();
            this.boardBase1 = new tppcli.BoardControl.BoardBase();
            this.checkButtonCloseWhenSend = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonDisplayInputCloseOrderExtension = new DevExpress.XtraEditors.CheckButton();
            this.comboBoxEditSOR = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBroker.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditSellQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGenbutu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMargin)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).BeginInit();
            this.groupBoxSpecificTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            this.groupBoxGyakusasine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSTarget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSInitTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTSThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTSAttainment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTSCurrentTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(4, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 12);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "銘柄コード";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(178, 8);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 12);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "単元株数";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(4, 32);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 12);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "銘柄名";
            // 
            // labelControlMarket
            // 
            this.labelControlMarket.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControlMarket.Appearance.Options.UseFont = true;
            this.labelControlMarket.Location = new System.Drawing.Point(4, 55);
            this.labelControlMarket.Name = "labelControlMarket";
            this.labelControlMarket.Size = new System.Drawing.Size(24, 12);
            this.labelControlMarket.TabIndex = 7;
            this.labelControlMarket.Text = "市場";
            // 
            // textEditCode
            // 
            this.textEditCode.Location = new System.Drawing.Point(61, 5);
            this.textEditCode.Name = "textEditCode";
            this.textEditCode.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditCode.Properties.Appearance.Options.UseFont = true;
            this.textEditCode.Properties.ReadOnly = true;
            this.textEditCode.Size = new System.Drawing.Size(48, 18);
            this.textEditCode.TabIndex = 1;
            // 
            // textEditBroker
            // 
            this.textEditBroker.Location = new System.Drawing.Point(124, 5);
            this.textEditBroker.Name = "textEditBroker";
            this.textEditBroker.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditBroker.Properties.Appearance.Options.UseFont = true;
            this.textEditBroker.Properties.ReadOnly = true;
            this.textEditBroker.Size = new System.Drawing.Size(48, 18);
            this.textEditBroker.TabIndex = 2;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(61, 29);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditName.Properties.Appearance.Options.UseFont = true;
            this.textEditName.Properties.ReadOnly = true;
            this.textEditName.Size = new System.Drawing.Size(221, 18);
            this.textEditName.TabIndex = 6;
            // 
            // textEditUnit
            // 
            this.textEditUnit.Location = new System.Drawing.Point(232, 5);
            this.textEditUnit.Name = "textEditUnit";
            this.textEditUnit.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditUnit.Properties.Appearance.Options.UseFont = true;
            this.textEditUnit.Properties.ReadOnly = true;
            this.textEditUnit.Size = new System.Drawing.Size(50, 18);
            this.textEditUnit.TabIndex = 4;
            // 
            // comboBoxEditMarket
            // 
            this.comboBoxEditMarket.Location = new System.Drawing.Point(61, 54);
            this.comboBoxEditMarket.Name = "comboBoxEditMarket";
            this.comboBoxEditMarket.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditMarket.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditMarket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMarket.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMarket.Size = new System.Drawing.Size(106, 19);
            this.comboBoxEditMarket.TabIndex = 8;
            this.comboBoxEditMarket.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditMarket_SelectedIndexChanged);
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(4, 79);
            this.gridControl1.MainView = this.gridViewFuture;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTppSpinEditSellQty});
            this.gridControl1.Size = new System.Drawing.Size(298, 119);
            this.gridControl1.TabIndex = 10;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFuture,
            this.gridViewGenbutu,
            this.gridViewMargin});
            this.gridControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl1_MouseDown);
            // 
            // gridViewFuture
            // 
            this.gridViewFuture.Appearance.HeaderPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gridViewFuture.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewFuture.Appearance.Row.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gridViewFuture.Appearance.Row.Options.UseFont = true;
            this.gridViewFuture.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnFutureTradeDate,
            this.gridColumnFuturePrice,
            this.gridColumn5,
            this.gridColumnFutureSellQty});
            this.gridViewFuture.GridControl = this.gridControl1;
            this.gridViewFuture.Name = "gridViewFuture";
            this.gridViewFuture.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewFuture.OptionsCustomization.AllowFilter = false;
            this.gridViewFuture.OptionsView.ShowGroupPanel = false;
            this.gridViewFuture.OptionsView.ShowIndicator = false;
            this.gridViewFuture.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // gridColumnFutureTradeDate
            // 
            this.gridColumnFutureTradeDate.Caption = "建日";
            this.gridColumnFutureTradeDate.DisplayFormat.FormatString = "d";
            this.gridColumnFutureTradeDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnFutureTradeDate.FieldName = "建日";
            this.gridColumnFutureTradeDate.Name = "gridColumnFutureTradeDate";
            this.gridColumnFutureTradeDate.OptionsColumn.AllowEdit = false;
            this.gridColumnFutureTradeDate.OptionsColumn.AllowFocus = false;
            this.gridColumnFutureTradeDate.OptionsColumn.ReadOnly = true;
            this.gridColumnFutureTradeDate.Visible = true;
            this.gridColumnFutureTradeDate.VisibleIndex = 0;
            this.gridColumnFutureTradeDate.Width = 70;
            // 
            // gridColumnFuturePrice
            // 
            this.gridColumnFuturePrice.Caption = "建単価";
            this.gridColumnFuturePrice.DisplayFormat.FormatString = "{0:#,0.##}";
            this.gridColumnFuturePrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnFuturePrice.FieldName = "単価";
            this.gridColumnFuturePrice.Name = "gridColumnFuturePrice";
            this.gridColumnFuturePrice.OptionsColumn.AllowEdit = false;
            this.gridColumnFuturePrice.OptionsColumn.AllowFocus = false;
            this.gridColumnFuturePrice.OptionsColumn.ReadOnly = true;
            this.gridColumnFuturePrice.Visible = true;
            this.gridColumnFuturePrice.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "保有数";
            this.gridColumn5.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "株数";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.AllowFocus = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 74;
            // 
            // gridColumnFutureSellQty
            // 
            this.gridColumnFutureSellQty.Caption = "返済数";
            this.gridColumnFutureSellQty.ColumnEdit = this.repositoryItemTppSpinEditSellQty;
            this.gridColumnFutureSellQty.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumnFutureSellQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnFutureSellQty.FieldName = "返済数";
            this.gridColumnFutureSellQty.Name = "gridColumnFutureSellQty";
            this.gridColumnFutureSellQty.Visible = true;
            this.gridColumnFutureSellQty.VisibleIndex = 3;
            // 
            // repositoryItemTppSpinEditSellQty
            // 
            this.repositoryItemTppSpinEditSellQty.AutoHeight = false;
            this.repositoryItemTppSpinEditSellQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemTppSpinEditSellQty.MaskSettings.Set("mask", "###,###,###");
            this.repositoryItemTppSpinEditSellQty.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.FormatEmptyValue);
            this.repositoryItemTppSpinEditSellQty.MaskSettings.Set("hideInsignificantZeros", true);
            this.repositoryItemTppSpinEditSellQty.Mode = tppcli.RepositoryItemTppSpinEdit.SpinMode.Qty;
            this.repositoryItemTppSpinEditSellQty.Name = "repositoryItemTppSpinEditSellQty";
            this.repositoryItemTppSpinEditSellQty.UseMaskAsDisplayFormat = true;
            this.repositoryItemTppSpinEditSellQty.EditValueChanged += new System.EventHandler(this.repositoryItemTppSpinEditSellQty_EditValueChanged);
            // 
            // gridViewGenbutu
            // 
            this.gridViewGenbutu.Appearance.HeaderPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gridViewGenbutu.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewGenbutu.Appearance.Row.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.gridViewGenbutu.Appearance.Row.Options.UseFont = true;
            this.gridViewGenbutu.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnPrice,
            this.gridColumnQty,
            this.gridColumnSellQty});
            this.gridViewGenbutu.GridControl = this.gridControl1;
            this.gridViewGenbutu.Name = "gridViewGenbutu";
            this.gridViewGenbutu.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewGenbutu.OptionsCustomization.AllowFilter = false;
            this.gridViewGenbutu.OptionsView.ShowGroupPanel = false;
            this.gridViewGenbutu.OptionsView.ShowIndicator = false;
            this.gridViewGenbutu.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // gridColumnPrice
            // 
            this.gridColumnPrice.Caption = "買単価";
            this.gridColumnPrice.DisplayFormat.FormatString = "{0:#,0.##}";
            this.gridColumnPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPrice.FieldName = "単価";
            this.gridColumnPrice.Name = "gridColumnPrice";
            this.gridColumnPrice.OptionsColumn.AllowEdit = false;
            this.gridColumnPrice.OptionsColumn.AllowFocus = false;
            this.gridColumnPrice.OptionsColumn.ReadOnly = true;
            this.gridColumnPrice.Visible = true;
            this.gridColumnPrice.VisibleIndex = 0;
            this.gridColumnPrice.Width = 82;
            // 
            // gridColumnQty
            // 
            this.gridColumnQty.Caption = "保有株数";
            this.gridColumnQty.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumnQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnQty.FieldName = "株数";
            this.gridColumnQty.Name = "gridColumnQty";
            this.gridColumnQty.OptionsColumn.AllowEdit = false;
            this.gridColumnQty.OptionsColumn.AllowFocus = false;
            this.gridColumnQty.OptionsColumn.ReadOnly = true;
            this.gridColumnQty.Visible = true;
            this.gridColumnQty.VisibleIndex = 1;
            this.gridColumnQty.Width = 97;
            // 
            // gridColumnSellQty
            // 
            this.gridColumnSellQty.Caption = "売却株数";
            this.gridColumnSellQty.ColumnEdit = this.repositoryItemTppSpinEditSellQty;
            this.gridColumnSellQty.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumnSellQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnSellQty.FieldName = "返済数";
            this.gridColumnSellQty.Name = "gridColumnSellQty";
            this.gridColumnSellQty.Visible = true;
            this.gridColumnSellQty.VisibleIndex = 2;
            this.gridColumnSellQty.Width = 93;
            // 
            // gridViewMargin
            // 
            this.gridViewMargin.Appearance.HeaderPanel.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gridViewMargin.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridViewMargin.Appearance.Row.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gridViewMargin.Appearance.Row.Options.UseFont = true;
            this.gridViewMargin.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnMarket,
            this.gridColumnMarginKbn,
            this.gridColumnTradeDate,
            this.gridColumnMarginPrice,
            this.gridColumn2,
            this.gridColumnMarginSellQty});
            this.gridViewMargin.GridControl = this.gridControl1;
            this.gridViewMargin.Name = "gridViewMargin";
            this.gridViewMargin.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMargin.OptionsCustomization.AllowFilter = false;
            this.gridViewMargin.OptionsView.ShowGroupPanel = false;
            this.gridViewMargin.OptionsView.ShowIndicator = false;
            this.gridViewMargin.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridView_RowCellStyle);
            // 
            // gridColumnMarket
            // 
            this.gridColumnMarket.Caption = "市場";
            this.gridColumnMarket.FieldName = "市場";
            this.gridColumnMarket.Name = "gridColumnMarket";
            this.gridColumnMarket.OptionsColumn.AllowEdit = false;
            this.gridColumnMarket.OptionsColumn.AllowFocus = false;
            this.gridColumnMarket.OptionsColumn.ReadOnly = true;
            this.gridColumnMarket.Visible = true;
            this.gridColumnMarket.VisibleIndex = 0;
            this.gridColumnMarket.Width = 42;
            // 
            // gridColumnMarginKbn
            // 
            this.gridColumnMarginKbn.Caption = "信用区分";
            this.gridColumnMarginKbn.FieldName = "信用区分";
            this.gridColumnMarginKbn.Name = "gridColumnMarginKbn";
            this.gridColumnMarginKbn.OptionsColumn.AllowEdit = false;
            this.gridColumnMarginKbn.OptionsColumn.AllowFocus = false;
            this.gridColumnMarginKbn.OptionsColumn.ReadOnly = true;
            this.gridColumnMarginKbn.Visible = true;
            this.gridColumnMarginKbn.VisibleIndex = 1;
            this.gridColumnMarginKbn.Width = 32;
            // 
            // gridColumnTradeDate
            // 
            this.gridColumnTradeDate.Caption = "建日";
            this.gridColumnTradeDate.DisplayFormat.FormatString = "yy/MM/dd";
            this.gridColumnTradeDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnTradeDate.FieldName = "建日";
            this.gridColumnTradeDate.Name = "gridColumnTradeDate";
            this.gridColumnTradeDate.OptionsColumn.AllowEdit = false;
            this.gridColumnTradeDate.OptionsColumn.AllowFocus = false;
            this.gridColumnTradeDate.OptionsColumn.ReadOnly = true;
            this.gridColumnTradeDate.Visible = true;
            this.gridColumnTradeDate.VisibleIndex = 2;
            this.gridColumnTradeDate.Width = 46;
            // 
            // gridColumnMarginPrice
            // 
            this.gridColumnMarginPrice.Caption = "建単価";
            this.gridColumnMarginPrice.DisplayFormat.FormatString = "{0:#,0.##}";
            this.gridColumnMarginPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnMarginPrice.FieldName = "単価";
            this.gridColumnMarginPrice.Name = "gridColumnMarginPrice";
            this.gridColumnMarginPrice.OptionsColumn.AllowEdit = false;
            this.gridColumnMarginPrice.OptionsColumn.AllowFocus = false;
            this.gridColumnMarginPrice.OptionsColumn.ReadOnly = true;
            this.gridColumnMarginPrice.Visible = true;
            this.gridColumnMarginPrice.VisibleIndex = 3;
            this.gridColumnMarginPrice.Width = 48;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "建株数";
            this.gridColumn2.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "株数";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowFocus = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            this.gridColumn2.Width = 58;
            // 
            // gridColumnMarginSellQty
            // 
            this.gridColumnMarginSellQty.Caption = "返済株数";
            this.gridColumnMarginSellQty.ColumnEdit = this.repositoryItemTppSpinEditSellQty;
            this.gridColumnMarginSellQty.DisplayFormat.FormatString = "{0:#,#}";
            this.gridColumnMarginSellQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnMarginSellQty.FieldName = "返済数";
            this.gridColumnMarginSellQty.Name = "gridColumnMarginSellQty";
            this.gridColumnMarginSellQty.Visible = true;
            this.gridColumnMarginSellQty.VisibleIndex = 5;
            this.gridColumnMarginSellQty.Width = 68;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textEditQty);
            this.groupBox1.Controls.Add(this.buttonQtyLargeSpinDown);
            this.groupBox1.Controls.Add(this.comboBoxEditPriority);
            this.groupBox1.Controls.Add(this.buttonQtyLargeSpinUp);
            this.groupBox1.Controls.Add(this.buttonQtySmallSpinDown);
            this.groupBox1.Controls.Add(this.buttonQtySmallSpinUp);
            this.groupBox1.Location = new System.Drawing.Point(4, 198);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(229, 58);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "注文株数";
            // 
            // textEditQty
            // 
            this.textEditQty.Location = new System.Drawing.Point(85, 19);
            this.textEditQty.MenuManager = this.barManager1;
            this.textEditQty.Name = "textEditQty";
            this.textEditQty.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditQty.Properties.Appearance.Options.UseFont = true;
            this.textEditQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, serializableAppearanceObject8, serializableAppearanceObject9, serializableAppearanceObject10, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditQty.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditQty.Properties.MaskSettings.Set("mask", "###,###,###,###");
            this.textEditQty.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditQty.Properties.UseMaskAsDisplayFormat = true;
            this.textEditQty.Size = new System.Drawing.Size(83, 24);
            this.textEditQty.TabIndex = 34;
            this.textEditQty.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditQty_ButtonClick);
            this.textEditQty.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditQty_Spin);
            this.textEditQty.EditValueChanged += new System.EventHandler(this.textEditQty_EditValueChanged);
            this.textEditQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditQty_KeyDown);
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
            this.barDockControlTop.Size = new System.Drawing.Size(306, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 488);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(306, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 488);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(306, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 488);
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
            // buttonQtyLargeSpinDown
            // 
            this.buttonQtyLargeSpinDown.Location = new System.Drawing.Point(199, 33);
            this.buttonQtyLargeSpinDown.Name = "buttonQtyLargeSpinDown";
            this.buttonQtyLargeSpinDown.Size = new System.Drawing.Size(24, 22);
            this.buttonQtyLargeSpinDown.TabIndex = 4;
            this.buttonQtyLargeSpinDown.TabStop = false;
            this.buttonQtyLargeSpinDown.Text = "▽";
            this.buttonQtyLargeSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinDown.Click += new System.EventHandler(this.buttonQtyLargeSpinDown_Click);
            // 
            // comboBoxEditPriority
            // 
            this.comboBoxEditPriority.Location = new System.Drawing.Point(6, 22);
            this.comboBoxEditPriority.Name = "comboBoxEditPriority";
            this.comboBoxEditPriority.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditPriority.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPriority.Properties.Items.AddRange(new object[] {
            "個別指定",
            "単価益順",
            "単価損順",
            "建日古い順",
            "建日新しい順"});
            this.comboBoxEditPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditPriority.Size = new System.Drawing.Size(73, 19);
            toolTipItem7.Text = "単価損益順、建日古い、新しい順の指定で表示されている建玉指定は目安です。\r\n実際には、発注された時に証券会社側で建玉が指定された順で決定されます。" +
    "\r\n※ GMOクリック証券の信用返済は、返済優先順位指定が証券会社側に実装されていないのでT++上での指定順です。" +
    "\r\n※ 現引、現渡の場合はT++での指定順です。";
            superToolTip4.Items.Add(toolTipItem7);
            this.comboBoxEditPriority.SuperTip = superToolTip4;
            this.comboBoxEditPriority.TabIndex = 0;
            this.comboBoxEditPriority.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPriority_SelectedIndexChanged);
            // 
            // buttonQtyLargeSpinUp
            // 
            this.buttonQtyLargeSpinUp.Location = new System.Drawing.Point(199, 11);
            this.buttonQtyLargeSpinUp.Name = "buttonQtyLargeSpinUp";
            this.buttonQtyLargeSpinUp.Size = new System.Drawing.Size(24, 22);
            this.buttonQtyLargeSpinUp.TabIndex = 3;
            this.buttonQtyLargeSpinUp.TabStop = false;
            this.buttonQtyLargeSpinUp.Text = "△";
            this.buttonQtyLargeSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtyLargeSpinUp.Click += new System.EventHandler(this.buttonQtyLargeSpinUp_Click);
            // 
            // buttonQtySmallSpinDown
            // 
            this.buttonQtySmallSpinDown.Location = new System.Drawing.Point(170, 33);
            this.buttonQtySmallSpinDown.Name = "buttonQtySmallSpinDown";
            this.buttonQtySmallSpinDown.Size = new System.Drawing.Size(24, 22);
            this.buttonQtySmallSpinDown.TabIndex = 2;
            this.buttonQtySmallSpinDown.TabStop = false;
            this.buttonQtySmallSpinDown.Text = "▼";
            this.buttonQtySmallSpinDown.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinDown.Click += new System.EventHandler(this.buttonQtySmallSpinDown_Click);
            // 
            // buttonQtySmallSpinUp
            // 
            this.buttonQtySmallSpinUp.Location = new System.Drawing.Point(170, 11);
            this.buttonQtySmallSpinUp.Name = "buttonQtySmallSpinUp";
            this.buttonQtySmallSpinUp.Size = new System.Drawing.Size(24, 22);
            this.buttonQtySmallSpinUp.TabIndex = 1;
            this.buttonQtySmallSpinUp.TabStop = false;
            this.buttonQtySmallSpinUp.Text = "▲";
            this.buttonQtySmallSpinUp.UseVisualStyleBackColor = true;
            this.buttonQtySmallSpinUp.Click += new System.EventHandler(this.buttonQtySmallSpinUp_Click);
            // 
            // simpleButtonCloseAll
            // 
            this.simpleButtonCloseAll.Location = new System.Drawing.Point(244, 204);
            this.simpleButtonCloseAll.Name = "simpleButtonCloseAll";
            this.simpleButtonCloseAll.Size = new System.Drawing.Size(58, 23);
            this.simpleButtonCloseAll.TabIndex = 12;
            this.simpleButtonCloseAll.Text = "全部返済";
            this.simpleButtonCloseAll.Click += new System.EventHandler(this.simpleButtonCloseAll_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(243, 233);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(59, 23);
            this.simpleButtonClear.TabIndex = 13;
            this.simpleButtonClear.Text = "クリア";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.buttonPriceLargeSpinDown);
            this.groupBox5.Controls.Add(this.buttonPriceLargeSpinUp);
            this.groupBox5.Controls.Add(this.textEditPrice);
            this.groupBox5.Controls.Add(this.comboBoxEditOrderCondition);
            this.groupBox5.Controls.Add(this.buttonPriceSpinDown);
            this.groupBox5.Controls.Add(this.buttonPriceSpinUp);
            this.groupBox5.Controls.Add(this.radioButtonSasine);
            this.groupBox5.Controls.Add(this.radioButtonNariyuki);
            this.groupBox5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox5.Location = new System.Drawing.Point(4, 261);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(298, 73);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "注文方法";
            // 
            // buttonPriceLargeSpinDown
            // 
            this.buttonPriceLargeSpinDown.Location = new System.Drawing.Point(271, 47);
            this.buttonPriceLargeSpinDown.Name = "buttonPriceLargeSpinDown";
            this.buttonPriceLargeSpinDown.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceLargeSpinDown.TabIndex = 37;
            this.buttonPriceLargeSpinDown.TabStop = false;
            this.buttonPriceLargeSpinDown.Text = "▽";
            this.buttonPriceLargeSpinDown.UseVisualStyleBackColor = true;
            this.buttonPriceLargeSpinDown.Click += new System.EventHandler(this.buttonPriceLargeSpinDown_Click);
            // 
            // buttonPriceLargeSpinUp
            // 
            this.buttonPriceLargeSpinUp.Location = new System.Drawing.Point(271, 28);
            this.buttonPriceLargeSpinUp.Name = "buttonPriceLargeSpinUp";
            this.buttonPriceLargeSpinUp.Size = new System.Drawing.Size(23, 20);
            this.buttonPriceLargeSpinUp.TabIndex = 36;
            this.buttonPriceLargeSpinUp.TabStop = false;
            this.buttonPriceLargeSpinUp.Text = "△";
            this.buttonPriceLargeSpinUp.UseVisualStyleBackColor = true;
            this.buttonPriceLargeSpinUp.Click += new System.EventHandler(this.buttonPriceLargeSpinUp_Click);
            // 
            // textEditPrice
            // 
            this.textEditPrice.Location = new System.Drawing.Point(130, 37);
            this.textEditPrice.MenuManager = this.barManager1;
            this.textEditPrice.Name = "textEditPrice";
            this.textEditPrice.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textEditPrice.Properties.Appearance.Options.UseFont = true;
            this.textEditPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 14, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, serializableAppearanceObject12, serializableAppearanceObject13, serializableAppearanceObject14, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditPrice.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditPrice.Properties.UseMaskAsDisplayFormat = true;
            this.textEditPrice.Size = new System.Drawing.Size(108, 24);
            this.textEditPrice.TabIndex = 35;
            this.textEditPrice.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditPrice_ButtonClick);
            this.textEditPrice.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.textEditPrice_Spin);
            this.textEditPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEditPrice_KeyDown);
            // 
            // comboBoxEditOrderCondition
            // 
            this.comboBoxEditOrderCondition.Location = new System.Drawing.Point(58, 40);
            this.comboBoxEditOrderCondition.Name = "comboBoxEditOrderCondition";
            this.comboBoxEditOrderCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditOrderCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditOrderCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditOrderCondition.Properties.DropDownRows = 8;
            this.comboBoxEditOrderCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditOrderCondition.Size = new System.Drawing.Size(66, 19);
            this.comboBoxEditOrderCondition.TabIndex = 1;
            // 
            // buttonPriceSpinDown
            // 
            this.buttonPriceSpinDown.Location = new System.Drawing.Point(244, 47);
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
            this.buttonPriceSpinUp.Location = new System.Drawing.Point(244, 28);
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
            this.radioButtonSasine.Location = new System.Drawing.Point(6, 43);
            this.radioButtonSasine.Name = "radioButtonSasine";
            this.radioButtonSasine.Size = new System.Drawing.Size(47, 16);
            this.radioButtonSasine.TabIndex = 2;
            this.radioButtonSasine.Text = "指値";
            this.radioButtonSasine.UseVisualStyleBackColor = true;
            this.radioButtonSasine.CheckedChanged += new System.EventHandler(this.radioButtonSasine_CheckedChanged);
            // 
            // radioButtonNariyuki
            // 
            this.radioButtonNariyuki.AutoSize = true;
            this.radioButtonNariyuki.Checked = true;
            this.radioButtonNariyuki.Location = new System.Drawing.Point(6, 18);
            this.radioButtonNariyuki.Name = "radioButtonNariyuki";
            this.radioButtonNariyuki.Size = new System.Drawing.Size(47, 16);
            this.radioButtonNariyuki.TabIndex = 0;
            this.radioButtonNariyuki.TabStop = true;
            this.radioButtonNariyuki.Text = "成行";
            this.radioButtonNariyuki.UseVisualStyleBackColor = true;
            this.radioButtonNariyuki.CheckedChanged += new System.EventHandler(this.radioButtonNariyuki_CheckedChanged);
            // 
            // groupBoxSpecificTime
            // 
            this.groupBoxSpecificTime.Controls.Add(this.checkBoxSpecificTime);
            this.groupBoxSpecificTime.Controls.Add(this.timeEdit);
            this.groupBoxSpecificTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBoxSpecificTime.Location = new System.Drawing.Point(6, 340);
            this.groupBoxSpecificTime.Name = "groupBoxSpecificTime";
            this.groupBoxSpecificTime.Size = new System.Drawing.Size(112, 70);
            this.groupBoxSpecificTime.TabIndex = 13;
            this.groupBoxSpecificTime.TabStop = false;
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
            // groupBoxGyakusasine
            // 
            this.groupBoxGyakusasine.Controls.Add(this.tppSpinEditTriggerPrice);
            this.groupBoxGyakusasine.Controls.Add(this.checkBoxGyakusasine);
            this.groupBoxGyakusasine.Controls.Add(this.label3);
            this.groupBoxGyakusasine.Controls.Add(this.label4);
            this.groupBoxGyakusasine.Controls.Add(this.comboBoxEditGyakusasineCondition);
            this.groupBoxGyakusasine.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBoxGyakusasine.Location = new System.Drawing.Point(124, 340);
            this.groupBoxGyakusasine.Name = "groupBoxGyakusasine";
            this.groupBoxGyakusasine.Size = new System.Drawing.Size(178, 70);
            this.groupBoxGyakusasine.TabIndex = 14;
            this.groupBoxGyakusasine.TabStop = false;
            // 
            // tppSpinEditTriggerPrice
            // 
            this.tppSpinEditTriggerPrice.Enabled = false;
            this.tppSpinEditTriggerPrice.Location = new System.Drawing.Point(50, 41);
            this.tppSpinEditTriggerPrice.MenuManager = this.barManager1;
            this.tppSpinEditTriggerPrice.Name = "tppSpinEditTriggerPrice";
            this.tppSpinEditTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject15, serializableAppearanceObject16, serializableAppearanceObject17, serializableAppearanceObject18, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject19, serializableAppearanceObject20, serializableAppearanceObject21, serializableAppearanceObject22, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject23, serializableAppearanceObject24, serializableAppearanceObject25, serializableAppearanceObject26, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.FormatEmptyValue);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppSpinEditTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppSpinEditTriggerPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppSpinEditTriggerPrice.Size = new System.Drawing.Size(121, 24);
            this.tppSpinEditTriggerPrice.TabIndex = 4;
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
            this.label3.Location = new System.Drawing.Point(8, 47);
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
            this.comboBoxEditGyakusasineCondition.Location = new System.Drawing.Point(50, 17);
            this.comboBoxEditGyakusasineCondition.Name = "comboBoxEditGyakusasineCondition";
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.comboBoxEditGyakusasineCondition.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditGyakusasineCondition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGyakusasineCondition.Properties.Items.AddRange(new object[] {
            "以上",
            "以下"});
            this.comboBoxEditGyakusasineCondition.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGyakusasineCondition.Size = new System.Drawing.Size(121, 19);
            this.comboBoxEditGyakusasineCondition.TabIndex = 0;
            // 
            // ButtonSpecificBroker
            // 
            this.ButtonSpecificBroker.Location = new System.Drawing.Point(72, 416);
            this.ButtonSpecificBroker.Name = "ButtonSpecificBroker";
            this.ButtonSpecificBroker.Size = new System.Drawing.Size(37, 23);
            this.ButtonSpecificBroker.TabIndex = 15;
            this.ButtonSpecificBroker.Text = "証別";
            this.ButtonSpecificBroker.ToolTip = "証券会社別の設定項目を設定します。";
            // 
            // simpleButtonSend
            // 
            this.simpleButtonSend.Location = new System.Drawing.Point(4, 455);
            this.simpleButtonSend.Name = "simpleButtonSend";
            this.simpleButtonSend.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonSend.TabIndex = 16;
            this.simpleButtonSend.Text = "送信(&R)";
            this.simpleButtonSend.Click += new System.EventHandler(this.simpleButtonSend_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(80, 455);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonSave.TabIndex = 19;
            this.simpleButtonSave.Text = "保存(&S)";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(236, 455);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(66, 23);
            this.simpleButtonCancel.TabIndex = 21;
            this.simpleButtonCancel.Text = "キャンセル";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // dropDownButtonDuplicate
            // 
            this.dropDownButtonDuplicate.Location = new System.Drawing.Point(160, 455);
            this.dropDownButtonDuplicate.Name = "dropDownButtonDuplicate";
            this.dropDownButtonDuplicate.Size = new System.Drawing.Size(66, 23);
            this.dropDownButtonDuplicate.TabIndex = 20;
            this.dropDownButtonDuplicate.Text = "複製(&D)";
            this.dropDownButtonDuplicate.Click += new System.EventHandler(this.dropDownButtonDuplicate_Click);
            // 
            // comboBoxEditAzukariKbn
            // 
            this.comboBoxEditAzukariKbn.Location = new System.Drawing.Point(196, 54);
            this.comboBoxEditAzukariKbn.Name = "comboBoxEditAzukariKbn";
            this.comboBoxEditAzukariKbn.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxEditAzukariKbn.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditAzukariKbn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAzukariKbn.Properties.Items.AddRange(new object[] {
            "特定",
            "一般"});
            this.comboBoxEditAzukariKbn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditAzukariKbn.Size = new System.Drawing.Size(106, 19);
            this.comboBoxEditAzukariKbn.TabIndex = 9;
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
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(461, 59);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(39, 17);
            this.labelControl4.TabIndex = 29;
            this.labelControl4.Text = "目標値";
            this.labelControl4.Visible = false;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(461, 114);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(43, 17);
            this.labelControl5.TabIndex = 30;
            this.labelControl5.Text = "しきい値";
            this.labelControl5.Visible = false;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(460, 156);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 17);
            this.labelControl6.TabIndex = 31;
            this.labelControl6.Text = "損切り値";
            this.labelControl6.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(465, 198);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(39, 17);
            this.labelControl7.TabIndex = 32;
            this.labelControl7.Text = "到達値";
            this.labelControl7.Visible = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(444, 236);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(76, 17);
            this.labelControl8.TabIndex = 33;
            this.labelControl8.Text = "現在の逆指値";
            this.labelControl8.Visible = false;
            // 
            // tppPriceSpinEditTSTarget
            // 
            this.tppPriceSpinEditTSTarget.Location = new System.Drawing.Point(523, 63);
            this.tppPriceSpinEditTSTarget.MenuManager = this.barManager1;
            this.tppPriceSpinEditTSTarget.Name = "tppPriceSpinEditTSTarget";
            this.tppPriceSpinEditTSTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject27, serializableAppearanceObject28, serializableAppearanceObject29, serializableAppearanceObject30, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject31, serializableAppearanceObject32, serializableAppearanceObject33, serializableAppearanceObject34, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject35, serializableAppearanceObject36, serializableAppearanceObject37, serializableAppearanceObject38, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.FormatEmptyValue);
            this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEditTSTarget.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEditTSTarget.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEditTSTarget.Size = new System.Drawing.Size(100, 24);
            this.tppPriceSpinEditTSTarget.TabIndex = 34;
            this.tppPriceSpinEditTSTarget.Visible = false;
            // 
            // tppPriceSpinEditTSInitTriggerPrice
            // 
            this.tppPriceSpinEditTSInitTriggerPrice.Location = new System.Drawing.Point(520, 163);
            this.tppPriceSpinEditTSInitTriggerPrice.MenuManager = this.barManager1;
            this.tppPriceSpinEditTSInitTriggerPrice.Name = "tppPriceSpinEditTSInitTriggerPrice";
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "C", 16, true, true, false, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject39, serializableAppearanceObject40, serializableAppearanceObject41, serializableAppearanceObject42, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▲", 16, true, true, false, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject43, serializableAppearanceObject44, serializableAppearanceObject45, serializableAppearanceObject46, "", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "▼", 16, true, true, false, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject47, serializableAppearanceObject48, serializableAppearanceObject49, serializableAppearanceObject50, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("valueAfterDelete", DevExpress.Data.Mask.NumericMaskManager.ValueAfterDelete.FormatEmptyValue);
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.tppPriceSpinEditTSInitTriggerPrice.Properties.UseMaskAsDisplayFormat = true;
            this.tppPriceSpinEditTSInitTriggerPrice.Size = new System.Drawing.Size(100, 24);
            this.tppPriceSpinEditTSInitTriggerPrice.TabIndex = 35;
            this.tppPriceSpinEditTSInitTriggerPrice.Visible = false;
            // 
            // buttonEditTSThreshold
            // 
            this.buttonEditTSThreshold.Location = new System.Drawing.Point(523, 116);
            this.buttonEditTSThreshold.MenuManager = this.barManager1;
            this.buttonEditTSThreshold.Name = "buttonEditTSThreshold";
            this.buttonEditTSThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Ｃ", -1, true, true, false, editorButtonImageOptions14, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject51, serializableAppearanceObject52, serializableAppearanceObject53, serializableAppearanceObject54, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEditTSThreshold.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.buttonEditTSThreshold.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.buttonEditTSThreshold.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.buttonEditTSThreshold.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.buttonEditTSThreshold.Properties.UseMaskAsDisplayFormat = true;
            this.buttonEditTSThreshold.Size = new System.Drawing.Size(65, 24);
            this.buttonEditTSThreshold.TabIndex = 36;
            this.buttonEditTSThreshold.Visible = false;
            this.buttonEditTSThreshold.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditTSThreshold_ButtonClick);
            // 
            // textEditTSAttainment
            // 
            this.textEditTSAttainment.Location = new System.Drawing.Point(535, 199);
            this.textEditTSAttainment.MenuManager = this.barManager1;
            this.textEditTSAttainment.Name = "textEditTSAttainment";
            this.textEditTSAttainment.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditTSAttainment.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditTSAttainment.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditTSAttainment.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditTSAttainment.Properties.ReadOnly = true;
            this.textEditTSAttainment.Properties.UseMaskAsDisplayFormat = true;
            this.textEditTSAttainment.Size = new System.Drawing.Size(97, 24);
            this.textEditTSAttainment.TabIndex = 37;
            this.textEditTSAttainment.Visible = false;
            // 
            // textEditTSCurrentTriggerPrice
            // 
            this.textEditTSCurrentTriggerPrice.Location = new System.Drawing.Point(542, 233);
            this.textEditTSCurrentTriggerPrice.MenuManager = this.barManager1;
            this.textEditTSCurrentTriggerPrice.Name = "textEditTSCurrentTriggerPrice";
            this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("mask", "###,###,###.#");
            this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            this.textEditTSCurrentTriggerPrice.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            this.textEditTSCurrentTriggerPrice.Properties.ReadOnly = true;
            this.textEditTSCurrentTriggerPrice.Properties.UseMaskAsDisplayFormat = true;
            this.textEditTSCurrentTriggerPrice.Size = new System.Drawing.Size(97, 24);
            this.textEditTSCurrentTriggerPrice.TabIndex = 38;
            this.textEditTSCurrentTriggerPrice.Visible = false;
            // 
            // checkButtonDispBoard
            // 
            this.checkButtonDispBoard.Location = new System.Drawing.Point(188, 416);
            this.checkButtonDispBoard.Name = "checkButtonDispBoard";
            this.checkButtonDispBoard.Size = new System.Drawing.Size(24, 23);
            toolTipItem8.Text = "板情報表示";
            superToolTip5.Items.Add(toolTipItem8);
            this.checkButtonDispBoard.SuperTip = superToolTip5;
            this.checkButtonDispBoard.TabIndex = 43;
            this.checkButtonDispBoard.TabStop = false;
            this.checkButtonDispBoard.Text = "板";
            this.checkButtonDispBoard.CheckedChanged += new System.EventHandler(this.checkButtonDispBoard_CheckedChanged);
            // 
            // checkButtonDispOrder
            // 
            this.checkButtonDispOrder.Location = new System.Drawing.Point(278, 416);
            this.checkButtonDispOrder.Name = "checkButtonDispOrder";
            this.checkButtonDispOrder.Size = new System.Drawing.Size(24, 23);
            toolTipItem9.Text = "注文情報表示";
            superToolTip6.Items.Add(toolTipItem9);
            this.checkButtonDispOrder.SuperTip = superToolTip6;
            this.checkButtonDispOrder.TabIndex = 44;
            this.checkButtonDispOrder.TabStop = false;
            this.checkButtonDispOrder.Text = "注";
            this.checkButtonDispOrder.CheckedChanged += new System.EventHandler(this.checkButtonDispOrder_CheckedChanged);
            // 
            // checkButtonDispInfo
            // 
            this.checkButtonDispInfo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("checkButtonDispInfo.ImageOptions.Image")));
            this.checkButtonDispInfo.Location = new System.Drawing.Point(218, 416);
            this.checkButtonDispInfo.Name = "checkButtonDispInfo";
            this.checkButtonDispInfo.Size = new System.Drawing.Size(24, 23);
            toolTipItem10.Text = "銘柄情報表示";
            superToolTip7.Items.Add(toolTipItem10);
            this.checkButtonDispInfo.SuperTip = superToolTip7;
            this.checkButtonDispInfo.TabIndex = 45;
            this.checkButtonDispInfo.TabStop = false;
            this.checkButtonDispInfo.CheckedChanged += new System.EventHandler(this.checkButtonDispInfo_CheckedChanged);
            // 
            // checkButtonDispUnit
            // 
            this.checkButtonDispUnit.Location = new System.Drawing.Point(248, 416);
            this.checkButtonDispUnit.Name = "checkButtonDispUnit";
            this.checkButtonDispUnit.Size = new System.Drawing.Size(24, 23);
            this.checkButtonDispUnit.TabIndex = 46;
            this.checkButtonDispUnit.TabStop = false;
            this.checkButtonDispUnit.Text = "単";
            this.checkButtonDispUnit.CheckedChanged += new System.EventHandler(this.checkButtonDispUnit_CheckedChanged);
            // 
            // boardInfo1
            // 
            this.boardInfo1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardInfo1.Appearance.Options.UseBackColor = true;
            this.boardInfo1.Location = new System.Drawing.Point(308, 4);
            this.boardInfo1.Name = "boardInfo1";
            this.boardInfo1.Size = new System.Drawing.Size(192, 321);
            this.boardInfo1.TabIndex = 51;
            this.boardInfo1.Visible = false;
            this.boardInfo1.VisibleChanged += new System.EventHandler(this.boardInfo1_VisibleChanged);
            // 
            // boardBase1
            // 
            this.boardBase1.Appearance.BackColor = System.Drawing.Color.Black;
            this.boardBase1.Appearance.ForeColor = System.Drawing.Color.White;
            this.boardBase1.Appearance.Options.UseBackColor = true;
            this.boardBase1.Appearance.Options.UseForeColor = true;
            this.boardBase1.DispUnit = false;
            this.boardBase1.Location = new System.Drawing.Point(501, 4);
            this.boardBase1.Name = "boardBase1";
            this.boardBase1.Size = new System.Drawing.Size(346, 321);
            this.boardBase1.TabIndex = 52;
            this.boardBase1.Visible = false;
            this.boardBase1.VisibleChanged += new System.EventHandler(this.boardBase1_VisibleChanged);
            // 
            // checkButtonCloseWhenSend
            // 
            this.checkButtonCloseWhenSend.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("checkButtonCloseWhenSend.ImageOptions.Image")));
            this.checkButtonCloseWhenSend.Location = new System.Drawing.Point(158, 416);
            this.checkButtonCloseWhenSend.Name = "checkButtonCloseWhenSend";
            this.checkButtonCloseWhenSend.Size = new System.Drawing.Size(24, 23);
            toolTipItem11.Text = "注文送信時にフォームを閉じる : オフ";
            superToolTip8.Items.Add(toolTipItem11);
            this.checkButtonCloseWhenSend.SuperTip = superToolTip8;
            this.checkButtonCloseWhenSend.TabIndex = 57;
            this.checkButtonCloseWhenSend.TabStop = false;
            this.checkButtonCloseWhenSend.CheckedChanged += new System.EventHandler(this.checkButtonCloseWhenSend_CheckedChanged_1);
            // 
            // checkButtonDisplayInputCloseOrderExtension
            // 
            this.checkButtonDisplayInputCloseOrderExtension.Checked = true;
            this.checkButtonDisplayInputCloseOrderExtension.Location = new System.Drawing.Point(115, 416);
            this.checkButtonDisplayInputCloseOrderExtension.Name = "checkButtonDisplayInputCloseOrderExtension";
            this.checkButtonDisplayInputCloseOrderExtension.Size = new System.Drawing.Size(37, 23);
            toolTipItem12.Text = "時間指定・逆指値入力ボックスの表示／非表示";
            superToolTip9.Items.Add(toolTipItem12);
            this.checkButtonDisplayInputCloseOrderExtension.SuperTip = superToolTip9;
            this.checkButtonDisplayInputCloseOrderExtension.TabIndex = 62;
            this.checkButtonDisplayInputCloseOrderExtension.TabStop = false;
            this.checkButtonDisplayInputCloseOrderExtension.Text = "拡張";
            this.checkButtonDisplayInputCloseOrderExtension.CheckedChanged += new System.EventHandler(this.checkButtonDisplayInputCloseOrderExtension_CheckedChanged);
            // 
            // comboBoxEditSOR
            // 
            this.comboBoxEditSOR.EditValue = "SORなし";
            this.comboBoxEditSOR.Location = new System.Drawing.Point(6, 416);
            this.comboBoxEditSOR.Name = "comboBoxEditSOR";
            this.comboBoxEditSOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSOR.Properties.Items.AddRange(new object[] {
            "SORあり",
            "SORなし",
            "オートSOR"});
            this.comboBoxEditSOR.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditSOR.Size = new System.Drawing.Size(77, 24);
            toolTipItem13.Text = "SORあり・・・SOR（JNETCROSS含む）注文を有効にします。\r\nSORなし・・・SOR注文を無効にしま" +
    "す\r\nオートSOR・・・T++が自動でSORを有効/無効化します。成行では自動でSORを有効にします。\r\n指値の場合は、" +
    "買い（売り）注文の場合、指値が最良売（買）気配と同値以上（以下）の場合に自動的にSOR注文となります。";
            superToolTip10.Items.Add(toolTipItem13);
            this.comboBoxEditSOR.SuperTip = superToolTip10;
            this.comboBoxEditSOR.TabIndex = 73;
            this.comboBoxEditSOR.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSOR_SelectedIndexChanged);
            // 
            // InputCloseOrder
            // 
            this.AcceptButton = this.simpleButtonSend;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(306, 488);
            this.Controls.Add(this.comboBoxEditSOR);
            this.Controls.Add(this.checkButtonDisplayInputCloseOrderExtension);
            this.Controls.Add(this.checkButtonCloseWhenSend);
            this.Controls.Add(this.boardBase1);
            this.Controls.Add(this.boardInfo1);
            this.Controls.Add(this.checkButtonDispUnit);
            this.Controls.Add(this.checkButtonDispInfo);
            this.Controls.Add(this.checkButtonDispOrder);
            this.Controls.Add(this.checkButtonDispBoard);
            this.Controls.Add(this.textEditTSCurrentTriggerPrice);
            this.Controls.Add(this.textEditTSAttainment);
            this.Controls.Add(this.buttonEditTSThreshold);
            this.Controls.Add(this.tppPriceSpinEditTSInitTriggerPrice);
            this.Controls.Add(this.tppPriceSpinEditTSTarget);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.comboBoxEditAzukariKbn);
            this.Controls.Add(this.groupBoxSpecificTime);
            this.Controls.Add(this.groupBoxGyakusasine);
            this.Controls.Add(this.ButtonSpecificBroker);
            this.Controls.Add(this.simpleButtonSend);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.dropDownButtonDuplicate);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButtonCloseAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.comboBoxEditMarket);
            this.Controls.Add(this.textEditUnit);
            this.Controls.Add(this.textEditName);
            this.Controls.Add(this.textEditBroker);
            this.Controls.Add(this.textEditCode);
            this.Controls.Add(this.labelControlMarket);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("InputCloseOrder.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputCloseOrder";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputCloseOrder_FormClosing);
            this.Load += new System.EventHandler(this.InputCloseOrder_Load);
            this.Shown += new System.EventHandler(this.InputCloseOrder_Shown);
            this.LocationChanged += new System.EventHandler(this.InputCloseOrder_LocationChanged);
            this.VisibleChanged += new System.EventHandler(this.InputCloseOrder_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textEditCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditBroker.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMarket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTppSpinEditSellQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGenbutu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMargin)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPriority.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditOrderCondition.Properties)).EndInit();
            this.groupBoxSpecificTime.ResumeLayout(false);
            this.groupBoxSpecificTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            this.groupBoxGyakusasine.ResumeLayout(false);
            this.groupBoxGyakusasine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tppSpinEditTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGyakusasineCondition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAzukariKbn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSTarget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tppPriceSpinEditTSInitTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditTSThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTSAttainment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTSCurrentTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSOR.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
