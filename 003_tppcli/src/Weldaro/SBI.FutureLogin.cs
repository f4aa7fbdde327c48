/*
 * Logs into the futures service in two stages and marks it ready only when both succeed. The
 * server login runs only while X_Auth_Token is empty, and it takes the token from the x-auth-token
 * response header. The user login then posts the account ID and trade password and stores the
 * returned sessionID in ApiSessionId. After that the heartbeat starts and FutureIsReady is set.
 * Any failed check throws LoginException, so later steps never run on a bad response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Timers;
using Newtonsoft.Json.Linq;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        public override bool FutureLogin(LoginArguments args)
        {
            //先物サービスログイン
            if (X_Auth_Token == "")
            {
                var url = FutureHostName + "authenticate/authorizeServerLogin";
                // Seconds since UNIX_EPOCH, taken from UtcNow as a double, so the fractional part
                // is sent as well.
                var dt = (DateTime.UtcNow - UNIX_EPOCH).TotalSeconds;
                string data =
                    Codeplex.Data.DynamicJson.Serialize(new
                    {
                        serviceID = SBI_API_SERVICEID,
                        dateTime = dt,
                        terminal = LocalIP,
                        myAddr = LocalIP,
                        connectionID = SBI_API_CONNECTIONID,
                        serviceKey = SBI_API_SERVICEKEY
                    });

                //先物はヘッダー情報と戻り値が必要
                System.Net.Http.Headers.HttpResponseHeaders headers;

                // This overload also returns the response headers, because the auth token comes
                // back in a header and not in the JSON body.
                var response = PostHtmlF(url, data, null, out headers);
                //503が戻ってきたのでメッセージを変更した。
                if (response.Contains("<h1>503 Service Unavailable</h1>"))
                {
                    // Checked before the empty check and before parsing, because a 503 HTML page
                    // cannot be parsed as JSON.
                    throw new LoginException(string.Format("先物サービスログインに失敗しました。[サービス停止中です。]"));
                }
                if (response == "")
                {
                    throw new LoginException(string.Format("先物サービスログインに失敗しました。"));
                }
                var receive_data = Codeplex.Data.DynamicJson.Parse(response);
                string errCode;
                string errMessage;
                if (receive_data == null)
                {
                    throw new LoginException(string.Format("受信データの解析に失敗しました。"));
                }
                // When CheckApiError reports an API error, its code and message are put into the
                // exception text.
                if (CheckApiError(receive_data, out errCode, out errMessage))
                {
                    throw new LoginException("先物サービスログインに失敗しました。[" + errCode + "] [" + errMessage + "]");
                }
                // A missing statusCls and any value other than "VALID" both count as failure.
                if (receive_data.IsDefined("statusCls"))
                {
                    if (receive_data["statusCls"].ToString() != "VALID")
                    {
                        throw new LoginException(string.Format("先物サービスログインに失敗しました。[statusCls is not valid.]"));
                    }
                }
                else
                {
                    throw new LoginException(string.Format("先物サービスログインに失敗しました。[statusCls is null]"));
                }
                IEnumerable<string> h;
                // Only the first x-auth-token value is kept. The token is assigned only after
                // every check passes, so a failed attempt leaves it empty and the next call
                // repeats the server login.
                if (headers.TryGetValues("x-auth-token", out h))
                {
                    X_Auth_Token = h.First();
                }
                else
                {
                    throw new LoginException("認証トークンの取得に失敗しました。");
                }
            }

            //先物ユーザーログイン

            {
                var url = FutureHostName + "authenticate/userLogin";

                AccountSetting acc = AccountSettingGetFunc();
                var dateTime = (DateTime.UtcNow - UNIX_EPOCH).TotalSeconds;
                string data =
                    Codeplex.Data.DynamicJson.Serialize(new
                    {
                        terminal = LocalIP,
                        accountID = acc.FutureAccountID.Trim(),
                        serviceID = SBI_API_SERVICEID,
                        dateTime = dateTime,
                        myAddr = LocalIP,
                        connectionID = SBI_API_CONNECTIONID,
                        tradePassword = acc.FutureTradePassword.Trim(),
                    });
                // The user login needs only the body, so it uses the overload without headers.
                var receive_data = Codeplex.Data.DynamicJson.Parse(PostHtmlF(url, data, null));


                if (receive_data == null)
                {
                    throw new LoginException(string.Format("受信データの解析に失敗しました。"));
                }
                string errCode;
                string errMessage;
                if (CheckApiError(receive_data, out errCode, out errMessage))
                {
                    throw new LoginException("先物ユーザーログインに失敗しました。[" + errCode + "] [" + errMessage + "]");
                }
                if (receive_data.IsDefined("statusCls"))
                {
                    if (receive_data["statusCls"].ToString() != "VALID")
                    {
                        throw new LoginException(string.Format("先物ユーザーログインに失敗しました。[statusCls is not valid.]"));
                    }
                    else
                    {
                        // The session ID is read only after statusCls has been confirmed as
                        // "VALID".
                        ApiSessionId = receive_data["sessionID"].ToString();
                    }
                }
                else
                {
                    throw new LoginException(string.Format("先物ユーザーログインに失敗しました。[statusCls is null]"));
                }
            }
            // The heartbeat starts only after ApiSessionId has been set by the user login.
            HeartBeatApi();

            FutureIsReady = true;

            // Every failure path throws, so this method never returns false.
            return true;
        }
    }
}
