using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingView
{
    public partial class AirHandlingUserControl : BindingUserControl, IAirHandlingView
    {
        #region Windows Form designer support

        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AirHandlingUserControl));
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            this.uneSupplyAirTemperatureRise.MinValue = 0;
            this.uneSupplyAirTemperatureRise.Name = "uneSupplyAirTemperatureRise";
            this.uneSupplyAirTemperatureRise.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyAirTemperatureRise.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyAirTemperatureRise, ((bool)(resources.GetObject("uneSupplyAirTemperatureRise.ShowHelp"))));
            this.uneSupplyAirTemperatureRise.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblSupplyAirTemperatureRiseUnit
            // 
            resources.ApplyResources(this.lblSupplyAirTemperatureRiseUnit, "lblSupplyAirTemperatureRiseUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyAirTemperatureRiseUnit, resources.GetString("lblSupplyAirTemperatureRiseUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyAirTemperatureRiseUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyAirTemperatureRiseUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyAirTemperatureRiseUnit, resources.GetString("lblSupplyAirTemperatureRiseUnit.HelpString"));
            this.lblSupplyAirTemperatureRiseUnit.Name = "lblSupplyAirTemperatureRiseUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyAirTemperatureRiseUnit, ((bool)(resources.GetObject("lblSupplyAirTemperatureRiseUnit.ShowHelp"))));
            // 
            // egbExhaustFans
            // 
            resources.ApplyResources(this.egbExhaustFans, "egbExhaustFans");
            this.egbExhaustFans.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            this.egbExhaustFans.ExpandedSize = new System.Drawing.Size(451, 200);
            this.egbExhaustFans.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.AnywhereInHeader;
            this.helpProvider1.SetHelpKeyword(this.egbExhaustFans, resources.GetString("egbExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbExhaustFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbExhaustFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbExhaustFans, resources.GetString("egbExhaustFans.HelpString"));
            this.egbExhaustFans.Name = "egbExhaustFans";
            this.egbExhaustFans.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbExhaustFans, ((bool)(resources.GetObject("egbExhaustFans.ShowHelp"))));
            this.egbExhaustFans.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tblExhaustFans);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel9, resources.GetString("ultraExpandableGroupBoxPanel9.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel9, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel9.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel9, resources.GetString("ultraExpandableGroupBoxPanel9.HelpString"));
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel9, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel9.ShowHelp"))));
            // 
            // tblExhaustFans
            // 
            resources.ApplyResources(this.tblExhaustFans, "tblExhaustFans");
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
            this.helpProvider1.SetHelpKeyword(this.tblExhaustFans, resources.GetString("tblExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblExhaustFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblExhaustFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblExhaustFans, resources.GetString("tblExhaustFans.HelpString"));
            this.tblExhaustFans.Name = "tblExhaustFans";
            this.helpProvider1.SetShowHelp(this.tblExhaustFans, ((bool)(resources.GetObject("tblExhaustFans.ShowHelp"))));
            // 
            // chkExhaustFans
            // 
            resources.ApplyResources(this.chkExhaustFans, "chkExhaustFans");
            this.tblExhaustFans.SetColumnSpan(this.chkExhaustFans, 4);
            this.helpProvider1.SetHelpKeyword(this.chkExhaustFans, resources.GetString("chkExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkExhaustFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkExhaustFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkExhaustFans, resources.GetString("chkExhaustFans.HelpString"));
            this.chkExhaustFans.Name = "chkExhaustFans";
            this.helpProvider1.SetShowHelp(this.chkExhaustFans, ((bool)(resources.GetObject("chkExhaustFans.ShowHelp"))));
            // 
            // lblDescriptionExhaustFans
            // 
            resources.ApplyResources(this.lblDescriptionExhaustFans, "lblDescriptionExhaustFans");
            this.tblExhaustFans.SetColumnSpan(this.lblDescriptionExhaustFans, 5);
            this.helpProvider1.SetHelpKeyword(this.lblDescriptionExhaustFans, resources.GetString("lblDescriptionExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDescriptionExhaustFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescriptionExhaustFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDescriptionExhaustFans, resources.GetString("lblDescriptionExhaustFans.HelpString"));
            this.lblDescriptionExhaustFans.Name = "lblDescriptionExhaustFans";
            this.helpProvider1.SetShowHelp(this.lblDescriptionExhaustFans, ((bool)(resources.GetObject("lblDescriptionExhaustFans.ShowHelp"))));
            // 
            // chkHasLocalExhaust
            // 
            resources.ApplyResources(this.chkHasLocalExhaust, "chkHasLocalExhaust");
            this.tblExhaustFans.SetColumnSpan(this.chkHasLocalExhaust, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHasLocalExhaust, resources.GetString("chkHasLocalExhaust.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasLocalExhaust, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasLocalExhaust.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasLocalExhaust, resources.GetString("chkHasLocalExhaust.HelpString"));
            this.chkHasLocalExhaust.Name = "chkHasLocalExhaust";
            this.helpProvider1.SetShowHelp(this.chkHasLocalExhaust, ((bool)(resources.GetObject("chkHasLocalExhaust.ShowHelp"))));
            // 
            // lblExhaustFans
            // 
            resources.ApplyResources(this.lblExhaustFans, "lblExhaustFans");
            this.tblExhaustFans.SetColumnSpan(this.lblExhaustFans, 5);
            this.helpProvider1.SetHelpKeyword(this.lblExhaustFans, resources.GetString("lblExhaustFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustFans, resources.GetString("lblExhaustFans.HelpString"));
            this.lblExhaustFans.Name = "lblExhaustFans";
            this.helpProvider1.SetShowHelp(this.lblExhaustFans, ((bool)(resources.GetObject("lblExhaustFans.ShowHelp"))));
            // 
            // lblExhaustNumberOfFans
            // 
            resources.ApplyResources(this.lblExhaustNumberOfFans, "lblExhaustNumberOfFans");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustNumberOfFans, resources.GetString("lblExhaustNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustNumberOfFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustNumberOfFans, resources.GetString("lblExhaustNumberOfFans.HelpString"));
            this.lblExhaustNumberOfFans.Name = "lblExhaustNumberOfFans";
            this.helpProvider1.SetShowHelp(this.lblExhaustNumberOfFans, ((bool)(resources.GetObject("lblExhaustNumberOfFans.ShowHelp"))));
            // 
            // uneExhaustNumberOfFans
            // 
            resources.ApplyResources(this.uneExhaustNumberOfFans, "uneExhaustNumberOfFans");
            this.helpProvider1.SetHelpKeyword(this.uneExhaustNumberOfFans, resources.GetString("uneExhaustNumberOfFans.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustNumberOfFans, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExhaustNumberOfFans.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneExhaustNumberOfFans, resources.GetString("uneExhaustNumberOfFans.HelpString"));
            this.uneExhaustNumberOfFans.MaskInput = "nnn";
            this.uneExhaustNumberOfFans.MaxValue = 999;
            this.uneExhaustNumberOfFans.MinValue = 0;
            this.uneExhaustNumberOfFans.Name = "uneExhaustNumberOfFans";
            this.uneExhaustNumberOfFans.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustNumberOfFans, ((bool)(resources.GetObject("uneExhaustNumberOfFans.ShowHelp"))));
            this.uneExhaustNumberOfFans.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblExhaustNumberOfFansUnit
            // 
            resources.ApplyResources(this.lblExhaustNumberOfFansUnit, "lblExhaustNumberOfFansUnit");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustNumberOfFansUnit, resources.GetString("lblExhaustNumberOfFansUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustNumberOfFansUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustNumberOfFansUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustNumberOfFansUnit, resources.GetString("lblExhaustNumberOfFansUnit.HelpString"));
            this.lblExhaustNumberOfFansUnit.Name = "lblExhaustNumberOfFansUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustNumberOfFansUnit, ((bool)(resources.GetObject("lblExhaustNumberOfFansUnit.ShowHelp"))));
            // 
            // lblExhaustPower
            // 
            resources.ApplyResources(this.lblExhaustPower, "lblExhaustPower");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustPower, resources.GetString("lblExhaustPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustPower, resources.GetString("lblExhaustPower.HelpString"));
            this.lblExhaustPower.Name = "lblExhaustPower";
            this.helpProvider1.SetShowHelp(this.lblExhaustPower, ((bool)(resources.GetObject("lblExhaustPower.ShowHelp"))));
            // 
            // uneExhaustPower
            // 
            resources.ApplyResources(this.uneExhaustPower, "uneExhaustPower");
            this.helpProvider1.SetHelpKeyword(this.uneExhaustPower, resources.GetString("uneExhaustPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExhaustPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneExhaustPower, resources.GetString("uneExhaustPower.HelpString"));
            this.uneExhaustPower.MaskInput = "nnnnn";
            this.uneExhaustPower.MaxValue = 99999D;
            this.uneExhaustPower.MinValue = 0;
            this.uneExhaustPower.Name = "uneExhaustPower";
            this.uneExhaustPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExhaustPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustPower, ((bool)(resources.GetObject("uneExhaustPower.ShowHelp"))));
            this.uneExhaustPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblExhaustPowerUnit
            // 
            resources.ApplyResources(this.lblExhaustPowerUnit, "lblExhaustPowerUnit");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustPowerUnit, resources.GetString("lblExhaustPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustPowerUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustPowerUnit, resources.GetString("lblExhaustPowerUnit.HelpString"));
            this.lblExhaustPowerUnit.Name = "lblExhaustPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustPowerUnit, ((bool)(resources.GetObject("lblExhaustPowerUnit.ShowHelp"))));
            // 
            // lblExhaustHasDefaultAirTemperatureRise
            // 
            resources.ApplyResources(this.lblExhaustHasDefaultAirTemperatureRise, "lblExhaustHasDefaultAirTemperatureRise");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustHasDefaultAirTemperatureRise, resources.GetString("lblExhaustHasDefaultAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustHasDefaultAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustHasDefaultAirTemperatureRise, resources.GetString("lblExhaustHasDefaultAirTemperatureRise.HelpString"));
            this.lblExhaustHasDefaultAirTemperatureRise.Name = "lblExhaustHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.lblExhaustHasDefaultAirTemperatureRise, ((bool)(resources.GetObject("lblExhaustHasDefaultAirTemperatureRise.ShowHelp"))));
            // 
            // cmbExhaustHasDefaultAirTemperatureRise
            // 
            resources.ApplyResources(this.cmbExhaustHasDefaultAirTemperatureRise, "cmbExhaustHasDefaultAirTemperatureRise");
            this.tblExhaustFans.SetColumnSpan(this.cmbExhaustHasDefaultAirTemperatureRise, 2);
            this.cmbExhaustHasDefaultAirTemperatureRise.DropDownListWidth = -1;
            this.cmbExhaustHasDefaultAirTemperatureRise.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbExhaustHasDefaultAirTemperatureRise, resources.GetString("cmbExhaustHasDefaultAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbExhaustHasDefaultAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbExhaustHasDefaultAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbExhaustHasDefaultAirTemperatureRise, resources.GetString("cmbExhaustHasDefaultAirTemperatureRise.HelpString"));
            valueListItem11.DataValue = true;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = false;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this.cmbExhaustHasDefaultAirTemperatureRise.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            this.cmbExhaustHasDefaultAirTemperatureRise.Name = "cmbExhaustHasDefaultAirTemperatureRise";
            this.helpProvider1.SetShowHelp(this.cmbExhaustHasDefaultAirTemperatureRise, ((bool)(resources.GetObject("cmbExhaustHasDefaultAirTemperatureRise.ShowHelp"))));
            // 
            // uneExhaustAirTemperatureRise
            // 
            resources.ApplyResources(this.uneExhaustAirTemperatureRise, "uneExhaustAirTemperatureRise");
            this.helpProvider1.SetHelpKeyword(this.uneExhaustAirTemperatureRise, resources.GetString("uneExhaustAirTemperatureRise.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExhaustAirTemperatureRise, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExhaustAirTemperatureRise.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneExhaustAirTemperatureRise, resources.GetString("uneExhaustAirTemperatureRise.HelpString"));
            this.uneExhaustAirTemperatureRise.MaskInput = "n.n";
            this.uneExhaustAirTemperatureRise.MaxValue = 4;
            this.uneExhaustAirTemperatureRise.MinValue = 0;
            this.uneExhaustAirTemperatureRise.Name = "uneExhaustAirTemperatureRise";
            this.uneExhaustAirTemperatureRise.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExhaustAirTemperatureRise.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExhaustAirTemperatureRise, ((bool)(resources.GetObject("uneExhaustAirTemperatureRise.ShowHelp"))));
            this.uneExhaustAirTemperatureRise.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblExhaustAirTemperatureRiseUnit
            // 
            resources.ApplyResources(this.lblExhaustAirTemperatureRiseUnit, "lblExhaustAirTemperatureRiseUnit");
            this.helpProvider1.SetHelpKeyword(this.lblExhaustAirTemperatureRiseUnit, resources.GetString("lblExhaustAirTemperatureRiseUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblExhaustAirTemperatureRiseUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblExhaustAirTemperatureRiseUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblExhaustAirTemperatureRiseUnit, resources.GetString("lblExhaustAirTemperatureRiseUnit.HelpString"));
            this.lblExhaustAirTemperatureRiseUnit.Name = "lblExhaustAirTemperatureRiseUnit";
            this.helpProvider1.SetShowHelp(this.lblExhaustAirTemperatureRiseUnit, ((bool)(resources.GetObject("lblExhaustAirTemperatureRiseUnit.ShowHelp"))));
            // 
            // egbFansData
            // 
            resources.ApplyResources(this.egbFansData, "egbFansData");
            this.egbFansData.Controls.Add(this.ultraExpandableGroupBoxPanel8);
            this.egbFansData.ExpandedSize = new System.Drawing.Size(524, 168);
            this.egbFansData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.AnywhereInHeader;
            this.helpProvider1.SetHelpKeyword(this.egbFansData, resources.GetString("egbFansData.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbFansData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbFansData.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbFansData, resources.GetString("egbFansData.HelpString"));
            this.egbFansData.Name = "egbFansData";
            this.egbFansData.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbFansData, ((bool)(resources.GetObject("egbFansData.ShowHelp"))));
            this.egbFansData.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel8
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel8, "ultraExpandableGroupBoxPanel8");
            this.ultraExpandableGroupBoxPanel8.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel8, resources.GetString("ultraExpandableGroupBoxPanel8.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel8, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel8.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel8, resources.GetString("ultraExpandableGroupBoxPanel8.HelpString"));
            this.ultraExpandableGroupBoxPanel8.Name = "ultraExpandableGroupBoxPanel8";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel8, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel8.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblMotorType, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbMotorType, 1, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneSupplyNumSettingModes, 1, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyNumSettingModes, 0, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyControl, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.cmbSupplyControl, 1, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.chkHasFlowReductionControl, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneMinimumRoomFlowReductionPercentage, 3, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblMinimumRoomFlowReductionPercentageUnit, 4, 2);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblSupplyNumSettingModesUnit, 3, 4);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblAirFlowReductionPercentage, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.uneAirFlowReductionPercentage, 3, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.lblAirFlowReductionPercentageUnit, 4, 3);
            this.helpProvider1.SetHelpKeyword(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.doubleBufferedTableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("doubleBufferedTableLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.doubleBufferedTableLayoutPanel1, resources.GetString("doubleBufferedTableLayoutPanel1.HelpString"));
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
            // 
            // lblMotorType
            // 
            resources.ApplyResources(this.lblMotorType, "lblMotorType");
            this.helpProvider1.SetHelpKeyword(this.lblMotorType, resources.GetString("lblMotorType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblMotorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMotorType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMotorType, resources.GetString("lblMotorType.HelpString"));
            this.lblMotorType.Name = "lblMotorType";
            this.helpProvider1.SetShowHelp(this.lblMotorType, ((bool)(resources.GetObject("lblMotorType.ShowHelp"))));
            // 
            // cmbMotorType
            // 
            resources.ApplyResources(this.cmbMotorType, "cmbMotorType");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.cmbMotorType, 4);
            this.cmbMotorType.DropDownListWidth = -1;
            this.cmbMotorType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbMotorType, resources.GetString("cmbMotorType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbMotorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMotorType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbMotorType, resources.GetString("cmbMotorType.HelpString"));
            this.cmbMotorType.Name = "cmbMotorType";
            this.helpProvider1.SetShowHelp(this.cmbMotorType, ((bool)(resources.GetObject("cmbMotorType.ShowHelp"))));
            // 
            // uneSupplyNumSettingModes
            // 
            resources.ApplyResources(this.uneSupplyNumSettingModes, "uneSupplyNumSettingModes");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.uneSupplyNumSettingModes, 2);
            this.helpProvider1.SetHelpKeyword(this.uneSupplyNumSettingModes, resources.GetString("uneSupplyNumSettingModes.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSupplyNumSettingModes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyNumSettingModes.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneSupplyNumSettingModes, resources.GetString("uneSupplyNumSettingModes.HelpString"));
            this.uneSupplyNumSettingModes.MaskInput = "n";
            this.uneSupplyNumSettingModes.MaxValue = 3;
            this.uneSupplyNumSettingModes.MinValue = 0;
            this.uneSupplyNumSettingModes.Name = "uneSupplyNumSettingModes";
            this.uneSupplyNumSettingModes.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSupplyNumSettingModes.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSupplyNumSettingModes, ((bool)(resources.GetObject("uneSupplyNumSettingModes.ShowHelp"))));
            this.uneSupplyNumSettingModes.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblSupplyNumSettingModes
            // 
            resources.ApplyResources(this.lblSupplyNumSettingModes, "lblSupplyNumSettingModes");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyNumSettingModes, resources.GetString("lblSupplyNumSettingModes.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyNumSettingModes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyNumSettingModes.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyNumSettingModes, resources.GetString("lblSupplyNumSettingModes.HelpString"));
            this.lblSupplyNumSettingModes.Name = "lblSupplyNumSettingModes";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumSettingModes, ((bool)(resources.GetObject("lblSupplyNumSettingModes.ShowHelp"))));
            // 
            // lblSupplyControl
            // 
            resources.ApplyResources(this.lblSupplyControl, "lblSupplyControl");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyControl, resources.GetString("lblSupplyControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyControl, resources.GetString("lblSupplyControl.HelpString"));
            this.lblSupplyControl.Name = "lblSupplyControl";
            this.helpProvider1.SetShowHelp(this.lblSupplyControl, ((bool)(resources.GetObject("lblSupplyControl.ShowHelp"))));
            // 
            // cmbSupplyControl
            // 
            resources.ApplyResources(this.cmbSupplyControl, "cmbSupplyControl");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.cmbSupplyControl, 4);
            this.cmbSupplyControl.DropDownListWidth = -1;
            this.cmbSupplyControl.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbSupplyControl, resources.GetString("cmbSupplyControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSupplyControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSupplyControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbSupplyControl, resources.GetString("cmbSupplyControl.HelpString"));
            this.cmbSupplyControl.Name = "cmbSupplyControl";
            this.helpProvider1.SetShowHelp(this.cmbSupplyControl, ((bool)(resources.GetObject("cmbSupplyControl.ShowHelp"))));
            // 
            // chkHasFlowReductionControl
            // 
            resources.ApplyResources(this.chkHasFlowReductionControl, "chkHasFlowReductionControl");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.chkHasFlowReductionControl, 2);
            this.helpProvider1.SetHelpKeyword(this.chkHasFlowReductionControl, resources.GetString("chkHasFlowReductionControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasFlowReductionControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasFlowReductionControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasFlowReductionControl, resources.GetString("chkHasFlowReductionControl.HelpString"));
            this.chkHasFlowReductionControl.Name = "chkHasFlowReductionControl";
            this.helpProvider1.SetShowHelp(this.chkHasFlowReductionControl, ((bool)(resources.GetObject("chkHasFlowReductionControl.ShowHelp"))));
            // 
            // uneMinimumRoomFlowReductionPercentage
            // 
            resources.ApplyResources(this.uneMinimumRoomFlowReductionPercentage, "uneMinimumRoomFlowReductionPercentage");
            this.helpProvider1.SetHelpKeyword(this.uneMinimumRoomFlowReductionPercentage, resources.GetString("uneMinimumRoomFlowReductionPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneMinimumRoomFlowReductionPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMinimumRoomFlowReductionPercentage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneMinimumRoomFlowReductionPercentage, resources.GetString("uneMinimumRoomFlowReductionPercentage.HelpString"));
            this.uneMinimumRoomFlowReductionPercentage.MaskInput = "nnn";
            this.uneMinimumRoomFlowReductionPercentage.MaxValue = 100D;
            this.uneMinimumRoomFlowReductionPercentage.MinValue = 0;
            this.uneMinimumRoomFlowReductionPercentage.Name = "uneMinimumRoomFlowReductionPercentage";
            this.uneMinimumRoomFlowReductionPercentage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMinimumRoomFlowReductionPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMinimumRoomFlowReductionPercentage, ((bool)(resources.GetObject("uneMinimumRoomFlowReductionPercentage.ShowHelp"))));
            this.uneMinimumRoomFlowReductionPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblMinimumRoomFlowReductionPercentageUnit
            // 
            resources.ApplyResources(this.lblMinimumRoomFlowReductionPercentageUnit, "lblMinimumRoomFlowReductionPercentageUnit");
            this.helpProvider1.SetHelpKeyword(this.lblMinimumRoomFlowReductionPercentageUnit, resources.GetString("lblMinimumRoomFlowReductionPercentageUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblMinimumRoomFlowReductionPercentageUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMinimumRoomFlowReductionPercentageUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMinimumRoomFlowReductionPercentageUnit, resources.GetString("lblMinimumRoomFlowReductionPercentageUnit.HelpString"));
            this.lblMinimumRoomFlowReductionPercentageUnit.Name = "lblMinimumRoomFlowReductionPercentageUnit";
            this.helpProvider1.SetShowHelp(this.lblMinimumRoomFlowReductionPercentageUnit, ((bool)(resources.GetObject("lblMinimumRoomFlowReductionPercentageUnit.ShowHelp"))));
            // 
            // lblSupplyNumSettingModesUnit
            // 
            resources.ApplyResources(this.lblSupplyNumSettingModesUnit, "lblSupplyNumSettingModesUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSupplyNumSettingModesUnit, resources.GetString("lblSupplyNumSettingModesUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSupplyNumSettingModesUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSupplyNumSettingModesUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSupplyNumSettingModesUnit, resources.GetString("lblSupplyNumSettingModesUnit.HelpString"));
            this.lblSupplyNumSettingModesUnit.Name = "lblSupplyNumSettingModesUnit";
            this.helpProvider1.SetShowHelp(this.lblSupplyNumSettingModesUnit, ((bool)(resources.GetObject("lblSupplyNumSettingModesUnit.ShowHelp"))));
            // 
            // lblAirFlowReductionPercentage
            // 
            resources.ApplyResources(this.lblAirFlowReductionPercentage, "lblAirFlowReductionPercentage");
            this.doubleBufferedTableLayoutPanel1.SetColumnSpan(this.lblAirFlowReductionPercentage, 2);
            this.helpProvider1.SetHelpKeyword(this.lblAirFlowReductionPercentage, resources.GetString("lblAirFlowReductionPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAirFlowReductionPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAirFlowReductionPercentage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAirFlowReductionPercentage, resources.GetString("lblAirFlowReductionPercentage.HelpString"));
            this.lblAirFlowReductionPercentage.Name = "lblAirFlowReductionPercentage";
            this.helpProvider1.SetShowHelp(this.lblAirFlowReductionPercentage, ((bool)(resources.GetObject("lblAirFlowReductionPercentage.ShowHelp"))));
            // 
            // uneAirFlowReductionPercentage
            // 
            resources.ApplyResources(this.uneAirFlowReductionPercentage, "uneAirFlowReductionPercentage");
            this.helpProvider1.SetHelpKeyword(this.uneAirFlowReductionPercentage, resources.GetString("uneAirFlowReductionPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAirFlowReductionPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAirFlowReductionPercentage.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneAirFlowReductionPercentage, resources.GetString("uneAirFlowReductionPercentage.HelpString"));
            this.uneAirFlowReductionPercentage.MaskInput = "nnn";
            this.uneAirFlowReductionPercentage.MaxValue = 100D;
            this.uneAirFlowReductionPercentage.MinValue = 0;
            this.uneAirFlowReductionPercentage.Name = "uneAirFlowReductionPercentage";
            this.uneAirFlowReductionPercentage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAirFlowReductionPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAirFlowReductionPercentage, ((bool)(resources.GetObject("uneAirFlowReductionPercentage.ShowHelp"))));
            this.uneAirFlowReductionPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblAirFlowReductionPercentageUnit
            // 
            resources.ApplyResources(this.lblAirFlowReductionPercentageUnit, "lblAirFlowReductionPercentageUnit");
            this.helpProvider1.SetHelpKeyword(this.lblAirFlowReductionPercentageUnit, resources.GetString("lblAirFlowReductionPercentageUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblAirFlowReductionPercentageUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAirFlowReductionPercentageUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAirFlowReductionPercentageUnit, resources.GetString("lblAirFlowReductionPercentageUnit.HelpString"));
            this.lblAirFlowReductionPercentageUnit.Name = "lblAirFlowReductionPercentageUnit";
            this.helpProvider1.SetShowHelp(this.lblAirFlowReductionPercentageUnit, ((bool)(resources.GetObject("lblAirFlowReductionPercentageUnit.ShowHelp"))));
            // 
            // egbHeatingCoil
            // 
            resources.ApplyResources(this.egbHeatingCoil, "egbHeatingCoil");
            this.egbHeatingCoil.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbHeatingCoil.ExpandedSize = new System.Drawing.Size(524, 245);
            this.egbHeatingCoil.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.AnywhereInHeader;
            this.helpProvider1.SetHelpKeyword(this.egbHeatingCoil, resources.GetString("egbHeatingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHeatingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbHeatingCoil, resources.GetString("egbHeatingCoil.HelpString"));
            this.egbHeatingCoil.Name = "egbHeatingCoil";
            this.egbHeatingCoil.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHeatingCoil, ((bool)(resources.GetObject("egbHeatingCoil.ShowHelp"))));
            this.egbHeatingCoil.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblHeatingCoil);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpString"));
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // tblHeatingCoil
            // 
            resources.ApplyResources(this.tblHeatingCoil, "tblHeatingCoil");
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
            this.helpProvider1.SetHelpKeyword(this.tblHeatingCoil, resources.GetString("tblHeatingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblHeatingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblHeatingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblHeatingCoil, resources.GetString("tblHeatingCoil.HelpString"));
            this.tblHeatingCoil.Name = "tblHeatingCoil";
            this.helpProvider1.SetShowHelp(this.tblHeatingCoil, ((bool)(resources.GetObject("tblHeatingCoil.ShowHelp"))));
            // 
            // chkHeatingCoil
            // 
            resources.ApplyResources(this.chkHeatingCoil, "chkHeatingCoil");
            this.tblHeatingCoil.SetColumnSpan(this.chkHeatingCoil, 4);
            this.helpProvider1.SetHelpKeyword(this.chkHeatingCoil, resources.GetString("chkHeatingCoil.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHeatingCoil, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHeatingCoil.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHeatingCoil, resources.GetString("chkHeatingCoil.HelpString"));
            this.chkHeatingCoil.Name = "chkHeatingCoil";
            this.helpProvider1.SetShowHelp(this.chkHeatingCoil, ((bool)(resources.GetObject("chkHeatingCoil.ShowHelp"))));
            // 
            // lblHcThermicPower
            // 
            resources.ApplyResources(this.lblHcThermicPower, "lblHcThermicPower");
            this.tblHeatingCoil.SetColumnSpan(this.lblHcThermicPower, 2);
            this.helpProvider1.SetHelpKeyword(this.lblHcThermicPower, resources.GetString("lblHcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcThermicPower, resources.GetString("lblHcThermicPower.HelpString"));
            this.lblHcThermicPower.Name = "lblHcThermicPower";
            this.helpProvider1.SetShowHelp(this.lblHcThermicPower, ((bool)(resources.GetObject("lblHcThermicPower.ShowHelp"))));
            // 
            // cmbHcThermicPower
            // 
            resources.ApplyResources(this.cmbHcThermicPower, "cmbHcThermicPower");
            this.tblHeatingCoil.SetColumnSpan(this.cmbHcThermicPower, 2);
            this.cmbHcThermicPower.DropDownListWidth = -1;
            this.cmbHcThermicPower.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHcThermicPower, resources.GetString("cmbHcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHcThermicPower, resources.GetString("cmbHcThermicPower.HelpString"));
            valueListItem1.DataValue = true;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = false;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            this.cmbHcThermicPower.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.cmbHcThermicPower.Name = "cmbHcThermicPower";
            this.helpProvider1.SetShowHelp(this.cmbHcThermicPower, ((bool)(resources.GetObject("cmbHcThermicPower.ShowHelp"))));
            // 
            // uneHcThermicPower
            // 
            resources.ApplyResources(this.uneHcThermicPower, "uneHcThermicPower");
            this.helpProvider1.SetHelpKeyword(this.uneHcThermicPower, resources.GetString("uneHcThermicPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcThermicPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHcThermicPower.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHcThermicPower, resources.GetString("uneHcThermicPower.HelpString"));
            this.uneHcThermicPower.MaskInput = "nnnn.nn";
            this.uneHcThermicPower.MaxValue = 9999.99D;
            this.uneHcThermicPower.MinValue = 0;
            this.uneHcThermicPower.Name = "uneHcThermicPower";
            this.uneHcThermicPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHcThermicPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHcThermicPower, ((bool)(resources.GetObject("uneHcThermicPower.ShowHelp"))));
            this.uneHcThermicPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblHcThermicPowerUnit
            // 
            resources.ApplyResources(this.lblHcThermicPowerUnit, "lblHcThermicPowerUnit");
            this.helpProvider1.SetHelpKeyword(this.lblHcThermicPowerUnit, resources.GetString("lblHcThermicPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcThermicPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcThermicPowerUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcThermicPowerUnit, resources.GetString("lblHcThermicPowerUnit.HelpString"));
            this.lblHcThermicPowerUnit.Name = "lblHcThermicPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblHcThermicPowerUnit, ((bool)(resources.GetObject("lblHcThermicPowerUnit.ShowHelp"))));
            // 
            // lblHcSpecifications
            // 
            resources.ApplyResources(this.lblHcSpecifications, "lblHcSpecifications");
            this.helpProvider1.SetHelpKeyword(this.lblHcSpecifications, resources.GetString("lblHcSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcSpecifications.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcSpecifications, resources.GetString("lblHcSpecifications.HelpString"));
            this.lblHcSpecifications.Name = "lblHcSpecifications";
            this.helpProvider1.SetShowHelp(this.lblHcSpecifications, ((bool)(resources.GetObject("lblHcSpecifications.ShowHelp"))));
            // 
            // cmbHcSpecifications
            // 
            resources.ApplyResources(this.cmbHcSpecifications, "cmbHcSpecifications");
            this.tblHeatingCoil.SetColumnSpan(this.cmbHcSpecifications, 4);
            this.cmbHcSpecifications.DropDownListWidth = -1;
            this.cmbHcSpecifications.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbHcSpecifications, resources.GetString("cmbHcSpecifications.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHcSpecifications, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbHcSpecifications.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHcSpecifications, resources.GetString("cmbHcSpecifications.HelpString"));
            valueListItem3.DataValue = true;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = false;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            this.cmbHcSpecifications.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4});
            this.cmbHcSpecifications.Name = "cmbHcSpecifications";
            this.helpProvider1.SetShowHelp(this.cmbHcSpecifications, ((bool)(resources.GetObject("cmbHcSpecifications.ShowHelp"))));
            // 
            // lblHcWaterSupply
            // 
            resources.ApplyResources(this.lblHcWaterSupply, "lblHcWaterSupply");
            this.helpProvider1.SetHelpKeyword(this.lblHcWaterSupply, resources.GetString("lblHcWaterSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHcWaterSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHcWaterSupply.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHcWaterSupply, resources.GetString("lblHcWaterSupply.HelpString"));
            this.lblHcWaterSupply.Name = "lblHcWaterSupply";
            this.helpProvider1.SetShowHelp(this.lblHcWaterSupply, ((bool)(resources.GetObject("lblHcWaterSupply.ShowHelp"))));
            // 
            // uneHcWaterSupply
            // 
            resources.ApplyResources(this.uneHcWaterSupply, "uneHcWaterSupply");
            this.helpProvider1.SetHelpKeyword(this.uneHcWaterSupply, resources.GetString("uneHcWaterSupply.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHcWaterSupply, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHcWaterSupply.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneHcWaterSupply, resources.GetString("uneHcWaterSupply.HelpString"));
            this.uneHcWaterSupply.MaskInput = "nn.n";
            this.uneHcWaterSupply.MaxValue = 99.9D;
            this.uneHcWaterSupply.MinValue = 0;
        }

        #endregion
    }
}
