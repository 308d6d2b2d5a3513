/*
 * Converts the plugin framework's cluster layer ordering, Column or Row, to the host model value
 * with the same name, after rejecting undefined numbers.
 */
using System;
using System.ComponentModel;
using ClusterLayerOrdering = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ClusterLayerOrdering;

namespace Gardavik.Elements.PluginHost
{
    public static class FrameworkClusterLayerOrderingExtensions
    {
        public static ClusterLayerOrdering ToClusterLayerOrdering(
            this Gardavik.Plugin.Framework.ClusterLayerOrdering ordering)
        {
            if (!Enum.IsDefined(typeof(Gardavik.Plugin.Framework.ClusterLayerOrdering), ordering))
            {
                throw new InvalidEnumArgumentException(nameof(ordering), (int) ordering,
                    typeof(Gardavik.Plugin.Framework.ClusterLayerOrdering));
            }

            switch (ordering)
            {
                case Gardavik.Plugin.Framework.ClusterLayerOrdering.Column: return ClusterLayerOrdering.Column;
                case Gardavik.Plugin.Framework.ClusterLayerOrdering.Row: return ClusterLayerOrdering.Row;

                // Only a defined member without a case reaches this line. Unlike the other enum
                // mappings here, this exception carries no message.
                default: throw new ArgumentOutOfRangeException(nameof(ordering), ordering, null);
            }
        }
    }
}
