/*
 * Keeps one process-wide WebSocket session to a login server. Connect or ConnectDGFT opens the
 * socket, sends a login request and reads the single reply to set the license fields and
 * ConnectionStatus. After login, Poll reads whole messages in a loop and hands each to a callback;
 * on disconnect it waits 10 seconds and logs in again with the URL saved in ConnectUrl, and Close
 * cancels that loop. Outgoing requests go through a locked queue: SendMessage and HeartBeat add to
 * it, and SendPoll, which must be running separately, drains it onto whatever socket is current.
 * All methods share the one _ws field, which failure paths dispose and set to null so later calls
 * see no connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net.WebSockets;
using Codeplex.Data;
using System.Net;
using System.Reflection;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using Elskom.Generic.Libs;

namespace Weldaro
{
    public class Weldador
    {
        /// <summary>
        /// Created in the constructor with its switch at All, so every event reaches the listeners
        /// added through AddTraceListener.
        /// </summary>
        private TraceSource traceSource;

        /// <summary>
        /// Selects whether Poll does any work: in the shown code Poll only compares this value
        /// against Free and reads nothing while it is Free.
        /// </summary>
        public enum enumInitLicenseProvider
        {
            Free=0,
            DGFT=1,
            Belsavia=2,
            NonAccessBelsavia=3,
        }

        public enumInitLicenseProvider InitLicenseProvider;

        /// <summary>
        /// The numeric values matter: the login reply's licenseInfo number is cast straight to this
        /// enum, so 1 becomes LimitOK and 2 becomes LimitOver.
        /// </summary>
        public enum enumLicenseState
        {
            Free=0,
            LimitOK=1,
            LimitOver=2,
            Error=3,
        }

        /// <summary>
        /// Set to Error at the start of each successful login and overwritten only if the reply
        /// carries licenseInfo.
        /// </summary>
        public enumLicenseState licenseState;

        /// <summary>
        /// Returns true for LimitOK alone; Free, LimitOver and Error all return false.
        /// </summary>
        public bool IsLicenseLimitOK()
        {
            if (this.licenseState == enumLicenseState.LimitOK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Filled by casting the reply's itemId number, so 2 from the server becomes Full.
        /// </summary>
        public enum enumLicenseItem
        {
            None=0,
            Lite=1,
            Full=2,
        }
        public enumLicenseItem LicenseItem { get; set; }

        /// <summary>
        /// Reset to an empty string on each successful Connect and filled from the reply's
        /// chocomPayStatus when present; ConnectDGFT does not touch it.
        /// </summary>
        public string chocomPayStatus { get; set; }
        public DateTime chocomEndDate { get; set; }
        public string ErrorMsg { get; set; }
        /// <summary>
        /// Set only by ConnectDGFT, from the reply's statusId.
        /// </summary>
        public int DGFTStatusId { get; set; }

        public enum ConnectionStatusParams
        {
            Idle=0,
            Connecting=1,
            Connected=2,
            Authorized=3,
        }

        // Singlton
        static private Weldador weldador = new Weldador();

        /// <summary>
        /// Returns the single instance built when the type is initialised; the constructor is
        /// private, so this is the only way to get one.
        /// </summary>
        public static Weldador GetInstance()
        {
            return weldador;
        }

        /// <summary>
        /// Every get and set of ConnectionStatus takes this mutex, so reads from other threads see
        /// a whole value.
        /// </summary>
        private Mutex ConnectionStatusMutex=new Mutex();
        private ConnectionStatusParams _con;
        public ConnectionStatusParams ConnectionStatus
        {
            set
            {
                ConnectionStatusMutex.WaitOne();
                _con = value;
                ConnectionStatusMutex.ReleaseMutex();
            }
            get
            {
                ConnectionStatusParams ret;
                ConnectionStatusMutex.WaitOne();
                ret = _con;
                ConnectionStatusMutex.ReleaseMutex();
                return ret;
            }
        }

        /// <summary>
        /// The one live socket shared by the connect, receive, send and close methods; null means
        /// no connection, and a new one is created on the next Connect or ConnectDGFT.
        /// </summary>
        private ClientWebSocket _ws;
        private Mutex wsMutex = new Mutex();

        /// <summary>
        /// Saved by Connect and ConnectDGFT so Poll can reconnect to the same server without being
        /// given the URL again.
        /// </summary>
        public string ConnectUrl = "";

        /// <summary>
        /// Created anew by each Poll call and cancelled by Close, which makes Poll's pending
        /// receive throw OperationCanceledException and return.
        /// </summary>
        CancellationTokenSource wsCancelTokenSource;
        CancellationToken wsCancelToken;

        private Weldador()
        {
            ConnectionStatus = ConnectionStatusParams.Idle;

            // The source name is the type's full name, Weldaro.Weldador.
            this.traceSource = new TraceSource(this.GetType().ToString());
            this.traceSource.Switch.Level = SourceLevels.All;
        }

        public void AddTraceListener(TraceListener traceListener)
        {
            this.traceSource.Listeners.Add(traceListener);
        }

        /// <summary>
        /// Every message sent to the server derives from this; request names the message kind, so a
        /// bare instance serializes as {"request":"ping"}.
        /// </summary>
        public class JsonBaseRequest
        {
            public string request { get; set; }
        }

        /// <summary>
        /// Login payload; Connect puts an encrypted, Base64-encoded id here, while ConnectDGFT
        /// sends id as given; pass is sent as given by both.
        /// </summary>
        public class JsonLoginCommand : JsonBaseRequest
        {
            public string id { get; set; }
            public string pass { get; set; }
        }

        /// <summary>
        /// Reads the string as pairs of hex digits, so "0aFF" gives {0x0A, 0xFF}; with an odd
        /// length the last character is ignored, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        private static byte[] StringToBytes(string str)
        {
            var bytes = new List<byte>();
            for (var i = 0; i < str.Length / 2; i++)
            {
                bytes.Add(Convert.ToByte(str.Substring(i * 2, 2), 16));
            }
            return bytes.ToArray();
        }

        public async Task Connect(string url,string id, string pass)
        {
            // Replaces the process-wide certificate callback so that only certificates with no SSL
            // policy errors are accepted.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;

            if (this._ws == null)
            {
                this._ws = new ClientWebSocket();
            }

            // When the socket is already open the whole login is skipped and the method returns
            // without contacting the server.
            if(this._ws.State != WebSocketState.Open)
            {
                this.traceSource.TraceInformation("認証サーバーにログイン中・・・");
                Console.WriteLine("Connecting to " + url);

                try
                {
                    this.ConnectUrl = url;
                    // On failure the socket is disposed and cleared before rethrowing, so the next
                    // call starts with a fresh ClientWebSocket.
                    await this._ws.ConnectAsync(new Uri(url),
                                            CancellationToken.None);
                }
                catch (Exception ex)
                {
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;
                    throw ex;
                }

                if (_ws.State == WebSocketState.Open)
                {
                    this.ConnectionStatus = ConnectionStatusParams.Connected;
                }

                // Each character's code plus one becomes one key byte, so a character 'A' (65)
                // becomes byte 66; the array grows by one element per character.
                var key = "BLOWFISH_KEY_PLACEHOLDER";
                byte[] key_bytes = new byte[0];
                for (int i = 0; i < key.Length; i++)
                {
                    Array.Resize(ref key_bytes, key_bytes.Length + 1);
                    key_bytes[i] = (byte)(key[i] + 1);
                }

                var cryptblow = new BlowFish(key_bytes);

                // EncryptECB's result is read as hex text, turned into raw bytes, then
                // Base64-encoded for the JSON id field.
                string cryptid = Convert.ToBase64String(StringToBytes(cryptblow.EncryptECB(id)));

                var json =
                    DynamicJson.Serialize(
                        new JsonLoginCommand()
                        {
                            request = "Login",
                            id = cryptid,
                            pass = pass,
                        });

                var message =
                    new ArraySegment<byte>(Encoding.UTF8.GetBytes(json));

                await _ws.SendAsync(message,
                                    WebSocketMessageType.Text,
                                    true,
                                    CancellationToken.None);

                // Checked again after sending because the server may close the socket in response;
                // in that case the status returns to Idle and the caller gets an exception.
                if (_ws.State != WebSocketState.Open)
                {
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;

                    this.ConnectionStatus = ConnectionStatusParams.Idle;

                    throw new Exception("コネクションが確立されていません。");
                }

                // Started before the timeout race; if the 10-second delay finishes first the
                // socket is disposed and a timeout exception is thrown.
                var nmsg = WaitOneMessage();

                // ログインの結果が10秒以内に帰ってこなければエラーとする。
                if (await Task.WhenAny(nmsg, Task.Delay(10000)) != nmsg)
                {
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;

                    this.ConnectionStatus = ConnectionStatusParams.Idle;

                    throw new Exception("応答待ちタイムアウト");
                }

                var dyn = DynamicJson.Parse(nmsg.Result);

                // A reply without all three of result, yourRequest and request is treated as
                // unexpected and ends the connection.
                if (dyn.IsDefined("result") == false || dyn.IsDefined("yourRequest") == false || dyn.IsDefined("request") == false)
                {
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;

                    this.ConnectionStatus = ConnectionStatusParams.Idle;

                    throw new Exception("予期しないメッセージを受信しました。");
                }

                // Login succeeds only when request is LoginResult and result is true; any other
                // reply goes to the else branch.
                if (dyn["request"] == "LoginResult" && dyn["result"])
                {
                    // A true exist_another_ip is only logged here; the server's later forceExit
                    // message is what Poll turns into an exception.
                    if(dyn.IsDefined("exist_another_ip") == true && dyn["exist_another_ip"])
                    {
                        this.traceSource.TraceInformation("この接続元とは異なるIPアドレスの接続を検出しました。異なるIPのT++は終了されます。");
                    }

                    this.traceSource.TraceInformation("認証サーバーにログインしました。");
                    this.licenseState = enumLicenseState.Error;
                    if (dyn.IsDefined("licenseInfo") == true)
                    {
                        // licenseInfo is converted through its text to a double and then cast, so
                        // "1" becomes 1.0 and then LimitOK.
                        this.licenseState = (enumLicenseState)
                            TppExtensions.ToDouble(dyn["licenseInfo"].ToString());
                    }
                    if (dyn.IsDefined("itemId") == true)
                    {
                        this.LicenseItem = (enumLicenseItem)dyn["itemId"];
                    }
                    this.chocomPayStatus = "";
                    if(dyn.IsDefined("chocomPayStatus"))
                    {
                        this.chocomPayStatus = dyn["chocomPayStatus"];
                    }
                    if (dyn.IsDefined("chocomEndDate"))
                    {
                        this.chocomEndDate = DateTime.Parse(dyn["chocomEndDate"].ToString());
                    }
                    if (dyn.IsDefined("msg"))
                    {
                        this.ErrorMsg = dyn["msg"];
                    }
                    // Authorized is set only after all license fields have been read, so a reader
                    // that sees Authorized also sees that login's values.
                    this.ConnectionStatus = ConnectionStatusParams.Authorized;


                }
                else
                {
                    // The server's msg, or an empty string, becomes the exception text; the socket
                    // is dropped, but ConnectionStatus keeps the value set before the login was
                    // sent.
                    string msg = "";
                    if (dyn.IsDefined("msg"))
                    {
                        msg = dyn["msg"];
                    }
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;

                    throw new Exception(msg);
                }
            }
        }

        // DGFT専用ログイン
        public async Task ConnectDGFT(string url, string id, string pass)
        {
            // Same as Connect, but the request is LoginDGFT with the id unencrypted, the expected
            // reply is LoginDGFTResult, and statusId is read instead of the chocom fields.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;

            if (this._ws == null)
            {
                this._ws = new ClientWebSocket();
            }

            // Here the open-state check guards only the trace line; ConnectAsync below runs on
            // every call.
            if (this._ws.State != WebSocketState.Open)
            {
                this.traceSource.TraceInformation("認証サーバーにログイン中・・・");
            }

            try
            {
                this.ConnectUrl = url;
                await this._ws.ConnectAsync(new Uri(url),
                                        CancellationToken.None);
            }
            catch (Exception ex)
            {
                // クリーンアップ
                this._ws.Dispose();
                this._ws = null;
                throw ex;
            }

            if (_ws.State == WebSocketState.Open)
            {
                this.ConnectionStatus = ConnectionStatusParams.Connected;
            }


            var json =
                DynamicJson.Serialize(
                    new JsonLoginCommand()
                    {
                        request = "LoginDGFT",
                        id = id,
                        pass = pass,
                    });

            var message =
                new ArraySegment<byte>(Encoding.UTF8.GetBytes(json));

            await _ws.SendAsync(message,
                                WebSocketMessageType.Text,
                                true,
                                CancellationToken.None);

            if (_ws.State != WebSocketState.Open)
            {
                // クリーンアップ
                this._ws.Dispose();
                this._ws = null;

                this.ConnectionStatus = ConnectionStatusParams.Idle;

                throw new Exception("コネクションが確立されていません。");
            }

            var nmsg = WaitOneMessage();

            // ログインの結果が10秒以内に帰ってこなければエラーとする。
            if (await Task.WhenAny(nmsg, Task.Delay(10000)) != nmsg)
            {
                // クリーンアップ
                this._ws.Dispose();
                this._ws = null;

                this.ConnectionStatus = ConnectionStatusParams.Idle;

                throw new Exception("応答待ちタイムアウト");
            }

            var dyn = DynamicJson.Parse(nmsg.Result);

            if (dyn.IsDefined("result") == false || dyn.IsDefined("yourRequest") == false || dyn.IsDefined("request") == false)
            {
                // クリーンアップ
                this._ws.Dispose();
                this._ws = null;

                this.ConnectionStatus = ConnectionStatusParams.Idle;

                throw new Exception("予期しないメッセージを受信しました。");
            }

            if (dyn["request"] == "LoginDGFTResult" && dyn["result"])
            {
                if (dyn.IsDefined("exist_another_ip") == true && dyn["exist_another_ip"])
                {
                    this.traceSource.TraceInformation("この接続元とは異なるIPアドレスの接続を検出しました。異なるIPのT++は終了されます。");
                }

                this.traceSource.TraceInformation("認証サーバーにログインしました。");
                this.licenseState = enumLicenseState.Error; 
                if (dyn.IsDefined("licenseInfo") == true)
                {
                    this.licenseState = (enumLicenseState)
                        TppExtensions.ToDouble(dyn["licenseInfo"].ToString());
                }
                if (dyn.IsDefined("itemId") == true)
                {
                    this.LicenseItem = (enumLicenseItem)dyn["itemId"];
                }
                if (dyn.IsDefined("msg"))
                {
                    this.ErrorMsg = dyn["msg"];
                }
                if (dyn.IsDefined("statusId"))
                {
                    // Stores statusId in DGFTStatusId; ConnectDGFT never sets the chocom fields.
                    this.DGFTStatusId = (int)dyn["statusId"];
                }

                this.ConnectionStatus = ConnectionStatusParams.Authorized;


            }
            else
            {
                string msg = "";
                if (dyn.IsDefined("msg"))
                {
                    msg = dyn["msg"];
                }
                // クリーンアップ
                this._ws.Dispose();
                this._ws = null;

                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Returns an empty string when there is no open socket; otherwise it reads one receive
        /// into a 256 KB buffer and decodes only the bytes received.
        /// </summary>
        public async Task<string>  WaitOneMessage()
        {
            string ret = "";
            if (this._ws != null && this._ws.State == WebSocketState.Open)
            {
                var buff = new ArraySegment<byte>(new byte[1024 * 256]); // 256kb読めるようにメモリを確保
                WebSocketReceiveResult receiveResult;

                try
                {
                    // Only this one receive is decoded, so a message that arrives in several
                    // fragments yields only its first part here, unlike Poll, which loops until
                    // EndOfMessage.
                    receiveResult = await _ws.ReceiveAsync(buff, CancellationToken.None);
                }
                catch (Exception ex)
                {
                    // クリーンアップ
                    this._ws.Dispose();
                    this._ws = null;
                    throw ex;
                }

                ret = new UTF8Encoding().
                    GetString(buff.Take(receiveResult.Count).ToArray());


            }
            return ret;
        }

        /// <summary>
        /// FIFO queue shared by SendMessage, HeartBeat and SendPoll; every access locks the list
        /// itself.
        /// </summary>
        private List<JsonBaseRequest> sendMessageList = new List<JsonBaseRequest>();

        // サーバーにメッセージを送る
        public void SendMessage(JsonBaseRequest req)
        {
            // Only queues the request; nothing reaches the server unless SendPoll is running.
            lock (this.sendMessageList)
            {
                this.sendMessageList.Add(req);
            }
        }

        // すべてのメッセージを送る
        public async Task<bool> SendPoll()
        {
            // Never returns: it takes the oldest request, or sleeps 100 ms when the queue is
            // empty, and repeats.
            while (true)
            {
                JsonBaseRequest req = null;
                lock (this.sendMessageList)
                {
                    if (this.sendMessageList.Count > 0)
                    {
                        req = this.sendMessageList.First();
                        // The request leaves the queue before the socket is checked, so requests
                        // taken while there is no open socket are dropped rather than kept for
                        // later.
                        this.sendMessageList.Remove(req);
                    }
                }

                if (req == null)
                {
                    await Task.Delay(100);
                }
                else
                {

                    // A local copy is used so that other code setting _ws to null during the send
                    // does not affect this iteration.
                    var ws = this._ws;
                    if (ws != null && ws.State == WebSocketState.Open)
                    {
                        var jsonString = DynamicJson.Serialize(req);
                        var message =
                            new ArraySegment<byte>(Encoding.UTF8.GetBytes(jsonString));
                        try
                        {
                            await ws.SendAsync(message,
                                                WebSocketMessageType.Text,
                                                true,
                                                CancellationToken.None);
                        }
                        catch (Exception ex)
                        {
                            this.traceSource.TraceInformation("[システム]メッセージの送信に失敗しました。[" + ex.Message + "]");
                            ws.Dispose();
                            // Clears _ws only if it still holds the socket that failed, so a
                            // socket that a reconnect has already put there is left in place.
                            Interlocked.CompareExchange(ref this._ws, null, ws);
                        }
                    }
                }
            }
        }

        // メッセージをループして待機する
        public async Task<bool> Poll(int mode,string belsavia_id,string belsavia_pass,Action<string> ReceivedMessageCallback)
        {
            // A fresh token source per Poll call; Close cancels it to stop this loop.
            wsCancelTokenSource = new CancellationTokenSource();
            wsCancelToken=wsCancelTokenSource.Token;

            while (true)
            {
                if(this.InitLicenseProvider!= enumInitLicenseProvider.Free)
                {
                    // Inner loop, one complete message per pass; leaving it means the connection
                    // was lost and the reconnect below runs.
                    while (this._ws != null && this._ws.State == WebSocketState.Open)
                    {
                        using (var ms = new MemoryStream())
                        {
                            WebSocketReceiveResult receiveResult;
                            bool breakflg = false;
                            // A message may arrive in several frames; each frame's bytes are
                            // appended to the stream until EndOfMessage is set.
                            do
                            {
                                var buff = new ArraySegment<byte>(new byte[1024 * 256]); // 256kb読めるようにメモリを確保
                                try
                                {
                                    receiveResult = await _ws.ReceiveAsync(buff, wsCancelToken);
                                    // A Close frame from the server disposes the socket and breaks
                                    // out to the reconnect logic.
                                    if (receiveResult.MessageType == WebSocketMessageType.Close)
                                    {
                                        _ws?.Dispose();
                                        _ws = null;
                                        breakflg = true;
                                        break;
                                    }
                                }
                                catch (OperationCanceledException ex)
                                {
                                    this._ws?.Dispose();
                                    this._ws = null;
                                    Console.WriteLine("カブトモネット接続プロセス正常終了。");
                                    return true;
                                }
                                catch (Exception ex)
                                {
                                    this._ws?.Dispose();
                                    this._ws = null;
                                    breakflg = true;
                                    break;
                                }
                                ms.Write(buff.Array, buff.Offset, receiveResult.Count);
                            } while (!receiveResult.EndOfMessage);

                            if (breakflg)
                            {
                                break;
                            }

                            ms.Seek(0, SeekOrigin.Begin);

                            using (var reader = new StreamReader(ms, Encoding.UTF8))
                            {
                                string m = reader.ReadToEnd();

                                // The callback gets the raw JSON text before it is parsed here;
                                // forceExit is still passed to the callback before Poll throws.
                                ReceivedMessageCallback(m);

                                traceSource.TraceData(TraceEventType.Critical,0,"[システム]received message [" + m + "]");

                                var j = DynamicJson.Parse(m);
                                if (j.IsDefined("request"))
                                {
                                    // A forceExit request throws BelsaviaDuplicateLoginException,
                                    // which is not caught inside Poll and ends the method.
                                    if (j.request == "forceExit")
                                    {
                                        // 強制終了プロセスに入る。
                                        throw new BelsaviaDuplicateLoginException("異なるIPアドレスからのログインを検出しました。このT++は終了されます。");
                                    }
                                }
                            }
                        }
                    }
                    traceSource.TraceInformation("[システム]認証サーバーとの接続が切断されました。");

                    // 再接続
                    await Task.Delay(10000);


                    traceSource.TraceInformation("[システム]認証サーバーに再接続しています・・・");
                    try
                    {
                        // mode 0 reconnects with ConnectDGFT; any other value uses Connect, both
                        // with the saved ConnectUrl and the credentials passed to Poll.
                        if (mode == 0)
                        {
                            await ConnectDGFT(this.ConnectUrl, belsavia_id, belsavia_pass);
                        }
                        else
                        {
                            await Connect(this.ConnectUrl, belsavia_id, belsavia_pass);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed reconnect is only logged; the outer loop goes round again and,
                        // with no open socket, waits another 10 seconds before retrying.
                        traceSource.TraceInformation("[システム]カブトモネットの接続でエラーが発生しました。[" + ex.Message + "]");
                    }
                }

            }
        }

        // ポーリングを止めてコネクションを切断する
        public void Close()
        {
            // Only an open socket is cancelled and disposed; if it is closed or null, Poll's token
            // is not cancelled.
            if (this._ws != null && this._ws.State == WebSocketState.Open)
            {
                // ポーリングを止める
                this.wsCancelTokenSource?.Cancel();

                _ws.Dispose();
                _ws = null;
            }
        }

        // 定期的にハートビートを送信する。
        public async void HeartBeat(int every_sec)
        {
            while (true)
            {
                try
                {
                    // The wait is every_sec times 1000 milliseconds, so 30 gives a ping about
                    // every 30 seconds.
                    await Task.Delay(every_sec * 1000);
                    JsonBaseRequest req = new JsonBaseRequest();
                    req.request = "ping";
                    DynamicJson.Serialize(req);
                    // The ping only goes into the queue; SendPoll sends it, and drops it if no
                    // socket is open at that moment.
                    this.SendMessage(req);
                }
                catch (Exception ex)
                {
                    break;
                }
            }

        }

    }
}
