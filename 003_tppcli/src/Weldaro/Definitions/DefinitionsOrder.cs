/*
 * Shared order vocabulary across brokers: item, account and margin kinds, markets and market
 * segments, order conditions, sides, positions, futures, and session open and close times. Most
 * enums put their none member first at 0, so default(T) or an unset field reads as none; the time
 * enums and SORKbn are the exceptions. Weldaro.Matsui and Weldaro.Quanolor declare enums named
 * Side, Market and others with different numbers, so values here should be mapped by name, not
 * cast.
 */
namespace Weldaro.Definitions
{
    public enum ItemKind
    {
        None,
        Stock,
        Future,
    }
    public enum OrderKind
    {
        None,
        通常,
        逆指値
    }

    public enum AzukariKbn
    {
        なし,
        特定,
        一般,
        法人,
        NISA,
    }
    public enum MarginKbn
    {
        なし,
        制度,
        一般,
        一日
    }
    public enum MarginDetailKbn
    {
        なし,
        無期限,
        日15
    }
    public enum FutureOpenTime
    {
        /// <summary>
        /// Hour and Minute are read as integers and paired: casting gives 8 and 45, so futures open
        /// at 08:45; the other time enums follow suit (15:45, 09:00, 15:30).
        /// </summary>
        Hour = 8,
        Minute = 45,
    }

    public enum FutureCloseTime
    {
        Hour = 15,
        Minute = 45,
    }
    public enum StockOpenTime
    {
        Hour = 9,
        Minute = 0
    }

    public enum StockCloseTime
    {
        Hour = 15,
        Minute = 30
    }
    /// <summary>
    /// 市場
    /// </summary>
    public enum Market
    {
        None,
        東証,
        大証,
        名証,
        札証,
        福証,
        PTS,
        SOR,
        JNX,
        ChiX,
        MS東証,
        JAX
    }


    /// <summary>
    /// 市場区分
    /// </summary>
    public enum SubMarket
    {
        None,
        プライム,
        スタンダード,
        グロース,
        ETF,
        REIT,
        PRO,
    }






    /// <summary>
    /// 停止注文発動条件
    /// </summary>
    public enum StopTriggerDir
    {
        なし,
        以上,
        以下,
    }

    /// <summary>
    /// 注文条件区分
    /// </summary>
    public enum OrderCondition
    {
        None,
        指値,
        成行,
        寄指,
        寄成,
        引指,
        引成,
        不成,
        IOC指,
        IOC成,
        寄指_前場,
        寄指_後場,
        寄成_前場,
        寄成_後場,
        引指_前場,
        引指_後場,
        引成_前場,
        引成_後場,
        大引不成,
        最大指値,
        FAK成行,
        FOK成行,
        FAK指値,
        FOK指値,
        その他
    }

    /// <summary>
    /// 注文条件区分
    /// </summary>
    public enum OrderConditionForInput
    {
        /// <summary>
        /// Holds only the timing part (open, close, not-filled, IOC) with no limit-or-market
        /// choice, which OrderCondition members such as 寄指_前場 and 寄成_前場 carry together.
        /// </summary>
        条件なし,
        寄付, // 寄付
        前場寄付, // 前場寄付　
        後場寄付, // 後場寄付
        引け, // 引け
        前場引け, // 前場引け
        後場引け, // 後場引け
        不成, // 不成
        大引不成, // 大引け不成
        IOC, //IOC

    }
    /// <summary>
    /// 取引sor区分
    /// </summary>
    public enum SORKbn
    {
        /// <summary>
        /// On is 0, so an unset SORKbn reads as On rather than as a none value.
        /// </summary>
        On,
        Off,
        Auto, //auto
    }
    /// <summary>
    /// 売買区分
    /// </summary>
    public enum Side
    {
        None,
        買,
        売
    }


    public enum OrderPriority
    {
        なし,
        単価益順,
        単価損順,
        建日古い順,
        建日新しい順,
    }
    /// <summary>
    /// Same members in the same order as OrderPriority, so their numbers match and a cast between
    /// them keeps the meaning.
    /// </summary>
    public enum OrderPriorityForInput
    {
        なし,
        単価益順,
        単価損順,
        建日古い順,
        建日新しい順,
    }
    public enum TategyokuKbn
    {
        なし,
        現物,
        信用買,
        信用売,
        先物買,
        先物売
    }
    public enum BaibaiKbn
    {
        None,
        現物,
        信用,
        現引,
        現渡,
        先物
    }
    public enum DispBaibaiKbn
    {
        None,
        現物買,
        現物売,
        信新買,
        信新売,
        信返買,
        信返売,
        現引,
        現渡,
        先新買,
        先新売,
        先返買,
        先返売,
        注文訂正,
        注文取消
    }

    public enum FutureName
    {
        なし,
        日経225先物,
        日経225先物ミニ,
        TOPIX先物,
        グロース250先物,
    }
    /// <summary>
    /// Matches FutureName value for value, 0 to 4, pairing 日経225先物 with 日経平均先物 and so on.
    /// </summary>
    public enum FutureKind
    {
        なし,
        日経平均先物,
        日経平均先物ミニ,
        TOPIX先物,
        グロース250先物,
    }
    public enum OpenClose
    {
        なし,
        新規,
        返済
    }
}
