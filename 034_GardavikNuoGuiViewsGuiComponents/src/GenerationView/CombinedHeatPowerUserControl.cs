/*
 * A panel of combined heat and power inputs, bound to whatever item is current in the binding
 * source it receives. It declares three maps keyed by that source, all using the same six data
 * property names: control-to-property bindings, controls that appear and disappear together per
 * property, and controls to highlight per property. It also lists the group box whose visibility
 * the base class manages. EndInitView is the expected entry point after construction: it fills all
 * the maps, then runs the binding, visibility and highlight passes inside one layout suspension.
 * UpdateAll hides the whole group box unless the current item's generator data has combined heat
 * power.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public class CombinedHeatPowerUserControl : BindingUserControl, ICombinedHeatPowerView
    {
        /// <summary>
        /// Shared key of all three property maps; UpdateAll casts its Current item to ChpData, so
        /// it must hold ChpData items.
        /// </summary>
        private readonly BindingSource _bsChp;

        private IContainer components;
        private HelpProvider helpProvider1;
        private TableLayoutPanelExtended tblChp;
        private UltraLabel lblThermalConversionNumber;
        private UltraLabel lblElectricalConversionNumber;
        private SelectOnTabNumericEditor uneYearOfBuild;
        private SelectOnTabNumericEditor uneElectricalPower;
        private UltraLabel lblElectricalPowerUnit;
        private SelectOnTabNumericEditor uneThermalConversionNumber;
        private SelectOnTabNumericEditor uneElectricalConversionNumber;
        private UltraLabel lblElectricalConversionNumberUnit;
        private UltraLabel lblThermalConversionNumberUnit;
        private UltraCheckEditor chkCompliesToHreLabel;
        private UltraLabel lblYearOfBuild;
        private UltraLabel lblElectricalPower;
        private UltraCheckEditor chkHasUserDefinedConversionNumbers;
        private UltraExpandableGroupBox egbCombinedHeatPower;
        private UltraExpandableGroupBoxPanel egbpCombinedHeatPower;

        /// <summary>
        /// InitializeComponent runs before anything else so every control field exists before the
        /// maps reference them. The presenter is not created in design mode, so the designer can
        /// open the control without one.
        /// </summary>
        public CombinedHeatPowerUserControl(BindingSource bsChp, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            InitializeComponent();

            _bsChp = bsChp;

            if (!Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                Presenter = new CombinedHeatPowerPresenter(this);
            }
        }

        /// <summary>
        /// The Compose calls must come first because the Perform calls and UpdateAll read the
        /// containers they fill. Suspending layout around all passes lets the many visibility
        /// changes cause a single relayout.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            OverallSuspendLayout();

            PerformBindingControlContainer();
            UpdateAll();
            PerformHighlightComponentControlContainer();

            OverallResumeLayout();
        }

        /// <summary>
        /// Editors bind through their Value property and check boxes through Checked. Each property
        /// name here must also appear in the visibility and highlight maps, so adding a field means
        /// adding it in all three places.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsChp, new List<BindingControlSet>
                    {
                        new BindingControlSet(uneYearOfBuild, PropertyNameValue, "YearOfBuild"),
                        new BindingControlSet(uneElectricalConversionNumber, PropertyNameValue, "ElectricalConversionNumber"),
                        new BindingControlSet(uneElectricalPower, PropertyNameValue, "ElectricalPower"),
                        new BindingControlSet(chkHasUserDefinedConversionNumbers, PropertyNameChecked, "HasUserDefinedConversionNumbers"),
                        new BindingControlSet(uneThermalConversionNumber, PropertyNameValue, "ThermalConversionNumber"),
                        new BindingControlSet(chkCompliesToHreLabel, PropertyNameChecked, "CompliesToHreLabel")
                    }
                }
            };
        }

        /// <summary>
        /// For each property, the caption label, the editor and any unit label are grouped so they
        /// are shown or hidden as one unit.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsChp, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("YearOfBuild", new List<Control> { lblYearOfBuild, uneYearOfBuild }),
                        new ComponentControlSet("ElectricalConversionNumber", new List<Control> { lblElectricalConversionNumber, uneElectricalConversionNumber, lblElectricalConversionNumberUnit }),
                        new ComponentControlSet("ElectricalPower", new List<Control> { lblElectricalPower, uneElectricalPower, lblElectricalPowerUnit }),
                        new ComponentControlSet("HasUserDefinedConversionNumbers", new List<Control> { chkHasUserDefinedConversionNumbers }),
                        new ComponentControlSet("ThermalConversionNumber", new List<Control> { lblThermalConversionNumber, uneThermalConversionNumber, lblThermalConversionNumberUnit }),
                        new ComponentControlSet("CompliesToHreLabel", new List<Control> { chkCompliesToHreLabel })
                    }
                }
            };
        }

        /// <summary>
        /// Listed separately from the per-property controls because UpdateAll hides it directly
        /// when combined heat power is absent.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control> { egbCombinedHeatPower };
        }

        /// <summary>
        /// For editors only the caption and unit labels are highlighted, not the editor itself.
        /// Check boxes carry their own text, so each one is its own highlight target.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsChp, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("YearOfBuild", new List<Control> { lblYearOfBuild }),
                        new ComponentControlSet("ElectricalConversionNumber", new List<Control> { lblElectricalConversionNumber, lblElectricalConversionNumberUnit }),
                        new ComponentControlSet("ElectricalPower", new List<Control> { lblElectricalPower, lblElectricalPowerUnit }),
                        new ComponentControlSet("HasUserDefinedConversionNumbers", new List<Control> { chkHasUserDefinedConversionNumbers }),
                        new ComponentControlSet("ThermalConversionNumber", new List<Control> { lblThermalConversionNumber, lblThermalConversionNumberUnit }),
                        new ComponentControlSet("CompliesToHreLabel", new List<Control> { chkCompliesToHreLabel })
                    }
                }
            };
        }

        /// <summary>
        /// If the binding source is empty, Current is null and the group box is hidden. The same
        /// happens when HasCombinedHeatPower is false. The per-property visibility pass is skipped
        /// in both cases, and only a qualifying item reaches the two Perform calls.
        /// </summary>
        public override void UpdateAll()
        {
            var model = (ChpData)_bsChp.Current;
            if (model != null && model.GeneratorData.HasCombinedHeatPower)
            {
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
                return;
            }

            egbCombinedHeatPower.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Generated layout with text and help taken from resources. Input ranges are enforced by
        /// the editors: build year is a four-digit value from 1900 to 2100, electrical power is a
        /// double from 0 to 999.999, and both conversion numbers are doubles from 0 to 1 with three
        /// decimals. The grid puts the compliance check box in row 0, year and power in rows 1 and
        /// 2, the user-defined check box in row 3 spanning three columns, and the thermal and
        /// electrical numbers in rows 4 and 5, with their units in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(CombinedHeatPowerUserControl));
            helpProvider1 = new HelpProvider();
            tblChp = new TableLayoutPanelExtended();
            lblThermalConversionNumber = new UltraLabel();
            lblElectricalConversionNumber = new UltraLabel();
            uneYearOfBuild = new SelectOnTabNumericEditor();
            uneElectricalPower = new SelectOnTabNumericEditor();
            lblElectricalPowerUnit = new UltraLabel();
            uneThermalConversionNumber = new SelectOnTabNumericEditor();
            uneElectricalConversionNumber = new SelectOnTabNumericEditor();
            lblElectricalConversionNumberUnit = new UltraLabel();
            lblThermalConversionNumberUnit = new UltraLabel();
            chkCompliesToHreLabel = new UltraCheckEditor();
            lblYearOfBuild = new UltraLabel();
            lblElectricalPower = new UltraLabel();
            chkHasUserDefinedConversionNumbers = new UltraCheckEditor();
            egbCombinedHeatPower = new UltraExpandableGroupBox();
            egbpCombinedHeatPower = new UltraExpandableGroupBoxPanel();
            tblChp.SuspendLayout();
            ((ISupportInitialize)uneYearOfBuild).BeginInit();
            ((ISupportInitialize)uneElectricalPower).BeginInit();
            ((ISupportInitialize)uneThermalConversionNumber).BeginInit();
            ((ISupportInitialize)uneElectricalConversionNumber).BeginInit();
            ((ISupportInitialize)chkCompliesToHreLabel).BeginInit();
            ((ISupportInitialize)chkHasUserDefinedConversionNumbers).BeginInit();
            ((ISupportInitialize)egbCombinedHeatPower).BeginInit();
            egbCombinedHeatPower.SuspendLayout();
            egbpCombinedHeatPower.SuspendLayout();
            SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // tblChp
            // 
            resources.ApplyResources(tblChp, "tblChp");
            tblChp.BackColor = Color.Transparent;
            tblChp.Controls.Add(lblThermalConversionNumber, 1, 4);
            tblChp.Controls.Add(lblElectricalConversionNumber, 1, 5);
            tblChp.Controls.Add(uneYearOfBuild, 2, 1);
            tblChp.Controls.Add(uneElectricalPower, 2, 2);
            tblChp.Controls.Add(lblElectricalPowerUnit, 3, 2);
            tblChp.Controls.Add(uneThermalConversionNumber, 2, 4);
            tblChp.Controls.Add(uneElectricalConversionNumber, 2, 5);
            tblChp.Controls.Add(lblElectricalConversionNumberUnit, 3, 5);
            tblChp.Controls.Add(lblThermalConversionNumberUnit, 3, 4);
            tblChp.Controls.Add(chkCompliesToHreLabel, 0, 0);
            tblChp.Controls.Add(lblYearOfBuild, 0, 1);
            tblChp.Controls.Add(lblElectricalPower, 0, 2);
            tblChp.Controls.Add(chkHasUserDefinedConversionNumbers, 0, 3);
            tblChp.Name = "tblChp";
            helpProvider1.SetShowHelp(tblChp, (bool)resources.GetObject("tblChp.ShowHelp"));
            // 
            // lblThermalConversionNumber
            // 
            resources.ApplyResources(lblThermalConversionNumber, "lblThermalConversionNumber");
            lblThermalConversionNumber.Name = "lblThermalConversionNumber";
            helpProvider1.SetShowHelp(lblThermalConversionNumber, (bool)resources.GetObject("lblThermalConversionNumber.ShowHelp"));
            // 
            // lblElectricalConversionNumber
            // 
            resources.ApplyResources(lblElectricalConversionNumber, "lblElectricalConversionNumber");
            lblElectricalConversionNumber.Name = "lblElectricalConversionNumber";
            helpProvider1.SetShowHelp(lblElectricalConversionNumber, (bool)resources.GetObject("lblElectricalConversionNumber.ShowHelp"));
            // 
            // uneYearOfBuild
            // 
            tblChp.SetColumnSpan(uneYearOfBuild, 2);
            helpProvider1.SetHelpKeyword(uneYearOfBuild, resources.GetString("uneYearOfBuild.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneYearOfBuild, (HelpNavigator)resources.GetObject("uneYearOfBuild.HelpNavigator"));
            resources.ApplyResources(uneYearOfBuild, "uneYearOfBuild");
            uneYearOfBuild.MaskInput = "nnnn";
            uneYearOfBuild.MaxValue = 2100;
            uneYearOfBuild.MinValue = 1900;
            uneYearOfBuild.Name = "uneYearOfBuild";
            uneYearOfBuild.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneYearOfBuild, (bool)resources.GetObject("uneYearOfBuild.ShowHelp"));
            uneYearOfBuild.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            // 
            // uneElectricalPower
            // 
            helpProvider1.SetHelpKeyword(uneElectricalPower, resources.GetString("uneElectricalPower.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneElectricalPower, (HelpNavigator)resources.GetObject("uneElectricalPower.HelpNavigator"));
            resources.ApplyResources(uneElectricalPower, "uneElectricalPower");
            uneElectricalPower.MaskInput = "nnn.nnn";
            uneElectricalPower.MaxValue = 999.999;
            uneElectricalPower.MinValue = 0;
            uneElectricalPower.Name = "uneElectricalPower";
            uneElectricalPower.NumericType = NumericType.Double;
            uneElectricalPower.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneElectricalPower, (bool)resources.GetObject("uneElectricalPower.ShowHelp"));
            // 
            // lblElectricalPowerUnit
            // 
            resources.ApplyResources(lblElectricalPowerUnit, "lblElectricalPowerUnit");
            lblElectricalPowerUnit.Name = "lblElectricalPowerUnit";
            helpProvider1.SetShowHelp(lblElectricalPowerUnit, (bool)resources.GetObject("lblElectricalPowerUnit.ShowHelp"));
            // 
            // uneThermalConversionNumber
            // 
            helpProvider1.SetHelpKeyword(uneThermalConversionNumber, resources.GetString("uneThermalConversionNumber.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneThermalConversionNumber, (HelpNavigator)resources.GetObject("uneThermalConversionNumber.HelpNavigator"));
            resources.ApplyResources(uneThermalConversionNumber, "uneThermalConversionNumber");
            uneThermalConversionNumber.MaskInput = "n.nnn";
            uneThermalConversionNumber.MaxValue = 1;
            uneThermalConversionNumber.MinValue = 0;
            uneThermalConversionNumber.Name = "uneThermalConversionNumber";
            uneThermalConversionNumber.NumericType = NumericType.Double;
            uneThermalConversionNumber.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneThermalConversionNumber, (bool)resources.GetObject("uneThermalConversionNumber.ShowHelp"));
            // 
            // uneElectricalConversionNumber
            // 
            helpProvider1.SetHelpKeyword(uneElectricalConversionNumber, resources.GetString("uneElectricalConversionNumber.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneElectricalConversionNumber, (HelpNavigator)resources.GetObject("uneElectricalConversionNumber.HelpNavigator"));
            resources.ApplyResources(uneElectricalConversionNumber, "uneElectricalConversionNumber");
            uneElectricalConversionNumber.MaskInput = "n.nnn";
            uneElectricalConversionNumber.MaxValue = 1;
            uneElectricalConversionNumber.MinValue = 0;
            uneElectricalConversionNumber.Name = "uneElectricalConversionNumber";
            uneElectricalConversionNumber.NumericType = NumericType.Double;
            uneElectricalConversionNumber.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneElectricalConversionNumber, (bool)resources.GetObject("uneElectricalConversionNumber.ShowHelp"));
            // 
            // lblElectricalConversionNumberUnit
            // 
            resources.ApplyResources(lblElectricalConversionNumberUnit, "lblElectricalConversionNumberUnit");
            lblElectricalConversionNumberUnit.Name = "lblElectricalConversionNumberUnit";
            helpProvider1.SetShowHelp(lblElectricalConversionNumberUnit, (bool)resources.GetObject("lblElectricalConversionNumberUnit.ShowHelp"));
            // 
            // lblThermalConversionNumberUnit
            // 
            resources.ApplyResources(lblThermalConversionNumberUnit, "lblThermalConversionNumberUnit");
            lblThermalConversionNumberUnit.Name = "lblThermalConversionNumberUnit";
            helpProvider1.SetShowHelp(lblThermalConversionNumberUnit, (bool)resources.GetObject("lblThermalConversionNumberUnit.ShowHelp"));
            // 
            // chkCompliesToHreLabel
            // 
            resources.ApplyResources(chkCompliesToHreLabel, "chkCompliesToHreLabel");
            tblChp.SetColumnSpan(chkCompliesToHreLabel, 2);
            helpProvider1.SetHelpKeyword(chkCompliesToHreLabel, resources.GetString("chkCompliesToHreLabel.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkCompliesToHreLabel, (HelpNavigator)resources.GetObject("chkCompliesToHreLabel.HelpNavigator"));
            chkCompliesToHreLabel.Name = "chkCompliesToHreLabel";
            helpProvider1.SetShowHelp(chkCompliesToHreLabel, (bool)resources.GetObject("chkCompliesToHreLabel.ShowHelp"));
            // 
            // lblYearOfBuild
            // 
            resources.ApplyResources(lblYearOfBuild, "lblYearOfBuild");
            tblChp.SetColumnSpan(lblYearOfBuild, 2);
            lblYearOfBuild.Name = "lblYearOfBuild";
            helpProvider1.SetShowHelp(lblYearOfBuild, (bool)resources.GetObject("lblYearOfBuild.ShowHelp"));
            // 
            // lblElectricalPower
            // 
            resources.ApplyResources(lblElectricalPower, "lblElectricalPower");
            tblChp.SetColumnSpan(lblElectricalPower, 2);
            lblElectricalPower.Name = "lblElectricalPower";
            helpProvider1.SetShowHelp(lblElectricalPower, (bool)resources.GetObject("lblElectricalPower.ShowHelp"));
            // 
            // chkHasUserDefinedConversionNumbers
            // 
            resources.ApplyResources(chkHasUserDefinedConversionNumbers, "chkHasUserDefinedConversionNumbers");
            tblChp.SetColumnSpan(chkHasUserDefinedConversionNumbers, 3);
            helpProvider1.SetHelpKeyword(chkHasUserDefinedConversionNumbers, resources.GetString("chkHasUserDefinedConversionNumbers.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkHasUserDefinedConversionNumbers, (HelpNavigator)resources.GetObject("chkHasUserDefinedConversionNumbers.HelpNavigator"));
            chkHasUserDefinedConversionNumbers.Name = "chkHasUserDefinedConversionNumbers";
            helpProvider1.SetShowHelp(chkHasUserDefinedConversionNumbers, (bool)resources.GetObject("chkHasUserDefinedConversionNumbers.ShowHelp"));
            // 
            // egbCombinedHeatPower
            // 
            egbCombinedHeatPower.Controls.Add(egbpCombinedHeatPower);
            egbCombinedHeatPower.ExpandedSize = new Size(525, 182);
            egbCombinedHeatPower.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbCombinedHeatPower, "egbCombinedHeatPower");
            egbCombinedHeatPower.Name = "egbCombinedHeatPower";
            egbCombinedHeatPower.ShowFocus = false;
            helpProvider1.SetShowHelp(egbCombinedHeatPower, (bool)resources.GetObject("egbCombinedHeatPower.ShowHelp"));
            egbCombinedHeatPower.TabStop = false;
            // 
            // egbpCombinedHeatPower
            // 
            resources.ApplyResources(egbpCombinedHeatPower, "egbpCombinedHeatPower");
            egbpCombinedHeatPower.Controls.Add(tblChp);
            egbpCombinedHeatPower.Name = "egbpCombinedHeatPower";
            helpProvider1.SetShowHelp(egbpCombinedHeatPower, (bool)resources.GetObject("egbpCombinedHeatPower.ShowHelp"));
            // 
            // CombinedHeatPowerUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(egbCombinedHeatPower);
            Name = "CombinedHeatPowerUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            tblChp.ResumeLayout(false);
            tblChp.PerformLayout();
            ((ISupportInitialize)uneYearOfBuild).EndInit();
            ((ISupportInitialize)uneElectricalPower).EndInit();
            ((ISupportInitialize)uneThermalConversionNumber).EndInit();
            ((ISupportInitialize)uneElectricalConversionNumber).EndInit();
            ((ISupportInitialize)chkCompliesToHreLabel).EndInit();
            ((ISupportInitialize)chkHasUserDefinedConversionNumbers).EndInit();
            ((ISupportInitialize)egbCombinedHeatPower).EndInit();
            egbCombinedHeatPower.ResumeLayout(false);
            egbCombinedHeatPower.PerformLayout();
            egbpCombinedHeatPower.ResumeLayout(false);
            egbpCombinedHeatPower.PerformLayout();
            ResumeLayout(false);
        }
    }
}
