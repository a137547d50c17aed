// Part of the stand-in for the .NET Framework WCF dispatcher's authorization step (see
// AuthenticationDispatchInspector): an operation whose request was refused by the
// ServiceAuthorizationManager is neither deserialized nor invoked, as in .NET.
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;

namespace System.ServiceModel.Description
{
  internal static class AccessDeniedGuard
  {
    /// <summary>
    /// Added to the request's OperationContext when access was refused.
    /// </summary>
    internal class Marker : IExtension<OperationContext>
    {
      public void Attach(OperationContext owner) { }
      public void Detach(OperationContext owner) { }
    }

    private static bool IsDenied => OperationContext.Current?.Extensions.Find<Marker>() != null;

    /// <summary>
    /// Wraps the operation's formatter and invoker once.
    /// </summary>
    public static void Install(DispatchOperation operation)
    {
      if (operation.Invoker != null && !(operation.Invoker is GuardedInvoker))
      {
        operation.Invoker = new GuardedInvoker(operation.Invoker, operation.SerializeReply);
      }
      if (operation.Formatter != null && !(operation.Formatter is GuardedFormatter))
      {
        operation.Formatter = new GuardedFormatter(operation.Formatter);
      }
    }

    private class GuardedInvoker : IOperationInvoker
    {
      private readonly IOperationInvoker _inner;
      private readonly bool _serializesReply;

      public GuardedInvoker(IOperationInvoker inner, bool serializesReply)
      {
        _inner = inner;
        _serializesReply = serializesReply;
      }

      /// <summary>
      /// An operation that returns its reply message itself (e.g. metadata GET) gets an empty one.
      /// </summary>
      private object RefusedResult => _serializesReply ? null : Message.CreateMessage(OperationContext.Current.IncomingMessageVersion, (string)null);

      public bool IsSynchronous => _inner.IsSynchronous;

      public object[] AllocateInputs() => _inner.AllocateInputs();

      public object Invoke(object instance, object[] inputs, out object[] outputs)
      {
        if (IsDenied)
        {
          outputs = new object[0];
          return RefusedResult;
        }
        return _inner.Invoke(instance, inputs, out outputs);
      }

      public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
      {
        if (IsDenied)
        {
          var refused = Task.FromResult(RefusedResult);
          callback?.Invoke(refused);
          return refused;
        }
        return _inner.InvokeBegin(instance, inputs, callback, state);
      }

      public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
      {
        if (IsDenied)
        {
          outputs = new object[0];
          return RefusedResult;
        }
        return _inner.InvokeEnd(instance, out outputs, result);
      }
    }

    private class GuardedFormatter : IDispatchMessageFormatter
    {
      private readonly IDispatchMessageFormatter _inner;

      public GuardedFormatter(IDispatchMessageFormatter inner)
      {
        _inner = inner;
      }

      public void DeserializeRequest(Message message, object[] parameters)
      {
        if (!IsDenied)
        {
          _inner.DeserializeRequest(message, parameters);
        }
      }

      /// <summary>
      /// A refused request gets an empty reply; the inspector replaces it with the refusal.
      /// </summary>
      public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
      {
        return IsDenied ? Message.CreateMessage(messageVersion, (string)null) : _inner.SerializeReply(messageVersion, parameters, result);
      }
    }
  }
}
