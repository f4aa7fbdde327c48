/*
 * Defines the gRPC client and server bindings for two services. The first streams quotes through
 * five server-streaming methods that all share one request type and one response type; the second
 * streams order notifications through one such method. Each static class holds the full service
 * name, marshallers that turn messages into protobuf bytes and back, and one Method descriptor per
 * RPC. The client classes hand those descriptors to a CallInvoker. The server base classes give
 * overridable defaults, and BindService pairs each descriptor with an implementation's override so
 * a server can host it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

#region Services

namespace Quanolor.ApiNext.Dist.GRPCProto {
  /// <summary>Service descriptor</summary>
  public static class QuotesDistributionService {
    /// <summary>
    /// The client and server build the call path from this name and the method name, so both sides
    /// must use the same string; changing it on one side alone makes every call miss.
    /// </summary>
    static readonly string __ServiceName = "quanolor.apinext.dist.grpcproto.QuotesDistributionService";

    /// <summary>
    /// Serializes a request with ToByteArray and reads it back with the type's Parser; all five
    /// quote methods share this marshaller.
    /// </summary>
    static readonly grpc::Marshaller<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest> __Marshaller_QuotesRequest = grpc::Marshallers.Create((arg) => pb::MessageExtensions.ToByteArray(arg), global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest.Parser.ParseFrom);
    /// <summary>
    /// Counterpart for responses, used for every message the server writes to a quote stream.
    /// </summary>
    static readonly grpc::Marshaller<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Marshaller_QuotesResponse = grpc::Marshallers.Create((arg) => pb::MessageExtensions.ToByteArray(arg), global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse.Parser.ParseFrom);

    /// <summary>
    /// ServerStreaming means the client sends one request and then reads any number of responses;
    /// "StockInfoStream" is the method name sent on the wire and must match the server's.
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Method_StockInfoStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "StockInfoStream",
        __Marshaller_QuotesRequest,
        __Marshaller_QuotesResponse);

    /// <summary>
    /// Same types and marshallers as the stock method; only the method name differs, so the request
    /// message alone does not tell the server which stream was asked for.
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Method_FutureInfoStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "FutureInfoStream",
        __Marshaller_QuotesRequest,
        __Marshaller_QuotesResponse);

    /// <summary>
    /// Differs from the other quote descriptors only in its method name.
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Method_OptionInfoStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "OptionInfoStream",
        __Marshaller_QuotesRequest,
        __Marshaller_QuotesResponse);

    /// <summary>
    /// Differs from the other quote descriptors only in its method name.
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Method_IndexInfoStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "IndexInfoStream",
        __Marshaller_QuotesRequest,
        __Marshaller_QuotesResponse);

    /// <summary>
    /// Last of the five quote descriptors; BindService registers all five.
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> __Method_FXInfoStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest, global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "FXInfoStream",
        __Marshaller_QuotesRequest,
        __Marshaller_QuotesResponse);

    /// <summary>Service descriptor</summary>
    public static pbr::ServiceDescriptor Descriptor
    {
      // Takes the first service from the proto file's descriptor, so it depends on the service
      // order in that file; the order service below uses index 1.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.Services[0]; }
    }

    /// <summary>Client for QuotesDistributionService</summary>
    public class QuotesDistributionServiceClient : grpc::ClientBase<QuotesDistributionServiceClient> {
      /// <summary>
      /// Sends calls over the given channel; the caller owns the channel and its shutdown.
      /// </summary>
      public QuotesDistributionServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      /// <summary>
      /// Routes calls through any CallInvoker, for example one wrapped with interceptors or a test
      /// double.
      /// </summary>
      public QuotesDistributionServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Lets a test subclass or mock be built without a channel; calls on such an instance have no
      /// invoker to use.
      /// </summary>
      protected QuotesDistributionServiceClient() : base()
      {
      }
      /// <summary>
      /// Used by NewInstance to rebuild a client from an existing configuration.
      /// </summary>
      protected QuotesDistributionServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Packs headers, deadline and token into CallOptions and calls the overload below; a null
      /// deadline sets no time limit, and the default token never cancels.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> StockInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return StockInfoStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> StockInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::CallOptions options)
      {
        // Passes a null host and returns at once; responses arrive through the call's
        // ResponseStream, and disposing the call cancels it if the stream is not finished.
        return CallInvoker.AsyncServerStreamingCall(__Method_StockInfoStream, null, options, request);
      }
      /// <summary>
      /// Convenience overload that builds CallOptions, like the stock version.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> FutureInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return FutureInfoStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Starts the futures stream with the futures descriptor; the rest matches the stock method.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> FutureInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_FutureInfoStream, null, options, request);
      }
      /// <summary>
      /// Convenience overload that builds CallOptions for the options stream.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> OptionInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OptionInfoStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Starts the options stream with its own descriptor.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> OptionInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_OptionInfoStream, null, options, request);
      }
      /// <summary>
      /// Convenience overload that builds CallOptions for the index stream.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> IndexInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IndexInfoStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Starts the index stream with its own descriptor.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> IndexInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_IndexInfoStream, null, options, request);
      }
      /// <summary>
      /// Convenience overload that builds CallOptions for the FX stream.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> FXInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return FXInfoStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Starts the FX stream with its own descriptor.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> FXInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncServerStreamingCall(__Method_FXInfoStream, null, options, request);
      }
      /// <summary>
      /// ClientBase calls this when it needs a copy with changed configuration, such as another
      /// host, so the copy keeps this client type.
      /// </summary>
      protected override QuotesDistributionServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new QuotesDistributionServiceClient(configuration);
      }
    }

    /// <summary>Server for QuotesDistributionService</summary>
    public abstract class QuotesDistributionServiceBase {
      /// <summary>
      /// Default fails the call with Unimplemented. An override writes responses to responseStream,
      /// and the stream ends when the returned task completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task StockInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve the futures stream; otherwise the client gets Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task FutureInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve the options stream; otherwise the client gets Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task OptionInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve the index stream; otherwise the client gets Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task IndexInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      /// Override to serve the FX stream; otherwise the client gets Unimplemented.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task FXInfoStream(global::Quanolor.ApiNext.Dist.GRPCProto.QuotesRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.QuotesResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>
    /// Registers all five methods whether or not they are overridden, so a method left alone is
    /// still found and answers Unimplemented instead of an unknown-method error. The delegates bind
    /// to this instance, so one implementation object serves every call.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(QuotesDistributionServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_StockInfoStream, serviceImpl.StockInfoStream)
          .AddMethod(__Method_FutureInfoStream, serviceImpl.FutureInfoStream)
          .AddMethod(__Method_OptionInfoStream, serviceImpl.OptionInfoStream)
          .AddMethod(__Method_IndexInfoStream, serviceImpl.IndexInfoStream)
          .AddMethod(__Method_FXInfoStream, serviceImpl.FXInfoStream).Build();
    }

  }
  /// <summary>Service descriptor</summary>
  public static class OrderNotificationService {
    /// <summary>
    /// Must match the server's name for the order service, as with the quote service name.
    /// </summary>
    static readonly string __ServiceName = "quanolor.apinext.dist.grpcproto.OrderNotificationService";

    /// <summary>
    /// Serializes order requests to protobuf bytes and parses them back.
    /// </summary>
    static readonly grpc::Marshaller<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest> __Marshaller_OrderNotifyRequest = grpc::Marshallers.Create((arg) => pb::MessageExtensions.ToByteArray(arg), global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest.Parser.ParseFrom);
    /// <summary>
    /// Serializes order responses; the server's streamed messages go through it.
    /// </summary>
    static readonly grpc::Marshaller<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> __Marshaller_OrderNotifyResponse = grpc::Marshallers.Create((arg) => pb::MessageExtensions.ToByteArray(arg), global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse.Parser.ParseFrom);

    /// <summary>
    /// One request opens a server stream of OrderNotifyResponse messages under the method name
    /// "OrderNotifyStream".
    /// </summary>
    static readonly grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest, global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> __Method_OrderNotifyStream = new grpc::Method<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest, global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse>(
        grpc::MethodType.ServerStreaming,
        __ServiceName,
        "OrderNotifyStream",
        __Marshaller_OrderNotifyRequest,
        __Marshaller_OrderNotifyResponse);

    /// <summary>Service descriptor</summary>
    public static pbr::ServiceDescriptor Descriptor
    {
      // Second service in the proto file's descriptor; correct only while the file declares it
      // after the quote service.
      get { return global::Quanolor.ApiNext.Dist.GRPCProto.QuanolorApiNextDistGRPCProtoReflection.Descriptor.Services[1]; }
    }

    /// <summary>Client for OrderNotificationService</summary>
    public class OrderNotificationServiceClient : grpc::ClientBase<OrderNotificationServiceClient> {
      /// <summary>
      /// Sends calls over the given channel, which the caller keeps owning.
      /// </summary>
      public OrderNotificationServiceClient(grpc::Channel channel) : base(channel)
      {
      }
      /// <summary>
      /// Routes calls through any CallInvoker, such as an intercepted or test one.
      /// </summary>
      public OrderNotificationServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>
      /// Allows mocking without a channel.
      /// </summary>
      protected OrderNotificationServiceClient() : base()
      {
      }
      /// <summary>
      /// Used by NewInstance to copy the client with new configuration.
      /// </summary>
      protected OrderNotificationServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      /// Packs headers, deadline and token into CallOptions and delegates to the overload below.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> OrderNotifyStream(global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return OrderNotifyStream(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      /// Overload for callers who already hold CallOptions.
      /// </summary>
      public virtual grpc::AsyncServerStreamingCall<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> OrderNotifyStream(global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest request, grpc::CallOptions options)
      {
        // Starts the stream with no host override; read notifications from ResponseStream and
        // dispose the call to stop early.
        return CallInvoker.AsyncServerStreamingCall(__Method_OrderNotifyStream, null, options, request);
      }
      /// <summary>
      /// Keeps copies made by ClientBase of this client type.
      /// </summary>
      protected override OrderNotificationServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new OrderNotificationServiceClient(configuration);
      }
    }

    /// <summary>Server for OrderNotificationService</summary>
    public abstract class OrderNotificationServiceBase {
      /// <summary>
      /// Default fails with Unimplemented; override it to write notifications until the task
      /// completes.
      /// </summary>
      public virtual global::System.Threading.Tasks.Task OrderNotifyStream(global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyRequest request, grpc::IServerStreamWriter<global::Quanolor.ApiNext.Dist.GRPCProto.OrderNotifyResponse> responseStream, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }
    }

    /// <summary>
    /// Registers the single order method against the given implementation's override.
    /// </summary>
    public static grpc::ServerServiceDefinition BindService(OrderNotificationServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_OrderNotifyStream, serviceImpl.OrderNotifyStream).Build();
    }
  }
}
#endregion
#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
