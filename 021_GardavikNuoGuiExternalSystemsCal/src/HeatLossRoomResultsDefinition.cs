/*
 * Describes room-level heat loss results of type HeatLossRoomResults with a resource caption, a
 * fixed type identifier and a room-level coupling specification.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public class HeatLossRoomResultsDefinition : ResultDefinition<HeatLossRoomResults>
	{
		public override string Caption
		{
			get { return Resources.Caption_HeatLossRoomLevel; }
		}

		public override Guid TypeId { get; } = new Guid("066B734D-9AB3-4B51-A257-3CB87BF0947B");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
