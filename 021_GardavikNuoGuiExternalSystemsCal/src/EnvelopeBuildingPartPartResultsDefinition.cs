/*
 * Defines the temporary result set whose rows are EnvelopeBuildingPartPartData, with a caption
 * taken from resources, a fixed type id and a coupling specification. The constructor gets or
 * creates the module's EnvelopeBuildingPartPartGroupDefinition and builds the coupling from it.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	public class EnvelopeBuildingPartPartResultsDefinition : TemporaryResultDefinition<EnvelopeBuildingPartPartData>
	{
		public override string Caption => Resources.EnvelopeBuildingPartPartResultsCaption;

		public override CouplingSpecification CouplingSpecification { get; }

		public EnvelopeBuildingPartPartResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<EnvelopeBuildingPartPartGroupDefinition>();
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		/// <summary>
		/// TypeId is a constant Guid, so every instance of this definition reports the same id.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("C5E5D43A-ECC4-4772-B945-C369553F7985");
	}
}
