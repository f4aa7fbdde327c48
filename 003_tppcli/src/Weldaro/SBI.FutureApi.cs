/*
 * Sends and checks futures API requests for this broker. GetHtmlF and PostHtmlF add the
 * x-auth-token header when a token is set, then send through engineFuture. CheckApiError reads a
 * parsed JSON reply and reports whether it carries an errorCode, adding any description found in
 * Errors. HeartBeatApi builds the shared request fields with GetCommonField, posts them to
 * system/heartbeat, and throws LoginException on an unreadable or error reply.
 */
using System;
using System.Collections;
using System.Net.Http.Headers;
using Codeplex.Data;

namespace Weldaro
{
	public partial class SBI : Broker
	{
		private bool CheckApiError(string html, out string error_code, out string error_msg)
		{
			error_code = "";
			error_msg = "";

			var json = DynamicJson.Parse(html);
			if (json == null)
			{
				TraceInformation("受信データの解析に失敗しました。");
				// A reply that cannot be parsed counts as an error, with empty code and message.
				return true;
			}
			return CheckApiError (json, out error_code, out error_msg);
		}

		private bool CheckApiError (dynamic json, out string error_code, out string error_msg)
		{
			error_code = "";
			error_msg = "";
			string orig_code = "";
			if (json.IsDefined ("errorCode"))
			{
				error_code = ((string)(json ["errorCode"].ToString ()));
				// orig_code keeps the bare code for the session check below, because error_code
				// may become "code description" when Errors has an entry for it.
				orig_code = error_code;
				if (Errors.ContainsKey (error_code)) {
					string temp = Errors [error_code].ToString ();
					error_code = error_code + " " + temp;
				}
				if (json.IsDefined ("errorMessage"))
				{
					error_msg = ((string)(json ["errorMessage"]));
				}
				// For these four gateway codes, logout runs before the exception is thrown, so
				// callers never get a plain true for them.
				if(orig_code == "APIGW_0005" || orig_code == "APIGW_0006" || orig_code == "APIGW_0007" || orig_code == "APIGW_0008"){

					FutureLogout ();

					throw new MaintenanceException ("セッションが無効になりました。ログアウトしました。[" + error_code + "]");

				}
				return true;
			}
			return false;
		}

		public string GetHtmlF(string url, Hashtable headers = null)
		{
			if (headers == null)
			{
				headers = new Hashtable();
			}
			// A caller's Hashtable is changed in place, and any x-auth-token entry it already
			// holds is overwritten.
			if (X_Auth_Token != "")
			{
				headers["x-auth-token"] = X_Auth_Token;
			}
			
			return engineFuture.RawGet(url, headers, engine.OutputHtmlFlgFunc(), true);


		}

		public string PostHtmlF(string url, string req_body, Hashtable headers = null)
		{
			if (headers == null)
			{
				headers = new Hashtable();
			}
			if (X_Auth_Token != "")
			{
				headers["x-auth-token"] = X_Auth_Token;
			}

			return engineFuture.RawPost(url, req_body, headers, engine.OutputHtmlFlgFunc(), true);

		}

		public string PostHtmlF(string url, string req_body, Hashtable headers, out HttpResponseHeaders retHeaders)
		{
			if (headers == null)
			{
				headers = new Hashtable();
			}
			if (X_Auth_Token != "")
			{
				headers["x-auth-token"] = X_Auth_Token;
			}

			var res = engineFuture.RawRawPost(url, req_body, headers, engine.OutputHtmlFlgFunc(), true, true);

			// With no response object, retHeaders is null and the body is an empty string.
			if (res.Response != null) {
				retHeaders = res.Response.Headers;
				return res.Html;
			}
			retHeaders = null;
			return "";

		}

		private dynamic GetCommonField()
		{
			// 設定データによって作る
			var ASetting = AccountSettingGetFunc();

			dynamic param = new DynamicJson();
			param.serverName = LocalIP;
			param.accountID = ASetting.FutureAccountID.Trim();
			// Whole seconds since UNIX_EPOCH in UTC; the int cast drops the fraction.
			param.callDate = (int)(DateTime.UtcNow - UNIX_EPOCH).TotalSeconds;
			param.sessionID = ApiSessionId;

			return param;
		}

		bool HeartBeatApi()
		{
			// 共通
			var param = GetCommonField();
			string json_str = param.ToString();

			// [version4] public heartbeat ハートビート

			string url = FutureHostName
			+ "system/heartbeat";

			string html = PostHtmlF(url, json_str);

			var json_res = Codeplex.Data.DynamicJson.Parse(html);            // ここで怪しいJsonは落とす

			if (json_res == null)
			{
				throw new LoginException("受信データの解析に失敗しました。");
			}

			if(CheckApiError(json_res, out string ecode, out string emsg)) {
				throw new LoginException("heatbeatに失敗しました。[" + ecode + "] [" + emsg + "]");

			}

			TraceVerbose("send heartbeat");
			return true;
		}


	}
}
