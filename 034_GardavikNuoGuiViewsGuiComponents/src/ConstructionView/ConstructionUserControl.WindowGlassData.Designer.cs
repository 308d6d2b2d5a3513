namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    partial class ConstructionUserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionUserControl));
            this.helpProvider1.SetHelpKeyword(this.uneFrameFinishOutsideEmission, resources.GetString("uneFrameFinishOutsideEmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFrameFinishOutsideEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishOutsideEmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFrameFinishOutsideEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishOutsideEmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneFrameFinishOutsideEmission, resources.GetString("uneFrameFinishOutsideEmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneFrameFinishOutsideEmission, resources.GetString("uneFrameFinishOutsideEmission.HelpString1"));
            this.uneFrameFinishOutsideEmission.MaskInput = "n.nn";
            this.uneFrameFinishOutsideEmission.MaxValue = 1;
            this.uneFrameFinishOutsideEmission.MinValue = 0.01;
            this.uneFrameFinishOutsideEmission.Name = "uneFrameFinishOutsideEmission";
            this.uneFrameFinishOutsideEmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrameFinishOutsideEmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrameFinishOutsideEmission, ((bool)(resources.GetObject("uneFrameFinishOutsideEmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFrameFinishOutsideEmission, ((bool)(resources.GetObject("uneFrameFinishOutsideEmission.ShowHelp1"))));
            this.uneFrameFinishOutsideEmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrameFinishOutsideEmission.Value = 0.01;
            resources.ApplyResources(this.lblFrameFinishOutsideEmissionUnit, "lblFrameFinishOutsideEmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishOutsideEmissionUnit, resources.GetString("lblFrameFinishOutsideEmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishOutsideEmissionUnit, resources.GetString("lblFrameFinishOutsideEmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishOutsideEmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutsideEmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishOutsideEmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutsideEmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishOutsideEmissionUnit, resources.GetString("lblFrameFinishOutsideEmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishOutsideEmissionUnit, resources.GetString("lblFrameFinishOutsideEmissionUnit.HelpString1"));
            this.lblFrameFinishOutsideEmissionUnit.Name = "lblFrameFinishOutsideEmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishOutsideEmissionUnit, ((bool)(resources.GetObject("lblFrameFinishOutsideEmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishOutsideEmissionUnit, ((bool)(resources.GetObject("lblFrameFinishOutsideEmissionUnit.ShowHelp1"))));
            resources.ApplyResources(this.lblFrameFinishInside, "lblFrameFinishInside");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishInside, resources.GetString("lblFrameFinishInside.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishInside, resources.GetString("lblFrameFinishInside.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishInside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInside.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishInside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInside.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishInside, resources.GetString("lblFrameFinishInside.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishInside, resources.GetString("lblFrameFinishInside.HelpString1"));
            this.lblFrameFinishInside.Name = "lblFrameFinishInside";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishInside, ((bool)(resources.GetObject("lblFrameFinishInside.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishInside, ((bool)(resources.GetObject("lblFrameFinishInside.ShowHelp1"))));
            resources.ApplyResources(this.lblFrameFinishEmission, "lblFrameFinishEmission");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishEmission, resources.GetString("lblFrameFinishEmission.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishEmission, resources.GetString("lblFrameFinishEmission.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishEmission.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishEmission.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishEmission, resources.GetString("lblFrameFinishEmission.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishEmission, resources.GetString("lblFrameFinishEmission.HelpString1"));
            this.lblFrameFinishEmission.Name = "lblFrameFinishEmission";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishEmission, ((bool)(resources.GetObject("lblFrameFinishEmission.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishEmission, ((bool)(resources.GetObject("lblFrameFinishEmission.ShowHelp1"))));
            resources.ApplyResources(this.uneFrameFinishInsideAbsorption, "uneFrameFinishInsideAbsorption");
            this.helpProvider2.SetHelpKeyword(this.uneFrameFinishInsideAbsorption, resources.GetString("uneFrameFinishInsideAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneFrameFinishInsideAbsorption, resources.GetString("uneFrameFinishInsideAbsorption.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFrameFinishInsideAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishInsideAbsorption.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFrameFinishInsideAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishInsideAbsorption.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneFrameFinishInsideAbsorption, resources.GetString("uneFrameFinishInsideAbsorption.HelpString"));
            this.helpProvider1.SetHelpString(this.uneFrameFinishInsideAbsorption, resources.GetString("uneFrameFinishInsideAbsorption.HelpString1"));
            this.uneFrameFinishInsideAbsorption.MaskInput = "n.nn";
            this.uneFrameFinishInsideAbsorption.MaxValue = 1;
            this.uneFrameFinishInsideAbsorption.MinValue = 0.01;
            this.uneFrameFinishInsideAbsorption.Name = "uneFrameFinishInsideAbsorption";
            this.uneFrameFinishInsideAbsorption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrameFinishInsideAbsorption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrameFinishInsideAbsorption, ((bool)(resources.GetObject("uneFrameFinishInsideAbsorption.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFrameFinishInsideAbsorption, ((bool)(resources.GetObject("uneFrameFinishInsideAbsorption.ShowHelp1"))));
            this.uneFrameFinishInsideAbsorption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrameFinishInsideAbsorption.Value = 0.01;
            resources.ApplyResources(this.lblFrameFinishInsideAbsorptionUnit, "lblFrameFinishInsideAbsorptionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishInsideAbsorptionUnit, resources.GetString("lblFrameFinishInsideAbsorptionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishInsideAbsorptionUnit, resources.GetString("lblFrameFinishInsideAbsorptionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishInsideAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInsideAbsorptionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishInsideAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInsideAbsorptionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishInsideAbsorptionUnit, resources.GetString("lblFrameFinishInsideAbsorptionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishInsideAbsorptionUnit, resources.GetString("lblFrameFinishInsideAbsorptionUnit.HelpString1"));
            this.lblFrameFinishInsideAbsorptionUnit.Name = "lblFrameFinishInsideAbsorptionUnit";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishInsideAbsorptionUnit, ((bool)(resources.GetObject("lblFrameFinishInsideAbsorptionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishInsideAbsorptionUnit, ((bool)(resources.GetObject("lblFrameFinishInsideAbsorptionUnit.ShowHelp1"))));
            resources.ApplyResources(this.uneFrameFinishInsideEmission, "uneFrameFinishInsideEmission");
            this.helpProvider2.SetHelpKeyword(this.uneFrameFinishInsideEmission, resources.GetString("uneFrameFinishInsideEmission.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneFrameFinishInsideEmission, resources.GetString("uneFrameFinishInsideEmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFrameFinishInsideEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishInsideEmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFrameFinishInsideEmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishInsideEmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneFrameFinishInsideEmission, resources.GetString("uneFrameFinishInsideEmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneFrameFinishInsideEmission, resources.GetString("uneFrameFinishInsideEmission.HelpString1"));
            this.uneFrameFinishInsideEmission.MaskInput = "n.nn";
            this.uneFrameFinishInsideEmission.MaxValue = 1;
            this.uneFrameFinishInsideEmission.MinValue = 0.01;
            this.uneFrameFinishInsideEmission.Name = "uneFrameFinishInsideEmission";
            this.uneFrameFinishInsideEmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrameFinishInsideEmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrameFinishInsideEmission, ((bool)(resources.GetObject("uneFrameFinishInsideEmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFrameFinishInsideEmission, ((bool)(resources.GetObject("uneFrameFinishInsideEmission.ShowHelp1"))));
            this.uneFrameFinishInsideEmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrameFinishInsideEmission.Value = 0.01;
            resources.ApplyResources(this.lblFrameFinishInsideEmissionUnit, "lblFrameFinishInsideEmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishInsideEmissionUnit, resources.GetString("lblFrameFinishInsideEmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishInsideEmissionUnit, resources.GetString("lblFrameFinishInsideEmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishInsideEmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInsideEmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishInsideEmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishInsideEmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishInsideEmissionUnit, resources.GetString("lblFrameFinishInsideEmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishInsideEmissionUnit, resources.GetString("lblFrameFinishInsideEmissionUnit.HelpString1"));
            this.lblFrameFinishInsideEmissionUnit.Name = "lblFrameFinishInsideEmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishInsideEmissionUnit, ((bool)(resources.GetObject("lblFrameFinishInsideEmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishInsideEmissionUnit, ((bool)(resources.GetObject("lblFrameFinishInsideEmissionUnit.ShowHelp1"))));
            resources.ApplyResources(this.egbWindowGlassData, "egbWindowGlassData");
            this.egbWindowGlassData.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.egbWindowGlassData.ExpandedSize = new System.Drawing.Size(860, 218);
            this.egbWindowGlassData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider2.SetHelpKeyword(this.egbWindowGlassData, resources.GetString("egbWindowGlassData.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.egbWindowGlassData, resources.GetString("egbWindowGlassData.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.egbWindowGlassData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbWindowGlassData.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.egbWindowGlassData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbWindowGlassData.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.egbWindowGlassData, resources.GetString("egbWindowGlassData.HelpString"));
            this.helpProvider1.SetHelpString(this.egbWindowGlassData, resources.GetString("egbWindowGlassData.HelpString1"));
            this.egbWindowGlassData.Name = "egbWindowGlassData";
            this.egbWindowGlassData.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbWindowGlassData, ((bool)(resources.GetObject("egbWindowGlassData.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbWindowGlassData, ((bool)(resources.GetObject("egbWindowGlassData.ShowHelp1"))));
            this.egbWindowGlassData.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblWindowGlassData);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel5.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.ultraExpandableGroupBoxPanel5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel5.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpString"));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpString1"));
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.helpProvider2.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp1"))));
            // 
            // tblWindowGlassData
            // 
            resources.ApplyResources(this.tblWindowGlassData, "tblWindowGlassData");
            this.tblWindowGlassData.BackColor = System.Drawing.Color.Transparent;
            this.tblWindowGlassData.Controls.Add(this.lblReflectionUnit, 2, 6);
            this.tblWindowGlassData.Controls.Add(this.uneReflection, 1, 6);
            this.tblWindowGlassData.Controls.Add(this.lblReflection, 0, 6);
            this.tblWindowGlassData.Controls.Add(this.lblEnergy, 0, 3);
            this.tblWindowGlassData.Controls.Add(this.lblGlassType, 0, 0);
            this.tblWindowGlassData.Controls.Add(this.cmbGlassType, 1, 0);
            this.tblWindowGlassData.Controls.Add(this.lblUGlass, 0, 1);
            this.tblWindowGlassData.Controls.Add(this.uneUGlass, 1, 1);
            this.tblWindowGlassData.Controls.Add(this.lblGFraction, 0, 2);
            this.tblWindowGlassData.Controls.Add(this.uneGFraction, 1, 2);
            this.tblWindowGlassData.Controls.Add(this.lblUGlassUnit, 2, 1);
            this.tblWindowGlassData.Controls.Add(this.lblGFractionUnit, 2, 2);
            this.tblWindowGlassData.Controls.Add(this.lblLight, 3, 3);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousTransmission, 3, 4);
            this.tblWindowGlassData.Controls.Add(this.uneLuminousTransmission, 4, 4);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousTransmissionUnit, 5, 4);
            this.tblWindowGlassData.Controls.Add(this.lblTransmission, 0, 4);
            this.tblWindowGlassData.Controls.Add(this.uneTransmission, 1, 4);
            this.tblWindowGlassData.Controls.Add(this.lblAbsorption, 0, 5);
            this.tblWindowGlassData.Controls.Add(this.uneAbsorption, 1, 5);
            this.tblWindowGlassData.Controls.Add(this.lblTransmissionUnit, 2, 4);
            this.tblWindowGlassData.Controls.Add(this.lblAbsorptionUnit, 2, 5);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousOutsideReflection, 3, 5);
            this.tblWindowGlassData.Controls.Add(this.uneLuminousOutsideReflection, 4, 5);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousOutsideReflectionUnit, 5, 5);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousAbsorption, 3, 6);
            this.tblWindowGlassData.Controls.Add(this.uneLuminousAbsorption, 4, 6);
            this.tblWindowGlassData.Controls.Add(this.lblLuminousAbsorptionUnit, 5, 6);
            this.helpProvider2.SetHelpKeyword(this.tblWindowGlassData, resources.GetString("tblWindowGlassData.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.tblWindowGlassData, resources.GetString("tblWindowGlassData.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.tblWindowGlassData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblWindowGlassData.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.tblWindowGlassData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblWindowGlassData.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.tblWindowGlassData, resources.GetString("tblWindowGlassData.HelpString"));
            this.helpProvider1.SetHelpString(this.tblWindowGlassData, resources.GetString("tblWindowGlassData.HelpString1"));
            this.tblWindowGlassData.Name = "tblWindowGlassData";
            this.helpProvider2.SetShowHelp(this.tblWindowGlassData, ((bool)(resources.GetObject("tblWindowGlassData.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblWindowGlassData, ((bool)(resources.GetObject("tblWindowGlassData.ShowHelp1"))));
            // 
            // lblReflectionUnit
            // 
            resources.ApplyResources(this.lblReflectionUnit, "lblReflectionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblReflectionUnit, resources.GetString("lblReflectionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblReflectionUnit, resources.GetString("lblReflectionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReflectionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblReflectionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReflectionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblReflectionUnit, resources.GetString("lblReflectionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblReflectionUnit, resources.GetString("lblReflectionUnit.HelpString1"));
            this.lblReflectionUnit.Name = "lblReflectionUnit";
            this.helpProvider2.SetShowHelp(this.lblReflectionUnit, ((bool)(resources.GetObject("lblReflectionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblReflectionUnit, ((bool)(resources.GetObject("lblReflectionUnit.ShowHelp1"))));
            // 
            // uneReflection
            // 
            resources.ApplyResources(this.uneReflection, "uneReflection");
            this.helpProvider2.SetHelpKeyword(this.uneReflection, resources.GetString("uneReflection.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneReflection, resources.GetString("uneReflection.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneReflection.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneReflection.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneReflection, resources.GetString("uneReflection.HelpString"));
            this.helpProvider1.SetHelpString(this.uneReflection, resources.GetString("uneReflection.HelpString1"));
            this.uneReflection.MaskInput = "n.nn";
            this.uneReflection.MaxValue = 1;
            this.uneReflection.MinValue = 0;
            this.uneReflection.Name = "uneReflection";
            this.uneReflection.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneReflection.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneReflection, ((bool)(resources.GetObject("uneReflection.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneReflection, ((bool)(resources.GetObject("uneReflection.ShowHelp1"))));
            this.uneReflection.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblReflection
            // 
            resources.ApplyResources(this.lblReflection, "lblReflection");
            this.helpProvider1.SetHelpKeyword(this.lblReflection, resources.GetString("lblReflection.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblReflection, resources.GetString("lblReflection.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReflection.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblReflection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblReflection.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblReflection, resources.GetString("lblReflection.HelpString"));
            this.helpProvider2.SetHelpString(this.lblReflection, resources.GetString("lblReflection.HelpString1"));
            this.lblReflection.Name = "lblReflection";
            this.helpProvider2.SetShowHelp(this.lblReflection, ((bool)(resources.GetObject("lblReflection.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblReflection, ((bool)(resources.GetObject("lblReflection.ShowHelp1"))));
            // 
            // lblEnergy
            // 
            resources.ApplyResources(this.lblEnergy, "lblEnergy");
            this.helpProvider1.SetHelpKeyword(this.lblEnergy, resources.GetString("lblEnergy.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblEnergy, resources.GetString("lblEnergy.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblEnergy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnergy.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblEnergy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnergy.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblEnergy, resources.GetString("lblEnergy.HelpString"));
            this.helpProvider2.SetHelpString(this.lblEnergy, resources.GetString("lblEnergy.HelpString1"));
            this.lblEnergy.Name = "lblEnergy";
            this.helpProvider2.SetShowHelp(this.lblEnergy, ((bool)(resources.GetObject("lblEnergy.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblEnergy, ((bool)(resources.GetObject("lblEnergy.ShowHelp1"))));
            // 
            // lblGlassType
            // 
            resources.ApplyResources(this.lblGlassType, "lblGlassType");
            this.helpProvider1.SetHelpKeyword(this.lblGlassType, resources.GetString("lblGlassType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblGlassType, resources.GetString("lblGlassType.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGlassType.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGlassType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblGlassType, resources.GetString("lblGlassType.HelpString"));
            this.helpProvider2.SetHelpString(this.lblGlassType, resources.GetString("lblGlassType.HelpString1"));
            this.lblGlassType.Name = "lblGlassType";
            this.helpProvider2.SetShowHelp(this.lblGlassType, ((bool)(resources.GetObject("lblGlassType.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblGlassType, ((bool)(resources.GetObject("lblGlassType.ShowHelp1"))));
            // 
            // cmbGlassType
            // 
            resources.ApplyResources(this.cmbGlassType, "cmbGlassType");
            this.tblWindowGlassData.SetColumnSpan(this.cmbGlassType, 5);
            this.cmbGlassType.DropDownListWidth = -1;
            this.cmbGlassType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbGlassType, resources.GetString("cmbGlassType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbGlassType, resources.GetString("cmbGlassType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGlassType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbGlassType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGlassType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.cmbGlassType, resources.GetString("cmbGlassType.HelpString"));
            this.helpProvider2.SetHelpString(this.cmbGlassType, resources.GetString("cmbGlassType.HelpString1"));
            this.cmbGlassType.Name = "cmbGlassType";
            this.helpProvider1.SetShowHelp(this.cmbGlassType, ((bool)(resources.GetObject("cmbGlassType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbGlassType, ((bool)(resources.GetObject("cmbGlassType.ShowHelp1"))));
            // 
            // lblUGlass
            // 
            resources.ApplyResources(this.lblUGlass, "lblUGlass");
            this.helpProvider1.SetHelpKeyword(this.lblUGlass, resources.GetString("lblUGlass.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblUGlass, resources.GetString("lblUGlass.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUGlass.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUGlass.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblUGlass, resources.GetString("lblUGlass.HelpString"));
            this.helpProvider2.SetHelpString(this.lblUGlass, resources.GetString("lblUGlass.HelpString1"));
            this.lblUGlass.Name = "lblUGlass";
            this.helpProvider2.SetShowHelp(this.lblUGlass, ((bool)(resources.GetObject("lblUGlass.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblUGlass, ((bool)(resources.GetObject("lblUGlass.ShowHelp1"))));
            // 
            // uneUGlass
            // 
            resources.ApplyResources(this.uneUGlass, "uneUGlass");
            this.helpProvider2.SetHelpKeyword(this.uneUGlass, resources.GetString("uneUGlass.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneUGlass, resources.GetString("uneUGlass.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUGlass.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneUGlass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUGlass.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneUGlass, resources.GetString("uneUGlass.HelpString"));
            this.helpProvider1.SetHelpString(this.uneUGlass, resources.GetString("uneUGlass.HelpString1"));
            this.uneUGlass.MaskInput = "n.nn";
            this.uneUGlass.MaxValue = 10;
            this.uneUGlass.MinValue = 0.01;
            this.uneUGlass.Name = "uneUGlass";
            this.uneUGlass.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUGlass.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUGlass, ((bool)(resources.GetObject("uneUGlass.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneUGlass, ((bool)(resources.GetObject("uneUGlass.ShowHelp1"))));
            this.uneUGlass.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblGFraction
            // 
            resources.ApplyResources(this.lblGFraction, "lblGFraction");
            this.helpProvider1.SetHelpKeyword(this.lblGFraction, resources.GetString("lblGFraction.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblGFraction, resources.GetString("lblGFraction.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGFraction.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGFraction.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblGFraction, resources.GetString("lblGFraction.HelpString"));
            this.helpProvider2.SetHelpString(this.lblGFraction, resources.GetString("lblGFraction.HelpString1"));
            this.lblGFraction.Name = "lblGFraction";
            this.helpProvider2.SetShowHelp(this.lblGFraction, ((bool)(resources.GetObject("lblGFraction.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblGFraction, ((bool)(resources.GetObject("lblGFraction.ShowHelp1"))));
            // 
            // uneGFraction
            // 
            resources.ApplyResources(this.uneGFraction, "uneGFraction");
            this.helpProvider2.SetHelpKeyword(this.uneGFraction, resources.GetString("uneGFraction.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneGFraction, resources.GetString("uneGFraction.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneGFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneGFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneGFraction.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneGFraction, resources.GetString("uneGFraction.HelpString"));
            this.helpProvider1.SetHelpString(this.uneGFraction, resources.GetString("uneGFraction.HelpString1"));
            this.uneGFraction.MaskInput = "n.nn";
            this.uneGFraction.MaxValue = 1;
            this.uneGFraction.MinValue = 0;
            this.uneGFraction.Name = "uneGFraction";
            this.uneGFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneGFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneGFraction, ((bool)(resources.GetObject("uneGFraction.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneGFraction, ((bool)(resources.GetObject("uneGFraction.ShowHelp1"))));
            this.uneGFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblUGlassUnit
            // 
            resources.ApplyResources(this.lblUGlassUnit, "lblUGlassUnit");
            this.helpProvider1.SetHelpKeyword(this.lblUGlassUnit, resources.GetString("lblUGlassUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblUGlassUnit, resources.GetString("lblUGlassUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblUGlassUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUGlassUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblUGlassUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUGlassUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblUGlassUnit, resources.GetString("lblUGlassUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblUGlassUnit, resources.GetString("lblUGlassUnit.HelpString1"));
            this.lblUGlassUnit.Name = "lblUGlassUnit";
            this.helpProvider2.SetShowHelp(this.lblUGlassUnit, ((bool)(resources.GetObject("lblUGlassUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblUGlassUnit, ((bool)(resources.GetObject("lblUGlassUnit.ShowHelp1"))));
            // 
            // lblGFractionUnit
            // 
            resources.ApplyResources(this.lblGFractionUnit, "lblGFractionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblGFractionUnit, resources.GetString("lblGFractionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblGFractionUnit, resources.GetString("lblGFractionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblGFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGFractionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblGFractionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblGFractionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblGFractionUnit, resources.GetString("lblGFractionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblGFractionUnit, resources.GetString("lblGFractionUnit.HelpString1"));
            this.lblGFractionUnit.Name = "lblGFractionUnit";
            this.helpProvider2.SetShowHelp(this.lblGFractionUnit, ((bool)(resources.GetObject("lblGFractionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblGFractionUnit, ((bool)(resources.GetObject("lblGFractionUnit.ShowHelp1"))));
            // 
            // lblLight
            // 
            resources.ApplyResources(this.lblLight, "lblLight");
            this.helpProvider1.SetHelpKeyword(this.lblLight, resources.GetString("lblLight.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblLight, resources.GetString("lblLight.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblLight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLight.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblLight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLight.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLight, resources.GetString("lblLight.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLight, resources.GetString("lblLight.HelpString1"));
            this.lblLight.Name = "lblLight";
            this.helpProvider2.SetShowHelp(this.lblLight, ((bool)(resources.GetObject("lblLight.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLight, ((bool)(resources.GetObject("lblLight.ShowHelp1"))));
            // 
            // lblLuminousTransmission
            // 
            resources.ApplyResources(this.lblLuminousTransmission, "lblLuminousTransmission");
            this.helpProvider1.SetHelpKeyword(this.lblLuminousTransmission, resources.GetString("lblLuminousTransmission.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblLuminousTransmission, resources.GetString("lblLuminousTransmission.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblLuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLuminousTransmission.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblLuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLuminousTransmission.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLuminousTransmission, resources.GetString("lblLuminousTransmission.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLuminousTransmission, resources.GetString("lblLuminousTransmission.HelpString1"));
            this.lblLuminousTransmission.Name = "lblLuminousTransmission";
            this.helpProvider2.SetShowHelp(this.lblLuminousTransmission, ((bool)(resources.GetObject("lblLuminousTransmission.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLuminousTransmission, ((bool)(resources.GetObject("lblLuminousTransmission.ShowHelp1"))));
            // 
            // uneLuminousTransmission
            // 
            resources.ApplyResources(this.uneLuminousTransmission, "uneLuminousTransmission");
            this.helpProvider2.SetHelpKeyword(this.uneLuminousTransmission, resources.GetString("uneLuminousTransmission.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneLuminousTransmission, resources.GetString("uneLuminousTransmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneLuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLuminousTransmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneLuminousTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLuminousTransmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneLuminousTransmission, resources.GetString("uneLuminousTransmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneLuminousTransmission, resources.GetString("uneLuminousTransmission.HelpString1"));
            this.uneLuminousTransmission.MaskInput = "n.nn";
            this.uneLuminousTransmission.MaxValue = 1;
            this.uneLuminousTransmission.MinValue = 0;
            this.uneLuminousTransmission.Name = "uneLuminousTransmission";
            this.uneLuminousTransmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLuminousTransmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLuminousTransmission, ((bool)(resources.GetObject("uneLuminousTransmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneLuminousTransmission, ((bool)(resources.GetObject("uneLuminousTransmission.ShowHelp1"))));
            this.uneLuminousTransmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblLuminousTransmissionUnit
            // 
            resources.ApplyResources(this.lblLuminousTransmissionUnit, "lblLuminousTransmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblLuminousTransmissionUnit, resources.GetString("lblLuminousTransmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblLuminousTransmissionUnit, resources.GetString("lblLuminousTransmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblLuminousTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLuminousTransmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblLuminousTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLuminousTransmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLuminousTransmissionUnit, resources.GetString("lblLuminousTransmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLuminousTransmissionUnit, resources.GetString("lblLuminousTransmissionUnit.HelpString1"));
            this.lblLuminousTransmissionUnit.Name = "lblLuminousTransmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblLuminousTransmissionUnit, ((bool)(resources.GetObject("lblLuminousTransmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLuminousTransmissionUnit, ((bool)(resources.GetObject("lblLuminousTransmissionUnit.ShowHelp1"))));
            // 
            // lblTransmission
            // 
            resources.ApplyResources(this.lblTransmission, "lblTransmission");
            this.helpProvider1.SetHelpKeyword(this.lblTransmission, resources.GetString("lblTransmission.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblTransmission, resources.GetString("lblTransmission.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTransmission.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTransmission.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblTransmission, resources.GetString("lblTransmission.HelpString"));
            this.helpProvider2.SetHelpString(this.lblTransmission, resources.GetString("lblTransmission.HelpString1"));
            this.lblTransmission.Name = "lblTransmission";
            this.helpProvider2.SetShowHelp(this.lblTransmission, ((bool)(resources.GetObject("lblTransmission.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblTransmission, ((bool)(resources.GetObject("lblTransmission.ShowHelp1"))));
            // 
            // uneTransmission
            // 
            resources.ApplyResources(this.uneTransmission, "uneTransmission");
            this.helpProvider2.SetHelpKeyword(this.uneTransmission, resources.GetString("uneTransmission.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneTransmission, resources.GetString("uneTransmission.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTransmission.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneTransmission, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTransmission.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneTransmission, resources.GetString("uneTransmission.HelpString"));
            this.helpProvider1.SetHelpString(this.uneTransmission, resources.GetString("uneTransmission.HelpString1"));
            this.uneTransmission.MaskInput = "n.nn";
            this.uneTransmission.MaxValue = 1;
            this.uneTransmission.MinValue = 0.01;
            this.uneTransmission.Name = "uneTransmission";
            this.uneTransmission.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTransmission.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTransmission, ((bool)(resources.GetObject("uneTransmission.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneTransmission, ((bool)(resources.GetObject("uneTransmission.ShowHelp1"))));
            this.uneTransmission.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneTransmission.Value = 0.01;
            // 
            // lblAbsorption
            // 
            resources.ApplyResources(this.lblAbsorption, "lblAbsorption");
            this.helpProvider1.SetHelpKeyword(this.lblAbsorption, resources.GetString("lblAbsorption.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblAbsorption, resources.GetString("lblAbsorption.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAbsorption.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAbsorption.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblAbsorption, resources.GetString("lblAbsorption.HelpString"));
            this.helpProvider2.SetHelpString(this.lblAbsorption, resources.GetString("lblAbsorption.HelpString1"));
            this.lblAbsorption.Name = "lblAbsorption";
            this.helpProvider2.SetShowHelp(this.lblAbsorption, ((bool)(resources.GetObject("lblAbsorption.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblAbsorption, ((bool)(resources.GetObject("lblAbsorption.ShowHelp1"))));
            // 
            // uneAbsorption
            // 
            resources.ApplyResources(this.uneAbsorption, "uneAbsorption");
            this.helpProvider2.SetHelpKeyword(this.uneAbsorption, resources.GetString("uneAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneAbsorption, resources.GetString("uneAbsorption.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAbsorption.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAbsorption.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneAbsorption, resources.GetString("uneAbsorption.HelpString"));
            this.helpProvider1.SetHelpString(this.uneAbsorption, resources.GetString("uneAbsorption.HelpString1"));
            this.uneAbsorption.MaskInput = "n.nn";
            this.uneAbsorption.MaxValue = 1;
            this.uneAbsorption.MinValue = 0.01;
            this.uneAbsorption.Name = "uneAbsorption";
            this.uneAbsorption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAbsorption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAbsorption, ((bool)(resources.GetObject("uneAbsorption.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneAbsorption, ((bool)(resources.GetObject("uneAbsorption.ShowHelp1"))));
            this.uneAbsorption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneAbsorption.Value = 0.01;
            // 
            // lblTransmissionUnit
            // 
            resources.ApplyResources(this.lblTransmissionUnit, "lblTransmissionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblTransmissionUnit, resources.GetString("lblTransmissionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblTransmissionUnit, resources.GetString("lblTransmissionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTransmissionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblTransmissionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTransmissionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblTransmissionUnit, resources.GetString("lblTransmissionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblTransmissionUnit, resources.GetString("lblTransmissionUnit.HelpString1"));
            this.lblTransmissionUnit.Name = "lblTransmissionUnit";
            this.helpProvider2.SetShowHelp(this.lblTransmissionUnit, ((bool)(resources.GetObject("lblTransmissionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblTransmissionUnit, ((bool)(resources.GetObject("lblTransmissionUnit.ShowHelp1"))));
            // 
            // lblAbsorptionUnit
            // 
            resources.ApplyResources(this.lblAbsorptionUnit, "lblAbsorptionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblAbsorptionUnit, resources.GetString("lblAbsorptionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblAbsorptionUnit, resources.GetString("lblAbsorptionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAbsorptionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAbsorptionUnit.HelpNavigator1"))));
        }

        #endregion
    }
}
