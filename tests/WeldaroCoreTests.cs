/*
 * Tests Weldaro's HTTP Engine for cookies, redirects and Shift_JIS pages, plus holiday lookup and
 * NominalPrice tick sizes, all against LocalServer listeners on the loopback address. Holiday and
 * NominalPrice keep process-wide state. One test clears the holiday list before it runs, and
 * WithTopix100File saves and restores the NominalPrice singleton's private fields so other tests
 * see the old list. Two tests rely on fixed ports that the stubbed hosts are mapped to.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Weldaro;
using Xunit;

namespace Tests
{
    public class WeldaroCoreTests
    {
        // HttpListener on 127.0.0.1 that answers every request with handler(context)
        sealed class LocalServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Url;

            public LocalServer(Action<HttpListenerContext> handler, int port = 0)
            {
                // With port 0, a TcpListener is bound to a system-chosen port just to learn a free
                // number, then released so HttpListener can take that port.
                if (port == 0)
                {
                    var l = new TcpListener(IPAddress.Loopback, 0);
                    l.Start();
                    port = ((IPEndPoint)l.LocalEndpoint).Port;
                    l.Stop();
                }
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // A single background thread serves requests one at a time. IsBackground keeps it
                // from holding the test process open.
                new Thread(() =>
                {
                    while (listener.IsListening)
                    {
                        HttpListenerContext c;
                        // GetContext throws once Dispose closes the listener, and the catch then
                        // ends the thread.
                        try { c = listener.GetContext(); } catch { return; }
                        handler(c);
                        // Closing sends the response, so handlers only set headers and write the
                        // body.
                        c.Response.Close();
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() { listener.Close(); }
        }

        /// <summary>
        /// No content type or charset is sent, so decoding depends on the encoding name given to
        /// the Engine.
        /// </summary>
        static void Write(HttpListenerContext c, string text, Encoding enc)
        {
            byte[] b = enc.GetBytes(text);
            c.Response.OutputStream.Write(b, 0, b.Length);
        }

        [Fact]
        public void PostedLoginCookieIsSentWithTheNextGet()
        {
            using (var server = new LocalServer(c =>
            {
                // Only POST responses set the cookie, so a GET that echoes it shows the engine
                // stored the cookie from the POST.
                if (c.Request.HttpMethod == "POST") c.Response.Headers.Add("Set-Cookie", "sid=abc123; Path=/");
                Write(c, "cookie:" + c.Request.Headers["Cookie"], Encoding.UTF8);
            }))
            {
                var engine = new Engine("utf-8", 15);
                Hashtable body = baseEngine.UrlEncodeToHashtable("user=u1&pass=p%40ss");
                engine.RawPost(server.Url + "login", body, null, false, true);
                Assert.Equal("cookie:sid=abc123", engine.RawGet(server.Url + "page"));

                // a saved session (GetCookie) restored into a new engine is sent as well
                var restored = new Engine("utf-8", 15);
                // Round trip through GetCookie and RestoreCookie; the fresh engine must send the
                // same sid.
                restored.RestoreCookie(engine.GetCookie());
                Assert.Equal("cookie:sid=abc123", restored.RawGet(server.Url + "page"));
            }
        }

        [Fact]
        public void RedirectIsFollowedUnlessForbidden()
        {
            using (var server = new LocalServer(c =>
            {
                if (c.Request.Url.AbsolutePath == "/start")
                {
                    c.Response.StatusCode = 302;
                    c.Response.RedirectLocation = "/target";
                }
                else Write(c, "target page", Encoding.UTF8);
            }))
            {
                var engine = new Engine("utf-8", 15);
                Assert.Equal("target page", engine.RawGet(server.Url + "start"));

                // This call returns the raw 302 with its Location header instead of following it.
                baseEngine.TppHttpResponseMessage res = engine.RawRawGet(server.Url + "start", null, false, true);
                Assert.Equal(HttpStatusCode.Found, res.Response.StatusCode);
                Assert.Equal("/target", res.Response.Headers.Location.OriginalString);
            }
        }

        [Fact]
        public void ShiftJisPageIsReadRight()
        {
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            using (var server = new LocalServer(c => Write(c, "<title>注文一覧｜株式</title>", sjis)))
            {
                Assert.Equal("<title>注文一覧｜株式</title>", new Engine("Shift_JIS", 15).RawGet(server.Url));
            }
        }

        [Fact]
        public void HolidaysComeFromTheMappedHost()
        {
            // hostmap.txt maps www8.cao.go.jp to 127.0.0.1:18001; the list is read once a process, so forget any earlier one
            typeof(Holiday).GetField("holidays", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (new LocalServer(c =>
            {
                if (c.Request.Url.AbsolutePath == "/chosei/shukujitsu/syukujitsu.csv")
                    Write(c, "国民の祝日・休日月日,国民の祝日・休日名称\r\n2027/7/14,休日\r\n", Encoding.GetEncoding("Shift_JIS"));
                else c.Response.StatusCode = 404;
            }, 18001))
            {
                // Wednesday 2027-07-14 is a holiday only in the served list
                Assert.Equal(new DateTime(2027, 7, 15), Holiday.GetNextWorkingDay(new DateTime(2027, 7, 13)));
            }
        }

        // Topix100.json as SaveTopix100 writes it; the singleton's list and file are put back afterwards
        static void WithTopix100File(DateTime lastUpdate, string[] topix100, Action<NominalPrice, string> test)
        {
            // The file is written in the JSON shape {lastUpdate, topix100}.
            string file = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(new { lastUpdate, topix100 }));
            NominalPrice np = NominalPrice.GetInstance();
            // These three private fields hold the singleton's file, date and list; they are copied
            // so the finally block can restore them.
            var fields = new[] { "fileName", "lastUpdate", "Topix100" }.Select(n => typeof(NominalPrice).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance)).ToArray();
            object[] saved = fields.Select(f => f.GetValue(np)).ToArray();
            try
            {
                test(np, file);
            }
            finally
            {
                for (int i = 0; i < fields.Length; i++) fields[i].SetValue(np, saved[i]);
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void CachedTopix100ListGivesTheTopix100Tick()
        {
            // dated today so that no download is tried
            WithTopix100File(DateTime.Now, new[] { "9999" }, (np, file) =>
            {
                np.Initialize(file);
                // At a price of 500, a code in the cached list gets a tick of 0.1. The second test
                // shows that a code outside the list gets 1.
                Assert.Equal(0.1m, np.GetNominalPrice(500m, NominalPrice.PlusMinus.Plus, "9999", Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし));
            });
        }

        [Fact]
        public void DailyRefreshListsCore30AndLarge70Only()
        {
            // dated yesterday, so Initialize reads the JPX sheet (stubs/MarketData on 18002)
            WithTopix100File(DateTime.Now.AddDays(-1), new string[0], (np, file) =>
            {
                // The MarketDataSite stub is only up during Initialize, which fetches the sheet
                // because the file's date is older than today.
                using (new MarketData.MarketDataSite(18001, 1))
                    np.Initialize(file);
                // 7203 is TOPIX Core30, 4755 TOPIX Mid400
                Assert.Equal(0.1m, np.GetNominalPrice(500m, NominalPrice.PlusMinus.Plus, "7203", Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし));
                Assert.Equal(1m, np.GetNominalPrice(500m, NominalPrice.PlusMinus.Plus, "4755", Weldaro.Definitions.ItemKind.Stock, Weldaro.Definitions.FutureKind.なし));
            });
        }
    }
}
