/*
 * 設定画面。左の一覧でページを選び、右に各設定パネルと設定項目を表示する。
 * 表示のたびに Properties.Settings.Default から読み込み、OKで書き戻す（秘匿値は SetSecret/GetSecret）。
 * キャンセルでは何も書き戻さない。
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Weldaro;
using tppcli.Properties;
using tppcli.UserControls;

namespace tppcli
{
    /// <summary>
    /// The whole form is built in code. Each page is a FlowLayoutPanel stacked inside panelPage, in
    /// the same order as the entries in listBoxControlPage. bindings is the single list that
    /// LoadSettings and SaveSettings walk, in the same order each time.
    /// </summary>
    public class Config : XtraForm
    {
        /// <summary>
        /// These enums fill combo boxes, which store the selected index. The member order here is
        /// therefore the stored number, and reordering members changes what saved values mean.
        /// </summary>
        public enum MarginKbnDefault { 制度, 一般, 一日 }
        public enum StockBaibaiKbn { 現物買, 信用新規買, 信用新規売 }
        public enum FutureBaibaiKbn { 買建, 売建 }
        public enum OrderMethod { 指値, 成行 }
        public enum FutureOrderConditionDefaultWhenNariyuki { FAK, FOK }

        /// <summary>
        /// These are panels with their own designer layout. BindPanels registers their controls,
        /// and some of them also save and restore themselves through Serialize and Deserialize.
        /// </summary>
        public ConfigGeneral configGeneral = new ConfigGeneral();
        public ConfigSound configSound = new ConfigSound();
        public ConfigWeldador configWeldador = new ConfigWeldador();
        public ConfigRealTimeData configRealTimeData = new ConfigRealTimeData();
        public ConfigSortBroker configSortBroker = new ConfigSortBroker();
        public ConfigDefaultMarginKbnByCode configDefaultMarginKbnByCode = new ConfigDefaultMarginKbnByCode();
        public ConfigFutureInputOrder configFutureInputOrder = new ConfigFutureInputOrder();

        private ListBoxControl listBoxControlPage = new ListBoxControl();
        private Panel panelPage = new Panel();
        private SimpleButton simpleButtonOK = new SimpleButton();
        private SimpleButton simpleButtonCancel = new SimpleButton();
        /// <summary>
        /// Page i matches list entry i, so the list box index can be used directly as a page index.
        /// </summary>
        private List<FlowLayoutPanel> pages = new List<FlowLayoutPanel>();
        // 設定名と、その値を表示するコントロール・項目名
        private List<Tuple<Control, string, string>> bindings = new List<Tuple<Control, string, string>>();

        /// <summary>
        /// brokers and brokerKeys are parallel arrays. Entry i names a page, and its key K builds
        /// that page's setting names DefaultBuyMaginKbnK, DefaultSellMaginKbnK, KForeColor and
        /// KBackColor.
        /// </summary>
        private static readonly string[] brokers = { "SBI", "GMOクリック", "岡三オンライン", "松井", "楽天", "三菱UFJeスマート" };
        private static readonly string[] brokerKeys = { "SBI", "GMO", "Okasan", "Matsui", "Rakuten", "Quanolor" };

        // ページ名, 設定名, 項目名, 選択肢（列挙型または文字列配列）
        private static readonly object[][] items =
        {
            new object[] { "全般", "SaveFormLocation", "返済・現引現渡・トレイリングストップ画面の表示位置を記憶する" },
            new object[] { "全般", "AutoUpdateSecEnableOrderPanel", "有効注文パネルの自動更新間隔（秒）" },
            new object[] { "全般", "AutoUpdateSecPortfolio", "ポートフォリオの自動更新間隔（秒）" },
            new object[] { "全般", "ViewPadding", "一覧の行の余白（-1で標準）" },
            new object[] { "SBI", "UseSBI", "SBI証券を使用する" },
            new object[] { "SBI", "SBILoginID", "ユーザーネーム" },
            new object[] { "SBI", "SBILoginPassword", "ログインパスワード" },
            new object[] { "SBI", "SBITradePassword", "取引パスワード" },
            new object[] { "SBI", "SBIUsePasskey", "パスキーでログインする" },
            new object[] { "SBI", "SBIStopLoginWhenNotice", "重要なお知らせがある時はログインを中止する" },
            new object[] { "SBI", "UseSBIFuture", "SBI先物を使用する" },
            new object[] { "SBI", "SBIFutureAccountID", "先物口座ID" },
            new object[] { "SBI", "SBIFutureAPIKey", "先物APIキー" },
            new object[] { "GMOクリック", "UseClick", "GMOクリック証券を使用する" },
            new object[] { "GMOクリック", "ClickLoginID", "ログインID" },
            new object[] { "GMOクリック", "ClickLoginPassword", "ログインパスワード" },
            new object[] { "GMOクリック", "ClickTradePassword", "取引パスワード" },
            new object[] { "GMOクリック", "GMOUsePasskey", "パスキーでログインする" },
            new object[] { "岡三オンライン", "UseOkasan", "岡三オンラインを使用する" },
            new object[] { "岡三オンライン", "OkasanLoginID", "ログインID" },
            new object[] { "岡三オンライン", "OkasanLoginPassword", "ログインパスワード" },
            new object[] { "岡三オンライン", "OkasanTradePassword", "取引パスワード" },
            new object[] { "岡三オンライン", "UseOkasanFuture", "岡三オンライン先物を使用する" },
            new object[] { "岡三オンライン", "OkasanFutureLoginPassword", "先物ログインパスワード" },
            new object[] { "岡三オンライン", "OkasanFutureTradePassword", "先物取引パスワード" },
            new object[] { "松井", "UseMatsui", "松井証券を使用する" },
            new object[] { "松井", "MatsuiLoginID", "ログインID" },
            new object[] { "松井", "MatsuiLoginPassword", "ログインパスワード" },
            new object[] { "松井", "MatsuiTradePassword", "取引パスワード" },
            new object[] { "楽天", "UseRakuten", "楽天証券を使用する" },
            new object[] { "楽天", "RakutenLoginID", "ログインID" },
            new object[] { "楽天", "RakutenLoginPassword", "ログインパスワード" },
            new object[] { "楽天", "RakutenTradePassword", "取引パスワード" },
            new object[] { "三菱UFJeスマート", "UseQuanolor", "三菱UFJeスマート証券を使用する" },
            new object[] { "ライセンス", "SaveStripeMailAddr", "T++会員サイトのメールアドレスを保存する" },
            new object[] { "ライセンス", "SaveStripePassword", "T++会員サイトのパスワードを保存する" },
            new object[] { "ライセンス", "SaveBelsaviaMailAddr", "カブトモNetのメールアドレスを保存する" },
            new object[] { "ライセンス", "SaveBelsaviaPassword", "カブトモNetのパスワードを保存する" },
            new object[] { "株式注文入力", "NewInputOrderStyle", "新規注文入力パネルの種類", new[] { "タイプ1", "タイプ2", "タイプ3", "タイプ4" } },
            new object[] { "株式注文入力", "StockDefaultBaibaiKbn", "売買区分のデフォルト", typeof(StockBaibaiKbn) },
            new object[] { "株式注文入力", "StockKeepBaibaiKbnWhenClear", "クリア時に売買区分をそのまま残す" },
            new object[] { "株式注文入力", "DefaultStockBroker", "使用する証券会社のデフォルト", typeof(baseBrokerManager.BrokerTypeArgument) },
            new object[] { "株式注文入力", "StockKeepBrokerWhenClear", "クリア時、最後に送信・保存した時の証券会社を残す" },
            new object[] { "株式注文入力", "StockSasinariDefaultOpen", "新規注文方法のデフォルト", typeof(OrderMethod) },
            new object[] { "株式注文入力", "StockSasinariDefaultClose", "返済注文方法のデフォルト", typeof(OrderMethod) },
            new object[] { "株式注文入力", "DefaultBuyMaginKbn1", "信用買 信用区分（第1候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "DefaultBuyMaginKbn2", "信用買 信用区分（第2候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "DefaultSellMaginKbn1", "信用売 信用区分（第1候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "DefaultSellMaginKbn2", "信用売 信用区分（第2候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "DefaultMarginKbnWhenNotFound", "銘柄情報が無い時の信用区分", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "UseTimeSpecificDefaultMarginKbn", "指定時間帯は別の信用区分をデフォルトにする" },
            new object[] { "株式注文入力", "TimeSpecificDefaultMarginKbnFrom", "指定時間帯（開始）" },
            new object[] { "株式注文入力", "TimeSpecificDefaultMarginKbnTo", "指定時間帯（終了）" },
            new object[] { "株式注文入力", "TimeSpecificDefaultBuyMarginKbn1", "指定時間帯 信用買（第1候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "TimeSpecificDefaultBuyMarginKbn2", "指定時間帯 信用買（第2候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "TimeSpecificDefaultSellMarginKbn1", "指定時間帯 信用売（第1候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "TimeSpecificDefaultSellMarginKbn2", "指定時間帯 信用売（第2候補）", typeof(MarginKbnDefault) },
            new object[] { "株式注文入力", "UseBrokerMarginKbn", "証券会社ごとの信用区分をデフォルトにする" },
            new object[] { "株式注文入力", "AutoDisableMarginKbnWhenInputCode", "銘柄コード入力時、使用できない信用区分を無効にする" },
            new object[] { "株式注文入力", "AutoInputMarket", "市場を自動入力する" },
            new object[] { "株式注文入力", "UseMagQtySpin", "数量入力でのカーソル上下は△▽ボタンの増減を適用する" },
            new object[] { "株式注文入力", "MagQtySpin", "▲▼ボタンの倍率" },
            new object[] { "株式注文入力", "EnableFixUnit", "数量の増減単位を固定する" },
            new object[] { "株式注文入力", "FixUnit", "数量の増減単位" },
            new object[] { "株式注文入力", "EnableAutoInputQty", "数量を自動入力する" },
            new object[] { "株式注文入力", "AutoInputQtyMag", "自動入力する数量（単元の倍数）" },
            new object[] { "株式注文入力", "EnableAutoInputQtyByAmount", "金額から数量を自動入力する" },
            new object[] { "株式注文入力", "AutoInputQtyByAmount", "自動入力の金額（円）" },
            new object[] { "株式注文入力", "EnableFixQtySelectLength", "数量入力時に選択する桁数を固定する" },
            new object[] { "株式注文入力", "FixQtySelectLength", "選択する桁数" },
            new object[] { "株式注文入力", "SetCursorPriceWhenOpenInputCloseWindow", "返済注文画面を開いた時、価格にカーソルを置く" },
            new object[] { "株式注文入力", "AutoInputQtyWhenInputClose", "返済注文画面で数量を自動入力する" },
            new object[] { "板発注", "BoardConfirmSendOrder", "板から注文を送信する時に確認する" },
            new object[] { "板発注", "BoardConfirmCancelOrder", "板から注文を取消す時に確認する" },
            new object[] { "板発注", "BoardConfirmCorrectOrder", "板から注文を訂正する時に確認する" },
            new object[] { "板発注", "BoardReverseColor", "板の売買の色を入れ替える" },
            new object[] { "板発注", "BoardDontInputSide", "板クリック時に売買区分を入力しない" },
            new object[] { "確認", "ConfirmSendOrder", "注文送信時に確認する" },
            new object[] { "確認", "ConfirmCancelOrder", "注文取消時に確認する" },
            new object[] { "確認", "ConfirmCorrectOrder", "注文訂正時に確認する" },
            new object[] { "確認", "ConfirmDeleteMisousinChumon", "未送信注文の削除時に確認する" },
            new object[] { "確認", "ConfirmSendSavedOrder", "保存注文の送信時に確認する" },
            new object[] { "確認", "ConfirmDeleteAlert", "アラートの削除時に確認する" },
            new object[] { "確認", "ConfirmSelectPTS", "PTSを選択した時に確認する" },
            new object[] { "確認", "ConfirmIPOOrder", "IPOの注文時に確認する" },
            new object[] { "確認", "ConfirmIPOApply", "IPOの申込時に確認する" },
            new object[] { "確認", "WarningIsNotPriorityMarketTosho", "東証が優先市場でない銘柄の注文時に警告する" },
            new object[] { "一覧表示", "EnableOrderControlMultiLineViewMode", "有効注文を複数行で表示する" },
            new object[] { "一覧表示", "AllOrderControlMultiLineMode", "注文照会を複数行で表示する" },
            new object[] { "一覧表示", "EnableOrderAutoWidth", "有効注文の列幅を自動調整する" },
            new object[] { "一覧表示", "AllOrderAutoWidth", "注文照会の列幅を自動調整する" },
            new object[] { "一覧表示", "EnableOrderShowBands", "有効注文の列見出しをまとめて表示する" },
            new object[] { "一覧表示", "AllOrderShowBands", "注文照会の列見出しをまとめて表示する" },
            new object[] { "一覧表示", "EnableOrderAdvAutoWidth", "有効注文（複数行）の列幅を自動調整する" },
            new object[] { "一覧表示", "AllOrderAdvAutoWidth", "注文照会（複数行）の列幅を自動調整する" },
            new object[] { "一覧表示", "DisplayInputCorrectOrderExtension", "訂正注文画面の拡張入力を表示する" },
            new object[] { "一覧表示", "IPOControlMainViewIsLayoutView", "IPOをカード形式で表示する" },
            new object[] { "色", "GridOddRowForeColor", "奇数行 文字色" },
            new object[] { "色", "GridOddRowBackColor", "奇数行 背景色" },
            new object[] { "色", "GridEvenRowForeColor", "偶数行 文字色" },
            new object[] { "色", "GridEvenRowBackColor", "偶数行 背景色" },
            new object[] { "色", "SelectedRowForeColor", "選択行 文字色" },
            new object[] { "色", "SelectedRowBackColor", "選択行 背景色" },
            new object[] { "色", "ErrorRowForeColor", "エラー行 文字色" },
            new object[] { "色", "ErrorRowBackColor", "エラー行 背景色" },
            new object[] { "色", "DisabledRowForeColor", "無効行 文字色" },
            new object[] { "色", "DisabledRowBackColor", "無効行 背景色" },
            new object[] { "色", "ContractOrderForeColor", "約定した注文 文字色" },
            new object[] { "色", "ContractOrderBackColor", "約定した注文 背景色" },
            new object[] { "色", "OpenBuyForeColor", "新規買 文字色" },
            new object[] { "色", "OpenBuyBackColor", "新規買 背景色" },
            new object[] { "色", "OpenSellForeColor", "新規売 文字色" },
            new object[] { "色", "OpenSellBackColor", "新規売 背景色" },
            new object[] { "色", "CloseBuyForeColor", "返済買 文字色" },
            new object[] { "色", "CloseBuyBackColor", "返済買 背景色" },
            new object[] { "色", "CloseSellForeColor", "返済売 文字色" },
            new object[] { "色", "CloseSellBackColor", "返済売 背景色" },
            new object[] { "色", "StockBuyForeColor", "現物買 文字色" },
            new object[] { "色", "StockBuyBackColor", "現物買 背景色" },
            new object[] { "色", "StockSellForeColor", "現物売 文字色" },
            new object[] { "色", "StockSellBackColor", "現物売 背景色" },
            new object[] { "色", "OneDayFutureForeColor", "日計り先物 文字色" },
            new object[] { "色", "OneDayFutureBackColor", "日計り先物 背景色" },
            new object[] { "色", "PLPlusForeColor", "損益プラス 文字色" },
            new object[] { "色", "PLPlusBackColor", "損益プラス 背景色" },
            new object[] { "色", "PLMinusForeColor", "損益マイナス 文字色" },
            new object[] { "色", "PLMinusBackColor", "損益マイナス 背景色" },
            new object[] { "色", "AlertForeColor", "アラート 文字色" },
            new object[] { "色", "AlertBackColor", "アラート 背景色" },
            new object[] { "色", "AlertForceCloseForeColor", "強制決済アラート 文字色" },
            new object[] { "色", "AlertForceCloseBackColor", "強制決済アラート 背景色" },
            new object[] { "色", "EarningsAlertForeColor", "決算発表 文字色" },
            new object[] { "色", "EarningsAlertBackColor", "決算発表 背景色" },
            new object[] { "色", "EarningsWeekAlertForeColor", "決算発表週 文字色" },
            new object[] { "色", "EarningsWeekAlertBackColor", "決算発表週 背景色" },
            new object[] { "色", "TriggerWarningForeColor", "逆指値条件の警告 文字色" },
            new object[] { "色", "TriggerWarningBackColor", "逆指値条件の警告 背景色" },
            new object[] { "色", "EnableInputControlBackColor", "入力中の項目 背景色" },
            new object[] { "色", "IPOLayoutViewBackColor", "IPOカード表示 背景色" },
            new object[] { "色", "IPOLayoutViewCardColor", "IPOカード 色" },
            new object[] { "色", "IPOLotteryWinForeColor", "IPO当選 文字色" },
            new object[] { "色", "IPOLotteryWinBackColor", "IPO当選 背景色" },
            new object[] { "色", "IPOLotteryLoseForeColor", "IPO落選 文字色" },
            new object[] { "色", "IPOLotteryLoseBackColor", "IPO落選 背景色" },
            new object[] { "フォント", "FontSummary", "サマリー" },
            new object[] { "フォント", "FontPortfolio", "ポートフォリオ" },
            new object[] { "フォント", "FontSavedOrder", "保存注文" },
            new object[] { "フォント", "FontEnableOrder", "有効注文" },
            new object[] { "フォント", "FontOrder", "注文照会" },
            new object[] { "フォント", "FontTodaysContract", "当日約定" },
            new object[] { "フォント", "FontAlert", "アラート" },
            new object[] { "フォント", "FontLog", "ログ" },
            new object[] { "フォント", "FontMemo", "メモ" },
            new object[] { "フォント", "FontIPO", "IPO" },
            new object[] { "銘柄コード取り込み", "CaptureCodeCtrl", "Ctrlキーを押す" },
            new object[] { "銘柄コード取り込み", "CaptureCodeShift", "Shiftキーを押す" },
            new object[] { "銘柄コード取り込み", "CaptureCodeAlt", "Altキーを押す" },
            new object[] { "銘柄コード取り込み", "CaptureCodeKey", "取り込みキー" },
            new object[] { "銘柄コード取り込み", "RemapTenKeyDivide", "テンキー / を置き換える", typeof(Remap) },
            new object[] { "銘柄コード取り込み", "RemapTenKeyMultiply", "テンキー * を置き換える", typeof(Remap) },
            new object[] { "銘柄コード取り込み", "RemapTenKeySubtract", "テンキー - を置き換える", typeof(Remap) },
            new object[] { "銘柄コード取り込み", "RemapTenKeyAdd", "テンキー + を置き換える", typeof(Remap) },
            new object[] { "ゲートウェイ", "tppgateway", "ゲートウェイを使用する" },
            new object[] { "ゲートウェイ", "tppgatewayPort", "待ち受けポート" },
            new object[] { "ゲートウェイ", "tppgatewayRelayUrl", "中継URL" },
            new object[] { "ゲートウェイ", "tppgatewayRelayKey", "中継キー" },
            new object[] { "ゲートウェイ", "tpptestfeedScenario", "テスト配信シナリオ" },
        };

        /// <summary>
        /// Builds the dialog in a fixed order: layout, pages, rows from items, per-broker rows,
        /// panel bindings, then the first load. Every page must exist before AddItem runs, because
        /// AddItem looks its page up by Tag. Each item's page name must match a page added here,
        /// and each setting name must exist in Settings.
        /// </summary>
        public Config(string pageName)
        {
            Text = "設定";
            StartPosition = FormStartPosition.CenterParent;
            // The size and position come from the last successful save. Point.Empty means no
            // position was stored, and the dialog then stays centred on its parent.
            ClientSize = Settings.Default.ConfigClientSize;
            if (Settings.Default.ConfigLocation != Point.Empty)
            {
                StartPosition = FormStartPosition.Manual;
                Location = Settings.Default.ConfigLocation;
            }
            // The layout is derived from the restored size. With 800 by 600, the list gets (8, 8,
            // 150, 544), the page area (166, 8, 626, 544), OK (624, 560) and Cancel (712, 560).
            // The anchors keep these margins when the form is resized.
            listBoxControlPage.SetBounds(8, 8, 150, ClientSize.Height - 56);
            listBoxControlPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            panelPage.SetBounds(166, 8, ClientSize.Width - 174, ClientSize.Height - 56);
            panelPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.SetBounds(ClientSize.Width - 176, ClientSize.Height - 40, 80, 30);
            simpleButtonCancel.Text = "キャンセル";
            simpleButtonCancel.SetBounds(ClientSize.Width - 88, ClientSize.Height - 40, 80, 30);
            simpleButtonOK.Anchor = simpleButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Cancel closes the dialog through its DialogResult, and Escape does the same through
            // CancelButton, without saving. OK has no DialogResult of its own;
            // simpleButtonOK_Click sets one only after a successful save.
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            CancelButton = simpleButtonCancel;
            simpleButtonOK.Click += simpleButtonOK_Click;
            listBoxControlPage.SelectedIndexChanged += (s, e) => ShowPage(listBoxControlPage.SelectedIndex);
            Controls.AddRange(new Control[] { listBoxControlPage, panelPage, simpleButtonOK, simpleButtonCancel });

            AddPage("全般", configGeneral);
            // Broker pages start empty and are filled by the items rows and then the per-broker
            // loop below.
            foreach (var b in brokers)
            {
                AddPage(b, null);
            }
            AddPage("証券会社並び順", configSortBroker);
            AddPage("ライセンス", configWeldador);
            AddPage("株式注文入力", null);
            AddPage("銘柄別信用区分", configDefaultMarginKbnByCode);
            AddPage("先物注文入力", configFutureInputOrder);
            AddPage("板発注", null);
            AddPage("確認", null);
            AddPage("一覧表示", null);
            AddPage("色", null);
            AddPage("フォント", null);
            AddPage("音声", configSound);
            AddPage("リアルタイムデータ", configRealTimeData);
            AddPage("銘柄コード取り込み", null);
            AddPage("ゲートウェイ", null);
            foreach (var item in items)
            {
                // A fourth element, when present, holds the choices: either an enum type or a
                // string array.
                AddItem((string)item[0], (string)item[1], (string)item[2], item.Length > 3 ? item[3] : null);
            }
            // These rows are added after the items rows, so they appear at the bottom of each
            // broker page.
            for (int i = 0; i < brokers.Length; i++)
            {
                AddItem(brokers[i], "DefaultBuyMaginKbn" + brokerKeys[i], "信用買 信用区分（第1候補）", typeof(MarginKbnDefault));
                AddItem(brokers[i], "DefaultSellMaginKbn" + brokerKeys[i], "信用売 信用区分（第1候補）", typeof(MarginKbnDefault));
                AddItem(brokers[i], brokerKeys[i] + "ForeColor", "文字色", null);
                AddItem(brokers[i], brokerKeys[i] + "BackColor", "背景色", null);
            }
            // Panel controls are registered after the generated rows, so they come last in
            // bindings and are converted last on save.
            BindPanels();
            // 表示前でもデータソース付きのコンボボックスに項目を入れる
            BindingContext = new BindingContext();
            LoadSettings();
            SelectPage(pageName);
        }

        /// <summary>
        /// 設定を読み直し、指定ページを開いて再表示する
        /// </summary>
        public void ReShow(IWin32Window owner, string pageName)
        {
            // Reloading here replaces any values that were edited and then cancelled in an earlier
            // showing with the stored ones.
            LoadSettings();
            SelectPage(pageName);
            ShowDialog(owner);
        }

        /// <summary>
        /// Each page starts hidden, and ShowPage makes one visible at a time. Tag holds the page
        /// name that AddItem, SelectPage and SaveSettings search for. A non-null panel becomes the
        /// first child, so generated rows flow below it.
        /// </summary>
        private void AddPage(string name, Control panel)
        {
            var page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Visible = false, Tag = name };
            if (panel != null)
            {
                page.Controls.Add(panel);
            }
            pages.Add(page);
            panelPage.Controls.Add(page);
            listBoxControlPage.Items.Add(name);
        }

        /// <summary>
        /// Chooses the editor from the setting's declared type. A bool gets a 440-wide CheckEdit
        /// with the caption on it. A choices argument gets a drop-down list, Color and Font get a
        /// button that opens a picker, DateTime gets a TimeEdit, and any other type gets a TextBox.
        /// Every editor is named after its setting and added to bindings.
        /// </summary>
        private void AddItem(string pageName, string name, string caption, object choices)
        {
            var page = pages.Find(p => (string)p.Tag == pageName);
            var type = Settings.Default.Properties[name].PropertyType;
            Control c;
            // The bool test comes before the choices test, so choices given for a bool setting are
            // ignored.
            if (type == typeof(bool))
            {
                var ce = new CheckEdit { Width = 440, Name = name };
                ce.Properties.Caption = caption;
                page.Controls.Add(ce);
                Bind(ce, name, caption);
                return;
            }
            if (choices != null)
            {
                var cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
                // An enum type supplies its member names and a string array is used as it is. In
                // both cases the saved value is the index, so 信用新規買 in StockBaibaiKbn is stored as
                // 1.
                cb.Items.AddRange(choices is Type t ? Enum.GetNames(t) : (object[])choices);
                c = cb;
            }
            else if (type == typeof(Color) || type == typeof(Font))
            {
                var button = new Button { Width = 180 };
                button.Click += (s, e) => SelectColorOrFont(button);
                c = button;
            }
            else if (type == typeof(DateTime))
            {
                c = new TimeEdit { Width = 180 };
            }
            else
            {
                var tb = new TextBox { Width = 180 };
                // Settings marked secret are masked in the text box and are read and written
                // through GetSecret and SetSecret.
                if (Settings.Default.IsSecret(name))
                {
                    tb.PasswordChar = '*';
                }
                c = tb;
            }
            // Non-bool rows put the caption at x 3 and the editor at x 250 inside a 440 by 28
            // panel, so editors line up in one column.
            var row = new Panel { Width = 440, Height = 28 };
            row.Controls.Add(new LabelControl { Text = caption, Location = new Point(3, 5), AutoSize = true });
            c.Location = new Point(250, 2);
            c.Name = name;
            row.Controls.Add(c);
            page.Controls.Add(row);
            Bind(c, name, caption);
        }

        /// <summary>
        /// The button's Tag holds its current value, which SetValue put there during loading. A
        /// Color tag opens the color dialog; any other tag is cast to Font. SetValue runs only when
        /// the picker returns OK, so cancelling the picker keeps the old value.
        /// </summary>
        private void SelectColorOrFont(Button button)
        {
            if (button.Tag is Color color)
            {
                using (var d = new ColorDialog { Color = color })
                {
                    if (d.ShowDialog(this) == DialogResult.OK)
                    {
                        SetValue(button, d.Color);
                    }
                }
            }
            else
            {
                using (var d = new FontDialog { Font = (Font)button.Tag })
                {
                    if (d.ShowDialog(this) == DialogResult.OK)
                    {
                        SetValue(button, d.Font);
                    }
                }
            }
        }

        /// <summary>
        /// Only registers the control; LoadSettings fills in its value later.
        /// </summary>
        private void Bind(Control c, string name, string caption)
        {
            bindings.Add(Tuple.Create(c, name, caption));
        }

        /// <summary>
        /// Registers the designer-made controls on the fixed panels. The third argument is the
        /// field name used in SaveSettings's error message. It is given for the numeric text
        /// editors and a few others, and most entries pass null.
        /// </summary>
        private void BindPanels()
        {
            var g = configGeneral;
            Bind(g.comboBoxBrokerUsedFree, "BrokerUsedFree", "無料版で使用する証券会社");
            Bind(g.checkEditDispNetPortfolio, "DispNetPortfolio", null);
            Bind(g.checkEditDispTotalPL, "DispTotalPL", null);
            Bind(g.checkEditTotalPLWithoutGenbutu, "TotalPLWithoutGenbutu", null);
            Bind(g.checkEditTotalPLWithoutMargin, "TotalPLWithoutMargin", null);
            Bind(g.checkEditTotalPLWithoutFuture, "TotalPLWithoutFuture", null);
            Bind(g.checkEditDispManYen, "DispManYen", null);
            Bind(g.checkEditDispSummaryPortfolioTab, "DispSummaryPortfolioTab", null);
            Bind(g.checkEditChangeSpinButton, "ChangeSpinButton", null);
            Bind(g.checkEditSkipSaveErrorOrder, "SkipSaveErrorOrder", null);
            Bind(g.checkEditUseCustomConfigDir, "UseCustomConfigDir", null);
            Bind(g.textEditCustomConfigDir, "CustomConfigDir", null);

            var s = configSound;
            Bind(s.checkEditWavFileNameWhenStarted, "SoundWavFileNameWhenStarted", null);
            Bind(s.textBoxWavFileNameWhenStarted, "WavFileNameWhenStarted", null);
            Bind(s.checkEditWavFileNameError, "SoundWavFileNameError", null);
            Bind(s.textBoxWavFileNameError, "WavFileNameError", null);
            Bind(s.checkEditWavFileNameAlert, "SoundWavFileNameAlert", null);
            Bind(s.textBoxWavFileNameAlert, "WavFileNameAlert", null);
            Bind(s.checkEditWavFileNameChangePosition, "SoundWavFileNameChangePosition", null);
            Bind(s.textBoxWavFileNameChangePosition, "WavFileNameChangePosition", null);
            Bind(s.checkEditWavFileNameSendOrder, "SoundWavFileNameSendOrder", null);
            Bind(s.textBoxWavFileNameSendOrder, "WavFileNameSendOrder", null);
            Bind(s.checkEditWavFileNameWarning, "SoundWavFileNameWarning", null);
            Bind(s.textBoxWavFileNameWarning, "WavFileNameWarning", null);
            Bind(s.checkEditWaveFileNameSikkou, "SoundWaveFileNameSikkou", null);
            Bind(s.textBoxWaveFileNameSikkou, "WaveFileNameSikkou", null);
            Bind(s.checkEditWavFileDir, "SoundWavFileDir", null);
            Bind(s.textBoxWavFileDir, "WavFileDir", null);
            Bind(s.textEditReadItemNameTime, "ReadItemNameTime", "銘柄名読み上げ再生時間（ミリ秒）");
            Bind(s.checkEditReadOrderConfirm, "ReadOrderConfirm", null);
            Bind(s.checkEditMakeWavByVOICEVOX, "MakeWavByVOICEVOX", null);
            Bind(s.textBoxVOICEVOXDir, "VOICEVOXDir", null);
            Bind(s.textEditVOICEVOXPort, "VOICEVOXPort", "VOICEVOX待ち受けポート");

            var w = configWeldador;
            Bind(w.textEditStripeMailAddr, "StripeMailAddr", null);
            Bind(w.textEditStripePassword, "StripePassword", null);
            Bind(w.textBoxBelsaviaMailAddr, "BelsaviaMailAddr", null);
            Bind(w.textBoxBelsaviaPassword, "BelsaviaPassword", null);
            Bind(w.checkEditBelsaviaAutoLogin, "BelsaviaAutoLogin", null);

            var r = configRealTimeData;
            Bind(r.checkEditUseRSS, "UseRSS", null);
            Bind(r.checkEditStartRealTimeDataWhenAppStarted, "StartRealTimeDataWhenAppStarted", null);
            Bind(r.checkEditAutoInputBestQuote, "AutoInputBestQuote", null);

            Bind(configDefaultMarginKbnByCode.checkEditUseDefaultMarginKbnByCode, "UseDefaultMarginKbnByCode", null);

            var f = configFutureInputOrder;
            Bind(f.checkEditUseMagFutureQtySpin, "UseMagFutureQtySpin", null);
            Bind(f.checkEditFutureChangeQtyWhenChangeType, "FutureChangeQtyWhenChangeType", null);
            Bind(f.checkEditFutureKeepBrokerWhenClear, "FutureKeepBrokerWhenClear", null);
            Bind(f.comboBoxDefaultFutureBroker, "DefaultFutureBroker", null);
            Bind(f.checkEditFutureKeepBaibaiKbnWhenClear, "FutureKeepBaibaiKbnWhenClear", null);
            Bind(f.comboBoxFutureDefaultBaibaiKbn, "FutureDefaultBaibaiKbn", null);
            Bind(f.checkEditFutureKeepFutureNameWhenClear, "FutureKeepFutureNameWhenClear", null);
            Bind(f.comboBoxDefaultFutureName, "DefaultFutureName", null);
            Bind(f.comboBoxFutureSasinariDefaultOpen, "FutureSasinariDefaultOpen", null);
            Bind(f.comboBoxFutureSasinariDefaultClose, "FutureSasinariDefaultClose", null);
            Bind(f.comboBoxFutureOrderConditionDefaultWhenNariyuki, "FutureOrderConditionDefaultWhenNariyuki", null);
            Bind(f.textEditN225SpinSmall, "N225SpinSmall", "日経平均先物ラージ ▲▼ボタン");
            Bind(f.textEditN225SpinLarge, "N225SpinLarge", "日経平均先物ラージ △▽ボタン");
            Bind(f.textEditN225MiniSpinSmall, "N225MiniSpinSmall", "日経平均先物ミニ ▲▼ボタン");
            Bind(f.textEditN225MiniSpinLarge, "N225MiniSpinLarge", "日経平均先物ミニ △▽ボタン");
            Bind(f.textEditTOPIXSpinSmall, "TOPIXSpinSmall", "TOPIX ▲▼ボタン");
            Bind(f.textEditTOPIXSpinLarge, "TOPIXSpinLarge", "TOPIX △▽ボタン");
            Bind(f.textEditMothersSpinSmall, "MothersSpinSmall", "グロース250 ▲▼ボタン");
            Bind(f.textEditMothersSpinLarge, "MothersSpinLarge", "グロース250 △▽ボタン");
        }

        /// <summary>
        /// Writes a stored value into whichever editor holds it. Combo values become an index
        /// through Convert.ToInt32, whether stored as an int or as an enum. A color button shows
        /// the color and its name, with white text when brightness is below 0.5, so black at 0 gets
        /// white text. A font button shows the font name followed by its size, such as "9pt".
        /// </summary>
        private static void SetValue(Control c, object value)
        {
            if (c is CheckEdit ce)
            {
                ce.Checked = (bool)value;
            }
            else if (c is ComboBox cb)
            {
                cb.SelectedIndex = Convert.ToInt32(value);
            }
            else if (c is Button button)
            {
                button.Tag = value;
                if (value is Color color)
                {
                    button.BackColor = color;
                    button.ForeColor = color.GetBrightness() < 0.5 ? Color.White : Color.Black;
                    button.Text = color.Name;
                }
                else
                {
                    button.Text = ((Font)value).Name + " " + ((Font)value).SizeInPoints + "pt";
                }
            }
            else if (c is TimeEdit te)
            {
                te.EditValue = value;
            }
            else
            {
                c.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// 表示中の値を設定の型に直す。直せない時は false
        /// </summary>
        private static bool GetValue(Control c, Type type, out object value)
        {
            // Only the text branch can fail. The trimmed text goes through Convert.ChangeType to
            // the setting's type, so " 30 " for an int setting gives 30, while "abc" returns
            // false. An unselected combo reads as index 0.
            value = null;
            if (c is CheckEdit ce)
            {
                value = ce.Checked;
            }
            else if (c is ComboBox cb)
            {
                value = cb.SelectedIndex < 0 ? 0 : cb.SelectedIndex;
            }
            else if (c is Button)
            {
                value = c.Tag;
            }
            else if (c is TimeEdit te)
            {
                value = te.EditValue;
            }
            else
            {
                try
                {
                    value = Convert.ChangeType(c.Text.Trim(), type);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Properties.Settings.Default の値を各ページに表示する
        /// </summary>
        public void LoadSettings()
        {
            // Secret names are read through GetSecret and all others through the settings indexer.
            // Each value goes to its editor through SetValue.
            var settings = Settings.Default;
            foreach (var b in bindings)
            {
                SetValue(b.Item1, settings.IsSecret(b.Item2) ? settings.GetSecret(b.Item2) : settings[b.Item2]);
            }
            var w = configWeldador;
            // UseLicenseType indexes the three radio buttons directly, from 0 to 2. SaveSettings
            // writes back the number of whichever button is checked.
            new[] { w.radioButtonFree, w.radioButtonStripe, w.radioButtonWeldaDor }[settings.UseLicenseType].Checked = true;
            // Pages with structured settings restore themselves through Deserialize after the
            // bound controls have been filled.
            configSortBroker.Deserialize();
            configRealTimeData.Deserialize();
            configDefaultMarginKbnByCode.Deserialize();
        }

        /// <summary>
        /// 各ページの値を Properties.Settings.Default に書き戻す。
        /// 直せない値があれば何も書かず、その項目のメッセージを返す
        /// </summary>
        public string SaveSettings()
        {
            // Works in two passes. Every binding is first converted into values, and the second
            // pass writes them only if all conversions succeeded, so one bad entry leaves every
            // setting untouched. values lines up with bindings by index, and the second loop
            // relies on that.
            var settings = Settings.Default;
            var values = new List<object>();
            foreach (var b in bindings)
            {
                object value;
                if (!GetValue(b.Item1, settings.Properties[b.Item2].PropertyType, out value))
                {
                    // The page holding the failing control is shown so that the named field is in
                    // view. Control.Contains also matches controls nested inside a row panel or a
                    // designer panel.
                    ShowPage(pages.FindIndex(p => p.Contains(b.Item1)));
                    return $"「{b.Item3}」には数値を入力してください。";
                }
                values.Add(value);
            }
            for (int i = 0; i < bindings.Count; i++)
            {
                var name = bindings[i].Item2;
                if (settings.IsSecret(name))
                {
                    // Secret settings are text settings, so their value is cast to string before
                    // SetSecret.
                    settings.SetSecret(name, (string)values[i]);
                }
                else
                {
                    settings[name] = values[i];
                }
            }
            var w = configWeldador;
            // The second radio button stores 1 and the third stores 2. Otherwise 0 is stored,
            // which matches the index order LoadSettings uses.
            settings.UseLicenseType = w.radioButtonStripe.Checked ? 1 : w.radioButtonWeldaDor.Checked ? 2 : 0;
            settings.SortBrokerSetting = configSortBroker.Serialize();
            settings.SortRealTimeEngine = configRealTimeData.Serialize();
            settings.DefaultMarginKbnByCodeSetting = configDefaultMarginKbnByCode.Serialize();
            // The window's position and size are stored only here, so they are remembered only
            // when OK succeeds.
            settings.ConfigLocation = Location;
            settings.ConfigClientSize = ClientSize;
            return null;
        }

        /// <summary>
        /// An unknown page name falls back to the first page. A change of SelectedIndex raises
        /// SelectedIndexChanged, which shows the page through ShowPage.
        /// </summary>
        private void SelectPage(string pageName)
        {
            int index = pages.FindIndex(p => (string)p.Tag == pageName);
            listBoxControlPage.SelectedIndex = index < 0 ? 0 : index;
        }

        /// <summary>
        /// Shows the page at index and hides all the others; an index of -1 hides every page. The
        /// list is updated only when it differs, which stops the SelectedIndexChanged handler from
        /// calling back into ShowPage without end.
        /// </summary>
        private void ShowPage(int index)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].Visible = i == index;
            }
            if (listBoxControlPage.SelectedIndex != index)
            {
                listBoxControlPage.SelectedIndex = index;
            }
        }

        /// <summary>
        /// On a failed save the warning is shown and the dialog stays open on the page with the bad
        /// field. Only a full save sets DialogResult to OK, which closes the modal dialog.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            var message = SaveSettings();
            if (message != null)
            {
                Utils.MyMessageBox(this, message, "設定", MessageBoxButtons.OK, MessageBoxIcon.Warning, Utils.BoxColor.Normal);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
