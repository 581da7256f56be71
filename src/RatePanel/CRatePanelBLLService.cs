/*
 * Serves the rate panel with reference data and with each account's listed symbols. Terms and
 * pairs are passed straight through from IYGTerm and IYGPair. Panel rows are written in bulk
 * through IYgRatepanelCcySetDALServer. Listed symbols come from the config cache, or from the
 * YgRatepanelCcySet table filtered by account when the cache has nothing. Each data-access result
 * is judged by WebServicesHelper.CheckResult on its header: a failed update throws, while a failed
 * read yields an empty or partial list. No method checks the injected properties for null, so they
 * must be assigned before any call.
 */
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.YG;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    /// <summary>
    /// 报价面板逻辑层界面
    /// </summary>
    public class CRatePanelBLLService : ICRatePanelBLLService
    {

        /// <summary>
        /// 期限接口
        /// </summary>
        public IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// 币对业务接口
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// 取值缓存接口
        /// 关联Symbol跟CCY
        /// </summary>
        public IBrwaConfigCache IBrwaConfigCache { get; set; }


        /// <summary>
        /// 报价面板
        /// </summary>
        public IYgRatepanelCcySetDALServer IYgRatepanelCcySetDALServer { get; set; }


        /// <summary>
        ///查询所有期限集合
        /// </summary>
        /// <returns></returns>
        public List<Galvefen.Model.YG.YgTerm> selectTerm()
        {
            // Returns the term list exactly as IYGTerm gives it, with no filtering here.
            return IYGTerm.GetTerms();
        }
        /// <summary>
        /// 查询挂牌的Pair集合
        /// </summary>
        /// <returns></returns>
        public List<Galvefen.Model.YG.YgPair> selectPair()
        {
            // Returns the pair list exactly as IYGPair gives it, with no filtering here.
            return IYGPair.GetPairs();
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        /// <param name="data"></param>
        /// <param name="account"></param>
        public void updateBatchRatepanel(List<Galvefen.Model.YG.YgRatepanelCcySet> data, string account)
        {
            // The update is limited to rows whose Account equals the given account. Any failure is
            // logged and thrown on to the caller.
            try
            {
                // Builds the filter for the bulk update: table YgRatepanelCcySet, with Account
                // equal to the given account.
                Galvefen.Foundation.Condition.Condition con = new Galvefen.Foundation.Condition.Condition();
                con.TableName = "YgRatepanelCcySet";
                con.AndCondition(new Galvefen.Foundation.Condition.ConditionInfo("Account", account, Galvefen.Foundation.Condition.ConditionOperator.等于, false));

                // The whole list goes to the DAL in one call together with the filter; only the
                // returned Header is used, never the Body.
                GalvefenMsg<List<YgRatepanelCcySet>> msg = IYgRatepanelCcySetDALServer.UpdateBatch(data,con);
                // CheckResult decides success from the header; a false result is turned into an
                // exception so it reaches the catch below.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {

                }
                else
                    throw new Exception("批量更新失败");
            }
            catch (Exception ex)
            {
                // Only the message text is logged; a plain throw keeps the original stack trace
                // for the caller.
                LogHelper.Error(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// 查询自己所有挂牌的Symbol带挂牌排序
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public List<Symbol> selectRatepanel(string account)
        {
            List<Symbol> result = new List<Symbol>();
            try
            {
                // The cache is checked first; when it returns any symbols, the account argument is
                // ignored and the table is never queried.
                List<Symbol> allbrwa = IBrwaConfigCache.Get("C");
                if (allbrwa != null && allbrwa.Count > 0)
                {
                    foreach (Symbol item in allbrwa)
                    {
                        // Only symbols flagged IsBrwaConfig are kept; if the cache has symbols but
                        // none is flagged, an empty list is returned and the table query is still
                        // skipped.
                        if (item.IsBrwaConfig)
                            result.Add(item);
                    }
                    return result;
                }

                // Fallback when the cache gives null or an empty list: read this account's rows
                // from the panel table.
                Condition cc = new Condition();
                cc.TableName = "YgRatepanelCcySet";
                cc.AndCondition(new Galvefen.Foundation.Condition.ConditionInfo("Account", account, Galvefen.Foundation.Condition.ConditionOperator.等于, false));
                GalvefenMsg<List<YgRatepanelCcySet>> msg = IYgRatepanelCcySetDALServer.Select(cc);

                // A failed header or a null Body leaves result empty instead of throwing.
                if (WebServicesHelper.CheckResult(msg.Header, true))
                {
                    if (msg.Body != null)
                    {
                        foreach (var item in msg.Body)
                        {
                            // Each row becomes a Symbol flagged IsBrwaConfig, matching what the
                            // cache branch keeps; the row's Symbol column maps to Shortname and
                            // Theorder to Order.
                            result.Add(new Common.Model.Symbol()
                            {
                                Account = item.Account,
                                TradingStyle = item.TradingStyle,
                                IsBrwaConfig = true,
                                Shortname = item.Symbol,
                                Tenor = item.Tenor,
                                Order = item.Theorder,

                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; the caller gets whatever was added to result
                // before the failure.
                LogHelper.Error(ex);
            }
            return result;
        }


    }
}
