/*
 * Groups the habitable-space and room ventilation check tables into a single cluster, placed side
 * by side in one row layer, with the caption taken from the public resources.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    [Icon(IconType = default(IconType))]
    public class VentilationCheckClusterDefinition : ClusterDefinitionBase
    {
        public VentilationCheckClusterDefinition(HabitableSpaceVentilationCheckTableDefinition habitableSpaceVentilationCheckTableDefinition, RoomVentilationCheckTableDefinition roomVentilationCheckTableDefinition)
        {
            // Rows keep the items in insertion order, so the habitable-space table comes first.
            var layer = new ClusterLayer(ClusterLayerOrdering.Row);
            layer.Items.Add(new ClusterContent(0.3, habitableSpaceVentilationCheckTableDefinition));
            layer.Items.Add(new ClusterContent(0.7, roomVentilationCheckTableDefinition));
                
            ClusterItem = layer;
        }

        /// <summary>
        /// Parses the same fixed identifier on every read, so the value never changes between
        /// calls.
        /// </summary>
        public override Guid TypeId => Guid.Parse("049729A6-4AC3-4BE1-AA1D-D394E2020ADA");

        public override string Caption => PublicResources.VentilationCheckResults;
    }
}
