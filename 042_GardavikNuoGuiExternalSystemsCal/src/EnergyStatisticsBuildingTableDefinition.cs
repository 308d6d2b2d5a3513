/*
 * Defines the building-level energy statistics table. Its eight columns are bound by reflection to
 * properties of the detailed central-system results type. The constructor stores the module and
 * then builds the columns. The table's coupling specification is taken from the same result
 * definition that backs the columns.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Table)]
	[Visible(false)]
	public class EnergyStatisticsBuildingTableDefinition : TableDefinitionBase
	{
		private readonly ModuleBase _module;

		public override Guid TypeId { get; } = new Guid("189FD61A-454A-4D7D-87EA-EA8FFCB80250");

		public EnergyStatisticsBuildingTableDefinition(ModuleBase module)
		{
			_module = module;
			// Depends on _module already being set. The get-only CouplingSpecification can only be
			// assigned here.
			CouplingSpecification = AddDetailedCentralSystemResults();
		}

		public override string Caption
		{
			get { return Resources.EnergyStatisticsBuildingTableCaption; }
		}

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Obtains the result definition through the module's generic GetOrCreateResultDefinition.
		/// It binds heat aggregate, maximum and time of maximum at positions 0 to 2, the same three
		/// for cold at 3 to 5, then central and local results at 6 and 7. Each name must match a
		/// public property of DataType, since Type.GetProperty returns null otherwise.
		/// </summary>
		private CouplingSpecification AddDetailedCentralSystemResults()
		{
			var couplingDefinition = _module.GetOrCreateResultDefinition<DetailedCentralSystemResultsDefinition>();
			Type resultDefinitionType = couplingDefinition.DataType;
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("AggregatedHeatSupply"), 0));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("MaximumHeatSupply"), 1));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("TimeWithMaximumHeatSupply"), 2));

			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("AggregatedColdSupply"), 3));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("MaximumColdSupply"), 4));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("TimeWithMaximumColdSupply"), 5));

			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("CentralResults"), 6));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("LocalResults"), 7));
			return couplingDefinition.CouplingSpecification;
		}
	}
}
