/*
 * Describes a temporary result made of RoomPairData rows. It has a fixed type id, a resource
 * caption, and a coupling specification tied to the module's RoomPairGroupDefinition.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[VisibleAttribute(false)]
	public class RoomPairResultsDefinition : TemporaryResultDefinition<RoomPairData>
	{
		public override Guid TypeId { get; } = new Guid("1B242B79-2F96-4516-BEF5-82BA35970306");

		/// <summary>
		/// The group definition is fetched or created on the module first. CouplingSpecification is
		/// then set once here and does not change afterwards.
		/// </summary>
		public RoomPairResultsDefinition(ModuleBase module)
		{
			var groupDefinition = module.GetOrCreateGroupDefinition<RoomPairGroupDefinition>();
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
		}

		public override string Caption
		{
			get { return Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources.RoomPairResultsCaption; }
		}
		public override CouplingSpecification CouplingSpecification { get; }
	}
}
