/*
 * Connects the Broker base to a broker web API, signing in with the OAuth 2.0 authorization-code
 * flow with PKCE and then sending authenticated REST and gRPC calls. The constructor creates the
 * HTTP engine and parser, sets up a gRPC engine that reads the current access token through a
 * callback, and hooks PreLoginMain onto PreLogin. PreLoginMain first tries to renew the session
 * with a stored refresh token. If that fails, it opens a browser at the authorize endpoint and
 * keeps the state and code verifier in fields for the token exchange. GetHtml, PostHtml and
 * GetHtmlCr add the bearer token and API key to each request, and the name sets and error table
 * turn API codes into the program's shared terms.
 */
using AngleSharp.Dom;
using Quanolor.ApiNext.Dist.GRPCProto;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Weldaro.Definitions;
using static Weldaro.Definitions.DefinitionUtil;

namespace Weldaro.Quanolor
{
    /// <summary>
    /// 三菱UFJeスマート証券連携
    /// ブラウザを開きログインを行い、codeを戻してもらいトークンを取得する
    /// </summary>
    public partial class Quanolor : Broker
    {

        public Quanolor()
        {
            // The engine is tagged with the broker type so engine-level behaviour can tell which
            // broker it is serving.
            engine = new QuanolorEngine()
            {
                Broker = baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート
            };
            parser = new QuanolorParser();           
            baseUrl = $"https://{baseHostName}/api20g/";

            InitSummary();
            // The login hook is attached during construction, so every instance takes part in the
            // PreLogin sequence without further setup.
            PreLogin += PreLoginMain;

            endPoints = "quanolor";

            // The lambda captures this rather than copying the token, so each gRPC call reads
            // whatever oauth_cr_access_token holds at that moment, including values set after a
            // refresh.
            quanolorGrpcEngine = new QuanolorGrpcEngine(() =>
            {
                return this.oauth_cr_access_token;
            });
 
            // The gRPC engine also gets a back-reference to this broker, so the two objects point
            // at each other.
            quanolorGrpcEngine.quanolor = this;
        }

        private string baseUrl;

        /// <summary>
        /// Chaining to this() builds the engines first, and then the account-setting getter is
        /// stored. PreLoginMain and MakeAuthHeader read account data through this getter.
        /// </summary>
        public Quanolor(Func<AccountSetting> acSet) : this()
        {
            AccountSettingGetFunc = acSet;
        }

        /// <summary>
        /// The PKCE standard requires this same verifier to be presented when the authorization
        /// code is exchanged for a token, so it is kept in a field rather than a local.
        /// </summary>
        private string oauth_code_verifier;
        /// <summary>
        /// Sent as the OAuth state parameter. The authorization server returns it unchanged on the
        /// redirect.
        /// </summary>
        private string oauth_pkce_state;


        private OrderPushClient orderPushClient;
        public QuanolorGrpcEngine quanolorGrpcEngine;


        /// <summary>
        /// 認証・ユーザ認可サーバ
        /// </summary>
        private string baseHostName= "api20.kabu.co.jp";

        /// <summary>
        /// The tokens start as empty strings rather than null because the request helpers compare
        /// against "". Left null, a request would pass that check and go out with a bare "Bearer "
        /// header.
        /// </summary>
        private string oauth_code = "";
        private string oauth_access_token = "";
        /// <summary>
        /// Public, and PreLoginMain loads it from LoginPassword before refreshing.
        /// </summary>
        public string oauth_refresh_token = "";
        private string oauth_cr_access_token = "";

        /// <summary>
        /// 共通の市場表現に併せた名称
        /// </summary>
        public Definitions.DefinitionUtil.NameSet<Definitions.Market> MarketStringSet = new NameSet<Definitions.Market>(new Dictionary<Definitions.Market, string>
        {
            { Definitions.Market.東証,"T"},
            { Definitions.Market.名証,"M"},
            { Definitions.Market.福証,"F"},
            { Definitions.Market.札証,"S"},
            { Definitions.Market.SOR,"SOR"},
            { Definitions.Market.MS東証,"MST"}
        });

