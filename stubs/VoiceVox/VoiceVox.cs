/*
 * Stand-in for the VOICEVOX engine (a host program), started by tpp2 as VOICEVOXDir/run.exe --port N.
 * POST /audio_query?speaker=&text= answers a query built from the text; POST /synthesis?speaker= takes
 * that query and answers a WAV of its text, spoken by espeak-ng (Debian package espeak-ng).
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace VoiceVox
{
    public class Engine : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public Engine(int port)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        void OnRequest(IAsyncResult ar)
        {
            HttpListenerContext ctx;
            try { ctx = listener.EndGetContext(ar); listener.BeginGetContext(OnRequest, null); }
            catch (Exception) { return; }
            var res = ctx.Response;
            try
            {
                byte[] body;
                var path = ctx.Request.Url.AbsolutePath;
                if (path == "/audio_query")
                {
                    // VOICEVOX answers audio_query with accent_phrases and fields such as
                    // intonationScale, at a default rate of 24000; this stub returns only these
                    // fields plus the raw text, which real queries lack.
                    var query = new JObject { ["text"] = ctx.Request.QueryString["text"] ?? "", ["speaker"] = int.Parse(ctx.Request.QueryString["speaker"] ?? "0"), ["speedScale"] = 1.0, ["pitchScale"] = 0.0, ["volumeScale"] = 1.0, ["outputSamplingRate"] = 22050 };
                    res.ContentType = "application/json";
                    body = Encoding.UTF8.GetBytes(query.ToString());
                }
                else if (path == "/synthesis")
                {
                    var query = JObject.Parse(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                    // Only the text is spoken here; speaker and the scale and rate fields are
                    // ignored, unlike VOICEVOX, which builds its audio from the accent phrases
                    // using them.
                    body = Speak((string)query["text"]);
                    res.ContentType = "audio/wav";
                }
                else
                {
                    res.StatusCode = 404;
                    body = new byte[0];
                }
                res.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                res.StatusCode = 422;
                var b = Encoding.UTF8.GetBytes(e.Message);
                res.OutputStream.Write(b, 0, b.Length);
            }
            res.Close();
        }

        static byte[] Speak(string text)
        {
            var file = Path.GetTempFileName();
            try
            {
                var p = Process.Start(new ProcessStartInfo("espeak-ng", "-v ja -w \"" + file + "\" \"" + text.Replace("\"", "") + "\"") { UseShellExecute = false });
                p.WaitForExit();
                return File.ReadAllBytes(file);
            }
            finally { File.Delete(file); }
        }

        public void Dispose() { listener.Close(); }

        static void Main(string[] args)
        {
            int port = 50021;
            int i = Array.IndexOf(args, "--port");
            if (i >= 0 && i + 1 < args.Length) port = int.Parse(args[i + 1]);
            using (new Engine(port))
            {
                Console.WriteLine($"VOICEVOX stand-in on http://localhost:{port}/");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
