/*
 * Defines a repeat cluster that renders one block for each generation chosen by the caller's
 * function. Each block places a generator sub-cluster and a distribution net table side by side in
 * one row. Both inner row sources filter the host's groups in the same way. They match the group
 * definition type, compare the second value parsed from the group tag with the ObjectId of the
 * innermost group in the context (the current generation), and require non-null result data for
 * the current calculation process. No heading definition is supplied for a generation container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using ClusterContent = Gardavik.Plugin.Framework.ClusterContent;
using ClusterLayer = Gardavik.Plugin.Framework.ClusterLayer;
using ClusterLayerOrdering = Gardavik.Plugin.Framework.ClusterLayerOrdering;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false), Layout(InsertPageBreak = true)]
    public class GenerationRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public GenerationRepeatClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> generationsFunc)
            : base(generationsFunc)
        {
            // This check runs before anything uses module, including the lambdas below that
            // capture it.
            if (module == null) throw new ArgumentNullException(nameof(module));
            
            var generationDefinition = module.GetOrCreateGroupDefinition<GenerationGroupDefinition>();
            // Coupling comes from the generation group definition rather than from a fixed
            // coupling level.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(generationDefinition);

            // A cluster of a generator and its own distribution nets
            var generatorEntireClusterDefinition = new GeneratorRepeatClusterDefinition(module, dataContainerContext =>
            {
                // The lambda reads the calculation process and the current generation from the
                // context each time it is evaluated, not at construction.
                var process = dataContainerContext.CalculationProcess;
                var generatorGroupDefinition = module.GetOrCreateGroupDefinition<GeneratorGroupDefinition>();
                // A generator group is kept only when all three filters hold. Example: a group
                // whose definition id is the generator type, whose parsed tag has Item2 equal to
                // the current generation's ObjectId, and which has non-null GeneratorData for this
                // process is included; failing any one excludes it.
                return module.Host.Groups
                    .Where(x => x.GroupDefinitionId == generatorGroupDefinition.TypeId)
                    .Where(x => GeneratorGroupDefinition.ParseTag(x.Tag).Item2 == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId)
                    .Where(x => x.TryGetResultData(process, out GeneratorData data) && data != null);
            });
                        
            var distributionNetValueListDefinition = module.GetOrCreateTableDefinition<DistributionNetPerGenerationTableDefinition>(() =>
            {
                return new DistributionNetPerGenerationTableDefinition(module, dataContainerContext =>
                {
                    var process = dataContainerContext.CalculationProcess;
                    var distributionNetGroupDefinition = module.GetOrCreateGroupDefinition<DistributionNetGroupDefinition>();
                    // Distribution nets are checked against the detailed distribution net results
                    // definition that is passed explicitly, unlike the generator filter, which is
                    // typed by GeneratorData.
                    var distributionNetResultsDefinition = module.GetOrCreateResultDefinition<DetailedDistributionNetResultsDefinition>(() => new DetailedDistributionNetResultsDefinition(module));
                    // The Where filters combine as a logical AND. The result-data check comes
                    // before the tag match here, which is the reverse of the generator filter, but
                    // this does not change which groups pass.
                    return module.Host.Groups
                        .Where(x => x.GroupDefinitionId == distributionNetGroupDefinition.TypeId)
                        .Where(x => x.TryGetResultData(distributionNetResultsDefinition, process, out object data) && data != null)
                        .Where(x => DistributionNetGroupDefinition.ParseTag(x.Tag).Item2 == dataContainerContext.GetLastDataContainer<GroupBase>().ObjectId);
                });
            });

            // Row ordering puts the generator cluster and the net table side by side; the
            // order of the adds below sets left and right.
            var generatorLayer = new ClusterLayer(ClusterLayerOrdering.Row);
            generatorLayer.Items.Add(new ClusterContent(generatorEntireClusterDefinition));
            generatorLayer.Items.Add(new ClusterContent(distributionNetValueListDefinition));
            // The layer is assigned only after both items are in place.
            ClusterItem = generatorLayer;
        }

        public override Guid TypeId { get; } = new Guid("855F4C6E-0F9A-405A-9019-CDB2F146BD69");

        public override string Caption => Properties.Resources.GenerationCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Declines to provide a heading definition for each generation container.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }
    }
}
