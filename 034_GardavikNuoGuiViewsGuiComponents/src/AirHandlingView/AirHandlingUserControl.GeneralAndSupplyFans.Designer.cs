namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    partial class AirHandlingUserControl
    {
        private void InitializeComponentPart2()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUserControl));
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            // 
            // lnk2OperatingTimesLibrary
            // 
            this.helpProvider1.SetHelpKeyword(this.lnk2OperatingTimesLibrary, resources.GetString("lnk2OperatingTimesLibrary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2OperatingTimesLibrary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lnk2OperatingTimesLibrary.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lnk2OperatingTimesLibrary, resources.GetString("lnk2OperatingTimesLibrary.HelpString"));
            this.lnk2OperatingTimesLibrary.Name = "lnk2OperatingTimesLibrary";
            this.helpProvider1.SetShowHelp(this.lnk2OperatingTimesLibrary, ((bool)(resources.GetObject("lnk2OperatingTimesLibrary.ShowHelp"))));
            // 
            // pnlTimeSchedule
            // 
            resources.ApplyResources(this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // pnlTimeSchedule.ClientArea
            // 
            resources.ApplyResources(this.pnlTimeSchedule.ClientArea, "pnlTimeSchedule.ClientArea");
            this.helpProvider1.SetHelpKeyword(this.pnlTimeSchedule.ClientArea, resources.GetString("pnlTimeSchedule.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlTimeSchedule.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlTimeSchedule.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlTimeSchedule.ClientArea, resources.GetString("pnlTimeSchedule.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule.ClientArea, ((bool)(resources.GetObject("pnlTimeSchedule.ClientArea.ShowHelp"))));
            this.tableLayoutPanelExtended1.SetColumnSpan(this.pnlTimeSchedule, 2);
            this.helpProvider1.SetHelpKeyword(this.pnlTimeSchedule, resources.GetString("pnlTimeSchedule.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlTimeSchedule, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlTimeSchedule.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlTimeSchedule, resources.GetString("pnlTimeSchedule.HelpString"));
            this.pnlTimeSchedule.Name = "pnlTimeSchedule";
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule, ((bool)(resources.GetObject("pnlTimeSchedule.ShowHelp"))));
            // 
            // egbMethodologyResidential
            // 
            resources.ApplyResources(this.egbMethodologyResidential, "egbMethodologyResidential");
            this.egbMethodologyResidential.Controls.Add(this.ultraExpandableGroupBoxPanel12);
            this.egbMethodologyResidential.ExpandedSize = new System.Drawing.Size(451, 164);
            this.egbMethodologyResidential.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbMethodologyResidential, resources.GetString("egbMethodologyResidential.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbMethodologyResidential, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbMethodologyResidential.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbMethodologyResidential, resources.GetString("egbMethodologyResidential.HelpString"));
            this.egbMethodologyResidential.Name = "egbMethodologyResidential";
            this.egbMethodologyResidential.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbMethodologyResidential, ((bool)(resources.GetObject("egbMethodologyResidential.ShowHelp"))));
            this.egbMethodologyResidential.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel12
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel12, "ultraExpandableGroupBoxPanel12");
            this.ultraExpandableGroupBoxPanel12.Controls.Add(this.tblMethodologyResidential);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel12, resources.GetString("ultraExpandableGroupBoxPanel12.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel12, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel12.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel12, resources.GetString("ultraExpandableGroupBoxPanel12.HelpString"));
            this.ultraExpandableGroupBoxPanel12.Name = "ultraExpandableGroupBoxPanel12";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel12, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel12.ShowHelp"))));
            // 
            // tblMethodologyResidential
            // 
            resources.ApplyResources(this.tblMethodologyResidential, "tblMethodologyResidential");
            this.tblMethodologyResidential.BackColor = System.Drawing.Color.Transparent;
            this.tblMethodologyResidential.Controls.Add(this.lblEquivalenceVentilationDescription, 1, 1);
            this.tblMethodologyResidential.Controls.Add(this.uneEquivalenceVentilationDescription, 2, 1);
            this.tblMethodologyResidential.Controls.Add(this.uneControlSystemCorrectionFactor, 2, 3);
            this.tblMethodologyResidential.Controls.Add(this.uneAirFlowFactor, 2, 2);
            this.tblMethodologyResidential.Controls.Add(this.chkHasEquivalenceVentilation, 0, 0);
            this.tblMethodologyResidential.Controls.Add(this.lblAirFlowFactor, 1, 2);
            this.tblMethodologyResidential.Controls.Add(this.lblAirFlowFactorUnit, 3, 2);
            this.tblMethodologyResidential.Controls.Add(this.lblControlSystemCorrectionFactor, 1, 3);
            this.tblMethodologyResidential.Controls.Add(this.lblControlSystemCorrectionFactorUnit, 3, 3);
            this.tblMethodologyResidential.Controls.Add(this.uneFlowRateReductionFactor, 2, 4);
            this.tblMethodologyResidential.Controls.Add(this.lblFlowRateReductionFactor, 1, 4);
            this.tblMethodologyResidential.Controls.Add(this.lblFlowRateReductionFactorUnit, 3, 4);
            this.helpProvider1.SetHelpKeyword(this.tblMethodologyResidential, resources.GetString("tblMethodologyResidential.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblMethodologyResidential, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMethodologyResidential.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblMethodologyResidential, resources.GetString("tblMethodologyResidential.HelpString"));
            this.tblMethodologyResidential.Name = "tblMethodologyResidential";
            this.helpProvider1.SetShowHelp(this.tblMethodologyResidential, ((bool)(resources.GetObject("tblMethodologyResidential.ShowHelp"))));
            // 
            // lblEquivalenceVentilationDescription
            // 
            resources.ApplyResources(this.lblEquivalenceVentilationDescription, "lblEquivalenceVentilationDescription");
            this.helpProvider1.SetHelpKeyword(this.lblEquivalenceVentilationDescription, resources.GetString("lblEquivalenceVentilationDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEquivalenceVentilationDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEquivalenceVentilationDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEquivalenceVentilationDescription, resources.GetString("lblEquivalenceVentilationDescription.HelpString"));
            this.lblEquivalenceVentilationDescription.Name = "lblEquivalenceVentilationDescription";
            this.helpProvider1.SetShowHelp(this.lblEquivalenceVentilationDescription, ((bool)(resources.GetObject("lblEquivalenceVentilationDescription.ShowHelp"))));
            // 
            // uneEquivalenceVentilationDescription
            // 
            resources.ApplyResources(this.uneEquivalenceVentilationDescription, "uneEquivalenceVentilationDescription");
            this.tblMethodologyResidential.SetColumnSpan(this.uneEquivalenceVentilationDescription, 2);
            this.helpProvider1.SetHelpKeyword(this.uneEquivalenceVentilationDescription, resources.GetString("uneEquivalenceVentilationDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEquivalenceVentilationDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEquivalenceVentilationDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneEquivalenceVentilationDescription, resources.GetString("uneEquivalenceVentilationDescription.HelpString"));
            this.uneEquivalenceVentilationDescription.Name = "uneEquivalenceVentilationDescription";
            this.helpProvider1.SetShowHelp(this.uneEquivalenceVentilationDescription, ((bool)(resources.GetObject("uneEquivalenceVentilationDescription.ShowHelp"))));
            // 
            // uneControlSystemCorrectionFactor
            // 
            resources.ApplyResources(this.uneControlSystemCorrectionFactor, "uneControlSystemCorrectionFactor");
            this.helpProvider1.SetHelpKeyword(this.uneControlSystemCorrectionFactor, resources.GetString("uneControlSystemCorrectionFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneControlSystemCorrectionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneControlSystemCorrectionFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneControlSystemCorrectionFactor, resources.GetString("uneControlSystemCorrectionFactor.HelpString"));
            this.uneControlSystemCorrectionFactor.MaskInput = "n.nn";
            this.uneControlSystemCorrectionFactor.MaxValue = 9.99D;
            this.uneControlSystemCorrectionFactor.MinValue = 0;
            this.uneControlSystemCorrectionFactor.Name = "uneControlSystemCorrectionFactor";
            this.uneControlSystemCorrectionFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneControlSystemCorrectionFactor.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneControlSystemCorrectionFactor, ((bool)(resources.GetObject("uneControlSystemCorrectionFactor.ShowHelp"))));
            this.uneControlSystemCorrectionFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneAirFlowFactor
            // 
            resources.ApplyResources(this.uneAirFlowFactor, "uneAirFlowFactor");
            this.helpProvider1.SetHelpKeyword(this.uneAirFlowFactor, resources.GetString("uneAirFlowFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAirFlowFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAirFlowFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneAirFlowFactor, resources.GetString("uneAirFlowFactor.HelpString"));
            this.uneAirFlowFactor.MaskInput = "n.nn";
            this.uneAirFlowFactor.MaxValue = 9.99D;
            this.uneAirFlowFactor.MinValue = 0;
            this.uneAirFlowFactor.Name = "uneAirFlowFactor";
            this.uneAirFlowFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAirFlowFactor.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAirFlowFactor, ((bool)(resources.GetObject("uneAirFlowFactor.ShowHelp"))));
            this.uneAirFlowFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // chkHasEquivalenceVentilation
            // 
            resources.ApplyResources(this.chkHasEquivalenceVentilation, "chkHasEquivalenceVentilation");
            this.tblMethodologyResidential.SetColumnSpan(this.chkHasEquivalenceVentilation, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHasEquivalenceVentilation, resources.GetString("chkHasEquivalenceVentilation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasEquivalenceVentilation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasEquivalenceVentilation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasEquivalenceVentilation, resources.GetString("chkHasEquivalenceVentilation.HelpString"));
            this.chkHasEquivalenceVentilation.Name = "chkHasEquivalenceVentilation";
            this.helpProvider1.SetShowHelp(this.chkHasEquivalenceVentilation, ((bool)(resources.GetObject("chkHasEquivalenceVentilation.ShowHelp"))));
            // 
            // lblAirFlowFactor
            // 
            resources.ApplyResources(this.lblAirFlowFactor, "lblAirFlowFactor");
            this.helpProvider1.SetHelpKeyword(this.lblAirFlowFactor, resources.GetString("lblAirFlowFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAirFlowFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAirFlowFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAirFlowFactor, resources.GetString("lblAirFlowFactor.HelpString"));
            this.lblAirFlowFactor.Name = "lblAirFlowFactor";
            this.helpProvider1.SetShowHelp(this.lblAirFlowFactor, ((bool)(resources.GetObject("lblAirFlowFactor.ShowHelp"))));
            // 
            // lblAirFlowFactorUnit
            // 
            resources.ApplyResources(this.lblAirFlowFactorUnit, "lblAirFlowFactorUnit");
            this.helpProvider1.SetHelpKeyword(this.lblAirFlowFactorUnit, resources.GetString("lblAirFlowFactorUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAirFlowFactorUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAirFlowFactorUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAirFlowFactorUnit, resources.GetString("lblAirFlowFactorUnit.HelpString"));
            this.lblAirFlowFactorUnit.Name = "lblAirFlowFactorUnit";
            this.helpProvider1.SetShowHelp(this.lblAirFlowFactorUnit, ((bool)(resources.GetObject("lblAirFlowFactorUnit.ShowHelp"))));
            // 
            // lblControlSystemCorrectionFactor
            // 
            resources.ApplyResources(this.lblControlSystemCorrectionFactor, "lblControlSystemCorrectionFactor");
            this.helpProvider1.SetHelpKeyword(this.lblControlSystemCorrectionFactor, resources.GetString("lblControlSystemCorrectionFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblControlSystemCorrectionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblControlSystemCorrectionFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblControlSystemCorrectionFactor, resources.GetString("lblControlSystemCorrectionFactor.HelpString"));
            this.lblControlSystemCorrectionFactor.Name = "lblControlSystemCorrectionFactor";
            this.helpProvider1.SetShowHelp(this.lblControlSystemCorrectionFactor, ((bool)(resources.GetObject("lblControlSystemCorrectionFactor.ShowHelp"))));
            // 
            // lblControlSystemCorrectionFactorUnit
            // 
            resources.ApplyResources(this.lblControlSystemCorrectionFactorUnit, "lblControlSystemCorrectionFactorUnit");
            this.helpProvider1.SetHelpKeyword(this.lblControlSystemCorrectionFactorUnit, resources.GetString("lblControlSystemCorrectionFactorUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblControlSystemCorrectionFactorUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblControlSystemCorrectionFactorUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblControlSystemCorrectionFactorUnit, resources.GetString("lblControlSystemCorrectionFactorUnit.HelpString"));
            this.lblControlSystemCorrectionFactorUnit.Name = "lblControlSystemCorrectionFactorUnit";
            this.helpProvider1.SetShowHelp(this.lblControlSystemCorrectionFactorUnit, ((bool)(resources.GetObject("lblControlSystemCorrectionFactorUnit.ShowHelp"))));
            // 
            // uneFlowRateReductionFactor
            // 
            resources.ApplyResources(this.uneFlowRateReductionFactor, "uneFlowRateReductionFactor");
            this.helpProvider1.SetHelpKeyword(this.uneFlowRateReductionFactor, resources.GetString("uneFlowRateReductionFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFlowRateReductionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFlowRateReductionFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneFlowRateReductionFactor, resources.GetString("uneFlowRateReductionFactor.HelpString"));
            this.uneFlowRateReductionFactor.MaskInput = "n.nnn";
            this.uneFlowRateReductionFactor.MaxValue = 1D;
            this.uneFlowRateReductionFactor.MinValue = 0;
            this.uneFlowRateReductionFactor.Name = "uneFlowRateReductionFactor";
            this.uneFlowRateReductionFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFlowRateReductionFactor.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFlowRateReductionFactor, ((bool)(resources.GetObject("uneFlowRateReductionFactor.ShowHelp"))));
            this.uneFlowRateReductionFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblFlowRateReductionFactor
            // 
            resources.ApplyResources(this.lblFlowRateReductionFactor, "lblFlowRateReductionFactor");
            this.helpProvider1.SetHelpKeyword(this.lblFlowRateReductionFactor, resources.GetString("lblFlowRateReductionFactor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFlowRateReductionFactor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowRateReductionFactor.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowRateReductionFactor, resources.GetString("lblFlowRateReductionFactor.HelpString"));
            this.lblFlowRateReductionFactor.Name = "lblFlowRateReductionFactor";
            this.helpProvider1.SetShowHelp(this.lblFlowRateReductionFactor, ((bool)(resources.GetObject("lblFlowRateReductionFactor.ShowHelp"))));
            // 
            // lblFlowRateReductionFactorUnit
            // 
            resources.ApplyResources(this.lblFlowRateReductionFactorUnit, "lblFlowRateReductionFactorUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFlowRateReductionFactorUnit, resources.GetString("lblFlowRateReductionFactorUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblFlowRateReductionFactorUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowRateReductionFactorUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowRateReductionFactorUnit, resources.GetString("lblFlowRateReductionFactorUnit.HelpString"));
            this.lblFlowRateReductionFactorUnit.Name = "lblFlowRateReductionFactorUnit";
            this.helpProvider1.SetShowHelp(this.lblFlowRateReductionFactorUnit, ((bool)(resources.GetObject("lblFlowRateReductionFactorUnit.ShowHelp"))));
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.tblMain.SetColumnSpan(this.egbDescription, 2);
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel5);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(981, 160);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblDescription);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel5.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel5, resources.GetString("ultraExpandableGroupBoxPanel5.HelpString"));
            this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
            this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
            this.tblDescription.Controls.Add(this.lblVentilationSystem, 0, 3);
            this.tblDescription.Controls.Add(this.lblVentilationSystemType, 1, 3);
            this.tblDescription.Controls.Add(this.lblVentilationControl, 0, 4);
            this.tblDescription.Controls.Add(this.lblVentilationControlType, 1, 4);
            this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.tblDescription.SetColumnSpan(this.txtName, 2);
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.tblDescription.SetColumnSpan(this.txtDescription, 2);
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // colVisualisation
            // 
            resources.ApplyResources(this.colVisualisation, "colVisualisation");
            this.colVisualisation.Color = System.Drawing.Color.White;
            this.tblDescription.SetColumnSpan(this.colVisualisation, 2);
            this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
            this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.colVisualisation, resources.GetString("colVisualisation.HelpString"));
            this.colVisualisation.Name = "colVisualisation";
            this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
            this.helpProvider1.SetHelpKeyword(this.lblVisualisation, resources.GetString("lblVisualisation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVisualisation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVisualisation, resources.GetString("lblVisualisation.HelpString"));
            this.lblVisualisation.Name = "lblVisualisation";
            this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
            // 
            // lblVentilationSystem
            // 
            resources.ApplyResources(this.lblVentilationSystem, "lblVentilationSystem");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationSystem, resources.GetString("lblVentilationSystem.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationSystem, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationSystem.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationSystem, resources.GetString("lblVentilationSystem.HelpString"));
            this.lblVentilationSystem.Name = "lblVentilationSystem";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystem, ((bool)(resources.GetObject("lblVentilationSystem.ShowHelp"))));
            // 
            // lblVentilationSystemType
            // 
            resources.ApplyResources(this.lblVentilationSystemType, "lblVentilationSystemType");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationSystemType, resources.GetString("lblVentilationSystemType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationSystemType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationSystemType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationSystemType, resources.GetString("lblVentilationSystemType.HelpString"));
            this.lblVentilationSystemType.Name = "lblVentilationSystemType";
            this.helpProvider1.SetShowHelp(this.lblVentilationSystemType, ((bool)(resources.GetObject("lblVentilationSystemType.ShowHelp"))));
            // 
            // lblVentilationControl
            // 
            resources.ApplyResources(this.lblVentilationControl, "lblVentilationControl");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationControl, resources.GetString("lblVentilationControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationControl, resources.GetString("lblVentilationControl.HelpString"));
            this.lblVentilationControl.Name = "lblVentilationControl";
            this.helpProvider1.SetShowHelp(this.lblVentilationControl, ((bool)(resources.GetObject("lblVentilationControl.ShowHelp"))));
            // 
            // lblVentilationControlType
            // 
            resources.ApplyResources(this.lblVentilationControlType, "lblVentilationControlType");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationControlType, resources.GetString("lblVentilationControlType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationControlType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationControlType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationControlType, resources.GetString("lblVentilationControlType.HelpString"));
            this.lblVentilationControlType.Name = "lblVentilationControlType";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlType, ((bool)(resources.GetObject("lblVentilationControlType.ShowHelp"))));
            // 
            // egbSupplyFans
            // 
            resources.ApplyResources(this.egbSupplyFans, "egbSupplyFans");
            this.egbSupplyFans.Controls.Add(this.ultraExpandableGroupBoxPanel6);
            this.egbSupplyFans.ExpandedSize = new System.Drawing.Size(524, 260);
            this.egbSupplyFans.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbSupplyFans, resources.GetString("egbSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbSupplyFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbSupplyFans, resources.GetString("egbSupplyFans.HelpString"));
            this.egbSupplyFans.Name = "egbSupplyFans";
            this.egbSupplyFans.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbSupplyFans, ((bool)(resources.GetObject("egbSupplyFans.ShowHelp"))));
            this.egbSupplyFans.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            this.ultraExpandableGroupBoxPanel6.Controls.Add(this.tblSupplyFans);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel6, resources.GetString("ultraExpandableGroupBoxPanel6.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel6.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel6, resources.GetString("ultraExpandableGroupBoxPanel6.HelpString"));
            this.ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel6, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"))));
            // 
            // tblSupplyFans
            // 
            resources.ApplyResources(this.tblSupplyFans, "tblSupplyFans");
            this.tblSupplyFans.BackColor = System.Drawing.Color.Transparent;
            this.tblSupplyFans.Controls.Add(this.lblNaturalSupplyC, 0, 3);
            this.tblSupplyFans.Controls.Add(this.chkSupplyFans, 0, 0);
            this.tblSupplyFans.Controls.Add(this.lblNaturalSupplyA, 0, 1);
            this.tblSupplyFans.Controls.Add(this.lblVentilationControlTypeForNaturalSupplySystemA, 1, 2);
            this.tblSupplyFans.Controls.Add(this.cmbVentilationControlTypeForNaturalSupplySystemA, 2, 2);
            this.tblSupplyFans.Controls.Add(this.lblVentilationControlTypeForNaturalSupplySystemC, 1, 4);
            this.tblSupplyFans.Controls.Add(this.cmbVentilationControlTypeForNaturalSupplySystemC, 2, 4);
            this.tblSupplyFans.Controls.Add(this.lblSupplyFans, 0, 5);
            this.tblSupplyFans.Controls.Add(this.lblSupplyNumberOfFans, 1, 6);
            this.tblSupplyFans.Controls.Add(this.uneSupplyNumberOfFans, 2, 6);
            this.tblSupplyFans.Controls.Add(this.lblSupplyNumberOfFansUnit, 3, 6);
            this.tblSupplyFans.Controls.Add(this.lblSupplyPower, 1, 7);
            this.tblSupplyFans.Controls.Add(this.uneSupplyPower, 2, 7);
            this.tblSupplyFans.Controls.Add(this.lblSupplyPowerUnit, 3, 7);
            this.tblSupplyFans.Controls.Add(this.lblSupplyHasDefaultAirTemperatureRise, 1, 8);
            this.tblSupplyFans.Controls.Add(this.cmbSupplyHasDefaultAirTemperatureRise, 2, 8);
            this.tblSupplyFans.Controls.Add(this.uneSupplyAirTemperatureRise, 4, 8);
            this.tblSupplyFans.Controls.Add(this.lblSupplyAirTemperatureRiseUnit, 5, 8);
            this.helpProvider1.SetHelpKeyword(this.tblSupplyFans, resources.GetString("tblSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblSupplyFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblSupplyFans, resources.GetString("tblSupplyFans.HelpString"));
            this.tblSupplyFans.Name = "tblSupplyFans";
            this.helpProvider1.SetShowHelp(this.tblSupplyFans, ((bool)(resources.GetObject("tblSupplyFans.ShowHelp"))));
            // 
            // lblNaturalSupplyC
            // 
            resources.ApplyResources(this.lblNaturalSupplyC, "lblNaturalSupplyC");
            this.tblSupplyFans.SetColumnSpan(this.lblNaturalSupplyC, 5);
            this.helpProvider1.SetHelpKeyword(this.lblNaturalSupplyC, resources.GetString("lblNaturalSupplyC.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNaturalSupplyC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNaturalSupplyC.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNaturalSupplyC, resources.GetString("lblNaturalSupplyC.HelpString"));
            this.lblNaturalSupplyC.Name = "lblNaturalSupplyC";
            this.helpProvider1.SetShowHelp(this.lblNaturalSupplyC, ((bool)(resources.GetObject("lblNaturalSupplyC.ShowHelp"))));
            // 
            // chkSupplyFans
            // 
            resources.ApplyResources(this.chkSupplyFans, "chkSupplyFans");
            this.tblSupplyFans.SetColumnSpan(this.chkSupplyFans, 4);
            this.helpProvider1.SetHelpKeyword(this.chkSupplyFans, resources.GetString("chkSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkSupplyFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkSupplyFans, resources.GetString("chkSupplyFans.HelpString"));
            this.chkSupplyFans.Name = "chkSupplyFans";
            this.helpProvider1.SetShowHelp(this.chkSupplyFans, ((bool)(resources.GetObject("chkSupplyFans.ShowHelp"))));
            // 
            // lblNaturalSupplyA
            // 
            resources.ApplyResources(this.lblNaturalSupplyA, "lblNaturalSupplyA");
            this.tblSupplyFans.SetColumnSpan(this.lblNaturalSupplyA, 5);
            this.helpProvider1.SetHelpKeyword(this.lblNaturalSupplyA, resources.GetString("lblNaturalSupplyA.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNaturalSupplyA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNaturalSupplyA.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNaturalSupplyA, resources.GetString("lblNaturalSupplyA.HelpString"));
            this.lblNaturalSupplyA.Name = "lblNaturalSupplyA";
            this.helpProvider1.SetShowHelp(this.lblNaturalSupplyA, ((bool)(resources.GetObject("lblNaturalSupplyA.ShowHelp"))));
            // 
            // lblVentilationControlTypeForNaturalSupplySystemA
            // 
            resources.ApplyResources(this.lblVentilationControlTypeForNaturalSupplySystemA, "lblVentilationControlTypeForNaturalSupplySystemA");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationControlTypeForNaturalSupplySystemA, resources.GetString("lblVentilationControlTypeForNaturalSupplySystemA.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationControlTypeForNaturalSupplySystemA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemA.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationControlTypeForNaturalSupplySystemA, resources.GetString("lblVentilationControlTypeForNaturalSupplySystemA.HelpString"));
            this.lblVentilationControlTypeForNaturalSupplySystemA.Name = "lblVentilationControlTypeForNaturalSupplySystemA";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlTypeForNaturalSupplySystemA, ((bool)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemA.ShowHelp"))));
            // 
            // cmbVentilationControlTypeForNaturalSupplySystemA
            // 
            resources.ApplyResources(this.cmbVentilationControlTypeForNaturalSupplySystemA, "cmbVentilationControlTypeForNaturalSupplySystemA");
            this.tblSupplyFans.SetColumnSpan(this.cmbVentilationControlTypeForNaturalSupplySystemA, 4);
            this.cmbVentilationControlTypeForNaturalSupplySystemA.DropDownListWidth = -1;
            this.cmbVentilationControlTypeForNaturalSupplySystemA.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationControlTypeForNaturalSupplySystemA, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemA.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationControlTypeForNaturalSupplySystemA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemA.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbVentilationControlTypeForNaturalSupplySystemA, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemA.HelpString"));
            this.cmbVentilationControlTypeForNaturalSupplySystemA.Name = "cmbVentilationControlTypeForNaturalSupplySystemA";
            this.helpProvider1.SetShowHelp(this.cmbVentilationControlTypeForNaturalSupplySystemA, ((bool)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemA.ShowHelp"))));
            // 
            // lblVentilationControlTypeForNaturalSupplySystemC
            // 
            resources.ApplyResources(this.lblVentilationControlTypeForNaturalSupplySystemC, "lblVentilationControlTypeForNaturalSupplySystemC");
            this.helpProvider1.SetHelpKeyword(this.lblVentilationControlTypeForNaturalSupplySystemC, resources.GetString("lblVentilationControlTypeForNaturalSupplySystemC.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblVentilationControlTypeForNaturalSupplySystemC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemC.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblVentilationControlTypeForNaturalSupplySystemC, resources.GetString("lblVentilationControlTypeForNaturalSupplySystemC.HelpString"));
            this.lblVentilationControlTypeForNaturalSupplySystemC.Name = "lblVentilationControlTypeForNaturalSupplySystemC";
            this.helpProvider1.SetShowHelp(this.lblVentilationControlTypeForNaturalSupplySystemC, ((bool)(resources.GetObject("lblVentilationControlTypeForNaturalSupplySystemC.ShowHelp"))));
            // 
            // cmbVentilationControlTypeForNaturalSupplySystemC
            // 
            resources.ApplyResources(this.cmbVentilationControlTypeForNaturalSupplySystemC, "cmbVentilationControlTypeForNaturalSupplySystemC");
            this.tblSupplyFans.SetColumnSpan(this.cmbVentilationControlTypeForNaturalSupplySystemC, 4);
            this.cmbVentilationControlTypeForNaturalSupplySystemC.DropDownListWidth = -1;
            this.cmbVentilationControlTypeForNaturalSupplySystemC.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbVentilationControlTypeForNaturalSupplySystemC, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemC.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbVentilationControlTypeForNaturalSupplySystemC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemC.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbVentilationControlTypeForNaturalSupplySystemC, resources.GetString("cmbVentilationControlTypeForNaturalSupplySystemC.HelpString"));
            this.cmbVentilationControlTypeForNaturalSupplySystemC.Name = "cmbVentilationControlTypeForNaturalSupplySystemC";
            this.helpProvider1.SetShowHelp(this.cmbVentilationControlTypeForNaturalSupplySystemC, ((bool)(resources.GetObject("cmbVentilationControlTypeForNaturalSupplySystemC.ShowHelp"))));
            // 
            // lblSupplyFans
            // 
            resources.ApplyResources(this.lblSupplyFans, "lblSupplyFans");
            this.tblSupplyFans.SetColumnSpan(this.lblSupplyFans, 5);
            this.helpProvider1.SetHelpKeyword(this.lblSupplyFans, resources.GetString("lblSupplyFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyFans, resources.GetString("lblSupplyFans.HelpString"));
            this.lblSupplyFans.Name = "lblSupplyFans";
            this.helpProvider1.SetShowHelp(this.lblSupplyFans, ((bool)(resources.GetObject("lblSupplyFans.ShowHelp"))));
            // 
            // lblSupplyNumberOfFans
            // 
            resources.ApplyResources(this.lblSupplyNumberOfFans, "lblSupplyNumberOfFans");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyNumberOfFans, resources.GetString("lblSupplyNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyNumberOfFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyNumberOfFans, resources.GetString("lblSupplyNumberOfFans.HelpString"));
            this.lblSupplyNumberOfFans.Name = "lblSupplyNumberOfFans";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumberOfFans, ((bool)(resources.GetObject("lblSupplyNumberOfFans.ShowHelp"))));
            // 
            // uneSupplyNumberOfFans
            // 
            resources.ApplyResources(this.uneSupplyNumberOfFans, "uneSupplyNumberOfFans");
            this.helpProvider1.SetHelpKeyword(this.uneSupplyNumberOfFans, resources.GetString("uneSupplyNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyNumberOfFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSupplyNumberOfFans, resources.GetString("uneSupplyNumberOfFans.HelpString"));
            this.uneSupplyNumberOfFans.MaskInput = "nnn";
            this.uneSupplyNumberOfFans.MaxValue = 999;
            this.uneSupplyNumberOfFans.MinValue = 0;
            this.uneSupplyNumberOfFans.Name = "uneSupplyNumberOfFans";
            this.uneSupplyNumberOfFans.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyNumberOfFans, ((bool)(resources.GetObject("uneSupplyNumberOfFans.ShowHelp"))));
            this.uneSupplyNumberOfFans.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSupplyNumberOfFansUnit
            // 
            resources.ApplyResources(this.lblSupplyNumberOfFansUnit, "lblSupplyNumberOfFansUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyNumberOfFansUnit, resources.GetString("lblSupplyNumberOfFansUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyNumberOfFansUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyNumberOfFansUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyNumberOfFansUnit, resources.GetString("lblSupplyNumberOfFansUnit.HelpString"));
            this.lblSupplyNumberOfFansUnit.Name = "lblSupplyNumberOfFansUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumberOfFansUnit, ((bool)(resources.GetObject("lblSupplyNumberOfFansUnit.ShowHelp"))));
            // 
            // lblSupplyPower
            // 
            resources.ApplyResources(this.lblSupplyPower, "lblSupplyPower");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyPower, resources.GetString("lblSupplyPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyPower, resources.GetString("lblSupplyPower.HelpString"));
            this.lblSupplyPower.Name = "lblSupplyPower";
            this.helpProvider1.SetShowHelp(this.lblSupplyPower, ((bool)(resources.GetObject("lblSupplyPower.ShowHelp"))));
            // 
            // uneSupplyPower
            // 
            resources.ApplyResources(this.uneSupplyPower, "uneSupplyPower");
            this.helpProvider1.SetHelpKeyword(this.uneSupplyPower, resources.GetString("uneSupplyPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSupplyPower, resources.GetString("uneSupplyPower.HelpString"));
            this.uneSupplyPower.MaskInput = "nnnnn";
            this.uneSupplyPower.MaxValue = 99999D;
            this.uneSupplyPower.MinValue = 0;
            this.uneSupplyPower.Name = "uneSupplyPower";
            this.uneSupplyPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyPower, ((bool)(resources.GetObject("uneSupplyPower.ShowHelp"))));
            this.uneSupplyPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblSupplyPowerUnit
            // 
            resources.ApplyResources(this.lblSupplyPowerUnit, "lblSupplyPowerUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyPowerUnit, resources.GetString("lblSupplyPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyPowerUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyPowerUnit, resources.GetString("lblSupplyPowerUnit.HelpString"));
            this.lblSupplyPowerUnit.Name = "lblSupplyPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyPowerUnit, ((bool)(resources.GetObject("lblSupplyPowerUnit.ShowHelp"))));
            // 
            // lblSupplyHasDefaultAirTemperatureRise
            // 
            resources.ApplyResources(this.lblSupplyHasDefaultAirTemperatureRise, "lblSupplyHasDefaultAirTemperatureRise");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyHasDefaultAirTemperatureRise, resources.GetString("lblSupplyHasDefaultAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyHasDefaultAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyHasDefaultAirTemperatureRise, resources.GetString("lblSupplyHasDefaultAirTemperatureRise.HelpString"));
            this.lblSupplyHasDefaultAirTemperatureRise.Name = "lblSupplyHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.lblSupplyHasDefaultAirTemperatureRise, ((bool)(resources.GetObject("lblSupplyHasDefaultAirTemperatureRise.ShowHelp"))));
            // 
            // cmbSupplyHasDefaultAirTemperatureRise
            // 
            resources.ApplyResources(this.cmbSupplyHasDefaultAirTemperatureRise, "cmbSupplyHasDefaultAirTemperatureRise");
            this.tblSupplyFans.SetColumnSpan(this.cmbSupplyHasDefaultAirTemperatureRise, 2);
            this.cmbSupplyHasDefaultAirTemperatureRise.DropDownListWidth = -1;
            this.cmbSupplyHasDefaultAirTemperatureRise.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSupplyHasDefaultAirTemperatureRise, resources.GetString("cmbSupplyHasDefaultAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSupplyHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSupplyHasDefaultAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbSupplyHasDefaultAirTemperatureRise, resources.GetString("cmbSupplyHasDefaultAirTemperatureRise.HelpString"));
            valueListItem9.DataValue = true;
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            valueListItem10.DataValue = false;
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            this.cmbSupplyHasDefaultAirTemperatureRise.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem9,
            valueListItem10});
            this.cmbSupplyHasDefaultAirTemperatureRise.Name = "cmbSupplyHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.cmbSupplyHasDefaultAirTemperatureRise, ((bool)(resources.GetObject("cmbSupplyHasDefaultAirTemperatureRise.ShowHelp"))));
            // 
            // uneSupplyAirTemperatureRise
            // 
            resources.ApplyResources(this.uneSupplyAirTemperatureRise, "uneSupplyAirTemperatureRise");
            this.helpProvider1.SetHelpKeyword(this.uneSupplyAirTemperatureRise, resources.GetString("uneSupplyAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSupplyAirTemperatureRise, resources.GetString("uneSupplyAirTemperatureRise.HelpString"));
            this.uneSupplyAirTemperatureRise.MaskInput = "n.n";
            this.uneSupplyAirTemperatureRise.MaxValue = 4;
        }
    }
}
