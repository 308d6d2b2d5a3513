using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Gardavik.Plugin.ReverberationTime.ViewControl
{
    partial class MaterialControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TableLayoutPanelExtended tblMaterial;
        private Infragistics.Win.Misc.UltraLabel lblMaterialInputChoice;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMaterialInputChoice;
        private Infragistics.Win.Misc.UltraLabel lblType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbType;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.Misc.UltraLabel lbl125Hz;
        private Infragistics.Win.Misc.UltraLabel lbl250Hz;
        private Infragistics.Win.Misc.UltraLabel lbl500Hz;
        private Infragistics.Win.Misc.UltraLabel lbl1000Hz;
        private Infragistics.Win.Misc.UltraLabel lbl2000Hz;
        private Infragistics.Win.Misc.UltraLabel lbl4000Hz;
        private Infragistics.Win.Misc.UltraLabel lblAbsorptionCoefficients;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num125Hz;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num250Hz;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num500Hz;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num1000Hz;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num2000Hz;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor num4000Hz;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraLabel lblArea;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numArea;
        private Infragistics.Win.Misc.UltraLabel lblAreaUnit;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private TableLayoutPanelExtended tblAbsorptionCoefficients;
        private UltraNumericEditor numPreDefined125Hz;
        private UltraNumericEditor numPreDefined250Hz;
        private UltraNumericEditor numPreDefined500Hz;
        private UltraNumericEditor numPreDefined1000Hz;
        private UltraNumericEditor numPreDefined2000Hz;
        private UltraNumericEditor numPreDefined4000Hz;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if(_bsMaterials != null)
                {
                    _bsMaterials.CurrentItemChanged -= bsMaterials_CurrentItemChanged;
                }
                this.UnsubscribeFromEvents();
                if (components != null)
                {
                    components.Dispose();
                }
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
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialControl));
            this.num4000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.num2000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.num1000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.num500Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.num250Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.num125Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lbl4000Hz = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2000Hz = new Infragistics.Win.Misc.UltraLabel();
            this.lbl1000Hz = new Infragistics.Win.Misc.UltraLabel();
            this.lbl500Hz = new Infragistics.Win.Misc.UltraLabel();
            this.lbl250Hz = new Infragistics.Win.Misc.UltraLabel();
            this.lbl125Hz = new Infragistics.Win.Misc.UltraLabel();
            this.cmbMaterialInputChoice = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblAbsorptionCoefficients = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.tblMaterial = new TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblMaterialInputChoice = new Infragistics.Win.Misc.UltraLabel();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.tblAbsorptionCoefficients = new TableLayoutPanelExtended();
            this.numPreDefined125Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPreDefined250Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPreDefined500Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPreDefined1000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPreDefined2000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPreDefined4000Hz = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblArea = new Infragistics.Win.Misc.UltraLabel();
            this.numArea = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblAreaUnit = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.num4000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num500Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num250Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num125Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialInputChoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            this.tblMaterial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.tblAbsorptionCoefficients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined125Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined250Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined500Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined1000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined2000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined4000Hz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numArea)).BeginInit();
            this.SuspendLayout();
            // 
            // num4000Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num4000Hz, resources.GetString("num4000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num4000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num4000Hz.HelpNavigator"))));
            resources.ApplyResources(this.num4000Hz, "num4000Hz");
            this.num4000Hz.MaskInput = "n.nn";
            this.num4000Hz.MaxValue = 9.99D;
            this.num4000Hz.MinValue = 0D;
            this.num4000Hz.Name = "num4000Hz";
            this.num4000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num4000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num4000Hz, ((bool)(resources.GetObject("num4000Hz.ShowHelp"))));
            // 
            // num2000Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num2000Hz, resources.GetString("num2000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num2000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num2000Hz.HelpNavigator"))));
            resources.ApplyResources(this.num2000Hz, "num2000Hz");
            this.num2000Hz.MaskInput = "n.nn";
            this.num2000Hz.MaxValue = 9.99D;
            this.num2000Hz.MinValue = 0D;
            this.num2000Hz.Name = "num2000Hz";
            this.num2000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num2000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num2000Hz, ((bool)(resources.GetObject("num2000Hz.ShowHelp"))));
            // 
            // num1000Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num1000Hz, resources.GetString("num1000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num1000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num1000Hz.HelpNavigator"))));
            resources.ApplyResources(this.num1000Hz, "num1000Hz");
            this.num1000Hz.MaskInput = "n.nn";
            this.num1000Hz.MaxValue = 9.99D;
            this.num1000Hz.MinValue = 0D;
            this.num1000Hz.Name = "num1000Hz";
            this.num1000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num1000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num1000Hz, ((bool)(resources.GetObject("num1000Hz.ShowHelp"))));
            // 
            // num500Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num500Hz, resources.GetString("num500Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num500Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num500Hz.HelpNavigator"))));
            resources.ApplyResources(this.num500Hz, "num500Hz");
            this.num500Hz.MaskInput = "n.nn";
            this.num500Hz.MaxValue = 9.99D;
            this.num500Hz.MinValue = 0D;
            this.num500Hz.Name = "num500Hz";
            this.num500Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num500Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num500Hz, ((bool)(resources.GetObject("num500Hz.ShowHelp"))));
            // 
            // num250Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num250Hz, resources.GetString("num250Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num250Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num250Hz.HelpNavigator"))));
            resources.ApplyResources(this.num250Hz, "num250Hz");
            this.num250Hz.MaskInput = "n.nn";
            this.num250Hz.MaxValue = 9.99D;
            this.num250Hz.MinValue = 0D;
            this.num250Hz.Name = "num250Hz";
            this.num250Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num250Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num250Hz, ((bool)(resources.GetObject("num250Hz.ShowHelp"))));
            // 
            // num125Hz
            // 
            this.helpProvider1.SetHelpKeyword(this.num125Hz, resources.GetString("num125Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.num125Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("num125Hz.HelpNavigator"))));
            resources.ApplyResources(this.num125Hz, "num125Hz");
            this.num125Hz.MaskInput = "n.nn";
            this.num125Hz.MaxValue = 9.99D;
            this.num125Hz.MinValue = 0D;
            this.num125Hz.Name = "num125Hz";
            this.num125Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.num125Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.num125Hz, ((bool)(resources.GetObject("num125Hz.ShowHelp"))));
            // 
            // lbl4000Hz
            // 
            resources.ApplyResources(this.lbl4000Hz, "lbl4000Hz");
            this.lbl4000Hz.Name = "lbl4000Hz";
            // 
            // lbl2000Hz
            // 
            resources.ApplyResources(this.lbl2000Hz, "lbl2000Hz");
            this.lbl2000Hz.Name = "lbl2000Hz";
            // 
            // lbl1000Hz
            // 
            resources.ApplyResources(this.lbl1000Hz, "lbl1000Hz");
            this.lbl1000Hz.Name = "lbl1000Hz";
            // 
            // lbl500Hz
            // 
            resources.ApplyResources(this.lbl500Hz, "lbl500Hz");
            this.lbl500Hz.Name = "lbl500Hz";
            // 
            // lbl250Hz
            // 
            resources.ApplyResources(this.lbl250Hz, "lbl250Hz");
            this.lbl250Hz.Name = "lbl250Hz";
            // 
            // lbl125Hz
            // 
            resources.ApplyResources(this.lbl125Hz, "lbl125Hz");
            this.lbl125Hz.Name = "lbl125Hz";
            // 
            // cmbMaterialInputChoice
            // 
            this.cmbMaterialInputChoice.DropDownListWidth = -1;
            this.cmbMaterialInputChoice.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbMaterialInputChoice, resources.GetString("cmbMaterialInputChoice.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbMaterialInputChoice, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMaterialInputChoice.HelpNavigator"))));
            valueListItem2.DataValue = "PreDefinedMaterial";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem1.DataValue = "OwnMaterial";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            this.cmbMaterialInputChoice.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem1});
            resources.ApplyResources(this.cmbMaterialInputChoice, "cmbMaterialInputChoice");
            this.cmbMaterialInputChoice.Name = "cmbMaterialInputChoice";
            this.helpProvider1.SetShowHelp(this.cmbMaterialInputChoice, ((bool)(resources.GetObject("cmbMaterialInputChoice.ShowHelp"))));
            // 
            // cmbType
            // 
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbType, resources.GetString("cmbType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType.HelpNavigator"))));
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.Name = "cmbType";
            this.helpProvider1.SetShowHelp(this.cmbType, ((bool)(resources.GetObject("cmbType.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblAbsorptionCoefficients
            // 
            resources.ApplyResources(this.lblAbsorptionCoefficients, "lblAbsorptionCoefficients");
            this.lblAbsorptionCoefficients.Name = "lblAbsorptionCoefficients";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // tblMaterial
            // 
            resources.ApplyResources(this.tblMaterial, "tblMaterial");
            // After the table's resources: Mono keeps a span in the table's settings, which its LayoutSettings entry replaces.
            this.tblMaterial.SetColumnSpan(this.cmbMaterialInputChoice, 2);
            this.tblMaterial.SetColumnSpan(this.cmbType, 2);
            this.tblMaterial.SetColumnSpan(this.txtDescription, 2);
            this.tblMaterial.BackColor = System.Drawing.Color.Transparent;
            this.tblMaterial.Controls.Add(this.lblName, 0, 0);
            this.tblMaterial.Controls.Add(this.txtName, 1, 0);
            this.tblMaterial.Controls.Add(this.lblMaterialInputChoice, 0, 1);
            this.tblMaterial.Controls.Add(this.cmbMaterialInputChoice, 1, 1);
            this.tblMaterial.Controls.Add(this.lblType, 0, 2);
            this.tblMaterial.Controls.Add(this.cmbType, 1, 2);
            this.tblMaterial.Controls.Add(this.lblDescription, 0, 3);
            this.tblMaterial.Controls.Add(this.txtDescription, 1, 3);
            this.tblMaterial.Controls.Add(this.lblAbsorptionCoefficients, 0, 5);
            this.tblMaterial.Controls.Add(this.tblAbsorptionCoefficients, 1, 4);
            this.tblMaterial.Controls.Add(this.lblArea, 0, 6);
            this.tblMaterial.Controls.Add(this.numArea, 1, 6);
            this.tblMaterial.Controls.Add(this.lblAreaUnit, 2, 6);
            this.tblMaterial.Name = "tblMaterial";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            this.tblMaterial.SetColumnSpan(this.txtName, 2);
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // lblMaterialInputChoice
            // 
            resources.ApplyResources(this.lblMaterialInputChoice, "lblMaterialInputChoice");
            this.lblMaterialInputChoice.Name = "lblMaterialInputChoice";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // tblAbsorptionCoefficients
            // 
            resources.ApplyResources(this.tblAbsorptionCoefficients, "tblAbsorptionCoefficients");
            this.tblMaterial.SetColumnSpan(this.tblAbsorptionCoefficients, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl125Hz, 0, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl250Hz, 1, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl500Hz, 2, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl1000Hz, 3, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl2000Hz, 4, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.lbl4000Hz, 5, 0);
            this.tblAbsorptionCoefficients.Controls.Add(this.num125Hz, 0, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.num250Hz, 1, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.num500Hz, 2, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.num1000Hz, 3, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.num2000Hz, 4, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.num4000Hz, 5, 1);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined125Hz, 0, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined250Hz, 1, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined500Hz, 2, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined1000Hz, 3, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined2000Hz, 4, 2);
            this.tblAbsorptionCoefficients.Controls.Add(this.numPreDefined4000Hz, 5, 2);
            this.tblAbsorptionCoefficients.Name = "tblAbsorptionCoefficients";
            this.tblMaterial.SetRowSpan(this.tblAbsorptionCoefficients, 2);
            // 
            // numPreDefined125Hz
            // 
            resources.ApplyResources(this.numPreDefined125Hz, "numPreDefined125Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined125Hz, resources.GetString("numPreDefined125Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined125Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined125Hz.HelpNavigator"))));
            this.numPreDefined125Hz.MaskInput = "n.nn";
            this.numPreDefined125Hz.MaxValue = 9.99D;
            this.numPreDefined125Hz.MinValue = 0D;
            this.numPreDefined125Hz.Name = "numPreDefined125Hz";
            this.numPreDefined125Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined125Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined125Hz, ((bool)(resources.GetObject("numPreDefined125Hz.ShowHelp"))));
            // 
            // numPreDefined250Hz
            // 
            resources.ApplyResources(this.numPreDefined250Hz, "numPreDefined250Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined250Hz, resources.GetString("numPreDefined250Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined250Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined250Hz.HelpNavigator"))));
            this.numPreDefined250Hz.MaskInput = "n.nn";
            this.numPreDefined250Hz.MaxValue = 9.99D;
            this.numPreDefined250Hz.MinValue = 0D;
            this.numPreDefined250Hz.Name = "numPreDefined250Hz";
            this.numPreDefined250Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined250Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined250Hz, ((bool)(resources.GetObject("numPreDefined250Hz.ShowHelp"))));
            // 
            // numPreDefined500Hz
            // 
            resources.ApplyResources(this.numPreDefined500Hz, "numPreDefined500Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined500Hz, resources.GetString("numPreDefined500Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined500Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined500Hz.HelpNavigator"))));
            this.numPreDefined500Hz.MaskInput = "n.nn";
            this.numPreDefined500Hz.MaxValue = 9.99D;
            this.numPreDefined500Hz.MinValue = 0D;
            this.numPreDefined500Hz.Name = "numPreDefined500Hz";
            this.numPreDefined500Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined500Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined500Hz, ((bool)(resources.GetObject("numPreDefined500Hz.ShowHelp"))));
            // 
            // numPreDefined1000Hz
            // 
            resources.ApplyResources(this.numPreDefined1000Hz, "numPreDefined1000Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined1000Hz, resources.GetString("numPreDefined1000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined1000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined1000Hz.HelpNavigator"))));
            this.numPreDefined1000Hz.MaskInput = "n.nn";
            this.numPreDefined1000Hz.MaxValue = 9.99D;
            this.numPreDefined1000Hz.MinValue = 0D;
            this.numPreDefined1000Hz.Name = "numPreDefined1000Hz";
            this.numPreDefined1000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined1000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined1000Hz, ((bool)(resources.GetObject("numPreDefined1000Hz.ShowHelp"))));
            // 
            // numPreDefined2000Hz
            // 
            resources.ApplyResources(this.numPreDefined2000Hz, "numPreDefined2000Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined2000Hz, resources.GetString("numPreDefined2000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined2000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined2000Hz.HelpNavigator"))));
            this.numPreDefined2000Hz.MaskInput = "n.nn";
            this.numPreDefined2000Hz.MaxValue = 9.99D;
            this.numPreDefined2000Hz.MinValue = 0D;
            this.numPreDefined2000Hz.Name = "numPreDefined2000Hz";
            this.numPreDefined2000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined2000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined2000Hz, ((bool)(resources.GetObject("numPreDefined2000Hz.ShowHelp"))));
            // 
            // numPreDefined4000Hz
            // 
            resources.ApplyResources(this.numPreDefined4000Hz, "numPreDefined4000Hz");
            this.helpProvider1.SetHelpKeyword(this.numPreDefined4000Hz, resources.GetString("numPreDefined4000Hz.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPreDefined4000Hz, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPreDefined4000Hz.HelpNavigator"))));
            this.numPreDefined4000Hz.MaskInput = "n.nn";
            this.numPreDefined4000Hz.MaxValue = 9.99D;
            this.numPreDefined4000Hz.MinValue = 0D;
            this.numPreDefined4000Hz.Name = "numPreDefined4000Hz";
            this.numPreDefined4000Hz.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numPreDefined4000Hz.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPreDefined4000Hz, ((bool)(resources.GetObject("numPreDefined4000Hz.ShowHelp"))));
            // 
            // lblArea
            // 
            resources.ApplyResources(this.lblArea, "lblArea");
            this.lblArea.Name = "lblArea";
            // 
            // numArea
            // 
            this.helpProvider1.SetHelpKeyword(this.numArea, resources.GetString("numArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numArea.HelpNavigator"))));
            resources.ApplyResources(this.numArea, "numArea");
            this.numArea.MaskInput = "nnnn.nn";
            this.numArea.MaxValue = 9999.99D;
            this.numArea.MinValue = 0D;
            this.numArea.Name = "numArea";
            this.numArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numArea, ((bool)(resources.GetObject("numArea.ShowHelp"))));
            // 
            // lblAreaUnit
            // 
            resources.ApplyResources(this.lblAreaUnit, "lblAreaUnit");
            this.lblAreaUnit.Name = "lblAreaUnit";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // MaterialControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMaterial);
            this.Name = "MaterialControl";
            ((System.ComponentModel.ISupportInitialize)(this.num4000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num500Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num250Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num125Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMaterialInputChoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            this.tblMaterial.ResumeLayout(false);
            this.tblMaterial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.tblAbsorptionCoefficients.ResumeLayout(false);
            this.tblAbsorptionCoefficients.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined125Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined250Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined500Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined1000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined2000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreDefined4000Hz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numArea)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
