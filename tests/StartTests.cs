/*
 * Smoke-tests the two entry points: the plugin's Form1, with its single USD/EUR sample tile, and
 * the client example window from Program.CreateWindow, which must hold one table screen and one
 * panel screen. The table screen counts as loaded once its CRateEntitys list is set.
 */
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Crossing.RateTable;
using System.Linq;
using Xunit;

namespace Tests
{
    public class StartTests : UiTest
    {
        [Fact]
        public void PluginProgramShowsForm1WithItsSampleTile()
        {
            Form1 form = new Form1();
            form.Show();
            Pump();
            Assert.Equal("USD/EUR", Find<CRate>(form).Single().CRateEntity.SymbolEn);
        }

        [Fact]
        public void ClientExampleShowsBothScreens()
        {
            System.Windows.Forms.Form window = Program.CreateWindow();
            window.Show();
            CRateTableGUI table = Find<CRateTableGUI>(window).Single();
            WaitFor(() => table.CRateEntitys != null);
            Assert.Single(Find<CRatePanelGUI>(window));
        }
    }
}
