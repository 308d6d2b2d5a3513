/*
 * Combines the absorption and reverberation time tables into the one cluster the module registers.
 * Unlike the two tables, the cluster carries no Visible(false) attribute.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Properties;

namespace Gardavik.Plugin.ReverberationTime
{
    [Icon(IconType = IconType.Table)]
    public class StatisticsClusterDefinition : ClusterDefinitionBase
    {
        public StatisticsClusterDefinition(AbsorptionReportTableDefinition absorptionTableDefinition, ReverberationTimeReportTableDefinition reverberationTimeTableDefinition)
        {
            var clusterLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            // Both tables get the same weight of 0.5, in the order absorption, then reverberation
            // time.
            clusterLayer.Items.Add(new ClusterContent(0.5, absorptionTableDefinition));
            clusterLayer.Items.Add(new ClusterContent(0.5, reverberationTimeTableDefinition));

            ClusterItem = clusterLayer;
        }

        public override Guid TypeId => new Guid("CF07EB45-34C7-42DD-9BD9-6169F4A497A9");
        public override string Caption => Resources.StatisticsClusterCaption;
    }
}
