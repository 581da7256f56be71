/*
 * Shows a grid of rates with one row per listed symbol and term. On load, a loading overlay is
 * shown over gcRate. A thread-pool job then asks ICRateTableBLLService for the user's symbols,
 * expands each into one Symbol per term from IYGTerm, and binds the resulting entities to the
 * grid. The overlay is hidden whether or not that succeeds. Assigning Symbols, which
 * AddSymbolForm's SendData event also does, rebinds the grid. gcRate is not created in
 * InitializeComponent, so it must be assigned and Initialize called before the control loads.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.YG.BaseData;
using Brivalin.UI;
using Brivalin.UI.Loading;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Galvefen.Foundation.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RateTable
{
    /// <summary>
    /// 外汇风险敞口
    /// </summary>
    public partial class CRateTableGUI : BaseUserControl
    {
        /// <summary>
        /// 期限接口
        /// </summary>
        public IYGTerm IYGTerm { get; set; }

        /// <summary>
        /// 币对业务接口
        /// </summary>
        public IYGPair IYGPair { get; set; }

        /// <summary>
        /// 放款Panel模型
        /// </summary>
        public List<CRateEntityEx> CRateEntitys { get; set; }

        /// <summary>
        /// 逻辑层接口
        /// </summary>
        public ICRateTableBLLService ICRateTableBLLService { get; set; }

        //loading控件
        Loading loading = new Loading();

        /// <summary>
        /// 缓存符合条件的Symbol
        /// </summary>
        private List<Symbol> symbols = new List<Symbol>();

        /// <summary>
        /// 缓存符合条件的Symbol
        /// </summary>
        public List<Symbol> Symbols
        {
            get
            {
                return symbols;
            }
            set
            {
                symbols = value;
                // Every assignment rebinds the grid at once; a null value keeps the previous
                // CRateEntitys bound.
                initCRateEntitys();
            }
        }

        public CRateTableGUI()
        {
            InitializeComponent();
            // Adds a glyph button captioned 下单 to the action editor, which Initialize attaches to
            // the ActionFieldName column.
            EditorButton btnBuy = new EditorButton();
            btnBuy.Caption = "下单";
            btnBuy.Kind = ButtonPredefines.Glyph;
            ribeAction.Buttons.Add(btnBuy);
            this.Load += RateTableGUI_Load;
        }

        

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            gcRate.Dock = DockStyle.Fill;
            // gridView1 must be the main view before gcRate.Initialize runs, since the next lines
            // look up columns on gridView1.
            gcRate.MainView = gridView1;
            gcRate.Initialize();
            // A column named ActionFieldName must exist after gcRate.Initialize for this
            // assignment to work.
            this.gridView1.Columns["ActionFieldName"].ColumnEdit = ribeAction;
            this.tableLayoutPanel1.Controls.Add(this.gcRate, 0, 1);
        }

        private void RateTableGUI_Load(object sender, System.EventArgs e)
        {
            loadData();
        }

        /// <summary>
        /// 设置UI交互状态
        /// </summary>
        /// <param name="status"></param>
        private void setUIStatus(bool status)
        {
            if (this.InvokeRequired)
            {
                // When called from the worker thread, it re-enters itself on the UI thread with
                // the same flag.
                this.Invoke(new Action<bool>(this.setUIStatus), new object[] { status });
            }
            else
            {
                // true hides the overlay; false shows it over gcRate.
                if (status)
                    this.loading.Hide();
                else
                    this.loading.Show(gcRate);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void loadData()
        {
            // The overlay goes up before the job is queued, and the finally block below takes it
            // down.
            setUIStatus(false);
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                try
                {
                    List<Symbol> allSymbol = ICRateTableBLLService.selectSymbol(LocalEnv.UserInfo.UserName);

                    // Each symbol is expanded over all terms, with Order counting from 0 per
                    // symbol: 2 symbols and 3 terms give 6 rows, ordered 0,1,2 and then 0,1,2
                    // again.
                    foreach (Symbol symbol in allSymbol)
                    {
                        int order = 0;
                        // GetTerms is called again for every symbol.
                        foreach (Galvefen.Model.YG.YgTerm t in this.IYGTerm.GetTerms())
                        {
                            // Rows are appended to the existing symbols list, which is not cleared
                            // here.
                            symbols.Add(new Symbol()
                            {
                                Account = symbol.Account,
                                IsBrwaConfig = true,
                                Order = order.ToString(),
                                Shortname = symbol.Shortname,
                                Tenor = t.Shortname,
                                TradingStyle = "F",
                            });
                            order++;
                        }
                    }

                    // Runs on the worker thread; setDataSource is called from here directly, while
                    // refreshGridView moves itself to the UI thread.
                    initCRateEntitys();
                }
                catch (Exception ex)
                {
                    // The whole exception is logged; the grid keeps whatever was bound last.
                    LogHelper.Error(ex);
                }
                finally
                {
                    setUIStatus(true);
                }
            });
        }

        /// <summary>
        /// 初始化摊还模型集合
        /// </summary>
        private void initCRateEntitys()
        {
            if (symbols != null)
            {
                // A null symbols list skips the rebuild, so the previous CRateEntitys is bound
                // again.
                CRateEntitys = GetCRateTableEntitys(symbols);
            }
            this.gcRate.setDataSource(CRateEntitys);
            refreshGridView();
        }

        /// <summary>
        /// 获取Control绑定数据源
        /// </summary>
        /// <param name="symbols"></param>
        /// <returns></returns>
        public List<CRateEntityEx> GetCRateTableEntitys(List<Symbol> symbols)
        {
            List<CRateEntityEx> list = new List<CRateEntityEx>();
            foreach (Symbol symbol in symbols)
            {
                // Same per-symbol conversion as the rate panel uses, giving one entity per symbol
                // in order.
                list.Add(CRateDataSource.getCRateEntityEx(symbol));
            }
            return list;
        }
        /// <summary>
        /// 刷新数据源
        /// </summary>
        private void refreshGridView()
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, the method re-enters itself through Invoke and blocks until
                // the refresh is done.
                Action action = new Action(() => { refreshGridView(); });
                this.Invoke(action, null);
            }
            else
            {
                // Refreshes the bound data first and then sizes the columns to their content.
                this.gcRate.RefreshDataSource(); this.gridView1.BestFitColumns();
            }
        }
        private void button_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// 增加货币对
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSymbol_Click(object sender, EventArgs e)
        {
            // The form's SendData result replaces Symbols and rebinds the grid.
            AddSymbolForm symbolForm= SpringHelper.GetObject<AddSymbolForm>("AddSymbolForm");
            symbolForm.SendData += symbolForm_SendData;
            symbolForm.Show();
        }

        private void symbolForm_SendData(List<Symbol> obj)
        {
            // No null check here, unlike the rate panel; a null list leaves the previous rows
            // bound.
            Symbols = obj;
        }

     
    }
}
