/*
 * Declares a hidden result definition for ProjectConditionsData with a resource caption and a
 * fixed type id. Its coupling specification is created at project level through
 * CouplingSpecificationFactory when the instance is initialised.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class ProjectConditionsResultsDefinition : ResultDefinition<ProjectConditionsData>
	{
		public override string Caption
		{
			get
			{
				return Resources.ProjectConditionsCaption;
			}
		}

		public override Guid TypeId { get; } = new Guid("C520DAC0-41DE-4D34-B2C6-46864C140BC1");

		/// <summary>
		/// No module or group definition is needed here, because the coupling level is a constant.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
	}
}
