/*
 * Data contract for the rate panel: reads an account's symbols plus all pairs and tenors, and
 * saves currency settings in batches.
 */
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    public interface ICRatePanelBLLService
    {
        List<Common.Model.Symbol> selectRatepanel(string account);
        void updateBatchRatepanel(List<YgRatepanelCcySet> data, string account);
        List<YgPair> selectPair();
        List<YgTerm> selectTerm();
    }
}
