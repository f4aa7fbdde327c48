using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Web;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;

using Codeplex.Data;

using static Weldaro.baseBrokerManager;

using Weldaro.Definitions;

namespace Weldaro
{
    public class Rakuten : Broker
    {
        class RakutenEngine : Engine
        {
            public RakutenEngine() : base("EUC-JP", 15)
            {
            }
        }

        public class RakutenParser : Parser
        {
            public override SummaryCollection Summary(string html, System.Collections.Generic.List<string> names)
            {
                return null;
            }

            public override OrderCollection Order(string html)
            {
                return null;
            }

            bool parceRegistInfo(string html, bool Margin)
            {
                return false;
            }

            public override bool RegistInfoHaveMargin(string html)
            {
                return parceRegistInfo(html, true);
            }

            public override bool RegistInfoHaveFuture(string html)
            {
                return parceRegistInfo(html, false);
            }

            public override bool RegistInfoIsTokutei(string html)
            {
                return true;
            }
        }

        public class RakutenOrder : Order
        {
            public string SystemOrderNumber { get; set; }
            public string DeleteQueryString { get; set; }
            public bool EnableCorrectFlg { get; set; }
        }

        public DefinitionUtil.NameSet<Market> RakutenMarketNameSet = new DefinitionUtil.NameSet<Market>(new System.Collections.Generic.Dictionary<Market, string>() { { Market.東証, "東証" }, { Market.名証, "名証" }, { Market.JNX, "JNX" }, { Market.ChiX, "Chi-X" }, {Market.JAX, "JAX" } });
        public DefinitionUtil.NameSet<Market> RakutenMarketNumberNameSet = new DefinitionUtil.NameSet<Market>(new System.Collections.Generic.Dictionary<Market, string>() { { Market.東証, "1" }, { Market.名証, "3" }, { Market.JNX, "4" }, { Market.ChiX, "6" }, { Market.JAX, "5" } });

        string baseHostName = "member.rakuten-sec.co.jp";
        string BVSessionId = "";
        string BVEngineId = "";
       
        System.Collections.Hashtable Auth2FAParams = new System.Collections.Hashtable();

        public Rakuten()
		{
            this.engine = new RakutenEngine() { Broker = baseBrokerManager.BrokerTypeArgument.楽天 };
            this.parser = new RakutenParser();

            InitSummary();
        }
        public Rakuten(Func<AccountSetting> acSet):this()
        {
            AccountSettingGetFunc = acSet;
        }

        public override void InitSummary()
        {
            this.SummaryNames = new System.Collections.Generic.Dictionary<ItemKind, System.Collections.Generic.List<string>>();
            this.SummaryNames[ItemKind.Stock] = new System.Collections.Generic.List<string>() { "現物買付可能額","信用保証金余裕額","信用新規建余力","投資信託買付可能額","為替買付可能額","出金可能額"};

            base.InitSummary();
        }
        #region HTMLUtil

        string GetSessionId(string html)
        {
            string SessionID = TppExtensions.GetTagText(html, "BV_SessionID=", "?");
            if (SessionID == "")
            {
                SessionID = TppExtensions.GetTagText(html, "BV_SessionID=", "\"");
            }
            return SessionID;
        }

        string GetEngineId(string html, bool escapeFlg = true)
        {
            string EngineID = TppExtensions.GetTagText(html, "BV_EngineID=", "\"");
            if (escapeFlg)
            {
                return HttpUtility.UrlEncode(EngineID);
            }
            else
            {
                return EngineID;
            }
        }

        string MakeURL(string query_string)
        {
            return "https://" + this.baseHostName + query_string;
        }

        
        string MakeQueryString(string query_string)
        {
            return query_string + "&BV_SessionID=" + this.BVSessionId;
        }


        string GetHtml(string url, System.Collections.Hashtable headers = null)
        {
            if (!url.Contains("BV_SessionID="))
            {
                if (!url.EndsWith("&"))
                {
                    url = url + "&";
                }
                url = url + "BV_SessionID=" + BVSessionId;
            }
            return engine.RawGet(url, headers, engine.OutputHtmlFlgFunc(), true);
           
        }
        string PostHtml(string url, System.Collections.Hashtable req_body, System.Collections.Hashtable headers = null)
        {
            if (!url.Contains("BV_SessionID="))
            {
                if (!url.EndsWith("&"))
                {
                    url = url + "&";
                }
                url = url + "BV_SessionID=" + BVSessionId;
            }
            return engine.RawPost(url, req_body, headers, engine.OutputHtmlFlgFunc(), true);
            
        }

        string PostHtml(string url, string req_body, System.Collections.Hashtable headers = null)
        {
            if (!url.Contains("BV_SessionID="))
            {
                if (!url.EndsWith("&"))
                {
                    url = url + "&";
                }
                url = url + "BV_SessionID=" + BVSessionId;
            }

            return engine.RawPost(url, req_body, headers, engine.OutputHtmlFlgFunc(), true);
        }

        bool TryRedirectLogin(ref string html)
        {
            if (html.Contains("<body onload=\"document.RedirectForm.submit();\" >"))
            {
                string new_host = TppExtensions.GetTagText(html, "<form action=\"https://", "/");
                if (new_host == "")
                {
                    throw new LoginException("リダイレクトホスト取得に失敗しました。");
                }
                string host_number = TppExtensions.GetTagText(new_host, "member", ".");
                string domain_id;
                if (new_host == "member5.rakuten-sec.co.jp")
                {
                    domain_id = "1";
                }
                else if(new_host == "member4.rakuten-sec.co.jp")
                {
                    domain_id = "0";
                }
                else if (host_number == "")
                {
                    domain_id = "0";
                }
                else
                {
                    domain_id = string.Format("{0}", TppExtensions.ToInt(host_number) - 1);
                }
                this.baseHostName = new_host;
                string url = "https://" + this.baseHostName + "/app/Login.do";
                var AccountSet = AccountSettingGetFunc();
                string req_body = "loginid=" + AccountSet.AccountNumber + "&passwd=" + Uri.EscapeDataString(AccountSet.LoginPassword) + "&submit%%2525template.y=0&submit%%2525template.x=0&com.broadvision.session.new=Yes&domainid=" + domain_id;
                html = engine.RawPost(url, req_body, null, engine.OutputHtmlFlgFunc(), true);
            }
            return true;
        }

        #endregion

#region LoginLogout


        //ログイン
        public override bool Login(LoginArguments args)
		{
            var url = "https://www.rakuten-sec.co.jp/ITS/V_ACT_Login.html";
            engine.EncodeStr = "utf-8";
            string html = engine.RawGet(url, null, engine.OutputHtmlFlgFunc(), true);
            engine.EncodeStr = "EUC-JP";//ログインが遅い時はencodingをEUC-JPにしてログインしないと遅いことがある。
            url = "https://member.rakuten-sec.co.jp/app/Login.do";
            var AccountSet = AccountSettingGetFunc();
            string req_body = "loginid=" + AccountSet.AccountNumber + "&passwd=" + Uri.EscapeDataString(AccountSet.LoginPassword) + "&submit%%25template.x=0&submit%%25template.y=0";
            html = engine.RawPost(url, req_body, null, engine.OutputHtmlFlgFunc(), true);

            TryRedirectLogin(ref html);
            BVSessionId = GetSessionId(html);

            if(BVSessionId == "")
            {
                throw new LoginException("ログインに失敗しました。");
            }

            BVEngineId = GetEngineId(html,true);

            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);
            string islogin = bodyDoc.QuerySelector("h1")?.InnerHtml;

            if(islogin != null && islogin.Contains("総合口座ログイン(追加認証)"))
            {
                Auth2FAParams = bodyDoc.GetHiddens();
                LoginAuth2FAException ex_ = new LoginAuth2FAException("追加認証が必要です。メールで受け取った認証画像を入力してください。");
                ex_.Require2FA = true;
                ex_.Auth2FAImages = new System.Collections.Generic.List<string>();
                var emojiDivs = bodyDoc.GetElementsByClassName("pcmm_emoji-img__block");
                if(emojiDivs != null)
                {
                    foreach(var emojiDiv in emojiDivs)
                    {
                        var imgs = emojiDiv.QuerySelectorAll("img");
                        if(imgs != null)
                        {
                            foreach(var img in imgs)
                            {
                                var src = img.GetAttribute("src");
                                if(src != null)
                                {
                                    ex_.Auth2FAImages.Add(src);
                                }
                            }
                        }
                    }
                }
                throw ex_;
            }
            else
            {
                GetAccountType();

                IsReady = true;

                return true;
            }

        }


