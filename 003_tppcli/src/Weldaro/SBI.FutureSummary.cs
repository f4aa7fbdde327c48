/*
 * Builds the futures and options account summary. It posts the common request fields as JSON to
 * the integration-account endpoint and parses the reply dynamically. Replies that cannot be parsed
 * or that carry an API error are rejected. Each balance is then stored under its Japanese label as
 * a thousands-separated string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Forms;

namespace Weldaro
{
    using Definitions;

    public partial class SBI : Broker
    {
        public override SummaryCollection GetFutureSummary()
        {
            var o = new SummaryCollection(ItemKind.Future);

            //  共通部分フィールドを取得
            dynamic mem = this.GetCommonField();
            string jsonStr = "";
            // The common fields, serialized to a string, become the POST body.
            jsonStr = mem.ToString();
            string url = FutureHostName + "refer/referIntegrationAccount";
            dynamic resJson = Codeplex.Data.DynamicJson.Parse(PostHtmlF(url, jsonStr, null));
            // A reply that cannot be parsed is reported as a login failure, not as a generic
            // error.
            if (resJson == null) throw new LoginException("受信データの解析に失敗しました。");
            string errCode = null;
            string errMsg = null;
            // The API error code and message go into the exception text. Below, "#,#" turns
            // 1234567 into "1,234,567" and 0 into an empty string.
            if (CheckApiError(resJson, out errCode, out errMsg)) throw new Exception("先物サマリーデータ受信に失敗しました。[" + errCode + "] [" + errMsg + "]");

            // 余力
            o["先物・オプション余力"] = ((long)resJson.foSpare).ToString("#,#");
            // 受入証拠金
            o["受入証拠金"] = resJson.reciveGua.ToString("#,#");
            // 翌日受渡額
            o["翌日受渡額"] = resJson.deliveryCashNext.ToString("#,#");
            // 先物決済受渡代金
            o["先物決済受渡代金"] = resJson.deliveryCashFut.ToString("#,#");
            // ＯＰプレミアム受渡代金
            o["ＯＰプレミアム受渡代金"] = resJson.deliveryCashOpt.ToString("#,#");
            // 必要委託証拠金
            o["必要委託証拠金"] = resJson.requiredGuaOrd.ToString("#,#");
            // 当社SPAN証拠金（注文含む）
            o["当社SPAN証拠金（注文含む）"] = resJson.spanRequiredGua.ToString("#,#");
            // 当社Net Option Value
            o["当社Net Option Value"] = resJson.netOpValue.ToString("#,#");
            // 拘束金額
            o["拘束金額"] = resJson.cashDeduction.ToString("#,#");
            // 先物建玉評価損
            o["先物建玉評価損"] = resJson.appraisalLossFut.ToString("#,#");
            // 買ＯＰ購入代金
            o["買ＯＰ購入代金"] = resJson.purchaseCashOpt.ToString("#,#");
            //手数料
            o["手数料"] = (TppExtensions.ToLong(resJson.commRcvd.ToString()) 
                + TppExtensions.ToLong(resJson.commTax.ToString())).ToString("#,#");

            // Any course code other than ONE_DAY_FUTURES is shown as the normal course.
            o["コース"] = resJson.courseCls.ToString() == "ONE_DAY_FUTURES" ? "一日先物コース" : "通常コース";

            return o;
        }
    }
}
