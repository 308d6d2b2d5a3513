/*
 * Hosts the project-settings form. The constructor builds the controls and, outside design mode,
 * creates a ProjectSettingsViewPresenter from services it resolves. Init fills the three combos
 * from localized enums, removes Method2012 from the calculation-method list, and lays out the
 * binding tree of checkboxes and combos under their group boxes; only then does it attach the
 * change handlers. Three control events are forwarded as view events, and two yes/no/cancel
 * questions are exposed for the presenter. DeInit detaches the handlers before the base teardown.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ProjectView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.GuiComponents.ProjectView
{
    public partial class ProjectSettingsUserControl : ViewComponentBase, IProjectSettingsView
    {
        /// <summary>
        /// This constructor does not call InitializeComponent and creates no presenter, so every
        /// control field stays null.
        /// </summary>
        public ProjectSettingsUserControl()
            : base() { }

        public ProjectSettingsUserControl(ComponentInputModeType inputMode)
            : base(inputMode)
        {
            InitializeComponent();

            // In design mode the service container is not used and ViewPresenter stays unset.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var db = ServiceLocator.Container.Resolve<IProjectManager>();
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();

                // The presenter gets this view and the four services resolved just above.
                ViewPresenter = new ProjectSettingsViewPresenter(this, db, eventAggregator, pluginModuleInfoContainer, licenseProvider);
            }
        }

        /// <summary>
        /// All three events are raised with this control as sender and EventArgs.Empty, so
        /// subscribers must read the new value from the view rather than from the event.
        /// </summary>
        public event EventHandler HasFlushVentilationChanged;
        public event EventHandler HeatLossCalculationMethodChanged;
        public event EventHandler EnableFlexibleReportsChanged;

        #region Implementation of IProjectSettingsView

        /// <summary>
        /// Returns the user's Yes, No or Cancel; No is preselected.
        /// </summary>
        public DialogResult AskForResetOldGraphicalInput()
        {
            return Ask(ProjectSettingsUserControlResources.DoYouWantToRestoreTheOldGraphicalInput);
        }

        public DialogResult AskForTranslateGraphicalToTextualInput()
        {
            return Ask(ProjectSettingsUserControlResources.DoYouWantToTranslateTheGraphicalInputToTextualInput);
        }

        #endregion

        /// <summary>
        /// The order matters: the combos are filled and bound before any handler is attached. Any
        /// value change made during that setup is therefore not forwarded. Calling Init twice
        /// without DeInit subscribes each handler twice, and each event then fires twice.
        /// </summary>
        public override void Init()
        {
            base.Init();
            InitializeControls();
            SetBindings();
            chkHasFlushVentilation.CheckedValueChanged += ChkHasFlushVentilationOnCheckedValueChanged;
            cmbHeatLossCalculationMethod.SelectionChangeCommitted += CmbHeatLossCalculationMethodSelectionChangeCommitted;
            chkEnableFlexibleReports.CheckedValueChanged += ChkEnableFlexibleReportsOnCheckedValueChanged;
        }

        /// <summary>
        /// This reverses Init, detaching the handlers before base.DeInit runs.
        /// </summary>
        public override void DeInit()
        {
            chkHasFlushVentilation.CheckedValueChanged -= ChkHasFlushVentilationOnCheckedValueChanged;
            cmbHeatLossCalculationMethod.SelectionChangeCommitted -= CmbHeatLossCalculationMethodSelectionChangeCommitted;
            chkEnableFlexibleReports.CheckedValueChanged -= ChkEnableFlexibleReportsOnCheckedValueChanged;
            base.DeInit();
        }

        #region Bindings
        private void InitializeControls()
        {
            Title = ProjectSettingsUserControlResources.ProjectSettings;
            cmbHeatLossCalculationMethod.BindLocalizedEnum(typeof(HeatLossCalculationMethod));
            cmbHeatLossCalculationDetail.BindLocalizedEnum(typeof(HeatLossCalculationDetail));
            cmbUValueWindowCalculationTypeHeatLoss.BindLocalizedEnum(typeof(UValueWindowCalculationType));
            // This must run after the method combo is bound, because it edits the DataSource that
            // BindLocalizedEnum assigned.
            RemoveHeatLoss2012Value();
        }

        private void RemoveHeatLoss2012Value()
        {
            void Remove(object dataSource, Enum value)
            {
                // If DataSource is not this exact list type, the cast yields null and nothing is
                // removed.
                var dataSourceList = dataSource as System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<Enum, string>>;
                // Equals on the boxed enum compares both enum type and value, so only Method2012
                // of HeatLossCalculationMethod is removed. This also removes any duplicates of it.
                dataSourceList?.RemoveAll(v => v.Key.Equals(value));
            }

            // Only the calculation-method combo is filtered; the detail and U-value combos keep
            // every enum value.
            Remove(cmbHeatLossCalculationMethod.DataSource, HeatLossCalculationMethod.Method2012);
        }

        private void SetBindings()
        {
            // Each property path is built from nameof parts, so renaming a settings property
            // breaks the build instead of the binding. For example, this one becomes
            // "HeatLossCalculationSettings.CalculationMethod".
            const string calculationMethod = nameof(ProjectSettings.HeatLossCalculationSettings) + "." + nameof(HeatLossCalculationSettings.CalculationMethod);
            const string calculationDetail = nameof(ProjectSettings.HeatLossCalculationSettings) + "." + nameof(HeatLossCalculationSettings.CalculationDetail);
            const string hasFlushVentilation = nameof(ProjectSettings.BuildingSimulationSettings) + "." + nameof(BuildingSimulationSettings.HasFlushVentilation);

            // The tree has one ControlSet per group box, with one child set per row. In heat-loss
            // rows the label ControlInfo has no path, and the path sits on the combo beside it.
            ViewControlContainer.Set = new ControlSet(
                new ControlSet(egbResultSettings,
                    new ControlSet(new ControlInfo(chkSaveResultsInProject, nameof(ProjectSettings.SaveResultsInProject))),
                    new ControlSet(new ControlInfo(chkEnableFlexibleReports, nameof(ProjectSettings.EnableFlexibleReports)))),
                new ControlSet(egbModulesSettings,
                    new ControlSet(new ControlInfo(chkBsInfiltrationVentilationIsOnRoomLevel, nameof(ProjectSettings.BuildingSimulationSettings) + "." + nameof(BuildingSimulationSettings.InfiltrationVentilationIsOnRoomLevel))),
                    new ControlSet(new ControlInfo(chkBsCalculationChecksGiwRequirements, nameof(ProjectSettings.BuildingSimulationSettings) + "." + nameof(BuildingSimulationSettings.CalculationChecksGiwRequirements))),
                    new ControlSet(new ControlInfo(chkBsUseShading, nameof(ProjectSettings.UseShading))),
                    new ControlSet(new ControlInfo(chkBsUseShadingByBuildingPartShadingStructures, nameof(ProjectSettings.UseShadingByBuildingPartShadingStructures))),
                    new ControlSet(new ControlInfo(chkBsUseShadingBySunkenWindows, nameof(ProjectSettings.UseShadingBySunkenWindows))),
                    new ControlSet(new ControlInfo(chkBsUseShadingBySurroundingShadingStructures, nameof(ProjectSettings.UseShadingBySurroundingShadingStructures))),
                    new ControlSet(new ControlInfo(chkCnUseSunThroughInternalWindows, nameof(ProjectSettings.CoolingNeedCalculationSettings) + "." + nameof(CoolingNeedCalculationSettings.UseSunThroughInternalWindows)))),
                new ControlSet(egbHeatLossCalculation,
                    new ControlSet(new ControlInfo(lblHeatLossCalculationMethod), new ControlInfo(cmbHeatLossCalculationMethod, calculationMethod)),
                    new ControlSet(new ControlInfo(lblHeatLossCalculationDetail), new ControlInfo(cmbHeatLossCalculationDetail, calculationDetail)),
                    new ControlSet(new ControlInfo(lblUValueWindowCalculationTypeHeatLoss), new ControlInfo(cmbUValueWindowCalculationTypeHeatLoss, nameof(ProjectSettings.HeatLossCalculationSettings) + "." + nameof(HeatLossCalculationSettings.UValueWindowCalculationType)))),
                new ControlSet(egbBuildingSimulationSettings,
                    new ControlSet(new ControlInfo(chkHasFlushVentilation, hasFlushVentilation)))
                );
        }

        #endregion

        /// <summary>
        /// A checkbox change is re-raised as HasFlushVentilationChanged.
        /// </summary>
        private void ChkHasFlushVentilationOnCheckedValueChanged(object sender, EventArgs e)
        {
            HasFlushVentilationChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This uses SelectionChangeCommitted rather than a value-changed event, so only a
        /// selection committed by the user is forwarded.
        /// </summary>
        private void CmbHeatLossCalculationMethodSelectionChangeCommitted(object sender, EventArgs e)
        {
            HeatLossCalculationMethodChanged?.Invoke(this, EventArgs.Empty);
        }

        private void ChkEnableFlexibleReportsOnCheckedValueChanged(object sender, EventArgs e)
        {
            EnableFlexibleReportsChanged?.Invoke(this, EventArgs.Empty);
        }

        private static DialogResult Ask(string text)
        {
            // The dialog has no icon, uses YesNoCancel buttons and makes Button2 (No) the default.
            return MessageBox.Show(text, ProjectSettingsUserControlResources.ProjectSettingsUserControl_Ask_GardavikElements, MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
        }
    }
}
