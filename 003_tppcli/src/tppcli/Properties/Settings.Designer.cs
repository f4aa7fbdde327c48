using System;
using System.Collections.Generic;

namespace tppcli.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private global::System.Collections.Generic.Dictionary<string, string> CryptSettingName;

        private int secretMigratedCount;
        private bool secretReportPending;
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DockSetting.xml")]
        public string DockSetting {
            get {
                return ((string)(this["DockSetting"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point FormLocation {
            get {
                return ((global::System.Drawing.Point)(this["FormLocation"]));
            }
            set {
                this["FormLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string LayoutVersion {
            get {
                return ((string)(this["LayoutVersion"]));
            }
            set {
                this["LayoutVersion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024, 768")]
        public global::System.Drawing.Size ClientSize {
            get {
                return ((global::System.Drawing.Size)(this["ClientSize"]));
            }
            set {
                this["ClientSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RibbonSetting.xml")]
        public string RibbonSetting {
            get {
                return ((string)(this["RibbonSetting"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int NewInputOrderStyle {
            get {
                return ((int)(this["NewInputOrderStyle"]));
            }
            set {
                this["NewInputOrderStyle"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 17")]
        public global::System.Drawing.Point Location {
            get {
                return ((global::System.Drawing.Point)(this["Location"]));
            }
            set {
                this["Location"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmDeleteMisousinChumon {
            get {
                return ((bool)(this["ConfirmDeleteMisousinChumon"]));
            }
            set {
                this["ConfirmDeleteMisousinChumon"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmSendOrder {
            get {
                return ((bool)(this["ConfirmSendOrder"]));
            }
            set {
                this["ConfirmSendOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmCancelOrder {
            get {
                return ((bool)(this["ConfirmCancelOrder"]));
            }
            set {
                this["ConfirmCancelOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmCorrectOrder {
            get {
                return ((bool)(this["ConfirmCorrectOrder"]));
            }
            set {
                this["ConfirmCorrectOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WarningIsNotPriorityMarketTosho {
            get {
                return ((bool)(this["WarningIsNotPriorityMarketTosho"]));
            }
            set {
                this["WarningIsNotPriorityMarketTosho"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSBI {
            get {
                return ((bool)(this["UseSBI"]));
            }
            set {
                this["UseSBI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SBILoginID {
            get {
                return ((string)(this["SBILoginID"]));
            }
            set {
                this["SBILoginID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SBILoginPassword {
            get {
                return ((string)(this["SBILoginPassword"]));
            }
            set {
                this["SBILoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SBITradePassword {
            get {
                return ((string)(this["SBITradePassword"]));
            }
            set {
                this["SBITradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseClick {
            get {
                return ((bool)(this["UseClick"]));
            }
            set {
                this["UseClick"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClickLoginID {
            get {
                return ((string)(this["ClickLoginID"]));
            }
            set {
                this["ClickLoginID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClickLoginPassword {
            get {
                return ((string)(this["ClickLoginPassword"]));
            }
            set {
                this["ClickLoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClickTradePassword {
            get {
                return ((string)(this["ClickTradePassword"]));
            }
            set {
                this["ClickTradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseRakuten {
            get {
                return ((bool)(this["UseRakuten"]));
            }
            set {
                this["UseRakuten"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RakutenLoginID {
            get {
                return ((string)(this["RakutenLoginID"]));
            }
            set {
                this["RakutenLoginID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RakutenLoginPassword {
            get {
                return ((string)(this["RakutenLoginPassword"]));
            }
            set {
                this["RakutenLoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RakutenTradePassword {
            get {
                return ((string)(this["RakutenTradePassword"]));
            }
            set {
                this["RakutenTradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseMatsui {
            get {
                return ((bool)(this["UseMatsui"]));
            }
            set {
                this["UseMatsui"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MatsuiLoginID {
            get {
                return ((string)(this["MatsuiLoginID"]));
            }
            set {
                this["MatsuiLoginID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MatsuiLoginPassword {
            get {
                return ((string)(this["MatsuiLoginPassword"]));
            }
            set {
                this["MatsuiLoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MatsuiTradePassword {
            get {
                return ((string)(this["MatsuiTradePassword"]));
            }
            set {
                this["MatsuiTradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseOkasan {
            get {
                return ((bool)(this["UseOkasan"]));
            }
            set {
                this["UseOkasan"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OkasanLoginID {
            get {
                return ((string)(this["OkasanLoginID"]));
            }
            set {
                this["OkasanLoginID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OkasanLoginPassword {
            get {
                return ((string)(this["OkasanLoginPassword"]));
            }
            set {
                this["OkasanLoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OkasanTradePassword {
            get {
                return ((string)(this["OkasanTradePassword"]));
            }
            set {
                this["OkasanTradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OkasanFutureTradePassword {
            get {
                return ((string)(this["OkasanFutureTradePassword"]));
            }
            set {
                this["OkasanFutureTradePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point ConfigLocation {
            get {
                return ((global::System.Drawing.Point)(this["ConfigLocation"]));
            }
            set {
                this["ConfigLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("716, 661")]
        public global::System.Drawing.Size ConfigClientSize {
            get {
                return ((global::System.Drawing.Size)(this["ConfigClientSize"]));
            }
            set {
                this["ConfigClientSize"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Setting {
            get {
                return ((string)(this["Setting"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BarmanagerSetting.xml")]
        public string BarmanagerSetting {
            get {
                return ((string)(this["BarmanagerSetting"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseQuanolor {
            get {
                return ((bool)(this["UseQuanolor"]));
            }
            set {
                this["UseQuanolor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BelsaviaAutoLogin {
            get {
                return ((bool)(this["BelsaviaAutoLogin"]));
            }
            set {
                this["BelsaviaAutoLogin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveBelsaviaMailAddr {
            get {
                return ((bool)(this["SaveBelsaviaMailAddr"]));
            }
            set {
                this["SaveBelsaviaMailAddr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveBelsaviaPassword {
            get {
                return ((bool)(this["SaveBelsaviaPassword"]));
            }
            set {
                this["SaveBelsaviaPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BelsaviaMailAddr {
            get {
                return ((string)(this["BelsaviaMailAddr"]));
            }
            set {
                this["BelsaviaMailAddr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string BelsaviaPassword {
            get {
                return ((string)(this["BelsaviaPassword"]));
            }
            set {
                this["BelsaviaPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableOrderControlMultiLineViewMode {
            get {
                return ((bool)(this["EnableOrderControlMultiLineViewMode"]));
            }
            set {
                this["EnableOrderControlMultiLineViewMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllOrderControlMultiLineMode {
            get {
                return ((bool)(this["AllOrderControlMultiLineMode"]));
            }
            set {
                this["AllOrderControlMultiLineMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color GridOddRowForeColor {
            get {
                return ((global::System.Drawing.Color)(this["GridOddRowForeColor"]));
            }
            set {
                this["GridOddRowForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Honeydew")]
        public global::System.Drawing.Color GridOddRowBackColor {
            get {
                return ((global::System.Drawing.Color)(this["GridOddRowBackColor"]));
            }
            set {
                this["GridOddRowBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color GridEvenRowForeColor {
            get {
                return ((global::System.Drawing.Color)(this["GridEvenRowForeColor"]));
            }
            set {
                this["GridEvenRowForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("194, 255, 194")]
        public global::System.Drawing.Color GridEvenRowBackColor {
            get {
                return ((global::System.Drawing.Color)(this["GridEvenRowBackColor"]));
            }
            set {
                this["GridEvenRowBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color ContractOrderForeColor {
            get {
                return ((global::System.Drawing.Color)(this["ContractOrderForeColor"]));
            }
            set {
                this["ContractOrderForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color ContractOrderBackColor {
            get {
                return ((global::System.Drawing.Color)(this["ContractOrderBackColor"]));
            }
            set {
                this["ContractOrderBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color OpenBuyForeColor {
            get {
                return ((global::System.Drawing.Color)(this["OpenBuyForeColor"]));
            }
            set {
                this["OpenBuyForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 204, 204")]
        public global::System.Drawing.Color OpenBuyBackColor {
            get {
                return ((global::System.Drawing.Color)(this["OpenBuyBackColor"]));
            }
            set {
                this["OpenBuyBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color OpenSellForeColor {
            get {
                return ((global::System.Drawing.Color)(this["OpenSellForeColor"]));
            }
            set {
                this["OpenSellForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("204, 204, 255")]
        public global::System.Drawing.Color OpenSellBackColor {
            get {
                return ((global::System.Drawing.Color)(this["OpenSellBackColor"]));
            }
            set {
                this["OpenSellBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color CloseBuyForeColor {
            get {
                return ((global::System.Drawing.Color)(this["CloseBuyForeColor"]));
            }
            set {
                this["CloseBuyForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255, 204, 204")]
        public global::System.Drawing.Color CloseBuyBackColor {
            get {
                return ((global::System.Drawing.Color)(this["CloseBuyBackColor"]));
            }
            set {
                this["CloseBuyBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color CloseSellForeColor {
            get {
                return ((global::System.Drawing.Color)(this["CloseSellForeColor"]));
            }
            set {
                this["CloseSellForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("204, 204, 255")]
        public global::System.Drawing.Color CloseSellBackColor {
            get {
                return ((global::System.Drawing.Color)(this["CloseSellBackColor"]));
            }
            set {
                this["CloseSellBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color StockBuyForeColor {
            get {
                return ((global::System.Drawing.Color)(this["StockBuyForeColor"]));
            }
            set {
                this["StockBuyForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color StockBuyBackColor {
            get {
                return ((global::System.Drawing.Color)(this["StockBuyBackColor"]));
            }
            set {
                this["StockBuyBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color StockSellForeColor {
            get {
                return ((global::System.Drawing.Color)(this["StockSellForeColor"]));
            }
            set {
                this["StockSellForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color StockSellBackColor {
            get {
                return ((global::System.Drawing.Color)(this["StockSellBackColor"]));
            }
            set {
                this["StockSellBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color OneDayFutureForeColor {
            get {
                return ((global::System.Drawing.Color)(this["OneDayFutureForeColor"]));
            }
            set {
                this["OneDayFutureForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("242, 102, 81")]
        public global::System.Drawing.Color OneDayFutureBackColor {
            get {
                return ((global::System.Drawing.Color)(this["OneDayFutureBackColor"]));
            }
            set {
                this["OneDayFutureBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color SelectedRowForeColor {
            get {
                return ((global::System.Drawing.Color)(this["SelectedRowForeColor"]));
            }
            set {
                this["SelectedRowForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 120, 215")]
        public global::System.Drawing.Color SelectedRowBackColor {
            get {
                return ((global::System.Drawing.Color)(this["SelectedRowBackColor"]));
            }
            set {
                this["SelectedRowBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color ErrorRowForeColor {
            get {
                return ((global::System.Drawing.Color)(this["ErrorRowForeColor"]));
            }
            set {
                this["ErrorRowForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color ErrorRowBackColor {
            get {
                return ((global::System.Drawing.Color)(this["ErrorRowBackColor"]));
            }
            set {
                this["ErrorRowBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StockDefaultBaibaiKbn {
            get {
                return ((int)(this["StockDefaultBaibaiKbn"]));
            }
            set {
                this["StockDefaultBaibaiKbn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se01.wav")]
        public string WavFileNameWhenStarted {
            get {
                return ((string)(this["WavFileNameWhenStarted"]));
            }
            set {
                this["WavFileNameWhenStarted"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se04.wav")]
        public string WavFileNameError {
            get {
                return ((string)(this["WavFileNameError"]));
            }
            set {
                this["WavFileNameError"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se06.wav")]
        public string WavFileNameAlert {
            get {
                return ((string)(this["WavFileNameAlert"]));
            }
            set {
                this["WavFileNameAlert"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se07.wav")]
        public string WavFileNameChangePosition {
            get {
                return ((string)(this["WavFileNameChangePosition"]));
            }
            set {
                this["WavFileNameChangePosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se05.wav")]
        public string WavFileNameSendOrder {
            get {
                return ((string)(this["WavFileNameSendOrder"]));
            }
            set {
                this["WavFileNameSendOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav")]
        public string WavFileDir {
            get {
                return ((string)(this["WavFileDir"]));
            }
            set {
                this["WavFileDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileNameWhenStarted {
            get {
                return ((bool)(this["SoundWavFileNameWhenStarted"]));
            }
            set {
                this["SoundWavFileNameWhenStarted"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileNameError {
            get {
                return ((bool)(this["SoundWavFileNameError"]));
            }
            set {
                this["SoundWavFileNameError"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileNameAlert {
            get {
                return ((bool)(this["SoundWavFileNameAlert"]));
            }
            set {
                this["SoundWavFileNameAlert"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileNameChangePosition {
            get {
                return ((bool)(this["SoundWavFileNameChangePosition"]));
            }
            set {
                this["SoundWavFileNameChangePosition"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileNameSendOrder {
            get {
                return ((bool)(this["SoundWavFileNameSendOrder"]));
            }
            set {
                this["SoundWavFileNameSendOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWavFileDir {
            get {
                return ((bool)(this["SoundWavFileDir"]));
            }
            set {
                this["SoundWavFileDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MagQtySpin {
            get {
                return ((int)(this["MagQtySpin"]));
            }
            set {
                this["MagQtySpin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseMagQtySpin {
            get {
                return ((bool)(this["UseMagQtySpin"]));
            }
            set {
                this["UseMagQtySpin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UseMagFutureQtySpin {
            get {
                return ((bool)(this["UseMagFutureQtySpin"]));
            }
            set {
                this["UseMagFutureQtySpin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FutureChangeQtyWhenChangeType {
            get {
                return ((bool)(this["FutureChangeQtyWhenChangeType"]));
            }
            set {
                this["FutureChangeQtyWhenChangeType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoDisableMarginKbnWhenInputCode {
            get {
                return ((bool)(this["AutoDisableMarginKbnWhenInputCode"]));
            }
            set {
                this["AutoDisableMarginKbnWhenInputCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StockKeepBaibaiKbnWhenClear {
            get {
                return ((bool)(this["StockKeepBaibaiKbnWhenClear"]));
            }
            set {
                this["StockKeepBaibaiKbnWhenClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FutureDefaultBaibaiKbn {
            get {
                return ((int)(this["FutureDefaultBaibaiKbn"]));
            }
            set {
                this["FutureDefaultBaibaiKbn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FutureKeepBaibaiKbnWhenClear {
            get {
                return ((bool)(this["FutureKeepBaibaiKbnWhenClear"]));
            }
            set {
                this["FutureKeepBaibaiKbnWhenClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbn1 {
            get {
                return ((int)(this["DefaultBuyMaginKbn1"]));
            }
            set {
                this["DefaultBuyMaginKbn1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbn1 {
            get {
                return ((int)(this["DefaultSellMaginKbn1"]));
            }
            set {
                this["DefaultSellMaginKbn1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DefaultBuyMaginKbn2 {
            get {
                return ((int)(this["DefaultBuyMaginKbn2"]));
            }
            set {
                this["DefaultBuyMaginKbn2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DefaultSellMaginKbn2 {
            get {
                return ((int)(this["DefaultSellMaginKbn2"]));
            }
            set {
                this["DefaultSellMaginKbn2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseTimeSpecificDefaultMarginKbn {
            get {
                return ((bool)(this["UseTimeSpecificDefaultMarginKbn"]));
            }
            set {
                this["UseTimeSpecificDefaultMarginKbn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TimeSpecificDefaultBuyMarginKbn1 {
            get {
                return ((int)(this["TimeSpecificDefaultBuyMarginKbn1"]));
            }
            set {
                this["TimeSpecificDefaultBuyMarginKbn1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TimeSpecificDefaultSellMarginKbn1 {
            get {
                return ((int)(this["TimeSpecificDefaultSellMarginKbn1"]));
            }
            set {
                this["TimeSpecificDefaultSellMarginKbn1"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TimeSpecificDefaultBuyMarginKbn2 {
            get {
                return ((int)(this["TimeSpecificDefaultBuyMarginKbn2"]));
            }
            set {
                this["TimeSpecificDefaultBuyMarginKbn2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TimeSpecificDefaultSellMarginKbn2 {
            get {
                return ((int)(this["TimeSpecificDefaultSellMarginKbn2"]));
            }
            set {
                this["TimeSpecificDefaultSellMarginKbn2"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultMarginKbnWhenNotFound {
            get {
                return ((int)(this["DefaultMarginKbnWhenNotFound"]));
            }
            set {
                this["DefaultMarginKbnWhenNotFound"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultStockBroker {
            get {
                return ((int)(this["DefaultStockBroker"]));
            }
            set {
                this["DefaultStockBroker"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StockKeepBrokerWhenClear {
            get {
                return ((bool)(this["StockKeepBrokerWhenClear"]));
            }
            set {
                this["StockKeepBrokerWhenClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultFutureBroker {
            get {
                return ((int)(this["DefaultFutureBroker"]));
            }
            set {
                this["DefaultFutureBroker"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FutureKeepBrokerWhenClear {
            get {
                return ((bool)(this["FutureKeepBrokerWhenClear"]));
            }
            set {
                this["FutureKeepBrokerWhenClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultFutureName {
            get {
                return ((int)(this["DefaultFutureName"]));
            }
            set {
                this["DefaultFutureName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FutureKeepFutureNameWhenClear {
            get {
                return ((bool)(this["FutureKeepFutureNameWhenClear"]));
            }
            set {
                this["FutureKeepFutureNameWhenClear"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StockSasinariDefaultOpen {
            get {
                return ((int)(this["StockSasinariDefaultOpen"]));
            }
            set {
                this["StockSasinariDefaultOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StockSasinariDefaultClose {
            get {
                return ((int)(this["StockSasinariDefaultClose"]));
            }
            set {
                this["StockSasinariDefaultClose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FutureSasinariDefaultOpen {
            get {
                return ((int)(this["FutureSasinariDefaultOpen"]));
            }
            set {
                this["FutureSasinariDefaultOpen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FutureSasinariDefaultClose {
            get {
                return ((int)(this["FutureSasinariDefaultClose"]));
            }
            set {
                this["FutureSasinariDefaultClose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FutureOrderConditionDefaultWhenNariyuki {
            get {
                return ((int)(this["FutureOrderConditionDefaultWhenNariyuki"]));
            }
            set {
                this["FutureOrderConditionDefaultWhenNariyuki"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 12pt")]
        public global::System.Drawing.Font FontSummary {
            get {
                return ((global::System.Drawing.Font)(this["FontSummary"]));
            }
            set {
                this["FontSummary"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontPortfolio {
            get {
                return ((global::System.Drawing.Font)(this["FontPortfolio"]));
            }
            set {
                this["FontPortfolio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontSavedOrder {
            get {
                return ((global::System.Drawing.Font)(this["FontSavedOrder"]));
            }
            set {
                this["FontSavedOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontEnableOrder {
            get {
                return ((global::System.Drawing.Font)(this["FontEnableOrder"]));
            }
            set {
                this["FontEnableOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontOrder {
            get {
                return ((global::System.Drawing.Font)(this["FontOrder"]));
            }
            set {
                this["FontOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontLog {
            get {
                return ((global::System.Drawing.Font)(this["FontLog"]));
            }
            set {
                this["FontLog"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontAlert {
            get {
                return ((global::System.Drawing.Font)(this["FontAlert"]));
            }
            set {
                this["FontAlert"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontTodaysContract {
            get {
                return ((global::System.Drawing.Font)(this["FontTodaysContract"]));
            }
            set {
                this["FontTodaysContract"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontMemo {
            get {
                return ((global::System.Drawing.Font)(this["FontMemo"]));
            }
            set {
                this["FontMemo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yu Gothic UI, 9.75pt")]
        public global::System.Drawing.Font FontIPO {
            get {
                return ((global::System.Drawing.Font)(this["FontIPO"]));
            }
            set {
                this["FontIPO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color PLPlusForeColor {
            get {
                return ((global::System.Drawing.Color)(this["PLPlusForeColor"]));
            }
            set {
                this["PLPlusForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color PLPlusBackColor {
            get {
                return ((global::System.Drawing.Color)(this["PLPlusBackColor"]));
            }
            set {
                this["PLPlusBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PLMinusForeColor {
            get {
                return ((global::System.Drawing.Color)(this["PLMinusForeColor"]));
            }
            set {
                this["PLMinusForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color PLMinusBackColor {
            get {
                return ((global::System.Drawing.Color)(this["PLMinusBackColor"]));
            }
            set {
                this["PLMinusBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DefaultOrderPriorityForInputInPortfolio {
            get {
                return ((int)(this["DefaultOrderPriorityForInputInPortfolio"]));
            }
            set {
                this["DefaultOrderPriorityForInputInPortfolio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoInputMarket {
            get {
                return ((bool)(this["AutoInputMarket"]));
            }
            set {
                this["AutoInputMarket"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FixPanel {
            get {
                return ((bool)(this["FixPanel"]));
            }
            set {
                this["FixPanel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int BrokerUsedFree {
            get {
                return ((int)(this["BrokerUsedFree"]));
            }
            set {
                this["BrokerUsedFree"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int LogPanelOutputLogMode {
            get {
                return ((int)(this["LogPanelOutputLogMode"]));
            }
            set {
                this["LogPanelOutputLogMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int LogFileOutputLogMode {
            get {
                return ((int)(this["LogFileOutputLogMode"]));
            }
            set {
                this["LogFileOutputLogMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int AutoUpdateSecEnableOrderPanel {
            get {
                return ((int)(this["AutoUpdateSecEnableOrderPanel"]));
            }
            set {
                this["AutoUpdateSecEnableOrderPanel"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int AutoUpdateSecPortfolio {
            get {
                return ((int)(this["AutoUpdateSecPortfolio"]));
            }
            set {
                this["AutoUpdateSecPortfolio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int StockDefaultAzukariKbn {
            get {
                return ((int)(this["StockDefaultAzukariKbn"]));
            }
            set {
                this["StockDefaultAzukariKbn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DefaultOrderPriorityForInputInCloseOrder {
            get {
                return ((int)(this["DefaultOrderPriorityForInputInCloseOrder"]));
            }
            set {
                this["DefaultOrderPriorityForInputInCloseOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SkinName {
            get {
                return ((string)(this["SkinName"]));
            }
            set {
                this["SkinName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SkinPalette {
            get {
                return ((string)(this["SkinPalette"]));
            }
            set {
                this["SkinPalette"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SortItemSetting.json")]
        public string SortItemSettingFileName {
            get {
                return ((string)(this["SortItemSettingFileName"]));
            }
            set {
                this["SortItemSettingFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("memo.txt")]
        public string MemoFileName {
            get {
                return ((string)(this["MemoFileName"]));
            }
            set {
                this["MemoFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CodeMru.json")]
        public string CodeMruFileName {
            get {
                return ((string)(this["CodeMruFileName"]));
            }
            set {
                this["CodeMruFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableFixUnit {
            get {
                return ((bool)(this["EnableFixUnit"]));
            }
            set {
                this["EnableFixUnit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FixUnit {
            get {
                return ((int)(this["FixUnit"]));
            }
            set {
                this["FixUnit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableAutoInputQty {
            get {
                return ((bool)(this["EnableAutoInputQty"]));
            }
            set {
                this["EnableAutoInputQty"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public decimal AutoInputQtyMag {
            get {
                return ((decimal)(this["AutoInputQtyMag"]));
            }
            set {
                this["AutoInputQtyMag"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SBIStopLoginWhenNotice {
            get {
                return ((bool)(this["SBIStopLoginWhenNotice"]));
            }
            set {
                this["SBIStopLoginWhenNotice"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SBIUsePasskey {
            get {
                return ((bool)(this["SBIUsePasskey"]));
            }
            set {
                this["SBIUsePasskey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GMOUsePasskey {
            get {
                return ((bool)(this["GMOUsePasskey"]));
            }
            set {
                this["GMOUsePasskey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseSBIFuture {
            get {
                return ((bool)(this["UseSBIFuture"]));
            }
            set {
                this["UseSBIFuture"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SBIFutureAccountID {
            get {
                return ((string)(this["SBIFutureAccountID"]));
            }
            set {
                this["SBIFutureAccountID"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SBIFutureAPIKey {
            get {
                return ((string)(this["SBIFutureAPIKey"]));
            }
            set {
                this["SBIFutureAPIKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SortBroker {
            get {
                return ((string)(this["SortBroker"]));
            }
            set {
                this["SortBroker"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MakeWavByVOICEVOX {
            get {
                return ((bool)(this["MakeWavByVOICEVOX"]));
            }
            set {
                this["MakeWavByVOICEVOX"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VOICEVOXDir {
            get {
                return ((string)(this["VOICEVOXDir"]));
            }
            set {
                this["VOICEVOXDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConfigDir {
            get {
                return ((string)(this["ConfigDir"]));
            }
            set {
                this["ConfigDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("52320")]
        public int VOICEVOXPort {
            get {
                return ((int)(this["VOICEVOXPort"]));
            }
            set {
                this["VOICEVOXPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureCodeCtrl {
            get {
                return ((bool)(this["CaptureCodeCtrl"]));
            }
            set {
                this["CaptureCodeCtrl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureCodeShift {
            get {
                return ((bool)(this["CaptureCodeShift"]));
            }
            set {
                this["CaptureCodeShift"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CaptureCodeAlt {
            get {
                return ((bool)(this["CaptureCodeAlt"]));
            }
            set {
                this["CaptureCodeAlt"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("F1")]
        public string CaptureCodeKey {
            get {
                return ((string)(this["CaptureCodeKey"]));
            }
            set {
                this["CaptureCodeKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CloseWhenSend {
            get {
                return ((bool)(this["CloseWhenSend"]));
            }
            set {
                this["CloseWhenSend"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SortBrokerSetting {
            get {
                return ((string)(this["SortBrokerSetting"]));
            }
            set {
                this["SortBrokerSetting"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int N225SpinSmall {
            get {
                return ((int)(this["N225SpinSmall"]));
            }
            set {
                this["N225SpinSmall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int N225SpinLarge {
            get {
                return ((int)(this["N225SpinLarge"]));
            }
            set {
                this["N225SpinLarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int N225MiniSpinSmall {
            get {
                return ((int)(this["N225MiniSpinSmall"]));
            }
            set {
                this["N225MiniSpinSmall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int N225MiniSpinLarge {
            get {
                return ((int)(this["N225MiniSpinLarge"]));
            }
            set {
                this["N225MiniSpinLarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int TOPIXSpinSmall {
            get {
                return ((int)(this["TOPIXSpinSmall"]));
            }
            set {
                this["TOPIXSpinSmall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int TOPIXSpinLarge {
            get {
                return ((int)(this["TOPIXSpinLarge"]));
            }
            set {
                this["TOPIXSpinLarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MothersSpinSmall {
            get {
                return ((int)(this["MothersSpinSmall"]));
            }
            set {
                this["MothersSpinSmall"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MothersSpinLarge {
            get {
                return ((int)(this["MothersSpinLarge"]));
            }
            set {
                this["MothersSpinLarge"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DispNetPortfolio {
            get {
                return ((bool)(this["DispNetPortfolio"]));
            }
            set {
                this["DispNetPortfolio"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DispManYen {
            get {
                return ((bool)(this["DispManYen"]));
            }
            set {
                this["DispManYen"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseRSS {
            get {
                return ((bool)(this["UseRSS"]));
            }
            set {
                this["UseRSS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SortRealTimeEngine {
            get {
                return ((string)(this["SortRealTimeEngine"]));
            }
            set {
                this["SortRealTimeEngine"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SavedOrder.json")]
        public string SavedOrderFileName {
            get {
                return ((string)(this["SavedOrderFileName"]));
            }
            set {
                this["SavedOrderFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmSendSavedOrder {
            get {
                return ((bool)(this["ConfirmSendSavedOrder"]));
            }
            set {
                this["ConfirmSendSavedOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Alert.json")]
        public string AlertFileName {
            get {
                return ((string)(this["AlertFileName"]));
            }
            set {
                this["AlertFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmDeleteAlert {
            get {
                return ((bool)(this["ConfirmDeleteAlert"]));
            }
            set {
                this["ConfirmDeleteAlert"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstExec {
            get {
                return ((bool)(this["FirstExec"]));
            }
            set {
                this["FirstExec"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ChangeSpinButton {
            get {
                return ((bool)(this["ChangeSpinButton"]));
            }
            set {
                this["ChangeSpinButton"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipSaveErrorOrder {
            get {
                return ((bool)(this["SkipSaveErrorOrder"]));
            }
            set {
                this["SkipSaveErrorOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color AlertForeColor {
            get {
                return ((global::System.Drawing.Color)(this["AlertForeColor"]));
            }
            set {
                this["AlertForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color AlertBackColor {
            get {
                return ((global::System.Drawing.Color)(this["AlertBackColor"]));
            }
            set {
                this["AlertBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("InputOrderSetting.json")]
        public string InputOrderSettingFileName {
            get {
                return ((string)(this["InputOrderSettingFileName"]));
            }
            set {
                this["InputOrderSettingFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BoardConfirmSendOrder {
            get {
                return ((bool)(this["BoardConfirmSendOrder"]));
            }
            set {
                this["BoardConfirmSendOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BoardReverseColor {
            get {
                return ((bool)(this["BoardReverseColor"]));
            }
            set {
                this["BoardReverseColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool BoardDontInputSide {
            get {
                return ((bool)(this["BoardDontInputSide"]));
            }
            set {
                this["BoardDontInputSide"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseOrderDispBoard {
            get {
                return ((bool)(this["CloseOrderDispBoard"]));
            }
            set {
                this["CloseOrderDispBoard"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseOrderDispInfo {
            get {
                return ((bool)(this["CloseOrderDispInfo"]));
            }
            set {
                this["CloseOrderDispInfo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CloseOrderDispUnit {
            get {
                return ((bool)(this["CloseOrderDispUnit"]));
            }
            set {
                this["CloseOrderDispUnit"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseOrderDispBoardOrder {
            get {
                return ((bool)(this["CloseOrderDispBoardOrder"]));
            }
            set {
                this["CloseOrderDispBoardOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BoardConfirmCancelOrder {
            get {
                return ((bool)(this["BoardConfirmCancelOrder"]));
            }
            set {
                this["BoardConfirmCancelOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BoardConfirmCorrectOrder {
            get {
                return ((bool)(this["BoardConfirmCorrectOrder"]));
            }
            set {
                this["BoardConfirmCorrectOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TppHosts.json")]
        public string TppHostsFileName {
            get {
                return ((string)(this["TppHostsFileName"]));
            }
            set {
                this["TppHostsFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveFormLocation {
            get {
                return ((bool)(this["SaveFormLocation"]));
            }
            set {
                this["SaveFormLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SavedActualOrderLocation {
            get {
                return ((global::System.Drawing.Point)(this["SavedActualOrderLocation"]));
            }
            set {
                this["SavedActualOrderLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SavedCloseOrderLocation {
            get {
                return ((global::System.Drawing.Point)(this["SavedCloseOrderLocation"]));
            }
            set {
                this["SavedCloseOrderLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SavedCorrectOrderLocation {
            get {
                return ((global::System.Drawing.Point)(this["SavedCorrectOrderLocation"]));
            }
            set {
                this["SavedCorrectOrderLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point SavedTrailingStopLocation {
            get {
                return ((global::System.Drawing.Point)(this["SavedTrailingStopLocation"]));
            }
            set {
                this["SavedTrailingStopLocation"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SavedActualOrderLocationFlg {
            get {
                return ((bool)(this["SavedActualOrderLocationFlg"]));
            }
            set {
                this["SavedActualOrderLocationFlg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SavedCloseOrderLocationFlg {
            get {
                return ((bool)(this["SavedCloseOrderLocationFlg"]));
            }
            set {
                this["SavedCloseOrderLocationFlg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SavedCorrectOrderLocationFlg {
            get {
                return ((bool)(this["SavedCorrectOrderLocationFlg"]));
            }
            set {
                this["SavedCorrectOrderLocationFlg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SavedTrailingStopLocationFlg {
            get {
                return ((bool)(this["SavedTrailingStopLocationFlg"]));
            }
            set {
                this["SavedTrailingStopLocationFlg"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color EarningsAlertForeColor {
            get {
                return ((global::System.Drawing.Color)(this["EarningsAlertForeColor"]));
            }
            set {
                this["EarningsAlertForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color EarningsAlertBackColor {
            get {
                return ((global::System.Drawing.Color)(this["EarningsAlertBackColor"]));
            }
            set {
                this["EarningsAlertBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color EarningsWeekAlertForeColor {
            get {
                return ((global::System.Drawing.Color)(this["EarningsWeekAlertForeColor"]));
            }
            set {
                this["EarningsWeekAlertForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color EarningsWeekAlertBackColor {
            get {
                return ((global::System.Drawing.Color)(this["EarningsWeekAlertBackColor"]));
            }
            set {
                this["EarningsWeekAlertBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayInputCloseOrderExtension {
            get {
                return ((bool)(this["DisplayInputCloseOrderExtension"]));
            }
            set {
                this["DisplayInputCloseOrderExtension"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayInputCorrectOrderExtension {
            get {
                return ((bool)(this["DisplayInputCorrectOrderExtension"]));
            }
            set {
                this["DisplayInputCorrectOrderExtension"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DispSummaryPortfolioTab {
            get {
                return ((bool)(this["DispSummaryPortfolioTab"]));
            }
            set {
                this["DispSummaryPortfolioTab"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int FutureSORMode {
            get {
                return ((int)(this["FutureSORMode"]));
            }
            set {
                this["FutureSORMode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FormTopMost {
            get {
                return ((bool)(this["FormTopMost"]));
            }
            set {
                this["FormTopMost"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseOkasanFuture {
            get {
                return ((bool)(this["UseOkasanFuture"]));
            }
            set {
                this["UseOkasanFuture"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OkasanFutureLoginPassword {
            get {
                return ((string)(this["OkasanFutureLoginPassword"]));
            }
            set {
                this["OkasanFutureLoginPassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnSBI {
            get {
                return ((int)(this["DefaultBuyMaginKbnSBI"]));
            }
            set {
                this["DefaultBuyMaginKbnSBI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnSBI {
            get {
                return ((int)(this["DefaultSellMaginKbnSBI"]));
            }
            set {
                this["DefaultSellMaginKbnSBI"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnOkasan {
            get {
                return ((int)(this["DefaultBuyMaginKbnOkasan"]));
            }
            set {
                this["DefaultBuyMaginKbnOkasan"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnOkasan {
            get {
                return ((int)(this["DefaultSellMaginKbnOkasan"]));
            }
            set {
                this["DefaultSellMaginKbnOkasan"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnRakuten {
            get {
                return ((int)(this["DefaultBuyMaginKbnRakuten"]));
            }
            set {
                this["DefaultBuyMaginKbnRakuten"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnRakuten {
            get {
                return ((int)(this["DefaultSellMaginKbnRakuten"]));
            }
            set {
                this["DefaultSellMaginKbnRakuten"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnMatsui {
            get {
                return ((int)(this["DefaultBuyMaginKbnMatsui"]));
            }
            set {
                this["DefaultBuyMaginKbnMatsui"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnMatsui {
            get {
                return ((int)(this["DefaultSellMaginKbnMatsui"]));
            }
            set {
                this["DefaultSellMaginKbnMatsui"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnQuanolor {
            get {
                return ((int)(this["DefaultBuyMaginKbnQuanolor"]));
            }
            set {
                this["DefaultBuyMaginKbnQuanolor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnQuanolor {
            get {
                return ((int)(this["DefaultSellMaginKbnQuanolor"]));
            }
            set {
                this["DefaultSellMaginKbnQuanolor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultBuyMaginKbnGMO {
            get {
                return ((int)(this["DefaultBuyMaginKbnGMO"]));
            }
            set {
                this["DefaultBuyMaginKbnGMO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DefaultSellMaginKbnGMO {
            get {
                return ((int)(this["DefaultSellMaginKbnGMO"]));
            }
            set {
                this["DefaultSellMaginKbnGMO"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseBrokerMarginKbn {
            get {
                return ((bool)(this["UseBrokerMarginKbn"]));
            }
            set {
                this["UseBrokerMarginKbn"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color SBIForeColor {
            get {
                return ((global::System.Drawing.Color)(this["SBIForeColor"]));
            }
            set {
                this["SBIForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color SBIBackColor {
            get {
                return ((global::System.Drawing.Color)(this["SBIBackColor"]));
            }
            set {
                this["SBIBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color GMOForeColor {
            get {
                return ((global::System.Drawing.Color)(this["GMOForeColor"]));
            }
            set {
                this["GMOForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color GMOBackColor {
            get {
                return ((global::System.Drawing.Color)(this["GMOBackColor"]));
            }
            set {
                this["GMOBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color OkasanForeColor {
            get {
                return ((global::System.Drawing.Color)(this["OkasanForeColor"]));
            }
            set {
                this["OkasanForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color OkasanBackColor {
            get {
                return ((global::System.Drawing.Color)(this["OkasanBackColor"]));
            }
            set {
                this["OkasanBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color MatsuiForeColor {
            get {
                return ((global::System.Drawing.Color)(this["MatsuiForeColor"]));
            }
            set {
                this["MatsuiForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color MatsuiBackColor {
            get {
                return ((global::System.Drawing.Color)(this["MatsuiBackColor"]));
            }
            set {
                this["MatsuiBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color RakutenForeColor {
            get {
                return ((global::System.Drawing.Color)(this["RakutenForeColor"]));
            }
            set {
                this["RakutenForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color RakutenBackColor {
            get {
                return ((global::System.Drawing.Color)(this["RakutenBackColor"]));
            }
            set {
                this["RakutenBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color QuanolorForeColor {
            get {
                return ((global::System.Drawing.Color)(this["QuanolorForeColor"]));
            }
            set {
                this["QuanolorForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Transparent")]
        public global::System.Drawing.Color QuanolorBackColor {
            get {
                return ((global::System.Drawing.Color)(this["QuanolorBackColor"]));
            }
            set {
                this["QuanolorBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1500")]
        public int ReadItemNameTime {
            get {
                return ((int)(this["ReadItemNameTime"]));
            }
            set {
                this["ReadItemNameTime"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableOrderAutoWidth {
            get {
                return ((bool)(this["EnableOrderAutoWidth"]));
            }
            set {
                this["EnableOrderAutoWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllOrderAutoWidth {
            get {
                return ((bool)(this["AllOrderAutoWidth"]));
            }
            set {
                this["AllOrderAutoWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableOrderShowBands {
            get {
                return ((bool)(this["EnableOrderShowBands"]));
            }
            set {
                this["EnableOrderShowBands"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AllOrderShowBands {
            get {
                return ((bool)(this["AllOrderShowBands"]));
            }
            set {
                this["AllOrderShowBands"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool EnableOrderAdvAutoWidth {
            get {
                return ((bool)(this["EnableOrderAdvAutoWidth"]));
            }
            set {
                this["EnableOrderAdvAutoWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AllOrderAdvAutoWidth {
            get {
                return ((bool)(this["AllOrderAdvAutoWidth"]));
            }
            set {
                this["AllOrderAdvAutoWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ClearExpantion {
            get {
                return ((bool)(this["ClearExpantion"]));
            }
            set {
                this["ClearExpantion"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableFixQtySelectLength {
            get {
                return ((bool)(this["EnableFixQtySelectLength"]));
            }
            set {
                this["EnableFixQtySelectLength"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int FixQtySelectLength {
            get {
                return ((int)(this["FixQtySelectLength"]));
            }
            set {
                this["FixQtySelectLength"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetCursorPriceWhenOpenInputCloseWindow {
            get {
                return ((bool)(this["SetCursorPriceWhenOpenInputCloseWindow"]));
            }
            set {
                this["SetCursorPriceWhenOpenInputCloseWindow"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool OutputHtmlOnDebug {
            get {
                return ((bool)(this["OutputHtmlOnDebug"]));
            }
            set {
                this["OutputHtmlOnDebug"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color TriggerWarningForeColor {
            get {
                return ((global::System.Drawing.Color)(this["TriggerWarningForeColor"]));
            }
            set {
                this["TriggerWarningForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color TriggerWarningBackColor {
            get {
                return ((global::System.Drawing.Color)(this["TriggerWarningBackColor"]));
            }
            set {
                this["TriggerWarningBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoInputBestQuote {
            get {
                return ((bool)(this["AutoInputBestQuote"]));
            }
            set {
                this["AutoInputBestQuote"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DispTotalPL {
            get {
                return ((bool)(this["DispTotalPL"]));
            }
            set {
                this["DispTotalPL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TotalPLWithoutGenbutu {
            get {
                return ((bool)(this["TotalPLWithoutGenbutu"]));
            }
            set {
                this["TotalPLWithoutGenbutu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TotalPLWithoutMargin {
            get {
                return ((bool)(this["TotalPLWithoutMargin"]));
            }
            set {
                this["TotalPLWithoutMargin"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TotalPLWithoutFuture {
            get {
                return ((bool)(this["TotalPLWithoutFuture"]));
            }
            set {
                this["TotalPLWithoutFuture"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ReadOrderConfirm {
            get {
                return ((bool)(this["ReadOrderConfirm"]));
            }
            set {
                this["ReadOrderConfirm"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color AlertForceCloseForeColor {
            get {
                return ((global::System.Drawing.Color)(this["AlertForceCloseForeColor"]));
            }
            set {
                this["AlertForceCloseForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color AlertForceCloseBackColor {
            get {
                return ((global::System.Drawing.Color)(this["AlertForceCloseBackColor"]));
            }
            set {
                this["AlertForceCloseBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoInputQtyWhenInputClose {
            get {
                return ((bool)(this["AutoInputQtyWhenInputClose"]));
            }
            set {
                this["AutoInputQtyWhenInputClose"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int UseLicenseType {
            get {
                return ((int)(this["UseLicenseType"]));
            }
            set {
                this["UseLicenseType"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StripeMailAddr {
            get {
                return ((string)(this["StripeMailAddr"]));
            }
            set {
                this["StripeMailAddr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StripePassword {
            get {
                return ((string)(this["StripePassword"]));
            }
            set {
                this["StripePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveStripeMailAddr {
            get {
                return ((bool)(this["SaveStripeMailAddr"]));
            }
            set {
                this["SaveStripeMailAddr"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveStripePassword {
            get {
                return ((bool)(this["SaveStripePassword"]));
            }
            set {
                this["SaveStripePassword"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("wav/se08.wav")]
        public string WavFileNameWarning {
            get {
                return ((string)(this["WavFileNameWarning"]));
            }
            set {
                this["WavFileNameWarning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SoundWavFileNameWarning {
            get {
                return ((bool)(this["SoundWavFileNameWarning"]));
            }
            set {
                this["SoundWavFileNameWarning"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TppDGFTHosts.json")]
        public string TppDGFTHostsFileName {
            get {
                return ((string)(this["TppDGFTHostsFileName"]));
            }
            set {
                this["TppDGFTHostsFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string QuanolorRefreshToken {
            get {
                return ((string)(this["QuanolorRefreshToken"]));
            }
            set {
                this["QuanolorRefreshToken"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NariyukiButtonSetting.json")]
        public string NariyukiButtonSettingFileName {
            get {
                return ((string)(this["NariyukiButtonSettingFileName"]));
            }
            set {
                this["NariyukiButtonSettingFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StartRealTimeData {
            get {
                return ((bool)(this["StartRealTimeData"]));
            }
            set {
                this["StartRealTimeData"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StartRealTimeDataWhenAppStarted {
            get {
                return ((bool)(this["StartRealTimeDataWhenAppStarted"]));
            }
            set {
                this["StartRealTimeDataWhenAppStarted"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RssAutoRestart {
            get {
                return ((bool)(this["RssAutoRestart"]));
            }
            set {
                this["RssAutoRestart"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RssTaskKill {
            get {
                return ((bool)(this["RssTaskKill"]));
            }
            set {
                this["RssTaskKill"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("03/08/2024 11:30:00")]
        public global::System.DateTime TimeSpecificDefaultMarginKbnFrom {
            get {
                return ((global::System.DateTime)(this["TimeSpecificDefaultMarginKbnFrom"]));
            }
            set {
                this["TimeSpecificDefaultMarginKbnFrom"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("03/08/2024 15:30:00")]
        public global::System.DateTime TimeSpecificDefaultMarginKbnTo {
            get {
                return ((global::System.DateTime)(this["TimeSpecificDefaultMarginKbnTo"]));
            }
            set {
                this["TimeSpecificDefaultMarginKbnTo"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseDefaultMarginKbnByCode {
            get {
                return ((bool)(this["UseDefaultMarginKbnByCode"]));
            }
            set {
                this["UseDefaultMarginKbnByCode"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{}")]
        public string DefaultMarginKbnByCodeSetting {
            get {
                return ((string)(this["DefaultMarginKbnByCodeSetting"]));
            }
            set {
                this["DefaultMarginKbnByCodeSetting"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RemapTenKeyDivide {
            get {
                return ((int)(this["RemapTenKeyDivide"]));
            }
            set {
                this["RemapTenKeyDivide"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RemapTenKeyMultiply {
            get {
                return ((int)(this["RemapTenKeyMultiply"]));
            }
            set {
                this["RemapTenKeyMultiply"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RemapTenKeySubtract {
            get {
                return ((int)(this["RemapTenKeySubtract"]));
            }
            set {
                this["RemapTenKeySubtract"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RemapTenKeyAdd {
            get {
                return ((int)(this["RemapTenKeyAdd"]));
            }
            set {
                this["RemapTenKeyAdd"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SubPortfolios.json")]
        public string SubPortfoliosFileName {
            get {
                return ((string)(this["SubPortfoliosFileName"]));
            }
            set {
                this["SubPortfoliosFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color DisabledRowForeColor {
            get {
                return ((global::System.Drawing.Color)(this["DisabledRowForeColor"]));
            }
            set {
                this["DisabledRowForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color DisabledRowBackColor {
            get {
                return ((global::System.Drawing.Color)(this["DisabledRowBackColor"]));
            }
            set {
                this["DisabledRowBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EnableAutoInputQtyByAmount {
            get {
                return ((bool)(this["EnableAutoInputQtyByAmount"]));
            }
            set {
                this["EnableAutoInputQtyByAmount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public long AutoInputQtyByAmount {
            get {
                return ((long)(this["AutoInputQtyByAmount"]));
            }
            set {
                this["AutoInputQtyByAmount"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Honeydew")]
        public global::System.Drawing.Color IPOLayoutViewBackColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLayoutViewBackColor"]));
            }
            set {
                this["IPOLayoutViewBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("194, 255, 194")]
        public global::System.Drawing.Color IPOLayoutViewCardColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLayoutViewCardColor"]));
            }
            set {
                this["IPOLayoutViewCardColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IPOControlMainViewIsLayoutView {
            get {
                return ((bool)(this["IPOControlMainViewIsLayoutView"]));
            }
            set {
                this["IPOControlMainViewIsLayoutView"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color IPOLotteryWinForeColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLotteryWinForeColor"]));
            }
            set {
                this["IPOLotteryWinForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Yellow")]
        public global::System.Drawing.Color IPOLotteryWinBackColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLotteryWinBackColor"]));
            }
            set {
                this["IPOLotteryWinBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color IPOLotteryLoseForeColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLotteryLoseForeColor"]));
            }
            set {
                this["IPOLotteryLoseForeColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color IPOLotteryLoseBackColor {
            get {
                return ((global::System.Drawing.Color)(this["IPOLotteryLoseBackColor"]));
            }
            set {
                this["IPOLotteryLoseBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfirmSelectPTS {
            get {
                return ((bool)(this["ConfirmSelectPTS"]));
            }
            set {
                this["ConfirmSelectPTS"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LightYellow")]
        public global::System.Drawing.Color EnableInputControlBackColor {
            get {
                return ((global::System.Drawing.Color)(this["EnableInputControlBackColor"]));
            }
            set {
                this["EnableInputControlBackColor"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmIPOOrder {
            get {
                return ((bool)(this["ConfirmIPOOrder"]));
            }
            set {
                this["ConfirmIPOOrder"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfirmIPOApply {
            get {
                return ((bool)(this["ConfirmIPOApply"]));
            }
            set {
                this["ConfirmIPOApply"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ViewPadding {
            get {
                return ((int)(this["ViewPadding"]));
            }
            set {
                this["ViewPadding"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("失効.wav")]
        public string WaveFileNameSikkou {
            get {
                return ((string)(this["WaveFileNameSikkou"]));
            }
            set {
                this["WaveFileNameSikkou"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SoundWaveFileNameSikkou {
            get {
                return ((bool)(this["SoundWaveFileNameSikkou"]));
            }
            set {
                this["SoundWaveFileNameSikkou"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://updates.example/tpp2/update/revision.json")]
        public string UpdateCheckURL {
            get {
                return ((string)(this["UpdateCheckURL"]));
            }
            set {
                this["UpdateCheckURL"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool tppgateway {
            get {
                return ((bool)(this["tppgateway"]));
            }
            set {
                this["tppgateway"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("18080")]
        public int tppgatewayPort {
            get {
                return ((int)(this["tppgatewayPort"]));
            }
            set {
                this["tppgatewayPort"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tppgatewayRelayUrl {
            get {
                return ((string)(this["tppgatewayRelayUrl"]));
            }
            set {
                this["tppgatewayRelayUrl"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tppgatewayRelayKey {
            get {
                return ((string)(this["tppgatewayRelayKey"]));
            }
            set {
                this["tppgatewayRelayKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string tpptestfeedScenario {
            get {
                return ((string)(this["tpptestfeedScenario"]));
            }
            set {
                this["tpptestfeedScenario"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseCustomConfigDir {
            get {
                return ((bool)(this["UseCustomConfigDir"]));
            }
            set {
                this["UseCustomConfigDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CustomConfigDir {
            get {
                return ((string)(this["CustomConfigDir"]));
            }
            set {
                this["CustomConfigDir"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CustomConfigDirInitialized {
            get {
                return ((bool)(this["CustomConfigDirInitialized"]));
            }
            set {
                this["CustomConfigDirInitialized"] = value;
            }
        }

        private System.Collections.Generic.List<string> secretFailedNames = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Action<System.ComponentModel.PropertyChangedEventArgs>>> ChangedEventList
            = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Action<System.ComponentModel.PropertyChangedEventArgs>>>();

        


        public Settings() {
            CryptSettingName = new Dictionary<string, string>
            {
                { "SBILoginID", "" } ,
                { "SBILoginPassword", "" } ,
                { "SBITradePassword", "" } ,
                { "SBIFutureAccountID", "" } ,
                { "SBIFutureAPIKey", "" } ,
                { "ClickLoginID", "" } ,
                { "ClickLoginPassword", "" } ,
                { "ClickTradePassword", "" },
                { "BelsaviaMailAddr", "SaveBelsaviaMailAddr" } ,
                { "BelsaviaPassword", "SaveBelsaviaPassword" } ,
                { "RakutenLoginID", "" } ,
                { "RakutenLoginPassword", "" } ,
                { "RakutenTradePassword", "" },
                { "MatsuiLoginID", "" } ,
                { "MatsuiLoginPassword", "" } ,
                { "MatsuiTradePassword", "" },
                { "OkasanLoginID", "" } ,
                { "OkasanLoginPassword", "" } ,
                { "OkasanTradePassword", "" } ,
                { "OkasanFutureTradePassword", "" } ,
                { "OkasanFutureLoginPassword", "" } ,
                { "StripeMailAddr", "SaveStripeMailAddr" } ,
                { "StripePassword", "SaveStripePassword" },
                { "QuanolorRefreshToken", "" }
            };

            this.SettingsLoaded += new System.Configuration.SettingsLoadedEventHandler(SettingsLoadedEventHandler);
            this.SettingsSaving += new System.Configuration.SettingsSavingEventHandler(SettingsSavingEventHandler);
            this.PropertyChanged += PropertyChangedEventHandler;
        }

        public void AddPropertyChangedEvent(String propertyName, Action<System.ComponentModel.PropertyChangedEventArgs> func) {
            if (!ChangedEventList.ContainsKey(propertyName)) {
                ChangedEventList[propertyName] = new List<Action<System.ComponentModel.PropertyChangedEventArgs>>();
            }
            ChangedEventList[propertyName].Add(func);
        }

        public void PropertyChangedEventHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (ChangedEventList.ContainsKey(e.PropertyName)) {
                foreach (var x in ChangedEventList[e.PropertyName]) {
                    if (x != null) {
                        x.Invoke(e);
                    }
                }
            }
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }

        /// <summary>保存した user.config をカスタムフォルダへ複製する。</summary>
        public override void Save() {
            base.Save();
            try {
                if (UseCustomConfigDir) {
                    var dir = CustomConfigDir;
                    if (!string.IsNullOrWhiteSpace(dir)) {
                        var src = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
                        if (System.IO.File.Exists(src)) {
                            System.IO.Directory.CreateDirectory(dir);
                            System.IO.File.Copy(src, System.IO.Path.Combine(dir, "user.config"), true);
                        }
                    }
                }
            } catch {
                // best-effort
            }
        }

        public bool IsSecret(string name) {
            return CryptSettingName.ContainsKey(name);
        }

        /// <summary>秘匿設定を平文で取得する。</summary>
        public string GetSecret(string name) {
            Weldaro.Utils.SecretProtector.TryUnprotect((string)this[name], name, out string plain);
            return plain;
        }

        /// <summary>秘匿設定を現在形式で保護して保存する。</summary>
        public void SetSecret(string name, string plain) {
            this[name] = Weldaro.Utils.SecretProtector.Protect(plain ?? "", name);
        }

        /// <summary>アプリが保存するcookieファイルを秘匿値と同じ仕組みで保護する。</summary>
        public string EncryptCookie(string plain, string brokerEnglishName) {
            return Weldaro.Utils.SecretProtector.Protect(plain ?? "", "cookie:" + brokerEnglishName);
        }

        /// <summary>保存済みcookieファイルを平文に戻す。</summary>
        public string DecryptCookie(string stored, string brokerEnglishName) {
            if (!Weldaro.Utils.SecretProtector.TryUnprotect(stored, "cookie:" + brokerEnglishName, out var plain)) {
                LogControl.GetInstance()?.Log("システム", LogControl.LogEventType.Warning,
                    brokerEnglishName + "のcookieファイルを復号できませんでした。再ログインが必要です。");
            }
            return plain;
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
            Settings settings = (Settings)sender;

            foreach (var it in CryptSettingName) {
                if ((string)settings[it.Key] != "" && it.Value != "") {
                    if (!((bool)settings[it.Value])) {
                        settings[it.Key] = "";
                    }
                }
            }
        }

        private void SettingsLoadedEventHandler(object sender, System.Configuration.SettingsLoadedEventArgs e) {
            Settings settings = (Settings)sender;
            secretMigratedCount = 0;
            secretFailedNames.Clear();

            foreach (var it in CryptSettingName) {
                var stored = (string)settings[it.Key];
                if (string.IsNullOrEmpty(stored)) {
                    continue; // 未設定
                }
                if (!Weldaro.Utils.SecretProtector.TryUnprotect(stored, it.Key, out var plain)) {
                    // 復号できない値は残したまま報告対象にする
                    secretFailedNames.Add(it.Key);
                    continue;
                }
                if (!Weldaro.Utils.SecretProtector.IsCurrentFormat(stored)) {
                    // 旧形式の値は現在形式で保存し直す
                    settings.SetSecret(it.Key, plain);
                    secretMigratedCount++;
                }
            }
            secretReportPending = true;
            if (LogControl.GetInstance() != null) {
                FlushSecretReport();
            }
        }

        /// <summary>秘匿値の移行件数と復号失敗項目を一度だけ報告する(ログ制御初期化後に呼ぶ)。</summary>
        public void FlushSecretReport() {
            var log = LogControl.GetInstance();
            if (!secretReportPending || log == null) {
                return;
            }
            secretReportPending = false;
            if (secretMigratedCount > 0) {
                log.Log("システム", LogControl.LogEventType.Information,
                    string.Format("保存されたパスワード等を新しい形式に移行しました（{0}件）。", secretMigratedCount));
            }
            if (secretFailedNames.Count > 0) {
                log.Log("システム", LogControl.LogEventType.Warning,
                    string.Format("保存されたパスワード等を復号できませんでした（{0}件: {1}）。再入力が必要です。",
                        secretFailedNames.Count, string.Join(", ", secretFailedNames)));
            }
        }
    }
}
