/*
 * Holds one fill record as a proto3-style message in which every field starts at its default of ""
 * or 0, and only fields that differ from that default are hashed, written, sized or merged.
 * Parsing runs through the static parser: it creates an empty instance and feeds the input stream
 * to MergeFrom, which dispatches on each wire tag. Serialization calls CalculateSize and WriteTo,
 * which must stay in step field for field, since the byte count from one sizes the buffer the
 * other fills. Equality compares every field by value, so a clone and a round-tripped copy both
 * compare equal to the source.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Quanolor.ApiNext.Dist.GRPCProto
{
  /// <summary>
  /// Sealed, with all state in seventeen private fields, each set only through its property or the
  /// copy constructor.
  /// </summary>
  public sealed class ExecutionInfo : pb::IMessage<ExecutionInfo> {
    /// <summary>
    /// The factory passed here gives the parser a fresh empty instance for every parse, so results
    /// never share state with earlier ones.
    /// </summary>
    private static readonly pb::MessageParser<ExecutionInfo> _parser = new pb::MessageParser<ExecutionInfo>(() => new ExecutionInfo());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ExecutionInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 picks this message out of the list of message types in the reflection descriptor;
      // if message declarations in the schema are reordered, this index must move with them.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionInfo(ExecutionInfo other) : this() {
      // A plain field-by-field copy is a full deep copy here because every field is a value type
      // or an immutable .NET string; adding a mutable field would need its own copy step.
      executionId_ = other.executionId_;
      orderId_ = other.orderId_;
      account_ = other.account_;
      accountType_ = other.accountType_;
      symbol_ = other.symbol_;
      exchange_ = other.exchange_;
      securityType_ = other.securityType_;
      systemDay_ = other.systemDay_;
      executionDay_ = other.executionDay_;
      price_ = other.price_;
      qty_ = other.qty_;
      side_ = other.side_;
      cashMargin_ = other.cashMargin_;
      marginTradeType_ = other.marginTradeType_;
      commission_ = other.commission_;
      commissionTax_ = other.commissionTax_;
      seqNum_ = other.seqNum_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ExecutionInfo Clone() {
      // Clone relies on the copy constructor, so a new field must be added there as well or clones
      // will silently drop it.
      return new ExecutionInfo(this);
    }

    /// <summary>Field number for the "ExecutionID" field.</summary>
    public const int ExecutionIdFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null so the Length checks in GetHashCode, WriteTo, CalculateSize
    /// and MergeFrom never meet a null string.
    /// </summary>
    private string executionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string ExecutionId {
      get { return executionId_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule for
        // every string field; clear a field by assigning "".
        executionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "OrderID" field.</summary>
    public const int OrderIdFieldNumber = 2;
    private string orderId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OrderId {
      get { return orderId_; }
      set {
        orderId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Account" field.</summary>
    public const int AccountFieldNumber = 3;
    private string account_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Account {
      get { return account_; }
      set {
        account_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "AccountType" field.</summary>
    public const int AccountTypeFieldNumber = 4;
    private string accountType_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string AccountType {
      get { return accountType_; }
      set {
        accountType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Symbol" field.</summary>
    public const int SymbolFieldNumber = 5;
    private string symbol_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Symbol {
      get { return symbol_; }
      set {
        symbol_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Exchange" field.</summary>
    public const int ExchangeFieldNumber = 6;
    /// <summary>
    /// The integer fields from here on carry plain codes with no range check in this class, so any
    /// int, including negatives, is stored and sent as given.
    /// </summary>
    private int exchange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exchange {
      get { return exchange_; }
      set {
        exchange_ = value;
      }
    }

    /// <summary>Field number for the "SecurityType" field.</summary>
    public const int SecurityTypeFieldNumber = 7;
    private int securityType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SecurityType {
      get { return securityType_; }
      set {
        securityType_ = value;
      }
    }

    /// <summary>Field number for the "SystemDay" field.</summary>
    public const int SystemDayFieldNumber = 8;
    private int systemDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SystemDay {
      get { return systemDay_; }
      set {
        systemDay_ = value;
      }
    }

    /// <summary>Field number for the "ExecutionDay" field.</summary>
    public const int ExecutionDayFieldNumber = 9;
    private int executionDay_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int ExecutionDay {
      get { return executionDay_; }
      set {
        executionDay_ = value;
      }
    }

    /// <summary>Field number for the "Price" field.</summary>
    public const int PriceFieldNumber = 10;
    /// <summary>
    /// Stored as a 32-bit float, so prices that need more than about seven significant digits lose
    /// precision on assignment, before any encoding.
    /// </summary>
    private float price_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Price {
      get { return price_; }
      set {
        price_ = value;
      }
    }

    /// <summary>Field number for the "Qty" field.</summary>
    public const int QtyFieldNumber = 11;
    private int qty_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Qty {
      get { return qty_; }
      set {
        qty_ = value;
      }
    }

    /// <summary>Field number for the "Side" field.</summary>
    public const int SideFieldNumber = 12;
    private int side_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Side {
      get { return side_; }
      set {
        side_ = value;
      }
    }

    /// <summary>Field number for the "CashMargin" field.</summary>
    public const int CashMarginFieldNumber = 13;
    private int cashMargin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CashMargin {
      get { return cashMargin_; }
      set {
        cashMargin_ = value;
      }
    }

    /// <summary>Field number for the "MarginTradeType" field.</summary>
    public const int MarginTradeTypeFieldNumber = 14;
    private int marginTradeType_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MarginTradeType {
      get { return marginTradeType_; }
      set {
        marginTradeType_ = value;
      }
    }

    /// <summary>Field number for the "Commission" field.</summary>
    public const int CommissionFieldNumber = 15;
    private float commission_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Commission {
      get { return commission_; }
      set {
        commission_ = value;
      }
    }

    /// <summary>Field number for the "CommissionTax" field.</summary>
    public const int CommissionTaxFieldNumber = 16;
    private float commissionTax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float CommissionTax {
      get { return commissionTax_; }
      set {
        commissionTax_ = value;
      }
    }

    /// <summary>Field number for the "SeqNum" field.</summary>
    public const int SeqNumFieldNumber = 17;
    private int seqNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SeqNum {
      get { return seqNum_; }
      set {
        seqNum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A null or a non-ExecutionInfo argument becomes null through the as cast and so compares
      // unequal.
      return Equals(other as ExecutionInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ExecutionInfo other) {
      // Null is never equal; the reference check that follows skips the field loop when both sides
      // are the same object.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String comparisons use ordinal value equality, so two distinct but identical strings
      // match.
      if (ExecutionId != other.ExecutionId) return false;
      if (OrderId != other.OrderId) return false;
      if (Account != other.Account) return false;
      if (AccountType != other.AccountType) return false;
      if (Symbol != other.Symbol) return false;
      if (Exchange != other.Exchange) return false;
      if (SecurityType != other.SecurityType) return false;
      if (SystemDay != other.SystemDay) return false;
      if (ExecutionDay != other.ExecutionDay) return false;
      // Floats are compared with exact equality, so prices differing only in the last bit compare
      // unequal.
      if (Price != other.Price) return false;
      if (Qty != other.Qty) return false;
      if (Side != other.Side) return false;
      if (CashMargin != other.CashMargin) return false;
      if (MarginTradeType != other.MarginTradeType) return false;
      if (Commission != other.Commission) return false;
      if (CommissionTax != other.CommissionTax) return false;
      if (SeqNum != other.SeqNum) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Fields at their default are left out of the hash, the same rule WriteTo uses, so a message
      // and its parsed copy hash alike; any two equal messages also get equal hashes.
      int hash = 1;
      // XOR makes the order of fields irrelevant to the hash, but two fields holding equal values
      // can cancel each other's contribution.
      if (ExecutionId.Length != 0) hash ^= ExecutionId.GetHashCode();
      if (OrderId.Length != 0) hash ^= OrderId.GetHashCode();
      if (Account.Length != 0) hash ^= Account.GetHashCode();
      if (AccountType.Length != 0) hash ^= AccountType.GetHashCode();
      if (Symbol.Length != 0) hash ^= Symbol.GetHashCode();
      if (Exchange != 0) hash ^= Exchange.GetHashCode();
      if (SecurityType != 0) hash ^= SecurityType.GetHashCode();
      if (SystemDay != 0) hash ^= SystemDay.GetHashCode();
      if (ExecutionDay != 0) hash ^= ExecutionDay.GetHashCode();
      if (Price != 0F) hash ^= Price.GetHashCode();
      if (Qty != 0) hash ^= Qty.GetHashCode();
      if (Side != 0) hash ^= Side.GetHashCode();
      if (CashMargin != 0) hash ^= CashMargin.GetHashCode();
      if (MarginTradeType != 0) hash ^= MarginTradeType.GetHashCode();
      if (Commission != 0F) hash ^= Commission.GetHashCode();
      if (CommissionTax != 0F) hash ^= CommissionTax.GetHashCode();
      if (SeqNum != 0) hash ^= SeqNum.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives JSON text for logging and debugging; the formatter leaves out default-valued fields,
      // so an empty message prints as {}.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Empty strings and zero numbers are not written at all, and a reader treats an absent field
      // as its default, so a value of 0 and an unset field cannot be told apart.
      if (ExecutionId.Length != 0) {
        // Each raw tag byte is the field number shifted left three bits, combined with the wire
        // type: for example 10 is field 1 with type 2 (length-delimited), and 48 is field 6 with
        // type 0 (varint).
        output.WriteRawTag(10);
        output.WriteString(ExecutionId);
      }
      if (OrderId.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(OrderId);
      }
      if (Account.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Account);
      }
      if (AccountType.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(AccountType);
      }
      if (Symbol.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Symbol);
      }
      if (Exchange != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Exchange);
      }
      if (SecurityType != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(SecurityType);
      }
      if (SystemDay != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(SystemDay);
      }
      if (ExecutionDay != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(ExecutionDay);
      }
      if (Price != 0F) {
        // Price is field 10 with wire type 5, a fixed 4-byte value: (10 << 3) | 5 = 85.
        output.WriteRawTag(85);
        output.WriteFloat(Price);
      }
      if (Qty != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Qty);
      }
      if (Side != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Side);
      }
      if (CashMargin != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(CashMargin);
      }
      if (MarginTradeType != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(MarginTradeType);
      }
      if (Commission != 0F) {
        output.WriteRawTag(125);
        output.WriteFloat(Commission);
      }
      if (CommissionTax != 0F) {
        // Field 16 gives (16 << 3) | 5 = 133, which is above 127, so the tag varint takes two
        // bytes: 0x85 with its continuation bit set, then 1.
        output.WriteRawTag(133, 1);
        output.WriteFloat(CommissionTax);
      }
      if (SeqNum != 0) {
        // Field 17 as a varint gives (17 << 3) | 0 = 136, likewise written as two bytes, 136 and
        // 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(SeqNum);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, with the same skip rules; a mismatch makes the
      // library's buffer sizing fail or truncate output.
      int size = 0;
      if (ExecutionId.Length != 0) {
        // One byte for the tag plus the length prefix and UTF-8 bytes; for example ExecutionId
        // "ABC" adds 1 + (1 + 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ExecutionId);
      }
      if (OrderId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OrderId);
      }
      if (Account.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Account);
      }
      if (AccountType.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccountType);
      }
      if (Symbol.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Symbol);
      }
      if (Exchange != 0) {
        // Negative int32 values are sign-extended to ten varint bytes, so Exchange = -1 adds 1 +
        // 10 = 11 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exchange);
      }
      if (SecurityType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SecurityType);
      }
      if (SystemDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SystemDay);
      }
      if (ExecutionDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(ExecutionDay);
      }
      if (Price != 0F) {
        // Floats are always four fixed bytes after a one-byte tag, whatever their value.
        size += 1 + 4;
      }
      if (Qty != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Qty);
      }
      if (Side != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Side);
      }
      if (CashMargin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(CashMargin);
      }
      if (MarginTradeType != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MarginTradeType);
      }
      if (Commission != 0F) {
        size += 1 + 4;
      }
      if (CommissionTax != 0F) {
        // Fields 16 and 17 add 2 for their two-byte tags, matching the WriteRawTag calls with two
        // arguments in WriteTo.
        size += 2 + 4;
      }
      if (SeqNum != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(SeqNum);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ExecutionInfo other) {
      // Merging from null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values in the other message overwrite this one, so merging can never
      // reset a field to "" or 0; to clear a field, assign it directly.
      if (other.ExecutionId.Length != 0) {
        ExecutionId = other.ExecutionId;
      }
      if (other.OrderId.Length != 0) {
        OrderId = other.OrderId;
      }
      if (other.Account.Length != 0) {
        Account = other.Account;
      }
      if (other.AccountType.Length != 0) {
        AccountType = other.AccountType;
      }
      if (other.Symbol.Length != 0) {
        Symbol = other.Symbol;
      }
      if (other.Exchange != 0) {
        Exchange = other.Exchange;
      }
      if (other.SecurityType != 0) {
        SecurityType = other.SecurityType;
      }
      if (other.SystemDay != 0) {
        SystemDay = other.SystemDay;
      }
      if (other.ExecutionDay != 0) {
        ExecutionDay = other.ExecutionDay;
      }
      if (other.Price != 0F) {
        Price = other.Price;
      }
      if (other.Qty != 0) {
        Qty = other.Qty;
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
      if (other.Commission != 0F) {
        Commission = other.Commission;
      }
      if (other.CommissionTax != 0F) {
        CommissionTax = other.CommissionTax;
      }
      if (other.SeqNum != 0) {
        SeqNum = other.SeqNum;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; fields that appear more
      // than once end with the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags, from newer schemas or mismatched wire types, are skipped and dropped,
            // so they are not kept for re-serialization.
            input.SkipLastField();
            break;
          case 10: {
            // Parsing does not clear the instance first, so fields missing from the input keep
            // whatever value this object already had.
            ExecutionId = input.ReadString();
            break;
          }
          case 18: {
            OrderId = input.ReadString();
            break;
          }
          case 26: {
            Account = input.ReadString();
            break;
          }
          case 34: {
            AccountType = input.ReadString();
            break;
          }
          case 42: {
            Symbol = input.ReadString();
            break;
          }
          case 48: {
            Exchange = input.ReadInt32();
            break;
          }
          case 56: {
            SecurityType = input.ReadInt32();
            break;
          }
          case 64: {
            SystemDay = input.ReadInt32();
            break;
          }
          case 72: {
            ExecutionDay = input.ReadInt32();
            break;
          }
          // The reader decodes the varint tag into one number, so the single-byte 85 written by
          // WriteTo for Price appears here unchanged.
          case 85: {
            Price = input.ReadFloat();
            break;
          }
          case 88: {
            Qty = input.ReadInt32();
            break;
          }
          case 96: {
            Side = input.ReadInt32();
            break;
          }
          case 104: {
            CashMargin = input.ReadInt32();
            break;
          }
          case 112: {
            MarginTradeType = input.ReadInt32();
            break;
          }
          case 125: {
            Commission = input.ReadFloat();
            break;
          }
          // The two bytes 133, 1 written for CommissionTax decode back to the single tag value
          // 133, which is why one case label covers them.
          case 133: {
            CommissionTax = input.ReadFloat();
            break;
          }
          // The two bytes 136, 1 written for SeqNum likewise decode to tag 136.
          case 136: {
            SeqNum = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
