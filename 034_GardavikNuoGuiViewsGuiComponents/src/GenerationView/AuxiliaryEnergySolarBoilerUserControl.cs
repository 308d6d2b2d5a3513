/*
 * Binds a supplied BindingSource to the solar boiler auxiliary energy controls built in the
 * designer part, and decides which of them are shown and highlighted. The constructor keeps the
 * source and creates the presenter outside design mode. EndInitView then fills four lookup
 * containers (bindings, per-property visibility, group-box visibility, highlighting) and applies
 * them in one layout pass. UpdateAll reads the current AuxiliaryEnergySolarBoiler and either
 * applies the visibility containers or hides the whole expandable group box.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class AuxiliaryEnergySolarBoilerUserControl : BindingUserControl, IAuxiliaryEnergySolarBoilerView
    {
 		#region fields & properties

        /// <summary>
        /// The same BindingSource instance passed to the constructor, used as the key of every
        /// container below; it is readonly, so it is set only once.
        /// </summary>
        private readonly BindingSource _bsAuxiliaryEnergySolarBoiler;

		#endregion

		#region constructor

        /// <summary>
        /// The base constructor receives the input mode before InitializeComponent runs.
        /// </summary>
        public AuxiliaryEnergySolarBoilerUserControl(BindingSource bsAuxiliaryEnergySolarBoiler, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The field must be set before EndInitView, because every Compose method uses it as a
            // dictionary key.
            _bsAuxiliaryEnergySolarBoiler = bsAuxiliaryEnergySolarBoiler;
            // In design mode no presenter is created, so the designer can build the control
            // without presenter logic running.
            if (!OperationInfoBase.IsInDesignMode)
            {
                Presenter = new AuxiliaryEnergySolarBoilerPresenter(this);

            }
        }


		#endregion

        #region IView Members

        /// <summary>
        /// Composing has to finish before any Perform call, since the Perform methods work from the
        /// containers built here.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            // Layout is suspended so the binding, visibility and highlight changes below are laid
            // out together when OverallResumeLayout runs.
            OverallSuspendLayout();

            PerformBindingControlContainer();
            // UpdateAll runs after the bindings are applied, so it sees the bound Current object
            // when choosing visibility.
            UpdateAll();
            // Highlighting is applied last, after UpdateAll has decided which controls are shown.
            PerformHighlightComponentControlContainer();

            OverallResumeLayout();
        }

        #endregion

        #region methods

        /// <summary>
        /// Each entry pairs a control with the control property to bind and the
        /// AuxiliaryEnergySolarBoiler property it reflects.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // Combos and numeric editors bind through Value, check editors through Checked. Both
            // combos hold the items false and true, so their Value is a bool. The numeric editors
            // take integers from 0 to 99999, except uneAuxiliaryEnergyFrostProtection, which takes
            // 0 to 9999.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>()
            {
                {
                    _bsAuxiliaryEnergySolarBoiler, new List<BindingControlSet>()
                    {
                        new BindingControlSet(cmbAuxiliaryEnergyCalculationBasedOnFlatRate, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCalculationBasedOnFlatRate)),
                        new BindingControlSet(chkHasCollectorPump, PropertyNameChecked, nameof(AuxiliaryEnergySolarBoiler.HasCollectorPump)),
                        new BindingControlSet(cmbCalculationValueCollectorPumpBasedOnFlatRate, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.CalculationValueCollectorPumpBasedOnFlatRate)),
                        new BindingControlSet(uneCollectorPumpPower, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.CollectorPumpPower)),
                        new BindingControlSet(uneCollectorPumpControlPower, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.CollectorPumpControlPower)),
                        new BindingControlSet(uneAuxiliaryEnergyCollectorPump, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCollectorPump)),
                        new BindingControlSet(chkHasFrostProtection, PropertyNameChecked, nameof(AuxiliaryEnergySolarBoiler.HasFrostProtection)),
                        new BindingControlSet(uneAuxiliaryEnergyFrostProtection, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyFrostProtection)),
                        new BindingControlSet(uneFrostProtectionPower, PropertyNameValue, nameof(AuxiliaryEnergySolarBoiler.FrostProtectionPower))
                    }
                }
            };
        }

        /// <summary>
        /// Groups controls per domain property so that a label, its editor and its unit label are
        /// shown or hidden as one unit.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // For example, the CollectorPumpPower entry lists three controls:
            // lblCollectorPumpPower, uneCollectorPumpPower and lblCollectorPumpPowerUnit.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>()
            {
                {
                    _bsAuxiliaryEnergySolarBoiler, new List<ComponentControlSet>()
                    {
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCalculationBasedOnFlatRate), new List<Control>()
                            {lblAuxiliaryEnergyCalculationBasedOnFlatRate, cmbAuxiliaryEnergyCalculationBasedOnFlatRate}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.HasCollectorPump), new List<Control>()
                            {chkHasCollectorPump}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CalculationValueCollectorPumpBasedOnFlatRate), new List<Control>()
                            {lblCalculationValueCollectorPumpBasedOnFlatRate, cmbCalculationValueCollectorPumpBasedOnFlatRate}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CollectorPumpPower), new List<Control>()
                            {lblCollectorPumpPower, uneCollectorPumpPower, lblCollectorPumpPowerUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CollectorPumpControlPower), new List<Control>()
                            {lblCollectorPumpControlPower, uneCollectorPumpControlPower, lblCollectorPumpControlPowerUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCollectorPump), new List<Control>()
                            {lblAuxiliaryEnergyCollectorPump, uneAuxiliaryEnergyCollectorPump, lblAuxiliaryEnergyCollectorPumpUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.HasFrostProtection), new List<Control>()
                            {chkHasFrostProtection}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyFrostProtection), new List<Control>()
                            {lblAuxiliaryEnergyFrostProtection, uneAuxiliaryEnergyFrostProtection, lblAuxiliaryEnergyFrostProtectionUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.FrostProtectionPower), new List<Control>()
                            {lblFrostProtectionPower, uneFrostProtectionPower, lblFrostProtectionPowerUnit}),
                    }
                }
            };
        }

        /// <summary>
        /// Only the outer expandable group box is listed, so group-level visibility covers every
        /// control placed inside it.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>() { egbAuxiliaryEnergySolarBoiler };
        }

        /// <summary>
        /// Highlight sets include the labels, unit labels and check editors but not the combos or
        /// numeric editors.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // For example, CollectorPumpPower has three controls in the visibility set but only
            // two here: lblCollectorPumpPower and lblCollectorPumpPowerUnit.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>()
            {
                {
                    _bsAuxiliaryEnergySolarBoiler, new List<ComponentControlSet>()
                    {
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCalculationBasedOnFlatRate), new List<Control>()
                            {lblAuxiliaryEnergyCalculationBasedOnFlatRate}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.HasCollectorPump), new List<Control>()
                            {chkHasCollectorPump}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CalculationValueCollectorPumpBasedOnFlatRate), new List<Control>()
                            {lblCalculationValueCollectorPumpBasedOnFlatRate}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CollectorPumpPower), new List<Control>()
                            {lblCollectorPumpPower, lblCollectorPumpPowerUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.CollectorPumpControlPower), new List<Control>()
                            {lblCollectorPumpControlPower, lblCollectorPumpControlPowerUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyCollectorPump), new List<Control>()
                            {lblAuxiliaryEnergyCollectorPump, lblAuxiliaryEnergyCollectorPumpUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.HasFrostProtection), new List<Control>()
                            {chkHasFrostProtection}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.AuxiliaryEnergyFrostProtection), new List<Control>()
                            {lblAuxiliaryEnergyFrostProtection, lblAuxiliaryEnergyFrostProtectionUnit}),
                        new ComponentControlSet(nameof(AuxiliaryEnergySolarBoiler.FrostProtectionPower), new List<Control>()
                            {lblFrostProtectionPower, lblFrostProtectionPowerUnit}),
                    }
                }
            };
        }

        /// <summary>
        /// Hides the group box when there is no current object, or when the solar energy system
        /// data is not relevant for the licensed and active modules.
        /// </summary>
        public override void UpdateAll()
        {
            // A direct cast, so a Current of any other type throws InvalidCastException; a null
            // Current stays null and goes to the else branch.
            var auxiliaryEnergySolarBoiler = (AuxiliaryEnergySolarBoiler)_bsAuxiliaryEnergySolarBoiler.Current;
            // The null test comes first, and && stops there, so SolarBoiler is never read from a
            // null object.
            if (auxiliaryEnergySolarBoiler != null && auxiliaryEnergySolarBoiler.SolarBoiler.GeneratorData.SolarEnergySystemDataIsRelevant(LicensedAndActiveModules))
            {
                // Property-level visibility is applied before group-level visibility.
                PerformVisibilityComponentControlContainer();
                // This method sets Visible to false only in the else branch; bringing the group
                // box back is left to this call.
                PerformVisibilityGroupBoxControlContainer();
            }
            else // Decide that the component is irrelevant.
                egbAuxiliaryEnergySolarBoiler.Visible = 
                    false; 
        }
        #endregion
    }
}
