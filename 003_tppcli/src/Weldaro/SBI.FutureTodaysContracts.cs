/*
 * Fetches today's futures executions from the broker API and merges them into one contract per
 * security, buy/sell side and open/close class. It builds the request from the common fields,
 * posts it, and throws on a parse failure or an API error. It then walks executionList: the first
 * execution for each key creates the contract, and every execution adds its quantity, amount,
 * fees, tax and delivery money to that contract.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Codeplex.Data;
using Weldaro.Definitions;

namespace Weldaro
{
    public partial class SBI : Broker
    {
        public override TodaysContractCollection GetFutureTodaysContracts()
        {
            dynamic execution = GetCommonField();
            execution.ocCls = "ALL";
            execution.productCls = "SAKIMONO_ALL";
            execution.referenceCls = "TODAY";
            execution.requestCls = "KOUJYUN";

            string url = FutureHostName + "refer/referExecution";
            dynamic obj = DynamicJson.Parse(PostHtmlF(url, execution.ToString(), null));
            if (obj == null)
                throw new ParseException("受信データの解析に失敗しました。");
            if (CheckApiError(obj, out string errCode, out string errMessage))
                throw new Exception("当日約定データに失敗しました。[" + errCode + "] [" + errMessage + "]");
            TodaysContractCollection contractCollection = new TodaysContractCollection(baseBrokerManager.BrokerTypeArgument.SBI);
            Dictionary<string, SBITodaysContract> contractDictionary = new Dictionary<string, SBITodaysContract>();

            //"つなぎ注文"のキー設定で銘柄数と注文数が違う場合がある。
            if (obj.IsDefined("executionList"))
            {
                foreach (var code in obj.executionList)
                {
                    // Fills that share this key are merged, so the collection can hold fewer
                    // entries than there are orders.
                    string key = code.securityCd + code.bsCls + code.ocCls;
                    SBITodaysContract con = null;
                    if (contractDictionary.ContainsKey(key))
                        con = contractDictionary[key];
                    else
                    {
                        con = new SBITodaysContract();
                        con.BrokerType = baseBrokerManager.BrokerTypeArgument.SBI;
                        con.ItemKind = ItemKind.Future;

                        string productCls = code.productCls.ToString();
                        string securityCd = code.securityCd.ToString();
                        GetFutureInfo(productCls, securityCd, out string name, out FutureKind futureKind, out string itemCode);
                        con.Name = name;
                        con.FutureKind = futureKind;
                        con.Code = itemCode;
                        string dt = code.excdDt.ToString();
                        // excdDt is read by fixed positions: year from index 0, month 4, day 6,
                        // hour 9, minute 11, second 13; index 8 is skipped. Only the first
                        // execution for a key sets the date.
                        con.ContractDate = new DateTime(dt.Substring(0, 4).ToInt(), dt.Substring(4, 2).ToInt(), dt.Substring(6, 2).ToInt(), dt.Substring(9, 2).ToInt(), dt.Substring(11, 2).ToInt(), dt.Substring(13, 2).ToInt());
                        // The delivery date is one calendar day after the contract date.
                        con.DeliveryDate = con.ContractDate + new TimeSpan(1, 0, 0, 0);

                        int k = 5;    //口座区分は"5":現金で振り分ける。
                        // "SHINKI" maps to 1; any other ocCls value maps to 2.
                        int t = code.ocCls.ToString() == "SHINKI" ? 1 : 2;    //但し信用取引が確認できていないため、新規と返済のロジックは弱い。
                        con.BaibaiKbn = DefinitionUtil.GetDispBaibaiKbn((BaibaiKbn)k, (OpenClose)t, (code.bsCls.ToString() == "KAI") ? Side.買 : Side.売);

                        contractCollection.Add(con);
                        // The same object sits in both the collection and the dictionary, so later
                        // fills update the returned entry.
                        contractDictionary[key] = con;
                    }

                    con.Qty += (long)code.qtyExcd;
                    // Each fill's amount is truncated to long before it is added.
                    con.TotalContractDaikin += (long)((decimal)(long)code.qtyExcd * (decimal)code.executionPrice);
                    // The price is a quantity-weighted average. For example, fills of 1 at 100 and
                    // 3 at 200 give 700 / 4 = 175.
                    con.Price = (decimal)con.TotalContractDaikin / (decimal)con.Qty;
                    con.Expenses += (int)code.transferComm;
                    con.Tax += (int)code.transferTax;
                    con.DeliveryMoney += (long)code.incomeAmount;
                }
            }

            return contractCollection;
        }

    }
}
