#region

using System;
using System.Windows.Forms;


#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
	public partial class ConstructionUserControl : Gardavik.NuoGui.Views.GuiComponents.Forms.BindingUserControl, Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView.IConstructionView, Gardavik.Elements.Presenters.IView
	{
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionUserControl));
            this.helpProvider2.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString"));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel2, resources.GetString("ultraExpandableGroupBoxPanel2.HelpString1"));
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider2.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp1"))));
            // 
            // lblOutside
            // 
            resources.ApplyResources(this.lblOutside, "lblOutside");
            this.helpProvider2.SetHelpKeyword(this.lblOutside, resources.GetString("lblOutside.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblOutside, resources.GetString("lblOutside.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblOutside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOutside.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblOutside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOutside.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblOutside, resources.GetString("lblOutside.HelpString"));
            this.helpProvider2.SetHelpString(this.lblOutside, resources.GetString("lblOutside.HelpString1"));
            this.lblOutside.Name = "lblOutside";
            this.helpProvider2.SetShowHelp(this.lblOutside, ((bool)(resources.GetObject("lblOutside.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblOutside, ((bool)(resources.GetObject("lblOutside.ShowHelp1"))));
            // 
            // lblInside
            // 
            resources.ApplyResources(this.lblInside, "lblInside");
            this.helpProvider2.SetHelpKeyword(this.lblInside, resources.GetString("lblInside.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblInside, resources.GetString("lblInside.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblInside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblInside.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblInside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblInside.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblInside, resources.GetString("lblInside.HelpString"));
            this.helpProvider2.SetHelpString(this.lblInside, resources.GetString("lblInside.HelpString1"));
            this.lblInside.Name = "lblInside";
            this.helpProvider2.SetShowHelp(this.lblInside, ((bool)(resources.GetObject("lblInside.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblInside, ((bool)(resources.GetObject("lblInside.ShowHelp1"))));
            // 
            // ugbSummary
            // 
            resources.ApplyResources(this.ugbSummary, "ugbSummary");
            this.ugbSummary.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BoxControl;
            this.ugbSummary.Controls.Add(this.lblLayersSummaryRcValue);
            this.ugbSummary.Controls.Add(this.lblLayersSummaryTotalThicknessValue);
            this.ugbSummary.Controls.Add(this.lblLayersSummaryThermicMassValue);
            this.ugbSummary.Controls.Add(this.lblLayersSummaryRc);
            this.ugbSummary.Controls.Add(this.lblLayersSummaryTotalThickness);
            this.ugbSummary.Controls.Add(this.lblLayersSummaryThermicMass);
            this.helpProvider2.SetHelpKeyword(this.ugbSummary, resources.GetString("ugbSummary.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.ugbSummary, resources.GetString("ugbSummary.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.ugbSummary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ugbSummary.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.ugbSummary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ugbSummary.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.ugbSummary, resources.GetString("ugbSummary.HelpString"));
            this.helpProvider2.SetHelpString(this.ugbSummary, resources.GetString("ugbSummary.HelpString1"));
            this.ugbSummary.Name = "ugbSummary";
            this.helpProvider2.SetShowHelp(this.ugbSummary, ((bool)(resources.GetObject("ugbSummary.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.ugbSummary, ((bool)(resources.GetObject("ugbSummary.ShowHelp1"))));
            // 
            // lblLayersSummaryRcValue
            // 
            resources.ApplyResources(this.lblLayersSummaryRcValue, "lblLayersSummaryRcValue");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryRcValue, resources.GetString("lblLayersSummaryRcValue.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryRcValue, resources.GetString("lblLayersSummaryRcValue.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryRcValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryRcValue.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryRcValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryRcValue.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryRcValue, resources.GetString("lblLayersSummaryRcValue.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryRcValue, resources.GetString("lblLayersSummaryRcValue.HelpString1"));
            this.lblLayersSummaryRcValue.Name = "lblLayersSummaryRcValue";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryRcValue, ((bool)(resources.GetObject("lblLayersSummaryRcValue.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryRcValue, ((bool)(resources.GetObject("lblLayersSummaryRcValue.ShowHelp1"))));
            // 
            // lblLayersSummaryTotalThicknessValue
            // 
            resources.ApplyResources(this.lblLayersSummaryTotalThicknessValue, "lblLayersSummaryTotalThicknessValue");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryTotalThicknessValue, resources.GetString("lblLayersSummaryTotalThicknessValue.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryTotalThicknessValue, resources.GetString("lblLayersSummaryTotalThicknessValue.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryTotalThicknessValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryTotalThicknessValue.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryTotalThicknessValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryTotalThicknessValue.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryTotalThicknessValue, resources.GetString("lblLayersSummaryTotalThicknessValue.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryTotalThicknessValue, resources.GetString("lblLayersSummaryTotalThicknessValue.HelpString1"));
            this.lblLayersSummaryTotalThicknessValue.Name = "lblLayersSummaryTotalThicknessValue";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryTotalThicknessValue, ((bool)(resources.GetObject("lblLayersSummaryTotalThicknessValue.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryTotalThicknessValue, ((bool)(resources.GetObject("lblLayersSummaryTotalThicknessValue.ShowHelp1"))));
            // 
            // lblLayersSummaryThermicMassValue
            // 
            resources.ApplyResources(this.lblLayersSummaryThermicMassValue, "lblLayersSummaryThermicMassValue");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryThermicMassValue, resources.GetString("lblLayersSummaryThermicMassValue.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryThermicMassValue, resources.GetString("lblLayersSummaryThermicMassValue.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryThermicMassValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryThermicMassValue.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryThermicMassValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryThermicMassValue.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryThermicMassValue, resources.GetString("lblLayersSummaryThermicMassValue.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryThermicMassValue, resources.GetString("lblLayersSummaryThermicMassValue.HelpString1"));
            this.lblLayersSummaryThermicMassValue.Name = "lblLayersSummaryThermicMassValue";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryThermicMassValue, ((bool)(resources.GetObject("lblLayersSummaryThermicMassValue.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryThermicMassValue, ((bool)(resources.GetObject("lblLayersSummaryThermicMassValue.ShowHelp1"))));
            // 
            // lblLayersSummaryRc
            // 
            resources.ApplyResources(this.lblLayersSummaryRc, "lblLayersSummaryRc");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryRc, resources.GetString("lblLayersSummaryRc.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryRc, resources.GetString("lblLayersSummaryRc.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryRc, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryRc.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryRc, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryRc.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryRc, resources.GetString("lblLayersSummaryRc.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryRc, resources.GetString("lblLayersSummaryRc.HelpString1"));
            this.lblLayersSummaryRc.Name = "lblLayersSummaryRc";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryRc, ((bool)(resources.GetObject("lblLayersSummaryRc.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryRc, ((bool)(resources.GetObject("lblLayersSummaryRc.ShowHelp1"))));
            // 
            // lblLayersSummaryTotalThickness
            // 
            resources.ApplyResources(this.lblLayersSummaryTotalThickness, "lblLayersSummaryTotalThickness");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryTotalThickness, resources.GetString("lblLayersSummaryTotalThickness.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryTotalThickness, resources.GetString("lblLayersSummaryTotalThickness.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryTotalThickness, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryTotalThickness.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryTotalThickness, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryTotalThickness.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryTotalThickness, resources.GetString("lblLayersSummaryTotalThickness.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryTotalThickness, resources.GetString("lblLayersSummaryTotalThickness.HelpString1"));
            this.lblLayersSummaryTotalThickness.Name = "lblLayersSummaryTotalThickness";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryTotalThickness, ((bool)(resources.GetObject("lblLayersSummaryTotalThickness.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryTotalThickness, ((bool)(resources.GetObject("lblLayersSummaryTotalThickness.ShowHelp1"))));
            // 
            // lblLayersSummaryThermicMass
            // 
            resources.ApplyResources(this.lblLayersSummaryThermicMass, "lblLayersSummaryThermicMass");
            this.helpProvider2.SetHelpKeyword(this.lblLayersSummaryThermicMass, resources.GetString("lblLayersSummaryThermicMass.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.lblLayersSummaryThermicMass, resources.GetString("lblLayersSummaryThermicMass.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.lblLayersSummaryThermicMass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryThermicMass.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.lblLayersSummaryThermicMass, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayersSummaryThermicMass.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblLayersSummaryThermicMass, resources.GetString("lblLayersSummaryThermicMass.HelpString"));
            this.helpProvider2.SetHelpString(this.lblLayersSummaryThermicMass, resources.GetString("lblLayersSummaryThermicMass.HelpString1"));
            this.lblLayersSummaryThermicMass.Name = "lblLayersSummaryThermicMass";
            this.helpProvider2.SetShowHelp(this.lblLayersSummaryThermicMass, ((bool)(resources.GetObject("lblLayersSummaryThermicMass.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblLayersSummaryThermicMass, ((bool)(resources.GetObject("lblLayersSummaryThermicMass.ShowHelp1"))));
            // 
            // UctrlMaterialLayers
            // 
            resources.ApplyResources(this.UctrlMaterialLayers, "UctrlMaterialLayers");
            this.UctrlMaterialLayers.ActiveConstructionLayer = null;
            this.UctrlMaterialLayers.BackColor = System.Drawing.Color.White;
            this.UctrlMaterialLayers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UctrlMaterialLayers.ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType.Undefined;
            this.helpProvider1.SetHelpKeyword(this.UctrlMaterialLayers, resources.GetString("UctrlMaterialLayers.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.UctrlMaterialLayers, resources.GetString("UctrlMaterialLayers.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.UctrlMaterialLayers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlMaterialLayers.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.UctrlMaterialLayers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlMaterialLayers.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.UctrlMaterialLayers, resources.GetString("UctrlMaterialLayers.HelpString"));
            this.helpProvider2.SetHelpString(this.UctrlMaterialLayers, resources.GetString("UctrlMaterialLayers.HelpString1"));
            this.UctrlMaterialLayers.Name = "UctrlMaterialLayers";
            this.helpProvider1.SetShowHelp(this.UctrlMaterialLayers, ((bool)(resources.GetObject("UctrlMaterialLayers.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.UctrlMaterialLayers, ((bool)(resources.GetObject("UctrlMaterialLayers.ShowHelp1"))));
            this.UctrlMaterialLayers.TabStop = false;
            // 
            // egbWindowCasing
            // 
            resources.ApplyResources(this.egbWindowCasing, "egbWindowCasing");
            this.egbWindowCasing.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbWindowCasing.ExpandedSize = new System.Drawing.Size(860, 272);
            this.egbWindowCasing.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.AnywhereInHeader;
            this.helpProvider2.SetHelpKeyword(this.egbWindowCasing, resources.GetString("egbWindowCasing.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.egbWindowCasing, resources.GetString("egbWindowCasing.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.egbWindowCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbWindowCasing.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.egbWindowCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbWindowCasing.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.egbWindowCasing, resources.GetString("egbWindowCasing.HelpString"));
            this.helpProvider1.SetHelpString(this.egbWindowCasing, resources.GetString("egbWindowCasing.HelpString1"));
            this.egbWindowCasing.Name = "egbWindowCasing";
            this.egbWindowCasing.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbWindowCasing, ((bool)(resources.GetObject("egbWindowCasing.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.egbWindowCasing, ((bool)(resources.GetObject("egbWindowCasing.ShowHelp1"))));
            this.egbWindowCasing.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.tblWindowCasing);
            this.helpProvider1.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.ultraExpandableGroupBoxPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraExpandableGroupBoxPanel4.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpString"));
            this.helpProvider1.SetHelpString(this.ultraExpandableGroupBoxPanel4, resources.GetString("ultraExpandableGroupBoxPanel4.HelpString1"));
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider2.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp1"))));
            // 
            // tblWindowCasing
            // 
            resources.ApplyResources(this.tblWindowCasing, "tblWindowCasing");
            this.tblWindowCasing.BackColor = System.Drawing.Color.Transparent;
            this.tblWindowCasing.Controls.Add(this.lblPsiUnit, 2, 5);
            this.tblWindowCasing.Controls.Add(this.unePsi, 1, 5);
            this.tblWindowCasing.Controls.Add(this.lblPsi, 0, 5);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishOutside, 0, 6);
            this.tblWindowCasing.Controls.Add(this.lblCasingPercentage, 0, 2);
            this.tblWindowCasing.Controls.Add(this.lblUCasing, 0, 4);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishAbsorption, 0, 7);
            this.tblWindowCasing.Controls.Add(this.uneFrameFinishOutsideAbsorption, 1, 7);
            this.tblWindowCasing.Controls.Add(this.uneCasingPercentage, 1, 2);
            this.tblWindowCasing.Controls.Add(this.lblCasingType, 0, 3);
            this.tblWindowCasing.Controls.Add(this.cmbCasingType, 1, 3);
            this.tblWindowCasing.Controls.Add(this.uneUCasingCustom, 1, 4);
            this.tblWindowCasing.Controls.Add(this.lblFrame, 0, 0);
            this.tblWindowCasing.Controls.Add(this.cmbFrameDimensionType, 1, 0);
            this.tblWindowCasing.Controls.Add(this.lblFrameWidth, 0, 1);
            this.tblWindowCasing.Controls.Add(this.uneFrameWidth, 1, 1);
            this.tblWindowCasing.Controls.Add(this.lblFrameWidthUnit, 2, 1);
            this.tblWindowCasing.Controls.Add(this.lblCasingPercentageUnit, 2, 2);
            this.tblWindowCasing.Controls.Add(this.lblUCasingCustomUnit, 2, 4);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishOutsideAbsorptionUnit, 2, 7);
            this.tblWindowCasing.Controls.Add(this.uneFrameFinishOutsideEmission, 1, 8);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishOutsideEmissionUnit, 2, 8);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishInside, 3, 6);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishEmission, 0, 8);
            this.tblWindowCasing.Controls.Add(this.uneFrameFinishInsideAbsorption, 3, 7);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishInsideAbsorptionUnit, 4, 7);
            this.tblWindowCasing.Controls.Add(this.uneFrameFinishInsideEmission, 3, 8);
            this.tblWindowCasing.Controls.Add(this.lblFrameFinishInsideEmissionUnit, 4, 8);
            this.helpProvider2.SetHelpKeyword(this.tblWindowCasing, resources.GetString("tblWindowCasing.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.tblWindowCasing, resources.GetString("tblWindowCasing.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.tblWindowCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblWindowCasing.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.tblWindowCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblWindowCasing.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.tblWindowCasing, resources.GetString("tblWindowCasing.HelpString"));
            this.helpProvider1.SetHelpString(this.tblWindowCasing, resources.GetString("tblWindowCasing.HelpString1"));
            this.tblWindowCasing.Name = "tblWindowCasing";
            this.helpProvider2.SetShowHelp(this.tblWindowCasing, ((bool)(resources.GetObject("tblWindowCasing.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.tblWindowCasing, ((bool)(resources.GetObject("tblWindowCasing.ShowHelp1"))));
            // 
            // lblPsiUnit
            // 
            resources.ApplyResources(this.lblPsiUnit, "lblPsiUnit");
            this.helpProvider1.SetHelpKeyword(this.lblPsiUnit, resources.GetString("lblPsiUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblPsiUnit, resources.GetString("lblPsiUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblPsiUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPsiUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblPsiUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPsiUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblPsiUnit, resources.GetString("lblPsiUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblPsiUnit, resources.GetString("lblPsiUnit.HelpString1"));
            this.lblPsiUnit.Name = "lblPsiUnit";
            this.helpProvider2.SetShowHelp(this.lblPsiUnit, ((bool)(resources.GetObject("lblPsiUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblPsiUnit, ((bool)(resources.GetObject("lblPsiUnit.ShowHelp1"))));
            // 
            // unePsi
            // 
            resources.ApplyResources(this.unePsi, "unePsi");
            this.helpProvider2.SetHelpKeyword(this.unePsi, resources.GetString("unePsi.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.unePsi, resources.GetString("unePsi.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.unePsi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePsi.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.unePsi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePsi.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.unePsi, resources.GetString("unePsi.HelpString"));
            this.helpProvider1.SetHelpString(this.unePsi, resources.GetString("unePsi.HelpString1"));
            this.unePsi.MaskInput = "n.nnn";
            this.unePsi.MaxValue = 0.25;
            this.unePsi.MinValue = 0D;
            this.unePsi.Name = "unePsi";
            this.unePsi.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePsi.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePsi, ((bool)(resources.GetObject("unePsi.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.unePsi, ((bool)(resources.GetObject("unePsi.ShowHelp1"))));
            this.unePsi.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblPsi
            // 
            resources.ApplyResources(this.lblPsi, "lblPsi");
            this.helpProvider1.SetHelpKeyword(this.lblPsi, resources.GetString("lblPsi.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblPsi, resources.GetString("lblPsi.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblPsi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPsi.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblPsi, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPsi.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblPsi, resources.GetString("lblPsi.HelpString"));
            this.helpProvider2.SetHelpString(this.lblPsi, resources.GetString("lblPsi.HelpString1"));
            this.lblPsi.Name = "lblPsi";
            this.helpProvider2.SetShowHelp(this.lblPsi, ((bool)(resources.GetObject("lblPsi.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblPsi, ((bool)(resources.GetObject("lblPsi.ShowHelp1"))));
            // 
            // lblFrameFinishOutside
            // 
            resources.ApplyResources(this.lblFrameFinishOutside, "lblFrameFinishOutside");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishOutside, resources.GetString("lblFrameFinishOutside.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishOutside, resources.GetString("lblFrameFinishOutside.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishOutside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutside.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishOutside, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutside.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishOutside, resources.GetString("lblFrameFinishOutside.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishOutside, resources.GetString("lblFrameFinishOutside.HelpString1"));
            this.lblFrameFinishOutside.Name = "lblFrameFinishOutside";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishOutside, ((bool)(resources.GetObject("lblFrameFinishOutside.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishOutside, ((bool)(resources.GetObject("lblFrameFinishOutside.ShowHelp1"))));
            // 
            // lblCasingPercentage
            // 
            resources.ApplyResources(this.lblCasingPercentage, "lblCasingPercentage");
            this.helpProvider1.SetHelpKeyword(this.lblCasingPercentage, resources.GetString("lblCasingPercentage.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblCasingPercentage, resources.GetString("lblCasingPercentage.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblCasingPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingPercentage.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblCasingPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingPercentage.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblCasingPercentage, resources.GetString("lblCasingPercentage.HelpString"));
            this.helpProvider2.SetHelpString(this.lblCasingPercentage, resources.GetString("lblCasingPercentage.HelpString1"));
            this.lblCasingPercentage.Name = "lblCasingPercentage";
            this.helpProvider2.SetShowHelp(this.lblCasingPercentage, ((bool)(resources.GetObject("lblCasingPercentage.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCasingPercentage, ((bool)(resources.GetObject("lblCasingPercentage.ShowHelp1"))));
            // 
            // lblUCasing
            // 
            resources.ApplyResources(this.lblUCasing, "lblUCasing");
            this.helpProvider1.SetHelpKeyword(this.lblUCasing, resources.GetString("lblUCasing.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblUCasing, resources.GetString("lblUCasing.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblUCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUCasing.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblUCasing, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUCasing.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblUCasing, resources.GetString("lblUCasing.HelpString"));
            this.helpProvider2.SetHelpString(this.lblUCasing, resources.GetString("lblUCasing.HelpString1"));
            this.lblUCasing.Name = "lblUCasing";
            this.helpProvider2.SetShowHelp(this.lblUCasing, ((bool)(resources.GetObject("lblUCasing.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblUCasing, ((bool)(resources.GetObject("lblUCasing.ShowHelp1"))));
            // 
            // lblFrameFinishAbsorption
            // 
            resources.ApplyResources(this.lblFrameFinishAbsorption, "lblFrameFinishAbsorption");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishAbsorption, resources.GetString("lblFrameFinishAbsorption.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishAbsorption, resources.GetString("lblFrameFinishAbsorption.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishAbsorption.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishAbsorption.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishAbsorption, resources.GetString("lblFrameFinishAbsorption.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishAbsorption, resources.GetString("lblFrameFinishAbsorption.HelpString1"));
            this.lblFrameFinishAbsorption.Name = "lblFrameFinishAbsorption";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishAbsorption, ((bool)(resources.GetObject("lblFrameFinishAbsorption.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishAbsorption, ((bool)(resources.GetObject("lblFrameFinishAbsorption.ShowHelp1"))));
            // 
            // uneFrameFinishOutsideAbsorption
            // 
            resources.ApplyResources(this.uneFrameFinishOutsideAbsorption, "uneFrameFinishOutsideAbsorption");
            this.helpProvider2.SetHelpKeyword(this.uneFrameFinishOutsideAbsorption, resources.GetString("uneFrameFinishOutsideAbsorption.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneFrameFinishOutsideAbsorption, resources.GetString("uneFrameFinishOutsideAbsorption.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFrameFinishOutsideAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishOutsideAbsorption.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFrameFinishOutsideAbsorption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameFinishOutsideAbsorption.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneFrameFinishOutsideAbsorption, resources.GetString("uneFrameFinishOutsideAbsorption.HelpString"));
            this.helpProvider1.SetHelpString(this.uneFrameFinishOutsideAbsorption, resources.GetString("uneFrameFinishOutsideAbsorption.HelpString1"));
            this.uneFrameFinishOutsideAbsorption.MaskInput = "n.nn";
            this.uneFrameFinishOutsideAbsorption.MaxValue = 1;
            this.uneFrameFinishOutsideAbsorption.MinValue = 0.01;
            this.uneFrameFinishOutsideAbsorption.Name = "uneFrameFinishOutsideAbsorption";
            this.uneFrameFinishOutsideAbsorption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrameFinishOutsideAbsorption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrameFinishOutsideAbsorption, ((bool)(resources.GetObject("uneFrameFinishOutsideAbsorption.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFrameFinishOutsideAbsorption, ((bool)(resources.GetObject("uneFrameFinishOutsideAbsorption.ShowHelp1"))));
            this.uneFrameFinishOutsideAbsorption.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrameFinishOutsideAbsorption.Value = 0.01D;
            // 
            // uneCasingPercentage
            // 
            resources.ApplyResources(this.uneCasingPercentage, "uneCasingPercentage");
            this.helpProvider2.SetHelpKeyword(this.uneCasingPercentage, resources.GetString("uneCasingPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneCasingPercentage, resources.GetString("uneCasingPercentage.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneCasingPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCasingPercentage.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneCasingPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCasingPercentage.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneCasingPercentage, resources.GetString("uneCasingPercentage.HelpString"));
            this.helpProvider1.SetHelpString(this.uneCasingPercentage, resources.GetString("uneCasingPercentage.HelpString1"));
            this.uneCasingPercentage.MaskInput = "nnn.n";
            this.uneCasingPercentage.MaxValue = 100;
            this.uneCasingPercentage.MinValue = 0;
            this.uneCasingPercentage.Name = "uneCasingPercentage";
            this.uneCasingPercentage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCasingPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCasingPercentage, ((bool)(resources.GetObject("uneCasingPercentage.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneCasingPercentage, ((bool)(resources.GetObject("uneCasingPercentage.ShowHelp1"))));
            this.uneCasingPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblCasingType
            // 
            resources.ApplyResources(this.lblCasingType, "lblCasingType");
            this.helpProvider1.SetHelpKeyword(this.lblCasingType, resources.GetString("lblCasingType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblCasingType, resources.GetString("lblCasingType.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblCasingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingType.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblCasingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblCasingType, resources.GetString("lblCasingType.HelpString"));
            this.helpProvider2.SetHelpString(this.lblCasingType, resources.GetString("lblCasingType.HelpString1"));
            this.lblCasingType.Name = "lblCasingType";
            this.helpProvider2.SetShowHelp(this.lblCasingType, ((bool)(resources.GetObject("lblCasingType.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCasingType, ((bool)(resources.GetObject("lblCasingType.ShowHelp1"))));
            // 
            // cmbCasingType
            // 
            resources.ApplyResources(this.cmbCasingType, "cmbCasingType");
            this.tblWindowCasing.SetColumnSpan(this.cmbCasingType, 4);
            this.cmbCasingType.DropDownListWidth = -1;
            this.cmbCasingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbCasingType, resources.GetString("cmbCasingType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbCasingType, resources.GetString("cmbCasingType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbCasingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCasingType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbCasingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCasingType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.cmbCasingType, resources.GetString("cmbCasingType.HelpString"));
            this.helpProvider2.SetHelpString(this.cmbCasingType, resources.GetString("cmbCasingType.HelpString1"));
            this.cmbCasingType.Name = "cmbCasingType";
            this.helpProvider1.SetShowHelp(this.cmbCasingType, ((bool)(resources.GetObject("cmbCasingType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbCasingType, ((bool)(resources.GetObject("cmbCasingType.ShowHelp1"))));
            // 
            // uneUCasingCustom
            // 
            resources.ApplyResources(this.uneUCasingCustom, "uneUCasingCustom");
            this.helpProvider2.SetHelpKeyword(this.uneUCasingCustom, resources.GetString("uneUCasingCustom.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneUCasingCustom, resources.GetString("uneUCasingCustom.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneUCasingCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUCasingCustom.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneUCasingCustom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUCasingCustom.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneUCasingCustom, resources.GetString("uneUCasingCustom.HelpString"));
            this.helpProvider1.SetHelpString(this.uneUCasingCustom, resources.GetString("uneUCasingCustom.HelpString1"));
            this.uneUCasingCustom.MaskInput = "n.nn";
            this.uneUCasingCustom.MaxValue = 10;
            this.uneUCasingCustom.MinValue = 0.01;
            this.uneUCasingCustom.Name = "uneUCasingCustom";
            this.uneUCasingCustom.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneUCasingCustom.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneUCasingCustom, ((bool)(resources.GetObject("uneUCasingCustom.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneUCasingCustom, ((bool)(resources.GetObject("uneUCasingCustom.ShowHelp1"))));
            this.uneUCasingCustom.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblFrame
            // 
            resources.ApplyResources(this.lblFrame, "lblFrame");
            this.helpProvider1.SetHelpKeyword(this.lblFrame, resources.GetString("lblFrame.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrame, resources.GetString("lblFrame.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrame, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrame.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrame, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrame.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrame, resources.GetString("lblFrame.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrame, resources.GetString("lblFrame.HelpString1"));
            this.lblFrame.Name = "lblFrame";
            this.helpProvider2.SetShowHelp(this.lblFrame, ((bool)(resources.GetObject("lblFrame.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrame, ((bool)(resources.GetObject("lblFrame.ShowHelp1"))));
            // 
            // cmbFrameDimensionType
            // 
            resources.ApplyResources(this.cmbFrameDimensionType, "cmbFrameDimensionType");
            this.tblWindowCasing.SetColumnSpan(this.cmbFrameDimensionType, 4);
            this.cmbFrameDimensionType.DropDownListWidth = -1;
            this.cmbFrameDimensionType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbFrameDimensionType, resources.GetString("cmbFrameDimensionType.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.cmbFrameDimensionType, resources.GetString("cmbFrameDimensionType.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.cmbFrameDimensionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFrameDimensionType.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.cmbFrameDimensionType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFrameDimensionType.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.cmbFrameDimensionType, resources.GetString("cmbFrameDimensionType.HelpString"));
            this.helpProvider2.SetHelpString(this.cmbFrameDimensionType, resources.GetString("cmbFrameDimensionType.HelpString1"));
            this.cmbFrameDimensionType.Name = "cmbFrameDimensionType";
            this.helpProvider1.SetShowHelp(this.cmbFrameDimensionType, ((bool)(resources.GetObject("cmbFrameDimensionType.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.cmbFrameDimensionType, ((bool)(resources.GetObject("cmbFrameDimensionType.ShowHelp1"))));
            // 
            // lblFrameWidth
            // 
            resources.ApplyResources(this.lblFrameWidth, "lblFrameWidth");
            this.helpProvider1.SetHelpKeyword(this.lblFrameWidth, resources.GetString("lblFrameWidth.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameWidth, resources.GetString("lblFrameWidth.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameWidth.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameWidth.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameWidth, resources.GetString("lblFrameWidth.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameWidth, resources.GetString("lblFrameWidth.HelpString1"));
            this.lblFrameWidth.Name = "lblFrameWidth";
            this.helpProvider2.SetShowHelp(this.lblFrameWidth, ((bool)(resources.GetObject("lblFrameWidth.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameWidth, ((bool)(resources.GetObject("lblFrameWidth.ShowHelp1"))));
            // 
            // uneFrameWidth
            // 
            resources.ApplyResources(this.uneFrameWidth, "uneFrameWidth");
            this.helpProvider2.SetHelpKeyword(this.uneFrameWidth, resources.GetString("uneFrameWidth.HelpKeyword"));
            this.helpProvider1.SetHelpKeyword(this.uneFrameWidth, resources.GetString("uneFrameWidth.HelpKeyword1"));
            this.helpProvider2.SetHelpNavigator(this.uneFrameWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameWidth.HelpNavigator"))));
            this.helpProvider1.SetHelpNavigator(this.uneFrameWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrameWidth.HelpNavigator1"))));
            this.helpProvider2.SetHelpString(this.uneFrameWidth, resources.GetString("uneFrameWidth.HelpString"));
            this.helpProvider1.SetHelpString(this.uneFrameWidth, resources.GetString("uneFrameWidth.HelpString1"));
            this.uneFrameWidth.MaskInput = "nnn";
            this.uneFrameWidth.MaxValue = 999;
            this.uneFrameWidth.MinValue = 0;
            this.uneFrameWidth.Name = "uneFrameWidth";
            this.uneFrameWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrameWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrameWidth, ((bool)(resources.GetObject("uneFrameWidth.ShowHelp"))));
            this.helpProvider2.SetShowHelp(this.uneFrameWidth, ((bool)(resources.GetObject("uneFrameWidth.ShowHelp1"))));
            this.uneFrameWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblFrameWidthUnit
            // 
            resources.ApplyResources(this.lblFrameWidthUnit, "lblFrameWidthUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFrameWidthUnit, resources.GetString("lblFrameWidthUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameWidthUnit, resources.GetString("lblFrameWidthUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameWidthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameWidthUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameWidthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameWidthUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameWidthUnit, resources.GetString("lblFrameWidthUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameWidthUnit, resources.GetString("lblFrameWidthUnit.HelpString1"));
            this.lblFrameWidthUnit.Name = "lblFrameWidthUnit";
            this.helpProvider2.SetShowHelp(this.lblFrameWidthUnit, ((bool)(resources.GetObject("lblFrameWidthUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameWidthUnit, ((bool)(resources.GetObject("lblFrameWidthUnit.ShowHelp1"))));
            // 
            // lblCasingPercentageUnit
            // 
            resources.ApplyResources(this.lblCasingPercentageUnit, "lblCasingPercentageUnit");
            this.helpProvider1.SetHelpKeyword(this.lblCasingPercentageUnit, resources.GetString("lblCasingPercentageUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblCasingPercentageUnit, resources.GetString("lblCasingPercentageUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblCasingPercentageUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingPercentageUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblCasingPercentageUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCasingPercentageUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblCasingPercentageUnit, resources.GetString("lblCasingPercentageUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblCasingPercentageUnit, resources.GetString("lblCasingPercentageUnit.HelpString1"));
            this.lblCasingPercentageUnit.Name = "lblCasingPercentageUnit";
            this.helpProvider2.SetShowHelp(this.lblCasingPercentageUnit, ((bool)(resources.GetObject("lblCasingPercentageUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblCasingPercentageUnit, ((bool)(resources.GetObject("lblCasingPercentageUnit.ShowHelp1"))));
            // 
            // lblUCasingCustomUnit
            // 
            resources.ApplyResources(this.lblUCasingCustomUnit, "lblUCasingCustomUnit");
            this.helpProvider1.SetHelpKeyword(this.lblUCasingCustomUnit, resources.GetString("lblUCasingCustomUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblUCasingCustomUnit, resources.GetString("lblUCasingCustomUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblUCasingCustomUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUCasingCustomUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblUCasingCustomUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUCasingCustomUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblUCasingCustomUnit, resources.GetString("lblUCasingCustomUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblUCasingCustomUnit, resources.GetString("lblUCasingCustomUnit.HelpString1"));
            this.lblUCasingCustomUnit.Name = "lblUCasingCustomUnit";
            this.helpProvider2.SetShowHelp(this.lblUCasingCustomUnit, ((bool)(resources.GetObject("lblUCasingCustomUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblUCasingCustomUnit, ((bool)(resources.GetObject("lblUCasingCustomUnit.ShowHelp1"))));
            // 
            // lblFrameFinishOutsideAbsorptionUnit
            // 
            resources.ApplyResources(this.lblFrameFinishOutsideAbsorptionUnit, "lblFrameFinishOutsideAbsorptionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblFrameFinishOutsideAbsorptionUnit, resources.GetString("lblFrameFinishOutsideAbsorptionUnit.HelpKeyword"));
            this.helpProvider2.SetHelpKeyword(this.lblFrameFinishOutsideAbsorptionUnit, resources.GetString("lblFrameFinishOutsideAbsorptionUnit.HelpKeyword1"));
            this.helpProvider1.SetHelpNavigator(this.lblFrameFinishOutsideAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutsideAbsorptionUnit.HelpNavigator"))));
            this.helpProvider2.SetHelpNavigator(this.lblFrameFinishOutsideAbsorptionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrameFinishOutsideAbsorptionUnit.HelpNavigator1"))));
            this.helpProvider1.SetHelpString(this.lblFrameFinishOutsideAbsorptionUnit, resources.GetString("lblFrameFinishOutsideAbsorptionUnit.HelpString"));
            this.helpProvider2.SetHelpString(this.lblFrameFinishOutsideAbsorptionUnit, resources.GetString("lblFrameFinishOutsideAbsorptionUnit.HelpString1"));
            this.lblFrameFinishOutsideAbsorptionUnit.Name = "lblFrameFinishOutsideAbsorptionUnit";
            this.helpProvider2.SetShowHelp(this.lblFrameFinishOutsideAbsorptionUnit, ((bool)(resources.GetObject("lblFrameFinishOutsideAbsorptionUnit.ShowHelp"))));
            this.helpProvider1.SetShowHelp(this.lblFrameFinishOutsideAbsorptionUnit, ((bool)(resources.GetObject("lblFrameFinishOutsideAbsorptionUnit.ShowHelp1"))));
            // 
            // uneFrameFinishOutsideEmission
            // 
            resources.ApplyResources(this.uneFrameFinishOutsideEmission, "uneFrameFinishOutsideEmission");
            this.helpProvider2.SetHelpKeyword(this.uneFrameFinishOutsideEmission, resources.GetString("uneFrameFinishOutsideEmission.HelpKeyword"));
        }
	}
}