        /// <summary>
        /// 現象+条件名で値を引けるEnumSet
        /// </summary>
        public EnumSet<FrontOrderType,Definitions.OrderCondition> FrontOrderTypeEnumSet= new EnumSet<FrontOrderType,Definitions.OrderCondition>(new Dictionary<FrontOrderType, Definitions.OrderCondition>
        {
            { FrontOrderType.NARI,OrderCondition.成行},
            { FrontOrderType.YORINARI_ZENBA,OrderCondition.寄成_前場},
            { FrontOrderType.YORINARI_GOBA,OrderCondition.寄成_後場},
            { FrontOrderType.HIKENARI_ZENBA,OrderCondition.引成_前場},
            { FrontOrderType.HIKENARI_GOBA,OrderCondition.引成_後場},
            { FrontOrderType.IOC_NARI,OrderCondition.IOC成},
            { FrontOrderType.HIKENARI_HASEI,OrderCondition.引成},
            { FrontOrderType.SASINE,OrderCondition.指値},
            { FrontOrderType.YORISASI_ZENBA,OrderCondition.寄指_前場},
            { FrontOrderType.YORISASI_GOBA,OrderCondition.寄指_後場},
            { FrontOrderType.HIKESASI_ZENBA,OrderCondition.引指_前場},
            { FrontOrderType.HIKESASI_GOBA,OrderCondition.引指_後場},
            { FrontOrderType.HIKESASI_HASEI,OrderCondition.引指},
            { FrontOrderType.HUNARI_ZENBA,OrderCondition.不成},
            { FrontOrderType.HUNARI_GOBA,OrderCondition.大引不成},
            { FrontOrderType.IOC_SASI,OrderCondition.IOC指},
        });
        /// <summary>
        /// 共通の状態名の置き換え
        /// </summary>
        public NameSet<OrderState> OrderStateNameSet = new NameSet<OrderState>(new Dictionary<OrderState, string>
        {
            { OrderState.WAIT,"待機"},
            { OrderState.WHILE_SEND_ORDER,"発注送信中"},
            { OrderState.DONE_EXEC,"処理済"},
            { OrderState.WHILE_SEND_DELETE_OR_MODIFY,"訂正・取消送信中"},
            { OrderState.DONE,"終了"},
            { OrderState.DELETED,"削除済"},
        });
        /// <summary>
        /// 自身の提供する状態名への変換
        /// </summary>
        public NameSet<FrontOrderState> FrontOrderStateNameSet = new NameSet<FrontOrderState>(new Dictionary<FrontOrderState, string>
        {
            { FrontOrderState.RESERVE,"予約中"},
            { FrontOrderState.REQ_ORDER,"注文依頼中"},
            { FrontOrderState.REQ_MODIFY,"訂正依頼中"},
            { FrontOrderState.REQ_MODIFIED,"訂正後依頼中"},
            { FrontOrderState.REQ_HENKOU,"変更以来中"},
            { FrontOrderState.REQ_DELETE,"取消以来中"},
            { FrontOrderState.DONE,"一部約定"},
            { FrontOrderState.DONE_ALL,"全約定"},
            { FrontOrderState.LOST,"失効"},
            { FrontOrderState.DELETED,"取消済"},
            { FrontOrderState.ERROR,"エラー"},
        });

