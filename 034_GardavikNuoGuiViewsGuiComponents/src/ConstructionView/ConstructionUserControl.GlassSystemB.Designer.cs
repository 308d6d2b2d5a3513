namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public partial class ConstructionUserControl : Forms.BindingUserControl, Presenters.GuiComponents.ConstructionView.IConstructionView
    {
        private void InitializeComponentPart7()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionUserControl));

            this.helpProvider1.SetShowHelp(this.uneEnvWinSysAUGlass, ((bool)(resources.GetObject("uneEnvWinSysAUGlass.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysAUGlass, ((bool)(resources.GetObject("uneEnvWinSysAUGlass.ShowHelp1"))));
            this.uneEnvWinSysAUGlass.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEnvWinSysAGFraction
            // 
            resources.ApplyResources(this.lblEnvWinSysAGFraction, "lblEnvWinSysAGFraction");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAGFraction, resources.GetString("lblEnvWinSysAGFraction.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAGFraction, resources.GetString("lblEnvWinSysAGFraction.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAGFraction.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAGFraction.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAGFraction, resources.GetString("lblEnvWinSysAGFraction.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAGFraction, resources.GetString("lblEnvWinSysAGFraction.HelpString1"));
            this.lblEnvWinSysAGFraction.Name = "lblEnvWinSysAGFraction";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAGFraction, ((bool)(resources.GetObject("lblEnvWinSysAGFraction.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAGFraction, ((bool)(resources.GetObject("lblEnvWinSysAGFraction.ShowHelp1"))));
            // 
            // uneEnvWinSysAGFraction
            // 
            resources.ApplyResources(this.uneEnvWinSysAGFraction, "uneEnvWinSysAGFraction");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysAGFraction, resources.GetString("uneEnvWinSysAGFraction.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysAGFraction, resources.GetString("uneEnvWinSysAGFraction.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysAGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysAGFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysAGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysAGFraction.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysAGFraction, resources.GetString("uneEnvWinSysAGFraction.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysAGFraction, resources.GetString("uneEnvWinSysAGFraction.HelpString1"));
            this.uneEnvWinSysAGFraction.MaskInput = "n.nn";
            this.uneEnvWinSysAGFraction.MaxValue = ((object)(1));
            this.uneEnvWinSysAGFraction.MinValue = ((object)(0));
            this.uneEnvWinSysAGFraction.Name = "uneEnvWinSysAGFraction";
            this.uneEnvWinSysAGFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysAGFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysAGFraction, ((bool)(resources.GetObject("uneEnvWinSysAGFraction.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysAGFraction, ((bool)(resources.GetObject("uneEnvWinSysAGFraction.ShowHelp1"))));
            this.uneEnvWinSysAGFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEnvWinSysAUGlassUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysAUGlassUnit, "lblEnvWinSysAUGlassUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAUGlassUnit, resources.GetString("lblEnvWinSysAUGlassUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAUGlassUnit, resources.GetString("lblEnvWinSysAUGlassUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAUGlassUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAUGlassUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAUGlassUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAUGlassUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAUGlassUnit, resources.GetString("lblEnvWinSysAUGlassUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAUGlassUnit, resources.GetString("lblEnvWinSysAUGlassUnit.HelpString1"));
            this.lblEnvWinSysAUGlassUnit.Name = "lblEnvWinSysAUGlassUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAUGlassUnit, ((bool)(resources.GetObject("lblEnvWinSysAUGlassUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAUGlassUnit, ((bool)(resources.GetObject("lblEnvWinSysAUGlassUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysAGFractionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysAGFractionUnit, "lblEnvWinSysAGFractionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAGFractionUnit, resources.GetString("lblEnvWinSysAGFractionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAGFractionUnit, resources.GetString("lblEnvWinSysAGFractionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAGFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAGFractionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAGFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAGFractionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAGFractionUnit, resources.GetString("lblEnvWinSysAGFractionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAGFractionUnit, resources.GetString("lblEnvWinSysAGFractionUnit.HelpString1"));
            this.lblEnvWinSysAGFractionUnit.Name = "lblEnvWinSysAGFractionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAGFractionUnit, ((bool)(resources.GetObject("lblEnvWinSysAGFractionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAGFractionUnit, ((bool)(resources.GetObject("lblEnvWinSysAGFractionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysAEnergy
            // 
            resources.ApplyResources(this.lblEnvWinSysAEnergy, "lblEnvWinSysAEnergy");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAEnergy, resources.GetString("lblEnvWinSysAEnergy.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAEnergy, resources.GetString("lblEnvWinSysAEnergy.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAEnergy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAEnergy.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAEnergy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAEnergy.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAEnergy, resources.GetString("lblEnvWinSysAEnergy.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAEnergy, resources.GetString("lblEnvWinSysAEnergy.HelpString1"));
            this.lblEnvWinSysAEnergy.Name = "lblEnvWinSysAEnergy";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAEnergy, ((bool)(resources.GetObject("lblEnvWinSysAEnergy.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAEnergy, ((bool)(resources.GetObject("lblEnvWinSysAEnergy.ShowHelp1"))));
            // 
            // lblEnvWinSysALight
            // 
            resources.ApplyResources(this.lblEnvWinSysALight, "lblEnvWinSysALight");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALight, resources.GetString("lblEnvWinSysALight.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALight, resources.GetString("lblEnvWinSysALight.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALight.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALight.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALight, resources.GetString("lblEnvWinSysALight.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALight, resources.GetString("lblEnvWinSysALight.HelpString1"));
            this.lblEnvWinSysALight.Name = "lblEnvWinSysALight";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALight, ((bool)(resources.GetObject("lblEnvWinSysALight.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALight, ((bool)(resources.GetObject("lblEnvWinSysALight.ShowHelp1"))));
            // 
            // lblEnvWinSysALuminousTransmission
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousTransmission, "lblEnvWinSysALuminousTransmission");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousTransmission, resources.GetString("lblEnvWinSysALuminousTransmission.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousTransmission, resources.GetString("lblEnvWinSysALuminousTransmission.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousTransmission.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousTransmission.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousTransmission, resources.GetString("lblEnvWinSysALuminousTransmission.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousTransmission, resources.GetString("lblEnvWinSysALuminousTransmission.HelpString1"));
            this.lblEnvWinSysALuminousTransmission.Name = "lblEnvWinSysALuminousTransmission";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousTransmission, ((bool)(resources.GetObject("lblEnvWinSysALuminousTransmission.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousTransmission, ((bool)(resources.GetObject("lblEnvWinSysALuminousTransmission.ShowHelp1"))));
            // 
            // uneEnvWinSysALuminousTransmission
            // 
            resources.ApplyResources(this.uneEnvWinSysALuminousTransmission, "uneEnvWinSysALuminousTransmission");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysALuminousTransmission, resources.GetString("uneEnvWinSysALuminousTransmission.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysALuminousTransmission, resources.GetString("uneEnvWinSysALuminousTransmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysALuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousTransmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysALuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousTransmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysALuminousTransmission, resources.GetString("uneEnvWinSysALuminousTransmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysALuminousTransmission, resources.GetString("uneEnvWinSysALuminousTransmission.HelpString1"));
            this.uneEnvWinSysALuminousTransmission.MaskInput = "n.nn";
            this.uneEnvWinSysALuminousTransmission.MaxValue = ((object)(1));
            this.uneEnvWinSysALuminousTransmission.MinValue = ((object)(0));
            this.uneEnvWinSysALuminousTransmission.Name = "uneEnvWinSysALuminousTransmission";
            this.uneEnvWinSysALuminousTransmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysALuminousTransmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysALuminousTransmission, ((bool)(resources.GetObject("uneEnvWinSysALuminousTransmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysALuminousTransmission, ((bool)(resources.GetObject("uneEnvWinSysALuminousTransmission.ShowHelp1"))));
            this.uneEnvWinSysALuminousTransmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEnvWinSysATransmission
            // 
            resources.ApplyResources(this.lblEnvWinSysATransmission, "lblEnvWinSysATransmission");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysATransmission, resources.GetString("lblEnvWinSysATransmission.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysATransmission, resources.GetString("lblEnvWinSysATransmission.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysATransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysATransmission.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysATransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysATransmission.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysATransmission, resources.GetString("lblEnvWinSysATransmission.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysATransmission, resources.GetString("lblEnvWinSysATransmission.HelpString1"));
            this.lblEnvWinSysATransmission.Name = "lblEnvWinSysATransmission";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysATransmission, ((bool)(resources.GetObject("lblEnvWinSysATransmission.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysATransmission, ((bool)(resources.GetObject("lblEnvWinSysATransmission.ShowHelp1"))));
            // 
            // lblEnvWinSysAAbsorption
            // 
            resources.ApplyResources(this.lblEnvWinSysAAbsorption, "lblEnvWinSysAAbsorption");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAAbsorption, resources.GetString("lblEnvWinSysAAbsorption.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAAbsorption, resources.GetString("lblEnvWinSysAAbsorption.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAAbsorption.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAAbsorption.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAAbsorption, resources.GetString("lblEnvWinSysAAbsorption.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAAbsorption, resources.GetString("lblEnvWinSysAAbsorption.HelpString1"));
            this.lblEnvWinSysAAbsorption.Name = "lblEnvWinSysAAbsorption";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAAbsorption, ((bool)(resources.GetObject("lblEnvWinSysAAbsorption.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAAbsorption, ((bool)(resources.GetObject("lblEnvWinSysAAbsorption.ShowHelp1"))));
            // 
            // uneEnvWinSysATransmission
            // 
            resources.ApplyResources(this.uneEnvWinSysATransmission, "uneEnvWinSysATransmission");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysATransmission, resources.GetString("uneEnvWinSysATransmission.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysATransmission, resources.GetString("uneEnvWinSysATransmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysATransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysATransmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysATransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysATransmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysATransmission, resources.GetString("uneEnvWinSysATransmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysATransmission, resources.GetString("uneEnvWinSysATransmission.HelpString1"));
            this.uneEnvWinSysATransmission.MaskInput = "n.nn";
            this.uneEnvWinSysATransmission.MaxValue = ((object)(1));
            this.uneEnvWinSysATransmission.MinValue = ((object)(0.01));
            this.uneEnvWinSysATransmission.Name = "uneEnvWinSysATransmission";
            this.uneEnvWinSysATransmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysATransmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysATransmission, ((bool)(resources.GetObject("uneEnvWinSysATransmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysATransmission, ((bool)(resources.GetObject("uneEnvWinSysATransmission.ShowHelp1"))));
            this.uneEnvWinSysATransmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneEnvWinSysATransmission.Value = ((object)(0.01));
            // 
            // uneEnvWinSysAAbsorption
            // 
            resources.ApplyResources(this.uneEnvWinSysAAbsorption, "uneEnvWinSysAAbsorption");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysAAbsorption, resources.GetString("uneEnvWinSysAAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysAAbsorption, resources.GetString("uneEnvWinSysAAbsorption.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysAAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysAAbsorption.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysAAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysAAbsorption.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysAAbsorption, resources.GetString("uneEnvWinSysAAbsorption.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysAAbsorption, resources.GetString("uneEnvWinSysAAbsorption.HelpString1"));
            this.uneEnvWinSysAAbsorption.MaskInput = "n.nn";
            this.uneEnvWinSysAAbsorption.MaxValue = ((object)(1));
            this.uneEnvWinSysAAbsorption.MinValue = ((object)(0.01));
            this.uneEnvWinSysAAbsorption.Name = "uneEnvWinSysAAbsorption";
            this.uneEnvWinSysAAbsorption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysAAbsorption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysAAbsorption, ((bool)(resources.GetObject("uneEnvWinSysAAbsorption.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysAAbsorption, ((bool)(resources.GetObject("uneEnvWinSysAAbsorption.ShowHelp1"))));
            this.uneEnvWinSysAAbsorption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneEnvWinSysAAbsorption.Value = ((object)(0.01));
            // 
            // lblEnvWinSysATransmissionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysATransmissionUnit, "lblEnvWinSysATransmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysATransmissionUnit, resources.GetString("lblEnvWinSysATransmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysATransmissionUnit, resources.GetString("lblEnvWinSysATransmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysATransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysATransmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysATransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysATransmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysATransmissionUnit, resources.GetString("lblEnvWinSysATransmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysATransmissionUnit, resources.GetString("lblEnvWinSysATransmissionUnit.HelpString1"));
            this.lblEnvWinSysATransmissionUnit.Name = "lblEnvWinSysATransmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysATransmissionUnit, ((bool)(resources.GetObject("lblEnvWinSysATransmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysATransmissionUnit, ((bool)(resources.GetObject("lblEnvWinSysATransmissionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysAAbsorptionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysAAbsorptionUnit, "lblEnvWinSysAAbsorptionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAAbsorptionUnit, resources.GetString("lblEnvWinSysAAbsorptionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAAbsorptionUnit, resources.GetString("lblEnvWinSysAAbsorptionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAAbsorptionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAAbsorptionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAAbsorptionUnit, resources.GetString("lblEnvWinSysAAbsorptionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAAbsorptionUnit, resources.GetString("lblEnvWinSysAAbsorptionUnit.HelpString1"));
            this.lblEnvWinSysAAbsorptionUnit.Name = "lblEnvWinSysAAbsorptionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAAbsorptionUnit, ((bool)(resources.GetObject("lblEnvWinSysAAbsorptionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAAbsorptionUnit, ((bool)(resources.GetObject("lblEnvWinSysAAbsorptionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysALuminousTransmissionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousTransmissionUnit, "lblEnvWinSysALuminousTransmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousTransmissionUnit, resources.GetString("lblEnvWinSysALuminousTransmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousTransmissionUnit, resources.GetString("lblEnvWinSysALuminousTransmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousTransmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousTransmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousTransmissionUnit, resources.GetString("lblEnvWinSysALuminousTransmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousTransmissionUnit, resources.GetString("lblEnvWinSysALuminousTransmissionUnit.HelpString1"));
            this.lblEnvWinSysALuminousTransmissionUnit.Name = "lblEnvWinSysALuminousTransmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousTransmissionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousTransmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousTransmissionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousTransmissionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysALuminousOutsideReflection
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousOutsideReflection, "lblEnvWinSysALuminousOutsideReflection");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousOutsideReflection, resources.GetString("lblEnvWinSysALuminousOutsideReflection.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousOutsideReflection, resources.GetString("lblEnvWinSysALuminousOutsideReflection.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousOutsideReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousOutsideReflection.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousOutsideReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousOutsideReflection.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousOutsideReflection, resources.GetString("lblEnvWinSysALuminousOutsideReflection.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousOutsideReflection, resources.GetString("lblEnvWinSysALuminousOutsideReflection.HelpString1"));
            this.lblEnvWinSysALuminousOutsideReflection.Name = "lblEnvWinSysALuminousOutsideReflection";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousOutsideReflection, ((bool)(resources.GetObject("lblEnvWinSysALuminousOutsideReflection.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousOutsideReflection, ((bool)(resources.GetObject("lblEnvWinSysALuminousOutsideReflection.ShowHelp1"))));
            // 
            // uneEnvWinSysALuminousOutsideReflection
            // 
            resources.ApplyResources(this.uneEnvWinSysALuminousOutsideReflection, "uneEnvWinSysALuminousOutsideReflection");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysALuminousOutsideReflection, resources.GetString("uneEnvWinSysALuminousOutsideReflection.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysALuminousOutsideReflection, resources.GetString("uneEnvWinSysALuminousOutsideReflection.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysALuminousOutsideReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousOutsideReflection.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysALuminousOutsideReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousOutsideReflection.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysALuminousOutsideReflection, resources.GetString("uneEnvWinSysALuminousOutsideReflection.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysALuminousOutsideReflection, resources.GetString("uneEnvWinSysALuminousOutsideReflection.HelpString1"));
            this.uneEnvWinSysALuminousOutsideReflection.MaskInput = "n.nn";
            this.uneEnvWinSysALuminousOutsideReflection.MaxValue = ((object)(1));
            this.uneEnvWinSysALuminousOutsideReflection.MinValue = ((object)(0));
            this.uneEnvWinSysALuminousOutsideReflection.Name = "uneEnvWinSysALuminousOutsideReflection";
            this.uneEnvWinSysALuminousOutsideReflection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysALuminousOutsideReflection.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysALuminousOutsideReflection, ((bool)(resources.GetObject("uneEnvWinSysALuminousOutsideReflection.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysALuminousOutsideReflection, ((bool)(resources.GetObject("uneEnvWinSysALuminousOutsideReflection.ShowHelp1"))));
            this.uneEnvWinSysALuminousOutsideReflection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEnvWinSysALuminousOutsideReflectionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousOutsideReflectionUnit, "lblEnvWinSysALuminousOutsideReflectionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousOutsideReflectionUnit, resources.GetString("lblEnvWinSysALuminousOutsideReflectionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousOutsideReflectionUnit, resources.GetString("lblEnvWinSysALuminousOutsideReflectionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousOutsideReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousOutsideReflectionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousOutsideReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousOutsideReflectionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousOutsideReflectionUnit, resources.GetString("lblEnvWinSysALuminousOutsideReflectionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousOutsideReflectionUnit, resources.GetString("lblEnvWinSysALuminousOutsideReflectionUnit.HelpString1"));
            this.lblEnvWinSysALuminousOutsideReflectionUnit.Name = "lblEnvWinSysALuminousOutsideReflectionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousOutsideReflectionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousOutsideReflectionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousOutsideReflectionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousOutsideReflectionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysAReflectionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysAReflectionUnit, "lblEnvWinSysAReflectionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysAReflectionUnit, resources.GetString("lblEnvWinSysAReflectionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysAReflectionUnit, resources.GetString("lblEnvWinSysAReflectionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysAReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAReflectionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysAReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysAReflectionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysAReflectionUnit, resources.GetString("lblEnvWinSysAReflectionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysAReflectionUnit, resources.GetString("lblEnvWinSysAReflectionUnit.HelpString1"));
            this.lblEnvWinSysAReflectionUnit.Name = "lblEnvWinSysAReflectionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysAReflectionUnit, ((bool)(resources.GetObject("lblEnvWinSysAReflectionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysAReflectionUnit, ((bool)(resources.GetObject("lblEnvWinSysAReflectionUnit.ShowHelp1"))));
            // 
            // lblEnvWinSysALuminousAbsorption
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousAbsorption, "lblEnvWinSysALuminousAbsorption");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousAbsorption, resources.GetString("lblEnvWinSysALuminousAbsorption.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousAbsorption, resources.GetString("lblEnvWinSysALuminousAbsorption.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousAbsorption.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousAbsorption.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousAbsorption, resources.GetString("lblEnvWinSysALuminousAbsorption.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousAbsorption, resources.GetString("lblEnvWinSysALuminousAbsorption.HelpString1"));
            this.lblEnvWinSysALuminousAbsorption.Name = "lblEnvWinSysALuminousAbsorption";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousAbsorption, ((bool)(resources.GetObject("lblEnvWinSysALuminousAbsorption.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousAbsorption, ((bool)(resources.GetObject("lblEnvWinSysALuminousAbsorption.ShowHelp1"))));
            // 
            // uneEnvWinSysALuminousAbsorption
            // 
            resources.ApplyResources(this.uneEnvWinSysALuminousAbsorption, "uneEnvWinSysALuminousAbsorption");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysALuminousAbsorption, resources.GetString("uneEnvWinSysALuminousAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysALuminousAbsorption, resources.GetString("uneEnvWinSysALuminousAbsorption.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysALuminousAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousAbsorption.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysALuminousAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysALuminousAbsorption.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysALuminousAbsorption, resources.GetString("uneEnvWinSysALuminousAbsorption.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysALuminousAbsorption, resources.GetString("uneEnvWinSysALuminousAbsorption.HelpString1"));
            this.uneEnvWinSysALuminousAbsorption.MaskInput = "n.nn";
            this.uneEnvWinSysALuminousAbsorption.MaxValue = ((object)(1));
            this.uneEnvWinSysALuminousAbsorption.MinValue = ((object)(0));
            this.uneEnvWinSysALuminousAbsorption.Name = "uneEnvWinSysALuminousAbsorption";
            this.uneEnvWinSysALuminousAbsorption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnvWinSysALuminousAbsorption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnvWinSysALuminousAbsorption, ((bool)(resources.GetObject("uneEnvWinSysALuminousAbsorption.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneEnvWinSysALuminousAbsorption, ((bool)(resources.GetObject("uneEnvWinSysALuminousAbsorption.ShowHelp1"))));
            this.uneEnvWinSysALuminousAbsorption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblEnvWinSysALuminousAbsorptionUnit
            // 
            resources.ApplyResources(this.lblEnvWinSysALuminousAbsorptionUnit, "lblEnvWinSysALuminousAbsorptionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysALuminousAbsorptionUnit, resources.GetString("lblEnvWinSysALuminousAbsorptionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysALuminousAbsorptionUnit, resources.GetString("lblEnvWinSysALuminousAbsorptionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysALuminousAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousAbsorptionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysALuminousAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysALuminousAbsorptionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysALuminousAbsorptionUnit, resources.GetString("lblEnvWinSysALuminousAbsorptionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysALuminousAbsorptionUnit, resources.GetString("lblEnvWinSysALuminousAbsorptionUnit.HelpString1"));
            this.lblEnvWinSysALuminousAbsorptionUnit.Name = "lblEnvWinSysALuminousAbsorptionUnit";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysALuminousAbsorptionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousAbsorptionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysALuminousAbsorptionUnit, ((bool)(resources.GetObject("lblEnvWinSysALuminousAbsorptionUnit.ShowHelp1"))));
            // 
            // egbEnvWindowGlassSystemB
            // 
            resources.ApplyResources(this.egbEnvWindowGlassSystemB, "egbEnvWindowGlassSystemB");
            this.egbEnvWindowGlassSystemB.Controls.Add(this.ultraExpandableGroupBoxPanel10);
            this.egbEnvWindowGlassSystemB.ExpandedSize = new System.Drawing.Size(860, 218);
            this.egbEnvWindowGlassSystemB.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider2.SetHelpKeyword(this.egbEnvWindowGlassSystemB, resources.GetString("egbEnvWindowGlassSystemB.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.egbEnvWindowGlassSystemB, resources.GetString("egbEnvWindowGlassSystemB.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.egbEnvWindowGlassSystemB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbEnvWindowGlassSystemB.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.egbEnvWindowGlassSystemB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbEnvWindowGlassSystemB.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.egbEnvWindowGlassSystemB, resources.GetString("egbEnvWindowGlassSystemB.HelpString"));
            this.helpProvider1.SetHelpString(this.egbEnvWindowGlassSystemB, resources.GetString("egbEnvWindowGlassSystemB.HelpString1"));
            this.egbEnvWindowGlassSystemB.Name = "egbEnvWindowGlassSystemB";
            this.egbEnvWindowGlassSystemB.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbEnvWindowGlassSystemB, ((bool)(resources.GetObject("egbEnvWindowGlassSystemB.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbEnvWindowGlassSystemB, ((bool)(resources.GetObject("egbEnvWindowGlassSystemB.ShowHelp1"))));
            this.egbEnvWindowGlassSystemB.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel10
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel10, "ultraExpandableGroupBoxPanel10");
            this.ultraExpandableGroupBoxPanel10.Controls.Add(this.tblEnvWindowGlassSystemB);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel10.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.ultraExpandableGroupBoxPanel10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel10.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpString"));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel10, resources.GetString("ultraExpandableGroupBoxPanel10.HelpString1"));
            this.ultraExpandableGroupBoxPanel10.Name = "ultraExpandableGroupBoxPanel10";
            this.helpProvider2.SetShowHelp(this.ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel10, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel10.ShowHelp1"))));
            // 
            // tblEnvWindowGlassSystemB
            // 
            resources.ApplyResources(this.tblEnvWindowGlassSystemB, "tblEnvWindowGlassSystemB");
            this.tblEnvWindowGlassSystemB.BackColor = System.Drawing.Color.Transparent;
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBReflection, 0, 6);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBGlassType, 0, 0);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.cmbEnvWinSysBGlassType, 1, 0);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBUGlass, 0, 1);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBUGlass, 1, 1);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBGFraction, 0, 2);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBGFraction, 1, 2);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBUGlassUnit, 2, 1);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBGFractionUnit, 2, 2);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBEnergy, 0, 3);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLight, 3, 3);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousTransmission, 3, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBLuminousTransmission, 4, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousTransmissionUnit, 5, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousOutsideReflection, 3, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBTransmission, 0, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBAbsorption, 0, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBTransmission, 1, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBAbsorption, 1, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBTransmissionUnit, 2, 4);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBAbsorptionUnit, 2, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBLuminousOutsideReflection, 4, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousOutsideReflectionUnit, 5, 5);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBReflection, 1, 6);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBReflectionUnit, 2, 6);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousAbsorption, 3, 6);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.uneEnvWinSysBLuminousAbsorption, 4, 6);
            this.tblEnvWindowGlassSystemB.Controls.Add(this.lblEnvWinSysBLuminousAbsorptionUnit, 5, 6);
            this.helpProvider2.SetHelpKeyword(this.tblEnvWindowGlassSystemB, resources.GetString("tblEnvWindowGlassSystemB.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.tblEnvWindowGlassSystemB, resources.GetString("tblEnvWindowGlassSystemB.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.tblEnvWindowGlassSystemB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblEnvWindowGlassSystemB.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.tblEnvWindowGlassSystemB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblEnvWindowGlassSystemB.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.tblEnvWindowGlassSystemB, resources.GetString("tblEnvWindowGlassSystemB.HelpString"));
            this.helpProvider1.SetHelpString(this.tblEnvWindowGlassSystemB, resources.GetString("tblEnvWindowGlassSystemB.HelpString1"));
            this.tblEnvWindowGlassSystemB.Name = "tblEnvWindowGlassSystemB";
            this.helpProvider2.SetShowHelp(this.tblEnvWindowGlassSystemB, ((bool)(resources.GetObject("tblEnvWindowGlassSystemB.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblEnvWindowGlassSystemB, ((bool)(resources.GetObject("tblEnvWindowGlassSystemB.ShowHelp1"))));
            // 
            // lblEnvWinSysBReflection
            // 
            resources.ApplyResources(this.lblEnvWinSysBReflection, "lblEnvWinSysBReflection");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysBReflection, resources.GetString("lblEnvWinSysBReflection.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysBReflection, resources.GetString("lblEnvWinSysBReflection.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysBReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBReflection.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysBReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBReflection.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysBReflection, resources.GetString("lblEnvWinSysBReflection.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysBReflection, resources.GetString("lblEnvWinSysBReflection.HelpString1"));
            this.lblEnvWinSysBReflection.Name = "lblEnvWinSysBReflection";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysBReflection, ((bool)(resources.GetObject("lblEnvWinSysBReflection.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysBReflection, ((bool)(resources.GetObject("lblEnvWinSysBReflection.ShowHelp1"))));
            // 
            // lblEnvWinSysBGlassType
            // 
            resources.ApplyResources(this.lblEnvWinSysBGlassType, "lblEnvWinSysBGlassType");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysBGlassType, resources.GetString("lblEnvWinSysBGlassType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysBGlassType, resources.GetString("lblEnvWinSysBGlassType.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysBGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBGlassType.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysBGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBGlassType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysBGlassType, resources.GetString("lblEnvWinSysBGlassType.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysBGlassType, resources.GetString("lblEnvWinSysBGlassType.HelpString1"));
            this.lblEnvWinSysBGlassType.Name = "lblEnvWinSysBGlassType";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysBGlassType, ((bool)(resources.GetObject("lblEnvWinSysBGlassType.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysBGlassType, ((bool)(resources.GetObject("lblEnvWinSysBGlassType.ShowHelp1"))));
            // 
            // cmbEnvWinSysBGlassType
            // 
            resources.ApplyResources(this.cmbEnvWinSysBGlassType, "cmbEnvWinSysBGlassType");
            this.tblEnvWindowGlassSystemB.SetColumnSpan(this.cmbEnvWinSysBGlassType, 5);
            this.cmbEnvWinSysBGlassType.DropDownListWidth = -1;
            this.cmbEnvWinSysBGlassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEnvWinSysBGlassType, resources.GetString("cmbEnvWinSysBGlassType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbEnvWinSysBGlassType, resources.GetString("cmbEnvWinSysBGlassType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbEnvWinSysBGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnvWinSysBGlassType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbEnvWinSysBGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEnvWinSysBGlassType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.cmbEnvWinSysBGlassType, resources.GetString("cmbEnvWinSysBGlassType.HelpString"));
            this.helpProvider2.SetHelpString(this.cmbEnvWinSysBGlassType, resources.GetString("cmbEnvWinSysBGlassType.HelpString1"));
            this.cmbEnvWinSysBGlassType.Name = "cmbEnvWinSysBGlassType";
            this.helpProvider1.SetShowHelp(this.cmbEnvWinSysBGlassType, ((bool)(resources.GetObject("cmbEnvWinSysBGlassType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbEnvWinSysBGlassType, ((bool)(resources.GetObject("cmbEnvWinSysBGlassType.ShowHelp1"))));
            // 
            // lblEnvWinSysBUGlass
            // 
            resources.ApplyResources(this.lblEnvWinSysBUGlass, "lblEnvWinSysBUGlass");
            this.helpProvider1.SetHelpKeyword(this.lblEnvWinSysBUGlass, resources.GetString("lblEnvWinSysBUGlass.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnvWinSysBUGlass, resources.GetString("lblEnvWinSysBUGlass.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnvWinSysBUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBUGlass.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnvWinSysBUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnvWinSysBUGlass.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnvWinSysBUGlass, resources.GetString("lblEnvWinSysBUGlass.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnvWinSysBUGlass, resources.GetString("lblEnvWinSysBUGlass.HelpString1"));
            this.lblEnvWinSysBUGlass.Name = "lblEnvWinSysBUGlass";
            this.helpProvider2.SetShowHelp(this.lblEnvWinSysBUGlass, ((bool)(resources.GetObject("lblEnvWinSysBUGlass.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnvWinSysBUGlass, ((bool)(resources.GetObject("lblEnvWinSysBUGlass.ShowHelp1"))));
            // 
            // uneEnvWinSysBUGlass
            // 
            resources.ApplyResources(this.uneEnvWinSysBUGlass, "uneEnvWinSysBUGlass");
            this.helpProvider2.SetHelpKeyword(this.uneEnvWinSysBUGlass, resources.GetString("uneEnvWinSysBUGlass.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneEnvWinSysBUGlass, resources.GetString("uneEnvWinSysBUGlass.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneEnvWinSysBUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysBUGlass.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneEnvWinSysBUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnvWinSysBUGlass.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneEnvWinSysBUGlass, resources.GetString("uneEnvWinSysBUGlass.HelpString"));
            this.helpProvider1.SetHelpString(this.uneEnvWinSysBUGlass, resources.GetString("uneEnvWinSysBUGlass.HelpString1"));
        }
    }
}
