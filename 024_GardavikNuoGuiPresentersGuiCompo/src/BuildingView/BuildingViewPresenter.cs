/*
 * Backs the view for a single building. The constructor binds the view to the Building type. The
 * presenter exposes the heat-loss calculation method and detail, and whether the view's building
 * is non-residential for the current variant. Every getter re-reads
 * ProjectManager.CurrentProjectVersion when called, so results follow whichever project version is
 * current.
 */
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingView
{
  public class BuildingViewPresenter
    : PresenterBase
  {
    public BuildingViewPresenter(
      IBuildingView view,
      IProjectManager projectManager,
      PluginModuleInfoContainer moduleInfoContainer,
      LicenseProvider licenseProvider,
      ModuleHostProvider moduleHostProvider)
      : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
    {
      view.SetSource(typeof(Building));
    }

    /// <summary>
    /// Casts the base view to the interface passed to the constructor, giving access to Building.
    /// </summary>
    private IBuildingView View { get { return (IBuildingView)base.View; } }

    public HeatLossCalculationMethod GetHeatLossCalculationMethod()
    {
      return HeatLossCalculationSettings.CalculationMethod;
    }

    public HeatLossCalculationDetail GetHeatLossCalculationDetail()
    {
      return HeatLossCalculationSettings.CalculationDetail;
    }

    public bool GetIsNonResidential()
    {
      // Non-residential status depends on the current variant of the project version, not only on
      // the building.
      return View.Building.IsNonResidential(ProjectVersion.CurrentVariant);
    }

    HeatLossCalculationSettings HeatLossCalculationSettings
    {
      get { return ProjectVersion.Settings.HeatLossCalculationSettings; }
    }

    private DomainModel.ProjectManagementModel.ProjectVersion ProjectVersion
    {
      get { return ProjectManager.CurrentProjectVersion; }
    }
  }
}
