// Stand-in for the trading client's base data (Brivalin.Common.YG.BaseData) and its configured
// symbols (Brivalin.YG.Common): a few terms, pairs and tradable symbols kept in memory.
using Brivalin.YG.Common.Model;
using Galvefen.Model.YG;
using System.Collections.Generic;

namespace Brivalin.Common.YG.BaseData
{
    public interface IYGTerm
    {
        List<YgTerm> GetTerms();
    }

    public interface IYGPair
    {
        List<YgPair> GetPairs();
    }

    public interface IYGSymbolRtCache
    {
        List<YgSymbolRt> selectAllSymbolOfPerssion();
    }

    public class YGTerm : IYGTerm
    {
        public List<YgTerm> GetTerms()
        {
            return new List<YgTerm>
            {
                new YgTerm { Shortname = "SPOT" }, new YgTerm { Shortname = "1W" },
                new YgTerm { Shortname = "1M" }, new YgTerm { Shortname = "3M" }
            };
        }
    }

    public class YGPair : IYGPair
    {
        public List<YgPair> GetPairs()
        {
            return new List<YgPair>
            {
                new YgPair { Shortname = "USD/CNY", Dps = 4, Bignumoffset = 2, Bignums = 4, FwdDispDps = 2 },
                new YgPair { Shortname = "EUR/USD", Dps = 5, Bignumoffset = 3, Bignums = 4, FwdDispDps = 2 },
                new YgPair { Shortname = "USD/JPY", Dps = 3, Bignumoffset = 2, Bignums = 3, FwdDispDps = 2 }
            };
        }
    }

    /// <summary>
    /// The symbols the signed-in user may trade.
    /// </summary>
    public class YGSymbolRtCache : IYGSymbolRtCache
    {
        public List<YgSymbolRt> selectAllSymbolOfPerssion()
        {
            return new List<YgSymbolRt>
            {
                new YgSymbolRt { Symbol = "USD/CNY", OfrGrpgId = 1 },
                new YgSymbolRt { Symbol = "EUR/USD", OfrGrpgId = 2 },
                new YgSymbolRt { Symbol = "USD/JPY", OfrGrpgId = 3 }
            };
        }
    }
}

namespace Brivalin.YG.Common.Model
{
    public class Symbol
    {
        public string Account { get; set; }
        public string TradingStyle { get; set; }
        public bool IsBrwaConfig { get; set; }
        public string Shortname { get; set; }
        public string Tenor { get; set; }
        public string Order { get; set; }
    }
}

namespace Brivalin.YG.Common.BrwaConfig
{
    public interface IBrwaConfigHandler
    {
    }

    public interface IBrwaConfigCache
    {
        List<Symbol> Get(string key);
    }

    /// <summary>
    /// The client's configured symbols by key; none until some are put in.
    /// </summary>
    public class BrwaConfigCache : IBrwaConfigCache
    {
        private readonly Dictionary<string, List<Symbol>> symbols = new Dictionary<string, List<Symbol>>();

        public List<Symbol> Get(string key)
        {
            List<Symbol> list;
            return symbols.TryGetValue(key, out list) ? list : new List<Symbol>();
        }

        public void Put(string key, List<Symbol> list)
        {
            symbols[key] = list;
        }
    }
}
