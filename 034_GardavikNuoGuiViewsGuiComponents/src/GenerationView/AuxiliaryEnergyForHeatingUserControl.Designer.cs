namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    partial class AuxiliaryEnergyForHeatingUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuxiliaryEnergyForHeatingUserControl));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.tblAuxiliaryEnergyHeating = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.uneAuxiliaryEnergyUse = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblAuxiliaryEnergyUseUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAuxiliaryEnergyUse = new Infragistics.Win.Misc.UltraLabel();
            this.grpAuxiliaryEnergyAppendixC = new System.Windows.Forms.GroupBox();
            this.tblAuxiliaryEnergyAppendixC = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.uneConstantB = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneConstantA = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblConstantBUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblConstantAUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblConstantB = new Infragistics.Win.Misc.UltraLabel();
            this.lblConstantA = new Infragistics.Win.Misc.UltraLabel();
            this.uneConstantC = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblConstantCUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneNominalB = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblNominalBUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblConstantC = new Infragistics.Win.Misc.UltraLabel();
            this.lblNominalB = new Infragistics.Win.Misc.UltraLabel();
            this.egbAuxiliaryEnergyCombi = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpAuxiliaryEnergyCombi = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblAuxiliaryEnergyHeating.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyUse)).BeginInit();
            this.grpAuxiliaryEnergyAppendixC.SuspendLayout();
            this.tblAuxiliaryEnergyAppendixC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNominalB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbAuxiliaryEnergyCombi)).BeginInit();
            this.egbAuxiliaryEnergyCombi.SuspendLayout();
            this.egbpAuxiliaryEnergyCombi.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblAuxiliaryEnergyHeating
            // 
            resources.ApplyResources(this.tblAuxiliaryEnergyHeating, "tblAuxiliaryEnergyHeating");
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.cmbType, 1, 0);
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.lblType, 0, 0);
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.uneAuxiliaryEnergyUse, 1, 1);
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.lblAuxiliaryEnergyUseUnit, 2, 1);
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.lblAuxiliaryEnergyUse, 0, 1);
            this.tblAuxiliaryEnergyHeating.Controls.Add(this.grpAuxiliaryEnergyAppendixC, 0, 2);
            this.tblAuxiliaryEnergyHeating.Name = "tblAuxiliaryEnergyHeating";
            this.helpProvider1.SetShowHelp(this.tblAuxiliaryEnergyHeating, ((bool)(resources.GetObject("tblAuxiliaryEnergyHeating.ShowHelp"))));
            // 
            // cmbType
            // 
            this.tblAuxiliaryEnergyHeating.SetColumnSpan(this.cmbType, 2);
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbType, resources.GetString("cmbType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType.HelpNavigator"))));
            valueListItem1.DataValue = 2006;
            resources.ApplyResources(valueListItem1, "valueListItem3");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 2007;
            resources.ApplyResources(valueListItem2, "valueListItem4");
            valueListItem2.ForceApplyResources = "";
            this.cmbType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.MaxDropDownItems = 12;
            this.cmbType.Name = "cmbType";
            this.helpProvider1.SetShowHelp(this.cmbType, ((bool)(resources.GetObject("cmbType.ShowHelp"))));
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            this.helpProvider1.SetShowHelp(this.lblType, ((bool)(resources.GetObject("lblType.ShowHelp"))));
            // 
            // uneAuxiliaryEnergyUse
            // 
            this.helpProvider1.SetHelpKeyword(this.uneAuxiliaryEnergyUse, resources.GetString("uneAuxiliaryEnergyUse.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAuxiliaryEnergyUse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAuxiliaryEnergyUse.HelpNavigator"))));
            resources.ApplyResources(this.uneAuxiliaryEnergyUse, "uneAuxiliaryEnergyUse");
            this.uneAuxiliaryEnergyUse.MaskInput = "nnnnn.n";
            this.uneAuxiliaryEnergyUse.MaxValue = 99999.9D;
            this.uneAuxiliaryEnergyUse.MinValue = 0;
            this.uneAuxiliaryEnergyUse.Name = "uneAuxiliaryEnergyUse";
            this.uneAuxiliaryEnergyUse.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAuxiliaryEnergyUse.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAuxiliaryEnergyUse, ((bool)(resources.GetObject("uneAuxiliaryEnergyUse.ShowHelp"))));
            // 
            // lblAuxiliaryEnergyUseUnit
            // 
            resources.ApplyResources(this.lblAuxiliaryEnergyUseUnit, "lblAuxiliaryEnergyUseUnit");
            this.lblAuxiliaryEnergyUseUnit.Name = "lblAuxiliaryEnergyUseUnit";
            this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyUseUnit, ((bool)(resources.GetObject("lblAuxiliaryEnergyUseUnit.ShowHelp"))));
            // 
            // lblAuxiliaryEnergyUse
            // 
            resources.ApplyResources(this.lblAuxiliaryEnergyUse, "lblAuxiliaryEnergyUse");
            this.lblAuxiliaryEnergyUse.Name = "lblAuxiliaryEnergyUse";
            this.helpProvider1.SetShowHelp(this.lblAuxiliaryEnergyUse, ((bool)(resources.GetObject("lblAuxiliaryEnergyUse.ShowHelp"))));
            // 
            // grpAuxiliaryEnergyAppendixC
            // 
            resources.ApplyResources(this.grpAuxiliaryEnergyAppendixC, "grpAuxiliaryEnergyAppendixC");
            this.tblAuxiliaryEnergyHeating.SetColumnSpan(this.grpAuxiliaryEnergyAppendixC, 3);
            this.grpAuxiliaryEnergyAppendixC.Controls.Add(this.tblAuxiliaryEnergyAppendixC);
            this.grpAuxiliaryEnergyAppendixC.Name = "grpAuxiliaryEnergyAppendixC";
            this.helpProvider1.SetShowHelp(this.grpAuxiliaryEnergyAppendixC, ((bool)(resources.GetObject("grpAuxiliaryEnergyAppendixC.ShowHelp"))));
            this.grpAuxiliaryEnergyAppendixC.TabStop = false;
            // 
            // tblAuxiliaryEnergyAppendixC
            // 
            resources.ApplyResources(this.tblAuxiliaryEnergyAppendixC, "tblAuxiliaryEnergyAppendixC");
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.uneConstantB, 1, 1);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.uneConstantA, 1, 0);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantBUnit, 2, 1);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantAUnit, 2, 0);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantB, 0, 1);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantA, 0, 0);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.uneConstantC, 1, 2);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantCUnit, 2, 2);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.uneNominalB, 1, 3);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblNominalBUnit, 2, 3);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblConstantC, 0, 2);
            this.tblAuxiliaryEnergyAppendixC.Controls.Add(this.lblNominalB, 0, 3);
            this.tblAuxiliaryEnergyAppendixC.Name = "tblAuxiliaryEnergyAppendixC";
            this.helpProvider1.SetShowHelp(this.tblAuxiliaryEnergyAppendixC, ((bool)(resources.GetObject("tblAuxiliaryEnergyAppendixC.ShowHelp"))));
            // 
            // uneConstantB
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConstantB, resources.GetString("uneConstantB.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConstantB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConstantB.HelpNavigator"))));
            resources.ApplyResources(this.uneConstantB, "uneConstantB");
            this.uneConstantB.MaskInput = "nn.nnnnnn";
            this.uneConstantB.MaxValue = 99.999999D;
            this.uneConstantB.MinValue = 0;
            this.uneConstantB.Name = "uneConstantB";
            this.uneConstantB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConstantB.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConstantB, ((bool)(resources.GetObject("uneConstantB.ShowHelp"))));
            // 
            // uneConstantA
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConstantA, resources.GetString("uneConstantA.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConstantA, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConstantA.HelpNavigator"))));
            resources.ApplyResources(this.uneConstantA, "uneConstantA");
            this.uneConstantA.MaskInput = "nnn.nnnn";
            this.uneConstantA.MaxValue = 999.9999D;
            this.uneConstantA.MinValue = 0;
            this.uneConstantA.Name = "uneConstantA";
            this.uneConstantA.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConstantA.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConstantA, ((bool)(resources.GetObject("uneConstantA.ShowHelp"))));
            // 
            // lblConstantBUnit
            // 
            resources.ApplyResources(this.lblConstantBUnit, "lblConstantBUnit");
            this.lblConstantBUnit.Name = "lblConstantBUnit";
            this.helpProvider1.SetShowHelp(this.lblConstantBUnit, ((bool)(resources.GetObject("lblConstantBUnit.ShowHelp"))));
            // 
            // lblConstantAUnit
            // 
            resources.ApplyResources(this.lblConstantAUnit, "lblConstantAUnit");
            this.lblConstantAUnit.Name = "lblConstantAUnit";
            this.helpProvider1.SetShowHelp(this.lblConstantAUnit, ((bool)(resources.GetObject("lblConstantAUnit.ShowHelp"))));
            // 
            // lblConstantB
            // 
            resources.ApplyResources(this.lblConstantB, "lblConstantB");
            this.lblConstantB.Name = "lblConstantB";
            this.helpProvider1.SetShowHelp(this.lblConstantB, ((bool)(resources.GetObject("lblConstantB.ShowHelp"))));
            // 
            // lblConstantA
            // 
            resources.ApplyResources(this.lblConstantA, "lblConstantA");
            this.lblConstantA.Name = "lblConstantA";
            this.helpProvider1.SetShowHelp(this.lblConstantA, ((bool)(resources.GetObject("lblConstantA.ShowHelp"))));
            // 
            // uneConstantC
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConstantC, resources.GetString("uneConstantC.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConstantC, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConstantC.HelpNavigator"))));
            resources.ApplyResources(this.uneConstantC, "uneConstantC");
            this.uneConstantC.MaskInput = "nn.nnnn";
            this.uneConstantC.MaxValue = 99.9999D;
            this.uneConstantC.MinValue = 0;
            this.uneConstantC.Name = "uneConstantC";
            this.uneConstantC.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConstantC.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConstantC, ((bool)(resources.GetObject("uneConstantC.ShowHelp"))));
            // 
            // lblConstantCUnit
            // 
            resources.ApplyResources(this.lblConstantCUnit, "lblConstantCUnit");
            this.lblConstantCUnit.Name = "lblConstantCUnit";
            this.helpProvider1.SetShowHelp(this.lblConstantCUnit, ((bool)(resources.GetObject("lblConstantCUnit.ShowHelp"))));
            // 
            // uneNominalB
            // 
            this.helpProvider1.SetHelpKeyword(this.uneNominalB, resources.GetString("uneNominalB.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneNominalB, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNominalB.HelpNavigator"))));
            resources.ApplyResources(this.uneNominalB, "uneNominalB");
            this.uneNominalB.MaskInput = "nnn.n";
            this.uneNominalB.MaxValue = 999.9D;
            this.uneNominalB.MinValue = 0;
            this.uneNominalB.Name = "uneNominalB";
            this.uneNominalB.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneNominalB.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneNominalB, ((bool)(resources.GetObject("uneNominalB.ShowHelp"))));
            // 
            // lblNominalBUnit
            // 
            resources.ApplyResources(this.lblNominalBUnit, "lblNominalBUnit");
            this.lblNominalBUnit.Name = "lblNominalBUnit";
            this.helpProvider1.SetShowHelp(this.lblNominalBUnit, ((bool)(resources.GetObject("lblNominalBUnit.ShowHelp"))));
            // 
            // lblConstantC
            // 
            resources.ApplyResources(this.lblConstantC, "lblConstantC");
            this.lblConstantC.Name = "lblConstantC";
            this.helpProvider1.SetShowHelp(this.lblConstantC, ((bool)(resources.GetObject("lblConstantC.ShowHelp"))));
            // 
            // lblNominalB
            // 
            resources.ApplyResources(this.lblNominalB, "lblNominalB");
            this.lblNominalB.Name = "lblNominalB";
            this.helpProvider1.SetShowHelp(this.lblNominalB, ((bool)(resources.GetObject("lblNominalB.ShowHelp"))));
            // 
            // egbAuxiliaryEnergyCombi
            // 
            this.egbAuxiliaryEnergyCombi.Controls.Add(this.egbpAuxiliaryEnergyCombi);
            this.egbAuxiliaryEnergyCombi.ExpandedSize = new System.Drawing.Size(525, 239);
            this.egbAuxiliaryEnergyCombi.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbAuxiliaryEnergyCombi, "egbAuxiliaryEnergyCombi");
            this.egbAuxiliaryEnergyCombi.Name = "egbAuxiliaryEnergyCombi";
            this.egbAuxiliaryEnergyCombi.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbAuxiliaryEnergyCombi, ((bool)(resources.GetObject("egbAuxiliaryEnergyCombi.ShowHelp"))));
            this.egbAuxiliaryEnergyCombi.TabStop = false;
            // 
            // egbpAuxiliaryEnergyCombi
            // 
            resources.ApplyResources(this.egbpAuxiliaryEnergyCombi, "egbpAuxiliaryEnergyCombi");
            this.egbpAuxiliaryEnergyCombi.Controls.Add(this.tblAuxiliaryEnergyHeating);
            this.egbpAuxiliaryEnergyCombi.Name = "egbpAuxiliaryEnergyCombi";
            this.helpProvider1.SetShowHelp(this.egbpAuxiliaryEnergyCombi, ((bool)(resources.GetObject("egbpAuxiliaryEnergyCombi.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // AuxiliaryEnergyForHeatingUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.egbAuxiliaryEnergyCombi);
            this.Name = "AuxiliaryEnergyForHeatingUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblAuxiliaryEnergyHeating.ResumeLayout(false);
            this.tblAuxiliaryEnergyHeating.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAuxiliaryEnergyUse)).EndInit();
            this.grpAuxiliaryEnergyAppendixC.ResumeLayout(false);
            this.grpAuxiliaryEnergyAppendixC.PerformLayout();
            this.tblAuxiliaryEnergyAppendixC.ResumeLayout(false);
            this.tblAuxiliaryEnergyAppendixC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConstantC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneNominalB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbAuxiliaryEnergyCombi)).EndInit();
            this.egbAuxiliaryEnergyCombi.ResumeLayout(false);
            this.egbAuxiliaryEnergyCombi.PerformLayout();
            this.egbpAuxiliaryEnergyCombi.ResumeLayout(false);
            this.egbpAuxiliaryEnergyCombi.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblAuxiliaryEnergyHeating;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbType;
        private Infragistics.Win.Misc.UltraLabel lblType;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneAuxiliaryEnergyUse;
        private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyUseUnit;
        private Infragistics.Win.Misc.UltraLabel lblAuxiliaryEnergyUse;
        private System.Windows.Forms.GroupBox grpAuxiliaryEnergyAppendixC;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblAuxiliaryEnergyAppendixC;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneConstantB;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneConstantA;
        private Infragistics.Win.Misc.UltraLabel lblConstantBUnit;
        private Infragistics.Win.Misc.UltraLabel lblConstantAUnit;
        private Infragistics.Win.Misc.UltraLabel lblConstantB;
        private Infragistics.Win.Misc.UltraLabel lblConstantA;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneConstantC;
        private Infragistics.Win.Misc.UltraLabel lblConstantCUnit;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNominalB;
        private Infragistics.Win.Misc.UltraLabel lblNominalBUnit;
        private Infragistics.Win.Misc.UltraLabel lblConstantC;
        private Infragistics.Win.Misc.UltraLabel lblNominalB;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbAuxiliaryEnergyCombi;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpAuxiliaryEnergyCombi;
        private System.Windows.Forms.HelpProvider helpProvider1;

    }
}
