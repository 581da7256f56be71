/*
 * Hosts one CRate tile and ties it to two services set by the host. On Load it reads the last
 * limit amount, amount and tenor for the current user from IDataMemory and pushes them into the
 * tile, then subscribes to prices through IExtPrice with parameters built from the tile's
 * CRateEntity. On Disposed it unsubscribes with parameters built the same way. Values the tile
 * reports through its Send events are written back under keys made from the control's Tag, and
 * OnPrice copies each quote into the entity and repaints. CRateEntity (set by init) and IExtPrice
 * must both be assigned before Load, which reads them.
 */
using Brivalin.Common.Price.ExtPrice;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using Brivalin.YG.Plugin.Crossing.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.YG.Plugin.Crossing.RatePanel.ComControl
{
    public partial class CRatePanel : UserControl, ISubScribeExtPrice
    {
        public IExtPrice IExtPrice { get; set; }
        /// <summary>
        /// These public fields are applied only by initUI, so a change shows after the next initUI
        /// or init call.
        /// </summary>
        public int PositionHeight = 203;
        public int PositionWidth = 320;
        List<Galvefen.Model.YG.YgTerm> terms = new List<Galvefen.Model.YG.YgTerm>();
        List<Galvefen.Model.YG.YgPair> pairs = new List<Galvefen.Model.YG.YgPair>();
        /// <summary>
        /// Suffixes for storage keys: a Tag of "A1" with AMOUNT gives the key "A1AMOUNT". A Tag
        /// that is null or not a string formats as empty, so the key is just the suffix.
        /// </summary>
        private string AMOUNT = "AMOUNT";
        private string LIMIT_AMOUNT = "LIMIT_AMOUNT";
        private string TERM = "TERM";
        /// <summary>
        /// getDataMemory fills these during Load; they stay empty when IDataMemory is null.
        /// </summary>
        private string MemoryAmount = "";
        private string MemoryLimitAmount = "";
        private string MemoryTerm = "";

        /// <summary>
        /// Subscription happens in Load rather than here, so the price parameters come from the
        /// entity that init assigns after construction.
        /// </summary>
        public CRatePanel()
        {
            InitializeComponent();
            this.cRate1.LimitClick += CRate1_LimitClick;
            this.cRate1.CRatePriceClick += cRate1_CRatePriceClick;
            cRate1.Dock = DockStyle.Fill;
            cRate1.SendTerm += cRate1_SendTerm;
            cRate1.SendAmount += cRate1_SendAmount;
            cRate1.SendLimitAmount += cRate1_SendLimitAmount;
            this.Load += CRatePanel_Load;
            Disposed += CRatePanel_Disposed;
        }

        /// <summary>
        /// Builds the same parameters as CRatePanel_Load so that UnSubScribePrice matches the
        /// earlier subscription. Only the exact string "SPOT" maps to type "01"; anything else maps
        /// to "02". Instrument stays unset when YgSymbolRt is null.
        /// </summary>
        private void CRatePanel_Disposed(object sender, EventArgs e)
        {
            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            if (cRate1.CRateEntity.PriceType == "SPOT")
                paras.Type = "01";
            else
                paras.Type = "02";
            if (cRate1.CRateEntity.YgSymbolRt != null)
                paras.Instrument = cRate1.CRateEntity.YgSymbolRt.OfrGrpgId.ToString();
            paras.Symbol = cRate1.CRateEntity.SymbolCode;
            paras.Tenor = cRate1.CRateEntity.Tern;
            IExtPrice.UnSubScribePrice(paras, this);
        }

        /// <summary>
        /// The stored values are pushed into the tile before the subscription parameters are read
        /// from CRateEntity.
        /// </summary>
        private void CRatePanel_Load(object sender, EventArgs e)
        {
            getDataMemory();
            cRate1.setLimitAmount(MemoryLimitAmount);
            cRate1.setAmount(MemoryAmount);
            cRate1.setTern(MemoryTerm);

            Brivalin.Common.Price.PriceParas paras = new Brivalin.Common.Price.PriceParas();
            if (cRate1.CRateEntity.PriceType == "SPOT")
                paras.Type = "01";
            else
                paras.Type = "02";
            if (cRate1.CRateEntity.YgSymbolRt != null)
                paras.Instrument = cRate1.CRateEntity.YgSymbolRt.OfrGrpgId.ToString();
            paras.Symbol = cRate1.CRateEntity.SymbolCode;
            paras.Tenor = cRate1.CRateEntity.Tern;
            IExtPrice.SubScribePrice(paras, this);
        }

        /// <summary>
        /// Each tile edit is saved at once under its Tag-based key, and getDataMemory restores it
        /// on the next Load.
        /// </summary>
        private void cRate1_SendLimitAmount(string obj)
        {
            var key = string.Format("{0}{1}", this.Tag as string, LIMIT_AMOUNT);
            setDataMemory(key, obj);
        }

        private void cRate1_SendAmount(string obj)
        {
            var key = string.Format("{0}{1}", this.Tag as string, AMOUNT);
            setDataMemory(key, obj);
        }

        private void cRate1_SendTerm(string obj)
        {
            var key = string.Format("{0}{1}", this.Tag as string, TERM);
            setDataMemory(key, obj);
        }

        public Brivalin.Common.DataMemory.IDataMemory IDataMemory { get; set; }

        /// <summary>
        /// Runs itself again on the UI thread when called from another thread. If a read throws,
        /// the error is logged and the remaining reads are skipped, so the later fields keep their
        /// earlier values.
        /// </summary>
        private void getDataMemory()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => { getDataMemory(); }));
                return;
            }
            try
            {
                if (IDataMemory != null)
                {
                    var key = string.Format("{0}{1}", this.Tag as string, LIMIT_AMOUNT);
                    MemoryLimitAmount = IDataMemory.GetData(key, "", Brivalin.Common.LocalEnv.UserInfo.UserName);

                    key = string.Format("{0}{1}", this.Tag as string, AMOUNT);
                    MemoryAmount = IDataMemory.GetData(key, "", Brivalin.Common.LocalEnv.UserInfo.UserName);

                    key = string.Format("{0}{1}", this.Tag as string, TERM);
                    MemoryTerm = IDataMemory.GetData(key, "", Brivalin.Common.LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Uses the same thread marshalling as getDataMemory. Values are stored per user name, and
        /// write failures are logged instead of being thrown back into the tile's event.
        /// </summary>
        private void setDataMemory(string key, string val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string, string>((e1, e2) => { setDataMemory(e1, e2); }), key, val);
                return;
            }
            try
            {
                if (IDataMemory != null)
                {

                    IDataMemory.SetData(key, val, "", Brivalin.Common.LocalEnv.UserInfo.UserName);
                }
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        public void initUI()
        {
            // Uses PositionHeight and PositionWidth, which default to 203 by 320.
            Height = PositionHeight;
            Width = PositionWidth;
        }

        /// <summary>
        /// Invalidate makes the tile repaint with the new AllowDeal state.
        /// </summary>
        public void setAllowDeal(bool allow)
        {
            this.cRate1.AllowDeal = allow;
            this.cRate1.Invalidate();
        }

        private void CRate1_LimitClick(string side, decimal spread, string amount)
        {
            Form notification = new Form();
            notification.Show();
        }

        private void cRate1_CRatePriceClick(string side, CRateEntityEx entity)
        {
            Form notification = new Form();
            notification.Show();
        }

        /// <summary>
        /// Sizes the control first, then stores the lists. Tenor short names go to the tile only
        /// when terms is non-empty; for example, Shortnames 1W and 1M give setTerm([1W, 1M]). The
        /// entity is assigned last.
        /// </summary>
        public void init(CRateEntityEx entity, List<Galvefen.Model.YG.YgPair> pairs, List<Galvefen.Model.YG.YgTerm> terms)
        {
            initUI();
            this.pairs = pairs;
            this.terms = terms;
            List<string> ts = new List<string>();
            if (terms != null && terms.Count > 0)
            {
                foreach (var term in terms)
                    ts.Add(term.Shortname);
                cRate1.setTerm(ts);
            }
            cRate1.CRateEntity = entity;
        }

        public void OnPrice(Galvefen.Model.Pricing.ExtOfrPrice price)
        {
            if (price != null)
            {
                // Each price updates the tile's prices and keeps the rest of its entity. Null
                // prices are ignored.
                CRateEntityEx prices = PriceConvertHelper.convertToCRateEntityEx(price), entity = cRate1.CRateEntity;
                entity.SpotAsk = prices.Ask; entity.SpotBid = prices.Bid; entity.H = prices.H; entity.L = prices.L;
                entity.Open = prices.Open; entity.LastClose = prices.LastClose; entity.ForwardSpread = prices.ForwardSpread;
                // Invalidate only queues a repaint, so several prices that arrive between paints
                // appear as one redraw of the latest values.
                cRate1.Invalidate();
            }
        }
    }
}
