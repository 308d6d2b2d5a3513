/*
 * Extends the host's project cluster, built from the general value list definition, by appending a
 * project conditions value list to its top-level layer.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.Plugin.Framework;

    public class ProjectClusterDefinition : HostPluginModule.ProjectClusterDefinitionBase
    {
        public override Guid TypeId { get; } =
            new Guid("6270A27F-A273-47F6-B691-83605D6ACD76");

        public ProjectClusterDefinition(
            [NotNull] ModuleBase module,
            HostPluginModule.ProjectGeneralValueListDefinition projectGeneralValueListDefinition)
            : base(projectGeneralValueListDefinition)
        {
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            // Relies on the base constructor, which runs before this body, having set ClusterItem
            // to a ClusterLayer.
            var projectCluster = ClusterItem as ClusterLayer;

            // The factory lambda builds the conditions value list for this module when the module
            // supplies one through GetOrCreateTableDefinition.
            var conditions = module.GetOrCreateTableDefinition(
                () => new ProjectConditionsValueListDefinition(module));
            projectCluster.Items.Add(new ClusterContent(conditions));
        }
    }
}
