/*
 * Lets the user build an ordered list of symbol-tenor pairs and save it. init fills lbSymbol and
 * lbTern. btnRight joins their current selections as "symbol-tenor" into lbSelect, up to maxTern
 * distinct entries, and the other buttons remove or reorder those entries. btnSave_Click queues
 * work through ThreadPoolHelper. That work reads lbSelect back through Invoke into
 * YgRatepanelCcySet rows numbered by position and passes them to ICRatePanelBLLService. It then
 * raises SendData with a matching Symbol for each row. setUIStatus disables saving for the
 * duration of that work.
 */
using Galvefen.Model.YG;
using Galvefen.Foundation.Utils;
using Brivalin.Common;
using Brivalin.YG.Common.Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    public partial class PanelSetForm : Form
    {
        /// <summary>
        /// Must be assigned before Save is clicked; if it is null the call throws and the catch
        /// block reports the error.
        /// </summary>
        public ICRatePanelBLLService ICRatePanelBLLService { get; set; }
        /// <summary>
        /// Caps the number of lbSelect entries, but only btnRight_Click checks it, so lowering
        /// MaxTern leaves existing entries in place.
        /// </summary>
        private int maxTern = 8;

        public int MaxTern
        {
            get { return maxTern; }
            set { maxTern = value; }
        }

        public PanelSetForm()
        {
            InitializeComponent();
            this.Load += PanelSetForm_Load;
        }

        private void PanelSetForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A null or empty argument leaves that list box with its designer items and current
        /// selection. Otherwise the box is refilled and its first item selected.
        /// </summary>
        public void init(List<YgPair> pair, List<YgTerm> term)
        {
            List<string> list = new List<string>();
            if (pair != null && pair.Count > 0)
            {
                foreach (var item in pair)
                    list.Add(item.Shortname);
                setListBoxData(lbSymbol, list); 
                lbSymbol.SelectedIndex = 0;
            }
            // The same list instance is reused for tenors, which works because setListBoxData
            // copies the strings into the control.
            list.Clear();
            if (term != null && term.Count > 0)
            {
                foreach (var item in term)
                    list.Add(item.Shortname);
                setListBoxData(lbTern, list);
                lbTern.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Marshals to the UI thread when needed, then replaces the box's items with the strings in
        /// order.
        /// </summary>
        private void setListBoxData(ListBoxControl lb, List<string> data)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<ListBoxControl, List<string>>(setListBoxData), lb, data);
            else
            {
                lb.Items.Clear();
                foreach (string s in data)
                {
                    lb.Items.Add(s);
                }
            }
        }

        /// <summary>
        /// Called with false before a save and with true from the worker's finally block; Invoke
        /// routes that call back to the UI thread.
        /// </summary>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
                this.Invoke(new Action<bool>(setUIStatus), status);
            else
            {
                btnSave.Enabled = status;
                if (status)
                {
                    this.Cursor = Cursors.Default;
                }
                else
                    this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Each entry is split on "-", so "EUR/USD-1M" becomes Symbol "EUR/USD" and Tenor "1M".
        /// Theorder is the entry's zero-based position in lbSelect, stored as a string.
        /// </summary>
        private List<YgRatepanelCcySet> getData()
        {
            List<YgRatepanelCcySet> list = new List<YgRatepanelCcySet>();
            int i = 0;
            foreach (string s in lbSelect.Items)
            {
                YgRatepanelCcySet model = new YgRatepanelCcySet();
                string[] st = s.Split(new string[1] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                model.Account = LocalEnv.UserInfo.UserName;
                model.Symbol = st[0];
                model.Tenor= st[1];
                model.Theorder = i.ToString();
                model.TradingStyle = "F";
                // "HH" is the 24-hour clock, so morning and evening saves give different stamps.
                model.Updatetime = DateTime.Now.ToString("yyyyMMddHHmmss");
                i++;
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// Raised from the queued work item, not on the UI thread, so subscribers must marshal
        /// before touching controls.
        /// </summary>
        public event Action<List<Symbol>> SendData;
        private void btnSave_Click(object sender, EventArgs e)
        {
            setUIStatus(false);
            ThreadPoolHelper.QueueUserWorkItem(new WaitCallback((o) =>
            {
                try
                {
                    // getData reads lbSelect.Items on the UI thread through Invoke.
                    List<YgRatepanelCcySet> list = (List<YgRatepanelCcySet>)this.Invoke(new Func<List<YgRatepanelCcySet>>(getData));

                    // The batch is saved first, so SendData fires only when updateBatchRatepanel
                    // returns without throwing.
                    ICRatePanelBLLService.updateBatchRatepanel(list, LocalEnv.UserInfo.UserName);
                    List<Symbol> symbols = new List<Symbol>();
                    foreach (YgRatepanelCcySet model in list)
                    {
                         // Order carries the position string from Theorder, and every Symbol built
                         // here is flagged IsBrwaConfig.
                         symbols.Add(new Common.Model.Symbol() { Account = model.Account, TradingStyle = model.TradingStyle, Shortname = model.Symbol, Order = model.Theorder, Tenor = model.Tenor,IsBrwaConfig=true });
                    }

                    if (SendData != null)
                        SendData.Invoke(symbols); 
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex.Message);
                    // The message box must be shown on the UI thread, so it goes through Invoke
                    // with the form as owner.
                    this.Invoke(new Action(() => MessageBox.Show(this, ex.Message, "保存失败")));
                }
                finally
                {
                    // Runs on success and on failure, so the Save button is always re-enabled.
                    setUIStatus(true);
                }

            }));
          
        }

        /// <summary>
        /// Produces the "symbol-tenor" text that getData later splits on "-".
        /// </summary>
        private string setSelectTern(string symbol, string tern)
        {
            return string.Format("{0}-{1}", symbol, tern);
        }

        /// <summary>
        /// Returns true when no lbSelect entry equals str exactly, which keeps the list free of
        /// duplicates.
        /// </summary>
        private bool checkSelect(string str)
        {
            bool b = true;
            foreach (string s in lbSelect.Items)
            {
                if(s==str)
                {
                    b = false;
                    break;
                }
            }
            return b;
        }

        private void btnRight_Click(object sender, EventArgs e)
        {
            string symbol = lbSymbol.SelectedValue as string;
            string tern = lbTern.SelectedValue as string;
            // The cap is checked before the duplicate test, so at maxTern entries nothing is
            // added, even a new pair.
            if (lbSelect.Items.Count < maxTern)
            {
                string str = setSelectTern(symbol, tern);
                if (checkSelect(str))
                    lbSelect.Items.Add(str);
            }
        }

        private void btnLeft_Click(object sender, EventArgs e)
        {
            string pos = lbSelect.SelectedValue as string;
            // Removal is by value; because entries are unique, only the selected one goes.
            if (!string.IsNullOrEmpty(pos))
                lbSelect.Items.Remove(pos);

        }

        private void btnDoubleLeft_Click(object sender, EventArgs e)
        {
            lbSelect.Items.Clear();
        }

        /// <summary>
        /// The selection follows the moved item, so repeated clicks keep moving it up. Index 0, or
        /// -1 when nothing is selected, does nothing.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            string symbol = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            if (index > 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(index - 1, symbol);
                lbSelect.SelectedIndex = index - 1;
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            string symbol = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // The upper bound stops the last entry from moving past the end.
            if (index >= 0 && index + 1 < lbSelect.Items.Count)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(index + 1, symbol);
                lbSelect.SelectedIndex = index + 1;
            }
        }

        private void btnTop_Click(object sender, EventArgs e)
        {
            string symbol = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // Index 0 is already the top, so only later entries are moved.
            if (index > 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Insert(0, symbol);
                lbSelect.SelectedIndex = 0;
            }
        }

        private void btnBottom_Click(object sender, EventArgs e)
        {
            string symbol = lbSelect.SelectedValue as string;
            int index = lbSelect.SelectedIndex;
            // Moving the last entry removes it and appends it again at the same place.
            if (index >= 0)
            {
                lbSelect.Items.RemoveAt(index);
                lbSelect.Items.Add(symbol);
                lbSelect.SelectedIndex = lbSelect.Items.Count - 1;
            }
        }
    }

}
