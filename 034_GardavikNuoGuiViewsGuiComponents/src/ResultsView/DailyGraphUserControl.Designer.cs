namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	partial class DailyGraphUserControl
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyGraphUserControl));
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
			// DailyGraphUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.chaMain);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "DailyGraphUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.HelpProvider helpProvider1;
		private Gardavik.NuoGui.Views.Library.Charts.ChartUserControl chaMain;
	}
}
