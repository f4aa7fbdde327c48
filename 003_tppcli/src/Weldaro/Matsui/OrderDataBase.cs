/*
 * Gives one broker's order codes their explicit numeric values: option types, margin trade types,
 * sides, order states, trade methods, execution conditions, exchanges, stock and futures execution
 * methods, account types and validity terms. These numbers differ from the Weldaro.Definitions
 * enums of similar meaning; here SELL is 1 and BUY is 3, while Definitions.Side has 買 at 1 and 売
 * at 2, so a plain cast between the two mislabels sides. In MethodKbn the tens digit picks the
 * margin kind (1x seido, 2x ippan, 3x one-day) and the units digit the action (1 new, 2 return, 3
 * genbiki, 4 genwatashi); the MarginTradeType values 11, 21 and 31 equal the matching new-position
 * codes. Inside namespace Weldaro.Matsui an unqualified Side means this enum, not
 * Weldaro.Definitions.Side, because the enclosing namespace is searched before the file's using
 * directives.
 */
using System.Net.Http;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.Serialization;

using Newtonsoft.Json;

using Weldaro;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    #region 銘柄タイプ
    /// <summary>
    /// 銘柄タイプ
    /// </summary>
    public enum OptionTypeKbn
    {
        /// <summary>日経225</summary>
        N225 = 1,
        /// <summary>日経225ミニ</summary>
        N225MINI = 2,
        /// <summary>TOPIX</summary>
        TOPIX = 3,
        /// <summary>TOPIXミニ</summary>
        TOPIXMINI = 4,
        /// <summary>マザーズ</summary>
        MOTHERS = 5,
        /// <summary>JPX日経インデックス400</summary>
        JPX = 6,
        /// <summary>NYダウ</summary>
        DOW = 7
    }


    #endregion

    #region 取引種別
    /// <summary>
    /// 取引種別
    /// </summary>
    public enum MarginTradeType
    {
        /// <summary>制度信用</summary>
        SEIDO = 11,
        /// <summary>一般信用</summary>
        IPPAN = 21,
        /// <summary>一般信用ワンデイ</summary>
        IPPAN_DAY = 31
    }
    #endregion

    #region 売買区分
    /// <summary>
    /// 売買区分
    /// </summary>
    public enum Side
    {
        /// <summary>売</summary>
        SELL = 1,
        /// <summary>買</summary>
        BUY = 3,
    }
    #endregion

    #region 注文状態
    /// <summary>
    /// 注文状態
    /// </summary>
    public enum OrderState
    {
        /// <summary>
        /// WAIT is 0, so default(OrderState) and a never-set field read as WAIT. The codes have
        /// gaps (9, 11 and 13 to 20 have no member), so an integer such as 9 casts to an unnamed
        /// value that Enum.IsDefined rejects; compare against members, not ranges.
        /// </summary>
        WAIT = 0,
        RECEIVED = 1,
        SENDED_ORDER = 2,
        WHILE_MODIFY = 3,
        MODIFIED = 4,
        WHILE_DELETE = 5,
        DELETED = 6,
        LOST = 7,
        DONE = 8,
        /// <summary>
        /// DONE_PART is 10, above DONE at 8, so sorting or comparing by value does not follow how
        /// far an order has been filled.
        /// </summary>
        DONE_PART = 10,
        /// <summary>
        /// Partial loss has two codes, 12 and 21, with other values between them, so a test for a
        /// partial loss has to name both members rather than use a range.
        /// </summary>
        LOST_PART_1 = 12,
        LOST_PART_2 = 21
    }
    #endregion

    #region 取引区分
    /// <summary>
    /// 取引区分
    /// </summary>
    public enum MethodKbn
    {
        /// <summary>現物売買（新規・返済）</summary>
        GENBUTU = 1,
        /// <summary>配当金再投資</summary>
        HAKABU = 2,
        /// <summary>単元未満株式</summary>
        BUNBAI = 3,
        /// <summary>制度信用取引（新規）</summary>
        MARGIN_NEW = 11,
        /// <summary>制度信用取引（返済）</summary>
        MARGIN_RET = 12,
        /// <summary>制度信用取引（現引）</summary>
        MARGIN_GENBIKI = 13,
        /// <summary>制度信用取引（現渡）</summary> 
        MARGIN_GENWATASI = 14,
        /// <summary>一般信用取引（新規）</summary>
        MARGIN_IPPAN_NEW = 21,
        /// <summary>一般信用取引（返済）</summary>
        MARGIN_IPPAN_RET = 22,
        /// <summary>一般信用取引（現引）</summary>
        MARGIN_IPPAN_GENBIKI = 23,
        /// <summary>一般信用取引（現渡）</summary>
        MARGIN_IPPAN_GENWATASI = 24,
        /// <summary>ワンデー取引（新規）</summary>
        MARGIN_ONEDAY_NEW = 31,
        /// <summary>ワンデー取引（返済)</summary>
        MARGIN_ONEDAY_RET = 32,
        /// <summary>ワンデー取引（現引）</summary>
        MARGIN_ONEDAY_GENBIKI = 33,
        /// <summary>ワンデー取引（現渡）</summary>
        MARGIN_ONEDAY_GENWATASI = 34,
        /// <summary>先物・OP一本指定取引（新規）</summary>
        OP_F_NEW = 41,
        /// <summary>先物・OP一本指定取引（返済）</summary>
        OP_F_RET = 42,
        /// <summary>ONE DAY先物取引（新規）</summary>
        F_ONEDAY_NEW = 51,
        /// <summary>ONE DAY先物取引（返済）</summary>
        F_ONEDAY_RET = 52,
    }
    #endregion

    #region 執行条件
    /// <summary>
    /// 執行条件
    /// </summary>
    public enum ConditionKbn
    {
        /// <summary>通常注文</summary>
        NONE = 0,
        /// <summary>逆指値</summary>
        GYAKUSASINE = 1,
        /// <summary>追跡指値</summary>
        TUISEKISASINE = 2
    }
    #endregion

    #region 市場区分
    /// <summary>
    /// 市場区分
    /// </summary>
    public enum Exchange
    {
        /// <summary>東証</summary>
        TOSHO = 1,
        /// <summary>名証</summary>
        MEISHO = 3,
        /// <summary>福証</summary>
        FUKUSHO = 6,
        /// <summary>札証</summary>
        SATUSHO = 8,
        /// <summary>PTS</summary>
        PTSJ = 11
    }
    #endregion

    #region 執行方法
    /// <summary>
    /// 執行方法
    /// </summary>
    public enum OrderMethod
    {
        /// <summary>なし</summary>
        NONE = 0,
        /// <summary>寄付</summary>
        YORI = 1,
        /// <summary>引成</summary>
        HIKE = 2,
        /// <summary>不成</summary>
        SASINARI = 3,
        /// <summary>IOC</summary>
        IOC = 4,
    }
    #endregion

    #region 執行方法（先物）
    /// <summary>
    /// 執行方法（先物）
    /// </summary>
    public enum OrderMethodFuture
    {
        /// <summary>なし</summary>
        NONE = 0,
        /// <summary>引成</summary>
        HIKE = 2,
        /// <summary>不成</summary>
        SASINARI = 3,
        /// <summary>FAK</summary>
        FAK = 4,
    }
    #endregion

    #region 法人顧客区分
    /// <summary>
    /// 法人顧客区分
    /// </summary>
    public enum AccountType
    {
        /// <summary>法人</summary>
        COMPANY = 0,
        /// <summary>特定口座</summary>
        TOKUTEI = 1,
        /// <summary>一般口座</summary>
        IPPAN = 2,
        /// <summary>株価指数オプション手数料「現物」</summary>
        STOCKOPTION = 3,
        /// <summary>株価指数オプション手数料「証拠」</summary>
        STOCKOPTION_YUUSI = 4,
        /// <summary>NISA</summary>
        NISA = 5
    }
    #endregion

    #region 有効期間区分
    /// <summary>
    /// 有効期間区分
    /// </summary>
    public enum ValidTermKbn
    {
        /// <summary>日計り</summary>
        NICCHU = 0,
        /// <summary>当日中</summary>
        DAY = 1,
        /// <summary>週末まで</summary>
        WEEK = 2,
        /// <summary>製品毎に設定された有効期間</summary>
        ONEDAY = 3
    }
    #endregion

}
