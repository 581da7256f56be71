/*
 * Drives the rate panel screen, its tiles and its settings form through the business service, data
 * memory and configuration cache resolved by name from the Spring container. A test first stores
 * the user's panel rows with SavePanel. It then opens the screen with OpenPanel, which waits for
 * the expected tile count, and reads state back through private fields, named controls and the
 * service. Tests that put a configured symbol list under key C restore an empty list in a finally
 * block, so later tests see saved rows again. The stop-trading flag and typed tile inputs are
 * expected to outlive one screen and show again on the next.
 */
using Brivalin.Common.Core;
using Brivalin.Common.DataMemory;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using DevExpress.XtraEditors;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Model.YG;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RatePanelTests : UiTest
    {
        /// <summary>
        /// Read side of the panel storage; tests compare what it returns with the rows SavePanel
        /// wrote for User.
        /// </summary>
        private readonly ICRatePanelBLLService service = SpringHelper.GetObject<ICRatePanelBLLService>("ICRatePanelBLLService");
        /// <summary>
        /// Per-user key-value store; the stop-trading flag is kept under allowDeal with an empty
        /// second argument, as text.
        /// </summary>
        private readonly IDataMemory memory = SpringHelper.GetObject<IDataMemory>("IDataMemory");

        /// <summary>
        /// Labels each tile as SymbolEn-Tern in control-tree order, the same SYMBOL-TENOR form
        /// SavePanel takes, so a saved list and a shown list compare directly.
        /// </summary>
        private static string[] Shown(Control screen)
        {
            return Find<CRate>(screen).Select(r => r.CRateEntity.SymbolEn + "-" + r.CRateEntity.Tern).ToArray();
        }

        [Fact]
        public void ScreenShowsOneTilePerSavedSymbol()
        {
            SavePanel("USD/CNY-SPOT", "EUR/USD-1M");
            // The expected order is the saved one: Theorder 0 for USD/CNY-SPOT, then 1 for
            // EUR/USD-1M.
            Assert.Equal(new[] { "USD/CNY-SPOT", "EUR/USD-1M" }, Shown(OpenPanel(2)));
        }

        [Fact]
        public void ConfiguredSymbolsWinOverSavedRows()
        {
            // Cast to the concrete cache to reach Put, which sets the configured symbol list the
            // service checks before saved rows.
            BrwaConfigCache config = SpringHelper.GetObject<BrwaConfigCache>("IBrwaConfigCache");
            SavePanel("EUR/USD-3M");
            try
            {
                // With key C set, only entries flagged IsBrwaConfig come back and the saved
                // EUR/USD row is ignored: USD/JPY is kept, USD/CNY dropped.
                config.Put("C", new List<Symbol> { new Symbol { Shortname = "USD/JPY", IsBrwaConfig = true }, new Symbol { Shortname = "USD/CNY" } });
                Assert.Equal(new[] { "USD/JPY" }, service.selectRatepanel(User).Select(s => s.Shortname));
                // A configured list with no flagged entry yields nothing; the service does not
                // fall back to the saved rows.
                config.Put("C", new List<Symbol> { new Symbol { Shortname = "USD/CNY" } });
                Assert.Empty(service.selectRatepanel(User));
            }
            finally
            {
                // An empty configured list is what lets saved rows through again, so it is put
                // back even when an assert above fails.
                config.Put("C", new List<Symbol>());
            }
            Symbol saved = service.selectRatepanel(User).Single();
            // The saved row maps Symbol to Shortname, Tenor across unchanged, Theorder 0 from its
            // index to Order, and Account to the user.
            Assert.Equal(new[] { "EUR/USD", "3M", "0", User }, new[] { saved.Shortname, saved.Tenor, saved.Order, saved.Account });
            // Rows are filtered by account, so another name sees none of them.
            Assert.Empty(service.selectRatepanel("somebody else"));
        }

        [Fact]
        public void StopTradingGreysEveryTileAndIsStoredForTheUser()
        {
            SavePanel("USD/CNY-SPOT", "EUR/USD-SPOT");
            // Starts with trading allowed, so the button click is what flips the stored flag.
            memory.SetData("allowDeal", "True", "", User);
            CRatePanelGUI screen = OpenPanel(2);
            Named<SimpleButton>(screen, "btnStop").PerformClick();
            Assert.All(Find<CRate>(screen), r => Assert.False(r.AllowDeal));
            // The flag is stored as the text False for this user, not as a bool.
            Assert.Equal("False", memory.GetData("allowDeal", "", User));

            // A fresh screen reads the stored flag, so its tiles open greyed before any click.
            CRatePanelGUI later = OpenPanel(2);
            Assert.All(Find<CRate>(later), r => Assert.False(r.AllowDeal));
            Named<SimpleButton>(later, "btnAllow").PerformClick();
            Assert.All(Find<CRate>(later), r => Assert.True(r.AllowDeal));
            Assert.Equal("True", memory.GetData("allowDeal", "", User));
        }

        [Fact]
        public void TileSwitchesDealCurrencyAndRaisesPriceClicksOnlyWhileTradingIsAllowed()
        {
            SavePanel("USD/CNY-SPOT");
            CRate rate = Find<CRate>(OpenPanel(1)).Single();
            List<string> clicks = new List<string>();
            // Price clicks report side A or B; limit clicks are prefixed with limit, so both kinds
            // can be told apart in one list.
            rate.CRatePriceClick += (side, entity) => clicks.Add(side);
            rate.LimitClick += (side, price, amount) => clicks.Add("limit " + side);
            // The private editor fields are looked up by name, and each must lie fully inside the
            // tile's client rectangle.
            Assert.All(new[] { "seAsk", "seBid", "cbeLimitAmount" }, f => Assert.True(rate.ClientRectangle.Contains(((Control)Field(rate, f)).Bounds)));

            // Each click on btnDealCcy swaps dealCcy between the pair's currencies: CNY after the
            // first click, USD after the second.
            ClickArea(rate, "btnDealCcy");
            Assert.Equal("CNY", Field(rate, "dealCcy"));
            ClickArea(rate, "btnDealCcy");
            Assert.Equal("USD", Field(rate, "dealCcy"));

            // askRe raises A, bidRe B, limitAskRe limit B and limitBidRe limit A; the second pass
            // runs with AllowDeal false and adds nothing, so the list holds exactly four entries.
            string[] areas = { "askRe", "bidRe", "limitAskRe", "limitBidRe" };
            foreach (string area in areas)
                ClickArea(rate, area);
            rate.AllowDeal = false;
            foreach (string area in areas)
                ClickArea(rate, area);
            Assert.Equal(new[] { "A", "B", "limit B", "limit A" }, clicks);
        }

        [Fact]
        public void PanelSettingsSaveTheOrderedListAndRebuildTheTiles()
        {
            SavePanel("EUR/USD-SPOT");
            CRatePanelGUI screen = OpenPanel(1);
            Named<SimpleButton>(screen, "btnPanelSet").PerformClick();
            // The settings form is opened by the button click, so the test polls the open forms
            // for it.
            PanelSetForm settings = OpenForm<PanelSetForm>();
            ListBoxControl symbols = Named<ListBoxControl>(settings, "lbSymbol"), terms = Named<ListBoxControl>(settings, "lbTern");
            // Pairs and terms come in a fixed order, and the indexes chosen below rely on it.
            Assert.Equal(new object[] { "USD/CNY", "EUR/USD", "USD/JPY" }, symbols.Items.Cast<object>());
            Assert.Equal(new object[] { "SPOT", "1W", "1M", "3M" }, terms.Items.Cast<object>());

            // With the default selection the first btnRight adds USD/CNY-SPOT; choosing index 2 in
            // both lists then adds USD/JPY-1M, and btnTop moves that entry, at index 1, to the
            // front.
            Named<SimpleButton>(settings, "btnRight").PerformClick();
            symbols.SelectedIndex = 2;
            terms.SelectedIndex = 2;
            Named<SimpleButton>(settings, "btnRight").PerformClick();
            Named<ListBoxControl>(settings, "lbSelect").SelectedIndex = 1;
            Named<SimpleButton>(settings, "btnTop").PerformClick();
            // Update times are stored as yyyyMMddHHmmss text, so a string range check bounds them
            // between before and after the save.
            string before = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            Named<SimpleButton>(settings, "btnSave").PerformClick();

            string[] expected = { "USD/JPY-1M", "USD/CNY-SPOT" };
            // Polls until the open screen shows the new list; the earlier EUR/USD-SPOT row is
            // replaced, not kept.
            WaitFor(() => Shown(screen).SequenceEqual(expected));
            Condition mine = new Condition();
            mine.AndCondition(new ConditionInfo("Account", User));
            Assert.All(SpringHelper.GetObject<IYgRatepanelCcySetDALServer>("IYgRatepanelCcySetDALServer").Select(mine).Body,
                r => Assert.InRange(r.Updatetime, before, System.DateTime.Now.ToString("yyyyMMddHHmmss")));
            // Order follows list position after the move: USD/JPY 1M gets 0 and USD/CNY SPOT gets
            // 1.
            Assert.Equal(new[] { "USD/JPY1M0", "USD/CNYSPOT1" }, service.selectRatepanel(User).Select(s => s.Shortname + s.Tenor + s.Order));
            ((ComboBoxEdit)Field(Find<CRate>(screen)[0], "cbeAmount")).Text = "3000000";
            CRatePanelGUI later = OpenPanel(2);
            Assert.Equal(expected, Shown(later));
            Assert.Equal("3000000", ((ComboBoxEdit)Field(Find<CRate>(later)[0], "cbeAmount")).Text);
        }

        [Fact]
        public void PanelSettingsListKeepsItsLimitsAndBounds()
        {
            // Built straight from the container and fed the service's pair and term lists, without
            // the panel screen.
            PanelSetForm settings = SpringHelper.GetObject<PanelSetForm>("PanelSetForm");
            settings.init(service.selectPair(), service.selectTerm());
            settings.Show();
            ListBoxControl symbols = Named<ListBoxControl>(settings, "lbSymbol"), terms = Named<ListBoxControl>(settings, "lbTern");
            ListBoxControl selected = Named<ListBoxControl>(settings, "lbSelect");
            System.Action<string> click = name => Named<SimpleButton>(settings, name).PerformClick();
            // Tries all 12 pair and term pairs, each twice; the list must end at MaxTern entries
            // with no duplicates.
            for (int s = 0; s < 3; s++)
                for (int t = 0; t < 4; t++)
                {
                    symbols.SelectedIndex = s;
                    terms.SelectedIndex = t;
                    click("btnRight");
                    click("btnRight");
                }
            Assert.Equal(settings.MaxTern, selected.Items.Count);
            Assert.Equal(settings.MaxTern, selected.Items.Cast<string>().Distinct().Count());

            // Every move below starts at a boundary or with no selection, so none may change the
            // order.
            string[] before = selected.Items.Cast<string>().ToArray();
            selected.SelectedIndex = 0;
            click("btnUp");
            click("btnTop");
            selected.SelectedIndex = settings.MaxTern - 1;
            click("btnDown");
            selected.SelectedIndex = -1;
            click("btnDown");
            click("btnBottom");
            Assert.Equal(before, selected.Items.Cast<string>());

            // The selection follows the moved item: btnDown takes it from 1 to 2 and btnBottom to
            // MaxTern - 1; btnLeft then removes it and btnDoubleLeft empties the list.
            selected.SelectedIndex = 1;
            click("btnDown");
            Assert.Equal(before[1], selected.Items[2]);
            click("btnBottom");
            Assert.Equal(before[1], selected.Items[settings.MaxTern - 1]);
            click("btnLeft");
            Assert.DoesNotContain(before[1], selected.Items.Cast<string>());
            click("btnDoubleLeft");
            Assert.Empty(selected.Items);
        }

        [Fact]
        public void TileInputsComeBackOnATileWithTheSameKey()
        {
            SavePanel("USD/JPY-SPOT");
            CRate rate = Find<CRate>(OpenPanel(1)).Single();
            ((ComboBoxEdit)Field(rate, "cbeAmount")).Text = "2000000";
            ((ComboBoxEdit)Field(rate, "cbeLimitAmount")).Text = "500000";
            ((ComboBoxEdit)Field(rate, "cbeTerm")).SelectedItem = "1M";

            // A new tile with the same symbol and tenor is expected to show all three inputs.
            CRate later = Find<CRate>(OpenPanel(1)).Single();
            Assert.Equal(new[] { "2000000", "500000", "1M" },
                new[] { "cbeAmount", "cbeLimitAmount", "cbeTerm" }.Select(f => ((ComboBoxEdit)Field(later, f)).Text));
        }

        [Fact]
        public void StylesSwitchTheTileColours()
        {
            // Both a lower-case and an upper-case style name are accepted: black sets white text
            // on black with a 0x33 grey back colour, and WHITE sets black text on white.
            CStyle.ChangedStyle("black");
            Assert.Equal(new[] { Color.White, Color.White, Color.Black, Color.FromArgb(0x33, 0x33, 0x33) }, new[] { CStyle.LForeColor, CStyle.symbolForeColor1, CStyle.BackColor2, CStyle.BackColor });
            CStyle.ChangedStyle("WHITE");
            Assert.Equal(new[] { Color.Black, Color.Black, Color.White }, new[] { CStyle.LForeColor, CStyle.symbolForeColor1, CStyle.BackColor2 });
        }
    }
}
