/*
 * Builds the stock summary by querying the cash, margin and, when enabled, future wallet REST
 * endpoints in turn, checking each response for errors before reading fields, and storing each
 * value as a digit-grouped string in a fixed order of stock summary names.
 */
using Newtonsoft.Json.Linq;
using Weldaro.Definitions;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
        public override SummaryCollection GetSummary()
        {
            string vUrl = MakeURIRest("wallet/cash?symbol=9984&exchange=T");
            var res = Codeplex.Data.DynamicJson.Parse(GetHtml(vUrl, null));
            CheckResponseError(res);
            string str = "";
            // When the field is absent its slot still gets an empty string; a present value of
            // 1234567 becomes "1,234,567" under the "#,0" format.
            if ((bool)res.IsDefined("stockTradeLimit"))
            {
                str = string.Format("{0}", $"{res["stockTradeLimit"].ToString("#,0")}");
            }
            var c = new SummaryCollection(ItemKind.Stock);
            var names = SummaryNames[ItemKind.Stock];
            c[names[0]] = str;

            vUrl = MakeURIRest("wallet/margin?symbol=9984&exchange=T");
            // This single margin response feeds both the margin limit slot and the deposit keep
            // rate slot below.
            res = Codeplex.Data.DynamicJson.Parse(GetHtml(vUrl, null));
            CheckResponseError(res);
            str = "";
            if ((bool)res.IsDefined("marginTradeLimit"))
            {
                str = string.Format("{0}", $"{res["marginTradeLimit"].ToString("#,0")}");
            }
            c[names[1]] = str;

            str = "";
            if ((bool)res.IsDefined("depositkeepRate"))
            {
                str = string.Format("{0}", $"{res["depositkeepRate"].ToString("#,0")}");
            }
            c[names[2]] = str;

            // Unless futures are ready and the account has futures, the fourth slot is never
            // assigned.
            if (FutureIsReady && brokerAccountRegistInfo.HaveFuture)
            {
                vUrl = MakeURIRest("wallet/future?");
                res = Codeplex.Data.DynamicJson.Parse(GetHtml(vUrl, null));
                CheckResponseError(res);
                str = "";
                if ((bool)res.IsDefined("futureTradeLimit"))
                {
                    str = string.Format("{0}", $"{res["futureTradeLimit"].ToString("#,0")}");
                }

                c[names[3]] = str;
            }

            return c;
        }
    }
}
