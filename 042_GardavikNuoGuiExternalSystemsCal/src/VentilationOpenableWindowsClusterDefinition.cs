/*
 * Builds the openable-windows ventilation cluster, which stacks a day table above a night table in
 * one column layer. Each table filters the caller's rooms on its own result value: the
 * openable-window flow rate at wind speed 0 for day, or the same rate for night. So a room with
 * only a night value appears in the night table and not in the day table.
 */
using System;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class VentilationOpenableWindowsClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("5A744C00-19C1-4701-919C-E0314039B4C7");

        public VentilationOpenableWindowsClusterDefinition([NotNull] ModuleBase module,
            Func<DataContainerContext, System.Collections.Generic.IEnumerable<DataContainerBase>> roomsFunc)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            var tableViewDay = module.GetOrCreateTableDefinition<VentilationOpenableWindowsDayTableDefinition>(
                () => new VentilationOpenableWindowsDayTableDefinition(module, context =>
                    roomsFunc(context).Where(x => x.GetResultData<RoomData>(context.CalculationProcess)
                        .FlowRateVentilationOpenableWindowsAtWindSpeed0Day.HasValue)));
            var tableViewNight = module.GetOrCreateTableDefinition<VentilationOpenableWindowsNightTableDefinition>(
                () => new VentilationOpenableWindowsNightTableDefinition(module, context =>
                    roomsFunc(context).Where(x => x.GetResultData<RoomData>(context.CalculationProcess)
                        .FlowRateVentilationOpenableWindowsAtWindSpeed0Night.HasValue)));
            // The day table is added before the night table, and this order sets their vertical
            // order.
            var vSortableLayer =
                new ClusterLayer(ClusterLayerOrdering.Column); // create a layer that defines the data order
            vSortableLayer.Items.Add(new ClusterContent(tableViewDay));
            vSortableLayer.Items.Add(new ClusterContent(tableViewNight));
            ClusterItem = vSortableLayer;
        }

        public override string Caption => Properties.Resources.VentilationOpenableWindowsClusterCaption;
    }
}
