/*
 * Rebuilds the broker's futures contract-month lists from the futures API. One request lists
 * descriptions for the current year and month, and each kept entry is then looked up again by its
 * code to read its last trading date. Entries are mapped to a future kind, added to
 * BrokerGengetuManager, and sorted per kind, and the regular and mini Nikkei lists are then
 * aligned. The manager is cleared first, so an early return leaves it empty and an exception
 * leaves it partly filled.
 */
using System;
using System.Collections.Generic;
using Codeplex.Data;
using System.Security.Cryptography;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using static Grpc.Core.Metadata;

using Weldaro.Definitions;

namespace Weldaro.Matsui
{
    public partial class Matsui : Broker
    {
        public override void GetGengetu() 
        {
            BrokerGengetuManager.Clear();

            string uri = MakeUriFuture("option/description/list");

            //要求
            dynamic jsonReq = new DynamicJson();
            jsonReq.optionTerm = new { year = System.DateTime.Now.Year, month = System.DateTime.Now.Month, day = 2, num = 1 };
            string body = jsonReq.ToString();

            string rt = PostHtml(uri, body);

            MessageBody msgbody = new MessageBody();
            ParseMessageBody(rt, ref msgbody);

            if (msgbody.FuncCode != 0)
            {
                // Only this code pair returns quietly, and any other nonzero function code throws.
                if (msgbody.FuncCode == 1901 && msgbody.ErrorCode == -21)
                {
                    //ドローダウン中は限月要求でもリジェクトされる
                    return;
                }
                throw new Exception($"限月データページへアクセスに失敗しました。funcCode={msgbody.FuncCode} errorCode={msgbody.ErrorCode} [{msgbody.ErrorMsg}]");
            }
           
            if(msgbody.Data.IsDefined("dayFutOrderFlg"))
            {
                // When the response lacks this key, the flag keeps its previous value.
                OneDayFutureFlg = (bool)msgbody.Data["dayFutOrderFlg"];
            }

            //先物限月の取得
            if (msgbody.Data.IsDefined("optionBasicAttrList"))
            {
                var jfgs = (JsonConvert.DeserializeObject<List<JsonFutureGengetu>>(msgbody.Data.optionBasicAttrList.ToString()));
                foreach (JsonFutureGengetu gengetu in jfgs)
                {
                    // Entries with optionTypeKbn 1 and secTypeKbn 4 are dropped before mapping, so
                    // they never reach the regular Nikkei list.
                    if (gengetu.optionTypeKbn == 1 && gengetu.secTypeKbn == 4) continue;

                    FutureKind eFutureKind = FutureKind.なし;
                    // Only kinds 1, 2, 3 and 5 are kept, and every other optionTypeKbn is skipped.
                    if (gengetu.optionTypeKbn == 1)
                        eFutureKind = FutureKind.日経平均先物;
                    else if (gengetu.optionTypeKbn == 2)
                        eFutureKind = FutureKind.日経平均先物ミニ;
                    else if (gengetu.optionTypeKbn == 3)
                        eFutureKind = FutureKind.TOPIX先物;
                    else if (gengetu.optionTypeKbn == 5)
                        eFutureKind = FutureKind.グロース250先物;
                    else continue;

                    // One extra request is sent for each kept entry, and the code is inserted into
                    // the JSON text without escaping.
                    string resultJson = PostHtml(MakeUriFuture("option/description/search"), "{ \"searchDscr\": \"" + gengetu.dscrCd + "\"}");

                    MessageBody body2 = new MessageBody();
                    ParseMessageBody(resultJson, ref body2);
                    if (body2.FuncCode != 0)
                    {
                        throw new Exception($"限月データページへアクセスに失敗しました。funcCode={body2.FuncCode} errorCode={body2.ErrorCode} [{body2.ErrorMsg}]");
                    }
                    var jfgds = (JsonConvert.DeserializeObject<List<JsonFutureGengetuDetail>>(body2.Data.optionBasicAttrList.ToString()));
                    string endDt = "";
                    // Only the last detail's endDt survives, and an empty detail list leaves the
                    // end date as "".
                    foreach (JsonFutureGengetuDetail gengetuDetail in jfgds)
                    {
                        endDt = gengetuDetail.endDt;
                    }
                    // Name pads the month to two digits, so year 2025 and month 3 give "2025/03".
                    BrokerGengetuManager.infos[eFutureKind].Add(new Broker.GengetuInfo.GengetuItem()
                    {
                        Code = gengetu.dscrCd,
                        Name = string.Format("{0}/{1:00}",gengetu.contractYear,gengetu.contractMonth),
                        EndTradeDate = endDt,
                    });
                }
            }
            // Each kind is sorted before the Nikkei alignment below, which works on the sorted
            // lists.
            foreach( var kv in BrokerGengetuManager.infos)
                kv.Value.Items.Sort(new Broker.GengetuManager.GengetuComparer());

            //日経平均先物とミニの限月の整合性を取る
            Broker.GengetuManager.Sort(
                BrokerGengetuManager.infos[FutureKind.日経平均先物],
                BrokerGengetuManager.infos[FutureKind.日経平均先物ミニ]
            );
        }
    }
}
