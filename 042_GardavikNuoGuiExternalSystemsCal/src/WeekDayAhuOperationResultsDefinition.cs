/*
 * Declares WeekDayAhuOperationData as a temporary result type with a fixed TypeId and a resource
 * caption, coupled to the AhuWeekDayGroupDefinition that the constructor obtains from the module.
 */
using System;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class WeekDayAhuOperationResultsDefinition : TemporaryResultDefinition<WeekDayAhuOperationData>
	{
		public override Guid TypeId => new Guid("7F27C7E4-6EC8-4C55-A464-1B886696A0B4");

		public WeekDayAhuOperationResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<AhuWeekDayGroupDefinition>();
			// Built once per instance, since the get-only property cannot be reassigned later.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption => Properties.Resources.WeekDayAhuOperationResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }
	}
}
