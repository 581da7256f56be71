/*
 * Shows a single CRatePanel on a plain form, fed with one hand-built CRateEntityEx instead of
 * service data.
 */
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Galvefen.Model.YG;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    public partial class Form1 : Form
    {
        CRatePanel ratePanel;
        public Form1()
        {
            InitializeComponent();



            // The panel comes from the Spring container, so the container's configuration must
            // define an object named CRatePanel.
            ratePanel = SpringHelper.GetObject<CRatePanel>("CRatePanel");

            CRateEntityEx CRatePanelEntity = new CRateEntityEx();
            // Every quote field below is a fixed literal; none is read from the rate cache or any
            // service.
            CRatePanelEntity.Ask = 1.3272M;
            CRatePanelEntity.Bid = 1.3283M;
            CRatePanelEntity.L = 1.3223M;
            CRatePanelEntity.H = 1.3295M;
            CRatePanelEntity.SymbolEn = "USD/EUR";
            CRatePanelEntity.Chgp = -1.8M;
            CRatePanelEntity.Chg = 1.8232M;
            CRatePanelEntity.BIndicator = "1";
            CRatePanelEntity.AIndicator = "-1";
            CRatePanelEntity.SymbolCn = "USD";
            CRatePanelEntity.DealCcy = "USD";
            CRatePanelEntity.BaseCcy = "CNY";
            CRatePanelEntity.PriceType = "SPOT";
            //SPOT行情
            CRatePanelEntity.SpotAsk = 1.3272M;
            CRatePanelEntity.SpotBid = 1.3296M;
            CRatePanelEntity.SwapAsk = 1.3223M;
            CRatePanelEntity.SwapBid = 1.3246M;
            CRatePanelEntity.ForwardAsk = 1.2342M;
            CRatePanelEntity.ForwardBid = 1.3243M;
            CRatePanelEntity.ForwardSpread = 0.1322M;
            // The entity carries its own YgPair with these digit settings; the other YgPair
            // members keep their defaults.
            CRatePanelEntity.YgPair = new Galvefen.Model.YG.YgPair()
            {
                Shortname = "USD/EUR",
                Dps = 2,
                Bignumoffset = 2,
                Bignums = 4,
                
                FwdDispDps = 2,

            };



            // Null is passed for pairs and terms, whereas CRatePanelGUI passes its loaded lists.
            ratePanel.init(CRatePanelEntity, null, null);
            this.Controls.Add(ratePanel);

        }
    }
}
