namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
	partial class PhotoVoltaicUserControl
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoVoltaicUserControl));
			this.doubleBufferedTableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.egbDimensions = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.doubleBufferedTableLayoutPanel2 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.uneSlopeFromVertical = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneOrientationFromNorth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblArea = new Infragistics.Win.Misc.UltraLabel();
			this.lblOrientationFromNorth = new Infragistics.Win.Misc.UltraLabel();
			this.uneShadingReductionFactor = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblShadingReductionFactor = new Infragistics.Win.Misc.UltraLabel();
			this.lblSlopeFromVerticalUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneArea = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblAreaUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSlopeFromVertical = new Infragistics.Win.Misc.UltraLabel();
			this.lblShadingReductionFactorUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblOrientationFromNorthUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblLength = new Infragistics.Win.Misc.UltraLabel();
			this.uneLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblLengthUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblWidthUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblWidth = new Infragistics.Win.Misc.UltraLabel();
			this.egbPVT = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel5 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblPhotoVoltaicData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblPeakPower = new Infragistics.Win.Misc.UltraLabel();
			this.chkHasUserDefinedReductionFraction = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.cmbPhotoVoltaicType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblPhotoVoltaicType = new Infragistics.Win.Misc.UltraLabel();
			this.lblUserDefinedPeakPower = new Infragistics.Win.Misc.UltraLabel();
			this.uneUserDefinedPeakPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblUserDefinedPeakPowerUnit = new Infragistics.Win.Misc.UltraLabel();
			this.cmbVentilationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblVentilationType = new Infragistics.Win.Misc.UltraLabel();
			this.uneUserDefinedReductionFraction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblUserDefinedReductionFractionUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblUserDefinedReductionFraction = new Infragistics.Win.Misc.UltraLabel();
			this.chkHasUserDefinedPeakPower = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.unePeakPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblPeakPowerUnit = new Infragistics.Win.Misc.UltraLabel();
			this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
			this.lblName = new Infragistics.Win.Misc.UltraLabel();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblVisualisation = new Infragistics.Win.Misc.UltraLabel();
			this.colVisualisation = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.doubleBufferedTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.egbDimensions)).BeginInit();
			this.egbDimensions.SuspendLayout();
			this.ultraExpandableGroupBoxPanel2.SuspendLayout();
			this.doubleBufferedTableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSlopeFromVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneOrientationFromNorth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneShadingReductionFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbPVT)).BeginInit();
			this.egbPVT.SuspendLayout();
			this.ultraExpandableGroupBoxPanel5.SuspendLayout();
			this.tblPhotoVoltaicData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedReductionFraction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhotoVoltaicType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedPeakPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbVentilationType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedReductionFraction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedPeakPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.unePeakPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
			this.egbDescription.SuspendLayout();
			this.ultraExpandableGroupBoxPanel1.SuspendLayout();
			this.tblDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).BeginInit();
			this.SuspendLayout();
			// 
			// doubleBufferedTableLayoutPanel1
			// 
			resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
			this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbDimensions, 0, 1);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbPVT, 0, 2);
			this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbDescription, 0, 0);
			this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
			// 
			// egbDimensions
			// 
			this.egbDimensions.Controls.Add(this.ultraExpandableGroupBoxPanel2);
			this.egbDimensions.ExpandedSize = new System.Drawing.Size(500, 195);
			this.egbDimensions.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbDimensions, "egbDimensions");
			this.egbDimensions.Name = "egbDimensions";
			this.egbDimensions.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbDimensions, ((bool)(resources.GetObject("egbDimensions.ShowHelp"))));
			this.egbDimensions.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel2
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
			this.ultraExpandableGroupBoxPanel2.Controls.Add(this.doubleBufferedTableLayoutPanel2);
			this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
			// 
			// doubleBufferedTableLayoutPanel2
			// 
			resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
			this.doubleBufferedTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneSlopeFromVertical, 1, 2);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneOrientationFromNorth, 1, 1);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblArea, 0, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblOrientationFromNorth, 0, 1);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneShadingReductionFactor, 1, 3);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblShadingReductionFactor, 0, 3);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblSlopeFromVerticalUnit, 2, 2);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneArea, 1, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblAreaUnit, 2, 0);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblSlopeFromVertical, 0, 2);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblShadingReductionFactorUnit, 2, 3);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblOrientationFromNorthUnit, 2, 1);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblLength, 0, 4);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneLength, 1, 4);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblLengthUnit, 2, 4);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWidthUnit, 2, 5);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.uneWidth, 1, 5);
			this.doubleBufferedTableLayoutPanel2.Controls.Add(this.lblWidth, 0, 5);
			this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
			this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
			// 
			// uneSlopeFromVertical
			// 
			this.helpProvider1.SetHelpKeyword(this.uneSlopeFromVertical, resources.GetString("uneSlopeFromVertical.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSlopeFromVertical, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSlopeFromVertical.HelpNavigator"))));
			resources.ApplyResources(this.uneSlopeFromVertical, "uneSlopeFromVertical");
			this.uneSlopeFromVertical.MaskInput = "nn";
			this.uneSlopeFromVertical.MaxValue = 90;
			this.uneSlopeFromVertical.MinValue = 0;
			this.uneSlopeFromVertical.Name = "uneSlopeFromVertical";
			this.uneSlopeFromVertical.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSlopeFromVertical.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSlopeFromVertical, ((bool)(resources.GetObject("uneSlopeFromVertical.ShowHelp"))));
			this.uneSlopeFromVertical.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// uneOrientationFromNorth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneOrientationFromNorth, resources.GetString("uneOrientationFromNorth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneOrientationFromNorth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneOrientationFromNorth.HelpNavigator"))));
			resources.ApplyResources(this.uneOrientationFromNorth, "uneOrientationFromNorth");
			this.uneOrientationFromNorth.MaskInput = "nnn";
			this.uneOrientationFromNorth.MaxValue = 359;
			this.uneOrientationFromNorth.MinValue = 0;
			this.uneOrientationFromNorth.Name = "uneOrientationFromNorth";
			this.uneOrientationFromNorth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneOrientationFromNorth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneOrientationFromNorth, ((bool)(resources.GetObject("uneOrientationFromNorth.ShowHelp"))));
			this.uneOrientationFromNorth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblArea
			// 
			resources.ApplyResources(this.lblArea, "lblArea");
			this.lblArea.Name = "lblArea";
			this.helpProvider1.SetShowHelp(this.lblArea, ((bool)(resources.GetObject("lblArea.ShowHelp"))));
			// 
			// lblOrientationFromNorth
			// 
			resources.ApplyResources(this.lblOrientationFromNorth, "lblOrientationFromNorth");
			this.lblOrientationFromNorth.Name = "lblOrientationFromNorth";
			this.helpProvider1.SetShowHelp(this.lblOrientationFromNorth, ((bool)(resources.GetObject("lblOrientationFromNorth.ShowHelp"))));
			// 
			// uneShadingReductionFactor
			// 
			resources.ApplyResources(this.uneShadingReductionFactor, "uneShadingReductionFactor");
			this.uneShadingReductionFactor.MaskInput = "n.nn";
			this.uneShadingReductionFactor.MaxValue = 1;
			this.uneShadingReductionFactor.MinValue = 0;
			this.uneShadingReductionFactor.Name = "uneShadingReductionFactor";
			this.uneShadingReductionFactor.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneShadingReductionFactor.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneShadingReductionFactor, ((bool)(resources.GetObject("uneShadingReductionFactor.ShowHelp"))));
			this.uneShadingReductionFactor.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblShadingReductionFactor
			// 
			resources.ApplyResources(this.lblShadingReductionFactor, "lblShadingReductionFactor");
			this.lblShadingReductionFactor.Name = "lblShadingReductionFactor";
			this.helpProvider1.SetShowHelp(this.lblShadingReductionFactor, ((bool)(resources.GetObject("lblShadingReductionFactor.ShowHelp"))));
			// 
			// lblSlopeFromVerticalUnit
			// 
			resources.ApplyResources(this.lblSlopeFromVerticalUnit, "lblSlopeFromVerticalUnit");
			this.lblSlopeFromVerticalUnit.Name = "lblSlopeFromVerticalUnit";
			this.helpProvider1.SetShowHelp(this.lblSlopeFromVerticalUnit, ((bool)(resources.GetObject("lblSlopeFromVerticalUnit.ShowHelp"))));
			// 
			// uneArea
			// 
			this.helpProvider1.SetHelpKeyword(this.uneArea, resources.GetString("uneArea.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneArea.HelpNavigator"))));
			resources.ApplyResources(this.uneArea, "uneArea");
			this.uneArea.MaskInput = "nnnnnn.nn";
			this.uneArea.MaxValue = 999999.98999999999D;
			this.uneArea.MinValue = 0;
			this.uneArea.Name = "uneArea";
			this.uneArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneArea.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneArea, ((bool)(resources.GetObject("uneArea.ShowHelp"))));
			this.uneArea.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblAreaUnit
			// 
			resources.ApplyResources(this.lblAreaUnit, "lblAreaUnit");
			this.lblAreaUnit.Name = "lblAreaUnit";
			this.helpProvider1.SetShowHelp(this.lblAreaUnit, ((bool)(resources.GetObject("lblAreaUnit.ShowHelp"))));
			// 
			// lblSlopeFromVertical
			// 
			resources.ApplyResources(this.lblSlopeFromVertical, "lblSlopeFromVertical");
			this.lblSlopeFromVertical.Name = "lblSlopeFromVertical";
			this.helpProvider1.SetShowHelp(this.lblSlopeFromVertical, ((bool)(resources.GetObject("lblSlopeFromVertical.ShowHelp"))));
			// 
			// lblShadingReductionFactorUnit
			// 
			resources.ApplyResources(this.lblShadingReductionFactorUnit, "lblShadingReductionFactorUnit");
			this.lblShadingReductionFactorUnit.Name = "lblShadingReductionFactorUnit";
			this.helpProvider1.SetShowHelp(this.lblShadingReductionFactorUnit, ((bool)(resources.GetObject("lblShadingReductionFactorUnit.ShowHelp"))));
			// 
			// lblOrientationFromNorthUnit
			// 
			resources.ApplyResources(this.lblOrientationFromNorthUnit, "lblOrientationFromNorthUnit");
			this.lblOrientationFromNorthUnit.Name = "lblOrientationFromNorthUnit";
			this.helpProvider1.SetShowHelp(this.lblOrientationFromNorthUnit, ((bool)(resources.GetObject("lblOrientationFromNorthUnit.ShowHelp"))));
			// 
			// lblLength
			// 
			resources.ApplyResources(this.lblLength, "lblLength");
			this.lblLength.Name = "lblLength";
			this.helpProvider1.SetShowHelp(this.lblLength, ((bool)(resources.GetObject("lblLength.ShowHelp"))));
			// 
			// uneLength
			// 
			this.helpProvider1.SetHelpKeyword(this.uneLength, resources.GetString("uneLength.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLength.HelpNavigator"))));
			resources.ApplyResources(this.uneLength, "uneLength");
			this.uneLength.MaskInput = "nnnnnnnn";
			this.uneLength.MaxValue = 99999999D;
			this.uneLength.MinValue = 0;
			this.uneLength.Name = "uneLength";
			this.uneLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLength.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLength, ((bool)(resources.GetObject("uneLength.ShowHelp"))));
			this.uneLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblLengthUnit
			// 
			resources.ApplyResources(this.lblLengthUnit, "lblLengthUnit");
			this.lblLengthUnit.Name = "lblLengthUnit";
			this.helpProvider1.SetShowHelp(this.lblLengthUnit, ((bool)(resources.GetObject("lblLengthUnit.ShowHelp"))));
			// 
			// lblWidthUnit
			// 
			resources.ApplyResources(this.lblWidthUnit, "lblWidthUnit");
			this.lblWidthUnit.Name = "lblWidthUnit";
			this.helpProvider1.SetShowHelp(this.lblWidthUnit, ((bool)(resources.GetObject("lblWidthUnit.ShowHelp"))));
			// 
			// uneWidth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidth, resources.GetString("uneWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidth.HelpNavigator"))));
			resources.ApplyResources(this.uneWidth, "uneWidth");
			this.uneWidth.MaskInput = "nnnnnnnn";
			this.uneWidth.MaxValue = 99999999D;
			this.uneWidth.MinValue = 0;
			this.uneWidth.Name = "uneWidth";
			this.uneWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidth, ((bool)(resources.GetObject("uneWidth.ShowHelp"))));
			this.uneWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblWidth
			// 
			resources.ApplyResources(this.lblWidth, "lblWidth");
			this.lblWidth.Name = "lblWidth";
			this.helpProvider1.SetShowHelp(this.lblWidth, ((bool)(resources.GetObject("lblWidth.ShowHelp"))));
			// 
			// egbPVT
			// 
			this.egbPVT.Controls.Add(this.ultraExpandableGroupBoxPanel5);
			this.egbPVT.ExpandedSize = new System.Drawing.Size(500, 214);
			this.egbPVT.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbPVT, "egbPVT");
			this.egbPVT.Name = "egbPVT";
			this.egbPVT.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbPVT, ((bool)(resources.GetObject("egbPVT.ShowHelp"))));
			this.egbPVT.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel5
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel5, "ultraExpandableGroupBoxPanel5");
			this.ultraExpandableGroupBoxPanel5.Controls.Add(this.tblPhotoVoltaicData);
			this.ultraExpandableGroupBoxPanel5.Name = "ultraExpandableGroupBoxPanel5";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel5, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel5.ShowHelp"))));
			// 
			// tblPhotoVoltaicData
			// 
			resources.ApplyResources(this.tblPhotoVoltaicData, "tblPhotoVoltaicData");
			this.tblPhotoVoltaicData.BackColor = System.Drawing.Color.Transparent;
			this.tblPhotoVoltaicData.Controls.Add(this.lblPeakPower, 0, 3);
			this.tblPhotoVoltaicData.Controls.Add(this.chkHasUserDefinedReductionFraction, 0, 4);
			this.tblPhotoVoltaicData.Controls.Add(this.cmbPhotoVoltaicType, 2, 1);
			this.tblPhotoVoltaicData.Controls.Add(this.lblPhotoVoltaicType, 1, 1);
			this.tblPhotoVoltaicData.Controls.Add(this.lblUserDefinedPeakPower, 1, 2);
			this.tblPhotoVoltaicData.Controls.Add(this.uneUserDefinedPeakPower, 2, 2);
			this.tblPhotoVoltaicData.Controls.Add(this.lblUserDefinedPeakPowerUnit, 3, 2);
			this.tblPhotoVoltaicData.Controls.Add(this.uneUserDefinedReductionFraction, 2, 5);
			this.tblPhotoVoltaicData.Controls.Add(this.lblUserDefinedReductionFractionUnit, 3, 5);
			this.tblPhotoVoltaicData.Controls.Add(this.lblUserDefinedReductionFraction, 1, 5);
			this.tblPhotoVoltaicData.Controls.Add(this.chkHasUserDefinedPeakPower, 0, 0);
			this.tblPhotoVoltaicData.Controls.Add(this.unePeakPower, 2, 3);
			this.tblPhotoVoltaicData.Controls.Add(this.lblPeakPowerUnit, 3, 3);
			this.tblPhotoVoltaicData.Controls.Add(this.cmbVentilationType, 2, 6);
			this.tblPhotoVoltaicData.Controls.Add(this.lblVentilationType, 0, 6);
			this.tblPhotoVoltaicData.Name = "tblPhotoVoltaicData";
			this.helpProvider1.SetShowHelp(this.tblPhotoVoltaicData, ((bool)(resources.GetObject("tblPhotoVoltaicData.ShowHelp"))));
			// 
			// lblPeakPower
			// 
			resources.ApplyResources(this.lblPeakPower, "lblPeakPower");
			this.tblPhotoVoltaicData.SetColumnSpan(this.lblPeakPower, 2);
			this.lblPeakPower.Name = "lblPeakPower";
			this.helpProvider1.SetShowHelp(this.lblPeakPower, ((bool)(resources.GetObject("lblPeakPower.ShowHelp"))));
			// 
			// chkHasUserDefinedReductionFraction
			// 
			resources.ApplyResources(this.chkHasUserDefinedReductionFraction, "chkHasUserDefinedReductionFraction");
			this.tblPhotoVoltaicData.SetColumnSpan(this.chkHasUserDefinedReductionFraction, 3);
			this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedReductionFraction, resources.GetString("chkHasUserDefinedReductionFraction.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedReductionFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedReductionFraction.HelpNavigator"))));
			this.chkHasUserDefinedReductionFraction.Name = "chkHasUserDefinedReductionFraction";
			this.helpProvider1.SetShowHelp(this.chkHasUserDefinedReductionFraction, ((bool)(resources.GetObject("chkHasUserDefinedReductionFraction.ShowHelp"))));
			// 
			// cmbPhotoVoltaicType
			// 
			this.tblPhotoVoltaicData.SetColumnSpan(this.cmbPhotoVoltaicType, 2);
			this.cmbPhotoVoltaicType.DropDownListWidth = -1;
			this.cmbPhotoVoltaicType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbPhotoVoltaicType, resources.GetString("cmbPhotoVoltaicType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbPhotoVoltaicType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPhotoVoltaicType.HelpNavigator"))));
			resources.ApplyResources(this.cmbPhotoVoltaicType, "cmbPhotoVoltaicType");
			this.cmbPhotoVoltaicType.Name = "cmbPhotoVoltaicType";
			this.helpProvider1.SetShowHelp(this.cmbPhotoVoltaicType, ((bool)(resources.GetObject("cmbPhotoVoltaicType.ShowHelp"))));
			// 
			// lblPhotoVoltaicType
			// 
			resources.ApplyResources(this.lblPhotoVoltaicType, "lblPhotoVoltaicType");
			this.lblPhotoVoltaicType.Name = "lblPhotoVoltaicType";
			this.helpProvider1.SetShowHelp(this.lblPhotoVoltaicType, ((bool)(resources.GetObject("lblPhotoVoltaicType.ShowHelp"))));
			// 
			// lblUserDefinedPeakPower
			// 
			resources.ApplyResources(this.lblUserDefinedPeakPower, "lblUserDefinedPeakPower");
			this.lblUserDefinedPeakPower.Name = "lblUserDefinedPeakPower";
			this.helpProvider1.SetShowHelp(this.lblUserDefinedPeakPower, ((bool)(resources.GetObject("lblUserDefinedPeakPower.ShowHelp"))));
			// 
			// uneUserDefinedPeakPower
			// 
			this.helpProvider1.SetHelpKeyword(this.uneUserDefinedPeakPower, resources.GetString("uneUserDefinedPeakPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneUserDefinedPeakPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedPeakPower.HelpNavigator"))));
			resources.ApplyResources(this.uneUserDefinedPeakPower, "uneUserDefinedPeakPower");
			this.uneUserDefinedPeakPower.MaskInput = "nnn";
			this.uneUserDefinedPeakPower.MaxValue = 999;
			this.uneUserDefinedPeakPower.MinValue = 0;
			this.uneUserDefinedPeakPower.Name = "uneUserDefinedPeakPower";
			this.uneUserDefinedPeakPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneUserDefinedPeakPower.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneUserDefinedPeakPower, ((bool)(resources.GetObject("uneUserDefinedPeakPower.ShowHelp"))));
			this.uneUserDefinedPeakPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblUserDefinedPeakPowerUnit
			// 
			resources.ApplyResources(this.lblUserDefinedPeakPowerUnit, "lblUserDefinedPeakPowerUnit");
			this.lblUserDefinedPeakPowerUnit.Name = "lblUserDefinedPeakPowerUnit";
			this.helpProvider1.SetShowHelp(this.lblUserDefinedPeakPowerUnit, ((bool)(resources.GetObject("lblUserDefinedPeakPowerUnit.ShowHelp"))));
			// 
			// cmbVentilationType
			// 
			this.tblPhotoVoltaicData.SetColumnSpan(this.cmbVentilationType, 2);
			this.cmbVentilationType.DropDownListWidth = -1;
			this.cmbVentilationType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbVentilationType, resources.GetString("cmbVentilationType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbVentilationType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbVentilationType.HelpNavigator"))));
			resources.ApplyResources(this.cmbVentilationType, "cmbVentilationType");
			this.cmbVentilationType.Name = "cmbVentilationType";
			this.helpProvider1.SetShowHelp(this.cmbVentilationType, ((bool)(resources.GetObject("cmbVentilationType.ShowHelp"))));
			// 
			// lblVentilationType
			// 
			resources.ApplyResources(this.lblVentilationType, "lblVentilationType");
			this.tblPhotoVoltaicData.SetColumnSpan(this.lblVentilationType, 2);
			this.lblVentilationType.Name = "lblVentilationType";
			this.helpProvider1.SetShowHelp(this.lblVentilationType, ((bool)(resources.GetObject("lblVentilationType.ShowHelp"))));
			// 
			// uneUserDefinedReductionFraction
			// 
			this.helpProvider1.SetHelpKeyword(this.uneUserDefinedReductionFraction, resources.GetString("uneUserDefinedReductionFraction.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneUserDefinedReductionFraction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedReductionFraction.HelpNavigator"))));
			resources.ApplyResources(this.uneUserDefinedReductionFraction, "uneUserDefinedReductionFraction");
			this.uneUserDefinedReductionFraction.MaskInput = "n.nn";
			this.uneUserDefinedReductionFraction.MaxValue = 1;
			this.uneUserDefinedReductionFraction.MinValue = 0;
			this.uneUserDefinedReductionFraction.Name = "uneUserDefinedReductionFraction";
			this.uneUserDefinedReductionFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneUserDefinedReductionFraction.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneUserDefinedReductionFraction, ((bool)(resources.GetObject("uneUserDefinedReductionFraction.ShowHelp"))));
			this.uneUserDefinedReductionFraction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblUserDefinedReductionFractionUnit
			// 
			resources.ApplyResources(this.lblUserDefinedReductionFractionUnit, "lblUserDefinedReductionFractionUnit");
			this.lblUserDefinedReductionFractionUnit.Name = "lblUserDefinedReductionFractionUnit";
			this.helpProvider1.SetShowHelp(this.lblUserDefinedReductionFractionUnit, ((bool)(resources.GetObject("lblUserDefinedReductionFractionUnit.ShowHelp"))));
			// 
			// lblUserDefinedReductionFraction
			// 
			resources.ApplyResources(this.lblUserDefinedReductionFraction, "lblUserDefinedReductionFraction");
			this.lblUserDefinedReductionFraction.Name = "lblUserDefinedReductionFraction";
			this.helpProvider1.SetShowHelp(this.lblUserDefinedReductionFraction, ((bool)(resources.GetObject("lblUserDefinedReductionFraction.ShowHelp"))));
			// 
			// chkHasUserDefinedPeakPower
			// 
			resources.ApplyResources(this.chkHasUserDefinedPeakPower, "chkHasUserDefinedPeakPower");
			this.tblPhotoVoltaicData.SetColumnSpan(this.chkHasUserDefinedPeakPower, 3);
			this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedPeakPower, resources.GetString("chkHasUserDefinedPeakPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedPeakPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedPeakPower.HelpNavigator"))));
			this.chkHasUserDefinedPeakPower.Name = "chkHasUserDefinedPeakPower";
			this.helpProvider1.SetShowHelp(this.chkHasUserDefinedPeakPower, ((bool)(resources.GetObject("chkHasUserDefinedPeakPower.ShowHelp"))));
			// 
			// unePeakPower
			// 
			this.helpProvider1.SetHelpKeyword(this.unePeakPower, resources.GetString("unePeakPower.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.unePeakPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePeakPower.HelpNavigator"))));
			resources.ApplyResources(this.unePeakPower, "unePeakPower");
			this.unePeakPower.MaskInput = "nnn";
			this.unePeakPower.MaxValue = 999;
			this.unePeakPower.MinValue = 0;
			this.unePeakPower.Name = "unePeakPower";
			this.unePeakPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.unePeakPower.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.unePeakPower, ((bool)(resources.GetObject("unePeakPower.ShowHelp"))));
			this.unePeakPower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
			// 
			// lblPeakPowerUnit
			// 
			resources.ApplyResources(this.lblPeakPowerUnit, "lblPeakPowerUnit");
			this.lblPeakPowerUnit.Name = "lblPeakPowerUnit";
			this.helpProvider1.SetShowHelp(this.lblPeakPowerUnit, ((bool)(resources.GetObject("lblPeakPowerUnit.ShowHelp"))));
			// 
			// egbDescription
			// 
			this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
			this.egbDescription.ExpandedSize = new System.Drawing.Size(500, 114);
			this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			resources.ApplyResources(this.egbDescription, "egbDescription");
			this.egbDescription.Name = "egbDescription";
			this.egbDescription.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
			this.egbDescription.TabStop = false;
			// 
			// ultraExpandableGroupBoxPanel1
			// 
			resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
			this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblDescription);
			this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
			this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
			// 
			// tblDescription
			// 
			resources.ApplyResources(this.tblDescription, "tblDescription");
			this.tblDescription.BackColor = System.Drawing.Color.Transparent;
			this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
			this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
			this.tblDescription.Controls.Add(this.lblName, 0, 0);
			this.tblDescription.Controls.Add(this.txtName, 1, 0);
			this.tblDescription.Controls.Add(this.lblVisualisation, 0, 2);
			this.tblDescription.Controls.Add(this.colVisualisation, 1, 2);
			this.tblDescription.Name = "tblDescription";
			this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
			// 
			// txtDescription
			// 
			this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.txtDescription.Name = "txtDescription";
			this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
			// 
			// txtName
			// 
			this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
			// 
			// lblVisualisation
			// 
			resources.ApplyResources(this.lblVisualisation, "lblVisualisation");
			this.lblVisualisation.Name = "lblVisualisation";
			this.helpProvider1.SetShowHelp(this.lblVisualisation, ((bool)(resources.GetObject("lblVisualisation.ShowHelp"))));
			// 
			// colVisualisation
			// 
			this.colVisualisation.Color = System.Drawing.Color.White;
			this.colVisualisation.DefaultColor = System.Drawing.Color.Empty;
			this.helpProvider1.SetHelpKeyword(this.colVisualisation, resources.GetString("colVisualisation.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.colVisualisation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("colVisualisation.HelpNavigator"))));
			resources.ApplyResources(this.colVisualisation, "colVisualisation");
			this.colVisualisation.Name = "colVisualisation";
			this.helpProvider1.SetShowHelp(this.colVisualisation, ((bool)(resources.GetObject("colVisualisation.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// PhotoVoltaicUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
			this.Name = "PhotoVoltaicUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.egbDimensions)).EndInit();
			this.egbDimensions.ResumeLayout(false);
			this.egbDimensions.PerformLayout();
			this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel2.PerformLayout();
			this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
			this.doubleBufferedTableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneSlopeFromVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneOrientationFromNorth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneShadingReductionFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbPVT)).EndInit();
			this.egbPVT.ResumeLayout(false);
			this.egbPVT.PerformLayout();
			this.ultraExpandableGroupBoxPanel5.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel5.PerformLayout();
			this.tblPhotoVoltaicData.ResumeLayout(false);
			this.tblPhotoVoltaicData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedReductionFraction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhotoVoltaicType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedPeakPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbVentilationType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedReductionFraction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedPeakPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.unePeakPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
			this.egbDescription.ResumeLayout(false);
			this.egbDescription.PerformLayout();
			this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
			this.ultraExpandableGroupBoxPanel1.PerformLayout();
			this.tblDescription.ResumeLayout(false);
			this.tblDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colVisualisation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Library.InheritedControls.TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
		private Library.InheritedControls.TableLayoutPanelExtended tblDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
		private Infragistics.Win.Misc.UltraLabel lblDescription;
		private Infragistics.Win.Misc.UltraLabel lblName;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.Misc.UltraLabel lblVisualisation;
		private Infragistics.Win.UltraWinEditors.UltraColorPicker colVisualisation;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbPVT;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
		private Library.InheritedControls.TableLayoutPanelExtended tblPhotoVoltaicData;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedReductionFraction;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPhotoVoltaicType;
		private Infragistics.Win.Misc.UltraLabel lblPhotoVoltaicType;
		private Infragistics.Win.Misc.UltraLabel lblUserDefinedPeakPower;
		private Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedPeakPower;
		private Infragistics.Win.Misc.UltraLabel lblUserDefinedPeakPowerUnit;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbVentilationType;
		private Infragistics.Win.Misc.UltraLabel lblVentilationType;
		private Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedReductionFraction;
		private Infragistics.Win.Misc.UltraLabel lblUserDefinedReductionFractionUnit;
		private Infragistics.Win.Misc.UltraLabel lblUserDefinedReductionFraction;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedPeakPower;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbDimensions;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
		private Library.InheritedControls.TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
		private Library.InheritedControls.SelectOnTabNumericEditor uneSlopeFromVertical;
		private Library.InheritedControls.SelectOnTabNumericEditor uneOrientationFromNorth;
		private Infragistics.Win.Misc.UltraLabel lblArea;
		private Infragistics.Win.Misc.UltraLabel lblOrientationFromNorth;
		private Library.InheritedControls.SelectOnTabNumericEditor uneShadingReductionFactor;
		private Infragistics.Win.Misc.UltraLabel lblShadingReductionFactor;
		private Infragistics.Win.Misc.UltraLabel lblSlopeFromVerticalUnit;
		private Library.InheritedControls.SelectOnTabNumericEditor uneArea;
		private Infragistics.Win.Misc.UltraLabel lblAreaUnit;
		private Infragistics.Win.Misc.UltraLabel lblSlopeFromVertical;
		private Infragistics.Win.Misc.UltraLabel lblShadingReductionFactorUnit;
		private Infragistics.Win.Misc.UltraLabel lblOrientationFromNorthUnit;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Infragistics.Win.Misc.UltraLabel lblWidth;
		private Infragistics.Win.Misc.UltraLabel lblLength;
		private Library.InheritedControls.SelectOnTabNumericEditor uneLength;
		private Infragistics.Win.Misc.UltraLabel lblLengthUnit;
		private Infragistics.Win.Misc.UltraLabel lblWidthUnit;
		private Library.InheritedControls.SelectOnTabNumericEditor uneWidth;
		private Infragistics.Win.Misc.UltraLabel lblPeakPower;
		private Library.InheritedControls.SelectOnTabNumericEditor unePeakPower;
		private Infragistics.Win.Misc.UltraLabel lblPeakPowerUnit;
	}
}
