/*
 * Fetches the account's open futures positions from the futures host and groups them into a
 * PositionCollection. GetFuturePortfolio posts a request built from GetCommonField to
 * refer/referPosition. A 503 or 401 response clears FutureIsReady, logs out and throws; otherwise
 * the body is parsed as JSON and checked for API errors. Each entry of a supported product class
 * becomes a Position.Detail under a Position keyed by future kind, code and side, and the summary
 * fields are then derived from those details.
 */
using System;
using System.Linq;    
using Codeplex.Data;
using Weldaro.Definitions;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;


namespace Weldaro
{
    /// <summary>
    /// SBI証券
    /// </summary>
    public partial class SBI : Broker
    {
        /// <summary>
        /// Throws LoginException if the body does not parse, and a plain Exception on an API error
        /// or a missing positionReferList.
        /// </summary>
        public override PositionCollection GetFuturePortfolio()
        {
            PositionCollection positions = new PositionCollection(this.BrokerType,PositionCollection.PositionTypeArg.先物);

            //◆建玉一覧
            dynamic makeMoveData;

            makeMoveData = this.GetCommonField();
            makeMoveData.bsCls = "ALL";
            makeMoveData.productCls = "SAKIMONO_ALL";
            makeMoveData.positionCls = "TUJYO";
            makeMoveData.sortCls = "HURUI_JYUN";
            // senddata is the JSON text of the common fields plus the four filter values above,
            // which are sent as they stand.
            string senddata = makeMoveData.ToString();

            // 取得
            string url = FutureHostName + @"refer/referPosition";
            string html;
            html = this.PostHtmlF(url, senddata);
            // These error pages are HTML, so they are checked before DynamicJson.Parse, which
            // could not read them as JSON.
            if (html.Contains("<html><body><h1>503 Service Unavailable</h1>"))
            {
                // サービス停止中のためログアウトする。
                this.FutureIsReady = false;
                this.FutureLogout();
                throw new MaintenanceException("サービス停止中です。");
            }
            if (html.Contains("<title>HTTP Status 401 – Unauthorized</title>"))
            {
                // 認証切れのためログアウトする。
                this.FutureIsReady = false;
                this.FutureLogout();
                throw new MaintenanceException("認証が切れました。");
            }
            dynamic json = Codeplex.Data.DynamicJson.Parse(html);
            if (json == null)
            {
                throw new LoginException("受信データの解析に失敗しました。");
            }

            // エラーチェック
            if (this.CheckApiError(json, out string resultCode, out string resultError))
            {
                throw new Exception("建玉データ受信に失敗しました。[" + resultCode + "] [" + resultError + "]");
            }

            // 空チェック
            if (!((bool)json.IsDefined("positionReferList")))
            {
                throw new Exception("建玉データ解析に失敗しました。[positionReferList見つかりません]");
            }

            foreach (var itemA in json.positionReferList)
            {
                // Only these four product classes are kept. An entry with any other productCls is
                // skipped without error.
                if ((itemA.productCls == "SAKIMONO") || (itemA.productCls == "MINI_SAKIMONO")
                    || (itemA.productCls == "MOTHER") || (itemA.productCls == "TOPIX_SAKIMONO"))
                {
                    FutureKind fk = FutureKind.なし;
                    if (itemA.productCls == "SAKIMONO")
                    {
                        fk = FutureKind.日経平均先物;
                    }
                    else if (itemA.productCls == "MINI_SAKIMONO")
                    {
                        fk = FutureKind.日経平均先物ミニ;
                    }
                    else if (itemA.productCls == "TOPIX_SAKIMONO")
                    {
                        fk = FutureKind.TOPIX先物;
                    }
                    else if (itemA.productCls == "MOTHER")
                    {
                        fk = FutureKind.グロース250先物;
                    }

                    // 銘柄コード取得
                    string code = "";

                    // 月限一覧取得
                    var tmpg = BrokerGengetuManager.infos[fk];

                    // 正式銘柄コード
                    string gengetu = itemA.securityCd;

                    // If securityCd is not in the map for this kind, code stays empty, while
                    // GengetuCode still receives the raw securityCd.
                    if (tmpg.MapByCode.ContainsKey(itemA.securityCd))
                    {
                        code = tmpg.MapByCode[itemA.securityCd];
                    }

                    // 売　　 bsCls：URI
                    // 買    		それ以外
                    Side position_side = default;
                    // Any bsCls other than "URI", including a missing one, is treated as a buy.
                    if (itemA.bsCls == "URI")
                    {
                        position_side = Side.売;
                    }
                    else
                    {
                        position_side = Side.買;
                    }

                    // Posの欠損を補う
                    Position pos = null;
                    // A linear search merges entries of the same kind, code and side into one
                    // Position. For example, two buy entries of the same mapped contract end up as
                    // two Details under a single Position.
                    foreach (var p in positions)
                    {
                        if ((p.FutureKind == fk) && (p.Code == code) && (p.Side == position_side))
                        {
                            pos = p;
                            break;
                        }
                    }
                    if (pos == null)
                    {
                        pos = new Position();
                        pos.ItemKind = ItemKind.Future;     // 先物
                        pos.FutureKind = fk;
                        pos.Name = pos.FutureKind.ToString();
                        pos.Code = code;
                        pos.GengetuCode = gengetu;
                        pos.BrokerType = BrokerType;
                        pos.Side = position_side;
                        pos.BaibaiKbn = BaibaiKbn.先物;
                        if (position_side == Side.売)
                        {
                            pos.TategyokuKbn = TategyokuKbn.先物売;
                        }
                        else
                        {
                            pos.TategyokuKbn = TategyokuKbn.先物買;
                        }

                        // LastTrade is taken only from the first entry that creates the Position.
                        // Later entries merged into it do not update it.
                        pos.LastTrade = (decimal)itemA.endValue;

                        positions.Add(pos);
                    }

                    // 建玉詳細
                    Position.Detail d = new Position.Detail();
                    d.Price = (decimal)itemA.positionPrice;
                    d.Qty = (int)itemA.qtyOpnd;
                    d.PositionId = itemA.positionNo.ToString();
#pragma warning disable CS0168 // 変数 'ex' が宣言されましたが、使用されていません。
                    // opndD is read as year(4), month(2), day(2) joined with slashes. If it is
                    // shorter than eight characters or not a valid date, the exception is
                    // swallowed and TradeDay keeps its default value.
                    try
                    {
                        d.TradeDay = DateTime.Parse(string.Format("{0}/{1}/{2}"
                                                                    , itemA.opndD.Substring(0, 4)
                                                                    , itemA.opndD.Substring(4, 2)
                                                                    , itemA.opndD.Substring(6, 2))
                                                                    );
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
#pragma warning restore CS0168 // 変数 'ex' が宣言されましたが、使用されていません。
                    // Expenses is the sum of tax and commission, for example 110 and 1100 give
                    // 1210.
                    d.Expenses = (int)itemA.ctax + (int)itemA.commRcvd;
                    d.ProfitAndLoss = (int)itemA.incomeSumTotal;
                    d.OrderedQty = (int)itemA.paymentOrderCount;
                    // Details accumulate per Position. The summary fields are filled from all of
                    // them only after the loop finishes.
                    pos.Details.Add(d);
                }
            }

            // ポジションサマリをDetailから作成する
            TppExtensions.SetPositionSummaryFromDetail(positions);


            return positions;
        }

    }

}
