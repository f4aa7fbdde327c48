/*
 * Runs the OAuth session for this broker. Login checks the redirect string, trades the code and
 * verifier for tokens, gets client credentials, restarts the order push stream and then probes
 * futures access. HeartBeat refreshes the tokens on every call and swaps the client-credential
 * token. Logout stops the stream and clears the tokens and code, which a later Login needs before
 * it will accept a new code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Weldaro.Definitions;
using Weldaro;
using Codeplex.Data;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        /// <summary>
        /// Returns dt unchanged only when dt is before 15:30 on today's date and Holiday does not
        /// report it as a holiday; otherwise returns Holiday.GetNextWorkingDay(dt). Both market
        /// branches use the same cutoff. For example, dt at 16:00 today goes to the next working
        /// day.
        /// </summary>
        public DateTime GetEnableTradeDay(DateTime dt, Definitions.Market market)
        {
            bool checkDay = false;

            if (market == Definitions.Market.名証 || market == Definitions.Market.札証 || market == Definitions.Market.福証)
            {
                DateTime checkTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 15, 30, 00);
                if (dt < checkTime)
                {
                    checkDay = true;
                }
            }
            else
            {
                DateTime checkTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 15, 30, 00);
                if (dt < checkTime)
                {
                    checkDay = true;
                }
            }
            if(checkDay)
            { 
                if (Holiday.IsTodayHoliday(dt))
                {
                    return Holiday.GetNextWorkingDay(dt);
                }
            }
            else
            {
                return Holiday.GetNextWorkingDay(dt);
            }
            return dt;
        }
        public string MakeReqId()
        {
            // The id is a 14-digit timestamp followed by ReqId, which is incremented afterwards,
            // so two calls within the same second still differ.
            return DateTime.Now.ToString("yyyyMMddHHmmss") + string.Format("{0}", ReqId++);
        }
        public override bool Login(LoginArguments args)
        {
            string reString = "";
            Hashtable header;
            string whole;
            string errorId, errorMessage, postData;

            if (args.GetType()== typeof(OauthLoginArguments))
            {
                // The trailing "&" gives GetTagText a terminator for the last parameter in the
                // string.
                reString = ((OauthLoginArguments)args).RedirectString + "&";
                if (reString.Contains("error="))
                {
                    errorId = reString.GetTagText("error=", "&");
                    errorMessage = reString.GetTagText("error_description=", "&");
                    throw new LoginException("OAuth認証エラーが発生しました。エラー [" + errorId + "] 詳細 [" + errorMessage + "]");
                }
                // The returned state must equal oauth_pkce_state, which is kept from the
                // authorization request.
                if (reString.GetTagText("state=", "&") != oauth_pkce_state)
                {
                    throw new LoginException("OAuth認証エラーが発生しました（stateが一致しません）");
                }
                // A code left over from an earlier Login is rejected; Logout clears oauth_code.
                if(oauth_code != "")
                {
                    throw new LoginException("OAuth認証エラーが発生しました（codeを重複受信しました。）");
                }
                oauth_code = reString.GetTagText("code=", "&");
                if (oauth_code == "")
                {
                    throw new LoginException("OAuth認証エラーが発生しました（codeが存在しません。）");
                }
                // The verifier sent here must match the challenge behind oauth_pkce_state's
                // request, or the token endpoint refuses the code.
                postData = "grant_type=authorization_code&code=" + oauth_code + "&redirect_uri=" + redirectURL + "&code_verifier=" + oauth_code_verifier;
                reString = MakeURIToken("/oauth2/token");
                header = MakeOauthAuthHeader();
                whole = engine.RawPost(reString, postData, header, engine.OutputHtmlFlgFunc());
                var rootContainer = DynamicJson.Parse(whole);
                //エラーの場合は、ここでthrowしてもらう
                CheckOauthError(rootContainer);
                ParseToken(rootContainer);
            }

            // Argument types other than OauthLoginArguments skip the code exchange and start here
            // with whatever tokens are already held.
            GetClientCredential();
            // Any earlier stream is stopped before it is replaced, so only one client pushes order
            // events.
            if (orderPushClient != null)
            {
                orderPushClient.StopStreaming();
            }
            orderPushClient = new OrderPushClient() {
                AccessToken = oauth_access_token,
                AccessTokenGetFunc = () => {
                    return this.oauth_access_token;
                },
            };
            orderPushClient.NotifyOrderEvent = OrderChildNotifyRecieved;
            orderPushClient.StartStreaming();

            // Futures and margin flags are set to true here; the wallet probe below can clear the
            // futures ones.
            IsReady = true;
            brokerAccountRegistInfo.HaveFuture = true;
            brokerAccountRegistInfo.HaveMargin = true;
            brokerAccountRegistInfo.IsTokutei = true;
            FutureIsReady = true;

            //先物取引可能銘柄trial
            reString = MakeURIRest("wallet/future?");
            {
                string s = GetHtml(reString);
                dynamic rootContainer = DynamicJson.Parse(s);
                if(rootContainer.IsDefined("message"))
                {
                    string errMessage = rootContainer["message"];
                    // A message containing A00301 means the account has no futures access.
                    if(errMessage.Contains("A00301"))
                    {
                        brokerAccountRegistInfo.HaveFuture = false;
                        FutureIsReady = false;
                    }
                }
            }


            TraceInformation("三菱UFJeスマート証券にログインしました。");
            return true;
        }

        private bool RevokeToken(String token)
        {
            string postData = "token=" + token;
            string reString = MakeURIToken("/oauth2/revoke");
            Hashtable header = MakeOauthAuthHeader();
            // The response is not checked, so this returns true whatever the server answers.
            string whole = engine.RawPost(reString, postData, header, engine.OutputHtmlFlgFunc());
            return true;
        }

        private void RefreshToken()
        {
            TraceDebug("Refresh Token");
            string postData = "grant_type=refresh_token&refresh_token=" + oauth_refresh_token;
            string reString = MakeURIToken("/oauth2/refresh");
            Hashtable header = MakeOauthAuthHeader();
            string whole = engine.RawPost(reString, postData, header, engine.OutputHtmlFlgFunc());
            var rootContainer = DynamicJson.Parse(whole);
            //エラーの場合は、ここでthrowしてもらう
            CheckOauthError(rootContainer);
            ParseToken(rootContainer);
            // The old client-credential token is revoked only after the new tokens are parsed, and
            // GetClientCredential then replaces it.
            RevokeToken(oauth_cr_access_token);
            GetClientCredential();
        }

        public override baseBrokerManager.CommandResultHeartBeat HeartBeat()
        {
            baseBrokerManager.CommandResultHeartBeat ret = new baseBrokerManager.CommandResultHeartBeat();
            // Any exception thrown during the refresh propagates to the caller, so Result is set
            // to true only after a refresh succeeds.
            RefreshToken();
            ret.Result = true;
            return ret;
        }
        public override bool Logout()
        {
            if (orderPushClient != null)
            {
                orderPushClient.StopStreaming();
            }
            oauth_cr_access_token = "";
            oauth_access_token = "";
            // Clearing oauth_code lets the next OAuth Login accept a fresh code.
            oauth_code = "";
            IsReady = false;
            FutureIsReady = false;
            TraceInformation("三菱UFJeスマート証券からログアウトしました。");
            return true;
        }
    }
}
