using System.Windows.Forms;


namespace Gardavik.NuoGui.Views.GuiComponents.ThermalBridgeView
{
    partial class ThermalBridgeUserControl
    {
        #region Constants, Externs and Types

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel pnlThermalBridge;
        private System.Windows.Forms.HelpProvider helpProvider;

        #endregion // Constants, Externs and Types

        #region Methods and Operators

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThermalBridgeUserControl));
            this.pnlThermalBridge = new Infragistics.Win.Misc.UltraPanel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.pnlThermalBridge.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlThermalBridge
            // 
            resources.ApplyResources(this.pnlThermalBridge, "pnlThermalBridge");
            // 
            // pnlThermalBridge.ClientArea
            // 
            resources.ApplyResources(this.pnlThermalBridge.ClientArea, "pnlThermalBridge.ClientArea");
            this.helpProvider.SetHelpKeyword(this.pnlThermalBridge.ClientArea, resources.GetString("pnlThermalBridge.ClientArea.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.pnlThermalBridge.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlThermalBridge.ClientArea.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.pnlThermalBridge.ClientArea, resources.GetString("pnlThermalBridge.ClientArea.HelpString"));
            this.helpProvider.SetShowHelp(this.pnlThermalBridge.ClientArea, ((bool)(resources.GetObject("pnlThermalBridge.ClientArea.ShowHelp"))));
            this.helpProvider.SetHelpKeyword(this.pnlThermalBridge, resources.GetString("pnlThermalBridge.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this.pnlThermalBridge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlThermalBridge.HelpNavigator"))));
            this.helpProvider.SetHelpString(this.pnlThermalBridge, resources.GetString("pnlThermalBridge.HelpString"));
            this.pnlThermalBridge.Name = "pnlThermalBridge";
            this.helpProvider.SetShowHelp(this.pnlThermalBridge, ((bool)(resources.GetObject("pnlThermalBridge.ShowHelp"))));
            // 
            // helpProvider
            // 
            resources.ApplyResources(this.helpProvider, "helpProvider");
            // 
            // ThermalBridgeUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlThermalBridge);
            this.helpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ThermalBridgeUserControl";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlThermalBridge.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion // Methods and Operators
    }
}
