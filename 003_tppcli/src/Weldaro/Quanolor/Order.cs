using System.Net.Http;
using Newtonsoft.Json;

using Weldaro.Definitions;



namespace Weldaro.Quanolor
{
    #region 注文種別
    /// <summary>
    /// 注文種別
    /// </summary>
    public enum OrdType
    {
        ZARABA = 1, //ザラバ
        YORI = 2, //寄成
        HIKE = 3, //引成
        SASINARI = 4, //不成
        SAIRYOSASINE = 5, //最良指値
        IOC = 6, //IOC指値
        FAS = 11,
        LIMITMARKET = 12, //リミット成行
        STOP = 13, //逆指値成行
        STOPLIMIT = 14, //逆指値指値
    }
    #endregion


    #region 商品区分
    /// <summary>
    /// 商品区分
    /// </summary>
    public enum Product
    {
        STOCK = 1, //株式
        INDEX = 2, //指数
        FUTURE = 3, //先物
        FUTURE_OPTION = 4, //先物オプション
        DAISHO_FX = 5, //大証FX
        STOCK_OPTION = 8, //株式オプション
    }
    #endregion

    #region 市場
    /// <summary>
    /// 市場
    /// </summary>
    public enum Market
    {
        STOCK = 1, //株式
        HASEI = 2, //派生
        FX = 3, //FX
    }
    #endregion

    #region 売買方法
    /// <summary>
    /// 売買方法
    /// </summary>
    public enum Side
    {
        SELL = 1,  //売
        BUY = 2,  //買
    }
    #endregion

    #region 取引区分
    /// <summary>
    /// 取引区分
    /// </summary>
    public enum MarginTradeType
    {
        SEIDO = 1,    //制度信用
        IPPAN_CHOKI = 2,  //一般長期
        IPPAN_TANKI = 3,  //一般短期
    }
    #endregion

    #region 信用区分
    /// <summary>
    /// 信用区分
    /// </summary>
    public enum CashMargin
    {
        GENBUTU = 1,//現物
        OPEN = 2,    //信用新規
        CLOSE = 3,    //信用返済
    }
    #endregion

    #region 有効期限区分
    /// <summary>
    /// 有効期限区分
    /// </summary>
    public enum TimeInForce
    {
        FAS = 1,
        FAK = 2,
        FOK = 3,
    }
    #endregion

    #region 前受金利負担区分
    /// <summary>
    /// 前受金利負担区分
    /// </summary>
    public enum LoansMargins
    {
        BOTH = 1,
        BUYONLY = 2,
    }
    #endregion

    #region 口座区分
    /// <summary>
    /// 口座区分
    /// </summary>
    public enum AccountType
    {
        IPPAN = 1,    //一般
        TOKUTEI = 2,  //特定
        SOGO = 3,   //総合
    }
    #endregion

    #region 受渡区分
    /// <summary>
    /// 受渡区分
    /// </summary>
    public enum DelivType
    {
        AUTO = 1, //自動振替
        AZUKARI = 2,    //お預かり金
    }
    #endregion

    #region 建玉返済明細指定方法
    /// <summary>
    /// 建玉返済明細指定方式
    /// </summary>
    public enum ClosePositionType
    {
        INDVISUAL = 1,    //個別指定方式
        PARENT = 2,   //おまかせ親指定方式
        FIFO = 3,     //建日順（FIFO）方式
    }
    #endregion

    #region 価格区分
    /// <summary>
    /// 価格区分
    /// </summary>
    public enum PriceType
    {
        NARI = 1,   //成行
        SASI = 2,   //指値
    }
    #endregion

    #region 市場区分
    /// <summary>
    /// 市場区分
    /// </summary>
    public enum Exchange
    {
        TOSHO = 1,  //東証
        DAISHO = 2,  //大証
        MEISHO = 3,  //名証
        FUKUSHO = 5, //福証
        SATUSHO = 6, //札証
        JQ = 16,
        TOSHOHASEI_NICCHU = 18, //東証発生(日中)
        TOSHOHASEI_YUUBA = 19, //東証発生(夕場)
        DAISHOHASEI_NICCHU = 23, //大証発生(日中)
        DAISHOHASEI_YUBA = 24, //大証発生(夕場)
    }
    #endregion

