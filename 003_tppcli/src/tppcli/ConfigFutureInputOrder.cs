/*
 * A settings panel that lays out futures order-entry defaults: quantity step sizes per index
 * future, and default broker, buy/sell side, index type, order methods and market-order execution
 * condition. The constructor builds the controls, then fills each binding source with an enum's
 * values so the bound combo boxes list those members. Each "keep when cleared" check box turns off
 * its matching default combo box through a CheckedChanged handler. The controls are public fields,
 * so the owning code reads and sets the chosen values directly.
 */
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using static Weldaro.baseBrokerManager;

namespace tppcli
{
  public class ConfigFutureInputOrder : XtraUserControl
  {
    /// <summary>
    /// Owns the binding sources, which are created with it as their container, and is disposed in
    /// Dispose.
    /// </summary>
    private IContainer components;
    public CheckEdit checkEditUseMagFutureQtySpin;
    public CheckEdit checkEditFutureChangeQtyWhenChangeType;
    public GroupControl groupControl5;
    public CheckEdit checkEditFutureKeepBrokerWhenClear;
    public Label label11;
    public ComboBox comboBoxDefaultFutureBroker;
    public GroupControl groupControl1;
    public CheckEdit checkEditFutureKeepBaibaiKbnWhenClear;
    public Label label6;
    public ComboBox comboBoxFutureDefaultBaibaiKbn;
    public GroupControl groupControl6;
    public CheckEdit checkEditFutureKeepFutureNameWhenClear;
    public Label label12;
    public ComboBox comboBoxDefaultFutureName;
    public GroupControl groupControl7;
    public ComboBox comboBoxFutureOrderConditionDefaultWhenNariyuki;
    public LabelControl labelControl6;
    public ComboBox comboBoxFutureSasinariDefaultClose;
    public LabelControl labelControl5;
    public ComboBox comboBoxFutureSasinariDefaultOpen;
    public LabelControl labelControl4;
    public BindingSource futureBaibaiKbnBindingSource;
    public BindingSource futureNameBindingSource;
    public BindingSource futureOrderConditionDefaultWhenNariyukiBindingSource;
    public BindingSource brokerTypeArgumentBindingSource2;
    public BindingSource orderMethodBindingSource3;
    public BindingSource orderMethodBindingSource4;
    private GroupControl groupControl3;
    private LabelControl labelControl19;
    public TextEdit textEditMothersSpinLarge;
    private LabelControl labelControl20;
    private LabelControl labelControl21;
    public TextEdit textEditMothersSpinSmall;
    private LabelControl labelControl22;
    private LabelControl labelControl23;
    private LabelControl labelControl18;
    public TextEdit textEditTOPIXSpinLarge;
    private LabelControl labelControl14;
    private LabelControl labelControl15;
    public TextEdit textEditTOPIXSpinSmall;
    private LabelControl labelControl16;
    private LabelControl labelControl17;
    private LabelControl labelControl9;
    public TextEdit textEditN225MiniSpinLarge;
    private LabelControl labelControl10;
    private LabelControl labelControl11;
    public TextEdit textEditN225MiniSpinSmall;
    private LabelControl labelControl12;
    private LabelControl labelControl13;
    private LabelControl labelControl7;
    public TextEdit textEditN225SpinLarge;
    private LabelControl labelControl8;
    private LabelControl labelControl3;
    public TextEdit textEditN225SpinSmall;
    private LabelControl labelControl2;
    private LabelControl labelControl1;

    public ConfigFutureInputOrder()
    {
      this.InitializeComponent();
      // This must run after InitializeComponent. That method creates the binding sources and
      // points them at the enum Type; replacing that with the value arrays makes each combo list
      // actual members.
      this.futureBaibaiKbnBindingSource.DataSource = (object) Enum.GetValues(typeof (Config.FutureBaibaiKbn));
      this.futureNameBindingSource.DataSource = (object) Enum.GetValues(typeof (Weldaro.Definitions.FutureName));
      this.futureOrderConditionDefaultWhenNariyukiBindingSource.DataSource = (object) Enum.GetValues(typeof (Config.FutureOrderConditionDefaultWhenNariyuki));
      this.brokerTypeArgumentBindingSource2.DataSource = (object) Enum.GetValues(typeof (BrokerTypeArgument));
      // Open and close order methods use separate binding sources for the same enum. Controls
      // sharing one BindingSource share its current position, so choosing in one combo would
      // change the other.
      this.orderMethodBindingSource3.DataSource = (object) Enum.GetValues(typeof (Config.OrderMethod));
      this.orderMethodBindingSource4.DataSource = (object) Enum.GetValues(typeof (Config.OrderMethod));
    }

