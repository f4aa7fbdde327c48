using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Codeplex.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        string SessionId;
        string SessionIdWeb = "";
        bool OneDayFutureFlg;
        string RequestUrl = "https://exta.deal.matsui.co.jp/";
        string RequestUrlFuture = "https://extc.deal.matsui.co.jp/";
        string RequestUrlWeb = "https://www.deal.matsui.co.jp/";


        public Matsui() : base()
        {
            engine = new MatsuiEngine
            {
                Broker = baseBrokerManager.BrokerTypeArgument.松井
            };

            this.InitSummary();

        }
        public Matsui(Func<AccountSetting> acSet) : this()
        {
            AccountSettingGetFunc = acSet;
        }

        /// <summary>
        /// リクエスト先URLを作る
        /// </summary>
        /// <param name="s">ベースのリクエスト先URL</param>
        /// <returns>リクエスト先URL</returns>
        string MakeUri(string s)
        {
            if (s.StartsWith("/"))
            {
                s = s.Substring(1);
            }
            return this.RequestUrl + s;
        }
        /// <summary>
        /// リクエスト先URLを作る
        /// </summary>
        /// <param name="s">ベースのリクエスト先URL</param>
        /// <returns>リクエスト先URL</returns>
        string MakeUriFuture(string s)
        {
            if (s.StartsWith("/"))
            {
                s = s.Substring(1);
            }
            return this.RequestUrlFuture + s;
        }
        /// <summary>
        /// リクエスト先URLを作る
        /// </summary>
        /// <param name="s">ベースのリクエスト先URL</param>
        /// <returns>リクエスト先URL</returns>
        string MakeUrlWeb(string s)
        {
            if (s.StartsWith("/"))
            {
                s = s.Substring(1);
            }
            return this.RequestUrlWeb + s;
        }

        public string GetHtml(string url, string queryString, Hashtable headers = null)
        {
            string path;
            if (queryString == "")
            {
                path = url + ";" + SessionId;
            }
            else
            {
                path = url + ";" + SessionId + "?" + queryString;
            }
            return engine.RawGet(path, headers, this.engine.OutputHtmlFlgFunc());
        }
        public string PostHtml(string url, string req_body, Hashtable headers = null)
        {
            if (headers == null)
            {
                headers = new Hashtable();
            }
            if (SessionId != "")
            {
                headers["Authorization"] = SessionId;
            }
            return engine.RawPost(url, req_body, headers, this.engine.OutputHtmlFlgFunc());
        }


#if false // 二重定義: Matsui.Engine.cs の EnumSet<M,TPP> (GetMatsui/GetTpp) を使う
        class EnumSet<T1, T2>
        {
            public EnumSet(Dictionary<T1, T2> table)
            {
                this.table1 = table;
                this.table2 = table.GroupBy(x => x.Value).ToDictionary(g => g.Key, g => g.First().Key);
            }
            Dictionary<T1, T2> table1;
            Dictionary<T2, T1> table2;

            public List<T2> ToList(List<T1> list)
            {
                List<T2> ret = new List<T2>();
                foreach (var item in list)
                {
                    ret.Add(table1[item]);
                }
                return ret;
            }
            public List<T1> ToList(List<T2> list)
            {
                List<T1> ret = new List<T1>();
                foreach (var item in list)
                {
                    ret.Add(table2[item]);
                }
                return ret;
            }
            public T2 F1(T1 item)
            {
                return table1[item];
            }
            public T1 F2(T2 item)
            {
                return table2[item];
            }
        };
