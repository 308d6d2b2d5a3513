/*
 * Registers the building-part-level heat loss result type. Its data type is BuildingPartResults,
 * its caption comes from resources, and its coupling specification ties each result to one
 * building part.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public class BuildingPartResultsDefinition : ResultDefinition<BuildingPartResults>
	{
		public override string Caption
		{
			get { return Resources.Caption_HeatLossBuildingPartLevel; }
		}

		public override Guid TypeId { get; } = new Guid("FABF27B8-3630-41F4-9BAC-4C4CF7BDA983");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);
	}
}
