// The trading client's part, as a short example: one window holding the plug-in's rate-panel and
// rate-table screens, each created through the client's container, and a price feed read from
// standard input, one line "SYMBOL TENOR BUY SELL" a price (for example USD/CNY SPOT 6.8812 6.8830).
using Brivalin.Common.Core;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RateTable;
using Galvefen.Model.Pricing;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

public static class Program
{
    public static Form CreateWindow()
    {
        Form window = new Form { Text = "报价", Width = 1000, Height = 760 };
        SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
        Control panel = SpringHelper.GetObject<CRatePanelGUI>("CRatePanelGUI");
        Control table = SpringHelper.GetObject<CRateTableGUI>("CRateTableGUI");
        panel.Dock = table.Dock = DockStyle.Fill;
        split.Panel1.Controls.Add(panel);
        split.Panel2.Controls.Add(table);
        window.Controls.Add(split);
        return window;
    }

    [STAThread]
    static void Main()
    {
        Form window = CreateWindow();
        ExtPriceService feed = SpringHelper.GetObject<ExtPriceService>("IExtPrice");
        window.Shown += (s, e) => new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                decimal buy, sell;
                if (parts.Length != 4 || !decimal.TryParse(parts[2], NumberStyles.Number, CultureInfo.InvariantCulture, out buy)
                    || !decimal.TryParse(parts[3], NumberStyles.Number, CultureInfo.InvariantCulture, out sell))
                {
                    Console.Error.WriteLine("expected SYMBOL TENOR BUY SELL: " + line);
                    continue;
                }
                ExtOfrPrice price = new ExtOfrPrice { Spot_Buy_Prc = buy, Spot_Sell_Prc = sell };
                window.BeginInvoke(new Action(() => feed.Publish(parts[0], parts[1], price)));
            }
        }) { IsBackground = true }.Start();
        Application.Run(window);
    }
}
