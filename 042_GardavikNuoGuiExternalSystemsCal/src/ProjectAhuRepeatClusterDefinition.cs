/*
 * Defines a hidden repeat cluster that repeats for each container returned by the supplied air
 * handling unit function. Its single row holds a project AHU value list. The AHU group definition
 * is fetched as an external definition, not created. The constructor registers the cluster as a
 * cluster definition and the value list as a table definition with the module, so one construction
 * adds both.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class ProjectAhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public ProjectAhuRepeatClusterDefinition(
            [NotNull] ModuleBase module, 
            Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
            : base(ahusFunc)
        {
            if (module == null)
            {
                throw new ArgumentNullException("module");
            }
            // Uses GetExternalDefinition rather than GetOrCreateGroupDefinition, so this code does
            // not create the AHU group definition.
            var ahuDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuDefinition);

            var ahuValueListDefinition = new ProjectAhuValueListDefinition(module);
            var cluster = new ClusterLayer(ClusterLayerOrdering.Row);
            cluster.Items.Add(new ClusterContent(ahuValueListDefinition));
            ClusterItem = cluster;

            module.ClusterDefinitions.Add(this);
            // The value list is both the cluster's content and a table definition of its own in
            // the module.
            module.TableDefinitions.Add(ahuValueListDefinition);
        }

        public override Guid TypeId
        {
            get { return new Guid("29374649-BBFD-41E2-AB3A-E691A2069D8B"); }
        }

        public override string Caption
        {
            get { return Resources.ProjectCentralSystemCaption; }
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
