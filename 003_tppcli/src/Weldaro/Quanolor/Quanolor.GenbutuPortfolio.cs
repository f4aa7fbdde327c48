/*
 * Builds the cash-stock portfolio by fetching the stock position list over REST, parsing it as
 * dynamic JSON and merging each record into one position collection. Records with the same symbol,
 * side and account type fold into a single position whose quantities are summed.
 */
using Codeplex.Data;
using Quanolor.ApiNext.Dist.GRPCProto;

namespace Weldaro.Quanolor
{
    public partial class Quanolor : Broker
    {
       /// <summary>
       /// 現物ポートフォリオを得る
       /// </summary>

        private Broker.PositionCollection getGenbutu()
        {
            // 構築した内容を反映する
            Broker.PositionCollection positionCollection = new Broker.PositionCollection(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, Broker.PositionCollection.PositionTypeArg.現物);

            string urlToGetKitaiKin = MakeURIRest("position-list/stock");
            var responseKitai = DynamicJson.Parse(GetHtml(urlToGetKitaiKin));

            CheckResponseError(responseKitai);

            foreach (var record in responseKitai)
            {
                Broker.Position position = new Broker.Position();

                // 証券会社名を入力
                position.BrokerType = baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート;
                position.MarginKbn = Weldaro.Definitions.MarginKbn.なし;
                position.ItemKind = Weldaro.Definitions.ItemKind.Stock;
                position.Side = Weldaro.Definitions.Side.買;
                position.BaibaiKbn = Weldaro.Definitions.BaibaiKbn.現物;
                position.TategyokuKbn = Weldaro.Definitions.TategyokuKbn.現物;
                // SOGO maps to 法人, and any other account type falls back to なし.
                AccountType accountType = (AccountType)record["accountType"];
                if (accountType == AccountType.IPPAN) { position.AzukariKbn = Weldaro.Definitions.AzukariKbn.一般; }
                else if (accountType == AccountType.TOKUTEI) { position.AzukariKbn = Weldaro.Definitions.AzukariKbn.特定; }
                else if (accountType == AccountType.SOGO) { position.AzukariKbn = Weldaro.Definitions.AzukariKbn.法人; }
                else { position.AzukariKbn = Weldaro.Definitions.AzukariKbn.なし; }
                position.Code = record["symbol"];
                bool contains = false;
                foreach (var pos in positionCollection) // リストになかったら追加
                {
                    // Side is fixed to 買 above, so a match here means the same symbol and account
                    // type; the existing entry then replaces position so the assignments below
                    // update it.
                    if (pos.Code == position.Code && pos.Side == position.Side && pos.AzukariKbn == position.AzukariKbn) // 同じ銘柄の同じ銘柄なら新規の個数とか常時の個数とか含めて最新を表記したい
                    {
                        position = pos;
                        contains = true;
                        break;
                    }
                }
                if(!contains)
                {
                    // The name lookup runs only for a newly added position, and the name stays
                    // unset when no StockInfo is found.
                    StockInfo stockInfo = StockInfoManager.GetInstance().Find(baseBrokerManager.BrokerTypeArgument.三菱UFJeスマート, position.Code);
                    if (stockInfo != null)
                    {
                        position.Name = stockInfo.Name;
                    }
                    positionCollection.Add(position);
                }
                // Runs after merging: leavesQuantity 100 then 200 for one symbol and account gives
                // Qty 300, while PositionID and Price keep the last such record's values.
                position.PositionID = record["executionID"];
                position.Qty += (int)record["leavesQuantity"];
                position.Price = (decimal)record["price"];
                position.OrderedQty += (int)record["holdQuantity"]; // 約定かつ残個数で制約があるのでカウントする必要がある
            }
            return positionCollection;
        }

        /// <summary>
        /// Calls getGenbutu, which builds a new collection on every call.
        /// </summary>
        public override Broker.PositionCollection GetGenbutuPortfolio() { return getGenbutu(); }


    }
}