        public override bool Auth2FA(CommandAuth2FA.AbstructAuth2FAParam authParam)
        {
            var auth2FAParam = (CommandAuth2FA.Auth2FAParamRakuten)authParam;

            var url = MakeURL("/app/sotp_login.do;BV_SessionID=" + BVSessionId);
            Auth2FAParams["selectImageNo1"] = auth2FAParam.SelectedImage[0];
            Auth2FAParams["selectImageNo2"] = auth2FAParam.SelectedImage[1];
            Auth2FAParams["eventType"] = "check";
            Auth2FAParams["mskMail"] = Uri.EscapeDataString(Auth2FAParams["mskMail"].ToString());

            string html = PostHtml(url, Auth2FAParams, null);

            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);
            string islogin = bodyDoc.QuerySelector("h1")?.InnerHtml;
            if(islogin != null && islogin.Contains("総合口座ログイン(追加認証)"))
            {
                throw new LoginAuth2FAException("追加認証に失敗しました。");
            }else
            {
                GetAccountType();

                IsReady = true;

                return true;
            }


        }


        public void GetAccountType()
        {
            var registInfo = new RakutenAccountRegistInfo();
            this.brokerAccountRegistInfo = registInfo;
            this.brokerAccountRegistInfo.IsTokutei = true;
            this.brokerAccountRegistInfo.HaveFuture = false;
            this.brokerAccountRegistInfo.HaveMargin = true;
        
            var url = MakeURL("/app/acc_spa_acc_app.do;BV_SessionID=" + BVSessionId + "?eventType=init&gmn=A&smn=02&lmn=01&fmn=01");
            string html = engine.RawGet(url, null, hidden_output: engine.OutputHtmlFlgFunc(), forbid_redirect: true);
            if(html == "")
            {
                throw new LoginException("口座開設状況取得に失敗しました。");
            }


            Regex regex = new Regex("<td class=.*?特定口座（現物）.*?</td>.*?<nobr>(.*?)</nobr>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match m = regex.Match(html);
            if (m.Success)
            {
                if(m.Groups[1].ToString().Contains("開設済"))
                {
                    this.brokerAccountRegistInfo.IsTokutei = true;
                }
                else
                {
                    this.brokerAccountRegistInfo.IsTokutei = false;
                }
            }

            regex = new Regex("<td class=.*?特定口座（信用）.*?</td>.*?<nobr>(.*?)</nobr>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            m = regex.Match(html);
            if (m.Success)
            {
                if (m.Groups[1].ToString().Contains("開設済"))
                {
                    this.brokerAccountRegistInfo.HaveMargin = true;
                }
                else
                {
                    this.brokerAccountRegistInfo.HaveMargin = false;
                }

            }

            //手数料コース
            url = MakeURL("/app/acc_info_list_account.do;BV_SessionID=" + BVSessionId + "?eventType=init&gmn=A&smn=01&lmn=01&fmn=01");
            html = engine.RawGet(url, null, hidden_output: engine.OutputHtmlFlgFunc(), forbid_redirect: true);
            if (html == "")
            {
                throw new LoginException("手数料コース確認に失敗しました。");
            }

            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);
            var tdElems = bodyDoc.QuerySelectorAll("td");
            bool nextIs_ = false;

            foreach(var td in tdElems)
            {
                if(nextIs_)
                {
                    if(td.TextContent.Contains("ゼロコース"))
                    {
                        registInfo.TesuuryouZeroCourse = true;
                    }else
                    {
                        registInfo.TesuuryouZeroCourse = false;
                    }
                    break;
                }
                else
                {
                    if(td.TextContent == "現在選択のコース")
                    {
                        nextIs_ = true;
                        continue;
                    }
                }
            }

        }

        //ログアウト
        public override bool Logout()
		{
            string url = MakeURL("/app/logout.do?");
			string html = GetHtml(url);
            IsReady = false;
            TraceInformation("楽天証券からログアウトしました。");
            return true;
		}
		#endregion



        /// <summary>
        /// 取引時の追加認証が必要か
        /// 取引時の追加認証用電話番号を返す 
        /// 電話番号の入力が必要な場合ダイヤルリクエストを送る 
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public bool CheckRiskBaseAuthRequired(string html)
        {
            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            if(bodyDoc.QuerySelector("title")?.TextContent.Contains("取引時の追加認証") ?? false)
            {
                var aElem = bodyDoc.QuerySelector("a[href^=\"tel:\"]");
                if(aElem != null)
                {
                    string tel_number = aElem.GetAttribute("href").Replace("tel:","");

                    //ダイアル送信
                    var url = MakeURL("/app/async_add_auth_for_rbauth.do?eventType=dial_request&screenType=pc");
                    var req_body = "";
                    
                    string res = PostHtml(url, req_body);

                    throw new RiskBaseRequiredException(tel_number + " にダイヤルし、認証後、認証完了ボタンを押してください。");
                }else
                {
                    throw new RiskBaseRequiredException("リスクベース認証が必要です。");
                }
            }else
            {
                return false;
            }
        }


        /// <summary>
        /// 楽天証券特有
        /// 取引ができない場合、ブラウザで追加認証を求められる事があるが、認証完了のボタンを押した際のパラメータを追加で送信して、認証完了処理を行う
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public override CommandResultBrokerSpecific.ResultDataClass BrokerSpecific(BrokerSpecificArgument arg)
        {
            var ret = new CommandResultBrokerSpecific.ResultDataClass();

            if (arg is RakutenSpecificSendRiskBaseAuthResultArgument)
            {
                var url = MakeURL("/app/async_add_auth_for_rbauth.do?eventType=dial_request_result&screenType=pc");
                var res = PostHtml(url, "");
                dynamic jresp = DynamicJson.Parse(res);

                if (jresp.IsDefined("processKbn") && jresp["processKbn"].ToString() == "success")
                {
                    url = MakeURL("/app/info_jp_prc_search.do?eventType=init&gmn=J&smn=01&lmn=01&fmn=01");
                    PostHtml(url, "");//更新しないと検索画面に戻った時に追加認証を求められる
                }else
                {
                    if (jresp.IsDefined("data"))
                    {
                        if (jresp["data"].IsDefined("errorTypeCd"))
                        {
                            string ec = jresp["data"]["errorTypeCd"].ToString();
                            if (ec == "9")
                            {
                                throw new BrokerSpecificException("リスクベース認証完了処理に失敗しました（制限時間超過または認証試行回数超過)");
                            }else if (ec == "3")
                            {
                                throw new BrokerSpecificException("リスクベース認証完了処理に失敗しました（リスクベース認証を行っていません。）");
                            }
                        }
                    }
                    throw new BrokerSpecificException("リスクベース認証完了処理に失敗しました。");
                }

               
            }

            return ret;
        }



        /// <summary>
        /// 概要を取得する 
        /// </summary>
        /// <returns></returns>
        public override SummaryCollection GetSummary()
        {
            base.GetSummary();
            string local = "ass_cash_balance";
            var req_body = MakeQueryString("eventType=init&type=asset&sub_type=&local=" + local);

            string url = MakeURL("/app/ass_tdy_cash_balance.do?" + req_body);
            string html = engine.RawGet(url, null, hidden_output: engine.OutputHtmlFlgFunc(), forbid_redirect: true);


            var ret = new SummaryCollection(ItemKind.Stock);
            if (html == "")
            {
                return ret;
            }

            foreach (var field in this.SummaryNames[ItemKind.Stock])
            {
                string field2 = field;
                if(field == "出金可能額")
                {
                    field2 = ">" + field;
                }

                Regex regex = new Regex(field2 + ".*?</nobr>.*?<nobr>(.*?)</nobr>.*?", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                Match m = regex.Match(html);
                if (m.Success)
                {
                    string val = m.Groups[1].ToString();
                    val = val.Replace("円", "").Trim();
                    ret[field] = val;
                }
            }

            return ret;
        }


        public override StockInfo GetStockInfo(string code)
        {
            string local = "gmn=J&smn=01&lmn=01&fmn=01";
            var req_body = "dscrCdNm=" +code+ "&searchMarket=0&industryCd=0&offsetRow=0&dispRow=&eventType=search&type=&sub_type=&local=&contentId=1";
            var url = MakeURL("/app/info_jp_prc_search.do?"+local);
            var html = PostHtml(url, req_body);

            var ret = new StockInfo(baseBrokerManager.BrokerTypeArgument.楽天);
            ret.Code = code;
            Match m = Regex.Match(html, "銘柄名</th>[^<]*<td[^>]*>([^<]*)\\<");
            if (m.Success)
            {
                ret.Name = m.Groups[1].ToString();
            }else
            {
                return null;
            }
           
            //単元株数
            m = Regex.Match(html, "単元株数</th>[^<]*<td[^>]*>([^<]*)\\<");
            if(m.Success)
            {
                ret.unit = TppExtensions.ToInt(m.Groups[1].ToString());
            }else
            {
                throw new ParseException("単元株数が見つかりませんでした");
            }

            var parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            var optdoc = bodyDoc.GetElementById("marketCdForCmb");
            var options = optdoc.QuerySelectorAll("option");
            foreach (var opt in options)
            {
                var mkt = DefinitionUtil.MarketNameSet.GetEnumerate(opt.TextContent, Market.None);
                if (mkt == Market.None)
                {
                    throw new ParseException("対応する市場が見つかりませんでした");
                }
                ret.Markets.Add(mkt);
                if(opt.GetAttribute("selected") != null)
                {
                    ret.PriorityMarket = mkt;
                }
            }

            var divtag = bodyDoc.GetElementById("mgnTradeTypesInfo");
            if (divtag != null)
            {
                var disptxt = divtag.TextContent;
                m = Regex.Match(disptxt, ".*?制度信用：.*?（(.*?)）.*?一般信用：.*?（(.*?)）.*?1日（(.*?)）", RegexOptions.Singleline);
                if (m.Success)
                {
                    var seido = m.Groups[1].ToString();
                    ret.SeidoSinyoBuyFlg = seido.Contains("買");
                    ret.SeidoSinyoSellFlg = seido.Contains("売");
                    var ippan = m.Groups[2].ToString();
                    ret.IppanSinyoBuyFlg = ippan.Contains("買");
                    ret.IppanSinyoSellFlg = ippan.Contains("売");
                    var oneday = m.Groups[3].ToString();
                    ret.OneDayTradeBuyFlg = oneday.Contains("買");
                    ret.OneDayTradeSellFlg = ret.PremiumSellFlg = oneday.Contains("売");

                    if (ret.OneDayTradeSellFlg)
                    {
                        //売建ショートプレミアム取得
                        var local2 = "eventType=search&trdKbn=20&type=order&sub_type=jp&local=order_jp_mgn_new&";
                        url = MakeURL("/app/ord_jp_stk_search.do?" + local2);
                        req_body = string.Format("dscrCdNm={0}&industryCd=0&marketCd=0&offsetRow={1}&dispRow={2}&trdKbn={3}&eventType=search&type=order&sub_type=jp&local={4}", code, "", "", "20", "order_jp_mgn_new");

                        html = PostHtml(url, req_body);

                        var prepre = GetShortSellPremium(html, code);

                        m = Regex.Match(prepre, @"(.*)\.0+");
                        if (m.Success)
                        {
                            prepre = m.Groups[1].ToString();
                        }

                        ret.PremiumSellCommission = TppExtensions.ToDecimal(prepre);
                    }
                   
                }
            }else
            {
                ret.SeidoSinyoBuyFlg = false;
                ret.SeidoSinyoSellFlg = false;
                ret.OneDayTradeSellFlg = false;
                ret.OneDayTradeSellFlg = false;
                ret.IppanSinyoBuyFlg = false;
                ret.IppanSinyoSellFlg = false;
            }
            return ret;
        }


        public override System.Collections.Generic.Dictionary<string, StockInfo.MarginTradeFlgsClass> GetMarginSelfRegulation()
        {
            var engine = new System.Net.WebClient();
            engine.Encoding = Encoding.GetEncoding("EUC-JP");
            string html = engine.DownloadString(HostMap.Map("https://www.rakuten-sec.co.jp/ITS/Companyfile/margin_restriction.html"));

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            var taTable = bodyDoc.QuerySelector("table.ta1");
            if (taTable == null)
            {
                return null;
            }

            var taTableList = taTable.HtmlTableParser();

            var result = new System.Collections.Generic.Dictionary<string, StockInfo.MarginTradeFlgsClass>();

            foreach(var trElems in taTableList)
            {
                if (trElems.Count < 6)
                {
                    continue;
                }

                if (!trElems[2].TextContent.Contains("東京"))
                {
                    continue;
                }

                var kisei = trElems[3].TextContent;
                if (!kisei.Contains("(社内)"))
                {
                    continue;
                }

                DateTime startDay = DateTime.MinValue;
                try
                {
                    startDay = DateTime.Parse(trElems[4].TextContent + " 00:00:00");
                }
                catch
                {
                    continue;
                }

                if (DateTime.Now < startDay)
                {
                    continue;
                }

                if (!trElems[5].TextContent.Contains("-"))
                {
                    try
                    {
                        var endDay = DateTime.Parse(trElems[5].TextContent + " 00:00:00");
                        if (DateTime.Now > endDay)
                        {
                            continue;
                        }
                    }
                    catch { }
                }

                //ここからフラグを設定
                var stockCode = trElems[0].TextContent;
                StockInfo.MarginTradeFlgsClass flgClass = null;
                if (result.ContainsKey(stockCode))
                {
                    flgClass = result[stockCode];
                }
                else
                {
                    flgClass = new StockInfo.MarginTradeFlgsClass();
                }
                if (kisei.Contains("全取引停止"))
                {
                    flgClass.SeidoSinyoBuyFlg = false;
                    flgClass.SeidoSinyoSellFlg = false;
                    flgClass.IppanSinyoBuyFlg = false;
                    flgClass.IppanSinyoSellFlg = false;
                    flgClass.OneDayTradeBuyFlg = false;
                    flgClass.OneDayTradeSellFlg = false;
                    flgClass.PremiumSellFlg = false;
                }
                else if (kisei.Contains("新規買停止"))
                {
                    if (!kisei.Contains("一般信用"))
                    {
                        flgClass.SeidoSinyoBuyFlg = false;
                        flgClass.OneDayTradeBuyFlg = false;
                    }
                    flgClass.IppanSinyoBuyFlg = false;
                    
                }
                else if (kisei.Contains("新規売停止"))
                {
                    if (!kisei.Contains("一般信用"))
                    {
                        flgClass.SeidoSinyoSellFlg = false;
                        flgClass.OneDayTradeSellFlg = false;
                        flgClass.IppanSinyoSellFlg = false;
                    }
                    else
                    {
                        flgClass.IppanSinyoSellFlg = false;
                    }
                   
                }
                else
                {
                    continue;
                }

                if (!result.ContainsKey(stockCode))
                {
                    result[stockCode] = flgClass;
                }
            }

            if(result.Count <= 0)
            {
                return null;
            }
            else
            {
                return result;
            }

        }

        #region 新規公開

        /// <summary>
        /// IPOの情報を取得する
        /// 発表、抽選結果を取得、Web取引、取消リンクを取得する
        /// </summary>
        /// <returns></returns>
        public override IPOCollection GetIPO()
        {
            var ret = new IPOCollection(baseBrokerManager.BrokerTypeArgument.楽天);

            var url = MakeURL("/app/ord_jp_ipo_entry_list.do?eventType=init&bbType=1&gmn=J&smn=05&lmn=04&fmn=01");

            var html = GetHtml(url);
            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);
            var cc = bodyDoc.QuerySelector(".caption");
            if (cc == null)
            {
                return ret;
            }

            var list_table = cc.NextElementSibling;
            if (list_table == null)
            {
                return ret;
            }
            var list_table_body_trs = list_table.QuerySelectorAll("tbody > tr");

            if (list_table_body_trs == null)
            {
                return ret;
            }

            bool skipFlg = true;
            for (int i = 0; i < list_table_body_trs.Length; i++)
            {
                if (skipFlg)
                {
                    skipFlg = false;
                    continue;
                }
                var ipo = new IPO();
                ipo.BrokerType = baseBrokerManager.BrokerTypeArgument.楽天;
                ipo.Name = list_table_body_trs[i].Children[0].QuerySelector("a")?.TextContent;
                ipo.Code = list_table_body_trs[i].Children[0].QuerySelector("nobr")?.TextContent;
                
                var nobrs = list_table_body_trs[i].Children[1].QuerySelectorAll("nobr");
                if(nobrs.Length >= 1)
                {
                    ipo.Market = nobrs[0].TextContent;
                    if(nobrs.Length >= 2)
                    {
                        ipo.ListDate = nobrs[1].TextContent;
                    }
                }
                
                ipo.Price = list_table_body_trs[i].Children[2].TextContent;

                ipo.BookTerm = list_table_body_trs[i].Children[4].TextContent;
                ipo.Expire = list_table_body_trs[i].Children[6].TextContent;

                ipo.LotteryResult = list_table_body_trs[i].Children[8].TextContent;
                if(ipo.LotteryResult == "-")
                {
                    ipo.LotteryResult = "";
                }

                var aa = list_table_body_trs[i+1].Children[0].QuerySelectorAll("a");
                foreach (var a in aa)
                {
                    if (a.TextContent.Contains("参加"))
                    {
                        //申告用のリンクを取得する。（現時点で申告可能かはわからないので要アクセス）
                        ipo.ApplyLink = a.GetAttribute("onclick");

                        var hiddens = GetHiddens(bodyDoc);
                        var _eventType = TppExtensions.GetTagText(ipo.ApplyLink, "eventType.value='", "'");
                        var _dscrCd = TppExtensions.GetTagText(ipo.ApplyLink, "dscrCd.value='", "'");
                        var _dscrSubCd = TppExtensions.GetTagText(ipo.ApplyLink, "dscrSubCd.value='", "'");
                        hiddens["eventType"] = _eventType;
                        hiddens["dscrCd"] = _dscrCd;
                        hiddens["dscrSubCd"] = _dscrSubCd;
                        var ipost = "";
                        foreach (var key in hiddens.Keys)
                        {
                            ipost = ipost + string.Format("{0}={1}&", key, hiddens[key]);
                        }
                        ipo.ApplyLink = ipost;

                        var text = GetApplyHtml(ipo.ApplyLink);
                        var parser2 = new AngleSharp.Html.Parser.HtmlParser();
                        foreach (var th in parser2.ParseDocument(text).QuerySelectorAll("th"))
                        {
                            if(th.TextContent.Contains("申告可能株数"))
                            {
                                ipo.MaxQty = TppExtensions.ToLong(th.NextElementSibling.TextContent.Replace(",", "").Replace("株", "").Trim());
                                break;
                            }
                        }
                    }
                    else if (a.TextContent.Contains("確認"))
                    {
                        var _res = GetHtml(MakeURL(a.GetAttribute("href")));
                        HtmlParser parser2 = new AngleSharp.Html.Parser.HtmlParser();
                        var bodyDoc2 = parser2.ParseDocument(_res);

                        var thes = bodyDoc2.QuerySelectorAll("th");
                        ipo.ApplicationDetails = "";
                        foreach (var th in thes)
                        {
                            if (th.TextContent.Contains("数量"))
                            {
                                ipo.ApplicationDetails = ipo.ApplicationDetails + th.NextElementSibling.TextContent + " ";
                            }
                            if (th.TextContent.Contains("価格"))
                            {
                                ipo.ApplicationDetails = ipo.ApplicationDetails + th.NextElementSibling.TextContent + " ";
                            }
                            if (th.TextContent.Contains("ブックビルディング期間"))
                            {
                                ipo.BookTerm = th.NextElementSibling.TextContent;
                            }
                        }
                    }
                    else if (a.TextContent.Contains("取消"))
                    {
                        ipo.CancelLink = a.GetAttribute("href");
                    }
                }

                ret.Add(ipo);
                i++;
            }

            return ret;
        }

        System.Collections.Hashtable GetHiddens(AngleSharp.Html.Dom.IHtmlDocument doc)
        {
            System.Collections.Hashtable hiddens = new System.Collections.Hashtable();

            var aa = doc.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa)
            {
                string Value = a.GetAttribute("Value");
                string Name = a.GetAttribute("Name");
                if (Name != null)
                {
                    hiddens[Name] = Value;
                }
            }

            return hiddens;
        }

        string GetApplyHtml(string reqbody)
        {
            var url = MakeURL("/app/ord_jp_ipo_entry_list.do?gmn=J&smn=05&lmn=04&fmn=01");

            var html = PostHtml(url, reqbody);

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            var title = bodyDoc.QuerySelector("title");

            if (title != null && title.TextContent.Contains("注意事項"))
            {
                //上限を確認する為に注意事項のページから申込に移動
                var hiddens = GetHiddens(bodyDoc);
                var _req_body = "";
                foreach (var key in hiddens.Keys)
                {
                    _req_body = _req_body + string.Format("{0}={1}&", key, hiddens[key]);
                }
                url = MakeURL("/app/ord_jp_ipo_entry_caution.do?gmn=J&smn=05&lmn=04&fmn=01");
                html = PostHtml(url, _req_body);
            }

            return html;
        }

        /// <summary>
        /// Web取引へ注文を行う
        /// </summary>
        /// <param name="ipoorder"></param>
        /// <returns></returns>
        public override string OpenIPOOrder(Broker.IPOOrder ipoorder)
        {
            var apply_page_html = GetApplyHtml(ipoorder.Url);

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(apply_page_html);

            var hiddens = GetHiddens(bodyDoc);

            hiddens["value"] = ipoorder.Qty.ToString();
            hiddens["price"] = "0";
            hiddens["eventType"] = "confirm";
            var req_body = "";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }

            var url = MakeURL("/app/ord_jp_ipo_entry_new.do?gmn=J&smn=05&lmn=04&fmn=01");
            var html = PostHtml(url, req_body);

            if (html.Contains("err_msg"))
            {
                throw new OpenIPOOrderException("申込上限数を超えています");
            }

            bodyDoc = parser.ParseDocument(html);

            hiddens = GetHiddens(bodyDoc);
            hiddens["eventType"] = "app";

            var AccountSet = AccountSettingGetFunc();
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            req_body="";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }
            url = MakeURL("/app/ord_jp_ipo_entry_new_confirm.do?gmn=J&smn=05&lmn=04&fmn=01");
            html = PostHtml(url, req_body);

            parser = new AngleSharp.Html.Parser.HtmlParser();
            bodyDoc = parser.ParseDocument(html);

            var title = bodyDoc.QuerySelector("title");

            if (title != null && title.TextContent.Contains("受付完了"))
            {
                return "注文を受け付けました";
            }
            else
            {
                throw new OpenIPOOrderException("IPO注文に失敗しました");
            }
        }

        /// <summary>
        /// ウェブで行ったIPOの申込をキャンセルする
        /// </summary>
        /// <param name="ipoorder"></param>
        /// <returns></returns>
        public override string CancelIPOOrder(Broker.IPOOrder ipoorder)
        {
            var cancel_page_html = GetHtml(MakeURL(ipoorder.Url));

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(cancel_page_html);

            var hiddens = GetHiddens(bodyDoc);

            var AccountSet = AccountSettingGetFunc();
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            var req_body = "";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }

            var url = MakeURL("/app/ord_jp_ipo_entry_cancel_confirm.do?gmn=J&smn=05&lmn=04&fmn=01");
            var html = PostHtml(url, req_body);

            parser = new AngleSharp.Html.Parser.HtmlParser();
            bodyDoc = parser.ParseDocument(html);

            var err_msg = bodyDoc.GetElementById("err_msg");

            if (err_msg != null)
            {
                throw new CancelIPOOrderException(err_msg.TextContent);
            }else
            {
                return "注文を受け付けました";

            }
        }

        #endregion

        #region 注文

        /// <summary>
        /// キャンセル済、訂正元、約定済、失効済を含めた全注文情報を取得する
        /// </summary>
        /// <returns></returns>
        public override OrderCollection GetAllOrders()
        {
            return GetOrders(true);
        }

        /// <summary>
        /// あと1日間取消注文が表示される可能性のある注文を取得する（キャンセル済までのステータス）
        /// </summary>
        /// <returns></returns>
        public override OrderCollection GetEnableOrders()
        {
            return GetOrders(false);
        }

        OrderCollection GetOrders(bool all)
        {
            var ret = new OrderCollection(baseBrokerManager.BrokerTypeArgument.楽天, ItemKind.Stock);

            string url = MakeURL("/app/ord_jp_cmn_req_lst.do?gmn=J&smn=05&lmn=01&fmn=03");
            DateTime endDay = DateTime.Now;
            DateTime startDay = endDay.AddDays(-1);
            endDay = DateTime.Now;
            DateTime startDay2 = endDay.AddMonths(-1);//楽天は過去１ヶ月分を取る
            string startYear = string.Format("&yearFrom={0}", startDay2.Year);
            string startMonth = string.Format("&monthFrom={0:00}", startDay2.Month);
            string startDate = string.Format("&dayFrom={0:00}", startDay2.Day);
            string endYear = string.Format("&yearTo={0}", startDay.Year);
            string endMonth = string.Format("&monthTo={0:00}", startDay.Month);
            string endDate = string.Format("&dayTo={0:00}", startDay.Day);
            string nextPage_post_string = "";
            string searchDscr = "";
            var query = "";
            for(int i=1;;i++)
            {
                string cmd = "search";

                searchDscr = "";
                if (i > 1)
                {
                    cmd = "nextpage";
                    searchDscr = "%CC%C3%CA%C1%A5%B3%A1%BC%A5%C9%A1%A6%CC%C3%CA%C1%CC%BE";
                }

                int offset = (i - 1) * 30;
                string offsetRow = offset.ToString();

                query = "termCd=0D&searchFlag=0&mgnTradeType=A&tradeType=A&algoSortCd=&algoOrderClass=A&orderClass=A&orderClass=A&orderStatus=0&sortMode=D&ifdGroupingFlag=1&dscr=" + searchDscr + "&accountCd=A&algoSortCd=&algoOrderClass=A&x=69&y=10&hiddenOrderStatus=0&offsetRow=" + offsetRow + "&dispRow=30&hiddenTermCd=0D&hiddenAccountCd=A&hiddenOrderClass=A&hiddenDscr=&hiddenMgnTradeType=A&hiddenTradeType=A&hiddenSortMode=D&hiddenAlgoSortCd=&hiddenAlgoOrderClass=A&commissionCourse=11&stkTotalExecAmount=0.000000&stkTotalCommission=0.000000&mgnTotalExecAmount=0.000000&mgnTotalCommission=0.000000&hiddenSearchFlag=0&&hiddenIfdGroupingFlag=1" + "&eventType=" + cmd + "&type=&sub_type=&local=&" + startYear + startMonth + startDate + endYear + endMonth + endDate + "&orderLessUnitCd=0&orderAmountCd=0";

                if(i > 1)
                {
                    //このページを読んで次ページに移るために存在するパラメータ
                    nextPage_post_string = nextPage_post_string.Replace("eventType=search", "eventType=nextpage");
                    query = nextPage_post_string;

                }

                string html = PostHtml(url, query, null);
                CheckRiskBaseAuthRequired(html);

                var bodyDoc = new HtmlParser().ParseDocument(html);//AngleSharpでParseをするとエンコードの問題が発生する時があるので注意

                var ordTables = bodyDoc.GetElementsByClassName("tbl-data-padding3");
                if (ordTables == null || ordTables.Length <= 0)
                {
                    break;
                }

                var trs = ordTables[0].QuerySelectorAll("tr");
                
                RakutenOrder factor1 = null;
                
                int rowspan = 3;
                for (int m = 4; m < trs.Length; m += rowspan)
                {
                    if (m + 2 >= trs.Length)
                    {
                        break;
                    }
                    rowspan = TppExtensions.ToInt(trs[m].QuerySelectorAll("td")[3].GetAttribute("rowspan").ToString());
                    bool nariFlg = false;
                    string statusString = "";

                    for (int n = m; n < m + rowspan; n++)
                    {
                        var tds = trs[n].QuerySelectorAll("td");
                        if ((n - m) % rowspan == 0)
                        {
                            factor1 = new RakutenOrder();
                            factor1.BrokerType = baseBrokerManager.BrokerTypeArgument.楽天;
                            factor1.ItemKind = ItemKind.Stock;
                            factor1.OrderNumber = tds[0].TextContent.Trim();
                            factor1.OrderStatus = tds[1].TextContent.Trim();
                            var orderDateString = tds[2].TextContent.Trim().Replace("\n","").Replace("\t","");
                            try
                            {
                                factor1.OrderDate = DateTime.Parse(DateTime.Now.Year.ToString() + "/" + orderDateString);
                            }
                            catch
                            {
                            }
                            factor1.Name = tds[3].QuerySelector("a").TextContent.Trim();
                            var code_market = tds[3].QuerySelector("nobr").TextContent;
                            var m_ = Regex.Match(code_market, @"(.*)\s(.*)");
                            if (m_.Success)
                            {
                                if (m_.Groups.Count >= 1)
                                {
                                    factor1.Code = m_.Groups[1].ToString();
                                }
                                if (m_.Groups.Count >= 2)
                                {
                                    string mName = m_.Groups[2].ToString();

                                    factor1.Market = RakutenMarketNameSet.GetEnumerate(mName, Market.東証);
                                }
                            }

                            var aditext = tds[4].TextContent.Trim();
                            if (aditext.Contains("信用"))
                            {
                                factor1.BaibaiKbn = BaibaiKbn.信用;
                                if (aditext.Contains("新規"))
                                {
                                    factor1.OpenClose = OpenClose.新規;
                                }
                                else if (aditext.Contains("返済"))
                                {
                                    factor1.OpenClose = OpenClose.返済;
                                }
                            }
                            else if (aditext.Contains("現物"))
                            {
                                factor1.BaibaiKbn = BaibaiKbn.現物;
                            }
                            else if (aditext.Contains("現引"))
                            {
                                factor1.BaibaiKbn = BaibaiKbn.現引;
                            }
                            else if (aditext.Contains("現渡"))
                            {
                                factor1.BaibaiKbn = BaibaiKbn.現渡;
                            }
                            var sodetext = tds[5].TextContent.Trim();
                            if (sodetext.Contains("買"))
                            {
                                factor1.Side = Side.買;
                                if (factor1.BaibaiKbn == BaibaiKbn.現物)
                                {
                                    factor1.OpenClose = OpenClose.新規;
                                }

                            }
                            else if (sodetext.Contains("売"))
                            {
                                factor1.Side = Side.売;
                                if (factor1.BaibaiKbn == BaibaiKbn.現物)
                                {
                                    factor1.OpenClose = OpenClose.返済;
                                }
                            }
                            factor1.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(factor1.BaibaiKbn, factor1.OpenClose, factor1.Side);

                            var marginText = tds[6].TextContent.Trim();
                            if (marginText.Contains("一般"))
                            {
                                if (marginText.Contains("（1日）"))
                                {
                                    factor1.MarginKbn = MarginKbn.一日;
                                }else
                                {
                                    factor1.MarginKbn = MarginKbn.一般;
                                }
                                
                            }
                            if (marginText.Contains("制度"))
                            {
                                factor1.MarginKbn = MarginKbn.制度;
                            }

                            factor1.Qty = TppExtensions.ToUint(tds[7].TextContent.Trim());
                            var price = tds[8].TextContent.Trim();
                            if (price.Contains("成行"))
                            {
                                nariFlg = true;
                            }
                            else
                            {
                                factor1.Price = TppExtensions.ToDecimal(price);

                                nariFlg = false;
                            }
                        }
                        else if ((n - m) % rowspan == 1)
                        {
                            if (factor1.OrderNumber == "")
                            {
                                factor1.OrderNumber = tds[0].TextContent.Trim();
                            }

                            statusString = tds[1].TextContent.Trim();
                            if (statusString != "-")
                            {
                                factor1.OrderStatus = statusString;
                            }


                            var limit = tds[2].TextContent.Trim();
                            if (limit == "本日中")
                            {
                                if (nariFlg)
                                {
                                    factor1.OrderCondition = OrderCondition.成行;
                                }
                                else
                                {
                                    factor1.OrderCondition = OrderCondition.指値;
                                }

                            }
                            else if (limit.Contains("寄付"))
                            {
                                if (nariFlg)
                                {
                                    factor1.OrderCondition = OrderCondition.寄成;
                                }
                                else
                                {
                                    factor1.OrderCondition = OrderCondition.寄指;
                                }
                            }
                            else if (limit.Contains("引け"))
                            {
                                if (nariFlg)
                                {
                                    factor1.OrderCondition = OrderCondition.引成;
                                }
                                else
                                {
                                    factor1.OrderCondition = OrderCondition.引指;
                                }
                            }
                            else if (limit == "不成")
                            {
                                factor1.OrderCondition = OrderCondition.不成;
                            }
                            else if (limit == "大引不成")
                            {
                                factor1.OrderCondition = OrderCondition.大引不成;
                            }
                            else if (limit == "IOC")
                            {
                                factor1.OrderCondition = OrderCondition.IOC指;
                            }
                            
                            var fidu = tds[3].TextContent.Trim();
                            if (fidu.Contains("特定"))
                            {
                                factor1.AzukariKbn = AzukariKbn.特定;
                            }

                            if (fidu.Contains("一般"))
                            {
                                factor1.AzukariKbn = AzukariKbn.一般;
                            }

                            var avequote = tds[5].TextContent.Trim();
                            if (avequote.Contains("-"))
                            {
                                continue;
                            }
                            factor1.ContractAvePrice = TppExtensions.ToDecimal(avequote);


                            var fillQty = TppExtensions.ToUint(tds[4].TextContent.Trim());
                            if (fillQty != 0)
                            {
                                factor1.TotalContractQty = fillQty;
                            }
                            Order.ContractOrder factor2 = new Order.ContractOrder();
                            factor2.Market = factor1.Market;
                            factor2.Price = factor1.ContractAvePrice;
                            factor2.Qty = factor1.TotalContractQty;
                            factor1.ContractOrders.Add(factor2);

                            
                        }
                        else if ((n - m) % rowspan == 2)
                        {
                            var aa = tds[1].QuerySelectorAll("a");
                            bool tmp_hit = false;
                            factor1.EnableCorrectFlg = false;
                            if (aa != null && aa.Length > 0)
                            {
                                var m_ = Regex.Match(aa[aa.Length - 1].GetAttribute("onclick"), @"openUnfairTradeAlerDetail\('.*?'.*?'(.*?)'.*?'(.*?)'");
                                if (m_.Success)
                                {
                                    factor1.SystemOrderNumber = m_.Groups[1].ToString();
                                    factor1.DeleteQueryString = m_.Groups[2].ToString();


                                }
                                tmp_hit = true;
                                if(aa.Length == 2)
                                {
                                    factor1.EnableCorrectFlg = true;
                                }
                            }



                            DateTime expire;
                            DateTime.TryParse(tds[2].TextContent.Trim(), out expire);
                            factor1.Expire = expire;

                            var ordk = tds[3].TextContent.Trim();
                            if (ordk.Contains("通常注文"))
                            {
                                factor1.OrderKind = OrderKind.通常;
                            }
                            else
                            {
                                factor1.OrderKind = OrderKind.逆指値;
                            }

                            factor1.LastTrade = TppExtensions.ToDecimal(tds[5].TextContent.Trim());
                            if (!all && !tmp_hit)
                            {
                                if (factor1.OrderStatus != "執行中")
                                {
                                    continue;
                                }
                                factor1.Cancelable = false;
                                factor1.Correctable = false;
                                ret.Add(factor1);
                            }
                            else
                            {
                                ret.Add(factor1);
                            }
                            
                        }
                        else if ((n - m) % rowspan == 3)
                        {

                            factor1.Description = tds[0].TextContent.Trim();

                            //「市場価格が602.0円以上なら成行664」
                            var match = Regex.Match(factor1.Description, @"市場価格が((\d|,|\.)*)円(以上|以下)なら(成行|指値)((\d|,|\.)*)");
                            if (match.Success)
                            {
                                factor1.StopTriggerDir = match.Groups[3].ToString() == "以上" ? StopTriggerDir.以上 : StopTriggerDir.以下;
                                factor1.StopTriggerPrice = TppExtensions.ToDecimal(match.Groups[1].ToString());
                                if (match.Groups[4].ToString() == "成行")
                                {
                                    factor1.OrderCondition = OrderCondition.成行;
                                }
                                else
                                {
                                    factor1.OrderCondition = OrderCondition.指値;
                                    factor1.Price = TppExtensions.ToDecimal(match.Groups[5].ToString());
                                }
                            }
                            else
                            {
                                factor1.Description = tds[1].TextContent.Trim();
                            }
                        }
                    }
                }

                //次ページへのリンクがあるか確認
                if(!html.Contains("OrdJpCmnReqLstForm.eventType.value='nextpage'"))
                {
                    break;
                }
                //次ページ用の入力を保存する
                nextPage_post_string = "";

                var hiddenInputs = bodyDoc.QuerySelectorAll("input[type='hidden']");
                foreach(var a in hiddenInputs)
                {
                    var Value = a.GetAttribute("Value");
                    var Name = a.GetAttribute("Name");
                    if(Name != null)
                    {
                        nextPage_post_string = nextPage_post_string + Name + "=" + Value + "&";
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// 訂正用QueryStringを生成する 
        /// </summary>
        /// <param name="order"></param>
        /// <returns></returns>
        public override string PreCancelOrder(Order order)
        {
            var xv = order as RakutenOrder;
            var url = GetHtml(MakeURL("/app" + xv.DeleteQueryString));
            if (url.Contains("https://www.rakuten-sec.co.jp/session_error.html"))
            {
                throw new CancelOrderException("注文取消ページの取得に失敗しました。");
            }
            var m = Regex.Match(url, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new CancelOrderException(m.Groups[1].ToString());
            }

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(url);

            string local1 = "";
            if (xv.BaibaiKbn == BaibaiKbn.現物)
            {
                local1 = "OrdJpStkCorrectConfForm";
            }
            else
            {
                local1 = "OrdJpMgnCorrectConfirmForm";
            }

            bodyDoc.GetElementsByName(local1);
            var aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
            System.Collections.Hashtable hiddens = new System.Collections.Hashtable();
            foreach (var a in aa)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null)
                {
                    hiddens[Name] = Value;
                }
            }

            var AccountSet = AccountSettingGetFunc();
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            string req_body = "";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }

            return req_body;
        }

        /// <summary>
        /// キャンセル注文を行う
        /// </summary>
        /// <param name="order"></param>
        /// <param name="reqBody"></param>
        /// <returns></returns>
        public override string PostCancelOrder(Order order, string reqBody)
        {
            var xv = order as RakutenOrder;
            string url = "";
            string local1 = "";
            if (xv.BaibaiKbn == BaibaiKbn.現物)
            {
                url = "ord_jp_stk_correct_conf.do";
                local1 = "gmn=J&smn=05&lmn=01&fmn=03";
            }
            else
            {
                url = "ord_jp_mgn_new_correct_confirm.do";
                local1 = "gmn=J&smn=05&lmn=02&fmn=04";
            }

            var html = PostHtml(MakeURL("/app/" + url + "?" + local1), reqBody);
            CheckRiskBaseAuthRequired(html);
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new CancelOrderException(m.Groups[1].ToString());
            }
            if (!html.Contains("受付完了"))
            {
                throw new CancelOrderException("注文取消に失敗しました。");
            }

            return "";
        }

        /// <summary>
        /// 訂正注文の注文パラメータを作成する
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public override string PreCorrectOrder(CorrectOrderArgument arg)
        {
            var xv = arg.Order as RakutenOrder;

            var IsGenbutu = xv.BaibaiKbn == BaibaiKbn.現物;

            if (!xv.EnableCorrectFlg)
            {
                throw new CorrectOrderException("この注文は訂正出来ません。");
            }

            string local1 = "eventType=init&type=order&sub_type=jp&local=" + (IsGenbutu ? "order_jp_stk_req_lst" : "order_jp_mgn_req_lst") + "&orderNo=" + xv.SystemOrderNumber + "&ordDtlKbn=1&";
            string url = IsGenbutu ? "ord_jp_stk_correct.do" : "ord_jp_mgn_correct.do";
            var html = GetHtml(MakeURL("/app/" + url + "?" + local1));

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            var aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
            System.Collections.Hashtable hiddens = new System.Collections.Hashtable();
            foreach (var a in aa)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");

                if (Name != null)
                {
                    hiddens[Name] = Value;
                }
            }

            if (xv.OrderKind == OrderKind.逆指値 && xv.OrderStatus != "市場執行済")
            {
                hiddens["stopCondPrice"] = xv.CorrectStopTriggerPrice;
                hiddens["stopCondKbn"] = xv.CorrectStopTriggerDir == StopTriggerDir.以上 ? "1" : "2";
                if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
                {
                    hiddens["stopOrderKbn"] = "1";
                    hiddens["stopPrice"] = "";
                }
                else
                {
                    hiddens["stopOrderKbn"] = "0";
                    hiddens["stopPrice"] = xv.CorrectPrice.ToString();
                }
            }else
            {
                
                hiddens["marketOrderPrice"] = (xv.CorrectPrice != 0M ? xv.CorrectPrice.ToString() : "");
                string Value3 = "0";
                if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
                {
                    Value3 = "1";
                    hiddens["marketOrderPrice"] = "";
                }
                hiddens["marketOrderKbn"] = Value3;
            }

            if (hiddens.ContainsKey("hiddenOrdValDate"))
            {
                hiddens["ordValDate"] = hiddens["hiddenOrdValDate"];
            }

            url = IsGenbutu ? "ord_jp_stk_correct.do" : "ord_jp_mgn_correct.do";

            html = PostHtml(MakeURL("/app/" + url + "?"), hiddens);
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new CorrectOrderException(m.Groups[1].ToString());
            }

            parser = new AngleSharp.Html.Parser.HtmlParser();
            bodyDoc = parser.ParseDocument(html);

            aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
            hiddens = new System.Collections.Hashtable();
            foreach (var a in aa)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null)
                {
                    hiddens[Name] = Value;
                }
            }

            var AccountSet = AccountSettingGetFunc();
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);

            string req_body = "";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }

            return req_body;
        }


        /// <summary>
        /// 注文訂正を行う
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="reqBoduy"></param>
        /// <returns></returns>
        public override string PostCorrectOrder(CorrectOrderArgument arg, string reqBoduy)
        {
            string url = arg.Order.BaibaiKbn == BaibaiKbn.現物 ? "ord_jp_stk_correct_conf.do" : "ord_jp_mgn_repay_correct_confirm.do";

            var html = PostHtml(MakeURL("/app/" + url + "?"), reqBoduy);

            CheckRiskBaseAuthRequired(html);

            if (!html.Contains("受付完了"))
            {
                throw new CorrectOrderException("注文訂正に失敗しました。");
            }

            return "";
        }

