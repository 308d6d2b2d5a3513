using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Views.Mvp;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    partial class ProductivityChartUserControl
    {
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_chartLegend", Justification = "Check on _chartLegend is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromExternalEvents();
                if (_chartLegend != null)
                {
                    _chartLegend.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductivityChartUserControl));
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
            this.chaMain.ChartDisplayType = Gardavik.NuoGui.Views.Library.Charts.ChartDisplayType.Composite2D;
            this.helpProvider1.SetHelpKeyword(this.chaMain, resources.GetString("chaMain.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chaMain, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chaMain.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chaMain, resources.GetString("chaMain.HelpString"));
            this.chaMain.Name = "chaMain";
            this.chaMain.SaveChartIsAllowed = true;
            this.chaMain.SaveTableIsAllowed = true;
            this.helpProvider1.SetShowHelp(this.chaMain, ((bool)(resources.GetObject("chaMain.ShowHelp"))));
            // 
            // ProductivityChartUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chaMain);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ProductivityChartUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Library.Charts.ChartUserControl chaMain;
    }
}
