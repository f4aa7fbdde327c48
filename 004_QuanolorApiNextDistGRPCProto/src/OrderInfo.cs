/*
 * Holds one order record as a protobuf message and converts it to and from the protobuf binary
 * wire format. Values pass through the property setters, and the string setters reject null, so
 * every string field is at least empty. WriteTo and CalculateSize follow the same rule: a field is
 * sent only when it differs from its default of empty, zero or false, followed by every detail
 * entry. The two MergeFrom methods overwrite only the fields that carry a value and append detail
 * entries. Equals and GetHashCode cover the same fields, so the copy made by Clone compares equal
 * to its source.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {

  /// <summary>
  /// 注文詳細
  /// </summary>
  public sealed class OrderInfo : pb::IMessage<OrderInfo> {
    /// <summary>
    /// The shared parser builds each instance from a fresh, empty OrderInfo and then fills it by
    /// merging the input. So a parsed message never keeps values from a previous parse.
    /// </summary>
    private static readonly pb::MessageParser<OrderInfo> _parser = new pb::MessageParser<OrderInfo>(() => new OrderInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OrderInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position in the reflection class's message list. That index has
      // to stay in step with the order of that list, or reflection and JSON output will describe
      // the wrong message.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[13]; }
    }

    /// <summary>
    /// Explicit interface member that satisfies IMessage by forwarding to the static descriptor.
    /// Every instance therefore reports the same descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// No work is needed here because the field initializers already set each string to empty, each
    /// number to zero, the flag to false and the detail list to empty.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderInfo() {
    }

    /// <summary>
    /// Copy constructor used by Clone. Scalars and strings are assigned directly because strings
    /// cannot change once built. Only the detail list needs its own copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderInfo(OrderInfo other) : this() {
      orderId_ = other.orderId_;
      branch_ = other.branch_;
      account_ = other.account_;
      systemDay_ = other.systemDay_;
      state_ = other.state_;
      recvTime_ = other.recvTime_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      secutiryType_ = other.secutiryType_;
      frontOrdType_ = other.frontOrdType_;
      ordType_ = other.ordType_;
      timeInForce_ = other.timeInForce_;
      recvPrice_ = other.recvPrice_;
      price_ = other.price_;
      priceType_ = other.priceType_;
      recvQty_ = other.recvQty_;
      orderQty_ = other.orderQty_;
      cumQty_ = other.cumQty_;
      cumValue_ = other.cumValue_;
      cxlQty_ = other.cxlQty_;
      leavesQty_ = other.leavesQty_;
      side_ = other.side_;
      cashMargin_ = other.cashMargin_;
      marginTradeType_ = other.marginTradeType_;
      derivType_ = other.derivType_;
      expireDay_ = other.expireDay_;
      isAdjustedPrice_ = other.isAdjustedPrice_;
      seqNum_ = other.seqNum_;
      updSeqNum_ = other.updSeqNum_;
      // The list is cloned rather than assigned. Adding to or removing from the copy's details
      // then leaves the original's list unchanged.
      orderDetails_ = other.orderDetails_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OrderInfo Clone() {
      // Returns a copy that Equals reports as equal to this instance until either one is changed.
      return new OrderInfo(this);
    }

    /// <summary>Field number for the "order_Id" field.</summary>
    public const int OrderIdFieldNumber = 1;
    /// <summary>
    /// Starts as empty rather than null. WriteTo, CalculateSize, GetHashCode and MergeFrom read
    /// Length on this value and rely on it never being null.
    /// </summary>
    private string orderId_ = "";
    /// <summary>
    /// 注文番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderId {
      get { return orderId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null and returns the value otherwise. This
        // keeps the never-null rule that the Length checks depend on.
        orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "branch" field.</summary>
    public const int BranchFieldNumber = 2;
    private string branch_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Branch {
      get { return branch_; }
      set {
        branch_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "account" field.</summary>
    public const int AccountFieldNumber = 3;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Account {
      get { return account_; }
      set {
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "systemDay" field.</summary>
    public const int SystemDayFieldNumber = 4;
    /// <summary>
    /// Zero counts as "not set". A day value of zero is never written and never overwrites another
    /// value during a merge.
    /// </summary>
    private int systemDay_;
    /// <summary>
    /// 立会日
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SystemDay {
      get { return systemDay_; }
      set {
        systemDay_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 5;
    private int state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "recvTime" field.</summary>
    public const int RecvTimeFieldNumber = 6;
    private int recvTime_;
    /// <summary>
    /// 受付時間
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecvTime {
      get { return recvTime_; }
      set {
        recvTime_ = value;
      }
    }

    /// <summary>Field number for the "symbol" field.</summary>
    public const int SymbolFieldNumber = 7;
    private string symbol_ = "";
    /// <summary>
    /// 銘柄
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "exchange" field.</summary>
    public const int ExchangeFieldNumber = 8;
    /// <summary>
    /// Stored as a plain int rather than an enum type. Any integer is accepted and passed through
    /// unchanged.
    /// </summary>
    private int exchange_;
    /// <summary>
    /// 市場
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exchange {
      get { return exchange_; }
      set {
        exchange_ = value;
      }
    }

    /// <summary>Field number for the "secutiryType" field.</summary>
    public const int SecutiryTypeFieldNumber = 9;
    private int secutiryType_;
    /// <summary>
    /// 銘柄種別
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecutiryType {
      get { return secutiryType_; }
      set {
        secutiryType_ = value;
      }
    }

    /// <summary>Field number for the "frontOrdType" field.</summary>
    public const int FrontOrdTypeFieldNumber = 10;
    private int frontOrdType_;
    /// <summary>
    /// 執行条件
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int FrontOrdType {
      get { return frontOrdType_; }
      set {
        frontOrdType_ = value;
      }
    }

    /// <summary>Field number for the "ordType" field.</summary>
    public const int OrdTypeFieldNumber = 12;
    /// <summary>
    /// Field number 12 follows 10 with no field 11 in this class. A field 11 on incoming data
    /// reaches the default branch of the parse loop and is skipped.
    /// </summary>
    private int ordType_;
    /// <summary>
    /// 注文種別
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OrdType {
      get { return ordType_; }
      set {
        ordType_ = value;
      }
    }

    /// <summary>Field number for the "timeInForce" field.</summary>
    public const int TimeInForceFieldNumber = 13;
    private int timeInForce_;
    /// <summary>
    /// 執行条件詳細
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeInForce {
      get { return timeInForce_; }
      set {
        timeInForce_ = value;
      }
    }

    /// <summary>Field number for the "recvPrice" field.</summary>
    public const int RecvPriceFieldNumber = 14;
    /// <summary>
    /// Sent as a fixed four-byte float, not as a varint. That is why its size is a constant in
    /// CalculateSize.
    /// </summary>
    private float recvPrice_;
    /// <summary>
    /// 受付価格
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RecvPrice {
      get { return recvPrice_; }
      set {
        recvPrice_ = value;
      }
    }

    /// <summary>Field number for the "price" field.</summary>
    public const int PriceFieldNumber = 15;
    private float price_;
    /// <summary>
    /// リクエスト時指定値
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "priceType" field.</summary>
    public const int PriceTypeFieldNumber = 16;
    /// <summary>
    /// First field numbered 16 or higher. From here on, each tag needs two bytes on the wire
    /// instead of one.
    /// </summary>
    private int priceType_;
    /// <summary>
    /// 指値方法
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PriceType {
      get { return priceType_; }
      set {
        priceType_ = value;
      }
    }

    /// <summary>Field number for the "recvQty" field.</summary>
    public const int RecvQtyFieldNumber = 17;
    private int recvQty_;
    /// <summary>
    /// 受付数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int RecvQty {
      get { return recvQty_; }
      set {
        recvQty_ = value;
      }
    }

    /// <summary>Field number for the "orderQty" field.</summary>
    public const int OrderQtyFieldNumber = 18;
    private int orderQty_;
    /// <summary>
    /// 発注数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int OrderQty {
      get { return orderQty_; }
      set {
        orderQty_ = value;
      }
    }

    /// <summary>Field number for the "cumQty" field.</summary>
    public const int CumQtyFieldNumber = 19;
    private int cumQty_;
    /// <summary>
    /// 約定済数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CumQty {
      get { return cumQty_; }
      set {
        cumQty_ = value;
      }
    }

    /// <summary>Field number for the "cumValue" field.</summary>
    public const int CumValueFieldNumber = 20;
    private float cumValue_;
    /// <summary>
    /// 約定済額
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float CumValue {
      get { return cumValue_; }
      set {
        cumValue_ = value;
      }
    }

    /// <summary>Field number for the "cxlQty" field.</summary>
    public const int CxlQtyFieldNumber = 21;
    private int cxlQty_;
    /// <summary>
    /// 取消済数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CxlQty {
      get { return cxlQty_; }
      set {
        cxlQty_ = value;
      }
    }

    /// <summary>Field number for the "leavesQty" field.</summary>
    public const int LeavesQtyFieldNumber = 22;
    private int leavesQty_;
    /// <summary>
    /// 取消可能数量
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LeavesQty {
      get { return leavesQty_; }
      set {
        leavesQty_ = value;
      }
    }

    /// <summary>Field number for the "side" field.</summary>
    public const int SideFieldNumber = 23;
    private int side_;
    /// <summary>
    /// 売買区分
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "cashMargin" field.</summary>
    public const int CashMarginFieldNumber = 24;
    private int cashMargin_;
    /// <summary>
    /// 現物／信用区分
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CashMargin {
      get { return cashMargin_; }
      set {
        cashMargin_ = value;
      }
    }

    /// <summary>Field number for the "marginTradeType" field.</summary>
    public const int MarginTradeTypeFieldNumber = 25;
    private int marginTradeType_;
    /// <summary>
    /// 取引区分
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MarginTradeType {
      get { return marginTradeType_; }
      set {
        marginTradeType_ = value;
      }
    }

    /// <summary>Field number for the "derivType" field.</summary>
    public const int DerivTypeFieldNumber = 26;
    private int derivType_;
    /// <summary>
    /// 先物／オプション区分
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int DerivType {
      get { return derivType_; }
      set {
        derivType_ = value;
      }
    }

    /// <summary>Field number for the "expireDay" field.</summary>
    public const int ExpireDayFieldNumber = 27;
    private int expireDay_;
    /// <summary>
    /// 期日
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExpireDay {
      get { return expireDay_; }
      set {
        expireDay_ = value;
      }
    }

    /// <summary>Field number for the "isAdjustedPrice" field.</summary>
    public const int IsAdjustedPriceFieldNumber = 28;
    /// <summary>
    /// False is the default and is never sent. Only true reaches the output stream.
    /// </summary>
    private bool isAdjustedPrice_;
    /// <summary>
    /// 調整後単価要否
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAdjustedPrice {
      get { return isAdjustedPrice_; }
      set {
        isAdjustedPrice_ = value;
      }
    }

    /// <summary>Field number for the "seqNum" field.</summary>
    public const int SeqNumFieldNumber = 29;
    private int seqNum_;
    /// <summary>
    /// シーケンス番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SeqNum {
      get { return seqNum_; }
      set {
        seqNum_ = value;
      }
    }

    /// <summary>Field number for the "updSeqNum" field.</summary>
    public const int UpdSeqNumFieldNumber = 30;
    private int updSeqNum_;
    /// <summary>
    /// 更新シーケンス番号
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int UpdSeqNum {
      get { return updSeqNum_; }
      set {
        updSeqNum_ = value;
      }
    }

    /// <summary>Field number for the "orderDetails" field.</summary>
    public const int OrderDetailsFieldNumber = 31;
    /// <summary>
    /// The codec tag 250 comes from field 31 shifted left by three bits, which gives 248, plus wire
    /// type 2 for length-delimited data. Each detail entry is written and read under that tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.OrderDetailInfo> _repeated_orderDetails_codec
        = pb::FieldCodec.ForMessage(250, global::Quanolor.ApiNext.Dist.GRPCProto.OrderDetailInfo.Parser);
    /// <summary>
    /// The field is readonly, and the property below has no setter. Callers change the details only
    /// through this one list object.
    /// </summary>
    private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderDetailInfo> orderDetails_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderDetailInfo>();
    /// <summary>
    /// 注文明細
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderDetailInfo> OrderDetails {
      // Returns the live list itself, not a copy. Changes made through it change this message
      // directly.
      get { return orderDetails_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any object that is not an OrderInfo into null. The typed overload then
      // returns false for it.
      return Equals(other as OrderInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OrderInfo other) {
      // Null is never equal to an instance. Comparing to itself returns true early, before any
      // field checks.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String fields are compared with ordinal equality, so case and every character must match
      // exactly.
      if (OrderId != other.OrderId) return false;
      if (Branch != other.Branch) return false;
      if (Account != other.Account) return false;
      if (SystemDay != other.SystemDay) return false;
      if (State != other.State) return false;
      if (RecvTime != other.RecvTime) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (SecutiryType != other.SecutiryType) return false;
      if (FrontOrdType != other.FrontOrdType) return false;
      if (OrdType != other.OrdType) return false;
      if (TimeInForce != other.TimeInForce) return false;
      // Floats are compared with exact equality, with no tolerance. Values that differ only in
      // their last bit are treated as different.
      if (RecvPrice != other.RecvPrice) return false;
      if (Price != other.Price) return false;
      if (PriceType != other.PriceType) return false;
      if (RecvQty != other.RecvQty) return false;
      if (OrderQty != other.OrderQty) return false;
      if (CumQty != other.CumQty) return false;
      if (CumValue != other.CumValue) return false;
      if (CxlQty != other.CxlQty) return false;
      if (LeavesQty != other.LeavesQty) return false;
      if (Side != other.Side) return false;
      if (CashMargin != other.CashMargin) return false;
      if (MarginTradeType != other.MarginTradeType) return false;
      if (DerivType != other.DerivType) return false;
      if (ExpireDay != other.ExpireDay) return false;
      if (IsAdjustedPrice != other.IsAdjustedPrice) return false;
      if (SeqNum != other.SeqNum) return false;
      if (UpdSeqNum != other.UpdSeqNum) return false;
      // The lists match only when they have the same count and each pair of entries at the same
      // position is equal. Order matters.
      if(!orderDetails_.Equals(other.orderDetails_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Two messages
      // that Equals treats as equal therefore get the same hash.
      int hash = 1;
      if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
      if (Branch.Length != 0) hash ^= Branch.GetHashCode();
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      if (SystemDay != 0) hash ^= SystemDay.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (RecvTime != 0) hash ^= RecvTime.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Exchange != 0) hash ^= Exchange.GetHashCode();
      if (SecutiryType != 0) hash ^= SecutiryType.GetHashCode();
      if (FrontOrdType != 0) hash ^= FrontOrdType.GetHashCode();
      if (OrdType != 0) hash ^= OrdType.GetHashCode();
      if (TimeInForce != 0) hash ^= TimeInForce.GetHashCode();
      if (RecvPrice != 0F) hash ^= RecvPrice.GetHashCode();
      if (Price != 0F) hash ^= Price.GetHashCode();
      if (PriceType != 0) hash ^= PriceType.GetHashCode();
      if (RecvQty != 0) hash ^= RecvQty.GetHashCode();
      if (OrderQty != 0) hash ^= OrderQty.GetHashCode();
      if (CumQty != 0) hash ^= CumQty.GetHashCode();
      if (CumValue != 0F) hash ^= CumValue.GetHashCode();
      if (CxlQty != 0) hash ^= CxlQty.GetHashCode();
      if (LeavesQty != 0) hash ^= LeavesQty.GetHashCode();
      if (Side != 0) hash ^= Side.GetHashCode();
      if (CashMargin != 0) hash ^= CashMargin.GetHashCode();
      if (MarginTradeType != 0) hash ^= MarginTradeType.GetHashCode();
      if (DerivType != 0) hash ^= DerivType.GetHashCode();
      if (ExpireDay != 0) hash ^= ExpireDay.GetHashCode();
      if (IsAdjustedPrice != false) hash ^= IsAdjustedPrice.GetHashCode();
      if (SeqNum != 0) hash ^= SeqNum.GetHashCode();
      if (UpdSeqNum != 0) hash ^= UpdSeqNum.GetHashCode();
      // The detail list's hash is always mixed in, even when the list is empty.
      hash ^= orderDetails_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging, not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field at its default value is left out entirely. A reader that finds no tag for it keeps
      // its own default, so both sides end with the same value.
      if (OrderId.Length != 0) {
        // Tag 10 comes from field 1 shifted left by three bits, which gives 8, plus wire type 2
        // for a length-prefixed string.
        output.WriteRawTag(10);
        output.WriteString(OrderId);
      }
      if (Branch.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Branch);
      }
      if (Account.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Account);
      }
      if (SystemDay != 0) {
        // Tag 32 is field 4 times 8 plus wire type 0 for a varint.
        output.WriteRawTag(32);
        output.WriteInt32(SystemDay);
      }
      if (State != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(State);
      }
      if (RecvTime != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(RecvTime);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Symbol);
      }
      if (Exchange != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Exchange);
      }
      if (SecutiryType != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(SecutiryType);
      }
      if (FrontOrdType != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(FrontOrdType);
      }
      if (OrdType != 0) {
        // Tag 96 is field 12 times 8 plus 0. No tag 88 is written because this class has no field
        // 11.
        output.WriteRawTag(96);
        output.WriteInt32(OrdType);
      }
      if (TimeInForce != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(TimeInForce);
      }
      if (RecvPrice != 0F) {
        // Tag 117 is field 14 times 8, which gives 112, plus wire type 5 for a fixed 32-bit value.
        // A negative zero compares equal to 0F, so it is not written either.
        output.WriteRawTag(117);
        output.WriteFloat(RecvPrice);
      }
      if (Price != 0F) {
        output.WriteRawTag(125);
        output.WriteFloat(Price);
      }
      if (PriceType != 0) {
        // Field 16 gives tag 128, which does not fit in seven bits. It is written as the varint
        // bytes 128 and 1, that is, the low seven bits with the continue bit set, then 1.
        output.WriteRawTag(128, 1);
        output.WriteInt32(PriceType);
      }
      if (RecvQty != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(RecvQty);
      }
      if (OrderQty != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(OrderQty);
      }
      if (CumQty != 0) {
        output.WriteRawTag(152, 1);
        output.WriteInt32(CumQty);
      }
      if (CumValue != 0F) {
        // Field 20 with wire type 5 gives tag 165. The low seven bits are 37, plus 128 for the
        // continue bit, which makes 165. The remaining high part is 1.
        output.WriteRawTag(165, 1);
        output.WriteFloat(CumValue);
      }
      if (CxlQty != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(CxlQty);
      }
      if (LeavesQty != 0) {
        output.WriteRawTag(176, 1);
        output.WriteInt32(LeavesQty);
      }
      if (Side != 0) {
        output.WriteRawTag(184, 1);
        output.WriteInt32(Side);
      }
      if (CashMargin != 0) {
        output.WriteRawTag(192, 1);
        output.WriteInt32(CashMargin);
      }
      if (MarginTradeType != 0) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(MarginTradeType);
      }
      if (DerivType != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(DerivType);
      }
      if (ExpireDay != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(ExpireDay);
      }
      if (IsAdjustedPrice != false) {
        // Field 28 with wire type 0 gives tag 224. With the continue bit set, the first byte is
        // 224 and the second byte is 1.
        output.WriteRawTag(224, 1);
        output.WriteBool(IsAdjustedPrice);
      }
      if (SeqNum != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(SeqNum);
      }
      if (UpdSeqNum != 0) {
        output.WriteRawTag(240, 1);
        output.WriteInt32(UpdSeqNum);
      }
      // Each detail entry is written under tag 250 with its own length prefix. An empty list
      // writes nothing.
      orderDetails_.WriteTo(output, _repeated_orderDetails_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must add up exactly the bytes that WriteTo emits, field by field, under the same default
      // checks. A nesting message uses this total as the length prefix, so any mismatch corrupts
      // what follows in the stream.
      int size = 0;
      if (OrderId.Length != 0) {
        // One tag byte is added to the string's length varint and its UTF-8 byte count. For "ABC"
        // that gives 1 + 1 + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
      }
      if (Branch.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Branch);
      }
      if (Account.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (SystemDay != 0) {
        // A varint holds seven bits per byte. A value of 300 takes two bytes, giving 1 + 2 = 3 in
        // total. A negative int32 is sign-extended to ten bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SystemDay);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (RecvTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(RecvTime);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Exchange != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exchange);
      }
      if (SecutiryType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecutiryType);
      }
      if (FrontOrdType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(FrontOrdType);
      }
      if (OrdType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(OrdType);
      }
      if (TimeInForce != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeInForce);
      }
      if (RecvPrice != 0F) {
        // One tag byte plus a fixed four bytes, whatever the float's value.
        size += 1 + 4;
      }
      if (Price != 0F) {
        size += 1 + 4;
      }
      if (PriceType != 0) {
        // Fields 16 and above have two-byte tags, as shown in WriteTo, so 2 replaces 1 from here
        // on.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(PriceType);
      }
      if (RecvQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(RecvQty);
      }
      if (OrderQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(OrderQty);
      }
      if (CumQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CumQty);
      }
      if (CumValue != 0F) {
        size += 2 + 4;
      }
      if (CxlQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CxlQty);
      }
      if (LeavesQty != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(LeavesQty);
      }
      if (Side != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Side);
      }
      if (CashMargin != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(CashMargin);
      }
      if (MarginTradeType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(MarginTradeType);
      }
      if (DerivType != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(DerivType);
      }
      if (ExpireDay != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(ExpireDay);
      }
      if (IsAdjustedPrice != false) {
        // Two tag bytes plus one byte for true.
        size += 2 + 1;
      }
      if (SeqNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SeqNum);
      }
      if (UpdSeqNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(UpdSeqNum);
      }
      // Adds up each entry's tag, length prefix and encoded body. The result is zero for an empty
      // list.
      size += orderDetails_.CalculateSize(_repeated_orderDetails_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OrderInfo other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Only values that are set in the other message overwrite this one. A field at its default
      // in the other message leaves this field unchanged, so a merge can never reset a field to
      // zero or empty.
      if (other.OrderId.Length != 0) {
        OrderId = other.OrderId;
      }
      if (other.Branch.Length != 0) {
        Branch = other.Branch;
      }
      if (other.Account.Length != 0) {
        Account = other.Account;
      }
      if (other.SystemDay != 0) {
        SystemDay = other.SystemDay;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.RecvTime != 0) {
        RecvTime = other.RecvTime;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Exchange != 0) {
        Exchange = other.Exchange;
      }
      if (other.SecutiryType != 0) {
        SecutiryType = other.SecutiryType;
      }
      if (other.FrontOrdType != 0) {
        FrontOrdType = other.FrontOrdType;
      }
      if (other.OrdType != 0) {
        OrdType = other.OrdType;
      }
      if (other.TimeInForce != 0) {
        TimeInForce = other.TimeInForce;
      }
      if (other.RecvPrice != 0F) {
        RecvPrice = other.RecvPrice;
      }
      if (other.Price != 0F) {
        Price = other.Price;
      }
      if (other.PriceType != 0) {
        PriceType = other.PriceType;
      }
      if (other.RecvQty != 0) {
        RecvQty = other.RecvQty;
      }
      if (other.OrderQty != 0) {
        OrderQty = other.OrderQty;
      }
      if (other.CumQty != 0) {
        CumQty = other.CumQty;
      }
      if (other.CumValue != 0F) {
        CumValue = other.CumValue;
      }
      if (other.CxlQty != 0) {
        CxlQty = other.CxlQty;
      }
      if (other.LeavesQty != 0) {
        LeavesQty = other.LeavesQty;
      }
      if (other.Side != 0) {
        Side = other.Side;
      }
      if (other.CashMargin != 0) {
        CashMargin = other.CashMargin;
      }
      if (other.MarginTradeType != 0) {
        MarginTradeType = other.MarginTradeType;
      }
      if (other.DerivType != 0) {
        DerivType = other.DerivType;
      }
      if (other.ExpireDay != 0) {
        ExpireDay = other.ExpireDay;
      }
      if (other.IsAdjustedPrice != false) {
        IsAdjustedPrice = other.IsAdjustedPrice;
      }
      if (other.SeqNum != 0) {
        SeqNum = other.SeqNum;
      }
      if (other.UpdSeqNum != 0) {
        UpdSeqNum = other.UpdSeqNum;
      }
      // Detail entries from the other message are appended after the existing entries. They never
      // replace them.
      orderDetails_.Add(other.orderDetails_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields already set before
      // the call stay unless the input carries a new value for them.
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are skipped and their data is discarded. So are known fields that
            // arrive with a different wire type, because their tag then differs from every case
            // below.
            input.SkipLastField();
            break;
          // If a scalar field appears more than once, each later value overwrites the earlier one,
          // so the last value in the stream wins.
          case 10: {
            OrderId = input.ReadString();
            break;
          }
          case 18: {
            Branch = input.ReadString();
            break;
          }
          case 26: {
            Account = input.ReadString();
            break;
          }
          case 32: {
            SystemDay = input.ReadInt32();
            break;
          }
          case 40: {
            State = input.ReadInt32();
            break;
          }
          case 48: {
            RecvTime = input.ReadInt32();
            break;
          }
          case 58: {
            Symbol = input.ReadString();
            break;
          }
          case 64: {
            Exchange = input.ReadInt32();
            break;
          }
          case 72: {
            SecutiryType = input.ReadInt32();
            break;
          }
          case 80: {
            FrontOrdType = input.ReadInt32();
            break;
          }
          case 96: {
            OrdType = input.ReadInt32();
            break;
          }
          case 104: {
            TimeInForce = input.ReadInt32();
            break;
          }
          case 117: {
            RecvPrice = input.ReadFloat();
            break;
          }
          case 125: {
            Price = input.ReadFloat();
            break;
          }
          // ReadTag returns the decoded tag number, so the two bytes 128 and 1 written for field
          // 16 arrive here as 128.
          case 128: {
            PriceType = input.ReadInt32();
            break;
          }
          case 136: {
            RecvQty = input.ReadInt32();
            break;
          }
          case 144: {
            OrderQty = input.ReadInt32();
            break;
          }
          case 152: {
            CumQty = input.ReadInt32();
            break;
          }
          case 165: {
            CumValue = input.ReadFloat();
            break;
          }
          case 168: {
            CxlQty = input.ReadInt32();
            break;
          }
          case 176: {
            LeavesQty = input.ReadInt32();
            break;
          }
          case 184: {
            Side = input.ReadInt32();
            break;
          }
          case 192: {
            CashMargin = input.ReadInt32();
            break;
          }
          case 200: {
            MarginTradeType = input.ReadInt32();
            break;
          }
          case 208: {
            DerivType = input.ReadInt32();
            break;
          }
          case 216: {
            ExpireDay = input.ReadInt32();
            break;
          }
          case 224: {
            IsAdjustedPrice = input.ReadBool();
            break;
          }
          case 232: {
            SeqNum = input.ReadInt32();
            break;
          }
          case 240: {
            UpdSeqNum = input.ReadInt32();
            break;
          }
          case 250: {
            // Each occurrence of tag 250 parses one detail entry and appends it. Entries are kept
            // in the order they appear in the stream.
            orderDetails_.AddEntriesFrom(input, _repeated_orderDetails_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion
