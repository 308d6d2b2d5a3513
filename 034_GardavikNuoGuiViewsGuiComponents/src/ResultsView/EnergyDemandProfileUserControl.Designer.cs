using Gardavik.Elements.Views.Mvp;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class EnergyDemandProfileUserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnergyDemandProfileUserControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.chaMain = new Gardavik.NuoGui.Views.Library.Charts.ChartUserControl();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // chaMain
            // 
            resources.ApplyResources(this.chaMain, "chaMain");
            this.chaMain.ChartDisplayType = Gardavik.NuoGui.Views.Library.Charts.ChartDisplayType.Scatter2D;
            this.helpProvider1.SetHelpKeyword(this.chaMain, resources.GetString("chaMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chaMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chaMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chaMain, resources.GetString("chaMain.HelpString"));
            this.chaMain.Name = "chaMain";
            this.chaMain.SaveChartIsAllowed = true;
            this.chaMain.SaveTableIsAllowed = true;
            this.helpProvider1.SetShowHelp(this.chaMain, ((bool)(resources.GetObject("chaMain.ShowHelp"))));
            // 
            // EnergyDemandProfileUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chaMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "EnergyDemandProfileUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Library.Charts.ChartUserControl chaMain;
    }
}
