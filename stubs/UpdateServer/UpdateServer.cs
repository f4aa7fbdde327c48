// Stand-in for the update site that Tppuplib.UpdateFiles reads: serves a folder over HTTP.
// The folder's subfolders mainFiles/, updaterFiles/ and wavFiles/ become the three lists of
// info/upinfo.json; each file is listed with its SHA-256 (computed on every request), its URL
// and its dest (path inside that subfolder, with backslashes). Point the client at it with
// upurl.txt holding http://127.0.0.1:18000/info/upinfo.json
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace UpdateServer
{
    public class UpdateSite : IDisposable
    {
        static readonly string[] Lists = { "mainFiles", "updaterFiles", "wavFiles" };
        readonly string root;
        readonly HttpListener listener = new HttpListener();
        public string Url { get; }

        public UpdateSite(string folder, int port = 18000)
        {
            root = Path.GetFullPath(folder);
            Url = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string UpinfoUrl => Url + "info/upinfo.json";

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); } catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            var path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).TrimStart('/');
            var file = Path.Combine(root, path);
            byte[] body = null;
            if (path == "info/upinfo.json")
                body = Encoding.UTF8.GetBytes(Upinfo());
            else if (File.Exists(file))
                body = File.ReadAllBytes(file);
            ctx.Response.StatusCode = body == null ? 404 : 200;
            ctx.Response.ContentLength64 = body?.Length ?? 0;
            if (body != null) ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        string Upinfo()
        {
            var upfiles = Lists.ToDictionary(l => l, l =>
            {
                var dir = Path.Combine(root, l);
                if (!Directory.Exists(dir)) return new object[0];
                return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f).Select(f =>
                {
                    var rel = f.Substring(dir.Length + 1).Replace('\\', '/');
                    return (object)new
                    {
                        hash = Sha256(f),
                        url = Url + l + "/" + string.Join("/", rel.Split('/').Select(Uri.EscapeDataString)),
                        dest = rel.Replace('/', '\\'),
                    };
                }).ToArray();
            });
            return JsonConvert.SerializeObject(new { upfiles });
        }

        static string Sha256(string file)
        {
            using (var fs = File.OpenRead(file))
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(fs).Select(b => b.ToString("x2")));
        }

        public void Dispose() => listener.Close();

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono UpdateServer.exe <site folder> [port]");
                return;
            }
            var site = new UpdateSite(args[0], args.Length > 1 ? int.Parse(args[1]) : 18000);
            Console.WriteLine("serving " + Path.GetFullPath(args[0]) + "; upurl.txt: " + site.UpinfoUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
