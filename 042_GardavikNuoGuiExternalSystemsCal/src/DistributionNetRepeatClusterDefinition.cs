/*
 * Defines a hidden repeat cluster that repeats for each container returned by the supplied
 * distribution net function, with page breaks enabled in its layout. The constructor couples the
 * cluster to the module's distribution net group definition. It then builds a single row layer
 * holding a distribution net daily graph and registers the cluster with the module. Constructing
 * an instance is therefore enough to add it to the module.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    [RepeatClusterLayout(InsertPageBreak = true)]
    public class DistributionNetRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public DistributionNetRepeatClusterDefinition(
            [NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> distributionNetsFunc)
            : base(distributionNetsFunc)
        {
            // The base constructor has already received the function before this check runs,
            // because base calls run ahead of the body.
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            var distributionNetGroupDefinition = module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(distributionNetGroupDefinition);

            // Passes relative width 1 and aspect ratio 2. The image constructor also registers the
            // graph's settings definition with the module.
            var dailyGraph = new DailyGraphDistributionNetImageDefinition(module, 1, 2);
            var cluster = new ClusterLayer(ClusterLayerOrdering.Row);
            cluster.Items.Add(new ClusterContent(dailyGraph));
            ClusterItem = cluster;

            // Registration comes last, after CouplingSpecification and ClusterItem are set.
            module.ClusterDefinitions.Add(this);
        }

        public override Guid TypeId
        {
            get { return new Guid("EF8E3D86-4EC7-4E20-8A01-01DDCC1D28EB"); }
        }

        public override string Caption
        {
            get { return Resources.Report_DistributionNetRepeatCluster; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// No per-container heading is shown: this returns false and a null definition.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }
    }
}
