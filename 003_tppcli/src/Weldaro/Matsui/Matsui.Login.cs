/*
 * Logs in to the broker's JSON API with the stored account credentials, checks the returned status
 * mask, records account capability flags, and either marks the session ready or demands a
 * second-factor code. When Login throws LoginAuth2FAException, Auth2FA must follow with the SMS
 * code to finish and set the same ready flags. Logout posts to the logout endpoint and clears the
 * ready flags and the web session id. HeartBeat sends a GET to a web page only while that web
 * session id is set.
 */
using Codeplex.Data;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        public override bool Login(LoginArguments arg)
        {
            var acconntSetting = AccountSettingGetFunc();
            // Clears any previous SessionId before the login request is sent.
            SessionId = "";
            ((WindowsEngine)engine).ContentType = "application/json";

            var json = DynamicJson.Serialize(new
            {
                userId = acconntSetting.AccountNumber,
                password = acconntSetting.LoginPassword,
                response_format = 1
            }).ToString();

            var response = PostHtml(RequestUrl + @"login/login", json);

            var messageBody = new MessageBody();
            ParseMessageBody(response, ref messageBody);
            // A nonzero FuncCode aborts here, before Data is read.
            if (messageBody.FuncCode != 0)
            {
                throw new LoginException($"ログインページへのアクセスに失敗しました。 funcCode={messageBody.FuncCode} errorCode={messageBody.ErrorCode} [{messageBody.ErrorMsg}]");
            }

            var loginStsMask = 0;
            // 未読交付書面・証拠金不足
            if (messageBody.Data.IsDefined("loginStsMask"))
            {
                loginStsMask = (int)(messageBody.Data.loginStsMask);
            }
            else
            {
                // A missing loginStsMask is an error rather than being treated as 0.
                throw new LoginException("ログインエラー : ログインステータスの取得に失敗しました。");
            }

            // Values 1, 2 and 4 are matched exactly, so a combined value such as 3 gets none of
            // these messages and falls through to the generic error below.
            if (loginStsMask == 1)
            {
                throw new LoginException("未読締結前交付書面があります。松井証券のwebから交付書面を確認して下さい。交付書面が未読のままではT++から松井証券を使用出来ません");
            }
            if (loginStsMask == 2)
            {
                throw new LoginException("未解消保証金不足金があります。松井証券のwebから確認して下さい。未解消のままではT++から松井証券を使用出来ません");
            }
            if (loginStsMask == 4)
            {
                throw new LoginException("未解消証拠金不足金があります。松井証券のwebから確認して下さい。未解消のままではT++から松井証券を使用出来ません");
            }
            // Only 0 (normal) and 64 (second factor needed) get past this check.
            if (loginStsMask != 0 && loginStsMask != 64)
            {
                throw new LoginException("その他のログインステータスにてエラーが発生しました。松井証券のwebからログインし確認して下さい。");
            }

            // ユーザー情報の解析
            if (messageBody.Data.IsDefined("userInfo"))
            {
                if (messageBody.Data.userInfo.IsDefined("marginTradeAccOpenFlg"))
                {
                    this.brokerAccountRegistInfo.HaveMargin = (bool)(messageBody.Data.userInfo.marginTradeAccOpenFlg);
                }

                if (messageBody.Data.userInfo.IsDefined("futureTradeAccOpenFlg"))
                {
                    this.brokerAccountRegistInfo.HaveFuture = (bool)(messageBody.Data.userInfo.futureTradeAccOpenFlg);
                }

                if (messageBody.Data.userInfo.IsDefined("stkSpAccOpenFlg"))
                {
                    this.brokerAccountRegistInfo.IsTokutei = (bool)(messageBody.Data.userInfo.stkSpAccOpenFlg);
                }

                // 一日先物の登録設定情報を退避
                if (messageBody.Data.userInfo.IsDefined("dayFutOrderFlg"))
                {
                    OneDayFutureFlg = (bool)(messageBody.Data.userInfo.dayFutOrderFlg);
                }
            }

            // 二段階認証
            if (loginStsMask == 64)
            {
                // Require2FA marks this exception for the caller, and IsReady and FutureIsReady
                // are not set on this path.
                var ex = new LoginAuth2FAException("追加認証が必要です。SMSで受け取った認証番号を入力してください。");
                ex.Require2FA = true;
                throw ex;
            }

            IsReady = true;
            FutureIsReady = true;
            return true;
        }

        public override bool Auth2FA(baseBrokerManager.CommandAuth2FA.AbstructAuth2FAParam authParam)
        {
            // Throws InvalidCastException if authParam is any other subclass.
            var p = (baseBrokerManager.CommandAuth2FA.Auth2FAParamMatsui)authParam;

            var json = DynamicJson.Serialize(new
            {
                code = p.AuthCode
            }).ToString();

            var response = PostHtml(RequestUrl + @"login/loginMultiFactorAuth", json);

            var messageBody = new MessageBody();
            ParseMessageBody(response, ref messageBody);

            if (messageBody.FuncCode != 0)
            {
                throw new LoginException($"二段階認証に失敗しました。 funcCode={messageBody.FuncCode} errorCode={messageBody.ErrorCode} [{messageBody.ErrorMsg}]");
            }

            IsReady = true;
            FutureIsReady = true;
            return true;
        }

        public override bool Logout()
        {
            // The response is not inspected, so the ready flags are cleared even if the logout
            // request reports an error.
            var response = PostHtml(RequestUrl + @"login/logout", "");
            IsReady = false;
            FutureIsReady = false;
            TraceInformation("松井証券からログアウトしました。");
            // An empty SessionIdWeb makes HeartBeat skip its request.
            SessionIdWeb = "";
            return true;
        }

        public override baseBrokerManager.CommandResultHeartBeat HeartBeat()
        {
            if (SessionIdWeb != "")
            {
                engine.RawGet(MakeUrlWeb(string.Format("servlet/ITS/stock/IpoDescList;jsessionid={0}", SessionIdWeb)), null, engine.OutputHtmlFlgFunc(), true);
            }
            // A new default result is returned whether or not the GET was sent.
            return new baseBrokerManager.CommandResultHeartBeat();
        }
    }
}
