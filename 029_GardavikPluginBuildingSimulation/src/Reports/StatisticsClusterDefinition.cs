/*
 * Puts the yearly results table and the building results table side by side in one row-ordered
 * cluster layer, which becomes the cluster's content.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    public class StatisticsClusterDefinition : ClusterDefinitionBase
    {
        public StatisticsClusterDefinition(YearlyResultsTableDefinition yearlyResultsTableDefinition,
            BuildingResultsTableDefinition buildingResultsTableDefinition)
        {
            var layer = new ClusterLayer(ClusterLayerOrdering.Row);
            // Each table gets a 0.5 share, 1.0 in total, with yearly results first.
            layer.Items.Add(new ClusterContent(0.5, yearlyResultsTableDefinition));
            layer.Items.Add(new ClusterContent(0.5, buildingResultsTableDefinition));

            // Set only after both items are in the layer.
            ClusterItem = layer;
        }


        public override Guid TypeId
        {
            get { return new Guid("B3B1396B-EEB2-413F-B5E6-C36848294180"); }
        }

        public override string Caption
        {
            get { return Properties.Resources.StatisticsClusterCaption; }
        }
    }
}
