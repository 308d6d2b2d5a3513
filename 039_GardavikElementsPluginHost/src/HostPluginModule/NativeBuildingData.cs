using System;
using System.Linq;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;

using Resources = Gardavik.Elements.PluginHost.Properties.Resources;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  /// <summary>
  /// Provide building data for the plug-in framework
  /// </summary>
  [Serializable]
  public class NativeBuildingData : INativeAccess
  {
    #region Construction

    #endregion // Construction

    #region Properties

    /// <summary>
    /// Non-serialized with the variant, so both are rebound by Init after deserialization.
    /// </summary>
    [NonSerialized]
    private Building _building;

    [NonSerialized]
    private Variant _variant;

    /// <summary>
    /// Gets the building requirement data.
    /// </summary>
    /// <value>The building requirement data.</value>
    [Visible(false)]
    public virtual Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData Requirements => _building.GetActualBuildingRequirements(_variant);

    /// <summary>
    /// Gets the building control data.
    /// </summary>
    /// <value>The building control data.</value>
    [Visible(false)]
    public virtual Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel.BuildingControlData Control => _building.GetActualBuildingControl(_variant);

    /// <summary>
    /// Gets the building Visit Address.
    /// </summary>
    /// <value>The Visit Address.</value>
    [Visible(false)]
    public virtual Address VisitAddress => _building.VisitAddress;

    /// <summary>
    /// Gets the building coordinates.
    /// </summary>
    /// <value>The coordinates.</value>
    [Visible(false)]
    public virtual GeoCoordinate Location => _building.Location;

    /// <summary>
    /// Gets the building length.
    /// </summary>
    /// <value>The length.</value>
    [Visible(false)]
    public virtual double Length => _building.ActualBuildingLength;

    /// <summary>
    /// Gets the building width.
    /// </summary>
    /// <value>The width.</value>
    [Visible(false)]
    public virtual double Width => _building.ActualBuildingWidth;

    /// <summary>
    /// Gets the building height.
    /// </summary>
    /// <value>The height.</value>
    [Visible(false)]
    public virtual double Height => _building.ActualBuildingHeight;

    /// <summary>
    /// Gets the building top floor height.
    /// </summary>
    /// <value>The top floor height.</value>
    [Visible(false)]
    public virtual double TopFloorHeight => _building.ActualTopFloorHeight;

    /// <summary>
    /// Gets the gross building perimeter.
    /// </summary>
    /// <value>The gross perimeter.</value>
    [Visible(false)]
    public virtual double GrossPerimeter => _building.GetActualGrossBuildingPerimeter(_variant);

    /// <summary>
    /// Gets the gross building ground area.
    /// </summary>
    /// <value>The gross ground area.</value>
    [Visible(false)]
    public virtual double GrossGroundArea => _building.GetActualGrossBuildingGroundArea(_variant);

    /// <summary>
    /// Gets the gross building volume.
    /// </summary>
    /// <value>The gross volume.</value>
    [Visible(false)]
    public virtual double GrossVolume => _building.GetActualGrossBuildingVolume(_variant);

    /// <summary>
    /// Gets the gross building usage area.
    /// </summary>
    /// <value>The gross usage area.</value>
    [Visible(false)]
    public virtual double UsageArea => _building.GetActualUsageArea(_variant);

    /// <summary>
    /// Gets the habitable space area of the building.
    /// </summary>
    /// <value>The habitable space area of the building.</value>
    [Visible(false)]
    public virtual double HabitableSpaceArea => _building.GetActualHabitableSpaceArea(_variant);

    /// <summary>
    /// Gets the  habitable space with decentralized heat recovery area of the building.
    /// </summary>
    /// <value>The  habitable space with decentralized heat recovery area.</value>
    [Visible(false)]
    public virtual double HabitableSpaceWithDecentralizedHeatRecoveryArea => _building.GetActualHabitableSpaceWithDecentralizedHeatRecoveryArea(_variant);

    /// <summary>
    /// Gets the number of floors the building has.
    /// </summary>
    /// <value>The number of floors.</value>
    [Visible(false)]
    public virtual int NumberOfFloors => _building.ActualNumberOfFloors;

    /// <summary>
    /// Gets the sign out protocol of the building.
    /// </summary>
    /// <value>The sign out protocol.</value>
    [Visible(false)]
    public virtual BuildingSignOutProtocol SignOutProtocol => _building.BuildingSignOutProtocol;

    /// <summary>
    /// Gets the data recording of the building.
    /// </summary>
    /// <value>The data recording.</value>
    [Visible(false)]
    public virtual BuildingDataRecording DataRecording => _building.BuildingDataRecording;

    /// <summary>
    /// Gets the adjacent buildings of the buildings.
    /// </summary>
    /// <returns>List of adjacent buildings.</returns>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Determination requires a calculation")]
    [Visible(false)]
    public virtual System.Collections.Generic.IEnumerable<GroupBase> GetAdjacentBuildings()
    {
      // Each adjacent building is mapped to its group container; one with no group makes
      // enumeration throw.
      return _building.GetAdjacentBuildings().Select(GetGroupBase);
    }

    #endregion //Properties

    #region Methods

    /// <summary>
    /// Initializes the data container.
    /// </summary>
    /// <param name="dataContainer">The data container.</param>
    /// <param name="dataContainerContext">The data container context.</param>
    /// <param name="variant">The variant.</param>
    public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
    {
      // The variant is refreshed on every Init, before the early return, so an already bound
      // building follows the newest variant; null falls back to the current project version's
      // variant.
      _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

      // The building is bound once; later calls only update the variant.
      if (_building != null)
        return;

      var group = dataContainer as Group;

      // Out writes into the field, so a failed lookup keeps it null and Init may be retried.
      if (group == null || !TryGetBuilding(group, out _building))
      {
        throw new ArgumentException(Resources.DataContainerIsNotBuildingGroup, "dataContainer");
      }
    }

    /// <summary>
    /// Check the building in the project using the <see cref="IBuildingGroupAccess"/>.
    /// </summary>
    /// <param name="group">The group.</param>
    /// <param name="building">The building.</param>
    /// <returns>Value that indicate whether the building was found.</returns>
    internal virtual bool TryGetBuilding(Group group, out Building building)
    {
      // Defined as null for every false path of the chain below.
      building = null;
      // Short-circuits: a missing guard, access API or building gives false without resolving
      // further.
      return ServiceLocator.Container.TryResolve<IProjectConsistencyGuard>(out var guard) &&
             guard.TryGetBuildingGroupAccess(out var api) &&
             api.TryGetBuilding(group, out building);
    }

    /// <summary>
    /// Turns a building into the module data container of its group, the form in which adjacent
    /// buildings are handed to plug-ins.
    /// </summary>
    private static GroupBase GetGroupBase(Building building)
    {
      if (!building.TryGetBuildingGroup(out var group))
        throw new InvalidOperationException("Building " + building.Name + " has no associated group");

      // The cast throws if that container is not a GroupBase.
      return (GroupBase)group.ModuleDataContainer;
    }

    #endregion // Methods
  }
}
