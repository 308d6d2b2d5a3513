/*
 * Builds the mechanical-ventilation cluster, with a per-room table above an explanation text in
 * one column layer. Unlike the room-pair clusters, this cluster does no filtering: the caller's
 * room selector is handed to the table unchanged.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class MechanicalVentilationClusterDefinition : ClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("A983BBE9-F10B-4F38-A0CE-C6019928CEA6");
        public MechanicalVentilationClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<DataContainerBase>> roomsFunc)
        {
            if (module == null) throw new ArgumentNullException(nameof(module));
            // The roomsFunc captured in this factory is used only if the module builds a new table
            // here. If the module returns a table it already holds, that table keeps its own
            // selector.
            var tabularView = module.GetOrCreateTableDefinition<MechanicalVentilationTableDefinition>(() =>
                new MechanicalVentilationTableDefinition(module, roomsFunc));
            var description = new MechanicalVentilationExplanationTextDefinition();
            var vSortableLayer = new ClusterLayer(ClusterLayerOrdering.Column); // create a layer that defines the data order
            vSortableLayer.Items.Add(new ClusterContent(tabularView));
            vSortableLayer.Items.Add(new ClusterContent(description));
            // The table comes before the explanation in the column order.
            ClusterItem = vSortableLayer;
        }

        public override string Caption => Properties.Resources.MechanicalVentilationCaption;
    }
}
