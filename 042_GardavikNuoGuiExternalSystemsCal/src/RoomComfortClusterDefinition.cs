/*
 * Assembles a hidden comfort cluster in one column-ordered layer holding an explanation text, a
 * comfort chart and a value list. The module is passed to the chart and value-list definitions,
 * while the text definition is built without it.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class RoomComfortClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("9367656C-DD8F-4A74-B688-83F041ABC524");

        public RoomComfortClusterDefinition(ModuleBase module)
        {
            // All three definitions are created fresh here, not through the module's get-or-create
            // calls.
            var comfortExplanationTextDefinition = new RoomComfortExplanationTextDefinition();
            var comfortValueListDefinition = new RoomComfortValueListDefinition(module);
            var comfortChartImageDefinition = new ComfortChartImageDefinition(module, 1, 2);

            var comfortLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            // Items are added as text, chart, then value list, which is not the order they are
            // created above.
            comfortLayer.Items.Add(new ClusterContent(comfortExplanationTextDefinition));
            comfortLayer.Items.Add(new ClusterContent(comfortChartImageDefinition));
            comfortLayer.Items.Add(new ClusterContent(comfortValueListDefinition));

            ClusterItem = comfortLayer;
        }

        public override string Caption => Properties.Resources.ComfortDataCaption;
    }
}
