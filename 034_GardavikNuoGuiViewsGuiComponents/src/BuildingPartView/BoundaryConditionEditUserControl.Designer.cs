using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView {
    public partial class BoundaryConditionEditUserControl : ViewComponentBase {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblGroundType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBoundary;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGroundType;
        private Infragistics.Win.Misc.UltraLabel lblBuildingType;
        private Infragistics.Win.Misc.UltraLabel lblEquivalentUFloorOnGround;
        private SelectOnTabNumericEditor uneEquivalentUFloorOnGround;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBuildingType;
        private Infragistics.Win.Misc.UltraLabel lblUnheatedSpaceType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbUnheatedSpaceType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGroundWaterLevel;
        private Infragistics.Win.Misc.UltraLabel lblGroundWaterLevel;
        private Infragistics.Win.Misc.UltraLabel lblEquivalentUFloorOnGroundUnit;
        private SelectOnTabNumericEditor uneHeatConductivity;
        private Infragistics.Win.Misc.UltraLabel lblHeatConductivityUnit;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummer;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinter;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureDay;
        private SelectOnTabNumericEditor uneTemperatureSummerDay;
        private SelectOnTabNumericEditor uneTemperatureWinterDay;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureNight;
        private SelectOnTabNumericEditor uneTemperatureSummerNight;
        private SelectOnTabNumericEditor uneTemperatureWinterNight;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummerNightUnit;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinterNightUnit;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinterDayUnit;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummerDayUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkBoundary;
        private Infragistics.Win.Misc.UltraLabel lblGroundTemperature;
        private SelectOnTabNumericEditor uneGroundTemperature;
        private Infragistics.Win.Misc.UltraLabel lblGroundTemperatureUnit;
        private HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSpecificVentilationOpeningsArea;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSpecificVentilationOpeningsAreaUnit;
        private SelectOnTabNumericEditor selectOnTabNumericEditorSpecificVentilationOpeningsArea;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code")]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoundaryConditionEditUserControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelSpecificVentilationOpeningsAreaUnit = new Infragistics.Win.Misc.UltraLabel();
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.ultraLabelSpecificVentilationOpeningsArea = new Infragistics.Win.Misc.UltraLabel();
            this.chkBoundary = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblGroundType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBoundary = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbGroundType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBuildingType = new Infragistics.Win.Misc.UltraLabel();
            this.lblEquivalentUFloorOnGround = new Infragistics.Win.Misc.UltraLabel();
            this.uneEquivalentUFloorOnGround = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbBuildingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblUnheatedSpaceType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbUnheatedSpaceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblEquivalentUFloorOnGroundUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureSummer = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureWinter = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureDay = new Infragistics.Win.Misc.UltraLabel();
            this.uneTemperatureSummerDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneTemperatureWinterDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblTemperatureNight = new Infragistics.Win.Misc.UltraLabel();
            this.uneTemperatureSummerNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneTemperatureWinterNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblTemperatureSummerNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureWinterNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureWinterDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureSummerDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatConductivityUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatConductivity = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblGroundWaterLevel = new Infragistics.Win.Misc.UltraLabel();
            this.cmbGroundWaterLevel = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblGroundTemperature = new Infragistics.Win.Misc.UltraLabel();
            this.uneGroundTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblGroundTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoundary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoundary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEquivalentUFloorOnGround)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnheatedSpaceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConductivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundWaterLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneGroundTemperature)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraLabelSpecificVentilationOpeningsAreaUnit, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraLabelSpecificVentilationOpeningsArea, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.chkBoundary, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblGroundType, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.cmbBoundary, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbGroundType, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBuildingType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblEquivalentUFloorOnGround, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.uneEquivalentUFloorOnGround, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.cmbBuildingType, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblUnheatedSpaceType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbUnheatedSpaceType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblEquivalentUFloorOnGroundUnit, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureSummer, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureWinter, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureDay, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneTemperatureSummerDay, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.uneTemperatureWinterDay, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureNight, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneTemperatureSummerNight, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.uneTemperatureWinterNight, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureSummerNightUnit, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureWinterNightUnit, 4, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureWinterDayUnit, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblTemperatureSummerDayUnit, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblHeatConductivityUnit, 6, 4);
            this.tableLayoutPanel1.Controls.Add(this.uneHeatConductivity, 5, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblGroundWaterLevel, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbGroundWaterLevel, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblGroundTemperature, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uneGroundTemperature, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblGroundTemperatureUnit, 2, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // ultraLabelSpecificVentilationOpeningsAreaUnit
            // 
            resources.ApplyResources(this.ultraLabelSpecificVentilationOpeningsAreaUnit, "ultraLabelSpecificVentilationOpeningsAreaUnit");
            this.ultraLabelSpecificVentilationOpeningsAreaUnit.Name = "ultraLabelSpecificVentilationOpeningsAreaUnit";
            this.helpProvider1.SetShowHelp(this.ultraLabelSpecificVentilationOpeningsAreaUnit, ((bool)(resources.GetObject("ultraLabelSpecificVentilationOpeningsAreaUnit.ShowHelp"))));
            // 
            // selectOnTabNumericEditorSpecificVentilationOpeningsArea
            // 
            resources.ApplyResources(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea, "selectOnTabNumericEditorSpecificVentilationOpeningsArea");
            this.helpProvider1.SetHelpKeyword(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea, resources.GetString("selectOnTabNumericEditorSpecificVentilationOpeningsArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("selectOnTabNumericEditorSpecificVentilationOpeningsArea.HelpNavigator"))));
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea.MaskInput = "n.nnnn";
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea.MinValue = 0D;
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea.Name = "selectOnTabNumericEditorSpecificVentilationOpeningsArea";
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.selectOnTabNumericEditorSpecificVentilationOpeningsArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea, ((bool)(resources.GetObject("selectOnTabNumericEditorSpecificVentilationOpeningsArea.ShowHelp"))));
            // 
            // ultraLabelSpecificVentilationOpeningsArea
            // 
            resources.ApplyResources(this.ultraLabelSpecificVentilationOpeningsArea, "ultraLabelSpecificVentilationOpeningsArea");
            this.ultraLabelSpecificVentilationOpeningsArea.Name = "ultraLabelSpecificVentilationOpeningsArea";
            this.helpProvider1.SetShowHelp(this.ultraLabelSpecificVentilationOpeningsArea, ((bool)(resources.GetObject("ultraLabelSpecificVentilationOpeningsArea.ShowHelp"))));
            // 
            // chkBoundary
            // 
            resources.ApplyResources(this.chkBoundary, "chkBoundary");
            this.helpProvider1.SetHelpKeyword(this.chkBoundary, resources.GetString("chkBoundary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkBoundary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkBoundary.HelpNavigator"))));
            this.chkBoundary.Name = "chkBoundary";
            this.helpProvider1.SetShowHelp(this.chkBoundary, ((bool)(resources.GetObject("chkBoundary.ShowHelp"))));
            // 
            // lblGroundType
            // 
            resources.ApplyResources(this.lblGroundType, "lblGroundType");
            this.lblGroundType.Name = "lblGroundType";
            this.helpProvider1.SetShowHelp(this.lblGroundType, ((bool)(resources.GetObject("lblGroundType.ShowHelp"))));
            // 
            // cmbBoundary
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbBoundary, 4);
            resources.ApplyResources(this.cmbBoundary, "cmbBoundary");
            this.cmbBoundary.DropDownListWidth = -1;
            this.cmbBoundary.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbBoundary, resources.GetString("cmbBoundary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBoundary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBoundary.HelpNavigator"))));
            this.cmbBoundary.Name = "cmbBoundary";
            this.helpProvider1.SetShowHelp(this.cmbBoundary, ((bool)(resources.GetObject("cmbBoundary.ShowHelp"))));
            // 
            // cmbGroundType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbGroundType, 4);
            resources.ApplyResources(this.cmbGroundType, "cmbGroundType");
            this.cmbGroundType.DropDownListWidth = -1;
            this.cmbGroundType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbGroundType, resources.GetString("cmbGroundType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbGroundType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGroundType.HelpNavigator"))));
            this.cmbGroundType.Name = "cmbGroundType";
            this.helpProvider1.SetShowHelp(this.cmbGroundType, ((bool)(resources.GetObject("cmbGroundType.ShowHelp"))));
            // 
            // lblBuildingType
            // 
            resources.ApplyResources(this.lblBuildingType, "lblBuildingType");
            this.lblBuildingType.Name = "lblBuildingType";
            this.helpProvider1.SetShowHelp(this.lblBuildingType, ((bool)(resources.GetObject("lblBuildingType.ShowHelp"))));
            // 
            // lblEquivalentUFloorOnGround
            // 
            resources.ApplyResources(this.lblEquivalentUFloorOnGround, "lblEquivalentUFloorOnGround");
            this.lblEquivalentUFloorOnGround.Name = "lblEquivalentUFloorOnGround";
            this.helpProvider1.SetShowHelp(this.lblEquivalentUFloorOnGround, ((bool)(resources.GetObject("lblEquivalentUFloorOnGround.ShowHelp"))));
            // 
            // uneEquivalentUFloorOnGround
            // 
            resources.ApplyResources(this.uneEquivalentUFloorOnGround, "uneEquivalentUFloorOnGround");
            this.helpProvider1.SetHelpKeyword(this.uneEquivalentUFloorOnGround, resources.GetString("uneEquivalentUFloorOnGround.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEquivalentUFloorOnGround, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEquivalentUFloorOnGround.HelpNavigator"))));
            this.uneEquivalentUFloorOnGround.MaskInput = "-nnn.n";
            this.uneEquivalentUFloorOnGround.Name = "uneEquivalentUFloorOnGround";
            this.uneEquivalentUFloorOnGround.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEquivalentUFloorOnGround.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEquivalentUFloorOnGround, ((bool)(resources.GetObject("uneEquivalentUFloorOnGround.ShowHelp"))));
            // 
            // cmbBuildingType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbBuildingType, 4);
            resources.ApplyResources(this.cmbBuildingType, "cmbBuildingType");
            this.cmbBuildingType.DropDownListWidth = -1;
            this.cmbBuildingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbBuildingType, resources.GetString("cmbBuildingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBuildingType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbBuildingType.HelpNavigator"))));
            this.cmbBuildingType.Name = "cmbBuildingType";
            this.helpProvider1.SetShowHelp(this.cmbBuildingType, ((bool)(resources.GetObject("cmbBuildingType.ShowHelp"))));
            // 
            // lblUnheatedSpaceType
            // 
            resources.ApplyResources(this.lblUnheatedSpaceType, "lblUnheatedSpaceType");
            this.lblUnheatedSpaceType.Name = "lblUnheatedSpaceType";
            this.helpProvider1.SetShowHelp(this.lblUnheatedSpaceType, ((bool)(resources.GetObject("lblUnheatedSpaceType.ShowHelp"))));
            // 
            // cmbUnheatedSpaceType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbUnheatedSpaceType, 4);
            resources.ApplyResources(this.cmbUnheatedSpaceType, "cmbUnheatedSpaceType");
            this.cmbUnheatedSpaceType.DropDownListWidth = -1;
            this.cmbUnheatedSpaceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbUnheatedSpaceType, resources.GetString("cmbUnheatedSpaceType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbUnheatedSpaceType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbUnheatedSpaceType.HelpNavigator"))));
            this.cmbUnheatedSpaceType.Name = "cmbUnheatedSpaceType";
            this.helpProvider1.SetShowHelp(this.cmbUnheatedSpaceType, ((bool)(resources.GetObject("cmbUnheatedSpaceType.ShowHelp"))));
            // 
            // lblEquivalentUFloorOnGroundUnit
            // 
            resources.ApplyResources(this.lblEquivalentUFloorOnGroundUnit, "lblEquivalentUFloorOnGroundUnit");
            this.tableLayoutPanel1.SetColumnSpan(this.lblEquivalentUFloorOnGroundUnit, 2);
            this.lblEquivalentUFloorOnGroundUnit.Name = "lblEquivalentUFloorOnGroundUnit";
            this.helpProvider1.SetShowHelp(this.lblEquivalentUFloorOnGroundUnit, ((bool)(resources.GetObject("lblEquivalentUFloorOnGroundUnit.ShowHelp"))));
            // 
            // lblTemperatureSummer
            // 
            resources.ApplyResources(this.lblTemperatureSummer, "lblTemperatureSummer");
            this.lblTemperatureSummer.Name = "lblTemperatureSummer";
            this.helpProvider1.SetShowHelp(this.lblTemperatureSummer, ((bool)(resources.GetObject("lblTemperatureSummer.ShowHelp"))));
            // 
            // lblTemperatureWinter
            // 
            resources.ApplyResources(this.lblTemperatureWinter, "lblTemperatureWinter");
            this.lblTemperatureWinter.Name = "lblTemperatureWinter";
            this.helpProvider1.SetShowHelp(this.lblTemperatureWinter, ((bool)(resources.GetObject("lblTemperatureWinter.ShowHelp"))));
            // 
            // lblTemperatureDay
            // 
            resources.ApplyResources(this.lblTemperatureDay, "lblTemperatureDay");
            this.lblTemperatureDay.Name = "lblTemperatureDay";
            this.helpProvider1.SetShowHelp(this.lblTemperatureDay, ((bool)(resources.GetObject("lblTemperatureDay.ShowHelp"))));
            // 
            // uneTemperatureSummerDay
            // 
            resources.ApplyResources(this.uneTemperatureSummerDay, "uneTemperatureSummerDay");
            this.helpProvider1.SetHelpKeyword(this.uneTemperatureSummerDay, resources.GetString("uneTemperatureSummerDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneTemperatureSummerDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTemperatureSummerDay.HelpNavigator"))));
            this.uneTemperatureSummerDay.MaskInput = "-nnn.n";
            this.uneTemperatureSummerDay.Name = "uneTemperatureSummerDay";
            this.uneTemperatureSummerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureSummerDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTemperatureSummerDay, ((bool)(resources.GetObject("uneTemperatureSummerDay.ShowHelp"))));
            // 
            // uneTemperatureWinterDay
            // 
            resources.ApplyResources(this.uneTemperatureWinterDay, "uneTemperatureWinterDay");
            this.helpProvider1.SetHelpKeyword(this.uneTemperatureWinterDay, resources.GetString("uneTemperatureWinterDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneTemperatureWinterDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTemperatureWinterDay.HelpNavigator"))));
            this.uneTemperatureWinterDay.MaskInput = "-nnn.n";
            this.uneTemperatureWinterDay.Name = "uneTemperatureWinterDay";
            this.uneTemperatureWinterDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureWinterDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTemperatureWinterDay, ((bool)(resources.GetObject("uneTemperatureWinterDay.ShowHelp"))));
            // 
            // lblTemperatureNight
            // 
            resources.ApplyResources(this.lblTemperatureNight, "lblTemperatureNight");
            this.lblTemperatureNight.Name = "lblTemperatureNight";
            this.helpProvider1.SetShowHelp(this.lblTemperatureNight, ((bool)(resources.GetObject("lblTemperatureNight.ShowHelp"))));
            // 
            // uneTemperatureSummerNight
            // 
            resources.ApplyResources(this.uneTemperatureSummerNight, "uneTemperatureSummerNight");
            this.helpProvider1.SetHelpKeyword(this.uneTemperatureSummerNight, resources.GetString("uneTemperatureSummerNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneTemperatureSummerNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTemperatureSummerNight.HelpNavigator"))));
            this.uneTemperatureSummerNight.MaskInput = "-nnn.n";
            this.uneTemperatureSummerNight.Name = "uneTemperatureSummerNight";
            this.uneTemperatureSummerNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureSummerNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTemperatureSummerNight, ((bool)(resources.GetObject("uneTemperatureSummerNight.ShowHelp"))));
            // 
            // uneTemperatureWinterNight
            // 
            resources.ApplyResources(this.uneTemperatureWinterNight, "uneTemperatureWinterNight");
            this.helpProvider1.SetHelpKeyword(this.uneTemperatureWinterNight, resources.GetString("uneTemperatureWinterNight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneTemperatureWinterNight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneTemperatureWinterNight.HelpNavigator"))));
            this.uneTemperatureWinterNight.MaskInput = "-nnn.n";
            this.uneTemperatureWinterNight.Name = "uneTemperatureWinterNight";
            this.uneTemperatureWinterNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureWinterNight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneTemperatureWinterNight, ((bool)(resources.GetObject("uneTemperatureWinterNight.ShowHelp"))));
            // 
            // lblTemperatureSummerNightUnit
            // 
            resources.ApplyResources(this.lblTemperatureSummerNightUnit, "lblTemperatureSummerNightUnit");
            this.lblTemperatureSummerNightUnit.Name = "lblTemperatureSummerNightUnit";
            this.helpProvider1.SetShowHelp(this.lblTemperatureSummerNightUnit, ((bool)(resources.GetObject("lblTemperatureSummerNightUnit.ShowHelp"))));
            // 
            // lblTemperatureWinterNightUnit
            // 
            resources.ApplyResources(this.lblTemperatureWinterNightUnit, "lblTemperatureWinterNightUnit");
            this.lblTemperatureWinterNightUnit.Name = "lblTemperatureWinterNightUnit";
            this.helpProvider1.SetShowHelp(this.lblTemperatureWinterNightUnit, ((bool)(resources.GetObject("lblTemperatureWinterNightUnit.ShowHelp"))));
            // 
            // lblTemperatureWinterDayUnit
            // 
            resources.ApplyResources(this.lblTemperatureWinterDayUnit, "lblTemperatureWinterDayUnit");
            this.lblTemperatureWinterDayUnit.Name = "lblTemperatureWinterDayUnit";
            this.helpProvider1.SetShowHelp(this.lblTemperatureWinterDayUnit, ((bool)(resources.GetObject("lblTemperatureWinterDayUnit.ShowHelp"))));
            // 
            // lblTemperatureSummerDayUnit
            // 
            resources.ApplyResources(this.lblTemperatureSummerDayUnit, "lblTemperatureSummerDayUnit");
            this.lblTemperatureSummerDayUnit.Name = "lblTemperatureSummerDayUnit";
            this.helpProvider1.SetShowHelp(this.lblTemperatureSummerDayUnit, ((bool)(resources.GetObject("lblTemperatureSummerDayUnit.ShowHelp"))));
            // 
            // lblHeatConductivityUnit
            // 
            resources.ApplyResources(this.lblHeatConductivityUnit, "lblHeatConductivityUnit");
            this.lblHeatConductivityUnit.Name = "lblHeatConductivityUnit";
            this.helpProvider1.SetShowHelp(this.lblHeatConductivityUnit, ((bool)(resources.GetObject("lblHeatConductivityUnit.ShowHelp"))));
            // 
            // uneHeatConductivity
            // 
            resources.ApplyResources(this.uneHeatConductivity, "uneHeatConductivity");
            this.helpProvider1.SetHelpKeyword(this.uneHeatConductivity, resources.GetString("uneHeatConductivity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeatConductivity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeatConductivity.HelpNavigator"))));
            this.uneHeatConductivity.MaskInput = "-nnn.n";
            this.uneHeatConductivity.Name = "uneHeatConductivity";
            this.uneHeatConductivity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatConductivity.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeatConductivity, ((bool)(resources.GetObject("uneHeatConductivity.ShowHelp"))));
            // 
            // lblGroundWaterLevel
            // 
            resources.ApplyResources(this.lblGroundWaterLevel, "lblGroundWaterLevel");
            this.lblGroundWaterLevel.Name = "lblGroundWaterLevel";
            this.helpProvider1.SetShowHelp(this.lblGroundWaterLevel, ((bool)(resources.GetObject("lblGroundWaterLevel.ShowHelp"))));
            // 
            // cmbGroundWaterLevel
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbGroundWaterLevel, 4);
            resources.ApplyResources(this.cmbGroundWaterLevel, "cmbGroundWaterLevel");
            this.cmbGroundWaterLevel.DropDownListWidth = -1;
            this.cmbGroundWaterLevel.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbGroundWaterLevel, resources.GetString("cmbGroundWaterLevel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbGroundWaterLevel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbGroundWaterLevel.HelpNavigator"))));
            this.cmbGroundWaterLevel.Name = "cmbGroundWaterLevel";
            this.helpProvider1.SetShowHelp(this.cmbGroundWaterLevel, ((bool)(resources.GetObject("cmbGroundWaterLevel.ShowHelp"))));
            // 
            // lblGroundTemperature
            // 
            resources.ApplyResources(this.lblGroundTemperature, "lblGroundTemperature");
            this.lblGroundTemperature.Name = "lblGroundTemperature";
            this.helpProvider1.SetShowHelp(this.lblGroundTemperature, ((bool)(resources.GetObject("lblGroundTemperature.ShowHelp"))));
            // 
            // uneGroundTemperature
            // 
            resources.ApplyResources(this.uneGroundTemperature, "uneGroundTemperature");
            this.helpProvider1.SetHelpKeyword(this.uneGroundTemperature, resources.GetString("uneGroundTemperature.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneGroundTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneGroundTemperature.HelpNavigator"))));
            this.uneGroundTemperature.MaskInput = "-nnn.n";
            this.uneGroundTemperature.Name = "uneGroundTemperature";
            this.uneGroundTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneGroundTemperature.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneGroundTemperature, ((bool)(resources.GetObject("uneGroundTemperature.ShowHelp"))));
            // 
            // lblGroundTemperatureUnit
            // 
            resources.ApplyResources(this.lblGroundTemperatureUnit, "lblGroundTemperatureUnit");
            this.lblGroundTemperatureUnit.Name = "lblGroundTemperatureUnit";
            this.helpProvider1.SetShowHelp(this.lblGroundTemperatureUnit, ((bool)(resources.GetObject("lblGroundTemperatureUnit.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // BoundaryConditionEditUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BoundaryConditionEditUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.BoundaryConditionEditUserControlOnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectOnTabNumericEditorSpecificVentilationOpeningsArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoundary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoundary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneEquivalentUFloorOnGround)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuildingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUnheatedSpaceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConductivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundWaterLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneGroundTemperature)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
