/*
 * Defines a table of air handling unit energy statistics. Each column is bound by reflection to a
 * member of the detailed results type. The constructor stores the module and then adds the
 * heat-supply and cold-supply columns. The coupling specification exposed to the framework is the
 * one belonging to the result definition that supplies those columns. Rows come from the function
 * passed to the base, which yields the groups for a given context.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Resources = Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties.Resources;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Icon(IconType.Table)]
	[Visible(false)]
	public class EnergyStatisticsAhuTableDefinition : TableDefinitionBase
	{
		private readonly ModuleBase _module;

		/// <summary>
		/// Fixed identifier of this table type.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("920F186E-3C42-4A66-878D-1DD6A697BD52");

		public EnergyStatisticsAhuTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> ahusFunc) :
			base(ahusFunc, false)
		{
			_module = module;
			// Must run after _module is assigned, because the helper reads it.
			// CouplingSpecification is get-only, so it can only be set here.
			CouplingSpecification = AddDetailedAhuResultsColumns();
		}

		public override string Caption
		{
			get { return Resources.EnergyStatisticsAhuTableCaption; }
		}

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Obtains the result definition from the module and binds six columns, positions 0 to 5:
		/// aggregated heat supply, its maximum and the time of that maximum, then the same three
		/// for cold. The two aggregates are methods and the rest are properties. The strings must
		/// match public members of DataType, because Type.GetMethod and Type.GetProperty return
		/// null when no such member exists.
		/// </summary>
		private CouplingSpecification AddDetailedAhuResultsColumns()
		{
			var couplingDefinition = _module.GetOrCreateResultDefinition(() => new DetailedAhuResultsDefinition(_module));
			Type resultDefinitionType = couplingDefinition.DataType;
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetMethod("GetAggregatedHeatSupply"), 0));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("MaximumHeatSupply"), 1));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("TimeWithMaximumHeatSupply"), 2));

			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetMethod("GetAggregatedColdSupply"), 3));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("MaximumColdSupply"), 4));
			Columns.Add(new TableColumn(couplingDefinition, resultDefinitionType.GetProperty("TimeWithMaximumColdSupply"), 5));

			return couplingDefinition.CouplingSpecification;
		}
	}
}
