/*
 * Declares the enumerations a quote-distribution gRPC contract uses for element groups, element
 * IDs, symbol types, exchanges, commodity types, quote-registration commands and response types.
 * Every enum reserves 0 for an unknown or invalid value, which is also what protobuf reads when an
 * enum field is absent from a message. Four of them (ElementGroupEnum, ElementSymbolTypeEnum,
 * ExchangeEnum and OrderCommodityTypeEnum) also reserve 9999 as an all-values selector. The pbr
 * alias supplies OriginalNameAttribute, which ties each C# member to its protobuf schema name for
 * JSON and reflection lookups, while binary messages carry only the number, so renumbering a
 * member changes how already-encoded data is read. Declaration order does not follow numeric
 * order: ExchangeEnum lists O = 2 after S = 6, so code must compare values, not positions.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Quanolor.ApiNext.Dist.GRPCProto {

  #region Enums

  /// <summary>
  /// エレメントグループ
  /// </summary>
  public enum ElementGroupEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_ELEMENT_GROUP")] UnknownElementGroup = 0,
    ///<summary>対象時価配信全銘柄(代表8本値以外を含む)</summary>
    [pbr::OriginalName("ALL_ELEMENTS")] AllElements = 9999,
    ///<summary>代表8本値</summary>
    [pbr::OriginalName("FOURPRICE")] Fourprice = 1,
    ///<summary>板</summary>
    [pbr::OriginalName("WMK")] Wmk = 2,
    ///<summary>ウォッチから除外</summary>
    [pbr::OriginalName("WEX")] Wex = 3,
    ///<summary>ウォッチから削除（登録があった場合）</summary>
    [pbr::OriginalName("WST")] Wst = 4,
    ///<summary>ウォッチ１</summary>
    [pbr::OriginalName("WITA")] Wita = 5,
    ///<summary>ウォッチ２</summary>
    [pbr::OriginalName("ITA")] Ita = 6,
    ///<summary>ウォッチ３</summary>
    [pbr::OriginalName("ITAFIVE")] Itafive = 7,
    ///<summary>ウォッチ４</summary>
    [pbr::OriginalName("ITATHREE")] Itathree = 8,
  }

  /// <summary>
  /// エレメントID
  /// </summary>
  public enum ElementIdEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_ELEMENT")] UnknownElement = 0,
    /// <summary>銘柄コード</summary>
    [pbr::OriginalName("Symbol")] Symbol = 1,
    /// <summary>銘柄名略称</summary>
    [pbr::OriginalName("SymbolShortName")] SymbolShortName = 2,
    /// <summary>市場</summary>
    [pbr::OriginalName("Exchange")] Exchange = 3,
    /// <summary>価格</summary>
    [pbr::OriginalName("Price")] Price = 4,
    /// <summary>価格時刻</summary>
    [pbr::OriginalName("PriceTime")] PriceTime = 5,
    /// <summary>前日終値比較 0:同値, 1:上昇, 2:下落</summary>
    [pbr::OriginalName("DayPriceCompare")] DayPriceCompare = 6,
    /// <summary>前日終値状況 0:通常, 1:ストップ高, 2:ストップ安></summary>
    [pbr::OriginalName("DayPriceStatus")] DayPriceStatus = 7,
    /// <summary>約定値</summary>
    [pbr::OriginalName("ActualPrice")] ActualPrice = 8,
    /// <summary>約定値時刻</summary>
    [pbr::OriginalName("ActualPriceTime")] ActualPriceTime = 9,
    /// <summary>終値</summary>
    [pbr::OriginalName("Close")] Close = 10,
    /// <summary>終値時刻</summary>
    [pbr::OriginalName("CloseTime")] CloseTime = 11,
    /// <summary>前日比</summary>
    [pbr::OriginalName("Change")] Change = 12,
    /// <summary>騰落率</summary>
    [pbr::OriginalName("PercentChange")] PercentChange = 13,
    /// <summary>始値</summary>
    [pbr::OriginalName("Open")] Open = 14,
    /// <summary>始値時刻</summary>
    [pbr::OriginalName("OpenTime")] OpenTime = 15,
    /// <summary>高値</summary>
    [pbr::OriginalName("High")] High = 16,
    /// <summary>高値時刻</summary>
    [pbr::OriginalName("HighTime")] HighTime = 17,
    /// <summary>安値</summary>
    [pbr::OriginalName("Low")] Low = 18,
    /// <summary>安値時刻</summary>
    [pbr::OriginalName("LowTime")] LowTime = 19,
    /// <summary>売買高</summary>
    [pbr::OriginalName("DayVolume")] DayVolume = 20,
    /// <summary>売買高時刻</summary>
    [pbr::OriginalName("DayVolumeTime")] DayVolumeTime = 21,
    /// <summary>VWAP</summary>
    [pbr::OriginalName("VWAP")] Vwap = 22,
    /// <summary>インプライドボラティリティ</summary>
    [pbr::OriginalName("ImpliedVolatility")] ImpliedVolatility = 23,
    /// <summary>インプライドガンマ</summary>
    [pbr::OriginalName("ImpliedGamma")] ImpliedGamma = 24,
    /// <summary>インプライドセータ</summary>
    [pbr::OriginalName("ImpliedTheta")] ImpliedTheta = 25,
    /// <summary>インプライドベガ</summary>
    [pbr::OriginalName("ImpliedVega")] ImpliedVega = 26,
    /// <summary>インプライドデルタ</summary>
    [pbr::OriginalName("ImpliedDelta")] ImpliedDelta = 27,
    /// <summary>売数量（成行を除く）</summary>
    [pbr::OriginalName("AskSize")] AskSize = 28,
    /// <summary>売 呼値（気配の情報。指値の注文に利用。）</summary>
    [pbr::OriginalName("Ask")] Ask = 29,
    /// <summary>売 呼値時刻</summary>
    [pbr::OriginalName("AskTime")] AskTime = 30,
    /// <summary>売 5：売気配表示 なし 1：売気配表示</summary>
    [pbr::OriginalName("AskQuoteFlag")] AskQuoteFlag = 31,
    /// <summary>売 成行数量（指値注文とは別に、成行での購入が可能な量）</summary>
    [pbr::OriginalName("AskMarketSize")] AskMarketSize = 32,
    /// <summary>売数量1（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize1")] AskSize1 = 33,
    /// <summary>売数量2（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize2")] AskSize2 = 34,
    /// <summary>売数量3（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize3")] AskSize3 = 35,
    /// <summary>売数量4（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize4")] AskSize4 = 36,
    /// <summary>売数量5（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize5")] AskSize5 = 37,
    /// <summary>売数量6（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize6")] AskSize6 = 38,
    /// <summary>売数量7（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize7")] AskSize7 = 39,
    /// <summary>売数量8（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize8")] AskSize8 = 40,
    /// <summary>売数量9（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize9")] AskSize9 = 41,
    /// <summary>売数量10（成行注文を除く）</summary>
    [pbr::OriginalName("AskSize10")] AskSize10 = 42,
    /// <summary>売呼値1</summary>
    [pbr::OriginalName("Ask1")] Ask1 = 43,
    /// <summary>売呼値2</summary>
    [pbr::OriginalName("Ask2")] Ask2 = 44,
    /// <summary>売呼値3</summary>
    [pbr::OriginalName("Ask3")] Ask3 = 45,
    /// <summary>売呼値4</summary>
    [pbr::OriginalName("Ask4")] Ask4 = 46,
    /// <summary>売呼値5</summary>
    [pbr::OriginalName("Ask5")] Ask5 = 47,
    /// <summary>売呼値6</summary>
    [pbr::OriginalName("Ask6")] Ask6 = 48,
    /// <summary>売呼値7</summary>
    [pbr::OriginalName("Ask7")] Ask7 = 49,
    /// <summary>売呼値8</summary>
    [pbr::OriginalName("Ask8")] Ask8 = 50,
    /// <summary>売呼値9</summary>
    [pbr::OriginalName("Ask9")] Ask9 = 51,
    /// <summary>売呼値10</summary>
    [pbr::OriginalName("Ask10")] Ask10 = 52,
    /// <summary>買数量（成行を除く）</summary>
    [pbr::OriginalName("BidSize")] BidSize = 53,
    /// <summary>買 呼値（気配の情報。指値の注文に利用。）</summary>
    [pbr::OriginalName("Bid")] Bid = 54,
    /// <summary>買 呼値時刻</summary>
    [pbr::OriginalName("BidTime")] BidTime = 55,
    /// <summary>買 5：買気配表示 なし 1：売気配表示</summary>
    [pbr::OriginalName("BidQuoteFlag")] BidQuoteFlag = 56,
    /// <summary>買 成行数量（指値注文とは別に、成行での購入が可能な量）</summary>
    [pbr::OriginalName("BidMarketSize")] BidMarketSize = 57,
    /// <summary>買数量1（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize1")] BidSize1 = 58,
    /// <summary>買数量2（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize2")] BidSize2 = 59,
    /// <summary>買数量3（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize3")] BidSize3 = 60,
    /// <summary>買数量4（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize4")] BidSize4 = 61,
    /// <summary>買数量5（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize5")] BidSize5 = 62,
    /// <summary>買数量6（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize6")] BidSize6 = 63,
    /// <summary>買数量7（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize7")] BidSize7 = 64,
    /// <summary>買数量8（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize8")] BidSize8 = 65,
    /// <summary>買数量9（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize9")] BidSize9 = 66,
    /// <summary>買数量10（成行注文を除く）</summary>
    [pbr::OriginalName("BidSize10")] BidSize10 = 67,
    /// <summary>買呼値1</summary>
    [pbr::OriginalName("Bid1")] Bid1 = 68,
    /// <summary>買呼値2</summary>
    [pbr::OriginalName("Bid2")] Bid2 = 69,
    /// <summary>買呼値3</summary>
    [pbr::OriginalName("Bid3")] Bid3 = 70,
    /// <summary>買呼値4</summary>
    [pbr::OriginalName("Bid4")] Bid4 = 71,
    /// <summary>買呼値5</summary>
    [pbr::OriginalName("Bid5")] Bid5 = 72,
    /// <summary>買呼値6</summary>
    [pbr::OriginalName("Bid6")] Bid6 = 73,
    /// <summary>買呼値7</summary>
    [pbr::OriginalName("Bid7")] Bid7 = 74,
    /// <summary>買呼値8</summary>
    [pbr::OriginalName("Bid8")] Bid8 = 75,
    /// <summary>買呼値9</summary>
    [pbr::OriginalName("Bid9")] Bid9 = 76,
    /// <summary>買呼値10</summary>
    [pbr::OriginalName("Bid10")] Bid10 = 77,
    /// <summary>OVER</summary>
    [pbr::OriginalName("Over")] Over = 78,
    /// <summary>UNDER</summary>
    [pbr::OriginalName("Under")] Under = 79,
    /// <summary>商品先物オプション約定数量</summary>
    [pbr::OriginalName("ExecutionVolume")] ExecutionVolume = 80,
    /// <summary>商品先物オプション取引金額</summary>
    [pbr::OriginalName("Turnover")] Turnover = 81,
    /// <summary>単位株</summary>
    [pbr::OriginalName("TradeUnit")] TradeUnit = 82,
    /// <summary>限月</summary>
    [pbr::OriginalName("CurrentMaturity")] CurrentMaturity = 83,
    /// <summary>参照用終値(証券用)</summary>
    [pbr::OriginalName("EveClose")] EveClose = 84,
    /// <summary>終値時刻</summary>
    [pbr::OriginalName("EveCloseTime")] EveCloseTime = 85,
    /// <summary>呼値の単位</summary>
    [pbr::OriginalName("TickSizeGroup")] TickSizeGroup = 86,
    /// <summary>規制区分（適時開示規制）</summary>
    [pbr::OriginalName("RegulationType")] RegulationType = 87,
    /// <summary>開示時刻</summary>
    [pbr::OriginalName("RegulationTime")] RegulationTime = 88,
    /// <summary>時価総額</summary>
    [pbr::OriginalName("MarketCap")] MarketCap = 89,
    /// <summary>１株あたり利益（EPS）</summary>
    [pbr::OriginalName("EarningsPerShare")] EarningsPerShare = 90,
    /// <summary>１株あたり配当（DPS）</summary>
    [pbr::OriginalName("DividendPerShare")] DividendPerShare = 91,
    /// <summary>CPER</summary>
    [pbr::OriginalName("CPer")] Cper = 92,
    /// <summary>PER</summary>
    [pbr::OriginalName("Per")] Per = 93,
    /// <summary>PBR</summary>
    [pbr::OriginalName("Pbr")] Pbr = 94,
    /// <summary>ROE</summary>
    [pbr::OriginalName("ReturnOnEquity")] ReturnOnEquity = 95,
    /// <summary>貸借対照表日付</summary>
    [pbr::OriginalName("BalanceSheetDate")] BalanceSheetDate = 96,
    /// <summary>年初来高値</summary>
    [pbr::OriginalName("YearHighPrice")] YearHighPrice = 97,
    /// <summary>年初来安値</summary>
    [pbr::OriginalName("YearLowPrice")] YearLowPrice = 98,
    /// <summary>前日終値時高値</summary>
    [pbr::OriginalName("LastHighPrice")] LastHighPrice = 99,
    /// <summary>前日終値時安値</summary>
    [pbr::OriginalName("LastLowPrice")] LastLowPrice = 100,
    /// <summary>売残高</summary>
    [pbr::OriginalName("AskCreditMemaining")] AskCreditMemaining = 101,
    /// <summary>買残高</summary>
    [pbr::OriginalName("BidCreditMemaining")] BidCreditMemaining = 102,
  }

  /// <summary>
  /// 銘柄種別
  /// </summary>
  public enum ElementSymbolTypeEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_SYMBOL_TYPE")] UnknownSymbolType = 0,
    ///<summary>全種別</summary>
    [pbr::OriginalName("ALL_SYMBOL_TYPES")] AllSymbolTypes = 9999,
    ///<summary>指数</summary>
    [pbr::OriginalName("SYMBOL_INDEX")] SymbolIndex = 1,
    ///<summary>銘柄</summary>
    [pbr::OriginalName("SYMBOL_STOCK")] SymbolStock = 2,
    ///<summary>先物</summary>
    [pbr::OriginalName("SYMBOL_FUTURE")] SymbolFuture = 3,
    ///<summary>オプション</summary>
    [pbr::OriginalName("SYMBOL_OPTION")] SymbolOption = 4,
    ///<summary>FOREX</summary>
    [pbr::OriginalName("SYMBOL_FOREX")] SymbolForex = 5,
  }

  /// <summary>
  /// 市場
  /// </summary>
  public enum ExchangeEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_EXCHANGE")] UnknownExchange = 0,
    ///<summary>全市場</summary>
    [pbr::OriginalName("ALL_EXCHANGES")] AllExchanges = 9999,
    ///<summary>東証</summary>
    [pbr::OriginalName("T")] T = 1,
    ///<summary>名証</summary>
    [pbr::OriginalName("M")] M = 3,
    ///<summary>福証</summary>
    [pbr::OriginalName("F")] F = 5,
    ///<summary>札証</summary>
    [pbr::OriginalName("S")] S = 6,
    ///<summary>大証</summary>
    [pbr::OriginalName("O")] O = 2,
    ///<summary>ＣＦＤ</summary>
    [pbr::OriginalName("OD")] Od = 23,
    /// <summary>
    /// Exchange member with protobuf name "OE" and number 24, one above OD = 23. An incoming 24
    /// decodes to this member, while a number not listed in ExchangeEnum, such as 25, is kept as a
    /// raw integer cast to ExchangeEnum rather than rejected. Switches over exchanges therefore
    /// need a default branch.
    /// </summary>
    [pbr::OriginalName("OE")] Oe = 24,
    ///<summary>シカゴ商品</summary>
    [pbr::OriginalName("CXJ")] Cxj = 100,
    ///<summary>日経JNX</summary>
    [pbr::OriginalName("JNX")] Jnx = 101,
  }

  /// <summary>
  /// 商品コード
  /// </summary>
  public enum OrderCommodityTypeEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_COMMODITY_TYPE")] UnknownCommodityType = 0,
    ///<summary>全商品</summary>
    [pbr::OriginalName("ALL_COMMODITY_TYPES")] AllCommodityTypes = 9999,
    ///<summary>現物</summary>
    [pbr::OriginalName("ORDER_STOCK")] OrderStock = 1,
    ///<summary>信用</summary>
    [pbr::OriginalName("ORDER_MARGIN")] OrderMargin = 2,
    ///<summary>先物</summary>
    [pbr::OriginalName("ORDER_FUTURE")] OrderFuture = 3,
    ///<summary>OP</summary>
    [pbr::OriginalName("ORDER_OPTION")] OrderOption = 4,
  }

  /// <summary>
  /// 時価配信登録リクエスト命令値
  /// </summary>
  public enum QuotesRequestCommandEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_COMMAND")] UnknownCommand = 0,
    /// <summary>（注）1：配信設定のみ完了応答を返す、配信開始は行わないため配信はされない）</summary>
    [pbr::OriginalName("REGIST")] Regist = 1,
    /// <summary>（注）2：応答後に全エレメントを1回送信</summary>
    [pbr::OriginalName("REGIST_AND_NEWEST")] RegistAndNewest = 2,
  }

  /// <summary>
  /// 配信データタイプ
  /// </summary>
  public enum ResponseTypeEnum {
    ///<summary>不正</summary>
    [pbr::OriginalName("UNKNOWN_TYPE")] UnknownType = 0,
    /// <summary>データ配信</summary>
    [pbr::OriginalName("DATA_DISTRIBUTION")] DataDistribution = 1,
    /// <summary>切断通知</summary>
    [pbr::OriginalName("DISCONNECT_NOTIFICATION")] DisconnectNotification = 2,
  }

  #endregion
}
