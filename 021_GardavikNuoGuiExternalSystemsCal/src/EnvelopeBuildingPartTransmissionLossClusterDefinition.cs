using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Definition for envelope building part transmission loss cluster.
  /// </summary>
  [Visible(false)]
  public class EnvelopeBuildingPartTransmissionLossClusterDefinition : ClusterDefinitionBase
  {
    /// <inheritdoc />
    public override Guid TypeId { get; } = new Guid("96FE4FC0-327E-4B68-B0DB-8C7AAF72ABD6");

    /// <summary>
    /// Constructor for envelope building part transmission loss cluster definition.
    /// </summary>
    /// <param name="module">Heat loss calculation module</param>
    public EnvelopeBuildingPartTransmissionLossClusterDefinition([NotNull] ModuleBase module)
    {
      // The module is checked here because the lambdas below capture it and use it again when the
      // detail rows are resolved.
      if (module == null)
      {
        throw new ArgumentNullException(nameof(module));
      }

      // Cluster layer with the building part details table followed by the totals table
      var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
      // A horizontal layer places the detail table and the totals table side by side, in the order
      // they are added.
      ClusterItem = clusterLayer;

      // Envelope building part part detail table 
      var euBuildingPartDefinition = module.GetOrCreateTableDefinition(() => new EnvelopeBuildingPartPartTransmissionLossTableDefinition(module,
        dataContainerContext =>
        {
          // The rows are the part groups of the current envelope building part, matched by group
          // definition TypeId and by the owning ObjectId parsed from each group's Tag. This query
          // runs each time the rows are requested.
          var envelopeBuildingPartGroup = dataContainerContext.GetLastDataContainer<GroupBase>();
          var envelopeBuildingPartPartGroupDefinition = module.GetOrCreateGroupDefinition<EnvelopeBuildingPartPartGroupDefinition>();
          return module.Host.Groups.Where(x => x.GroupDefinitionId == envelopeBuildingPartPartGroupDefinition.TypeId)
                       .Where(x => EnvelopeBuildingPartPartGroupDefinition.ParseTag(x.Tag) == envelopeBuildingPartGroup.ObjectId);
        }));
      clusterLayer.Items.Add(new ClusterContent(euBuildingPartDefinition));

      // This totals definition is built directly each time the cluster is constructed, not through
      // GetOrCreateTableDefinition, so it is not shared through the module.
      var euBuildingPartTotalDefinition = new EnvelopeBuildingPartTotalTransmissionLossTableDefinition(module);
      clusterLayer.Items.Add(new ClusterContent(euBuildingPartTotalDefinition));
    }
    
    /// <inheritdoc />
    public override string Caption => Resources.EnvelopeBuildingPartTransmissionLossCaption;
  }
}
