namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
	partial class UctrlWizardStep4SideExtension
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep4SideExtension));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.chkLeftFacadeExtension = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblLeftLengthUnit = new System.Windows.Forms.Label();
			this.lblLeftWidthUnit = new System.Windows.Forms.Label();
			this.lblLeftHeightUnit = new System.Windows.Forms.Label();
			this.lblLeftPosition = new System.Windows.Forms.Label();
			this.uneLeftLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblLeftLength = new System.Windows.Forms.Label();
			this.lblLeftWidth = new System.Windows.Forms.Label();
			this.lblLeftHeight = new System.Windows.Forms.Label();
			this.uosLeftPosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.uneRightLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.chkRightFacadeExtension = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.lblRightLengthUnit = new System.Windows.Forms.Label();
			this.lblRightPosition = new System.Windows.Forms.Label();
			this.lblRightWidthUnit = new System.Windows.Forms.Label();
			this.lblRightHeightUnit = new System.Windows.Forms.Label();
			this.lblRightLength = new System.Windows.Forms.Label();
			this.lblRightWidth = new System.Windows.Forms.Label();
			this.lblRightHeight = new System.Windows.Forms.Label();
			this.uneRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uosRightPosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLeftFacadeExtension)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosLeftPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRightFacadeExtension)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uosRightPosition)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.chkLeftFacadeExtension, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftLengthUnit, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftWidthUnit, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftHeightUnit, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftPosition, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.uneLeftLength, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.uneLeftWidth, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.uneLeftHeight, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftLength, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftWidth, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblLeftHeight, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.uosLeftPosition, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.uneRightLength, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.chkRightFacadeExtension, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblRightLengthUnit, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblRightPosition, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.lblRightWidthUnit, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblRightHeightUnit, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.lblRightLength, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.lblRightWidth, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.lblRightHeight, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.uneRightWidth, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.uneRightHeight, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.uosRightPosition, 1, 6);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// chkLeftFacadeExtension
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.chkLeftFacadeExtension, 3);
			this.helpProvider1.SetHelpKeyword(this.chkLeftFacadeExtension, resources.GetString("chkLeftFacadeExtension.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkLeftFacadeExtension, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkLeftFacadeExtension.HelpNavigator"))));
			resources.ApplyResources(this.chkLeftFacadeExtension, "chkLeftFacadeExtension");
			this.chkLeftFacadeExtension.Name = "chkLeftFacadeExtension";
			this.helpProvider1.SetShowHelp(this.chkLeftFacadeExtension, ((bool)(resources.GetObject("chkLeftFacadeExtension.ShowHelp"))));
			this.chkLeftFacadeExtension.CheckedChanged += new System.EventHandler(this.chkFacadeExtension_CheckedChanged);
			// 
			// lblLeftLengthUnit
			// 
			resources.ApplyResources(this.lblLeftLengthUnit, "lblLeftLengthUnit");
			this.lblLeftLengthUnit.Name = "lblLeftLengthUnit";
			// 
			// lblLeftWidthUnit
			// 
			resources.ApplyResources(this.lblLeftWidthUnit, "lblLeftWidthUnit");
			this.lblLeftWidthUnit.Name = "lblLeftWidthUnit";
			// 
			// lblLeftHeightUnit
			// 
			resources.ApplyResources(this.lblLeftHeightUnit, "lblLeftHeightUnit");
			this.lblLeftHeightUnit.Name = "lblLeftHeightUnit";
			// 
			// lblLeftPosition
			// 
			resources.ApplyResources(this.lblLeftPosition, "lblLeftPosition");
			this.lblLeftPosition.Name = "lblLeftPosition";
			// 
			// uneLeftLength
			// 
			this.helpProvider1.SetHelpKeyword(this.uneLeftLength, resources.GetString("uneLeftLength.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftLength.HelpNavigator"))));
			resources.ApplyResources(this.uneLeftLength, "uneLeftLength");
			this.uneLeftLength.MaskInput = "-nnn.nn";
			this.uneLeftLength.MinValue = 0;
			this.uneLeftLength.Name = "uneLeftLength";
			this.uneLeftLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLeftLength.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftLength, ((bool)(resources.GetObject("uneLeftLength.ShowHelp"))));
			this.uneLeftLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// uneLeftWidth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneLeftWidth, resources.GetString("uneLeftWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftWidth.HelpNavigator"))));
			resources.ApplyResources(this.uneLeftWidth, "uneLeftWidth");
			this.uneLeftWidth.MaskInput = "-nnn.nn";
			this.uneLeftWidth.MinValue = 0;
			this.uneLeftWidth.Name = "uneLeftWidth";
			this.uneLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLeftWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftWidth, ((bool)(resources.GetObject("uneLeftWidth.ShowHelp"))));
			this.uneLeftWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// uneLeftHeight
			// 
			this.helpProvider1.SetHelpKeyword(this.uneLeftHeight, resources.GetString("uneLeftHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftHeight.HelpNavigator"))));
			resources.ApplyResources(this.uneLeftHeight, "uneLeftHeight");
			this.uneLeftHeight.MaskInput = "-nnn.nn";
			this.uneLeftHeight.MinValue = 0;
			this.uneLeftHeight.Name = "uneLeftHeight";
			this.uneLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneLeftHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneLeftHeight, ((bool)(resources.GetObject("uneLeftHeight.ShowHelp"))));
			this.uneLeftHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// lblLeftLength
			// 
			resources.ApplyResources(this.lblLeftLength, "lblLeftLength");
			this.lblLeftLength.Name = "lblLeftLength";
			// 
			// lblLeftWidth
			// 
			resources.ApplyResources(this.lblLeftWidth, "lblLeftWidth");
			this.lblLeftWidth.Name = "lblLeftWidth";
			// 
			// lblLeftHeight
			// 
			resources.ApplyResources(this.lblLeftHeight, "lblLeftHeight");
			this.lblLeftHeight.Name = "lblLeftHeight";
			// 
			// uosLeftPosition
			// 
			this.uosLeftPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tableLayoutPanel1.SetColumnSpan(this.uosLeftPosition, 2);
			this.helpProvider1.SetHelpKeyword(this.uosLeftPosition, resources.GetString("uosLeftPosition.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uosLeftPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosLeftPosition.HelpNavigator"))));
			resources.ApplyResources(this.uosLeftPosition, "uosLeftPosition");
			this.uosLeftPosition.Name = "uosLeftPosition";
			this.helpProvider1.SetShowHelp(this.uosLeftPosition, ((bool)(resources.GetObject("uosLeftPosition.ShowHelp"))));
			this.uosLeftPosition.ValueChanged += new System.EventHandler(this.ultraOptionSet_ValueChanged);
			// 
			// uneRightLength
			// 
			this.helpProvider1.SetHelpKeyword(this.uneRightLength, resources.GetString("uneRightLength.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightLength.HelpNavigator"))));
			resources.ApplyResources(this.uneRightLength, "uneRightLength");
			this.uneRightLength.MaskInput = "-nnn.nn";
			this.uneRightLength.MinValue = 0;
			this.uneRightLength.Name = "uneRightLength";
			this.uneRightLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRightLength.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightLength, ((bool)(resources.GetObject("uneRightLength.ShowHelp"))));
			this.uneRightLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// chkRightFacadeExtension
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.chkRightFacadeExtension, 3);
			this.helpProvider1.SetHelpKeyword(this.chkRightFacadeExtension, resources.GetString("chkRightFacadeExtension.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkRightFacadeExtension, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkRightFacadeExtension.HelpNavigator"))));
			resources.ApplyResources(this.chkRightFacadeExtension, "chkRightFacadeExtension");
			this.chkRightFacadeExtension.Name = "chkRightFacadeExtension";
			this.helpProvider1.SetShowHelp(this.chkRightFacadeExtension, ((bool)(resources.GetObject("chkRightFacadeExtension.ShowHelp"))));
			this.chkRightFacadeExtension.CheckedChanged += new System.EventHandler(this.chkFacadeExtension_CheckedChanged);
			// 
			// lblRightLengthUnit
			// 
			resources.ApplyResources(this.lblRightLengthUnit, "lblRightLengthUnit");
			this.lblRightLengthUnit.Name = "lblRightLengthUnit";
			// 
			// lblRightPosition
			// 
			resources.ApplyResources(this.lblRightPosition, "lblRightPosition");
			this.lblRightPosition.Name = "lblRightPosition";
			// 
			// lblRightWidthUnit
			// 
			resources.ApplyResources(this.lblRightWidthUnit, "lblRightWidthUnit");
			this.lblRightWidthUnit.Name = "lblRightWidthUnit";
			// 
			// lblRightHeightUnit
			// 
			resources.ApplyResources(this.lblRightHeightUnit, "lblRightHeightUnit");
			this.lblRightHeightUnit.Name = "lblRightHeightUnit";
			// 
			// lblRightLength
			// 
			resources.ApplyResources(this.lblRightLength, "lblRightLength");
			this.lblRightLength.Name = "lblRightLength";
			// 
			// lblRightWidth
			// 
			resources.ApplyResources(this.lblRightWidth, "lblRightWidth");
			this.lblRightWidth.Name = "lblRightWidth";
			// 
			// lblRightHeight
			// 
			resources.ApplyResources(this.lblRightHeight, "lblRightHeight");
			this.lblRightHeight.Name = "lblRightHeight";
			// 
			// uneRightWidth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneRightWidth, resources.GetString("uneRightWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightWidth.HelpNavigator"))));
			resources.ApplyResources(this.uneRightWidth, "uneRightWidth");
			this.uneRightWidth.MaskInput = "-nnn.nn";
			this.uneRightWidth.MinValue = 0;
			this.uneRightWidth.Name = "uneRightWidth";
			this.uneRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRightWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightWidth, ((bool)(resources.GetObject("uneRightWidth.ShowHelp"))));
			this.uneRightWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// uneRightHeight
			// 
			this.helpProvider1.SetHelpKeyword(this.uneRightHeight, resources.GetString("uneRightHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightHeight.HelpNavigator"))));
			resources.ApplyResources(this.uneRightHeight, "uneRightHeight");
			this.uneRightHeight.MaskInput = "-nnn.nn";
			this.uneRightHeight.MinValue = 0;
			this.uneRightHeight.Name = "uneRightHeight";
			this.uneRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneRightHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneRightHeight, ((bool)(resources.GetObject("uneRightHeight.ShowHelp"))));
			this.uneRightHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
			// 
			// uosRightPosition
			// 
			this.uosRightPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.tableLayoutPanel1.SetColumnSpan(this.uosRightPosition, 2);
			this.helpProvider1.SetHelpKeyword(this.uosRightPosition, resources.GetString("uosRightPosition.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uosRightPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosRightPosition.HelpNavigator"))));
			resources.ApplyResources(this.uosRightPosition, "uosRightPosition");
			this.uosRightPosition.Name = "uosRightPosition";
			this.helpProvider1.SetShowHelp(this.uosRightPosition, ((bool)(resources.GetObject("uosRightPosition.ShowHelp"))));
			this.uosRightPosition.ValueChanged += new System.EventHandler(this.ultraOptionSet_ValueChanged);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UctrlWizardStep4SideExtension";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkLeftFacadeExtension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosLeftPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRightFacadeExtension)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uosRightPosition)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkLeftFacadeExtension;
		private System.Windows.Forms.Label lblLeftLengthUnit;
		private System.Windows.Forms.Label lblLeftWidthUnit;
		private System.Windows.Forms.Label lblLeftHeightUnit;
		private System.Windows.Forms.Label lblLeftPosition;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftLength;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftWidth;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneLeftHeight;
		private System.Windows.Forms.Label lblLeftLength;
		private System.Windows.Forms.Label lblLeftWidth;
		private System.Windows.Forms.Label lblLeftHeight;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosLeftPosition;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightHeight;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightWidth;
		private System.Windows.Forms.Label lblRightWidth;
		private System.Windows.Forms.Label lblRightHeight;
		private Infragistics.Win.UltraWinEditors.UltraOptionSet uosRightPosition;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneRightLength;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkRightFacadeExtension;
		private System.Windows.Forms.Label lblRightLengthUnit;
		private System.Windows.Forms.Label lblRightPosition;
		private System.Windows.Forms.Label lblRightWidthUnit;
		private System.Windows.Forms.Label lblRightHeightUnit;
		private System.Windows.Forms.Label lblRightLength;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
