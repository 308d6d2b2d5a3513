using System;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Defines Results result for the Heat-Loss-Zone level.
	/// </summary>
	public class HeatLossZoneResultsDefinition : ResultDefinition<HeatLossZoneResults>
	{
		/// <summary>
		/// Defines the GUID of this plugin type.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("0F26C99B-F9F6-4CA6-A8FC-963DA7D789FC");

		/// <summary>
		/// Initializes a new instance of the <see cref="HeatLossZoneResultsDefinition"/> class.
		/// </summary>
		/// <param name="module">The heat loss calculation module instance.</param>
		public HeatLossZoneResultsDefinition(HeatLossCalculationModule module)
		{
			// The space-group definition has to be fetched from the module before the coupling
			// rule can be built from it.
			EpgSpaceGroupDefinition spaceGroupDefinition = module.GetExternalDefinition<EpgSpaceGroupDefinition>();

			// Results should be exported if a Zone has at least 1 Space child.
			CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(spaceGroupDefinition);
		}

		/// <summary>
		/// Gets the display name of the defined results type.
		/// </summary>
		public override string Caption => Resources.Caption_HeatLossZoneLevel;

      /// <summary>
      /// Defines the rules when the results can be exported.
      /// </summary>
      public override CouplingSpecification CouplingSpecification { get; }
	}
}
