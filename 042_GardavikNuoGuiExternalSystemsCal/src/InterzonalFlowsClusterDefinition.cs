/*
 * Builds the interzonal-flows cluster, which shows a table of room-pair groups above a fixed
 * explanation text in a single column layer. The table comes from the module's get-or-create call.
 * Its row selector runs for each calculation context. It keeps only the host groups that belong to
 * the room-pair group definition and that have result data with an interzonal flow rate for that
 * context's calculation process.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class InterzonalFlowsClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("BA210F4B-F241-4614-999F-31A8B69CDBD1");
        public InterzonalFlowsClusterDefinition([NotNull] ModuleBase module)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));

            var tabularView = module.GetOrCreateTableDefinition<InterzonalFlowsTableDefinition>(() => 
            new InterzonalFlowsTableDefinition(module, dataContainerContext =>
            {
                // The group definition is resolved each time the selector runs, and rows are
                // matched against its TypeId. Groups of any other definition fall through and
                // return false.
                var defn = module.GetOrCreateGroupDefinition<RoomPairGroupDefinition>();
                return module.Host.Groups.Where(x =>
                {
                    if (x.GroupDefinitionId == defn.TypeId)
                    {
                        var result = x.GetResultData<RoomPairData>(dataContainerContext.CalculationProcess);
                        // A group with no result data for this calculation process is left out
                        // rather than shown as an empty row. So is one whose interzonal flow rate
                        // is null.
                        if (result == null) return false;
                        return result.FlowRateInterzonal.HasValue;
                    }
                    return false;
                });
            }));
            var description = new InterzonalFlowsExplanationTextDefinition();
            // The table is added before the explanation, and this order is the display order.
            var vSortableLayer = new ClusterLayer(ClusterLayerOrdering.Column); // create a layer that defines the data order
            vSortableLayer.Items.Add(new ClusterContent(tabularView));
            vSortableLayer.Items.Add(new ClusterContent(description));
            ClusterItem = vSortableLayer;
        }
        public override string Caption => Properties.Resources.InterzonalFlowsCaption;
    }
}
