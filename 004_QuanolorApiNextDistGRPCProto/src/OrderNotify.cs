/*
 * Defines the protocol buffer messages for the order notification stream: a subscription request,
 * the reply that carries a response type, a disconnect reason, an optional order and a list of
 * positions, and two records for closing and closed orders. Every class follows the same cycle:
 * the static Parser makes an empty instance and fills it through MergeFrom(CodedInputStream), and
 * WriteTo emits only fields that differ from their default. CalculateSize must count exactly the
 * bytes WriteTo writes, so the two change together. Descriptor finds each type by its index in the
 * shared reflection descriptor. OrderNotifyResponse owns its nested OrderInfo and PositionInfo
 * objects and copies or merges into them rather than sharing them.
 */
#pragma warning disable 0612, 1591, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {
#region Messages
/// <summary>
/// Subscription request: a list of commodity types plus two flags that choose whether order or
/// position status changes are wanted; all three default to empty or false.
/// </summary>
public sealed class OrderNotifyRequest : pb::IMessage<OrderNotifyRequest>
{
  private static readonly pb::MessageParser<OrderNotifyRequest> _parser = new pb::MessageParser<OrderNotifyRequest>(() => new OrderNotifyRequest());

  /// <summary>
  /// Tag 10 is field 1 with wire type 2 (length-delimited), so the enum list is written packed as
  /// one block of varints; the lambdas convert between the enum and its int value in both
  /// directions.
  /// </summary>
  private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum> _repeated_commodityTypes_codec
      = pb::FieldCodec.ForEnum(10, x => (int) x, x => (global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum) x);
  /// <summary>
  /// Readonly and exposed only through a getter, so the list is never null and callers change it in
  /// place rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum> commodityTypes_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OrderNotifyRequest> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 4 picks this message from the shared descriptor's list of message types; it has to
    // stay in step with that list's order.
    get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[4]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyRequest() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyRequest(OrderNotifyRequest other) : this() {
    // The list is cloned so the copy and the source can be changed independently; the two flags
    // are plain values and are copied directly.
    commodityTypes_ = other.commodityTypes_.Clone();
    notifyOrderStatusChanged_ = other.notifyOrderStatusChanged_;
    notifyPositionStatusChanged_ = other.notifyPositionStatusChanged_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyRequest Clone() {
    return new OrderNotifyRequest(this);
  }

  public const int CommodityTypesFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.OrderCommodityTypeEnum> CommodityTypes {
    get { return commodityTypes_; }
  }

  public const int NotifyOrderStatusChangedFieldNumber = 2;
  private bool notifyOrderStatusChanged_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool NotifyOrderStatusChanged {
    get { return notifyOrderStatusChanged_; }
    set {
      notifyOrderStatusChanged_ = value;
    }
  }

  public const int NotifyPositionStatusChangedFieldNumber = 3;
  private bool notifyPositionStatusChanged_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool NotifyPositionStatusChanged {
    get { return notifyPositionStatusChanged_; }
    set {
      notifyPositionStatusChanged_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OrderNotifyRequest);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OrderNotifyRequest other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares element by element in order, so the same types in a
    // different order make the requests unequal.
    if(!commodityTypes_.Equals(other.commodityTypes_)) return false;
    if (NotifyOrderStatusChanged != other.NotifyOrderStatusChanged) return false;
    if (NotifyPositionStatusChanged != other.NotifyPositionStatusChanged) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each field that is not at its default, so a request
    // whose fields are all default hashes to the list's hash XOR 1.
    int hash = 1;
    hash ^= commodityTypes_.GetHashCode();
    if (NotifyOrderStatusChanged != false) hash ^= NotifyOrderStatusChanged.GetHashCode();
    if (NotifyPositionStatusChanged != false) hash ^= NotifyPositionStatusChanged.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Writes nothing when the list is empty, so an empty request serializes to zero bytes.
    commodityTypes_.WriteTo(output, _repeated_commodityTypes_codec);
    if (NotifyOrderStatusChanged != false) {
      // Tag 16 is field 2 shifted left by three with wire type 0 (varint); a bool then takes one
      // byte.
      output.WriteRawTag(16);
      output.WriteBool(NotifyOrderStatusChanged);
    }
    if (NotifyPositionStatusChanged != false) {
      output.WriteRawTag(24);
      output.WriteBool(NotifyPositionStatusChanged);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    size += commodityTypes_.CalculateSize(_repeated_commodityTypes_codec);
    if (NotifyOrderStatusChanged != false) {
      // One tag byte plus one value byte, the same two bytes WriteTo emits for a true flag.
      size += 1 + 1;
    }
    if (NotifyPositionStatusChanged != false) {
      size += 1 + 1;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OrderNotifyRequest other) {
    if (other == null) {
      return;
    }
    // Lists are appended, not replaced: merging {A} with {B} gives {A, B}, and a duplicate type is
    // kept twice.
    commodityTypes_.Add(other.commodityTypes_);
    // A false flag in other is treated as unset and never clears a true flag here, so merging can
    // only turn a flag on.
    if (other.NotifyOrderStatusChanged != false) {
      NotifyOrderStatusChanged = other.NotifyOrderStatusChanged;
    }
    if (other.NotifyPositionStatusChanged != false) {
      NotifyPositionStatusChanged = other.NotifyPositionStatusChanged;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown tags are skipped and not stored, so writing the message again drops them.
          input.SkipLastField();
          break;
        // Both the packed form (10) and the one-value-per-tag form (8, field 1 with wire type 0)
        // are accepted for the same list.
        case 10:
        case 8: {
          commodityTypes_.AddEntriesFrom(input, _repeated_commodityTypes_codec);
          break;
        }
        case 16: {
          NotifyOrderStatusChanged = input.ReadBool();
          break;
        }
        case 24: {
          NotifyPositionStatusChanged = input.ReadBool();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Notification reply: a response type, a disconnect reason, at most one order, and a list of
/// positions.
/// </summary>
public sealed class OrderNotifyResponse : pb::IMessage<OrderNotifyResponse>
{
  private static readonly pb::MessageParser<OrderNotifyResponse> _parser = new pb::MessageParser<OrderNotifyResponse>(() => new OrderNotifyResponse());

  /// <summary>
  /// Tag 34 is field 4 with wire type 2; each PositionInfo is written as its own length-prefixed
  /// entry under that tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo> _repeated_positionInfoList_codec
      = pb::FieldCodec.ForMessage(34, global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo.Parser);
  private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo> positionInfoList_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OrderNotifyResponse> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[5]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyResponse() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyResponse(OrderNotifyResponse other) : this() {
    responseType_ = other.responseType_;
    disconnectReason_ = other.disconnectReason_;
    // The order is cloned rather than shared, and a missing order stays null in the copy.
    Order = other.order_ != null ? other.Order.Clone() : null;
    // The copy gets its own list, so adding or removing positions on one reply does not affect the
    // other.
    positionInfoList_ = other.positionInfoList_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderNotifyResponse Clone() {
    return new OrderNotifyResponse(this);
  }

  public const int ResponseTypeFieldNumber = 1;
  /// <summary>
  /// 0 is the default enum value; it is never written, so a receiver cannot tell an explicit 0 from
  /// an absent field.
  /// </summary>
  private global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum responseType_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum ResponseType {
    get { return responseType_; }
    set {
      responseType_ = value;
    }
  }

  public const int DisconnectReasonFieldNumber = 2;
  private global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum disconnectReason_ = 0;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum DisconnectReason {
    get { return disconnectReason_; }
    set {
      disconnectReason_ = value;
    }
  }

  public const int OrderFieldNumber = 3;
  /// <summary>
  /// Null means the order field is absent; WriteTo, CalculateSize and GetHashCode all skip it when
  /// null.
  /// </summary>
  private global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo order_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  public const int PositionInfoListFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.PositionInfo> PositionInfoList {
    get { return positionInfoList_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OrderNotifyResponse);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OrderNotifyResponse other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (ResponseType != other.ResponseType) return false;
    if (DisconnectReason != other.DisconnectReason) return false;
    // object.Equals returns true when both orders are null, false when only one is, and otherwise
    // uses OrderInfo's own equality.
    if (!object.Equals(Order, other.Order)) return false;
    if(!positionInfoList_.Equals(other.positionInfoList_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (ResponseType != 0) hash ^= ResponseType.GetHashCode();
    if (DisconnectReason != 0) hash ^= DisconnectReason.GetHashCode();
    if (order_ != null) hash ^= Order.GetHashCode();
    hash ^= positionInfoList_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Each enum is written as tag plus varint only when non-zero; tag 8 is field 1 and tag 16 is
    // field 2, both wire type 0.
    if (ResponseType != 0) {
      output.WriteRawTag(8);
      output.WriteEnum((int) ResponseType);
    }
    if (DisconnectReason != 0) {
      output.WriteRawTag(16);
      output.WriteEnum((int) DisconnectReason);
    }
    if (order_ != null) {
      // Tag 26 is field 3 with wire type 2; WriteMessage writes the order's length before its
      // bytes.
      output.WriteRawTag(26);
      output.WriteMessage(Order);
    }
    positionInfoList_.WriteTo(output, _repeated_positionInfoList_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (ResponseType != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResponseType);
    }
    if (DisconnectReason != 0) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DisconnectReason);
    }
    if (order_ != null) {
      // One tag byte plus ComputeMessageSize, which counts the length prefix together with the
      // nested message's own size.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Order);
    }
    size += positionInfoList_.CalculateSize(_repeated_positionInfoList_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OrderNotifyResponse other) {
    if (other == null) {
      return;
    }
    // Non-zero enums in other overwrite the ones here; a zero in other leaves the current value
    // unchanged.
    if (other.ResponseType != 0) {
      ResponseType = other.ResponseType;
    }
    if (other.DisconnectReason != 0) {
      DisconnectReason = other.DisconnectReason;
    }
    // When other has an order, it is merged field by field into this order, created empty first if
    // needed, so fields of this order that other leaves at default survive.
    if (other.order_ != null) {
      if (order_ == null) {
        Order = new global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo();
      }
      Order.MergeFrom(other.Order);
    }
    // Positions from other are appended after the existing ones; nothing is replaced or removed.
    positionInfoList_.Add(other.positionInfoList_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 8: {
          // The cast does not check the value, so a number the enum does not define is stored as
          // is.
          responseType_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum) input.ReadEnum();
          break;
        }
        case 16: {
          disconnectReason_ = (global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum) input.ReadEnum();
          break;
        }
        // If field 3 appears more than once in the input, each occurrence is merged into the same
        // OrderInfo instead of replacing it.
        case 26: {
          if (order_ == null) {
            Order = new global::Quanolor.ApiNext.Dist.GRPCProto.OrderInfo();
          }
          input.ReadMessage(Order);
          break;
        }
        case 34: {
          positionInfoList_.AddEntriesFrom(input, _repeated_positionInfoList_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Closing record: the order id, an initial quantity and a quantity, each omitted from the wire
/// when empty or zero.
/// </summary>
public sealed class OrderClosingInfo : pb::IMessage<OrderClosingInfo>
{
  private static readonly pb::MessageParser<OrderClosingInfo> _parser = new pb::MessageParser<OrderClosingInfo>(() => new OrderClosingInfo());
  /// <summary>
  /// Defaults to an empty string, and the setter rejects null, so OrderId is never null and Length
  /// can be read without a check.
  /// </summary>
  private string orderId_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OrderClosingInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[6]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosingInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosingInfo(OrderClosingInfo other) : this() {
    orderId_ = other.orderId_;
    initQty_ = other.initQty_;
    qty_ = other.qty_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosingInfo Clone() {
    return new OrderClosingInfo(this);
  }

  public const int OrderIdFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OrderId {
    get { return orderId_; }
    set {
      // CheckNotNull throws ArgumentNullException on null, so an empty string is the only way to
      // clear the id.
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int InitQtyFieldNumber = 2;
  private int initQty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int InitQty {
    get { return initQty_; }
    set {
      initQty_ = value;
    }
  }

  public const int QtyFieldNumber = 3;
  private int qty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OrderClosingInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OrderClosingInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OrderId != other.OrderId) return false;
    if (InitQty != other.InitQty) return false;
    if (Qty != other.Qty) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // An empty id counts as unset and adds nothing to the hash, in the same way as zero
    // quantities.
    if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
    if (InitQty != 0) hash ^= InitQty.GetHashCode();
    if (Qty != 0) hash ^= Qty.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (OrderId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (InitQty != 0) {
      output.WriteRawTag(16);
      // WriteInt32 writes a varint; a negative value is sign-extended and always takes ten bytes.
      output.WriteInt32(InitQty);
    }
    if (Qty != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Qty);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (OrderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (InitQty != 0) {
      // Counts the tag byte plus the varint length: InitQty 300 gives 1 + 2 = 3 bytes, while -1
      // gives 1 + 10 = 11 bytes.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(InitQty);
    }
    if (Qty != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Qty);
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OrderClosingInfo other) {
    if (other == null) {
      return;
    }
    if (other.OrderId.Length != 0) {
      OrderId = other.OrderId;
    }
    if (other.InitQty != 0) {
      InitQty = other.InitQty;
    }
    // A zero quantity in other is treated as unset, so merging can never reset Qty or InitQty back
    // to 0.
    if (other.Qty != 0) {
      Qty = other.Qty;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        // Tag 10 is field 1 with wire type 2; ReadString reads a length prefix and then that many
        // bytes.
        case 10: {
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          InitQty = input.ReadInt32();
          break;
        }
        case 24: {
          Qty = input.ReadInt32();
          break;
        }
      }
    }
  }

}

/// <summary>
/// Closed record: order id, quantity, price, execution id, and the commission and tax amounts at
/// opening and at closing.
/// </summary>
public sealed class OrderClosedInfo : pb::IMessage<OrderClosedInfo>
{
  private static readonly pb::MessageParser<OrderClosedInfo> _parser = new pb::MessageParser<OrderClosedInfo>(() => new OrderClosedInfo());
  /// <summary>
  /// Both strings start empty, and their setters reject null, so neither is ever null.
  /// </summary>
  private string orderId_ = "";
  private string executionId_ = "";

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<OrderClosedInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosedInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosedInfo(OrderClosedInfo other) : this() {
    orderId_ = other.orderId_;
    qty_ = other.qty_;
    price_ = other.price_;
    executionId_ = other.executionId_;
    openCommission_ = other.openCommission_;
    openCommissionTax_ = other.openCommissionTax_;
    commission_ = other.commission_;
    commissionTax_ = other.commissionTax_;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public OrderClosedInfo Clone() {
    return new OrderClosedInfo(this);
  }

  public const int OrderIdFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string OrderId {
    get { return orderId_; }
    set {
      orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int QtyFieldNumber = 2;
  private int qty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Qty {
    get { return qty_; }
    set {
      qty_ = value;
    }
  }

  public const int PriceFieldNumber = 3;
  /// <summary>
  /// Price and the four commission amounts are 32-bit floats, sent as fixed four-byte values rather
  /// than varints.
  /// </summary>
  private float price_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Price {
    get { return price_; }
    set {
      price_ = value;
    }
  }

  public const int ExecutionIdFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string ExecutionId {
    get { return executionId_; }
    set {
      executionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  public const int OpenCommissionFieldNumber = 5;
  private float openCommission_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float OpenCommission {
    get { return openCommission_; }
    set {
      openCommission_ = value;
    }
  }

  public const int OpenCommissionTaxFieldNumber = 6;
  private float openCommissionTax_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float OpenCommissionTax {
    get { return openCommissionTax_; }
    set {
      openCommissionTax_ = value;
    }
  }

  public const int CommissionFieldNumber = 7;
  private float commission_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Commission {
    get { return commission_; }
    set {
      commission_ = value;
    }
  }

  public const int CommissionTaxFieldNumber = 8;
  private float commissionTax_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float CommissionTax {
    get { return commissionTax_; }
    set {
      commissionTax_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as OrderClosedInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(OrderClosedInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (OrderId != other.OrderId) return false;
    if (Qty != other.Qty) return false;
    // Floats are compared with !=, so a NaN price makes two otherwise identical records unequal.
    if (Price != other.Price) return false;
    if (ExecutionId != other.ExecutionId) return false;
    if (OpenCommission != other.OpenCommission) return false;
    if (OpenCommissionTax != other.OpenCommissionTax) return false;
    if (Commission != other.Commission) return false;
    if (CommissionTax != other.CommissionTax) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
    if (Qty != 0) hash ^= Qty.GetHashCode();
    // A zero float is skipped here as in WriteTo; -0.0 also compares equal to 0F, so it is skipped
    // as well.
    if (Price != 0F) hash ^= Price.GetHashCode();
    if (ExecutionId.Length != 0) hash ^= ExecutionId.GetHashCode();
    if (OpenCommission != 0F) hash ^= OpenCommission.GetHashCode();
    if (OpenCommissionTax != 0F) hash ^= OpenCommissionTax.GetHashCode();
    if (Commission != 0F) hash ^= Commission.GetHashCode();
    if (CommissionTax != 0F) hash ^= CommissionTax.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (OrderId.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(OrderId);
    }
    if (Qty != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Qty);
    }
    if (Price != 0F) {
      // Tag 29 is field 3 with wire type 5 (fixed 32-bit); the float is written as four
      // little-endian bytes.
      output.WriteRawTag(29);
      output.WriteFloat(Price);
    }
    if (ExecutionId.Length != 0) {
      // Tag 34 is field 4 with wire type 2, the length-prefixed string form used for ExecutionId.
      output.WriteRawTag(34);
      output.WriteString(ExecutionId);
    }
    if (OpenCommission != 0F) {
      // Tags 45, 53, 61 and 69 follow the same rule for fields 5 to 8: field number times eight
      // plus wire type 5.
      output.WriteRawTag(45);
      output.WriteFloat(OpenCommission);
    }
    if (OpenCommissionTax != 0F) {
      output.WriteRawTag(53);
      output.WriteFloat(OpenCommissionTax);
    }
    if (Commission != 0F) {
      output.WriteRawTag(61);
      output.WriteFloat(Commission);
    }
    if (CommissionTax != 0F) {
      output.WriteRawTag(69);
      output.WriteFloat(CommissionTax);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Adds up the bytes WriteTo will emit: with OrderId "A1", Qty 5 and Price 12.5 it gives (1 + 1
    // + 2) + (1 + 1) + (1 + 4) = 11.
    int size = 0;
    if (OrderId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
    }
    if (Qty != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Qty);
    }
    if (Price != 0F) {
      // A float field always costs one tag byte plus four value bytes, whatever its value.
      size += 1 + 4;
    }
    if (ExecutionId.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecutionId);
    }
    if (OpenCommission != 0F) {
      size += 1 + 4;
    }
    if (OpenCommissionTax != 0F) {
      size += 1 + 4;
    }
    if (Commission != 0F) {
      size += 1 + 4;
    }
    if (CommissionTax != 0F) {
      size += 1 + 4;
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(OrderClosedInfo other) {
    // A null source is ignored and leaves this record unchanged.
    if (other == null) {
      return;
    }
    if (other.OrderId.Length != 0) {
      OrderId = other.OrderId;
    }
    if (other.Qty != 0) {
      Qty = other.Qty;
    }
    // Only non-zero amounts overwrite; a record with Commission 0 cannot clear a commission set
    // earlier.
    if (other.Price != 0F) {
      Price = other.Price;
    }
    if (other.ExecutionId.Length != 0) {
      ExecutionId = other.ExecutionId;
    }
    if (other.OpenCommission != 0F) {
      OpenCommission = other.OpenCommission;
    }
    if (other.OpenCommissionTax != 0F) {
      OpenCommissionTax = other.OpenCommissionTax;
    }
    if (other.Commission != 0F) {
      Commission = other.Commission;
    }
    if (other.CommissionTax != 0F) {
      CommissionTax = other.CommissionTax;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Fields may arrive in any order and more than once; the last value read for each field wins.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          OrderId = input.ReadString();
          break;
        }
        case 16: {
          Qty = input.ReadInt32();
          break;
        }
        // Tag 29 matches only the fixed 32-bit form of field 3; the same field number sent with
        // another wire type goes to the default branch and is skipped.
        case 29: {
          Price = input.ReadFloat();
          break;
        }
        case 34: {
          ExecutionId = input.ReadString();
          break;
        }
        case 45: {
          OpenCommission = input.ReadFloat();
          break;
        }
        case 53: {
          OpenCommissionTax = input.ReadFloat();
          break;
        }
        case 61: {
          Commission = input.ReadFloat();
          break;
        }
        // Tag 69 is field 8 with wire type 5, the last field of this record.
        case 69: {
          CommissionTax = input.ReadFloat();
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
