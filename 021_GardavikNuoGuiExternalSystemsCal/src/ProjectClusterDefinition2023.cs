/*
 * Extends the project cluster for the 2023 variant by appending the module's 2023 project
 * conditions value list to the cluster layer that the base builds from the general value list.
 */
using System;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using Elements.PluginHost.HostPluginModule;

    public class ProjectClusterDefinition2023 : ProjectClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("E9473FAA-DAE5-4A3D-8A67-9A69EF0445A2");

        public ProjectClusterDefinition2023([NotNull] ModuleBase module, ProjectGeneralValueListDefinition projectGeneralValueListDefinition)
            : base(projectGeneralValueListDefinition)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // ClusterItem from the base must be a ClusterLayer. With any other type the as-cast
            // yields null and the Add below throws.
            var clusterLayer = ClusterItem as ClusterLayer;

            var projectConditionsValueListDefinition = module.GetOrCreateTableDefinition<ProjectConditionsValueListDefinition2023>(() => new ProjectConditionsValueListDefinition2023(module));
            clusterLayer.Items.Add(new ClusterContent(projectConditionsValueListDefinition));
        }
    }
}
