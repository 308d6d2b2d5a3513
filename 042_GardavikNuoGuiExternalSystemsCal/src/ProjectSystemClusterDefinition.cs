/*
 * Describes a hidden cluster that stacks three parts in one column: a repeated generation section,
 * a repeated AHU section, and the local system value list. The generation and AHU selector
 * functions are passed straight through to their repeat cluster definitions.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class ProjectSystemClusterDefinition : ClusterDefinitionBase
    {
        public ProjectSystemClusterDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> generationsFunc, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
        {
            // Items are added in column order, so generation comes first, then AHU, then the local
            // system list.
            var cluster = new ClusterLayer(ClusterLayerOrdering.Column);
            ClusterItem = cluster;
            // generationsFunc and ahusFunc are never called in this class; each is handed to the
            // repeat cluster that uses it.
            var generationDefinition = new ProjectGenerationRepeatClusterDefinition(module, generationsFunc);
            cluster.Items.Add(new ClusterContent(generationDefinition));

            var ahuDefinition = new ProjectAhuRepeatClusterDefinition(module, ahusFunc);
            cluster.Items.Add(new ClusterContent(ahuDefinition));

            // A new ProjectSystemValueListDefinition is built here for each cluster.
            var projectSystemDefinition = new ProjectSystemValueListDefinition(module);
            cluster.Items.Add(new ClusterContent(projectSystemDefinition));
        }

        public override Guid TypeId => new Guid("F6E48D91-5B43-4299-AFF2-AB7122730180");

        public override string Caption => Properties.Resources.ProjectSystemCaption;
    }
}
