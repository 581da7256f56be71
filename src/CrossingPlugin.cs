using Brivalin.YG.Plugin.Crossing.RatePanel;
using System;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing
{
    public class CrossingPlugin
    {
    }

    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the rate panel demo form standalone; visual styles and text rendering must be
            // set before the first window is created.
            Application.Run(new Form1());
        }
    }
}
