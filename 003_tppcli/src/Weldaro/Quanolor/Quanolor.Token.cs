/*
 * Handles the broker's OAuth tokens. Response JSON is checked for error fields, user tokens are
 * read into the shared oauth_access_token and oauth_refresh_token fields, and a client-credentials
 * request fetches a separate token kept in oauth_cr_access_token. Failures are reported by
 * throwing exceptions, not by returning a status.
 */
using System.Collections;
using Codeplex.Data;
using System.Windows.Forms;
using Grpc.Core;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        //通信チェック
        private void CheckResponseError(dynamic json)
        {
            string code = "";
            string detail = "";

            // A message field takes priority: when present, the response is an error even if
            // result also exists, and any detail is appended after " : ".
            if (json.IsDefined("message"))
            {
                code = json["message"];

                if (json.IsDefined("detail"))
                {
                    detail = json.detail.ToString();
                }

                throw new ResponseException(code + " : " + detail);
            }
            else if (json.IsDefined("result"))
            {
                string result = json["result"].ToString();

                // Any result other than the string "0" counts as failure, and the null fallback
                // gives an empty message when GetErrorMessage returns null.
                if (result != "0")
                {
                    throw new ResponseException(GetErrorMessage(result) ?? "");
                }
            }
        }


        //Token
        private void ParseToken(dynamic json)
        {
            //AccessToken
            if (json.IsDefined("access_token"))
            {
                oauth_access_token = json["access_token"];
            }
            else
            {
                throw new ParseException("アクセストークンが見つかりませんでした。");
            }

            //RefreshToken
            if (json.IsDefined("refresh_token"))
            {
                oauth_refresh_token = json["refresh_token"];
            }
            else
            {
                // A response without a refresh token is accepted only if one is already stored, so
                // the earlier refresh token is kept.
                if(oauth_refresh_token == "")
                {
                    throw new ParseException("リフレッシュトークンの取得に失敗しました。");
                }
            }

            
        }


        private void GetClientCredential()
        {

            string uri = MakeURIToken("/oauth2/client/token");
            string json = "grant_type=client_credentials&scope=market%20master%20streaming_marketdata";

            System.Collections.Hashtable hissu = MakeOauthAuthHeader();

            var response = engine.RawPost(uri, json, hissu, engine.OutputHtmlFlgFunc(), true);

            dynamic w = DynamicJson.Parse(response);

            // OAuth errors are checked before the token lookup; a missing access token then
            // throws.
            this.CheckOauthError(w);

            if (w.IsDefined("access_token"))
            {
                // Kept apart from oauth_access_token, so the user token is not overwritten.
                oauth_cr_access_token = w["access_token"];
            }
            else
            {
                throw new UnIntentionalException("アクセストークンの取得に失敗しました。");
            }
        }
             
    }
}
