namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
    partial class AirHandlingUnitUserControl
    {
        /// <summary>
        /// Part 2 of the initialization of the components of the control.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(
                typeof(AirHandlingUnitUserControl));

            #region ConfigureComboLists

            var itemYesS1 = new Infragistics.Win.ValueListItem();
            var itemNoS1 = new Infragistics.Win.ValueListItem();
            var itemYesREx = new Infragistics.Win.ValueListItem();
            var itemNoREx = new Infragistics.Win.ValueListItem();
            var itemYesHC = new Infragistics.Win.ValueListItem();
            var itemNoHC = new Infragistics.Win.ValueListItem();
            var itemYesHcSpec = new Infragistics.Win.ValueListItem();
            var itemNoHcSpec = new Infragistics.Win.ValueListItem();

            #endregion

            #region ConfigureSupplyFans

            this.helpProvider1.SetShowHelp(this.lblSupplyHasDefaultAirTemperatureRise, ((bool)(resourceManager.GetObject("lblSupplyHasDefaultAirTemper" +
                "atureRise.ShowHelp"))));
            tblSupplyFans.SetColumnSpan(this.cmbSupplyHasDefaultAirTemperatureRise, 2);
            this.cmbSupplyHasDefaultAirTemperatureRise.DropDownListWidth = -1;
            this.cmbSupplyHasDefaultAirTemperatureRise.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSupplyHasDefaultAirTemperatureRise, resourceManager.GetString("cmbSupplyHasDefaultAirTemperatureRise"
                                                                                                                    + ".HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSupplyHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbSupplyHasDefaultAirTemperatureRise.Hel" +
                                                                                                               "pNavigator"))));

            itemYesS1.DataValue = true;
            resourceManager.ApplyResources(itemYesS1, "valueListItem5");
            ((Infragistics.Shared.SubObjectBase)(itemYesS1)).ForceApplyResources = "";

            itemNoS1.DataValue = false;
            resourceManager.ApplyResources(itemNoS1, "valueListItem6");
            ((Infragistics.Shared.SubObjectBase)(itemNoS1)).ForceApplyResources = "";

            this.cmbSupplyHasDefaultAirTemperatureRise.Items.AddRange(new[] { itemYesS1, itemNoS1 });
            resourceManager.ApplyResources(this.cmbSupplyHasDefaultAirTemperatureRise, "cmbSupplyHasDefaultAirTemperatureRise");
            this.cmbSupplyHasDefaultAirTemperatureRise.Name = "cmbSupplyHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.cmbSupplyHasDefaultAirTemperatureRise, ((bool)(resourceManager.GetObject("cmbSupplyHasDefaultAirTemperatureR" +
                "ise.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneSupplyAirTemperatureRise, resourceManager.GetString("uneSupplyAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneSupplyAirTemperatureRise.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneSupplyAirTemperatureRise, "uneSupplyAirTemperatureRise");
            this.uneSupplyAirTemperatureRise.MaskInput = "n.n";
            this.uneSupplyAirTemperatureRise.MaxValue = 4;
            this.uneSupplyAirTemperatureRise.MinValue = 0;
            this.uneSupplyAirTemperatureRise.Name = "uneSupplyAirTemperatureRise";
            this.uneSupplyAirTemperatureRise.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyAirTemperatureRise.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyAirTemperatureRise, ((bool)(resourceManager.GetObject("uneSupplyAirTemperatureRise.ShowHelp"))));
            this.uneSupplyAirTemperatureRise.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblSupplyAirTemperatureRiseUnit, "lblSupplyAirTemperatureRiseUnit");
            this.lblSupplyAirTemperatureRiseUnit.Name = "lblSupplyAirTemperatureRiseUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyAirTemperatureRiseUnit, ((bool)(resourceManager.GetObject("lblSupplyAirTemperatureRiseUnit.ShowHelp"))));
            #endregion

            #region ConfigureExhaustFans

            this.egbExhaustFans.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            this.egbExhaustFans.ExpandedSize = new System.Drawing.Size(534, 232);
            this.egbExhaustFans.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Image;
            this.egbExhaustFans.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbExhaustFans, resourceManager.GetString("egbExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbExhaustFans, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("egbExhaustFans.HelpNavigator"))));
            resourceManager.ApplyResources(this.egbExhaustFans, "egbExhaustFans");
            this.egbExhaustFans.Name = "egbExhaustFans";
            this.egbExhaustFans.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbExhaustFans, ((bool)(resourceManager.GetObject("egbExhaustFans.ShowHelp"))));
            this.egbExhaustFans.TabStop = false;
            this.egbExhaustFans.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2010;

            resourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tblExhaustFans);
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel9, ((bool)(resourceManager.GetObject("ultraExpandableGroupBoxPanel9.ShowHelp"))));
            resourceManager.ApplyResources(this.tblExhaustFans, "tblExhaustFans");
            this.tblExhaustFans.BackColor = System.Drawing.Color.Transparent;
            this.tblExhaustFans.Controls.Add(this.chkExhaustFans, 0, 0);
            this.tblExhaustFans.Controls.Add(this.lblDescriptionExhaustFans, 1, 1);
            this.tblExhaustFans.Controls.Add(this.chkHasLocalExhaust, 1, 2);
            this.tblExhaustFans.Controls.Add(this.lblExhaustFans, 0, 3);
            this.tblExhaustFans.Controls.Add(this.lblExhaustNumberOfFans, 1, 4);
            this.tblExhaustFans.Controls.Add(this.uneExhaustNumberOfFans, 2, 4);
            this.tblExhaustFans.Controls.Add(this.lblExhaustNumberOfFansUnit, 3, 4);
            this.tblExhaustFans.Controls.Add(this.lblExhaustPower, 1, 5);
            this.tblExhaustFans.Controls.Add(this.uneExhaustPower, 2, 5);
            this.tblExhaustFans.Controls.Add(this.lblExhaustPowerUnit, 3, 5);
            this.tblExhaustFans.Controls.Add(this.lblExhaustHasDefaultAirTemperatureRise, 1, 6);
            this.tblExhaustFans.Controls.Add(this.cmbExhaustHasDefaultAirTemperatureRise, 2, 6);
            this.tblExhaustFans.Controls.Add(this.uneExhaustAirTemperatureRise, 4, 6);
            this.tblExhaustFans.Controls.Add(this.lblExhaustAirTemperatureRiseUnit, 5, 6);
            this.tblExhaustFans.Name = "tblExhaustFans";
            this.helpProvider1.SetShowHelp(this.tblExhaustFans, ((bool)(resourceManager.GetObject("tblExhaustFans.ShowHelp"))));

            resourceManager.ApplyResources(this.chkExhaustFans, "chkExhaustFans");
            tblExhaustFans.SetColumnSpan(this.chkExhaustFans, 4);
            this.helpProvider1.SetHelpKeyword(this.chkExhaustFans, resourceManager.GetString("chkExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkExhaustFans, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("chkExhaustFans.HelpNavigator"))));
            this.chkExhaustFans.Name = "chkExhaustFans";
            this.helpProvider1.SetShowHelp(this.chkExhaustFans, ((bool)(resourceManager.GetObject("chkExhaustFans.ShowHelp"))));
            resourceManager.ApplyResources(this.lblDescriptionExhaustFans, "lblDescriptionExhaustFans");
            tblExhaustFans.SetColumnSpan(this.lblDescriptionExhaustFans, 5);
            this.lblDescriptionExhaustFans.Name = "lblDescriptionExhaustFans";
            this.helpProvider1.SetShowHelp(this.lblDescriptionExhaustFans, ((bool)(resourceManager.GetObject("lblDescriptionExhaustFans.ShowHelp"))));
            resourceManager.ApplyResources(this.chkHasLocalExhaust, "chkHasLocalExhaust");
            tblExhaustFans.SetColumnSpan(this.chkHasLocalExhaust, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHasLocalExhaust, resourceManager.GetString("chkHasLocalExhaust.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasLocalExhaust, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("chkHasLocalExhaust.HelpNavigator"))));
            this.chkHasLocalExhaust.Name = "chkHasLocalExhaust";
            this.helpProvider1.SetShowHelp(this.chkHasLocalExhaust, ((bool)(resourceManager.GetObject("chkHasLocalExhaust.ShowHelp"))));
            resourceManager.ApplyResources(this.lblExhaustFans, "lblExhaustFans");
            tblExhaustFans.SetColumnSpan(this.lblExhaustFans, 5);
            this.lblExhaustFans.Name = "lblExhaustFans";
            this.helpProvider1.SetShowHelp(this.lblExhaustFans, ((bool)(resourceManager.GetObject("lblExhaustFans.ShowHelp"))));
            resourceManager.ApplyResources(this.lblExhaustNumberOfFans, "lblExhaustNumberOfFans");
            this.lblExhaustNumberOfFans.Name = "lblExhaustNumberOfFans";
            this.helpProvider1.SetShowHelp(this.lblExhaustNumberOfFans, ((bool)(resourceManager.GetObject("lblExhaustNumberOfFans.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneExhaustNumberOfFans, resourceManager.GetString("uneExhaustNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneExhaustNumberOfFans.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneExhaustNumberOfFans, "uneExhaustNumberOfFans");
            this.uneExhaustNumberOfFans.MaskInput = "n";
            this.uneExhaustNumberOfFans.MaxValue = 9;
            this.uneExhaustNumberOfFans.MinValue = 0;
            this.uneExhaustNumberOfFans.Name = "uneExhaustNumberOfFans";
            this.uneExhaustNumberOfFans.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustNumberOfFans, ((bool)(resourceManager.GetObject("uneExhaustNumberOfFans.ShowHelp"))));
            this.uneExhaustNumberOfFans.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblExhaustNumberOfFansUnit, "lblExhaustNumberOfFansUnit");
            this.lblExhaustNumberOfFansUnit.Name = "lblExhaustNumberOfFansUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustNumberOfFansUnit, ((bool)(resourceManager.GetObject("lblExhaustNumberOfFansUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblExhaustPower, "lblExhaustPower");
            this.lblExhaustPower.Name = "lblExhaustPower";
            this.helpProvider1.SetShowHelp(this.lblExhaustPower, ((bool)(resourceManager.GetObject("lblExhaustPower.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneExhaustPower, resourceManager.GetString("uneExhaustPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustPower, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneExhaustPower.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneExhaustPower, "uneExhaustPower");
            this.uneExhaustPower.MaskInput = "nnnnn";
            this.uneExhaustPower.MaxValue = 99999d;
            this.uneExhaustPower.MinValue = 0;
            this.uneExhaustPower.Name = "uneExhaustPower";
            this.uneExhaustPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExhaustPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustPower, ((bool)(resourceManager.GetObject("uneExhaustPower.ShowHelp"))));
            this.uneExhaustPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblExhaustPowerUnit, "lblExhaustPowerUnit");
            this.lblExhaustPowerUnit.Name = "lblExhaustPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustPowerUnit, ((bool)(resourceManager.GetObject("lblExhaustPowerUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblExhaustHasDefaultAirTemperatureRise, "lblExhaustHasDefaultAirTemperatureRise");
            this.lblExhaustHasDefaultAirTemperatureRise.Name = "lblExhaustHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.lblExhaustHasDefaultAirTemperatureRise, ((bool)(resourceManager.GetObject("lblExhaustHasDefaultAirTemperatur" +
                "eRise.ShowHelp"))));
            tblExhaustFans.SetColumnSpan(this.cmbExhaustHasDefaultAirTemperatureRise, 2);
            this.cmbExhaustHasDefaultAirTemperatureRise.DropDownListWidth = -1;
            this.cmbExhaustHasDefaultAirTemperatureRise.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbExhaustHasDefaultAirTemperatureRise, resourceManager.GetString("cmbExhaustHasDefaultAirTemperatureRise" +
                    ".HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbExhaustHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbExhaustHasDefaultAirTemperatureRise.Hel" +
                    "pNavigator"))));

            itemYesREx.DataValue = true;
            resourceManager.ApplyResources(itemYesREx, "valueListItem1");
            ((Infragistics.Shared.SubObjectBase)(itemYesREx)).ForceApplyResources = "";

            itemNoREx.DataValue = false;
            resourceManager.ApplyResources(itemNoREx, "valueListItem2");
            ((Infragistics.Shared.SubObjectBase)(itemNoREx)).ForceApplyResources = "";

            this.cmbExhaustHasDefaultAirTemperatureRise.Items.AddRange(new[] { itemYesREx, itemNoREx });
            resourceManager.ApplyResources(this.cmbExhaustHasDefaultAirTemperatureRise, "cmbExhaustHasDefaultAirTemperatureRise");
            this.cmbExhaustHasDefaultAirTemperatureRise.Name = "cmbExhaustHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.cmbExhaustHasDefaultAirTemperatureRise, ((bool)(resourceManager.GetObject("cmbExhaustHasDefaultAirTemperatu" +
                "reRise.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneExhaustAirTemperatureRise, resourceManager.GetString("uneExhaustAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneExhaustAirTemperatureRise.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneExhaustAirTemperatureRise, "uneExhaustAirTemperatureRise");
            this.uneExhaustAirTemperatureRise.MaskInput = "n.n";
            this.uneExhaustAirTemperatureRise.MaxValue = 4;
            this.uneExhaustAirTemperatureRise.MinValue = 0;
            this.uneExhaustAirTemperatureRise.Name = "uneExhaustAirTemperatureRise";
            this.uneExhaustAirTemperatureRise.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExhaustAirTemperatureRise.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustAirTemperatureRise, ((bool)(resourceManager.GetObject("uneExhaustAirTemperatureRise.ShowHelp"))));
            this.uneExhaustAirTemperatureRise.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblExhaustAirTemperatureRiseUnit, "lblExhaustAirTemperatureRiseUnit");
            this.lblExhaustAirTemperatureRiseUnit.Name = "lblExhaustAirTemperatureRiseUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustAirTemperatureRiseUnit, ((bool)(resourceManager.GetObject("lblExhaustAirTemperatureRiseUnit.ShowHel" +
                "p"))));
            #endregion

            #region ConfigureFansData

            tblMain.SetColumnSpan(this.egbFansData, 2);
            this.egbFansData.Controls.Add(this.ultraExpandableGroupBoxPanel8);
            this.egbFansData.ExpandedSize = new System.Drawing.Size(1050, 138);
            this.egbFansData.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Image;
            this.egbFansData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbFansData, resourceManager.GetString("egbFansData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbFansData, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("egbFansData.HelpNavigator"))));
            resourceManager.ApplyResources(this.egbFansData, "egbFansData");
            this.egbFansData.Name = "egbFansData";
            this.egbFansData.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbFansData, ((bool)(resourceManager.GetObject("egbFansData.ShowHelp"))));
            this.egbFansData.TabStop = false;
            this.egbFansData.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2010;

            resourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel8, "ultraExpandableGroupBoxPanel8");
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel8, ((bool)(resourceManager.GetObject("ultraExpandableGroupBoxPanel8.ShowHelp"))));
            resourceManager.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblMotorType, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbMotorType, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneSupplyNumSettingModes, 1, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyNumSettingModes, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyControl, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbSupplyControl, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkFlowControl, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneSupplyAirFlowReductionPercentage, 3, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyAirFlowReductionPercentageUnit, 4, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyAirFlowReductionPercentage, 2, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyNumSettingModesUnit, 3, 3);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resourceManager.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
            resourceManager.ApplyResources(this.lblMotorType, "lblMotorType");
            this.lblMotorType.Name = "lblMotorType";
            this.helpProvider1.SetShowHelp(this.lblMotorType, ((bool)(resourceManager.GetObject("lblMotorType.ShowHelp"))));
            doubleBufferedTableLayoutPanel1.SetColumnSpan(this.cmbMotorType, 4);
            this.cmbMotorType.DropDownListWidth = -1;
            this.cmbMotorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbMotorType, resourceManager.GetString("cmbMotorType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbMotorType, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbMotorType.HelpNavigator"))));
            resourceManager.ApplyResources(this.cmbMotorType, "cmbMotorType");
            this.cmbMotorType.Name = "cmbMotorType";
            this.helpProvider1.SetShowHelp(this.cmbMotorType, ((bool)(resourceManager.GetObject("cmbMotorType.ShowHelp"))));
            doubleBufferedTableLayoutPanel1.SetColumnSpan(this.uneSupplyNumSettingModes, 2);
            resourceManager.ApplyResources(this.uneSupplyNumSettingModes, "uneSupplyNumSettingModes");
            this.uneSupplyNumSettingModes.MaskInput = "n";
            this.uneSupplyNumSettingModes.MaxValue = 3;
            this.uneSupplyNumSettingModes.MinValue = 0;
            this.uneSupplyNumSettingModes.Name = "uneSupplyNumSettingModes";
            this.uneSupplyNumSettingModes.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyNumSettingModes.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyNumSettingModes, ((bool)(resourceManager.GetObject("uneSupplyNumSettingModes.ShowHelp"))));
            this.uneSupplyNumSettingModes.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblSupplyNumSettingModes, "lblSupplyNumSettingModes");
            this.lblSupplyNumSettingModes.Name = "lblSupplyNumSettingModes";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumSettingModes, ((bool)(resourceManager.GetObject("lblSupplyNumSettingModes.ShowHelp"))));
            resourceManager.ApplyResources(this.lblSupplyControl, "lblSupplyControl");
            this.lblSupplyControl.Name = "lblSupplyControl";
            this.helpProvider1.SetShowHelp(this.lblSupplyControl, ((bool)(resourceManager.GetObject("lblSupplyControl.ShowHelp"))));
            doubleBufferedTableLayoutPanel1.SetColumnSpan(this.cmbSupplyControl, 4);
            this.cmbSupplyControl.DropDownListWidth = -1;
            this.cmbSupplyControl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSupplyControl, resourceManager.GetString("cmbSupplyControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSupplyControl, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbSupplyControl.HelpNavigator"))));
            resourceManager.ApplyResources(this.cmbSupplyControl, "cmbSupplyControl");
            this.cmbSupplyControl.Name = "cmbSupplyControl";
            this.helpProvider1.SetShowHelp(this.cmbSupplyControl, ((bool)(resourceManager.GetObject("cmbSupplyControl.ShowHelp"))));
            resourceManager.ApplyResources(this.chkFlowControl, "chkFlowControl");
            doubleBufferedTableLayoutPanel1.SetColumnSpan(this.chkFlowControl, 2);
            this.helpProvider1.SetHelpKeyword(this.chkFlowControl, resourceManager.GetString("chkFlowControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkFlowControl, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("chkFlowControl.HelpNavigator"))));
            this.chkFlowControl.Name = "chkFlowControl";
            this.helpProvider1.SetShowHelp(this.chkFlowControl, ((bool)(resourceManager.GetObject("chkFlowControl.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneSupplyAirFlowReductionPercentage, resourceManager.GetString("uneSupplyAirFlowReductionPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyAirFlowReductionPercentage, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneSupplyAirFlowReductionPercentage.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneSupplyAirFlowReductionPercentage, "uneSupplyAirFlowReductionPercentage");
            this.uneSupplyAirFlowReductionPercentage.MaskInput = "nnn";
            this.uneSupplyAirFlowReductionPercentage.MaxValue = 100d;
            this.uneSupplyAirFlowReductionPercentage.MinValue = 0;
            this.uneSupplyAirFlowReductionPercentage.Name = "uneSupplyAirFlowReductionPercentage";
            this.uneSupplyAirFlowReductionPercentage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyAirFlowReductionPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyAirFlowReductionPercentage, ((bool)(resourceManager.GetObject("uneSupplyAirFlowReductionPercentag" +
                "e.ShowHelp"))));
            this.uneSupplyAirFlowReductionPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblSupplyAirFlowReductionPercentageUnit, "lblSupplyAirFlowReductionPercentageUnit");
            this.lblSupplyAirFlowReductionPercentageUnit.Name = "lblSupplyAirFlowReductionPercentageUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyAirFlowReductionPercentageUnit, ((bool)(resourceManager.GetObject("lblSupplyAirFlowReductionPerc" +
                "entageUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblSupplyAirFlowReductionPercentage, "lblSupplyAirFlowReductionPercentage");
            this.lblSupplyAirFlowReductionPercentage.Name = "lblSupplyAirFlowReductionPercentage";
            this.helpProvider1.SetShowHelp(this.lblSupplyAirFlowReductionPercentage, ((bool)(resourceManager.GetObject("lblSupplyAirFlowReductionPercenta" +
                "ge.ShowHelp"))));
            resourceManager.ApplyResources(this.lblSupplyNumSettingModesUnit, "lblSupplyNumSettingModesUnit");
            this.lblSupplyNumSettingModesUnit.Name = "lblSupplyNumSettingModesUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumSettingModesUnit, ((bool)(resourceManager.GetObject("lblSupplyNumSettingModesUnit.ShowHelp"))));
            #endregion

            #region ConfigureHeatingCoil

            this.egbHeatingCoil.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbHeatingCoil.ExpandedSize = new System.Drawing.Size(510, 242);
            this.egbHeatingCoil.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Image;
            this.egbHeatingCoil.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatingCoil, resourceManager.GetString("egbHeatingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatingCoil, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("egbHeatingCoil.HelpNavigator"))));
            resourceManager.ApplyResources(this.egbHeatingCoil, "egbHeatingCoil");
            this.egbHeatingCoil.Name = "egbHeatingCoil";
            tblMain.SetRowSpan(this.egbHeatingCoil, 2);
            this.egbHeatingCoil.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHeatingCoil, ((bool)(resourceManager.GetObject("egbHeatingCoil.ShowHelp"))));
            this.egbHeatingCoil.TabStop = false;
            this.egbHeatingCoil.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2010;

            resourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblHeatingCoil);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resourceManager.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            resourceManager.ApplyResources(this.tblHeatingCoil, "tblHeatingCoil");
            this.tblHeatingCoil.BackColor = System.Drawing.Color.Transparent;
            this.tblHeatingCoil.Controls.Add(this.chkHeatingCoil, 0, 0);
            this.tblHeatingCoil.Controls.Add(this.lblHcThermicPower, 1, 1);
            this.tblHeatingCoil.Controls.Add(this.cmbHcThermicPower, 3, 1);
            this.tblHeatingCoil.Controls.Add(this.uneHcThermicPower, 5, 1);
            this.tblHeatingCoil.Controls.Add(this.lblHcThermicPowerUnit, 6, 1);
            this.tblHeatingCoil.Controls.Add(this.lblHcSpecifications, 2, 2);
            this.tblHeatingCoil.Controls.Add(this.cmbHcSpecifications, 3, 2);
            this.tblHeatingCoil.Controls.Add(this.lblHcWaterSupply, 2, 3);
            this.tblHeatingCoil.Controls.Add(this.uneHcWaterSupply, 3, 3);
            this.tblHeatingCoil.Controls.Add(this.lblHcWaterSupplyUnit, 4, 3);
            this.tblHeatingCoil.Controls.Add(this.lblHcWaterDischarge, 2, 4);
            this.tblHeatingCoil.Controls.Add(this.uneHcWaterDischarge, 3, 4);
            this.tblHeatingCoil.Controls.Add(this.lblHcWaterDischargeUnit, 4, 4);
            this.tblHeatingCoil.Controls.Add(this.lblHcAirInlet, 2, 5);
            this.tblHeatingCoil.Controls.Add(this.uneHcAirInlet, 3, 5);
            this.tblHeatingCoil.Controls.Add(this.lblHcAirInletUnit, 4, 5);
            this.tblHeatingCoil.Controls.Add(this.lblHcAirOutlet, 2, 6);
            this.tblHeatingCoil.Controls.Add(this.uneHcAirOutlet, 3, 6);
            this.tblHeatingCoil.Controls.Add(this.lblHcAirOutletUnit, 4, 6);
            this.tblHeatingCoil.Controls.Add(this.lblDistributionNetHeating, 1, 7);
            this.tblHeatingCoil.Controls.Add(this.lnk2DistributionNetHeating, 3, 7);
            this.tblHeatingCoil.Name = "tblHeatingCoil";
            this.helpProvider1.SetShowHelp(this.tblHeatingCoil, ((bool)(resourceManager.GetObject("tblHeatingCoil.ShowHelp"))));
            resourceManager.ApplyResources(this.chkHeatingCoil, "chkHeatingCoil");
            tblHeatingCoil.SetColumnSpan(this.chkHeatingCoil, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHeatingCoil, resourceManager.GetString("chkHeatingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHeatingCoil, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("chkHeatingCoil.HelpNavigator"))));
            this.chkHeatingCoil.Name = "chkHeatingCoil";
            this.helpProvider1.SetShowHelp(this.chkHeatingCoil, ((bool)(resourceManager.GetObject("chkHeatingCoil.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcThermicPower, "lblHcThermicPower");
            tblHeatingCoil.SetColumnSpan(this.lblHcThermicPower, 2);
            this.lblHcThermicPower.Name = "lblHcThermicPower";
            this.helpProvider1.SetShowHelp(this.lblHcThermicPower, ((bool)(resourceManager.GetObject("lblHcThermicPower.ShowHelp"))));
            tblHeatingCoil.SetColumnSpan(this.cmbHcThermicPower, 2);
            this.cmbHcThermicPower.DropDownListWidth = -1;
            this.cmbHcThermicPower.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHcThermicPower, resourceManager.GetString("cmbHcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHcThermicPower, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbHcThermicPower.HelpNavigator"))));

            itemYesHC.DataValue = true;
            resourceManager.ApplyResources(itemYesHC, "valueListItem11");
            ((Infragistics.Shared.SubObjectBase)(itemYesHC)).ForceApplyResources = "";

            itemNoHC.DataValue = false;
            resourceManager.ApplyResources(itemNoHC, "valueListItem12");
            ((Infragistics.Shared.SubObjectBase)(itemNoHC)).ForceApplyResources = "";

            this.cmbHcThermicPower.Items.AddRange(new[] { itemYesHC, itemNoHC });
            resourceManager.ApplyResources(this.cmbHcThermicPower, "cmbHcThermicPower");
            this.cmbHcThermicPower.Name = "cmbHcThermicPower";
            this.helpProvider1.SetShowHelp(this.cmbHcThermicPower, ((bool)(resourceManager.GetObject("cmbHcThermicPower.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneHcThermicPower, resourceManager.GetString("uneHcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcThermicPower, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneHcThermicPower.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneHcThermicPower, "uneHcThermicPower");
            this.uneHcThermicPower.MaskInput = "nnnn.nn";
            this.uneHcThermicPower.MaxValue = 9999.99;
            this.uneHcThermicPower.MinValue = 0;
            this.uneHcThermicPower.Name = "uneHcThermicPower";
            this.uneHcThermicPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcThermicPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcThermicPower, ((bool)(resourceManager.GetObject("uneHcThermicPower.ShowHelp"))));
            this.uneHcThermicPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblHcThermicPowerUnit, "lblHcThermicPowerUnit");
            this.lblHcThermicPowerUnit.Name = "lblHcThermicPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblHcThermicPowerUnit, ((bool)(resourceManager.GetObject("lblHcThermicPowerUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcSpecifications, "lblHcSpecifications");
            this.lblHcSpecifications.Name = "lblHcSpecifications";
            this.helpProvider1.SetShowHelp(this.lblHcSpecifications, ((bool)(resourceManager.GetObject("lblHcSpecifications.ShowHelp"))));
            tblHeatingCoil.SetColumnSpan(this.cmbHcSpecifications, 4);
            this.cmbHcSpecifications.DropDownListWidth = -1;
            this.cmbHcSpecifications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHcSpecifications, resourceManager.GetString("cmbHcSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHcSpecifications, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("cmbHcSpecifications.HelpNavigator"))));

            itemYesHcSpec.DataValue = true;
            resourceManager.ApplyResources(itemYesHcSpec, "valueListItem3");
            ((Infragistics.Shared.SubObjectBase)(itemYesHcSpec)).ForceApplyResources = "";

            itemNoHcSpec.DataValue = false;
            resourceManager.ApplyResources(itemNoHcSpec, "valueListItem4");
            ((Infragistics.Shared.SubObjectBase)(itemNoHcSpec)).ForceApplyResources = "";

            this.cmbHcSpecifications.Items.AddRange(new[] { itemYesHcSpec, itemNoHcSpec });
            resourceManager.ApplyResources(this.cmbHcSpecifications, "cmbHcSpecifications");
            this.cmbHcSpecifications.Name = "cmbHcSpecifications";
            this.helpProvider1.SetShowHelp(this.cmbHcSpecifications, ((bool)(resourceManager.GetObject("cmbHcSpecifications.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcWaterSupply, "lblHcWaterSupply");
            this.lblHcWaterSupply.Name = "lblHcWaterSupply";
            this.helpProvider1.SetShowHelp(this.lblHcWaterSupply, ((bool)(resourceManager.GetObject("lblHcWaterSupply.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneHcWaterSupply, resourceManager.GetString("uneHcWaterSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcWaterSupply, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneHcWaterSupply.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneHcWaterSupply, "uneHcWaterSupply");
            this.uneHcWaterSupply.MaskInput = "nn.n";
            this.uneHcWaterSupply.MaxValue = 99.9;
            this.uneHcWaterSupply.MinValue = 0;
            this.uneHcWaterSupply.Name = "uneHcWaterSupply";
            this.uneHcWaterSupply.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcWaterSupply.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcWaterSupply, ((bool)(resourceManager.GetObject("uneHcWaterSupply.ShowHelp"))));
            this.uneHcWaterSupply.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblHcWaterSupplyUnit, "lblHcWaterSupplyUnit");
            this.lblHcWaterSupplyUnit.Name = "lblHcWaterSupplyUnit";
            this.helpProvider1.SetShowHelp(this.lblHcWaterSupplyUnit, ((bool)(resourceManager.GetObject("lblHcWaterSupplyUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcWaterDischarge, "lblHcWaterDischarge");
            this.lblHcWaterDischarge.Name = "lblHcWaterDischarge";
            this.helpProvider1.SetShowHelp(this.lblHcWaterDischarge, ((bool)(resourceManager.GetObject("lblHcWaterDischarge.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneHcWaterDischarge, resourceManager.GetString("uneHcWaterDischarge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcWaterDischarge, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneHcWaterDischarge.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneHcWaterDischarge, "uneHcWaterDischarge");
            this.uneHcWaterDischarge.MaskInput = "nn.n";
            this.uneHcWaterDischarge.MaxValue = 99.9;
            this.uneHcWaterDischarge.MinValue = 0;
            this.uneHcWaterDischarge.Name = "uneHcWaterDischarge";
            this.uneHcWaterDischarge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcWaterDischarge.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcWaterDischarge, ((bool)(resourceManager.GetObject("uneHcWaterDischarge.ShowHelp"))));
            this.uneHcWaterDischarge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblHcWaterDischargeUnit, "lblHcWaterDischargeUnit");
            this.lblHcWaterDischargeUnit.Name = "lblHcWaterDischargeUnit";
            this.helpProvider1.SetShowHelp(this.lblHcWaterDischargeUnit, ((bool)(resourceManager.GetObject("lblHcWaterDischargeUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcAirInlet, "lblHcAirInlet");
            this.lblHcAirInlet.Name = "lblHcAirInlet";
            this.helpProvider1.SetShowHelp(this.lblHcAirInlet, ((bool)(resourceManager.GetObject("lblHcAirInlet.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneHcAirInlet, resourceManager.GetString("uneHcAirInlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcAirInlet, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneHcAirInlet.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneHcAirInlet, "uneHcAirInlet");
            this.uneHcAirInlet.MaskInput = "-nn.n";
            this.uneHcAirInlet.MaxValue = 99;
            this.uneHcAirInlet.MinValue = -99;
            this.uneHcAirInlet.Name = "uneHcAirInlet";
            this.uneHcAirInlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcAirInlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcAirInlet, ((bool)(resourceManager.GetObject("uneHcAirInlet.ShowHelp"))));
            this.uneHcAirInlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblHcAirInletUnit, "lblHcAirInletUnit");
            this.lblHcAirInletUnit.Name = "lblHcAirInletUnit";
            this.helpProvider1.SetShowHelp(this.lblHcAirInletUnit, ((bool)(resourceManager.GetObject("lblHcAirInletUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblHcAirOutlet, "lblHcAirOutlet");
            this.lblHcAirOutlet.Name = "lblHcAirOutlet";
            this.helpProvider1.SetShowHelp(this.lblHcAirOutlet, ((bool)(resourceManager.GetObject("lblHcAirOutlet.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.uneHcAirOutlet, resourceManager.GetString("uneHcAirOutlet.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcAirOutlet, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("uneHcAirOutlet.HelpNavigator"))));
            resourceManager.ApplyResources(this.uneHcAirOutlet, "uneHcAirOutlet");
            this.uneHcAirOutlet.MaskInput = "-nn.n";
            this.uneHcAirOutlet.MaxValue = 99;
            this.uneHcAirOutlet.MinValue = -99;
            this.uneHcAirOutlet.Name = "uneHcAirOutlet";
            this.uneHcAirOutlet.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcAirOutlet.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcAirOutlet, ((bool)(resourceManager.GetObject("uneHcAirOutlet.ShowHelp"))));
            this.uneHcAirOutlet.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            resourceManager.ApplyResources(this.lblHcAirOutletUnit, "lblHcAirOutletUnit");
            this.lblHcAirOutletUnit.Name = "lblHcAirOutletUnit";
            this.helpProvider1.SetShowHelp(this.lblHcAirOutletUnit, ((bool)(resourceManager.GetObject("lblHcAirOutletUnit.ShowHelp"))));
            resourceManager.ApplyResources(this.lblDistributionNetHeating, "lblDistributionNetHeating");
            tblHeatingCoil.SetColumnSpan(this.lblDistributionNetHeating, 2);
            this.lblDistributionNetHeating.Name = "lblDistributionNetHeating";
            this.helpProvider1.SetShowHelp(this.lblDistributionNetHeating, ((bool)(resourceManager.GetObject("lblDistributionNetHeating.ShowHelp"))));
            resourceManager.ApplyResources(this.lnk2DistributionNetHeating, "lnk2DistributionNetHeating");
            this.lnk2DistributionNetHeating.BackColor = System.Drawing.Color.Transparent;
            tblHeatingCoil.SetColumnSpan(this.lnk2DistributionNetHeating, 4);
            this.helpProvider1.SetHelpKeyword(this.lnk2DistributionNetHeating, resourceManager.GetString("lnk2DistributionNetHeating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lnk2DistributionNetHeating, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("lnk2DistributionNetHeating.HelpNavigator"))));
            this.lnk2DistributionNetHeating.Name = "lnk2DistributionNetHeating";
            this.helpProvider1.SetShowHelp(this.lnk2DistributionNetHeating, ((bool)(resourceManager.GetObject("lnk2DistributionNetHeating.ShowHelp"))));
            this.lnk2DistributionNetHeating.ViewBindingSource = null;
            this.lnk2DistributionNetHeating.ViewInputMode = Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.Default;
            #endregion

            #region ConfigureCoolingCoil

            this.egbCoolingCoil.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbCoolingCoil.ExpandedSize = new System.Drawing.Size(534, 245);
            this.egbCoolingCoil.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.Image;
            this.egbCoolingCoil.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbCoolingCoil, resourceManager.GetString("egbCoolingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbCoolingCoil, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("egbCoolingCoil.HelpNavigator"))));
            resourceManager.ApplyResources(this.egbCoolingCoil, "egbCoolingCoil");
            this.egbCoolingCoil.Name = "egbCoolingCoil";
            this.egbCoolingCoil.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbCoolingCoil, ((bool)(resourceManager.GetObject("egbCoolingCoil.ShowHelp"))));
            this.egbCoolingCoil.TabStop = false;
            this.egbCoolingCoil.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2010;

            resourceManager.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.tblCoolingCoil);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resourceManager.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            resourceManager.ApplyResources(this.tblCoolingCoil, "tblCoolingCoil");
            this.tblCoolingCoil.BackColor = System.Drawing.Color.Transparent;
            this.tblCoolingCoil.Controls.Add(this.chkCoolingCoil, 0, 0);
            this.tblCoolingCoil.Controls.Add(this.lblCcThermicPower, 1, 1);
            this.tblCoolingCoil.Controls.Add(this.cmbCcThermicPower, 3, 1);
            this.tblCoolingCoil.Controls.Add(this.uneCcThermicPower, 5, 1);
            this.tblCoolingCoil.Controls.Add(this.lblCcThermicPowerUnit, 6, 1);
            this.tblCoolingCoil.Controls.Add(this.lblCcSpecifications, 2, 2);
            this.tblCoolingCoil.Controls.Add(this.cmbCcSpecifications, 3, 2);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterSupply, 2, 3);
            this.tblCoolingCoil.Controls.Add(this.uneCcWaterSupply, 3, 3);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterSupplyUnit, 4, 3);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterDischarge, 2, 4);
            this.tblCoolingCoil.Controls.Add(this.uneCcWaterDischarge, 3, 4);
            this.tblCoolingCoil.Controls.Add(this.lblCcWaterDischargeUnit, 4, 4);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInlet, 2, 5);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirInlet, 3, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInletUnitAndRH, 4, 5);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirInletRH, 5, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirInletRHUnit, 6, 5);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutlet, 2, 6);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirOutlet, 3, 6);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutletUnitAndRH, 4, 6);
            this.tblCoolingCoil.Controls.Add(this.uneCcAirOutletRH, 5, 6);
            this.tblCoolingCoil.Controls.Add(this.lblCcAirOutletRHUnit, 6, 6);
            this.tblCoolingCoil.Controls.Add(this.lblDistributionNetCooling, 1, 7);
            this.tblCoolingCoil.Controls.Add(this.lnk2DistributionNetCooling, 3, 7);
            this.tblCoolingCoil.Name = "tblCoolingCoil";
            this.helpProvider1.SetShowHelp(this.tblCoolingCoil, ((bool)(resourceManager.GetObject("tblCoolingCoil.ShowHelp"))));
            resourceManager.ApplyResources(this.chkCoolingCoil, "chkCoolingCoil");
            tblCoolingCoil.SetColumnSpan(this.chkCoolingCoil, 4);
            this.helpProvider1.SetHelpKeyword(this.chkCoolingCoil, resourceManager.GetString("chkCoolingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCoolingCoil, ((System.Windows.Forms.HelpNavigator)(resourceManager.GetObject("chkCoolingCoil.HelpNavigator"))));
            this.chkCoolingCoil.Name = "chkCoolingCoil";
            this.helpProvider1.SetShowHelp(this.chkCoolingCoil, ((bool)(resourceManager.GetObject("chkCoolingCoil.ShowHelp"))));
            resourceManager.ApplyResources(this.lblCcThermicPower, "lblCcThermicPower");
            tblCoolingCoil.SetColumnSpan(this.lblCcThermicPower, 2);
            this.lblCcThermicPower.Name = "lblCcThermicPower";
            this.helpProvider1.SetShowHelp(this.lblCcThermicPower, ((bool)(resourceManager.GetObject("lblCcThermicPower.ShowHelp"))));
            #endregion
        }
    }
}
