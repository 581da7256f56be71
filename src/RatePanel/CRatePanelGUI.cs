/*
 * Hosts a flow of CRatePanel controls, one per listed symbol, plus a shared allow/stop trading
 * switch. On load, a thread-pool job fetches pairs, terms and the user's listed symbols through
 * ICRatePanelBLLService. initCRateEntitys then moves onto the UI thread, reloads the saved trading
 * state and rebuilds every panel. Assigning Symbols, directly or through PanelSetForm's SendData
 * event, rebuilds the panels the same way. The allow and stop buttons store the switch in
 * IDataMemory under the current user and push it to each existing panel.
 */
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.YG.BaseData;
using Brivalin.UI;
using Brivalin.YG.Common.BrwaConfig;
using Brivalin.YG.Common.Model;
using Brivalin.YG.Plugin.Crossing.RatePanel.ComControl;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Galvefen.Foundation.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    /// <summary>
    /// 敞口报价面板
    /// </summary>
    public partial class CRatePanelGUI : BaseUserControl
    {
        /// <summary>
        /// 行情缓存接口
        /// </summary>
        public IYGSymbolRtCache IYGSymbolRtCache { get; set; }

        /// <summary>
        /// 报价服务
        /// </summary>
        public Brivalin.Common.Price.ExtPrice.IExtPrice IExtPrice { get; set; }


        /// <summary>
        /// BRWA取值接口对象
        /// </summary>
        public IBrwaConfigHandler IBrwaConfigHandler { get; set; } 
        
        /// <summary>
        /// 逻辑层接口
        /// </summary>
        public ICRatePanelBLLService ICRatePanelBLLService { get; set; }

        /// <summary>
        /// 放款Panel模型
        /// </summary>
        public List<CRateEntityEx> CRateEntitys { get; set; }



        /// <summary>
        /// 挂牌的Symbol集合
        /// </summary>
        public List<Symbol> Symbols
        {
            get { return symbols; }
            // Every assignment rebuilds all panels; the getter returns the same list instance that
            // the rebuild used.
            set { symbols = value; initCRateEntitys(); }
        }

        /// <summary>
        /// pairs and terms start empty and are replaced by the load job; they are handed to every
        /// panel and to PanelSetForm, which see empty lists if used before loading ends.
        /// </summary>
        private List<Galvefen.Model.YG.YgTerm> terms = new List<Galvefen.Model.YG.YgTerm>();
        private List<Galvefen.Model.YG.YgPair> pairs = new List<Galvefen.Model.YG.YgPair>();
        private List<Symbol> symbols;
        /// <summary>
        /// Panels from the last rebuild; it is cleared and refilled each time so the allow/stop
        /// buttons reach only the panels on screen.
        /// </summary>
        private List<CRatePanel> CRatePanels = new List<CRatePanel>();


        /// <summary>
        /// Key under which the trading switch is stored in IDataMemory, per user name.
        /// </summary>
        private string ALLOW_DEAL = "allowDeal";



        /// <summary>
        /// 交易状态
        /// </summary>
        bool allowDeal = true;


        public CRatePanelGUI()
        {
            InitializeComponent();
            // Loading starts at Load rather than in the constructor, because init uses injected
            // properties that are only set after construction.
            this.Load += CRatePanelGUI_Load;
            btnAllow.Click += btnAllow_Click;
            btnStop.Click += btnStop_Click;
        }
        private void CRatePanelGUI_Load(object sender, EventArgs e)
        {
            init();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            // The three service calls run off the UI thread; pairs, terms and symbols are all
            // assigned before initCRateEntitys, which needs all three.
            ThreadPoolHelper.QueueUserWorkItem(o =>
            {
                pairs = this.ICRatePanelBLLService.selectPair();
                terms = this.ICRatePanelBLLService.selectTerm();
                symbols = this.ICRatePanelBLLService.selectRatepanel(LocalEnv.UserInfo.UserName);

                initCRateEntitys();
            });
        }
        /// <summary>
        /// 初始化摊还模型集合并绑定界面
        /// </summary>

        private void initCRateEntitys()
        {
            try
            {
                // Nothing is built while symbols is null, so assigning null to Symbols leaves the
                // current panels in place.
                if (symbols != null)
                {
                    if (this.InvokeRequired)
                    {
                        // From a worker thread the method re-enters itself through Invoke, which
                        // blocks until the UI thread has finished the rebuild.
                        Simple s = new Simple(initCRateEntitys);
                        this.Invoke(s, null);
                    }
                    else
                    {
                        // The saved switch is read before any panel is made, so new panels start
                        // in the stored state rather than the in-memory default of true.
                        getDataMemory();
                        // Old panels are removed from both the flow panel and CRatePanels before
                        // new ones are added, which keeps the two in step.
                        flowLayoutPanel1.Clear2();
                        CRatePanels.Clear();
                        this.CRateEntitys = this.GetCRatePanelEntitys(symbols);
                        if (CRateEntitys != null)
                        {
                            foreach (var item in CRateEntitys)
                            {
                                // Each entity gets its own CRatePanel from the Spring container,
                                // tagged with the entity's Key; setAllowDeal is applied before
                                // init.
                                var control = SpringHelper.GetObject<CRatePanel>("CRatePanel");

                                control.Margin = new Padding(0, 3, 3, 3);

                                control.Tag = item.Key;
                                control.setAllowDeal(allowDeal);
                                control.init(item, pairs, terms);
                                CRatePanels.Add(control);
                                flowLayoutPanel1.Controls2.Add(control);
                            }
                        }

                        // Init runs once after all panels are added, even when the list is empty.
                        flowLayoutPanel1.Init();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// 将Symbol转化成Control绑定数据源
        /// </summary>
        /// <param name="symbols"></param>
        /// <returns></returns>
        public List<CRateEntityEx> GetCRatePanelEntitys(List<Symbol> symbols)
        {
            List<CRateEntityEx> list = new List<CRateEntityEx>();
            // One entity per symbol, in the same order; a null list would throw here, which
            // initCRateEntitys avoids by checking first.
            foreach (Symbol symbol in symbols)
            {
                list.Add(CRateDataSource.getCRateEntityEx(symbol));
            }
            return list;
        }


        /// <summary>
        /// 停止交易
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The flag is saved before the panels are updated, so a later rebuild, which rereads
            // the store, keeps the stopped state.
            allowDeal = false;
            setDataMemory();
            foreach (var item in CRatePanels)
                item.setAllowDeal(false);
        }



        /// <summary>
        /// 开启交易
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllow_Click(object sender, EventArgs e)
        {
            // Same steps as btnStop_Click, with true.
            allowDeal = true;
            setDataMemory();
            foreach (var item in CRatePanels)
                item.setAllowDeal(true);
        }
  /// <summary>
        /// 显示报价设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPanelSet_Click(object sender, EventArgs e)
        {
            PanelSetForm panelSet = SpringHelper.GetObject<PanelSetForm>("PanelSetForm");
            // The form gets the current pairs and terms; its SendData result replaces Symbols and
            // rebuilds the panels.
            panelSet.init(pairs, terms);
            panelSet.SendData += panelSet_SendData;
            panelSet.Show();
        }

        private void panelSet_SendData(List<Symbol> obj)
        {
            // A null list is ignored and the current panels stay.
            if (obj != null)
                Symbols = obj;
        }

        public Brivalin.Common.DataMemory.IDataMemory IDataMemory { get; set; }

        /// <summary>
        /// 读取保存的交易状态
        /// </summary>
        private void getDataMemory()
        {
            if (this.InvokeRequired)
            {
                Simple s = new Simple(getDataMemory);
                this.Invoke(s, null);
            }
            else
            {
                try
                {
                    if (IDataMemory != null)
                    {
                        // Reads with the same key and user name that setDataMemory writes with; an
                        // empty or missing value leaves allowDeal unchanged.
                        string allowDealStr = IDataMemory.GetData(ALLOW_DEAL, "", LocalEnv.UserInfo.UserName);
                        // Text that is neither True nor False (case-insensitive) makes TryParse
                        // set allowDeal to false.
                        if (!string.IsNullOrEmpty(allowDealStr))
                            bool.TryParse(allowDealStr, out allowDeal);

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }
        /// <summary>
        /// Writes allowDeal for the current user; like getDataMemory, it moves to the UI thread
        /// first and logs failures instead of throwing.
        /// </summary>
        private void setDataMemory()
        {
            if (this.InvokeRequired)
            {
                Simple s = new Simple(setDataMemory);
                this.Invoke(s, null);
            }
            else
            {
                try
                {
                    if (IDataMemory != null)
                    {
                        // The value is stored as "True" or "False" from bool.ToString(), which
                        // TryParse in getDataMemory reads back.
                        IDataMemory.SetData(ALLOW_DEAL, allowDeal.ToString(), "", LocalEnv.UserInfo.UserName);

                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                }
            }
        }




    }
}
