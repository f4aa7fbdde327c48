#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {

  /// <summary>Holder for reflection information generated from Quanolor.ApiNext.Dist.GRPCProto.proto</summary>
  public static class QuanolorApiNextDistGRPCProtoReflection {

    #region Descriptor
    /// <summary>File descriptor for Quanolor.ApiNext.Dist.GRPCProto.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field set by the static constructor. The runtime runs that constructor before
      // this getter is first used, so callers never see the field unset. If decoding failed, every
      // access throws TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor below, and never reassigned after that, so callers
    /// can cache it or compare it by reference.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once, before the first access to any static member of this class. The runtime
    /// serializes it across threads, so concurrent first callers wait rather than build two
    /// descriptors. An exception thrown here is cached by the runtime and leaves the class unusable
    /// afterwards.
    /// </summary>
    static QuanolorApiNextDistGRPCProtoReflection() {
      // The base64 pieces are concatenated into one string before decoding, so the split points
      // carry no meaning and only the joined text matters. The decoded bytes are a serialized file
      // descriptor. Changing, dropping or reordering any piece corrupts it, and
      // Convert.FromBase64String throws FormatException for text whose length or characters are
      // not valid base64.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiRLYWJ1Y29tLkFwaU5leHQuRGlzdC5HUlBDUHJvdG8ucHJvdG8SHmthYnVj",
            "b20uYXBpbmV4dC5kaXN0LmdycGNwcm90byLsAQoMUXVvdGVzVGlja2V0Eg4K",
            "BlN5bWJvbBgBIAEoCRI+CghFeGNoYW5nZRgCIAEoDjIsLmthYnVjb20uYXBp",
            "bmV4dC5kaXN0LmdycGNwcm90by5FeGNoYW5nZUVudW0SRgoMRWxlbWVudEdy",
            "b3VwGAMgASgOMjAua2FidWNvbS5hcGluZXh0LmRpc3QuZ3JwY3Byb3RvLkVs",
            "ZW1lbnRHcm91cEVudW0SRAoNRWxlbWVudElkTGlzdBgEIAMoDjItLmthYnVj",
            "b20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5FbGVtZW50SWRFbnVtIp8BCg1R",
            "dW90ZXNSZXF1ZXN0EkkKB0NvbW1hbmQYASABKA4yOC5rYWJ1Y29tLmFwaW5l",
            "eHQuZGlzdC5ncnBjcHJvdG8uUXVvdGVzUmVxdWVzdENvbW1hbmRFbnVtEkMK",
            "DVF1b3Rlc1RpY2tldHMYAiADKAsyLC5rYWJ1Y29tLmFwaW5leHQuZGlzdC5n",
            "cnBjcHJvdG8uUXVvdGVzVGlja2V0IpkCChFRdW90ZXNFbGVtZW50RGF0YRJQ",
            "ChFFbGVtZW50U3ltYm9sVHlwZRgBIAEoDjI1LmthYnVjb20uYXBpbmV4dC5k",
            "aXN0LmdycGNwcm90by5FbGVtZW50U3ltYm9sVHlwZUVudW0SDgoGU3ltYm9s",
            "GAIgASgJEj4KCEV4Y2hhbmdlGAMgASgOMiwua2FidWNvbS5hcGluZXh0LmRp",
            "c3QuZ3JwY3Byb3RvLkV4Y2hhbmdlRW51bRJACglFbGVtZW50SWQYBCABKA4y",
            "LS5rYWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uRWxlbWVudElkRW51",
            "bRINCgVWYWx1ZRgFIAEoCRIRCglTdGFydFRpY2sYBiABKAMijAIKDlF1b3Rl",
            "c1Jlc3BvbnNlEkYKDFJlc3BvbnNlVHlwZRgBIAEoDjIwLmthYnVjb20uYXBp",
            "bmV4dC5kaXN0LmdycGNwcm90by5SZXNwb25zZVR5cGVFbnVtEk4KEERpc2Nv",
            "bm5lY3RSZWFzb24YAiABKA4yNC5rYWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBj",
            "cHJvdG8uRGlzY29ubmVjdFJlYXNvbkVudW0SFgoOTnVtYmVyT2ZRdW90ZXMY",
            "AyABKAUSSgoPRWxlbWVudERhdGFMaXN0GAQgAygLMjEua2FidWNvbS5hcGlu",
            "ZXh0LmRpc3QuZ3JwY3Byb3RvLlF1b3Rlc0VsZW1lbnREYXRhIqsBChJPcmRl",
            "ck5vdGlmeVJlcXVlc3QSTgoOQ29tbW9kaXR5VHlwZXMYASADKA4yNi5rYWJ1",
            "Y29tLmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uT3JkZXJDb21tb2RpdHlUeXBl",
            "RW51bRIgChhOb3RpZnlPcmRlclN0YXR1c0NoYW5nZWQYAiABKAgSIwobTm90",
            "aWZ5UG9zaXRpb25TdGF0dXNDaGFuZ2VkGAMgASgIIq8CChNPcmRlck5vdGlm",
            "eVJlc3BvbnNlEkYKDFJlc3BvbnNlVHlwZRgBIAEoDjIwLmthYnVjb20uYXBp",
            "bmV4dC5kaXN0LmdycGNwcm90by5SZXNwb25zZVR5cGVFbnVtEk4KEERpc2Nv",
            "bm5lY3RSZWFzb24YAiABKA4yNC5rYWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBj",
            "cHJvdG8uRGlzY29ubmVjdFJlYXNvbkVudW0SOAoFT3JkZXIYAyABKAsyKS5r",
            "YWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uT3JkZXJJbmZvEkYKEFBv",
            "c2l0aW9uSW5mb0xpc3QYBCADKAsyLC5rYWJ1Y29tLmFwaW5leHQuZGlzdC5n",
            "cnBjcHJvdG8uUG9zaXRpb25JbmZvIkEKEE9yZGVyQ2xvc2luZ0luZm8SDwoH",
            "T3JkZXJJZBgBIAEoCRIPCgdJbml0UXR5GAIgASgFEgsKA1F0eRgDIAEoBSKx",
            "AQoPT3JkZXJDbG9zZWRJbmZvEg8KB09yZGVySWQYASABKAkSCwoDUXR5GAIg",
            "ASgFEg0KBVByaWNlGAMgASgCEhMKC0V4ZWN1dGlvbklkGAQgASgJEhYKDk9w",
            "ZW5Db21taXNzaW9uGAUgASgCEhkKEU9wZW5Db21taXNzaW9uVGF4GAYgASgC",
            "EhIKCkNvbW1pc3Npb24YByABKAISFQoNQ29tbWlzc2lvblRheBgIIAEoAiKU",
            "BAoMUG9zaXRpb25JbmZvEhIKClBvc2l0aW9uSWQYASABKAkSEwoLRXhlY3V0",
            "aW9uSWQYAiABKAkSEwoLQWNjb3VudFR5cGUYAyABKAUSDgoGU3ltYm9sGAQg",
            "ASgJEhAKCEV4Y2hhbmdlGAUgASgFEhQKDFNlY3VyaXR5VHlwZRgGIAEoBRIU",
            "CgxFeGVjdXRpb25EYXkYByABKAUSDQoFUHJpY2UYCCABKAISDwoHT3BlblF0",
            "eRgJIAEoBRIRCglMZWF2ZXNRdHkYCiABKAUSDwoHSG9sZFF0eRgLIAEoBRIQ",
            "CghCdXlWYWx1ZRgMIAEoBRIPCgdCdXlTZWxsGA0gASgFEhIKCkNhc2hNYXJn",
            "aW4YDiABKAUSFwoPTWFyZ2luVHJhZGVUeXBlGA8gASgFEhIKCkNvbW1pc3Np",
            "b24YECABKAISFQoNQ29tbWlzc2lvblRheBgRIAEoAhIQCghFeHBlbnNlcxgS",
            "IAEoBRIRCglFeHBpcmVEYXkYEyABKAUSSgoQT3JkZXJDbG9zaW5nTGlzdBgU",
            "IAMoCzIwLmthYnVjb20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5PcmRlckNs",
            "b3NpbmdJbmZvEkgKD09yZGVyQ2xvc2VkTGlzdBgVIAMoCzIvLmthYnVjb20u",
            "YXBpbmV4dC5kaXN0LmdycGNwcm90by5PcmRlckNsb3NlZEluZm8izgIKDUV4",
            "ZWN1dGlvbkluZm8SEwoLRXhlY3V0aW9uSWQYASABKAkSDwoHT3JkZXJJZBgC",
            "IAEoCRIPCgdBY2NvdW50GAMgASgJEhMKC0FjY291bnRUeXBlGAQgASgJEg4K",
            "BlN5bWJvbBgFIAEoCRIQCghFeGNoYW5nZRgGIAEoBRIUCgxTZWN1cml0eVR5",
            "cGUYByABKAUSEQoJU3lzdGVtRGF5GAggASgFEhQKDEV4ZWN1dGlvbkRheRgJ",
            "IAEoBRINCgVQcmljZRgKIAEoAhILCgNRdHkYCyABKAUSDAoEU2lkZRgMIAEo",
            "BRISCgpDYXNoTWFyZ2luGA0gASgFEhcKD01hcmdpblRyYWRlVHlwZRgOIAEo",
            "BRISCgpDb21taXNzaW9uGA8gASgCEhUKDUNvbW1pc3Npb25UYXgYECABKAIS",
            "DgoGU2VxTnVtGBEgASgFIuQBChFUcmlnZ2VyRGV0YWlsSW5mbxIXCg9Ucmln",
            "Z2VyRGV0YWlsSWQYASABKAkSDwoHR3JvdXBJZBgCIAEoBRINCgVTdGF0ZRgD",
            "IAEoCRIPCgdTcmNUeXBlGAQgASgJEg0KBVNyY0lkGAUgASgJEhAKCFNyY1Zh",
            "bHVlGAYgASgCEhEKCVNyY1ZhbHVlMhgHIAEoAhIMCgRTaWduGAggASgJEg8K",
            "B0RzdFR5cGUYCSABKAkSDQoFRHN0SWQYCiABKAkSEAoIRHN0VmFsdWUYCyAB",
            "KAISEQoJRHN0VmFsdWUyGAwgASgCIqwBCgtUcmlnZ2VySW5mbxIRCglUcmln",
            "Z2VySWQYASABKAkSDAoEVHlwZRgCIAEoBRIPCgdSZWNUeXBlGAMgASgJEg0K",
            "BVN0YXRlGAQgASgFEhEKCUJpbmdvVGltZRgFIAEoBRJJCg5UcmlnZ2VyRGV0",
            "YWlscxgGIAMoCzIxLmthYnVjb20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5U",
            "cmlnZ2VyRGV0YWlsSW5mbyKVAgoPT3JkZXJEZXRhaWxJbmZvEhUKDU9yZGVy",
            "RGV0YWlsSWQYASABKAkSDwoHUmVjVHlwZRgCIAEoBRINCgVTdGF0ZRgDIAEo",
            "BRIRCglTeXN0ZW1EYXkYBCABKAUSEQoJUmVqUmVhc29uGAUgASgFEg8KB09y",
            "ZFR5cGUYBiABKAUSDQoFUHJpY2UYByABKAISCwoDUXR5GAggASgFEhIKCkNv",
            "bW1pc3Npb24YCSABKAISFQoNQ29tbWlzc2lvblRheBgKIAEoAhIOCgZTZXFO",
            "dW0YCyABKAUSPQoIVHJpZ2dlcnMYDCADKAsyKy5rYWJ1Y29tLmFwaW5leHQu",
            "ZGlzdC5ncnBjcHJvdG8uVHJpZ2dlckluZm8i5gQKCU9yZGVySW5mbxIPCgdP",
            "cmRlcklkGAEgASgJEg4KBkJyYW5jaBgCIAEoCRIPCgdBY2NvdW50GAMgASgJ",
            "EhEKCVN5c3RlbURheRgEIAEoBRINCgVTdGF0ZRgFIAEoBRIQCghSZWN2VGlt",
            "ZRgGIAEoBRIOCgZTeW1ib2wYByABKAkSEAoIRXhjaGFuZ2UYCCABKAUSFAoM",
            "U2VjdXRpcnlUeXBlGAkgASgFEhQKDEZyb250T3JkVHlwZRgKIAEoBRIPCgdP",
            "cmRUeXBlGAwgASgFEhMKC1RpbWVJbkZvcmNlGA0gASgFEhEKCVJlY3ZQcmlj",
            "ZRgOIAEoAhINCgVQcmljZRgPIAEoAhIRCglQcmljZVR5cGUYECABKAUSDwoH",
            "UmVjdlF0eRgRIAEoBRIQCghPcmRlclF0eRgSIAEoBRIOCgZDdW1RdHkYEyAB",
            "KAUSEAoIQ3VtVmFsdWUYFCABKAISDgoGQ3hsUXR5GBUgASgFEhEKCUxlYXZl",
            "c1F0eRgWIAEoBRIMCgRTaWRlGBcgASgFEhIKCkNhc2hNYXJnaW4YGCABKAUS",
            "FwoPTWFyZ2luVHJhZGVUeXBlGBkgASgFEhEKCURlcml2VHlwZRgaIAEoBRIR",
            "CglFeHBpcmVEYXkYGyABKAUSFwoPSXNBZGp1c3RlZFByaWNlGBwgASgIEg4K",
            "BlNlcU51bRgdIAEoBRIRCglVcGRTZXFOdW0YHiABKAUSRQoMT3JkZXJEZXRh",
            "aWxzGB8gAygLMi8ua2FidWNvbS5hcGluZXh0LmRpc3QuZ3JwY3Byb3RvLk9y",
            "ZGVyRGV0YWlsSW5mbypSChhRdW90ZXNSZXF1ZXN0Q29tbWFuZEVudW0SEwoP",
            "VU5LTk9XTl9DT01NQU5EEAASCgoGUkVHSVNUEAESFQoRUkVHSVNUX0FORF9O",
            "RVdFU1QQAipYChBSZXNwb25zZVR5cGVFbnVtEhAKDFVOS05PV05fVFlQRRAA",
            "EhUKEURBVEFfRElTVFJJQlVUSU9OEAESGwoXRElTQ09OTkVDVF9OT1RJRklD",
            "QVRJT04QAip9ChREaXNjb25uZWN0UmVhc29uRW51bRISCg5VTktOT1dOX1JF",
            "QVNPThAAEhMKD0lMTEVHQUxfUkVRVUVTVBABEhIKDk9VVF9PRl9TRVJWSUNF",
            "EAISDwoLRkFUQUxfRVJST1IQAxIXChNBVVRIT1JJWkFUSU9OX0VSUk9SEAQq",
            "lQEKFk9yZGVyQ29tbW9kaXR5VHlwZUVudW0SGgoWVU5LTk9XTl9DT01NT0RJ",
            "VFlfVFlQRRAAEhgKE0FMTF9DT01NT0RJVFlfVFlQRVMQj04SDwoLT1JERVJf",
            "U1RPQ0sQARIQCgxPUkRFUl9NQVJHSU4QAhIQCgxPUkRFUl9GVVRVUkUQAxIQ",
            "CgxPUkRFUl9PUFRJT04QBCqjAQoVRWxlbWVudFN5bWJvbFR5cGVFbnVtEhcK",
            "E1VOS05PV05fU1lNQk9MX1RZUEUQABIVChBBTExfU1lNQk9MX1RZUEVTEI9O",
            "EhAKDFNZTUJPTF9JTkRFWBABEhAKDFNZTUJPTF9TVE9DSxACEhEKDVNZTUJP",
            "TF9GVVRVUkUQAxIRCg1TWU1CT0xfT1BUSU9OEAQSEAoMU1lNQk9MX0ZPUkVY",
            "EAUqfQoMRXhjaGFuZ2VFbnVtEhQKEFVOS05PV05fRVhDSEFOR0UQABISCg1B",
            "TExfRVhDSEFOR0VTEI9OEgUKAVQQARIFCgFNEAMSBQoBRhAFEgUKAVMQBhIF",
            "CgFPEAISBgoCT0QQFxIGCgJPRRAYEgcKA0NYShBkEgcKA0pOWBBlKpgBChBF",
            "bGVtZW50R3JvdXBFbnVtEhkKFVVOS05PV05fRUxFTUVOVF9HUk9VUBAAEhEK",
            "DEFMTF9FTEVNRU5UUxCPThINCglGT1VSUFJJQ0UQARIHCgNXTUsQAhIHCgNX",
            "RVgQAxIHCgNXU1QQBBIICgRXSVRBEAUSBwoDSVRBEAYSCwoHSVRBRklWRRAH",
            "EgwKCElUQVRIUkVFEAgq6wsKDUVsZW1lbnRJZEVudW0SEwoPVU5LTk9XTl9F",
            "TEVNRU5UEAASCgoGU3ltYm9sEAESEwoPU3ltYm9sU2hvcnROYW1lEAISDAoI",
            "RXhjaGFuZ2UQAxIJCgVQcmljZRAEEg0KCVByaWNlVGltZRAFEhMKD0RheVBy",
            "aWNlQ29tcGFyZRAGEhIKDkRheVByaWNlU3RhdHVzEAcSDwoLQWN0dWFsUHJp",
            "Y2UQCBITCg9BY3R1YWxQcmljZVRpbWUQCRIJCgVDbG9zZRAKEg0KCUNsb3Nl",
            "VGltZRALEgoKBkNoYW5nZRAMEhEKDVBlcmNlbnRDaGFuZ2UQDRIICgRPcGVu",
            "EA4SDAoIT3BlblRpbWUQDxIICgRIaWdoEBASDAoISGlnaFRpbWUQERIHCgNM",
            "b3cQEhILCgdMb3dUaW1lEBMSDQoJRGF5Vm9sdW1lEBQSEQoNRGF5Vm9sdW1l",
            "VGltZRAVEggKBFZXQVAQFhIVChFJbXBsaWVkVm9sYXRpbGl0eRAXEhAKDElt",
            "cGxpZWRHYW1tYRAYEhAKDEltcGxpZWRUaGV0YRAZEg8KC0ltcGxpZWRWZWdh",
            "EBoSEAoMSW1wbGllZERlbHRhEBsSCwoHQXNrU2l6ZRAcEgcKA0FzaxAdEgsK",
            "B0Fza1RpbWUQHhIQCgxBc2tRdW90ZUZsYWcQHxIRCg1Bc2tNYXJrZXRTaXpl",
            "ECASDAoIQXNrU2l6ZTEQIRIMCghBc2tTaXplMhAiEgwKCEFza1NpemUzECMS",
            "DAoIQXNrU2l6ZTQQJBIMCghBc2tTaXplNRAlEgwKCEFza1NpemU2ECYSDAoI",
            "QXNrU2l6ZTcQJxIMCghBc2tTaXplOBAoEgwKCEFza1NpemU5ECkSDQoJQXNr",
            "U2l6ZTEwECoSCAoEQXNrMRArEggKBEFzazIQLBIICgRBc2szEC0SCAoEQXNr",
            "NBAuEggKBEFzazUQLxIICgRBc2s2EDASCAoEQXNrNxAxEggKBEFzazgQMhII",
            "CgRBc2s5EDMSCQoFQXNrMTAQNBILCgdCaWRTaXplEDUSBwoDQmlkEDYSCwoH",
            "QmlkVGltZRA3EhAKDEJpZFF1b3RlRmxhZxA4EhEKDUJpZE1hcmtldFNpemUQ",
            "ORIMCghCaWRTaXplMRA6EgwKCEJpZFNpemUyEDsSDAoIQmlkU2l6ZTMQPBIM",
            "CghCaWRTaXplNBA9EgwKCEJpZFNpemU1ED4SDAoIQmlkU2l6ZTYQPxIMCghC",
            "aWRTaXplNxBAEgwKCEJpZFNpemU4EEESDAoIQmlkU2l6ZTkQQhINCglCaWRT",
            "aXplMTAQQxIICgRCaWQxEEQSCAoEQmlkMhBFEggKBEJpZDMQRhIICgRCaWQ0",
            "EEcSCAoEQmlkNRBIEggKBEJpZDYQSRIICgRCaWQ3EEoSCAoEQmlkOBBLEggK",
            "BEJpZDkQTBIJCgVCaWQxMBBNEggKBE92ZXIQThIJCgVVbmRlchBPEhMKD0V4",
            "ZWN1dGlvblZvbHVtZRBQEgwKCFR1cm5vdmVyEFESDQoJVHJhZGVVbml0EFIS",
            "EwoPQ3VycmVudE1hdHVyaXR5EFMSDAoIRXZlQ2xvc2UQVBIQCgxFdmVDbG9z",
            "ZVRpbWUQVRIRCg1UaWNrU2l6ZUdyb3VwEFYSEgoOUmVndWxhdGlvblR5cGUQ",
            "VxISCg5SZWd1bGF0aW9uVGltZRBYEg0KCU1hcmtldENhcBBZEhQKEEVhcm5p",
            "bmdzUGVyU2hhcmUQWhIUChBEaXZpZGVuZFBlclNoYXJlEFsSCAoEQ1BlchBc",
            "EgcKA1BlchBdEgcKA1BichBeEhIKDlJldHVybk9uRXF1aXR5EF8SFAoQQmFs",
            "YW5jZVNoZWV0RGF0ZRBgEhEKDVllYXJIaWdoUHJpY2UQYRIQCgxZZWFyTG93",
            "UHJpY2UQYhIRCg1MYXN0SGlnaFByaWNlEGMSEAoMTGFzdExvd1ByaWNlEGQS",
            "FgoSQXNrQ3JlZGl0TWVtYWluaW5nEGUSFgoSQmlkQ3JlZGl0TWVtYWluaW5n",
            "EGYy6AQKGVF1b3Rlc0Rpc3RyaWJ1dGlvblNlcnZpY2USdAoPU3RvY2tJbmZv",
            "U3RyZWFtEi0ua2FidWNvbS5hcGluZXh0LmRpc3QuZ3JwY3Byb3RvLlF1b3Rl",
            "c1JlcXVlc3QaLi5rYWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uUXVv",
            "dGVzUmVzcG9uc2UiADABEnUKEEZ1dHVyZUluZm9TdHJlYW0SLS5rYWJ1Y29t",
            "LmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uUXVvdGVzUmVxdWVzdBouLmthYnVj",
            "b20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5RdW90ZXNSZXNwb25zZSIAMAES",
            "dQoQT3B0aW9uSW5mb1N0cmVhbRItLmthYnVjb20uYXBpbmV4dC5kaXN0Lmdy",
            "cGNwcm90by5RdW90ZXNSZXF1ZXN0Gi4ua2FidWNvbS5hcGluZXh0LmRpc3Qu",
            "Z3JwY3Byb3RvLlF1b3Rlc1Jlc3BvbnNlIgAwARJ0Cg9JbmRleEluZm9TdHJl",
            "YW0SLS5rYWJ1Y29tLmFwaW5leHQuZGlzdC5ncnBjcHJvdG8uUXVvdGVzUmVx",
            "dWVzdBouLmthYnVjb20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5RdW90ZXNS",
            "ZXNwb25zZSIAMAEScQoMRlhJbmZvU3RyZWFtEi0ua2FidWNvbS5hcGluZXh0",
            "LmRpc3QuZ3JwY3Byb3RvLlF1b3Rlc1JlcXVlc3QaLi5rYWJ1Y29tLmFwaW5l",
            "eHQuZGlzdC5ncnBjcHJvdG8uUXVvdGVzUmVzcG9uc2UiADABMp0BChhPcmRl",
            "ck5vdGlmaWNhdGlvblNlcnZpY2USgAEKEU9yZGVyTm90aWZ5U3RyZWFtEjIu",
            "a2FidWNvbS5hcGluZXh0LmRpc3QuZ3JwY3Byb3RvLk9yZGVyTm90aWZ5UmVx",
            "dWVzdBozLmthYnVjb20uYXBpbmV4dC5kaXN0LmdycGNwcm90by5PcmRlck5v",
            "dGlmeVJlc3BvbnNlIgAwAUIhqgIeS2FidWNvbS5BcGlOZXh0LkRpc3QuR1JQ",
            "Q1Byb3RvYgZwcm90bzM="));
      // The empty array declares no dependency on other descriptor files. The enum types and
      // message infos are paired with the descriptor's enums and messages by position, so their
      // order must follow the descriptor: eight enums, then fourteen messages from QuotesTicket to
      // OrderInfo. Property names are likewise paired with each message's fields in order;
      // QuotesTicket's four names bind to its first four fields. Each name must equal the C#
      // property exactly as spelled here. The three nulls mean no oneofs, nested enums or nested
      // messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(QuotesRequestCommandEnum), typeof(ResponseTypeEnum), typeof(DisconnectReasonEnum), typeof(OrderCommodityTypeEnum), typeof(ElementSymbolTypeEnum), typeof(ExchangeEnum), typeof(ElementGroupEnum), typeof(ElementIdEnum), }, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(QuotesTicket), QuotesTicket.Parser, new[]{ "Symbol", "Exchange", "ElementGroup", "ElementIdList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QuotesRequest), QuotesRequest.Parser, new[]{ "Command", "QuotesTickets" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QuotesElementData), QuotesElementData.Parser, new[]{ "ElementSymbolType", "Symbol", "Exchange", "ElementId", "Value", "StartTick" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(QuotesResponse), QuotesResponse.Parser, new[]{ "ResponseType", "DisconnectReason", "NumberOfQuotes", "ElementDataList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderNotifyRequest), OrderNotifyRequest.Parser, new[]{ "CommodityTypes", "NotifyOrderStatusChanged", "NotifyPositionStatusChanged" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderNotifyResponse), OrderNotifyResponse.Parser, new[]{ "ResponseType", "DisconnectReason", "Order", "PositionInfoList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderClosingInfo), OrderClosingInfo.Parser, new[]{ "OrderId", "InitQty", "Qty" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderClosedInfo), OrderClosedInfo.Parser, new[]{ "OrderId", "Qty", "Price", "ExecutionId", "OpenCommission", "OpenCommissionTax", "Commission", "CommissionTax" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(PositionInfo), PositionInfo.Parser, new[]{ "PositionId", "ExecutionId", "AccountType", "Symbol", "Exchange", "SecurityType", "ExecutionDay", "Price", "OpenQty", "LeavesQty", "HoldQty", "BuyValue", "BuySell", "CashMargin", "MarginTradeType", "Commission", "CommissionTax", "Expenses", "ExpireDay", "OrderClosingList", "OrderClosedList" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(ExecutionInfo), ExecutionInfo.Parser, new[]{ "ExecutionId", "OrderId", "Account", "AccountType", "Symbol", "Exchange", "SecurityType", "SystemDay", "ExecutionDay", "Price", "Qty", "Side", "CashMargin", "MarginTradeType", "Commission", "CommissionTax", "SeqNum" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(TriggerDetailInfo), TriggerDetailInfo.Parser, new[]{ "TriggerDetailId", "GroupId", "State", "SrcType", "SrcId", "SrcValue", "SrcValue2", "Sign", "DstType", "DstId", "DstValue", "DstValue2" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(TriggerInfo), TriggerInfo.Parser, new[]{ "TriggerId", "Type", "RecType", "State", "BingoTime", "TriggerDetails" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderDetailInfo), OrderDetailInfo.Parser, new[]{ "OrderDetailId", "RecType", "State", "SystemDay", "RejReason", "OrdType", "Price", "Qty", "Commission", "CommissionTax", "SeqNum", "Triggers" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(OrderInfo), OrderInfo.Parser, new[]{ "OrderId", "Branch", "Account", "SystemDay", "State", "RecvTime", "Symbol", "Exchange", "SecutiryType", "FrontOrdType", "OrdType", "TimeInForce", "RecvPrice", "Price", "PriceType", "RecvQty", "OrderQty", "CumQty", "CumValue", "CxlQty", "LeavesQty", "Side", "CashMargin", "MarginTradeType", "DerivType", "ExpireDay", "IsAdjustedPrice", "SeqNum", "UpdSeqNum", "OrderDetails" }, null, null, null)
          }));
    }
    #endregion

  }
  #region Enums
  /// <summary>
  /// リクエストコマンド
  /// </summary>
  public enum QuotesRequestCommandEnum {
    /// <summary>
    /// Proto3 requires zero as the first value. Any field of this type that was never set reads
    /// back as UnknownCommand.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_COMMAND")] UnknownCommand = 0,
    /// <summary>
    /// OriginalName keeps the schema spelling used by JSON formatting and reflection lookups, while
    /// only the number 1 is written in binary messages. Renaming the C# member alone therefore
    /// leaves the wire format unchanged.
    /// </summary>
    [pbr::OriginalName("REGIST")] Regist = 1,
    /// <summary>
    /// A peer that receives a number not listed here keeps it as a raw integer cast to this enum.
    /// Checks should compare against named members rather than assume every value is one of them.
    /// </summary>
    [pbr::OriginalName("REGIST_AND_NEWEST")] RegistAndNewest = 2,
  }

  /// <summary>
  /// レスポンス種別
  /// </summary>
  public enum ResponseTypeEnum {
    /// <summary>
    /// Default for unset fields of this type, so a response that never set its kind reads as
    /// UnknownType rather than as either real kind.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_TYPE")] UnknownType = 0,
    /// <summary>
    /// Value 1 on the wire. Code that branches on the response kind must handle UnknownType and
    /// unlisted numbers as well as the two named kinds.
    /// </summary>
    [pbr::OriginalName("DATA_DISTRIBUTION")] DataDistribution = 1,
    [pbr::OriginalName("DISCONNECT_NOTIFICATION")] DisconnectNotification = 2,
  }

  /// <summary>
  /// 切断理由
  /// </summary>
  public enum DisconnectReasonEnum {
    /// <summary>
    /// Zero default. Because proto3 enum fields carry no presence flag, a reason left unset cannot
    /// be told apart from one explicitly sent as zero.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_REASON")] UnknownReason = 0,
    [pbr::OriginalName("ILLEGAL_REQUEST")] IllegalRequest = 1,
    [pbr::OriginalName("OUT_OF_SERVICE")] OutOfService = 2,
    [pbr::OriginalName("FATAL_ERROR")] FatalError = 3,
    /// <summary>
    /// The highest defined reason; the values run contiguously from 0 to 4.
    /// </summary>
    [pbr::OriginalName("AUTHORIZATION_ERROR")] AuthorizationError = 4,
  }

  /// <summary>
  /// 通知対象商品種別
  /// </summary>
  public enum OrderCommodityTypeEnum {
    /// <summary>
    /// Zero default. AllCommodityTypes is declared next but carries 9999, so declaration order does
    /// not follow numeric order here, and Enum.GetValues lists it last.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_COMMODITY_TYPE")] UnknownCommodityType = 0,
    /// <summary>
    /// デフォルト(全商品種別)
    /// </summary>
    [pbr::OriginalName("ALL_COMMODITY_TYPES")] AllCommodityTypes = 9999,
    /// <summary>
    /// 現物株式
    /// </summary>
    [pbr::OriginalName("ORDER_STOCK")] OrderStock = 1,
    /// <summary>
    /// 信用
    /// </summary>
    [pbr::OriginalName("ORDER_MARGIN")] OrderMargin = 2,
    /// <summary>
    /// 先物
    /// </summary>
    [pbr::OriginalName("ORDER_FUTURE")] OrderFuture = 3,
    /// <summary>
    /// オプション
    /// </summary>
    [pbr::OriginalName("ORDER_OPTION")] OrderOption = 4,
  }

  /// <summary>
  /// 銘柄コード種別
  /// </summary>
  public enum ElementSymbolTypeEnum {
    /// <summary>
    /// Same layout as OrderCommodityTypeEnum: zero default, 9999 for the ALL member, and contiguous
    /// values 1 to 5 for the specific kinds.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_SYMBOL_TYPE")] UnknownSymbolType = 0,
    /// <summary>
    /// 任意(銘柄コードと証券市場を指定)
    /// </summary>
    [pbr::OriginalName("ALL_SYMBOL_TYPES")] AllSymbolTypes = 9999,
    /// <summary>
    /// 指数等
    /// </summary>
    [pbr::OriginalName("SYMBOL_INDEX")] SymbolIndex = 1,
    /// <summary>
    /// 株式銘柄
    /// </summary>
    [pbr::OriginalName("SYMBOL_STOCK")] SymbolStock = 2,
    /// <summary>
    /// 先物銘柄
    /// </summary>
    [pbr::OriginalName("SYMBOL_FUTURE")] SymbolFuture = 3,
    /// <summary>
    /// オプション銘柄
    /// </summary>
    [pbr::OriginalName("SYMBOL_OPTION")] SymbolOption = 4,
    /// <summary>
    /// FX
    /// </summary>
    [pbr::OriginalName("SYMBOL_FOREX")] SymbolForex = 5,
  }

  /// <summary>
  /// 証券市場
  /// </summary>
  public enum ExchangeEnum {
    /// <summary>
    /// Zero default. The named members use 1, 2, 3, 5, 6, 23, 24, 100, 101 and 9999, so the
    /// numbering is sparse and values such as 4 or 7 have no member.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_EXCHANGE")] UnknownExchange = 0,
    /// <summary>
    /// IX指定時のみ
    /// </summary>
    [pbr::OriginalName("ALL_EXCHANGES")] AllExchanges = 9999,
    /// <summary>
    /// Members are declared out of numeric order, with 2 appearing after 3, 5 and 6. Any table
    /// built from this enum should be keyed by value, not by declaration position.
    /// </summary>
    [pbr::OriginalName("T")] T = 1,
    [pbr::OriginalName("M")] M = 3,
    [pbr::OriginalName("F")] F = 5,
    [pbr::OriginalName("S")] S = 6,
    [pbr::OriginalName("O")] O = 2,
    [pbr::OriginalName("OD")] Od = 23,
    [pbr::OriginalName("OE")] Oe = 24,
    [pbr::OriginalName("CXJ")] Cxj = 100,
    [pbr::OriginalName("JNX")] Jnx = 101,
  }

  /// <summary>
  /// 値群
  /// </summary>
  public enum ElementGroupEnum {
    /// <summary>
    /// Zero default for unset groups. The ALL member uses 9999 as in the other enums, and the
    /// specific groups run contiguously from 1 to 8.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_ELEMENT_GROUP")] UnknownElementGroup = 0,
    /// <summary>
    /// 値の種類によらず、選択した銘柄/市場で配信できる値全て与えます。
    /// </summary>
    [pbr::OriginalName("ALL_ELEMENTS")] AllElements = 9999,
    /// <summary>
    /// 基本値(Symbol,SymbolShortName,Exchange,Price,PriceTime,DayPriceCompare,DayPriceStatus)
    /// </summary>
    [pbr::OriginalName("FOURPRICE")] Fourprice = 1,
    /// <summary>
    /// 前日値(Symbol,SymbolShortName,Exchange,Close,CloseTime,Change,PercentChange)
    /// </summary>
    [pbr::OriginalName("WMK")] Wmk = 2,
    /// <summary>
    /// Where a neighbouring group's summary lists element names, those names are ElementIdEnum
    /// members. The Fourprice list is values 1 to 7, the Wmk list is 1, 2, 3 and 10 to 13, and the
    /// Wst list is 1, 2, 3 and 20 to 22.
    /// </summary>
    [pbr::OriginalName("WEX")] Wex = 3,
    /// <summary>
    /// 日通し出来高(Symbol,SymbolShortName,Exchange,DayVolume,DayVolumeTime,VWAP)
    /// </summary>
    [pbr::OriginalName("WST")] Wst = 4,
    /// <summary>
    /// 板情報全て(ask,bid)
    /// </summary>
    [pbr::OriginalName("WITA")] Wita = 5,
    /// <summary>
    /// Ita, Itafive and Itathree take 6, 7 and 8, directly after Wita at 5.
    /// </summary>
    [pbr::OriginalName("ITA")] Ita = 6,
    [pbr::OriginalName("ITAFIVE")] Itafive = 7,
    /// <summary>
    /// The highest specific group value. A received number from 9 to 9998 is not a member and
    /// passes through as an undefined enum value.
    /// </summary>
    [pbr::OriginalName("ITATHREE")] Itathree = 8,
  }

  /// <summary>
  /// 値コード
  /// </summary>
  public enum ElementIdEnum {
    /// <summary>
    /// Zero default. The named codes run without gaps from 1 to 102, so every value v in that range
    /// has exactly one member, and checking 1 &lt;= v &lt;= 102 is enough to tell a known code from
    /// an unknown one.
    /// </summary>
    [pbr::OriginalName("UNKNOWN_ELEMENT")] UnknownElement = 0,
    /// <summary>
    /// 銘柄コード
    /// </summary>
    [pbr::OriginalName("Symbol")] Symbol = 1,
    /// <summary>
    /// 銘柄略称
    /// </summary>
    [pbr::OriginalName("SymbolShortName")] SymbolShortName = 2,
    /// <summary>
    /// 市場
    /// </summary>
    [pbr::OriginalName("Exchange")] Exchange = 3,
    /// <summary>
    /// 現在値
    /// </summary>
    [pbr::OriginalName("Price")] Price = 4,
    /// <summary>
    /// 現在値時刻
    /// </summary>
    [pbr::OriginalName("PriceTime")] PriceTime = 5,
    /// <summary>
    /// 現在値始値比較
    /// </summary>
    [pbr::OriginalName("DayPriceCompare")] DayPriceCompare = 6,
    /// <summary>
    /// 本日気配
    /// </summary>
    [pbr::OriginalName("DayPriceStatus")] DayPriceStatus = 7,
    /// <summary>
    /// 本日終値
    /// </summary>
    [pbr::OriginalName("ActualPrice")] ActualPrice = 8,
    /// <summary>
    /// 本日終値確定時刻
    /// </summary>
    [pbr::OriginalName("ActualPriceTime")] ActualPriceTime = 9,
    /// <summary>
    /// 前日終値
    /// </summary>
    [pbr::OriginalName("Close")] Close = 10,
    /// <summary>
    /// 前日終値日付
    /// </summary>
    [pbr::OriginalName("CloseTime")] CloseTime = 11,
    /// <summary>
    /// 前日比
    /// </summary>
    [pbr::OriginalName("Change")] Change = 12,
    /// <summary>
    /// 騰落率
    /// </summary>
    [pbr::OriginalName("PercentChange")] PercentChange = 13,
    /// <summary>
    /// 本日始値
    /// </summary>
    [pbr::OriginalName("Open")] Open = 14,
    /// <summary>
    /// 本日始値時刻
    /// </summary>
    [pbr::OriginalName("OpenTime")] OpenTime = 15,
    /// <summary>
    /// 本日高値
    /// </summary>
    [pbr::OriginalName("High")] High = 16,
    /// <summary>
    /// 本日高値値更新時刻
    /// </summary>
    [pbr::OriginalName("HighTime")] HighTime = 17,
    /// <summary>
    /// 本日安値
    /// </summary>
    [pbr::OriginalName("Low")] Low = 18,
    /// <summary>
    /// 本日安値値更新時刻
    /// </summary>
    [pbr::OriginalName("LowTime")] LowTime = 19,
    /// <summary>
    /// 本日売買高
    /// </summary>
    [pbr::OriginalName("DayVolume")] DayVolume = 20,
    /// <summary>
    /// 本日売買高更新時刻
    /// </summary>
    [pbr::OriginalName("DayVolumeTime")] DayVolumeTime = 21,
    /// <summary>
    /// 売買高加重平均価格
    /// </summary>
    [pbr::OriginalName("VWAP")] Vwap = 22,
    /// <summary>
    /// ImpliedVolatility through ImpliedDelta take 23 to 27, filling the span between Vwap at 22
    /// and AskSize at 28 so the run stays contiguous.
    /// </summary>
    [pbr::OriginalName("ImpliedVolatility")] ImpliedVolatility = 23,
    [pbr::OriginalName("ImpliedGamma")] ImpliedGamma = 24,
    [pbr::OriginalName("ImpliedTheta")] ImpliedTheta = 25,
    [pbr::OriginalName("ImpliedVega")] ImpliedVega = 26,
    /// <summary>
    /// The ask and bid ladders that follow use fixed offsets for n from 1 to 10: AskSize n is 32 +
    /// n, Ask n is 42 + n, BidSize n is 57 + n and Bid n is 67 + n. For level 3 that gives 35, 45,
    /// 60 and 70. Each side spans 25 codes with the same layout (ask 28 to 52, bid 53 to 77), so a
    /// bid code equals its matching ask code plus 25; for example, AskTime is 30 and BidTime is 55.
    /// </summary>
    [pbr::OriginalName("ImpliedDelta")] ImpliedDelta = 27,
    /// <summary>
    /// 売気配数量
    /// </summary>
    [pbr::OriginalName("AskSize")] AskSize = 28,
    /// <summary>
    /// 売気配値段
    /// </summary>
    [pbr::OriginalName("Ask")] Ask = 29,
    /// <summary>
    /// 売気配更新時刻
    /// </summary>
    [pbr::OriginalName("AskTime")] AskTime = 30,
    /// <summary>
    /// 売気配フラグ
    /// </summary>
    [pbr::OriginalName("AskQuoteFlag")] AskQuoteFlag = 31,
    /// <summary>
    /// 名証ネーションリリーフ状態フラグ
    /// </summary>
    [pbr::OriginalName("AskMarketSize")] AskMarketSize = 32,
    /// <summary>
    /// 売気配数量1
    /// </summary>
    [pbr::OriginalName("AskSize1")] AskSize1 = 33,
    /// <summary>
    /// 売気配数量2
    /// </summary>
    [pbr::OriginalName("AskSize2")] AskSize2 = 34,
    /// <summary>
    /// 売気配数量3
    /// </summary>
    [pbr::OriginalName("AskSize3")] AskSize3 = 35,
    /// <summary>
    /// 売気配数量4
    /// </summary>
    [pbr::OriginalName("AskSize4")] AskSize4 = 36,
    /// <summary>
    /// 売気配数量5
    /// </summary>
    [pbr::OriginalName("AskSize5")] AskSize5 = 37,
    /// <summary>
    /// 売気配数量6
    /// </summary>
    [pbr::OriginalName("AskSize6")] AskSize6 = 38,
    /// <summary>
    /// 売気配数量7
    /// </summary>
    [pbr::OriginalName("AskSize7")] AskSize7 = 39,
    /// <summary>
    /// 売気配数量8
    /// </summary>
    [pbr::OriginalName("AskSize8")] AskSize8 = 40,
    /// <summary>
    /// 売気配数量9
    /// </summary>
    [pbr::OriginalName("AskSize9")] AskSize9 = 41,
    /// <summary>
    /// 売気配数量10
    /// </summary>
    [pbr::OriginalName("AskSize10")] AskSize10 = 42,
    /// <summary>
    /// 売気配値段1
    /// </summary>
    [pbr::OriginalName("Ask1")] Ask1 = 43,
    /// <summary>
    /// 売気配値段2
    /// </summary>
    [pbr::OriginalName("Ask2")] Ask2 = 44,
    /// <summary>
    /// 売気配値段3
    /// </summary>
    [pbr::OriginalName("Ask3")] Ask3 = 45,
    /// <summary>
    /// 売気配値段4
    /// </summary>
    [pbr::OriginalName("Ask4")] Ask4 = 46,
    /// <summary>
    /// 売気配値段5
    /// </summary>
    [pbr::OriginalName("Ask5")] Ask5 = 47,
    /// <summary>
    /// 売気配値段6
    /// </summary>
    [pbr::OriginalName("Ask6")] Ask6 = 48,
    /// <summary>
    /// 売気配値段7
    /// </summary>
    [pbr::OriginalName("Ask7")] Ask7 = 49,
    /// <summary>
    /// 売気配値段8
    /// </summary>
    [pbr::OriginalName("Ask8")] Ask8 = 50,
    /// <summary>
    /// 売気配値段9
    /// </summary>
    [pbr::OriginalName("Ask9")] Ask9 = 51,
    /// <summary>
    /// 売気配値段10
    /// </summary>
    [pbr::OriginalName("Ask10")] Ask10 = 52,
    /// <summary>
    /// 買気配数量
    /// </summary>
    [pbr::OriginalName("BidSize")] BidSize = 53,
    /// <summary>
    /// 買気配値段
    /// </summary>
    [pbr::OriginalName("Bid")] Bid = 54,
    /// <summary>
    /// 買気配更新時刻
    /// </summary>
    [pbr::OriginalName("BidTime")] BidTime = 55,
    /// <summary>
    /// 買気配フラグ
    /// </summary>
    [pbr::OriginalName("BidQuoteFlag")] BidQuoteFlag = 56,
    /// <summary>
    /// 名証ネーションリリーフ状態フラグ
    /// </summary>
    [pbr::OriginalName("BidMarketSize")] BidMarketSize = 57,
    /// <summary>
    /// 買気配数量1
    /// </summary>
    [pbr::OriginalName("BidSize1")] BidSize1 = 58,
    /// <summary>
    /// 買気配数量2
    /// </summary>
    [pbr::OriginalName("BidSize2")] BidSize2 = 59,
    /// <summary>
    /// 買気配数量3
    /// </summary>
    [pbr::OriginalName("BidSize3")] BidSize3 = 60,
    /// <summary>
    /// 買気配数量4
    /// </summary>
    [pbr::OriginalName("BidSize4")] BidSize4 = 61,
    /// <summary>
    /// 買気配数量5
    /// </summary>
    [pbr::OriginalName("BidSize5")] BidSize5 = 62,
    /// <summary>
    /// 買気配数量6
    /// </summary>
    [pbr::OriginalName("BidSize6")] BidSize6 = 63,
    /// <summary>
    /// 買気配数量7
    /// </summary>
    [pbr::OriginalName("BidSize7")] BidSize7 = 64,
    /// <summary>
    /// 買気配数量8
    /// </summary>
    [pbr::OriginalName("BidSize8")] BidSize8 = 65,
    /// <summary>
    /// 買気配数量9
    /// </summary>
    [pbr::OriginalName("BidSize9")] BidSize9 = 66,
    /// <summary>
    /// 買気配数量10
    /// </summary>
    [pbr::OriginalName("BidSize10")] BidSize10 = 67,
    /// <summary>
    /// 買気配値段1
    /// </summary>
    [pbr::OriginalName("Bid1")] Bid1 = 68,
    /// <summary>
    /// 買気配値段2
    /// </summary>
    [pbr::OriginalName("Bid2")] Bid2 = 69,
    /// <summary>
    /// 買気配値段3
    /// </summary>
    [pbr::OriginalName("Bid3")] Bid3 = 70,
    /// <summary>
    /// 買気配値段4
    /// </summary>
    [pbr::OriginalName("Bid4")] Bid4 = 71,
    /// <summary>
    /// 買気配値段5
    /// </summary>
    [pbr::OriginalName("Bid5")] Bid5 = 72,
    /// <summary>
    /// 買気配値段6
    /// </summary>
    [pbr::OriginalName("Bid6")] Bid6 = 73,
    /// <summary>
    /// 買気配値段7
    /// </summary>
    [pbr::OriginalName("Bid7")] Bid7 = 74,
    /// <summary>
    /// 買気配値段8
    /// </summary>
    [pbr::OriginalName("Bid8")] Bid8 = 75,
    /// <summary>
    /// 買気配値段9
    /// </summary>
    [pbr::OriginalName("Bid9")] Bid9 = 76,
    /// <summary>
    /// 買気配値段10
    /// </summary>
    [pbr::OriginalName("Bid10")] Bid10 = 77,
    /// <summary>
    /// 上値予想
    /// </summary>
    [pbr::OriginalName("Over")] Over = 78,
    /// <summary>
    /// 下値予想
    /// </summary>
    [pbr::OriginalName("Under")] Under = 79,
    /// <summary>
    /// 約定数量
    /// </summary>
    [pbr::OriginalName("ExecutionVolume")] ExecutionVolume = 80,
    /// <summary>
    /// 出来高
    /// </summary>
    [pbr::OriginalName("Turnover")] Turnover = 81,
    /// <summary>
    /// 売買単位
    /// </summary>
    [pbr::OriginalName("TradeUnit")] TradeUnit = 82,
    /// <summary>
    /// 限月表示
    /// </summary>
    [pbr::OriginalName("CurrentMaturity")] CurrentMaturity = 83,
    /// <summary>
    /// 理論値終値
    /// </summary>
    [pbr::OriginalName("EveClose")] EveClose = 84,
    /// <summary>
    /// 理論値終値確定時刻
    /// </summary>
    [pbr::OriginalName("EveCloseTime")] EveCloseTime = 85,
    /// <summary>
    /// 呼値/刻値グループ
    /// </summary>
    [pbr::OriginalName("TickSizeGroup")] TickSizeGroup = 86,
    /// <summary>
    /// 規制(中央値で1:規制中)
    /// </summary>
    [pbr::OriginalName("RegulationType")] RegulationType = 87,
    /// <summary>
    /// 規制時刻
    /// </summary>
    [pbr::OriginalName("RegulationTime")] RegulationTime = 88,
    /// <summary>
    /// 時価総額（百万円）
    /// </summary>
    [pbr::OriginalName("MarketCap")] MarketCap = 89,
    /// <summary>
    /// EarningsPerShare and DividendPerShare take 90 and 91, between MarketCap at 89 and CPer at
    /// 92, keeping the run unbroken. Only the number is sent, so renumbering any member here would
    /// change what existing peers read.
    /// </summary>
    [pbr::OriginalName("EarningsPerShare")] EarningsPerShare = 90,
    /// <summary>
    /// The members after this continue without gaps up to BidCreditMemaining at 102, the highest
    /// code in the enum.
    /// </summary>
    [pbr::OriginalName("DividendPerShare")] DividendPerShare = 91,
    /// <summary>
    /// 株価収益率（現在値ベース）
    /// </summary>
    [pbr::OriginalName("CPer")] CPer = 92,
    /// <summary>
    /// 株価収益率（予想ベース）
    /// </summary>
    [pbr::OriginalName("Per")] Per = 93,
    /// <summary>
    /// 株価純資産倍率（実績ベース）
    /// </summary>
    [pbr::OriginalName("Pbr")] Pbr = 94,
    /// <summary>
    /// 自己資本利益率
    /// </summary>
    [pbr::OriginalName("ReturnOnEquity")] ReturnOnEquity = 95,
    /// <summary>
    /// 貸借対照表日付
    /// </summary>
    [pbr::OriginalName("BalanceSheetDate")] BalanceSheetDate = 96,
    /// <summary>
    /// 年初来高値
    /// </summary>
    [pbr::OriginalName("YearHighPrice")] YearHighPrice = 97,
    /// <summary>
    /// 年初来安値
    /// </summary>
    [pbr::OriginalName("YearLowPrice")] YearLowPrice = 98,
    /// <summary>
    /// 昨年来高値
    /// </summary>
    [pbr::OriginalName("LastHighPrice")] LastHighPrice = 99,
    /// <summary>
    /// 昨年来安値
    /// </summary>
    [pbr::OriginalName("LastLowPrice")] LastLowPrice = 100,
    /// <summary>
    /// 売禁情報(1:売禁)
    /// </summary>
    [pbr::OriginalName("AskCreditMemaining")] AskCreditMemaining = 101,
    /// <summary>
    /// 買禁情報(1:買禁)
    /// </summary>
    [pbr::OriginalName("BidCreditMemaining")] BidCreditMemaining = 102,
  }
  #endregion

}

#endregion Designer generated code
