/*
 * Defines a hidden repeat cluster that repeats for each container returned by the supplied
 * generation function. Its single row holds a project generation value list. The constructor gets
 * or creates the module's generation group definition and couples the cluster to it. It then
 * registers the cluster as a cluster definition and the value list as a table definition, so one
 * construction adds both to the module.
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
    public class ProjectGenerationRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public ProjectGenerationRepeatClusterDefinition(
            [NotNull] ModuleBase module,
            Func<DataContainerContext, IEnumerable<DataContainerBase>> generationsFunc)
            : base(generationsFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            // Obtained through GetOrCreateGroupDefinition, so the generation group definition is
            // made here if the module lacks it.
            var generationGroupDefinition = module.GetOrCreateGroupDefinition<GenerationGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(generationGroupDefinition);

            // The value list constructor itself gets or creates the generation results definition
            // it reads columns from.
            var generationValueListDefinition = new ProjectGenerationValueListDefinition(module);
            var cluster = new ClusterLayer(ClusterLayerOrdering.Row);
            cluster.Items.Add(new ClusterContent(generationValueListDefinition));
            ClusterItem = cluster;

            module.ClusterDefinitions.Add(this);
            // Added to TableDefinitions as well as being the cluster's content.
            module.TableDefinitions.Add(generationValueListDefinition);
        }

        public override Guid TypeId
        {
            get { return new Guid("B288A02E-4864-4ADD-835C-357264758904"); }
        }

        public override string Caption
        {
            get { return Resources.ProjectHeatAndColdGenerationCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// No per-container heading: this returns false with a null definition.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }
    }
}
