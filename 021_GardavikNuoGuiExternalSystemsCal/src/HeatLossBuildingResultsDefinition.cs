/*
 * Describes the project-level heat loss results of type HeatLossBuildingResults, with a resource
 * caption, a fixed type identifier and a project-level coupling specification.
 */
using System;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public class HeatLossBuildingResultsDefinition : ResultDefinition<HeatLossBuildingResults>
	{
		public override string Caption
		{
			get { return Resources.Caption_HeatLossBuildingLevel; }
		}

		public override Guid TypeId { get; } = new Guid("57DE174B-5A2A-44C7-833E-3FDCAC72BD60");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
