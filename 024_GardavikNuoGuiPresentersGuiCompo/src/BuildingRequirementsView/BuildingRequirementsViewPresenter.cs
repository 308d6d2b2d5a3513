using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingRequirementsView
{
    /// <summary>
    /// Presenter for the building requirements of a building. It does not hold its own events or
    /// resources.
    /// </summary>
    public class BuildingRequirementsViewPresenter : PresenterTemplateBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingRequirementsViewPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="projectManager">The project manager.</param>
        /// <param name="moduleInfoContainer">The ModuleInfo Container.</param>
        /// <param name="licenseProvider">The license provider.</param>
        /// <param name="moduleHostProvider">The ModuleHost provider.</param>
        public BuildingRequirementsViewPresenter(
            IBuildingRequirementsView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
        }

        private IBuildingRequirementsView View => (IBuildingRequirementsView)base.View;

        /// <summary>
        /// Gets the Template list according to the current <see cref="IViewComponentBase.ViewInputMode"/>.
        /// </summary>
        /// <value>The global building template list.</value>
        public IAssociationCollection<BuildingRequirementsTemplate> TemplateList
        {
            get
            {
                // Project mode and central mode list different template sets.
                return PresenterHelper.GetTemplateFromInputMode(View.ViewInputMode).BuildingRequirementsTemplates;
            }
        }

        /// <summary>
        /// Sets the aspect container (the one that has aspects).
        /// </summary>
        /// <param name="aspectContainer">The AspectContainer.</param>
        /// <exception cref="ArgumentNullException"><paramref name="aspectContainer"/> is <see langword="null" />.</exception>
        public override void SetAspectContainer(DomainObject aspectContainer)
        {
            // Check if the source is legitimate.
            base.SetAspectContainer(aspectContainer);

            // Check arguments
            if (!(aspectContainer is Building building))
            {
                // Only a Building carries Requirements.
                throw new Exception("The aspect container should be of type 'Building'!");
            }

            View.SetSource(building.Requirements);
        }

        /// <summary>
        /// Returns the current active heating calculation method.
        /// </summary>
        /// <returns><see cref="HeatLossCalculationMethod"/></returns>
        public HeatLossCalculationMethod GetHeatLossCalculationMethod()
        {
            // Return default value, if we have no project.
            ProjectVersion projectVersion = ProjectManager.CurrentProjectVersion;
            // With no project open, the NEN method is used as the default, so the view can still
            // be built.
            if (projectVersion == null)
            {
                return HeatLossCalculationMethod.Method2017;
            }

            return projectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
        }
    }
}
