/*
 * Lets the user choose symbols from a cache-filled list, put them in order, and save that order
 * for the current user. On load, lbSymbol is filled from IYGSymbolRtCache. The arrow buttons copy
 * entries into lbSelect, remove them, or move them up and down. Save reads lbSelect on the UI
 * thread into YgRatetableCcySet rows, whose Theorder is each entry's list position. It stores them
 * through ICRateTableBLLService inside a work item, then pairs each row with every term from
 * IYGTerm and raises the resulting Symbol list through SendData. All three service properties must
 * be set before the form loads or saves.
 */
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Utils;
using Galvefen.Model.YG;
using Brivalin.Common;
using Brivalin.Common.YG.BaseData;
using Brivalin.YG.Common.Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
	public partial class AddSymbolForm : Form
	{
		public AddSymbolForm()
		{
			InitializeComponent();
			// The list is filled on Load, not here, so properties assigned after construction but
			// before the form is shown are still in time.
			this.Load += AddSymbolForm_Load;
        }

        public IYGTerm IYGTerm { get; set; }
        public ICRateTableBLLService ICRateTableBLLService { get; set; }
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; } 
        private void AddSymbolForm_Load(object sender, EventArgs e)
        {
            // If the cache returns null or an empty list, lbSymbol stays empty and no index is
            // selected.
            var ygSymbols = IYGSymbolRtCache.selectAllSymbolOfPerssion();
            if (ygSymbols != null && ygSymbols.Count > 0)
            {
                foreach (var item in ygSymbols)
                {
                    lbSymbol.Items.Add(item.Symbol);
                }
                lbSymbol.SelectedIndex = 0;
            }
           
        }

        /// <summary>
        /// Can be called from the worker in btnSave_Click; it re-enters itself on the UI thread
        /// through Invoke. False disables Save and shows the wait cursor, and true restores both.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(setUIStatus), status);
                return;
            }
            btnSave.Enabled = status;
            if (status)
            {
                this.Cursor = Cursors.Default;
            }
            else
                this.Cursor = Cursors.WaitCursor;
        }


        /// <summary>
        /// Reads lbSelect, so it must run on the UI thread. For example, lbSelect [A, B] gives rows
        /// with Theorder "0" and "1", both with TradingStyle "F" and the current user's name as
        /// Account.
        /// </summary>
        List<YgRatetableCcySet> getData()
        {
            List<YgRatetableCcySet> lstResult = new List<YgRatetableCcySet>();
            int i = 0;
            foreach (var item in lbSelect.Items)
            {
                var ygSet = new YgRatetableCcySet();
                ygSet.Account = LocalEnv.UserInfo.UserName;
                ygSet.Symbol = (string)item;
                ygSet.Theorder = i.ToString();
                ygSet.TradingStyle = "F";
                // "HH" is the 24-hour clock, so 1 PM and 1 AM give different stamps.
                ygSet.Updatetime = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                i++;
                lstResult.Add(ygSet);
            }
            return lstResult;
        }

        /// <summary>
        /// Raised from inside the work item given to ThreadPoolHelper rather than through Invoke,
        /// so handlers that touch controls must marshal to the UI thread themselves.
        /// </summary>
        public event Action<List<Symbol>> SendData;

        private void btnSave_Click(object sender, EventArgs e)
        {
            setUIStatus(false);
            ThreadPoolHelper.QueueUserWorkItem(o =>
           {
               try
               {
                   // Invoke blocks until getData has finished on the UI thread, so the list is
                   // complete before it is saved.
                   var list = (List<YgRatetableCcySet>)this.Invoke(new Func<List<YgRatetableCcySet>>(getData));
                   //保存成功后，一定都保存到配置的数据里面去
                   ICRateTableBLLService.updateBatchRateTable(LocalEnv.UserInfo.UserName, list);
                   // Each saved symbol is repeated once per term. With 2 symbols and 3 terms this
                   // gives 6 entries, grouped symbol by symbol, and each entry keeps its row's
                   // Theorder as Order.
                   List<Symbol> symbols = new List<Symbol>();
                   foreach (var item in list)
                   {
                       foreach (var term in IYGTerm.GetTerms())
                       {
                           symbols.Add(new Brivalin.YG.Common.Model.Symbol
                           {
                               Shortname = item.Symbol,
                               Order = item.Theorder,
                               Tenor = term.Shortname,
                               IsBrwaConfig = true
                           });
                       }
                   }
                   // An exception thrown by a SendData handler is caught below, so it shows the
                   // same failure message as a failed save.
                   if (SendData != null)
                       SendData(symbols);
               }
               catch (Exception ex)
               {
                   // The message is logged, and the user is told that the save failed.
                   LogHelper.Error(ex.Message);
                   // The message box is shown through Invoke because the form is its owner.
                   this.Invoke(new Action(() => MessageBox.Show(this, ex.Message, "保存失败")));
               }
               finally
               {
                   // Runs after success or failure, so Save is enabled again in both cases.
                   setUIStatus(true);
               }
           });


        }


        /// <summary>
        /// Returns true only when str is not already in lbSelect. This keeps btnRight from adding
        /// the same symbol twice.
        /// </summary>
        bool checkSelect(string str)
        {
            bool b = true;
            foreach (var item in lbSelect.Items)
            {
                if ((string)item == str)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }
        private void btnRight_Click(object sender, EventArgs e)
        {
            var value = this.lbSymbol.SelectedValue as string;
            if (checkSelect(value))
                lbSelect.Items.Add(value);

        }

        /// <summary>
        /// A null or empty selection leaves the list unchanged.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            var value = this.lbSelect.SelectedValue as string;
            if (!string.IsNullOrEmpty(value))
                lbSelect.Items.Remove(value);
        }

        /// <summary>
        /// Clearing first makes lbSelect an exact copy of lbSymbol, with no duplicates and in
        /// lbSymbol's order.
        /// </summary>
        private void btnDoubleRight_Click(object sender, EventArgs e)
        {
            lbSelect.Items.Clear();
            foreach (var item in lbSymbol.Items)
            {
                lbSelect.Items.Add(item);
            }

        }

        private void btnDoubleLeft_Click(object sender, EventArgs e)
        {
            lbSelect.Items.Clear();
        }

        /// <summary>
        /// Moves the selection one place up and keeps it selected. For example, [A, B, C] with B
        /// selected becomes [B, A, C] with index 0 selected. Index 0, or no selection (-1), does
        /// nothing.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            var select = this.lbSelect.SelectedValue as string;
            var idx = lbSelect.SelectedIndex;
            if (idx > 0)
            {
                lbSelect.Items.RemoveAt(idx);
                lbSelect.Items.Insert(idx - 1, select);
                lbSelect.SelectedIndex = idx - 1;
            }
        }

        /// <summary>
        /// Does nothing when the last item is selected or nothing is selected. For example, [A, B,
        /// C] with A selected becomes [B, A, C].
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            var select = this.lbSelect.SelectedValue as string;
            var idx = lbSelect.SelectedIndex;
            if (idx >= 0 && idx + 1 < lbSelect.Items.Count)
            {
                lbSelect.Items.RemoveAt(idx);
                lbSelect.Items.Insert(idx + 1, select);
                lbSelect.SelectedIndex = idx + 1;
            }
        }

        /// <summary>
        /// Moves the selection to index 0 and shifts the items above it down by one: [A, B, C] with
        /// C selected becomes [C, A, B].
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            var select = this.lbSelect.SelectedValue as string;
            var idx = lbSelect.SelectedIndex;
            if (idx > 0)
            {
                lbSelect.Items.RemoveAt(idx);
                lbSelect.Items.Insert(0, select);
                lbSelect.SelectedIndex = 0;
            }
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            var select = this.lbSelect.SelectedValue as string;
            var idx = lbSelect.SelectedIndex;
            // The last item passes this test too; removing it and adding it again leaves the list
            // unchanged.
            if (idx >= 0)
            {
                lbSelect.Items.RemoveAt(idx);
                lbSelect.Items.Add(select);
                lbSelect.SelectedIndex = lbSelect.Items.Count - 1;
            }
        }
	}
}
