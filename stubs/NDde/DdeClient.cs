// Stands in for NDde (nddedotnet), NDde.Client: the DDE client that NddeClientAdapter wraps, with only the members it calls.
// DDE is Windows-only, so a conversation here is a TCP connection to the feed stand-in (stubs/RssFeed) on 127.0.0.1:18071.
// Lines "VERB<TAB>arg..." go out and "OK<TAB>value" / "ERR<TAB>message" come back; "DATA<TAB>item<TAB>format<TAB>text" is
// an advise push. Text is coded both ways with Context.Encoding, as DDE's CF_TEXT is (the feed sends Shift_JIS).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NDde.Client
{
    public sealed class DdeContext
    {
        public Encoding Encoding { get; set; } = Encoding.Default;
    }

    public sealed class DdeAdviseEventArgs : EventArgs
    {
        internal DdeAdviseEventArgs(string item, int format, string text) { Item = item; Format = format; Text = text; }
        public string Item { get; private set; }
        public int Format { get; private set; }
        public string Text { get; private set; }
    }

    public class DdeClient : IDisposable
    {
        const int Port = 18071;   // the feed stand-in's port (stubs/RssFeed)
        readonly string service, topic;
        readonly object callLock = new object();
        readonly BlockingCollection<string> replies = new BlockingCollection<string>();
        TcpClient tcp;
        volatile bool connected;

        public DdeClient(string service, string topic) { this.service = service; this.topic = topic; }

        public DdeContext Context { get; } = new DdeContext();
        public event EventHandler<DdeAdviseEventArgs> Advise;
        public bool IsConnected { get { return connected; } }

        public void Connect()
        {
            if (connected) throw new InvalidOperationException("The client is already connected.");
            tcp = new TcpClient();
            try
            {
                tcp.Connect("127.0.0.1", Port);
                var reader = new StreamReader(tcp.GetStream(), Context.Encoding, false);
                connected = true;
                new Thread(() => Read(reader)) { IsBackground = true, Name = "DDE " + topic }.Start();
                Call(5000, "CONNECT", service, topic);
            }
            catch
            {
                connected = false;
                tcp.Close();
                throw;
            }
        }

        public void Disconnect()
        {
            if (!connected) throw new InvalidOperationException("The client is not connected.");
            connected = false;
            tcp.Close();
        }

        public string Request(string item, int timeout) { return Call(timeout, "REQUEST", item); }

        /// <summary>
        /// The hot, acknowledge and adviseState arguments are ignored here, so every advise push
        /// carries its text; in NDde a warm link (hot false) brings no data.
        /// </summary>
        public void StartAdvise(string item, int format, bool hot, bool acknowledge, int timeout, object adviseState)
        {
            Call(timeout, "ADVISE", item, format.ToString());
        }

        public void StopAdvise(string item, int timeout) { Call(timeout, "UNADVISE", item); }

        public void Dispose()
        {
            if (connected) Disconnect();
        }

        string Call(int timeout, params string[] fields)
        {
            lock (callLock)
            {
                if (!connected) throw new InvalidOperationException("The client is not connected.");
                string reply;
                while (replies.TryTake(out reply)) { }   // a reply that came after its call had timed out
                var bytes = Context.Encoding.GetBytes(string.Join("\t", fields) + "\n");
                tcp.GetStream().Write(bytes, 0, bytes.Length);
                // A timed-out or failed transaction throws TimeoutException or
                // InvalidOperationException in this stub, where NDde throws DdeException.
                if (!replies.TryTake(out reply, timeout)) throw new TimeoutException("The " + fields[0] + " transaction timed out.");
                var f = reply.Split(new[] { '\t' }, 2);
                if (f[0] != "OK") throw new InvalidOperationException("The " + fields[0] + " transaction failed: " + (f.Length > 1 ? f[1] : reply));
                return f.Length > 1 ? f[1] : "";
            }
        }

        void Read(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var f = line.Split(new[] { '\t' }, 4);
                    if (f[0] == "DATA" && f.Length == 4) Advise?.Invoke(this, new DdeAdviseEventArgs(f[1], int.Parse(f[2]), f[3]));
                    else replies.Add(line);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            connected = false;
            tcp.Close();
            replies.Add("ERR\tThe conversation was terminated.");
        }
    }
}
