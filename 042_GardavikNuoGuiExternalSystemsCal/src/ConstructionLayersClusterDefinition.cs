/*
 * Splits one set of constructions into two listings: those for which TryGetLayers succeeds and
 * those for which it fails. The constructor wraps the supplied function twice with opposite
 * filters, so each construction passes exactly one filter, provided TryGetLayers gives the same
 * answer both times. It then puts both listings into a column-ordered ClusterLayer, which becomes
 * ClusterItem. Each listing calls the supplied function on its own.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class ConstructionLayersClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("4BDA302E-70EE-4292-853B-EF3B991E7367");
        public override string Caption => Resources.ConstructionLayersClusterCaption;

        public ConstructionLayersClusterDefinition(
            [NotNull] ModuleBase module, 
            [NotNull] Func<DataContainerContext, System.Collections.Generic.IEnumerable<ConstructionBase>> constructionsFunc)
        {
            // Both arguments are checked here because the lambdas below only capture them; a null
            // function would otherwise fail later, when a listing is evaluated.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }
            if (constructionsFunc == null)
            {
                throw new ArgumentNullException(nameof(constructionsFunc));
            }

            // Only the success of TryGetLayers matters here; the layers it outputs are discarded.
            LayeredConstructionRepeatClusterDefinition layeredClusterDefinition =
                new LayeredConstructionRepeatClusterDefinition(
                    module,
                    dataContainerContext => constructionsFunc(dataContainerContext).Where(x => x.TryGetLayers(out _)));
            // This is the exact complement of the filter above, so a construction is never listed
            // twice or dropped.
            StandardConstructionRepeatClusterDefinition standardClusterDefinition =
                new StandardConstructionRepeatClusterDefinition(
                    module,
                    dataContainerContext => constructionsFunc(dataContainerContext).Where(x => !x.TryGetLayers(out _)));

            // The layered listing is added first and so comes first.
            ClusterLayer layer = new ClusterLayer(ClusterLayerOrdering.Column);
            layer.Items.Add(new ClusterContent(layeredClusterDefinition));
            layer.Items.Add(new ClusterContent(standardClusterDefinition));
            this.ClusterItem = layer;
        }
    }
}
