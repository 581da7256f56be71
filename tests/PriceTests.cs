/*
 * Checks how prices reach the rate panel: saved panel rows open as tiles, a price is published
 * through the feed, and each tile's rate record is read back, with the price converter also tested
 * on its own.
 */
using Brivalin.Common.Core;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Crossing.Utils;
using Galvefen.Model.Pricing;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class PriceTests : UiTest
    {
        private readonly ICRatePanelBLLService service = SpringHelper.GetObject<ICRatePanelBLLService>("ICRatePanelBLLService");
        private readonly ExtPriceService feed = SpringHelper.GetObject<ExtPriceService>("IExtPrice");

        private void PublishUsdCnySpot()
        {
            feed.Publish("USD/CNY", "SPOT", new ExtOfrPrice { Spot_Buy_Prc = 6.8812M, Spot_Sell_Prc = 6.8830M, HGST_BUY_PRC = 6.9M, LWST_BUY_PRC = 6.8M });
            Pump();
        }

        [Fact]
        public void PriceReachesOnlyTheTileOfItsSymbolAndTenor()
        {
            SavePanel("USD/CNY-SPOT", "USD/CNY-1M", "EUR/USD-SPOT");
            List<CRate> tiles = Find<CRate>(OpenPanel(3));
            PublishUsdCnySpot();

            CRateEntityEx priced = tiles[0].CRateEntity;
            Assert.Equal(new[] { 6.8812M, 6.8830M, 6.9M, 6.8M }, new[] { priced.SpotAsk, priced.SpotBid, priced.H, priced.L });
            Assert.Equal(new[] { "USD/CNY", "SPOT", "USD" }, new[] { priced.SymbolCode, priced.Tern, priced.DealCcy });
            // USD/CNY 1M differs only in tenor and EUR/USD SPOT only in symbol, and both keep ask
            // 1.3272, so a price reaches a tile only when both symbol and tenor match.
            Assert.All(tiles.Skip(1), t => Assert.Equal(1.3272M, t.CRateEntity.SpotAsk));
        }

        [Fact]
        public void RebuiltPanelLeavesNoSubscriptionOfItsOldTiles()
        {
            SavePanel("USD/CNY-SPOT");
            CRatePanelGUI screen = OpenPanel(1);
            CRate old = Find<CRate>(screen).Single();
            // Assigning Symbols again rebuilds the tiles; the wait ends once the single tile is a
            // new object, so the price goes out only after the rebuild.
            screen.Symbols = service.selectRatepanel(User);
            WaitFor(() => Find<CRate>(screen).Single() != old);
            PublishUsdCnySpot();

            // The old tile keeps 1.3272 while the new one takes 6.8812, so the old tile no longer
            // receives the price.
            Assert.Equal(1.3272M, old.CRateEntity.SpotAsk);
            Assert.Equal(6.8812M, Find<CRate>(screen).Single().CRateEntity.SpotAsk);
        }

        [Fact]
        public void ConverterTurnsMissingFieldsIntoZero()
        {
            CRateEntityEx empty = PriceConvertHelper.convertToCRateEntityEx(new ExtOfrPrice());
            // A bare ExtOfrPrice has every field null, and the converter gives 0 for each of them.
            Assert.All(new[] { empty.Ask, empty.Bid, empty.H, empty.L, empty.Open, empty.LastClose, empty.ForwardSpread }, v => Assert.Equal(0M, v));
            CRateEntityEx full = PriceConvertHelper.convertToCRateEntityEx(new ExtOfrPrice { Spot_Buy_Prc = 1, Spot_Sell_Prc = 2, OPNQTN_BUY_PRC = 3, CLSQT_BUY_PRC = 4, Buy_Swppt_Num = 5 });
            Assert.Equal(new[] { 1M, 2M, 3M, 4M, 5M }, new[] { full.Ask, full.Bid, full.Open, full.LastClose, full.ForwardSpread });
        }
    }
}
