/*
 * Wraps the NDde DDE client behind IDdeClientAdapter so callers get a small set of synchronous
 * calls. The factory builds one adapter per service and topic. The adapter owns its client and
 * applies an optional text encoding. It also re-raises the client's advise notifications as its
 * own event, copying the item, format and text. Every call to the client routes failures through
 * Wrap, so callers only need to catch DdeAdapterException.
 */
using System;
using System.Text;

namespace Weldaro.RealTimeData
{
    /// <summary>
    /// Immutable copy of one advise notification, handed to subscribers of
    /// NddeClientAdapter.Advise.
    /// </summary>
    public sealed class DdeAdapterAdviseEventArgs : EventArgs
    {
        public string Item { get; private set; }
        public int Format { get; private set; }
        public string Text { get; private set; }

        public DdeAdapterAdviseEventArgs(string item, int format, string text)
        {
            Item = item;
            Format = format;
            Text = text;
        }
    }

    public class DdeAdapterException : Exception
    {
        /// <summary>
        /// Category label for the failure. The adapter sets it to Dde for every exception it wraps
        /// itself.
        /// </summary>
        public string Kind { get; private set; }

        public DdeAdapterException(string kind, string message) : base(message)
        {
            Kind = kind;
        }

        public DdeAdapterException(string kind, string message, Exception inner) : base(message, inner)
        {
            Kind = kind;
        }
    }

    /// <summary>
    /// nddedotnet (NDde.Client.DdeClient) への薄いアダプタ。
    /// 送受信は同期のまま、encoding の設定と例外の包み直しをここに集約する。
    /// </summary>
    public sealed class NddeClientAdapter : IDdeClientAdapter, IDisposable
    {
        readonly NDde.Client.DdeClient client;
        EventHandler<DdeAdapterAdviseEventArgs> advise;

        public NddeClientAdapter(string service, string topic, Encoding encoding)
        {
            client = new NDde.Client.DdeClient(service, topic);
            // A null encoding leaves the client's own default encoding in place.
            if (encoding != null)
            {
                client.Context.Encoding = encoding;
            }
            // Subscribed once here and removed in Dispose, so notifications are forwarded for the
            // adapter's whole lifetime.
            client.Advise += OnAdvise;
        }

        public bool IsConnected
        {
            get { return client.IsConnected; }
        }

        /// <summary>
        /// Explicit accessors keep handlers in a private delegate, so OnAdvise can raise them with
        /// the adapter as sender instead of the NDde client.
        /// </summary>
        public event EventHandler<DdeAdapterAdviseEventArgs> Advise
        {
            add { advise += value; }
            remove { advise -= value; }
        }

        void OnAdvise(object sender, NDde.Client.DdeAdviseEventArgs args)
        {
            // Copying to a local first means a handler removed between the null check and the call
            // cannot cause a null reference.
            var handler = advise;
            if (handler != null)
            {
                handler(this, new DdeAdapterAdviseEventArgs(args.Item, args.Format, args.Text));
            }
        }

        public void Connect()
        {
            try
            {
                client.Connect();
            }
            catch (Exception ex)
            {
                throw Wrap(ex);
            }
        }

        public void Disconnect()
        {
            try
            {
                client.Disconnect();
            }
            catch (Exception ex)
            {
                throw Wrap(ex);
            }
        }

        public string Request(string item, int timeout)
        {
            try
            {
                return client.Request(item, timeout);
            }
            catch (Exception ex)
            {
                throw Wrap(ex);
            }
        }

        public void StartAdvise(string item, int format, bool hot, bool acknowledge, int timeout)
        {
            try
            {
                client.StartAdvise(item, format, hot, acknowledge, timeout, null);
            }
            catch (Exception ex)
            {
                throw Wrap(ex);
            }
        }

        public void StopAdvise(string item, int timeout)
        {
            try
            {
                client.StopAdvise(item, timeout);
            }
            catch (Exception ex)
            {
                throw Wrap(ex);
            }
        }

        public void Dispose()
        {
            // Unsubscribing before disposing keeps late client notifications from reaching
            // handlers through a disposed adapter.
            client.Advise -= OnAdvise;
            client.Dispose();
        }

        /// <summary>
        /// An exception that is already a DdeAdapterException is returned as it is, so it is never
        /// wrapped twice. Any other exception becomes Kind Dde, keeping its message and becoming
        /// the inner exception.
        /// </summary>
        static DdeAdapterException Wrap(Exception ex)
        {
            var adapter = ex as DdeAdapterException;
            if (adapter != null)
            {
                return adapter;
            }
            return new DdeAdapterException("Dde", ex.Message, ex);
        }
    }

    /// <summary>本番の工場: nddedotnet (NddeClientAdapter) を生成する。</summary>
    public sealed class NddeClientAdapterFactory : IDdeClientAdapterFactory
    {
        /// <summary>
        /// Each call creates a new adapter that is not yet connected. The caller owns it, connects
        /// it and disposes it.
        /// </summary>
        public IDdeClientAdapter Create(string service, string topic, Encoding encoding)
        {
            return new NddeClientAdapter(service, topic, encoding);
        }
    }
}
