namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
  partial class FrequencyDistributionUserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrequencyDistributionUserControl));
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.chaMain = new Gardavik.NuoGui.Views.Library.Charts.ChartUserControl();
      this.SuspendLayout();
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
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // FrequencyDistributionUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.chaMain);
      this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
      this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
      this.Name = "FrequencyDistributionUserControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.ResumeLayout(false);
    }

    #endregion
    private Library.Charts.ChartUserControl chaMain;
    private System.Windows.Forms.HelpProvider helpProvider1;
  }
}
