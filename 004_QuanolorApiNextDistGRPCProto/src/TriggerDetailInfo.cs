/*
 * Defines two protobuf message classes: a detail entry that pairs a source side (type, id, two
 * float values) with a destination side through a sign string, and a trigger record with
 * identifiers, integer state and time plus an ordered list of those detail entries. Each class
 * keeps its values in private fields behind setters that reject null strings. The same field list
 * is repeated in the copy constructor, Equals, GetHashCode, WriteTo, CalculateSize and both
 * MergeFrom overloads, and all of them must change together. Only fields that differ from their
 * defaults are written, and the static Parser rebuilds a message by running
 * MergeFrom(CodedInputStream) on a fresh instance. TriggerInfo passes its list entries to
 * TriggerDetailInfo's parser and writer through one shared field codec.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {

  /// <summary>
  /// Strings default to "" and floats and ints to zero, and default values are left out of the
  /// encoding, so a newly constructed instance serializes to zero bytes and parses back equal to
  /// itself.
  /// </summary>
  public sealed class TriggerDetailInfo : pb::IMessage<TriggerDetailInfo> {
    /// <summary>
    /// The factory runs once per parse, so every parsed result starts from all-default fields and
    /// keeps nothing from earlier parses.
    /// </summary>
    private static readonly pb::MessageParser<TriggerDetailInfo> _parser = new pb::MessageParser<TriggerDetailInfo>(() => new TriggerDetailInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TriggerDetailInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Returns the entry at position 10 of the reflection descriptor's message list, and ToString
      // relies on it through JsonFormatter to name the fields.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerDetailInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerDetailInfo(TriggerDetailInfo other) : this() {
      triggerDetailId_ = other.triggerDetailId_;
      groupId_ = other.groupId_;
      state_ = other.state_;
      srcType_ = other.srcType_;
      srcId_ = other.srcId_;
      srcValue_ = other.srcValue_;
      srcValue2_ = other.srcValue2_;
      sign_ = other.sign_;
      dstType_ = other.dstType_;
      dstId_ = other.dstId_;
      dstValue_ = other.dstValue_;
      dstValue2_ = other.dstValue2_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerDetailInfo Clone() {
      return new TriggerDetailInfo(this);
    }

    /// <summary>Field number for the "TriggerDetailId" field.</summary>
    public const int TriggerDetailIdFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, and the setter keeps it non-null, so the Length checks in
    /// WriteTo, CalculateSize and MergeFrom never meet a null.
    /// </summary>
    private string triggerDetailId_ = "";
    /// <summary>条件詳細ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TriggerDetailId {
      get { return triggerDetailId_; }
      set {
        // CheckNotNull throws on null, so a caller clears the field by assigning "". That empty
        // value then counts as unset and is not written.
        triggerDetailId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "GroupId" field.</summary>
    public const int GroupIdFieldNumber = 2;
    /// <summary>
    /// Zero is the unset value and is never written. A negative id is still encoded as a varint and
    /// costs ten bytes on the wire.
    /// </summary>
    private int groupId_;
    /// <summary>グループID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GroupId {
      get { return groupId_; }
      set {
        groupId_ = value;
      }
    }

    /// <summary>Field number for the "State" field.</summary>
    public const int StateFieldNumber = 3;
    private string state_ = "";
    /// <summary>状態</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string State {
      get { return state_; }
      set {
        state_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SrcType" field.</summary>
    public const int SrcTypeFieldNumber = 4;
    private string srcType_ = "";
    /// <summary>転送元 種別</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SrcType {
      get { return srcType_; }
      set {
        srcType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SrcId" field.</summary>
    public const int SrcIdFieldNumber = 5;
    private string srcId_ = "";
    /// <summary>転送元 ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string SrcId {
      get { return srcId_; }
      set {
        srcId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "SrcValue" field.</summary>
    public const int SrcValueFieldNumber = 6;
    /// <summary>
    /// 0F counts as absent in every method below. Because -0F == 0F is true, negative zero is also
    /// left unwritten and is read back as an unset 0F.
    /// </summary>
    private float srcValue_;
    /// <summary>転送元 値</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SrcValue {
      get { return srcValue_; }
      set {
        srcValue_ = value;
      }
    }

    /// <summary>Field number for the "SrcValue2" field.</summary>
    public const int SrcValue2FieldNumber = 7;
    private float srcValue2_;
    /// <summary>転送元 値２</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SrcValue2 {
      get { return srcValue2_; }
      set {
        srcValue2_ = value;
      }
    }

    /// <summary>Field number for the "Sign" field.</summary>
    public const int SignFieldNumber = 8;
    private string sign_ = "";
    /// <summary>符号</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Sign {
      get { return sign_; }
      set {
        sign_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DstType" field.</summary>
    public const int DstTypeFieldNumber = 9;
    private string dstType_ = "";
    /// <summary>転送先 種別</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DstType {
      get { return dstType_; }
      set {
        dstType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DstId" field.</summary>
    public const int DstIdFieldNumber = 10;
    private string dstId_ = "";
    /// <summary>転送先 ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string DstId {
      get { return dstId_; }
      set {
        dstId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "DstValue" field.</summary>
    public const int DstValueFieldNumber = 11;
    private float dstValue_;
    /// <summary>転送先 値</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DstValue {
      get { return dstValue_; }
      set {
        dstValue_ = value;
      }
    }

    /// <summary>Field number for the "DstValue2" field.</summary>
    public const int DstValue2FieldNumber = 12;
    private float dstValue2_;
    /// <summary>転送先 値２</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DstValue2 {
      get { return dstValue2_; }
      set {
        dstValue2_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns null and objects of any other type into null, and the typed overload
      // returns false for that.
      return Equals(other as TriggerDetailInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TriggerDetailInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same instance is equal to itself, which skips the field-by-field comparison.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String fields are compared with ==, which is an ordinal, case-sensitive comparison. These
      // checks must cover the same fields that GetHashCode mixes in.
      if (TriggerDetailId != other.TriggerDetailId) return false;
      if (GroupId != other.GroupId) return false;
      if (State != other.State) return false;
      if (SrcType != other.SrcType) return false;
      if (SrcId != other.SrcId) return false;
      if (SrcValue != other.SrcValue) return false;
      if (SrcValue2 != other.SrcValue2) return false;
      if (Sign != other.Sign) return false;
      if (DstType != other.DstType) return false;
      if (DstId != other.DstId) return false;
      if (DstValue != other.DstValue) return false;
      if (DstValue2 != other.DstValue2) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field, so instances that Equals calls
      // equal always get the same hash. For example, an instance whose only set field is GroupId =
      // 5 gets 1 ^ 5 = 4, because an int hashes to its own value.
      int hash = 1;
      if (TriggerDetailId.Length != 0) hash ^= TriggerDetailId.GetHashCode();
      if (GroupId != 0) hash ^= GroupId.GetHashCode();
      if (State.Length != 0) hash ^= State.GetHashCode();
      if (SrcType.Length != 0) hash ^= SrcType.GetHashCode();
      if (SrcId.Length != 0) hash ^= SrcId.GetHashCode();
      if (SrcValue != 0F) hash ^= SrcValue.GetHashCode();
      if (SrcValue2 != 0F) hash ^= SrcValue2.GetHashCode();
      if (Sign.Length != 0) hash ^= Sign.GetHashCode();
      if (DstType.Length != 0) hash ^= DstType.GetHashCode();
      if (DstId.Length != 0) hash ^= DstId.GetHashCode();
      if (DstValue != 0F) hash ^= DstValue.GetHashCode();
      if (DstValue2 != 0F) hash ^= DstValue2.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields are written in ascending field-number order, each preceded by a one-byte tag equal
      // to field number × 8 + wire type. For example, 10 = 1 × 8 + 2, where 2 marks a
      // length-prefixed string.
      if (TriggerDetailId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TriggerDetailId);
      }
      if (GroupId != 0) {
        // 16 = 2 × 8 + 0: field 2 is encoded as a varint.
        output.WriteRawTag(16);
        output.WriteInt32(GroupId);
      }
      if (State.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(State);
      }
      if (SrcType.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(SrcType);
      }
      if (SrcId.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(SrcId);
      }
      if (SrcValue != 0F) {
        // 53 = 6 × 8 + 5: wire type 5 is a fixed 32-bit value, so each float takes exactly four
        // bytes. The same rule gives 61, 93 and 101 for fields 7, 11 and 12.
        output.WriteRawTag(53);
        output.WriteFloat(SrcValue);
      }
      if (SrcValue2 != 0F) {
        output.WriteRawTag(61);
        output.WriteFloat(SrcValue2);
      }
      if (Sign.Length != 0) {
        // 66 = 8 × 8 + 2. Sign is stored as a plain length-prefixed string like the other text
        // fields.
        output.WriteRawTag(66);
        output.WriteString(Sign);
      }
      if (DstType.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(DstType);
      }
      if (DstId.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(DstId);
      }
      if (DstValue != 0F) {
        output.WriteRawTag(93);
        output.WriteFloat(DstValue);
      }
      if (DstValue2 != 0F) {
        output.WriteRawTag(101);
        output.WriteFloat(DstValue2);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must return exactly the number of bytes WriteTo emits. Every tag here is below 128, so
      // each takes one varint byte, which explains the leading 1. For example, TriggerDetailId
      // "abc" adds 1 tag byte + 1 length byte + 3 characters = 5.
      int size = 0;
      if (TriggerDetailId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TriggerDetailId);
      }
      if (GroupId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GroupId);
      }
      if (State.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(State);
      }
      if (SrcType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SrcType);
      }
      if (SrcId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SrcId);
      }
      if (SrcValue != 0F) {
        // A float field always costs the tag byte plus four fixed bytes, whatever its value.
        size += 1 + 4;
      }
      if (SrcValue2 != 0F) {
        size += 1 + 4;
      }
      if (Sign.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sign);
      }
      if (DstType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DstType);
      }
      if (DstId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(DstId);
      }
      if (DstValue != 0F) {
        size += 1 + 4;
      }
      if (DstValue2 != 0F) {
        size += 1 + 4;
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TriggerDetailInfo other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Each field is overwritten only when other holds a non-default value. A field that is "" or
      // 0 in other keeps this instance's value, so a merge can add or replace values but never
      // clear them.
      if (other.TriggerDetailId.Length != 0) {
        TriggerDetailId = other.TriggerDetailId;
      }
      if (other.GroupId != 0) {
        GroupId = other.GroupId;
      }
      if (other.State.Length != 0) {
        State = other.State;
      }
      if (other.SrcType.Length != 0) {
        SrcType = other.SrcType;
      }
      if (other.SrcId.Length != 0) {
        SrcId = other.SrcId;
      }
      if (other.SrcValue != 0F) {
        SrcValue = other.SrcValue;
      }
      if (other.SrcValue2 != 0F) {
        SrcValue2 = other.SrcValue2;
      }
      if (other.Sign.Length != 0) {
        Sign = other.Sign;
      }
      if (other.DstType.Length != 0) {
        DstType = other.DstType;
      }
      if (other.DstId.Length != 0) {
        DstId = other.DstId;
      }
      if (other.DstValue != 0F) {
        DstValue = other.DstValue;
      }
      if (other.DstValue2 != 0F) {
        DstValue2 = other.DstValue2;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. Fields may come in any
      // order or more than once, and because each case assigns, the last occurrence wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A tag matches a case only when both field number and wire type agree. Anything else,
            // including a known field number with a different wire type, is skipped instead of
            // failing the parse.
            input.SkipLastField();
            break;
          case 10: {
            TriggerDetailId = input.ReadString();
            break;
          }
          case 16: {
            GroupId = input.ReadInt32();
            break;
          }
          case 26: {
            State = input.ReadString();
            break;
          }
          case 34: {
            SrcType = input.ReadString();
            break;
          }
          case 42: {
            SrcId = input.ReadString();
            break;
          }
          case 53: {
            SrcValue = input.ReadFloat();
            break;
          }
          case 61: {
            SrcValue2 = input.ReadFloat();
            break;
          }
          case 66: {
            Sign = input.ReadString();
            break;
          }
          case 74: {
            DstType = input.ReadString();
            break;
          }
          case 82: {
            DstId = input.ReadString();
            break;
          }
          case 93: {
            DstValue = input.ReadFloat();
            break;
          }
          case 101: {
            DstValue2 = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The trigger record uses ints for Type, State and BingoTime and strings for its identifiers.
  /// Its detail list is read-only and exposed only through a getter, so it is never null and
  /// callers edit it in place.
  /// </summary>
  public sealed class TriggerInfo : pb::IMessage<TriggerInfo> {
    /// <summary>
    /// As with the detail parser, each parse starts from a new instance, so the list begins empty.
    /// </summary>
    private static readonly pb::MessageParser<TriggerInfo> _parser = new pb::MessageParser<TriggerInfo>(() => new TriggerInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TriggerInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Selects position 11 of the same reflection message list used by TriggerDetailInfo.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerInfo(TriggerInfo other) : this() {
      triggerId_ = other.triggerId_;
      type_ = other.type_;
      recType_ = other.recType_;
      state_ = other.state_;
      bingoTime_ = other.bingoTime_;
      // The list is cloned rather than shared, so adding or removing entries on the copy leaves
      // the original's list unchanged.
      triggerDetails_ = other.triggerDetails_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TriggerInfo Clone() {
      return new TriggerInfo(this);
    }

    /// <summary>Field number for the "TriggerId" field.</summary>
    public const int TriggerIdFieldNumber = 1;
    private string triggerId_ = "";
    /// <summary>条件ID</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string TriggerId {
      get { return triggerId_; }
      set {
        triggerId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Type" field.</summary>
    public const int TypeFieldNumber = 2;
    /// <summary>
    /// Zero is the unset value for Type, and for State and BingoTime below. Zero is neither written
    /// nor merged.
    /// </summary>
    private int type_;
    /// <summary>条件種別</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "RecType" field.</summary>
    public const int RecTypeFieldNumber = 3;
    private string recType_ = "";
    /// <summary>条件返却データ種別</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RecType {
      get { return recType_; }
      set {
        recType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "State" field.</summary>
    public const int StateFieldNumber = 4;
    private int state_;
    /// <summary>状態</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "BingoTime" field.</summary>
    public const int BingoTimeFieldNumber = 5;
    /// <summary>
    /// Stored as a 32-bit signed int, so the whole range of times it can hold is limited by int.
    /// </summary>
    private int bingoTime_;
    /// <summary>条件返却時刻(unix_time)</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BingoTime {
      get { return bingoTime_; }
      set {
        bingoTime_ = value;
      }
    }

    /// <summary>Field number for the "TriggerDetails" field.</summary>
    public const int TriggerDetailsFieldNumber = 6;
    /// <summary>
    /// Built for tag 50 = 6 × 8 + 2: each entry is written as its own length-prefixed nested
    /// message and read back with TriggerDetailInfo.Parser. WriteTo, CalculateSize and MergeFrom
    /// all use this one codec, so their byte counts agree.
    /// </summary>
    private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.TriggerDetailInfo> _repeated_triggerDetails_codec
        = pb::FieldCodec.ForMessage(50, global::Quanolor.ApiNext.Dist.GRPCProto.TriggerDetailInfo.Parser);
    /// <summary>
    /// Readonly and created once per instance: the list object is never replaced, only its contents
    /// change.
    /// </summary>
    private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.TriggerDetailInfo> triggerDetails_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.TriggerDetailInfo>();
    /// <summary>条件成立"詳細"情報</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.TriggerDetailInfo> TriggerDetails {
      get { return triggerDetails_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TriggerInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TriggerInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (TriggerId != other.TriggerId) return false;
      if (Type != other.Type) return false;
      if (RecType != other.RecType) return false;
      if (State != other.State) return false;
      if (BingoTime != other.BingoTime) return false;
      // The two lists are compared entry by entry in order using TriggerDetailInfo equality, so
      // the same entries in a different order make the triggers unequal.
      if(!triggerDetails_.Equals(other.triggerDetails_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (TriggerId.Length != 0) hash ^= TriggerId.GetHashCode();
      if (Type != 0) hash ^= Type.GetHashCode();
      if (RecType.Length != 0) hash ^= RecType.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (BingoTime != 0) hash ^= BingoTime.GetHashCode();
      // The list hash is always mixed in, even when the list is empty, unlike the scalar fields,
      // which are mixed in only when non-default.
      hash ^= triggerDetails_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (TriggerId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(TriggerId);
      }
      if (Type != 0) {
        output.WriteRawTag(16);
        // Type, State and BingoTime use varint tags 16, 32 and 40 (field × 8 + 0). A negative
        // value therefore takes ten bytes.
        output.WriteInt32(Type);
      }
      if (RecType.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(RecType);
      }
      if (State != 0) {
        // TriggerInfo.State is an int and uses varint tag 32, while TriggerDetailInfo.State is a
        // string and uses tag 26. The two must not be mixed up when parsing.
        output.WriteRawTag(32);
        output.WriteInt32(State);
      }
      if (BingoTime != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(BingoTime);
      }
      // Entries are written after the scalar fields, one tagged record per entry in list order. An
      // empty list writes nothing.
      triggerDetails_.WriteTo(output, _repeated_triggerDetails_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (TriggerId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(TriggerId);
      }
      if (Type != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Type);
      }
      if (RecType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RecType);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (BingoTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BingoTime);
      }
      // Adds the tag, length prefix and body size of every list entry, using the same codec as
      // WriteTo.
      size += triggerDetails_.CalculateSize(_repeated_triggerDetails_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TriggerInfo other) {
      if (other == null) {
        return;
      }
      if (other.TriggerId.Length != 0) {
        TriggerId = other.TriggerId;
      }
      if (other.Type != 0) {
        Type = other.Type;
      }
      if (other.RecType.Length != 0) {
        RecType = other.RecType;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.BingoTime != 0) {
        BingoTime = other.BingoTime;
      }
      // Appends other's entries after the existing ones instead of replacing them. Merging the
      // same trigger twice therefore doubles its detail list.
      triggerDetails_.Add(other.triggerDetails_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            TriggerId = input.ReadString();
            break;
          }
          case 16: {
            Type = input.ReadInt32();
            break;
          }
          case 26: {
            RecType = input.ReadString();
            break;
          }
          case 32: {
            State = input.ReadInt32();
            break;
          }
          case 40: {
            BingoTime = input.ReadInt32();
            break;
          }
          case 50: {
            // Each tag-50 record adds entries to the list. Repeated records accumulate in stream
            // order, whereas scalar fields are overwritten.
            triggerDetails_.AddEntriesFrom(input, _repeated_triggerDetails_codec);
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
