using Brivalin.UI.ExControl;

namespace Brivalin.YG.Plugin.Crossing.RatePanel
{
    partial class CRatePanelGUI
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRatePanelGUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPanelSet = new DevExpress.XtraEditors.SimpleButton();
            this.ceDeal = new DevExpress.XtraEditors.CheckEdit();
            this.btnOneClick = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowChart = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllow = new DevExpress.XtraEditors.SimpleButton();
            this.btnStop = new DevExpress.XtraEditors.SimpleButton();
            this.flowLayoutPanel1 = new Brivalin.UI.ExControl.FlyUserControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceDeal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnPanelSet, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ceDeal, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnOneClick, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnShowChart, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAllow, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnStop, 5, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnPanelSet
            // 
            resources.ApplyResources(this.btnPanelSet, "btnPanelSet");
            this.btnPanelSet.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnPanelSet.Name = "btnPanelSet";
            this.btnPanelSet.Click += new System.EventHandler(this.btnPanelSet_Click);
            // 
            // ceDeal
            // 
            resources.ApplyResources(this.ceDeal, "ceDeal");
            this.ceDeal.Name = "ceDeal";
            this.ceDeal.Properties.Caption = resources.GetString("ceDeal.Properties.Caption");
            // 
            // btnOneClick
            // 
            resources.ApplyResources(this.btnOneClick, "btnOneClick");
            this.btnOneClick.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnOneClick.Name = "btnOneClick";
            // 
            // btnShowChart
            // 
            resources.ApplyResources(this.btnShowChart, "btnShowChart");
            this.btnShowChart.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnShowChart.Name = "btnShowChart";
            // 
            // btnAllow
            // 
            resources.ApplyResources(this.btnAllow, "btnAllow");
            this.btnAllow.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnAllow.Name = "btnAllow";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnStop.Name = "btnStop";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // CRatePanelGUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CRatePanelGUI";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ceDeal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        DevExpress.XtraEditors.SimpleButton btnPanelSet;
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        DevExpress.XtraEditors.CheckEdit ceDeal;
        DevExpress.XtraEditors.SimpleButton btnOneClick;
        DevExpress.XtraEditors.SimpleButton btnShowChart;
        DevExpress.XtraEditors.SimpleButton btnAllow;
        DevExpress.XtraEditors.SimpleButton btnStop;
        FlyUserControl flowLayoutPanel1;
    }
}
