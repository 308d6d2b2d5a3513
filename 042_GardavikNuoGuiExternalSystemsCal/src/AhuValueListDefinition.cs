using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Hidden value-list table for a single air-handling unit: each column becomes one labelled
	/// row, so the width and header width are given in characters.
	/// </summary>
	[Visible(false)]
	[TableLayout(
		ShowAsValueList          = true,
		SuppressCaption          = true,
		SuppressVisibilityChange = true,
		SuppressContainerColumns = true,
		TableWidth               = 14,
		TableWidthUnit           = TypographyWidthUnit.Character,
		TableHeaderWidth         = 8,
		TableHeaderWidthUnit     = TypographyWidthUnit.Character)]
	public class AhuValueListDefinition : TableDefinitionBase
	{
		#region Construction

		/// <summary>
		/// The base gets AhusFunc as the source of rows; the false flag is passed through
		/// unchanged.
		/// </summary>
		public AhuValueListDefinition(ModuleBase module)
			: base(AhusFunc, false)
		{
			// The module must be assigned before AddAhuDataColumns runs, because that method reads
			// it to fetch the result definition.
			_module = module;

			// Columns are filled here, so CouplingSpecification stays get-only and is fixed once
			// the constructor returns.
			CouplingSpecification = AddAhuDataColumns();
		}

		#endregion

		private readonly ModuleBase _module;

		public override Guid TypeId { get; } = new Guid("166FEC5D-AA78-4C18-A50D-7A6531BF4039");

		/// <summary>
		/// Yields exactly one row, the most recent group in the context, so the table always shows
		/// a single unit.
		/// </summary>
		private static IEnumerable<GroupBase> AhusFunc(DataContainerContext dataContainerContext)
		{
			yield return dataContainerContext.GetLastDataContainer<GroupBase>();
		}

		public override string Caption
		{
			get { return Resources.AirHandlingCaption; }
		}

		public override CouplingSpecification CouplingSpecification { get; }

		/// <summary>
		/// Builds every column from AhuResults properties, then returns the coupling of that same
		/// result definition so the table and its data stay on one definition.
		/// </summary>
		private CouplingSpecification AddAhuDataColumns()
		{
			// GetOrCreateResultDefinition lets this table share one AhuResults definition with any
			// other table in the module instead of making a second one.
			var ahuResultsDefinition = _module.GetOrCreateResultDefinition(() => new AhuResultsDefinition(_module));
			var ahuResultsType = ahuResultsDefinition.DataType;
			// nameof ties each column to a property at compile time, so renaming a property in
			// AhuResults breaks the build here rather than leaving GetProperty to return null.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasAirHandling)), 0));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.AtmosphericPressure)), 1));
			// The third argument sets the row order. The "Empty" properties get half-step values
			// such as 1.5 so they fall between sections as spacer rows; a new row can use a free
			// value, like 46, without renumbering.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyBeforeMechanicalSupply)), 1.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasMechanicalSupply)), 2));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.SupplyFanTemperatureRise)), 3));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.MechanicalSupplyFlowRate)), 4));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasSupplyFanControl)), 5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.SupplyFanControlType)), 6));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.AirFlowReductionPercentage)), 7));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.MinimumRoomFlowReductionPercentage)), 8));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterMechanicalSupply)), 8.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasMechanicalExhaust)), 9));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.ExhaustFanTemperatureRise)), 10));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.MechanicalExhaustFlowRate)), 11));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterMechanicalExhaust)), 11.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasHeatingCoil)), 12));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilDistributionNetName)), 12.5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilPower)), 13));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilWaterSupplyTemperature)), 14));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilWaterReturnTemperature)), 15));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilAirInletTemperature)), 16));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatingCoilAirOutletTemperature)), 17));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterHeatingCoil)), 17.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasCoolingCoil)), 18));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilDistributionNetName)), 18.5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilPower)), 19));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilWaterSupplyTemperature)), 20));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilWaterReturnTemperature)), 21));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilAirInletTemperature)), 22));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilAirInletRelativeHumidity)), 23));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilAirOutletTemperature)), 24));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.CoolingCoilAirOutletRelativeHumidity)), 25));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasAdiabaticCooling)), 26));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterCoolingCoil)), 26.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasHeatRecovery)), 27));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryType)), 28));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryEfficiency)), 29));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryHeatExchangeRate)), 30));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryBypassType)), 31));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryBypassLowerOutdoorTemperature)), 32));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HeatRecoveryBypassUpperOutdoorTemperature)), 33));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasHumidityRecovery)), 34));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HumidityRecoveryEfficiency)), 35));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterHeatRecovery)), 35.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasRecirculation)), 36));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.RecirculationMinimumOutsideAirPercentage)), 37));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.RecirculationMaximumOutsideAirTemperature)), 38));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterRecirculation)), 38.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasHumidification)), 39));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HumidificationType)), 40));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HumidificationRelativeHumiditySetpoint)), 41));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterHumidification)), 41.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasDehumidification)), 42));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.DehumidificationRelativeHumiditySetpoint)), 43));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterDehumidification)), 43.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasNightVentilation)), 44));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.NightVentilationControlRoomName)), 45));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterNightVentilation)), 45.5));

			// Order 46 is unused, so the night cooling section starts at 47.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasNightCooling)), 47));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasNightCoolingChiller)), 48));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.IndoorTemperatureForNightCoolingOn)), 49));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.IndoorTemperatureForNightCoolingOff)), 50));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling)), 51));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.MinimumOutsideTemperatureForNightCooling)), 52));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyAfterNightCooling)), 52.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.HasNightHeating)), 53));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.IndoorTemperatureForNightHeatingOn)), 54));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.IndoorTemperatureForNightHeatingOff)), 55));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.EmptyBeforeOutletAir)), 55.5));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuResults.AhuOutletAirTemperatureType)), 56));

			// Returned to the constructor, which stores it as this table's coupling.
			return ahuResultsDefinition.CouplingSpecification;
		}
	}
}