#endregion


#region ポートフォリオ

        PositionCollection getGenbutu()
        {
            var ret = new PositionCollection(baseBrokerManager.BrokerTypeArgument.楽天, PositionCollection.PositionTypeArg.現物);

            int max = 1;
            for (int i = 0; i < max; i += 10)
            {
                if (i != 0)
                {
                    break;
                }

                var url = MakeURL("/app/ord_jp_stk_possess_lst.do?eventType=init&type=order&sub_type=jp&local=order_jp_stk_sell&");
                var html = GetHtml(url);
                CheckRiskBaseAuthRequired(html);
                if(html.Contains("該当する情報はありません"))
                {
                    break;
                }
                HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
                var bodyDoc = parser.ParseDocument(html);
                
                var ss = bodyDoc.QuerySelectorAll("div[class='caption']");
                if (ss != null)
                {
                    foreach(var txt in ss)
                    {
                        var trs = txt.NextElementSibling.NextElementSibling.NextElementSibling.QuerySelectorAll(":scope > tbody > tr");

                        bool smStockFlg = true;
                        
                        foreach (var tr in trs)
                        {
                            if (smStockFlg)
                            {
                                smStockFlg = false;
                            }
                            else
                            {
                                var factor1 = new Position();
                                factor1.BrokerType = baseBrokerManager.BrokerTypeArgument.楽天;
                                factor1.MarginKbn = MarginKbn.なし;
                                factor1.ItemKind = ItemKind.Stock;
                                factor1.Side = Side.買;
                                factor1.BaibaiKbn = BaibaiKbn.現物;
                                factor1.TategyokuKbn = TategyokuKbn.現物;

                                var tds = tr.QuerySelectorAll(":scope > td");
                                if (tds.Count() >= 6)
                                {
                                    factor1.Name = tds[1].QuerySelector("a").TextContent;
                                    factor1.Code = tds[1].QuerySelector("nobr").TextContent;

                                    factor1.Qty = TppExtensions.ToInt(tds[2].QuerySelectorAll("nobr")[0].TextContent);
                                    factor1.OrderedQty = TppExtensions.ToInt(tds[2].QuerySelectorAll("nobr")[1].TextContent);
                                    factor1.Price = TppExtensions.ToDecimal(tds[3].QuerySelector("nobr").TextContent);
                                    factor1.LastTrade = TppExtensions.ToDecimal(tds[4].QuerySelector("nobr").TextContent);
                                    if (txt.TextContent.Contains("特定口座"))
                                    {
                                        factor1.AzukariKbn = AzukariKbn.特定;
                                    }else if(txt.TextContent.Contains("一般口座"))
                                    {
                                        factor1.AzukariKbn = AzukariKbn.一般;
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    ret.Add(factor1);
                                }
                            }
                        }
                        
                    }
                }
                
            }
            
            return ret;
        }

        /// <summary>
        /// 現物の取得
        /// </summary>
        /// <returns></returns>
        public override PositionCollection GetGenbutuPortfolio()
        {
            return getGenbutu();
        }

        /// <summary>
        /// 信用の取得
        /// </summary>
        /// <returns></returns>
        public override PositionCollection GetMarginPortfolio()
        {
            var ret = new PositionCollection(baseBrokerManager.BrokerTypeArgument.楽天, PositionCollection.PositionTypeArg.信用);

            var url = MakeURL("/app/ord_jp_mgn_position.do?eventType=init&gmn=J&smn=05&lmn=02&fmn=02&");
            var html = GetHtml(url);
            CheckRiskBaseAuthRequired(html);
            if (html.Contains("該当する情報はありません"))
            {
                return ret;
            }

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            var kizapks = new System.Collections.Generic.List<string>();
            kizapks.Add("特定口座");//表1
            kizapks.Add("一般口座");//表2
            foreach (var kizapk in kizapks)
            {
                var tbs = bodyDoc.QuerySelectorAll("table[summary='" + kizapk + "']");
                if (tbs.Length <= 1)
                {
                    continue;//表0もあるので注意
                }
                var tb1 = tbs[1];
                var trs = tb1?.QuerySelectorAll(":scope > tbody > tr");
                foreach (var tr in trs)
                {
                    if (tr == trs.First())
                    {
                        continue;//ヘッダー行を除外
                    }

                    var factor1 = new Position();
                    factor1.BrokerType = baseBrokerManager.BrokerTypeArgument.楽天;
                    factor1.MarginKbn = MarginKbn.なし;
                    factor1.ItemKind = ItemKind.Stock;
                    factor1.BaibaiKbn = BaibaiKbn.信用;
                    if (kizapk == "特定口座")
                    {
                        factor1.AzukariKbn = AzukariKbn.特定;
                    }
                    else
                    {
                        factor1.AzukariKbn = AzukariKbn.一般;
                    }
                    var tds = tr.QuerySelectorAll(":scope > td");
                    if (tds.Count() >= 11)
                    {
                        factor1.Name = tds[1].QuerySelector("a").TextContent;
                        var code_market = tds[1].QuerySelector("nobr").TextContent;
                        System.Text.RegularExpressions.Match m_ = System.Text.RegularExpressions.Regex.Match(code_market, @"(.*)\s(.*)");
                        Market factorMarket = Market.東証;
                        if (m_.Success)
                        {
                            factor1.Code = m_.Groups[1].ToString();

                            factorMarket = DefinitionUtil.MarketNameSet.GetEnumerate(m_.Groups[2].ToString(), Market.東証);
                        }

                        var sodeText = tds[2].QuerySelector("nobr").TextContent;

                        if (sodeText.Contains("買建"))
                        {
                            factor1.Side = Side.買;
                            factor1.TategyokuKbn = TategyokuKbn.信用買;
                        }
                        else if (sodeText.Contains("売建"))
                        {
                            factor1.Side = Side.売;
                            factor1.TategyokuKbn = TategyokuKbn.信用売;
                        }

                        //制度信用・一般信用の区分、返済期日
                        var tds2 = tds[8].QuerySelectorAll("nobr");
                        if (tds2[0].TextContent.Contains("制度"))
                        {
                            factor1.MarginKbn = MarginKbn.制度;
                        }
                        else if (tds2[1].TextContent.Contains("無期限"))
                        {
                            factor1.MarginKbn = MarginKbn.一般;
                        }
                        else if (tds2[1].TextContent.Contains("1日"))
                        {
                            factor1.MarginKbn = MarginKbn.一日;
                        }

                        bool observeFlg = false;
                        foreach (var observe in ret)
                        {
                            if (factor1.Code == observe.Code && factor1.Side == observe.Side && factor1.MarginKbn == observe.MarginKbn)
                            {
                                factor1 = observe;
                                observeFlg = true;
                                break;
                            }
                        }

                        if (!observeFlg)
                        {
                            ret.Add(factor1);
                        }

                        
                        tds2 = tds[4].QuerySelectorAll("nobr");
                        factor1.LastTrade = TppExtensions.ToDecimal(tds[6].QuerySelector("nobr").TextContent);

                        var info = new Position.Detail();
                        info.Market = factorMarket;
                        factor1.Market = factorMarket;
                        info.Qty = TppExtensions.ToInt(tds2[0].TextContent);
                        info.OrderedQty = TppExtensions.ToInt(tds2[1].TextContent);
                        info.Price = TppExtensions.ToDecimal(tds[5].QuerySelector("nobr").TextContent);


                        var dateText = tds[9].QuerySelector("nobr").TextContent;
                        try
                        {
                            info.TradeDay = DateTime.Parse(dateText);
                        }
                        catch { }

                        dateText = tds[10].QuerySelector("nobr").TextContent;
                        try
                        {
                            info.ExpireDay = DateTime.Parse(dateText);
                        }
                        catch { }
                       

                        tds2 = tds[3].QuerySelectorAll("nobr");
                        info.ProfitAndLoss = TppExtensions.ToLong(tds2[0].TextContent);
                        info.ProfitAndLossPer = TppExtensions.ToDecimal(tds2[1].TextContent.Replace("%", ""));

                        //評価損益が表示単位に寄せられているため、余りの端数で逆算した単価と差分を取り手数料を算出
                        var tankaFrac = factor1.Side == Side.買 ? factor1.LastTrade - info.Price : info.Price - factor1.LastTrade;
                        var exbuy = info.ProfitAndLoss - tankaFrac * info.Qty;
                        info.Expenses = (int)(exbuy * -1);
                       
                        factor1.Qty += info.Qty;
                        factor1.OrderedQty += info.OrderedQty;
                        
                        factor1.Details.Add(info);

                        long totalprice = 0;
                        int totalqty = 0;
                        int totalExpenses = 0;
                        foreach (var ob in factor1.Details)
                        {
                            totalprice = totalprice + (long)(ob.Qty * ob.Price);
                            totalqty += ob.Qty;
                            totalExpenses = totalExpenses + ob.Expenses;
                        }
                        factor1.Price = (decimal)totalprice / (decimal)totalqty;
                        //取得単価から算出した損益から手数料を引いて最終的な損益とする
                        long tmpprofipl = 0;
                        foreach (var ob in factor1.Details)
                        {
                            if(factor1.Side == Side.買)
                            {
                                tmpprofipl = tmpprofipl + (long)((factor1.LastTrade - ob.Price) * ob.Qty);
                            }else
                            {
                                tmpprofipl = tmpprofipl + (long)((ob.Price - factor1.LastTrade) * ob.Qty);
                            }
                            
                        }
                        factor1.ProfitAndLoss = tmpprofipl - totalExpenses;

                        factor1.ProfitAndLossPer = (decimal)factor1.ProfitAndLoss / (decimal)totalprice;



                        factor1.Expenses = totalExpenses;

                    }
                }
            }

            TppExtensions.SetPositionSummaryFromDetail(ret);

            return ret;
        }
        #endregion

        /// <summary>
        /// 空売りプレミアムを取得する
        /// </summary>
        /// <param name="html"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        string GetShortSellPremium(string html, string code)
        {
            var _symbolToken = TppExtensions.GetTagText(html, "autoUpdateTicket = \"", "\"");
            var req_bod = "firstAccess=1&dscrCd=" + code + "&marketCd=1&autoUpdateTicket=" + _symbolToken + "&stopOrderType=0";
            var res=engine.RawPost(MakeURL("/app/ordJpMgnNewServlet"), req_bod, null, engine.OutputHtmlFlgFunc(), true);

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(res);
            var prep = bodyDoc.GetElementById("shortSellPremium");
            if (prep != null)
            {
                return prep.TextContent;
            }
            return "";
        }

        string PreStockOpenOrder(CommandOpenOrder.InputOrder order)
        {
            string orderFlg = "";
            string orderTrdType = "";
            string url = "";
            bool isMarginCh = false;
            string mktCode = "";
            bool isSorSos = false;

            if(((RakutenAccountRegistInfo)this.brokerAccountRegistInfo).TesuuryouZeroCourse && (order.Market != Market.ChiX && order.Market != Market.JNX))
            {
                order.Market = Market.SOR;
            }

            if (order.Market == Market.SOR)
            {
                isSorSos = true;
            }
            else
            {
                
                mktCode = RakutenMarketNumberNameSet.GetName(order.Market);
                if (mktCode == "")
                {
                    mktCode = "1";
                }
            }

            string strQrdKbn1;
            string strQrdKbn2;
            string offset;
            string disp;
            
            if (order.BaibaiKbn == BaibaiKbn.現物)
            {
                strQrdKbn1 = "10";
                strQrdKbn2 = "";
                url = "ord_jp_stk_new.do";
                disp = "";
                offset = "";
            }
            else
            {
                strQrdKbn1 = "20";
                strQrdKbn2 = "order_jp_mgn_new";
                url = "ord_jp_mgn_new.do";
                offset = "";
                disp = "";
                if (order.MarginKbn == MarginKbn.一般)
                {
                    orderFlg = "2";//ippan
                }
                else if (order.MarginKbn == MarginKbn.制度)
                {
                    orderFlg = "1";//seido
                }else if(order.MarginKbn == MarginKbn.一日)
                {
                    orderFlg = "5";//shinyou1day
                }
                if (order.Side == Side.買)
                {
                    orderTrdType = "3";//sinyou_kai
                }
                else if (order.Side == Side.売)
                {
                    orderTrdType = "1";//sinyou_uri
                }

                if (orderFlg.Length <= 0 || orderTrdType.Length <= 0)
                {
                    throw new OpenOrderException("(" + order.Code + ") 注文区分不正(" + order.BaibaiKbn + ")");
                }

                isMarginCh = true;
            }

            string form1;
            form1 = "eventType=search&trdKbn=" + strQrdKbn1 + "&type=order&sub_type=jp&local=" + strQrdKbn2 + "&";
            var url2 = MakeURL("/app/ord_jp_stk_search.do?" + form1);
            string reqbody;
            if (isMarginCh)
            {
                reqbody = string.Format("dscrCdNm=" + order.Code + "&industryCd=0&marketCd=0&offsetRow=" + offset + "&dispRow=" + disp + "&trdKbn=" + strQrdKbn1 + "&eventType=search&type=order&sub_type=jp&local=" + strQrdKbn2);
            }
            else
            {
                reqbody = "dscrCdNm=" + order.Code + "&marketCd=0&industryCd=0&checkUnitLessReal=0&checkUnitLess=0&offsetRow=&trdKbn=10&pageNo=1&eventType=search&type=&sub_type=&local=&searchLog";
            }
            var html = PostHtml(url2, reqbody);
            CheckRiskBaseAuthRequired(html);

            System.Collections.Hashtable hiddens;

            if (order.OrderKind == OrderKind.逆指値)
            {
                hiddens = new System.Collections.Hashtable();
                HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
                var bodyDoc = parser.ParseDocument(html);

                var aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
                foreach (var a in aa)
                {
                    var Value = a.GetAttribute("Value");
                    var Name = a.GetAttribute("Name");
                    if (Name != null && Value != "")
                    {
                        hiddens[Name] = Value;
                    }
                }

                url2 = MakeURL("/app/" + url + "?");
                hiddens["newStopOrderType"] = "2";
                hiddens["eventType"] = "tabChange";

                html = PostHtml(url2, hiddens);
            }

            string orderCondition = "1";//nari
            if (DefinitionUtil.OrderConditionNameSet.IsYori(order.OrderCondition))
            {
                orderCondition = "3";
            }
            else if (DefinitionUtil.OrderConditionNameSet.IsHike(order.OrderCondition))
            {
                orderCondition = "4";
            }
            else if (order.OrderCondition == OrderCondition.不成)
            {
                orderCondition = "7";
            }else if(order.OrderCondition == OrderCondition.大引不成)
            {
                orderCondition = "6";
            }

            string nariflag = "0";
            if (DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
            {
                nariflag = "1";
            }

            var mktNm = order.Market.ToString();
            if(order.Market == Market.SOR)
            {
                mktNm = "東証";
            }else if(order.Market == Market.ChiX)
            {
                mktNm = "Chi-X";
            }
            mktNm = HttpUtility.UrlEncode(mktNm);
            hiddens = new System.Collections.Hashtable();

            HtmlParser parser2 = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc2 = parser2.ParseDocument(html);
            var aa2 = bodyDoc2.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa2)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null)
                {
                    hiddens[Name] = Value;
                }
            }

            if(order.MarginKbn == MarginKbn.一日 && order.Side == Side.売)
            {
                hiddens["onedayShortSellPremium"] = GetShortSellPremium(html,order.Code);
            }
            
            hiddens["marketNm"] = mktNm;
            hiddens["doSetOrder"] = "0";
            var AccountSet = AccountSettingGetFunc();
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            hiddens["execCondCd"] = orderCondition;
            hiddens["setEexecCondCd"] = orderCondition;
            hiddens["orderValue"] = order.Qty.ToString();
            hiddens["ormit_checkbox"] = "true";
            hiddens["eventType"] = "omitOrder";
            hiddens["setExecCondCd"] = "1";
            hiddens["accountCd"] = order.AzukariKbn == AzukariKbn.特定 ? "1" : "0";
            if (isMarginCh)
            {
                if (isSorSos)
                {
                    hiddens["checkboxSorKbn"] = "on";
                    hiddens["sorKbn"] = "1";
                }
                else
                {
                    hiddens["sorKbn"] = "0";
                    hiddens["marketCd"] = mktCode;
                }

                hiddens["tradeType"] = orderTrdType;
                hiddens["mgnMaturityCd"] = orderFlg;
                hiddens["local"] = strQrdKbn2;
                hiddens["dscrCd"] = order.Code;
            }
            else
            {
                if (isSorSos)
                {
                    hiddens["ordSetSorFlag"] = "on";
                    hiddens["hiddenOrdSetSorFlag"] = "1";
                }
                else
                {
                    if (order.Market == Market.ChiX || order.Market == Market.JNX)
                    {
                        hiddens["hiddenOrdSetSorFlag"] = "1";
                    }
                    else
                    {
                        hiddens["hiddenOrdSetSorFlag"] = "0";
                    }

                    hiddens["hiddenMarketCd"] = mktCode;
                    hiddens["selMarketCd"] = mktCode;
                    hiddens["marketCd"] = mktCode;

                    //ChiXの時はおまじないみたいなもんです。
                    if(mktCode == "6")
                    {
                        hiddens["marketExecCond"] = "1000000";
                        hiddens["waitExecCond"] = "1000000";
                        hiddens["setOrderPriceKbn"] = "1";
                    }
                }
            }

            if (order.OrderKind == OrderKind.逆指値)
            {
                hiddens["stopCondPrice"] = order.StopTriggerPrice.ToString();
                hiddens["stopCondKbn"] = order.StopTriggerDir == StopTriggerDir.以上 ? "1" : "2";
                if (DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
                {
                    hiddens["stopOrderKbn"] = "1";
                    hiddens["stopPrice"] = "";
                }
                else
                {
                    hiddens["stopOrderKbn"] = "0";
                    hiddens["stopPrice"] = order.Price.ToString();
                }
            }
            else
            {
                hiddens["marketOrderPrice"] = order.Price != 0M ? order.Price.ToString() : "";
                hiddens["marketOrderKbn"] = nariflag;
            }
            string req_body = "";
            foreach (var key in hiddens.Keys)
            {
                req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
            }

            return req_body;
        }

        /// <summary>
        /// 通常注文の発注を行う
        /// </summary>
        /// <param name="order"></param>
        /// <param name="reqBody"></param>
        /// <returns></returns>
        string PostStockOpenOrder(CommandOpenOrder.InputOrder order, string reqBody)
        {
            string url;
            if (order.BaibaiKbn == BaibaiKbn.現物)
            {
                url = "ord_jp_stk_new.do";
            }
            else
            {
                url = "ord_jp_mgn_new.do";
            }
            var html = PostHtml(MakeURL("/app/" + url + "?"), reqBody);
            CheckRiskBaseAuthRequired(html);
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new OpenOrderException(m.Groups[1].ToString());
            }
            if (html.Contains("信用新規建余力が不足"))
            {
                throw new OpenOrderException("信用新規建余力が不足しています。");
            }
            if (html.Contains(".msgpop.showMsgpop"))
            {
                throw new OpenOrderException("その他エラー");
            }

            if (html.Contains("<title>エラー") && html.Contains("システムエラー"))
            {
                throw new OpenOrderException("システムエラー");
            }

            return "";
        }

        public override string PreOpenOrder(CommandOpenOrder.InputOrder order)
        {
            if (order.ItemKind == ItemKind.Stock)
            {
                return PreStockOpenOrder(order);
            }
#if false // Definitions.ItemKind に Strategy は無い
            else if (order.ItemKind == ItemKind.Strategy)
            {
                return "";
            }else
#else
            else
#endif
            {
                return "";
            }
        }
       
        public override string PostOpenOrder(CommandOpenOrder.InputOrder order, string reqBoduy)
        {
            if (order.ItemKind == ItemKind.Stock)
            {
                 PostStockOpenOrder(order, reqBoduy);
            }
#if false // Definitions.ItemKind に Strategy は無い
            else if (order.ItemKind == ItemKind.Strategy)
            {
                return "";
            }
#endif
            else
            {
                return "";
            }

            return "";
        }

        #region 決済

        public override string PreCloseOrder(Position position)
        {
            if(position.BaibaiKbn == BaibaiKbn.現物)
            {
                return PreCloseGenbutu(position);
            }else if(position.BaibaiKbn == BaibaiKbn.信用)
            {
                return PreCloseMargin(position);
            }else
            {
                return "";
            }
        }

        public override string PostCloseOrder(Position position, string reqBody)
        {
            if (position.BaibaiKbn == BaibaiKbn.現物)
            {
                return PostCloseGenbutu(reqBody);
            }
            else if (position.BaibaiKbn == BaibaiKbn.信用)
            {
                return PostCloseMargin(reqBody);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 現物決済を行う 
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public string PreCloseGenbutu(Position position)
        {
            var order = position.InputOrders[0];
            bool isSorSos = false;
            string mktCode = "";

            if (((RakutenAccountRegistInfo)this.brokerAccountRegistInfo).TesuuryouZeroCourse && (order.Market != Market.ChiX && order.Market != Market.JNX && order.Market != Market.JAX))
            {
                order.Market = Market.SOR;
            }

            if(order.Market == Market.SOR)
            {
                isSorSos = true;
            }
            else
            {
                mktCode = RakutenMarketNumberNameSet.GetName(order.Market);
                if(mktCode == "")
                {
                    mktCode = "1";
                }
            }
            var mktCode2 = mktCode;
            if (isSorSos)
            {
                mktCode2 = "1";
            }
            
            int azukari = position.AzukariKbn == AzukariKbn.特定 ? 1 : 0;

            string local1 = "eventType=init&tradeType=1&type=order&sub_type=jp&local=order_jp_stk_sell&" +
                string.Format("dscrCd={0}&accountCd={1}&stockValue={2}&orderWaitValue={3}&",
                position.Code, azukari, order.Qty, position.OrderedQty);
            var url = MakeURL("/app/ord_jp_stk_new.do?" + local1);
            var html = GetHtml(url);
            CheckRiskBaseAuthRequired(html);

            HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc = parser.ParseDocument(html);

            System.Collections.Hashtable hiddens;

            hiddens = new System.Collections.Hashtable();

            var aa2 = bodyDoc.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa2)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null && Value != "")
                {
                    hiddens[Name] = Value;
                }
            }

            

            if (order.Market == Market.ChiX || order.Market == Market.JNX || order.Market == Market.JAX)
            {
                hiddens["selMarketCd"] = mktCode2;
                hiddens["eventType"] = "changePrice";

                string req_body = "";
                foreach (var key in hiddens.Keys)
                {
                    req_body = req_body + string.Format("{0}={1}&", key, hiddens[key]);
                }
                local1 = "gmn=J&smn=05&lmn=01&fmn=02";
                url = MakeURL("/app/ord_jp_stk_new.do?" + local1);
                html = PostHtml(url, req_body);

                parser = new AngleSharp.Html.Parser.HtmlParser();
                bodyDoc = parser.ParseDocument(html);
            }

            var optionMarketExecCond = bodyDoc.GetElementsByName("marketExecCond");
            var marketExecCond = "";
            if (optionMarketExecCond != null)
            {
                marketExecCond = optionMarketExecCond[0].GetAttribute("Value").ToString();
            }

            var optionWaitExecCond = bodyDoc.GetElementsByName("waitExecCond");
            var waitExecCond = "";
            if (optionWaitExecCond != null)
            {
                waitExecCond = optionWaitExecCond[0].GetAttribute("Value").ToString();
            }

            var optionDscrNm = bodyDoc.GetElementsByName("dscrNm");
            var dscrNm = "";
            if (optionDscrNm != null)
            {
                dscrNm = optionDscrNm[0].GetAttribute("Value").ToString();
            }
            

            hiddens = new System.Collections.Hashtable();

            var aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null && Value != "")
                {
                    hiddens[Name] = Value;
                }
            }

            if (isSorSos)
            {
                hiddens["ordSetSorFlag"] = "on";
                hiddens["hiddenOrdSetSorFlag"] = "1";
            }
            else
            {
                hiddens["hiddenOrdSetSorFlag"] = "0";
                hiddens["selMarketCd"] = mktCode;
                hiddens["hiddenMarketCd"] = mktCode;
            }

            string orderCondition = "1";//nari
            if (DefinitionUtil.OrderConditionNameSet.IsYori(order.OrderCondition))
            {
                orderCondition = "3";
            }
            else if (DefinitionUtil.OrderConditionNameSet.IsHike(order.OrderCondition))
            {
                orderCondition = "4";
            }
            else if (order.OrderCondition == OrderCondition.不成)
            {
                orderCondition = "7";
            }
            else if (order.OrderCondition == OrderCondition.大引不成)
            {
                orderCondition = "6";
            }

            string nariflag = "0";
            if (DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
            {
                nariflag = "1";
            }

            if (order.HaveStopOrder)
            {
                hiddens["stopCondPrice"] = order.StopTriggerPrice.ToString();
                hiddens["stopCondKbn"] = order.StopTriggerDir == StopTriggerDir.以上 ? "1" : "2";
                if (DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
                {
                    hiddens["stopOrderKbn"] = "1";
                    hiddens["stopPrice"] = "";
                }
                else
                {
                    hiddens["stopOrderKbn"] = "0";
                    hiddens["stopPrice"] = order.Price.ToString();
                }
            }
            else
            {
                hiddens["marketOrderPrice"] = order.Price != 0M ? order.Price.ToString() : "";
                hiddens["marketOrderKbn"] = nariflag;
            }
            var AccountSet = AccountSettingGetFunc();
            hiddens["doSetOrder"] = "0";
            hiddens["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            hiddens["execCondCd"] = orderCondition;
            hiddens["orderValue"] = order.Qty.ToString();
            hiddens["ormit_checkbox"] = "true";
            hiddens["eventType"] = "omitOrder";
            hiddens["setExecCondCd"] = "1";
            string req_body2 = "";
            foreach (var key in hiddens.Keys)
            {
                req_body2 = req_body2 + string.Format("{0}={1}&", key, hiddens[key]);
            }

            return req_body2;
        }

        string PostCloseGenbutu(string reqBody)
        {
            var url = MakeURL("/app/ord_jp_stk_new.do?");
            var html = PostHtml(url, reqBody);
            CheckRiskBaseAuthRequired(html);
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new CloseOrderException(m.Groups[1].ToString());
            }
            if (html.Contains("株未満の単元未満株は、買取請求手続きが必要です。"))
            {
                throw new CloseOrderException("単元未満エラー");
            }
            if (html.Contains(".msgpop.showMsgpop"))
            {
                throw new CloseOrderException("その他エラー");
            }
            return "";
        }

        public string PreCloseMargin(Position position)
        {
            string shudo = "";
            string flag = "";
            var order = position.InputOrders[0];
            if (position.MarginKbn == MarginKbn.制度)
            {
                shudo = "0";
                flag = "1";
            }
            else if (position.MarginKbn == MarginKbn.一般)
            {
                shudo = "1";
                flag = "3";
            }
            else if (position.MarginKbn == MarginKbn.一日)
            {
                shudo = "1";
                flag = "5";
            }

            string tatebaibai = "";
            if (position.TategyokuKbn == TategyokuKbn.信用買)
            {
                tatebaibai = "3";
            }
            else if (position.TategyokuKbn == TategyokuKbn.信用売)
            {
                tatebaibai = "1";
            }

            string local1 = string.Format("eventType=init&type=order&sub_type=jp&local=order_jp_mgn_repay&dscrCd={0}&consignCd=0&tradeType={1}&marginType={2}&maturityType={3}&accountCd={4}&",
                position.Code, tatebaibai, shudo, flag, (position.AzukariKbn == AzukariKbn.特定 ? 1 : 0));
            var url = MakeURL("/app/ord_jp_mgn_repay.do?" + local1);
            string html = GetHtml(url);
            if (order.HaveStopOrder)
            {
                var hiddens = new System.Collections.Hashtable();

                HtmlParser parser = new AngleSharp.Html.Parser.HtmlParser();
                var bodyDoc = parser.ParseDocument(html);

                var aa = bodyDoc.QuerySelectorAll("input[type='hidden']");
                foreach (var a in aa)
                {
                    var Value = a.GetAttribute("Value");
                    var Name = a.GetAttribute("Name");
                    if (Name != null && Value != "")
                    {
                        hiddens[Name] = Value;
                    }
                }

                hiddens["newStopOrderType"] = "2";
                hiddens["eventType"] = "tabChange";

                html = PostHtml(MakeURL("/app/ord_jp_mgn_repay.do?"), hiddens);
            }
            var xv2 = new System.Collections.Hashtable();

            HtmlParser parser2 = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc2 = parser2.ParseDocument(html);

            var aa2 = bodyDoc2.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa2)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null && Value != "")
                {
                    xv2[Name] = Value;
                }
            }
            int totalQuot = 0;
            int j = 0;
            while (true)
            {
                if (!xv2.ContainsKey(string.Format("quotValue{0}", j)))
                {
                    break;
                }
                string qDate = xv2[string.Format("quotTradeDate{0}", j)].ToString();
                decimal qPrice = TppExtensions.ToDecimal(xv2[string.Format("quotPrice{0}", j)].ToString());

                var qmktCode = RakutenMarketNumberNameSet.GetEnumerate(xv2[string.Format("quotMarketCd{0}", j)].ToString(),Market.東証);
                for (int i = 0; i < position.InputOrders[0].OpenInterests.Count; i++)
                {
                    if (!(qDate == position.InputOrders[0].OpenInterests[i].TradeDate.ToString("yyyyMMdd") && qPrice == position.InputOrders[0].OpenInterests[i].Price && qmktCode == position.InputOrders[0].OpenInterests[i].Market))
                    {
                        continue;
                    }
                    xv2[string.Format("chkRepay{0}", j)] = "on";
                    xv2[string.Format("repayValue{0}", j)] = position.InputOrders[0].OpenInterests[i].OrderQty.ToString();
                    totalQuot += position.InputOrders[0].OpenInterests[i].OrderQty;
                    break;
                }

                j++;
            }
            xv2["repayTotalValue"] = totalQuot.ToString();

            string orderCondition = "1";//nari
            if (DefinitionUtil.OrderConditionNameSet.IsYori(position.InputOrders[0].OrderCondition))
            {
                orderCondition = "3";
            }
            else if (DefinitionUtil.OrderConditionNameSet.IsHike(position.InputOrders[0].OrderCondition))
            {
                orderCondition = "4";
            }
            else if (position.InputOrders[0].OrderCondition == OrderCondition.不成)
            {
                orderCondition = "7";
            }
            else if (position.InputOrders[0].OrderCondition == OrderCondition.大引不成)
            {
                orderCondition = "6";
            }

            string nariflag = "0";
            if (DefinitionUtil.OrderConditionNameSet.IsNari(position.InputOrders[0].OrderCondition))
            {
                nariflag = "1";
            }

            bool isSorSos = false;
            string mktCode = "";

            if (((RakutenAccountRegistInfo)this.brokerAccountRegistInfo).TesuuryouZeroCourse && (order.Market != Market.ChiX && order.Market != Market.JNX))
            {
                order.Market = Market.SOR;
            }

            if (position.InputOrders[0].Market == Market.SOR)
            {
                isSorSos = true;
            }
            else
            {
                mktCode = RakutenMarketNumberNameSet.GetName(order.Market);
                if (mktCode == "")
                {
                    mktCode = "1";
                }
            }

            xv2["doSetOrder"] = "0";
            var AccountSet = AccountSettingGetFunc();
            xv2["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            xv2["execCondCd"] = orderCondition;
            xv2["ormit_checkbox"] = "true";
            xv2["eventType"] = "omitOrder";
            if (isSorSos)
            {
                xv2["chkboxSorKbn"] = "on";
                xv2["sorKbn"] = "1";
            }
            else
            {
                xv2["sorKbn"] = "0";
                xv2["marketCd"] = mktCode;
                xv2["hiddenMarketCd"] = mktCode;
            }
            if (position.InputOrders[0].HaveStopOrder)
            {
                xv2["stopCondPrice"] = position.InputOrders[0].StopTriggerPrice.ToString();
                xv2["stopCondKbn"] = position.InputOrders[0].StopTriggerDir == StopTriggerDir.以上 ? "1" : "2";
                if (DefinitionUtil.OrderConditionNameSet.IsNari(position.InputOrders[0].OrderCondition))
                {
                    xv2["stopOrderKbn"] = "1";
                    xv2["stopPrice"] = "";
                }
                else
                {
                    xv2["stopOrderKbn"] = "0";
                    xv2["stopPrice"] = position.InputOrders[0].Price.ToString();
                }
            }
            else
            {
                xv2["marketOrderPrice"] = position.InputOrders[0].Price != 0M ? position.InputOrders[0].Price.ToString() : "";
                xv2["marketOrderKbn"] = nariflag;
            }
            string req_body2 = "";
            foreach (var key in xv2.Keys)
            {
                req_body2 = req_body2 + string.Format("{0}={1}&", key, xv2[key]);
            }
            return req_body2;
        }

        string PostCloseMargin(string reqBody)
        {
            var url = MakeURL("/app/ord_jp_mgn_repay.do?");
            var html = PostHtml(url, reqBody);
            CheckRiskBaseAuthRequired(html);
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new CloseOrderException(m.Groups[1].ToString());
            }
            if (html.Contains("逆指値条件価格（市場価格が）は、半角数字9桁以内で入力してください。"))
            {
                throw new CloseOrderException("逆指値条件価格（市場価格が）は、半角数字9桁以内で入力してください。");
            }
            if (html.Contains("逆指値価格（通常注文を）は、半角数字9桁以内で入力してください。"))
            {
                throw new CloseOrderException("逆指値価格（通常注文を）は、半角数字9桁以内で入力してください。");
            }
            if (html.Contains(".msgpop.showMsgpop"))
            {
                throw new CloseOrderException("その他エラー");
            }
            return "";
        }
        #endregion



        #region 現引現渡
        /// <summary>
        /// 現引・現渡の注文を出す
        /// </summary>
        /// <param name="ActualPurchase"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public override string ActualOrder(bool ActualPurchase, Position position)
        {
            string shudo = "";
            string flag = "";
            var order = position.InputOrders[0];
            if (position.MarginKbn == MarginKbn.制度)
            {
                shudo = "0";
                flag = "1";
            }
            else if (position.MarginKbn == MarginKbn.一般)
            {
                shudo = "1";
                flag = "3";
            }
            else if (position.MarginKbn == MarginKbn.一日)
            {
                shudo = "1";
                flag = "5";
            }

            string tatebaibai = "";
            if (position.TategyokuKbn == TategyokuKbn.信用買)
            {
                tatebaibai = "3";
            }
            else if (position.TategyokuKbn == TategyokuKbn.信用売)
            {
                tatebaibai = "1";
            }

            string local1 = string.Format("eventType=init&type=order&sub_type=jp&local=order_jp_mgn_rec_del&dscrCd={0}&consignCd=0&tradeType={1}&marginType={2}&maturityType={3}&accountCd={4}&",
                position.Code, tatebaibai, shudo, flag, (position.AzukariKbn == AzukariKbn.特定 ? 1 : 0));

            var ComOrDel = ActualPurchase ? "ord_jp_mgn_receipt.do" : "ord_jp_mgn_delivery.do";
            var url = MakeURL("/app/" + ComOrDel + "?" + local1);
            
            var html = GetHtml(url);

            var xv2 = new System.Collections.Hashtable();

            HtmlParser parser2 = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc2 = parser2.ParseDocument(html);

            var aa2 = bodyDoc2.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa2)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null && Value != "")
                {
                    xv2[Name] = Value;
                }
            }

            int totalQuot = 0;
            int j = 0;
            while (true)
            {
                if (!xv2.ContainsKey(string.Format("quotValue{0}", j)))
                {
                    break;
                }
                string qDate = xv2[string.Format("quotTradeDate{0}", j)].ToString();
                decimal qPrice = TppExtensions.ToDecimal(xv2[string.Format("quotPrice{0}", j)].ToString());
                var qmktCode = RakutenMarketNumberNameSet.GetEnumerate(xv2[string.Format("quotMarketCd{0}", j)].ToString(),Market.東証);
                for (int i = 0; i < position.InputOrders[0].OpenInterests.Count; i++)
                {
                    if (!(qDate == position.InputOrders[0].OpenInterests[i].TradeDate.ToString("yyyyMMdd") && qPrice == position.InputOrders[0].OpenInterests[i].Price && qmktCode == position.InputOrders[0].OpenInterests[i].Market))
                    {
                        continue;
                    }
                    xv2[string.Format("chkOrder{0}", j)] = "on";
                    xv2[string.Format("quotOrderValue{0}", j)] = position.InputOrders[0].OpenInterests[i].OrderQty.ToString();
                    totalQuot += position.InputOrders[0].OpenInterests[i].OrderQty;
                    break;
                }

                j++;
            }



            var ad = ActualPurchase ? "receipt" : "delivery";
            xv2[ad + "TotalValue"] = totalQuot.ToString();

            xv2["eventType"] = ActualPurchase ? "receiptCheck" : "deliveryCheck";
            xv2["accountCd"] = (order.AzukariKbn == AzukariKbn.特定 ? 1 : 0).ToString();
            xv2["consignCd"] = "";

            url = MakeURL("/app/" + ComOrDel + "?gmn=J&smn=05&lmn=02&fmn=03");
            html = PostHtml(url, xv2);

            //err_msg
            var m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new ActualOrderException(m.Groups[1].ToString());
            }

            xv2 = new System.Collections.Hashtable();
            HtmlParser parser3 = new AngleSharp.Html.Parser.HtmlParser();
            var bodyDoc3 = parser3.ParseDocument(html);
            var aa3 = bodyDoc3.QuerySelectorAll("input[type='hidden']");
            foreach (var a in aa3)
            {
                var Value = a.GetAttribute("Value");
                var Name = a.GetAttribute("Name");
                if (Name != null && Value != "")
                {
                    xv2[Name] = Value;
                }
            }
            var AccountSet = AccountSettingGetFunc();
            xv2["password"] = Uri.EscapeDataString(AccountSet.TradePassword);
            ComOrDel = ActualPurchase ? "ord_jp_mgn_rec_del_confirm.do" : "ord_jp_mgn_rec_del_confirm.do";

            url = MakeURL("/app/" + ComOrDel + "?");
            html = PostHtml(url, xv2);

            CheckRiskBaseAuthRequired(html);

            m = Regex.Match(html, "<span[^\"]*\"err_msg\"[^>]*>([^<]*)<BR");
            if (m.Success)
            {
                throw new ActualOrderException(m.Groups[1].ToString());
            }

            if (html.Contains(".msgpop.showMsgpop"))
            {
                throw new ActualOrderException("その他エラー");
            }

            return "";
        }
        #endregion


    }
}
