/*
 * Covers the rate table screen, its add-symbol form and the table business service. Save stores
 * one row per symbol, with Theorder taken from its position. OpenScreen waits for a grid row
 * count, and Rows flattens the screen's symbol list to Shortname-Tenor-Order text for comparison.
 * Each saved symbol expands to one row per term, four terms in all. One test swaps the service's
 * data access object for a stub that refuses updates and puts the real one back in a finally
 * block.
 */
using Brivalin.Common.Core;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RateTable;
using DevExpress.XtraEditors;
using Galvefen.DAL.Interface.YG;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.YG;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class RateTableTests : UiTest
    {
        private readonly ICRateTableBLLService service = SpringHelper.GetObject<ICRateTableBLLService>("ICRateTableBLLService");

        private void Save(params string[] symbols)
        {
            // Theorder is the symbol's index in the arguments, stored as text; each row gets
            // TradingStyle F.
            service.updateBatchRateTable(User, symbols.Select((s, i) => new YgRatetableCcySet { Account = User, Symbol = s, Theorder = i.ToString(), TradingStyle = "F" }).ToList());
        }

        /// <summary>
        /// rows is the grid row count to wait for, four per saved symbol.
        /// </summary>
        private static CRateTableGUI OpenScreen(int rows)
        {
            CRateTableGUI screen = SpringHelper.GetObject<CRateTableGUI>("CRateTableGUI");
            Show(screen);
            WaitFor(() => screen.gcRate.Rows.Count == rows);
            return screen;
        }

        private static string[] Rows(CRateTableGUI screen)
        {
            return screen.Symbols.Select(s => s.Shortname + "-" + s.Tenor + "-" + s.Order).ToArray();
        }

        [Fact]
        public void ScreenShowsARowPerSymbolAndTermWithTheOrderColumn()
        {
            Save("EUR/USD", "USD/CNY");
            CRateTableGUI screen = OpenScreen(8);
            // On opening, Order holds the term's position, 0 to 3 within each symbol, so two
            // symbols give eight rows.
            Assert.Equal(new[] { "EUR/USD-SPOT-0", "EUR/USD-1W-1", "EUR/USD-1M-2", "EUR/USD-3M-3", "USD/CNY-SPOT-0", "USD/CNY-1W-1", "USD/CNY-1M-2", "USD/CNY-3M-3" }, Rows(screen));
            // The entities carry one SymbolCode per saved symbol, in saved order.
            Assert.Equal(new[] { "EUR/USD", "USD/CNY" }, screen.CRateEntitys.Select(e => e.SymbolCode).Distinct());
            Assert.Equal("下单", ((DataGridViewButtonColumn)screen.gcRate.Columns["ActionFieldName"]).Text);
            // The loading overlay inside the grid is hidden once the rows are in.
            Assert.False(Find<Brivalin.UI.Loading.Loading>(screen.gcRate).Single().Visible);
        }

        [Fact]
        public void AddSymbolFormSavesTheListAndRebuildsTheRows()
        {
            Save("USD/JPY");
            CRateTableGUI screen = OpenScreen(4);
            Named<SimpleButton>(screen, "btnAddSymbol").PerformClick();
            AddSymbolForm form = OpenForm<AddSymbolForm>();
            ListBoxControl symbols = Named<ListBoxControl>(form, "lbSymbol"), selected = Named<ListBoxControl>(form, "lbSelect");
            Assert.Equal(new object[] { "USD/CNY", "EUR/USD", "USD/JPY" }, symbols.Items.Cast<object>());

            // With the default selection btnRight adds USD/CNY; the second press adds no
            // duplicate.
            Named<SimpleButton>(form, "btnRight").PerformClick();
            Named<SimpleButton>(form, "btnRight").PerformClick();
            Assert.Equal(new object[] { "USD/CNY" }, selected.Items.Cast<object>());
            // btnDoubleRight adds the pairs not yet chosen, giving USD/CNY, EUR/USD, USD/JPY;
            // removing index 1 drops EUR/USD.
            Named<SimpleButton>(form, "btnDoubleRight").PerformClick();
            selected.SelectedIndex = 1;
            Named<SimpleButton>(form, "btnLeft").PerformClick();
            Assert.Equal(new object[] { "USD/CNY", "USD/JPY" }, selected.Items.Cast<object>());
            string before = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            Named<SimpleButton>(form, "btnSave").PerformClick();

            WaitFor(() => screen.gcRate.Rows.Count == 8);
            // After the form saves, Order carries the symbol's position, so every USD/CNY row has
            // 0 and every USD/JPY row has 1; the earlier lone USD/JPY row is replaced.
            Assert.Equal(new[] { "USD/CNY-SPOT-0", "USD/CNY-1W-0", "USD/CNY-1M-0", "USD/CNY-3M-0", "USD/JPY-SPOT-1", "USD/JPY-1W-1", "USD/JPY-1M-1", "USD/JPY-3M-1" }, Rows(screen));
            Assert.Equal(new[] { "USD/CNY0", "USD/JPY1" }, service.selectRateTable(User).Select(r => r.Symbol + r.Theorder));
            Assert.All(service.selectRateTable(User), r => Assert.InRange(r.Updatetime, before, System.DateTime.Now.ToString("yyyyMMddHHmmss")));
            // The form is still open and usable after saving; btnDoubleLeft clears the chosen
            // list.
            Named<SimpleButton>(form, "btnDoubleLeft").PerformClick();
            Assert.Empty(selected.Items);
        }

        /// <summary>
        /// Stub data access: Select returns a header with no body, and UpdateBatch returns a header
        /// with Message set, which the form must report as a failed save.
        /// </summary>
        private class FailingTable : IYgRatetableCcySetDALServer
        {
            public GalvefenMsg<List<YgRatetableCcySet>> Select(Condition condition)
            {
                return new GalvefenMsg<List<YgRatetableCcySet>> { Header = new MsgHeader() };
            }

            public GalvefenMsg<List<YgRatetableCcySet>> UpdateBatch(List<YgRatetableCcySet> rows, Condition condition)
            {
                return new GalvefenMsg<List<YgRatetableCcySet>> { Header = new MsgHeader { Message = "refused" } };
            }
        }

        [Fact]
        public void AddSymbolFormTellsTheUserWhenTheSaveFails()
        {
            Save("USD/JPY");
            CRateTableGUI screen = OpenScreen(4);
            // Cast to the concrete service to reach its settable data access property.
            CRateTableBLLService bll = (CRateTableBLLService)service;
            IYgRatetableCcySetDALServer table = bll.IYgRatetableCcySetDALServer;
            try
            {
                bll.IYgRatetableCcySetDALServer = new FailingTable();
                Named<SimpleButton>(screen, "btnAddSymbol").PerformClick();
                AddSymbolForm form = OpenForm<AddSymbolForm>();
                Named<SimpleButton>(form, "btnDoubleRight").PerformClick();
                Named<SimpleButton>(form, "btnSave").PerformClick();
                // The failure message box must be owned by the form; CloseMessage closes it and
                // returns that owner.
                Assert.Same(form, CloseMessage("保存失败"));
                // btnSave has to be enabled again after the refused save.
                WaitFor(() => Named<SimpleButton>(form, "btnSave").Enabled);
            }
            finally
            {
                bll.IYgRatetableCcySetDALServer = table;
            }
            // The screen keeps its four rows, and the stored USD/JPY row is untouched.
            Assert.Equal(4, screen.Symbols.Count);
            Assert.Equal("USD/JPY", service.selectRateTable(User).Single().Symbol);
        }

        [Fact]
        public void AddSymbolListKeepsItsBounds()
        {
            // Built from the container without the table screen; btnDoubleRight fills the list
            // with the three pairs.
            AddSymbolForm form = SpringHelper.GetObject<AddSymbolForm>("AddSymbolForm");
            form.Show();
            ListBoxControl selected = Named<ListBoxControl>(form, "lbSelect");
            System.Action<string> click = name => Named<SimpleButton>(form, name).PerformClick();
            click("btnDoubleRight");
            // Moves with no selection, at index 0 going up or at index 2, the last, going down
            // must leave the order as it is.
            object[] before = selected.Items.Cast<object>().ToArray();
            selected.SelectedIndex = -1;
            click("btnDown");
            click("btnUp");
            click("btnBottom");
            selected.SelectedIndex = 0;
            click("btnUp");
            click("btnTop");
            selected.SelectedIndex = 2;
            click("btnDown");
            Assert.Equal(before, selected.Items.Cast<object>());

            // The selection tracks the moved item: moving index 0 down gives b,a,c, btnBottom then
            // gives b,c,a, and btnUp brings back b,a,c.
            selected.SelectedIndex = 0;
            click("btnDown");
            Assert.Equal(new[] { before[1], before[0], before[2] }, selected.Items.Cast<object>());
            click("btnBottom");
            click("btnUp");
            Assert.Equal(new[] { before[1], before[0], before[2] }, selected.Items.Cast<object>());
        }

        [Fact]
        public void ServiceReadsSavedRowsConfiguredSymbolsAndTradableSymbols()
        {
            BrwaConfigCache config = SpringHelper.GetObject<BrwaConfigCache>("IBrwaConfigCache");
            Save("EUR/USD");
            Assert.Equal("EUR/USD", service.selectRateTable(User).Single().Symbol);
            // A service created with new, outside the container, is expected to return no rows.
            Assert.Empty(new CRateTableBLLService().selectRateTable(User));
            // Tradable symbols come back in the same fixed order the forms list.
            Assert.Equal(new[] { "USD/CNY", "EUR/USD", "USD/JPY" }, service.getSymbolRt().Select(s => s.Symbol));

            // selectSymbol maps the saved row to Shortname and Order, here EUR/USD with 0.
            Assert.Equal("EUR/USD0", service.selectSymbol(User).Select(s => s.Shortname + s.Order).Single());
            try
            {
                // As on the panel, a configured list under key C wins and only its flagged entry
                // is returned.
                config.Put("C", new List<Symbol> { new Symbol { Shortname = "USD/JPY", IsBrwaConfig = true }, new Symbol { Shortname = "USD/CNY" } });
                Assert.Equal("USD/JPY", service.selectSymbol(User).Single().Shortname);
            }
            finally
            {
                config.Put("C", new List<Symbol>());
            }
        }
    }
}
