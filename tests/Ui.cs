/*
 * Shared base and helpers for the UI tests. Screens are hosted in a plain 1000 by 700 form, and
 * polling helpers pump messages and fail after 20 seconds. Controls are reached by type, by name
 * or through private fields by reflection, and tile areas are clicked by calling the protected
 * mouse handler.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.YG.Plugin.Crossing.RatePanel;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using System;
using System.Collections.Generic;
using Galvefen.Model.YG;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Shows screens on the test's thread, pumps its messages while waiting, and fails the test on
    /// an exception raised in an event handler; closes every window the test left open.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        /// <summary>
        /// Static so the single ThreadException handler, added once by the static constructor,
        /// feeds every test.
        /// </summary>
        private static readonly List<Exception> errors = new List<Exception>();

        static UiTest()
        {
            Application.ThreadException += (s, e) => errors.Add(e.Exception);
        }

        protected UiTest()
        {
            // xUnit creates a fresh instance for each test, so clearing here drops errors left
            // over from the previous test.
            errors.Clear();
        }

        protected static string User
        {
            get { return LocalEnv.UserInfo.UserName; }
        }

        /// <summary>
        /// Saves the user's rate panel, one "SYMBOL-TENOR" an entry.
        /// </summary>
        protected static void SavePanel(params string[] entries)
        {
            // Each entry is split at '-' into symbol and tenor, so an entry without '-' throws;
            // Theorder is the index as text, e.g. 1 for the second entry.
            SpringHelper.GetObject<ICRatePanelBLLService>("ICRatePanelBLLService").updateBatchRatepanel(entries.Select((e, i) => new YgRatepanelCcySet
            {
                Account = User, Symbol = e.Split('-')[0], Tenor = e.Split('-')[1], Theorder = i.ToString(), TradingStyle = "F"
            }).ToList(), User);
        }

        protected static CRatePanelGUI OpenPanel(int tiles)
        {
            CRatePanelGUI screen = SpringHelper.GetObject<CRatePanelGUI>("CRatePanelGUI");
            Show(screen);
            WaitFor(() => Find<CRate>(screen).Count == tiles);
            return screen;
        }

        protected static Form Show(Control control)
        {
            Form form = new Form { Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Pump();
            return form;
        }

        protected static void Pump()
        {
            // Twenty rounds of DoEvents with 5 ms sleeps, about 100 ms, let queued paints and
            // posted work run.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static void WaitFor(Func<bool> done)
        {
            // Fails with "timed out" after 20 seconds; after success it pumps once more so
            // follow-up events settle.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Pump();
        }

        /// <summary>
        /// Walks the whole tree depth first, each parent before its children; the root itself is
        /// never included.
        /// </summary>
        protected static List<T> Find<T>(Control root)
        {
            List<T> found = new List<T>();
            foreach (Control child in root.Controls)
            {
                if (child is T) found.Add((T)(object)child);
                found.AddRange(Find<T>(child));
            }
            return found;
        }

        protected static T Named<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name is absent or appears twice.
            return (T)root.Controls.Find(name, true).Single();
        }

        protected static T OpenForm<T>() where T : Form
        {
            WaitFor(() => Application.OpenForms.OfType<T>().Any());
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Waits for a message box with the caption, closes it and returns its owner.
        /// </summary>
        protected static Form CloseMessage(string caption)
        {
            Form box = null;
            Form owner = null;
            // A UI-thread timer polls every 50 ms, so the box is found and closed even while it
            // runs its own message loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption);
                if (box == null) return;
                timer.Stop();
                // The owner is read before Close.
                owner = box.Owner;
                box.Close();
            };
            timer.Start();
            WaitFor(() => box != null);
            timer.Dispose();
            return owner;
        }

        protected static object Field(object owner, string name)
        {
            // Looks only at non-public instance fields found on the owner's runtime type; a name
            // that is not found gives null, and GetValue then throws.
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks the middle of one of a tile's painted areas (askRe, bidRe, btnDealCcy, ...).
        /// </summary>
        protected static void ClickArea(CRate rate, string area)
        {
            // Renders the tile into a throwaway bitmap before the area field is read, so the
            // rectangle reflects a finished paint.
            rate.DrawToBitmap(new Bitmap(rate.Width, rate.Height), rate.ClientRectangle);
            RectangleF r = (RectangleF)Field(rate, area);
            Assert.True(rate.ClientRectangle.Contains(Rectangle.Round(r)), area + " lies outside the tile");
            // Clicks the centre: an area at 10,20 sized 40 by 30 is clicked at 30,35.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (int)(r.X + r.Width / 2), (int)(r.Y + r.Height / 2), 0);
            // Invokes the protected OnMouseClick by reflection, so the tile's click handling runs
            // without real mouse input.
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rate, new object[] { click });
        }

        public void Dispose()
        {
            // Pumps before and after disposing so pending handlers run and their exceptions reach
            // errors before the final assert.
            Pump();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Pump();
            Assert.Empty(errors);
        }
    }
}