    private void checkEditFutureKeepBaibaiKbnWhenClear_CheckedChanged(
      object sender,
      EventArgs e)
    {
      // A checked keep-option overrides the default, so the default combo is disabled. This runs
      // only when the check state changes, so the combo stays enabled until Checked is first set
      // true.
      this.comboBoxFutureDefaultBaibaiKbn.Enabled = !this.checkEditFutureKeepBaibaiKbnWhenClear.Checked;
    }

    private void checkEditFutureKeepBrokerWhenClear_CheckedChanged(object sender, EventArgs e)
    {
      this.comboBoxDefaultFutureBroker.Enabled = !this.checkEditFutureKeepBrokerWhenClear.Checked;
    }

    private void checkEditFutureKeepFutureNameWhenClear_CheckedChanged(object sender, EventArgs e)
    {
      this.comboBoxDefaultFutureName.Enabled = !this.checkEditFutureKeepFutureNameWhenClear.Checked;
    }

    /// <summary>
    /// Disposes the container and the binding sources it owns; the base call disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every edit is wrapped in BeginInit/SuspendLayout and EndInit/ResumeLayout so property
    /// changes apply as one batch. Step-size boxes use a numeric mask of ten digit places, so they
    /// accept whole numbers only.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.checkEditUseMagFutureQtySpin = new CheckEdit();
      this.checkEditFutureChangeQtyWhenChangeType = new CheckEdit();
      this.groupControl5 = new GroupControl();
      this.checkEditFutureKeepBrokerWhenClear = new CheckEdit();
      this.label11 = new Label();
      this.comboBoxDefaultFutureBroker = new ComboBox();
      this.brokerTypeArgumentBindingSource2 = new BindingSource(this.components);
      this.groupControl1 = new GroupControl();
      this.checkEditFutureKeepBaibaiKbnWhenClear = new CheckEdit();
      this.label6 = new Label();
      this.comboBoxFutureDefaultBaibaiKbn = new ComboBox();
      this.futureBaibaiKbnBindingSource = new BindingSource(this.components);
      this.groupControl6 = new GroupControl();
      this.checkEditFutureKeepFutureNameWhenClear = new CheckEdit();
      this.label12 = new Label();
      this.comboBoxDefaultFutureName = new ComboBox();
      this.futureNameBindingSource = new BindingSource(this.components);
      this.groupControl7 = new GroupControl();
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki = new ComboBox();
      this.labelControl6 = new LabelControl();
      this.comboBoxFutureSasinariDefaultClose = new ComboBox();
      this.orderMethodBindingSource4 = new BindingSource(this.components);
      this.labelControl5 = new LabelControl();
      this.comboBoxFutureSasinariDefaultOpen = new ComboBox();
      this.orderMethodBindingSource3 = new BindingSource(this.components);
      this.labelControl4 = new LabelControl();
      this.futureOrderConditionDefaultWhenNariyukiBindingSource = new BindingSource(this.components);
      this.groupControl3 = new GroupControl();
      this.labelControl19 = new LabelControl();
      this.textEditMothersSpinLarge = new TextEdit();
      this.labelControl20 = new LabelControl();
      this.labelControl21 = new LabelControl();
      this.textEditMothersSpinSmall = new TextEdit();
      this.labelControl22 = new LabelControl();
      this.labelControl23 = new LabelControl();
      this.labelControl18 = new LabelControl();
      this.textEditTOPIXSpinLarge = new TextEdit();
      this.labelControl14 = new LabelControl();
      this.labelControl15 = new LabelControl();
      this.textEditTOPIXSpinSmall = new TextEdit();
      this.labelControl16 = new LabelControl();
      this.labelControl17 = new LabelControl();
      this.labelControl9 = new LabelControl();
      this.textEditN225MiniSpinLarge = new TextEdit();
      this.labelControl10 = new LabelControl();
      this.labelControl11 = new LabelControl();
      this.textEditN225MiniSpinSmall = new TextEdit();
      this.labelControl12 = new LabelControl();
      this.labelControl13 = new LabelControl();
      this.labelControl7 = new LabelControl();
      this.textEditN225SpinLarge = new TextEdit();
      this.labelControl8 = new LabelControl();
      this.labelControl3 = new LabelControl();
      this.textEditN225SpinSmall = new TextEdit();
      this.labelControl2 = new LabelControl();
      this.labelControl1 = new LabelControl();
      this.checkEditUseMagFutureQtySpin.Properties.BeginInit();
      this.checkEditFutureChangeQtyWhenChangeType.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl5).BeginInit();
      this.groupControl5.SuspendLayout();
      this.checkEditFutureKeepBrokerWhenClear.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.brokerTypeArgumentBindingSource2).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl1).BeginInit();
      this.groupControl1.SuspendLayout();
      this.checkEditFutureKeepBaibaiKbnWhenClear.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.futureBaibaiKbnBindingSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl6).BeginInit();
      this.groupControl6.SuspendLayout();
      this.checkEditFutureKeepFutureNameWhenClear.Properties.BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.futureNameBindingSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl7).BeginInit();
      this.groupControl7.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize) this.orderMethodBindingSource4).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.orderMethodBindingSource3).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.futureOrderConditionDefaultWhenNariyukiBindingSource).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl3).BeginInit();
      this.groupControl3.SuspendLayout();
      this.textEditMothersSpinLarge.Properties.BeginInit();
      this.textEditMothersSpinSmall.Properties.BeginInit();
      this.textEditTOPIXSpinLarge.Properties.BeginInit();
      this.textEditTOPIXSpinSmall.Properties.BeginInit();
      this.textEditN225MiniSpinLarge.Properties.BeginInit();
      this.textEditN225MiniSpinSmall.Properties.BeginInit();
      this.textEditN225SpinLarge.Properties.BeginInit();
      this.textEditN225SpinSmall.Properties.BeginInit();
      this.SuspendLayout();
      this.checkEditUseMagFutureQtySpin.Location = new System.Drawing.Point(12, 165);
      this.checkEditUseMagFutureQtySpin.Name = "checkEditUseMagFutureQtySpin";
      this.checkEditUseMagFutureQtySpin.Properties.Caption = "枚数入力エディットボックスでのカーソル上下は△▽ボタンの増減を適用する";
      this.checkEditUseMagFutureQtySpin.Size = new System.Drawing.Size(412, 21);
      this.checkEditUseMagFutureQtySpin.TabIndex = 11;
      this.checkEditFutureChangeQtyWhenChangeType.Location = new System.Drawing.Point(0, 198);
      this.checkEditFutureChangeQtyWhenChangeType.Name = "checkEditFutureChangeQtyWhenChangeType";
      this.checkEditFutureChangeQtyWhenChangeType.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditFutureChangeQtyWhenChangeType.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditFutureChangeQtyWhenChangeType.Properties.Caption = "先物注文入力で、ラージ←→ミニと変更した場合、既に入力されている枚数を1/10または10倍に変更する。";
      this.checkEditFutureChangeQtyWhenChangeType.Size = new System.Drawing.Size(427, 38);
      this.checkEditFutureChangeQtyWhenChangeType.TabIndex = 1;
      this.groupControl5.Controls.Add((Control) this.checkEditFutureKeepBrokerWhenClear);
      this.groupControl5.Controls.Add((Control) this.label11);
      this.groupControl5.Controls.Add((Control) this.comboBoxDefaultFutureBroker);
      this.groupControl5.Location = new System.Drawing.Point(3, 363);
      this.groupControl5.Name = "groupControl5";
      this.groupControl5.Size = new System.Drawing.Size(437, 106);
      this.groupControl5.TabIndex = 3;
      this.groupControl5.Text = "証券会社";
      this.checkEditFutureKeepBrokerWhenClear.Location = new System.Drawing.Point(12, 33);
      this.checkEditFutureKeepBrokerWhenClear.Name = "checkEditFutureKeepBrokerWhenClear";
      this.checkEditFutureKeepBrokerWhenClear.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditFutureKeepBrokerWhenClear.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditFutureKeepBrokerWhenClear.Properties.Caption = "先物注文入力クリア時、最後に送信・保存した時の証券会社を残す（使用する証券会社のデフォルトより優先）";
      this.checkEditFutureKeepBrokerWhenClear.Size = new System.Drawing.Size(375, 38);
      this.checkEditFutureKeepBrokerWhenClear.TabIndex = 23;
      this.checkEditFutureKeepBrokerWhenClear.CheckedChanged += new EventHandler(this.checkEditFutureKeepBrokerWhenClear_CheckedChanged);
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(9, 79);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(218, 17);
      this.label11.TabIndex = 24;
      this.label11.Text = "使用する証券会社のデフォルト（先物）";
      this.comboBoxDefaultFutureBroker.DataSource = (object) this.brokerTypeArgumentBindingSource2;
      this.comboBoxDefaultFutureBroker.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxDefaultFutureBroker.FlatStyle = FlatStyle.Flat;
      this.comboBoxDefaultFutureBroker.FormattingEnabled = true;
      this.comboBoxDefaultFutureBroker.Location = new System.Drawing.Point(247, 76);
      this.comboBoxDefaultFutureBroker.Name = "comboBoxDefaultFutureBroker";
      this.comboBoxDefaultFutureBroker.Size = new System.Drawing.Size(89, 25);
      this.comboBoxDefaultFutureBroker.TabIndex = 25;
      this.brokerTypeArgumentBindingSource2.DataSource = (object) typeof (BrokerTypeArgument);
      this.groupControl1.Controls.Add((Control) this.checkEditFutureKeepBaibaiKbnWhenClear);
      this.groupControl1.Controls.Add((Control) this.label6);
      this.groupControl1.Controls.Add((Control) this.comboBoxFutureDefaultBaibaiKbn);
      this.groupControl1.Location = new System.Drawing.Point(3, 253);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(437, 104);
      this.groupControl1.TabIndex = 2;
      this.groupControl1.Text = "売買区分";
      this.checkEditFutureKeepBaibaiKbnWhenClear.Location = new System.Drawing.Point(12, 31);
      this.checkEditFutureKeepBaibaiKbnWhenClear.Name = "checkEditFutureKeepBaibaiKbnWhenClear";
      this.checkEditFutureKeepBaibaiKbnWhenClear.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditFutureKeepBaibaiKbnWhenClear.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditFutureKeepBaibaiKbnWhenClear.Properties.Caption = "先物注文入力クリア時に売買区分をそのまま残す(先物売買区分のデフォルトより優先）";
      this.checkEditFutureKeepBaibaiKbnWhenClear.Size = new System.Drawing.Size(278, 38);
      this.checkEditFutureKeepBaibaiKbnWhenClear.TabIndex = 17;
      this.checkEditFutureKeepBaibaiKbnWhenClear.CheckedChanged += new EventHandler(this.checkEditFutureKeepBaibaiKbnWhenClear_CheckedChanged);
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(9, 80);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(145, 17);
      this.label6.TabIndex = 18;
      this.label6.Text = "先物売買区分のデフォルト";
      this.comboBoxFutureDefaultBaibaiKbn.DataSource = (object) this.futureBaibaiKbnBindingSource;
      this.comboBoxFutureDefaultBaibaiKbn.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxFutureDefaultBaibaiKbn.FlatStyle = FlatStyle.Flat;
      this.comboBoxFutureDefaultBaibaiKbn.FormattingEnabled = true;
      this.comboBoxFutureDefaultBaibaiKbn.Location = new System.Drawing.Point(247, 72);
      this.comboBoxFutureDefaultBaibaiKbn.Name = "comboBoxFutureDefaultBaibaiKbn";
      this.comboBoxFutureDefaultBaibaiKbn.Size = new System.Drawing.Size(89, 25);
      this.comboBoxFutureDefaultBaibaiKbn.TabIndex = 19;
      this.futureBaibaiKbnBindingSource.DataSource = (object) typeof (Config.FutureBaibaiKbn);
      this.groupControl6.Controls.Add((Control) this.checkEditFutureKeepFutureNameWhenClear);
      this.groupControl6.Controls.Add((Control) this.label12);
      this.groupControl6.Controls.Add((Control) this.comboBoxDefaultFutureName);
      this.groupControl6.Location = new System.Drawing.Point(3, 475);
      this.groupControl6.Name = "groupControl6";
      this.groupControl6.Size = new System.Drawing.Size(437, 106);
      this.groupControl6.TabIndex = 4;
      this.groupControl6.Text = "先物指数種別";
      this.checkEditFutureKeepFutureNameWhenClear.Location = new System.Drawing.Point(12, 27);
      this.checkEditFutureKeepFutureNameWhenClear.Name = "checkEditFutureKeepFutureNameWhenClear";
      this.checkEditFutureKeepFutureNameWhenClear.Properties.Appearance.Options.UseTextOptions = true;
      this.checkEditFutureKeepFutureNameWhenClear.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this.checkEditFutureKeepFutureNameWhenClear.Properties.Caption = "先物注文入力クリア時、最後に送信・保存した時の指数種別を残す（使用する指数種別のデフォルトより優先）";
      this.checkEditFutureKeepFutureNameWhenClear.Size = new System.Drawing.Size(375, 38);
      this.checkEditFutureKeepFutureNameWhenClear.TabIndex = 26;
      this.checkEditFutureKeepFutureNameWhenClear.CheckedChanged += new EventHandler(this.checkEditFutureKeepFutureNameWhenClear_CheckedChanged);
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(9, 77);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(166, 17);
      this.label12.TabIndex = 27;
      this.label12.Text = "使用する指数種別のデフォルト";
      this.comboBoxDefaultFutureName.DataSource = (object) this.futureNameBindingSource;
      this.comboBoxDefaultFutureName.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxDefaultFutureName.FlatStyle = FlatStyle.Flat;
      this.comboBoxDefaultFutureName.FormattingEnabled = true;
      this.comboBoxDefaultFutureName.Location = new System.Drawing.Point(233, 74);
      this.comboBoxDefaultFutureName.Name = "comboBoxDefaultFutureName";
      this.comboBoxDefaultFutureName.Size = new System.Drawing.Size(105, 25);
      this.comboBoxDefaultFutureName.TabIndex = 28;
      this.futureNameBindingSource.DataSource = (object) typeof (Weldaro.Definitions.FutureName);
      this.groupControl7.Controls.Add((Control) this.comboBoxFutureOrderConditionDefaultWhenNariyuki);
      this.groupControl7.Controls.Add((Control) this.labelControl6);
      this.groupControl7.Controls.Add((Control) this.comboBoxFutureSasinariDefaultClose);
      this.groupControl7.Controls.Add((Control) this.labelControl5);
      this.groupControl7.Controls.Add((Control) this.comboBoxFutureSasinariDefaultOpen);
      this.groupControl7.Controls.Add((Control) this.labelControl4);
      this.groupControl7.Location = new System.Drawing.Point(3, 587);
      this.groupControl7.Name = "groupControl7";
      this.groupControl7.Size = new System.Drawing.Size(437, 128);
      this.groupControl7.TabIndex = 5;
      this.groupControl7.Text = "注文方法のデフォルト";
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.FlatStyle = FlatStyle.Flat;
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.FormattingEnabled = true;
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.Items.AddRange(new object[2]
      {
        (object) "FAK",
        (object) "FOK"
      });
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.Location = new System.Drawing.Point(243, 89);
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.Name = "comboBoxFutureOrderConditionDefaultWhenNariyuki";
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.Size = new System.Drawing.Size(89, 25);
      this.comboBoxFutureOrderConditionDefaultWhenNariyuki.TabIndex = 37;
      this.labelControl6.Location = new System.Drawing.Point(8, 92);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(226, 17);
      this.labelControl6.TabIndex = 36;
      this.labelControl6.Text = "（先物）成行注文の執行条件のデフォルト";
      this.comboBoxFutureSasinariDefaultClose.DataSource = (object) this.orderMethodBindingSource4;
      this.comboBoxFutureSasinariDefaultClose.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxFutureSasinariDefaultClose.FlatStyle = FlatStyle.Flat;
      this.comboBoxFutureSasinariDefaultClose.FormattingEnabled = true;
      this.comboBoxFutureSasinariDefaultClose.Location = new System.Drawing.Point(243, 58);
      this.comboBoxFutureSasinariDefaultClose.Name = "comboBoxFutureSasinariDefaultClose";
      this.comboBoxFutureSasinariDefaultClose.Size = new System.Drawing.Size(89, 25);
      this.comboBoxFutureSasinariDefaultClose.TabIndex = 35;
      this.orderMethodBindingSource4.DataSource = (object) typeof (Config.OrderMethod);
      this.labelControl5.Location = new System.Drawing.Point(8, 61);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(189, 17);
      this.labelControl5.TabIndex = 34;
      this.labelControl5.Text = "（先物）返済注文方法のデフォルト";
      this.comboBoxFutureSasinariDefaultOpen.DataSource = (object) this.orderMethodBindingSource3;
      this.comboBoxFutureSasinariDefaultOpen.DropDownStyle = ComboBoxStyle.DropDownList;
      this.comboBoxFutureSasinariDefaultOpen.FlatStyle = FlatStyle.Flat;
      this.comboBoxFutureSasinariDefaultOpen.FormattingEnabled = true;
      this.comboBoxFutureSasinariDefaultOpen.Location = new System.Drawing.Point(243, 27);
      this.comboBoxFutureSasinariDefaultOpen.Name = "comboBoxFutureSasinariDefaultOpen";
      this.comboBoxFutureSasinariDefaultOpen.Size = new System.Drawing.Size(89, 25);
      this.comboBoxFutureSasinariDefaultOpen.TabIndex = 33;
      this.orderMethodBindingSource3.DataSource = (object) typeof (Config.OrderMethod);
      this.labelControl4.Location = new System.Drawing.Point(8, 30);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(189, 17);
      this.labelControl4.TabIndex = 32;
      this.labelControl4.Text = "（先物）新規注文方法のデフォルト";
      this.futureOrderConditionDefaultWhenNariyukiBindingSource.DataSource = (object) typeof (Config.FutureOrderConditionDefaultWhenNariyuki);
      this.groupControl3.Controls.Add((Control) this.labelControl19);
      this.groupControl3.Controls.Add((Control) this.checkEditUseMagFutureQtySpin);
      this.groupControl3.Controls.Add((Control) this.textEditMothersSpinLarge);
      this.groupControl3.Controls.Add((Control) this.labelControl20);
      this.groupControl3.Controls.Add((Control) this.labelControl21);
      this.groupControl3.Controls.Add((Control) this.textEditMothersSpinSmall);
      this.groupControl3.Controls.Add((Control) this.labelControl22);
      this.groupControl3.Controls.Add((Control) this.labelControl23);
      this.groupControl3.Controls.Add((Control) this.labelControl18);
      this.groupControl3.Controls.Add((Control) this.textEditTOPIXSpinLarge);
      this.groupControl3.Controls.Add((Control) this.labelControl14);
      this.groupControl3.Controls.Add((Control) this.labelControl15);
      this.groupControl3.Controls.Add((Control) this.textEditTOPIXSpinSmall);
      this.groupControl3.Controls.Add((Control) this.labelControl16);
      this.groupControl3.Controls.Add((Control) this.labelControl17);
      this.groupControl3.Controls.Add((Control) this.labelControl9);
      this.groupControl3.Controls.Add((Control) this.textEditN225MiniSpinLarge);
      this.groupControl3.Controls.Add((Control) this.labelControl10);
      this.groupControl3.Controls.Add((Control) this.labelControl11);
      this.groupControl3.Controls.Add((Control) this.textEditN225MiniSpinSmall);
      this.groupControl3.Controls.Add((Control) this.labelControl12);
      this.groupControl3.Controls.Add((Control) this.labelControl13);
      this.groupControl3.Controls.Add((Control) this.labelControl7);
      this.groupControl3.Controls.Add((Control) this.textEditN225SpinLarge);
      this.groupControl3.Controls.Add((Control) this.labelControl8);
      this.groupControl3.Controls.Add((Control) this.labelControl3);
      this.groupControl3.Controls.Add((Control) this.textEditN225SpinSmall);
      this.groupControl3.Controls.Add((Control) this.labelControl2);
      this.groupControl3.Controls.Add((Control) this.labelControl1);
      this.groupControl3.Location = new System.Drawing.Point(0, 3);
      this.groupControl3.Name = "groupControl3";
      this.groupControl3.Size = new System.Drawing.Size(440, 191);
      this.groupControl3.TabIndex = 0;
      this.groupControl3.Text = "枚数入力スピンボタン";
      this.labelControl19.Location = new System.Drawing.Point(389, 126);
      this.labelControl19.Name = "labelControl19";
      this.labelControl19.Size = new System.Drawing.Size(13, 17);
      this.labelControl19.TabIndex = 37;
      this.labelControl19.Text = "枚";
      this.textEditMothersSpinLarge.Location = new System.Drawing.Point(345, 123);
      this.textEditMothersSpinLarge.Name = "textEditMothersSpinLarge";
      this.textEditMothersSpinLarge.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditMothersSpinLarge.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditMothersSpinLarge.Size = new System.Drawing.Size(38, 24);
      this.textEditMothersSpinLarge.TabIndex = 36;
      this.labelControl20.Location = new System.Drawing.Point(282, 126);
      this.labelControl20.Name = "labelControl20";
      this.labelControl20.Size = new System.Drawing.Size(57, 17);
      this.labelControl20.TabIndex = 35;
      this.labelControl20.Text = "△▽ボタン";
      this.labelControl21.Location = new System.Drawing.Point(243, 126);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new System.Drawing.Size(13, 17);
      this.labelControl21.TabIndex = 34;
      this.labelControl21.Text = "枚";
      this.textEditMothersSpinSmall.Location = new System.Drawing.Point(196, 123);
      this.textEditMothersSpinSmall.Name = "textEditMothersSpinSmall";
      this.textEditMothersSpinSmall.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditMothersSpinSmall.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditMothersSpinSmall.Size = new System.Drawing.Size(38, 24);
      this.textEditMothersSpinSmall.TabIndex = 33;
      this.labelControl22.Location = new System.Drawing.Point(133, 126);
      this.labelControl22.Name = "labelControl22";
      this.labelControl22.Size = new System.Drawing.Size(57, 17);
      this.labelControl22.TabIndex = 32;
      this.labelControl22.Text = "▲▼ボタン";
      this.labelControl23.Location = new System.Drawing.Point(12, 126);
      this.labelControl23.Name = "labelControl23";
      this.labelControl23.Size = new System.Drawing.Size(39, 17);
      this.labelControl23.TabIndex = 31;
      this.labelControl23.Text = "グロース250";
      this.labelControl18.Location = new System.Drawing.Point(389, 96);
      this.labelControl18.Name = "labelControl18";
      this.labelControl18.Size = new System.Drawing.Size(13, 17);
      this.labelControl18.TabIndex = 30;
      this.labelControl18.Text = "枚";
      this.textEditTOPIXSpinLarge.Location = new System.Drawing.Point(345, 93);
      this.textEditTOPIXSpinLarge.Name = "textEditTOPIXSpinLarge";
      this.textEditTOPIXSpinLarge.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditTOPIXSpinLarge.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditTOPIXSpinLarge.Size = new System.Drawing.Size(38, 24);
      this.textEditTOPIXSpinLarge.TabIndex = 29;
      this.labelControl14.Location = new System.Drawing.Point(282, 96);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new System.Drawing.Size(57, 17);
      this.labelControl14.TabIndex = 28;
      this.labelControl14.Text = "△▽ボタン";
      this.labelControl15.Location = new System.Drawing.Point(243, 96);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(13, 17);
      this.labelControl15.TabIndex = 27;
      this.labelControl15.Text = "枚";
      this.textEditTOPIXSpinSmall.Location = new System.Drawing.Point(196, 93);
      this.textEditTOPIXSpinSmall.Name = "textEditTOPIXSpinSmall";
      this.textEditTOPIXSpinSmall.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditTOPIXSpinSmall.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditTOPIXSpinSmall.Size = new System.Drawing.Size(38, 24);
      this.textEditTOPIXSpinSmall.TabIndex = 26;
      this.labelControl16.Location = new System.Drawing.Point(133, 96);
      this.labelControl16.Name = "labelControl16";
      this.labelControl16.Size = new System.Drawing.Size(57, 17);
      this.labelControl16.TabIndex = 25;
      this.labelControl16.Text = "▲▼ボタン";
      this.labelControl17.Location = new System.Drawing.Point(12, 96);
      this.labelControl17.Name = "labelControl17";
      this.labelControl17.Size = new System.Drawing.Size(35, 17);
      this.labelControl17.TabIndex = 24;
      this.labelControl17.Text = "TOPIX";
      this.labelControl9.Location = new System.Drawing.Point(389, 66);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(13, 17);
      this.labelControl9.TabIndex = 23;
      this.labelControl9.Text = "枚";
      this.textEditN225MiniSpinLarge.Location = new System.Drawing.Point(345, 63);
      this.textEditN225MiniSpinLarge.Name = "textEditN225MiniSpinLarge";
      this.textEditN225MiniSpinLarge.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditN225MiniSpinLarge.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditN225MiniSpinLarge.Size = new System.Drawing.Size(38, 24);
      this.textEditN225MiniSpinLarge.TabIndex = 22;
      this.labelControl10.Location = new System.Drawing.Point(282, 66);
      this.labelControl10.Name = "labelControl10";
      this.labelControl10.Size = new System.Drawing.Size(57, 17);
      this.labelControl10.TabIndex = 21;
      this.labelControl10.Text = "△▽ボタン";
      this.labelControl11.Location = new System.Drawing.Point(243, 66);
      this.labelControl11.Name = "labelControl11";
      this.labelControl11.Size = new System.Drawing.Size(13, 17);
      this.labelControl11.TabIndex = 20;
      this.labelControl11.Text = "枚";
      this.textEditN225MiniSpinSmall.Location = new System.Drawing.Point(196, 63);
      this.textEditN225MiniSpinSmall.Name = "textEditN225MiniSpinSmall";
      this.textEditN225MiniSpinSmall.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditN225MiniSpinSmall.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditN225MiniSpinSmall.Size = new System.Drawing.Size(38, 24);
      this.textEditN225MiniSpinSmall.TabIndex = 19;
      this.labelControl12.Location = new System.Drawing.Point(133, 66);
      this.labelControl12.Name = "labelControl12";
      this.labelControl12.Size = new System.Drawing.Size(57, 17);
      this.labelControl12.TabIndex = 18;
      this.labelControl12.Text = "▲▼ボタン";
      this.labelControl13.Location = new System.Drawing.Point(12, 66);
      this.labelControl13.Name = "labelControl13";
      this.labelControl13.Size = new System.Drawing.Size(96, 17);
      this.labelControl13.TabIndex = 17;
      this.labelControl13.Text = "日経平均先物ミニ";
      this.labelControl7.Location = new System.Drawing.Point(389, 36);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(13, 17);
      this.labelControl7.TabIndex = 16;
      this.labelControl7.Text = "枚";
      this.textEditN225SpinLarge.Location = new System.Drawing.Point(345, 33);
      this.textEditN225SpinLarge.Name = "textEditN225SpinLarge";
      this.textEditN225SpinLarge.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditN225SpinLarge.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditN225SpinLarge.Size = new System.Drawing.Size(38, 24);
      this.textEditN225SpinLarge.TabIndex = 15;
      this.labelControl8.Location = new System.Drawing.Point(282, 36);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(57, 17);
      this.labelControl8.TabIndex = 14;
      this.labelControl8.Text = "△▽ボタン";
      this.labelControl3.Location = new System.Drawing.Point(243, 36);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(13, 17);
      this.labelControl3.TabIndex = 13;
      this.labelControl3.Text = "枚";
      this.textEditN225SpinSmall.Location = new System.Drawing.Point(196, 33);
      this.textEditN225SpinSmall.Name = "textEditN225SpinSmall";
      this.textEditN225SpinSmall.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditN225SpinSmall.Properties.MaskSettings.Set("mask", (object) "##########");
      this.textEditN225SpinSmall.Size = new System.Drawing.Size(38, 24);
      this.textEditN225SpinSmall.TabIndex = 12;
      this.labelControl2.Location = new System.Drawing.Point(133, 36);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(57, 17);
      this.labelControl2.TabIndex = 1;
      this.labelControl2.Text = "▲▼ボタン";
      this.labelControl1.Location = new System.Drawing.Point(12, 36);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(106, 17);
      this.labelControl1.TabIndex = 0;
      this.labelControl1.Text = "日経平均先物ラージ";
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.Controls.Add((Control) this.groupControl3);
      this.Controls.Add((Control) this.groupControl7);
      this.Controls.Add((Control) this.groupControl6);
      this.Controls.Add((Control) this.groupControl1);
      this.Controls.Add((Control) this.groupControl5);
      this.Controls.Add((Control) this.checkEditFutureChangeQtyWhenChangeType);
      this.Name = nameof (ConfigFutureInputOrder);
      this.Size = new System.Drawing.Size(448, 729);
      this.checkEditUseMagFutureQtySpin.Properties.EndInit();
      this.checkEditFutureChangeQtyWhenChangeType.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl5).EndInit();
      this.groupControl5.ResumeLayout(false);
      this.groupControl5.PerformLayout();
      this.checkEditFutureKeepBrokerWhenClear.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.brokerTypeArgumentBindingSource2).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl1).EndInit();
      this.groupControl1.ResumeLayout(false);
      this.groupControl1.PerformLayout();
      this.checkEditFutureKeepBaibaiKbnWhenClear.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.futureBaibaiKbnBindingSource).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl6).EndInit();
      this.groupControl6.ResumeLayout(false);
      this.groupControl6.PerformLayout();
      this.checkEditFutureKeepFutureNameWhenClear.Properties.EndInit();
      ((System.ComponentModel.ISupportInitialize) this.futureNameBindingSource).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl7).EndInit();
      this.groupControl7.ResumeLayout(false);
      this.groupControl7.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.orderMethodBindingSource4).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.orderMethodBindingSource3).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.futureOrderConditionDefaultWhenNariyukiBindingSource).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.groupControl3).EndInit();
      this.groupControl3.ResumeLayout(false);
      this.groupControl3.PerformLayout();
      this.textEditMothersSpinLarge.Properties.EndInit();
      this.textEditMothersSpinSmall.Properties.EndInit();
      this.textEditTOPIXSpinLarge.Properties.EndInit();
      this.textEditTOPIXSpinSmall.Properties.EndInit();
      this.textEditN225MiniSpinLarge.Properties.EndInit();
      this.textEditN225MiniSpinSmall.Properties.EndInit();
      this.textEditN225SpinLarge.Properties.EndInit();
      this.textEditN225SpinSmall.Properties.EndInit();
      this.ResumeLayout(false);
    }
  }
}