        // error
        string[,] ErrorMessages =
        {
            {"-1","異常終了コード"},
            {"2","口座番号未存在エラー"},
            {"5","注文有効期限不正エラー"},
            {"8","返済建玉情報不正エラー"},
            {"11","銘柄情報不正エラー"},
            {"12","先物夕場取引日付エラー"},
            {"15","取引数量単位エラー"},
            {"16","取引数量不正エラー"},
            {"17","呼値不正エラー"},
            {"18","制限値幅エラー"},
            {"19","取引値段不正エラー"},
            {"21","可能額不正エラー"},
            {"26","信用取引情報不正エラー"},
            {"32","口座種別不正エラー"},
            {"38","取引所重複電文エラー"},
            {"41","指定注文未存在エラー"},
            {"42","指定注文有効期限切れエラー"},
            {"43","指定注文約定済エラー"},
            {"44","指定注文明細未存在エラー"},
            {"45","建玉返済期日超過エラー"},
            {"47","指定注文終了済エラー"},
            {"49","訂正内容不正エラー"},
            {"50","トリガ訂正エラー"},
            {"60","取消依頼済エラー"},
            {"105","子注文受付エラー"},
            {"108","空売りエラー"},
            {"109","売買区分エラー"},
            {"110","自己委託区分エラー"},
            {"111","注文属性区分エラー"},
            {"112","執行条件エラー"},
            {"113","前場指定エラー"},
            {"114","値幅自動調整エラー"},
            {"115","カブコールID不正エラー"},
            {"116","有効期間種別不正"},
            {"117","値段不正エラー"},
            {"118","有効セッション不正"},
            {"119","値段種別不正"},
            {"120","動的値段設定不正"},
            {"121","成行発注不正"},
            {"122","訂正数量チェックエラー"},
            {"123","自動注文不可エラー"},
            {"10017","可能額戻り値エラー"},
            {"10020","ザラバ以外での発注エラー"},
            {"100001","受渡方法不正エラー"},
            {"100002","自動引落選択エラー"},
            {"100003","自動引落選択エラー"},
            {"100004","自動引落選択エラー"},
            {"100029","手数料コード不正エラー"},
            {"100031","預り区分エラー"},
            {"100033","コンプライアンスエラー"},
            {"100051","ハードリミットエラー"},
            {"100052","派生建玉枚数制限エラー"},
            {"100053","信用建玉枚数制限エラー"},
            {"100202","約諾書未読エラー"},
            {"100203","特定口座指定エラー"},
            {"100204","信用取引指定エラー"},
            {"100205","派生取引指定エラー"},
            {"100206","インサイダエラー"},
            {"100207","立替金発生エラー"},
            {"100208","追証発生エラー"},
            {"100209","保証金不足発生エラー"},
            {"100211","即金銘柄取引区分エラー"},
            {"100212","PTS貸株取引エラー"},
            {"100213","最大決済件数エラー"},
            {"100215","即金銘柄訂正エラー"},
            {"100216","ワンショット制限エラー"},
            {"100217","即ビンゴエラー"},
            {"100218","W指値条件指定エラー"},
            {"100220","リレー条件不正エラー"},
            {"100221","±指値訂正エラー"},
            {"100222","Uターン子注文複数エラー"},
            {"100223","新株予約権証券同意書エラー"},
            {"100224","PTS同意書エラー"},
            {"100225","信用取引規制エラー"},
            {"100226","外国証券取引規制エラー"},
            {"100230","トレーリングストップ規制エラー"},
            {"100231","トレーリングストップ規制エラー"},
            {"100232","トレーリングストップ条件エラー"},
            {"100233","必要証拠金未算出エラー"},
            {"100234","訂正時最大決済件数エラー"},
            {"100240","時間指定注文取引時間外エラー"},
            {"100244","場引けエラー"},
            {"100246","ザラバ以外での発注エラー"},
            {"100247","OMX移行時取引規制エラー"},
            {"100250","時間指定注文取引時間外エラー"},
            {"100251","時間指定注文取引時間外エラー"},
            {"100252","時間指定注文指定時刻エラー"},
            {"100253","時間指定注文指定時刻エラー"},
            {"100254","時間指定注文指定時刻エラー"},
            {"100255","時間指定注文指定時刻エラー"},
            {"100256","時間指定注文指定時刻エラー"},
            {"100257","時間指定注文指定時刻エラー"},
            {"100258","時間指定注文指定時刻エラー"},
            {"100259","時間指定注文指定時刻エラー"},
            {"100260","時間指定注文指定時刻エラー"},
            {"100261","時間指定注文指定時刻エラー"},
            {"100262","時間指定注文指定時刻エラー"},
            {"100263","一般信用キャップ付き残数超過エラー"},
            {"100265","一般信用キャップ付き有効期限エラー"},
            {"100266","空売り規制銘柄信用新規売注文単元超過エラー"},
            {"100267","代用不適格銘柄発注エラー"},
            {"100268","即金銘柄有効期限エラー"},
            {"100269","即金銘柄値段種別エラー"},
            {"100270","日経VI先物発注場エラー"},
            {"100271","一般信用期日指定エラー"},
            {"100272","整理銘柄新規発注エラー"},
            {"100273","権利修正前日以降発注エラー"},
            {"100274","受付時間外(抽選銘柄)"},
            {"100282","FrontChannelID不正"},
            {"K00795","可能額チェックエラー(品受取引) 日計りチェックエラー(品渡取引)"},
            {"K01321","返済可能数量チェックエラー"},
            {"K01335","代用不適格チェックエラー"},
            {"K01360","信用建玉返済可能数量チェックエラー"},
            {"K01361","信用建玉ID存在チェックエラー"},
            {"K01362","現物残高数量チェックエラー"},
            {"K01363","コンプラチェックエラー"},
            {"K01364","取引番号存在チェックエラー"}
        };

