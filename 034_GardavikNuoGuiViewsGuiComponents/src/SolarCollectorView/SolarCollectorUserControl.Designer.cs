using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView
{
    partial class SolarCollectorUserControl
    {
        private IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SolarCollectorUserControl));
            egbPVT = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel5 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel5 = new TableLayoutPanelExtended();
            cmbVentilationType = new UltraComboEditor();
            lblPanelPercentage = new UltraLabel();
            lblPhotoVoltaicType = new UltraLabel();
            lblVentilationType = new UltraLabel();
            lblPanelPercentageUnit = new UltraLabel();
            cmbPhotoVoltaicType = new UltraComboEditor();
            chkHasUserDefinedPeakPower = new UltraCheckEditor();
            lblUserDefinedPeakPower = new UltraLabel();
            chkHasUserDefinedReductionFraction = new UltraCheckEditor();
            uneUserDefinedPeakPower = new SelectOnTabNumericEditor();
            lblUserDefinedPeakPowerUnit = new UltraLabel();
            uneUserDefinedReductionFraction = new SelectOnTabNumericEditor();
            lblUserDefinedReductionFractionUnit = new UltraLabel();
            lblUserDefinedReductionFraction = new UltraLabel();
            unePanelPercentage = new SelectOnTabNumericEditor();
            egbProperties = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel3 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel3 = new TableLayoutPanelExtended();
            lblType = new UltraLabel();
            chkIsPVTSystem = new UltraCheckEditor();
            lblCover = new UltraLabel();
            chkIsSpectrallySelective = new UltraCheckEditor();
            cmbType = new UltraComboEditor();
            cmbCover = new UltraComboEditor();
            egbDimensions = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel2 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel2 = new TableLayoutPanelExtended();
            uneSlopeFromVertical = new SelectOnTabNumericEditor();
            uneOrientationFromNorth = new SelectOnTabNumericEditor();
            lblArea = new UltraLabel();
            lblOrientationFromNorth = new UltraLabel();
            uneShadingReductionFactor = new SelectOnTabNumericEditor();
            lblShadingReductionFactor = new UltraLabel();
            lblSlopeFromVerticalUnit = new UltraLabel();
            uneArea = new SelectOnTabNumericEditor();
            lblAreaUnit = new UltraLabel();
            lblSlopeFromVertical = new UltraLabel();
            lblShadingReductionFactorUnit = new UltraLabel();
            lblOrientationFromNorthUnit = new UltraLabel();
            egbDescription = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            tblDescription = new TableLayoutPanelExtended();
            txtDescription = new UltraTextEditor();
            lblDescription = new UltraLabel();
            lblName = new UltraLabel();
            txtName = new UltraTextEditor();
            lblVisualisation = new UltraLabel();
            colVisualisation = new UltraColorPicker();
            ultraExpandableGroupBox1 = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel6 = new UltraExpandableGroupBoxPanel();
            ultraExpandableGroupBoxPanel4 = new UltraExpandableGroupBoxPanel();
            doubleBufferedTableLayoutPanel4 = new TableLayoutPanelExtended();
            selectOnTabNumericEditor1 = new SelectOnTabNumericEditor();
            ultraLabel1 = new UltraLabel();
            ultraLabel2 = new UltraLabel();
            helpProvider1 = new HelpProvider();
            tableLayoutPanelExtended1 = new TableLayoutPanelExtended();
            ((ISupportInitialize)egbPVT).BeginInit();
            egbPVT.SuspendLayout();
            ultraExpandableGroupBoxPanel5.SuspendLayout();
            doubleBufferedTableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)cmbVentilationType).BeginInit();
            ((ISupportInitialize)cmbPhotoVoltaicType).BeginInit();
            ((ISupportInitialize)chkHasUserDefinedPeakPower).BeginInit();
            ((ISupportInitialize)chkHasUserDefinedReductionFraction).BeginInit();
            ((ISupportInitialize)uneUserDefinedPeakPower).BeginInit();
            ((ISupportInitialize)uneUserDefinedReductionFraction).BeginInit();
            ((ISupportInitialize)unePanelPercentage).BeginInit();
            ((ISupportInitialize)egbProperties).BeginInit();
            egbProperties.SuspendLayout();
            ultraExpandableGroupBoxPanel3.SuspendLayout();
            doubleBufferedTableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)chkIsPVTSystem).BeginInit();
            ((ISupportInitialize)chkIsSpectrallySelective).BeginInit();
            ((ISupportInitialize)cmbType).BeginInit();
            ((ISupportInitialize)cmbCover).BeginInit();
            ((ISupportInitialize)egbDimensions).BeginInit();
            egbDimensions.SuspendLayout();
            ultraExpandableGroupBoxPanel2.SuspendLayout();
            doubleBufferedTableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)uneSlopeFromVertical).BeginInit();
            ((ISupportInitialize)uneOrientationFromNorth).BeginInit();
            ((ISupportInitialize)uneShadingReductionFactor).BeginInit();
            ((ISupportInitialize)uneArea).BeginInit();
            ((ISupportInitialize)egbDescription).BeginInit();
            egbDescription.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            tblDescription.SuspendLayout();
            ((ISupportInitialize)txtDescription).BeginInit();
            ((ISupportInitialize)txtName).BeginInit();
            ((ISupportInitialize)colVisualisation).BeginInit();
            ((ISupportInitialize)ultraExpandableGroupBox1).BeginInit();
            ultraExpandableGroupBox1.SuspendLayout();
            doubleBufferedTableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)selectOnTabNumericEditor1).BeginInit();
            tableLayoutPanelExtended1.SuspendLayout();
            SuspendLayout();
            // 
            // egbPVT
            // 
            egbPVT.Controls.Add(ultraExpandableGroupBoxPanel5);
            egbPVT.ExpandedSize = new Size(500, 214);
            egbPVT.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbPVT, "egbPVT");
            egbPVT.Name = "egbPVT";
            egbPVT.ShowFocus = false;
            helpProvider1.SetShowHelp(egbPVT, (bool)resources.GetObject("egbPVT.ShowHelp"));
            egbPVT.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel5
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
            ultraExpandableGroupBoxPanel5.Controls.Add(doubleBufferedTableLayoutPanel5);
            ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel5, (bool)resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel5
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel5, "doubleBufferedTableLayoutPanel5");
            doubleBufferedTableLayoutPanel5.BackColor = Color.Transparent;
            doubleBufferedTableLayoutPanel5.Controls.Add(cmbVentilationType, 2, 5);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblPanelPercentage, 1, 0);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblPhotoVoltaicType, 1, 2);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblVentilationType, 1, 5);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblPanelPercentageUnit, 3, 0);
            doubleBufferedTableLayoutPanel5.Controls.Add(cmbPhotoVoltaicType, 2, 2);
            doubleBufferedTableLayoutPanel5.Controls.Add(chkHasUserDefinedPeakPower, 0, 1);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblUserDefinedPeakPower, 1, 3);
            doubleBufferedTableLayoutPanel5.Controls.Add(chkHasUserDefinedReductionFraction, 0, 4);
            doubleBufferedTableLayoutPanel5.Controls.Add(uneUserDefinedPeakPower, 2, 3);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblUserDefinedPeakPowerUnit, 3, 3);
            doubleBufferedTableLayoutPanel5.Controls.Add(uneUserDefinedReductionFraction, 2, 6);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblUserDefinedReductionFractionUnit, 3, 6);
            doubleBufferedTableLayoutPanel5.Controls.Add(lblUserDefinedReductionFraction, 1, 6);
            doubleBufferedTableLayoutPanel5.Controls.Add(unePanelPercentage, 2, 0);
            doubleBufferedTableLayoutPanel5.Name = "doubleBufferedTableLayoutPanel5";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel5, (bool)resources.GetObject("doubleBufferedTableLayoutPanel5.ShowHelp"));
            // 
            // cmbVentilationType
            // 
            doubleBufferedTableLayoutPanel5.SetColumnSpan(cmbVentilationType, 2);
            cmbVentilationType.DropDownListWidth = -1;
            cmbVentilationType.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbVentilationType, resources.GetString("cmbVentilationType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbVentilationType, (HelpNavigator)resources.GetObject("cmbVentilationType.HelpNavigator"));
            resources.ApplyResources(cmbVentilationType, "cmbVentilationType");
            cmbVentilationType.Name = "cmbVentilationType";
            helpProvider1.SetShowHelp(cmbVentilationType, (bool)resources.GetObject("cmbVentilationType.ShowHelp"));
            // 
            // lblPanelPercentage
            // 
            resources.ApplyResources(lblPanelPercentage, "lblPanelPercentage");
            lblPanelPercentage.Name = "lblPanelPercentage";
            helpProvider1.SetShowHelp(lblPanelPercentage, (bool)resources.GetObject("lblPanelPercentage.ShowHelp"));
            // 
            // lblPhotoVoltaicType
            // 
            resources.ApplyResources(lblPhotoVoltaicType, "lblPhotoVoltaicType");
            lblPhotoVoltaicType.Name = "lblPhotoVoltaicType";
            helpProvider1.SetShowHelp(lblPhotoVoltaicType, (bool)resources.GetObject("lblPhotoVoltaicType.ShowHelp"));
            // 
            // lblVentilationType
            // 
            resources.ApplyResources(lblVentilationType, "lblVentilationType");
            lblVentilationType.Name = "lblVentilationType";
            helpProvider1.SetShowHelp(lblVentilationType, (bool)resources.GetObject("lblVentilationType.ShowHelp"));
            // 
            // lblPanelPercentageUnit
            // 
            resources.ApplyResources(lblPanelPercentageUnit, "lblPanelPercentageUnit");
            lblPanelPercentageUnit.Name = "lblPanelPercentageUnit";
            helpProvider1.SetShowHelp(lblPanelPercentageUnit, (bool)resources.GetObject("lblPanelPercentageUnit.ShowHelp"));
            // 
            // cmbPhotoVoltaicType
            // 
            doubleBufferedTableLayoutPanel5.SetColumnSpan(cmbPhotoVoltaicType, 2);
            cmbPhotoVoltaicType.DropDownListWidth = -1;
            cmbPhotoVoltaicType.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbPhotoVoltaicType, resources.GetString("cmbPhotoVoltaicType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbPhotoVoltaicType, (HelpNavigator)resources.GetObject("cmbPhotoVoltaicType.HelpNavigator"));
            resources.ApplyResources(cmbPhotoVoltaicType, "cmbPhotoVoltaicType");
            cmbPhotoVoltaicType.Name = "cmbPhotoVoltaicType";
            helpProvider1.SetShowHelp(cmbPhotoVoltaicType, (bool)resources.GetObject("cmbPhotoVoltaicType.ShowHelp"));
            // 
            // chkHasUserDefinedPeakPower
            // 
            resources.ApplyResources(chkHasUserDefinedPeakPower, "chkHasUserDefinedPeakPower");
            doubleBufferedTableLayoutPanel5.SetColumnSpan(chkHasUserDefinedPeakPower, 3);
            helpProvider1.SetHelpKeyword(chkHasUserDefinedPeakPower, resources.GetString("chkHasUserDefinedPeakPower.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasUserDefinedPeakPower, (HelpNavigator)resources.GetObject("chkHasUserDefinedPeakPower.HelpNavigator"));
            chkHasUserDefinedPeakPower.Name = "chkHasUserDefinedPeakPower";
            helpProvider1.SetShowHelp(chkHasUserDefinedPeakPower, (bool)resources.GetObject("chkHasUserDefinedPeakPower.ShowHelp"));
            // 
            // lblUserDefinedPeakPower
            // 
            resources.ApplyResources(lblUserDefinedPeakPower, "lblUserDefinedPeakPower");
            lblUserDefinedPeakPower.Name = "lblUserDefinedPeakPower";
            helpProvider1.SetShowHelp(lblUserDefinedPeakPower, (bool)resources.GetObject("lblUserDefinedPeakPower.ShowHelp"));
            // 
            // chkHasUserDefinedReductionFraction
            // 
            resources.ApplyResources(chkHasUserDefinedReductionFraction, "chkHasUserDefinedReductionFraction");
            doubleBufferedTableLayoutPanel5.SetColumnSpan(chkHasUserDefinedReductionFraction, 3);
            helpProvider1.SetHelpKeyword(chkHasUserDefinedReductionFraction, resources.GetString("chkHasUserDefinedReductionFraction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasUserDefinedReductionFraction, (HelpNavigator)resources.GetObject("chkHasUserDefinedReductionFraction.HelpNavigator"));
            chkHasUserDefinedReductionFraction.Name = "chkHasUserDefinedReductionFraction";
            helpProvider1.SetShowHelp(chkHasUserDefinedReductionFraction, (bool)resources.GetObject("chkHasUserDefinedReductionFraction.ShowHelp"));
            // 
            // uneUserDefinedPeakPower
            // 
            helpProvider1.SetHelpKeyword(uneUserDefinedPeakPower, resources.GetString("uneUserDefinedPeakPower.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneUserDefinedPeakPower, (HelpNavigator)resources.GetObject("uneUserDefinedPeakPower.HelpNavigator"));
            resources.ApplyResources(uneUserDefinedPeakPower, "uneUserDefinedPeakPower");
            uneUserDefinedPeakPower.MaskInput = "nnn";
            uneUserDefinedPeakPower.MaxValue = 999;
            uneUserDefinedPeakPower.MinValue = 0;
            uneUserDefinedPeakPower.Name = "uneUserDefinedPeakPower";
            uneUserDefinedPeakPower.NumericType = NumericType.Double;
            uneUserDefinedPeakPower.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneUserDefinedPeakPower, (bool)resources.GetObject("uneUserDefinedPeakPower.ShowHelp"));
            uneUserDefinedPeakPower.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblUserDefinedPeakPowerUnit
            // 
            resources.ApplyResources(lblUserDefinedPeakPowerUnit, "lblUserDefinedPeakPowerUnit");
            lblUserDefinedPeakPowerUnit.Name = "lblUserDefinedPeakPowerUnit";
            helpProvider1.SetShowHelp(lblUserDefinedPeakPowerUnit, (bool)resources.GetObject("lblUserDefinedPeakPowerUnit.ShowHelp"));
            // 
            // uneUserDefinedReductionFraction
            // 
            helpProvider1.SetHelpKeyword(uneUserDefinedReductionFraction, resources.GetString("uneUserDefinedReductionFraction.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneUserDefinedReductionFraction, (HelpNavigator)resources.GetObject("uneUserDefinedReductionFraction.HelpNavigator"));
            resources.ApplyResources(uneUserDefinedReductionFraction, "uneUserDefinedReductionFraction");
            uneUserDefinedReductionFraction.MaskInput = "n.nn";
            uneUserDefinedReductionFraction.MaxValue = 1;
            uneUserDefinedReductionFraction.MinValue = 0;
            uneUserDefinedReductionFraction.Name = "uneUserDefinedReductionFraction";
            uneUserDefinedReductionFraction.NumericType = NumericType.Double;
            uneUserDefinedReductionFraction.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneUserDefinedReductionFraction, (bool)resources.GetObject("uneUserDefinedReductionFraction.ShowHelp"));
            uneUserDefinedReductionFraction.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblUserDefinedReductionFractionUnit
            // 
            resources.ApplyResources(lblUserDefinedReductionFractionUnit, "lblUserDefinedReductionFractionUnit");
            lblUserDefinedReductionFractionUnit.Name = "lblUserDefinedReductionFractionUnit";
            helpProvider1.SetShowHelp(lblUserDefinedReductionFractionUnit, (bool)resources.GetObject("lblUserDefinedReductionFractionUnit.ShowHelp"));
            // 
            // lblUserDefinedReductionFraction
            // 
            resources.ApplyResources(lblUserDefinedReductionFraction, "lblUserDefinedReductionFraction");
            lblUserDefinedReductionFraction.Name = "lblUserDefinedReductionFraction";
            helpProvider1.SetShowHelp(lblUserDefinedReductionFraction, (bool)resources.GetObject("lblUserDefinedReductionFraction.ShowHelp"));
            // 
            // unePanelPercentage
            // 
            helpProvider1.SetHelpKeyword(unePanelPercentage, resources.GetString("unePanelPercentage.HelpKeyword"));
            helpProvider1.SetHelpNavigator(unePanelPercentage, (HelpNavigator)resources.GetObject("unePanelPercentage.HelpNavigator"));
            resources.ApplyResources(unePanelPercentage, "unePanelPercentage");
            unePanelPercentage.MaskInput = "nnn";
            unePanelPercentage.MaxValue = 100;
            unePanelPercentage.MinValue = 0;
            unePanelPercentage.Name = "unePanelPercentage";
            unePanelPercentage.NumericType = NumericType.Double;
            unePanelPercentage.PromptChar = ' ';
            helpProvider1.SetShowHelp(unePanelPercentage, (bool)resources.GetObject("unePanelPercentage.ShowHelp"));
            unePanelPercentage.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // egbProperties
            // 
            egbProperties.Controls.Add(ultraExpandableGroupBoxPanel3);
            egbProperties.ExpandedSize = new Size(500, 125);
            egbProperties.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbProperties, "egbProperties");
            egbProperties.Name = "egbProperties";
            egbProperties.ShowFocus = false;
            helpProvider1.SetShowHelp(egbProperties, (bool)resources.GetObject("egbProperties.ShowHelp"));
            egbProperties.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            ultraExpandableGroupBoxPanel3.Controls.Add(doubleBufferedTableLayoutPanel3);
            ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel3, (bool)resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel3, "doubleBufferedTableLayoutPanel3");
            doubleBufferedTableLayoutPanel3.BackColor = Color.Transparent;
            doubleBufferedTableLayoutPanel3.Controls.Add(lblType, 0, 2);
            doubleBufferedTableLayoutPanel3.Controls.Add(chkIsPVTSystem, 0, 1);
            doubleBufferedTableLayoutPanel3.Controls.Add(lblCover, 0, 3);
            doubleBufferedTableLayoutPanel3.Controls.Add(chkIsSpectrallySelective, 0, 0);
            doubleBufferedTableLayoutPanel3.Controls.Add(cmbType, 1, 2);
            doubleBufferedTableLayoutPanel3.Controls.Add(cmbCover, 1, 3);
            doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel3, (bool)resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp"));
            // 
            // lblType
            // 
            resources.ApplyResources(lblType, "lblType");
            lblType.Name = "lblType";
            helpProvider1.SetShowHelp(lblType, (bool)resources.GetObject("lblType.ShowHelp"));
            // 
            // chkIsPVTSystem
            // 
            resources.ApplyResources(chkIsPVTSystem, "chkIsPVTSystem");
            doubleBufferedTableLayoutPanel3.SetColumnSpan(chkIsPVTSystem, 2);
            helpProvider1.SetHelpKeyword(chkIsPVTSystem, resources.GetString("chkIsPVTSystem.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkIsPVTSystem, (HelpNavigator)resources.GetObject("chkIsPVTSystem.HelpNavigator"));
            chkIsPVTSystem.Name = "chkIsPVTSystem";
            helpProvider1.SetShowHelp(chkIsPVTSystem, (bool)resources.GetObject("chkIsPVTSystem.ShowHelp"));
            // 
            // lblCover
            // 
            resources.ApplyResources(lblCover, "lblCover");
            lblCover.Name = "lblCover";
            helpProvider1.SetShowHelp(lblCover, (bool)resources.GetObject("lblCover.ShowHelp"));
            // 
            // chkIsSpectrallySelective
            // 
            resources.ApplyResources(chkIsSpectrallySelective, "chkIsSpectrallySelective");
            doubleBufferedTableLayoutPanel3.SetColumnSpan(chkIsSpectrallySelective, 2);
            helpProvider1.SetHelpKeyword(chkIsSpectrallySelective, resources.GetString("chkIsSpectrallySelective.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkIsSpectrallySelective, (HelpNavigator)resources.GetObject("chkIsSpectrallySelective.HelpNavigator"));
            chkIsSpectrallySelective.Name = "chkIsSpectrallySelective";
            helpProvider1.SetShowHelp(chkIsSpectrallySelective, (bool)resources.GetObject("chkIsSpectrallySelective.ShowHelp"));
            // 
            // cmbType
            // 
            cmbType.DropDownListWidth = -1;
            cmbType.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbType, resources.GetString("cmbType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbType, (HelpNavigator)resources.GetObject("cmbType.HelpNavigator"));
            resources.ApplyResources(cmbType, "cmbType");
            cmbType.Name = "cmbType";
            helpProvider1.SetShowHelp(cmbType, (bool)resources.GetObject("cmbType.ShowHelp"));
            // 
            // cmbCover
            // 
            cmbCover.DropDownListWidth = -1;
            cmbCover.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbCover, resources.GetString("cmbCover.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbCover, (HelpNavigator)resources.GetObject("cmbCover.HelpNavigator"));
            resources.ApplyResources(cmbCover, "cmbCover");
            cmbCover.Name = "cmbCover";
            helpProvider1.SetShowHelp(cmbCover, (bool)resources.GetObject("cmbCover.ShowHelp"));
            // 
            // egbDimensions
            // 
            egbDimensions.Controls.Add(ultraExpandableGroupBoxPanel2);
            egbDimensions.ExpandedSize = new Size(500, 135);
            egbDimensions.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbDimensions, "egbDimensions");
            egbDimensions.Name = "egbDimensions";
            egbDimensions.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDimensions, (bool)resources.GetObject("egbDimensions.ShowHelp"));
            egbDimensions.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            ultraExpandableGroupBoxPanel2.Controls.Add(doubleBufferedTableLayoutPanel2);
            ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel2, (bool)resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            doubleBufferedTableLayoutPanel2.BackColor = Color.Transparent;
            doubleBufferedTableLayoutPanel2.Controls.Add(uneSlopeFromVertical, 1, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(uneOrientationFromNorth, 1, 1);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblArea, 0, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblOrientationFromNorth, 0, 1);
            doubleBufferedTableLayoutPanel2.Controls.Add(uneShadingReductionFactor, 1, 3);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblShadingReductionFactor, 0, 3);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblSlopeFromVerticalUnit, 2, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(uneArea, 1, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblAreaUnit, 2, 0);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblSlopeFromVertical, 0, 2);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblShadingReductionFactorUnit, 2, 3);
            doubleBufferedTableLayoutPanel2.Controls.Add(lblOrientationFromNorthUnit, 2, 1);
            doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel2, (bool)resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"));
            // 
            // uneSlopeFromVertical
            // 
            helpProvider1.SetHelpKeyword(uneSlopeFromVertical, resources.GetString("uneSlopeFromVertical.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneSlopeFromVertical, (HelpNavigator)resources.GetObject("uneSlopeFromVertical.HelpNavigator"));
            resources.ApplyResources(uneSlopeFromVertical, "uneSlopeFromVertical");
            uneSlopeFromVertical.MaskInput = "nn";
            uneSlopeFromVertical.MaxValue = 90;
            uneSlopeFromVertical.MinValue = 0;
            uneSlopeFromVertical.Name = "uneSlopeFromVertical";
            uneSlopeFromVertical.NumericType = NumericType.Double;
            uneSlopeFromVertical.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneSlopeFromVertical, (bool)resources.GetObject("uneSlopeFromVertical.ShowHelp"));
            uneSlopeFromVertical.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // uneOrientationFromNorth
            // 
            helpProvider1.SetHelpKeyword(uneOrientationFromNorth, resources.GetString("uneOrientationFromNorth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneOrientationFromNorth, (HelpNavigator)resources.GetObject("uneOrientationFromNorth.HelpNavigator"));
            resources.ApplyResources(uneOrientationFromNorth, "uneOrientationFromNorth");
            uneOrientationFromNorth.MaskInput = "nnn";
            uneOrientationFromNorth.MaxValue = 359;
            uneOrientationFromNorth.MinValue = 0;
            uneOrientationFromNorth.Name = "uneOrientationFromNorth";
            uneOrientationFromNorth.NumericType = NumericType.Double;
            uneOrientationFromNorth.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneOrientationFromNorth, (bool)resources.GetObject("uneOrientationFromNorth.ShowHelp"));
            uneOrientationFromNorth.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblArea
            // 
            resources.ApplyResources(lblArea, "lblArea");
            lblArea.Name = "lblArea";
            helpProvider1.SetShowHelp(lblArea, (bool)resources.GetObject("lblArea.ShowHelp"));
            // 
            // lblOrientationFromNorth
            // 
            resources.ApplyResources(lblOrientationFromNorth, "lblOrientationFromNorth");
            lblOrientationFromNorth.Name = "lblOrientationFromNorth";
            helpProvider1.SetShowHelp(lblOrientationFromNorth, (bool)resources.GetObject("lblOrientationFromNorth.ShowHelp"));
            // 
            // uneShadingReductionFactor
            // 
            resources.ApplyResources(uneShadingReductionFactor, "uneShadingReductionFactor");
            uneShadingReductionFactor.MaskInput = "n.nn";
            uneShadingReductionFactor.MaxValue = 1;
            uneShadingReductionFactor.MinValue = 0;
            uneShadingReductionFactor.Name = "uneShadingReductionFactor";
            uneShadingReductionFactor.NumericType = NumericType.Double;
            uneShadingReductionFactor.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneShadingReductionFactor, (bool)resources.GetObject("uneShadingReductionFactor.ShowHelp"));
            uneShadingReductionFactor.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblShadingReductionFactor
            // 
            resources.ApplyResources(lblShadingReductionFactor, "lblShadingReductionFactor");
            lblShadingReductionFactor.Name = "lblShadingReductionFactor";
            helpProvider1.SetShowHelp(lblShadingReductionFactor, (bool)resources.GetObject("lblShadingReductionFactor.ShowHelp"));
            // 
            // lblSlopeFromVerticalUnit
            // 
            resources.ApplyResources(lblSlopeFromVerticalUnit, "lblSlopeFromVerticalUnit");
            lblSlopeFromVerticalUnit.Name = "lblSlopeFromVerticalUnit";
            helpProvider1.SetShowHelp(lblSlopeFromVerticalUnit, (bool)resources.GetObject("lblSlopeFromVerticalUnit.ShowHelp"));
            // 
            // uneArea
            // 
            helpProvider1.SetHelpKeyword(uneArea, resources.GetString("uneArea.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneArea, (HelpNavigator)resources.GetObject("uneArea.HelpNavigator"));
            resources.ApplyResources(uneArea, "uneArea");
            uneArea.MaskInput = "nnnnnn.nn";
            uneArea.MaxValue = 999999.99;
            uneArea.MinValue = 0;
            uneArea.Name = "uneArea";
            uneArea.NumericType = NumericType.Double;
            uneArea.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneArea, (bool)resources.GetObject("uneArea.ShowHelp"));
            uneArea.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblAreaUnit
            // 
            resources.ApplyResources(lblAreaUnit, "lblAreaUnit");
            lblAreaUnit.Name = "lblAreaUnit";
            helpProvider1.SetShowHelp(lblAreaUnit, (bool)resources.GetObject("lblAreaUnit.ShowHelp"));
            // 
            // lblSlopeFromVertical
            // 
            resources.ApplyResources(lblSlopeFromVertical, "lblSlopeFromVertical");
            lblSlopeFromVertical.Name = "lblSlopeFromVertical";
            helpProvider1.SetShowHelp(lblSlopeFromVertical, (bool)resources.GetObject("lblSlopeFromVertical.ShowHelp"));
            // 
            // lblShadingReductionFactorUnit
            // 
            resources.ApplyResources(lblShadingReductionFactorUnit, "lblShadingReductionFactorUnit");
            lblShadingReductionFactorUnit.Name = "lblShadingReductionFactorUnit";
            helpProvider1.SetShowHelp(lblShadingReductionFactorUnit, (bool)resources.GetObject("lblShadingReductionFactorUnit.ShowHelp"));
            // 
            // lblOrientationFromNorthUnit
            // 
            resources.ApplyResources(lblOrientationFromNorthUnit, "lblOrientationFromNorthUnit");
            lblOrientationFromNorthUnit.Name = "lblOrientationFromNorthUnit";
            helpProvider1.SetShowHelp(lblOrientationFromNorthUnit, (bool)resources.GetObject("lblOrientationFromNorthUnit.ShowHelp"));
            // 
            // egbDescription
            // 
            egbDescription.Controls.Add(ultraExpandableGroupBoxPanel1);
            egbDescription.ExpandedSize = new Size(500, 114);
            egbDescription.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbDescription, "egbDescription");
            egbDescription.Name = "egbDescription";
            egbDescription.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDescription, (bool)resources.GetObject("egbDescription.ShowHelp"));
            egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(tblDescription);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, (bool)resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"));
            // 
            // tblDescription
            // 
            resources.ApplyResources(tblDescription, "tblDescription");
            tblDescription.BackColor = Color.Transparent;
            tblDescription.Controls.Add(txtDescription, 1, 1);
            tblDescription.Controls.Add(lblDescription, 0, 1);
            tblDescription.Controls.Add(lblName, 0, 0);
            tblDescription.Controls.Add(txtName, 1, 0);
            tblDescription.Controls.Add(lblVisualisation, 0, 2);
            tblDescription.Controls.Add(colVisualisation, 1, 2);
            tblDescription.Name = "tblDescription";
            helpProvider1.SetShowHelp(tblDescription, (bool)resources.GetObject("tblDescription.ShowHelp"));
            // 
            // txtDescription
            // 
            helpProvider1.SetHelpKeyword(txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtDescription, (HelpNavigator)resources.GetObject("txtDescription.HelpNavigator"));
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            helpProvider1.SetShowHelp(txtDescription, (bool)resources.GetObject("txtDescription.ShowHelp"));
            // 
            // lblDescription
            // 
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            helpProvider1.SetShowHelp(lblDescription, (bool)resources.GetObject("lblDescription.ShowHelp"));
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            helpProvider1.SetShowHelp(lblName, (bool)resources.GetObject("lblName.ShowHelp"));
            // 
            // txtName
            // 
            helpProvider1.SetHelpKeyword(txtName, resources.GetString("txtName.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtName, (HelpNavigator)resources.GetObject("txtName.HelpNavigator"));
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            helpProvider1.SetShowHelp(txtName, (bool)resources.GetObject("txtName.ShowHelp"));
            // 
            // lblVisualisation
            // 
            resources.ApplyResources(lblVisualisation, "lblVisualisation");
            lblVisualisation.Name = "lblVisualisation";
            helpProvider1.SetShowHelp(lblVisualisation, (bool)resources.GetObject("lblVisualisation.ShowHelp"));
            // 
            // colVisualisation
            // 
            colVisualisation.Color = Color.White;
            colVisualisation.DefaultColor = Color.Empty;
            helpProvider1.SetHelpKeyword(colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
            helpProvider1.SetHelpNavigator(colVisualisation, (HelpNavigator)resources.GetObject("colVisualisation.HelpNavigator"));
            resources.ApplyResources(colVisualisation, "colVisualisation");
            colVisualisation.Name = "colVisualisation";
            helpProvider1.SetShowHelp(colVisualisation, (bool)resources.GetObject("colVisualisation.ShowHelp"));
            // 
            // ultraExpandableGroupBox1
            // 
            ultraExpandableGroupBox1.Controls.Add(ultraExpandableGroupBoxPanel6);
            ultraExpandableGroupBox1.ExpandedSize = new Size(0, 0);
            resources.ApplyResources(ultraExpandableGroupBox1, "ultraExpandableGroupBox1");
            ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBox1, (bool)resources.GetObject("ultraExpandableGroupBox1.ShowHelp"));
            // 
            // ultraExpandableGroupBoxPanel6
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel6, "ultraExpandableGroupBoxPanel6");
            ultraExpandableGroupBoxPanel6.Name = "ultraExpandableGroupBoxPanel6";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel6, (bool)resources.GetObject("ultraExpandableGroupBoxPanel6.ShowHelp"));
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel4, (bool)resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"));
            // 
            // doubleBufferedTableLayoutPanel4
            // 
            resources.ApplyResources(doubleBufferedTableLayoutPanel4, "doubleBufferedTableLayoutPanel4");
            doubleBufferedTableLayoutPanel4.BackColor = Color.Transparent;
            doubleBufferedTableLayoutPanel4.Controls.Add(selectOnTabNumericEditor1, 1, 3);
            doubleBufferedTableLayoutPanel4.Controls.Add(ultraLabel1, 3, 2);
            doubleBufferedTableLayoutPanel4.Name = "doubleBufferedTableLayoutPanel4";
            helpProvider1.SetShowHelp(doubleBufferedTableLayoutPanel4, (bool)resources.GetObject("doubleBufferedTableLayoutPanel4.ShowHelp"));
            // 
            // selectOnTabNumericEditor1
            // 
            resources.ApplyResources(selectOnTabNumericEditor1, "selectOnTabNumericEditor1");
            selectOnTabNumericEditor1.MaskInput = "nn";
            selectOnTabNumericEditor1.MaxValue = 0;
            selectOnTabNumericEditor1.MinValue = 0;
            selectOnTabNumericEditor1.Name = "selectOnTabNumericEditor1";
            selectOnTabNumericEditor1.PromptChar = ' ';
            helpProvider1.SetShowHelp(selectOnTabNumericEditor1, (bool)resources.GetObject("selectOnTabNumericEditor1.ShowHelp"));
            selectOnTabNumericEditor1.SpinButtonDisplayStyle = ButtonDisplayStyle.OnMouseEnter;
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(ultraLabel1, "ultraLabel1");
            ultraLabel1.Name = "ultraLabel1";
            helpProvider1.SetShowHelp(ultraLabel1, (bool)resources.GetObject("ultraLabel1.ShowHelp"));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(ultraLabel2, "ultraLabel2");
            ultraLabel2.Name = "ultraLabel2";
            helpProvider1.SetShowHelp(ultraLabel2, (bool)resources.GetObject("ultraLabel2.ShowHelp"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanelExtended1
            // 
            resources.ApplyResources(tableLayoutPanelExtended1, "tableLayoutPanelExtended1");
            tableLayoutPanelExtended1.BackColor = Color.Transparent;
            tableLayoutPanelExtended1.Controls.Add(egbPVT, 0, 3);
            tableLayoutPanelExtended1.Controls.Add(egbProperties, 0, 2);
            tableLayoutPanelExtended1.Controls.Add(egbDimensions, 0, 1);
            tableLayoutPanelExtended1.Controls.Add(egbDescription, 0, 0);
            tableLayoutPanelExtended1.Name = "tableLayoutPanelExtended1";
            // 
            // SolarCollectorUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelExtended1);
            Name = "SolarCollectorUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ((ISupportInitialize)egbPVT).EndInit();
            egbPVT.ResumeLayout(false);
            egbPVT.PerformLayout();
            ultraExpandableGroupBoxPanel5.ResumeLayout(false);
            ultraExpandableGroupBoxPanel5.PerformLayout();
            doubleBufferedTableLayoutPanel5.ResumeLayout(false);
            doubleBufferedTableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)cmbVentilationType).EndInit();
            ((ISupportInitialize)cmbPhotoVoltaicType).EndInit();
            ((ISupportInitialize)chkHasUserDefinedPeakPower).EndInit();
            ((ISupportInitialize)chkHasUserDefinedReductionFraction).EndInit();
            ((ISupportInitialize)uneUserDefinedPeakPower).EndInit();
            ((ISupportInitialize)uneUserDefinedReductionFraction).EndInit();
            ((ISupportInitialize)unePanelPercentage).EndInit();
            ((ISupportInitialize)egbProperties).EndInit();
            egbProperties.ResumeLayout(false);
            egbProperties.PerformLayout();
            ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            ultraExpandableGroupBoxPanel3.PerformLayout();
            doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            doubleBufferedTableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)chkIsPVTSystem).EndInit();
            ((ISupportInitialize)chkIsSpectrallySelective).EndInit();
            ((ISupportInitialize)cmbType).EndInit();
            ((ISupportInitialize)cmbCover).EndInit();
            ((ISupportInitialize)egbDimensions).EndInit();
            egbDimensions.ResumeLayout(false);
            egbDimensions.PerformLayout();
            ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            ultraExpandableGroupBoxPanel2.PerformLayout();
            doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            doubleBufferedTableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)uneSlopeFromVertical).EndInit();
            ((ISupportInitialize)uneOrientationFromNorth).EndInit();
            ((ISupportInitialize)uneShadingReductionFactor).EndInit();
            ((ISupportInitialize)uneArea).EndInit();
            ((ISupportInitialize)egbDescription).EndInit();
            egbDescription.ResumeLayout(false);
            egbDescription.PerformLayout();
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            tblDescription.ResumeLayout(false);
            tblDescription.PerformLayout();
            ((ISupportInitialize)txtDescription).EndInit();
            ((ISupportInitialize)txtName).EndInit();
            ((ISupportInitialize)colVisualisation).EndInit();
            ((ISupportInitialize)ultraExpandableGroupBox1).EndInit();
            ultraExpandableGroupBox1.ResumeLayout(false);
            doubleBufferedTableLayoutPanel4.ResumeLayout(false);
            doubleBufferedTableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)selectOnTabNumericEditor1).EndInit();
            tableLayoutPanelExtended1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private UltraExpandableGroupBox egbProperties;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel3;
        private UltraLabel lblCover;
        private UltraCheckEditor chkIsSpectrallySelective;
        private UltraCheckEditor chkIsPVTSystem;
        private UltraExpandableGroupBox egbDimensions;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private UltraLabel lblShadingReductionFactorUnit;
        private UltraLabel lblOrientationFromNorth;
        private SelectOnTabNumericEditor uneShadingReductionFactor;
        private UltraLabel lblShadingReductionFactor;
        private UltraLabel lblAreaUnit;
        private UltraLabel lblSlopeFromVerticalUnit;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tblDescription;
        private UltraTextEditor txtDescription;
        private UltraLabel lblDescription;
        private UltraLabel lblName;
        private UltraTextEditor txtName;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraLabel lblArea;
        private SelectOnTabNumericEditor uneArea;
        private UltraLabel lblSlopeFromVertical;
        private UltraLabel lblOrientationFromNorthUnit;
        private UltraLabel lblType;
        private UltraComboEditor cmbType;
        private UltraComboEditor cmbCover;
        private UltraExpandableGroupBox egbPVT;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel5;
        private UltraComboEditor cmbVentilationType;
        private UltraLabel lblPanelPercentage;
        private UltraLabel lblPhotoVoltaicType;
        private UltraLabel lblVentilationType;
        private UltraLabel lblUserDefinedReductionFractionUnit;
        private UltraLabel lblPanelPercentageUnit;
        private SelectOnTabNumericEditor uneUserDefinedReductionFraction;
        private UltraComboEditor cmbPhotoVoltaicType;
        private UltraLabel lblUserDefinedPeakPowerUnit;
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel4;
        private SelectOnTabNumericEditor selectOnTabNumericEditor1;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private SelectOnTabNumericEditor uneUserDefinedPeakPower;
        private UltraCheckEditor chkHasUserDefinedPeakPower;
        private UltraCheckEditor chkHasUserDefinedReductionFraction;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private UltraLabel lblUserDefinedPeakPower;
        private UltraLabel lblUserDefinedReductionFraction;
        private SelectOnTabNumericEditor uneSlopeFromVertical;
        private SelectOnTabNumericEditor uneOrientationFromNorth;
        private SelectOnTabNumericEditor unePanelPercentage;
        private HelpProvider helpProvider1;
        private TableLayoutPanelExtended tableLayoutPanelExtended1;
    }
}
