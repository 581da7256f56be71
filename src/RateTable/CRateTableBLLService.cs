/*
 * Reads and writes the per-account rows of the YgRatetableCcySet table through
 * IYgRatetableCcySetDALServer, and passes on the symbol list from IYGSymbolRtCache. selectSymbol
 * takes entries from IBrwaConfigCache first and queries the database only when that source is null
 * or empty. updateBatchRateTable replaces an account's rows, and selectRateTable returns them. The
 * read methods log failures and still return a list, while the update passes its failures to the
 * caller.
 */
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.YG;
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    public class CRateTableBLLService : ICRateTableBLLService
    {
        public IYgRatetableCcySetDALServer IYgRatetableCcySetDALServer { get; set; }

        public IBrwaConfigCache IBrwaConfigCache { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }
        public List<YgSymbolRt> getSymbolRt()
        {
            return IYGSymbolRtCache.selectAllSymbolOfPerssion();
        }

        /// <summary>
        /// When the config cache has entries, only those with IsBrwaConfig set are returned. This
        /// holds even if none qualify, which gives an empty list without a database query.
        /// </summary>
        public List<Symbol> selectSymbol(string account)
        {
            List<Symbol> lstResult = new List<Symbol>();
            try
            {
                //优先配置文件
                var configSymbol = IBrwaConfigCache.Get("C");
                if (configSymbol != null && configSymbol.Count > 0)
                {
                    foreach (var item in configSymbol)
                    {
                        //已订阅行情的币种
                        if (item.IsBrwaConfig)
                            lstResult.Add(item);
                    }
                    return lstResult;
                } 
                //1.先从数据库取
                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account));
                var dbResult = IYgRatetableCcySetDALServer.Select(condition);
                // If the header check fails or Body is null, the method returns an empty list.
                // Database rows are always marked IsBrwaConfig.
                if (WebServicesHelper.CheckResult(dbResult.Header, true))
                {
                    if (dbResult.Body != null)
                    {
                        foreach (var item in dbResult.Body)
                        {
                            lstResult.Add(new Symbol
                            {
                                Account = item.Account,
                                TradingStyle = item.TradingStyle,
                                IsBrwaConfig = true,
                                Shortname = item.Symbol,
                                Order = item.Theorder
                            }); 
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever was added before the failure.
                LogHelper.Error(ex);
            }
            return lstResult;
        }



        /// <summary>
        /// All rows for the account are replaced as one batch. A failed check or exception is logged
        /// and thrown on to the caller.
        /// </summary>
        public void updateBatchRateTable(string account, List<YgRatetableCcySet> rateTable)
        {
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account));
                //调用DB的服务端，直接往DB里面，修改
                GalvefenMsg<List<YgRatetableCcySet>> msg = IYgRatetableCcySetDALServer.UpdateBatch(rateTable, condition);
                // Success needs no further work; only a failed header check leads to the throw
                // below.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {

                }
                else
                    throw new Exception("批量更新失败");
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Never returns null: a failed check, a null Body or an exception all give an empty list.
        /// </summary>
        public List<YgRatetableCcySet> selectRateTable(string account)
        {
            List<YgRatetableCcySet> lstResult = null;
            try
            {
                Condition condition = new Condition();
                condition.TableName = "YgRatetableCcySet";
                condition.AndCondition(new ConditionInfo("Account", account));
                var rslt = IYgRatetableCcySetDALServer.Select(condition);
                if (WebServicesHelper.CheckResult(rslt.Header, true))
                {
                    lstResult = rslt.Body;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex.Message);
            }
            return lstResult ?? new List<YgRatetableCcySet>();
        }
    }

}
