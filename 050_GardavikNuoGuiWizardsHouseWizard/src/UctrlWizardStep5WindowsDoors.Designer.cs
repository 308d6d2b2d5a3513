namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
	partial class UctrlWizardStep5WindowsDoors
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep5WindowsDoors));
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			this.tableLayoutPanelParent = new System.Windows.Forms.TableLayoutPanel();
			this.cmbLeftInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbRearInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbRightInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.cmbFrontInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label1 = new System.Windows.Forms.Label();
			this.uneDoorsRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblDoorsRightUnit = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblFrontPercentage = new System.Windows.Forms.Label();
			this.uneFrontPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblFrontX = new System.Windows.Forms.Label();
			this.uneFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblFrontM2 = new System.Windows.Forms.Label();
			this.uneFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneFrontPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblFrontMeter = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.lblLeftPercentage = new System.Windows.Forms.Label();
			this.uneLeftPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblLeftX = new System.Windows.Forms.Label();
			this.uneLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblLeftM2 = new System.Windows.Forms.Label();
			this.uneLeftPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblLeftMeter = new System.Windows.Forms.Label();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.lblRearPercentage = new System.Windows.Forms.Label();
			this.uneRearPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblRearX = new System.Windows.Forms.Label();
			this.uneRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblRearM2 = new System.Windows.Forms.Label();
			this.uneRearPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblRearMeter = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblRightPercentage = new System.Windows.Forms.Label();
			this.lblRightX = new System.Windows.Forms.Label();
			this.uneRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblRightM2 = new System.Windows.Forms.Label();
			this.uneRightPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneRightPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblRightMeter = new System.Windows.Forms.Label();
			this.lblDoorsRightBy = new System.Windows.Forms.Label();
			this.uneDoorsRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.chkWindowsFront = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkWindowsLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkWindowsRear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkWindowsRight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblFrontSide = new System.Windows.Forms.Label();
			this.lblLeftSide = new System.Windows.Forms.Label();
			this.lblRearSide = new System.Windows.Forms.Label();
			this.lblRightSide = new System.Windows.Forms.Label();
			this.chkDoorsFront = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkDoorsLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkDoorsRear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.chkDoorsRight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uneDoorsRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneDoorsLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneDoorsLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneDoorsRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneDoorsFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneDoorsFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblDoorsRearBy = new System.Windows.Forms.Label();
			this.lblDoorsLeftBy = new System.Windows.Forms.Label();
			this.lblDoorsFrontBy = new System.Windows.Forms.Label();
			this.lblDoorsRearUnit = new System.Windows.Forms.Label();
			this.lblDoorsLeftUnit = new System.Windows.Forms.Label();
			this.lblDoorsFrontUnit = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanelParent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbLeftInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRearInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRightInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFrontInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightHeight)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontPerMeter)).BeginInit();
			this.tableLayoutPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftPerMeter)).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneRearPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearPerMeter)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightPercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightPerMeter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsFront)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsRear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsFront)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsRear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tableLayoutPanelParent
			// 
			resources.ApplyResources(this.tableLayoutPanelParent, "tableLayoutPanelParent");
			this.tableLayoutPanelParent.Controls.Add(this.cmbLeftInput, 1, 6);
			this.tableLayoutPanelParent.Controls.Add(this.cmbRearInput, 1, 10);
			this.tableLayoutPanelParent.Controls.Add(this.cmbRightInput, 1, 14);
			this.tableLayoutPanelParent.Controls.Add(this.cmbFrontInput, 1, 2);
			this.tableLayoutPanelParent.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRightHeight, 3, 16);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRightUnit, 4, 16);
			this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel2, 1, 3);
			this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel3, 1, 7);
			this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel4, 1, 11);
			this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel1, 1, 15);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRightBy, 2, 16);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRightWidth, 1, 16);
			this.tableLayoutPanelParent.Controls.Add(this.chkWindowsFront, 0, 2);
			this.tableLayoutPanelParent.Controls.Add(this.chkWindowsLeft, 0, 6);
			this.tableLayoutPanelParent.Controls.Add(this.chkWindowsRear, 0, 10);
			this.tableLayoutPanelParent.Controls.Add(this.chkWindowsRight, 0, 14);
			this.tableLayoutPanelParent.Controls.Add(this.lblFrontSide, 0, 1);
			this.tableLayoutPanelParent.Controls.Add(this.lblLeftSide, 0, 5);
			this.tableLayoutPanelParent.Controls.Add(this.lblRearSide, 0, 9);
			this.tableLayoutPanelParent.Controls.Add(this.lblRightSide, 0, 13);
			this.tableLayoutPanelParent.Controls.Add(this.chkDoorsFront, 0, 4);
			this.tableLayoutPanelParent.Controls.Add(this.chkDoorsLeft, 0, 8);
			this.tableLayoutPanelParent.Controls.Add(this.chkDoorsRear, 0, 12);
			this.tableLayoutPanelParent.Controls.Add(this.chkDoorsRight, 0, 16);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRearWidth, 1, 12);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsLeftHeight, 3, 8);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsLeftWidth, 1, 8);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRearHeight, 3, 12);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsFrontWidth, 1, 4);
			this.tableLayoutPanelParent.Controls.Add(this.uneDoorsFrontHeight, 3, 4);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRearBy, 2, 12);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsLeftBy, 2, 8);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsFrontBy, 2, 4);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRearUnit, 4, 12);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsLeftUnit, 4, 8);
			this.tableLayoutPanelParent.Controls.Add(this.lblDoorsFrontUnit, 4, 4);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanelParent, resources.GetString("tableLayoutPanelParent.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanelParent, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanelParent.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanelParent, resources.GetString("tableLayoutPanelParent.HelpString"));
			this.tableLayoutPanelParent.Name = "tableLayoutPanelParent";
			// 
			// cmbLeftInput
			// 
			resources.ApplyResources(this.cmbLeftInput, "cmbLeftInput");
			this.tableLayoutPanelParent.SetColumnSpan(this.cmbLeftInput, 4);
			this.cmbLeftInput.DropDownListWidth = -1;
			this.cmbLeftInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbLeftInput, resources.GetString("cmbLeftInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbLeftInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLeftInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbLeftInput, resources.GetString("cmbLeftInput.HelpString"));
			valueListItem2.DataValue = "Percentage";
			resources.ApplyResources(valueListItem2, "valueListItem2");
			valueListItem2.ForceApplyResources = "";
			valueListItem11.DataValue = "Percentage + Ratio";
			resources.ApplyResources(valueListItem11, "valueListItem11");
			valueListItem11.ForceApplyResources = "";
			valueListItem1.DataValue = "Measurements";
			this.cmbLeftInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
			valueListItem2,
			valueListItem11,
			valueListItem1});
			this.cmbLeftInput.Name = "cmbLeftInput";
			this.helpProvider1.SetShowHelp(this.cmbLeftInput, ((bool)(resources.GetObject("cmbLeftInput.ShowHelp"))));
			this.cmbLeftInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// cmbRearInput
			// 
			resources.ApplyResources(this.cmbRearInput, "cmbRearInput");
			this.tableLayoutPanelParent.SetColumnSpan(this.cmbRearInput, 4);
			this.cmbRearInput.DropDownListWidth = -1;
			this.cmbRearInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbRearInput, resources.GetString("cmbRearInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbRearInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRearInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbRearInput, resources.GetString("cmbRearInput.HelpString"));
			this.cmbRearInput.Name = "cmbRearInput";
			this.helpProvider1.SetShowHelp(this.cmbRearInput, ((bool)(resources.GetObject("cmbRearInput.ShowHelp"))));
			this.cmbRearInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// cmbRightInput
			// 
			resources.ApplyResources(this.cmbRightInput, "cmbRightInput");
			this.tableLayoutPanelParent.SetColumnSpan(this.cmbRightInput, 4);
			this.cmbRightInput.DropDownListWidth = -1;
			this.cmbRightInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbRightInput, resources.GetString("cmbRightInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbRightInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRightInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbRightInput, resources.GetString("cmbRightInput.HelpString"));
			this.cmbRightInput.Name = "cmbRightInput";
			this.helpProvider1.SetShowHelp(this.cmbRightInput, ((bool)(resources.GetObject("cmbRightInput.ShowHelp"))));
			this.cmbRightInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// cmbFrontInput
			// 
			resources.ApplyResources(this.cmbFrontInput, "cmbFrontInput");
			this.tableLayoutPanelParent.SetColumnSpan(this.cmbFrontInput, 4);
			this.cmbFrontInput.DropDownListWidth = -1;
			this.cmbFrontInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.helpProvider1.SetHelpKeyword(this.cmbFrontInput, resources.GetString("cmbFrontInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbFrontInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFrontInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbFrontInput, resources.GetString("cmbFrontInput.HelpString"));
			this.cmbFrontInput.Name = "cmbFrontInput";
			this.helpProvider1.SetShowHelp(this.cmbFrontInput, ((bool)(resources.GetObject("cmbFrontInput.ShowHelp"))));
			this.cmbFrontInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.tableLayoutPanelParent.SetColumnSpan(this.label1, 5);
			this.helpProvider1.SetHelpKeyword(this.label1, resources.GetString("label1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.label1, resources.GetString("label1.HelpString"));
			this.label1.Name = "label1";
			// 
			// uneDoorsRightHeight
			// 
			resources.ApplyResources(this.uneDoorsRightHeight, "uneDoorsRightHeight");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsRightHeight, resources.GetString("uneDoorsRightHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRightHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsRightHeight, resources.GetString("uneDoorsRightHeight.HelpString"));
			this.uneDoorsRightHeight.MaskInput = "nn.nn";
			this.uneDoorsRightHeight.MinValue = 0;
			this.uneDoorsRightHeight.Name = "uneDoorsRightHeight";
			this.uneDoorsRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsRightHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsRightHeight, ((bool)(resources.GetObject("uneDoorsRightHeight.ShowHelp"))));
			this.uneDoorsRightHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsRightHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblDoorsRightUnit
			// 
			resources.ApplyResources(this.lblDoorsRightUnit, "lblDoorsRightUnit");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsRightUnit, resources.GetString("lblDoorsRightUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsRightUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsRightUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsRightUnit, resources.GetString("lblDoorsRightUnit.HelpString"));
			this.lblDoorsRightUnit.Name = "lblDoorsRightUnit";
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel2, 4);
			this.tableLayoutPanel2.Controls.Add(this.lblFrontPercentage, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.uneFrontPercentage, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblFrontX, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.uneFrontHeight, 4, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblFrontM2, 5, 0);
			this.tableLayoutPanel2.Controls.Add(this.uneFrontWidth, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.uneFrontPerMeter, 6, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblFrontMeter, 7, 0);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanel2, resources.GetString("tableLayoutPanel2.HelpString"));
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// lblFrontPercentage
			// 
			resources.ApplyResources(this.lblFrontPercentage, "lblFrontPercentage");
			this.helpProvider1.SetHelpKeyword(this.lblFrontPercentage, resources.GetString("lblFrontPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblFrontPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrontPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblFrontPercentage, resources.GetString("lblFrontPercentage.HelpString"));
			this.lblFrontPercentage.Name = "lblFrontPercentage";
			// 
			// uneFrontPercentage
			// 
			resources.ApplyResources(this.uneFrontPercentage, "uneFrontPercentage");
			this.helpProvider1.SetHelpKeyword(this.uneFrontPercentage, resources.GetString("uneFrontPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneFrontPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneFrontPercentage, resources.GetString("uneFrontPercentage.HelpString"));
			this.uneFrontPercentage.MaskInput = "nnn";
			this.uneFrontPercentage.MaxValue = 100;
			this.uneFrontPercentage.MinValue = 0;
			this.uneFrontPercentage.Name = "uneFrontPercentage";
			this.uneFrontPercentage.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneFrontPercentage, ((bool)(resources.GetObject("uneFrontPercentage.ShowHelp"))));
			this.uneFrontPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneFrontPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblFrontX
			// 
			resources.ApplyResources(this.lblFrontX, "lblFrontX");
			this.helpProvider1.SetHelpKeyword(this.lblFrontX, resources.GetString("lblFrontX.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblFrontX, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrontX.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblFrontX, resources.GetString("lblFrontX.HelpString"));
			this.lblFrontX.Name = "lblFrontX";
			// 
			// uneFrontHeight
			// 
			resources.ApplyResources(this.uneFrontHeight, "uneFrontHeight");
			this.helpProvider1.SetHelpKeyword(this.uneFrontHeight, resources.GetString("uneFrontHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneFrontHeight, resources.GetString("uneFrontHeight.HelpString"));
			this.uneFrontHeight.MaskInput = "nn.nn";
			this.uneFrontHeight.MinValue = 0;
			this.uneFrontHeight.Name = "uneFrontHeight";
			this.uneFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneFrontHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneFrontHeight, ((bool)(resources.GetObject("uneFrontHeight.ShowHelp"))));
			this.uneFrontHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneFrontHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblFrontM2
			// 
			resources.ApplyResources(this.lblFrontM2, "lblFrontM2");
			this.helpProvider1.SetHelpKeyword(this.lblFrontM2, resources.GetString("lblFrontM2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblFrontM2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrontM2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblFrontM2, resources.GetString("lblFrontM2.HelpString"));
			this.lblFrontM2.Name = "lblFrontM2";
			// 
			// uneFrontWidth
			// 
			resources.ApplyResources(this.uneFrontWidth, "uneFrontWidth");
			this.helpProvider1.SetHelpKeyword(this.uneFrontWidth, resources.GetString("uneFrontWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneFrontWidth, resources.GetString("uneFrontWidth.HelpString"));
			this.uneFrontWidth.MaskInput = "nn.nn";
			this.uneFrontWidth.MinValue = 0;
			this.uneFrontWidth.Name = "uneFrontWidth";
			this.uneFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneFrontWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneFrontWidth, ((bool)(resources.GetObject("uneFrontWidth.ShowHelp"))));
			this.uneFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneFrontWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneFrontPerMeter
			// 
			resources.ApplyResources(this.uneFrontPerMeter, "uneFrontPerMeter");
			this.helpProvider1.SetHelpKeyword(this.uneFrontPerMeter, resources.GetString("uneFrontPerMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneFrontPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontPerMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneFrontPerMeter, resources.GetString("uneFrontPerMeter.HelpString"));
			this.uneFrontPerMeter.MaskInput = "nn";
			this.uneFrontPerMeter.MinValue = 0;
			this.uneFrontPerMeter.Name = "uneFrontPerMeter";
			this.uneFrontPerMeter.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneFrontPerMeter, ((bool)(resources.GetObject("uneFrontPerMeter.ShowHelp"))));
			this.uneFrontPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneFrontPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblFrontMeter
			// 
			resources.ApplyResources(this.lblFrontMeter, "lblFrontMeter");
			this.helpProvider1.SetHelpKeyword(this.lblFrontMeter, resources.GetString("lblFrontMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblFrontMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrontMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblFrontMeter, resources.GetString("lblFrontMeter.HelpString"));
			this.lblFrontMeter.Name = "lblFrontMeter";
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel3, 4);
			this.tableLayoutPanel3.Controls.Add(this.lblLeftPercentage, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.uneLeftPercentage, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.uneLeftWidth, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.lblLeftX, 3, 0);
			this.tableLayoutPanel3.Controls.Add(this.uneLeftHeight, 4, 0);
			this.tableLayoutPanel3.Controls.Add(this.lblLeftM2, 5, 0);
			this.tableLayoutPanel3.Controls.Add(this.uneLeftPerMeter, 6, 0);
			this.tableLayoutPanel3.Controls.Add(this.lblLeftMeter, 7, 0);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel3.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanel3, resources.GetString("tableLayoutPanel3.HelpString"));
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// lblLeftPercentage
			// 
			resources.ApplyResources(this.lblLeftPercentage, "lblLeftPercentage");
			this.helpProvider1.SetHelpKeyword(this.lblLeftPercentage, resources.GetString("lblLeftPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblLeftPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLeftPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblLeftPercentage, resources.GetString("lblLeftPercentage.HelpString"));
			this.lblLeftPercentage.Name = "lblLeftPercentage";
			// 
			// uneLeftPercentage
			// 
			resources.ApplyResources(this.uneLeftPercentage, "uneLeftPercentage");
			this.helpProvider1.SetHelpKeyword(this.uneLeftPercentage, resources.GetString("uneLeftPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneLeftPercentage, resources.GetString("uneLeftPercentage.HelpString"));
			this.uneLeftPercentage.MaskInput = "nnn";
			this.uneLeftPercentage.MaxValue = 100;
			this.uneLeftPercentage.MinValue = 0;
			this.uneLeftPercentage.Name = "uneLeftPercentage";
			this.uneLeftPercentage.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftPercentage, ((bool)(resources.GetObject("uneLeftPercentage.ShowHelp"))));
			this.uneLeftPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneLeftPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneLeftWidth
			// 
			resources.ApplyResources(this.uneLeftWidth, "uneLeftWidth");
			this.helpProvider1.SetHelpKeyword(this.uneLeftWidth, resources.GetString("uneLeftWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneLeftWidth, resources.GetString("uneLeftWidth.HelpString"));
			this.uneLeftWidth.MaskInput = "nn.nn";
			this.uneLeftWidth.MinValue = 0;
			this.uneLeftWidth.Name = "uneLeftWidth";
			this.uneLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLeftWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftWidth, ((bool)(resources.GetObject("uneLeftWidth.ShowHelp"))));
			this.uneLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneLeftWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblLeftX
			// 
			resources.ApplyResources(this.lblLeftX, "lblLeftX");
			this.helpProvider1.SetHelpKeyword(this.lblLeftX, resources.GetString("lblLeftX.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblLeftX, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLeftX.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblLeftX, resources.GetString("lblLeftX.HelpString"));
			this.lblLeftX.Name = "lblLeftX";
			// 
			// uneLeftHeight
			// 
			resources.ApplyResources(this.uneLeftHeight, "uneLeftHeight");
			this.helpProvider1.SetHelpKeyword(this.uneLeftHeight, resources.GetString("uneLeftHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneLeftHeight, resources.GetString("uneLeftHeight.HelpString"));
			this.uneLeftHeight.MaskInput = "nn.nn";
			this.uneLeftHeight.MinValue = 0;
			this.uneLeftHeight.Name = "uneLeftHeight";
			this.uneLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLeftHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftHeight, ((bool)(resources.GetObject("uneLeftHeight.ShowHelp"))));
			this.uneLeftHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneLeftHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblLeftM2
			// 
			resources.ApplyResources(this.lblLeftM2, "lblLeftM2");
			this.helpProvider1.SetHelpKeyword(this.lblLeftM2, resources.GetString("lblLeftM2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblLeftM2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLeftM2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblLeftM2, resources.GetString("lblLeftM2.HelpString"));
			this.lblLeftM2.Name = "lblLeftM2";
			// 
			// uneLeftPerMeter
			// 
			resources.ApplyResources(this.uneLeftPerMeter, "uneLeftPerMeter");
			this.helpProvider1.SetHelpKeyword(this.uneLeftPerMeter, resources.GetString("uneLeftPerMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftPerMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneLeftPerMeter, resources.GetString("uneLeftPerMeter.HelpString"));
			this.uneLeftPerMeter.MaskInput = "nn";
			this.uneLeftPerMeter.MinValue = 0;
			this.uneLeftPerMeter.Name = "uneLeftPerMeter";
			this.uneLeftPerMeter.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftPerMeter, ((bool)(resources.GetObject("uneLeftPerMeter.ShowHelp"))));
			this.uneLeftPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneLeftPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblLeftMeter
			// 
			resources.ApplyResources(this.lblLeftMeter, "lblLeftMeter");
			this.helpProvider1.SetHelpKeyword(this.lblLeftMeter, resources.GetString("lblLeftMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblLeftMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLeftMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblLeftMeter, resources.GetString("lblLeftMeter.HelpString"));
			this.lblLeftMeter.Name = "lblLeftMeter";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel4, 4);
			this.tableLayoutPanel4.Controls.Add(this.lblRearPercentage, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.uneRearPercentage, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.uneRearWidth, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblRearX, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.uneRearHeight, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblRearM2, 5, 0);
			this.tableLayoutPanel4.Controls.Add(this.uneRearPerMeter, 6, 0);
			this.tableLayoutPanel4.Controls.Add(this.lblRearMeter, 7, 0);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel4, resources.GetString("tableLayoutPanel4.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel4.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanel4, resources.GetString("tableLayoutPanel4.HelpString"));
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// lblRearPercentage
			// 
			resources.ApplyResources(this.lblRearPercentage, "lblRearPercentage");
			this.helpProvider1.SetHelpKeyword(this.lblRearPercentage, resources.GetString("lblRearPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRearPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRearPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRearPercentage, resources.GetString("lblRearPercentage.HelpString"));
			this.lblRearPercentage.Name = "lblRearPercentage";
			// 
			// uneRearPercentage
			// 
			resources.ApplyResources(this.uneRearPercentage, "uneRearPercentage");
			this.helpProvider1.SetHelpKeyword(this.uneRearPercentage, resources.GetString("uneRearPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRearPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRearPercentage, resources.GetString("uneRearPercentage.HelpString"));
			this.uneRearPercentage.MaskInput = "nnn";
			this.uneRearPercentage.MaxValue = 100;
			this.uneRearPercentage.MinValue = 0;
			this.uneRearPercentage.Name = "uneRearPercentage";
			this.uneRearPercentage.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRearPercentage, ((bool)(resources.GetObject("uneRearPercentage.ShowHelp"))));
			this.uneRearPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRearPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneRearWidth
			// 
			resources.ApplyResources(this.uneRearWidth, "uneRearWidth");
			this.helpProvider1.SetHelpKeyword(this.uneRearWidth, resources.GetString("uneRearWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRearWidth, resources.GetString("uneRearWidth.HelpString"));
			this.uneRearWidth.MaskInput = "nn.nn";
			this.uneRearWidth.MinValue = 0;
			this.uneRearWidth.Name = "uneRearWidth";
			this.uneRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRearWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRearWidth, ((bool)(resources.GetObject("uneRearWidth.ShowHelp"))));
			this.uneRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRearWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblRearX
			// 
			resources.ApplyResources(this.lblRearX, "lblRearX");
			this.helpProvider1.SetHelpKeyword(this.lblRearX, resources.GetString("lblRearX.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRearX, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRearX.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRearX, resources.GetString("lblRearX.HelpString"));
			this.lblRearX.Name = "lblRearX";
			// 
			// uneRearHeight
			// 
			resources.ApplyResources(this.uneRearHeight, "uneRearHeight");
			this.helpProvider1.SetHelpKeyword(this.uneRearHeight, resources.GetString("uneRearHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRearHeight, resources.GetString("uneRearHeight.HelpString"));
			this.uneRearHeight.MaskInput = "nn.nn";
			this.uneRearHeight.MinValue = 0;
			this.uneRearHeight.Name = "uneRearHeight";
			this.uneRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRearHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRearHeight, ((bool)(resources.GetObject("uneRearHeight.ShowHelp"))));
			this.uneRearHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRearHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblRearM2
			// 
			resources.ApplyResources(this.lblRearM2, "lblRearM2");
			this.helpProvider1.SetHelpKeyword(this.lblRearM2, resources.GetString("lblRearM2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRearM2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRearM2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRearM2, resources.GetString("lblRearM2.HelpString"));
			this.lblRearM2.Name = "lblRearM2";
			// 
			// uneRearPerMeter
			// 
			resources.ApplyResources(this.uneRearPerMeter, "uneRearPerMeter");
			this.helpProvider1.SetHelpKeyword(this.uneRearPerMeter, resources.GetString("uneRearPerMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRearPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearPerMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRearPerMeter, resources.GetString("uneRearPerMeter.HelpString"));
			this.uneRearPerMeter.MaskInput = "nn";
			this.uneRearPerMeter.MinValue = 0;
			this.uneRearPerMeter.Name = "uneRearPerMeter";
			this.uneRearPerMeter.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRearPerMeter, ((bool)(resources.GetObject("uneRearPerMeter.ShowHelp"))));
			this.uneRearPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRearPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblRearMeter
			// 
			resources.ApplyResources(this.lblRearMeter, "lblRearMeter");
			this.helpProvider1.SetHelpKeyword(this.lblRearMeter, resources.GetString("lblRearMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRearMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRearMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRearMeter, resources.GetString("lblRearMeter.HelpString"));
			this.lblRearMeter.Name = "lblRearMeter";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblRightPercentage, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblRightX, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.uneRightHeight, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.uneRightWidth, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblRightM2, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.uneRightPercentage, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.uneRightPerMeter, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblRightMeter, 7, 0);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpString"));
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// lblRightPercentage
			// 
			resources.ApplyResources(this.lblRightPercentage, "lblRightPercentage");
			this.helpProvider1.SetHelpKeyword(this.lblRightPercentage, resources.GetString("lblRightPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRightPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRightPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRightPercentage, resources.GetString("lblRightPercentage.HelpString"));
			this.lblRightPercentage.Name = "lblRightPercentage";
			// 
			// lblRightX
			// 
			resources.ApplyResources(this.lblRightX, "lblRightX");
			this.helpProvider1.SetHelpKeyword(this.lblRightX, resources.GetString("lblRightX.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRightX, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRightX.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRightX, resources.GetString("lblRightX.HelpString"));
			this.lblRightX.Name = "lblRightX";
			// 
			// uneRightHeight
			// 
			resources.ApplyResources(this.uneRightHeight, "uneRightHeight");
			this.helpProvider1.SetHelpKeyword(this.uneRightHeight, resources.GetString("uneRightHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRightHeight, resources.GetString("uneRightHeight.HelpString"));
			this.uneRightHeight.MaskInput = "nn.nn";
			this.uneRightHeight.MinValue = 0;
			this.uneRightHeight.Name = "uneRightHeight";
			this.uneRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRightHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightHeight, ((bool)(resources.GetObject("uneRightHeight.ShowHelp"))));
			this.uneRightHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRightHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneRightWidth
			// 
			resources.ApplyResources(this.uneRightWidth, "uneRightWidth");
			this.helpProvider1.SetHelpKeyword(this.uneRightWidth, resources.GetString("uneRightWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRightWidth, resources.GetString("uneRightWidth.HelpString"));
			this.uneRightWidth.MaskInput = "nn.nn";
			this.uneRightWidth.MinValue = 0;
			this.uneRightWidth.Name = "uneRightWidth";
			this.uneRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRightWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightWidth, ((bool)(resources.GetObject("uneRightWidth.ShowHelp"))));
			this.uneRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRightWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblRightM2
			// 
			resources.ApplyResources(this.lblRightM2, "lblRightM2");
			this.helpProvider1.SetHelpKeyword(this.lblRightM2, resources.GetString("lblRightM2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRightM2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRightM2.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRightM2, resources.GetString("lblRightM2.HelpString"));
			this.lblRightM2.Name = "lblRightM2";
			// 
			// uneRightPercentage
			// 
			resources.ApplyResources(this.uneRightPercentage, "uneRightPercentage");
			this.helpProvider1.SetHelpKeyword(this.uneRightPercentage, resources.GetString("uneRightPercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightPercentage.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRightPercentage, resources.GetString("uneRightPercentage.HelpString"));
			this.uneRightPercentage.MaskInput = "nnn";
			this.uneRightPercentage.MaxValue = 100;
			this.uneRightPercentage.MinValue = 0;
			this.uneRightPercentage.Name = "uneRightPercentage";
			this.uneRightPercentage.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightPercentage, ((bool)(resources.GetObject("uneRightPercentage.ShowHelp"))));
			this.uneRightPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRightPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneRightPerMeter
			// 
			resources.ApplyResources(this.uneRightPerMeter, "uneRightPerMeter");
			this.helpProvider1.SetHelpKeyword(this.uneRightPerMeter, resources.GetString("uneRightPerMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightPerMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneRightPerMeter, resources.GetString("uneRightPerMeter.HelpString"));
			this.uneRightPerMeter.MaskInput = "nn";
			this.uneRightPerMeter.MinValue = 0;
			this.uneRightPerMeter.Name = "uneRightPerMeter";
			this.uneRightPerMeter.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightPerMeter, ((bool)(resources.GetObject("uneRightPerMeter.ShowHelp"))));
			this.uneRightPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneRightPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblRightMeter
			// 
			resources.ApplyResources(this.lblRightMeter, "lblRightMeter");
			this.helpProvider1.SetHelpKeyword(this.lblRightMeter, resources.GetString("lblRightMeter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRightMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRightMeter.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRightMeter, resources.GetString("lblRightMeter.HelpString"));
			this.lblRightMeter.Name = "lblRightMeter";
			// 
			// lblDoorsRightBy
			// 
			resources.ApplyResources(this.lblDoorsRightBy, "lblDoorsRightBy");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsRightBy, resources.GetString("lblDoorsRightBy.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsRightBy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsRightBy.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsRightBy, resources.GetString("lblDoorsRightBy.HelpString"));
			this.lblDoorsRightBy.Name = "lblDoorsRightBy";
			// 
			// uneDoorsRightWidth
			// 
			resources.ApplyResources(this.uneDoorsRightWidth, "uneDoorsRightWidth");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsRightWidth, resources.GetString("uneDoorsRightWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRightWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsRightWidth, resources.GetString("uneDoorsRightWidth.HelpString"));
			this.uneDoorsRightWidth.MaskInput = "nn.nn";
			this.uneDoorsRightWidth.MinValue = 0;
			this.uneDoorsRightWidth.Name = "uneDoorsRightWidth";
			this.uneDoorsRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsRightWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsRightWidth, ((bool)(resources.GetObject("uneDoorsRightWidth.ShowHelp"))));
			this.uneDoorsRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsRightWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkWindowsFront
			// 
			resources.ApplyResources(this.chkWindowsFront, "chkWindowsFront");
			this.helpProvider1.SetHelpKeyword(this.chkWindowsFront, resources.GetString("chkWindowsFront.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkWindowsFront, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsFront.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkWindowsFront, resources.GetString("chkWindowsFront.HelpString"));
			this.chkWindowsFront.Name = "chkWindowsFront";
			this.helpProvider1.SetShowHelp(this.chkWindowsFront, ((bool)(resources.GetObject("chkWindowsFront.ShowHelp"))));
			this.chkWindowsFront.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkWindowsLeft
			// 
			resources.ApplyResources(this.chkWindowsLeft, "chkWindowsLeft");
			this.helpProvider1.SetHelpKeyword(this.chkWindowsLeft, resources.GetString("chkWindowsLeft.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkWindowsLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsLeft.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkWindowsLeft, resources.GetString("chkWindowsLeft.HelpString"));
			this.chkWindowsLeft.Name = "chkWindowsLeft";
			this.helpProvider1.SetShowHelp(this.chkWindowsLeft, ((bool)(resources.GetObject("chkWindowsLeft.ShowHelp"))));
			this.chkWindowsLeft.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkWindowsRear
			// 
			resources.ApplyResources(this.chkWindowsRear, "chkWindowsRear");
			this.helpProvider1.SetHelpKeyword(this.chkWindowsRear, resources.GetString("chkWindowsRear.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkWindowsRear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsRear.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkWindowsRear, resources.GetString("chkWindowsRear.HelpString"));
			this.chkWindowsRear.Name = "chkWindowsRear";
			this.helpProvider1.SetShowHelp(this.chkWindowsRear, ((bool)(resources.GetObject("chkWindowsRear.ShowHelp"))));
			this.chkWindowsRear.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkWindowsRight
			// 
			resources.ApplyResources(this.chkWindowsRight, "chkWindowsRight");
			this.helpProvider1.SetHelpKeyword(this.chkWindowsRight, resources.GetString("chkWindowsRight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkWindowsRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsRight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkWindowsRight, resources.GetString("chkWindowsRight.HelpString"));
			this.chkWindowsRight.Name = "chkWindowsRight";
			this.helpProvider1.SetShowHelp(this.chkWindowsRight, ((bool)(resources.GetObject("chkWindowsRight.ShowHelp"))));
			this.chkWindowsRight.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblFrontSide
			// 
			resources.ApplyResources(this.lblFrontSide, "lblFrontSide");
			this.tableLayoutPanelParent.SetColumnSpan(this.lblFrontSide, 5);
			this.helpProvider1.SetHelpKeyword(this.lblFrontSide, resources.GetString("lblFrontSide.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblFrontSide, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFrontSide.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblFrontSide, resources.GetString("lblFrontSide.HelpString"));
			this.lblFrontSide.Name = "lblFrontSide";
			// 
			// lblLeftSide
			// 
			resources.ApplyResources(this.lblLeftSide, "lblLeftSide");
			this.tableLayoutPanelParent.SetColumnSpan(this.lblLeftSide, 5);
			this.helpProvider1.SetHelpKeyword(this.lblLeftSide, resources.GetString("lblLeftSide.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblLeftSide, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLeftSide.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblLeftSide, resources.GetString("lblLeftSide.HelpString"));
			this.lblLeftSide.Name = "lblLeftSide";
			// 
			// lblRearSide
			// 
			resources.ApplyResources(this.lblRearSide, "lblRearSide");
			this.tableLayoutPanelParent.SetColumnSpan(this.lblRearSide, 5);
			this.helpProvider1.SetHelpKeyword(this.lblRearSide, resources.GetString("lblRearSide.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRearSide, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRearSide.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRearSide, resources.GetString("lblRearSide.HelpString"));
			this.lblRearSide.Name = "lblRearSide";
			// 
			// lblRightSide
			// 
			resources.ApplyResources(this.lblRightSide, "lblRightSide");
			this.tableLayoutPanelParent.SetColumnSpan(this.lblRightSide, 5);
			this.helpProvider1.SetHelpKeyword(this.lblRightSide, resources.GetString("lblRightSide.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblRightSide, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRightSide.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblRightSide, resources.GetString("lblRightSide.HelpString"));
			this.lblRightSide.Name = "lblRightSide";
			// 
			// chkDoorsFront
			// 
			resources.ApplyResources(this.chkDoorsFront, "chkDoorsFront");
			this.helpProvider1.SetHelpKeyword(this.chkDoorsFront, resources.GetString("chkDoorsFront.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDoorsFront, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsFront.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkDoorsFront, resources.GetString("chkDoorsFront.HelpString"));
			this.chkDoorsFront.Name = "chkDoorsFront";
			this.helpProvider1.SetShowHelp(this.chkDoorsFront, ((bool)(resources.GetObject("chkDoorsFront.ShowHelp"))));
			this.chkDoorsFront.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkDoorsLeft
			// 
			resources.ApplyResources(this.chkDoorsLeft, "chkDoorsLeft");
			this.helpProvider1.SetHelpKeyword(this.chkDoorsLeft, resources.GetString("chkDoorsLeft.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDoorsLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsLeft.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkDoorsLeft, resources.GetString("chkDoorsLeft.HelpString"));
			this.chkDoorsLeft.Name = "chkDoorsLeft";
			this.helpProvider1.SetShowHelp(this.chkDoorsLeft, ((bool)(resources.GetObject("chkDoorsLeft.ShowHelp"))));
			this.chkDoorsLeft.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkDoorsRear
			// 
			resources.ApplyResources(this.chkDoorsRear, "chkDoorsRear");
			this.helpProvider1.SetHelpKeyword(this.chkDoorsRear, resources.GetString("chkDoorsRear.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDoorsRear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsRear.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkDoorsRear, resources.GetString("chkDoorsRear.HelpString"));
			this.chkDoorsRear.Name = "chkDoorsRear";
			this.helpProvider1.SetShowHelp(this.chkDoorsRear, ((bool)(resources.GetObject("chkDoorsRear.ShowHelp"))));
			this.chkDoorsRear.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// chkDoorsRight
			// 
			resources.ApplyResources(this.chkDoorsRight, "chkDoorsRight");
			this.helpProvider1.SetHelpKeyword(this.chkDoorsRight, resources.GetString("chkDoorsRight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDoorsRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsRight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkDoorsRight, resources.GetString("chkDoorsRight.HelpString"));
			this.chkDoorsRight.Name = "chkDoorsRight";
			this.helpProvider1.SetShowHelp(this.chkDoorsRight, ((bool)(resources.GetObject("chkDoorsRight.ShowHelp"))));
			this.chkDoorsRight.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsRearWidth
			// 
			resources.ApplyResources(this.uneDoorsRearWidth, "uneDoorsRearWidth");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsRearWidth, resources.GetString("uneDoorsRearWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRearWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsRearWidth, resources.GetString("uneDoorsRearWidth.HelpString"));
			this.uneDoorsRearWidth.MaskInput = "nn.nn";
			this.uneDoorsRearWidth.MinValue = 0;
			this.uneDoorsRearWidth.Name = "uneDoorsRearWidth";
			this.uneDoorsRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsRearWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsRearWidth, ((bool)(resources.GetObject("uneDoorsRearWidth.ShowHelp"))));
			this.uneDoorsRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsRearWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsLeftHeight
			// 
			resources.ApplyResources(this.uneDoorsLeftHeight, "uneDoorsLeftHeight");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsLeftHeight, resources.GetString("uneDoorsLeftHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsLeftHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsLeftHeight, resources.GetString("uneDoorsLeftHeight.HelpString"));
			this.uneDoorsLeftHeight.MaskInput = "nn.nn";
			this.uneDoorsLeftHeight.MinValue = 0;
			this.uneDoorsLeftHeight.Name = "uneDoorsLeftHeight";
			this.uneDoorsLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsLeftHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsLeftHeight, ((bool)(resources.GetObject("uneDoorsLeftHeight.ShowHelp"))));
			this.uneDoorsLeftHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsLeftHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsLeftWidth
			// 
			resources.ApplyResources(this.uneDoorsLeftWidth, "uneDoorsLeftWidth");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsLeftWidth, resources.GetString("uneDoorsLeftWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsLeftWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsLeftWidth, resources.GetString("uneDoorsLeftWidth.HelpString"));
			this.uneDoorsLeftWidth.MaskInput = "nn.nn";
			this.uneDoorsLeftWidth.MinValue = 0;
			this.uneDoorsLeftWidth.Name = "uneDoorsLeftWidth";
			this.uneDoorsLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsLeftWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsLeftWidth, ((bool)(resources.GetObject("uneDoorsLeftWidth.ShowHelp"))));
			this.uneDoorsLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsLeftWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsRearHeight
			// 
			resources.ApplyResources(this.uneDoorsRearHeight, "uneDoorsRearHeight");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsRearHeight, resources.GetString("uneDoorsRearHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRearHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsRearHeight, resources.GetString("uneDoorsRearHeight.HelpString"));
			this.uneDoorsRearHeight.MaskInput = "nn.nn";
			this.uneDoorsRearHeight.MinValue = 0;
			this.uneDoorsRearHeight.Name = "uneDoorsRearHeight";
			this.uneDoorsRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsRearHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsRearHeight, ((bool)(resources.GetObject("uneDoorsRearHeight.ShowHelp"))));
			this.uneDoorsRearHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsRearHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsFrontWidth
			// 
			resources.ApplyResources(this.uneDoorsFrontWidth, "uneDoorsFrontWidth");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsFrontWidth, resources.GetString("uneDoorsFrontWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsFrontWidth.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsFrontWidth, resources.GetString("uneDoorsFrontWidth.HelpString"));
			this.uneDoorsFrontWidth.MaskInput = "nn.nn";
			this.uneDoorsFrontWidth.MinValue = 0;
			this.uneDoorsFrontWidth.Name = "uneDoorsFrontWidth";
			this.uneDoorsFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsFrontWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsFrontWidth, ((bool)(resources.GetObject("uneDoorsFrontWidth.ShowHelp"))));
			this.uneDoorsFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsFrontWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneDoorsFrontHeight
			// 
			resources.ApplyResources(this.uneDoorsFrontHeight, "uneDoorsFrontHeight");
			this.helpProvider1.SetHelpKeyword(this.uneDoorsFrontHeight, resources.GetString("uneDoorsFrontHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDoorsFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsFrontHeight.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDoorsFrontHeight, resources.GetString("uneDoorsFrontHeight.HelpString"));
			this.uneDoorsFrontHeight.MaskInput = "nn.nn";
			this.uneDoorsFrontHeight.MinValue = 0;
			this.uneDoorsFrontHeight.Name = "uneDoorsFrontHeight";
			this.uneDoorsFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDoorsFrontHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDoorsFrontHeight, ((bool)(resources.GetObject("uneDoorsFrontHeight.ShowHelp"))));
			this.uneDoorsFrontHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDoorsFrontHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblDoorsRearBy
			// 
			resources.ApplyResources(this.lblDoorsRearBy, "lblDoorsRearBy");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsRearBy, resources.GetString("lblDoorsRearBy.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsRearBy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsRearBy.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsRearBy, resources.GetString("lblDoorsRearBy.HelpString"));
			this.lblDoorsRearBy.Name = "lblDoorsRearBy";
			// 
			// lblDoorsLeftBy
			// 
			resources.ApplyResources(this.lblDoorsLeftBy, "lblDoorsLeftBy");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsLeftBy, resources.GetString("lblDoorsLeftBy.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsLeftBy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsLeftBy.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsLeftBy, resources.GetString("lblDoorsLeftBy.HelpString"));
			this.lblDoorsLeftBy.Name = "lblDoorsLeftBy";
			// 
			// lblDoorsFrontBy
			// 
			resources.ApplyResources(this.lblDoorsFrontBy, "lblDoorsFrontBy");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsFrontBy, resources.GetString("lblDoorsFrontBy.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsFrontBy, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsFrontBy.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsFrontBy, resources.GetString("lblDoorsFrontBy.HelpString"));
			this.lblDoorsFrontBy.Name = "lblDoorsFrontBy";
			// 
			// lblDoorsRearUnit
			// 
			resources.ApplyResources(this.lblDoorsRearUnit, "lblDoorsRearUnit");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsRearUnit, resources.GetString("lblDoorsRearUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsRearUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsRearUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsRearUnit, resources.GetString("lblDoorsRearUnit.HelpString"));
			this.lblDoorsRearUnit.Name = "lblDoorsRearUnit";
			// 
			// lblDoorsLeftUnit
			// 
			resources.ApplyResources(this.lblDoorsLeftUnit, "lblDoorsLeftUnit");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsLeftUnit, resources.GetString("lblDoorsLeftUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsLeftUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsLeftUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsLeftUnit, resources.GetString("lblDoorsLeftUnit.HelpString"));
			this.lblDoorsLeftUnit.Name = "lblDoorsLeftUnit";
			// 
			// lblDoorsFrontUnit
			// 
			resources.ApplyResources(this.lblDoorsFrontUnit, "lblDoorsFrontUnit");
			this.helpProvider1.SetHelpKeyword(this.lblDoorsFrontUnit, resources.GetString("lblDoorsFrontUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDoorsFrontUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDoorsFrontUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDoorsFrontUnit, resources.GetString("lblDoorsFrontUnit.HelpString"));
			this.lblDoorsFrontUnit.Name = "lblDoorsFrontUnit";
			// 
			// UctrlWizardStep5WindowsDoors
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelParent);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "UctrlWizardStep5WindowsDoors";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tableLayoutPanelParent.ResumeLayout(false);
			this.tableLayoutPanelParent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbLeftInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRearInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRightInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbFrontInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightHeight)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneFrontPerMeter)).EndInit();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftPerMeter)).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneRearPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRearPerMeter)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightPercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightPerMeter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsFront)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsRear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWindowsRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsFront)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsRear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoorsRight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParent;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLeftInput;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRearInput;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRightInput;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFrontInput;
		private System.Windows.Forms.Label label1;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsRightHeight;
		private System.Windows.Forms.Label lblDoorsRightUnit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblFrontPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontPercentage;
		private System.Windows.Forms.Label lblFrontX;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontHeight;
		private System.Windows.Forms.Label lblFrontM2;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontWidth;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneFrontPerMeter;
		private System.Windows.Forms.Label lblFrontMeter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label lblLeftPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftWidth;
		private System.Windows.Forms.Label lblLeftX;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftHeight;
		private System.Windows.Forms.Label lblLeftM2;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftPerMeter;
		private System.Windows.Forms.Label lblLeftMeter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label lblRearPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearWidth;
		private System.Windows.Forms.Label lblRearX;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearHeight;
		private System.Windows.Forms.Label lblRearM2;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRearPerMeter;
		private System.Windows.Forms.Label lblRearMeter;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label lblRightPercentage;
		private System.Windows.Forms.Label lblRightX;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightHeight;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightWidth;
		private System.Windows.Forms.Label lblRightM2;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightPercentage;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightPerMeter;
		private System.Windows.Forms.Label lblRightMeter;
		private System.Windows.Forms.Label lblDoorsRightBy;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsRightWidth;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsFront;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsLeft;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsRear;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsRight;
		private System.Windows.Forms.Label lblFrontSide;
		private System.Windows.Forms.Label lblLeftSide;
		private System.Windows.Forms.Label lblRearSide;
		private System.Windows.Forms.Label lblRightSide;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsFront;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsLeft;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsRear;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsRight;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsRearWidth;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsLeftHeight;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsLeftWidth;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsRearHeight;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsFrontWidth;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDoorsFrontHeight;
		private System.Windows.Forms.Label lblDoorsRearBy;
		private System.Windows.Forms.Label lblDoorsLeftBy;
		private System.Windows.Forms.Label lblDoorsFrontBy;
		private System.Windows.Forms.Label lblDoorsRearUnit;
		private System.Windows.Forms.Label lblDoorsLeftUnit;
		private System.Windows.Forms.Label lblDoorsFrontUnit;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
