/*
 * Builds one repeated report section for each building that buildingsFunc yields. The constructor
 * creates the building's child blocks (three value lists, a rooms cluster, an envelope building
 * parts cluster and a room results cluster) and stacks them in a row-ordered layer. Every child
 * finds the current building as the last GroupBase data container in its context. The constructor
 * then registers both this cluster and a settings definition that points back to it with the
 * module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  [Visible(false)]
  [RepeatClusterLayout(InsertPageBreak = true, InsertContainerPageBreak = true, SuppressFirstContainerPageBreak = true)]
  public class BuildingRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
  {
    public override Guid TypeId { get; } = new Guid("F837977C-05F8-4F88-8962-D8C6C64389E9"); // Increment the number by one when copy/pasting for every new version! Do NOT move this line to the derived classes!
    private readonly BuildingHeaderTextDefinition _buildingHeaderTextDefinition;
    private readonly BuildingRepeatClusterSettingsDefinition _settingsDefinition;

    public BuildingRepeatClusterDefinition([Presenters.Library.Annotations.NotNull] HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingsFunc) : base(buildingsFunc)
    {
      // The check runs before any GetOrCreate call or registration, so a null module leaves
      // nothing half-added.
      if (module is null)
        throw new ArgumentNullException(nameof(module));

      _buildingHeaderTextDefinition = new BuildingHeaderTextDefinition();

      // Each value list gets a one-element sequence holding the building currently being repeated,
      // so it shows data for that building alone.
      var buildingConditionsList = module.GetOrCreateTableDefinition(() => new BuildingConditionsValueListDefinition(module, ctx => new[] { ctx.GetLastDataContainer<GroupBase>() }));
      var requiredPowerList = module.GetOrCreateTableDefinition(() => new BuildingRequiredPowerValueListDefinition(module, ctx => new[] { ctx.GetLastDataContainer<GroupBase>() }));
      var buildingVentilationList = module.GetOrCreateTableDefinition(() => new BuildingVentilationValueListDefinition(module, ctx => new[] { ctx.GetLastDataContainer<GroupBase>() }));
      // The first function yields the single current building; the second yields its rooms that
      // pass CalculatedResolved for this module, or an empty array when there is no building.
      var roomClusters = new RoomsInBuildingClusterDefinition(module,
        ctx => new[] { GetBuilding(ctx) },
        ctx =>
          {
            var building = GetBuilding(ctx);
            // The typed range variable casts every data container to RoomBase, so enumeration
            // throws InvalidCastException if a building holds any other kind of container.
            return building == null ? Array.Empty<RoomBase>() : from RoomBase x in building.GetDataContainers() where x.CalculatedResolved((Gardavik.Plugin.Framework.ModuleBase)module) select x;
          });
      // Scans every host group and keeps those of the envelope building part definition whose
      // parsed Tag equals this building's ObjectId and which have result data for the current
      // calculation process.
      var envelopeBuildingPartsClusterDefinition = new EnvelopeBuildingPartRepeatClusterDefinition(module, ctx =>
      {
        var buildingGroup = ctx.GetLastDataContainer<GroupBase>();
        var process = ctx.CalculationProcess;
        var envelopeBuildingPartGroupDefinition = module.GetOrCreateGroupDefinition<EnvelopeBuildingPartGroupDefinition>();
        // The local function captures process, so the check uses the calculation process of the
        // context this query was built from.
        bool HasResultData(GroupBase part) => part.GetResultData<EnvelopeBuildingPartData>(process) != null;
        return from x in module.Host.Groups
          where x.GroupDefinitionId == envelopeBuildingPartGroupDefinition.TypeId && EnvelopeBuildingPartGroupDefinition.ParseTag(x.Tag) == buildingGroup.ObjectId && HasResultData(x)
          select x;
      });

      // Uses the same room filter as roomClusters, so both blocks list the same rooms.
      var roomResults = new RoomRepeatClusterDefinition2023(module, ctx =>
        {
          var building = GetBuilding(ctx);
          return building == null ? Array.Empty<RoomBase>() : from RoomBase x in building.GetDataContainers() where x.CalculatedResolved((Gardavik.Plugin.Framework.ModuleBase)module) select x;
        }
      );

      // Items appear in the order they are added below.
      var clusterLayerRepeated = new ClusterLayer(ClusterLayerOrdering.Row);
      clusterLayerRepeated.Items.Add(new ClusterContent(buildingConditionsList));
      clusterLayerRepeated.Items.Add(new ClusterContent(requiredPowerList));
      clusterLayerRepeated.Items.Add(new ClusterContent(buildingVentilationList));
      clusterLayerRepeated.Items.Add(new ClusterContent(roomClusters));
      clusterLayerRepeated.Items.Add(new ClusterContent(envelopeBuildingPartsClusterDefinition));
      clusterLayerRepeated.Items.Add(new ClusterContent(roomResults));

      this.ClusterItem = clusterLayerRepeated;
      // The cluster takes its coupling from the required power list rather than defining its own.
      this.CouplingSpecification = requiredPowerList.CouplingSpecification;

      this._settingsDefinition = new BuildingRepeatClusterSettingsDefinition(this);
      module.SettingsDefinitions.Add(this._settingsDefinition);
      module.ClusterDefinitions.Add(this);

      // Static local function shared by the room lambdas; being static, it cannot capture
      // constructor state.
      static GroupBase GetBuilding(DataContainerContext dataContainerContext) => dataContainerContext.GetLastDataContainer<GroupBase>();
    }

    public override string Caption => global::Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties.PublicResources.BuildingRepeatClusterCaption;

    public override CouplingSpecification CouplingSpecification { get; }

    /// <summary>
    /// Always succeeds and hands out the same header instance for every building.
    /// </summary>
    public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
    {
      definition = _buildingHeaderTextDefinition;
      return true;
    }

    public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;

    /// <summary>
    /// Always reports that there is no separate settings render definition.
    /// </summary>
    public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
    {
      settingsRenderDefinition = null;
      return false;
    }
  }
}
