/*
 * Defines a plain-text block that shares the reheat caption and whose text is the
 * RoomReheatAbsentText resource. It is hidden by default, and its Visible attribute names
 * RoomReheatAbsentTextIsVisible as its visibility check.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible( false, "RoomReheatAbsentTextIsVisible" )]
	public class RoomReheatAbsentTextDefinition : PlainTextDefinitionBase
	{
		public override string Caption => Resources.ReheatCaption2023;

		public override string GetText()
		{
			return Resources.RoomReheatAbsentText;
		}

		/// <summary>
		/// Returns false whenever IsUnheatedOutsideThermalEnvelope holds any value, even false.
		/// Otherwise it returns the reheat result's IsUnheatedSpace, the exact opposite of
		/// RoomReheatValueListIsVisible in the same case.
		/// </summary>
		private static bool RoomReheatAbsentTextIsVisible( DataContainerContext dataContainerContext )
		{
			var roomData = dataContainerContext.GetLastDataContainer<RoomBase>();
			var roomResults = roomData.GetResultData<HeatLossRoomResults2023>( dataContainerContext.CalculationProcess );

			if ( roomResults.IsUnheatedOutsideThermalEnvelope != null )
			{
				return false;
			}

			var reheatResults = roomData.GetResultData<ReheatRoomResults2023>( dataContainerContext.CalculationProcess );

			return reheatResults.IsUnheatedSpace;
		}

		public override Guid TypeId { get; } = new Guid( "ED5F43BD-29AA-46ED-9105-170CC2AB1B4B" );
	}
}
