/*
 * Builds a hidden repeat cluster coupled through the module's AhuGroupDefinition. For each
 * container produced by the supplied function, it lays out a load duration curve image and a daily
 * graph image in one column. The constructor wires the children, fixes the coupling and then
 * registers the instance in the module's ClusterDefinitions. It offers no per-container heading.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true)]
    public class AhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public AhuRepeatClusterDefinition([NotNull] ModuleBase module,
            System.Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
            : base(ahusFunc)
        {
            // The module supplies the group definition, both image definitions and the
            // registration list, so it is checked before any of them is touched.
            if (module == null)
            {
                throw new System.ArgumentNullException(nameof(module));
            }

            AhuGroupDefinition ahuGroupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);

            // The same two factors are passed to both image definitions.
            var imageSizeFactor1 = 1.0d;
            var imageSizeFactor2 = 2.0d;

            var loadDurationCurveAhuImageDefinition = new LoadDurationCurveAhuImageDefinition(module, imageSizeFactor1, imageSizeFactor2);
            var dailyGraphAhuImageDefinition = new DailyGraphAhuImageDefinition(module, imageSizeFactor1, imageSizeFactor2);
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            clusterLayer.Items.Add(new ClusterContent(loadDurationCurveAhuImageDefinition));
            clusterLayer.Items.Add(new ClusterContent(dailyGraphAhuImageDefinition));

            ClusterItem = clusterLayer;

            // Registration comes last, after CouplingSpecification and ClusterItem are set. Each
            // constructed instance adds another entry to the module's list.
            module.ClusterDefinitions.Add(this);
        }

        public override System.Guid TypeId => new System.Guid("43642EF9-752B-493D-9510-CFA363224B8F");

        public override string Caption => Resources.Report_AhuRepeatCluster;

        public override CouplingSpecification CouplingSpecification { get; }

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            // Returning false with a null definition tells callers that this cluster has no
            // per-container heading.
            definition = null;
            return false;
        }
    }
}
