/*
 * Handles the futures-side session of the SBI broker: logout resets session fields and the
 * contract-month lists, GetGengetu rebuilds those lists from a product-master POST, and
 * FutureHeartBeat delegates to HeartBeatApi.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Weldaro.Definitions;
using static Weldaro.baseBrokerManager;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        public override bool FutureLogout()
        {
            // Resets the ready flag and both session values so no session data survives logout.
            FutureIsReady = false;
            X_Auth_Token = "";
            ApiSessionId = "";
            BrokerGengetuManager.Clear();

            TraceInformation("SBI証券先物サイトからログアウトしました。");

            return true;
        }

		public override void GetGengetu()
		{
            // Cleared up front so repeated calls do not pile duplicate entries onto earlier ones.
            BrokerGengetuManager.Clear();
            dynamic futureCommonField = GetCommonField();
            string s = futureCommonField.ToString();
            string url = FutureHostName + "refer/referProductMaster";
            dynamic json = Codeplex.Data.DynamicJson.Parse(PostHtmlF(url, s));
            if (json == null) throw new LoginException("受信データの解析に失敗しました。");
            if (CheckApiError(json, out string RQUESTID, out string RESULTSTAMP)) throw new Exception("限月データ受信に失敗しました。[" + RQUESTID + "] [" + RESULTSTAMP + "]");
            if (!json.IsDefined("securityMasterData")) throw new Exception("限月データ解析に失敗しました。[securityMasterDataが見つかりません]");
            foreach (dynamic item in json["securityMasterData"])
            {
                string s1 = item["productCls"].ToString();
                // Any productCls other than the four mapped codes stays なし and is skipped below.
                FutureKind tfk = FutureKind.なし;
                if (s1 == "SAKIMONO") tfk = FutureKind.日経平均先物;
                else if (s1 == "MINI_SAKIMONO") tfk = FutureKind.日経平均先物ミニ;
                else if (s1 == "TOPIX_SAKIMONO") tfk = FutureKind.TOPIX先物;
                else if (s1 == "MOTHER") tfk = FutureKind.グロース250先物;
                if (tfk == FutureKind.なし) continue;
                // d / 100 gives the year and d % 100 the month, so 202506 becomes "2025/06".
                int d = (int)item["deliveryMonth"];
                string s2 = string.Format("{0:d4}/{1:d2}", d / 100, d % 100);
                string s3 = item["securityCd"];
                BrokerGengetuManager.infos[tfk].Add(new GengetuInfo.GengetuItem() { Code = s3, Name = s2 });
            }
            // Sorting happens after all entries are added, so the server's order does not matter.
            foreach (var o in BrokerGengetuManager.infos)
            {
                o.Value.Items.Sort(new GengetuManager.GengetuComparer());
            }
            // The regular and mini Nikkei lists are passed together after each list has been
            // sorted on its own.
            GengetuManager.Sort(BrokerGengetuManager.infos[FutureKind.日経平均先物], BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ]);
        }

        public override CommandResultFutureHeartBeat FutureHeartBeat()
        {
            HeartBeatApi();
            // A new default result is returned whatever HeartBeatApi did.
            return new CommandResultFutureHeartBeat();
        }
    }
}
