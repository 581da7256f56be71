/*
 * Draws a single currency-pair rate tile with owner-drawn graphics: low/high, symbol and change on
 * top, a deal-currency toggle and amount/term/date editors in the middle, clickable ask and bid
 * price areas, and a limit-order row with two price spinners. The paint method does the drawing
 * and also sets the position of every hosted editor. It also recomputes the hit rectangles that
 * the mouse handlers test. Until the first paint those rectangles are empty, so clicks and hover
 * do nothing. Mouse input turns into hover highlighting, a local deal-currency toggle, or the
 * price and limit events, which callers handle.
 */
using Brivalin.Pingo.Utils.Public.Objects;
using Brivalin.YG.Plugin.Crossing.RatePanel.Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
namespace Brivalin.YG.Plugin.Crossing.RatePanel.ComControl
{
    public class CRate : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set only through CRateEntity; paint and setPriceUI read it with no null check.
        /// </summary>
        private CRateEntityEx cRateEntity;
        public CRateEntityEx CRateEntity
        {
            get
            {
                return cRateEntity;
            }
            set
            {
                // A null assignment is ignored, so the tile keeps showing the previous entity.
                // Every non-null assignment resets the toggled deal currency back to the entity's
                // DealCcy.
                if (value != null)
                {
                    cRateEntity = value;
                    dealCcy = cRateEntity.DealCcy;
                }
            }
        }
        private LanguageObject llo = new LanguageObject("L:", "日低:");
        private LanguageObject hlo = new LanguageObject("H:", "日高:");
        private LanguageObject asklo = new LanguageObject("Ask", "现价卖");
        private LanguageObject bidlo = new LanguageObject("Bid", "现价买");
        private LanguageObject limitAsklo = new LanguageObject("Ask", "指价卖");
        private LanguageObject limitBidlo = new LanguageObject("Bid", "指价买");
        string na = "N/A";
        string empty = "";
        string up = "▲";
        string down = "▼";
        /// <summary>
        /// Holds whichever hit rectangle the mouse is over, or an empty rectangle. Paint compares
        /// it by value with the freshly computed rectangles to pick the highlight colour.
        /// </summary>
        System.Drawing.RectangleF hoverRe;
        /// <summary>
        /// When false, the price and limit areas are painted gray and their click events are not
        /// raised. The deal-currency toggle still works.
        /// </summary>
        private bool allowDeal = true;
        /// <summary>
        /// Currency shown on the toggle button. A click swaps it between the entity's DealCcy and
        /// BaseCcy.
        /// </summary>
        private string dealCcy = "";
        private System.ComponentModel.IContainer components = null;
        public bool AllowDeal
        {
            get
            {
                return allowDeal;
            }
            set
            {
                allowDeal = value;
            }
        }
        public CRate()
        {
            // ResizeRedraw matters because every rectangle and editor position is derived from
            // Width during paint. Without it, a resize would leave stale layout and hit areas.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            initControl();
            this.MouseClick += CRate_MouseClick;
            this.MouseMove += CRate_MouseMove;
            this.MouseLeave += CRate_MouseLeave;
        }
        /// <summary>
        /// Raised with a side letter, the matching spinner's value and the limit amount text.
        /// </summary>
        public event Action<string, decimal, string> LimitClick;
        /// <summary>
        /// Raised with "A" for the ask area or "B" for the bid area, together with the current
        /// entity.
        /// </summary>
        public event Action<string, CRateEntityEx> CRatePriceClick;
        private void CRate_MouseLeave(object sender, EventArgs e)
        {
            // Resetting to an empty rectangle clears any highlight, because no painted rectangle
            // equals it.
            hoverRe = new System.Drawing.RectangleF();
            Invalidate();
        }
        private void CRate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            System.Drawing.Point mousePos = e.Location;
            System.Drawing.RectangleF re = new System.Drawing.RectangleF();
            // Checks run in order and a later match overwrites an earlier one. If rectangles ever
            // overlap, the limit ask area wins, then limit bid, then the toggle.
            if (askRe.Contains(mousePos)) re = askRe;
            if (bidRe.Contains(mousePos)) re = bidRe;
            if (btnDealCcy.Contains(mousePos)) re = btnDealCcy;
            if (limitBidRe.Contains(mousePos)) re = limitBidRe;
            if (limitAskRe.Contains(mousePos)) re = limitAskRe;
            // Repaints only when the hovered area changes, so moving inside one area causes no
            // redraw.
            if (hoverRe != re)
            {
                hoverRe = re;
                Invalidate();
            }
        }
        private void CRate_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Also guards the paint-computed rectangles, which are meaningless without an entity.
            if (cRateEntity == null) return;
            System.Drawing.Point mousePos = e.Location;
            if (this.btnDealCcy.Contains(mousePos))
            {
                // Any value other than the current DealCcy, including the initial empty string,
                // switches back to DealCcy.
                if (dealCcy == cRateEntity.DealCcy) dealCcy = cRateEntity.BaseCcy;
                else
                    dealCcy = cRateEntity.DealCcy;
                Invalidate();
            }
            if (askRe.Contains(mousePos))
            { 
                if (CRatePriceClick != null && allowDeal) CRatePriceClick("A", cRateEntity); 
            }
            if (bidRe.Contains(mousePos))
            {
                if (CRatePriceClick != null && allowDeal) CRatePriceClick("B", cRateEntity); 
            }
            if (limitAskRe.Contains(mousePos))
            {
                // The limit ask area reports side "B" with the ask spinner value. The limit bid
                // area below reports side "A" with the bid spinner value.
                if (LimitClick != null && allowDeal) LimitClick("B", seAsk.Value, cbeLimitAmount.Text);
            }
            if (limitBidRe.Contains(mousePos))
            { 
                if (LimitClick != null && allowDeal) LimitClick("A", seBid.Value, cbeLimitAmount.Text);
            }
        }
        private ComboBoxEdit cbeTerm = null;
        private DateEdit deDate = null;
        private ComboBoxEdit cbeAmount = null;
        private ComboBoxEdit cbeLimitAmount = null;
        System.Drawing.RectangleF btnDealCcy = new System.Drawing.RectangleF();
        System.Drawing.RectangleF askRe = new System.Drawing.RectangleF();
        System.Drawing.RectangleF bidRe = new System.Drawing.RectangleF();
        private SpinEdit seAsk = null;
        private SpinEdit seBid = null;
        System.Drawing.RectangleF limitAskRe = new System.Drawing.RectangleF();
        System.Drawing.RectangleF limitBidRe = new System.Drawing.RectangleF();
        /// <summary>
        /// Appends to the existing term items without clearing them, so calling it twice duplicates
        /// entries. Like the other setters, it marshals itself onto the UI thread through Invoke
        /// when called from another thread.
        /// </summary>
        public void setTerm(List<string> term)
        {
            if (InvokeRequired) this.Invoke(new Action<List<string>>(setTerm), term);
            else
            {
                cbeTerm.Properties.Items.AddRange(term);
            }
        }
        /// <summary>
        /// Replaces both the market and limit amount lists with the same items, so the two combos
        /// always offer identical choices after this call.
        /// </summary>
        public void setAmount(List<string> amount)
        {
            if (InvokeRequired) this.Invoke(new Action<List<string>>(setAmount), amount);
            else
            {
                cbeAmount.Properties.Items.Clear();
                cbeLimitAmount.Properties.Items.Clear();
                cbeAmount.Properties.Items.AddRange(amount);
                cbeLimitAmount.Properties.Items.AddRange(amount);
            }
        }
        /// <summary>
        /// Creates the hosted DevExpress editors and subscribes their change handlers. Sizes and
        /// positions are left to paint. Term and date editors disable typing, so their values come
        /// only from the dropdowns.
        /// </summary>
        private void initControl()
        {
            cbeTerm = new ComboBoxEdit();
            cbeTerm.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbeTerm.Properties.AutoHeight = false;

            cbeTerm.SelectedIndexChanged += cbeTerm_SelectedIndexChanged;
            this.Controls.Add(cbeTerm);
            deDate = new DateEdit();
            deDate.Properties.AutoHeight = false;
            deDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            deDate.EditValueChanged += deDate_EditValueChanged;
            this.Controls.Add(deDate);
            cbeAmount = new ComboBoxEdit();
            cbeAmount.Properties.AutoHeight = false;
            cbeAmount.EditValueChanged += cbeAmount_EditValueChanged;
            this.Controls.Add(cbeAmount);
            cbeLimitAmount = new ComboBoxEdit();
            cbeLimitAmount.Properties.AutoHeight = false;
            cbeLimitAmount.EditValueChanged += cbeLimitAmount_EditValueChanged;
            this.Controls.Add(cbeLimitAmount);
            seAsk = new SpinEdit();
            seAsk.Properties.AutoHeight = false;
            seBid = new SpinEdit();
            seBid.Properties.AutoHeight = false;
            this.Controls.Add(seAsk);
            this.Controls.Add(seBid);
        }
        /// <summary>
        /// Overload that sets the displayed market amount text instead of the item list.
        /// </summary>
        public void setAmount(string amount)
        {
            if (InvokeRequired) this.Invoke(new Action<string>(setAmount), amount);
            else
                cbeAmount.Text = amount;
        }
        public void setLimitAmount(string amount)
        {
            if (InvokeRequired) this.Invoke(new Action<string>(setLimitAmount), amount);
            else
                cbeLimitAmount.Text = amount;
        }
        /// <summary>
        /// Sets the term text directly. SendTerm is wired only to SelectedIndexChanged, not to text
        /// edits.
        /// </summary>
        public void setTern(string tern)
        {
            if (InvokeRequired) this.Invoke(new Action<string>(setTern), tern);
            else
                cbeTerm.Text = tern;
        }
        public event Action<string> SendAmount;
        public event Action<string> SendLimitAmount;
        public event Action<string> SendTerm;
        /// <summary>
        /// Forwards each edit of the market amount text to SendAmount subscribers.
        /// </summary>
        private void cbeAmount_EditValueChanged(object sender, EventArgs e)
        {
            if (SendAmount != null) SendAmount(cbeAmount.Text);
        }
        private void cbeLimitAmount_EditValueChanged(object sender, EventArgs e)
        {
                if (SendLimitAmount != null) SendLimitAmount(cbeLimitAmount.Text);
        }
        private void cbeLimitAmount_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void cbeAmount_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void deDate_EditValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reports the newly selected term text to SendTerm subscribers.
        /// </summary>
        private void cbeTerm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SendTerm != null) SendTerm(cbeTerm.Text);
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // Any exception during drawing is logged by message only and the rest of the tile is
            // skipped. This includes a never-set CRateEntity or a price string shorter than the
            // pair's digit offsets.
            try
            {
                base.OnPaint(e);
                paint(e);
            }
            catch (Exception ex)
            {
                Brivalin.Common.LogHelper.Error(ex.Message);
            }

        }
        
        private void paint(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Graphics gs = e.Graphics;
            gs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            gs.FillRectangle(new SolidBrush(Color.Transparent), new RectangleF(new PointF(0, 0), new SizeF(Width, Height)));

            // Row unit height. Band ba spans two rows (42 px) for header and change. Band bb is
            // one row starting at y 42. The price areas are five rows (105 px) starting at y 63,
            // and the limit row starts at y 168.
            var h = 21;
            System.Drawing.RectangleF ba = new System.Drawing.RectangleF(new System.Drawing.PointF(1, 1), new System.Drawing.SizeF(Size.Width - 2, h * 2));
            gs.FillRectangles(new SolidBrush(Color.Transparent), new RectangleF[] { ba });
            Brush lb = new SolidBrush(CStyle.LForeColor);
            string lstr = llo.CNCaption + CRateEntity.L;
            gs.DrawString(lstr, CStyle.LFont, lb, new PointF(8, 2));
            var sb = new SolidBrush(CStyle.symbolForeColor1);
            var ss = gs.MeasureString(CRateEntity.SymbolEn, CStyle.symbolFont);

            gs.DrawString(CRateEntity.SymbolEn, CStyle.symbolFont, sb, new PointF(this.Width / 2 - ss.Width / 2, 2));
            Brush hb = new SolidBrush(CStyle.HForeColor);
            var hstr = hlo.CNCaption + CRateEntity.H;
            var hs = gs.MeasureString(hstr, CStyle.HFont);
            gs.DrawString(hstr, CStyle.HFont, hb, new PointF(this.Width - hs.Width - 8, 2));
            Brush changepb = new SolidBrush(CStyle.LForeColor);
            var changepss = gs.MeasureString(CRateEntity.Chgp.ToString(), CStyle.LFont);
            // Chgp is centred on a column 8 px plus half the high label's width from the left. Chg
            // uses the same half-width from the right edge, so both change values use the high
            // label width.
            gs.DrawString(CRateEntity.Chgp.ToString(), CStyle.LFont, changepb, new PointF(8 + hs.Width / 2 - changepss.Width / 2, h+2));
            Brush changeb = new SolidBrush(CStyle.LForeColor);
            var changess = gs.MeasureString(CRateEntity.Chg.ToString(), CStyle.LFont);
            gs.DrawString(CRateEntity.Chg.ToString(), CStyle.LFont, changeb, new PointF(this.Width - hs.Width / 2 - changess.Width / 2 - 8, h + 2));

            cbeTerm.Size = new System.Drawing.Size(50, 20);
            // Reads deDate.Width before deDate is sized below, so the first paint uses the
            // editor's default width. With width 370 and a 90 px date editor: cbeTerm x = 185 - 50
            // - 18 = 117 and deDate x = 185 - 18 = 167.
            cbeTerm.Location = new System.Drawing.Point(Width / 2 - cbeTerm.Width - deDate.Width / 5, (int)(changess.Height + 4));
            deDate.Size = new System.Drawing.Size(90, 20);
            deDate.Location = new System.Drawing.Point(Width / 2 - deDate.Width/5 , (int)(changess.Height + 4));

            RectangleF bb = new RectangleF(new PointF(1, ba.Height), new SizeF(ba.Width, h));
            gs.FillRectangle(new SolidBrush(CStyle.btForeColor), bb);
            var upindc = "";
            Color upc = CStyle.bForeColor;
            // Indicator "1" gives red with an up arrow and "-1" gives green with a down arrow. Any
            // other value keeps the style colour with no arrow. The B colour is used for the ask
            // price and the A colour for the bid price.
            if (CRateEntity.BIndicator == "1")
            {
                upc = Color.Red;
                upindc = up;
            }
            else if (CRateEntity.BIndicator == "-1")
            {
                upc = Color.Green;
                upindc = down;
            }
            var dltindc = "";
            Color dltc = CStyle.aForeColor;
            if (CRateEntity.AIndicator == "1")
            {
                dltc = Color.Red;
                dltindc = up;
            }
            else if (CRateEntity.AIndicator == "-1")
            {
                dltc = Color.Green;
                dltindc = down;
            }
            gs.DrawString(upindc, CStyle.iFont, new SolidBrush(upc), new PointF(2, ba.Height - 8));
            gs.DrawString(dltindc, CStyle.iFont, new SolidBrush(dltc), new PointF(Width - 2 - 30, ba.Height - 8));


            btnDealCcy.Size = cbeTerm.Size;
            // The toggle is sized like the term combo and sits 30 px to its left on band bb. With
            // the numbers above it spans x 87 to 137.
            btnDealCcy.Location = new PointF(cbeTerm.Location.X - 30, ba.Height + 1);
            if (hoverRe == btnDealCcy) gs.FillRectangle(new SolidBrush(Color.Silver), btnDealCcy);
            else
                gs.FillRectangle(new SolidBrush(Color.Transparent), btnDealCcy);
            var dcss = gs.MeasureString(dealCcy, CStyle.symbolFont);
            gs.DrawString(dealCcy, CStyle.symbolFont, sb, new PointF(btnDealCcy.X + btnDealCcy.Width / 2 - dcss.Width / 2, btnDealCcy.Y + btnDealCcy.Height / 2 - dcss.Height / 2));

            cbeAmount.Size = new System.Drawing.Size(125, 20);
            // Placed 30 px left of the date editor. With deDate at x 167 this puts it at x 137,
            // directly after the deal-currency toggle.
            cbeAmount.Location = new System.Drawing.Point(deDate.Location.X - 30, (int)(ba.Height + 1));

            SizeF aks = gs.MeasureString(asklo.CNCaption, CStyle.LFont);
            gs.DrawString(asklo.CNCaption, CStyle.LFont, lb, new PointF(30, ba.Height + bb.Height / 2 - aks.Height / 2));

            SizeF bds = gs.MeasureString(bidlo.CNCaption, CStyle.LFont);
            gs.DrawString(bidlo.CNCaption, CStyle.LFont, lb, new PointF(Width - bds.Width - 25, ba.Height + bb.Height / 2 - bds.Height / 2));

            // The ask and bid areas split the width in half using integer division. At width 370
            // each is 184 px wide, ask at x 1 and bid at x 185.
            askRe.Size = new SizeF(Width / 2 - 1, h * 5);
            askRe.Location = new PointF(1, bb.Height + ba.Height);
            bidRe.Size = new SizeF(Width / 2 - 1, h * 5);
            bidRe.Location = new PointF(askRe.Width + 1, bb.Height + ba.Height);
            if (allowDeal)
            {
                // Hover equality only holds if the rectangle has not moved since the last mouse
                // move. After a resize the highlight disappears until the mouse moves again.
                if (hoverRe == askRe) gs.FillRectangle(new SolidBrush(Color.Silver), askRe);
                else 
                    gs.FillRectangle(new SolidBrush(CStyle.btForeColor), askRe);
            }
            else gs.FillRectangle(new SolidBrush(Color.Gray), askRe);
            if (allowDeal)
            {
                if (hoverRe == bidRe) gs.FillRectangle(new SolidBrush(Color.Silver), bidRe);
                else 
                    gs.FillRectangle(new SolidBrush(CStyle.btForeColor), bidRe);
            }
            else gs.FillRectangle(new SolidBrush(Color.Gray), bidRe);

            setPriceUI(askRe, upc, gs, "A");
            setPriceUI(bidRe, dltc, gs, "B");
            // Both limit buttons are sized from the ask caption in symbolFont plus padding, so
            // they are the same size.
            var limitStringssize = gs.MeasureString(limitAsklo.CNCaption, CStyle.symbolFont);
            limitAskRe.Size = new SizeF(limitStringssize.Width + 22, limitStringssize.Height + 10);
            limitBidRe.Size = new SizeF(limitStringssize.Width + 22, limitStringssize.Height + 10);
            limitAskRe.Location = new PointF(1, bb.Height + ba.Height + askRe.Height);
            limitBidRe.Location = new PointF(Width - 2 - limitBidRe.Width, bb.Height + ba.Height + askRe.Height);
            if (allowDeal)
            {
                if (hoverRe == limitBidRe) gs.FillRectangle(new SolidBrush(Color.Silver), limitBidRe);
                else 
                    gs.FillRectangle(new SolidBrush(Color.OrangeRed), limitBidRe);
            }
            else gs.FillRectangle(new SolidBrush(Color.Gray), limitBidRe);
            if (allowDeal)
            {
                if (hoverRe == limitAskRe) gs.FillRectangle(new SolidBrush(Color.Silver), limitAskRe);
                else 
                    gs.FillRectangle(new SolidBrush(Color.OrangeRed), limitAskRe);
            }
            else gs.FillRectangle(new SolidBrush(Color.Gray), limitAskRe);
            gs.DrawString(limitAsklo.CNCaption, CStyle.symbolFont, sb, new PointF(limitAskRe.Width / 2 - limitStringssize.Width / 2 - 1, bb.Height + ba.Height + askRe.Height + limitAskRe.Height / 2 - limitStringssize.Height / 2));
            // The row between the two limit buttons is split into ask spinner, amount combo and
            // bid spinner. This uses cbeLimitAmount.Width before it is set to 100 a few lines
            // below, so the first paint works from its default width. Example with width 370,
            // width 100 and buttons 60 px: each spinner is (368 - 100 - 120) / 2 = 74 px wide.
            seAsk.Size = new System.Drawing.Size((int)((Width - 2 - (cbeLimitAmount.Width) -limitAskRe.Width * 2) / 2), (int)limitAskRe.Height);
            seAsk.Location = new Point((int)(limitAskRe.Width + 1) + 1, (int)(bb.Height + ba.Height + askRe.Height));
            seBid.Size = new System.Drawing.Size((int)((Width - 2 - (cbeLimitAmount.Width) - limitAskRe.Width * 2) / 2), (int)limitAskRe.Height);
            // The bid spinner starts after the ask button, the ask spinner and the amount combo.
            // In the example above that is 60 + 1 + 74 + 100 = 235.
            seBid.Location = new Point((int)(limitAskRe.Width + 1+seBid.Width+cbeLimitAmount.Width), (int)(bb.Height + ba.Height + askRe.Height));
            cbeLimitAmount.Size = new System.Drawing.Size(100, (int)limitAskRe.Height);
            cbeLimitAmount.Location = new Point((int)(limitAskRe.Width + 1+seAsk.Width), (int)(bb.Height + ba.Height + askRe.Height));
            // Centres the bid caption in the right button, deriving its x from the spinner and
            // combo widths rather than from limitBidRe.
            gs.DrawString(limitBidlo.CNCaption, CStyle.symbolFont, sb, new PointF(seBid.Width*2+cbeLimitAmount.Width+1 +  limitAskRe.Width * 3/2 - limitStringssize.Width / 2, bb.Height + ba.Height + askRe.Height + limitAskRe.Height / 2 - limitStringssize.Height / 2));
        }

        /// <summary>
        /// Draws one side's price inside baF in colour c. The layout depends on PriceType, and any
        /// other PriceType draws nothing.
        /// </summary>
        private void setPriceUI(RectangleF baF, Color c, Graphics gs, string side)
        {
            string firstNumString = "";
            string lastNumString = "";
            string price = "";
            if (CRateEntity.PriceType == "SPOT")
            {
                if (side == "A")
                    price = CRateEntity.SpotAsk.ToString();
                else
                    price = CRateEntity.SpotBid.ToString();
                // SPOT splits the price text so that the last Bignumoffset characters are drawn
                // separately in bFont after the leading part in bFont1. Example: "6.83215" with
                // offset 3 gives "6.83" and "215". An offset larger than the text length makes
                // Substring throw, which OnPaint catches.
                firstNumString = price.Substring(0, (int)(price.Length - CRateEntity.YgPair.Bignumoffset.Value));
                lastNumString = price.Substring((int)(price.Length - CRateEntity.YgPair.Bignumoffset.Value), (int)CRateEntity.YgPair.Bignumoffset.Value);
                SizeF stringssize = gs.MeasureString(firstNumString, CStyle.bFont1);
                SizeF stringssize1 = gs.MeasureString(lastNumString, CStyle.bFont);
                gs.DrawString(firstNumString, CStyle.bFont1, new SolidBrush(c),
                    new PointF(baF.X + baF.Width / 2 - (stringssize.Width + stringssize1.Width) / 2 + 10, baF.Y + baF.Height / 2 - stringssize.Height / 2));
                gs.DrawString(lastNumString, CStyle.bFont, new SolidBrush(c),
                    new PointF(baF.X + baF.Width / 2 - (stringssize.Width + stringssize1.Width) / 2 + stringssize.Width - 5, baF.Y + baF.Height / 2 - stringssize.Height / 2 - (stringssize1.Height - stringssize.Height) + 3));
            }
            else if (CRateEntity.PriceType == "FORWARD")
            {
                string spot = "";
                if (side == "A")
                {
                    spot = CRateEntity.SpotAsk.ToString();
                    price = CRateEntity.ForwardAsk.ToString();
                }
                else
                {
                    spot = CRateEntity.SpotBid.ToString();
                    price = CRateEntity.ForwardBid.ToString();
                }
                // FORWARD cuts the forward price around Bignums characters. The first piece is
                // drawn top-left in bFont and the second follows, bottom-aligned with the first
                // piece.
                firstNumString = price.Substring(0, (int)(CRateEntity.YgPair.Bignums.Value + 1));
                lastNumString = price.Substring((int)CRateEntity.YgPair.Bignums.Value, (int)(price.Length - CRateEntity.YgPair.Bignums.Value));
                SizeF stringssize = gs.MeasureString(firstNumString, CStyle.bFont);
                gs.DrawString(firstNumString, CStyle.bFont, new SolidBrush(c),
                    new PointF(baF.X + 5, baF.Y + 3));
                SizeF stringssize1 = gs.MeasureString(lastNumString, CStyle.bFont1);
                gs.DrawString(lastNumString, CStyle.bFont1, new SolidBrush(c),
                    new PointF(baF.X + stringssize.Width - 5, baF.Y + stringssize.Height - stringssize1.Height + 1));

                SizeF spotstringssize1 = gs.MeasureString(spot, CStyle.spreadFont);
                // The spot price for the same side is drawn small at the bottom left in the symbol
                // colour. The forward spread is drawn at the bottom right in the side's indicator
                // colour.
                gs.DrawString(spot, CStyle.spreadFont, new SolidBrush(CStyle.symbolForeColor1),
                   new PointF(baF.X + 5, baF.Y + baF.Height - 10 - spotstringssize1.Height));
                SizeF spotstringssize2 = gs.MeasureString(CRateEntity.ForwardSpread.ToString(), CStyle.spreadFont);
                gs.DrawString(CRateEntity.ForwardSpread.ToString(), CStyle.spreadFont, new SolidBrush(c),
                   new PointF(baF.X + baF.Width - 5 - spotstringssize2.Width, baF.Y + baF.Height - 10 - spotstringssize2.Height));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed if assigned. The hosted editors are in Controls, so the
            // base class disposes them.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 370 x 200 size that the layout numbers above assume, and scales with
        /// the font.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CRate";
            this.Size = new System.Drawing.Size(370, 200);
            this.ResumeLayout(false);
        }
    }
}
