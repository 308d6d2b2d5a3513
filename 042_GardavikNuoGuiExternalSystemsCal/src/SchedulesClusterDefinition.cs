/*
 * Groups four schedule inputs into one row layer that starts on a new page. The four inputs are
 * room operation, AHU operation, occupation and room counting hours. The same roomsFunc drives
 * both room-based repeat clusters, and ahusFunc drives the AHU one. The occupation cluster takes
 * only the module.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(visibleInEditor: false)]
	[Layout(InsertPageBreak = true)]
	public class SchedulesClusterDefinition : ClusterDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid("BC46C3F1-75AC-416B-A325-45C066875A9A");

		public SchedulesClusterDefinition([NotNull] ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc, Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc)
		{
			if (module == null)
			{
				throw new ArgumentNullException(nameof(module));
			}
			// roomsFunc is shared with the counting-hours cluster, so both repeat over the same
			// room sequence.
			RoomRepeatClusterDefinitionForOperationInput definition = new RoomRepeatClusterDefinitionForOperationInput(module, roomsFunc);
			AhuRepeatClusterDefinitionForOperationInput definition2 = new AhuRepeatClusterDefinitionForOperationInput(module, ahusFunc);
			ClusterDefinitionForOccupationInput definition3 = new ClusterDefinitionForOccupationInput(module);
			RoomRepeatClusterDefinitionForCountingHoursInput definition4 = new RoomRepeatClusterDefinitionForCountingHoursInput(module, roomsFunc);
			ClusterLayer clusterLayer = new ClusterLayer(ClusterLayerOrdering.Row);
			// The order of the Add calls fixes the display order of the four schedule blocks.
			clusterLayer.Items.Add(new ClusterContent(definition));
			clusterLayer.Items.Add(new ClusterContent(definition2));
			clusterLayer.Items.Add(new ClusterContent(definition3));
			clusterLayer.Items.Add(new ClusterContent(definition4));
			// Set after the items are added, whereas the other clusters set it before; either way
			// works because the layer is the same instance.
			base.ClusterItem = clusterLayer;
		}

		public override string Caption => Resources.SchedulesCaption;
	}
}
