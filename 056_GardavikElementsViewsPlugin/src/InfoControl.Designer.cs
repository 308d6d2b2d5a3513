namespace Gardavik.Elements.Views.Plugin
{
    partial class InfoControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label kpiNameLabel;
        private System.Windows.Forms.Label couplingLevelLabel;
        private System.Windows.Forms.Label pluginNameLabel;
        private System.Windows.Forms.Label calculationDateTimeLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelCouplingLevelCaption;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoControl));
            this.kpiNameLabel = new System.Windows.Forms.Label();
            this.couplingLevelLabel = new System.Windows.Forms.Label();
            this.pluginNameLabel = new System.Windows.Forms.Label();
            this.calculationDateTimeLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelCouplingLevelCaption = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kpiNameLabel
            // 
            resources.ApplyResources(this.kpiNameLabel, "kpiNameLabel");
            this.tableLayoutPanel.SetColumnSpan(this.kpiNameLabel, 2);
            this.kpiNameLabel.Name = "kpiNameLabel";
            // 
            // couplingLevelLabel
            // 
            resources.ApplyResources(this.couplingLevelLabel, "couplingLevelLabel");
            this.couplingLevelLabel.Name = "couplingLevelLabel";
            // 
            // pluginNameLabel
            // 
            resources.ApplyResources(this.pluginNameLabel, "pluginNameLabel");
            this.tableLayoutPanel.SetColumnSpan(this.pluginNameLabel, 2);
            this.pluginNameLabel.Name = "pluginNameLabel";
            // 
            // calculationDateTimeLabel
            // 
            resources.ApplyResources(this.calculationDateTimeLabel, "calculationDateTimeLabel");
            this.tableLayoutPanel.SetColumnSpan(this.calculationDateTimeLabel, 2);
            this.calculationDateTimeLabel.Name = "calculationDateTimeLabel";
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.labelCouplingLevelCaption, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.kpiNameLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.calculationDateTimeLabel, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.couplingLevelLabel, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.pluginNameLabel, 0, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labelCouplingLevelCaption
            // 
            resources.ApplyResources(this.labelCouplingLevelCaption, "labelCouplingLevelCaption");
            this.labelCouplingLevelCaption.Name = "labelCouplingLevelCaption";
            // 
            // InfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "InfoControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
