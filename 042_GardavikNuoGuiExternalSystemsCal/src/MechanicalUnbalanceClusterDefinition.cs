/*
 * Builds the mechanical-unbalance cluster, which shows a table of room-pair groups above an
 * explanation text, stacked in one column layer. The table is obtained through the module's
 * get-or-create call. Its selector keeps only the groups of the room-pair definition whose results
 * for the context's calculation process carry a day unbalance rate. For example, a pair with only
 * night or conditional values is excluded, even though the table has columns for those values.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class MechanicalUnbalanceClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("A22414BE-5E47-474E-9554-D09A6F0ED63E");
        public MechanicalUnbalanceClusterDefinition([NotNull] ModuleBase module)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            var tabularView = module.GetOrCreateTableDefinition<MechanicalUnbalanceTableDefinition>(() => 
                new MechanicalUnbalanceTableDefinition(module, dataContainerContext =>
                {
                    // The definition is resolved on every run of the selector, and its TypeId is
                    // the filter key.
                    var defn = module.GetOrCreateGroupDefinition<RoomPairGroupDefinition>();
                    return module.Host.Groups.Where(x =>
                    {
                        if (x.GroupDefinitionId == defn.TypeId)
                        {
                            var result = x.GetResultData<RoomPairData>(dataContainerContext.CalculationProcess);
                            // Missing result data drops the group instead of producing an empty
                            // row.
                            if (result == null) return false;
                            return result.FlowRateMechanicalUnbalanceDay.HasValue;
                        }
                        return false;
                    });
                }));
            var description = new MechanicalUnbalanceExplanationTextDefinition();
            // The table comes first and the explanation follows, in the order the items are added.
            var vSortableLayer = new ClusterLayer(ClusterLayerOrdering.Column); // create a layer that defines the data order
            vSortableLayer.Items.Add(new ClusterContent(tabularView));
            vSortableLayer.Items.Add(new ClusterContent(description));
            ClusterItem = vSortableLayer;
        }

        public override string Caption => Properties.Resources.MechanicalUnbalanceCaption;
    }
}
