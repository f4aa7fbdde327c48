namespace tppcli
{
    partial class Form1 {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
        private DevExpress.XtraBars.Docking.DockPanel panelContainer3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem barSubItemDisplay;
        private DevExpress.XtraBars.BarCheckItem barCheckItemPortfolio;
        private DevExpress.XtraBars.BarCheckItem barCheckItemEnableOrder;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAllOrder;
        private DevExpress.XtraBars.BarCheckItem barCheckItemTodaysContract;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAlert;
        private DevExpress.XtraBars.BarCheckItem barCheckItemLog;
        private DevExpress.XtraBars.BarCheckItem barCheckItemMemo;
        private DevExpress.XtraBars.BarSubItem barSubItemBroker;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemConnectSBI;
        private DevExpress.XtraBars.BarSubItem barSubItemOrder;
        private DevExpress.XtraBars.BarSubItem barSubItemTool;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConfig;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemTppWeb;
        private DevExpress.XtraBars.BarButtonItem barButtonItemWeldaDor;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVersion;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSummary;
        private DevExpress.Utils.ImageCollection imageCollectionSmall;
        private DevExpress.XtraBars.BarSubItem barSubItemSummary;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAlwaysOnTop;
        private DevExpress.XtraBars.BarCheckItem barCheckItemFixPanel;
        private DevExpress.XtraBars.BarCheckItem barCheckItemAdsense;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSavedOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectGMOClick;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectSBIFuture;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectOkasan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigFolder;
        internal DevExpress.XtraBars.BarButtonItem barButtonItemConnectQuanolor;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectMatsui;
        private DevExpress.XtraBars.BarButtonItem barButtonItemConnectRakuten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigSBI;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectSBIStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectSBIFutureStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectGMOClickStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectOkasanStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectQuanolorStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectMatsuiStartUp;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectRakutenStartUp;
        private DevExpress.XtraBars.BarSubItem barSubItemSkin;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigSBIFuture;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigGMOClick;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigOkasan;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigQuanolor;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigMatsui;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigRakuten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStockInputOrder;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem1;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
        private DevExpress.XtraBars.BarCheckItem barCheckItemSBI;
        private DevExpress.XtraBars.BarCheckItem barCheckItemGMOClick;
        private DevExpress.XtraBars.BarCheckItem barCheckItemauQuanolor;
        private DevExpress.XtraBars.BarCheckItem barCheckItemMatsui;
        private DevExpress.XtraBars.BarCheckItem barCheckItemOkasan;
        private DevExpress.XtraBars.BarCheckItem barCheckItemRakuten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFutureInputOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemBoardOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRestoreSetting;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpenConfigOkasanFuture;
        private DevExpress.XtraBars.BarCheckItem barCheckItemConnectOkasanFutureStartUp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRestoreLayout;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSystemStatus;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemRefreshRealTimeData;
        private DevExpress.XtraBars.BarCheckItem barCheckItemRssAutoRestart;
        private DevExpress.XtraBars.BarSubItem barSubItemRssAutoRestart;
        private DevExpress.XtraBars.BarCheckItem barCheckItemRssTaskKill;
        private DevExpress.XtraBars.BarSubItem barSubItemDispPanel;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPurchase;
        private DevExpress.XtraBars.BarCheckItem barCheckItemStartRealTImeData;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAddSubPortfolio;
        private DevExpress.Utils.WorkspaceManager workspaceManager1;
        private System.Windows.Forms.Timer timerHeartBeat;
        private DevExpress.XtraEditors.PanelControl panelControlAd;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelMemo;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer14;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelAdvertisement;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer9;
        private DevExpress.XtraBars.BarButtonItem barButtonItemIPO;
        private DevExpress.XtraBars.BarCheckItem barCheckItemIPO;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.Utils.ImageCollection imageCollectionLarge;
        private System.Windows.Forms.Timer timerCheckUpdate;
        private DevExpress.XtraBars.BarButtonItem barButtonItemCheckUpdate;
        #region Windows Form デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            DevExpress.Utils.Animation.PushTransition pushTransition1 = new DevExpress.Utils.Animation.PushTransition();
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true, DevExpress.XtraSplashScreen.SplashFormStartPosition.Manual, new System.Drawing.Point(0, 0));
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelAllOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer8 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.orderControlAll = new tppcli.OrderControl();
            this.dockPanelAlert = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer6 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.alertControl = new tppcli.UserControls.AlertControl();
            this.dockPanelTodaysContract = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer7 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.todaysContractControl = new tppcli.TodaysContractControl();
            this.dockPanelIPO = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.ipoControl = new tppcli.IPOControl();
            this.hideContainerBottom = new DevExpress.XtraBars.Docking.AutoHideContainer();
            this.dockPanelMemo = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer14 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.memoControl1 = new tppcli.UserControls.MemoControl();
            this.dockPanelAdvertisement = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer9 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.adControl = new tppcli.AdControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barButtonItemConnectSBI = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSBI = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectSBIStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigSBI = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectSBIFuture = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuSBIFuture = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectSBIFutureStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigSBIFuture = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectGMOClick = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuGMOClick = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectGMOClickStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigGMOClick = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectOkasan = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuOkasan = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectOkasanStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigOkasan = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectQuanolor = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuQuanolor = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectQuanolorStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigQuanolor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectMatsui = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuMatsui = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectMatsuiStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigMatsui = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConnectRakuten = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuRakuten = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barCheckItemConnectRakutenStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemOpenConfigRakuten = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barSubItemDisplay = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemSummary = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemSBI = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemGMOClick = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemauQuanolor = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemMatsui = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemOkasan = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemRakuten = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemPortfolio = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemAddSubPortfolio = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemEnableOrder = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemStockInputOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFutureInputOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemBoardOrder = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemSavedOrder = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAllOrder = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemTodaysContract = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemIPO = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAlert = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemLog = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemMemo = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAdsense = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemAlwaysOnTop = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItemFixPanel = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemBroker = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemTool = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemConfig = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenConfigFolder = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRestoreSetting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRestoreLayout = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemStartRealTImeData = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemRefreshRealTimeData = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemRssAutoRestart = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemRssAutoRestart = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItemRssTaskKill = new DevExpress.XtraBars.BarCheckItem();
            this.barSubItemSkin = new DevExpress.XtraBars.BarSubItem();
            this.skinDropDownButtonItem1 = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.skinPaletteDropDownButtonItem1 = new DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemPurchase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTppWeb = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSystemStatus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVersion = new DevExpress.XtraBars.BarButtonItem();
            this.bar5 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollectionSmall = new DevExpress.Utils.ImageCollection(this.components);
            this.barSubItemOrder = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemWeldaDor = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSummary = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenConfigOkasanFuture = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItemConnectOkasanFutureStartUp = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItemIPO = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCheckUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.imageCollectionLarge = new DevExpress.Utils.ImageCollection(this.components);
            this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelSummarySBI = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlSBI = new tppcli.SummaryControl();
            this.dockPanelSummaryauQuanolor = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer10 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlQuanolor = new tppcli.SummaryControl();
            this.dockPanelSummaryOkasan = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer12 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlOkasan = new tppcli.SummaryControl();
            this.dockPanelSummaryGMOClick = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer5 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlGMOClick = new tppcli.SummaryControl();
            this.dockPanelSummaryMatsui = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer11 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlMatsui = new tppcli.SummaryControl();
            this.dockPanelSummaryRakuten = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer13 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.summaryControlRakuten = new tppcli.SummaryControl();
            this.panelContainer6 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelPortfolio = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.portfolioControl = new tppcli.PortfolioControl();
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer17 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainer3 = new DevExpress.XtraBars.Docking.DockPanel();
            this.panelContainer4 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelInputOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelFutureInputOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer16 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dockPanelBoardOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer18 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.panelContainer5 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelEnableOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.orderControlEnable = new tppcli.OrderControl();
            this.panelContainer7 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanelSavedOrder = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer15 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.savedOrderControl = new tppcli.SavedOrderControl();
            this.dockPanelLog = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.logControl = new tppcli.LogControl();
            this.popupMenuOkasanFuture = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.workspaceManager1 = new DevExpress.Utils.WorkspaceManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.timerHeartBeat = new System.Windows.Forms.Timer(this.components);
            this.panelControlAd = new DevExpress.XtraEditors.PanelControl();
            this.adControl1 = new tppcli.AdControl();
            this.timerCheckUpdate = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.hideContainerRight.SuspendLayout();
            this.dockPanelAllOrder.SuspendLayout();
            this.controlContainer8.SuspendLayout();
            this.dockPanelAlert.SuspendLayout();
            this.controlContainer6.SuspendLayout();
            this.dockPanelTodaysContract.SuspendLayout();
            this.controlContainer7.SuspendLayout();
            this.dockPanelIPO.SuspendLayout();
            this.dockPanel2_Container.SuspendLayout();
            this.hideContainerBottom.SuspendLayout();
            this.dockPanelMemo.SuspendLayout();
            this.controlContainer14.SuspendLayout();
            this.dockPanelAdvertisement.SuspendLayout();
            this.controlContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSBI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSBIFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGMOClick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOkasan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuQuanolor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMatsui)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRakuten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLarge)).BeginInit();
            this.panelContainer1.SuspendLayout();
            this.panelContainer2.SuspendLayout();
            this.dockPanelSummarySBI.SuspendLayout();
            this.dockPanel1_Container.SuspendLayout();
            this.dockPanelSummaryauQuanolor.SuspendLayout();
            this.controlContainer10.SuspendLayout();
            this.dockPanelSummaryOkasan.SuspendLayout();
            this.controlContainer12.SuspendLayout();
            this.dockPanelSummaryGMOClick.SuspendLayout();
            this.controlContainer5.SuspendLayout();
            this.dockPanelSummaryMatsui.SuspendLayout();
            this.controlContainer11.SuspendLayout();
            this.dockPanelSummaryRakuten.SuspendLayout();
            this.controlContainer13.SuspendLayout();
            this.panelContainer6.SuspendLayout();
            this.dockPanelPortfolio.SuspendLayout();
            this.controlContainer2.SuspendLayout();
            this.dockPanel1.SuspendLayout();
            this.panelContainer3.SuspendLayout();
            this.panelContainer4.SuspendLayout();
            this.dockPanelInputOrder.SuspendLayout();
            this.dockPanelFutureInputOrder.SuspendLayout();
            this.dockPanelBoardOrder.SuspendLayout();
            this.panelContainer5.SuspendLayout();
            this.dockPanelEnableOrder.SuspendLayout();
            this.controlContainer4.SuspendLayout();
            this.panelContainer7.SuspendLayout();
            this.dockPanelSavedOrder.SuspendLayout();
            this.controlContainer15.SuspendLayout();
            this.dockPanelLog.SuspendLayout();
            this.controlContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOkasanFuture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAd)).BeginInit();
            this.panelControlAd.SuspendLayout();
            this.SuspendLayout();
            // 
            // splashScreenManager1
            // 
            splashScreenManager1.ClosingDelay = 500;
            // 
            // dockManager1
            // 
            this.dockManager1.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
            this.hideContainerRight,
            this.hideContainerBottom});
            this.dockManager1.AutoHideSpeed = 10;
            this.dockManager1.DockingOptions.CustomResizeZoneThickness = 5;
            this.dockManager1.DockingOptions.HidePanelsImmediately = DevExpress.XtraBars.Docking.Helpers.HidePanelsImmediatelyMode.ActivePanel;
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanelAdvertisement});
            this.dockManager1.MenuManager = this.barManager1;
            this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer1,
            this.panelContainer3});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraEditors.PanelControl"});
            this.dockManager1.StartDocking += new DevExpress.XtraBars.Docking.DockPanelCancelEventHandler(this.dockManager1_StartDocking);
            this.dockManager1.Docking += new DevExpress.XtraBars.Docking.DockingEventHandler(this.dockManager1_Docking);
            this.dockManager1.EndDocking += new DevExpress.XtraBars.Docking.EndDockingEventHandler(this.dockManager1_EndDocking);
            this.dockManager1.Sizing += new DevExpress.XtraBars.Docking.SizingEventHandler(this.dockManager1_Sizing);
            // 
            // hideContainerRight
            // 
            this.hideContainerRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.hideContainerRight.Controls.Add(this.dockPanelAllOrder);
            this.hideContainerRight.Controls.Add(this.dockPanelAlert);
            this.hideContainerRight.Controls.Add(this.dockPanelTodaysContract);
            this.hideContainerRight.Controls.Add(this.dockPanelIPO);
            this.hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.hideContainerRight.Location = new System.Drawing.Point(981, 151);
            this.hideContainerRight.Name = "hideContainerRight";
            this.hideContainerRight.Size = new System.Drawing.Size(27, 785);
            // 
            // dockPanelAllOrder
            // 
            this.dockPanelAllOrder.Controls.Add(this.controlContainer8);
            this.dockPanelAllOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAllOrder.ID = new System.Guid("9fd1a3bf-4606-4fca-beda-c606f4c4df3d");
            this.dockPanelAllOrder.Location = new System.Drawing.Point(0, 0);
            this.dockPanelAllOrder.Name = "dockPanelAllOrder";
            this.dockPanelAllOrder.OriginalSize = new System.Drawing.Size(906, 200);
            this.dockPanelAllOrder.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAllOrder.SavedIndex = 0;
            this.dockPanelAllOrder.Size = new System.Drawing.Size(906, 758);
            this.dockPanelAllOrder.Text = "注文照会";
            this.dockPanelAllOrder.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelAllOrder.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer8
            // 
            this.controlContainer8.Controls.Add(this.orderControlAll);
            this.controlContainer8.Location = new System.Drawing.Point(5, 25);
            this.controlContainer8.Name = "controlContainer8";
            this.controlContainer8.Size = new System.Drawing.Size(898, 730);
            this.controlContainer8.TabIndex = 0;
            // 
            // orderControlAll
            // 
            this.orderControlAll.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderControlAll.Appearance.Options.UseFont = true;
            this.orderControlAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderControlAll.Location = new System.Drawing.Point(0, 0);
            this.orderControlAll.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.orderControlAll.Name = "orderControlAll";
            this.orderControlAll.Size = new System.Drawing.Size(898, 730);
            this.orderControlAll.TabIndex = 0;
            // 
            // dockPanelAlert
            // 
            this.dockPanelAlert.Controls.Add(this.controlContainer6);
            this.dockPanelAlert.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAlert.ID = new System.Guid("bc784145-eb28-4798-91e5-3c519099eff4");
            this.dockPanelAlert.Location = new System.Drawing.Point(0, 0);
            this.dockPanelAlert.Name = "dockPanelAlert";
            this.dockPanelAlert.OriginalSize = new System.Drawing.Size(489, 200);
            this.dockPanelAlert.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelAlert.SavedIndex = 1;
            this.dockPanelAlert.Size = new System.Drawing.Size(489, 758);
            this.dockPanelAlert.Text = "アラート";
            this.dockPanelAlert.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelAlert.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer6
            // 
            this.controlContainer6.Controls.Add(this.alertControl);
            this.controlContainer6.Location = new System.Drawing.Point(5, 25);
            this.controlContainer6.Name = "controlContainer6";
            this.controlContainer6.Size = new System.Drawing.Size(481, 730);
            this.controlContainer6.TabIndex = 0;
            // 
            // alertControl
            // 
            this.alertControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertControl.Location = new System.Drawing.Point(0, 0);
            this.alertControl.Name = "alertControl";
            this.alertControl.Size = new System.Drawing.Size(481, 730);
            this.alertControl.TabIndex = 0;
            // 
            // dockPanelTodaysContract
            // 
            this.dockPanelTodaysContract.Controls.Add(this.controlContainer7);
            this.dockPanelTodaysContract.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelTodaysContract.ID = new System.Guid("1e65310c-2adb-4a1f-9bd2-cfcdcfc2e888");
            this.dockPanelTodaysContract.Location = new System.Drawing.Point(0, 0);
            this.dockPanelTodaysContract.Name = "dockPanelTodaysContract";
            this.dockPanelTodaysContract.OriginalSize = new System.Drawing.Size(488, 200);
            this.dockPanelTodaysContract.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelTodaysContract.SavedIndex = 1;
            this.dockPanelTodaysContract.Size = new System.Drawing.Size(488, 758);
            this.dockPanelTodaysContract.Text = "当日約定一覧";
            this.dockPanelTodaysContract.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelTodaysContract.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer7
            // 
            this.controlContainer7.Controls.Add(this.todaysContractControl);
            this.controlContainer7.Location = new System.Drawing.Point(5, 25);
            this.controlContainer7.Name = "controlContainer7";
            this.controlContainer7.Size = new System.Drawing.Size(480, 730);
            this.controlContainer7.TabIndex = 0;
            // 
            // todaysContractControl
            // 
            this.todaysContractControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.todaysContractControl.Location = new System.Drawing.Point(0, 0);
            this.todaysContractControl.Name = "todaysContractControl";
            this.todaysContractControl.Size = new System.Drawing.Size(480, 730);
            this.todaysContractControl.TabIndex = 0;
            // 
            // dockPanelIPO
            // 
            this.dockPanelIPO.Controls.Add(this.dockPanel2_Container);
            this.dockPanelIPO.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelIPO.ID = new System.Guid("d9d50bdf-493c-4e6b-9eab-4020ec82a126");
            this.dockPanelIPO.Location = new System.Drawing.Point(0, 0);
            this.dockPanelIPO.Name = "dockPanelIPO";
            this.dockPanelIPO.OriginalSize = new System.Drawing.Size(790, 200);
            this.dockPanelIPO.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanelIPO.SavedIndex = 1;
            this.dockPanelIPO.Size = new System.Drawing.Size(790, 758);
            this.dockPanelIPO.Text = "IPO";
            this.dockPanelIPO.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel2_Container
            // 
            this.dockPanel2_Container.Controls.Add(this.ipoControl);
            this.dockPanel2_Container.Location = new System.Drawing.Point(5, 25);
            this.dockPanel2_Container.Name = "dockPanel2_Container";
            this.dockPanel2_Container.Size = new System.Drawing.Size(782, 730);
            this.dockPanel2_Container.TabIndex = 0;
            // 
            // ipoControl
            // 
            this.ipoControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ipoControl.Location = new System.Drawing.Point(0, 0);
            this.ipoControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ipoControl.Name = "ipoControl";
            this.ipoControl.Size = new System.Drawing.Size(782, 730);
            this.ipoControl.TabIndex = 0;
            // 
            // hideContainerBottom
            // 
            this.hideContainerBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(253)))));
            this.hideContainerBottom.Controls.Add(this.dockPanelMemo);
            this.hideContainerBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hideContainerBottom.Location = new System.Drawing.Point(0, 909);
            this.hideContainerBottom.Name = "hideContainerBottom";
            this.hideContainerBottom.Size = new System.Drawing.Size(981, 27);
            // 
            // dockPanelMemo
            // 
            this.dockPanelMemo.Controls.Add(this.controlContainer14);
            this.dockPanelMemo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelMemo.ID = new System.Guid("ed615a3f-8cde-4e8b-8c13-d39606bb921a");
            this.dockPanelMemo.Location = new System.Drawing.Point(0, 0);
            this.dockPanelMemo.Name = "dockPanelMemo";
            this.dockPanelMemo.OriginalSize = new System.Drawing.Size(343, 88);
            this.dockPanelMemo.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dockPanelMemo.SavedIndex = 1;
            this.dockPanelMemo.Size = new System.Drawing.Size(981, 88);
            this.dockPanelMemo.Text = "メモ";
            this.dockPanelMemo.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            this.dockPanelMemo.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer14
            // 
            this.controlContainer14.Controls.Add(this.memoControl1);
            this.controlContainer14.Location = new System.Drawing.Point(3, 27);
            this.controlContainer14.Name = "controlContainer14";
            this.controlContainer14.Size = new System.Drawing.Size(975, 58);
            this.controlContainer14.TabIndex = 0;
            // 
            // memoControl1
            // 
            this.memoControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoControl1.Location = new System.Drawing.Point(0, 0);
            this.memoControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.memoControl1.Name = "memoControl1";
            this.memoControl1.SaveFileName = null;
            this.memoControl1.Size = new System.Drawing.Size(975, 58);
            this.memoControl1.TabIndex = 0;
            // 
            // dockPanelAdvertisement
            // 
            this.dockPanelAdvertisement.Controls.Add(this.controlContainer9);
            this.dockPanelAdvertisement.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
            this.dockPanelAdvertisement.FloatLocation = new System.Drawing.Point(950, 146);
            this.dockPanelAdvertisement.FloatVertical = true;
            this.dockPanelAdvertisement.ID = new System.Guid("7791d09f-1113-4cf2-9fa7-daeac1df3287");
            this.dockPanelAdvertisement.Location = new System.Drawing.Point(-32768, -32768);
            this.dockPanelAdvertisement.Name = "dockPanelAdvertisement";
            this.dockPanelAdvertisement.OriginalSize = new System.Drawing.Size(200, 110);
            this.dockPanelAdvertisement.SavedIndex = 1;
            this.dockPanelAdvertisement.Size = new System.Drawing.Size(200, 200);
            this.dockPanelAdvertisement.Text = "広告";
            this.dockPanelAdvertisement.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dockPanelAdvertisement.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer9
            // 
            this.controlContainer9.Controls.Add(this.adControl);
            this.controlContainer9.Location = new System.Drawing.Point(5, 28);
            this.controlContainer9.Name = "controlContainer9";
            this.controlContainer9.Size = new System.Drawing.Size(190, 167);
            this.controlContainer9.TabIndex = 0;
            // 
            // adControl
            // 
            this.adControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adControl.Location = new System.Drawing.Point(0, 0);
            this.adControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.adControl.Name = "adControl";
            this.adControl.Size = new System.Drawing.Size(190, 167);
            this.adControl.TabIndex = 0;
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar5});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("SBI", new System.Guid("4dd319e4-e801-49d6-8da0-84df6e009545")),
            new DevExpress.XtraBars.BarManagerCategory("証券会社", new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237")),
            new DevExpress.XtraBars.BarManagerCategory("表示", new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb")),
            new DevExpress.XtraBars.BarManagerCategory("GMOClick", new System.Guid("25460de9-8f42-4275-b41f-921acc91693a")),
            new DevExpress.XtraBars.BarManagerCategory("SBIFuture", new System.Guid("81509d15-28c3-45b6-a940-aa6c0832fa8e")),
            new DevExpress.XtraBars.BarManagerCategory("Okasan", new System.Guid("79df1d58-dfb5-4b9a-bf41-b9626cc2c4d0")),
            new DevExpress.XtraBars.BarManagerCategory("Quanolor", new System.Guid("2a0eb7c6-584e-4a6f-aa6f-7e870e44a7c3")),
            new DevExpress.XtraBars.BarManagerCategory("Rakuten", new System.Guid("d1dbb20e-db1f-4f8d-a51e-8549aea2b0b7")),
            new DevExpress.XtraBars.BarManagerCategory("Matsui", new System.Guid("6d643f7a-563b-4f2b-bcb5-c6a31dc785d0"))});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollectionSmall;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemDisplay,
            this.barSubItemBroker,
            this.barSubItemOrder,
            this.barSubItemTool,
            this.barSubItemHelp,
            this.barButtonItemConfig,
            this.barButtonItemHelp,
            this.barButtonItemTppWeb,
            this.barButtonItemWeldaDor,
            this.barButtonItemVersion,
            this.barButtonItemSummary,
            this.barButtonItemOpenConfigFolder,
            this.barSubItemSummary,
            this.barCheckItemAlwaysOnTop,
            this.barCheckItemFixPanel,
            this.barCheckItemPortfolio,
            this.barCheckItemEnableOrder,
            this.barCheckItemAllOrder,
            this.barCheckItemAlert,
            this.barCheckItemTodaysContract,
            this.barCheckItemAdsense,
            this.barCheckItemLog,
            this.barCheckItemMemo,
            this.barCheckItemSavedOrder,
            this.barButtonItemConnectSBI,
            this.barCheckItemConnectSBIStartUp,
            this.barButtonItemConnectGMOClick,
            this.barButtonItemConnectSBIFuture,
            this.barButtonItemConnectOkasan,
            this.barButtonItemConnectQuanolor,
            this.barButtonItemConnectMatsui,
            this.barButtonItemConnectRakuten,
            this.barButtonItemOpenConfigSBI,
            this.barCheckItemConnectSBIFutureStartUp,
            this.barCheckItemConnectGMOClickStartUp,
            this.barCheckItemConnectOkasanStartUp,
            this.barCheckItemConnectQuanolorStartUp,
            this.barCheckItemConnectMatsuiStartUp,
            this.barCheckItemConnectRakutenStartUp,
            this.barButtonItemOpenConfigSBIFuture,
            this.barButtonItemOpenConfigGMOClick,
            this.barButtonItemOpenConfigOkasan,
            this.barButtonItemOpenConfigQuanolor,
            this.barButtonItemOpenConfigMatsui,
            this.barButtonItemOpenConfigRakuten,
            this.barButtonItemStockInputOrder,
            this.skinPaletteDropDownButtonItem1,
            this.skinDropDownButtonItem1,
            this.barCheckItemSBI,
            this.barCheckItemGMOClick,
            this.barCheckItemauQuanolor,
            this.barCheckItemMatsui,
            this.barCheckItemOkasan,
            this.barCheckItemRakuten,
            this.barButtonItemFutureInputOrder,
            this.barButtonItemBoardOrder,
            this.barButtonItemRestoreSetting,
            this.barButtonItemOpenConfigOkasanFuture,
            this.barCheckItemConnectOkasanFutureStartUp,
            this.barButtonItemRestoreLayout,
            this.barButtonItemSystemStatus,
            this.barButtonItemRefreshRealTimeData,
            this.barCheckItemRssAutoRestart,
            this.barSubItemRssAutoRestart,
            this.barCheckItemRssTaskKill,
            this.barSubItemSkin,
            this.barButtonItemPurchase,
            this.barCheckItemStartRealTImeData,
            this.barButtonItemAddSubPortfolio,
            this.barButtonItemIPO,
            this.barCheckItemIPO,
            this.barButtonItemCheckUpdate});
            this.barManager1.LargeImages = this.imageCollectionLarge;
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 139;
            this.barManager1.ShortcutItemClick += new DevExpress.XtraBars.ShortcutItemClickEventHandler(this.barManager1_ShortcutItemClick);
            // 
            // bar1
            // 
            this.bar1.BarAppearance.Normal.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar1.BarAppearance.Normal.Options.UseFont = true;
            this.bar1.BarName = "Brokers";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.FloatLocation = new System.Drawing.Point(398, 168);
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectSBI, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectSBIFuture),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectGMOClick),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectOkasan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectQuanolor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectMatsui),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectRakuten)});
            this.bar1.Text = "Brokers";
            // 
            // barButtonItemConnectSBI
            // 
            this.barButtonItemConnectSBI.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectSBI.Caption = "SBI";
            this.barButtonItemConnectSBI.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectSBI.DropDownControl = this.popupMenuSBI;
            this.barButtonItemConnectSBI.Id = 75;
            this.barButtonItemConnectSBI.ImageOptions.Image = global::tppcli.Properties.Resources.sbi_favicon;
            this.barButtonItemConnectSBI.Name = "barButtonItemConnectSBI";
            this.barButtonItemConnectSBI.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectSBI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectSBI_ItemClick);
            // 
            // popupMenuSBI
            // 
            this.popupMenuSBI.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectSBIStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigSBI)});
            this.popupMenuSBI.Manager = this.barManager1;
            this.popupMenuSBI.Name = "popupMenuSBI";
            this.popupMenuSBI.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSBI_BeforePopup);
            // 
            // barCheckItemConnectSBIStartUp
            // 
            this.barCheckItemConnectSBIStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectSBIStartUp.CategoryGuid = new System.Guid("4dd319e4-e801-49d6-8da0-84df6e009545");
            this.barCheckItemConnectSBIStartUp.Id = 76;
            this.barCheckItemConnectSBIStartUp.Name = "barCheckItemConnectSBIStartUp";
            this.barCheckItemConnectSBIStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectSBIStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigSBI
            // 
            this.barButtonItemOpenConfigSBI.Caption = "接続情報入力";
            this.barButtonItemOpenConfigSBI.CategoryGuid = new System.Guid("4dd319e4-e801-49d6-8da0-84df6e009545");
            this.barButtonItemOpenConfigSBI.Id = 97;
            this.barButtonItemOpenConfigSBI.Name = "barButtonItemOpenConfigSBI";
            this.barButtonItemOpenConfigSBI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigSBI_ItemClick);
            // 
            // barButtonItemConnectSBIFuture
            // 
            this.barButtonItemConnectSBIFuture.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectSBIFuture.Caption = "SBI先物";
            this.barButtonItemConnectSBIFuture.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectSBIFuture.DropDownControl = this.popupMenuSBIFuture;
            this.barButtonItemConnectSBIFuture.Id = 79;
            this.barButtonItemConnectSBIFuture.ImageOptions.Image = global::tppcli.Properties.Resources.sbi_favicon;
            this.barButtonItemConnectSBIFuture.Name = "barButtonItemConnectSBIFuture";
            this.barButtonItemConnectSBIFuture.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectSBIFuture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectSBIFuture_ItemClick);
            // 
            // popupMenuSBIFuture
            // 
            this.popupMenuSBIFuture.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectSBIFutureStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigSBIFuture)});
            this.popupMenuSBIFuture.Manager = this.barManager1;
            this.popupMenuSBIFuture.Name = "popupMenuSBIFuture";
            this.popupMenuSBIFuture.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuSBIFuture_BeforePopup);
            // 
            // barCheckItemConnectSBIFutureStartUp
            // 
            this.barCheckItemConnectSBIFutureStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectSBIFutureStartUp.CategoryGuid = new System.Guid("81509d15-28c3-45b6-a940-aa6c0832fa8e");
            this.barCheckItemConnectSBIFutureStartUp.Id = 98;
            this.barCheckItemConnectSBIFutureStartUp.Name = "barCheckItemConnectSBIFutureStartUp";
            this.barCheckItemConnectSBIFutureStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectSBIFutureStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigSBIFuture
            // 
            this.barButtonItemOpenConfigSBIFuture.Caption = "接続情報入力";
            this.barButtonItemOpenConfigSBIFuture.CategoryGuid = new System.Guid("81509d15-28c3-45b6-a940-aa6c0832fa8e");
            this.barButtonItemOpenConfigSBIFuture.Id = 104;
            this.barButtonItemOpenConfigSBIFuture.Name = "barButtonItemOpenConfigSBIFuture";
            this.barButtonItemOpenConfigSBIFuture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigSBIFuture_ItemClick);
            // 
            // barButtonItemConnectGMOClick
            // 
            this.barButtonItemConnectGMOClick.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectGMOClick.Caption = "GMOクリック";
            this.barButtonItemConnectGMOClick.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectGMOClick.DropDownControl = this.popupMenuGMOClick;
            this.barButtonItemConnectGMOClick.Id = 77;
            this.barButtonItemConnectGMOClick.ImageOptions.ImageIndex = 6;
            this.barButtonItemConnectGMOClick.Name = "barButtonItemConnectGMOClick";
            this.barButtonItemConnectGMOClick.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectGMOClick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectGMOClick_ItemClick);
            // 
            // popupMenuGMOClick
            // 
            this.popupMenuGMOClick.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectGMOClickStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigGMOClick)});
            this.popupMenuGMOClick.Manager = this.barManager1;
            this.popupMenuGMOClick.Name = "popupMenuGMOClick";
            this.popupMenuGMOClick.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuGMOClick_BeforePopup);
            // 
            // barCheckItemConnectGMOClickStartUp
            // 
            this.barCheckItemConnectGMOClickStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectGMOClickStartUp.CategoryGuid = new System.Guid("25460de9-8f42-4275-b41f-921acc91693a");
            this.barCheckItemConnectGMOClickStartUp.Id = 99;
            this.barCheckItemConnectGMOClickStartUp.Name = "barCheckItemConnectGMOClickStartUp";
            this.barCheckItemConnectGMOClickStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectGMOClickStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigGMOClick
            // 
            this.barButtonItemOpenConfigGMOClick.Caption = "接続情報入力";
            this.barButtonItemOpenConfigGMOClick.CategoryGuid = new System.Guid("25460de9-8f42-4275-b41f-921acc91693a");
            this.barButtonItemOpenConfigGMOClick.Id = 105;
            this.barButtonItemOpenConfigGMOClick.Name = "barButtonItemOpenConfigGMOClick";
            this.barButtonItemOpenConfigGMOClick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigGMOClick_ItemClick);
            // 
            // barButtonItemConnectOkasan
            // 
            this.barButtonItemConnectOkasan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectOkasan.Caption = "岡三オンライン";
            this.barButtonItemConnectOkasan.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectOkasan.DropDownControl = this.popupMenuOkasan;
            this.barButtonItemConnectOkasan.Id = 80;
            this.barButtonItemConnectOkasan.ImageOptions.Image = global::tppcli.Properties.Resources.okasanfavicon;
            this.barButtonItemConnectOkasan.Name = "barButtonItemConnectOkasan";
            this.barButtonItemConnectOkasan.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectOkasan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectOkasan_ItemClick);
            // 
            // popupMenuOkasan
            // 
            this.popupMenuOkasan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectOkasanStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigOkasan)});
            this.popupMenuOkasan.Manager = this.barManager1;
            this.popupMenuOkasan.Name = "popupMenuOkasan";
            this.popupMenuOkasan.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuOkasan_BeforePopup);
            // 
            // barCheckItemConnectOkasanStartUp
            // 
            this.barCheckItemConnectOkasanStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectOkasanStartUp.CategoryGuid = new System.Guid("79df1d58-dfb5-4b9a-bf41-b9626cc2c4d0");
            this.barCheckItemConnectOkasanStartUp.Id = 100;
            this.barCheckItemConnectOkasanStartUp.Name = "barCheckItemConnectOkasanStartUp";
            this.barCheckItemConnectOkasanStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectOkasanStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigOkasan
            // 
            this.barButtonItemOpenConfigOkasan.Caption = "接続情報入力";
            this.barButtonItemOpenConfigOkasan.CategoryGuid = new System.Guid("79df1d58-dfb5-4b9a-bf41-b9626cc2c4d0");
            this.barButtonItemOpenConfigOkasan.Id = 106;
            this.barButtonItemOpenConfigOkasan.Name = "barButtonItemOpenConfigOkasan";
            this.barButtonItemOpenConfigOkasan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigOkasan_ItemClick);
            // 
            // barButtonItemConnectQuanolor
            // 
            this.barButtonItemConnectQuanolor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectQuanolor.Caption = "三菱UFJeスマート";
            this.barButtonItemConnectQuanolor.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectQuanolor.DropDownControl = this.popupMenuQuanolor;
            this.barButtonItemConnectQuanolor.Id = 81;
            this.barButtonItemConnectQuanolor.ImageOptions.ImageIndex = 80;
            this.barButtonItemConnectQuanolor.Name = "barButtonItemConnectQuanolor";
            this.barButtonItemConnectQuanolor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectQuanolor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectQuanolor_ItemClick);
            // 
            // popupMenuQuanolor
            // 
            this.popupMenuQuanolor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectQuanolorStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigQuanolor)});
            this.popupMenuQuanolor.Manager = this.barManager1;
            this.popupMenuQuanolor.Name = "popupMenuQuanolor";
            this.popupMenuQuanolor.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuQuanolor_BeforePopup);
            // 
            // barCheckItemConnectQuanolorStartUp
            // 
            this.barCheckItemConnectQuanolorStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectQuanolorStartUp.CategoryGuid = new System.Guid("2a0eb7c6-584e-4a6f-aa6f-7e870e44a7c3");
            this.barCheckItemConnectQuanolorStartUp.Id = 101;
            this.barCheckItemConnectQuanolorStartUp.Name = "barCheckItemConnectQuanolorStartUp";
            this.barCheckItemConnectQuanolorStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectQuanolorStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigQuanolor
            // 
            this.barButtonItemOpenConfigQuanolor.Caption = "接続情報入力";
            this.barButtonItemOpenConfigQuanolor.CategoryGuid = new System.Guid("2a0eb7c6-584e-4a6f-aa6f-7e870e44a7c3");
            this.barButtonItemOpenConfigQuanolor.Id = 107;
            this.barButtonItemOpenConfigQuanolor.Name = "barButtonItemOpenConfigQuanolor";
            this.barButtonItemOpenConfigQuanolor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigQuanolor_ItemClick);
            // 
            // barButtonItemConnectMatsui
            // 
            this.barButtonItemConnectMatsui.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectMatsui.Caption = "松井";
            this.barButtonItemConnectMatsui.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectMatsui.DropDownControl = this.popupMenuMatsui;
            this.barButtonItemConnectMatsui.Id = 82;
            this.barButtonItemConnectMatsui.ImageOptions.ImageIndex = 81;
            this.barButtonItemConnectMatsui.Name = "barButtonItemConnectMatsui";
            this.barButtonItemConnectMatsui.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectMatsui.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectMatsui_ItemClick);
            // 
            // popupMenuMatsui
            // 
            this.popupMenuMatsui.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectMatsuiStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigMatsui)});
            this.popupMenuMatsui.Manager = this.barManager1;
            this.popupMenuMatsui.Name = "popupMenuMatsui";
            this.popupMenuMatsui.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuMatsui_BeforePopup);
            // 
            // barCheckItemConnectMatsuiStartUp
            // 
            this.barCheckItemConnectMatsuiStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectMatsuiStartUp.CategoryGuid = new System.Guid("6d643f7a-563b-4f2b-bcb5-c6a31dc785d0");
            this.barCheckItemConnectMatsuiStartUp.Id = 102;
            this.barCheckItemConnectMatsuiStartUp.Name = "barCheckItemConnectMatsuiStartUp";
            this.barCheckItemConnectMatsuiStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectMatsuiStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigMatsui
            // 
            this.barButtonItemOpenConfigMatsui.Caption = "接続情報入力";
            this.barButtonItemOpenConfigMatsui.CategoryGuid = new System.Guid("6d643f7a-563b-4f2b-bcb5-c6a31dc785d0");
            this.barButtonItemOpenConfigMatsui.Id = 108;
            this.barButtonItemOpenConfigMatsui.Name = "barButtonItemOpenConfigMatsui";
            this.barButtonItemOpenConfigMatsui.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigMatsui_ItemClick);
            // 
            // barButtonItemConnectRakuten
            // 
            this.barButtonItemConnectRakuten.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.barButtonItemConnectRakuten.Caption = "楽天";
            this.barButtonItemConnectRakuten.CategoryGuid = new System.Guid("947d5504-5661-45ca-99dc-be5354f4e237");
            this.barButtonItemConnectRakuten.DropDownControl = this.popupMenuRakuten;
            this.barButtonItemConnectRakuten.Id = 83;
            this.barButtonItemConnectRakuten.ImageOptions.ImageIndex = 3;
            this.barButtonItemConnectRakuten.Name = "barButtonItemConnectRakuten";
            this.barButtonItemConnectRakuten.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemConnectRakuten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConnectRakuten_ItemClick);
            // 
            // popupMenuRakuten
            // 
            this.popupMenuRakuten.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectRakutenStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigRakuten)});
            this.popupMenuRakuten.Manager = this.barManager1;
            this.popupMenuRakuten.Name = "popupMenuRakuten";
            this.popupMenuRakuten.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuRakuten_BeforePopup);
            // 
            // barCheckItemConnectRakutenStartUp
            // 
            this.barCheckItemConnectRakutenStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectRakutenStartUp.CategoryGuid = new System.Guid("d1dbb20e-db1f-4f8d-a51e-8549aea2b0b7");
            this.barCheckItemConnectRakutenStartUp.Id = 103;
            this.barCheckItemConnectRakutenStartUp.Name = "barCheckItemConnectRakutenStartUp";
            this.barCheckItemConnectRakutenStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectRakutenStartUp_ItemClick);
            // 
            // barButtonItemOpenConfigRakuten
            // 
            this.barButtonItemOpenConfigRakuten.Caption = "接続情報入力";
            this.barButtonItemOpenConfigRakuten.CategoryGuid = new System.Guid("d1dbb20e-db1f-4f8d-a51e-8549aea2b0b7");
            this.barButtonItemOpenConfigRakuten.Id = 109;
            this.barButtonItemOpenConfigRakuten.Name = "barButtonItemOpenConfigRakuten";
            this.barButtonItemOpenConfigRakuten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigRakuten_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarAppearance.Normal.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bar2.BarAppearance.Normal.Options.UseFont = true;
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(1702, 307);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemDisplay),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemBroker),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemTool),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSkin),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barSubItemDisplay
            // 
            this.barSubItemDisplay.Caption = "表示(&V)";
            this.barSubItemDisplay.Id = 5;
            this.barSubItemDisplay.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSummary),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemPortfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddSubPortfolio),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemEnableOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStockInputOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFutureInputOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemBoardOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemSavedOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAllOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemTodaysContract),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemIPO),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAlert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemMemo),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barCheckItemAdsense, false),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAlwaysOnTop, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemFixPanel)});
            this.barSubItemDisplay.Name = "barSubItemDisplay";
            // 
            // barSubItemSummary
            // 
            this.barSubItemSummary.Caption = "サマリーパネル";
            this.barSubItemSummary.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barSubItemSummary.Id = 28;
            this.barSubItemSummary.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemSBI),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemGMOClick),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemauQuanolor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemMatsui),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemOkasan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemRakuten)});
            this.barSubItemSummary.Name = "barSubItemSummary";
            // 
            // barCheckItemSBI
            // 
            this.barCheckItemSBI.Caption = "SBI";
            this.barCheckItemSBI.Id = 116;
            this.barCheckItemSBI.Name = "barCheckItemSBI";
            this.barCheckItemSBI.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemGMOClick
            // 
            this.barCheckItemGMOClick.Caption = "GMOクリック";
            this.barCheckItemGMOClick.Id = 51;
            this.barCheckItemGMOClick.Name = "barCheckItemGMOClick";
            this.barCheckItemGMOClick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemauQuanolor
            // 
            this.barCheckItemauQuanolor.Caption = "三菱UFJeスマート";
            this.barCheckItemauQuanolor.Id = 52;
            this.barCheckItemauQuanolor.Name = "barCheckItemauQuanolor";
            this.barCheckItemauQuanolor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemMatsui
            // 
            this.barCheckItemMatsui.Caption = "松井";
            this.barCheckItemMatsui.Id = 53;
            this.barCheckItemMatsui.Name = "barCheckItemMatsui";
            this.barCheckItemMatsui.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemOkasan
            // 
            this.barCheckItemOkasan.Caption = "岡三";
            this.barCheckItemOkasan.Id = 54;
            this.barCheckItemOkasan.Name = "barCheckItemOkasan";
            this.barCheckItemOkasan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemRakuten
            // 
            this.barCheckItemRakuten.Caption = "楽天";
            this.barCheckItemRakuten.Id = 55;
            this.barCheckItemRakuten.Name = "barCheckItemRakuten";
            this.barCheckItemRakuten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemPortfolio
            // 
            this.barCheckItemPortfolio.Caption = "メインポートフォリオパネル";
            this.barCheckItemPortfolio.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemPortfolio.Id = 44;
            this.barCheckItemPortfolio.Name = "barCheckItemPortfolio";
            this.barCheckItemPortfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barButtonItemAddSubPortfolio
            // 
            this.barButtonItemAddSubPortfolio.Caption = "サブポートフォリオパネル追加";
            this.barButtonItemAddSubPortfolio.Id = 130;
            this.barButtonItemAddSubPortfolio.Name = "barButtonItemAddSubPortfolio";
            this.barButtonItemAddSubPortfolio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddSubPortfolio_ItemClick);
            // 
            // barCheckItemEnableOrder
            // 
            this.barCheckItemEnableOrder.Caption = "有効注文パネル";
            this.barCheckItemEnableOrder.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemEnableOrder.Id = 45;
            this.barCheckItemEnableOrder.Name = "barCheckItemEnableOrder";
            this.barCheckItemEnableOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barButtonItemStockInputOrder
            // 
            this.barButtonItemStockInputOrder.Caption = "株式注文入力パネル追加";
            this.barButtonItemStockInputOrder.Id = 110;
            this.barButtonItemStockInputOrder.Name = "barButtonItemStockInputOrder";
            this.barButtonItemStockInputOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStockInputOrder_ItemClick);
            // 
            // barButtonItemFutureInputOrder
            // 
            this.barButtonItemFutureInputOrder.Caption = "先物注文入力パネル追加";
            this.barButtonItemFutureInputOrder.Id = 117;
            this.barButtonItemFutureInputOrder.Name = "barButtonItemFutureInputOrder";
            this.barButtonItemFutureInputOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFutureInputOrder_ItemClick);
            // 
            // barButtonItemBoardOrder
            // 
            this.barButtonItemBoardOrder.Caption = "板発注パネル追加";
            this.barButtonItemBoardOrder.Id = 118;
            this.barButtonItemBoardOrder.Name = "barButtonItemBoardOrder";
            this.barButtonItemBoardOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemBoardOrder_ItemClick);
            // 
            // barCheckItemSavedOrder
            // 
            this.barCheckItemSavedOrder.Caption = "保存注文パネル";
            this.barCheckItemSavedOrder.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemSavedOrder.Id = 58;
            this.barCheckItemSavedOrder.Name = "barCheckItemSavedOrder";
            this.barCheckItemSavedOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemAllOrder
            // 
            this.barCheckItemAllOrder.Caption = "注文照会パネル";
            this.barCheckItemAllOrder.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemAllOrder.Id = 46;
            this.barCheckItemAllOrder.Name = "barCheckItemAllOrder";
            this.barCheckItemAllOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemTodaysContract
            // 
            this.barCheckItemTodaysContract.Caption = "当日約定一覧パネル";
            this.barCheckItemTodaysContract.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemTodaysContract.Id = 48;
            this.barCheckItemTodaysContract.Name = "barCheckItemTodaysContract";
            this.barCheckItemTodaysContract.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemIPO
            // 
            this.barCheckItemIPO.Caption = "IPOパネル";
            this.barCheckItemIPO.Id = 133;
            this.barCheckItemIPO.Name = "barCheckItemIPO";
            this.barCheckItemIPO.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemAlert
            // 
            this.barCheckItemAlert.Caption = "アラートパネル";
            this.barCheckItemAlert.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemAlert.Id = 47;
            this.barCheckItemAlert.Name = "barCheckItemAlert";
            this.barCheckItemAlert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemLog
            // 
            this.barCheckItemLog.Caption = "ログパネル";
            this.barCheckItemLog.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemLog.Id = 56;
            this.barCheckItemLog.Name = "barCheckItemLog";
            this.barCheckItemLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemMemo
            // 
            this.barCheckItemMemo.Caption = "メモパネル";
            this.barCheckItemMemo.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemMemo.Id = 57;
            this.barCheckItemMemo.Name = "barCheckItemMemo";
            this.barCheckItemMemo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemAdsense
            // 
            this.barCheckItemAdsense.Caption = "広告パネル";
            this.barCheckItemAdsense.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemAdsense.Id = 49;
            this.barCheckItemAdsense.Name = "barCheckItemAdsense";
            this.barCheckItemAdsense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDispPanel_ItemClick);
            // 
            // barCheckItemAlwaysOnTop
            // 
            this.barCheckItemAlwaysOnTop.Caption = "常に最前面に表示";
            this.barCheckItemAlwaysOnTop.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemAlwaysOnTop.Id = 41;
            this.barCheckItemAlwaysOnTop.Name = "barCheckItemAlwaysOnTop";
            this.barCheckItemAlwaysOnTop.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAlwaysOnTop_CheckedChanged);
            // 
            // barCheckItemFixPanel
            // 
            this.barCheckItemFixPanel.Caption = "パネルの固定";
            this.barCheckItemFixPanel.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barCheckItemFixPanel.Checked = global::tppcli.Properties.Settings.Default.FixPanel;
            this.barCheckItemFixPanel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::tppcli.Properties.Settings.Default, "FixPanel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.barCheckItemFixPanel.Id = 42;
            this.barCheckItemFixPanel.Name = "barCheckItemFixPanel";
            this.barCheckItemFixPanel.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemFixPanel_CheckedChanged);
            // 
            // barSubItemBroker
            // 
            this.barSubItemBroker.Caption = "証券会社(&B)";
            this.barSubItemBroker.Id = 6;
            this.barSubItemBroker.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectSBI),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectSBIFuture),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectGMOClick),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectOkasan),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectQuanolor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectMatsui),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConnectRakuten)});
            this.barSubItemBroker.Name = "barSubItemBroker";
            // 
            // barSubItemTool
            // 
            this.barSubItemTool.Caption = "ツール(&T)";
            this.barSubItemTool.Id = 8;
            this.barSubItemTool.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConfig),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRestoreSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRestoreLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemStartRealTImeData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefreshRealTimeData),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemRssAutoRestart)});
            this.barSubItemTool.Name = "barSubItemTool";
            // 
            // barButtonItemConfig
            // 
            this.barButtonItemConfig.Caption = "設定(&C)";
            this.barButtonItemConfig.Id = 10;
            this.barButtonItemConfig.Name = "barButtonItemConfig";
            this.barButtonItemConfig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConfig_ItemClick);
            // 
            // barButtonItemOpenConfigFolder
            // 
            this.barButtonItemOpenConfigFolder.Caption = "設定ファイルのフォルダを開く";
            this.barButtonItemOpenConfigFolder.Id = 27;
            this.barButtonItemOpenConfigFolder.Name = "barButtonItemOpenConfigFolder";
            this.barButtonItemOpenConfigFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigFolder_ItemClick);
            // 
            // barButtonItemRestoreSetting
            // 
            this.barButtonItemRestoreSetting.Caption = "設定読込";
            this.barButtonItemRestoreSetting.Id = 119;
            this.barButtonItemRestoreSetting.Name = "barButtonItemRestoreSetting";
            this.barButtonItemRestoreSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRestoreSetting_ItemClick);
            // 
            // barButtonItemRestoreLayout
            // 
            this.barButtonItemRestoreLayout.Caption = "レイアウト読込";
            this.barButtonItemRestoreLayout.Id = 124;
            this.barButtonItemRestoreLayout.Name = "barButtonItemRestoreLayout";
            this.barButtonItemRestoreLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRestoreLayout_ItemClick);
            // 
            // barCheckItemStartRealTImeData
            // 
            this.barCheckItemStartRealTImeData.BindableChecked = true;
            this.barCheckItemStartRealTImeData.Caption = "リアルタイムデータ通信利用／停止";
            this.barCheckItemStartRealTImeData.Checked = global::tppcli.Properties.Settings.Default.StartRealTimeData;
            this.barCheckItemStartRealTImeData.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::tppcli.Properties.Settings.Default, "StartRealTimeData", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.barCheckItemStartRealTImeData.Id = 129;
            this.barCheckItemStartRealTImeData.Name = "barCheckItemStartRealTImeData";
            this.barCheckItemStartRealTImeData.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemStartRealTImeData_CheckedChanged);
            // 
            // barButtonItemRefreshRealTimeData
            // 
            this.barButtonItemRefreshRealTimeData.Caption = "リアルタイムデータ通信リセット";
            this.barButtonItemRefreshRealTimeData.Id = 126;
            this.barButtonItemRefreshRealTimeData.Name = "barButtonItemRefreshRealTimeData";
            this.barButtonItemRefreshRealTimeData.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefreshRealTimeData_ItemClick);
            // 
            // barCheckItemRssTaskKill
            // 
            this.barCheckItemRssTaskKill.BindableChecked = true;
            this.barCheckItemRssTaskKill.Caption = "RSS.EXEをタスクキルする";
            this.barCheckItemRssTaskKill.Checked = global::tppcli.Properties.Settings.Default.RssTaskKill;
            this.barCheckItemRssTaskKill.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::tppcli.Properties.Settings.Default, "RssTaskKill", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.barCheckItemRssTaskKill.Id = 138;
            this.barCheckItemRssTaskKill.Name = "barCheckItemRssTaskKill";
            this.barCheckItemRssTaskKill.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemRssTaskKill_CheckedChanged);
            // 
            // barSubItemRssAutoRestart
            // 
            this.barSubItemRssAutoRestart.Caption = "RSS自動再起動";
            this.barSubItemRssAutoRestart.Id = 137;
            this.barSubItemRssAutoRestart.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemRssTaskKill),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemRssAutoRestart)});
            this.barSubItemRssAutoRestart.Name = "barSubItemRssAutoRestart";
            // 
            // barCheckItemRssAutoRestart
            // 
            this.barCheckItemRssAutoRestart.BindableChecked = true;
            this.barCheckItemRssAutoRestart.Caption = "RSS自動再起動";
            this.barCheckItemRssAutoRestart.Checked = global::tppcli.Properties.Settings.Default.RssAutoRestart;
            this.barCheckItemRssAutoRestart.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::tppcli.Properties.Settings.Default, "RssAutoRestart", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.barCheckItemRssAutoRestart.Id = 136;
            this.barCheckItemRssAutoRestart.Name = "barCheckItemRssAutoRestart";
            this.barCheckItemRssAutoRestart.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemRssAutoRestart_CheckedChanged);
            // 
            // barSubItemSkin
            // 
            this.barSubItemSkin.Caption = "スキン(&S)";
            this.barSubItemSkin.Id = 127;
            this.barSubItemSkin.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.skinDropDownButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.skinPaletteDropDownButtonItem1)});
            this.barSubItemSkin.Name = "barSubItemSkin";
            // 
            // skinDropDownButtonItem1
            // 
            this.skinDropDownButtonItem1.Hint = "T++のスキンを変更します。";
            this.skinDropDownButtonItem1.Id = 114;
            this.skinDropDownButtonItem1.Name = "skinDropDownButtonItem1";
            // 
            // skinPaletteDropDownButtonItem1
            // 
            this.skinPaletteDropDownButtonItem1.Enabled = false;
            this.skinPaletteDropDownButtonItem1.Hint = "スキンにパレット設定がある場合にスキンを設定します。";
            this.skinPaletteDropDownButtonItem1.Id = 113;
            this.skinPaletteDropDownButtonItem1.Name = "skinPaletteDropDownButtonItem1";
            // 
            // barSubItemHelp
            // 
            this.barSubItemHelp.Caption = "ヘルプ(&H)";
            this.barSubItemHelp.Id = 9;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPurchase),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTppWeb),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSystemStatus),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVersion)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barButtonItemPurchase
            // 
            this.barButtonItemPurchase.Caption = "有料版T++会員サイト支払いページ";
            this.barButtonItemPurchase.Id = 128;
            this.barButtonItemPurchase.Name = "barButtonItemPurchase";
            this.barButtonItemPurchase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPurchase_ItemClick);
            // 
            // barButtonItemHelp
            // 
            this.barButtonItemHelp.Caption = "オンライン説明書";
            this.barButtonItemHelp.Id = 11;
            this.barButtonItemHelp.Name = "barButtonItemHelp";
            this.barButtonItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelp_ItemClick);
            // 
            // barButtonItemTppWeb
            // 
            this.barButtonItemTppWeb.Caption = "T++Web";
            this.barButtonItemTppWeb.Id = 12;
            this.barButtonItemTppWeb.Name = "barButtonItemTppWeb";
            this.barButtonItemTppWeb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTppWeb_ItemClick);
            // 
            // barButtonItemSystemStatus
            // 
            this.barButtonItemSystemStatus.Caption = "システム状態";
            this.barButtonItemSystemStatus.Id = 125;
            this.barButtonItemSystemStatus.Name = "barButtonItemSystemStatus";
            this.barButtonItemSystemStatus.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSystemStatus_ItemClick);
            // 
            // barButtonItemVersion
            // 
            this.barButtonItemVersion.Caption = "バージョン情報(&V)";
            this.barButtonItemVersion.Id = 14;
            this.barButtonItemVersion.Name = "barButtonItemVersion";
            this.barButtonItemVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVersion_ItemClick);
            // 
            // bar5
            // 
            this.bar5.BarName = "Skin";
            this.bar5.DockCol = 1;
            this.bar5.DockRow = 1;
            this.bar5.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar5.FloatLocation = new System.Drawing.Point(2153, 481);
            this.bar5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.skinDropDownButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.skinPaletteDropDownButtonItem1)});
            this.bar5.Offset = 816;
            this.bar5.Text = "Skin";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1008, 57);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 936);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1008, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 57);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 879);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1008, 57);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 879);
            // 
            // imageCollectionSmall
            // 
            this.imageCollectionSmall.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionSmall.ImageStream")));
            this.imageCollectionSmall.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.imageCollectionSmall.Images.SetKeyName(0, "01.bmp");
            this.imageCollectionSmall.Images.SetKeyName(1, "02.bmp");
            this.imageCollectionSmall.Images.SetKeyName(2, "03.bmp");
            this.imageCollectionSmall.Images.SetKeyName(3, "04.bmp");
            this.imageCollectionSmall.Images.SetKeyName(4, "05.bmp");
            this.imageCollectionSmall.Images.SetKeyName(5, "06.bmp");
            this.imageCollectionSmall.Images.SetKeyName(6, "07.bmp");
            this.imageCollectionSmall.Images.SetKeyName(7, "08.bmp");
            this.imageCollectionSmall.Images.SetKeyName(8, "09.bmp");
            this.imageCollectionSmall.Images.SetKeyName(9, "10.bmp");
            this.imageCollectionSmall.Images.SetKeyName(10, "11.bmp");
            this.imageCollectionSmall.Images.SetKeyName(11, "12.bmp");
            this.imageCollectionSmall.Images.SetKeyName(12, "13.bmp");
            this.imageCollectionSmall.Images.SetKeyName(13, "14.bmp");
            this.imageCollectionSmall.Images.SetKeyName(14, "15.bmp");
            this.imageCollectionSmall.Images.SetKeyName(15, "16.bmp");
            this.imageCollectionSmall.Images.SetKeyName(16, "17.bmp");
            this.imageCollectionSmall.Images.SetKeyName(17, "18.bmp");
            this.imageCollectionSmall.Images.SetKeyName(18, "19.bmp");
            this.imageCollectionSmall.Images.SetKeyName(19, "20.bmp");
            this.imageCollectionSmall.Images.SetKeyName(20, "21.bmp");
            this.imageCollectionSmall.Images.SetKeyName(21, "22.bmp");
            this.imageCollectionSmall.Images.SetKeyName(22, "23.bmp");
            this.imageCollectionSmall.Images.SetKeyName(23, "24.bmp");
            this.imageCollectionSmall.Images.SetKeyName(24, "25.bmp");
            this.imageCollectionSmall.Images.SetKeyName(25, "26.bmp");
            this.imageCollectionSmall.Images.SetKeyName(26, "27.bmp");
            this.imageCollectionSmall.Images.SetKeyName(27, "28.bmp");
            this.imageCollectionSmall.Images.SetKeyName(28, "29.bmp");
            this.imageCollectionSmall.Images.SetKeyName(29, "30.bmp");
            this.imageCollectionSmall.Images.SetKeyName(30, "31.bmp");
            this.imageCollectionSmall.Images.SetKeyName(31, "32.bmp");
            this.imageCollectionSmall.Images.SetKeyName(32, "33.bmp");
            this.imageCollectionSmall.Images.SetKeyName(33, "34.bmp");
            this.imageCollectionSmall.Images.SetKeyName(34, "35.bmp");
            this.imageCollectionSmall.Images.SetKeyName(35, "36.bmp");
            this.imageCollectionSmall.Images.SetKeyName(36, "37.bmp");
            this.imageCollectionSmall.Images.SetKeyName(37, "38.bmp");
            this.imageCollectionSmall.Images.SetKeyName(38, "39.bmp");
            this.imageCollectionSmall.Images.SetKeyName(39, "40.bmp");
            this.imageCollectionSmall.Images.SetKeyName(40, "41.bmp");
            this.imageCollectionSmall.Images.SetKeyName(41, "42.bmp");
            this.imageCollectionSmall.Images.SetKeyName(42, "43.bmp");
            this.imageCollectionSmall.Images.SetKeyName(43, "44.bmp");
            this.imageCollectionSmall.Images.SetKeyName(44, "45.bmp");
            this.imageCollectionSmall.Images.SetKeyName(45, "46.bmp");
            this.imageCollectionSmall.Images.SetKeyName(46, "47.bmp");
            this.imageCollectionSmall.Images.SetKeyName(47, "48.bmp");
            this.imageCollectionSmall.Images.SetKeyName(48, "49.bmp");
            this.imageCollectionSmall.Images.SetKeyName(49, "50.bmp");
            this.imageCollectionSmall.Images.SetKeyName(50, "51.bmp");
            this.imageCollectionSmall.Images.SetKeyName(51, "52.bmp");
            this.imageCollectionSmall.Images.SetKeyName(52, "53.bmp");
            this.imageCollectionSmall.Images.SetKeyName(53, "54.bmp");
            this.imageCollectionSmall.Images.SetKeyName(54, "55.bmp");
            this.imageCollectionSmall.Images.SetKeyName(55, "56.bmp");
            this.imageCollectionSmall.Images.SetKeyName(56, "57.bmp");
            this.imageCollectionSmall.Images.SetKeyName(57, "58.bmp");
            this.imageCollectionSmall.Images.SetKeyName(58, "59.bmp");
            this.imageCollectionSmall.Images.SetKeyName(59, "60.bmp");
            this.imageCollectionSmall.Images.SetKeyName(60, "61.bmp");
            this.imageCollectionSmall.Images.SetKeyName(61, "62.bmp");
            this.imageCollectionSmall.Images.SetKeyName(62, "63.bmp");
            this.imageCollectionSmall.Images.SetKeyName(63, "64.bmp");
            this.imageCollectionSmall.Images.SetKeyName(64, "65.bmp");
            this.imageCollectionSmall.Images.SetKeyName(65, "66.bmp");
            this.imageCollectionSmall.Images.SetKeyName(66, "67.bmp");
            this.imageCollectionSmall.Images.SetKeyName(67, "68.bmp");
            this.imageCollectionSmall.Images.SetKeyName(68, "69.bmp");
            this.imageCollectionSmall.Images.SetKeyName(69, "70.bmp");
            this.imageCollectionSmall.Images.SetKeyName(70, "71.bmp");
            this.imageCollectionSmall.Images.SetKeyName(71, "72.bmp");
            this.imageCollectionSmall.Images.SetKeyName(72, "73.bmp");
            this.imageCollectionSmall.Images.SetKeyName(73, "74.bmp");
            this.imageCollectionSmall.Images.SetKeyName(74, "sbi_favicon.ico");
            this.imageCollectionSmall.Images.SetKeyName(75, "GMOfavicon.ico");
            this.imageCollectionSmall.Images.SetKeyName(76, "quanolorfavicon.ico");
            this.imageCollectionSmall.Images.SetKeyName(77, "matsuifavicon.ico");
            this.imageCollectionSmall.Images.SetKeyName(78, "rakutenfavicon.ico");
            this.imageCollectionSmall.Images.SetKeyName(79, "au_A_member_of_MUFG__1.jpg");
            this.imageCollectionSmall.Images.SetKeyName(80, "aufavicon.bmp");
            this.imageCollectionSmall.Images.SetKeyName(81, "matsuifavicon .ico");
            // 
            // barSubItemOrder
            // 
            this.barSubItemOrder.Caption = "注文(&O)";
            this.barSubItemOrder.Id = 7;
            this.barSubItemOrder.Name = "barSubItemOrder";
            // 
            // barButtonItemWeldaDor
            // 
            this.barButtonItemWeldaDor.Caption = "有料版カブトモNet支払いページ";
            this.barButtonItemWeldaDor.Id = 13;
            this.barButtonItemWeldaDor.Name = "barButtonItemWeldaDor";
            this.barButtonItemWeldaDor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWeldaDor_ItemClick);
            // 
            // barButtonItemSummary
            // 
            this.barButtonItemSummary.Caption = "サマリーパネル";
            this.barButtonItemSummary.CategoryGuid = new System.Guid("49dde3d6-e6b7-413c-9ebf-ff6e2bfd20bb");
            this.barButtonItemSummary.Id = 24;
            this.barButtonItemSummary.Name = "barButtonItemSummary";
            // 
            // barButtonItemOpenConfigOkasanFuture
            // 
            this.barButtonItemOpenConfigOkasanFuture.Caption = "接続情報入力";
            this.barButtonItemOpenConfigOkasanFuture.Id = 122;
            this.barButtonItemOpenConfigOkasanFuture.Name = "barButtonItemOpenConfigOkasanFuture";
            this.barButtonItemOpenConfigOkasanFuture.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenConfigOkasanFuture_ItemClick);
            // 
            // barCheckItemConnectOkasanFutureStartUp
            // 
            this.barCheckItemConnectOkasanFutureStartUp.Caption = "起動時に接続する";
            this.barCheckItemConnectOkasanFutureStartUp.Id = 123;
            this.barCheckItemConnectOkasanFutureStartUp.Name = "barCheckItemConnectOkasanFutureStartUp";
            this.barCheckItemConnectOkasanFutureStartUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemConnectOkasanFutureStartUp_ItemClick);
            // 
            // barButtonItemIPO
            // 
            this.barButtonItemIPO.Caption = "IPOパネル";
            this.barButtonItemIPO.Id = 132;
            this.barButtonItemIPO.Name = "barButtonItemIPO";
            // 
            // barButtonItemCheckUpdate
            // 
            this.barButtonItemCheckUpdate.Caption = "アップデート確認";
            this.barButtonItemCheckUpdate.Id = 135;
            this.barButtonItemCheckUpdate.Name = "barButtonItemCheckUpdate";
            this.barButtonItemCheckUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCheckUpdate_ItemClick);
            // 
            // imageCollectionLarge
            // 
            this.imageCollectionLarge.ImageSize = new System.Drawing.Size(24, 24);
            this.imageCollectionLarge.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionLarge.ImageStream")));
            this.imageCollectionLarge.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.imageCollectionLarge.Images.SetKeyName(0, "01.bmp");
            this.imageCollectionLarge.Images.SetKeyName(1, "02.bmp");
            this.imageCollectionLarge.Images.SetKeyName(2, "03.bmp");
            this.imageCollectionLarge.Images.SetKeyName(3, "04.bmp");
            this.imageCollectionLarge.Images.SetKeyName(4, "05.bmp");
            this.imageCollectionLarge.Images.SetKeyName(5, "06.bmp");
            this.imageCollectionLarge.Images.SetKeyName(6, "07.bmp");
            this.imageCollectionLarge.Images.SetKeyName(7, "08.bmp");
            this.imageCollectionLarge.Images.SetKeyName(8, "09.bmp");
            this.imageCollectionLarge.Images.SetKeyName(9, "10.bmp");
            this.imageCollectionLarge.Images.SetKeyName(10, "11.bmp");
            this.imageCollectionLarge.Images.SetKeyName(11, "12.bmp");
            this.imageCollectionLarge.Images.SetKeyName(12, "13.bmp");
            this.imageCollectionLarge.Images.SetKeyName(13, "14.bmp");
            this.imageCollectionLarge.Images.SetKeyName(14, "15.bmp");
            this.imageCollectionLarge.Images.SetKeyName(15, "16.bmp");
            this.imageCollectionLarge.Images.SetKeyName(16, "17.bmp");
            this.imageCollectionLarge.Images.SetKeyName(17, "18.bmp");
            this.imageCollectionLarge.Images.SetKeyName(18, "19.bmp");
            this.imageCollectionLarge.Images.SetKeyName(19, "20.bmp");
            this.imageCollectionLarge.Images.SetKeyName(20, "21.bmp");
            this.imageCollectionLarge.Images.SetKeyName(21, "22.bmp");
            this.imageCollectionLarge.Images.SetKeyName(22, "23.bmp");
            this.imageCollectionLarge.Images.SetKeyName(23, "24.bmp");
            this.imageCollectionLarge.Images.SetKeyName(24, "25.bmp");
            this.imageCollectionLarge.Images.SetKeyName(25, "26.bmp");
            this.imageCollectionLarge.Images.SetKeyName(26, "27.bmp");
            this.imageCollectionLarge.Images.SetKeyName(27, "28.bmp");
            this.imageCollectionLarge.Images.SetKeyName(28, "29.bmp");
            this.imageCollectionLarge.Images.SetKeyName(29, "30.bmp");
            this.imageCollectionLarge.Images.SetKeyName(30, "31.bmp");
            this.imageCollectionLarge.Images.SetKeyName(31, "32.bmp");
            this.imageCollectionLarge.Images.SetKeyName(32, "33.bmp");
            this.imageCollectionLarge.Images.SetKeyName(33, "34.bmp");
            this.imageCollectionLarge.Images.SetKeyName(34, "35.bmp");
            this.imageCollectionLarge.Images.SetKeyName(35, "36.bmp");
            this.imageCollectionLarge.Images.SetKeyName(36, "37.bmp");
            this.imageCollectionLarge.Images.SetKeyName(37, "38.bmp");
            this.imageCollectionLarge.Images.SetKeyName(38, "39.bmp");
            this.imageCollectionLarge.Images.SetKeyName(39, "40.bmp");
            this.imageCollectionLarge.Images.SetKeyName(40, "41.bmp");
            this.imageCollectionLarge.Images.SetKeyName(41, "42.bmp");
            this.imageCollectionLarge.Images.SetKeyName(42, "43.bmp");
            this.imageCollectionLarge.Images.SetKeyName(43, "44.bmp");
            this.imageCollectionLarge.Images.SetKeyName(44, "45.bmp");
            this.imageCollectionLarge.Images.SetKeyName(45, "46.bmp");
            this.imageCollectionLarge.Images.SetKeyName(46, "47.bmp");
            this.imageCollectionLarge.Images.SetKeyName(47, "48.bmp");
            this.imageCollectionLarge.Images.SetKeyName(48, "49.bmp");
            this.imageCollectionLarge.Images.SetKeyName(49, "50.bmp");
            this.imageCollectionLarge.Images.SetKeyName(50, "51.bmp");
            this.imageCollectionLarge.Images.SetKeyName(51, "52.bmp");
            this.imageCollectionLarge.Images.SetKeyName(52, "53.bmp");
            this.imageCollectionLarge.Images.SetKeyName(53, "54.bmp");
            this.imageCollectionLarge.Images.SetKeyName(54, "55.bmp");
            this.imageCollectionLarge.Images.SetKeyName(55, "56.bmp");
            this.imageCollectionLarge.Images.SetKeyName(56, "57.bmp");
            this.imageCollectionLarge.Images.SetKeyName(57, "58.bmp");
            this.imageCollectionLarge.Images.SetKeyName(58, "59.bmp");
            this.imageCollectionLarge.Images.SetKeyName(59, "60.bmp");
            this.imageCollectionLarge.Images.SetKeyName(60, "61.bmp");
            this.imageCollectionLarge.Images.SetKeyName(61, "62.bmp");
            this.imageCollectionLarge.Images.SetKeyName(62, "63.bmp");
            this.imageCollectionLarge.Images.SetKeyName(63, "64.bmp");
            this.imageCollectionLarge.Images.SetKeyName(64, "65.bmp");
            this.imageCollectionLarge.Images.SetKeyName(65, "66.bmp");
            this.imageCollectionLarge.Images.SetKeyName(66, "67.bmp");
            this.imageCollectionLarge.Images.SetKeyName(67, "68.bmp");
            this.imageCollectionLarge.Images.SetKeyName(68, "69.bmp");
            this.imageCollectionLarge.Images.SetKeyName(69, "70.bmp");
            this.imageCollectionLarge.Images.SetKeyName(70, "71.bmp");
            this.imageCollectionLarge.Images.SetKeyName(71, "72.bmp");
            this.imageCollectionLarge.Images.SetKeyName(72, "73.bmp");
            this.imageCollectionLarge.Images.SetKeyName(73, "74.bmp");
            this.imageCollectionLarge.Images.SetKeyName(74, "au_A_member_of_MUFG__1.jpg");
            // 
            // panelContainer1
            // 
            this.panelContainer1.Controls.Add(this.panelContainer2);
            this.panelContainer1.Controls.Add(this.panelContainer6);
            this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
            this.panelContainer1.FloatVertical = true;
            this.panelContainer1.ID = new System.Guid("7e158b87-532e-4b77-9b8e-3ccf1a843ed8");
            this.panelContainer1.Location = new System.Drawing.Point(0, 151);
            this.panelContainer1.Name = "panelContainer1";
            this.panelContainer1.OriginalSize = new System.Drawing.Size(310, 319);
            this.panelContainer1.Size = new System.Drawing.Size(981, 319);
            this.panelContainer1.Text = "panelContainer1";
            // 
            // panelContainer2
            // 
            this.panelContainer2.ActiveChild = this.dockPanelSummarySBI;
            this.panelContainer2.Controls.Add(this.dockPanelSummarySBI);
            this.panelContainer2.Controls.Add(this.dockPanelSummaryauQuanolor);
            this.panelContainer2.Controls.Add(this.dockPanelSummaryOkasan);
            this.panelContainer2.Controls.Add(this.dockPanelSummaryGMOClick);
            this.panelContainer2.Controls.Add(this.dockPanelSummaryMatsui);
            this.panelContainer2.Controls.Add(this.dockPanelSummaryRakuten);
            this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer2.ID = new System.Guid("2c7b9089-6b26-4904-8523-23acb1952899");
            this.panelContainer2.Location = new System.Drawing.Point(0, 0);
            this.panelContainer2.Name = "panelContainer2";
            this.panelContainer2.OriginalSize = new System.Drawing.Size(287, 319);
            this.panelContainer2.Size = new System.Drawing.Size(287, 319);
            this.panelContainer2.Tabbed = true;
            this.panelContainer2.Text = "panelContainer2";
            // 
            // dockPanelSummarySBI
            // 
            this.dockPanelSummarySBI.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanelSummarySBI.Appearance.Options.UseBackColor = true;
            this.dockPanelSummarySBI.Controls.Add(this.dockPanel1_Container);
            this.dockPanelSummarySBI.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummarySBI.ID = new System.Guid("07790e1e-007a-46a2-8668-0ddd0f360488");
            this.dockPanelSummarySBI.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummarySBI.Name = "dockPanelSummarySBI";
            this.dockPanelSummarySBI.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummarySBI.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummarySBI.Text = "SBI";
            this.dockPanelSummarySBI.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Controls.Add(this.summaryControlSBI);
            this.dockPanel1_Container.Location = new System.Drawing.Point(0, 0);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(279, 263);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // summaryControlSBI
            // 
            this.summaryControlSBI.BrokerOrder = null;
            this.summaryControlSBI.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.SBI;
            this.summaryControlSBI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlSBI.Location = new System.Drawing.Point(0, 0);
            this.summaryControlSBI.Name = "summaryControlSBI";
            this.summaryControlSBI.settingDir = null;
            this.summaryControlSBI.Size = new System.Drawing.Size(279, 263);
            this.summaryControlSBI.TabIndex = 0;
            // 
            // dockPanelSummaryauQuanolor
            // 
            this.dockPanelSummaryauQuanolor.Controls.Add(this.controlContainer10);
            this.dockPanelSummaryauQuanolor.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummaryauQuanolor.ID = new System.Guid("a2649a7e-3802-4ffe-9dac-ce8008b021f8");
            this.dockPanelSummaryauQuanolor.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummaryauQuanolor.Name = "dockPanelSummaryauQuanolor";
            this.dockPanelSummaryauQuanolor.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryauQuanolor.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryauQuanolor.Text = "三菱UFJeスマート";
            this.dockPanelSummaryauQuanolor.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer10
            // 
            this.controlContainer10.Controls.Add(this.summaryControlQuanolor);
            this.controlContainer10.Location = new System.Drawing.Point(0, 0);
            this.controlContainer10.Name = "controlContainer10";
            this.controlContainer10.Size = new System.Drawing.Size(279, 263);
            this.controlContainer10.TabIndex = 0;
            // 
            // summaryControlQuanolor
            // 
            this.summaryControlQuanolor.BrokerOrder = null;
            this.summaryControlQuanolor.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート;
            this.summaryControlQuanolor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlQuanolor.Location = new System.Drawing.Point(0, 0);
            this.summaryControlQuanolor.Name = "summaryControlQuanolor";
            this.summaryControlQuanolor.settingDir = null;
            this.summaryControlQuanolor.Size = new System.Drawing.Size(279, 263);
            this.summaryControlQuanolor.TabIndex = 0;
            // 
            // dockPanelSummaryOkasan
            // 
            this.dockPanelSummaryOkasan.Controls.Add(this.controlContainer12);
            this.dockPanelSummaryOkasan.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummaryOkasan.ID = new System.Guid("3c4d4d83-4013-4b68-b4ce-c723e7695c23");
            this.dockPanelSummaryOkasan.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummaryOkasan.Name = "dockPanelSummaryOkasan";
            this.dockPanelSummaryOkasan.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryOkasan.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryOkasan.Text = "岡三";
            this.dockPanelSummaryOkasan.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer12
            // 
            this.controlContainer12.Controls.Add(this.summaryControlOkasan);
            this.controlContainer12.Location = new System.Drawing.Point(0, 0);
            this.controlContainer12.Name = "controlContainer12";
            this.controlContainer12.Size = new System.Drawing.Size(279, 263);
            this.controlContainer12.TabIndex = 0;
            // 
            // summaryControlOkasan
            // 
            this.summaryControlOkasan.BrokerOrder = null;
            this.summaryControlOkasan.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.岡三オンライン;
            this.summaryControlOkasan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlOkasan.Location = new System.Drawing.Point(0, 0);
            this.summaryControlOkasan.Name = "summaryControlOkasan";
            this.summaryControlOkasan.settingDir = null;
            this.summaryControlOkasan.Size = new System.Drawing.Size(279, 263);
            this.summaryControlOkasan.TabIndex = 0;
            // 
            // dockPanelSummaryGMOClick
            // 
            this.dockPanelSummaryGMOClick.Controls.Add(this.controlContainer5);
            this.dockPanelSummaryGMOClick.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummaryGMOClick.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dockPanelSummaryGMOClick.ID = new System.Guid("c8634d7d-4b66-4c68-93c0-cdb30c9bade4");
            this.dockPanelSummaryGMOClick.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummaryGMOClick.Name = "dockPanelSummaryGMOClick";
            this.dockPanelSummaryGMOClick.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryGMOClick.SavedIndex = 4;
            this.dockPanelSummaryGMOClick.SavedSizeFactor = 0.83258;
            this.dockPanelSummaryGMOClick.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryGMOClick.Text = "GMOクリック";
            this.dockPanelSummaryGMOClick.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer5
            // 
            this.controlContainer5.Controls.Add(this.summaryControlGMOClick);
            this.controlContainer5.Location = new System.Drawing.Point(0, 0);
            this.controlContainer5.Name = "controlContainer5";
            this.controlContainer5.Size = new System.Drawing.Size(279, 263);
            this.controlContainer5.TabIndex = 0;
            // 
            // summaryControlGMOClick
            // 
            this.summaryControlGMOClick.BrokerOrder = null;
            this.summaryControlGMOClick.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.GMOクリック;
            this.summaryControlGMOClick.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlGMOClick.Location = new System.Drawing.Point(0, 0);
            this.summaryControlGMOClick.Margin = new System.Windows.Forms.Padding(6);
            this.summaryControlGMOClick.Name = "summaryControlGMOClick";
            this.summaryControlGMOClick.settingDir = null;
            this.summaryControlGMOClick.Size = new System.Drawing.Size(279, 263);
            this.summaryControlGMOClick.TabIndex = 0;
            // 
            // dockPanelSummaryMatsui
            // 
            this.dockPanelSummaryMatsui.Controls.Add(this.controlContainer11);
            this.dockPanelSummaryMatsui.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummaryMatsui.ID = new System.Guid("88fbc013-be37-458f-a5fe-d53e778243b8");
            this.dockPanelSummaryMatsui.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummaryMatsui.Name = "dockPanelSummaryMatsui";
            this.dockPanelSummaryMatsui.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryMatsui.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryMatsui.Text = "松井";
            this.dockPanelSummaryMatsui.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer11
            // 
            this.controlContainer11.Controls.Add(this.summaryControlMatsui);
            this.controlContainer11.Location = new System.Drawing.Point(0, 0);
            this.controlContainer11.Name = "controlContainer11";
            this.controlContainer11.Size = new System.Drawing.Size(279, 263);
            this.controlContainer11.TabIndex = 0;
            // 
            // summaryControlMatsui
            // 
            this.summaryControlMatsui.BrokerOrder = null;
            this.summaryControlMatsui.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.松井;
            this.summaryControlMatsui.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlMatsui.Location = new System.Drawing.Point(0, 0);
            this.summaryControlMatsui.Name = "summaryControlMatsui";
            this.summaryControlMatsui.settingDir = null;
            this.summaryControlMatsui.Size = new System.Drawing.Size(279, 263);
            this.summaryControlMatsui.TabIndex = 0;
            // 
            // dockPanelSummaryRakuten
            // 
            this.dockPanelSummaryRakuten.Controls.Add(this.controlContainer13);
            this.dockPanelSummaryRakuten.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSummaryRakuten.ID = new System.Guid("d18d2862-11c6-49da-8481-73f9d8567939");
            this.dockPanelSummaryRakuten.Location = new System.Drawing.Point(3, 25);
            this.dockPanelSummaryRakuten.Name = "dockPanelSummaryRakuten";
            this.dockPanelSummaryRakuten.OriginalSize = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryRakuten.Size = new System.Drawing.Size(279, 263);
            this.dockPanelSummaryRakuten.Text = "楽天";
            this.dockPanelSummaryRakuten.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer13
            // 
            this.controlContainer13.Controls.Add(this.summaryControlRakuten);
            this.controlContainer13.Location = new System.Drawing.Point(0, 0);
            this.controlContainer13.Name = "controlContainer13";
            this.controlContainer13.Size = new System.Drawing.Size(279, 263);
            this.controlContainer13.TabIndex = 0;
            // 
            // summaryControlRakuten
            // 
            this.summaryControlRakuten.BrokerOrder = null;
            this.summaryControlRakuten.BrokerType = Weldaro.baseBrokerManager.BrokerTypeArgument.楽天;
            this.summaryControlRakuten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryControlRakuten.Location = new System.Drawing.Point(0, 0);
            this.summaryControlRakuten.Name = "summaryControlRakuten";
            this.summaryControlRakuten.settingDir = null;
            this.summaryControlRakuten.Size = new System.Drawing.Size(279, 263);
            this.summaryControlRakuten.TabIndex = 0;
            // 
            // panelContainer6
            // 
            this.panelContainer6.ActiveChild = this.dockPanelPortfolio;
            this.panelContainer6.Controls.Add(this.dockPanelPortfolio);
            this.panelContainer6.Controls.Add(this.dockPanel1);
            this.panelContainer6.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
            this.panelContainer6.FloatVertical = true;
            this.panelContainer6.ID = new System.Guid("fb6e58ea-066d-4de6-8143-5730e58fbf33");
            this.panelContainer6.Location = new System.Drawing.Point(287, 0);
            this.panelContainer6.Name = "panelContainer6";
            this.panelContainer6.OriginalSize = new System.Drawing.Size(310, 319);
            this.panelContainer6.Size = new System.Drawing.Size(694, 319);
            this.panelContainer6.Tabbed = true;
            this.panelContainer6.Text = "panelContainer6";
            // 
            // dockPanelPortfolio
            // 
            this.dockPanelPortfolio.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanelPortfolio.Appearance.Options.UseBackColor = true;
            this.dockPanelPortfolio.Controls.Add(this.controlContainer2);
            this.dockPanelPortfolio.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelPortfolio.FloatVertical = true;
            this.dockPanelPortfolio.ID = new System.Guid("f1c302bb-2d9e-4a2a-a587-aaf8e2f29f85");
            this.dockPanelPortfolio.Location = new System.Drawing.Point(3, 25);
            this.dockPanelPortfolio.Name = "dockPanelPortfolio";
            this.dockPanelPortfolio.OriginalSize = new System.Drawing.Size(688, 263);
            this.dockPanelPortfolio.Size = new System.Drawing.Size(688, 263);
            this.dockPanelPortfolio.Text = "ポートフォリオ：メイン";
            this.dockPanelPortfolio.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer2
            // 
            this.controlContainer2.Controls.Add(this.portfolioControl);
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(688, 263);
            this.controlContainer2.TabIndex = 0;
            // 
            // portfolioControl
            // 
            this.portfolioControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portfolioControl.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.portfolioControl.form = null;
            this.portfolioControl.IsMainPortfolio = true;
            this.portfolioControl.Location = new System.Drawing.Point(0, 0);
            this.portfolioControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.portfolioControl.Name = "portfolioControl";
            this.portfolioControl.Size = new System.Drawing.Size(688, 263);
            this.portfolioControl.TabIndex = 0;
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.controlContainer17);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanel1.ID = new System.Guid("660a3f65-6985-49f7-a0a4-83c1ffb3268f");
            this.dockPanel1.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(688, 263);
            this.dockPanel1.Size = new System.Drawing.Size(688, 263);
            this.dockPanel1.Text = "ポートフォリオ：サブ1";
            // 
            // controlContainer17
            // 
            this.controlContainer17.Location = new System.Drawing.Point(0, 0);
            this.controlContainer17.Name = "controlContainer17";
            this.controlContainer17.Size = new System.Drawing.Size(688, 263);
            this.controlContainer17.TabIndex = 0;
            // 
            // panelContainer3
            // 
            this.panelContainer3.ChildPanelOrientation = DevExpress.XtraBars.Docking.LayoutOrientation.Horizontal;
            this.panelContainer3.Controls.Add(this.panelContainer4);
            this.panelContainer3.Controls.Add(this.panelContainer5);
            this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer3.FloatVertical = true;
            this.panelContainer3.ID = new System.Guid("e76d0255-2521-4a5b-989c-1ea2b61ad794");
            this.panelContainer3.Location = new System.Drawing.Point(0, 470);
            this.panelContainer3.Name = "panelContainer3";
            this.panelContainer3.OriginalSize = new System.Drawing.Size(329, 264);
            this.panelContainer3.Size = new System.Drawing.Size(981, 439);
            this.panelContainer3.Text = "panelContainer3";
            // 
            // panelContainer4
            // 
            this.panelContainer4.ActiveChild = this.dockPanelInputOrder;
            this.panelContainer4.Controls.Add(this.dockPanelInputOrder);
            this.panelContainer4.Controls.Add(this.dockPanelFutureInputOrder);
            this.panelContainer4.Controls.Add(this.dockPanelBoardOrder);
            this.panelContainer4.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer4.FloatVertical = true;
            this.panelContainer4.ID = new System.Guid("a2acd6f1-1111-470d-bc1f-6cfa0b508bc5");
            this.panelContainer4.Location = new System.Drawing.Point(0, 0);
            this.panelContainer4.Name = "panelContainer4";
            this.panelContainer4.OriginalSize = new System.Drawing.Size(263, 439);
            this.panelContainer4.Size = new System.Drawing.Size(263, 439);
            this.panelContainer4.Tabbed = true;
            this.panelContainer4.Text = "panelContainer4";
            // 
            // dockPanelInputOrder
            // 
            this.dockPanelInputOrder.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanelInputOrder.Appearance.Options.UseBackColor = true;
            this.dockPanelInputOrder.Controls.Add(this.controlContainer1);
            this.dockPanelInputOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelInputOrder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dockPanelInputOrder.ID = new System.Guid("f8222c87-bdae-42d3-b764-bb7601290615");
            this.dockPanelInputOrder.Location = new System.Drawing.Point(3, 25);
            this.dockPanelInputOrder.Name = "dockPanelInputOrder";
            this.dockPanelInputOrder.OriginalSize = new System.Drawing.Size(255, 385);
            this.dockPanelInputOrder.SavedIndex = 3;
            this.dockPanelInputOrder.SavedSizeFactor = 0.49949;
            this.dockPanelInputOrder.Size = new System.Drawing.Size(255, 385);
            this.dockPanelInputOrder.Tag = "0";
            this.dockPanelInputOrder.Text = "株式注文入力";
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(0, 0);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(255, 385);
            this.controlContainer1.TabIndex = 0;
            this.controlContainer1.Paint += new System.Windows.Forms.PaintEventHandler(this.controlContainer1_Paint);
            // 
            // dockPanelFutureInputOrder
            // 
            this.dockPanelFutureInputOrder.Controls.Add(this.controlContainer16);
            this.dockPanelFutureInputOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelFutureInputOrder.ID = new System.Guid("02898bac-50ff-4494-8bb9-d1b4bf70cc45");
            this.dockPanelFutureInputOrder.Location = new System.Drawing.Point(3, 25);
            this.dockPanelFutureInputOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanelFutureInputOrder.Name = "dockPanelFutureInputOrder";
            this.dockPanelFutureInputOrder.OriginalSize = new System.Drawing.Size(255, 385);
            this.dockPanelFutureInputOrder.Size = new System.Drawing.Size(255, 385);
            this.dockPanelFutureInputOrder.Tag = "0";
            this.dockPanelFutureInputOrder.Text = "先物注文入力";
            // 
            // controlContainer16
            // 
            this.controlContainer16.Location = new System.Drawing.Point(0, 0);
            this.controlContainer16.Name = "controlContainer16";
            this.controlContainer16.Size = new System.Drawing.Size(255, 385);
            this.controlContainer16.TabIndex = 0;
            // 
            // dockPanelBoardOrder
            // 
            this.dockPanelBoardOrder.Controls.Add(this.controlContainer18);
            this.dockPanelBoardOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelBoardOrder.ID = new System.Guid("486ea19d-ff1b-4b48-b09b-a78f2c600a43");
            this.dockPanelBoardOrder.Location = new System.Drawing.Point(3, 25);
            this.dockPanelBoardOrder.Name = "dockPanelBoardOrder";
            this.dockPanelBoardOrder.OriginalSize = new System.Drawing.Size(255, 385);
            this.dockPanelBoardOrder.Size = new System.Drawing.Size(255, 385);
            this.dockPanelBoardOrder.Text = "板発注";
            // 
            // controlContainer18
            // 
            this.controlContainer18.Location = new System.Drawing.Point(0, 0);
            this.controlContainer18.Name = "controlContainer18";
            this.controlContainer18.Size = new System.Drawing.Size(255, 385);
            this.controlContainer18.TabIndex = 0;
            // 
            // panelContainer5
            // 
            this.panelContainer5.Controls.Add(this.dockPanelEnableOrder);
            this.panelContainer5.Controls.Add(this.panelContainer7);
            this.panelContainer5.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer5.ID = new System.Guid("bddbe244-ff16-4ad9-a727-254a127eb37d");
            this.panelContainer5.Location = new System.Drawing.Point(263, 0);
            this.panelContainer5.Name = "panelContainer5";
            this.panelContainer5.OriginalSize = new System.Drawing.Size(718, 439);
            this.panelContainer5.Size = new System.Drawing.Size(718, 439);
            this.panelContainer5.Text = "panelContainer5";
            // 
            // dockPanelEnableOrder
            // 
            this.dockPanelEnableOrder.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanelEnableOrder.Appearance.Options.UseBackColor = true;
            this.dockPanelEnableOrder.Controls.Add(this.controlContainer4);
            this.dockPanelEnableOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelEnableOrder.ID = new System.Guid("d05b561b-050c-41ba-85e5-bb5a4f8e9180");
            this.dockPanelEnableOrder.Location = new System.Drawing.Point(0, 0);
            this.dockPanelEnableOrder.Name = "dockPanelEnableOrder";
            this.dockPanelEnableOrder.OriginalSize = new System.Drawing.Size(718, 253);
            this.dockPanelEnableOrder.Size = new System.Drawing.Size(718, 253);
            this.dockPanelEnableOrder.Text = "有効注文";
            this.dockPanelEnableOrder.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer4
            // 
            this.controlContainer4.Controls.Add(this.orderControlEnable);
            this.controlContainer4.Location = new System.Drawing.Point(3, 25);
            this.controlContainer4.Name = "controlContainer4";
            this.controlContainer4.Size = new System.Drawing.Size(712, 223);
            this.controlContainer4.TabIndex = 0;
            // 
            // orderControlEnable
            // 
            this.orderControlEnable.Appearance.Font = new System.Drawing.Font("Yu Gothic UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.orderControlEnable.Appearance.Options.UseFont = true;
            this.orderControlEnable.DispMode = tppcli.OrderControl.DispModeArg.Enable;
            this.orderControlEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.orderControlEnable.Location = new System.Drawing.Point(0, 0);
            this.orderControlEnable.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.orderControlEnable.Name = "orderControlEnable";
            this.orderControlEnable.Size = new System.Drawing.Size(712, 223);
            this.orderControlEnable.TabIndex = 0;
            // 
            // panelContainer7
            // 
            this.panelContainer7.Controls.Add(this.dockPanelSavedOrder);
            this.panelContainer7.Controls.Add(this.dockPanelLog);
            this.panelContainer7.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.panelContainer7.FloatVertical = true;
            this.panelContainer7.ID = new System.Guid("1e4bccc1-a4e5-461a-a8c1-b5e38c52ba2c");
            this.panelContainer7.Location = new System.Drawing.Point(0, 253);
            this.panelContainer7.Name = "panelContainer7";
            this.panelContainer7.OriginalSize = new System.Drawing.Size(718, 186);
            this.panelContainer7.Size = new System.Drawing.Size(718, 186);
            this.panelContainer7.Text = "panelContainer7";
            // 
            // dockPanelSavedOrder
            // 
            this.dockPanelSavedOrder.Controls.Add(this.controlContainer15);
            this.dockPanelSavedOrder.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelSavedOrder.FloatVertical = true;
            this.dockPanelSavedOrder.ID = new System.Guid("8b091483-56d5-4e45-bd02-8e2f72bdc212");
            this.dockPanelSavedOrder.Location = new System.Drawing.Point(0, 0);
            this.dockPanelSavedOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dockPanelSavedOrder.Name = "dockPanelSavedOrder";
            this.dockPanelSavedOrder.OriginalSize = new System.Drawing.Size(388, 186);
            this.dockPanelSavedOrder.Size = new System.Drawing.Size(388, 186);
            this.dockPanelSavedOrder.Text = "保存注文";
            this.dockPanelSavedOrder.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer15
            // 
            this.controlContainer15.Controls.Add(this.savedOrderControl);
            this.controlContainer15.Location = new System.Drawing.Point(3, 25);
            this.controlContainer15.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.controlContainer15.Name = "controlContainer15";
            this.controlContainer15.Size = new System.Drawing.Size(380, 158);
            this.controlContainer15.TabIndex = 0;
            // 
            // savedOrderControl
            // 
            this.savedOrderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.savedOrderControl.Location = new System.Drawing.Point(0, 0);
            this.savedOrderControl.Name = "savedOrderControl";
            this.savedOrderControl.Size = new System.Drawing.Size(380, 158);
            this.savedOrderControl.TabIndex = 0;
            // 
            // dockPanelLog
            // 
            this.dockPanelLog.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.dockPanelLog.Appearance.Options.UseBackColor = true;
            this.dockPanelLog.Controls.Add(this.controlContainer3);
            this.dockPanelLog.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dockPanelLog.FloatVertical = true;
            this.dockPanelLog.ID = new System.Guid("2bfe8972-52f5-418c-8036-7e8fca1b3096");
            this.dockPanelLog.Location = new System.Drawing.Point(388, 0);
            this.dockPanelLog.Name = "dockPanelLog";
            this.dockPanelLog.OriginalSize = new System.Drawing.Size(330, 186);
            this.dockPanelLog.Size = new System.Drawing.Size(330, 186);
            this.dockPanelLog.Text = "ログ";
            this.dockPanelLog.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dockPanelSummary_ClosedPanel);
            // 
            // controlContainer3
            // 
            this.controlContainer3.Controls.Add(this.logControl);
            this.controlContainer3.Location = new System.Drawing.Point(3, 25);
            this.controlContainer3.Name = "controlContainer3";
            this.controlContainer3.Size = new System.Drawing.Size(324, 158);
            this.controlContainer3.TabIndex = 0;
            // 
            // logControl
            // 
            this.logControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logControl.Location = new System.Drawing.Point(0, 0);
            this.logControl.Name = "logControl";
            this.logControl.Size = new System.Drawing.Size(324, 158);
            this.logControl.TabIndex = 0;
            // 
            // popupMenuOkasanFuture
            // 
            this.popupMenuOkasanFuture.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemConnectOkasanFutureStartUp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenConfigOkasanFuture)});
            this.popupMenuOkasanFuture.Manager = this.barManager1;
            this.popupMenuOkasanFuture.Name = "popupMenuOkasanFuture";
            this.popupMenuOkasanFuture.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuOkasanFuture_BeforePopup);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            this.bar3.Visible = false;
            // 
            // workspaceManager1
            // 
            this.workspaceManager1.TargetControl = this;
            this.workspaceManager1.TransitionType = pushTransition1;
            this.workspaceManager1.WorkspaceSaved += new DevExpress.Utils.WorkspaceEventHandler(this.workspaceManager1_WorkspaceSaved);
            // 
            // bar4
            // 
            this.bar4.BarName = "カスタム 5";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 2;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.Text = "カスタム 5";
            // 
            // timerHeartBeat
            // 
            this.timerHeartBeat.Enabled = true;
            this.timerHeartBeat.Interval = 1000;
            this.timerHeartBeat.Tick += new System.EventHandler(this.timerHeartBeat_Tick);
            // 
            // panelControlAd
            // 
            this.panelControlAd.Controls.Add(this.adControl1);
            this.panelControlAd.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlAd.Location = new System.Drawing.Point(0, 57);
            this.panelControlAd.Name = "panelControlAd";
            this.panelControlAd.Size = new System.Drawing.Size(1008, 94);
            this.panelControlAd.TabIndex = 9;
            // 
            // adControl1
            // 
            this.adControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adControl1.Location = new System.Drawing.Point(2, 2);
            this.adControl1.Name = "adControl1";
            this.adControl1.Size = new System.Drawing.Size(1004, 90);
            this.adControl1.TabIndex = 0;
            // 
            // timerCheckUpdate
            // 
            this.timerCheckUpdate.Enabled = true;
            this.timerCheckUpdate.Interval = 1000;
            this.timerCheckUpdate.Tick += new System.EventHandler(this.timerCheckUpdate_Tick);
            // 
            // Form1
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 936);
            this.Controls.Add(this.panelContainer3);
            this.Controls.Add(this.panelContainer1);
            this.Controls.Add(this.hideContainerBottom);
            this.Controls.Add(this.hideContainerRight);
            this.Controls.Add(this.panelControlAd);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::tppcli.Properties.Settings.Default, "Location", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::tppcli.Properties.Settings.Default, "FormTopMost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Form1.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Location = global::tppcli.Properties.Settings.Default.Location;
            this.MinimumSize = new System.Drawing.Size(728, 286);
            this.Name = "Form1";
            this.Text = "T++ Ver2.0";
            this.TopMost = global::tppcli.Properties.Settings.Default.FormTopMost;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.hideContainerRight.ResumeLayout(false);
            this.dockPanelAllOrder.ResumeLayout(false);
            this.controlContainer8.ResumeLayout(false);
            this.dockPanelAlert.ResumeLayout(false);
            this.controlContainer6.ResumeLayout(false);
            this.dockPanelTodaysContract.ResumeLayout(false);
            this.controlContainer7.ResumeLayout(false);
            this.dockPanelIPO.ResumeLayout(false);
            this.dockPanel2_Container.ResumeLayout(false);
            this.hideContainerBottom.ResumeLayout(false);
            this.dockPanelMemo.ResumeLayout(false);
            this.controlContainer14.ResumeLayout(false);
            this.dockPanelAdvertisement.ResumeLayout(false);
            this.controlContainer9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSBI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSBIFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuGMOClick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOkasan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuQuanolor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuMatsui)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRakuten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionSmall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionLarge)).EndInit();
            this.panelContainer1.ResumeLayout(false);
            this.panelContainer2.ResumeLayout(false);
            this.dockPanelSummarySBI.ResumeLayout(false);
            this.dockPanel1_Container.ResumeLayout(false);
            this.dockPanelSummaryauQuanolor.ResumeLayout(false);
            this.controlContainer10.ResumeLayout(false);
            this.dockPanelSummaryOkasan.ResumeLayout(false);
            this.controlContainer12.ResumeLayout(false);
            this.dockPanelSummaryGMOClick.ResumeLayout(false);
            this.controlContainer5.ResumeLayout(false);
            this.dockPanelSummaryMatsui.ResumeLayout(false);
            this.controlContainer11.ResumeLayout(false);
            this.dockPanelSummaryRakuten.ResumeLayout(false);
            this.controlContainer13.ResumeLayout(false);
            this.panelContainer6.ResumeLayout(false);
            this.dockPanelPortfolio.ResumeLayout(false);
            this.controlContainer2.ResumeLayout(false);
            this.dockPanel1.ResumeLayout(false);
            this.panelContainer3.ResumeLayout(false);
            this.panelContainer4.ResumeLayout(false);
            this.dockPanelInputOrder.ResumeLayout(false);
            this.dockPanelFutureInputOrder.ResumeLayout(false);
            this.dockPanelBoardOrder.ResumeLayout(false);
            this.panelContainer5.ResumeLayout(false);
            this.dockPanelEnableOrder.ResumeLayout(false);
            this.controlContainer4.ResumeLayout(false);
            this.panelContainer7.ResumeLayout(false);
            this.dockPanelSavedOrder.ResumeLayout(false);
            this.controlContainer15.ResumeLayout(false);
            this.dockPanelLog.ResumeLayout(false);
            this.controlContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuOkasanFuture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlAd)).EndInit();
            this.panelControlAd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