    #region 銘柄種別
    /// <summary>
    /// 銘柄種別
    /// </summary>
    public enum SecurityType
    {
        INDEX = 0,    //指数
        STOCK = 1,    //個別株式
        NIKKEI_FUTURE_LARGE = 101,    //日経225先物
        NIKKEI_OPTION = 103,     //日経225オプション
        TOPOX_FUTURE = 107,   //TOPIX先物
        DOW_FUTURE = 144,    //NYダウ先物
        NIKKEI_VI = 145,   //日経平均VI先物
        TOPIX_REIT = 155,    //東証REIT指数先物
        TOPIX_CORE = 171,    //TOPIX Core 30先物
        STOCK_OPTION = 301,  //個別株式オプション
        NIKKEI_FUTURE_MINI = 901, //日経225先物ミニ
        TOPIX_FUTURE_MINI = 907, //TOPIXミニ先物
        MOTHERS_FUTURE = 154,    //マザーズ指数先物
        DAISHO_FX = 10000,   //大証FX
    }
    #endregion

    #region 明細種別
    /// <summary>
    /// 明細種別
    /// </summary>
    public enum RecType
    {
        RECEIVED = 1, //受付済
        KURIKOSI = 2, //繰越
        EXPIRED = 3, //失効
        ORDER = 4, //注文中
        MODIFY = 5, //訂正中
        DELETE = 6,  //取消中
        LOST = 7, //全部失効
        DONE = 8, //全部約定
        CONVERT = 9, //現引現渡
    }
    #endregion

    #region 注文状態
    /// <summary>
    /// 注文状態
    /// </summary>
    public enum OrderState
    {
        WAIT = 1,
        WHILE_SEND_ORDER = 2, //発注送信中
        DONE_EXEC = 3, //発注済(訂正取消可能)
        WHILE_SEND_DELETE_OR_MODIFY = 4, //訂取消送信中
        DONE = 5,
        DELETED = 10, //取消済
        ERROR = 11, //エラー
    }
    #endregion

    #region 発注状態
    /// <summary>
    /// 発注状態
    /// </summary>
    public enum FrontOrderState
    {
        RESERVE = 1,  //予約
        REQ_ORDER = 2,    //発注送信中
        REQ_MODIFY = 3,   //訂正送信中
        REQ_MODIFIED = 4,    //訂正送信完了
        REQ_HENKOU = 5, //変更送信中
        REQ_DELETE = 6, //取消送信中
        DONE = 7,
        DONE_ALL = 8,
        LOST = 9, //失効
        DELETED = 10, //取消済
        ERROR = 11, //エラー
    }
    #endregion

    #region 発注種別
    /// <summary>
    /// 発注種別
    /// </summary>
    public enum FrontOrderType
    {
        NARI = 10, //成行
        YORINARI_ZENBA = 13, //前場寄成
        YORINARI_GOBA = 14, //後場寄成
        HIKENARI_ZENBA = 15, //前場引成
        HIKENARI_GOBA = 16, //後場引成
        IOC_NARI = 17, //IOC成行
        HIKENARI_HASEI = 18, //引成
        SASINE = 20, //指値
        YORISASI_ZENBA = 21, //前場寄指
        YORISASI_GOBA = 22, //後場寄指
        HIKESASI_ZENBA = 23, //前場引指
        HIKESASI_GOBA = 24, //後場引指
        HUNARI_ZENBA = 25, //前場不成
        HUNARI_GOBA = 26, //後場不成
        IOC_SASI = 27, //IOC指値
        HIKESASI_HASEI = 28, //引指
        GYAKUSASINE = 30, //逆指値
        W_SASINE = 40, //W指値
        W_SASINE_HUNARI_ZENBA = 41, //W指値/前場不成
        W_SASINE_HUNARI_GOBA = 42, //W指値/後場不成
        MO = 120, //MO
        TAITOU_SASINE = 130, //対当指値
    }
    #endregion
}
