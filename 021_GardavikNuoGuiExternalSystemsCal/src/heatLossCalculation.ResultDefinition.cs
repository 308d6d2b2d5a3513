using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Defines Results for the Heat-Loss-Room level.
	/// </summary>
	public class HeatLossRoomResultsDefinition2023 : ResultDefinition<HeatLossRoomResults2023>
	{
      /// <summary>
      /// Fixed identifier of this result type; changing it separates it from results that were
      /// already exported under it.
      /// </summary>
      public override Guid TypeId { get; } = new Guid("F61E2C28-4BB0-4951-99E0-C96E6475B836");

      /// <summary>
      /// Gets the Display name of the defined Results type.
      /// </summary>
      public override string Caption => Resources.Caption_HeatLossRoomLevel;

		/// <summary>
		/// Defines the rules when the results can be exported.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
	}
}
