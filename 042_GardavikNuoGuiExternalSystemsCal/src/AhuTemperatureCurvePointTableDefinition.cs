/*
 * Defines a four-column table of temperature curve points whose rows come from the delegate given
 * to the constructor. The constructor stores the module and then builds the columns, and the
 * table's coupling comes from the curve-point results definition that supplies the column
 * properties.
 */
using System;
using System.Collections.Generic;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Visible(false)]
	public class AhuTemperatureCurvePointTableDefinition : TableDefinitionBase
	{
		#region Construction

		public AhuTemperatureCurvePointTableDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> temperatureCurvePointsFunc) : base(temperatureCurvePointsFunc, false, Resources.NotApplicable)
		{
			// Must be set before AddGeneratorDataColumns runs, because that method reads _module
			// to obtain the results definition.
			_module = module;
			CouplingSpecification = AddGeneratorDataColumns(); 
		}

		#endregion

		private readonly ModuleBase _module;
		public override Guid TypeId { get; } = new Guid("E048F0F7-4E1D-4F38-9377-EFCEFB90B2D8");

        public override string Caption => Resources.TemperatureCurveAirDistributionCaption;

	    public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddGeneratorDataColumns()
		{
			var ahuTemperatureCurvePointResultsDefinition = _module.GetOrCreateResultDefinition(() => new AhuTemperatureCurvePointResultsDefinition(_module));
			var ahuTemperatureCurvePointResultsType = ahuTemperatureCurvePointResultsDefinition.DataType; 
			// Positions 0 to 3 hold the day outside and supply temperatures, then the night
			// outside and supply temperatures. nameof ties each name to
			// AhuTemperatureCurvePointData, while GetProperty looks the name up on the
			// definition's DataType.
			Columns.Add(new TableColumn(ahuTemperatureCurvePointResultsDefinition, ahuTemperatureCurvePointResultsType.GetProperty(nameof(AhuTemperatureCurvePointData.OutsideTemperatureDay)), 0));
			Columns.Add(new TableColumn(ahuTemperatureCurvePointResultsDefinition, ahuTemperatureCurvePointResultsType.GetProperty(nameof(AhuTemperatureCurvePointData.SupplyTemperatureDay)), 1));
			Columns.Add(new TableColumn(ahuTemperatureCurvePointResultsDefinition, ahuTemperatureCurvePointResultsType.GetProperty(nameof(AhuTemperatureCurvePointData.OutsideTemperatureNight)), 2));
			Columns.Add(new TableColumn(ahuTemperatureCurvePointResultsDefinition, ahuTemperatureCurvePointResultsType.GetProperty(nameof(AhuTemperatureCurvePointData.SupplyTemperatureNight)), 3));

		    // The table takes its coupling from the results definition.
		    return ahuTemperatureCurvePointResultsDefinition.CouplingSpecification;
		}
	}
}
