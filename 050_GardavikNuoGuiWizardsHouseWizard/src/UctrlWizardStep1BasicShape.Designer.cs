namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    partial class UctrlWizardStep1BasicShape
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep1BasicShape));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOrientationValue = new System.Windows.Forms.Label();
            this.uctrlAngleSelector1 = new Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.uneDepth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblStraightSide = new System.Windows.Forms.Label();
            this.lblRidgeHeight = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblHeight1 = new System.Windows.Forms.Label();
            this.chkRidgeInLengthDirection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHeight2 = new System.Windows.Forms.Label();
            this.uneRidgeHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneHeight1 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneHeight2 = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRidgeHeightUnit = new System.Windows.Forms.Label();
            this.lblHeight1Unit = new System.Windows.Forms.Label();
            this.lblHeight2Unit = new System.Windows.Forms.Label();
            this.lblDistanceToRidgeUnit = new System.Windows.Forms.Label();
            this.lblDistanceToRidge = new System.Windows.Forms.Label();
            this.uneDistanceToRidge = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbRoofType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbStraightSide = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.lblHeightFirstStorey = new System.Windows.Forms.Label();
            this.uneHeightFirstStorey = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeightFirstStoreyUnit = new System.Windows.Forms.Label();
            this.uosStoreys = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRidgeInLengthDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRidgeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDistanceToRidge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStraightSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeightFirstStorey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosStoreys)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblOrientationValue, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.uctrlAngleSelector1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.uneDepth, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.uneWidth, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.uneHeight, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblStraightSide, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblRidgeHeight, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblHeight1, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.chkRidgeInLengthDirection, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblHeight2, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.uneRidgeHeight, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.uneHeight1, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.uneHeight2, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblRidgeHeightUnit, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblHeight1Unit, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblHeight2Unit, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceToRidgeUnit, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceToRidge, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.uneDistanceToRidge, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.cmbRoofType, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbStraightSide, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblHeightFirstStorey, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uneHeightFirstStorey, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblHeightFirstStoreyUnit, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.uosStoreys, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblOrientationValue
            // 
            resources.ApplyResources(this.lblOrientationValue, "lblOrientationValue");
            this.lblOrientationValue.Name = "lblOrientationValue";
            // 
            // uctrlAngleSelector1
            // 
            this.uctrlAngleSelector1.Angle = 0;
            this.helpProvider1.SetHelpKeyword(this.uctrlAngleSelector1, resources.GetString("uctrlAngleSelector1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uctrlAngleSelector1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uctrlAngleSelector1.HelpNavigator"))));
            resources.ApplyResources(this.uctrlAngleSelector1, "uctrlAngleSelector1");
            this.uctrlAngleSelector1.MouseAngle = 90;
            this.uctrlAngleSelector1.Name = "uctrlAngleSelector1";
            this.helpProvider1.SetShowHelp(this.uctrlAngleSelector1, ((bool)(resources.GetObject("uctrlAngleSelector1.ShowHelp"))));
            this.uctrlAngleSelector1.Step = 45;
            this.uctrlAngleSelector1.AngleChanged += new Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector.AngleChangedDelegate(this.uctrlAngleSelector1_AngleChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // uneDepth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDepth, resources.GetString("uneDepth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDepth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDepth.HelpNavigator"))));
            resources.ApplyResources(this.uneDepth, "uneDepth");
            this.uneDepth.MaskInput = "-nnn.nn";
            this.uneDepth.MinValue = 0;
            this.uneDepth.Name = "uneDepth";
            this.uneDepth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDepth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDepth, ((bool)(resources.GetObject("uneDepth.ShowHelp"))));
            this.uneDepth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDepth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDepth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneWidth, resources.GetString("uneWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneWidth, "uneWidth");
            this.uneWidth.MaskInput = "-nnn.nn";
            this.uneWidth.MinValue = 0;
            this.uneWidth.Name = "uneWidth";
            this.uneWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneWidth, ((bool)(resources.GetObject("uneWidth.ShowHelp"))));
            this.uneWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeight, resources.GetString("uneHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneHeight, "uneHeight");
            this.uneHeight.MaskInput = "-nnn.nn";
            this.uneHeight.MinValue = 0;
            this.uneHeight.Name = "uneHeight";
            this.uneHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeight, ((bool)(resources.GetObject("uneHeight.ShowHelp"))));
            this.uneHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblStraightSide
            // 
            resources.ApplyResources(this.lblStraightSide, "lblStraightSide");
            this.lblStraightSide.Name = "lblStraightSide";
            // 
            // lblRidgeHeight
            // 
            resources.ApplyResources(this.lblRidgeHeight, "lblRidgeHeight");
            this.lblRidgeHeight.Name = "lblRidgeHeight";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblHeight1
            // 
            resources.ApplyResources(this.lblHeight1, "lblHeight1");
            this.lblHeight1.Name = "lblHeight1";
            // 
            // chkRidgeInLengthDirection
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkRidgeInLengthDirection, 2);
            this.helpProvider1.SetHelpKeyword(this.chkRidgeInLengthDirection, resources.GetString("chkRidgeInLengthDirection.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkRidgeInLengthDirection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRidgeInLengthDirection.HelpNavigator"))));
            resources.ApplyResources(this.chkRidgeInLengthDirection, "chkRidgeInLengthDirection");
            this.chkRidgeInLengthDirection.Name = "chkRidgeInLengthDirection";
            this.helpProvider1.SetShowHelp(this.chkRidgeInLengthDirection, ((bool)(resources.GetObject("chkRidgeInLengthDirection.ShowHelp"))));
            this.chkRidgeInLengthDirection.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // lblHeight2
            // 
            resources.ApplyResources(this.lblHeight2, "lblHeight2");
            this.lblHeight2.Name = "lblHeight2";
            // 
            // uneRidgeHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRidgeHeight, resources.GetString("uneRidgeHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRidgeHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRidgeHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneRidgeHeight, "uneRidgeHeight");
            this.uneRidgeHeight.MaskInput = "-nnn.nn";
            this.uneRidgeHeight.MinValue = 0;
            this.uneRidgeHeight.Name = "uneRidgeHeight";
            this.uneRidgeHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRidgeHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRidgeHeight, ((bool)(resources.GetObject("uneRidgeHeight.ShowHelp"))));
            this.uneRidgeHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRidgeHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneRidgeHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneHeight1
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeight1, resources.GetString("uneHeight1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeight1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeight1.HelpNavigator"))));
            resources.ApplyResources(this.uneHeight1, "uneHeight1");
            this.uneHeight1.MaskInput = "-nnn.nn";
            this.uneHeight1.MinValue = 0;
            this.uneHeight1.Name = "uneHeight1";
            this.uneHeight1.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeight1.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeight1, ((bool)(resources.GetObject("uneHeight1.ShowHelp"))));
            this.uneHeight1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneHeight1.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneHeight1.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneHeight2
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeight2, resources.GetString("uneHeight2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeight2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeight2.HelpNavigator"))));
            resources.ApplyResources(this.uneHeight2, "uneHeight2");
            this.uneHeight2.MaskInput = "-nnn.nn";
            this.uneHeight2.MinValue = 0;
            this.uneHeight2.Name = "uneHeight2";
            this.uneHeight2.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeight2.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeight2, ((bool)(resources.GetObject("uneHeight2.ShowHelp"))));
            this.uneHeight2.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneHeight2.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneHeight2.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblRidgeHeightUnit
            // 
            resources.ApplyResources(this.lblRidgeHeightUnit, "lblRidgeHeightUnit");
            this.lblRidgeHeightUnit.Name = "lblRidgeHeightUnit";
            // 
            // lblHeight1Unit
            // 
            resources.ApplyResources(this.lblHeight1Unit, "lblHeight1Unit");
            this.lblHeight1Unit.Name = "lblHeight1Unit";
            // 
            // lblHeight2Unit
            // 
            resources.ApplyResources(this.lblHeight2Unit, "lblHeight2Unit");
            this.lblHeight2Unit.Name = "lblHeight2Unit";
            // 
            // lblDistanceToRidgeUnit
            // 
            resources.ApplyResources(this.lblDistanceToRidgeUnit, "lblDistanceToRidgeUnit");
            this.lblDistanceToRidgeUnit.Name = "lblDistanceToRidgeUnit";
            // 
            // lblDistanceToRidge
            // 
            resources.ApplyResources(this.lblDistanceToRidge, "lblDistanceToRidge");
            this.lblDistanceToRidge.Name = "lblDistanceToRidge";
            // 
            // uneDistanceToRidge
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDistanceToRidge, resources.GetString("uneDistanceToRidge.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDistanceToRidge, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDistanceToRidge.HelpNavigator"))));
            resources.ApplyResources(this.uneDistanceToRidge, "uneDistanceToRidge");
            this.uneDistanceToRidge.MaskInput = "-nnn.nn";
            this.uneDistanceToRidge.MinValue = 0;
            this.uneDistanceToRidge.Name = "uneDistanceToRidge";
            this.uneDistanceToRidge.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDistanceToRidge.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDistanceToRidge, ((bool)(resources.GetObject("uneDistanceToRidge.ShowHelp"))));
            this.uneDistanceToRidge.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDistanceToRidge.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDistanceToRidge.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // cmbRoofType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbRoofType, 2);
            this.cmbRoofType.DropDownListWidth = -1;
            this.cmbRoofType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRoofType, resources.GetString("cmbRoofType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoofType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoofType.HelpNavigator"))));
            resources.ApplyResources(this.cmbRoofType, "cmbRoofType");
            this.cmbRoofType.Name = "cmbRoofType";
            this.helpProvider1.SetShowHelp(this.cmbRoofType, ((bool)(resources.GetObject("cmbRoofType.ShowHelp"))));
            this.cmbRoofType.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
            // 
            // cmbStraightSide
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbStraightSide, 2);
            this.cmbStraightSide.DropDownListWidth = -1;
            this.cmbStraightSide.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbStraightSide, resources.GetString("cmbStraightSide.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbStraightSide, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbStraightSide.HelpNavigator"))));
            valueListItem1.DataValue = "Left";
            resources.ApplyResources(valueListItem1, "valueListItem7");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "Right";
            resources.ApplyResources(valueListItem2, "valueListItem8");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Front";
            resources.ApplyResources(valueListItem3, "valueListItem9");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "Rear";
            resources.ApplyResources(valueListItem4, "valueListItem10");
            valueListItem4.ForceApplyResources = "";
            this.cmbStraightSide.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
            resources.ApplyResources(this.cmbStraightSide, "cmbStraightSide");
            this.cmbStraightSide.Name = "cmbStraightSide";
            this.helpProvider1.SetShowHelp(this.cmbStraightSide, ((bool)(resources.GetObject("cmbStraightSide.ShowHelp"))));
            this.cmbStraightSide.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblHeightFirstStorey
            // 
            resources.ApplyResources(this.lblHeightFirstStorey, "lblHeightFirstStorey");
            this.lblHeightFirstStorey.Name = "lblHeightFirstStorey";
            // 
            // uneHeightFirstStorey
            // 
            this.helpProvider1.SetHelpKeyword(this.uneHeightFirstStorey, resources.GetString("uneHeightFirstStorey.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneHeightFirstStorey, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeightFirstStorey.HelpNavigator"))));
            resources.ApplyResources(this.uneHeightFirstStorey, "uneHeightFirstStorey");
            this.uneHeightFirstStorey.MaskInput = "-nnn.nn";
            this.uneHeightFirstStorey.MinValue = 0;
            this.uneHeightFirstStorey.Name = "uneHeightFirstStorey";
            this.uneHeightFirstStorey.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeightFirstStorey.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneHeightFirstStorey, ((bool)(resources.GetObject("uneHeightFirstStorey.ShowHelp"))));
            this.uneHeightFirstStorey.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneHeightFirstStorey.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneHeightFirstStorey.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblHeightFirstStoreyUnit
            // 
            resources.ApplyResources(this.lblHeightFirstStoreyUnit, "lblHeightFirstStoreyUnit");
            this.lblHeightFirstStoreyUnit.Name = "lblHeightFirstStoreyUnit";
            // 
            // uosStoreys
            // 
            this.uosStoreys.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.tableLayoutPanel1.SetColumnSpan(this.uosStoreys, 2);
            this.helpProvider1.SetHelpKeyword(this.uosStoreys, resources.GetString("uosStoreys.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosStoreys, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosStoreys.HelpNavigator"))));
            valueListItem7.DataValue = "1";
            resources.ApplyResources(valueListItem7, "valueListItem1");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "2";
            valueListItem9.DataValue = "3";
            this.uosStoreys.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            resources.ApplyResources(this.uosStoreys, "uosStoreys");
            this.uosStoreys.Name = "uosStoreys";
            this.helpProvider1.SetShowHelp(this.uosStoreys, ((bool)(resources.GetObject("uosStoreys.ShowHelp"))));
            this.uosStoreys.ValueChanged += new System.EventHandler(this.combo_ValueChanged);
            // 
            // UctrlWizardStep1BasicShape
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep1BasicShape";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRidgeInLengthDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRidgeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeight2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDistanceToRidge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbStraightSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeightFirstStorey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosStoreys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblOrientationValue;
        private System.Windows.Forms.Label label1;
        private Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector uctrlAngleSelector1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDepth;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneWidth;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneHeight;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblStraightSide;
        private System.Windows.Forms.Label lblRidgeHeight;
        private System.Windows.Forms.Label lblHeight1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRidgeInLengthDirection;
        private System.Windows.Forms.Label lblHeight2;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRidgeHeight;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneHeight1;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneHeight2;
        private System.Windows.Forms.Label lblRidgeHeightUnit;
        private System.Windows.Forms.Label lblHeight1Unit;
        private System.Windows.Forms.Label lblHeight2Unit;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblDistanceToRidge;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDistanceToRidge;
        private System.Windows.Forms.Label lblDistanceToRidgeUnit;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoofType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbStraightSide;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblHeightFirstStorey;
        private NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneHeightFirstStorey;
        private System.Windows.Forms.Label lblHeightFirstStoreyUnit;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosStoreys;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
