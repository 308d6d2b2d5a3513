namespace Gardavik.Plugin.BuildingSimulation.ViewControl
{
    partial class VariationEquationControl
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private TableLayoutPanelExtended tblMain;
        private TableLayoutPanelExtended tblGeneral;
        private System.Windows.Forms.Label lblEquationSetup;
        private TableLayoutPanelExtended tblReferenceConsumption;
        private System.Windows.Forms.DataGridView grdReadingsCalibration;
        private TableLayoutPanelExtended tblCostMeasures;
        private System.Windows.Forms.Label lblTotalCostMeasures;
        private System.Windows.Forms.Label lblReferenceConsumption;
        private System.Windows.Forms.Label lblAverageGasConsumption;
        private System.Windows.Forms.Label lblAverageElectricityPurchase;
        private System.Windows.Forms.Label lblAverageElectricityRefund;
        private System.Windows.Forms.Label lblAverageGasConsumptionUnit;
        private System.Windows.Forms.Label lblAverageElectricityPurchaseUnit;
        private System.Windows.Forms.Label lblAverageElectricityRefundUnit;
        private System.Windows.Forms.DataGridView grdAnnualReadings;
        private System.Windows.Forms.Label lblCostAppliedToYear;
        private System.Windows.Forms.Label lblTotalCostMeasuresUnit;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGeneral;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbReferenceConsumption;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpReferenceConsumption;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbCostMeasures;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpCostMeasures;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEquationSetup;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReferenceConsumption;
        private System.Windows.Forms.Label lblAdditionalAnnualMaintenanceCosts;
        private System.Windows.Forms.Label lblPercentageOfMeasures;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbProductivity;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpProductivity;
        private TableLayoutPanelExtended tblProductivity;
        private System.Windows.Forms.Label lblReferenceNonProductiveHours;
        private System.Windows.Forms.Label lblAverageWorkingHoursPerDay;
        private System.Windows.Forms.Label lblAnnualAverageNumberOfWorkingDays;
        private System.Windows.Forms.Label lblAverageAnnualSalary;
        private System.Windows.Forms.CheckBox chkPaybackIncludingLostProductivity;
        private System.Windows.Forms.Label lblAverageAnnualSalaryUnit;
        private System.Windows.Forms.Label lblAnnualAverageNumberOfWorkingDaysUnit;
        private System.Windows.Forms.Label lblAverageWorkingHoursPerDayUnit;
        private System.Windows.Forms.Label lblReferenceNonProductiveHoursUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageGasConsumption;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageElectricityPurchase;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageElectricityRefund;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtTotalCostMeasures;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAdditionalAnnualMaintenanceCosts;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numCostAppliedToYear;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAverageWorkingHoursPerDay;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageAnnualSalary;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numAnnualAverageNumberOfWorkingDays;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numReferenceNonProductiveHours;
        private System.Windows.Forms.Label lblAverageOilConsumption;
        private System.Windows.Forms.Label lblAverageColdConsumption;
        private System.Windows.Forms.Label lblAverageHeatConsumption;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageOilConsumption;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageColdConsumption;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageHeatConsumption;
        private System.Windows.Forms.Label lblAverageOilConsumptionUnit;
        private System.Windows.Forms.Label lblAverageColdConsumptionUnit;
        private System.Windows.Forms.Label lblAverageHeatConsumptionUnit;
        private System.Windows.Forms.Label lblAverageBiomassConsumptionUnit;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtAverageBiomassConsumption;
        private System.Windows.Forms.Label lblAverageBiomassConsumption;

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariationEquationControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain = new TableLayoutPanelExtended();
            this.egbGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblGeneral = new TableLayoutPanelExtended();
            this.lblEquationSetup = new System.Windows.Forms.Label();
            this.cmbEquationSetup = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbReferenceConsumption = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpReferenceConsumption = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblReferenceConsumption = new TableLayoutPanelExtended();
            this.lblAverageBiomassConsumptionUnit = new System.Windows.Forms.Label();
            this.txtAverageBiomassConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAverageBiomassConsumption = new System.Windows.Forms.Label();
            this.txtAverageOilConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAverageColdConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAverageHeatConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAverageOilConsumptionUnit = new System.Windows.Forms.Label();
            this.lblAverageColdConsumptionUnit = new System.Windows.Forms.Label();
            this.lblAverageHeatConsumptionUnit = new System.Windows.Forms.Label();
            this.lblAverageOilConsumption = new System.Windows.Forms.Label();
            this.lblAverageColdConsumption = new System.Windows.Forms.Label();
            this.lblAverageHeatConsumption = new System.Windows.Forms.Label();
            this.grdAnnualReadings = new System.Windows.Forms.DataGridView();
            this.grdReadingsCalibration = new System.Windows.Forms.DataGridView();
            this.lblReferenceConsumption = new System.Windows.Forms.Label();
            this.lblAverageGasConsumption = new System.Windows.Forms.Label();
            this.lblAverageElectricityPurchase = new System.Windows.Forms.Label();
            this.lblAverageElectricityRefund = new System.Windows.Forms.Label();
            this.lblAverageGasConsumptionUnit = new System.Windows.Forms.Label();
            this.lblAverageElectricityPurchaseUnit = new System.Windows.Forms.Label();
            this.lblAverageElectricityRefundUnit = new System.Windows.Forms.Label();
            this.cmbReferenceConsumption = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtAverageGasConsumption = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAverageElectricityPurchase = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.txtAverageElectricityRefund = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.egbCostMeasures = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpCostMeasures = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblCostMeasures = new TableLayoutPanelExtended();
            this.lblCostAppliedToYear = new System.Windows.Forms.Label();
            this.lblTotalCostMeasures = new System.Windows.Forms.Label();
            this.lblTotalCostMeasuresUnit = new System.Windows.Forms.Label();
            this.lblAdditionalAnnualMaintenanceCosts = new System.Windows.Forms.Label();
            this.lblPercentageOfMeasures = new System.Windows.Forms.Label();
            this.txtTotalCostMeasures = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numAdditionalAnnualMaintenanceCosts = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numCostAppliedToYear = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.egbProductivity = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpProductivity = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblProductivity = new TableLayoutPanelExtended();
            this.lblReferenceNonProductiveHours = new System.Windows.Forms.Label();
            this.lblAverageWorkingHoursPerDay = new System.Windows.Forms.Label();
            this.lblAnnualAverageNumberOfWorkingDays = new System.Windows.Forms.Label();
            this.lblAverageAnnualSalary = new System.Windows.Forms.Label();
            this.chkPaybackIncludingLostProductivity = new System.Windows.Forms.CheckBox();
            this.lblAverageAnnualSalaryUnit = new System.Windows.Forms.Label();
            this.lblAnnualAverageNumberOfWorkingDaysUnit = new System.Windows.Forms.Label();
            this.lblAverageWorkingHoursPerDayUnit = new System.Windows.Forms.Label();
            this.lblReferenceNonProductiveHoursUnit = new System.Windows.Forms.Label();
            this.txtAverageAnnualSalary = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numAnnualAverageNumberOfWorkingDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numAverageWorkingHoursPerDay = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numReferenceNonProductiveHours = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).BeginInit();
            this.egbGeneral.SuspendLayout();
            this.egbpGeneral.SuspendLayout();
            this.tblGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEquationSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbReferenceConsumption)).BeginInit();
            this.egbReferenceConsumption.SuspendLayout();
            this.egbpReferenceConsumption.SuspendLayout();
            this.tblReferenceConsumption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageBiomassConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageOilConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageColdConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageHeatConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnnualReadings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReadingsCalibration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReferenceConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageGasConsumption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageElectricityPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageElectricityRefund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbCostMeasures)).BeginInit();
            this.egbCostMeasures.SuspendLayout();
            this.egbpCostMeasures.SuspendLayout();
            this.tblCostMeasures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCostMeasures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdditionalAnnualMaintenanceCosts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCostAppliedToYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbProductivity)).BeginInit();
            this.egbProductivity.SuspendLayout();
            this.egbpProductivity.SuspendLayout();
            this.tblProductivity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageAnnualSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnnualAverageNumberOfWorkingDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAverageWorkingHoursPerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReferenceNonProductiveHours)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbGeneral, 0, 0);
            this.tblMain.Controls.Add(this.egbReferenceConsumption, 0, 1);
            this.tblMain.Controls.Add(this.egbCostMeasures, 0, 2);
            this.tblMain.Controls.Add(this.egbProductivity, 0, 3);
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // egbGeneral
            // 
            this.egbGeneral.Controls.Add(this.egbpGeneral);
            this.egbGeneral.ExpandedSize = new System.Drawing.Size(1000, 60);
            this.egbGeneral.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbGeneral, "egbGeneral");
            this.egbGeneral.Name = "egbGeneral";
            this.egbGeneral.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbGeneral, ((bool)(resources.GetObject("egbGeneral.ShowHelp"))));
            this.egbGeneral.TabStop = false;
            // 
            // egbpGeneral
            // 
            resources.ApplyResources(this.egbpGeneral, "egbpGeneral");
            this.egbpGeneral.Controls.Add(this.tblGeneral);
            this.egbpGeneral.Name = "egbpGeneral";
            this.helpProvider1.SetShowHelp(this.egbpGeneral, ((bool)(resources.GetObject("egbpGeneral.ShowHelp"))));
            // 
            // tblGeneral
            // 
            resources.ApplyResources(this.tblGeneral, "tblGeneral");
            this.tblGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tblGeneral.Controls.Add(this.lblEquationSetup, 0, 0);
            this.tblGeneral.Controls.Add(this.cmbEquationSetup, 1, 0);
            this.tblGeneral.Name = "tblGeneral";
            this.helpProvider1.SetShowHelp(this.tblGeneral, ((bool)(resources.GetObject("tblGeneral.ShowHelp"))));
            // 
            // lblEquationSetup
            // 
            resources.ApplyResources(this.lblEquationSetup, "lblEquationSetup");
            this.lblEquationSetup.Name = "lblEquationSetup";
            this.helpProvider1.SetShowHelp(this.lblEquationSetup, ((bool)(resources.GetObject("lblEquationSetup.ShowHelp"))));
            // 
            // cmbEquationSetup
            // 
            this.cmbEquationSetup.DropDownListWidth = -1;
            this.cmbEquationSetup.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbEquationSetup, resources.GetString("cmbEquationSetup.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbEquationSetup, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbEquationSetup.HelpNavigator"))));
            resources.ApplyResources(this.cmbEquationSetup, "cmbEquationSetup");
            this.cmbEquationSetup.Name = "cmbEquationSetup";
            this.helpProvider1.SetShowHelp(this.cmbEquationSetup, ((bool)(resources.GetObject("cmbEquationSetup.ShowHelp"))));
            // 
            // egbReferenceConsumption
            // 
            this.egbReferenceConsumption.Controls.Add(this.egbpReferenceConsumption);
            this.egbReferenceConsumption.ExpandedSize = new System.Drawing.Size(1000, 458);
            this.egbReferenceConsumption.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbReferenceConsumption, "egbReferenceConsumption");
            this.egbReferenceConsumption.Name = "egbReferenceConsumption";
            this.egbReferenceConsumption.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbReferenceConsumption, ((bool)(resources.GetObject("egbReferenceConsumption.ShowHelp"))));
            this.egbReferenceConsumption.TabStop = false;
            // 
            // egbpReferenceConsumption
            // 
            resources.ApplyResources(this.egbpReferenceConsumption, "egbpReferenceConsumption");
            this.egbpReferenceConsumption.Controls.Add(this.tblReferenceConsumption);
            this.egbpReferenceConsumption.Name = "egbpReferenceConsumption";
            this.helpProvider1.SetShowHelp(this.egbpReferenceConsumption, ((bool)(resources.GetObject("egbpReferenceConsumption.ShowHelp"))));
            // 
            // tblReferenceConsumption
            // 
            resources.ApplyResources(this.tblReferenceConsumption, "tblReferenceConsumption");
            this.tblReferenceConsumption.BackColor = System.Drawing.Color.Transparent;
            this.tblReferenceConsumption.Controls.Add(this.lblAverageBiomassConsumptionUnit, 2, 7);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageBiomassConsumption, 1, 7);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageBiomassConsumption, 0, 7);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageOilConsumption, 1, 8);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageColdConsumption, 1, 6);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageHeatConsumption, 1, 5);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageOilConsumptionUnit, 2, 8);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageColdConsumptionUnit, 2, 6);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageHeatConsumptionUnit, 2, 5);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageOilConsumption, 0, 8);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageColdConsumption, 0, 6);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageHeatConsumption, 0, 5);
            this.tblReferenceConsumption.Controls.Add(this.grdAnnualReadings, 0, 9);
            this.tblReferenceConsumption.Controls.Add(this.grdReadingsCalibration, 0, 0);
            this.tblReferenceConsumption.Controls.Add(this.lblReferenceConsumption, 0, 1);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageGasConsumption, 0, 2);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageElectricityPurchase, 0, 3);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageElectricityRefund, 0, 4);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageGasConsumptionUnit, 2, 2);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageElectricityPurchaseUnit, 2, 3);
            this.tblReferenceConsumption.Controls.Add(this.lblAverageElectricityRefundUnit, 2, 4);
            this.tblReferenceConsumption.Controls.Add(this.cmbReferenceConsumption, 1, 1);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageGasConsumption, 1, 2);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageElectricityPurchase, 1, 3);
            this.tblReferenceConsumption.Controls.Add(this.txtAverageElectricityRefund, 1, 4);
            this.tblReferenceConsumption.Name = "tblReferenceConsumption";
            this.helpProvider1.SetShowHelp(this.tblReferenceConsumption, ((bool)(resources.GetObject("tblReferenceConsumption.ShowHelp"))));
            // 
            // lblAverageBiomassConsumptionUnit
            // 
            resources.ApplyResources(this.lblAverageBiomassConsumptionUnit, "lblAverageBiomassConsumptionUnit");
            this.lblAverageBiomassConsumptionUnit.Name = "lblAverageBiomassConsumptionUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageBiomassConsumptionUnit, ((bool)(resources.GetObject("lblAverageBiomassConsumptionUnit.ShowHelp"))));
            // 
            // txtAverageBiomassConsumption
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageBiomassConsumption, resources.GetString("txtAverageBiomassConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageBiomassConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageBiomassConsumption.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageBiomassConsumption, "txtAverageBiomassConsumption");
            this.txtAverageBiomassConsumption.MaskInput = "nnnnnnnn.nn";
            this.txtAverageBiomassConsumption.MaxValue = 99999999.99D;
            this.txtAverageBiomassConsumption.MinValue = 0D;
            this.txtAverageBiomassConsumption.Name = "txtAverageBiomassConsumption";
            this.txtAverageBiomassConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageBiomassConsumption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageBiomassConsumption, ((bool)(resources.GetObject("txtAverageBiomassConsumption.ShowHelp"))));
            // 
            // lblAverageBiomassConsumption
            // 
            resources.ApplyResources(this.lblAverageBiomassConsumption, "lblAverageBiomassConsumption");
            this.lblAverageBiomassConsumption.Name = "lblAverageBiomassConsumption";
            this.helpProvider1.SetShowHelp(this.lblAverageBiomassConsumption, ((bool)(resources.GetObject("lblAverageBiomassConsumption.ShowHelp"))));
            // 
            // txtAverageOilConsumption
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageOilConsumption, resources.GetString("txtAverageOilConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageOilConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageOilConsumption.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageOilConsumption, "txtAverageOilConsumption");
            this.txtAverageOilConsumption.MaskInput = "nnnnnnnn.nn";
            this.txtAverageOilConsumption.MaxValue = 99999999.99D;
            this.txtAverageOilConsumption.MinValue = 0D;
            this.txtAverageOilConsumption.Name = "txtAverageOilConsumption";
            this.txtAverageOilConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageOilConsumption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageOilConsumption, ((bool)(resources.GetObject("txtAverageOilConsumption.ShowHelp"))));
            // 
            // txtAverageColdConsumption
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageColdConsumption, resources.GetString("txtAverageColdConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageColdConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageColdConsumption.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageColdConsumption, "txtAverageColdConsumption");
            this.txtAverageColdConsumption.MaskInput = "nnnnnnnn.nn";
            this.txtAverageColdConsumption.MaxValue = 99999999.99D;
            this.txtAverageColdConsumption.MinValue = 0D;
            this.txtAverageColdConsumption.Name = "txtAverageColdConsumption";
            this.txtAverageColdConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageColdConsumption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageColdConsumption, ((bool)(resources.GetObject("txtAverageColdConsumption.ShowHelp"))));
            // 
            // txtAverageHeatConsumption
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageHeatConsumption, resources.GetString("txtAverageHeatConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageHeatConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageHeatConsumption.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageHeatConsumption, "txtAverageHeatConsumption");
            this.txtAverageHeatConsumption.MaskInput = "nnnnnnnn.nn";
            this.txtAverageHeatConsumption.MaxValue = 99999999.99D;
            this.txtAverageHeatConsumption.MinValue = 0D;
            this.txtAverageHeatConsumption.Name = "txtAverageHeatConsumption";
            this.txtAverageHeatConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageHeatConsumption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageHeatConsumption, ((bool)(resources.GetObject("txtAverageHeatConsumption.ShowHelp"))));
            // 
            // lblAverageOilConsumptionUnit
            // 
            resources.ApplyResources(this.lblAverageOilConsumptionUnit, "lblAverageOilConsumptionUnit");
            this.lblAverageOilConsumptionUnit.Name = "lblAverageOilConsumptionUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageOilConsumptionUnit, ((bool)(resources.GetObject("lblAverageOilConsumptionUnit.ShowHelp"))));
            // 
            // lblAverageColdConsumptionUnit
            // 
            resources.ApplyResources(this.lblAverageColdConsumptionUnit, "lblAverageColdConsumptionUnit");
            this.lblAverageColdConsumptionUnit.Name = "lblAverageColdConsumptionUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageColdConsumptionUnit, ((bool)(resources.GetObject("lblAverageColdConsumptionUnit.ShowHelp"))));
            // 
            // lblAverageHeatConsumptionUnit
            // 
            resources.ApplyResources(this.lblAverageHeatConsumptionUnit, "lblAverageHeatConsumptionUnit");
            this.lblAverageHeatConsumptionUnit.Name = "lblAverageHeatConsumptionUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageHeatConsumptionUnit, ((bool)(resources.GetObject("lblAverageHeatConsumptionUnit.ShowHelp"))));
            // 
            // lblAverageOilConsumption
            // 
            resources.ApplyResources(this.lblAverageOilConsumption, "lblAverageOilConsumption");
            this.lblAverageOilConsumption.Name = "lblAverageOilConsumption";
            this.helpProvider1.SetShowHelp(this.lblAverageOilConsumption, ((bool)(resources.GetObject("lblAverageOilConsumption.ShowHelp"))));
            // 
            // lblAverageColdConsumption
            // 
            resources.ApplyResources(this.lblAverageColdConsumption, "lblAverageColdConsumption");
            this.lblAverageColdConsumption.Name = "lblAverageColdConsumption";
            this.helpProvider1.SetShowHelp(this.lblAverageColdConsumption, ((bool)(resources.GetObject("lblAverageColdConsumption.ShowHelp"))));
            // 
            // lblAverageHeatConsumption
            // 
            resources.ApplyResources(this.lblAverageHeatConsumption, "lblAverageHeatConsumption");
            this.lblAverageHeatConsumption.Name = "lblAverageHeatConsumption";
            this.helpProvider1.SetShowHelp(this.lblAverageHeatConsumption, ((bool)(resources.GetObject("lblAverageHeatConsumption.ShowHelp"))));
            // 
            // grdAnnualReadings
            // 
            this.grdAnnualReadings.AllowUserToAddRows = false;
            this.grdAnnualReadings.AllowUserToDeleteRows = false;
            this.grdAnnualReadings.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdAnnualReadings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblReferenceConsumption.SetColumnSpan(this.grdAnnualReadings, 3);
            this.helpProvider1.SetHelpKeyword(this.grdAnnualReadings, resources.GetString("grdAnnualReadings.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdAnnualReadings, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdAnnualReadings.HelpNavigator"))));
            resources.ApplyResources(this.grdAnnualReadings, "grdAnnualReadings");
            this.grdAnnualReadings.Name = "grdAnnualReadings";
            this.helpProvider1.SetShowHelp(this.grdAnnualReadings, ((bool)(resources.GetObject("grdAnnualReadings.ShowHelp"))));
            this.grdAnnualReadings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCellEndEdit);
            this.grdAnnualReadings.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAnnualReadingsCellValueChanged);
            // 
            // grdReadingsCalibration
            // 
            this.grdReadingsCalibration.AllowUserToAddRows = false;
            this.grdReadingsCalibration.AllowUserToDeleteRows = false;
            this.grdReadingsCalibration.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdReadingsCalibration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tblReferenceConsumption.SetColumnSpan(this.grdReadingsCalibration, 3);
            this.helpProvider1.SetHelpKeyword(this.grdReadingsCalibration, resources.GetString("grdReadingsCalibration.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.grdReadingsCalibration, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdReadingsCalibration.HelpNavigator"))));
            resources.ApplyResources(this.grdReadingsCalibration, "grdReadingsCalibration");
            this.grdReadingsCalibration.Name = "grdReadingsCalibration";
            this.helpProvider1.SetShowHelp(this.grdReadingsCalibration, ((bool)(resources.GetObject("grdReadingsCalibration.ShowHelp"))));
            this.grdReadingsCalibration.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCellEndEdit);
            // 
            // lblReferenceConsumption
            // 
            resources.ApplyResources(this.lblReferenceConsumption, "lblReferenceConsumption");
            this.lblReferenceConsumption.Name = "lblReferenceConsumption";
            this.helpProvider1.SetShowHelp(this.lblReferenceConsumption, ((bool)(resources.GetObject("lblReferenceConsumption.ShowHelp"))));
            // 
            // lblAverageGasConsumption
            // 
            resources.ApplyResources(this.lblAverageGasConsumption, "lblAverageGasConsumption");
            this.lblAverageGasConsumption.Name = "lblAverageGasConsumption";
            this.helpProvider1.SetShowHelp(this.lblAverageGasConsumption, ((bool)(resources.GetObject("lblAverageGasConsumption.ShowHelp"))));
            // 
            // lblAverageElectricityPurchase
            // 
            resources.ApplyResources(this.lblAverageElectricityPurchase, "lblAverageElectricityPurchase");
            this.lblAverageElectricityPurchase.Name = "lblAverageElectricityPurchase";
            this.helpProvider1.SetShowHelp(this.lblAverageElectricityPurchase, ((bool)(resources.GetObject("lblAverageElectricityPurchase.ShowHelp"))));
            // 
            // lblAverageElectricityRefund
            // 
            resources.ApplyResources(this.lblAverageElectricityRefund, "lblAverageElectricityRefund");
            this.lblAverageElectricityRefund.Name = "lblAverageElectricityRefund";
            this.helpProvider1.SetShowHelp(this.lblAverageElectricityRefund, ((bool)(resources.GetObject("lblAverageElectricityRefund.ShowHelp"))));
            // 
            // lblAverageGasConsumptionUnit
            // 
            resources.ApplyResources(this.lblAverageGasConsumptionUnit, "lblAverageGasConsumptionUnit");
            this.lblAverageGasConsumptionUnit.Name = "lblAverageGasConsumptionUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageGasConsumptionUnit, ((bool)(resources.GetObject("lblAverageGasConsumptionUnit.ShowHelp"))));
            // 
            // lblAverageElectricityPurchaseUnit
            // 
            resources.ApplyResources(this.lblAverageElectricityPurchaseUnit, "lblAverageElectricityPurchaseUnit");
            this.lblAverageElectricityPurchaseUnit.Name = "lblAverageElectricityPurchaseUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageElectricityPurchaseUnit, ((bool)(resources.GetObject("lblAverageElectricityPurchaseUnit.ShowHelp"))));
            // 
            // lblAverageElectricityRefundUnit
            // 
            resources.ApplyResources(this.lblAverageElectricityRefundUnit, "lblAverageElectricityRefundUnit");
            this.lblAverageElectricityRefundUnit.Name = "lblAverageElectricityRefundUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageElectricityRefundUnit, ((bool)(resources.GetObject("lblAverageElectricityRefundUnit.ShowHelp"))));
            // 
            // cmbReferenceConsumption
            // 
            this.tblReferenceConsumption.SetColumnSpan(this.cmbReferenceConsumption, 2);
            this.cmbReferenceConsumption.DropDownListWidth = -1;
            this.cmbReferenceConsumption.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbReferenceConsumption, resources.GetString("cmbReferenceConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbReferenceConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbReferenceConsumption.HelpNavigator"))));
            resources.ApplyResources(this.cmbReferenceConsumption, "cmbReferenceConsumption");
            this.cmbReferenceConsumption.Name = "cmbReferenceConsumption";
            this.helpProvider1.SetShowHelp(this.cmbReferenceConsumption, ((bool)(resources.GetObject("cmbReferenceConsumption.ShowHelp"))));
            // 
            // txtAverageGasConsumption
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageGasConsumption, resources.GetString("txtAverageGasConsumption.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageGasConsumption, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageGasConsumption.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageGasConsumption, "txtAverageGasConsumption");
            this.txtAverageGasConsumption.MaskInput = "nnnnnnnn.nn";
            this.txtAverageGasConsumption.MaxValue = 99999999.99D;
            this.txtAverageGasConsumption.MinValue = 0D;
            this.txtAverageGasConsumption.Name = "txtAverageGasConsumption";
            this.txtAverageGasConsumption.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageGasConsumption.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageGasConsumption, ((bool)(resources.GetObject("txtAverageGasConsumption.ShowHelp"))));
            // 
            // txtAverageElectricityPurchase
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageElectricityPurchase, resources.GetString("txtAverageElectricityPurchase.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageElectricityPurchase, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageElectricityPurchase.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageElectricityPurchase, "txtAverageElectricityPurchase");
            this.txtAverageElectricityPurchase.MaskInput = "nnnnnnnn.nn";
            this.txtAverageElectricityPurchase.MaxValue = 99999999.99D;
            this.txtAverageElectricityPurchase.MinValue = 0D;
            this.txtAverageElectricityPurchase.Name = "txtAverageElectricityPurchase";
            this.txtAverageElectricityPurchase.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageElectricityPurchase.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageElectricityPurchase, ((bool)(resources.GetObject("txtAverageElectricityPurchase.ShowHelp"))));
            // 
            // txtAverageElectricityRefund
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageElectricityRefund, resources.GetString("txtAverageElectricityRefund.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageElectricityRefund, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageElectricityRefund.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageElectricityRefund, "txtAverageElectricityRefund");
            this.txtAverageElectricityRefund.MaskInput = "nnnnnnnn.nn";
            this.txtAverageElectricityRefund.MaxValue = 99999999.99D;
            this.txtAverageElectricityRefund.MinValue = 0D;
            this.txtAverageElectricityRefund.Name = "txtAverageElectricityRefund";
            this.txtAverageElectricityRefund.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageElectricityRefund.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageElectricityRefund, ((bool)(resources.GetObject("txtAverageElectricityRefund.ShowHelp"))));
            // 
            // egbCostMeasures
            // 
            this.egbCostMeasures.Controls.Add(this.egbpCostMeasures);
            this.egbCostMeasures.ExpandedSize = new System.Drawing.Size(1000, 111);
            this.egbCostMeasures.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbCostMeasures, "egbCostMeasures");
            this.egbCostMeasures.Name = "egbCostMeasures";
            this.egbCostMeasures.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbCostMeasures, ((bool)(resources.GetObject("egbCostMeasures.ShowHelp"))));
            this.egbCostMeasures.TabStop = false;
            // 
            // egbpCostMeasures
            // 
            resources.ApplyResources(this.egbpCostMeasures, "egbpCostMeasures");
            this.egbpCostMeasures.Controls.Add(this.tblCostMeasures);
            this.egbpCostMeasures.Name = "egbpCostMeasures";
            this.helpProvider1.SetShowHelp(this.egbpCostMeasures, ((bool)(resources.GetObject("egbpCostMeasures.ShowHelp"))));
            // 
            // tblCostMeasures
            // 
            resources.ApplyResources(this.tblCostMeasures, "tblCostMeasures");
            this.tblCostMeasures.BackColor = System.Drawing.Color.Transparent;
            this.tblCostMeasures.Controls.Add(this.lblCostAppliedToYear, 0, 2);
            this.tblCostMeasures.Controls.Add(this.lblTotalCostMeasures, 0, 0);
            this.tblCostMeasures.Controls.Add(this.lblTotalCostMeasuresUnit, 2, 0);
            this.tblCostMeasures.Controls.Add(this.lblAdditionalAnnualMaintenanceCosts, 0, 1);
            this.tblCostMeasures.Controls.Add(this.lblPercentageOfMeasures, 2, 1);
            this.tblCostMeasures.Controls.Add(this.txtTotalCostMeasures, 1, 0);
            this.tblCostMeasures.Controls.Add(this.numAdditionalAnnualMaintenanceCosts, 1, 1);
            this.tblCostMeasures.Controls.Add(this.numCostAppliedToYear, 1, 2);
            this.tblCostMeasures.Name = "tblCostMeasures";
            this.helpProvider1.SetShowHelp(this.tblCostMeasures, ((bool)(resources.GetObject("tblCostMeasures.ShowHelp"))));
            // 
            // lblCostAppliedToYear
            // 
            resources.ApplyResources(this.lblCostAppliedToYear, "lblCostAppliedToYear");
            this.lblCostAppliedToYear.Name = "lblCostAppliedToYear";
            this.helpProvider1.SetShowHelp(this.lblCostAppliedToYear, ((bool)(resources.GetObject("lblCostAppliedToYear.ShowHelp"))));
            // 
            // lblTotalCostMeasures
            // 
            resources.ApplyResources(this.lblTotalCostMeasures, "lblTotalCostMeasures");
            this.lblTotalCostMeasures.Name = "lblTotalCostMeasures";
            this.helpProvider1.SetShowHelp(this.lblTotalCostMeasures, ((bool)(resources.GetObject("lblTotalCostMeasures.ShowHelp"))));
            // 
            // lblTotalCostMeasuresUnit
            // 
            resources.ApplyResources(this.lblTotalCostMeasuresUnit, "lblTotalCostMeasuresUnit");
            this.lblTotalCostMeasuresUnit.Name = "lblTotalCostMeasuresUnit";
            this.helpProvider1.SetShowHelp(this.lblTotalCostMeasuresUnit, ((bool)(resources.GetObject("lblTotalCostMeasuresUnit.ShowHelp"))));
            // 
            // lblAdditionalAnnualMaintenanceCosts
            // 
            resources.ApplyResources(this.lblAdditionalAnnualMaintenanceCosts, "lblAdditionalAnnualMaintenanceCosts");
            this.lblAdditionalAnnualMaintenanceCosts.Name = "lblAdditionalAnnualMaintenanceCosts";
            this.helpProvider1.SetShowHelp(this.lblAdditionalAnnualMaintenanceCosts, ((bool)(resources.GetObject("lblAdditionalAnnualMaintenanceCosts.ShowHelp"))));
            // 
            // lblPercentageOfMeasures
            // 
            resources.ApplyResources(this.lblPercentageOfMeasures, "lblPercentageOfMeasures");
            this.lblPercentageOfMeasures.Name = "lblPercentageOfMeasures";
            this.helpProvider1.SetShowHelp(this.lblPercentageOfMeasures, ((bool)(resources.GetObject("lblPercentageOfMeasures.ShowHelp"))));
            // 
            // txtTotalCostMeasures
            // 
            this.helpProvider1.SetHelpKeyword(this.txtTotalCostMeasures, resources.GetString("txtTotalCostMeasures.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtTotalCostMeasures, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtTotalCostMeasures.HelpNavigator"))));
            resources.ApplyResources(this.txtTotalCostMeasures, "txtTotalCostMeasures");
            this.txtTotalCostMeasures.MaskInput = "nnnnnnnn.nn";
            this.txtTotalCostMeasures.MaxValue = 99999999.99D;
            this.txtTotalCostMeasures.MinValue = 0D;
            this.txtTotalCostMeasures.Name = "txtTotalCostMeasures";
            this.txtTotalCostMeasures.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtTotalCostMeasures.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtTotalCostMeasures, ((bool)(resources.GetObject("txtTotalCostMeasures.ShowHelp"))));
            // 
            // numAdditionalAnnualMaintenanceCosts
            // 
            this.helpProvider1.SetHelpKeyword(this.numAdditionalAnnualMaintenanceCosts, resources.GetString("numAdditionalAnnualMaintenanceCosts.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numAdditionalAnnualMaintenanceCosts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numAdditionalAnnualMaintenanceCosts.HelpNavigator"))));
            resources.ApplyResources(this.numAdditionalAnnualMaintenanceCosts, "numAdditionalAnnualMaintenanceCosts");
            this.numAdditionalAnnualMaintenanceCosts.MaskInput = "nnn.nn";
            this.numAdditionalAnnualMaintenanceCosts.MaxValue = 100D;
            this.numAdditionalAnnualMaintenanceCosts.MinValue = 0D;
            this.numAdditionalAnnualMaintenanceCosts.Name = "numAdditionalAnnualMaintenanceCosts";
            this.numAdditionalAnnualMaintenanceCosts.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numAdditionalAnnualMaintenanceCosts.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numAdditionalAnnualMaintenanceCosts, ((bool)(resources.GetObject("numAdditionalAnnualMaintenanceCosts.ShowHelp"))));
            // 
            // numCostAppliedToYear
            // 
            this.helpProvider1.SetHelpKeyword(this.numCostAppliedToYear, resources.GetString("numCostAppliedToYear.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numCostAppliedToYear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numCostAppliedToYear.HelpNavigator"))));
            resources.ApplyResources(this.numCostAppliedToYear, "numCostAppliedToYear");
            this.numCostAppliedToYear.MaskInput = "nnnn";
            this.numCostAppliedToYear.MaxValue = 2100;
            this.numCostAppliedToYear.MinValue = 1900;
            this.numCostAppliedToYear.Name = "numCostAppliedToYear";
            this.numCostAppliedToYear.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numCostAppliedToYear, ((bool)(resources.GetObject("numCostAppliedToYear.ShowHelp"))));
            // 
            // egbProductivity
            // 
            this.egbProductivity.Controls.Add(this.egbpProductivity);
            this.egbProductivity.ExpandedSize = new System.Drawing.Size(1000, 166);
            this.egbProductivity.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbProductivity, "egbProductivity");
            this.egbProductivity.Name = "egbProductivity";
            this.egbProductivity.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbProductivity, ((bool)(resources.GetObject("egbProductivity.ShowHelp"))));
            this.egbProductivity.TabStop = false;
            // 
            // egbpProductivity
            // 
            resources.ApplyResources(this.egbpProductivity, "egbpProductivity");
            this.egbpProductivity.Controls.Add(this.tblProductivity);
            this.egbpProductivity.Name = "egbpProductivity";
            this.helpProvider1.SetShowHelp(this.egbpProductivity, ((bool)(resources.GetObject("egbpProductivity.ShowHelp"))));
            // 
            // tblProductivity
            // 
            resources.ApplyResources(this.tblProductivity, "tblProductivity");
            this.tblProductivity.BackColor = System.Drawing.Color.Transparent;
            this.tblProductivity.Controls.Add(this.lblReferenceNonProductiveHours, 0, 4);
            this.tblProductivity.Controls.Add(this.lblAverageWorkingHoursPerDay, 0, 2);
            this.tblProductivity.Controls.Add(this.lblAnnualAverageNumberOfWorkingDays, 0, 1);
            this.tblProductivity.Controls.Add(this.lblAverageAnnualSalary, 0, 0);
            this.tblProductivity.Controls.Add(this.chkPaybackIncludingLostProductivity, 0, 3);
            this.tblProductivity.Controls.Add(this.lblAverageAnnualSalaryUnit, 2, 0);
            this.tblProductivity.Controls.Add(this.lblAnnualAverageNumberOfWorkingDaysUnit, 2, 1);
            this.tblProductivity.Controls.Add(this.lblAverageWorkingHoursPerDayUnit, 2, 2);
            this.tblProductivity.Controls.Add(this.lblReferenceNonProductiveHoursUnit, 2, 4);
            this.tblProductivity.Controls.Add(this.txtAverageAnnualSalary, 1, 0);
            this.tblProductivity.Controls.Add(this.numAnnualAverageNumberOfWorkingDays, 1, 1);
            this.tblProductivity.Controls.Add(this.numAverageWorkingHoursPerDay, 1, 2);
            this.tblProductivity.Controls.Add(this.numReferenceNonProductiveHours, 1, 4);
            this.tblProductivity.Name = "tblProductivity";
            this.helpProvider1.SetShowHelp(this.tblProductivity, ((bool)(resources.GetObject("tblProductivity.ShowHelp"))));
            // 
            // lblReferenceNonProductiveHours
            // 
            resources.ApplyResources(this.lblReferenceNonProductiveHours, "lblReferenceNonProductiveHours");
            this.lblReferenceNonProductiveHours.Name = "lblReferenceNonProductiveHours";
            this.helpProvider1.SetShowHelp(this.lblReferenceNonProductiveHours, ((bool)(resources.GetObject("lblReferenceNonProductiveHours.ShowHelp"))));
            // 
            // lblAverageWorkingHoursPerDay
            // 
            resources.ApplyResources(this.lblAverageWorkingHoursPerDay, "lblAverageWorkingHoursPerDay");
            this.lblAverageWorkingHoursPerDay.Name = "lblAverageWorkingHoursPerDay";
            this.helpProvider1.SetShowHelp(this.lblAverageWorkingHoursPerDay, ((bool)(resources.GetObject("lblAverageWorkingHoursPerDay.ShowHelp"))));
            // 
            // lblAnnualAverageNumberOfWorkingDays
            // 
            resources.ApplyResources(this.lblAnnualAverageNumberOfWorkingDays, "lblAnnualAverageNumberOfWorkingDays");
            this.lblAnnualAverageNumberOfWorkingDays.Name = "lblAnnualAverageNumberOfWorkingDays";
            this.helpProvider1.SetShowHelp(this.lblAnnualAverageNumberOfWorkingDays, ((bool)(resources.GetObject("lblAnnualAverageNumberOfWorkingDays.ShowHelp"))));
            // 
            // lblAverageAnnualSalary
            // 
            resources.ApplyResources(this.lblAverageAnnualSalary, "lblAverageAnnualSalary");
            this.lblAverageAnnualSalary.Name = "lblAverageAnnualSalary";
            this.helpProvider1.SetShowHelp(this.lblAverageAnnualSalary, ((bool)(resources.GetObject("lblAverageAnnualSalary.ShowHelp"))));
            // 
            // chkPaybackIncludingLostProductivity
            // 
            resources.ApplyResources(this.chkPaybackIncludingLostProductivity, "chkPaybackIncludingLostProductivity");
            this.tblProductivity.SetColumnSpan(this.chkPaybackIncludingLostProductivity, 2);
            this.helpProvider1.SetHelpKeyword(this.chkPaybackIncludingLostProductivity, resources.GetString("chkPaybackIncludingLostProductivity.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkPaybackIncludingLostProductivity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPaybackIncludingLostProductivity.HelpNavigator"))));
            this.chkPaybackIncludingLostProductivity.Name = "chkPaybackIncludingLostProductivity";
            this.helpProvider1.SetShowHelp(this.chkPaybackIncludingLostProductivity, ((bool)(resources.GetObject("chkPaybackIncludingLostProductivity.ShowHelp"))));
            this.chkPaybackIncludingLostProductivity.UseVisualStyleBackColor = true;
            // 
            // lblAverageAnnualSalaryUnit
            // 
            resources.ApplyResources(this.lblAverageAnnualSalaryUnit, "lblAverageAnnualSalaryUnit");
            this.lblAverageAnnualSalaryUnit.Name = "lblAverageAnnualSalaryUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageAnnualSalaryUnit, ((bool)(resources.GetObject("lblAverageAnnualSalaryUnit.ShowHelp"))));
            // 
            // lblAnnualAverageNumberOfWorkingDaysUnit
            // 
            resources.ApplyResources(this.lblAnnualAverageNumberOfWorkingDaysUnit, "lblAnnualAverageNumberOfWorkingDaysUnit");
            this.lblAnnualAverageNumberOfWorkingDaysUnit.Name = "lblAnnualAverageNumberOfWorkingDaysUnit";
            this.helpProvider1.SetShowHelp(this.lblAnnualAverageNumberOfWorkingDaysUnit, ((bool)(resources.GetObject("lblAnnualAverageNumberOfWorkingDaysUnit.ShowHelp"))));
            // 
            // lblAverageWorkingHoursPerDayUnit
            // 
            resources.ApplyResources(this.lblAverageWorkingHoursPerDayUnit, "lblAverageWorkingHoursPerDayUnit");
            this.lblAverageWorkingHoursPerDayUnit.Name = "lblAverageWorkingHoursPerDayUnit";
            this.helpProvider1.SetShowHelp(this.lblAverageWorkingHoursPerDayUnit, ((bool)(resources.GetObject("lblAverageWorkingHoursPerDayUnit.ShowHelp"))));
            // 
            // lblReferenceNonProductiveHoursUnit
            // 
            resources.ApplyResources(this.lblReferenceNonProductiveHoursUnit, "lblReferenceNonProductiveHoursUnit");
            this.lblReferenceNonProductiveHoursUnit.Name = "lblReferenceNonProductiveHoursUnit";
            this.helpProvider1.SetShowHelp(this.lblReferenceNonProductiveHoursUnit, ((bool)(resources.GetObject("lblReferenceNonProductiveHoursUnit.ShowHelp"))));
            // 
            // txtAverageAnnualSalary
            // 
            this.helpProvider1.SetHelpKeyword(this.txtAverageAnnualSalary, resources.GetString("txtAverageAnnualSalary.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtAverageAnnualSalary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtAverageAnnualSalary.HelpNavigator"))));
            resources.ApplyResources(this.txtAverageAnnualSalary, "txtAverageAnnualSalary");
            this.txtAverageAnnualSalary.MaskInput = "nnnnnnnn.nn";
            this.txtAverageAnnualSalary.MaxValue = 99999999.99D;
            this.txtAverageAnnualSalary.MinValue = 0D;
            this.txtAverageAnnualSalary.Name = "txtAverageAnnualSalary";
            this.txtAverageAnnualSalary.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtAverageAnnualSalary.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.txtAverageAnnualSalary, ((bool)(resources.GetObject("txtAverageAnnualSalary.ShowHelp"))));
            // 
            // numAnnualAverageNumberOfWorkingDays
            // 
            this.helpProvider1.SetHelpKeyword(this.numAnnualAverageNumberOfWorkingDays, resources.GetString("numAnnualAverageNumberOfWorkingDays.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numAnnualAverageNumberOfWorkingDays, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numAnnualAverageNumberOfWorkingDays.HelpNavigator"))));
            resources.ApplyResources(this.numAnnualAverageNumberOfWorkingDays, "numAnnualAverageNumberOfWorkingDays");
            this.numAnnualAverageNumberOfWorkingDays.MaskInput = "nnn";
            this.numAnnualAverageNumberOfWorkingDays.MaxValue = 366;
            this.numAnnualAverageNumberOfWorkingDays.MinValue = 0;
            this.numAnnualAverageNumberOfWorkingDays.Name = "numAnnualAverageNumberOfWorkingDays";
            this.numAnnualAverageNumberOfWorkingDays.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numAnnualAverageNumberOfWorkingDays, ((bool)(resources.GetObject("numAnnualAverageNumberOfWorkingDays.ShowHelp"))));
            // 
            // numAverageWorkingHoursPerDay
            // 
            this.helpProvider1.SetHelpKeyword(this.numAverageWorkingHoursPerDay, resources.GetString("numAverageWorkingHoursPerDay.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numAverageWorkingHoursPerDay, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numAverageWorkingHoursPerDay.HelpNavigator"))));
            resources.ApplyResources(this.numAverageWorkingHoursPerDay, "numAverageWorkingHoursPerDay");
            this.numAverageWorkingHoursPerDay.MaskInput = "nn.nn";
            this.numAverageWorkingHoursPerDay.MaxValue = 24D;
            this.numAverageWorkingHoursPerDay.MinValue = 0D;
            this.numAverageWorkingHoursPerDay.Name = "numAverageWorkingHoursPerDay";
            this.numAverageWorkingHoursPerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numAverageWorkingHoursPerDay.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numAverageWorkingHoursPerDay, ((bool)(resources.GetObject("numAverageWorkingHoursPerDay.ShowHelp"))));
            // 
            // numReferenceNonProductiveHours
            // 
            this.helpProvider1.SetHelpKeyword(this.numReferenceNonProductiveHours, resources.GetString("numReferenceNonProductiveHours.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numReferenceNonProductiveHours, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numReferenceNonProductiveHours.HelpNavigator"))));
            resources.ApplyResources(this.numReferenceNonProductiveHours, "numReferenceNonProductiveHours");
            this.numReferenceNonProductiveHours.MaskInput = "nnnnnnn";
            this.numReferenceNonProductiveHours.MaxValue = 9999999;
            this.numReferenceNonProductiveHours.MinValue = 0;
            this.numReferenceNonProductiveHours.Name = "numReferenceNonProductiveHours";
            this.numReferenceNonProductiveHours.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numReferenceNonProductiveHours, ((bool)(resources.GetObject("numReferenceNonProductiveHours.ShowHelp"))));
            // 
            // VariationEquationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "VariationEquationControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbGeneral)).EndInit();
            this.egbGeneral.ResumeLayout(false);
            this.egbGeneral.PerformLayout();
            this.egbpGeneral.ResumeLayout(false);
            this.egbpGeneral.PerformLayout();
            this.tblGeneral.ResumeLayout(false);
            this.tblGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEquationSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbReferenceConsumption)).EndInit();
            this.egbReferenceConsumption.ResumeLayout(false);
            this.egbReferenceConsumption.PerformLayout();
            this.egbpReferenceConsumption.ResumeLayout(false);
            this.egbpReferenceConsumption.PerformLayout();
            this.tblReferenceConsumption.ResumeLayout(false);
            this.tblReferenceConsumption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageBiomassConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageOilConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageColdConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageHeatConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAnnualReadings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdReadingsCalibration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbReferenceConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageGasConsumption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageElectricityPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageElectricityRefund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbCostMeasures)).EndInit();
            this.egbCostMeasures.ResumeLayout(false);
            this.egbCostMeasures.PerformLayout();
            this.egbpCostMeasures.ResumeLayout(false);
            this.egbpCostMeasures.PerformLayout();
            this.tblCostMeasures.ResumeLayout(false);
            this.tblCostMeasures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalCostMeasures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAdditionalAnnualMaintenanceCosts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCostAppliedToYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbProductivity)).EndInit();
            this.egbProductivity.ResumeLayout(false);
            this.egbProductivity.PerformLayout();
            this.egbpProductivity.ResumeLayout(false);
            this.egbpProductivity.PerformLayout();
            this.tblProductivity.ResumeLayout(false);
            this.tblProductivity.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAverageAnnualSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAnnualAverageNumberOfWorkingDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAverageWorkingHoursPerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReferenceNonProductiveHours)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
