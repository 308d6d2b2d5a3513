/*
 * Project cluster that extends the base cluster, built from the general values list. It appends a
 * climate value list, a project conditions value list and a project system cluster, in that order,
 * to the layer exposed by ClusterItem. The module is passed to each of the three. The generation
 * and Ahu delegates are passed only to the system cluster.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;
    using System.Collections.Generic;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.Plugin.Framework;

    public class ProjectClusterDefinition : ProjectClusterDefinitionBase
    {
        public override Guid TypeId => new Guid("E6544365-D0E4-41F1-932B-B244013BF1C5");

        /// <summary>
        /// The two delegates are not called here; they are handed to
        /// ProjectSystemClusterDefinition.
        /// </summary>
        public ProjectClusterDefinition([NotNull] ModuleBase module, ProjectGeneralValueListDefinition projectGeneralValueListDefinition, Func<DataContainerContext, IEnumerable<DataContainerBase>> generationsFunc, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
            : base(projectGeneralValueListDefinition)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // ClusterItem must be a ClusterLayer; otherwise clusterLayer is null and the following
            // Add throws NullReferenceException.
            var clusterLayer = ClusterItem as ClusterLayer;

            // Items are added in display order: climate, then project conditions, then the system
            // cluster.
            var climateValueListDefinition = new ClimateValueListDefinition(module);
            clusterLayer.Items.Add(new ClusterContent(climateValueListDefinition));

            var projectConditionsValueListDefinition = new ProjectConditionsValueListDefinition(module);
            clusterLayer.Items.Add(new ClusterContent(projectConditionsValueListDefinition));

            var projectSystemClusterDefinition = new ProjectSystemClusterDefinition(module, generationsFunc, ahusFunc);
            clusterLayer.Items.Add(new ClusterContent(projectSystemClusterDefinition));
        }
    }
}
