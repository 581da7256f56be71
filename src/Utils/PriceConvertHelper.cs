/*
 * Converts an ExtOfrPrice quote into the CRateEntityEx used by the rate panel, turning each
 * nullable price field into a decimal and reading null as zero.
 */
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Galvefen.Model.Pricing;

namespace Brivalin.YG.Plugin.Crossing.Utils
{
    public class PriceConvertHelper
    {
        /// <summary>
        /// Ask comes from the spot buy price and Bid from the spot sell price. High, low, open and
        /// last close all come from the buy-side fields. A missing field gives 0, not an error.
        /// </summary>
        public static CRateEntityEx convertToCRateEntityEx(ExtOfrPrice price)
        {
            return new CRateEntityEx
            {
                Ask = price.Spot_Buy_Prc == null ? decimal.Zero : (decimal)price.Spot_Buy_Prc,
                Bid = price.Spot_Sell_Prc == null ? decimal.Zero : (decimal)price.Spot_Sell_Prc,
                ForwardSpread = price.Buy_Swppt_Num == null ? decimal.Zero : (decimal)price.Buy_Swppt_Num,
                H = price.HGST_BUY_PRC == null ? decimal.Zero : (decimal)price.HGST_BUY_PRC,
                L = price.LWST_BUY_PRC == null ? decimal.Zero : (decimal)price.LWST_BUY_PRC,
                Open = price.OPNQTN_BUY_PRC == null ? decimal.Zero : (decimal)price.OPNQTN_BUY_PRC,
                LastClose = price.CLSQT_BUY_PRC == null ? decimal.Zero : (decimal)price.CLSQT_BUY_PRC
            };
        }
    }
}
