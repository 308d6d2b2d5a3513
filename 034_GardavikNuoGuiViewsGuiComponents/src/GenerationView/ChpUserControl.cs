/*
 * Shows and edits the data of one combined heat and power unit, taken from a shared BindingSource,
 * in a grid of Infragistics labels, numeric editors and check boxes. The constructor builds the
 * controls and then creates the presenter. SetBindings wires each editor to one property of the
 * current item. UpdateControls asks the presenter which licensed modules are used or highlighted,
 * then shows or hides each field and sets its text colour for the current ChpData.
 */
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public class ChpUserControl : BaseView, IChpView
    {
        /// <summary>
        /// The presenter is created after InitializeComponent, so the controls already exist;
        /// UpdateControls reads Presenter, so it must not run before this assignment.
        /// </summary>
        public ChpUserControl(ComponentInputModeType viewInputMode, BindingSource bindingSource) : base(viewInputMode, bindingSource)
        {
            InitializeComponent();
            Presenter = new ChpPresenter(this);
        }

        /// <summary>
        /// Formatting is enabled on each binding, and OnPropertyChanged writes every edit to the
        /// data source at once rather than when focus leaves the control.
        /// </summary>
        protected override void SetBindings()
        {
            uneYearOfBuild.DataBindings.Add(new Binding("Value", ViewBindingSource, "YearOfBuild", true, DataSourceUpdateMode.OnPropertyChanged));
            uneElectricalConversionNumber.DataBindings.Add(new Binding("Value", ViewBindingSource, "ElectricalConversionNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            uneElectricalPower.DataBindings.Add(new Binding("Value", ViewBindingSource, "ElectricalPower", true, DataSourceUpdateMode.OnPropertyChanged));
            chkHasUserDefinedConversionNumbers.DataBindings.Add(new System.Windows.Forms.Binding("Checked", ViewBindingSource, "HasUserDefinedConversionNumbers", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            uneThermalConversionNumber.DataBindings.Add(new Binding("Value", ViewBindingSource, "ThermalConversionNumber", true, DataSourceUpdateMode.OnPropertyChanged));
            chkCompliesToHreLabel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", ViewBindingSource, "CompliesToHreLabel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>
        /// Visibility is decided from the used modules and label colour from the highlighted
        /// modules, each checked per property name against the current item.
        /// </summary>
        public override void UpdateControls()
        {
            SuspendLayout();

            // The current item must be a ChpData, or the cast throws; a null current item passes
            // the cast as null.
            var chpData = (ChpData)ViewBindingSource.Current;
            var highlightedModules = Presenter.HighlightedAndLicensedModules;
            var usedModules = Presenter.UsedAndLicensedModules;

            // A label, its editor and any unit label share one visibility value, so a field is
            // hidden or shown as a whole.
            lblYearOfBuild.Visible = uneYearOfBuild.Visible = IsVisible(chpData, "YearOfBuild", usedModules);
            lblYearOfBuild.Appearance.ForeColor = TextColor(chpData, "YearOfBuild", highlightedModules);

            lblElectricalConversionNumber.Visible = uneElectricalConversionNumber.Visible = lblElectricalConversionNumberUnit.Visible = IsVisible(chpData, "ElectricalConversionNumber", usedModules);
            lblElectricalConversionNumber.Appearance.ForeColor = lblElectricalConversionNumberUnit.Appearance.ForeColor = TextColor(chpData, "ElectricalConversionNumber", highlightedModules);

            lblElectricalPower.Visible = uneElectricalPower.Visible = lblElectricalPowerUnit.Visible = IsVisible(chpData, "ElectricalPower", usedModules);
            lblElectricalPower.Appearance.ForeColor = lblElectricalPowerUnit.Appearance.ForeColor = TextColor(chpData, "ElectricalPower", highlightedModules);

            // Check boxes carry their own caption, so no separate label is toggled for them.
            chkHasUserDefinedConversionNumbers.Visible = IsVisible(chpData, "HasUserDefinedConversionNumbers", usedModules);
            chkHasUserDefinedConversionNumbers.Appearance.ForeColor = TextColor(chpData, "HasUserDefinedConversionNumbers", highlightedModules);

            lblThermalConversionNumber.Visible = uneThermalConversionNumber.Visible = lblThermalConversionNumberUnit.Visible = IsVisible(chpData, "ThermalConversionNumber", usedModules);
            lblThermalConversionNumber.Appearance.ForeColor = lblThermalConversionNumberUnit.Appearance.ForeColor = TextColor(chpData, "ThermalConversionNumber", highlightedModules);

            chkCompliesToHreLabel.Visible = IsVisible(chpData, "CompliesToHreLabel", usedModules);
            chkCompliesToHreLabel.Appearance.ForeColor = TextColor(chpData, "CompliesToHreLabel", highlightedModules);

            // Switching AutoSize off and on again makes the panel re-measure itself now that rows
            // may have been hidden or shown.
            tblChp.AutoSize = false;
            tblChp.AutoSize = true;

            // Pairs with SuspendLayout above, so all visibility changes cause a single layout
            // pass.
            ResumeLayout();
        }


        /// <summary>
        /// errorProvider1 was created with components, so disposing the container releases it
        /// before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the editor ranges: year of build 1900 to 2100 with a four-digit mask, electrical
        /// power 0 to 999.999, and both conversion numbers 0 to 1 with mask n.nnn.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChpUserControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblChp = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblThermalConversionNumber = new Infragistics.Win.Misc.UltraLabel();
            this.lblElectricalConversionNumber = new Infragistics.Win.Misc.UltraLabel();
            this.uneYearOfBuild = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneElectricalPower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblElectricalPowerUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneThermalConversionNumber = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneElectricalConversionNumber = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblElectricalConversionNumberUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblThermalConversionNumberUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkCompliesToHreLabel = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblYearOfBuild = new Infragistics.Win.Misc.UltraLabel();
            this.lblElectricalPower = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasUserDefinedConversionNumbers = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tblChp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneYearOfBuild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneElectricalPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneThermalConversionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneElectricalConversionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompliesToHreLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedConversionNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblChp
            // 
            resources.ApplyResources(this.tblChp, "tblChp");
            this.tblChp.BackColor = System.Drawing.Color.Transparent;
            this.tblChp.Controls.Add(this.lblThermalConversionNumber, 1, 4);
            this.tblChp.Controls.Add(this.lblElectricalConversionNumber, 1, 5);
            this.tblChp.Controls.Add(this.uneYearOfBuild, 2, 1);
            this.tblChp.Controls.Add(this.uneElectricalPower, 2, 2);
            this.tblChp.Controls.Add(this.lblElectricalPowerUnit, 3, 2);
            this.tblChp.Controls.Add(this.uneThermalConversionNumber, 2, 4);
            this.tblChp.Controls.Add(this.uneElectricalConversionNumber, 2, 5);
            this.tblChp.Controls.Add(this.lblElectricalConversionNumberUnit, 3, 5);
            this.tblChp.Controls.Add(this.lblThermalConversionNumberUnit, 3, 4);
            this.tblChp.Controls.Add(this.chkCompliesToHreLabel, 0, 0);
            this.tblChp.Controls.Add(this.lblYearOfBuild, 0, 1);
            this.tblChp.Controls.Add(this.lblElectricalPower, 0, 2);
            this.tblChp.Controls.Add(this.chkHasUserDefinedConversionNumbers, 0, 3);
            this.tblChp.Name = "tblChp";
            this.helpProvider1.SetShowHelp(this.tblChp, ((bool)(resources.GetObject("tblChp.ShowHelp"))));
            // 
            // lblThermalConversionNumber
            // 
            resources.ApplyResources(this.lblThermalConversionNumber, "lblThermalConversionNumber");
            this.lblThermalConversionNumber.Name = "lblThermalConversionNumber";
            this.helpProvider1.SetShowHelp(this.lblThermalConversionNumber, ((bool)(resources.GetObject("lblThermalConversionNumber.ShowHelp"))));
            // 
            // lblElectricalConversionNumber
            // 
            resources.ApplyResources(this.lblElectricalConversionNumber, "lblElectricalConversionNumber");
            this.lblElectricalConversionNumber.Name = "lblElectricalConversionNumber";
            this.helpProvider1.SetShowHelp(this.lblElectricalConversionNumber, ((bool)(resources.GetObject("lblElectricalConversionNumber.ShowHelp"))));
            // 
            // uneYearOfBuild
            // 
            this.tblChp.SetColumnSpan(this.uneYearOfBuild, 2);
            this.helpProvider1.SetHelpKeyword(this.uneYearOfBuild, resources.GetString("uneYearOfBuild.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneYearOfBuild, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneYearOfBuild.HelpNavigator"))));
            resources.ApplyResources(this.uneYearOfBuild, "uneYearOfBuild");
            this.uneYearOfBuild.MaskInput = "nnnn";
            this.uneYearOfBuild.MaxValue = 2100;
            this.uneYearOfBuild.MinValue = 1900;
            this.uneYearOfBuild.Name = "uneYearOfBuild";
            this.uneYearOfBuild.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneYearOfBuild, ((bool)(resources.GetObject("uneYearOfBuild.ShowHelp"))));
            this.uneYearOfBuild.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // uneElectricalPower
            // 
            this.helpProvider1.SetHelpKeyword(this.uneElectricalPower, resources.GetString("uneElectricalPower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneElectricalPower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneElectricalPower.HelpNavigator"))));
            resources.ApplyResources(this.uneElectricalPower, "uneElectricalPower");
            this.uneElectricalPower.MaskInput = "nnn.nnn";
            this.uneElectricalPower.MaxValue = 999.999D;
            this.uneElectricalPower.MinValue = 0;
            this.uneElectricalPower.Name = "uneElectricalPower";
            this.uneElectricalPower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneElectricalPower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneElectricalPower, ((bool)(resources.GetObject("uneElectricalPower.ShowHelp"))));
            // 
            // lblElectricalPowerUnit
            // 
            resources.ApplyResources(this.lblElectricalPowerUnit, "lblElectricalPowerUnit");
            this.lblElectricalPowerUnit.Name = "lblElectricalPowerUnit";
            this.helpProvider1.SetShowHelp(this.lblElectricalPowerUnit, ((bool)(resources.GetObject("lblElectricalPowerUnit.ShowHelp"))));
            // 
            // uneThermalConversionNumber
            // 
            this.helpProvider1.SetHelpKeyword(this.uneThermalConversionNumber, resources.GetString("uneThermalConversionNumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneThermalConversionNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneThermalConversionNumber.HelpNavigator"))));
            resources.ApplyResources(this.uneThermalConversionNumber, "uneThermalConversionNumber");
            this.uneThermalConversionNumber.MaskInput = "n.nnn";
            this.uneThermalConversionNumber.MaxValue = 1;
            this.uneThermalConversionNumber.MinValue = 0;
            this.uneThermalConversionNumber.Name = "uneThermalConversionNumber";
            this.uneThermalConversionNumber.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneThermalConversionNumber.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneThermalConversionNumber, ((bool)(resources.GetObject("uneThermalConversionNumber.ShowHelp"))));
            // 
            // uneElectricalConversionNumber
            // 
            this.helpProvider1.SetHelpKeyword(this.uneElectricalConversionNumber, resources.GetString("uneElectricalConversionNumber.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneElectricalConversionNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneElectricalConversionNumber.HelpNavigator"))));
            resources.ApplyResources(this.uneElectricalConversionNumber, "uneElectricalConversionNumber");
            this.uneElectricalConversionNumber.MaskInput = "n.nnn";
            this.uneElectricalConversionNumber.MaxValue = 1;
            this.uneElectricalConversionNumber.MinValue = 0;
            this.uneElectricalConversionNumber.Name = "uneElectricalConversionNumber";
            this.uneElectricalConversionNumber.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneElectricalConversionNumber.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneElectricalConversionNumber, ((bool)(resources.GetObject("uneElectricalConversionNumber.ShowHelp"))));
            // 
            // lblElectricalConversionNumberUnit
            // 
            resources.ApplyResources(this.lblElectricalConversionNumberUnit, "lblElectricalConversionNumberUnit");
            this.lblElectricalConversionNumberUnit.Name = "lblElectricalConversionNumberUnit";
            this.helpProvider1.SetShowHelp(this.lblElectricalConversionNumberUnit, ((bool)(resources.GetObject("lblElectricalConversionNumberUnit.ShowHelp"))));
            // 
            // lblThermalConversionNumberUnit
            // 
            resources.ApplyResources(this.lblThermalConversionNumberUnit, "lblThermalConversionNumberUnit");
            this.lblThermalConversionNumberUnit.Name = "lblThermalConversionNumberUnit";
            this.helpProvider1.SetShowHelp(this.lblThermalConversionNumberUnit, ((bool)(resources.GetObject("lblThermalConversionNumberUnit.ShowHelp"))));
            // 
            // chkCompliesToHreLabel
            // 
            resources.ApplyResources(this.chkCompliesToHreLabel, "chkCompliesToHreLabel");
            this.tblChp.SetColumnSpan(this.chkCompliesToHreLabel, 2);
            this.helpProvider1.SetHelpNavigator(this.chkCompliesToHreLabel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkCompliesToHreLabel.HelpNavigator"))));
            this.chkCompliesToHreLabel.Name = "chkCompliesToHreLabel";
            this.helpProvider1.SetShowHelp(this.chkCompliesToHreLabel, ((bool)(resources.GetObject("chkCompliesToHreLabel.ShowHelp"))));
            // 
            // lblYearOfBuild
            // 
            resources.ApplyResources(this.lblYearOfBuild, "lblYearOfBuild");
            this.tblChp.SetColumnSpan(this.lblYearOfBuild, 2);
            this.lblYearOfBuild.Name = "lblYearOfBuild";
            this.helpProvider1.SetShowHelp(this.lblYearOfBuild, ((bool)(resources.GetObject("lblYearOfBuild.ShowHelp"))));
            // 
            // lblElectricalPower
            // 
            resources.ApplyResources(this.lblElectricalPower, "lblElectricalPower");
            this.tblChp.SetColumnSpan(this.lblElectricalPower, 2);
            this.lblElectricalPower.Name = "lblElectricalPower";
            this.helpProvider1.SetShowHelp(this.lblElectricalPower, ((bool)(resources.GetObject("lblElectricalPower.ShowHelp"))));
            // 
            // chkHasUserDefinedConversionNumbers
            // 
            resources.ApplyResources(this.chkHasUserDefinedConversionNumbers, "chkHasUserDefinedConversionNumbers");
            this.tblChp.SetColumnSpan(this.chkHasUserDefinedConversionNumbers, 3);
            this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedConversionNumbers, resources.GetString("chkHasUserDefinedConversionNumbers.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedConversionNumbers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedConversionNumbers.HelpNavigator"))));
            this.chkHasUserDefinedConversionNumbers.Name = "chkHasUserDefinedConversionNumbers";
            this.helpProvider1.SetShowHelp(this.chkHasUserDefinedConversionNumbers, ((bool)(resources.GetObject("chkHasUserDefinedConversionNumbers.ShowHelp"))));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ChpUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblChp);
            this.Name = "ChpUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblChp.ResumeLayout(false);
            this.tblChp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneYearOfBuild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneElectricalPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneThermalConversionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneElectricalConversionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCompliesToHreLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedConversionNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid holding every field; the check boxes sit in column 0, the editors in column 2 and
        /// the unit labels in column 3.
        /// </summary>
        private DoubleBufferedTableLayoutPanel tblChp;
        private Infragistics.Win.Misc.UltraLabel lblYearOfBuild;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private SelectOnTabNumericEditor uneYearOfBuild;
        private Infragistics.Win.Misc.UltraLabel lblThermalConversionNumber;
        private Infragistics.Win.Misc.UltraLabel lblElectricalPower;
        private Infragistics.Win.Misc.UltraLabel lblElectricalConversionNumber;
        private SelectOnTabNumericEditor uneElectricalPower;
        private Infragistics.Win.Misc.UltraLabel lblElectricalPowerUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompliesToHreLabel;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedConversionNumbers;
        private SelectOnTabNumericEditor uneThermalConversionNumber;
        private SelectOnTabNumericEditor uneElectricalConversionNumber;
        private Infragistics.Win.Misc.UltraLabel lblElectricalConversionNumberUnit;
        private Infragistics.Win.Misc.UltraLabel lblThermalConversionNumberUnit;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
