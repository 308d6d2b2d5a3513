/*
 * Holds the view given at construction and resolves the project manager and operation info from
 * the service container on every access, without caching them. Its module properties combine the
 * current project version's settings with the licensed module flags, so a calculation counts as
 * available only when the project uses it and the license includes it. Subclasses may override the
 * empty Initialize and DeInitialize hooks.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.Presenters.Library.ModelViewPresenter {
    public abstract class BasePresenter {
        #region Protected Fields

        /// <summary>
        /// Readonly and set once by the constructor; GridListPresenter casts it to IGridListView.
        /// </summary>
        protected readonly IBaseView View;

        #endregion

        #region Protected Properties

        protected ProjectManager ProjectManager {
            get {
                return ServiceLocator.Container.Resolve<ProjectManager>();
            }
        }

        protected OperationInfoBase OperationInfo {
            get {
                return ServiceLocator.Container.Resolve<OperationInfoBase>();
            }
        }

        #endregion

        #region Constructors

        protected BasePresenter( IBaseView view ) {
            View = view;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// True only when both conditions hold; for example, a license with the HeatLoss bit set
        /// but a project with heat loss turned off gives false, and so does the reverse.
        /// </summary>
        public bool HasHeatLossCalculation {
            get {
                CalculationModuleType licensedModules = ProjectManager.LicensedModules;
                ProjectSettings projectSettings = ProjectManager.CurrentProjectVersion.Settings;
                return projectSettings.ProjectUsesHeatLossCalculation && ((licensedModules & CalculationModuleType.HeatLoss) == CalculationModuleType.HeatLoss);
            }
        }

        public bool HasCoolingNeedCalculation {
            get {
                CalculationModuleType licensedModules = ProjectManager.LicensedModules;
                ProjectSettings projectSettings = ProjectManager.CurrentProjectVersion.Settings;
                return projectSettings.ProjectUsesCoolingNeedCalculation && ((licensedModules & CalculationModuleType.CoolingNeed) == CalculationModuleType.CoolingNeed);
            }
        }

        public bool HasBuildingSimulation {
            get {
                CalculationModuleType licensedModules = ProjectManager.LicensedModules;
                ProjectSettings projectSettings = ProjectManager.CurrentProjectVersion.Settings;
                return projectSettings.ProjectUsesBuildingSimulation && ((licensedModules & CalculationModuleType.BuildingSimulation) == CalculationModuleType.BuildingSimulation);
            }
        }

        public bool HasEpg {
            get {
                CalculationModuleType licensedModules = ProjectManager.LicensedModules;
                ProjectSettings projectSettings = ProjectManager.CurrentProjectVersion.Settings;
                return projectSettings.ProjectUsesEpgCalculation && ((licensedModules & CalculationModuleType.Epg) == CalculationModuleType.Epg);
            }
        }

        public CalculationModuleType UsedAndLicensedModules {
            get {
                // In central library editing no project restriction applies: int.MaxValue sets
                // every bit except the sign bit, so a bitwise test against any positive module
                // flag passes.
                if( View.ViewInputMode == ComponentInputModeType.CentralLibraryEdit ) {
                    return ( CalculationModuleType )int.MaxValue;
                }
                return ProjectManager.UsedAndLicensedModules;
            }
        }

        /// <summary>
        /// Unlike UsedAndLicensedModules, this ignores the view's input mode.
        /// </summary>
        public CalculationModuleType HighlightedAndLicensedModules {
            get {
                return ProjectManager.HighlightedAndLicensedModules;
            }
        }
        #endregion

        #region Public Methods

        public virtual void Initialize() {
        }

        public virtual void DeInitialize() {
        }

        #endregion
    }
}
