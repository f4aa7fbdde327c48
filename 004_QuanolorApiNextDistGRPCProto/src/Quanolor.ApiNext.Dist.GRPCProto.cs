/*
 * Defines four protocol buffer messages for the quote feed: a per-security ticket, a request that
 * carries a command and a list of tickets, a single element value, and a response that carries a
 * list of those values. Sending takes a message through CalculateSize and WriteTo; receiving goes
 * through the static Parser, which builds an empty instance and fills it with
 * MergeFrom(CodedInputStream). Nested tickets and element values are read and written through
 * static field codecs that call the inner type's own Parser and WriteTo. A field holding its
 * default value (the None enum member, zero, or a zero-length string) is never written, so after
 * parsing it looks the same as a field that was never sent. Each class's Descriptor reads one
 * entry from a shared file descriptor, picked by position.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {
#region Messages
/// <summary>
/// One security to quote: a symbol, an exchange, an element group and a list of element ids.
/// QuotesRequest carries a list of these, each written as a nested, length-prefixed message.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class QuotesTicket : pb::IMessage<QuotesTicket>
{
    /// <summary>
    /// Shared by every caller and by QuotesRequest's ticket codec. Each parse creates a fresh
    /// instance from the lambda and then runs MergeFrom(CodedInputStream) on it.
    /// </summary>
    private static readonly pb::MessageParser<QuotesTicket> _parser = new pb::MessageParser<QuotesTicket>(() => new QuotesTicket());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QuotesTicket> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 0 ties this class to the first message type in the shared file descriptor. The
      // other classes use positions 1 to 3, so the four indexes must stay in step with that
      // descriptor's order.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesTicket() {
    }

    /// <summary>
    /// Copies the three scalar fields and clones the id list into a new RepeatedField. Adding to or
    /// clearing the copy's list then leaves the source's list unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesTicket(QuotesTicket other) : this() {
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      elementGroup_ = other.elementGroup_;
      elementIdList_ = other.elementIdList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesTicket Clone() {
      return new QuotesTicket(this);
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 1;
    /// <summary>
    /// Starts as a zero-length string, never null. The setter below rejects null, so the Length
    /// checks in WriteTo, CalculateSize, GetHashCode and MergeFrom never meet a null.
    /// </summary>
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null and otherwise
        // returns the value unchanged.
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Exchange" field.</summary>
    public const int ExchangeFieldNumber = 2;
    /// <summary>
    /// UnknownExchange (0) is the default and also serves as "not set": WriteTo skips it, and MergeFrom will
    /// not copy it over an existing value.
    /// </summary>
    private global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum exchange_ = global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum Exchange {
      get { return exchange_; }
      set {
        // No range check. Any number cast to ExchangeEnum is kept and sent as that number.
        exchange_ = value;
      }
    }

    /// <summary>Field number for the "ElementGroup" field.</summary>
    public const int ElementGroupFieldNumber = 3;
    private global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum elementGroup_ = global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum.UnknownElementGroup;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum ElementGroup {
      get { return elementGroup_; }
      set {
        elementGroup_ = value;
      }
    }

    /// <summary>Field number for the "ElementIdList" field.</summary>
    public const int ElementIdListFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left by three, plus wire type 2 (4 &lt;&lt; 3 | 2 = 34). The ids
    /// are therefore written packed: one tag, one byte length, then a varint for each id.
    /// </summary>
    private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum> _repeated_elementIdList_codec
        = pb::FieldCodec.ForEnum(34, x => (int) x, x => (global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum) x);
    /// <summary>
    /// Readonly, so callers change the list's contents with Add or Clear but cannot swap in another
    /// list. The copy constructor and MergeFrom depend on owning this one instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum> elementIdList_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum> ElementIdList {
      get { return elementIdList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as QuotesTicket);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QuotesTicket other) {
      // A null, or an object of another type turned into null by the "as" cast in Equals(object),
      // is never equal.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != in C# compares ordinally, so symbols that differ only in case are not equal.
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (ElementGroup != other.ElementGroup) return false;
      // RepeatedField equality compares count and then each element in order, so [A, B] and [B, A]
      // are not equal.
      if(!elementIdList_.Equals(other.elementIdList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // XORs the hash of each non-default field into a start value of 1. A field left at its
      // default adds nothing, so equal messages always give equal hashes.
      int hash = 1;
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) hash ^= Exchange.GetHashCode();
      if (ElementGroup != global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum.UnknownElementGroup) hash ^= ElementGroup.GetHashCode();
      hash ^= elementIdList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces a JSON rendering for logs and debugging. This string is not the wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writes fields in ascending field-number order and skips defaults. A nested caller needs
      // CalculateSize first, because the length prefix comes before these bytes.
      if (Symbol.Length != 0) {
        // Tag 10 is field 1 with wire type 2, length-delimited (1 << 3 | 2 = 10).
        output.WriteRawTag(10);
        output.WriteString(Symbol);
      }
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        // Tag 16 is field 2 with wire type 0, varint (2 << 3 = 16).
        output.WriteRawTag(16);
        output.WriteEnum((int) Exchange);
      }
      if (ElementGroup != global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum.UnknownElementGroup) {
        // Tag 24 is field 3 as a varint (3 << 3 = 24).
        output.WriteRawTag(24);
        output.WriteEnum((int) ElementGroup);
      }
      // Writes nothing when the list is empty. Otherwise it writes tag 34, the packed byte length,
      // and every id in list order.
      elementIdList_.WriteTo(output, _repeated_elementIdList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Symbol.Length != 0) {
        // One tag byte plus the length prefix and the UTF-8 bytes. For example, "ABC" takes 1 + 1
        // + 3 = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        // An enum value from 0 to 127 takes one varint byte, so this field adds 2. A negative
        // value is sign-extended to 10 varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Exchange);
      }
      if (ElementGroup != global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum.UnknownElementGroup) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ElementGroup);
      }
      // Adds nothing for an empty list. Otherwise it adds the tag, the packed length prefix and
      // each id's varint size.
      size += elementIdList_.CalculateSize(_repeated_elementIdList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QuotesTicket other) {
      // Merging null changes nothing and does not throw.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A merge can replace the symbol but can never clear it
      // back to zero length.
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        Exchange = other.Exchange;
      }
      if (other.ElementGroup != global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum.UnknownElementGroup) {
        ElementGroup = other.ElementGroup;
      }
      // Appends rather than replaces, and keeps duplicates. Merging a ticket whose ids are [B]
      // into one holding [A, B] gives [A, B, B].
      elementIdList_.Add(other.elementIdList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of a nested message's length
      // limit, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are read past and thrown away, so this class does not keep them when it
            // writes the message back out.
            input.SkipLastField();
            break;
          case 10: {
            // Goes through the setter. If field 1 appears more than once, the last occurrence
            // wins.
            Symbol = input.ReadString();
            break;
          }
          case 16: {
            // Casts the raw number without checking it. A value with no matching enum member is
            // kept as that number.
            exchange_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum) input.ReadEnum();
            break;
          }
          case 24: {
            elementGroup_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ElementGroupEnum) input.ReadEnum();
            break;
          }
          // Accepts both encodings of field 4: packed under tag 34 and one varint per id under tag
          // 32 (4 << 3 | 0). Both add to the existing list.
          case 34:
          case 32: {
            elementIdList_.AddEntriesFrom(input, _repeated_elementIdList_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// A quote command plus the tickets it applies to. The tickets travel as nested QuotesTicket
  /// messages under field 2.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuotesRequest : pb::IMessage<QuotesRequest>
  {
    private static readonly pb::MessageParser<QuotesRequest> _parser = new pb::MessageParser<QuotesRequest>(() => new QuotesRequest());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QuotesRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 1 in the shared file descriptor's message types.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesRequest(QuotesRequest other) : this() {
      command_ = other.command_;
      // The cloned list holds tickets of its own, so later changes to the copy's list do not reach
      // this instance.
      quotesTickets_ = other.quotesTickets_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesRequest Clone() {
      return new QuotesRequest(this);
    }

    /// <summary>Field number for the "Command" field.</summary>
    public const int CommandFieldNumber = 1;
    private global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum command_ = global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum.UnknownCommand;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum Command {
      get { return command_; }
      set {
        command_ = value;
      }
    }

    /// <summary>Field number for the "QuotesTickets" field.</summary>
    public const int QuotesTicketsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited (2 &lt;&lt; 3 | 2 = 18). Each ticket goes out as its own
    /// tag, a length prefix and its bytes, and is read back with QuotesTicket.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesTicket> _repeated_quotesTickets_codec
        = pb::FieldCodec.ForMessage(18, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesTicket.Parser);
    private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesTicket> quotesTickets_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesTicket>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesTicket> QuotesTickets {
      get { return quotesTickets_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as QuotesRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QuotesRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Command != other.Command) return false;
      // Compares tickets pairwise in order, using QuotesTicket.Equals.
      if(!quotesTickets_.Equals(other.quotesTickets_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (Command != global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum.UnknownCommand) hash ^= Command.GetHashCode();
      hash ^= quotesTickets_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // UnknownCommand is the default, so it is never written. A request without a
      // command reads back the same as one that sets it to UnknownCommand.
      if (Command != global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum.UnknownCommand) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Command);
      }
      // Writes one tag-18 entry for each ticket. A ticket with every field at its default still
      // takes 2 bytes: its tag and a zero length.
      quotesTickets_.WriteTo(output, _repeated_quotesTickets_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Command != global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum.UnknownCommand) {
        // Tag byte plus the command's varint.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Command);
      }
      size += quotesTickets_.CalculateSize(_repeated_quotesTickets_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QuotesRequest other) {
      if (other == null) {
        return;
      }
      if (other.Command != global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum.UnknownCommand) {
        Command = other.Command;
      }
      // Appends the other request's tickets after this request's own, so merging the same request
      // twice lists each ticket twice.
      quotesTickets_.Add(other.quotesTickets_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            command_ = (global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequestCommandEnum) input.ReadEnum();
            break;
          }
          case 18: {
            // Each tag-18 occurrence adds one ticket, decoded by QuotesTicket.MergeFrom within
            // that entry's length. Repeated tags therefore build up the list in order.
            quotesTickets_.AddEntriesFrom(input, _repeated_quotesTickets_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// One data element value for one security and exchange, with a symbol type and a 64-bit
  /// StartTick. QuotesResponse carries a list of these.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuotesElementData : pb::IMessage<QuotesElementData>
  {
    private static readonly pb::MessageParser<QuotesElementData> _parser = new pb::MessageParser<QuotesElementData>(() => new QuotesElementData());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QuotesElementData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 2 in the shared file descriptor's message types.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesElementData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesElementData(QuotesElementData other) : this() {
      // All six fields are values or strings, so a field-by-field copy is enough. There is no list
      // to clone.
      elementSymbolType_ = other.elementSymbolType_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      elementId_ = other.elementId_;
      value_ = other.value_;
      startTick_ = other.startTick_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesElementData Clone() {
      return new QuotesElementData(this);
    }

    /// <summary>Field number for the "ElementSymbolType" field.</summary>
    public const int ElementSymbolTypeFieldNumber = 1;
    /// <summary>
    /// The default is UnknownSymbolType (0), which is never written.
    /// </summary>
    private global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum elementSymbolType_ = global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum.UnknownSymbolType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum ElementSymbolType {
      get { return elementSymbolType_; }
      set {
        elementSymbolType_ = value;
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 2;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Exchange" field.</summary>
    public const int ExchangeFieldNumber = 3;
    private global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum exchange_ = global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum Exchange {
      get { return exchange_; }
      set {
        exchange_ = value;
      }
    }

    /// <summary>Field number for the "ElementId" field.</summary>
    public const int ElementIdFieldNumber = 4;
    private global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum elementId_ = global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum.UnknownElement;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum ElementId {
      get { return elementId_; }
      set {
        elementId_ = value;
      }
    }

    /// <summary>Field number for the "Value" field.</summary>
    public const int ValueFieldNumber = 5;
    /// <summary>
    /// Carries the element's value as text, whatever the element's type. A zero-length Value is not
    /// written.
    /// </summary>
    private string value_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Value {
      get { return value_; }
      set {
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "StartTick" field.</summary>
    public const int StartTickFieldNumber = 6;
    /// <summary>
    /// Defaults to 0. A zero tick is not written, so 0 means both "zero" and "not sent".
    /// </summary>
    private long startTick_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long StartTick {
      get { return startTick_; }
      set {
        startTick_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as QuotesElementData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QuotesElementData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares all six fields. The strings are compared ordinally, as in QuotesTicket.
      if (ElementSymbolType != other.ElementSymbolType) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (ElementId != other.ElementId) return false;
      if (Value != other.Value) return false;
      if (StartTick != other.StartTick) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // The default test for this field is against UnknownSymbolType, matching the field initializer, so an
      // untouched instance hashes to 1.
      if (ElementSymbolType != global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum.UnknownSymbolType) hash ^= ElementSymbolType.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) hash ^= Exchange.GetHashCode();
      if (ElementId != global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum.UnknownElement) hash ^= ElementId.GetHashCode();
      if (Value.Length != 0) hash ^= Value.GetHashCode();
      if (StartTick != 0L) hash ^= StartTick.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 8 is field 1 as a varint. A message whose ElementSymbolType is UnknownSymbolType and whose other
      // fields are at their defaults serializes to zero bytes.
      if (ElementSymbolType != global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum.UnknownSymbolType) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ElementSymbolType);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Symbol);
      }
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        output.WriteRawTag(24);
        output.WriteEnum((int) Exchange);
      }
      if (ElementId != global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum.UnknownElement) {
        // Tag 32 is field 4 as a varint (4 << 3 = 32). In this message it is a single element id,
        // not a list.
        output.WriteRawTag(32);
        output.WriteEnum((int) ElementId);
      }
      if (Value.Length != 0) {
        // Tag 42 is field 5, length-delimited (5 << 3 | 2 = 42).
        output.WriteRawTag(42);
        output.WriteString(Value);
      }
      if (StartTick != 0L) {
        output.WriteRawTag(48);
        // Tag 48 is field 6 as a varint (6 << 3 = 48). The tick is written as a plain int64
        // varint, not zigzag-encoded.
        output.WriteInt64(StartTick);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ElementSymbolType != global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum.UnknownSymbolType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ElementSymbolType);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Exchange);
      }
      if (ElementId != global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum.UnknownElement) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ElementId);
      }
      if (Value.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
      }
      if (StartTick != 0L) {
        // A positive tick below 128 takes one varint byte, so this field adds 2. A negative tick
        // always takes 10 varint bytes, so it adds 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(StartTick);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QuotesElementData other) {
      if (other == null) {
        return;
      }
      // Because UnknownSymbolType is the default, merging can never set ElementSymbolType back to
      // UnknownSymbolType once it has been changed.
      if (other.ElementSymbolType != global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum.UnknownSymbolType) {
        ElementSymbolType = other.ElementSymbolType;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Exchange != global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum.UnknownExchange) {
        Exchange = other.Exchange;
      }
      if (other.ElementId != global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum.UnknownElement) {
        ElementId = other.ElementId;
      }
      if (other.Value.Length != 0) {
        Value = other.Value;
      }
      if (other.StartTick != 0L) {
        StartTick = other.StartTick;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            // Stored without any range check, like the other enum fields.
            elementSymbolType_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ElementSymbolTypeEnum) input.ReadEnum();
            break;
          }
          case 18: {
            // Symbol and Value go through their setters. If a tag repeats, the later value
            // replaces the earlier one.
            Symbol = input.ReadString();
            break;
          }
          case 24: {
            exchange_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ExchangeEnum) input.ReadEnum();
            break;
          }
          case 32: {
            elementId_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ElementIdEnum) input.ReadEnum();
            break;
          }
          case 42: {
            Value = input.ReadString();
            break;
          }
          case 48: {
            // StartTick is read through its property. That setter stores the value with no check.
            StartTick = input.ReadInt64();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// The server's reply: a response type, a disconnect reason, a quote count and the element values
  /// in ElementDataList.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class QuotesResponse : pb::IMessage<QuotesResponse>
  {
    private static readonly pb::MessageParser<QuotesResponse> _parser = new pb::MessageParser<QuotesResponse>(() => new QuotesResponse());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<QuotesResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // Position 3 in the shared file descriptor's message types.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesResponse(QuotesResponse other) : this() {
      responseType_ = other.responseType_;
      disconnectReason_ = other.disconnectReason_;
      numberOfQuotes_ = other.numberOfQuotes_;
      // Clones the list of element values so the copy can be changed without touching this
      // instance.
      elementDataList_ = other.elementDataList_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public QuotesResponse Clone() {
      return new QuotesResponse(this);
    }

    /// <summary>Field number for the "ResponseType" field.</summary>
    public const int ResponseTypeFieldNumber = 1;
    private global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum responseType_ = global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.UnknownType;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum ResponseType {
      get { return responseType_; }
      set {
        responseType_ = value;
      }
    }

    /// <summary>Field number for the "DisconnectReason" field.</summary>
    public const int DisconnectReasonFieldNumber = 2;
    private global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum disconnectReason_ = global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum.UnknownReason;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum DisconnectReason {
      get { return disconnectReason_; }
      set {
        disconnectReason_ = value;
      }
    }

    /// <summary>Field number for the "NumberOfQuotes" field.</summary>
    public const int NumberOfQuotesFieldNumber = 3;
    /// <summary>
    /// Set on its own. Nothing in this class keeps it equal to ElementDataList.Count.
    /// </summary>
    private int numberOfQuotes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int NumberOfQuotes {
      get { return numberOfQuotes_; }
      set {
        numberOfQuotes_ = value;
      }
    }

    /// <summary>Field number for the "ElementDataList" field.</summary>
    public const int ElementDataListFieldNumber = 4;
    private static readonly pb::FieldCodec<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesElementData> _repeated_elementDataList_codec
        = pb::FieldCodec.ForMessage(34, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesElementData.Parser);
    private readonly pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesElementData> elementDataList_ = new pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesElementData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public pbc::RepeatedField<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesElementData> ElementDataList {
      get { return elementDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as QuotesResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(QuotesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ResponseType != other.ResponseType) return false;
      if (DisconnectReason != other.DisconnectReason) return false;
      if (NumberOfQuotes != other.NumberOfQuotes) return false;
      if(!elementDataList_.Equals(other.elementDataList_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      if (ResponseType != global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.UnknownType) hash ^= ResponseType.GetHashCode();
      if (DisconnectReason != global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum.UnknownReason) hash ^= DisconnectReason.GetHashCode();
      // Zero counts are skipped, like the other defaults. A response with no fields set hashes to
      // 1 XOR the empty list's hash.
      if (NumberOfQuotes != 0) hash ^= NumberOfQuotes.GetHashCode();
      hash ^= elementDataList_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (ResponseType != global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.UnknownType) {
        output.WriteRawTag(8);
        output.WriteEnum((int) ResponseType);
      }
      if (DisconnectReason != global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum.UnknownReason) {
        // Tag 16 is field 2 as a varint. The default UnknownReason is not written.
        output.WriteRawTag(16);
        output.WriteEnum((int) DisconnectReason);
      }
      if (NumberOfQuotes != 0) {
        output.WriteRawTag(24);
        // Tag 24 is field 3. WriteInt32 sign-extends negative counts, so -1 takes 10 varint bytes
        // while 5 takes one.
        output.WriteInt32(NumberOfQuotes);
      }
      // Writes each element value under tag 34, in list order.
      elementDataList_.WriteTo(output, _repeated_elementDataList_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (ResponseType != global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.UnknownType) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ResponseType);
      }
      if (DisconnectReason != global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum.UnknownReason) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DisconnectReason);
      }
      if (NumberOfQuotes != 0) {
        // Tag byte plus the count's varint, for example 1 + 1 = 2 for a count of 100.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumberOfQuotes);
      }
      size += elementDataList_.CalculateSize(_repeated_elementDataList_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(QuotesResponse other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      if (other.ResponseType != global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum.UnknownType) {
        ResponseType = other.ResponseType;
      }
      if (other.DisconnectReason != global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum.UnknownReason) {
        DisconnectReason = other.DisconnectReason;
      }
      // A zero count in the other response leaves this count as it is. A merge can raise or lower
      // a non-zero count but cannot reset it to 0.
      if (other.NumberOfQuotes != 0) {
        NumberOfQuotes = other.NumberOfQuotes;
      }
      // Appends the other response's element values after this response's own, in order.
      elementDataList_.Add(other.elementDataList_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 8: {
            responseType_ = (global::Quanolor.ApiNext.Dist.GRPCProto.ResponseTypeEnum) input.ReadEnum();
            break;
          }
          case 16: {
            disconnectReason_ = (global::Quanolor.ApiNext.Dist.GRPCProto.DisconnectReasonEnum) input.ReadEnum();
            break;
          }
          case 24: {
            // The count is assigned through the property. If tag 24 repeats, the last value wins.
            NumberOfQuotes = input.ReadInt32();
            break;
          }
          case 34: {
            // Each tag-34 entry is decoded by QuotesElementData.MergeFrom and appended, so the
            // list keeps the order the entries arrive in.
            elementDataList_.AddEntriesFrom(input, _repeated_elementDataList_codec);
            break;
          }
        }
      }
    }

  }

#endregion
}

#endregion Designer generated code
