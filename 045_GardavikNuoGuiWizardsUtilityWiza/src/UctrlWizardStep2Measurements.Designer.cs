namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
	partial class UctrlWizardStep2Measurements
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep2Measurements));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.uneWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneStoreys = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblWidthA = new System.Windows.Forms.Label();
			this.lblWidthB = new System.Windows.Forms.Label();
			this.lblWidthC = new System.Windows.Forms.Label();
			this.uneWidthA = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneWidthB = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneWidthC = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblWidthAUnit = new System.Windows.Forms.Label();
			this.lblWidthBUnit = new System.Windows.Forms.Label();
			this.lblWidthCUnit = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.uneDepth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.label8 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneStoreys)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDepth)).BeginInit();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.uneWidth, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.uneHeight, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.uneStoreys, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label7, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthA, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthB, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthC, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.uneWidthA, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.uneWidthB, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.uneWidthC, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthAUnit, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthBUnit, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lblWidthCUnit, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.uneDepth, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label8, 2, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// uneWidth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidth, resources.GetString("uneWidth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidth.HelpNavigator"))));
			resources.ApplyResources(this.uneWidth, "uneWidth");
			this.uneWidth.MaskInput = "nnn.nn";
			this.uneWidth.MaxValue = 1000;
			this.uneWidth.MinValue = 0;
			this.uneWidth.Name = "uneWidth";
			this.uneWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidth, ((bool)(resources.GetObject("uneWidth.ShowHelp"))));
			this.uneWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneHeight
			// 
			this.helpProvider1.SetHelpKeyword(this.uneHeight, resources.GetString("uneHeight.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneHeight.HelpNavigator"))));
			resources.ApplyResources(this.uneHeight, "uneHeight");
			this.uneHeight.MaskInput = "nnn.nn";
			this.uneHeight.MaxValue = 1000;
			this.uneHeight.MinValue = 0;
			this.uneHeight.Name = "uneHeight";
			this.uneHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneHeight.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneHeight, ((bool)(resources.GetObject("uneHeight.ShowHelp"))));
			this.uneHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneStoreys
			// 
			this.helpProvider1.SetHelpKeyword(this.uneStoreys, resources.GetString("uneStoreys.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneStoreys, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneStoreys.HelpNavigator"))));
			resources.ApplyResources(this.uneStoreys, "uneStoreys");
			this.uneStoreys.MaskInput = "nnn";
			this.uneStoreys.MaxValue = 1000;
			this.uneStoreys.MinValue = 0;
			this.uneStoreys.Name = "uneStoreys";
			this.uneStoreys.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneStoreys, ((bool)(resources.GetObject("uneStoreys.ShowHelp"))));
			this.uneStoreys.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneStoreys.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// lblWidthA
			// 
			resources.ApplyResources(this.lblWidthA, "lblWidthA");
			this.lblWidthA.Name = "lblWidthA";
			// 
			// lblWidthB
			// 
			resources.ApplyResources(this.lblWidthB, "lblWidthB");
			this.lblWidthB.Name = "lblWidthB";
			// 
			// lblWidthC
			// 
			resources.ApplyResources(this.lblWidthC, "lblWidthC");
			this.lblWidthC.Name = "lblWidthC";
			// 
			// uneWidthA
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidthA, resources.GetString("uneWidthA.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidthA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidthA.HelpNavigator"))));
			resources.ApplyResources(this.uneWidthA, "uneWidthA");
			this.uneWidthA.MaskInput = "nnn.nn";
			this.uneWidthA.MaxValue = 1000;
			this.uneWidthA.MinValue = 0;
			this.uneWidthA.Name = "uneWidthA";
			this.uneWidthA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidthA.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidthA, ((bool)(resources.GetObject("uneWidthA.ShowHelp"))));
			this.uneWidthA.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidthA.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneWidthB
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidthB, resources.GetString("uneWidthB.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidthB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidthB.HelpNavigator"))));
			resources.ApplyResources(this.uneWidthB, "uneWidthB");
			this.uneWidthB.MaskInput = "nnn.nn";
			this.uneWidthB.MaxValue = 1000;
			this.uneWidthB.MinValue = 0;
			this.uneWidthB.Name = "uneWidthB";
			this.uneWidthB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidthB.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidthB, ((bool)(resources.GetObject("uneWidthB.ShowHelp"))));
			this.uneWidthB.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidthB.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// uneWidthC
			// 
			this.helpProvider1.SetHelpKeyword(this.uneWidthC, resources.GetString("uneWidthC.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneWidthC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneWidthC.HelpNavigator"))));
			resources.ApplyResources(this.uneWidthC, "uneWidthC");
			this.uneWidthC.MaskInput = "nnn.nn";
			this.uneWidthC.MaxValue = 1000;
			this.uneWidthC.MinValue = 0;
			this.uneWidthC.Name = "uneWidthC";
			this.uneWidthC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneWidthC.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneWidthC, ((bool)(resources.GetObject("uneWidthC.ShowHelp"))));
			this.uneWidthC.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneWidthC.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// lblWidthAUnit
			// 
			resources.ApplyResources(this.lblWidthAUnit, "lblWidthAUnit");
			this.lblWidthAUnit.Name = "lblWidthAUnit";
			// 
			// lblWidthBUnit
			// 
			resources.ApplyResources(this.lblWidthBUnit, "lblWidthBUnit");
			this.lblWidthBUnit.Name = "lblWidthBUnit";
			// 
			// lblWidthCUnit
			// 
			resources.ApplyResources(this.lblWidthCUnit, "lblWidthCUnit");
			this.lblWidthCUnit.Name = "lblWidthCUnit";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// uneDepth
			// 
			this.helpProvider1.SetHelpKeyword(this.uneDepth, resources.GetString("uneDepth.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDepth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDepth.HelpNavigator"))));
			resources.ApplyResources(this.uneDepth, "uneDepth");
			this.uneDepth.MaskInput = "nnn.nn";
			this.uneDepth.MaxValue = 1000;
			this.uneDepth.MinValue = 0;
			this.uneDepth.Name = "uneDepth";
			this.uneDepth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDepth.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDepth, ((bool)(resources.GetObject("uneDepth.ShowHelp"))));
			this.uneDepth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.uneDepth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// UctrlWizardStep2Measurements
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UctrlWizardStep2Measurements";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneStoreys)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneWidthC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDepth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneDepth;
		private System.Windows.Forms.Label label3;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneWidth;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneHeight;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneStoreys;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblWidthA;
		private System.Windows.Forms.Label lblWidthB;
		private System.Windows.Forms.Label lblWidthC;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneWidthA;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneWidthB;
		private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneWidthC;
		private System.Windows.Forms.Label lblWidthAUnit;
		private System.Windows.Forms.Label lblWidthBUnit;
		private System.Windows.Forms.Label lblWidthCUnit;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
