/*
 * Groups a room's ventilation value list and ventilation loss text into one cluster laid out as a
 * row, in that order. The constructor builds both child definitions from the same module.
 * ClusterIsVisible, named in the Visible attribute, decides whether the cluster appears.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false, "ClusterIsVisible" )]
	public class RoomVentilationClusterDefinition : ClusterDefinitionBase
	{
		public override Guid TypeId { get; } = new Guid( "ED0013AD-0A87-4728-837B-89D4620B4435" );

		public RoomVentilationClusterDefinition( [NotNull] HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<RoomBase>> roomsFunc )
		{
			// Only module is checked, before either child is built; roomsFunc goes to the value
			// list without a check here.
			if ( module == null )
			{
				throw new ArgumentNullException( nameof( module ) );
			}
			
			var ventilationValueListDefinition = new RoomVentilationValueListDefinition( module, roomsFunc );
			var ventilationTextDefinition = new RoomVentilationLossTextDefinition2023( module );

			var clusterLayer = new ClusterLayer( ClusterLayerOrdering.Row );
			clusterLayer.Items.Add( new ClusterContent( ventilationValueListDefinition ) );
			clusterLayer.Items.Add( new ClusterContent( ventilationTextDefinition ) );

			ClusterItem = clusterLayer;
		}

		public override string Caption => Resources.VentilationLossCaption;

		private static bool ClusterIsVisible( DataContainerContext dataContainerContext )
		{
			var roomData = dataContainerContext.GetLastDataContainer<RoomBase>();
			var roomResults = roomData.GetResultData<HeatLossRoomResults2023>( dataContainerContext.CalculationProcess );

			// HasValue means that any value, true or false, hides the cluster. This is the same
			// condition that makes both reheat visibility checks return false.
			return !roomResults.IsUnheatedOutsideThermalEnvelope.HasValue;
		}
	}
}