        /// <summary>
        /// GET Request
        /// </summary>
        /// <param name="url"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public string GetHtml(string url, Hashtable headers = null)
        {

            // When a caller passes a Hashtable, that same table gets the Authorization and
            // x-api-key entries added to it.
            Hashtable _headers = headers ?? new Hashtable();

            // The Authorization header is added only once an access token exists, so calls made
            // before login go out with just the API key.
            if (oauth_access_token != "") _headers["Authorization"] = "Bearer " + oauth_access_token;
            _headers["x-api-key"] = oauth_api_key;
            return engine.RawGet(url, _headers, engine.OutputHtmlFlgFunc(), true);
        }
        /// <summary>
        /// POST Request
        /// </summary>
        /// <param name="url"></param>
        /// <param name="reqBody"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public string PostHtml(string url, string reqBody, Hashtable headers = null)
        {
            Hashtable _headers = headers ?? new Hashtable();

            // The request is JSON, so engine.ContentType is switched to application/json just for
            // this call and set back to form-urlencoded afterwards. Other engine requests keep the
            // form encoding.
            _headers["Accept"] = "application/json";
            if (oauth_access_token != "") _headers["Authorization"] = "Bearer " + oauth_access_token;
            _headers["x-api-key"] = oauth_api_key;
            engine.ContentType = "application/json";
            string r = engine.RawPost(url, reqBody, _headers, engine.OutputHtmlFlgFunc(), true);
            engine.ContentType = "application/x-www-form-urlencoded";
            return r;
        }

        /// <summary>
        /// GET Request
        /// </summary>
        /// <param name="url"></param>
        /// <param name="headers"></param>
        /// <returns></returns>
        public string GetHtmlCr(string url, Hashtable headers = null)
        {

            Hashtable _headers = headers ?? new Hashtable();

            // Works like GetHtml, except the bearer value is oauth_cr_access_token, the same token
            // the gRPC engine reads through its callback.
            if (oauth_access_token != "") _headers["Authorization"] = "Bearer " + oauth_cr_access_token;
            _headers["x-api-key"] = oauth_api_key;
            return engine.RawGet(url, _headers, engine.OutputHtmlFlgFunc(), true);
        }

        private int ReqId = 0;

        /// <summary>
        /// サマリー保持しておく項目名の追加
        /// 買付余力（指標の1行目に表示される額 １行目だけ配色が少し変わる為）
        /// 新規建可能額（上の欄に続く残りイメージ）
        /// 信用維持率（上の欄に続く残りイメージ）
        /// </summary>
        /// <returns></returns>
        public override void InitSummary()
        {
            // SummaryNames is replaced before base.InitSummary runs, so the base call works with
            // these four stock-summary labels already in place.
            SummaryNames = new Dictionary<Definitions.ItemKind, List<string>>()
            {
                {
                    ItemKind.Stock,
                    new List<string>{
                        "現物買付可能額",
                        "信用新規可能額",
                        "保証金維持率",
                        "先物新規建玉可能額"}
                }
            };

            base.InitSummary();
        }


        /// <summary>
        /// RESTのURL作成
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private string MakeURIRest(string dir)
        {

            // This is plain concatenation with no separator added, so dir must carry any leading
            // slash itself.
            return oauth_rest + dir;
        }

        /// <summary>
        /// トークン取得のURL作成
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        private string MakeURIToken(string dir)
        {

            return oauth_host_token + dir;
        }

