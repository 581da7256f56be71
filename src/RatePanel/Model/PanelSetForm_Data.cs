/*
 * Produces sample CRateEntityEx records for the rate panel. getCRateEntityEx copies the Symbol's
 * account, trading style, short name and tenor into the key, name and tenor fields, stamps the
 * current time, and fills every price, indicator, currency and pair field with constants.
 * CRateEntityEx extends CRateEntity with the key, pair, price type, spot/swap/forward quotes,
 * currencies and tenor that the factory sets.
 */
using Galvefen.Model.YG;
using Brivalin.UI.CRateControl;
using System;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.Model
{
    /// <summary>
    /// Builds a sample rate record for display; every price and currency is fixed and only the key,
    /// time, symbol names and tenor come from the argument.
    /// </summary>
    public class CRateDataSource
    {
        public static CRateEntityEx getCRateEntityEx(Brivalin.YG.Common.Model.Symbol symbol)
        {
            CRateEntityEx RateEntityEx = new CRateEntityEx();
            // The four parts are joined with no separator, so Account "A1", TradingStyle "F",
            // Shortname "EUR/USD" and Tenor "1M" give "A1FEUR/USD1M".
            RateEntityEx.Key = $"{symbol.Account}{symbol.TradingStyle}{symbol.Shortname}{symbol.Tenor}";
            // "HH" is the 24-hour clock.
            RateEntityEx.Time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            RateEntityEx.SymbolCode = symbol.Shortname;
            RateEntityEx.Tern = symbol.Tenor;
            RateEntityEx.Ask = 1.3272M;
            RateEntityEx.Bid = 1.3283M;
            RateEntityEx.L = 1.3223M;
            RateEntityEx.H = 1.3295M;
            RateEntityEx.SymbolEn = symbol.Shortname;
            RateEntityEx.Chgp = -1.8M;
            RateEntityEx.Chg = 1.8232M;
            RateEntityEx.BIndicator = "1";
            RateEntityEx.AIndicator = "-1";
            RateEntityEx.SymbolCn = "USD";
            RateEntityEx.DealCcy = "USD";
            RateEntityEx.BaseCcy = "CNY";
            // Chosen by the parity of the Symbol's hash code, not by any field. A negative odd
            // hash gives -1, which is not 0, so it also yields "SPOT".
            RateEntityEx.PriceType = symbol.GetHashCode() % 2 == 0 ? "FORWARD" : "SPOT";
            RateEntityEx.SpotAsk = 1.3272M;
            RateEntityEx.SpotBid = 1.3296M;
            RateEntityEx.SwapAsk = 1.3223M;
            RateEntityEx.SwapBid = 1.3246M;
            RateEntityEx.ForwardAsk = 1.2342M;
            RateEntityEx.ForwardBid = 1.3243M;
            RateEntityEx.ForwardSpread = 0.1322M;
            // The pair and its display digits are the same for every symbol, whatever the
            // argument's Shortname is.
            RateEntityEx.YgPair = new YgPair() { Shortname = "USD/EUR", Dps = 2, Bignumoffset = 2, Bignums = 4, FwdDispDps = 2 };
            RateEntityEx.YgSymbolRt = new YgSymbolRt();
            return RateEntityEx;
        }
    }
    /// <summary>
    /// Adds identifying, quote and currency fields to CRateEntity; in this file only
    /// getCRateEntityEx fills them.
    /// </summary>
    public class CRateEntityEx : CRateEntity
    {
        public string Key { get; set; }

        public YgPair YgPair { get; set; }

        public string PriceType { get; set; }

        public decimal SpotAsk { get; set; }
        public decimal SpotBid { get; set; }

        public decimal SwapAsk { get; set; }
        public decimal SwapBid { get; set; }

        public decimal ForwardAsk { get; set; }
        public decimal ForwardBid { get; set; }

        public decimal ForwardSpread { get; set; }

        public string DealCcy { get; set; }

        public string BaseCcy { get; set; }

        /// <summary>
        /// Receives Symbol.Tenor in getCRateEntityEx.
        /// </summary>
        public string Tern { get; set; }

        public YgSymbolRt YgSymbolRt { get; set; }

    }
}