#endif



        EnumSet<Exchange, Market> MarketEnumSet = new EnumSet<Exchange, Market>
            (new Dictionary<Exchange, Market>
            {
                {Exchange.TOSHO, Market.東証},
                {Exchange.MEISHO, Market.名証},
                {Exchange.FUKUSHO,Market.福証},
                {Exchange.SATUSHO, Market.札証},
                {Exchange.PTSJ,Market.PTS},
            });

        EnumSet<AccountType, AzukariKbn> AccountTypeEnumSet = new EnumSet<AccountType, AzukariKbn>
            (new Dictionary<AccountType, AzukariKbn>
            {
                {AccountType.TOKUTEI,AzukariKbn.特定},
                {AccountType.IPPAN,AzukariKbn.一般},
                {AccountType.COMPANY,AzukariKbn.法人 },
                {AccountType.NISA, AzukariKbn.なし},
                {AccountType.STOCKOPTION,AzukariKbn.なし},
                {AccountType.STOCKOPTION_YUUSI,AzukariKbn.なし},
            });

        DefinitionUtil.NameSet<OrderState> OrderStateNameSet = new DefinitionUtil.NameSet<OrderState>
            (new Dictionary<OrderState, string>
            {
                {OrderState.WAIT, "監視済" },
                {OrderState.RECEIVED, "受付済" },
                {OrderState.SENDED_ORDER, "発注済" },
                {OrderState.WHILE_MODIFY,"訂正中" },
                {OrderState.MODIFIED, "訂正済" },
                {OrderState.WHILE_DELETE, "取消中" },
                {OrderState.DELETED, "取消済" },
                {OrderState.LOST, "失効" },
                {OrderState.DONE, "約定済" },
                {OrderState.DONE_PART,  "約定済(一部出来)"},
                {OrderState.LOST_PART_1, "失効" },
                {OrderState.LOST_PART_2, "失効" },
            });

        public override void InitSummary()
        {
            SummaryNames = new Dictionary<ItemKind, List<string>>
            {
                { ItemKind.Future,new List<string>{ "現物買付余力", "信用新規建余力", "先物ＯＰ証拠金余力"}},
            };
            base.InitSummary();
        }

        bool ParseMessageBody(string html, ref MessageBody body)
        {
            dynamic json = DynamicJson.Parse(html);

            if (json.IsDefined("authorizationKey"))
            {
                body.AuthorizationKey = json["authorizationKey"];
                SessionId = body.AuthorizationKey;
            }
            body.FuncCode = (int)json["funcCode"];
            body.ErrorCode = (int)json["errorCode"];
            if (json.IsDefined("errorMsg"))
            {
                body.ErrorMsg = json["errorMsg"];
            }

            if (json.IsDefined("data"))
            {
                body.Data = json["data"];

            }
            if (body.FuncCode == 10000 && body.ErrorCode == -901)
            {
                IsReady = false;
                FutureIsReady = false;
                Logout();
                throw new MaintenanceException(body.ErrorMsg);

            }
            if (body.FuncCode == 10000 && body.ErrorCode == -201)
            {
                IsReady = false;
                FutureIsReady = false;
                Logout();
                throw new LogoutException(body.ErrorMsg);

            }
            return true;
        }


        public bool LoginWeb()
        {
            if (SessionIdWeb != "")
            {
                return true;
            }
            var setting = AccountSettingGetFunc();
            string url = MakeUrlWeb("servlet/ITS/login/MemberLoginEnter");

            string req_body = "clientCD=" + setting.AccountNumber + "&passwd=" + Uri.EscapeDataString(setting.LoginPassword) + "&easyTradeFlg=0&x=0&y=0";
            (engine as WindowsEngine).ContentType = "application/x-www-form-urlencoded";
            string html = engine.RawPost(url, req_body, null, this.engine.OutputHtmlFlgFunc());
            (engine as WindowsEngine).ContentType = "application/json";

            if (!html.Contains("<TITLE>松井証券【ホーム】</TITLE>"))
            {
                if (html.Contains("<B>ログイン追加認証（SMS）</B>"))
                {
                    SessionIdWeb = html.GetTagText("jsessionid=", "&attrSrcKey=");
                    var param = html.GetTagText("attrSrcKey=", "'");

                    throw new LoginAuth2FAException("追加認証が必要です。SMSで受け取った認証番号を入力してください。")
                    {
                        Require2FA = true,
                        Param = param,
                    };
                }

                TraceInformation("松井証券webページのログインに失敗しました。");

                var parser = new HtmlParser();
                var r = parser.ParseDocument(html).QuerySelector("div.login-message-header.error");
                if (r != null)
                {
                    var r2 = r.QuerySelector("p");
                    if (r2 != null)
                    {
                        TraceInformation(r2.TextContent);
                    }
                }

                return false;
            }
            url = MakeUrlWeb("ITS/frame/FraAstDonDealArchive.jsp");
            GetHtml(url, "");
            SessionIdWeb = html.GetTagText("home/Announce;jsessionid=", "\"");

            return true;
        }

        public bool Login2FAWeb(string otp, string attrSrcKey)
        {
            string url = MakeUrlWeb("servlet/ITS/login/LoginMultiFactorAuth;jsessionid=" + SessionIdWeb + "?attrSrcKey=" + attrSrcKey);

            string req_body = "authNo=" + otp + "&x=49&y=14";
            (engine as WindowsEngine).ContentType = "application/x-www-form-urlencoded";
            string html = engine.RawPost(url, req_body, null, this.engine.OutputHtmlFlgFunc());
            (engine as WindowsEngine).ContentType = "application/json";

            if (!html.Contains("<TITLE>松井証券【ホーム】</TITLE>"))
            {
                SessionIdWeb = "";
                return false;
            }
            return true;
        }
    }

}
