// Stand-in for the trading client's UI library (Brivalin.UI, Brivalin.Pingo.Utils): the screen
// base class, the tile flow, the grid with its order column, the loading overlay, the rate record
// and the two-language caption, on plain Windows Forms controls.
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.UI
{
    public class BaseUserControl : UserControl
    {
        /// <summary>
        /// Raises Load once the window handle is wholly made: Mono raises it while the handle is
        /// still being made, when work that Load starts cannot yet tell the screen's thread.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            BeginInvoke(new Action(() => base.OnLoad(e)));
        }
    }
}

namespace Brivalin.UI.ExControl
{
    /// <summary>
    /// Holds its tiles in Controls2 and lays them out in a flow on Init.
    /// </summary>
    public class FlyUserControl : FlowLayoutPanel
    {
        public FlyUserControl()
        {
            AutoScroll = true;
        }

        public List<Control> Controls2 { get; } = new List<Control>();

        /// <summary>
        /// Drops and disposes the tiles it held.
        /// </summary>
        public void Clear2()
        {
            Controls.Clear();
            foreach (Control control in Controls2)
                control.Dispose();
            Controls2.Clear();
        }

        public void Init()
        {
            Controls.Clear();
            Controls.AddRange(Controls2.ToArray());
        }
    }

    public class GridControlEx : GridControl
    {
        public const string ActionFieldName = "ActionFieldName";

        /// <summary>
        /// Gives the main view the order column, a button column with the field name
        /// ActionFieldName.
        /// </summary>
        public void Initialize()
        {
            DataGridViewButtonColumn column = new DataGridViewButtonColumn { Name = ActionFieldName, HeaderText = "" };
            Columns.Add(column);
            MainView.Columns.Add(new GridColumn(column));
        }

        /// <summary>
        /// Binds the rows; may be called from any thread.
        /// </summary>
        public void setDataSource(IList list)
        {
            if (InvokeRequired)
                Invoke(new Action<IList>(setDataSource), list);
            else
                DataSource = list;
        }
    }
}

namespace Brivalin.UI.Loading
{
    /// <summary>
    /// A "loading" notice laid over a control until Hide.
    /// </summary>
    public class Loading : Label
    {
        public Loading()
        {
            Text = "加载中...";
            TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Dock = DockStyle.Fill;
        }

        public void Show(Control control)
        {
            Parent = control;
            BringToFront();
            Show();
        }
    }
}

namespace Brivalin.UI.CRateControl
{
    public class CRateEntity
    {
        public decimal Ask { get; set; }
        public decimal Bid { get; set; }
        public decimal L { get; set; }
        public decimal H { get; set; }
        public decimal Open { get; set; }
        public decimal LastClose { get; set; }
        public decimal Chg { get; set; }
        public decimal Chgp { get; set; }
        public string SymbolEn { get; set; }
        public string SymbolCn { get; set; }
        public string SymbolCode { get; set; }
        public string Time { get; set; }
        public string AIndicator { get; set; }
        public string BIndicator { get; set; }
    }
}

namespace Brivalin.Pingo.Utils.Public.Objects
{
    public class LanguageObject
    {
        /// <summary>
        /// The plug-in shows the Chinese caption only.
        /// </summary>
        public LanguageObject(string en, string cn)
        {
            CNCaption = cn;
        }

        public string CNCaption { get; private set; }
    }
}