        /// <summary>
        /// 認証・ヘッダーを作成
        /// </summary>
        /// <returns></returns>
        private Hashtable MakeAuthHeader()
        {

            // Without the getter there are no credentials to encode, so this fails at once with a
            // message instead of a null dereference.
            if (AccountSettingGetFunc == null) throw new Exception("ID、パスワードが設定されていません");

            AccountSetting acSet = AccountSettingGetFunc();

            // The Basic credential is "20101-" followed by the account number, then ":" and the
            // login password. It is encoded with the engine's text encoding through MyBase64str.
            string t = $"20101-{acSet.AccountNumber}:{acSet.LoginPassword}";
            Weldaro.TppExtensions.MyBase64str bs64 = new TppExtensions.MyBase64str(engine.EncodeStr);
            string retBase64 = bs64.Encode(t);

            Hashtable headers = new Hashtable
            {
                {"Authorization",$"Basic {retBase64}" }
            };

            return headers;
        }

        /// <summary>
        /// ログイン処理
        /// ※パスワードが設定されていなかったらTokenの取得を行う
        /// </summary>
        /// <returns></returns>
        public bool PreLoginMain()
        {

            bool reqAuth = true;
            // AccountSettingGetFunc must already be set, which the one-argument constructor does.
            // An empty LoginPassword skips the refresh attempt entirely.
            AccountSetting acSet = AccountSettingGetFunc();
            if (acSet.LoginPassword != "")
            {
                // LoginPassword holds a saved refresh token here, not a password.
                oauth_refresh_token = acSet.LoginPassword;
                try
                {
                    // Any exception from the refresh is swallowed, and reqAuth stays true, so a
                    // failed or expired refresh falls through to the interactive browser login.
                    RefreshToken();
                    reqAuth = false;
                }
                catch
                {

                }
            }


            if (reqAuth)
            {//認証要求
                TraceInformation("三菱UFJeスマート証券にログインする為にブラウザーを開きます");
                // A fresh random value is generated with the verifier routine for each attempt, so
                // every browser login carries its own state.
                oauth_pkce_state = Oauth.GenerateCodeVerifier();
                //認証開始・ブラウザーを開く
                oauth_code_verifier = Oauth.GenerateCodeVerifier();
                // The challenge is derived from the stored verifier with the S256 method named in
                // the URL below, so only the holder of the verifier can redeem the code.
                string code_challenge = Oauth.GenerateCodeChallenge(oauth_code_verifier);

                // The authorize URL asks for response_type=code with the account, wallet and order
                // scopes, plus the state and the PKCE challenge. The code comes back to
                // redirectURL.
                string targetUrl = oauth_host_auth +
                    "/authorize?" +
                    $"client_id={oauth_client_id}" +
                    $"&redirect_uri={redirectURL}" +
                    "&response_type=code" +
                    "&scope=account wallet order" +
                    $"&state={oauth_pkce_state}" +
                    "&code_challenge_method=S256" +
                    "&code_challenge=" + code_challenge;

                engine.OpenBrowser(targetUrl);
                // Returns false to report that login is not complete yet, since the browser flow
                // has only started. Returns true only when the refresh token worked.
                return false;
            }


            return true;
        }


        private Hashtable MakeOauthAuthHeader()
        {

            Hashtable headers = new Hashtable();

            // Client credentials follow HTTP Basic form: client_id and client_secret joined by a
            // colon, then Base64-encoded. Encoding.ASCII turns any non-ASCII character into '?'.
            // The scheme is written as "basic", and HTTP compares scheme names case-insensitively.
            string credentials = $"{oauth_client_id}:{oauth_client_secret}";
            credentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(credentials));
            headers["Authorization"] = $"basic {credentials}";

            return headers;
        }


        private void CheckOauthError(dynamic json, bool exception = true)
        {
            // The OAuth error responses carry an error field and optionally error_description. A
            // response without error passes through untouched.
            if (json.IsDefined("error"))
            {
                string error = json["error"].ToString();
                string error_description = "";

                if (json.IsDefined("error_description"))
                {
                    error_description = json["error_description"].ToString();
                }
                // Passing exception as false makes an error response be ignored rather than
                // raised.
                if (exception)
                {
                    throw new ResponseException($"アクセストークン解析でエラー [{error}] [{error_description}] ");
                }
            }
        }

    }

}
