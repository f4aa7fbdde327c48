/*
 * Scrapes and drives a broker's stock and futures web sites as a logged-in client, and maps their
 * pages onto the shared Broker model of summaries, orders, positions, IPOs and contract months.
 * Stock pages go through GetHtml/PostHtml on a Shift_JIS engine, which also keep the hidden
 * RyushuId token current for later form posts. Futures pages go through GetHtmlF/PostHtmlF on a
 * UTF-8 engine, which log in again and retry once when they get an authentication-error page.
 * Stock login takes two calls: Login posts the credentials and always throws, ending with a 2FA
 * request when the page shows no error, and Auth2FA then submits the emailed key and sets IsReady.
 * Stock trades are split into Pre methods, which walk the input pages and return a request body
 * carrying the trade password, and Post methods, which submit that body and raise the page's
 * msg_error text; futures trades instead run their whole page sequence inside the Post step.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using AngleSharp.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Weldaro.Definitions;

namespace Weldaro
{
	public partial class Okasan : Broker
	{
		/// <summary>
		/// Name of the hidden form field whose value GetHtml and PostHtml copy into RyushuId after
		/// every stock-site response. Auth2FA, PreCancelOrder, PreCorrectOrder, StockOpenOrder,
		/// PreMarginCloseOrder and ActualOrder send that value back under this same name.
		/// </summary>
		private const string RYUSHU_ID_STR = "WZX_ENV_LOGIN_TUSK_RYUSHU_ID";
		/// <summary>
		/// Base for every stock-site request; MakeUri appends an action path to it after trimming a
		/// leading slash and a web/ segment.
		/// </summary>
		private const string OKASAN_URL = "https://trading.okasan-online.co.jp/web/";
		/// <summary>
		/// Base for futures-site requests; MakeFutureUri appends paths to it unchanged.
		/// </summary>
		private const string OKASAN_FUTURE_URL = "https://fop.okasan-online.co.jp/Web/";
		/// <summary>
		/// Last token value seen on a stock page. It starts null and is only ever replaced by a
		/// non-empty value. Logout does not reset it, so after a new login the old value stays
		/// until a page supplies a fresh one.
		/// </summary>
		private string RyushuId = null;

		/// <summary>
		/// Stock-site engine: the base Engine is built with Shift_JIS and the same second argument,
		/// 15, that the constructor passes to the UTF-8 futures engine.
		/// </summary>
		class OkasanEngine : Engine
		{
			public OkasanEngine()
				: base("Shift_JIS", 15)
			{
			}
		}

		/// <summary>
		/// Stock order parsed from the order list. CorrectCancelAddr keeps the query string of the
		/// row's correct/cancel link, and PreCancelOrder and PreCorrectOrder append it to their
		/// action URLs. The order passed to them must therefore be the OkasanOrder that ParseOrder
		/// produced.
		/// </summary>
		public class OkasanOrder : Order
		{
			public string CorrectCancelAddr { get; set; }
		}

		/// <summary>
		/// Filter for GetFutureOrders. Only Enable changes the result, by dropping rows with state
		/// codes 28 and 4; All and TodaysContract both keep every row.
		/// </summary>
		private enum GetOrderType
		{
			All,
			Enable,
			TodaysContract,
		}

		/// <summary>
		/// Creates one engine per site, both tagged with this broker type: a Shift_JIS engine for
		/// stock pages and a UTF-8 one for futures pages, whose read encoding GetHtmlF and
		/// PostHtmlF reset on each call. InitSummary then fills the summary label list.
		/// </summary>
		public Okasan()
		{
			this.engine = new OkasanEngine() { Broker = baseBrokerManager.BrokerTypeArgument.岡三オンライン };
			this.engineFuture = new Engine("utf-8", 15) { Broker = baseBrokerManager.BrokerTypeArgument.岡三オンライン };
			this.InitSummary();
		}

		/// <summary>
		/// The delegate is stored here, not called. Login and order methods call it each time they
		/// need the account number or a password, so they see the settings current at that moment.
		/// </summary>
		public Okasan(Func<AccountSetting> acSet)
			: this()
		{
			this.AccountSettingGetFunc = acSet;
		}

		public override void InitSummary()
		{
			// Labels for the stock summary. They match the keys GetSummary writes: the th text of
			// each row on the summary page, with the second and later 合計 rows stored under その他合計.
			this.SummaryNames = new Dictionary<Definitions.ItemKind, List<string>>()
			{
				{Definitions.ItemKind.Stock, new List<string>() {
					"現金残高",
					"現物株式",
					"信用建玉評価損益",
					"投資信託",
					"合計",
					"現物買付可能額",
					"出金可能額",
					"信用新規建余力",
					"信用維持率",
					"外国株式",
					"外国債券",
					"その他合計",
				}}
			};

			base.InitSummary();
		}

		/// <summary>
		/// Sends a GET through the stock engine, then refreshes RyushuId from the page. Unlike
		/// PostHtml it does not check for the login page, so a GET never raises LogoutException or
		/// clears IsReady.
		/// </summary>
		public string GetHtml(string url, Hashtable headers = null)
		{
			string html = this.engine.RawGet(url, headers, this.engine.OutputHtmlFlgFunc(), true);

			// 隠しパラメータ更新
			string tmp = html.GetHiddenText(RYUSHU_ID_STR);
			// An empty result from GetHiddenText leaves the previous token in place, so a page
			// without the field does not wipe it.
			if (tmp != "")
				this.RyushuId = tmp;

			return html;
		}

		public string PostHtml(string url, string req_body, Hashtable headers = null)
		{
			string html = this.engine.RawPost(url, req_body, headers, this.engine.OutputHtmlFlgFunc());

			// 隠しパラメータ更新
			string tmp = html.GetHiddenText(RYUSHU_ID_STR);
			if (tmp != "")
				this.RyushuId = tmp;


			//ログインページを掴んでいたら、ログアウトする
			if (html.Contains("<h3 class=\"function_name\">ログイン</h3>"))
			{
				// A POST that lands on the login page marks the session as ended before throwing,
				// so IsReady is already false when callers catch the LogoutException.
				this.IsReady = false;
				throw new LogoutException("セッションが切断されました。");
			}

			return html;
		}

		// 先物ページ用
		public string GetHtmlF(string url, Hashtable headers = null, string encoding = "utf-8")
		{
			((Engine)engineFuture).readEncoder = Encoding.GetEncoding(encoding);
			// readEncoder is shared state on the futures engine, so the encoding chosen by one
			// call stays in effect until the next GetHtmlF or PostHtmlF sets it again. The output
			// flag function passed here comes from the stock engine.
			string html = this.engineFuture.RawGet(url, headers, this.engine.OutputHtmlFlgFunc());

			// On an authentication-error page the futures session is renewed through FutureLogin
			// and the same request is sent once more. The second response is returned whatever it
			// contains.
			if (html.Contains("<title>認証エラー</title>"))
			{
				//正常に取得できないので、再ログイン
				this.TraceInformation("セッションが切断されました。再ログインします。");
				this.FutureLogin(new LoginArguments());
				html = this.engineFuture.RawGet(url, headers, this.engine.OutputHtmlFlgFunc());
			}
			return html;
		}

		public string PostHtmlF(string url, string req_body, Hashtable headers = null, string encoding = "utf-8")
		{
			((Engine)engineFuture).readEncoder = Encoding.GetEncoding(encoding);
			// Same flow as GetHtmlF, but for a POST: set the read encoding, send the body, and on
			// an authentication-error page log in again and resend the identical body once.
			string html = this.engineFuture.RawPost(url, req_body, headers, this.engine.OutputHtmlFlgFunc());

			if (html.Contains("<title>認証エラー</title>"))
			{
				//正常に取得できないので、再ログイン
				this.TraceInformation("セッションが切断されました。再ログインします。");
				this.FutureLogin(new LoginArguments());
				html = this.engineFuture.RawPost(url, req_body, headers, this.engine.OutputHtmlFlgFunc());
			}
			return html;
		}

		/// <summary>
		/// Builds key=value&amp; pairs from the table and passes them to the string overload.
		/// Values are inserted as they are, so callers encode them first. Field order follows
		/// Hashtable enumeration and the body ends with '&amp;'; GetFutureOrders sends its four
		/// paging fields this way.
		/// </summary>
		public string PostHtmlF(string url, Hashtable vals, Hashtable headers = null)
		{
			string post_data = "";
			foreach (string key in vals.Keys)
			{
				post_data += $"{key}={vals[key]}&";
			}
			return this.PostHtmlF(url, post_data, headers);
		}

		/// <summary>
		/// Accepts either bare action names or paths copied from page links. A leading slash and
		/// then a leading web/ are each stripped once, so /web/trdStkIpoLstAction.do and
		/// trdStkIpoLstAction.do give the same URL. The check is case-sensitive, so a leading Web/
		/// is kept.
		/// </summary>
		string MakeUri(string dir)
		{
			if (dir.StartsWith("/"))
				dir = dir.Substring(1);
			if (dir.StartsWith("web/"))
				dir = dir.Substring(4);
			return OKASAN_URL + dir;
		}

		/// <summary>
		/// No trimming happens here; futures callers pass paths relative to the futures base, such
		/// as RemainMoney/DPSUMM90.
		/// </summary>
		string MakeFutureUri(string dir)
		{
			return OKASAN_FUTURE_URL + dir;
		}

		/// <summary>
		/// Maps the five named exchanges to the stock site's market codes. Any other Market value
		/// yields YUUSEN, the same code GetStockInfo and the cash-sell path of StockOpenOrder send
		/// directly. The table is rebuilt on every call.
		/// </summary>
		public string GetMarketString(Market market)
		{
			Dictionary<Market, string> maker = new Dictionary<Market, string>() {
				{ Market.東証, "TOKYO"},
				{ Market.大証, "OSAKA"},
				{ Market.札証, "SAPPORO"},
				{ Market.名証, "NAGOYA"},
				{ Market.福証, "FUKUOKA"}
			};
			if (maker.ContainsKey(market))
				return maker[market];
			return "YUUSEN";
		}

		/// <summary>
		/// Builds the form fields that give the execution condition and price of a stock order.
		/// Both ssnExeJuknKbn (set from the limit variants) and nrykExeJuknKbn (set from the market
		/// variants) are always sent, with the one not in use set to TSUUJOU. chumnTnk carries the
		/// price only for non-market conditions. With triggerFlg every condition field name gets
		/// the tksh prefix.
		/// </summary>
		public string MakeOrderConditionString(OrderCondition oc, decimal price, bool triggerFlg)
		{
			string ret = "";
			string fix = "";
			if (triggerFlg)
				fix = "tksh";

			// ToUpper(0) is applied only for trigger orders, before the tksh prefix is joined on;
			// plain orders use the field name unchanged.
			Func<bool, string, string> replaceString = (bool flg, string src) =>
			{
				return flg ? src.ToUpper(0) : src;
			};

			// IsNari splits market-type conditions, handled in the else branch, from limit-type
			// ones; only the limit branch sends a price.
			if (!Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc))
			{
				// Limit variants map as follows: 寄指 to YORISASHI, 引指 to HIKESASHI, 不成 to FUNARI,
				// and any other non-market condition, such as 指値, to TSUUJOU.
				string ssn = (oc == OrderCondition.寄指 ? "YORISASHI" : (oc == OrderCondition.引指 ? "HIKESASHI" : (oc == OrderCondition.不成 ? "FUNARI" : "TSUUJOU")));

				ret = ret.MakeRequestBody(fix + replaceString(triggerFlg, "ssnExeJuknKbn"), ssn);
				ret = ret.MakeRequestBody(fix + replaceString(triggerFlg, "nrykExeJuknKbn"), "TSUUJOU");
				ret = ret.MakeRequestBody(fix + replaceString(triggerFlg, "chumnTnk"), price);
			}
			else
			{
				// Market variants map as follows: 寄成 to YORINARI, 引成 to HIKENARI, and every other
				// market-type condition to TSUUJOU.
				string nrk = (oc == OrderCondition.寄成 ? "YORINARI" : (oc == OrderCondition.引成 ? "HIKENARI" : "TSUUJOU"));

				ret = ret.MakeRequestBody(fix + replaceString(triggerFlg, "nrykExeJuknKbn"), nrk);
				ret = ret.MakeRequestBody(fix + replaceString(triggerFlg, "ssnExeJuknKbn"), "TSUUJOU");
			}

			// For a trigger order the plain exeJuknKbn is fixed to SLO and the market/limit choice
			// moves to tkshExeJuknKbn. For a normal order exeJuknKbn itself carries NARIYUKI or
			// SASHINE.
			if (triggerFlg)
			{
				ret = ret.MakeRequestBody("exeJuknKbn", "SLO");
				ret = ret.MakeRequestBody(fix + "ExeJuknKbn", Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc) ? "NARIYUKI" : "SASHINE");
			}
			else
				ret = ret.MakeRequestBody("exeJuknKbn", Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc) ? "NARIYUKI" : "SASHINE");

			return ret;
		}

		/// <summary>
		/// Variant of MakeOrderConditionString that PreCorrectOrder uses when correcting a stop
		/// order that is still waiting. Field names carry the tisiTksh prefix and the
		/// NARIYUKI/SASHINE choice goes into tisiTkshChumnHuhuKbn; no exeJuknKbn field is added.
		/// </summary>
		public string MakeCorrectTriggerOrderConditionString(OrderCondition oc, decimal price)
		{
			string ret = "";

			if (!Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc))
			{
				string ssn = (oc == OrderCondition.寄指 ? "YORISASHI" : (oc == OrderCondition.引指 ? "HIKESASHI" : (oc == OrderCondition.不成 ? "FUNARI" : "TSUUJOU")));

				ret = ret.MakeRequestBody("tisiTkshSsnExeJuknKbn", ssn);
				ret = ret.MakeRequestBody("tisiTkshNrykExeJuknKbn", "TSUUJOU");
				ret = ret.MakeRequestBody("tisiTkshChumnTnk", price);
			}
			else
			{
				string nrk = (oc == OrderCondition.寄成 ? "YORINARI" : (oc == OrderCondition.引成 ? "HIKENARI" : "TSUUJOU"));

				ret = ret.MakeRequestBody("tisiTkshNrykExeJuknKbn", nrk);
				ret = ret.MakeRequestBody("tisiTkshSsnExeJuknKbn", "TSUUJOU");
			}

			ret = ret.MakeRequestBody("tisiTkshChumnHuhuKbn", Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(oc) ? "NARIYUKI" : "SASHINE");

			return ret;
		}

		/// <summary>
		/// First half of the stock login. It posts the account number, the login password and
		/// loginStatKbn=ACT, then checks the reply for an error message in either of two page
		/// layouts. It never returns true: on an error it throws LoginException with the site's
		/// text, and otherwise it throws LoginAuth2FAException with Require2FA set so the emailed
		/// key can be passed to Auth2FA.
		/// </summary>
		public override bool Login(LoginArguments arg)
		{
			string url = this.MakeUri("cmnCauSysLgiAction.do");
			string req = "";

			AccountSetting ac = this.AccountSettingGetFunc();

			req = req.MakeRequestBody("loginTuskLoginId", ac.AccountNumber);
			req = req.MakeRequestBody("gnziLoginPswd", ac.LoginPassword);

			// ログイン種別 => ACT固定
			req = req.MakeRequestBody("loginStatKbn", "ACT");

			// PostHtml also records RyushuId from this reply; Auth2FA later echoes that value if
			// the notice page appears.
			string html = this.PostHtml(url, req);

			var parser = new HtmlParser();
			var doc = parser.ParseDocument(html);

			// On one layout the error text sits in p.msg_error inside #errtile; on the other it is
			// a bare span.msg_error. An #errtile page without p.msg_error falls through to the 2FA
			// exception.
			IElement errorElm = doc.GetElementById("errtile");
			if (errorElm != null)
			{
				//エラーメッセージがある
				IElement msg = errorElm.QuerySelector("p[class='msg_error']");
				if (msg != null)
					throw new LoginException("ログインエラーが発生しました。[" + msg.TextContent.Trim() + "]");
			}
			else
			{
				//メール登録してなかったらここに入る
				IElement msg = doc.QuerySelector("span[class='msg_error']");
				if (msg != null)
					throw new LoginException("ログインエラーが発生しました。[" + msg.TextContent.Trim() + "]");
			}

			throw new LoginAuth2FAException("追加認証が必要です。メールで受け取った認証キーを入力してください。") { Require2FA = true };
		}

		public override bool Auth2FA(baseBrokerManager.CommandAuth2FA.AbstructAuth2FAParam authParam)
		{
			// The cast throws InvalidCastException for any other parameter type, so only the
			// parameter kind built for this broker works here.
			var okasanParam = (baseBrokerManager.CommandAuth2FA.Auth2FAParamOkasan)authParam;
			// 追加認証ページ
			string url = this.MakeUri("cmnCauSysOtpAction.do");

			// The key is posted with loginStatKbn=TOP and image-button coordinates, serialised by
			// MakeQueryString.
			Hashtable req = new Hashtable();
			req["loginStatKbn"] = "TOP";
			req["nidnkiNnshuKey"] = okasanParam.AuthCode;

			//futureと合わせるために、nenshu情報をデタラメな数値に設定
			req["buttonConfirm.x"] = 77;
			req["buttonConfirm.y"] = 27;

			// The reply is checked against the same two error layouts as in Login, but a failure
			// here raises LoginAuth2FAException rather than LoginException.
			string html = this.PostHtml(url, req.MakeQueryString());

			var parser = new HtmlParser();
			var doc = parser.ParseDocument(html);
			IElement pi = doc.GetElementById("errtile");

			// エラーのテキストタグを取得
			IElement msg;
			if (pi != null)
			{
				// errtile だったので p.msg_error を検索 
				msg = pi.QuerySelector("p[class='msg_error']");
				if (msg != null)
					throw new LoginAuth2FAException("ログインエラーが発生しました。[" + msg.TextContent.Trim() + "]");
			}
			else
			{
				msg = doc.QuerySelector("span[class='msg_error']");
				if (msg != null)
					throw new LoginAuth2FAException("ログインエラーが発生しました。[" + msg.TextContent.Trim() + "]");
			}

			// A pending-documents notice stops the login with LoginException, and IsReady is not
			// set in that case.
			if (html.Contains("<p class=\"other_info_msg\">ご確認が必要な書類があります。以下の「重要書類のご確認について」をご覧ください。</p>"))
				throw new LoginException("ご確認が必要な書類があります。岡三オンライン証券のwebページにログインし、「重要書類のご確認について」をご覧ください。");


			// The notice page interrupts the flow. Every p.passwd_msg text is written to the
			// trace, then the page's continue form is posted with RyushuId and its
			// kiyTiktmeShmnShudkKbn value. html is replaced by the page that follows, so the
			// customer-info check below runs on that page.
			if (html.Contains("<td><h3 class=\"function_name\">お知らせ</h3></td>"))
			{
				int index = 0;
				// GetTagText returns the position to resume from, or a negative number when no
				// further tag is found, which ends the loop.
				while (true)
				{
					string text = "";
					index = html.GetTagText(ref text, "<p class=\"passwd_msg\">", "</p>", index);
					if (index < 0)
						break;
					this.TraceInformation(text);
				}

				//お知らせ
				string tikuji = html.GetHiddenText("kiyTiktmeShmnShudkKbn");
				string noticeBody = "";
				noticeBody = noticeBody.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);
				noticeBody = noticeBody.MakeRequestBody("kiyTiktmeShmnShudkKbn", tikuji);
				noticeBody = noticeBody.MakeRequestBody("loginStatKbn", "ACT");
				noticeBody = noticeBody.MakeRequestBody("buttonLogin.x", 33);
				noticeBody = noticeBody.MakeRequestBody("buttonLogin.y", 18);
				url = this.MakeUri("cmnCauSysLgiSelectAction.do");
				html = this.PostHtml(url, noticeBody);
			}

			// The customer-info caption marks success; any other page at this point counts as a
			// failed login.
			if (!html.Contains("<h4 class=\"tbl_caption\">お客さま情報</h4>"))
			{
				throw new LoginException("ログインに失敗しました。[お客さま情報の取得に失敗しました。]");
			}

			// 口座開設状況チェック
			string[] targetDirs = new string[]{
				"<th>特定口座(当年)</th>",
				"<th>信用口座</th>",
			};

			var tshList = new List<bool>();

			// For each label, the row text up to the closing td is checked for 開設済. The array
			// order matters: index 0 feeds IsTokutei and index 1 feeds HaveMargin. A missing row
			// aborts the login with a parse error instead of defaulting to false.
			for (int i=0; i < targetDirs.Length; i++)
			{
				string str = html.GetTagText(targetDirs[i], "</td>");

				if (str == "")
				{
					throw new LoginException("認承ページの解析に失敗しました。");
				}

				// 開設チェック
				if (str.Contains("開設済"))
				{
					tshList.Add(true);
				}
				else
				{
					tshList.Add(false);
				}
			}

			this.brokerAccountRegistInfo.IsTokutei = tshList[0];
			this.brokerAccountRegistInfo.HaveMargin = tshList[1];
			// Futures availability is not read from this page; the futures site has its own login
			// in FutureLogin, which sets FutureIsReady.
			this.brokerAccountRegistInfo.HaveFuture = false;
			// This is the only place the stock session is marked ready.
			this.IsReady = true;

			return true;
		}

		/// <summary>
		/// The logout page's content is not inspected; IsReady is cleared and a trace written
		/// whatever the response.
		/// </summary>
		public override bool Logout()
		{
			string url = this.MakeUri("cmnCauSysLgoAction.do");
			string html = this.GetHtml(url);
			this.IsReady = false;
			this.TraceInformation("岡三オンライン証券からログアウトしました。");
			return true;
		}

		/// <summary>
		/// Reads label/value pairs from the summary block: each th's text is the key, and its next
		/// sibling's trimmed text with 円 removed is the value, so 現金残高 next to 12,345円 gives
		/// 12,345. Returns an empty collection when the block is missing.
		/// </summary>
		public override Broker.SummaryCollection GetSummary()
		{
			base.GetSummary();
			string url = this.MakeUri("astAdpAdpLstSummaryAction.do");
			string html = this.GetHtml(url);

			var summaryCollection = new Broker.SummaryCollection(Definitions.ItemKind.Stock);

			var parser = new HtmlParser();
			IElement block = parser.ParseDocument(html).GetElementById("AstAdpAdpLstSummaryGStbl_block");
			bool genkinFlg = true;
			if (block != null)
			{
				foreach (var th in block.QuerySelectorAll("th"))
				{
					string name = th.TextContent.Trim();

					// The page has several 合計 rows. The first goes under 合計, and each later one is
					// written to その他合計, so the last of those wins.
					if (name == "合計")
					{
						if (genkinFlg)
						{
							// 現金残高の合計
							summaryCollection[name] = th.NextElementSibling.TextContent.Trim().Replace("円", "");
							genkinFlg = false;
						}
						else
						{
							// その他の合計
							summaryCollection["その他" + name] = th.NextElementSibling.TextContent.Trim().Replace("円", "");
						}
					}
					else
					{
						summaryCollection[name] = th.NextElementSibling.TextContent.Trim().Replace("円", "");
					}
				}
			}

			return summaryCollection;
		}

		/// <summary>
		/// Looks up a code with the stock search and builds StockInfo from the result. Returns null
		/// when the search reports no match or the name/code table is missing, and throws
		/// ParseException when no market carries a priority marker. A second GET, of the buy input
		/// page on the priority market, supplies the trading unit.
		/// </summary>
		public override StockInfo GetStockInfo(string code)
		{
			//銘柄検索
			string req_body = "gmnyuMigrNyuryk=" + code + "&sentkTrhkSjuKbn=YUUSEN";
			string url = this.MakeUri("infStkDesSchAction.do");
			// The code goes into the search body unencoded, and the search market is always
			// YUUSEN.
			string html = this.PostHtml(url, req_body);

			//見つからない
			if (html.Contains("対象の銘柄はありません。"))
				return null;

			var parser = new HtmlParser();
			IHtmlDocument doc = parser.ParseDocument(html);

			StockInfo stockInfo = new StockInfo(baseBrokerManager.BrokerTypeArgument.岡三オンライン);

			//株式情報基本情報テーブルを取得
			IHtmlCollection<IElement> nameAndCodeTables = doc.GetElementsByClassName("tbl_nameandcodetabs");
			if (nameAndCodeTables.Length == 0)
				return null;

			IHtmlCollection<IElement> trs = nameAndCodeTables[0].QuerySelectorAll("tr");
			// The name is the first th in the first row of the first name/code table; Code is
			// taken from the argument, not from the page.
			stockInfo.Name = trs[0].QuerySelector("th").TextContent;
			stockInfo.Code = code;

			// 市場情報
			Dictionary<string, Market> marketKeys = new Dictionary<string, Market>();
			marketKeys.Add("tosho", Market.東証);
			marketKeys.Add("fukusho", Market.福証);
			marketKeys.Add("sassho", Market.札証);
			marketKeys.Add("meisho", Market.名証);
			bool priorityFlg = false;
			// Each market whose market_<key>_priority element exists is added to Markets and
			// becomes PriorityMarket. When several are present, the last one in the order tosho,
			// fukusho, sassho, meisho wins.
			foreach (KeyValuePair<string, Market> kv in marketKeys)
			{
				if (doc.GetElementById("market_" + kv.Key + "_priority") != null)
				{
					stockInfo.Markets.Add(kv.Value);
					stockInfo.PriorityMarket = kv.Value;
					priorityFlg = true;
				}
			}

			if (!priorityFlg)
				throw new ParseException("[岡三オンライン]優先市場が見つかりませんでした。(" + code + ")");

			// 注文条件
			var buyKeiExist = doc.GetElementsByClassName("minibtn_trdmgnbuy");
			// A margin-buy button sets the standard and general margin buy flags together. On the
			// sell side only the standard flag is read, general margin selling is always reported
			// false, and both day-trade flags are always false.
			if (buyKeiExist.Length == 0)
			{
				stockInfo.SeidoSinyoBuyFlg = false;
				stockInfo.IppanSinyoBuyFlg = false;
			}
			else
			{
				stockInfo.SeidoSinyoBuyFlg = true;
				stockInfo.IppanSinyoBuyFlg = true;
			}

			var sellKeiExist = doc.GetElementsByClassName("minibtn_trdmgnsell");
			stockInfo.IppanSinyoSellFlg = false;
			if (sellKeiExist.Length == 0)
			{
				stockInfo.SeidoSinyoSellFlg = false;
			}
			else
			{
				stockInfo.SeidoSinyoSellFlg = true;
			}

			stockInfo.OneDayTradeBuyFlg = false;
			stockInfo.OneDayTradeSellFlg = false;

			url = this.MakeUri("trdStkActBuyInputAction.do?");
			string market = GetMarketString(stockInfo.PriorityMarket);
			url = url.MakeRequestBody("trhkSjuKbn", market);
			url = url.MakeRequestBody("migrCd", code.ToString());
			html = this.GetHtml(url);

			// The unit is the text between (売買単位) and 株, so (売買単位)100株 gives 100.
			string unitString = html.GetTagText("(売買単位)", "株");
			stockInfo.unit = unitString.ToInt();

			return stockInfo;
		}

		/// <summary>
		/// Collects per-stock margin restrictions from a regulation list linked from the top page.
		/// The link's auth parameter is taken from a window.open call that appears before お取引注意銘柄情報
		/// and is used to fetch the list from a separate host. Rows marked 当社規制 whose start has
		/// been reached and whose end, if given, has not passed become per-code flags, and several
		/// rows for one code merge into one entry. Returns null when nothing applies, including
		/// when the link or the table is missing.
		/// </summary>
		public override Dictionary<string, StockInfo.MarginTradeFlgsClass> GetMarginSelfRegulation()
		{
			Dictionary<string, StockInfo.MarginTradeFlgsClass> retList = new Dictionary<string, StockInfo.MarginTradeFlgsClass>();
			string html = this.GetHtml(this.MakeUri("cmnGenInvTopAction.do"));

			// お取引注意銘柄情報へのJSを取得する
			Match m = Regex.Match(html, @"javascript:window\.open\('.*?auth=(.*?)'.*お取引注意銘柄情報");
			if (m.Success)
			{
				// 取得したJSで、お取引注意銘柄情報ページを取得
				html = this.GetHtml("https://cds.okasan-online.rich-direct.jp/cds/user_contents/web/html/attentionRegulation.html?auth=" + m.Groups[1].ToString() + "&brandCd=0000");
				var parser = new HtmlParser();
				IElement tab = parser.ParseDocument(html).GetElementById("regulationTable");

				if (tab != null)
				{
					// Cells used: 0 code, 3 restriction text, 4 start, 5 end, 6 note. Rows with
					// fewer than seven cells are ignored.
					foreach (var row in tab.HtmlTableParser())
					{
						//  6番目に [当社規制 が含まれる]
						if (row.Count >= 7 && row[6].TextContent.Contains("当社規制"))
						{
							DateTime startDay;
							try
							{
								// Dates are text with a two-digit year, so 20 is put in front
								// before parsing; a start that can't be parsed skips the row.
								startDay = DateTime.Parse("20" + row[4].TextContent + " 00:00:00");
							}
							catch
							{
								continue;
							}

							if (DateTime.Now >= startDay)
							{
								// An end cell that is empty or contains '-' means no end. An end
								// that fails to parse is ignored and the row still applies; only a
								// parsed end that has already passed skips the row.
								if (!row[5].TextContent.Contains("-") && row[5].TextContent != "")
								{
									DateTime endDay;
									try
									{
										endDay = DateTime.Parse("20" + row[5].TextContent + " 00:00:00");
										if (DateTime.Now > endDay)
											continue;
									}
									catch
									{
									}
								}

								string tag = row[3].TextContent;
								// Existing entries are fetched and changed in place, so flags
								// cleared by earlier rows for the same code stay cleared; only new
								// entries need inserting at the end.
								StockInfo.MarginTradeFlgsClass kisei = null;
								string code = row[0].TextContent;
								if (retList.ContainsKey(code))
								{
									kisei = retList[code];
								}
								else
								{
									kisei = new StockInfo.MarginTradeFlgsClass();
								}

								// Checks run from broadest to narrowest. A full stop on new
								// positions clears all seven flags, a stop on new sells clears the
								// three sell flags, and a stop on new general-margin buys clears
								// one flag. Any other text skips the row without creating an
								// entry.
								if (tag.Contains("信用新規売買停止"))
								{
									kisei.SeidoSinyoBuyFlg = false;
									kisei.SeidoSinyoSellFlg = false;
									kisei.IppanSinyoBuyFlg = false;
									kisei.IppanSinyoSellFlg = false;
									kisei.OneDayTradeBuyFlg = false;
									kisei.OneDayTradeSellFlg = false;
									kisei.PremiumSellFlg = false;
								}
								else if (tag.Contains("信用新規売停止"))
								{
									kisei.SeidoSinyoSellFlg = false;
									kisei.OneDayTradeSellFlg = false;
									kisei.IppanSinyoSellFlg = false;
								}
								else if (tag.Contains("一般信用新規買停止"))
								{
									kisei.IppanSinyoBuyFlg = false;
								}
								else
								{
									continue;
								}

								if (!retList.ContainsKey(code))
									retList[code] = kisei;
							}
						}
					}
				}
			}

			// Callers get null, not an empty dictionary, when no restriction applies.
			if (retList.Count > 0)
				return retList;
			else
				return null;
		}

		/// <summary>
		/// Reads the IPO list. The tables inside the list block come in groups of three per issue:
		/// the first holds name, code and market, the third holds a fixed grid of cells, and the
		/// second is not read. An issue is added only when its header has at least two spans; a
		/// missing block yields an empty collection.
		/// </summary>
		public override IPOCollection GetIPO()
		{
			IPOCollection IPOs = new IPOCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン);

			string url = this.MakeUri("trdStkIpoLstAction.do");
			string html = this.GetHtml(url);

			var parser = new HtmlParser();
			IElement elm = parser.ParseDocument(html).GetElementById("TrdStkIpoLst_ListIPO_block");
			if (elm == null)
				return IPOs;

			IHtmlCollection<IElement> tables = elm.QuerySelectorAll("table");
			for (int i = 0; i < tables.Length; i += 3)
			{
				//headerDiv
				IHtmlCollection<IElement> bnames = tables[i].QuerySelector("td").QuerySelectorAll("span");
				IPO ipo = new IPO();
				ipo.BrokerType = baseBrokerManager.BrokerTypeArgument.岡三オンライン;
				if (bnames.Length >= 2)
				{
					ipo.Name = bnames[1].TextContent;
					// The regex is greedy, so the text is split at its last whitespace: '1234 ABC'
					// gives code 1234 and market ABC.
					Match m = Regex.Match(bnames[1].NextSibling.TextContent.Trim(), @"(.*)\s(.*)");
					if (m.Success)
					{
						ipo.Code = m.Groups[1].ToString();
						ipo.Market = m.Groups[2].ToString();
					}

					// Cell positions in the detail grid are fixed: 11 price, 7 BookTerm, 15
					// Expire, 17 ListDate, 20 apply/cancel link, 24 and 26 the two application
					// results, 28 and 30 the two lottery results.
					IHtmlCollection<IElement> iposrc = tables[i + 2].QuerySelectorAll("tbody > tr > td");
					if (iposrc != null)
					{
						// When cell 11 is 未定 or empty, Price ends up as cell 4's text with
						// newlines removed.
						if (iposrc[11].TextContent != "未定" && iposrc[11].TextContent != "")
							ipo.Price = iposrc[11].TextContent;
						else
						{
							ipo.Price = iposrc[2].TextContent + iposrc[4].TextContent.Replace("\n", "");
							ipo.Price = iposrc[4].TextContent.Replace("\n", "");
						}

						ipo.BookTerm = iposrc[7].TextContent;

						ipo.ListDate = iposrc[17].TextContent;
						ipo.Expire = iposrc[15].TextContent;

						// 申込結果
						string pc_res = iposrc[24].TextContent.Trim();
						string sp_res = iposrc[26].TextContent.Trim();
						// '--' means no entry. The two results are joined with a space that
						// follows a non-empty first part.
						if (pc_res == "--")
							pc_res = "";
						if (sp_res == "--")
							sp_res = "";

						ipo.ApplicationDetails = pc_res + (pc_res != "" ? " " : "") + sp_res;

						// 抽選結果
						bool hasLotteryInfo = false;
						bool hasLosing = false;
						// A lottery cell is read only when it has a number followed by 株. A
						// positive count marks a win and gets a label; a zero count marks a loss
						// and is blanked. So 100株 becomes 当選 : 100株, while 0株 sets hasLosing.
						string pcLotteryString = iposrc[28].TextContent.Trim();
						if (pcLotteryString != "--")
						{
							m = Regex.Match(pcLotteryString, @"([\d,]*)株");
							if (m.Success)
							{
								if (m.Groups[1].ToString().ToLong() > 0)
								{
									pcLotteryString = "当選 : " + pcLotteryString;
									hasLotteryInfo = true;
								}
								else
								{
									hasLosing = true;
									pcLotteryString = "";
								}
							}
						}

						string spLotteryString = iposrc[30].TextContent.Trim();
						if (spLotteryString != "--")
						{
							m = Regex.Match(spLotteryString, @"([\d,]*)株");
							if (m.Success)
							{
								if (m.Groups[1].ToString().ToLong() > 0)
								{
									spLotteryString = "補欠当選 : " + spLotteryString;
									hasLotteryInfo = true;
								}
								else
								{
									hasLosing = true;
									spLotteryString = "";
								}
							}
						}

						// A win outranks a loss: with any win the result lists only the winning
						// parts, and 落選 appears only when no cell showed a win. With neither, for
						// example when both cells are '--', the result is empty.
						if (hasLotteryInfo)
						{
							ipo.LotteryResult = pcLotteryString + (pcLotteryString != "" && spLotteryString != "" ? " " : "") + spLotteryString;
						}
						else if (hasLosing)
						{
							ipo.LotteryResult = "落選";
						}
						else
						{
							ipo.LotteryResult = "";
						}

						// 重複申込フォーム
						IElement link = iposrc[20].QuerySelector("a");
						// The href is stored as it appears; the link text decides whether it is
						// kept as the apply link or the cancel link.
						if (link != null)
						{
							if (link.TextContent.Contains("抽選申込へ"))
							{
								ipo.ApplyLink = link.GetAttribute("href");
							}
							else if (link.TextContent.Contains("抽選申込取消へ"))
							{
								ipo.CancelLink = link.GetAttribute("href");
							}
						}
					}

					IPOs.Add(ipo);
				}
			}

			return IPOs;
		}

		/// <summary>
		/// Collects every hidden input under the element into a name-to-value table. Inputs without
		/// a name are skipped, a repeated name keeps its last value, and a missing value attribute
		/// is stored as null.
		/// </summary>
		private Hashtable GetHiddens(IElement doc)
		{
			var hiddens = doc.QuerySelectorAll("input[type='hidden']");
			Hashtable retHashTable = new Hashtable();
			foreach (var hidden in hiddens)
			{
				string value = hidden.GetAttribute("Value");
				string name = hidden.GetAttribute("Name");
				if (name != null)
					retHashTable[name] = value;
			}

			return retHashTable;
		}

		/// <summary>
		/// Same collection as the IElement overload, run over a whole document.
		/// </summary>
		private Hashtable GetHiddens(IHtmlDocument doc)
		{
			var hiddens = doc.QuerySelectorAll("input[type='hidden']");
			Hashtable retHashTable = new Hashtable();
			foreach (var hidden in hiddens)
			{
				string value = hidden.GetAttribute("Value");
				string name = hidden.GetAttribute("Name");
				if (name != null)
					retHashTable[name] = value;
			}

			return retHashTable;
		}

		/// <summary>
		/// Applies for an IPO by walking three forms named trdStkIpoDofForm. Each step re-reads the
		/// form's action and hidden fields from the page just returned, adds that step's button or
		/// input fields and posts them as unencoded key=value&amp; pairs: first the opening
		/// confirmation, then quantity and flags, then the trade password. Error text in
		/// p.msg_error after the second or third post throws OpenIPOOrderException.
		/// </summary>
		public override string OpenIPOOrder(IPOOrder ipoorder)
		{
			// MakeUri accepts Url with or without a leading /web/.
			string url = this.MakeUri(ipoorder.Url);
			string html = this.GetHtml(url);

			var parser = new HtmlParser();
			IElement doc = parser.ParseDocument(html).QuerySelector("form[name='trdStkIpoDofForm']");

			if (doc == null)
				throw new OpenIPOOrderException("IPO申込ページの取得に失敗しました。");

			string action = doc.GetAttribute("action");
			Hashtable hiddens = GetHiddens(doc);
			hiddens["buttonOK.x"] = "83";
			hiddens["buttonOK.y"] = "12";

			string reqBody = "";
			foreach (string key in hiddens.Keys)
			{
				reqBody += $"{key}={hiddens[key]}&";
			}

			html = this.PostHtml(this.MakeUri(action), reqBody);

			//次の画面へ
			doc = parser.ParseDocument(html).QuerySelector("form[name='trdStkIpoDofForm']");
			action = doc.GetAttribute("action");
			hiddens = GetHiddens(doc);

			//注文数量
			hiddens["chusnMuskmSuryu"] = ipoorder.Qty.ToString();
			hiddens["exeJuknKbn"] = "NARIYUKI";
			hiddens["insiderKknnFlg"] = "1";
			hiddens["buttonConfirm.x"] = "39";
			hiddens["buttonConfirm.y"] = "28";

			reqBody = "";
			foreach (string key in hiddens.Keys)
			{
				reqBody += $"{key}={hiddens[key]}&";
			}

			html = this.PostHtml(this.MakeUri(action), reqBody);

			IHtmlDocument doc2 = parser.ParseDocument(html);
			IElement error = doc2.QuerySelector("p[class='msg_error']");
			if (error != null && error.TextContent != "")
			{
				// エラーの場合処理終了
				throw new OpenIPOOrderException(error.TextContent);
			}

			//取引パスワードを打つ
			doc = doc2.QuerySelector("form[name='trdStkIpoDofForm']");
			action = doc.GetAttribute("action");
			hiddens = GetHiddens(doc);

			// The password is escaped here because the body is built by plain concatenation and
			// hidden values are sent as they are.
			string pass = Uri.EscapeDataString(AccountSettingGetFunc().TradePassword);
			hiddens["trhkPswd"] = pass;
			hiddens["buttonAccept.x"] = "107";
			hiddens["buttonAccept.y"] = "12";

			reqBody = "";
			foreach (string key in hiddens.Keys)
			{
				reqBody += $"{key}={hiddens[key]}&";
			}

			html = this.PostHtml(this.MakeUri(action), reqBody);

			error = parser.ParseDocument(html).QuerySelector("p[class='msg_error']");
			if (error != null && error.TextContent != "")
			{
				// エラーの場合処理終了
				throw new OpenIPOOrderException(error.TextContent);
			}

			return "IPO申込が完了しました。";
		}

		/// <summary>
		/// Cancels an IPO application in one step. The trdStkIpoDocForm form is read for its action
		/// and hidden fields, the escaped trade password and button coordinates are added, and
		/// non-empty p.msg_error text in the reply throws CancelIPOOrderException.
		/// </summary>
		public override string CancelIPOOrder(IPOOrder ipoorder)
		{
			string url = this.MakeUri(ipoorder.Url);
			string html = this.GetHtml(url);

			var parser = new HtmlParser();
			var doc = parser.ParseDocument(html).QuerySelector("form[name='trdStkIpoDocForm']");
			if (doc == null)
				throw new CancelIPOOrderException("IPOキャンセルページの取得に失敗しました。");
			Hashtable hiddens = this.GetHiddens(doc);
			string action = doc.GetAttribute("action");
			string pass = Uri.EscapeDataString(AccountSettingGetFunc().TradePassword);

			hiddens["trhkPswd"] = pass;
			hiddens["buttonAccept.x"] = "107";
			hiddens["buttonAccept.y"] = "12";

			string reqBody = "";
			foreach (string key in hiddens.Keys)
			{
				reqBody += $"{key}={hiddens[key]}&";
			}
			html = this.PostHtml(this.MakeUri(action), reqBody);

			IHtmlDocument doc2 = parser.ParseDocument(html);
			IElement error = doc2.QuerySelector("p[class='msg_error']");
			if (error != null && error.TextContent != "")
			{
				// エラーの場合処理終了
				throw new CancelIPOOrderException(error.TextContent);
			}

			return "IPOキャンセルが完了しました。";
		}

		/// <summary>
		/// Logs into the futures site with the account number and the futures login password; only
		/// the password is URL-encoded. Text in ErrorMessageArea, or a maintenance title, raises
		/// LoginException; otherwise FutureIsReady is set. GetHtmlF and PostHtmlF call this
		/// themselves when a session has expired.
		/// </summary>
		public override bool FutureLogin(LoginArguments args)
		{
			string url = this.MakeFutureUri("");
			AccountSetting ac = this.AccountSettingGetFunc();
			string body = "Username=" + ac.AccountNumber + "&Password=" + System.Web.HttpUtility.UrlEncode(ac.FutureLoginPassword);
			string html = this.PostHtmlF(url, body);

			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);
			var errorElm = parseResult.GetElementById("ErrorMessageArea");
			if (errorElm != null)
				throw new LoginException(errorElm.TextContent);

			if (html.Contains("<title>システムメンテナンス</title>"))
				throw new LoginException("先物サイトのログインに失敗しました。(ただいまメンテナンス中です)");

			this.FutureIsReady = true;
			return true;
		}

		/// <summary>
		/// Fills BrokerGengetuManager.infos with contract months for the four futures kinds listed.
		/// For each list id it reads the table in table_1 and skips the header row. It takes the
		/// code from the sc= parameter in cell 9 and the month from the second &lt;br&gt;-separated
		/// part of cell 0. Afterwards every list is sorted, and the two 日経平均 lists are passed
		/// together to GengetuManager.Sort.
		/// </summary>
		public override void GetGengetu()
		{
			Dictionary<int, FutureKind> dicKub = new Dictionary<int, FutureKind>() {
				{1, FutureKind.日経平均先物},
				{2, FutureKind.日経平均先物ミニ},
				{3, FutureKind.TOPIX先物},
				{6, FutureKind.グロース250先物},
			};

			foreach (KeyValuePair<int, FutureKind> kvp in dicKub)
			{
				string url = this.MakeFutureUri($"FutureSymbolList/FTSYMB90?id={kvp.Key}");
				string html = this.GetHtmlF(url);

				var parser = new HtmlParser();
				var doc = parser.ParseDocument(html);
				var div = doc.GetElementById("table_1");
				if (div != null)
				{
					var table = div.QuerySelector("table");
					if (table != null)
					{
						var alltr = table.QuerySelectorAll(":scope > tbody > tr");
						foreach (var tr in alltr)
						{
							if (tr != alltr.First())
							{
								string code = "";

								var tds = tr.QuerySelectorAll(":scope > td");

								Match m = Regex.Match(tds[9].InnerHtml, @"sc=(\d*)&");
								if (m.Success)
								{
									code = m.Groups[1].ToString();
								}

								string name = "";
								var namedtss = tds[0].InnerHtml.Split(new string[] { "<br>" },
									StringSplitOptions.None);
								// The part must start with four digits YYMM, which become 20YY/MM;
								// a shorter part makes Substring throw. Rows missing either the
								// code or the month are skipped.
								if (namedtss.Count() >= 2)
								{
									name = "20" + namedtss[1].Substring(0, 2) + "/" +
										namedtss[1].Substring(2, 2);
								}

								if (code != "" && name != "")
								{
									BrokerGengetuManager.infos[kvp.Value].Add(new GengetuInfo.GengetuItem()
									{
										Code = code,
										Name = name
									});
								}
							}
						}
					}
				}
			}

			// Sorting runs over every kind in infos, not only the four fetched here.
			foreach (KeyValuePair<FutureKind, GengetuInfo> n in BrokerGengetuManager.infos)
			{
				n.Value.Items.Sort((x, y) => new GengetuManager.GengetuComparer().Compare(x, y));
			}

			GengetuManager.Sort(BrokerGengetuManager.infos[FutureKind.日経平均先物], BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ]);
		}

		/// <summary>
		/// Reads the futures margin summary. For each label, the first tr in any remain-money div
		/// whose text contains the label supplies its second td, trimmed and without 円, stored
		/// under the prefixed name on the right. Labels that are not found are simply absent from
		/// the result.
		/// </summary>
		public override SummaryCollection GetFutureSummary()
		{
			var summaryCollection = new SummaryCollection(ItemKind.Future);

			string url = this.MakeFutureUri("RemainMoney/DPSUMM90");
			string html = this.GetHtmlF(url);
			var parser = new HtmlParser();
			var doc = parser.ParseDocument(html);

			var divs = doc.GetElementsByClassName("remain-money");

			var names = new Dictionary<string, string> {
				{ "取引余力", "先物 取引余力" },
				{ "振替可能額", "先物 振替可能額" },
				{ "有効証拠金", "先物 有効証拠金" },
				{ "最低維持証拠金", "先物 最低維持証拠金" },
				{ "先物合計", "先物 建玉上限 先物合計" },
			};
			foreach (KeyValuePair<string, string> kv in names)
			{
				bool found = false;
				foreach (IElement div in divs)
				{
					foreach (IElement tr in div.QuerySelectorAll("tr"))
					{
						if (tr.TextContent.Contains(kv.Key))
						{
							IHtmlCollection<IElement> tds = tr.QuerySelectorAll("td");
							summaryCollection[kv.Value] = tds[1].TextContent.Replace("円", "").Trim();
							found = true;
							break;
						}
					}

					if (found)
						break;
				}
			}

			return summaryCollection;
		}

		/// <summary>
		/// Fetches one page of up to 300 futures orders as JSON and maps each row onto Order. A
		/// reply that fails to deserialize, or deserializes to null, yields an empty collection
		/// rather than an error. Rows whose SecurityType is not one of the four mapped codes are
		/// skipped.
		/// </summary>
		private OrderCollection GetFutureOrders(GetOrderType orderType)
		{
			var orderCollection = new OrderCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン, ItemKind.Future);

			string url = this.MakeFutureUri("OrderView/GetActiveOrderData");

			Hashtable ht = new Hashtable();
			ht["page"] = "1";
			// Only page 1 is requested, so orders beyond the 300th are not returned.
			ht["rows"] = "300";
			ht["sort"] = "Day";
			ht["order"] = "asc";

			string html = this.PostHtmlF(url, ht);

			// Local handling converts the Day timestamps to local time before they become
			// OrderDate.
			var param = new Newtonsoft.Json.JsonSerializerSettings
			{
				DateTimeZoneHandling = Newtonsoft.Json.DateTimeZoneHandling.Local
			};

			JsonOrder.Root jsonParsed;
			try
			{
				jsonParsed = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonOrder.Root>(html, param);
			}
			catch
			{
				return orderCollection;
			}

			if (jsonParsed == null)
				return orderCollection;

			foreach (var row in jsonParsed.rows)
			{
				// 有効注文のみの場合は取消・失効済みを除外
				if (orderType == GetOrderType.Enable && (row.StateDetailText.data == "28" || row.StateDetailText.data == "4"))
					continue;

				FutureKind fk = FutureKind.なし;
				if (row.SecurityType.data == 101)
				{
					fk = FutureKind.日経平均先物;
				}
				else if (row.SecurityType.data == 901)
				{
					fk = FutureKind.日経平均先物ミニ;
				}
				else if (row.SecurityType.data == 107)
				{
					fk = FutureKind.TOPIX先物;
				}
				else if (row.SecurityType.data == 154)
				{
					fk = FutureKind.グロース250先物;
				}
				else
					continue;

				Order o = new Order();

				o.BrokerType = baseBrokerManager.BrokerTypeArgument.岡三オンライン;
				o.ItemKind = ItemKind.Future;
				o.BaibaiKbn = BaibaiKbn.先物;

				o.OrderNumber = row.OrderID;

				o.OrderStatus = row.StateDetailText.dispData.Replace("<br/>", " ");

				// Stop orders are recognised from the status text. The trigger text gives the
				// direction (≦ for 以下, ≧ for 以上), and its first run of digits, commas and dots
				// becomes StopTriggerPrice, so ≦ 38000 gives 38000.
				if (o.OrderStatus.Contains("逆指値"))
				{
					o.OrderKind = OrderKind.逆指値;
					o.Description = row.TriggerText.dispData.Replace("<br />", " ");

					if (row.TriggerText.dispData.Contains("≦"))
					{
						o.StopTriggerDir = StopTriggerDir.以下;
					}
					else if (row.TriggerText.dispData.Contains("≧"))
					{
						o.StopTriggerDir = StopTriggerDir.以上;
					}

					Match m = Regex.Match(row.TriggerText.dispData, @"((\d|,|\.)+)");
					if (m.Success)
					{
						o.StopTriggerPrice = m.Groups[1].ToString().ToDecimal();
					}
				}
				else
					o.OrderKind = OrderKind.通常;

				o.FutureKind = fk;
				o.Name = fk.ToString();

				// The month code is the digits after '/>' in the symbol HTML; its first four
				// characters YYMM become 20YY/MM in Code, while Name holds the FutureKind name.
				Match ma = Regex.Match(row.Symbol.dispData, @"/>(\d*)");
				if (ma.Success)
				{
					string name = ma.Groups[1].ToString();
					o.Code = "20" + name.Substring(0, 2) + "/" +
						name.Substring(2, 2);
				}

				// CashMargin 2 means a new position and any other value a repayment. For Side, 2
				// is buy and 1 is sell; other values leave Side unset.
				if (row.CashMargin.data == 2)
					o.OpenClose = OpenClose.新規;
				else
					o.OpenClose = OpenClose.返済;

				if (row.Side.data == 2)
					o.Side = Side.買;
				else if (row.Side.data == 1)
					o.Side = Side.売;

				o.OrderDate = row.Day.data;

				// The double quantity is truncated to uint. When Qty is zero or less, RecvQty is
				// used instead.
				if (row.Qty.data > 0)
					o.Qty = (uint)row.Qty.data;
				else
					o.Qty = (uint)row.RecvQty.data;

				// TotalContractQty comes from the digits after '/>' in Qty's display HTML, not
				// from a numeric field.
				Match match = Regex.Match(row.Qty.dispData, @"/>(\d*)");
				if (match.Success)
				{
					o.TotalContractQty = match.Groups[1].ToString().ToUint();
				}

				o.ContractAvePrice = row.ExecAvgPrice.data;

				// Limit-type texts are tested first: FAK and FOK, then 不成 and 引指, with plain 指値 as
				// the fallback; the price is the first number set off by whitespace. Market texts
				// map to FAK成行, FOK成行 or 成行, and 引成 is checked last. Text matching none of these
				// leaves OrderCondition at its default.
				if (row.OrdTypeText.dispData.Contains("指値") || row.OrdTypeText.dispData.Contains("不成") || row.OrdTypeText.dispData.Contains("引指"))
				{
					if (row.OrdTypeText.dispData.Contains("FAK"))
					{
						o.OrderCondition = OrderCondition.FAK指値;
					}
					else if (row.OrdTypeText.dispData.Contains("FOK"))
					{
						o.OrderCondition = OrderCondition.FOK指値;
					}
					else if (row.OrdTypeText.dispData.Contains("不成"))
					{
						o.OrderCondition = OrderCondition.不成;
					}
					else if (row.OrdTypeText.dispData.Contains("引指"))
					{
						o.OrderCondition = OrderCondition.引指;
					}
					else
					{
						o.OrderCondition = OrderCondition.指値;
					}

					Match m = Regex.Match(row.OrdTypeText.dispData, @"\s((\d|,|\.)*)\s");
					if (m.Success)
					{
						o.Price = m.Groups[1].ToString().ToDecimal();
					}
				}
				else if (row.OrdTypeText.dispData.Contains("成行"))
				{
					if (row.OrdTypeText.dispData.Contains("FAK"))
					{
						o.OrderCondition = OrderCondition.FAK成行;
					}
					else if (row.OrdTypeText.dispData.Contains("FOK"))
					{
						o.OrderCondition = OrderCondition.FOK成行;
					}
					else
					{
						o.OrderCondition = OrderCondition.成行;
					}
				}
				else if (row.OrdTypeText.dispData.Contains("引成"))
				{
					o.OrderCondition = OrderCondition.引成;
				}

				o.DispBaibaiKbn = Definitions.DefinitionUtil.GetDispBaibaiKbn(o.BaibaiKbn, o.OpenClose, o.Side);

				orderCollection.Add(o);
			}
			return orderCollection;
		}

		public override OrderCollection GetFutureAllOrders()
		{
			return GetFutureOrders(GetOrderType.All);
		}

		public override OrderCollection GetFutureEnableOrders()
		{
			return GetFutureOrders(GetOrderType.Enable);
		}

		/// <summary>
		/// Futures cancellation needs no preparation; FuturePostCancelOrder ignores the body passed
		/// to it and builds its own.
		/// </summary>
		public string FuturePreCancelOrder(Order order)
		{
			return "";
		}

		/// <summary>
		/// Cancels a futures order with two posts to the same DRCANC02 address: the first sends a
		/// JSON value naming the order, the second sends the trade password and the cancel button.
		/// Only the second reply is checked, and any text from FutureCheckError becomes
		/// CancelOrderException.
		/// </summary>
		public string FuturePostCancelOrder(Order order, string reqBody)
		{
			string url = this.MakeFutureUri("OrderCancel/DRCANC02");

			// valueJson is the JSON text URL-encoded into a form field; basketId is sent as JSON
			// null.
			dynamic d = new Codeplex.Data.DynamicJson();
			d.id = order.OrderNumber;
			d.fromView = "DRLIST90";
			d.tagId = "0";
			d.basketId = null;
			reqBody = "valueJson=" + HttpUtility.UrlEncode(d.ToString());

			string html = this.PostHtmlF(url, reqBody);

			// 取引パスワード入力
			AccountSetting ac = this.AccountSettingGetFunc();
			Hashtable ht = new Hashtable();
			ht["CurrentTabId"] = "1";
			ht["TradingPassword"] = HttpUtility.UrlEncode(ac.FutureTradePassword);
			ht["IsDRCANC02"] = "True";
			ht["btnCancel"] = HttpUtility.UrlEncode("注文取消"); // 注文取消ボタン
			ht["ChartType"] = "1m";

			reqBody = ht.MakeQueryString();
			html = this.PostHtmlF(url, reqBody);

			// エラーチェック
			string error = this.FutureCheckError(html);
			if (error != "")
				throw new CancelOrderException(error);

			return "";
		}

		/// <summary>
		/// Corrects a futures order. DRREPL01 is opened with the order id, the hidden inputs of the
		/// returned page are carried over, the quantity and price fields are overwritten, and the
		/// confirmation is posted. The trade password then goes alone to DRREPL02, whose reply must
		/// carry the completion title. Errors at either step, or a page without a form, raise
		/// CorrectOrderException.
		/// </summary>
		public String FutureCorrectOrder(baseBrokerManager.CorrectOrderArgument arg)
		{
			string url = this.MakeFutureUri("OrderReplace/DRREPL01");

			dynamic d = new Codeplex.Data.DynamicJson();
			d.id = arg.Order.OrderNumber;
			d.fromView = "DRLIST90";
			d.tagId = "0";
			d.basketId = null;
			string reqBody = "valueJson=" + HttpUtility.UrlEncode(d.ToString());

			string html = this.PostHtmlF(url, reqBody);

			// 注文訂正開始
			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);

			var form = parseResult.QuerySelector("form");

			// 現在の情報を引き継いで、最後の変更送信を行う
			Hashtable ht = new Hashtable();

			// form
			if (form != null)
			{
				// Hidden inputs are gathered from the whole page, not just the form, and only
				// those with both a name and a value are kept.
				var formInputNodes = parseResult.QuerySelectorAll("input[type='hidden']");
				foreach (var e in formInputNodes)
				{
					// 現在値
					if (e.GetAttribute("name") != null && e.GetAttribute("value") != null)
					{
						ht[e.GetAttribute("name")] = e.GetAttribute("value");
					}
				}

				// button
				ht["CurrentTabId"] = "1";

				// 数量や値段を指定
				if (arg.Order.CorrectQty != 0u && arg.Order.Qty != 0u && arg.Order.Qty != arg.Order.CorrectQty)
				{
					//一部数量訂正
					ht["OrderQuantityReduce"] = arg.Order.CorrectQty.ToString();
				}
				else
				{
					// This branch runs unless both quantities are non-zero and differ. With Qty 5
					// and CorrectQty 3 the branch above sent 3; with CorrectQty 0 or 5 the current
					// 5 is sent here.
					ht["OrderQuantityReduce"] = arg.Order.Qty.ToString();
				}

				// 金額
				if (arg.Order.OrderKind == OrderKind.通常)
				{
					// Normal orders with these six conditions send type 2 and the new price; other
					// normal conditions send only the conditional price. Stop orders take market
					// or limit from CorrectNariyukiOrSasine, pair it with an expire type, and send
					// the new trigger and order prices.
					if (arg.Order.OrderCondition == OrderCondition.指値 || arg.Order.OrderCondition == OrderCondition.成行 ||
						arg.Order.OrderCondition == OrderCondition.FAK指値 || arg.Order.OrderCondition == OrderCondition.FAK成行 ||
						arg.Order.OrderCondition == OrderCondition.FOK指値 || arg.Order.OrderCondition == OrderCondition.FOK成行)
					{
						ht["OrderTypeNormal"] = "2"; //指値

						ht["OrderPriceNormal"] = arg.Order.CorrectPrice.ToString();
					}
					else
					{
						ht["OrderPriceConditional"] = arg.Order.CorrectPrice.ToString();
					}
				}
				else // 逆指値
				{
					if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
					{
						ht["OrderTypeStopOrStoploss"] = "1"; //成行
						ht["OrderExpireType"] = "2";
					}
					else
					{
						ht["OrderTypeStopOrStoploss"] = "2"; //指値
						ht["OrderExpireType"] = "1";
					}

					ht["ConditionPriceStopOrStoploss"] = arg.Order.CorrectStopTriggerPrice.ToString();
					ht["OrderPriceStopOrStoploss"] = arg.Order.CorrectPrice.ToString();
				}

				// 変更ボタン
				ht["OrderReplaceButton"] = HttpUtility.UrlEncode("訂正確認"); // 注文訂正ボタン

				reqBody = ht.MakeQueryString();
				html = this.PostHtmlF(url, reqBody);

				// エラーチェック
				string error = this.FutureCheckError(html);
				if (error != "")
					throw new CorrectOrderException(error);

				// 訂正パスワード入力
				AccountSetting ac = this.AccountSettingGetFunc();
				// Clearing the table makes the password the only field posted to DRREPL02.
				ht.Clear();
				ht["TradingPassword"] = HttpUtility.UrlEncode(ac.FutureTradePassword);

				reqBody = ht.MakeQueryString();
				url = MakeFutureUri("OrderReplace/DRREPL02");
				html = this.PostHtmlF(url, reqBody);

				if (!html.Contains("<title>先物取引\u3000訂正注文完了</title>"))
					throw new CorrectOrderException("パスワード入力ページでエラーが発生しました。");

				// エラーチェック
				error = this.FutureCheckError(html);
				if (error != "")
					throw new CorrectOrderException(error);
			}
			else
			{
				throw new CorrectOrderException("注文情報取得ページでエラーが発生しました。");
			}

			return "";
		}

		/// <summary>
		/// Returns the futures page's error text, or an empty string when there is none. A title
		/// containing エラー発生 yields the first h2 text or a generic message; otherwise the trimmed
		/// ErrorMessageArea text is used. Callers treat any non-empty result as a failure.
		/// </summary>
		public string FutureCheckError(string html)
		{
			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);
			var title = parseResult.QuerySelector("title");
			// エラー
			if (title != null && title.TextContent.Contains("エラー発生"))
			{
				var h2 = parseResult.QuerySelector("h2");
				if (h2 != null)
				{
					return h2.TextContent;
				}
				else
					return "エラーが発生しました";
			}
			else
			{
				var errorElm = parseResult.GetElementById("ErrorMessageArea");
				if (errorElm == null)
					return "";
				return errorElm.TextContent.Trim();
			}
		}

		/// <summary>
		/// Places a futures order: a new one when called with only o, a repayment when called with
		/// only position. The entry page is DROPEN01 for new orders and DRCLOS01 for repayments.
		/// Its hidden inputs are carried into the order form, the control type, side, price, expiry
		/// and time-trigger fields are set, and the form is posted back to the same address. The
		/// confirmation page's hidden inputs plus the trade password then go to DROPEN02 or
		/// DRCLOS02, and that reply must carry the completion title.
		/// </summary>
		private string FutureOrder(baseBrokerManager.CommandOpenOrder.InputOrder o, Position position)
		{
			bool isOpen = (o != null);
			baseBrokerManager.CommandOpenOrder.InputOrder order = o;

			// For a repayment the order is derived from the position by MakeCloseOrder, so order
			// is non-null from here on.
			if (position != null)
			{
				var io = new baseBrokerManager.CommandCloseOrder.InputCloseOrder();
				baseBrokerManager.CommandCloseOrder.MakeCloseOrder(io, position);
				order = io;
			}

			// 買い=2 売り=1
			int side = (order.Side == Side.売 ? 1 : 2);

			string url;
			string html;
			string reqBody;
			if (isOpen)
			{
				url = this.MakeFutureUri($"Order/DROPEN01?sc={order.GengetuCode}&side={side}");
				html = this.GetHtmlF(url);
			}
			else
			{
				url = this.MakeFutureUri("OrderReverse/DRCLOS01");

				dynamic d = new Codeplex.Data.DynamicJson();
				d.type = "1"; // 先物
				d.symbol = position.GengetuCode;
				// The JSON side is the opposite code of the order's side: a sell close order (side
				// 1) sends 2, and any other sends 1.
				d.side = $"{(side == 1 ? 2 : 1)}";
				d.price = "NONE";
				d.id = "NONE";
				d.fromView = "DRPOST90";
				reqBody = "valueJson=" + HttpUtility.UrlEncode(d.ToString());

				html = this.PostHtmlF(url, reqBody);
			}

			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);
			var form = parseResult.QuerySelector("form");

			// 現在の情報を引き継いで、最後の発注を行う
			Hashtable ht = new Hashtable();

			if (form != null)
			{
				// Hidden inputs are read from the whole page, and only those with both a name and
				// a value are carried over. The page's own values are therefore resent together
				// with the fields set below.
				var formInputNodes = parseResult.QuerySelectorAll("input[type='hidden']");
				foreach (var e in formInputNodes)
				{
					// 現在値
					if (e.GetAttribute("name") != null && e.GetAttribute("value") != null)
					{
						ht[e.GetAttribute("name")] = e.GetAttribute("value");
					}
				}

				// 発注
				if (isOpen)
				{
					// 情報取得ここから

					int t = 0;
					// Control type is 1 for the six plain conditions on a normal order, 2 for
					// other normal conditions such as 不成, 引成 or 引指, and 3 for any stop order. The
					// type also picks the suffix (Normal, Conditional, StopOrStopLoss) of the
					// side, price, expire and time-trigger field names.
					if (order.OrderKind == OrderKind.通常)
					{
						if (order.OrderCondition == OrderCondition.指値 || order.OrderCondition == OrderCondition.成行 || order.OrderCondition == OrderCondition.FAK指値 || order.OrderCondition == OrderCondition.FAK成行 ||
							order.OrderCondition == OrderCondition.FOK指値 || order.OrderCondition == OrderCondition.FOK成行)
						{
							// 通常
							t = 1;
						}
						else
						{
							t = 2;
						}
					}
					else
					{ // 逆指値
						t = 3;
					}

					// 通常注文=1 発注条件=2 逆指値=3
					ht["ControlType"] = t.ToString();

					ht["OrderQuantity"] = order.Qty.ToString();

					string directkey = "SideNormal";
					if (t == 2)
						directkey = "SideConditional";
					else if (t == 3)
						directkey = "SideStopOrStopLoss";

					ht[directkey] = side.ToString();

					// Type 1 sends order type 1 for market-type conditions and 2 otherwise, with
					// Price in both cases. Type 2 sends a type code only for 不成, 引成 and 引指. Type 3
					// sends 1 or 2 according to IsNari.
					if (t == 1)
					{
						if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
						{
							ht["OrderTypeNormal"] = "1";
							ht["OrderPriceNormal"] = order.Price.ToString();
						}
						else
						{
							ht["OrderTypeNormal"] = "2"; //指値
							ht["OrderPriceNormal"] = order.Price.ToString();
						}
					}
					else if (t == 2)
					{
						if (order.OrderCondition == OrderCondition.不成)
						{
							ht["OrderTypeConditional"] = "6";
						}
						else if (order.OrderCondition == OrderCondition.引成)
						{
							ht["OrderTypeConditional"] = "18";
						}
						else if (order.OrderCondition == OrderCondition.引指)
						{
							ht["OrderTypeConditional"] = "19";
						}

						ht["OrderPriceConditional"] = order.Price.ToString();
					}
					else
					{
						if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
						{
							ht["OrderTypeStopOrStoploss"] = "1"; //成行
						}
						else
						{
							ht["OrderTypeStopOrStoploss"] = "2"; //指値
						}

						ht["OrderPriceStopOrStoploss"] = order.Price.ToString();
					}

					// The expire value is 1 for 指値 and 不成, 0-2 for the FAK conditions and 引成/引指,
					// 0-3 for the FOK conditions, and the initial 1 for anything else, such as 成行.
					// The detail value is always 0-4.
					string orderCondition = "1"; // 指値

					if (order.OrderCondition == OrderCondition.指値 || order.OrderCondition == OrderCondition.不成)
					{
						orderCondition = "1";
					}
					else if (order.OrderCondition == OrderCondition.FAK指値 || order.OrderCondition == OrderCondition.FAK成行 || order.OrderCondition == OrderCondition.引成 || order.OrderCondition == OrderCondition.引指)
					{
						orderCondition = "0-2";
					}
					else if (order.OrderCondition == OrderCondition.FOK指値 || order.OrderCondition == OrderCondition.FOK成行)
					{
						orderCondition = "0-3";
					}

					string dircExpireTermKey = "ExpireNormal";
					if (t == 2)
						dircExpireTermKey = "ExpireConditional";
					else if (t == 3)
						dircExpireTermKey = "ExpireStopOrStopLoss";
					ht[dircExpireTermKey] = orderCondition;

					string dircExpireTermDetailKey = "ExpireDetailNormal";
					if (t == 2)
						dircExpireTermDetailKey = "ExpireDetailConditional";
					else if (t == 3)
					{
						dircExpireTermDetailKey = "ExpireDetailStopOrStopLoss";
					}

					ht[dircExpireTermDetailKey] = "0-4";

					// Time-trigger fields are filled with fixed values for types 1 and 3 only, so
					// type 2 sends none. Type 3 also sends the stop trigger price.
					if (t == 1)
					{
						ht["TimeTriggerOrderExistNormalFlg"] = "";
						ht["TimeTriggerDateNormal"] = "20220707";
						ht["TimeTriggerUsePresetTimeNormal"] = "True";
						ht["TimeTriggerSelectedPresetTimeNormal"] = "1512";
						ht["TimeTriggerHourNormal"] = "";
						ht["TimeTriggerMinuteNormal"] = "";
						ht["TimeTriggerExistReorderNormal"] = "False";
						ht["TimeTriggerReorderPriceNormal"] = "";
					}
					else if (t == 3)
					{
						ht["TimeTriggerOrderExistStopOrStopLossFlg"] = "";
						ht["TimeTriggerDateStopOrStopLoss"] = "20220707";
						ht["TimeTriggerUsePresetTimeStopOrStopLoss"] = "True";
						ht["TimeTriggerSelectedPresetTimeStopOrStopLoss"] = "1512";
						ht["TimeTriggerHourStopOrStopLoss"] = "";
						ht["TimeTriggerMinuteStopOrStopLoss"] = "";
						ht["TimeTriggerExistReorderStopOrStopLoss"] = "False";
						ht["TimeTriggerReorderPriceStopOrStopLoss"] = "";
						ht["StopOrStoplossType"] = "9";
						ht["StopConditionSymbolCode"] = "";
						ht["StopConditionSymbolName"] = "";
						ht["ConditionPriceStopOrStoploss"] = order.StopTriggerPrice.ToString();
					}

					ht["Portfolio"] = "2"; // ポートフォリオ=2
					ht["Basket"] = "3"; // バスケット=3
					ht["PortfolioName"] = HttpUtility.UrlEncode("指定なし");
					ht["hidPortfolioId"] = "";
					ht["BasketName"] = "";

					ht["btnOrder"] = "dummy"; // 注文ボタン

					reqBody = ht.MakeQueryString();
					// This post goes to the entry URL itself, DROPEN01 with its sc and side query.
					html = this.PostHtmlF(url, reqBody);

					string error = this.FutureCheckError(html);
					if (error != "")
						throw new OpenOrderException(error);

					// 取引パスワード入力ここから
					parseResult = parser.ParseDocument(html);
					form = parseResult.QuerySelector("form");

					// 現在の情報を引き継いで、最後の発注を行う
					ht.Clear();
					// With the table cleared, the password post carries only this page's hidden
					// inputs and TradingPassword; a page without a form ends the order with an
					// exception.
					if (form != null)
					{
						formInputNodes = parseResult.QuerySelectorAll("input[type='hidden']");
						foreach (var e in formInputNodes)
						{
							// 現在値
							if (e.GetAttribute("name") != null && e.GetAttribute("value") != null)
							{
								ht[e.GetAttribute("name")] = e.GetAttribute("value");
							}
						}
					}
					else
						throw new OpenOrderException("注文入力ページ取得エラー");

					// 取引パスワードを入力
					AccountSetting ac = this.AccountSettingGetFunc();
					ht["TradingPassword"] = HttpUtility.UrlEncode(ac.FutureTradePassword);

					reqBody = ht.MakeQueryString();
					url = this.MakeFutureUri("Order/DROPEN02");
					html = this.PostHtmlF(url, reqBody);

					// 新規注文完了ページ
					if (!html.Contains("<title>先物取引\u3000新規注文完了</title>"))
						throw new OpenOrderException("パスワード入力ページでエラーが発生しました。");

					error = this.FutureCheckError(html);
					if (error != "")
						throw new OpenOrderException(error);
				}
				else
				{
					// 情報取得ここから

					int controlType = 1;

					if (order.OrderKind == OrderKind.通常)
					{
						if (order.OrderCondition == OrderCondition.指値 || order.OrderCondition == OrderCondition.成行 || order.OrderCondition == OrderCondition.FAK指値 || order.OrderCondition == OrderCondition.FAK成行 ||
							order.OrderCondition == OrderCondition.FOK指値 || order.OrderCondition == OrderCondition.FOK成行)
						{
							// 通常
							controlType = 1;
						}
						else
						{
							controlType = 2;
						}
					}
					else
					{ // 逆指値
						controlType = 3;
					}

					// 通常注文=1 発注条件=2 逆指値=3
					ht["ControlType"] = controlType.ToString();

					int orderByType = 0;
					// The cast holds because order was replaced by the InputCloseOrder built from
					// the position.
					OrderPriorityForInput priority = ((baseBrokerManager.CommandCloseOrder.InputCloseOrder)order).OrderPriority;
					// A chosen priority becomes OrderByType 1, 3 or 4. Any other priority means
					// lots are picked one by one, and OrderByType stays 0.
					if (priority == OrderPriorityForInput.建日古い順)
					{
						orderByType = 1;
					}
					else if (priority == OrderPriorityForInput.単価益順)
					{
						orderByType = 3;
					}
					else if (priority == OrderPriorityForInput.単価損順)
					{
						orderByType = 4;
					}
					else
					{
						// 建玉を個別に指定
						var details = parseResult.GetElementById("tbl_Details");
						if (details == null)
							throw new CloseOrderException("返済建玉一覧のパースに失敗しました。");

						var detailRows = details.QuerySelectorAll("tr");
						int holdIndex = 0;
						foreach (var row in detailRows)
						{
							if (row != detailRows.First())
							{
								var cells = row.QuerySelectorAll(":scope > td");
								DateTime tradeDate = DateTime.Parse(cells[0].TextContent);
								decimal holdPrice = cells[1].TextContent.Replace("円", "").Replace("p", "").Trim().ToDecimal();
								ht[$"HidHoldQty{holdIndex}"] = "0";
								foreach (Position.InputOrder.OpenInterest oi in position.InputOrders[0].OpenInterests)
								{
									if (oi.TradeDate.Date == tradeDate.Date && oi.Price == holdPrice)
									{
										ht[$"HidHoldQty{holdIndex}"] = oi.OrderQty.ToString();
										break;
									}
								}
								holdIndex++;
							}
						}
					}

					ht["OrderByType"] = $"{orderByType}";

					ht["OrderReverseQuantity"] = order.Qty.ToString();
					// The total is what remains unordered: Qty 10 with 3 already ordered sends 7.
					ht["OrderReverseTotalQuantity"] = (position.Qty - position.OrderedQty).ToString();

					string directkey = "SideNormal";
					if (controlType == 2)
						directkey = "SideConditional";
					else if (controlType == 3)
						directkey = "SideStopOrStopLoss";

					ht[directkey] = side.ToString();

					if (controlType == 1)
					{
						if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
						{
							ht["OrderTypeNormal"] = "1";
							ht["OrderPriceNormal"] = order.Price.ToString();
						}
						else
						{
							ht["OrderTypeNormal"] = "2"; //指値
							ht["OrderPriceNormal"] = order.Price.ToString();
						}
					}
					else if (controlType == 2)
					{
						if (order.OrderCondition == OrderCondition.不成)
						{
							ht["OrderTypeConditional"] = "6";
						}
						else if (order.OrderCondition == OrderCondition.引成)
						{
							ht["OrderTypeConditional"] = "18";
						}
						else if (order.OrderCondition == OrderCondition.引指)
						{
							ht["OrderTypeConditional"] = "19";
						}

						ht["OrderPriceConditional"] = order.Price.ToString();
					}
					else
					{
						if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
						{
							ht["OrderTypeStopOrStoploss"] = "1"; //成行
						}
						else
						{
							ht["OrderTypeStopOrStoploss"] = "2"; //指値
						}
						ht["OrderPriceStopOrStoploss"] = order.Price.ToString();
					}

					string orderCondition = "1"; // 指値

					if (order.OrderCondition == OrderCondition.指値 || order.OrderCondition == OrderCondition.不成)
					{
						orderCondition = "1";
					}
					else if (order.OrderCondition == OrderCondition.FAK指値 || order.OrderCondition == OrderCondition.FAK成行 || order.OrderCondition == OrderCondition.引成 || order.OrderCondition == OrderCondition.引指)
					{
						orderCondition = "0-2";
					}
					else if (order.OrderCondition == OrderCondition.FOK指値 || order.OrderCondition == OrderCondition.FOK成行)
					{
						orderCondition = "0-3";
					}
					string directKey = "ExpireNormal"; ;
					if (controlType == 2)
					{
						directKey = "ExpireConditional";
					}
					else if (controlType == 3)
					{
						directKey = "ExpireStopOrStopLoss";
					}
					ht[directKey] = orderCondition;

					string dirctExpiretDetailKey = "ExpireDetailNormal";
					if (controlType == 2)
					{
						dirctExpiretDetailKey = "ExpireDetailConditional";
					}
					else if (controlType == 3)
					{
						dirctExpiretDetailKey = "ExpireDetailStopOrStopLoss";
					}

					ht[dirctExpiretDetailKey] = "0-4";

					if (controlType == 1)
					{
						ht["TimeTriggerOrderExistNormalFlg"] = "";
						ht["TimeTriggerDateNormal"] = "20220707";
						ht["TimeTriggerUsePresetTimeNormal"] = "True";
						ht["TimeTriggerSelectedPresetTimeNormal"] = "1512";
						ht["TimeTriggerHourNormal"] = "";
						ht["TimeTriggerMinuteNormal"] = "";
						ht["TimeTriggerExistReorderNormal"] = "False";
						ht["TimeTriggerReorderPriceNormal"] = "";
					}
					else if (controlType == 3)
					{
						ht["TimeTriggerOrderExistStopOrStopLossFlg"] = "";
						ht["TimeTriggerDateStopOrStopLoss"] = "20220707";
						ht["TimeTriggerUsePresetTimeStopOrStopLoss"] = "True";
						ht["TimeTriggerSelectedPresetTimeStopOrStopLoss"] = "1512";
						ht["TimeTriggerHourStopOrStopLoss"] = "";
						ht["TimeTriggerMinuteStopOrStopLoss"] = "";
						ht["TimeTriggerExistReorderStopOrStopLoss"] = "False";
						ht["TimeTriggerReorderPriceStopOrStopLoss"] = "";
						ht["StopOrStoplossType"] = "9";
						ht["StopConditionSymbolCode"] = "";
						ht["StopConditionSymbolName"] = "";
						ht["ConditionPriceStopOrStoploss"] = order.StopTriggerPrice.ToString();
					}

					ht["Portfolio"] = "2"; // ポートフォリオ=2
					ht["Basket"] = "3"; // バスケット=3
					ht["PortfolioName"] = HttpUtility.UrlEncode("指定なし");
					ht["hidPortfolioId"] = "";
					ht["BasketName"] = "";

					ht["btnOrder"] = "dummy"; // 注文ボタン

					reqBody = ht.MakeQueryString();
					// Posted back to DRCLOS01, the address the entry page came from.
					html = this.PostHtmlF(url, reqBody);

					// エラーチェック
					string error = this.FutureCheckError(html);
					if (error != "")
						throw new CloseOrderException(error);

					// 取引パスワード入力ここから
					parseResult = parser.ParseDocument(html);
					form = parseResult.QuerySelector("form");

					// 現在の情報を引き継いで、最後の発注を行う
					ht.Clear();
					if (form != null)
					{
						formInputNodes = parseResult.QuerySelectorAll("input[type='hidden']");
						foreach (var e in formInputNodes)
						{
							// 現在値
							if (e.GetAttribute("name") != null && e.GetAttribute("value") != null)
							{
								ht[e.GetAttribute("name")] = e.GetAttribute("value");
							}
						}
					}
					else
						throw new CloseOrderException("注文入力ページ取得エラー");

					// 取引パスワードを入力
					AccountSetting ac = this.AccountSettingGetFunc();
					ht["TradingPassword"] = HttpUtility.UrlEncode(ac.FutureTradePassword);

					reqBody = ht.MakeQueryString();
					url = this.MakeFutureUri("OrderReverse/DRCLOS02");
					html = this.PostHtmlF(url, reqBody);

					if (!html.Contains("<title>先物取引\u3000決済注文完了</title>"))
						throw new CloseOrderException("パスワード入力ページでエラーが発生しました。");

					// エラーチェック
					error = this.FutureCheckError(html);
					if (error != "")
						throw new CloseOrderException(error);

				}
			}
			else
			{
				if (isOpen)
					throw new OpenOrderException("注文入力ページ取得エラー");
				else
					throw new CloseOrderException("注文入力ページ取得エラー");
			}

			return "";
		}

		/// <summary>
		/// Opening and closing share FutureOrder; a null position selects the new-order path.
		/// </summary>
		private String FutureOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order)
		{
			return FutureOrder(order, null);
		}

		/// <summary>
		/// A null order selects the repayment path.
		/// </summary>
		public String FutureCloseOrder(Position position)
		{
			return FutureOrder(null, position);
		}

		/// <summary>
		/// Returns an empty futures collection; no page is requested.
		/// </summary>
		public override PositionCollection GetFuturePortfolio()
		{
			return new PositionCollection(this.BrokerType, PositionCollection.PositionTypeArg.先物);
		}

		/// <summary>
		/// Logs off the futures site without checking the reply, clears FutureIsReady, and calls
		/// Clear on the contract-month manager that GetGengetu fills.
		/// </summary>
		public override bool FutureLogout()
		{
			string url = this.MakeFutureUri("Common/LogOff");
			string html = this.GetHtmlF(url);
			this.FutureIsReady = false;
			BrokerGengetuManager.Clear();
			this.TraceInformation("岡三オンライン証券先物サイトからログアウトしました。");
			return true;
		}

		public override OrderCollection GetAllOrders()
		{
			return GetOrders(true);
		}

		public override OrderCollection GetEnableOrders()
		{
			return GetOrders(false);
		}

		/// <summary>
		/// Reads every page of the stock order list: all selects the full order list, otherwise the
		/// open-order list. The first page is fetched without stiPgNo; later pages append stiPgNo=n
		/// directly after the trailing '?'. The page count is recomputed from each page's total.
		/// </summary>
		OrderCollection GetOrders(bool all)
		{
			var ret = new OrderCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン, ItemKind.Stock);
			string url;
			if (all)
				url = MakeUri("trdStkOdrLstAction.do?");
			else
				url = MakeUri("trdStkStkLstAction.do?");
			int index = 0;
			int maxPage = 0;
			do
			{
				string target = url;
				if (index != 0)
					target = target + $"stiPgNo={index + 1}";
				string html = GetHtml(target);
				maxPage = 1;
				{
					// The first number before 件中 is the total, and pages hold 100 rows, so 250
					// gives 250/100+1 = 3 pages. A total below 1 counts as one page.
					Match m = Regex.Match(html, @"(\d*)件中", RegexOptions.Singleline);
					if (m.Success)
					{
						int totalPage = m.Groups[1].ToString().ToInt();
						if (totalPage < 1)
							totalPage = 1;
						maxPage = (totalPage / 100) + 1; //100件ごとにカウント
					}
				}

				ret.AddRange(ParseOrder(html, all));
				++index;
			} while (index < maxPage);

			// The reversal covers the whole concatenated list, so page order is reversed too.
			ret.Reverse(); //新しい順に並び直す

			return ret;
		}

		/// <summary>
		/// Parses one page of the stock order list with the HtmlNode walker. Each order spans
		/// several rows grouped by rowspan. Row 1 has the order number and the issue; row 2 has
		/// status, kind, dates, quantity, price and the correct/cancel link; an optional
		/// single-cell row describes a stop order; any remaining rows are executions. Returns an
		/// empty collection for the no-orders message or when the paging marker is missing.
		/// </summary>
		OrderCollection ParseOrder(String html, bool all)
		{
			var ret = new OrderCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン, ItemKind.Stock);
			if (all)
			{
				if (html.Contains("現在お客様の注文情報はありません。"))
				{
					return ret;
				}
			}
			else
			{
				if (html.Contains("現在お客様の未約定注文はありません。"))
				{
					return ret;
				}
			}

			// Parsing starts after the paging marker, so the first table found is the order table
			// that follows it.
			Match match = Regex.Match(html, "<td>ページ<span class=\"numpage\">(.*)", RegexOptions.Singleline);
			if (!match.Success)
			{
				return ret;
			}

			HtmlNode dom = new HtmlNode(match.Groups[1].ToString());
			HtmlNode table = dom.First("table");

			int rowspan = 0;
			{
				int loopCount = 0;
				List<HtmlNode> rows = new List<HtmlNode>();
				List<List<HtmlNode>> rowSetArr = new List<List<HtmlNode>>();
				int isRegisted = 0;

				foreach (HtmlNode row in table.EachBlock("tr"))
				{
					loopCount++;

					// The first four rows of that table are skipped.
					if (loopCount >= 5)
					{
						// At the start of each group, the rowspan of its first row sets how many
						// rows belong to it; when several tds carry the attribute, the last one
						// wins. Each row counts down and the group closes at zero, so rowspan 4
						// groups four rows.
						if (isRegisted == 0)
						{
							foreach (HtmlNode o in row.EachBlock("td"))
							{
								HtmlNode.AttrCollection attr = o.Attr;
								if (attr.ContainsKey("rowspan"))
								{
									rowspan = attr["rowspan"].ToInt();
								}
							}
							isRegisted = 1;
						}

						rows.Add(row);
						rowspan--;
						if (rowspan <= 0)
						{
							rowSetArr.Add(rows);
							isRegisted = 0;
							rows = new List<HtmlNode>();
						}
					}
				}

				foreach (List<HtmlNode> rowSet in rowSetArr)
				{
					//1行目解析
					OkasanOrder order = new OkasanOrder();
					order.BrokerType = baseBrokerManager.BrokerTypeArgument.岡三オンライン;
					order.ItemKind = ItemKind.Stock;
					// Only cells 0 and 1 of the first row are read; cell 0 gives the order number
					// as the text before its inner div.
					dynamic arrCellRow1 = rowSet[0].EachBlock("td"); //3つのセルがある
					int i = 0;
					foreach (HtmlNode cell in arrCellRow1)
					{
						switch (i)
						{
							case 0:
								{
									HtmlNode.AttrCollection attr = cell.Attr;
									if (attr.ContainsKey("rowspan"))
									{
										rowspan = attr["rowspan"].ToInt();
									}

									Match m = Regex.Match(cell.Text, @"(.*)<div", RegexOptions.Singleline);
									if (!m.Success)
									{
										break;
									}
									order.OrderNumber = m.Groups[1].ToString().Trim();
									break;
								}

							case 1:
								{
									order.Name = cell.First("a").Text.Trim();
									// The regex takes the code after migrCd= and the market text
									// after a later nbsp;. If that text contains a space, only its
									// first two characters are kept, and unknown names map to
									// Market.None.
									Regex reg = new Regex("migrCd=(.*)&amp;.*nbsp;(.*)", RegexOptions.Singleline);
									Match m = reg.Match(cell.Text);
									if (m.Success)
									{
										order.Code = m.Groups[1].ToString();
										string market = m.Groups[2].ToString().Trim();
										if (market.Contains(" "))
											market = market.Substring(0, 2);
										order.Market = DefinitionUtil.MarketNameSet.GetEnumerate(market, Market.None);
									}
									break;
								}
						}

						i++;
					}

					//2行目解析
					i = 0;
					dynamic arrCellRow2 = rowSet[1].EachBlock("td"); //6つのセルがある
					foreach (HtmlNode cell in arrCellRow2)
					{
						switch (i)
						{
							case 0:
								order.OrderStatus = cell.First("div").Text.Trim();
								break;

							case 1:
								// The span label is tested in a fixed order, so 現引 and 現渡 win over
								// the single character 信. Open/close, side and margin type are
								// read from the same text and combined into DispBaibaiKbn.
								string spanText = cell.First("span").Text;
								if (spanText.Contains("現引"))
								{
									order.BaibaiKbn = BaibaiKbn.現引;
								}
								else if (spanText.Contains("現渡"))
								{
									order.BaibaiKbn = BaibaiKbn.現渡;
								}
								else if (spanText.Contains("信"))
								{
									order.BaibaiKbn = BaibaiKbn.信用;
								}
								else if (spanText.Contains("現物"))
								{
									order.BaibaiKbn = BaibaiKbn.現物;
								}

								if (spanText.Contains("新"))
								{
									order.OpenClose = OpenClose.新規;
								}
								else if (spanText.Contains("返"))
								{
									order.OpenClose = OpenClose.返済;
								}
								else
								{
									order.OpenClose = OpenClose.なし;
								}

								if (spanText.Contains("買"))
								{
									order.Side = Side.買;
								}
								else if (spanText.Contains("売"))
								{
									order.Side = Side.売;
								}
								else
								{
									order.Side = Side.None;
								}
								order.DispBaibaiKbn = DefinitionUtil.GetDispBaibaiKbn(order.BaibaiKbn, order.OpenClose, order.Side);

								if (spanText.Contains("(制度)"))
								{
									order.MarginKbn = MarginKbn.制度;
								}
								else if (spanText.Contains("(一般)"))
								{
									order.MarginKbn = MarginKbn.一般;
								}
								else
								{
									order.MarginKbn = MarginKbn.なし;
								}

								// Custody type is read from the whole cell, not just the span;
								// with neither 特定 nor 一般 present, AzukariKbn is left unchanged.
								if (cell.Text.Contains("特定"))
								{
									order.AzukariKbn = AzukariKbn.特定;
								}
								else if (cell.Text.Contains("一般"))
								{
									order.AzukariKbn = AzukariKbn.一般;
								}
								break;

							case 2:
								string[] splitSep = new string[] { "<br/>" };
								// Half-width spaces and line breaks are removed before splitting
								// on <br/>. The first part is the order date and the second the
								// expiry, where text starting 当日注 sets Expire to the current time.
								string[] stringArr = cell.First("div").Text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Split(splitSep, StringSplitOptions.RemoveEmptyEntries);
								if (stringArr.Length >= 2)
								{
									order.OrderDate = DateTime.Parse(stringArr[0].Trim());

									if (stringArr[1].Trim().Contains("当日注"))
									{
										order.Expire = DateTime.Now;
									}
									else
									{
										order.Expire = DateTime.Parse(stringArr[1].Trim());
									}
								}
								break;

							case 3:
								string[] splitSep2 = new string[] { "<br/>" };
								// Parentheses are removed so that both parts parse as numbers. The
								// first part is the order quantity; for 現引 and 現渡 the second part
								// becomes TotalContractQty.
								string[] stringArr2 = cell.First("div").Text.Replace(" ", "").Replace("\r", "").Replace("\n", "").Replace("(", "").Replace(")", "").Split(splitSep2, StringSplitOptions.RemoveEmptyEntries);
								if (stringArr2.Length >= 2)
									order.Qty = stringArr2[0].Trim().ToUint();
								if (order.BaibaiKbn == BaibaiKbn.現引 || order.BaibaiKbn == BaibaiKbn.現渡)
									order.TotalContractQty = stringArr2[1].ToUint();
								break;

							case 4:
								string priceOrder = cell.First("td").Text.Trim();
								string price = cell.Nth("td", 3).Text.Trim();
								if (price != "")
								{
									order.LastTrade = price.ToDecimal();
								}

								// The first key found in the price text wins, in insertion order.
								// For non-market conditions the second &nbsp;-separated part is
								// the price, so 指値&nbsp;1500 gives 1500.
								Dictionary<string, OrderCondition> tmpOc = new Dictionary<string, OrderCondition>();
								tmpOc.Add("成行", OrderCondition.成行);
								tmpOc.Add("寄成", OrderCondition.寄成);
								tmpOc.Add("引成", OrderCondition.引成);
								tmpOc.Add("指値", OrderCondition.指値);
								tmpOc.Add("寄指", OrderCondition.寄指);
								tmpOc.Add("引指", OrderCondition.引指);
								tmpOc.Add("不成", OrderCondition.不成);
								tmpOc.Add("--", OrderCondition.None);
								foreach (KeyValuePair<string, OrderCondition> d in tmpOc)
								{
									if (priceOrder.Contains(d.Key))
									{
										order.OrderCondition = d.Value;
										break;
									}
								}

								if (!DefinitionUtil.OrderConditionNameSet.IsNari(order.OrderCondition))
								{
									string[] splitSep3 = new string[] { "&nbsp;" };
									string[] stringArr3 = priceOrder.Split(splitSep3, StringSplitOptions.RemoveEmptyEntries);
									if (stringArr3.Length >= 2)
									{
										order.Price = stringArr3[1].ToDecimal();
									}
								}
								break;

							case 5:
								if (cell.TagExist("a"))
								{
									// &amp; is decoded before the query string after '?' is taken;
									// PreCancelOrder and PreCorrectOrder later append it to their
									// action URLs.
									Match m = Regex.Match(cell.First("a").Attr["href"].Replace("&amp;", "&"), @"\?(.*)");
									if (m.Success)
									{
										order.CorrectCancelAddr = m.Groups[1].ToString();
									}
								}
								break;
						}

						++i;
					}
					// Defaults to a normal order; only a non-empty stop description below changes
					// that.
					order.OrderKind = OrderKind.通常;
					//3行目がある場合、逆指値か約定済み
					if (rowSet.Count >= 3)
					{
						bool isSageteihenko = false;
						int count = 0;
						//3行目を見る
						foreach (HtmlNode cell in rowSet[2].EachBlock("td"))
						{
							count++;
						}
						// A single-cell third row holds a stop-order description. Unless it says
						// the stop has already executed, the condition is read again from this
						// text. The price is then the number after 時点で, plus 引指/不成 when present,
						// with commas removed.
						if (count == 1)
						{
							//逆指値の可能性あり
							order.Description = rowSet[2].First("td").Text.Trim();
							/* 逆指値注文執行済 string 成行F時点で 成行 16,010円以上 逆指値注文執行済
							 * 通常時 
							 * 当日注文逆指値 Fは成行時限定　不成は引け条件　F16,090円時点で不成 16,010円以上
							 * 次回以降逆指値  F16,090円以下、及び16190円以上

							 * */
							if (!order.Description.Contains("逆指値注文執行済"))
							{
								if (order.Description.Contains("成行"))
								{
									order.OrderCondition = OrderCondition.成行;
								}
								else if (order.Description.Contains("引成"))
								{
									order.OrderCondition = OrderCondition.引成;
								}
								else
								{
									string updateConditionFlg = "";
									if (order.Description.Contains("引指"))
									{
										order.OrderCondition = OrderCondition.引指;
										updateConditionFlg = "引指&nbsp;";
									}
									else if (order.Description.Contains("不成"))
									{
										order.OrderCondition = OrderCondition.不成;
										updateConditionFlg = "不成&nbsp;";
									}
									else
									{
										order.OrderCondition = OrderCondition.指値;
									}
									Match m = Regex.Match(order.Description, $"時点で{updateConditionFlg}((\\d|,|\\.)*)円");
									if (m.Success)
									{
										order.Price = m.Groups[1].ToString().Replace(",", "").ToDecimal();
									}
								}

								// 逆指値
								Match fMatch = Regex.Match(order.Description, @"((\d|,|\.)*)円");
								if (fMatch.Success)
								{
									// StopTriggerPrice is the first number in the description that
									// is directly followed by 円.
									order.StopTriggerPrice = fMatch.Groups[1].ToString().ToDecimal();
								}

								Match tExpireFlag = Regex.Match(order.Description, @"(F|Y|H)+");
								if (tExpireFlag.Success)
								{
									string commandType = fMatch.Groups[1].ToString();
									if (commandType == "F")
									{
										order.OrderCondition = OrderCondition.不成;
									}
									else if (commandType == "Y")
									{
										if (order.OrderCondition == OrderCondition.成行)
										{
											order.OrderCondition = OrderCondition.寄成;
										}
										else
										{
											order.OrderCondition = OrderCondition.寄指;
										}
									}
									else if (commandType == "H")
									{
										if (order.OrderCondition == OrderCondition.成行)
										{
											order.OrderCondition = OrderCondition.引成;
										}
										else
										{
											order.OrderCondition = OrderCondition.引指;
										}
									}
								}
								// Direction defaults to 以下 when 以上 is absent.
								order.StopTriggerDir = (order.Description.Contains("以上") ? StopTriggerDir.以上 : StopTriggerDir.以下);
							}

							// Executed stop orders also keep OrderKind 逆指値, since only an empty
							// description leaves the kind as normal.
							if (order.Description != "")
							{
								order.OrderKind = OrderKind.逆指値;
							}

							isSageteihenko = true;
						}

						//4行目を見る
						int execRow = 2 + (isSageteihenko ? 1 : 0);
						// Execution rows start at index 2, or at 3 when a stop row was present.
						// Each row yields a ContractOrder from cells 1 to 3 (date/time, quantity,
						// price) and adds to the totals used for the average.
						if (rowSet.Count > execRow)
						{
							order.TotalContractQty = 0;
							decimal totalPrice = 0;
							for (int executionRow = execRow; executionRow < rowSet.Count; executionRow++)
							{
								int i2 = 0;
								Order.ContractOrder execution = new Order.ContractOrder();

								//ここから約定解析（余分な”約定済み”も処理している）
								foreach (HtmlNode j in rowSet[executionRow].EachBlock("td"))
								{
									switch (i2)
									{
										case 0:
											break;

										case 1:
											string d = j.Text.Trim();
											string matchDay = "";
											string matchTime = "";

											// A missing month/day falls back to today's, the
											// current year is always used, and the time part is
											// optional. Text that still fails to parse leaves Date
											// at its default.
											Match m = Regex.Match(d, @"(\d*/\d*)", RegexOptions.Singleline);
											if (m.Success)
											{
												if (m.Groups[1].ToString() != "")
												{
													matchDay = m.Groups[1].ToString().Trim();
												}
												else
												{
													// Nullの場合は現在時刻と同じにする
													matchDay = $"{DateTime.Now.Month:00}/{DateTime.Now.Day:00}";
												}
											}
											else
											{
												// Nullの場合は現在時刻と同じにする
												matchDay = $"{DateTime.Now.Month:00}/{DateTime.Now.Day:00}";
											}

											Match mToday = Regex.Match(d, @"(\d*:\d*:\d*)", RegexOptions.Singleline);
											if (mToday.Success && mToday.Groups[1].ToString() != "")
											{
												matchTime = mToday.Groups[1].ToString().Trim();
											}

											try
											{
												string date = DateTime.Now.Year.ToString() + "/" + matchDay + " " + matchTime;
												execution.Date = DateTime.Parse(date);
											}
											catch
											{
											}
											break;

										case 2:
											//Qty[]
											execution.Qty = j.First("div").Text.Trim().ToUint();
											order.TotalContractQty = order.TotalContractQty + execution.Qty;
											break;

										case 3:
											execution.Price = j.First("div").Text.Trim().ToDecimal();
											totalPrice = totalPrice + execution.Qty * execution.Price;
											break;
									}

									++i2;
								}

								// After the loop the average is total value over total quantity:
								// 100 at 1000 and 200 at 1030 give 306000/300 = 1020. If the
								// executions total zero quantity, that decimal division throws.
								order.ContractOrders.Add(execution);
							}

							//平均計算
							order.ContractAvePrice = totalPrice / order.TotalContractQty;
						}
					}
					ret.Add(order);
				}
			}

			return ret;
		}

		/// <summary>
		/// First step of a stock cancel. It fetches the cancel confirmation page for the order and
		/// builds the body PostCancelOrder will send from five hidden fields, RyushuId and the
		/// trade password; tkshChumnKbn is added only when the page has it. Futures orders return
		/// an empty body because their cancel runs entirely in FuturePostCancelOrder.
		/// </summary>
		public override String PreCancelOrder(Order order)
		{
			// h is used only on the stock path, which needs the CorrectCancelAddr that an
			// OkasanOrder carries.
			OkasanOrder h = order as OkasanOrder;
			if (order.ItemKind == ItemKind.Future)
			{
				return FuturePreCancelOrder(order);
			}

			string url = this.MakeUri("trdStkStkCanConfirmAction.do?");
			url += h.CorrectCancelAddr;

			//ここでhtmlを取る
			string html = this.GetHtml(url);

			//そこから値を掴みだして、取り消し条件用に使う
			string str_nibYuUktkNo = "nibYuUktkNo";
			string str_migrCd = "migrCd";
			string str_trhkSjuKbn = "trhkSjuKbn";
			string str_serializedDto = "serializedDto";
			string str_tkshChumnKbn = "tkshChumnKbn";

			string strNibYuUktkNo = html.GetHiddenText(str_nibYuUktkNo);
			string strMigrCd = html.GetHiddenText(str_migrCd);
			string strTrhkSjuKbn = html.GetHiddenText(str_trhkSjuKbn);
			string strSerializedDto = html.GetHiddenText(str_serializedDto);
			string strTkshChumnKbn = html.GetHiddenText(str_tkshChumnKbn);

			string reqBody = "";
			reqBody = reqBody.MakeRequestBody(str_nibYuUktkNo, strNibYuUktkNo);
			reqBody = reqBody.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);
			reqBody = reqBody.MakeRequestBody(str_migrCd, strMigrCd);
			reqBody = reqBody.MakeRequestBody(str_trhkSjuKbn, strTrhkSjuKbn);
			reqBody = reqBody.MakeRequestBody(str_serializedDto, strSerializedDto);
			if (strTkshChumnKbn != "")
			{
				reqBody = reqBody.MakeRequestBody(str_tkshChumnKbn, strTkshChumnKbn);
			}
			AccountSetting ac = AccountSettingGetFunc();
			reqBody = reqBody.MakeRequestBody("trhkPswd", ac.TradePassword);

			return reqBody;
		}

		/// <summary>
		/// Submits the body from PreCancelOrder. The error text is whatever follows '&lt;p
		/// class="msg_error"&gt;*&amp;nbsp;' up to &lt;/p&gt;; empty text means success, and
		/// anything else becomes CancelOrderException.
		/// </summary>
		public override String PostCancelOrder(Order order, string reqBody)
		{
			if (order.ItemKind == ItemKind.Future)
			{
				return this.FuturePostCancelOrder(order, reqBody);
			}
			string url = this.MakeUri("trdStkStkCanConfirmSelectAction.do");
			string html = this.PostHtml(url, reqBody);
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error == "")
				return "注文取り消し成功";
			throw new CancelOrderException(error);
		}

		/// <summary>
		/// First step of a stock correction. It opens the change input page, chooses between a
		/// quantity change and a price/condition change, and posts that choice with the page's
		/// struts token. It returns the body for the confirmation post, carrying the new token,
		/// serializedDto and the trade password. Futures corrections return an empty body because
		/// PostCorrectOrder runs FutureCorrectOrder instead.
		/// </summary>
		public override String PreCorrectOrder(baseBrokerManager.CorrectOrderArgument arg)
		{
			if (arg.Order.ItemKind == ItemKind.Future)
			{
				return "";
			}

			AccountSetting ac = this.AccountSettingGetFunc();
			OkasanOrder o = arg.Order as OkasanOrder;
			string url = this.MakeUri("trdStkStkChgInputAction.do?") + o.CorrectCancelAddr;
			string html = this.GetHtml(url);

			int kabuSuu = html.IndexOf("株数"); ;

			//注文前株数を取得（比較用）
			if (kabuSuu < 0)
			{
				throw new CorrectOrderException("注文前株数取得エラー");
			}

			// The current quantity is the first tdsize cell after 株数, ending at 口, or at 株 if that
			// fails; it is compared with CorrectQty below.
			string orderCount = html.GetTagText("<td class=\"tdsize\">", "口", kabuSuu);
			if (orderCount == "")
			{
				orderCount = html.GetTagText("<td class=\"tdsize\">", "株", kabuSuu);
			}

			string reqBody = "";
			reqBody = reqBody.MakeRequestBody("migrCd", o.Code);
			reqBody = reqBody.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);

			//そこから値を掴みだして、訂正条件用に使う
			string str_nibYuUktkNo = "nibYuUktkNo";
			string str_trhkSjuKbn = "trhkSjuKbn";
			string str_tkshChumnKbn = "tkshChumnKbn";

			string str_trgHtdsmFlg = "trgHtdsmFlg";

			string strNibYuUktkNo = html.GetHiddenText(str_nibYuUktkNo);
			string strTrhkSjuKbn = html.GetHiddenText(str_trhkSjuKbn);
			string strTkshChumnKbn = html.GetHiddenText(str_tkshChumnKbn);

			string strTrgHtdsmFlg = html.GetHiddenText(str_trgHtdsmFlg);

			reqBody = reqBody.MakeRequestBody(str_nibYuUktkNo, strNibYuUktkNo);
			reqBody = reqBody.MakeRequestBody(str_trhkSjuKbn, strTrhkSjuKbn);
			reqBody = reqBody.MakeRequestBody(str_tkshChumnKbn, strTkshChumnKbn);

			reqBody = reqBody.MakeRequestBody(str_trgHtdsmFlg, strTrgHtdsmFlg);

			// A quantity change is chosen only when the current quantity was found and CorrectQty
			// is non-zero and different. For example, 300 on the page with CorrectQty 200 sends
			// SURYOU with 200 and blank price fields; otherwise the price path runs.
			if (orderCount != "" && arg.Order.CorrectQty != 0 && orderCount.ToLong() != arg.Order.CorrectQty)
			{
				// 株数変更
				reqBody = reqBody.MakeRequestBody("chumnTisiKbn", "SURYOU");
				reqBody = reqBody.MakeRequestBody("chumnSuryu", arg.Order.CorrectQty);
				reqBody = reqBody.MakeRequestBody("chumnTnk", "");
				reqBody = reqBody.MakeRequestBody("exeJuknKbn", "");
				reqBody = reqBody.MakeRequestBody("nrykExeJuknKbn", "TSUUJOU");
				reqBody = reqBody.MakeRequestBody("ssnExeJuknKbn", "TSUUJOU");
			}
			else
			{
				// 値段変更
				reqBody = reqBody.MakeRequestBody("chumnTisiKbn", "TANKA");

				// 成行入力
				OrderCondition orderCondition;
				// The new condition keeps the order's own condition when the requested
				// market/limit choice matches its type; otherwise it switches to plain 指値 or 成行.
				if (Definitions.DefinitionUtil.OrderConditionNameSet.IsNari(arg.Order.OrderCondition))
				{
					if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Nariyuki)
					{
						orderCondition = arg.Order.OrderCondition;
					}
					else
						orderCondition = OrderCondition.指値;
				}
				else
				{
					if (arg.CorrectNariyukiOrSasine == baseBrokerManager.CorrectOrderArgument.NariyukiOrSasine.Sasine)
						orderCondition = arg.Order.OrderCondition;
					else
						orderCondition = OrderCondition.成行;
				}

				if (arg.Order.OrderKind != OrderKind.逆指値)
				{
					reqBody = reqBody + "&" + MakeOrderConditionString(orderCondition, o.CorrectPrice, (o.OrderKind == OrderKind.逆指値));
					reqBody = reqBody.MakeRequestBody("chumnSuryu", "");
				}
				else
				{
					// Only a stop order still in 待機中 is corrected through its trigger fields; the
					// new trigger price and the IJO/IKA direction go with the tisiTksh condition
					// fields.
					if (arg.Order.OrderStatus == "待機中")
					{
						// 逆指値
						string tig = "";
						if (arg.Order.StopTriggerDir == StopTriggerDir.以上)
							tig = "IJO";
						else if (arg.Order.StopTriggerDir == StopTriggerDir.以下)
							tig = "IKA";
						reqBody = reqBody + "&" + MakeCorrectTriggerOrderConditionString(orderCondition, o.CorrectPrice);
						reqBody = reqBody.MakeRequestBody("tisiTrgHtdJuknKbn", tig);
						reqBody = reqBody.MakeRequestBody("tisiTrgHtdJuknTnk", o.CorrectStopTriggerPrice);
					}
					else
					{
						//待機中ではない逆指値注文は通常注文として訂正する
						reqBody = reqBody + "&" + MakeOrderConditionString(orderCondition, o.CorrectPrice, false);
						reqBody = reqBody.MakeRequestBody("chumnSuryu", "");
					}
				}
			}

			// The body before the token is kept so the confirmation post can reuse it with the
			// fresh token and serializedDto from the next page instead of the spent token.
			string htmlKeep = reqBody;
			string str_org = "org.apache.struts.taglib.html.TOKEN";
			reqBody = reqBody.MakeRequestBody(str_org, html.GetHiddenText(str_org));
			url = MakeUri("trdStkStkChgInputSelectAction.do");
			html = this.PostHtml(url, reqBody);
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error != "")
			{
				throw new CorrectOrderException("注文訂正に失敗しました。[" + error + "]");
			}
			else
			{
				// 遷移
				reqBody = htmlKeep;
				str_org = "org.apache.struts.taglib.html.TOKEN";
				reqBody = reqBody.MakeRequestBody(str_org, html.GetHiddenText(str_org));
				str_org = "serializedDto";
				reqBody = reqBody.MakeRequestBody(str_org, html.GetHiddenText(str_org));
				reqBody = reqBody.MakeRequestBody("trhkPswd", ac.TradePassword);
			}

			return reqBody;
		}

		/// <summary>
		/// Submits the stock correction body from PreCorrectOrder and turns any msg_error text into
		/// CorrectOrderException. For futures the body is ignored and FutureCorrectOrder performs
		/// the whole correction.
		/// </summary>
		public override String PostCorrectOrder(baseBrokerManager.CorrectOrderArgument arg, string reqBody)
		{
			if (arg.Order.ItemKind == ItemKind.Future)
			{
				return this.FutureCorrectOrder(arg);
			}

			string url = MakeUri("trdStkStkChgConfirmSelectAction.do");
			string html = this.PostHtml(url, reqBody);
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error != "")
			{
				throw new CorrectOrderException("注文訂正に失敗しました。[" + error + "]");
			}

			return "";
		}

		/// <summary>
		/// Reads cash holdings from the 特定 holdings table only, so every position gets AzukariKbn
		/// 特定. The header and the last row of the table are skipped, and a row with fewer than five
		/// cells is only written to the trace.
		/// </summary>
		public override PositionCollection GetGenbutuPortfolio()
		{
			var ret = new PositionCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン, PositionCollection.PositionTypeArg.現物);
			string url = MakeUri("trdStkActLstAction.do");
			string html = this.PostHtml(url, "");
			if (html.Contains("現在お客様の預り(単元株)はありません。"))
			{
				return ret;
			}

			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);
			var div = parseResult.GetElementById("TrdStkActLstTokuteiTable_block");
			if (div != null)
			{
				var table = div.QuerySelector("table");
				var allTr = table.QuerySelectorAll(":scope > tbody > tr");
				foreach (var tr in allTr)
				{
					if (tr != allTr.First())
					{
						if (tr == allTr.Last())
						{
							break;
						}

						Position pos = new Position();
						pos.BrokerType = baseBrokerManager.BrokerTypeArgument.岡三オンライン;
						pos.MarginKbn = MarginKbn.なし;
						pos.ItemKind = ItemKind.Stock;
						pos.Side = Side.買;
						pos.BaibaiKbn = BaibaiKbn.現物;
						pos.TategyokuKbn = TategyokuKbn.現物;
						pos.AzukariKbn = AzukariKbn.特定;

						var trs = tr.QuerySelectorAll(":scope > td");
						//idx 0
						if (trs.Length < 5)
						{
							this.TraceInformation("現物情報の構成要素が足りません");
						}
						else
						{
							pos.Name = trs[0].QuerySelector("a").TextContent;
							// The code is the text before the last <br> in the first cell, since
							// the regex is greedy across lines.
							Match match = Regex.Match(trs[0].InnerHtml, @"(.*)<br>", RegexOptions.Singleline);
							if (match.Success)
							{
								pos.Code = match.Groups[1].ToString().Trim();
							}

							//idx 1
							var tdss = trs[1].InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None);
							// Cell 1 holds the quantity and, after a <br>, the quantity already
							// under order in parentheses.
							if (tdss.Length >= 1)
							{
								pos.Qty = tdss[0].ToInt();
								if (tdss.Length >= 2)
								{
									pos.OrderedQty = tdss[1].Replace("(", "").Replace(")", "").ToInt();
								}
							}

							//idx 3
							var tds = trs[3].QuerySelectorAll("td");
							// Of the cells nested in cell 3, the first gives Price and the third
							// gives LastTrade, which is read only when there are more than three.
							if (tds.Length > 0)
							{
								pos.Price = tds[0].TextContent.ToDecimal();
							}
							if (tds.Length > 3)
							{
								pos.LastTrade = tds[2].TextContent.ToDecimal();
							}

							//idx 5
							var spans = trs[5].QuerySelectorAll("span");
							if (spans.Length > 0)
							{
								pos.ProfitAndLoss = spans[0].TextContent.ToLong();
							}
							if (spans.Length > 1)
							{
								// The percentage is stored as a fraction, so 12.5 becomes 0.125.
								pos.ProfitAndLossPer = spans[1].TextContent.ToDecimal() / 100;
							}
							ret.Add(pos);
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Reads every page of the margin position list into one collection, which ParseMargin
		/// merges lots into.
		/// </summary>
		public override PositionCollection GetMarginPortfolio()
		{
			var ret = new PositionCollection(baseBrokerManager.BrokerTypeArgument.岡三オンライン, PositionCollection.PositionTypeArg.信用);
			string url = MakeUri("trdStkMgnLstSeparateAction.do?ttBibiKbn=_ALL&ippnSidSnyuKbn=_ALL");
			int index = 0;
			int maxPage = 0;
			do
			{
				string target = url;
				if (index != 0)
					target = target.MakeRequestBody("stiPgNo", index + 1);
				string html = GetHtml(target);
				ParseMargin(html, ret);

				if (index == 0)
				{
					// The total before 件中 is read from the first page only, and pages hold 20
					// rows, so 45 gives 45/20+1 = 3 pages.
					maxPage = (html.GetTagText("/ ", "件中").ToInt() / 20) + 1; // 20件単位

				}
				++index;
			} while (index < maxPage);

			return ret;
		}

		/// <summary>
		/// Parses one page of margin lots into pc, one lot per row. Rows with the same code, side,
		/// custody and margin type, on this page or an earlier one, merge into one Position whose
		/// Details list grows. After every row, the position's price, profit and expenses are
		/// recomputed from all its details. Returns false when the block or the table is missing;
		/// GetMarginPortfolio ignores the result.
		/// </summary>
		bool ParseMargin(String html, Broker.PositionCollection pc)
		{
			var parser = new HtmlParser();
			var parseResult = parser.ParseDocument(html);
			var div = parseResult.GetElementById("TrdStkMgnLstSeparateRes_block");
			if (div == null)
			{
				return false;
			}

			var table = div.QuerySelector("table");
			if (table == null)
			{
				return false;
			}

			var allTr = table.QuerySelectorAll(":scope > tbody > tr");
			if (allTr == null)
			{
				return false;
			}

			// isLastColumn is 1 when the header lacks the 預り区分 column and 0 when it has it. Cells
			// 4 to 6 are read at their index minus this value, and cell 3 is read as the custody
			// cell only when the column exists.
			int isLastColumn = 1;
			foreach (var tr in allTr)
			{
				if (tr == allTr.First())
				{
					if (Regex.Match(tr.InnerHtml, @"預り<br>区分").Success)
					{
						isLastColumn = 0;
					}
				}
				else
				{
					Position m = new Position();
					m.BrokerType = baseBrokerManager.BrokerTypeArgument.岡三オンライン;
					m.ItemKind = ItemKind.Stock;
					m.BaibaiKbn = BaibaiKbn.信用;

					var trs = tr.QuerySelectorAll(":scope > td");

					//f name
					m.Name = trs[0].QuerySelector("a").TextContent;
					Match match = Regex.Match(trs[0].InnerHtml, @"(.*)<br>.*<br>(.*)", RegexOptions.Singleline);
					if (match.Success)
					{
						m.Code = match.Groups[1].ToString().Trim();
						String name = match.Groups[2].ToString();
						if (name.Contains("買建"))
						{
							m.Side = Side.買;
							m.TategyokuKbn = TategyokuKbn.信用買;
						}
						else if (name.Contains("売建"))
						{
							m.Side = Side.売;
							m.TategyokuKbn = TategyokuKbn.信用売;
						}
					}

					match = Regex.Match(trs[1].InnerHtml, @"(.*)<br>(.*)", RegexOptions.Singleline);
					if (match.Success)
					{
						string market = match.Groups[1].ToString().Trim();
						m.Market = DefinitionUtil.MarketNameSet.GetEnumerate(market, Market.東証);

						String marginStr = match.Groups[2].ToString();
						if (marginStr.Contains("制度"))
						{
							m.MarginKbn = MarginKbn.制度;
						}
						else if (marginStr.Contains("一般"))
						{
							m.MarginKbn = MarginKbn.一般;
						}
					}
					//idx 2 は単価
					if (isLastColumn == 0)
					{
						match = Regex.Match(trs[3].InnerHtml, @"(.*)<br>(.*)", RegexOptions.Singleline);
						if (match.Success)
						{
							string tokuteiStr = match.Groups[1].ToString().Trim();
							if (tokuteiStr.Contains("特定"))
							{
								m.AzukariKbn = AzukariKbn.特定;
							}
							else if (tokuteiStr.Contains("一般"))
							{
								m.AzukariKbn = AzukariKbn.一般;
							}
						}
					}

					// On a match, m is switched to the existing position, so the quantities, trade
					// day, last trade and detail below apply to it, and the Position built from
					// this row is discarded.
					bool isExistPos = false;
					foreach (Position exPos in pc)
					{
						if (exPos.Code == m.Code && exPos.Side == m.Side &&
							exPos.AzukariKbn == m.AzukariKbn && exPos.MarginKbn == m.MarginKbn)
						{
							m = exPos;
							isExistPos = true;
							break;
						}
					}
					if (!isExistPos)
					{
						pc.Add(m);
					}

					Position.Detail detail = new Position.Detail();
					detail.Market = m.Market;

					match = Regex.Match(trs[2].InnerHtml, @"(.*?)<br>", RegexOptions.Singleline);
					if (match.Success)
					{
						try
						{
							try
							{
								// A trade day that can't be parsed keeps m's previous TradeDay,
								// which for a merged lot came from an earlier row.
								m.TradeDay = DateTime.Parse(match.Groups[1].ToString().Trim());
							}
							catch
							{
							}
							detail.TradeDay = m.TradeDay;
						}
						catch
						{
							TraceVerbose(trs[2].InnerHtml);
						}
					}
					// The expiry is the first dd/dd/dd date that follows a <br>.
					match = Regex.Match(trs[2].InnerHtml, @"<br>.*(\d\d/\d\d/\d\d)", RegexOptions.Singleline);
					if (match.Success)
					{
						try
						{
							m.ExpireDay = DateTime.Parse(match.Groups[1].ToString().Replace("&nbsp;", "").Trim());
							detail.ExpireDay = m.ExpireDay;
						}
						catch
						{
							TraceVerbose(trs[2].InnerHtml);
						}
					}

					//idx 4
					match = Regex.Match(trs[4 - isLastColumn].InnerHtml, @"(.*)<br>(.*)", RegexOptions.Singleline);
					if (match.Success)
					{
						// Quantity and ordered quantity are added onto the merged position; a cell
						// without a <br> gives the quantity only.
						int qt = match.Groups[1].ToString().Trim().ToInt();
						m.Qty += qt;
						int orderQt = match.Groups[2].ToString().Trim().Replace("(", "").Replace(")", "").ToInt();
						m.OrderedQty += orderQt;
						detail.Qty = qt;
						detail.OrderedQty = orderQt;
					}
					else
					{
						int qt = trs[4 - isLastColumn].InnerHtml.Trim().ToInt();
						m.Qty += qt;
						detail.Qty = qt;
					}

					//idx5
					var tds = trs[5 - isLastColumn].QuerySelectorAll("td");
					decimal price = tds[0].TextContent.Trim().ToDecimal();
					detail.Price = price;

					decimal lastTrade = tds[2].TextContent.Trim().ToDecimal();
					// The last trade price overwrites the position's, so every detail's profit
					// below uses the price from the latest row.
					m.LastTrade = lastTrade;

					//idx 6
					match = Regex.Match(trs[6 - isLastColumn].InnerHtml, @"(.*)<br>(.*)", RegexOptions.Singleline);
					if (match.Success)
					{
						int expenses = match.Groups[2].ToString().Trim().ToInt();
						detail.Expenses = expenses;
					}

					//idx 7
					var spans = trs[7].QuerySelectorAll("span");
					if (spans.Length > 0)
					{
						detail.ProfitAndLoss = spans[0].TextContent.ToLong();
					}
					if (spans.Length > 1)
					{
						detail.ProfitAndLossPer = spans[1].TextContent.ToDecimal() / 100;
					}

					m.Details.Add(detail);
					// Totals run over all details: Price is the quantity-weighted average and
					// profit uses the shared LastTrade. For example, buy lots of 100 at 500 and
					// 100 at 520, with last 530 and expenses 300, give priceT 102000, Price 510,
					// gross 4000, ProfitAndLoss 3700 and ProfitAndLossPer 3700/102000 ≈ 0.036.
					long priceT = 0;
					int unit = 0;
					int expenseT = 0;
					long ret = 0;
					//集計
					foreach (Position.Detail d in m.Details)
					{
						priceT += (long)(d.Qty * d.Price);
						unit += d.Qty;
						expenseT += d.Expenses;
						if (m.Side == Side.買)
						{
							ret += (long)((m.LastTrade - d.Price) * d.Qty);
						}
						else
						{
							ret += (long)((d.Price - m.LastTrade) * (long)d.Qty);
						}
					}

					m.Price = (decimal)priceT / (decimal)unit;
					m.ProfitAndLoss = ret - expenseT;
					m.ProfitAndLossPer = m.ProfitAndLoss / (decimal)priceT;
					m.Expenses = expenseT;
				}
			}
			// SetPositionSummaryFromDetail runs once all rows of this page have been merged.
			pc.SetPositionSummaryFromDetail();

			return true;
		}

		/// <summary>
		/// First step of a stock buy or sell, also used to sell cash holdings. It opens the order
		/// input page, directly for cash sells and through the search page otherwise, and fills the
		/// input form. It posts the form to the input-select action and, if no error is shown,
		/// extends the same body with the struts token, serializedDto and the trade password for
		/// PostStockOpenOrder.
		/// </summary>
		string StockOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order)
		{
			string url;
			string req = "";
			string html;

			//自分が制度信用売でなければ検索する
			if (order.BaibaiKbn == BaibaiKbn.現物 && order.Side == Side.売)
			{
				//検索省略する
				//検索種別もあまり関係ないようなのでYUUSENに投げ一択
				url = this.MakeUri("trdStkActSelInputAction.do?trhkSjuKbn=YUUSEN");

				// Cash sells skip the search. Their page is opened with market YUUSEN and custody
				// IPPAN for 一般, TOKUTEI otherwise.
				string zkrType = "IPPAN";
				if (order.AzukariKbn != AzukariKbn.一般)
					zkrType = "TOKUTEI";
				url = url.MakeRequestBody("tktiazkrKbn", zkrType);
				url = url.MakeRequestBody("migrCd", order.Code);
				html = this.GetHtml(url);
			}
			else
			{
				// 検索
				string market = this.GetMarketString(order.Market);
				if (order.BaibaiKbn == BaibaiKbn.現物)
				{
					url = this.MakeUri("trdStkActSchAction.do");
				}
				else
				{
					url = this.MakeUri("trdStkMgnSchAction.do");
				}
				req = req.MakeRequestBody("gmnyuMigrNyuryk", order.Code);
				req = req.MakeRequestBody("trhkSjuKbn", market);

				html = this.PostHtml(url, req);
				if (html.Contains("対象銘柄はありません。"))
				{
					throw new OpenOrderException($"{order.BaibaiKbn.ToString()}注文失敗 [対象銘柄はありません。]");
				}

				// BaibaiKbn.信用
				if (order.BaibaiKbn == BaibaiKbn.信用)
				{
					string pat = "";
					string tarFlg = "";

					if (order.Side == Side.買)
					{
						pat = "<a href=\"/web/trdStkMgnBuyInputAction.do?trhkSjuKbn=";
						tarFlg = "Buy";
					}
					else if (order.Side == Side.売)
					{
						pat = "<a href=\"/web/trdStkMgnSelInputAction.do?trhkSjuKbn=";
						tarFlg = "Sel";
					}
					else
					{
						throw new OpenOrderException($"{order.BaibaiKbn.ToString()}注文失敗 [買いか売りがセットされていません。]");
					}

					// For margin orders, the market code for the input page comes from the search
					// result's buy or sell link. It is first read from a link starting with
					// trhkSjuKbn=, up to '&'; failing that, from a link with migrCd first, up to
					// the closing quote.
					string tar = html.GetTagText(pat, "&");
					if (tar == "")
					{
						pat = "<a href=\"/web/trdStkMgn" + tarFlg + "InputAction.do?migrCd=" + order.Code + "&amp;trhkSjuKbn=";
						tar = html.GetTagText(pat, "\"");
					}
					url = this.MakeUri("trdStkMgn" + tarFlg + "InputAction.do?"); //2番目に注文タイプをセット
					url = url.MakeRequestBody("trhkSjuKbn", tar);
					url = url.MakeRequestBody("migrCd", order.Code);
					//次のページに向けて再度送信
					html = this.GetHtml(url);
				}
			}

			//注文情報を入力
			req = "";
			string scTrhkSjuKbn;
			// Cash sells use the order's own market unless it maps to YUUSEN, in which case the
			// page's hidden trhkSjuKbn is used; all other orders use the hidden field.
			if (order.BaibaiKbn == BaibaiKbn.現物 && order.Side == Side.売)
			{
				// これに限っては注文入力ページで市場情報を参照しない
				string tmpMarket = GetMarketString(order.Market);
				if (tmpMarket != "YUUSEN")
				{
					scTrhkSjuKbn = tmpMarket;
				}
				else
				{
					scTrhkSjuKbn = html.GetHiddenText("trhkSjuKbn");
				}
			}
			else
			{
				scTrhkSjuKbn = html.GetHiddenText("trhkSjuKbn");
			}

			//保管区分を事前に取得しておく
			string strChumnKnuAzkrHyujKbn;
			if (order.BaibaiKbn == BaibaiKbn.現物 && order.Side == Side.買)
			{
				strChumnKnuAzkrHyujKbn = "chumnKnuAzkrHyujKbn";
				req = req.MakeRequestBody(strChumnKnuAzkrHyujKbn, html.GetHiddenText(strChumnKnuAzkrHyujKbn));
			}

			req = req.MakeRequestBody("migrCd", order.Code);

			//数量
			if (order.BaibaiKbn == BaibaiKbn.現物 && order.Side == Side.売)
			{
				//販売用注文までは一般、特定で注文区分を分ける
				if (order.AzukariKbn == AzukariKbn.一般)
				{
					// For cash sells the quantity field name follows custody: ippnChumnSuryu for
					// 一般 and tktiChumnSuryu otherwise. Every other order uses chumnSuryu.
					req = req.MakeRequestBody("ippnChumnSuryu", order.Qty);
				}
				else
				{
					req = req.MakeRequestBody("tktiChumnSuryu", order.Qty);
				}
			}
			else
			{
				req = req.MakeRequestBody("chumnSuryu", order.Qty);
			}

			req = req.MakeRequestBody("trhkSjuKbn", scTrhkSjuKbn);

			if (order.BaibaiKbn == BaibaiKbn.信用)
			{
				// The page's own margin type is preferred; only when it is absent does the order's
				// MarginKbn choose SEIDO or IPPAN.
				string ippnSidSnyuKbn = html.GetHiddenText("ippnSidSnyuKbn");
				if (ippnSidSnyuKbn == "")
				{
					if (order.MarginKbn == MarginKbn.制度)
					{
						ippnSidSnyuKbn = "SEIDO";
					}
					else
					{
						ippnSidSnyuKbn = "IPPAN";
					}
				}

				req = req.MakeRequestBody("ippnSidSnyuKbn", ippnSidSnyuKbn);
			}

			// The output of MakeOrderConditionString is joined with an explicit '&'; the trigger
			// flag follows the order's stop kind.
			req = req + "&" + MakeOrderConditionString(order.OrderCondition, order.Price, (order.OrderKind == OrderKind.逆指値));
			req = req.MakeRequestBody("chumnKknEigyuYmdKbn", "TOUJITSU");
			req = req.MakeRequestBody("chumnKknEigyuYmd", ""); // 翌日営業日は使わない。よくわからないパラメータのままにしておく

			// 取引区分、必要
			if (order.BaibaiKbn == BaibaiKbn.現物)
			{
				string tkshChumnKbn;
				if (order.AzukariKbn == AzukariKbn.一般)
				{
					tkshChumnKbn = "IPPAN";
				}
				else
				{
					tkshChumnKbn = "TOKUTEI";
				}

				req = req.MakeRequestBody("tktiazkrKbn", tkshChumnKbn);
			}

			if (order.OrderKind == OrderKind.逆指値)
			{
				string tig = "";
				if (order.StopTriggerDir == StopTriggerDir.以上)
					tig = "IJO";
				else if (order.StopTriggerDir == StopTriggerDir.以下)
					tig = "IKA";
				req = req.MakeRequestBody("trgHtdJuknKbn", tig);
				req = req.MakeRequestBody("trgHtdJuknTnk", order.StopTriggerPrice);
			}

			// よくわからないが必要
			req = req.MakeRequestBody("insiderKknnFlg", "1");

			// send formから必要
			req = req.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);

			// 必要
			if (order.BaibaiKbn == BaibaiKbn.現物)
			{
				if (order.Side == Side.買)
				{
					url = this.MakeUri("trdStkActBuyInputSelectAction.do");
				}
				else if (order.Side == Side.売)
				{
					url = this.MakeUri("trdStkActSelInputSelectAction.do");
				}
			}
			else if (order.BaibaiKbn == BaibaiKbn.信用)
			{
				if (order.Side == Side.買)
				{
					url = this.MakeUri("trdStkMgnBuyInputSelectAction.do");
				}
				else if (order.Side == Side.売)
				{
					url = this.MakeUri("trdStkMgnSelInputSelectAction.do");
				}
			}

			// leverageMigrKknnFlg is copied only when the input page carries it.
			string leverageMigrKknnFlg = html.GetHiddenText("leverageMigrKknnFlg");
			if (leverageMigrKknnFlg != "")
			{
				req = req.MakeRequestBody("leverageMigrKknnFlg", leverageMigrKknnFlg);
			}

			html = this.PostHtml(url, req);
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");

			if (error != "")
			{
				throw new OpenOrderException($"{order.BaibaiKbn.ToString()}注文に失敗しました。[{error}]");
			}

			AccountSetting ac = AccountSettingGetFunc();
			string scOrg = "org.apache.struts.taglib.html.TOKEN";
			// The confirmation page's token and serializedDto are appended to the body already
			// sent, so the final post repeats the input fields along with the new values.
			req = req.MakeRequestBody(scOrg, html.GetHiddenText(scOrg));

			scOrg = "serializedDto";
			req = req.MakeRequestBody(scOrg, html.GetHiddenText(scOrg));
			req = req.MakeRequestBody("trhkPswd", ac.TradePassword);

			// Stop orders also resend the confirmation page's hidden ssnExeJuknKbn and
			// nrykExeJuknKbn values.
			if (order.OrderKind == OrderKind.逆指値)
			{
				// send formから必要　逆指値かつ指値の場合
				string ssnExeJuknKbn = "ssnExeJuknKbn";
				req = req.MakeRequestBody(ssnExeJuknKbn, html.GetHiddenText(ssnExeJuknKbn));
				string nrykExeJuknKbn = "nrykExeJuknKbn";
				req = req.MakeRequestBody(nrykExeJuknKbn, html.GetHiddenText(nrykExeJuknKbn));

			}

			return req;
		}

		/// <summary>
		/// Second step of a stock order: posts the body from StockOpenOrder to the confirm action
		/// for its kind and side. A margin order that is not a buy goes to the sell action, and any
		/// msg_error text becomes OpenOrderException.
		/// </summary>
		string PostStockOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order, string reqBody)
		{
			// 次のページの URL を取得
			string url = "";

			if (order.BaibaiKbn == BaibaiKbn.現物)
			{
				//現金は買いと売りでURLが違う
				if (order.Side == Side.買)
				{
					url = this.MakeUri("trdStkActBuyConfirmSelectAction.do");
				}
				else if (order.Side == Side.売)
				{
					url = this.MakeUri("trdStkActSelConfirmSelectAction.do");
				}
			}
			else if (order.BaibaiKbn == BaibaiKbn.信用)
			{
				if (order.Side == Side.買)
				{
					url = this.MakeUri("trdStkMgnBuyConfirmSelectAction.do");
				}
				else
				{
					url = this.MakeUri("trdStkMgnSelConfirmSelectAction.do");
				}
			}

			string html = this.PostHtml(url, reqBody);

			//エラーがあったら処理をやめる
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error != "")
			{
				throw new OpenOrderException($"{order.BaibaiKbn.ToString()}注文に失敗しました。[{error}]");
			}

			return "";
		}

		/// <summary>
		/// Futures and other kinds need no preparation and return an empty body.
		/// </summary>
		public override string PreOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order)
		{
			switch (order.ItemKind)
			{
				case ItemKind.Stock:
					return this.StockOpenOrder(order);

				case ItemKind.Future:
				default:
					return "";
			}
		}

		/// <summary>
		/// Stock orders submit the prepared body; futures ignore it and run the whole order through
		/// FutureOpenOrder. Both return an empty string on success.
		/// </summary>
		public override String PostOpenOrder(baseBrokerManager.CommandOpenOrder.InputOrder order, string reqBoduy)
		{
			switch (order.ItemKind)
			{
				case ItemKind.Stock:
					this.PostStockOpenOrder(order, reqBoduy);
					break;

				case ItemKind.Future:
					return this.FutureOpenOrder(order);

				default:
					break;
			}
			return "";
		}

		/// <summary>
		/// Turns a cash position into a sell order, taking market, condition, price, quantity and
		/// stop settings from the first InputOrders entry, so the position needs at least one input
		/// order. PreCloseOrder and PostCloseOrder each rebuild it, so both steps see the same
		/// values.
		/// </summary>
		private baseBrokerManager.CommandOpenOrder.InputOrder MakeCloseGenbutuOrder(Position position)
		{
			baseBrokerManager.CommandOpenOrder.InputOrder order = new baseBrokerManager.CommandOpenOrder.InputOrder()
			{
				AzukariKbn = position.AzukariKbn,
				BaibaiKbn = BaibaiKbn.現物,
				Broker = position.BrokerType,
				Code = position.Code,
				ItemKind = ItemKind.Stock,
				Market = position.InputOrders[0].Market,
				OrderCondition = position.InputOrders[0].OrderCondition,
				OrderKind = (position.InputOrders[0].HaveStopOrder ? OrderKind.逆指値 : OrderKind.通常),
				Price = position.InputOrders[0].Price,
				PriorityMarket = position.InputOrders[0].PriorityMarket,
				Qty = position.InputOrders[0].Qty,
				Side = Side.売,
				StopTriggerDir = position.InputOrders[0].StopTriggerDir,
				StopTriggerPrice = position.InputOrders[0].StopTriggerPrice
			};

			return order;
		}

		/// <summary>
		/// Tests whether a lot key from a repayment page, split into three parts at '|', names this
		/// open interest. The first part must equal the trade date as a four-digit year plus
		/// two-digit month and day, the second must be TOKUTEI or IPPAN by custody, and the third
		/// must equal the price as a decimal. Keys with any other part count never match.
		/// </summary>
		private bool IsSameTagtegyoku(string item, Position.InputOrder.OpenInterest oi, bool tokuteiFlg)
		{
			string[] str = item.Split(new string[] { "|" }, StringSplitOptions.None);
			if (str.Length != 3)
				return false;

			string day = string.Format("{0:00}{1:00}{2:00}", oi.TradeDate.Year, oi.TradeDate.Month, oi.TradeDate.Day);
			string tkshKubun = "TOKUTEI";
			if (!tokuteiFlg)
				tkshKubun = "IPPAN";
			if (str[0] == day && str[1] == tkshKubun && str[2].ToDecimal() == oi.Price)
				return true;

			return false;
		}

		/// <summary>
		/// First step of a margin repayment. It opens the repayment input page for the position's
		/// side and fills one quantity per listed lot from the matching open interests. It copies
		/// the page's hidden fields, sets the condition, stop and sort fields, and posts to the
		/// input-select action. On success it returns every hidden field of the confirmation page
		/// plus the trade password for PostMarginCloseOrder.
		/// </summary>
		private string PreMarginCloseOrder(Position position)
		{
			string url = "";
			string reqBody = "";

			Position.InputOrder inputOrder = position.InputOrders[0];

			string ippnSidSnyuKbn = "";
			if (position.MarginKbn == MarginKbn.制度)
			{
				ippnSidSnyuKbn = "SEIDO";
			}
			else if (position.MarginKbn == MarginKbn.一般)
			{
				ippnSidSnyuKbn = "IPPAN";
			}

			string ttBibiKbn = "";
			if (position.Side == Side.買)
			{
				url = this.MakeUri("trdStkRpySelInputAction.do?ippnSidSnyuKbn=" + ippnSidSnyuKbn);
				ttBibiKbn = "KAI";
			}
			else if (position.Side == Side.売)
			{
				url = this.MakeUri("trdStkRpyBuyInputAction.do?ippnSidSnyuKbn=" + ippnSidSnyuKbn);
				ttBibiKbn = "URI";
			}

			// 2回目、銘柄詳細参照
			string market = GetMarketString(inputOrder.Market);
			url = url.MakeRequestBody("trhkSjuKbn", market);
			url = url.MakeRequestBody("migrCd", position.Code);
			url = url.MakeRequestBody("ttBibiKbn", ttBibiKbn);

			string html = GetHtml(url);

			// 建玉情報よみこむ
			var parser = new HtmlParser();
			var doc = parser.ParseDocument(html);
			var ttgyjkeyList = doc.GetElementsByName("ttgyjkeyList");
			var hnsiChumnKnuSuryu = doc.GetElementsByName("hnsiChumnKnuSuryu");

			long unit = 0;
			int i = 0;
			// Lot keys and their quantity inputs are paired by position. A lot with a matching
			// open interest gets its OrderQty and the others get an empty quantity, while unit
			// sums them: keys A, B, C with matches A 100 and C 200 send 100, '', 200 and unit 300.
			foreach (var e in ttgyjkeyList)
			{
				string outSpan = "";
				if (inputOrder.OpenInterests != null)
				{
					foreach (var oi in inputOrder.OpenInterests)
					{
						if (IsSameTagtegyoku(e.GetAttribute("value"), oi, position.AzukariKbn == AzukariKbn.特定))
						{
							if (oi.OrderQty != 0)
								outSpan = $"{oi.OrderQty}";
							unit += oi.OrderQty;
							break;
						}
					}
				}

				reqBody = reqBody.MakeRequestBody("ttgyjkeyList", e.GetAttribute("value"));
				reqBody = reqBody.MakeRequestBody("hnsiChumnKnuSuryu", hnsiChumnKnuSuryu[i++].GetAttribute("value"));
				reqBody = reqBody.MakeRequestBody("chumnSuryuList", outSpan);
			}
			// f1 appends a hidden field's value, or an empty one when the field is absent, to the
			// captured reqBody, so every call grows the same body.
			Action<string> f1 = (string name) =>
			{
				var elm = doc.QuerySelector("input[type='hidden'][name='" + name + "']");
				string value = "";
				if (elm != null)
				{
					value = elm.GetAttribute("Value");
				}
				reqBody = reqBody.MakeRequestBody(name, value);
			};
			reqBody = reqBody.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);
			f1("migrCd");
			f1("trhkSjuKbn");
			f1("ttBibiKbn");
			f1("seltkey");
			f1("jikaChange");
			f1("ippnSidSnyuKbn");

			// 優先順位情報 すべて表示指定
			reqBody = reqBody.MakeRequestBody("di1SortKey", "HBA");
			reqBody = reqBody.MakeRequestBody("di2SortKey", "HKA");
			// Both the account quantity and the order quantity are the summed lot quantity.
			reqBody = reqBody.MakeRequestBody("accountChumnSuryu", unit);

			// 株数
			reqBody = reqBody.MakeRequestBody("chumnSuryu", unit);

			reqBody = reqBody + "&" + MakeOrderConditionString(inputOrder.OrderCondition, inputOrder.Price, inputOrder.HaveStopOrder);
			reqBody = reqBody.MakeRequestBody("chumnKknEigyuYmdKbn", "TOUJITSU");
			reqBody = reqBody.MakeRequestBody("chumnKknEigyuYmd", ""); // 翌日営業日は使わない。よくわからないパラメータのままにしておく

			// よくわからないが必要
			reqBody = reqBody.MakeRequestBody("insiderKknnFlg", "1");
			if (inputOrder.HaveStopOrder)
			{
				string tig = "";
				if (inputOrder.StopTriggerDir == StopTriggerDir.以上)
					tig = "IJO";
				else if (inputOrder.StopTriggerDir == StopTriggerDir.以下)
					tig = "IKA";
				reqBody = reqBody.MakeRequestBody("trgHtdJuknKbn", tig);
				reqBody = reqBody.MakeRequestBody("trgHtdJuknTnk", inputOrder.StopTriggerPrice);
			}

			// The struts token from the input page is appended last.
			f1("org.apache.struts.taglib.html.TOKEN");

			if (position.Side == Side.買)
			{
				url = this.MakeUri("trdStkRpySelInputSelectAction.do");
			}
			if (position.Side == Side.売)
			{
				url = this.MakeUri("trdStkRpyBuyInputSelectAction.do");
			}

			html = this.PostHtml(url, reqBody);
			string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error != "")
			{
				throw new CloseOrderException("信用返済注文に失敗しました。[" + error + "]");
			}
			else
			{
				doc = parser.ParseDocument(html);
				var hiddens = doc.QuerySelectorAll("input[type='hidden']");
				reqBody = "";
				foreach (var hidden in hiddens)
				{
					reqBody = reqBody.MakeRequestBody(hidden.GetAttribute("name"), hidden.GetAttribute("value"));
				}

				AccountSetting ac = AccountSettingGetFunc();
				reqBody = reqBody.MakeRequestBody("trhkPswd", ac.TradePassword);
			}

			return reqBody;
		}

		/// <summary>
		/// Posts the repayment body to the confirm action for a long position (sell-repay) or a
		/// short one (buy-repay); any msg_error text becomes CloseOrderException.
		/// </summary>
		private string PostMarginCloseOrder(Position position, string reqBody)
		{
			string url = "";

			if (position.Side == Side.買)
			{
				url = this.MakeUri("trdStkRpySelConfirmSelectAction.do");
			}
			else if (position.Side == Side.売)
			{
				url = this.MakeUri("trdStkRpyBuyConfirmSelectAction.do");
			}

			string error = this.PostHtml(url, reqBody).GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
			if (error != "")
			{
				throw new CloseOrderException("信用返済注文に失敗しました。[" + error + "]");
			}

			return "";
		}

		/// <summary>
		/// Routes the first close step by kind: cash holdings become a sell order through
		/// StockOpenOrder, margin positions go through PreMarginCloseOrder, and futures return an
		/// empty body.
		/// </summary>
		public override String PreCloseOrder(Position position)
		{
			switch (position.BaibaiKbn)
			{
				case BaibaiKbn.現物:
					{
						// 売り注文
						baseBrokerManager.CommandOpenOrder.InputOrder order = MakeCloseGenbutuOrder(position);

						// 岡三証券は建て玉への注文は不可との対応を行う
						return this.StockOpenOrder(order);
					}

				case BaibaiKbn.信用:
					return PreMarginCloseOrder(position);

				case BaibaiKbn.先物:
				default:
					return "";
			}
		}

		/// <summary>
		/// Routes the second step the same way; futures run their whole repayment in
		/// FutureCloseOrder and ignore the body.
		/// </summary>
		public override String PostCloseOrder(Position position, string reqBody)
		{
			switch (position.BaibaiKbn)
			{
				case BaibaiKbn.現物:
					{
						// 売り注文
						baseBrokerManager.CommandOpenOrder.InputOrder order = MakeCloseGenbutuOrder(position);

						// 岡三証券は建て玉への注文は不可との対応を行う
						return this.PostStockOpenOrder(order, reqBody);
					}

				case BaibaiKbn.信用:
					return this.PostMarginCloseOrder(position, reqBody);

				case BaibaiKbn.先物:
					return this.FutureCloseOrder(position);

				default:
					return "";
			}
		}

		/// <summary>
		/// Places a delivery order for a margin position: 現引 when ActualPurchase is true, 現渡
		/// otherwise. It walks the first input order's open interests that have a non-zero quantity
		/// and opens the input page for each. For the first one whose key appears on the page, it
		/// posts the input form, then the confirmation with the trade password, and stops. If no
		/// key matches, nothing is posted and an empty string is returned.
		/// </summary>
		public override String ActualOrder(bool ActualPurchase, Position position)
		{
			string url = "";
			string req = "";

			if (position.InputOrders.Count <= 0)
				throw new UnIntentionalException("現引・現渡情報が入力されていません。");

			var iOrder = position.InputOrders[0];
			foreach (var oi in iOrder.OpenInterests)
			{
				if (oi.OrderQty != 0)
				{
					string ippnSidSnyuKbn = "";
					if (position.MarginKbn == MarginKbn.制度)
					{
						ippnSidSnyuKbn = "SEIDO";
					}
					else if (position.MarginKbn == MarginKbn.一般)
					{
						ippnSidSnyuKbn = "IPPAN";
					}

					string ttBibiKbn = "";
					if (position.Side == Side.買)
					{
						url = this.MakeUri("trdStkSpsBuyInputAction.do?ippnSidSnyuKbn=" + ippnSidSnyuKbn);
						ttBibiKbn = "KAI";
					}
					else if (position.Side == Side.売)
					{
						url = this.MakeUri("trdStkSpsSelInputAction.do?ippnSidSnyuKbn=" + ippnSidSnyuKbn);
						ttBibiKbn = "URI";
					}

					// 2回目、銘柄詳細参照
					string market = GetMarketString(iOrder.Market);
					url = url.MakeRequestBody("trhkSjuKbn", market);
					url = url.MakeRequestBody("migrCd", position.Code);
					url = url.MakeRequestBody("ttBibiKbn", ttBibiKbn);

					string html = GetHtml(url);

					// 建玉情報よみこむ
					var parser = new HtmlParser();
					var doc = parser.ParseDocument(html);
					var ttgykmisikeyList = doc.GetElementsByName("ttgykmisikey");
					bool isExistMatchedTaggyokuKeys = false;
					string ttgykmisikey = "";
					// The page lists lot keys under the name ttgykmisikey; the first one that
					// IsSameTagtegyoku accepts is used.
					foreach (var e in ttgykmisikeyList)
					{
						if (IsSameTagtegyoku(e.GetAttribute("value"), oi, position.AzukariKbn == AzukariKbn.特定))
						{
							ttgykmisikey = e.GetAttribute("value");
							isExistMatchedTaggyokuKeys = true;
							break;
						}
					}

					if (isExistMatchedTaggyokuKeys)
					{
						Action<string> f1 = (string name) =>
						{
							var elm = doc.QuerySelector("input[type='hidden'][name='" + name + "']");
							string value = "";
							if (elm != null)
							{
								value = elm.GetAttribute("Value");
							}
							req = req.MakeRequestBody(name, value);
						};

						req = req.MakeRequestBody(RYUSHU_ID_STR, this.RyushuId);
						f1("migrCd");
						f1("trhkSjuKbn");
						f1("ttBibiKbn");
						f1("jikaChange");
						f1("ippnSidSnyuKbn");

						// 優先順位情報 すべて表示指定
						req = req.MakeRequestBody("di1SortKey", "HBA");
						req = req.MakeRequestBody("di2SortKey", "HKA");

						// ただのキーパラメータ
						req = req.MakeRequestBody("ttgykmisikey", ttgykmisikey);

						// よくわからないが必要
						req = req.MakeRequestBody("insiderKknnFlg", "1");

						// 現引 sends the quantity as chumnSuryu. 現渡 sends tktiChumnSuryu plus the
						// page's tktiazkrKbn. Each uses its own input and confirm actions.
						if (ActualPurchase)
						{
							// 現引 注文入力
							req = req.MakeRequestBody("chumnSuryu", oi.OrderQty);

							// 注文入力（送信）
							url = this.MakeUri("trdStkSpsBuyInputSelectAction.do");
						}
						else
						{
							// 現渡 注文入力
							req = req.MakeRequestBody("tktiChumnSuryu", oi.OrderQty);
							f1("tktiazkrKbn");

							// 注文入力（送信）
							url = this.MakeUri("trdStkSpsSelInputSelectAction.do");
						}

						html = this.PostHtml(url, req);
						string error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
						if (error != "")
						{
							throw new ActualOrderException("現引・現渡注文に失敗しました。[" + error + "]");
						}

						//本番送信
						// 現引き送信
						doc = parser.ParseDocument(html);
						// The confirmation body is rebuilt from every hidden field of the returned
						// page, and then the trade password is added.
						var hiddens = doc.QuerySelectorAll("input[type='hidden']");
						req = "";
						foreach (var hidden in hiddens)
						{
							req = req.MakeRequestBody(hidden.GetAttribute("name"), hidden.GetAttribute("value"));
						}

						AccountSetting ac = AccountSettingGetFunc();
						req = req.MakeRequestBody("trhkPswd", ac.TradePassword);

						// 注文入力（送信）
						if (ActualPurchase)
						{
							url = this.MakeUri("trdStkSpsBuyConfirmSelectAction.do");
						}
						else
						{
							url = this.MakeUri("trdStkSpsSelConfirmSelectAction.do");
						}

						html = this.PostHtml(url, req);

						// 確認送信
						error = html.GetTagText("<p class=\"msg_error\">*&nbsp;", "</p>");
						if (error != "")
						{
							throw new CloseOrderException("現引・現渡注文に失敗しました。[" + error + "]");
						}

						break;
					}
				}
			}

			return "";
		}
	}
}
