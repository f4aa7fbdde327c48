/*
 * Main window of the trading client: it hosts the docked panels, passes broker command results to
 * subscribers on the UI thread, and resets portfolio, order, summary and IPO views when a broker
 * logs out. The constructor stores the instance that GetInstance returns, starts the UI helpers
 * and the broker heartbeat, and launches background tasks that poll the license service with
 * credentials chosen by the UseLicenseType setting. A timer tick reports that the UI is alive and
 * then drives the heartbeat. NTPEnumChildWindowsFunc works as a child-window enumeration callback:
 * for the child under the cursor whose size matches one of five known layouts, it captures a strip
 * of the screen and matches glyph bitmaps to read a four-character code into NTPCodeString. Menu
 * handlers open settings, order entry windows and dialogs, and route the Enter key to the active
 * order panel, including floating ones.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Media;

using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

using System.Resources;


using AngleSharp.Common;
using AngleSharp.Text;
using AngleSharp.Dom;
using Weldaro;
using static Weldaro.Broker;
using DevExpress.XtraBars.Docking;
using tppcli.BoardControl;
using DevExpress.XtraBars;
using Weldaro.Definitions;
using Newtonsoft.Json;
using tppcli.Properties;
using DevExpress.XtraEditors;

using System.Net;
using System.Net.WebSockets;
using System.Threading.Tasks;
using System.Net.Security;
using System.Net.Http;
using System.Net.Http.Headers;

using WebSocket4Net;

namespace tppcli
{
    public partial class Form1 : DevExpress.XtraEditors.XtraForm
    {
        private readonly object _pipeLock = new object();

        private IntPtr ZarabaHwnd = IntPtr.Zero;
        private IntPtr MDIClientHwnd = IntPtr.Zero;
        /// <summary>
        /// Last four-character code read by NTPEnumChildWindowsFunc; it is replaced only when all
        /// four characters matched, so a failed read leaves the previous code in place.
        /// </summary>
        string NTPCodeString = "";

        /// <summary>
        /// Digit glyph templates, one inner list per window size, in the same order as widthHeights
        /// in NTPEnumChildWindowsFunc; inside each list the index is the digit value, so a match at
        /// index 7 appends "7".
        /// </summary>
        private List<List<Bitmap>> NTPNumbers = new List<List<Bitmap>>()
            {
                new List<Bitmap>(){Properties.Resources.mtp_a0, Properties.Resources.mtp_a1, Properties.Resources.mtp_a2, Properties.Resources.mtp_a3, Properties.Resources.mtp_a4,
                                        Properties.Resources.mtp_a5, Properties.Resources.mtp_a6, Properties.Resources.mtp_a7, Properties.Resources.mtp_a8, Properties.Resources.mtp_a9},
                new List<Bitmap>(){Properties.Resources.mtp_b0, Properties.Resources.mtp_b1, Properties.Resources.mtp_b2, Properties.Resources.mtp_b3, Properties.Resources.mtp_b4,
                                        Properties.Resources.mtp_b5, Properties.Resources.mtp_b6, Properties.Resources.mtp_b7, Properties.Resources.mtp_b8, Properties.Resources.mtp_b9},
                new List<Bitmap>(){Properties.Resources.mtp_c0, Properties.Resources.mtp_c1, Properties.Resources.mtp_c2, Properties.Resources.mtp_c3, Properties.Resources.mtp_c4,
                                        Properties.Resources.mtp_c5, Properties.Resources.mtp_c6, Properties.Resources.mtp_c7, Properties.Resources.mtp_c8, Properties.Resources.mtp_c9},
                new List<Bitmap>(){Properties.Resources.mtp_d0, Properties.Resources.mtp_d1, Properties.Resources.mtp_d2, Properties.Resources.mtp_d3, Properties.Resources.mtp_d4,
                                        Properties.Resources.mtp_d5, Properties.Resources.mtp_d6, Properties.Resources.mtp_d7, Properties.Resources.mtp_d8, Properties.Resources.mtp_d9},
                new List<Bitmap>(){Properties.Resources.mtp_e0, Properties.Resources.mtp_e1, Properties.Resources.mtp_e2, Properties.Resources.mtp_e3, Properties.Resources.mtp_e4,
                                        Properties.Resources.mtp_e5, Properties.Resources.mtp_e6, Properties.Resources.mtp_e7, Properties.Resources.mtp_e8, Properties.Resources.mtp_e9},
            };
        /// <summary>
        /// Letter glyph templates, again one list per window size; each list holds a single bitmap
        /// and the matching loop turns index loop into the letter at that position of A to Z, so
        /// with one template per size only A can be recognised.
        /// </summary>
        private List<List<Bitmap>> NTPAlphabets = new List<List<Bitmap>>()
            {
                new List<Bitmap>(){Properties.Resources.mtp_aa},
                new List<Bitmap>(){Properties.Resources.mtp_ba},
                new List<Bitmap>(){Properties.Resources.mtp_ca},
                new List<Bitmap>(){Properties.Resources.mtp_da},
                new List<Bitmap>(){Properties.Resources.mtp_ea},
            };

        /// <summary>
        /// Raised through Invoke on the UI thread by brokerManager_CommandResultDg, once for each
        /// broker command result.
        /// </summary>
        public event CommandResultEventHandler CommandResultEvent;

        /// <summary>
        /// Command queue shared by all brokers; the summary refresh handler and the heartbeat
        /// object built in the constructor both work through this instance.
        /// </summary>
        public BrokerManager brokerManager = new BrokerManager();
        LogControl.LogPanelListener logListener = new LogControl.LogPanelListener();

        public string TppLayoutName = "TppLayout";
        private string Title = "T++";
        /// <summary>
        /// Shown in the version dialog together with the build date from resources and TitleInfo.
        /// </summary>
        private string Version = "2.0";
        private string TitleInfo = "";

        private string MainPortfolioTitle = "メインポートフォリオ";

        /// <summary>
        /// Returns the form stored in the static field by the constructor; each new Form1
        /// overwrites that field, so this is always the most recently constructed one.
        /// </summary>
        public static Form1 GetInstance()
        {
            return form;

        }
        public void Log(string origin, LogControl.LogEventType eventType, string msg)
        {
            logControl.Log(origin, eventType, msg);
        }

        /// <summary>
        /// Open subportfolio views keyed by their setting Guid; BrokerLogOut clears every entry
        /// here alongside the main portfolio.
        /// </summary>
        public Dictionary<Guid, PortfolioControl> SubportfolioControls = new Dictionary<Guid, PortfolioControl>();
        /// <summary>
        /// Linear search of Subportfolios for the first setting with this Guid; returns null when
        /// none matches, so callers must check for null.
        /// </summary>
        public SubportfolioSetting GetSubportfolioSetting(Guid guid)
        {
            foreach (SubportfolioSetting setting in this.Subportfolios)
            {
                if (setting.Guid == guid)
                {
                    return setting;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first subportfolio setting, or null when the list is empty.
        /// </summary>
        public SubportfolioSetting GetSubportfolioTop()
        {
            if (this.Subportfolios.Count <= 0)
            {
                return null;
            }
            return this.Subportfolios[0];
        }
        /// <summary>
        /// Removes only the first setting with the Guid and returns at once; returning right after
        /// Remove keeps the foreach from moving on over a modified list, which would throw. An
        /// unknown Guid changes nothing.
        /// </summary>
        public void DeleteSubportfolioSetting(Guid guid)
        {
            foreach (SubportfolioSetting setting in this.Subportfolios)
            {
                if (setting.Guid == guid)
                {
                    this.Subportfolios.Remove(setting);
                    return;
                }
            }
        }
        /// <summary>
        /// Returns true to continue enumeration and false to stop it, following the Win32
        /// child-window enumeration callback contract. It stops at the first child that contains
        /// the cursor and has a known size, whether or not the code read succeeds.
        /// </summary>
        public bool NTPEnumChildWindowsFunc(IntPtr hWnd, IntPtr lParam)
        {
            // The five window sizes this reader knows; the index of the matching size selects the
            // capture offset, glyph sizes and template lists, so these four lists, NTPNumbers and
            // NTPAlphabets must keep the same order and length.
            var widthHeights = new List<Size>()
            {
                new Size(108, 220),
                new Size(120, 244),
                new Size(144, 293),
                new Size(162, 330),
                new Size(180, 366),
            };
            // Offset from the window's top-left corner to the first character of the code, per
            // size.
            var NumberPoint = new List<Point>()
            {
                new Point(0, 3),
                new Point(1, 3),
                new Point(0, 6),
                new Point(0, 6),
                new Point(0, 6),
            };
            // Width and height of one digit glyph per size; the width plus one pixel is the step
            // to the next character.
            var NumberSizes = new List<Size>()
            {
                new Size(5, 7),
                new Size(5, 9),
                new Size(7, 10),
                new Size(7,11),
                new Size(9,13),
            };
            // Width and height of one letter glyph per size; letters are wider than digits at
            // every size and have the same height.
            var AlphabetSizes = new List<Size>()
            {
                new Size(7, 7),
                new Size(6, 9),
                new Size(9, 10),
                new Size(10,11),
                new Size(11,13),
            };
            // マウスカーソルの座標を取得
            var ptCursor = System.Windows.Forms.Cursor.Position;
            // Screen rectangle of the candidate child; the cursor test below counts all four edges
            // as inside.
            Win32APIMethods.RECT hwndRect;
            Win32APIMethods.GetWindowRect(hWnd, out hwndRect);
            if ((ptCursor.X >= hwndRect.Left && ptCursor.X <= hwndRect.Right) && (ptCursor.Y >= hwndRect.Top && ptCursor.Y <= hwndRect.Bottom))
            {
                // Finds the layout index whose width and height both equal the window's exact
                // size; for a 120 by 244 window the loop stops at 1, and when nothing matches it
                // ends at Count.
                int linenageKabutan = 0;
                for(; linenageKabutan < widthHeights.Count; linenageKabutan++)
                {
                    if(((int)widthHeights[linenageKabutan].Width) ==  (hwndRect.Right - hwndRect.Left) && ((int)widthHeights[linenageKabutan].Height) == (hwndRect.Bottom - hwndRect.Top))
                    {
                        break;
                    }
                }
                // A window of unknown size is not the target, so enumeration moves on to the next
                // child.
                if(linenageKabutan == widthHeights.Count)
                {
                    return true;
                }
                // A 50 by 13 strip holds four of the widest cells: at the largest size four
                // letters start at 0, 12, 24 and 36 and the last ends at 47, and 13 is the tallest
                // glyph height.
                var rect = new System.Drawing.Rectangle(0, 0, 50, 13);
                var bmp = new Bitmap(rect.Width, rect.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                var graphics = System.Drawing.Graphics.FromImage(bmp);
                // CopyFromScreen reads whatever is drawn at those screen coordinates now, so the
                // strip is only right when the window is visible and not covered.
                graphics.CopyFromScreen(hwndRect.Left + NumberPoint[linenageKabutan].X, hwndRect.Top + NumberPoint[linenageKabutan].Y, 0, 0, rect.Size, System.Drawing.CopyPixelOperation.SourceCopy);
                // True after a digit and false after a letter; it decides how far nCodeIndex moves
                // to the next character.
                var bInInterval = true;

                // X offset in the strip where the next character starts.
                int nCodeIndex = 0;

                // A character counts as matched only when calcHammingDistance returns exactly 0
                // against a template.
                var Comp = new CompareImage();
                var detectedResult = "";
                bmp.Save("hogeall.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                // Reads exactly four characters from left to right; each is tried first as a digit
                // and then as a letter, and the first character that matches neither ends the
                // read.
                for (int cnt = 0; cnt < 4; cnt++)
                {
                    // Cuts one digit-sized cell at the current offset and compares it with each of
                    // the ten digit templates for this size.
                    var RoiRect = new Rectangle(nCodeIndex, 0, (int)NumberSizes[linenageKabutan].Width, (int)NumberSizes[linenageKabutan].Height);
                    var tempNum = bmp.Clone(RoiRect, bmp.PixelFormat);
                    bool detectSuccess = false;
                    for (int loop = 0; loop < NTPNumbers[linenageKabutan].Count; loop++)
                    {
                        if (Comp.calcHammingDistance(tempNum, NTPNumbers[linenageKabutan][loop]) == 0)
                        {
                            detectedResult += string.Format("{0}", loop);
                            detectSuccess = true;
                            bInInterval = true;
                            break;
                        }
                    }
                    // Letter cells are wider than digit cells, so the same position is cut again
                    // at letter size before comparing with the letter templates.
                    if (!detectSuccess)
                    {
                        RoiRect = new Rectangle(nCodeIndex, 0, (int)AlphabetSizes[linenageKabutan].Width, (int)AlphabetSizes[linenageKabutan].Height);
                        var tempAlph = bmp.Clone(RoiRect, bmp.PixelFormat);
                        var strTest = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
                        for (int loop = 0; loop < NTPAlphabets[linenageKabutan].Count; loop++)
                        {
                            if (Comp.calcHammingDistance(tempAlph, NTPAlphabets[linenageKabutan][loop]) == 0)
                            {
                                detectedResult += strTest.Substring(loop, 1);
                                detectSuccess = true;
                                bInInterval = false;
                                break;
                            }
                        }
                    }
                    // An unreadable character stops the loop with fewer than four characters,
                    // which the length check below rejects.
                    if (!detectSuccess)
                    {
                        break;
                    }
                    else
                    {
                        // Steps past the glyph just matched plus one pixel of spacing: at size
                        // index 2 a digit moves the offset 8 pixels and a letter 10, so "12A3"
                        // starts its characters at 0, 8, 16 and 26.
                        if(bInInterval)
                        {
                            nCodeIndex += ((int)NumberSizes[linenageKabutan].Width + 1);
                        }
                        else
                        {
                            nCodeIndex += ((int)AlphabetSizes[linenageKabutan].Width + 1);
                        }
                    }

                }
                // Only a complete four-character read replaces NTPCodeString.
                if(detectedResult.Length == 4)
                {
                    NTPCodeString = detectedResult;
                }
                // Stops enumeration because the child under the cursor was found, even when the
                // read failed.
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds a grayscale copy by averaging R, G and B per pixel with integer division, so
        /// (255, 0, 128) becomes 127; the result has full alpha. GetPixel and SetPixel on every
        /// pixel make this slow for large images.
        /// </summary>
        public Bitmap convertImageGray(System.Drawing.Bitmap _img)
        {
            int sizeX = _img.Width;
            int sizeY = _img.Height;
            byte[,] imgg = new byte[sizeX, sizeY];
            for (int y = 0; y < sizeY; y++)
            {
                for (int x = 0; x < sizeX; x++)
                {
                    imgg[x, y] = (byte)((_img.GetPixel(x, y).R + _img.GetPixel(x, y).B + _img.GetPixel(x, y).G) / 3);
                }
            }
            // The array is indexed [x, y], so dimension 0 is the width and dimension 1 the height.
            int w = imgg.GetLength(0);
            int h = imgg.GetLength(1);
            Bitmap bmp = new Bitmap(w, h);
            for (int i = 0; i < h; i++)
            {
                for (int j = 0; j < w; j++)
                {
                    bmp.SetPixel(j, i, Color.FromArgb(imgg[j, i], imgg[j, i], imgg[j, i]));
                }
            }

            return bmp;
        }


        private void ConnectBelsavia()
        {
            websocket = new WebSocket4Net.WebSocket("wss://relay.example:23203/", sslProtocols: System.Security.Authentication.SslProtocols.Tls12);
            websocket.Opened += (sender, e) => Console.WriteLine("open");
            websocket.MessageReceived += (sender, e) =>
            {
            };

        }
        /// <summary>
        /// Accepts a server certificate only when the TLS layer reports no policy errors.
        /// </summary>
        bool OnRemoteCertificateValidationCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        private async void Connect()
        {
            // Sets the process-wide ServicePointManager callback, which applies to every
            // connection it governs in the application, not only this socket; a certificate with
            // any policy error is rejected.
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors sslPolicyErrors) { return sslPolicyErrors == SslPolicyErrors.None; };

            // The socket is created once and kept in _ws for later calls.
            if (_ws == null)
            {
                _ws = new ClientWebSocket();

            }

            // Connects only when the socket is not already open, so a call while connected does
            // nothing.
            if (_ws.State != System.Net.WebSockets.WebSocketState.Open)
            {
                try
                {
                    await _ws.ConnectAsync(new Uri("wss://relay.example:23203/"), CancellationToken.None);
                }
                catch (Exception e)
                {
                    Log("システム", LogControl.LogEventType.Error, "ポータルの接続に失敗しました。[" + e.Message + "]");
                    return;
                }
                // The receive loop runs while the socket stays Open, reading into a 256 KiB buffer
                // each time; any receive error disposes the socket and ends the loop.
                while (_ws.State == System.Net.WebSockets.WebSocketState.Open)
                {
                    try
                    {
                        ArraySegment<byte> bytesReceived = new ArraySegment<byte>(new byte[1024 * 256]);
                        await _ws.ReceiveAsync(bytesReceived, CancellationToken.None);
                    }
                    catch
                    {
                        _ws.Dispose();
                        break;
                    }
                }

            }

        }
        /// <summary>
        /// Queues a stock summary request and a futures summary request for the broker shown on the
        /// panel that raised the event.
        /// </summary>
        void summaryControl1_ButtonUpdateEventHandler(SummaryControl s)
        {
            brokerManager.AddCommand(s.BrokerType, new Weldaro.baseBrokerManager.CommandSummary(), true);
            brokerManager.AddCommand(s.BrokerType, new Weldaro.baseBrokerManager.CommandFutureSummary(), true);
        }

        /// <summary>
        /// Invoke runs the subscribers on the form's UI thread and waits for them to finish; any
        /// exception, whether from a handler or from Invoke itself, is swallowed here.
        /// </summary>
        void brokerManager_CommandResultDg(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, Weldaro.baseBrokerManager.Command command, Weldaro.baseBrokerManager.CommandResult result)
        {
            if (this.CommandResultEvent != null)
            {
                try
                {
                    this.Invoke(this.CommandResultEvent, brokerType, command, result);
                }
                catch
                {

                }
            }
        }

        void BelsaviaCommandResult()
        {
        }
        public void WeldadorReceivedMessageCallback(string str)
            {
        }

        public PortfolioControl GetMainPortfolio()
        {
            return portfolioControl;
        }
        /// <summary>
        /// Resets the views for one broker after logout: switches its toolbar button off, clears
        /// its summary panel, and passes fresh collections built from only the broker and kind to
        /// the main portfolio, every subportfolio and both order lists. With isFuture false it
        /// clears stock cash and margin positions, orders and IPOs, and futures too unless the
        /// broker splits the futures button; with isFuture true it clears only futures.
        /// </summary>
        public void BrokerLogOut(Weldaro.baseBrokerManager.BrokerTypeArgument brokerType, Boolean isFuture = false)
        {
            Form1.BrokerToolBar.GetInstance().BrokerButtonOff(brokerType, isFuture);

            BrokerBehavor behavor = BrokerBehavors.GetInstance()[brokerType];

            // A summary panel for brokerType must exist, since summaryControl is used below
            // without a null check.
            SummaryControl summaryControl = null;
            foreach (SummaryControl s in this.summaryControls)
            {
                if (s.BrokerType == brokerType)
                {
                    summaryControl = s; break;
                }
            }

            // Receives UpdateData's out value, which this method does not read.
            Weldaro.Broker.PositionCollection rpc;
            if (!isFuture)
            {
                summaryControl.Clear(ItemKind.Stock);

                {
                    this.portfolioControl.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.現物), out rpc);
                    this.portfolioControl.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.信用), out rpc);

                    foreach(var k in SubportfolioControls)
                    {
                        k.Value.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.現物), out rpc);
                        k.Value.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.信用), out rpc);
                    }
                }


                this.orderControlAll.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Stock));
                this.orderControlEnable.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Stock));

                // When futures have their own toolbar button they are logged out separately, so a
                // stock logout clears futures only when SplitFutureButton is false.
                if (!behavor.SplitFutureButton)
                {
                    summaryControl.Clear(ItemKind.Future);

                    {
                        this.portfolioControl.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.先物), out rpc);
                        foreach (var k in SubportfolioControls)
                        {
                            k.Value.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.先物), out rpc);
                        }
                    }

                    this.orderControlAll.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Future));
                    this.orderControlEnable.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Future));
                }

                this.ipoControl.UpdateData(new IPOCollection(brokerType));
            }
            else
            {
                summaryControl.Clear(ItemKind.Future);

                {
                    this.portfolioControl.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.先物), out rpc);
                    foreach (var k in SubportfolioControls)
                    {
                        k.Value.UpdateData(new Weldaro.Broker.PositionCollection(brokerType, Weldaro.Broker.PositionCollection.PositionTypeArg.先物), out rpc);
                    }
                }

                this.orderControlAll.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Future));
                this.orderControlEnable.UpdateData(new Weldaro.Broker.OrderCollection(brokerType, Weldaro.Definitions.ItemKind.Future));
            }

            // The broker-specific logout hook runs last, after every view is cleared; the
            // null-conditional skips brokers that have none.
            behavor.CmdLogoutSpecificFunc?.Invoke(this, brokerType);

        }

        /// <summary>
        /// Plays the configured error wav only when its setting flag is on; any exception, such as
        /// a missing file, is swallowed so nothing reaches the caller.
        /// </summary>
        public void PlayErrorSound()
        {
            try
            {
                if (tppcli.Properties.Settings.Default.SoundWavFileNameError == true)
                {
                    //再生するファイルを指定する
                    SoundPlayer sp = new SoundPlayer(tppcli.Properties.Settings.Default.WavFileNameError);

                    //非同期で再生する
                    sp.Play();
                }
            }
            catch
            {
            };

        }
        /// <summary>
        /// Same pattern as PlayErrorSound, using the order-sent flag and wav file.
        /// </summary>
        private void PlayOrderSound()
        {
            try
            {
                if (tppcli.Properties.Settings.Default.SoundWavFileNameSendOrder == true)
                {
                    //再生するファイルを指定する
                    SoundPlayer sp = new SoundPlayer(tppcli.Properties.Settings.Default.WavFileNameSendOrder);

                    //非同期で再生する
                    sp.Play();
                }
            }
            catch
            {
            };
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }


        private void dockPanelAd_Resize(object sender, System.EventArgs e)
        {
        }

        private void dockPanelInputOrder_Click(object sender, EventArgs e)
        {

        }

        private void controlContainer1_Paint(object sender, PaintEventArgs e)
        {

        }

        public Form1()
        {
            // Set first, so GetInstance already returns this form while InitializeComponent and
            // the helpers below run.
            form = this;

            InitializeComponent();
            // Wiring ActivePanelChanged makes WireFloatFormKeyDown also run when a floating panel
            // becomes active.
            dockManager1.ActivePanelChanged += dockManager1_ActivePanelChanged;

            UIInvokeThrottler.Initialize();
            BlinkManager.Initialize();
            // The heartbeat object shares brokerManager and is driven by timerHeartBeat_Tick.
            brokerHeartBeat = new Form1.BrokerHeartBeat(brokerManager);

            // An async lambda passed as Action lets t complete at its first await, so nothing
            // waits for the poll. UseLicenseType 1 and 2 select targets 0 and 1 with their own
            // stored credentials, and any other value skips polling.
            Task t = new Task
            (
                    new System.Action(async () =>
                    {
                        try
                        {
                            if (tppcli.Properties.Settings.Default.UseLicenseType == 1)
                            {
                                await Weldaro.Weldador.GetInstance().Poll(mode: 0, belsavia_id: tppcli.Properties.Settings.Default.GetSecret("StripeMailAddr"), belsavia_pass: tppcli.Properties.Settings.Default.GetSecret("StripePassword"),
                                                                                                                                ReceivedMessageCallback: new System.Action<string>(WeldadorReceivedMessageCallback));
                            }
                            else if (tppcli.Properties.Settings.Default.UseLicenseType == 2)
                            {
                                await Weldaro.Weldador.GetInstance().Poll(mode: 1, belsavia_id: tppcli.Properties.Settings.Default.GetSecret("BelsaviaMailAddr"), belsavia_pass: tppcli.Properties.Settings.Default.GetSecret("BelsaviaPassword"), 
                                                                                                                                ReceivedMessageCallback: new System.Action<string>(WeldadorReceivedMessageCallback));
                            }
                        }
                        catch(Weldaro.BelsaviaDuplicateLoginException e)
                        {
                            // A duplicate-login report shows its message on the UI thread, then
                            // exits the application.
                            this.Invoke(new System.Action(() =>
                            {
                                Utils.MyMessageBox(this, e.Message, "警告", MessageBoxButtons.OK, MessageBoxIcon.None, Utils.BoxColor.Normal);
                                System.Windows.Forms.Application.Exit();
                            }
                            ));
                        }
                    }
                )
            );
            t.Start();

            // Second background task that sends one poll; every exception from it is ignored.
            Task t2 = new Task
            (
                    new System.Action(async () =>
                    {
                        try
                        {
                            await Weldador.GetInstance().SendPoll();
                        }
                        catch { }
                    }
                )
            );
            t2.Start();

            Weldador.GetInstance().HeartBeat(300);
            // Trace source named after the runtime type, with every level enabled.
            FormTraceSource = new TraceSource(this.GetType().ToString());
            FormTraceSource.Switch.Level = SourceLevels.All;

        }

        /// <summary>
        /// Returns a directory path that ends in a separator, ready for a file name to be appended:
        /// the custom directory when UseCustomConfigDir is on and the path is not blank, with a
        /// backslash added when it ends in neither separator (C:\cfg becomes C:\cfg\); otherwise
        /// the folder of the per-user local user.config.
        /// </summary>
        public static string GetConfigDir()
        {
            if (tppcli.Properties.Settings.Default.UseCustomConfigDir == true)
            {
                var customDir = tppcli.Properties.Settings.Default.CustomConfigDir;
                if (!string.IsNullOrWhiteSpace(customDir))
                {
                    if (!customDir.EndsWith("\\") && !customDir.EndsWith("/"))
                    {
                        customDir += "\\";
                    }
                    return customDir;
                }
            }

            string s = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
            // Drops the file name and keeps the trailing backslash; Replace removes every
            // occurrence of that text, not only the one at the end.
            s = s.Replace("user.config", "");
            return s;
        }
        private string GetDockSettingFileName()
        {
            // GetConfigDir's trailing separator is what makes plain concatenation give a valid
            // path here and in the two helpers below.
            return GetConfigDir() + tppcli.Properties.Settings.Default.DockSetting;
        }
        private string GetWorkSettingFileName()
        {
            return GetConfigDir() + "workspace.xml";
        }
        private string GetBarmanagerSettingFileName()
        {
            return GetConfigDir() + tppcli.Properties.Settings.Default.BarmanagerSetting;
        }

        /// <summary>
        /// The settings dialog is built once and reused: the first click shows it modally on the
        /// general page, later clicks call ReShow on that page. The two follow-up calls run after
        /// the dialog returns, on every click, whether or not anything changed.
        /// </summary>
        private void barButtonItemConfig_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_config == null)
            {
                _config = new Config("全般");
                _config.ShowDialog(this);
            }
            else
            {
                _config.ReShow(this, "全般");
            }

            SendConfig();

            StartVOICEVOX();

        }

        private void barButtonItemOpenConfigFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the configuration folder in the shell.
            WindowsEngine.Open(GetConfigDir());
        }

        private void barButtonItemDispPanel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new RelativePanelsManager is built on each click with the current license check
            // result and applies the clicked check item.
            RelativePanelsManager rpm = new RelativePanelsManager(this, Weldador.GetInstance().IsLicenseLimitOK());
            rpm.SetPanelFromCheckBtn(((DevExpress.XtraBars.ItemClickEventArgs)e).Item as DevExpress.XtraBars.BarCheckItem);
        }

        public void ShowIPOPanel()
        {
            // Does nothing when the IPO panel is absent; otherwise shows it and resyncs panels and
            // buttons.
            if(this.dockPanelIPO == null)
            {
                return;
            }
            this.dockPanelIPO.Show();
            RelativePanelsManager rpm = new RelativePanelsManager(this, Weldador.GetInstance().IsLicenseLimitOK());
            rpm.SyncPanelAndButton();
        }

        private void dockPanelSummary_ClosedPanel(object sender, DockPanelEventArgs e)
        {
            // Resyncs panels and buttons after a panel closes.
            RelativePanelsManager rpm = new RelativePanelsManager(this, Weldador.GetInstance().IsLicenseLimitOK());
            rpm.SyncPanelAndButton();
        }

        /// <summary>
        /// Applies the fixed-panel state and saves it to settings, which dockManager1_StartDocking
        /// reads to cancel every drag while it is true.
        /// </summary>
        private void barCheckItemFixPanel_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RelativePanelsManager rpm = new RelativePanelsManager(this, Weldador.GetInstance().IsLicenseLimitOK());
            rpm.FixPanel(this.barCheckItemFixPanel.Checked);
            Settings.Default.FixPanel = this.barCheckItemFixPanel.Checked;
        }

        private void dockManager1_StartDocking(object sender, DockPanelCancelEventArgs e)
        {
            if (Settings.Default.FixPanel)
            {
                e.Cancel = true;
            }
        }

        private void barButtonItemConnectClick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void timerHeartBeat_Tick(object sender, EventArgs e)
        {
            // Liveness is reported before the heartbeat, so a heartbeat exception, which is only
            // written to the console, never skips the report.
            tppcli.Program.NotifyUiAlive();
            try
            {
                brokerHeartBeat.HeartBeat();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"HeartBeat error: {ex.Message}");
            }
        }
        public event Action<Weldaro.baseBrokerManager.BrokerTypeArgument> GetGengetuEventHandler;
        public event Action<Weldaro.Broker.OrderCollection> GetEnableOrderEventHandler;

        private void barButtonItemStockInputOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each order button opens a new order entry window in its own mode, passing 0 as the
            // last argument.
            tppcli.InputOrderControlMain.OpenNewInputorderWindow(InputOrderControlMain.InputMode.Stock, this, 0);
        }

        private void barButtonItemFutureInputOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tppcli.InputOrderControlMain.OpenNewInputorderWindow(InputOrderControlMain.InputMode.Future, this, 0);
        }

        private void barButtonItemBoardOrder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            tppcli.InputOrderControlMain.OpenNewInputorderWindow(InputOrderControlMain.InputMode.Board, this, 0);
        }

        private void barButtonItemVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Centres the version window over this form by subtracting half the window's size from
            // the form's centre; it is shown modeless and owned by this form.
            var AssBuildDate = Properties.Resources.BuildDate.Trim();
            var info = new VersionForm(
                "Version " + Version + " Build " + AssBuildDate + " " + TitleInfo);
            info.StartPosition = FormStartPosition.Manual;
            Point p = new Point(this.Location.X + this.Size.Width / 2 - info.Size.Width / 2,
                                this.Location.Y + this.Size.Height / 2 - info.Size.Height / 2);
            info.Location = p;
            info.Show(this);
        }

        private void barButtonItemWeldaDor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsEngine.Open("https://www.vendor.example/");
        }

        private void barButtonItemTppWeb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsEngine.Open("https://tool.vendor.example/");
        }

        /// <summary>
        /// Enter sends an order from the active panel, chosen by its title: stock order input,
        /// futures order input or board order, checked in that order. The control at
        /// Setting.DisplayNumber sends it, and the panel's first child must be an
        /// InputOrderControlMain because the cast result is used without a null check.
        /// </summary>
        public void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if(dockManager1.ActivePanel != null && dockManager1.ActivePanel.Text.Contains("株式注文入力"))
                {
                    var controlContainer = dockManager1.ActivePanel.ControlContainer;
                    var control = controlContainer.Controls[0] as tppcli.InputOrderControlMain;
                    control.InputOrderControls[control.Setting.DisplayNumber].SendOrder();
                    return;
                }

                if (dockManager1.ActivePanel != null && dockManager1.ActivePanel.Text.Contains("先物注文入力"))
                {
                    var controlContainer = dockManager1.ActivePanel.ControlContainer;
                    var control = controlContainer.Controls[0] as tppcli.InputOrderControlMain;
                    control.InputFutureOrderControls[control.Setting.DisplayNumber].SendOrder();
                    return;
                }
                if (dockManager1.ActivePanel != null && dockManager1.ActivePanel.Text.Contains("板発注"))
                {
                    var controlContainer = dockManager1.ActivePanel.ControlContainer;
                    var control = controlContainer.Controls[0] as tppcli.InputOrderControlMain;
                    control.InputBoardControls[control.Setting.DisplayNumber].SendOrder();
                }
            }
        }

        private void barManager1_ShortcutItemClick(object sender, DevExpress.XtraBars.ShortcutItemClickEventArgs e)
        {
        }

        private void dockManager1_EndDocking(object sender, EndDockingEventArgs e)
        {
            // Panels that end up floating after a drag get the Enter handler.
            WireFloatFormKeyDown(e.Panel);
        }
        /// <summary>
        /// Does nothing for docked panels. KeyPreview lets the floating window see keys before its
        /// child controls; removing the handler before adding it keeps repeated calls from wiring
        /// it twice, so one Enter sends one order.
        /// </summary>
        public void WireFloatFormKeyDown(DockPanel panel)
        {
            if (panel == null || panel.FloatForm == null)
            {
                return;
            }
            panel.FloatForm.KeyPreview = true;
            panel.FloatForm.KeyDown -= Form1_KeyDown;
            panel.FloatForm.KeyDown += Form1_KeyDown;
        }

        private void dockManager1_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e)
        {
            WireFloatFormKeyDown(e.Panel);
        }

        private void barButtonItemRestoreSetting_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The restore dialog is centred on the form from GetInstance, shown modally and
            // disposed once closed.
            RestoreSetting f = new RestoreSetting();
            Point p = new Point(form.Location.X + form.Size.Width / 2 - f.Size.Width / 2,
                                form.Location.Y + form.Size.Height / 2 - f.Size.Height / 2);
            f.StartPosition = FormStartPosition.Manual;
            f.Location = p;
            f.ShowDialog(this);
            f.Dispose();
        }

        private void barButtonItemHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WindowsEngine.Open("https://tool.vendor.example/howtouse/");
        }

        private void barCheckItemAlwaysOnTop_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Stores the always-on-top choice in settings.
            Settings.Default.FormTopMost = barCheckItemAlwaysOnTop.Checked;
        }
    }
}
