/*
 * Data contract for the rate table: reads an account's symbols and currency rows plus symbol rate
 * entries, and batch-saves rows, taking the account first.
 */
using System.Collections.Generic;
using Brivalin.YG.Common.Model;
using Galvefen.Model.YG;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    public interface ICRateTableBLLService
    {
        List<Symbol> selectSymbol(string account);

        List<YgRatetableCcySet> selectRateTable(string account);

        List<YgSymbolRt> getSymbolRt();

        void updateBatchRateTable(string account, List<YgRatetableCcySet> rateTable);
    }
}
