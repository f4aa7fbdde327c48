/*
 * Provides the SBI broker's futures order queries and a helper that classifies a futures product.
 * Both public order methods pass an OrderMainArgument filter to GetFutureOrders, one asking for
 * all orders and one for enabled orders only. GetFutureInfo turns a product class string and a
 * security code into a name, a FutureKind and a gengetu string.
 */
using System.Linq;
using Weldaro.Definitions;
using static Weldaro.SBI.SBIParser;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        public override OrderCollection GetFutureAllOrders()
        {
            return GetFutureOrders(OrderMainArgument.All);
        }

        public override OrderCollection GetFutureEnableOrders()
        {
            return GetFutureOrders(OrderMainArgument.EnableOnly);
        }

        /// <summary>
        /// Each recognised productCls sets name to its FutureKind's ToString text and looks up
        /// gengetu in that kind's MapByCode table, keyed by securityCd.
        /// </summary>
        private void GetFutureInfo(string productCls, string securityCd, out string name, out FutureKind futureKind, out string gengetu)
        {
            // These defaults stay when productCls matches none of the four values: empty name and
            // gengetu, with FutureKind.なし.
            name = "";
            futureKind = FutureKind.なし;
            gengetu = "";

            if (productCls == "SAKIMONO")
            {
                name = FutureKind.日経平均先物.ToString();
                futureKind = FutureKind.日経平均先物;
                // If securityCd is not in the table, gengetu stays empty while name and futureKind
                // remain set.
                if (BrokerGengetuManager.infos[futureKind].MapByCode.ContainsKey(securityCd))
                    gengetu = BrokerGengetuManager.infos[futureKind].MapByCode[securityCd];
            }
            else if (productCls == "MINI_SAKIMONO")
            {
                name = FutureKind.日経平均先物ミニ.ToString();
                futureKind = FutureKind.日経平均先物ミニ;
                if (BrokerGengetuManager.infos[futureKind].MapByCode.ContainsKey(securityCd))
                    gengetu = BrokerGengetuManager.infos[futureKind].MapByCode[securityCd];
            }
            else if (productCls == "TOPIX_SAKIMONO")
            {
                name = FutureKind.TOPIX先物.ToString();
                futureKind = FutureKind.TOPIX先物;
                if (BrokerGengetuManager.infos[futureKind].MapByCode.ContainsKey(securityCd))
                    gengetu = BrokerGengetuManager.infos[futureKind].MapByCode[securityCd];
            }
            else if (productCls == "MOTHER")
            {
                name = FutureKind.グロース250先物.ToString();
                futureKind = FutureKind.グロース250先物;
                if (BrokerGengetuManager.infos[futureKind].MapByCode.ContainsKey(securityCd))
                    gengetu = BrokerGengetuManager.infos[futureKind].MapByCode[securityCd];
            }
        }
    }
}
