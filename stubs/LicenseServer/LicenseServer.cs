// Stand-in for the licence (authentication) server that Weldaro.Weldador talks to over a WebSocket.
// It answers every login (Login and LoginDGFT) with a refusal, so the program always runs under the
// free licence's limits; "ping" and other requests get no answer. It keeps the logins it has seen in memory.
// The program finds it through TppHosts.json / TppDGFTHosts.json (a list of URLs) next to tpp2.exe.
// Mono's HttpListener does not accept WebSockets, so the handshake and frames are done here over TCP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace LicenseServer
{
    public class LicenseSite : IDisposable
    {
        readonly TcpListener listener;
        public string Url { get; }
        public List<string> Logins { get; } = new List<string>();

        public LicenseSite(int port = 18070)
        {
            Url = $"ws://127.0.0.1:{port}/";
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); } catch (Exception) { return; }
                new Thread(() => Handle(client)) { IsBackground = true }.Start();
            }
        }

        void Handle(TcpClient client)
        {
            using (client)
            using (var s = client.GetStream())
            {
                try
                {
                    string key = null, line;
                    while ((line = ReadLine(s)) != "")
                        if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase)) key = line.Substring(18).Trim();
                    string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                    var head = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n");
                    s.Write(head, 0, head.Length);
                    string text;
                    while ((text = ReadFrame(s)) != null)
                    {
                        var req = JObject.Parse(text);
                        string request = (string)req["request"];
                        if (request != "Login" && request != "LoginDGFT") continue;
                        lock (Logins) Logins.Add(request + " " + (string)req["id"]);
                        Console.WriteLine("refused " + request);
                        var res = new JObject { ["request"] = request + "Result", ["yourRequest"] = request, ["result"] = false, ["msg"] = "ライセンスが確認できません。" };
                        WriteFrame(s, res.ToString(Newtonsoft.Json.Formatting.None));
                    }
                }
                catch (IOException) { }
            }
        }

        static string ReadLine(Stream s)
        {
            var sb = new StringBuilder();
            int c;
            while ((c = s.ReadByte()) >= 0 && c != '\n') if (c != '\r') sb.Append((char)c);
            if (c < 0) throw new IOException();
            return sb.ToString();
        }

        static byte[] ReadExact(Stream s, int n)
        {
            var b = new byte[n];
            for (int off = 0, r; off < n; off += r) if ((r = s.Read(b, off, n - off)) <= 0) throw new IOException();
            return b;
        }

        // one client frame (masked); null on close
        static string ReadFrame(Stream s)
        {
            var h = ReadExact(s, 2);
            long len = h[1] & 0x7f;
            if (len == 126) { var e = ReadExact(s, 2); len = e[0] << 8 | e[1]; }
            else if (len == 127) { var e = ReadExact(s, 8); len = 0; foreach (var x in e) len = len << 8 | x; }
            var mask = (h[1] & 0x80) != 0 ? ReadExact(s, 4) : new byte[4];
            var data = ReadExact(s, (int)len);
            for (int i = 0; i < data.Length; i++) data[i] ^= mask[i % 4];
            // A close frame only gives null here and the connection is dropped with no close frame
            // sent back, unlike the WebSocket protocol, where the server answers a close frame
            // with one of its own.
            if ((h[0] & 0x0f) == 8) return null;
            return Encoding.UTF8.GetString(data);
        }

        static void WriteFrame(Stream s, string text)
        {
            var data = Encoding.UTF8.GetBytes(text);
            var ms = new MemoryStream();
            ms.WriteByte(0x81);
            // Payloads of 65536 bytes or more get no 8-byte length form here, unlike WebSocket
            // framing, which sends them with length code 127.
            if (data.Length < 126) ms.WriteByte((byte)data.Length);
            else { ms.WriteByte(126); ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length); }
            ms.Write(data, 0, data.Length);
            s.Write(ms.ToArray(), 0, (int)ms.Length);
        }

        public void Dispose() => listener.Stop();

        static void Main(string[] args)
        {
            using (var site = new LicenseSite(args.Length > 0 ? int.Parse(args[0]) : 18070))
            {
                Console.WriteLine("licence stand-in on " + site.Url + " (refuses every login; Enter stops)");
                Console.ReadLine();
            }
        }
    }
}
