#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Quanolor.ApiNext.Dist.GRPCProto {

  /// <summary>
  /// <summary>切断理由</summary>
  /// </summary>
  public enum DisconnectReasonEnum {
    /// <summary>
    ///不明
    /// </summary>
    [pbr::OriginalName("UNKNOWN_REASON")] UnknownReason = 0,
    /// <summary>
    ///操作エラー（112）
    /// </summary>
    [pbr::OriginalName("ILLEGAL_REQUEST")] IllegalRequest = 1,
    /// <summary>
    ///時間外（113）
    /// </summary>
    [pbr::OriginalName("OUT_OF_SERVICE")] OutOfService = 2,
    /// <summary>
    ///致命的異常（Internal Error エスカレーション）
    /// </summary>
    [pbr::OriginalName("FATAL_ERROR")] FatalError = 3,
    /// <summary>
    ///APIの認証エラー
    /// </summary>
    [pbr::OriginalName("AUTHORIZATION_ERROR")] AuthorizationError = 4,
  }

}

#endregion
