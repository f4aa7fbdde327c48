// Passkey sign-in on the login host login.sbisec.co.jp (for the embedded browser, PasskeyLoginForm): /login/entry
// shows a form that stands for the authenticator's confirmation of the account's passkey; posting its one-time
// challenge starts the web session (the sbisid cookie) and redirects to the page named by _ReturnPageInfo on site1.
using System.Collections.Generic;
using System.Net;

namespace SBISite
{
    public partial class SBISite
    {
        readonly HashSet<string> passkeyChallenges = new HashSet<string>();

        string Passkey(string path, Dictionary<string, string> f, HttpListenerResponse res)
        {
            if (path == "/login/entry")
            {
                string challenge = NewId();
                passkeyChallenges.Add(challenge);
                return Page("<h1>ログイン</h1><p>登録済みのパスキー（" + LoginId + "）でログインします。</p><form method=\"POST\" action=\"/login/passkey\">"
                    + Hidden("challenge", challenge) + Hidden("_ReturnPageInfo", Get(f, "_ReturnPageInfo")) + "<button type=\"submit\">パスキーでログイン</button></form>");
            }
            if (path != "/login/passkey") return null;
            if (!passkeyChallenges.Remove(Get(f, "challenge"))) return Page("<div class=\"error\">パスキー認証に失敗しました。</div>");
            sid = NewId();
            res.AppendHeader("Set-Cookie", "sbisid=" + sid + "; Domain=.sbisec.co.jp; Path=/");
            string[] page = (Get(f, "_ReturnPageInfo") + "///").Split('/');
            res.Redirect("https://site1.sbisec.co.jp/ETGate/?_ControlID=" + page[0] + "&_PageID=" + page[1] + "&_ActionID=" + page[2] + "&_DataStoreID=" + page[3]);
            return "";
        }
    }
}
