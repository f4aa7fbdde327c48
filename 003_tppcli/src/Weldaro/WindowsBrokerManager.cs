/*
 * Runs a blocking local HTTP listener that turns incoming browser redirects into queued broker
 * login commands. StartHttpServer handles requests in a loop until StopHttpServer clears the
 * shared started flag and stops the listener. Stop shuts down the base manager first and then the
 * listener. When a request's extracted code matches a broker's endPoints, a pre-logined
 * CommandLogin is queued for that broker, and the browser gets a page whose script tries to close
 * its own window.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using System.Net;
using Weldaro;
using System.IO;

namespace Weldaro
{
    public class WindowsBrokerManager : baseBrokerManager
    {

        public HttpListener httpListener;
        /// <summary>
        /// Keeps a second StartHttpServer call from creating another listener and keeps the request
        /// loop running; only StopHttpServer sets it back to false.
        /// </summary>
        bool httpListernerStarted = false;

        public WindowsBrokerManager()
        {
        }
        private string make_html_msg(string msg)
        {
            string jscode = "window.open('', \"_self\").close();";
            var content = "<html><head><script type=\"text/javascript\">" + jscode + "</script></head><body onload=\"init();\">" + msg + "</body></html>\r\n";
            return content;
        }

        /// <summary>
        /// Blocks the calling thread until StopHttpServer runs; prefix must be in HttpListener
        /// prefix form, ending with "/".
        /// </summary>
        public void StartHttpServer(string prefix) {
            if (httpListernerStarted)
                return;

            httpListener = new HttpListener();

            httpListener.Prefixes.Add(prefix);
            httpListener.Start();
            httpListernerStarted = true;
            while (httpListernerStarted)
            {
                HttpListenerResponse response = null;
                try
                {
                    var context = httpListener.GetContext();

                    // HTTPリクエストとレスポンスを取得
                    var request = context.Request;
                    response = context.Response;

                    Console.WriteLine(request.RawUrl);
                    // The text GetTagText takes from the raw URL between the "/" and "?" markers
                    // picks the branch: "Order" or a broker endpoint.
                    var code = request.RawUrl.GetTagText("/", "?");
                    if (code == "Order")
                    {
                        // The body is read to its end and discarded, and nothing is written to the
                        // response on this path.
                        if (request.HasEntityBody == true)   // 入力ストリームデータの存在チェック
                        {
                            Stream rxdata = request.InputStream;
                            Encoding enc = request.ContentEncoding;
                            StreamReader sr = new StreamReader(rxdata, enc);
                            sr.ReadToEnd();
                            rxdata.Close();
                            sr.Close();
                        }
                    }
                    else
                    {
                        var responseBody = "";
                        foreach (var kvp in Brokers())
                        {
                            Broker broker = kvp.Value.GetBroker();

                            // An empty code never matches, and only the first broker whose
                            // endPoints equals the code gets a command.
                            if (code != "" && broker.endPoints == code)
                            {
                                CommandLogin com = new CommandLogin();
                                Broker.OauthLoginArguments args = new Broker.OauthLoginArguments();
                                // The whole raw URL, query string included, is passed on as
                                // RedirectString.
                                args.RedirectString = request.RawUrl;
                                args.PreLogined = true;
                                com.args = args;
                                AddCommand(kvp.Key, com, false);
                                break;
                            }
                        }
                        if (responseBody == "")
                            responseBody = "T++ connection has redirected from server.";

                        string _responseBody = make_html_msg(responseBody);
                        {
                            // HTTPレスポンスのボディを生成
                            byte[] bytes = Encoding.UTF8.GetBytes(_responseBody);
                            response.OutputStream.Write(bytes, 0, bytes.Length);
                        }
                    }
                    // HTTPレスポンスを閉じる
                    response.Close();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    // response is still null when GetContext itself threw, so Abort runs only once
                    // a response exists; the loop then goes on to the next request.
                    if (response != null)
                        response.Abort();
                }
            }
            Console.WriteLine("abort httpserer");
        }

        public void StopHttpServer()
        {
            if (httpListernerStarted)
            {
                // Clearing the flag before Stop lets the loop end, because Stop makes a waiting
                // GetContext throw, and the catch logs that before the while condition is checked
                // again.
                httpListernerStarted = false;
                this.httpListener.Stop();
                httpListener.Close();
            }
        }

        /// <summary>
        /// Because of new, this hides the base Stop, so a call made through a baseBrokerManager
        /// reference does not stop the listener.
        /// </summary>
        public new void Stop() {
            base.Stop();
            StopHttpServer();
        }
    }
    /// <summary>
    /// Adds no members of its own and gives WindowsBrokerManager's behaviour under this name.
    /// </summary>
    public class BrokerManager : WindowsBrokerManager
    {
    }
}
