namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView {
    public partial class AirHandlingUserControl : Gardavik.NuoGui.Views.GuiComponents.Forms.BindingUserControl, Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView.IAirHandlingView, Gardavik.Elements.Presenters.IView {

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUserControl));
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            // 
            // uneIndoorTemperatureForNightCoolingOn
            // 
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightCoolingOn, ((string)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightCoolingOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneIndoorTemperatureForNightCoolingOn, ((string)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.HelpString"))));
            this.uneIndoorTemperatureForNightCoolingOn.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightCoolingOn.MaxValue = 99;
            this.uneIndoorTemperatureForNightCoolingOn.MinValue = -99;
            this.uneIndoorTemperatureForNightCoolingOn.Name = "uneIndoorTemperatureForNightCoolingOn";
            this.uneIndoorTemperatureForNightCoolingOn.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightCoolingOn.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightCoolingOn, ((bool)(resources.GetObject("uneIndoorTemperatureForNightCoolingOn.ShowHelp"))));
            this.uneIndoorTemperatureForNightCoolingOn.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightCoolingOnUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOnUnit, "lblIndoorTemperatureForNightCoolingOnUnit");
            this.helpProvider1.SetHelpKeyword(this.lblIndoorTemperatureForNightCoolingOnUnit, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOnUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblIndoorTemperatureForNightCoolingOnUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblIndoorTemperatureForNightCoolingOnUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblIndoorTemperatureForNightCoolingOnUnit, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOnUnit.HelpString"))));
            this.lblIndoorTemperatureForNightCoolingOnUnit.Name = "lblIndoorTemperatureForNightCoolingOnUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOnUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOnUnit.ShowHelp"))));
            // 
            // lblMinimumOutsideTemperatureForNightCooling
            // 
            resources.ApplyResources(this.lblMinimumOutsideTemperatureForNightCooling, "lblMinimumOutsideTemperatureForNightCooling");
            this.tblNightVentilation.SetColumnSpan(this.lblMinimumOutsideTemperatureForNightCooling, 2);
            this.helpProvider1.SetHelpKeyword(this.lblMinimumOutsideTemperatureForNightCooling, ((string)(resources.GetObject("lblMinimumOutsideTemperatureForNightCooling.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblMinimumOutsideTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMinimumOutsideTemperatureForNightCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMinimumOutsideTemperatureForNightCooling, ((string)(resources.GetObject("lblMinimumOutsideTemperatureForNightCooling.HelpString"))));
            this.lblMinimumOutsideTemperatureForNightCooling.Name = "lblMinimumOutsideTemperatureForNightCooling";
            this.helpProvider1.SetShowHelp(this.lblMinimumOutsideTemperatureForNightCooling, ((bool)(resources.GetObject("lblMinimumOutsideTemperatureForNightCooling.ShowHelp"))));
            // 
            // uneMinimumOutsideTemperatureForNightCooling
            // 
            resources.ApplyResources(this.uneMinimumOutsideTemperatureForNightCooling, "uneMinimumOutsideTemperatureForNightCooling");
            this.helpProvider1.SetHelpKeyword(this.uneMinimumOutsideTemperatureForNightCooling, ((string)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneMinimumOutsideTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneMinimumOutsideTemperatureForNightCooling, ((string)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.HelpString"))));
            this.uneMinimumOutsideTemperatureForNightCooling.MaskInput = "-nn.n";
            this.uneMinimumOutsideTemperatureForNightCooling.MaxValue = 99;
            this.uneMinimumOutsideTemperatureForNightCooling.MinValue = -99;
            this.uneMinimumOutsideTemperatureForNightCooling.Name = "uneMinimumOutsideTemperatureForNightCooling";
            this.uneMinimumOutsideTemperatureForNightCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMinimumOutsideTemperatureForNightCooling.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMinimumOutsideTemperatureForNightCooling, ((bool)(resources.GetObject("uneMinimumOutsideTemperatureForNightCooling.ShowHelp"))));
            this.uneMinimumOutsideTemperatureForNightCooling.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblMinimumOutsideTemperatureForNightCoolingUnit
            // 
            resources.ApplyResources(this.lblMinimumOutsideTemperatureForNightCoolingUnit, "lblMinimumOutsideTemperatureForNightCoolingUnit");
            this.helpProvider1.SetHelpKeyword(this.lblMinimumOutsideTemperatureForNightCoolingUnit, ((string)(resources.GetObject("lblMinimumOutsideTemperatureForNightCoolingUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblMinimumOutsideTemperatureForNightCoolingUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMinimumOutsideTemperatureForNightCoolingUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMinimumOutsideTemperatureForNightCoolingUnit, ((string)(resources.GetObject("lblMinimumOutsideTemperatureForNightCoolingUnit.HelpString"))));
            this.lblMinimumOutsideTemperatureForNightCoolingUnit.Name = "lblMinimumOutsideTemperatureForNightCoolingUnit";
            this.helpProvider1.SetShowHelp(this.lblMinimumOutsideTemperatureForNightCoolingUnit, ((bool)(resources.GetObject("lblMinimumOutsideTemperatureForNightCoolingUnit.ShowHelp"))));
            // 
            // lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
            // 
            resources.ApplyResources(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling");
            this.tblNightVentilation.SetColumnSpan(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, 2);
            this.helpProvider1.SetHelpKeyword(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((string)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((string)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpString"))));
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.Name = "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling";
            this.helpProvider1.SetShowHelp(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((bool)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.ShowHelp"))));
            // 
            // uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling
            // 
            resources.ApplyResources(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, "uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling");
            this.helpProvider1.SetHelpKeyword(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((string)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((string)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.HelpString"))));
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MaskInput = "-nn.n";
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MaxValue = 99;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.MinValue = -99;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.Name = "uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling";
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling, ((bool)(resources.GetObject("uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.ShowHelp"))));
            this.uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit
            // 
            resources.ApplyResources(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit");
            this.helpProvider1.SetHelpKeyword(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, ((string)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, ((string)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.HelpString"))));
            this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.Name = "lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit";
            this.helpProvider1.SetShowHelp(this.lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit, ((bool)(resources.GetObject("lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit.ShowHelp"))));
            // 
            // lblIndoorTemperatureForNightCoolingOff
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOff, "lblIndoorTemperatureForNightCoolingOff");
            this.tblNightVentilation.SetColumnSpan(this.lblIndoorTemperatureForNightCoolingOff, 3);
            this.helpProvider1.SetHelpKeyword(this.lblIndoorTemperatureForNightCoolingOff, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOff.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblIndoorTemperatureForNightCoolingOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblIndoorTemperatureForNightCoolingOff.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblIndoorTemperatureForNightCoolingOff, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOff.HelpString"))));
            this.lblIndoorTemperatureForNightCoolingOff.Name = "lblIndoorTemperatureForNightCoolingOff";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOff, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOff.ShowHelp"))));
            // 
            // uneIndoorTemperatureForNightCoolingOff
            // 
            resources.ApplyResources(this.uneIndoorTemperatureForNightCoolingOff, "uneIndoorTemperatureForNightCoolingOff");
            this.helpProvider1.SetHelpKeyword(this.uneIndoorTemperatureForNightCoolingOff, ((string)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneIndoorTemperatureForNightCoolingOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneIndoorTemperatureForNightCoolingOff, ((string)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.HelpString"))));
            this.uneIndoorTemperatureForNightCoolingOff.MaskInput = "-nn.n";
            this.uneIndoorTemperatureForNightCoolingOff.MaxValue = 99;
            this.uneIndoorTemperatureForNightCoolingOff.MinValue = -99;
            this.uneIndoorTemperatureForNightCoolingOff.Name = "uneIndoorTemperatureForNightCoolingOff";
            this.uneIndoorTemperatureForNightCoolingOff.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneIndoorTemperatureForNightCoolingOff.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneIndoorTemperatureForNightCoolingOff, ((bool)(resources.GetObject("uneIndoorTemperatureForNightCoolingOff.ShowHelp"))));
            this.uneIndoorTemperatureForNightCoolingOff.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblIndoorTemperatureForNightCoolingOffUnit
            // 
            resources.ApplyResources(this.lblIndoorTemperatureForNightCoolingOffUnit, "lblIndoorTemperatureForNightCoolingOffUnit");
            this.helpProvider1.SetHelpKeyword(this.lblIndoorTemperatureForNightCoolingOffUnit, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOffUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblIndoorTemperatureForNightCoolingOffUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblIndoorTemperatureForNightCoolingOffUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblIndoorTemperatureForNightCoolingOffUnit, ((string)(resources.GetObject("lblIndoorTemperatureForNightCoolingOffUnit.HelpString"))));
            this.lblIndoorTemperatureForNightCoolingOffUnit.Name = "lblIndoorTemperatureForNightCoolingOffUnit";
            this.helpProvider1.SetShowHelp(this.lblIndoorTemperatureForNightCoolingOffUnit, ((bool)(resources.GetObject("lblIndoorTemperatureForNightCoolingOffUnit.ShowHelp"))));
            // 
            // egbAirDistribution
            // 
            resources.ApplyResources(this.egbAirDistribution, "egbAirDistribution");
            this.egbAirDistribution.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbAirDistribution.ExpandedSize = new System.Drawing.Size(451, 980);
            this.egbAirDistribution.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
            this.helpProvider1.SetHelpKeyword(this.egbAirDistribution, ((string)(resources.GetObject("egbAirDistribution.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.egbAirDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbAirDistribution.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbAirDistribution, ((string)(resources.GetObject("egbAirDistribution.HelpString"))));
            this.egbAirDistribution.Name = "egbAirDistribution";
            this.egbAirDistribution.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbAirDistribution, ((bool)(resources.GetObject("egbAirDistribution.ShowHelp"))));
            this.egbAirDistribution.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblAirDistribution);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel1, ((string)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel1, ((string)(resources.GetObject("ultraExpandableGroupBoxPanel1.HelpString"))));
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblAirDistribution
            // 
            resources.ApplyResources(this.tblAirDistribution, "tblAirDistribution");
            this.tblAirDistribution.Controls.Add(this.lblNightOperationUnit, 5, 6);
            this.tblAirDistribution.Controls.Add(this.uneNightOperation, 4, 6);
            this.tblAirDistribution.Controls.Add(this.lblNightOperation, 3, 6);
            this.tblAirDistribution.Controls.Add(this.lblDayOperationUnit, 2, 6);
            this.tblAirDistribution.Controls.Add(this.uneDayOperation, 1, 6);
            this.tblAirDistribution.Controls.Add(this.lblDayOperation, 0, 6);
            this.tblAirDistribution.Controls.Add(this.cmbTemperatures, 2, 5);
            this.tblAirDistribution.Controls.Add(this.lblTemperatures, 0, 5);
            this.tblAirDistribution.Controls.Add(this.chkHasAirDucts, 0, 0);
            this.tblAirDistribution.Controls.Add(this.chkIsInsideBuilding, 0, 1);
            this.tblAirDistribution.Controls.Add(this.chkIsInsulated, 0, 2);
            this.tblAirDistribution.Controls.Add(this.lblAirTightnessClass, 0, 3);
            this.tblAirDistribution.Controls.Add(this.cmbAirTightnessClass, 2, 3);
            this.tblAirDistribution.Controls.Add(this.lblStructure, 0, 4);
            this.tblAirDistribution.Controls.Add(this.cmbStructure, 2, 4);
            this.tblAirDistribution.Controls.Add(this.tblTemperatures, 0, 7);
            this.helpProvider1.SetHelpKeyword(this.tblAirDistribution, ((string)(resources.GetObject("tblAirDistribution.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.tblAirDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblAirDistribution.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblAirDistribution, ((string)(resources.GetObject("tblAirDistribution.HelpString"))));
            this.tblAirDistribution.Name = "tblAirDistribution";
            this.helpProvider1.SetShowHelp(this.tblAirDistribution, ((bool)(resources.GetObject("tblAirDistribution.ShowHelp"))));
            // 
            // lblNightOperationUnit
            // 
            resources.ApplyResources(this.lblNightOperationUnit, "lblNightOperationUnit");
            this.helpProvider1.SetHelpKeyword(this.lblNightOperationUnit, ((string)(resources.GetObject("lblNightOperationUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblNightOperationUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNightOperationUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNightOperationUnit, ((string)(resources.GetObject("lblNightOperationUnit.HelpString"))));
            this.lblNightOperationUnit.Name = "lblNightOperationUnit";
            this.helpProvider1.SetShowHelp(this.lblNightOperationUnit, ((bool)(resources.GetObject("lblNightOperationUnit.ShowHelp"))));
            // 
            // uneNightOperation
            // 
            resources.ApplyResources(this.uneNightOperation, "uneNightOperation");
            this.helpProvider1.SetHelpKeyword(this.uneNightOperation, ((string)(resources.GetObject("uneNightOperation.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneNightOperation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNightOperation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneNightOperation, ((string)(resources.GetObject("uneNightOperation.HelpString"))));
            this.uneNightOperation.MaskInput = "nn.n";
            this.uneNightOperation.MaxValue = 99.9D;
            this.uneNightOperation.MinValue = 0;
            this.uneNightOperation.Name = "uneNightOperation";
            this.uneNightOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneNightOperation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneNightOperation, ((bool)(resources.GetObject("uneNightOperation.ShowHelp"))));
            // 
            // lblNightOperation
            // 
            resources.ApplyResources(this.lblNightOperation, "lblNightOperation");
            this.helpProvider1.SetHelpKeyword(this.lblNightOperation, ((string)(resources.GetObject("lblNightOperation.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblNightOperation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNightOperation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNightOperation, ((string)(resources.GetObject("lblNightOperation.HelpString"))));
            this.lblNightOperation.Name = "lblNightOperation";
            this.helpProvider1.SetShowHelp(this.lblNightOperation, ((bool)(resources.GetObject("lblNightOperation.ShowHelp"))));
            // 
            // lblDayOperationUnit
            // 
            resources.ApplyResources(this.lblDayOperationUnit, "lblDayOperationUnit");
            this.helpProvider1.SetHelpKeyword(this.lblDayOperationUnit, ((string)(resources.GetObject("lblDayOperationUnit.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblDayOperationUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDayOperationUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDayOperationUnit, ((string)(resources.GetObject("lblDayOperationUnit.HelpString"))));
            this.lblDayOperationUnit.Name = "lblDayOperationUnit";
            this.helpProvider1.SetShowHelp(this.lblDayOperationUnit, ((bool)(resources.GetObject("lblDayOperationUnit.ShowHelp"))));
            // 
            // uneDayOperation
            // 
            resources.ApplyResources(this.uneDayOperation, "uneDayOperation");
            this.helpProvider1.SetHelpKeyword(this.uneDayOperation, ((string)(resources.GetObject("uneDayOperation.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.uneDayOperation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDayOperation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneDayOperation, ((string)(resources.GetObject("uneDayOperation.HelpString"))));
            this.uneDayOperation.MaskInput = "nn.n";
            this.uneDayOperation.MaxValue = 99.9D;
            this.uneDayOperation.MinValue = 0;
            this.uneDayOperation.Name = "uneDayOperation";
            this.uneDayOperation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDayOperation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDayOperation, ((bool)(resources.GetObject("uneDayOperation.ShowHelp"))));
            // 
            // lblDayOperation
            // 
            resources.ApplyResources(this.lblDayOperation, "lblDayOperation");
            this.helpProvider1.SetHelpKeyword(this.lblDayOperation, ((string)(resources.GetObject("lblDayOperation.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblDayOperation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDayOperation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDayOperation, ((string)(resources.GetObject("lblDayOperation.HelpString"))));
            this.lblDayOperation.Name = "lblDayOperation";
            this.helpProvider1.SetShowHelp(this.lblDayOperation, ((bool)(resources.GetObject("lblDayOperation.ShowHelp"))));
            // 
            // cmbTemperatures
            // 
            resources.ApplyResources(this.cmbTemperatures, "cmbTemperatures");
            this.tblAirDistribution.SetColumnSpan(this.cmbTemperatures, 4);
            this.cmbTemperatures.DropDownListWidth = -1;
            this.cmbTemperatures.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbTemperatures, ((string)(resources.GetObject("cmbTemperatures.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.cmbTemperatures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbTemperatures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbTemperatures, ((string)(resources.GetObject("cmbTemperatures.HelpString"))));
            this.cmbTemperatures.Name = "cmbTemperatures";
            this.helpProvider1.SetShowHelp(this.cmbTemperatures, ((bool)(resources.GetObject("cmbTemperatures.ShowHelp"))));
            // 
            // lblTemperatures
            // 
            resources.ApplyResources(this.lblTemperatures, "lblTemperatures");
            this.tblAirDistribution.SetColumnSpan(this.lblTemperatures, 2);
            this.helpProvider1.SetHelpKeyword(this.lblTemperatures, ((string)(resources.GetObject("lblTemperatures.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblTemperatures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTemperatures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTemperatures, ((string)(resources.GetObject("lblTemperatures.HelpString"))));
            this.lblTemperatures.Name = "lblTemperatures";
            this.helpProvider1.SetShowHelp(this.lblTemperatures, ((bool)(resources.GetObject("lblTemperatures.ShowHelp"))));
            // 
            // chkHasAirDucts
            // 
            resources.ApplyResources(this.chkHasAirDucts, "chkHasAirDucts");
            this.tblAirDistribution.SetColumnSpan(this.chkHasAirDucts, 6);
            this.helpProvider1.SetHelpKeyword(this.chkHasAirDucts, ((string)(resources.GetObject("chkHasAirDucts.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.chkHasAirDucts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasAirDucts.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasAirDucts, ((string)(resources.GetObject("chkHasAirDucts.HelpString"))));
            this.chkHasAirDucts.Name = "chkHasAirDucts";
            this.helpProvider1.SetShowHelp(this.chkHasAirDucts, ((bool)(resources.GetObject("chkHasAirDucts.ShowHelp"))));
            // 
            // chkIsInsideBuilding
            // 
            resources.ApplyResources(this.chkIsInsideBuilding, "chkIsInsideBuilding");
            this.tblAirDistribution.SetColumnSpan(this.chkIsInsideBuilding, 6);
            this.helpProvider1.SetHelpKeyword(this.chkIsInsideBuilding, ((string)(resources.GetObject("chkIsInsideBuilding.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.chkIsInsideBuilding, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsInsideBuilding.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkIsInsideBuilding, ((string)(resources.GetObject("chkIsInsideBuilding.HelpString"))));
            this.chkIsInsideBuilding.Name = "chkIsInsideBuilding";
            this.helpProvider1.SetShowHelp(this.chkIsInsideBuilding, ((bool)(resources.GetObject("chkIsInsideBuilding.ShowHelp"))));
            // 
            // chkIsInsulated
            // 
            resources.ApplyResources(this.chkIsInsulated, "chkIsInsulated");
            this.tblAirDistribution.SetColumnSpan(this.chkIsInsulated, 6);
            this.helpProvider1.SetHelpKeyword(this.chkIsInsulated, ((string)(resources.GetObject("chkIsInsulated.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.chkIsInsulated, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkIsInsulated.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkIsInsulated, ((string)(resources.GetObject("chkIsInsulated.HelpString"))));
            this.chkIsInsulated.Name = "chkIsInsulated";
            this.helpProvider1.SetShowHelp(this.chkIsInsulated, ((bool)(resources.GetObject("chkIsInsulated.ShowHelp"))));
            // 
            // lblAirTightnessClass
            // 
            resources.ApplyResources(this.lblAirTightnessClass, "lblAirTightnessClass");
            this.tblAirDistribution.SetColumnSpan(this.lblAirTightnessClass, 2);
            this.helpProvider1.SetHelpKeyword(this.lblAirTightnessClass, ((string)(resources.GetObject("lblAirTightnessClass.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblAirTightnessClass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAirTightnessClass.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAirTightnessClass, ((string)(resources.GetObject("lblAirTightnessClass.HelpString"))));
            this.lblAirTightnessClass.Name = "lblAirTightnessClass";
            this.helpProvider1.SetShowHelp(this.lblAirTightnessClass, ((bool)(resources.GetObject("lblAirTightnessClass.ShowHelp"))));
            // 
            // cmbAirTightnessClass
            // 
            resources.ApplyResources(this.cmbAirTightnessClass, "cmbAirTightnessClass");
            this.tblAirDistribution.SetColumnSpan(this.cmbAirTightnessClass, 4);
            this.cmbAirTightnessClass.DropDownListWidth = -1;
            this.cmbAirTightnessClass.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbAirTightnessClass, ((string)(resources.GetObject("cmbAirTightnessClass.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.cmbAirTightnessClass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbAirTightnessClass.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbAirTightnessClass, ((string)(resources.GetObject("cmbAirTightnessClass.HelpString"))));
            this.cmbAirTightnessClass.Name = "cmbAirTightnessClass";
            this.helpProvider1.SetShowHelp(this.cmbAirTightnessClass, ((bool)(resources.GetObject("cmbAirTightnessClass.ShowHelp"))));
            // 
            // lblStructure
            // 
            resources.ApplyResources(this.lblStructure, "lblStructure");
            this.tblAirDistribution.SetColumnSpan(this.lblStructure, 2);
            this.helpProvider1.SetHelpKeyword(this.lblStructure, ((string)(resources.GetObject("lblStructure.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblStructure, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStructure.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblStructure, ((string)(resources.GetObject("lblStructure.HelpString"))));
            this.lblStructure.Name = "lblStructure";
            this.helpProvider1.SetShowHelp(this.lblStructure, ((bool)(resources.GetObject("lblStructure.ShowHelp"))));
            // 
            // cmbStructure
            // 
            resources.ApplyResources(this.cmbStructure, "cmbStructure");
            this.tblAirDistribution.SetColumnSpan(this.cmbStructure, 4);
            this.cmbStructure.DropDownListWidth = -1;
            this.cmbStructure.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbStructure, ((string)(resources.GetObject("cmbStructure.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.cmbStructure, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbStructure.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbStructure, ((string)(resources.GetObject("cmbStructure.HelpString"))));
            this.cmbStructure.Name = "cmbStructure";
            this.helpProvider1.SetShowHelp(this.cmbStructure, ((bool)(resources.GetObject("cmbStructure.ShowHelp"))));
            // 
            // tblTemperatures
            // 
            resources.ApplyResources(this.tblTemperatures, "tblTemperatures");
            this.tblAirDistribution.SetColumnSpan(this.tblTemperatures, 6);
            this.tblTemperatures.Controls.Add(this.lblNightOperationGrid, 1, 0);
            this.tblTemperatures.Controls.Add(this.lblDayOperationGrid, 0, 0);
            this.tblTemperatures.Controls.Add(this.lblNightOperationReturnGrid, 1, 1);
            this.tblTemperatures.Controls.Add(this.chaReturnNight, 1, 5);
            this.tblTemperatures.Controls.Add(this.chaReturnDay, 0, 5);
            this.tblTemperatures.Controls.Add(this.chaNight, 1, 4);
            this.tblTemperatures.Controls.Add(this.chaDay, 0, 4);
            this.tblTemperatures.Controls.Add(this.pnlReturnTemperaturePointsNight, 1, 3);
            this.tblTemperatures.Controls.Add(this.pnlReturnTemperaturePointsDay, 0, 3);
            this.tblTemperatures.Controls.Add(this.pnlTemperaturePointsNight, 1, 2);
            this.tblTemperatures.Controls.Add(this.pnlTemperaturePointsDay, 0, 2);
            this.tblTemperatures.Controls.Add(this.lblDayOperationReturnGrid, 0, 1);
            this.helpProvider1.SetHelpKeyword(this.tblTemperatures, ((string)(resources.GetObject("tblTemperatures.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.tblTemperatures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblTemperatures.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblTemperatures, ((string)(resources.GetObject("tblTemperatures.HelpString"))));
            this.tblTemperatures.Name = "tblTemperatures";
            this.helpProvider1.SetShowHelp(this.tblTemperatures, ((bool)(resources.GetObject("tblTemperatures.ShowHelp"))));
            // 
            // lblNightOperationGrid
            // 
            resources.ApplyResources(this.lblNightOperationGrid, "lblNightOperationGrid");
            this.helpProvider1.SetHelpKeyword(this.lblNightOperationGrid, ((string)(resources.GetObject("lblNightOperationGrid.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblNightOperationGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNightOperationGrid.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNightOperationGrid, ((string)(resources.GetObject("lblNightOperationGrid.HelpString"))));
            this.lblNightOperationGrid.Name = "lblNightOperationGrid";
            this.helpProvider1.SetShowHelp(this.lblNightOperationGrid, ((bool)(resources.GetObject("lblNightOperationGrid.ShowHelp"))));
            // 
            // lblDayOperationGrid
            // 
            resources.ApplyResources(this.lblDayOperationGrid, "lblDayOperationGrid");
            this.helpProvider1.SetHelpKeyword(this.lblDayOperationGrid, ((string)(resources.GetObject("lblDayOperationGrid.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblDayOperationGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDayOperationGrid.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDayOperationGrid, ((string)(resources.GetObject("lblDayOperationGrid.HelpString"))));
            this.lblDayOperationGrid.Name = "lblDayOperationGrid";
            this.helpProvider1.SetShowHelp(this.lblDayOperationGrid, ((bool)(resources.GetObject("lblDayOperationGrid.ShowHelp"))));
            // 
            // lblNightOperationReturnGrid
            // 
            resources.ApplyResources(this.lblNightOperationReturnGrid, "lblNightOperationReturnGrid");
            this.helpProvider1.SetHelpKeyword(this.lblNightOperationReturnGrid, ((string)(resources.GetObject("lblNightOperationReturnGrid.HelpKeyword"))));
            this.helpProvider1.SetHelpNavigator(this.lblNightOperationReturnGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNightOperationReturnGrid.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNightOperationReturnGrid, ((string)(resources.GetObject("lblNightOperationReturnGrid.HelpString"))));
            this.lblNightOperationReturnGrid.Name = "lblNightOperationReturnGrid";
            this.helpProvider1.SetShowHelp(this.lblNightOperationReturnGrid, ((bool)(resources.GetObject("lblNightOperationReturnGrid.ShowHelp"))));
            // 
            // chaReturnNight
            // 
            this.chaReturnNight.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.ScatterChart;
            resources.ApplyResources(this.chaReturnNight, "chaReturnNight");
            this.chaReturnNight.Axis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(220)))));
            this.chaReturnNight.Axis.PE = paintElement1;
            this.chaReturnNight.Axis.X.Extent = 20;
            this.chaReturnNight.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chaReturnNight.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chaReturnNight.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
            this.chaReturnNight.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chaReturnNight.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.X.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.X.Labels.Visible = true;
            this.chaReturnNight.Axis.X.LineThickness = 1;
            this.chaReturnNight.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.X.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.X.MinorGridLines.Visible = false;
            this.chaReturnNight.Axis.X.RangeMax = 30D;
            this.chaReturnNight.Axis.X.RangeMin = -10D;
            this.chaReturnNight.Axis.X.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.chaReturnNight.Axis.X.TickmarkInterval = 10D;
            this.chaReturnNight.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chaReturnNight.Axis.X.Visible = true;
            this.chaReturnNight.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chaReturnNight.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chaReturnNight.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chaReturnNight.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.chaReturnNight.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chaReturnNight.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.chaReturnNight.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.X2.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.X2.Labels.Visible = false;
            this.chaReturnNight.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.X2.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.X2.MinorGridLines.Visible = false;
            this.chaReturnNight.Axis.X2.Visible = false;
            this.chaReturnNight.Axis.Y.Extent = 20;
            this.chaReturnNight.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chaReturnNight.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.chaReturnNight.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chaReturnNight.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:#0.##>";
            this.chaReturnNight.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chaReturnNight.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Y.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Y.Labels.Visible = true;
            this.chaReturnNight.Axis.Y.LineThickness = 1;
            this.chaReturnNight.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Y.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Y.MinorGridLines.Visible = false;
            this.chaReturnNight.Axis.Y.RangeMax = 40D;
            this.chaReturnNight.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
            this.chaReturnNight.Axis.Y.TickmarkInterval = 10D;
            this.chaReturnNight.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.chaReturnNight.Axis.Y.Visible = true;
            this.chaReturnNight.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.chaReturnNight.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.chaReturnNight.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Y2.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Y2.Labels.Visible = false;
            this.chaReturnNight.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Y2.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Y2.MinorGridLines.Visible = false;
            this.chaReturnNight.Axis.Y2.Visible = false;
            this.chaReturnNight.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Z.Labels.ItemFormatString = "";
            this.chaReturnNight.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Z.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Z.Labels.Visible = true;
            this.chaReturnNight.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Z.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Z.MinorGridLines.Visible = false;
            this.chaReturnNight.Axis.Z.Visible = false;
            this.chaReturnNight.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Z2.Labels.ItemFormatString = "";
            this.chaReturnNight.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.chaReturnNight.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.chaReturnNight.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Z2.Labels.SeriesLabels.Visible = true;
            this.chaReturnNight.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.chaReturnNight.Axis.Z2.Labels.Visible = false;
            this.chaReturnNight.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.chaReturnNight.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Z2.MajorGridLines.Visible = true;
            this.chaReturnNight.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.chaReturnNight.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.chaReturnNight.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Dash;
            this.chaReturnNight.Axis.Z2.MinorGridLines.Visible = false;
        }
        #endregion
    }
}
