/*
 * Defines a single-row value-list table describing one air handling unit, 14 characters wide with
 * an 8-character header column. Its rows come from AhusFunc, which yields the last GroupBase in
 * the data context. Its columns are AhuData properties read from the module's
 * AhuResultsDefinition. The constructor stores the module before AddAhuDataColumns uses it, and
 * the table's coupling is taken from that results definition. Columns are grouped by unit section:
 * each group opens with a Has* flag and most end with an Empty* entry at a half-step position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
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
		/// Unlike the temperature curve point table, no third argument is passed to the base
		/// constructor here.
		/// </summary>
		public AhuValueListDefinition(ModuleBase module)
			: base(AhusFunc, false)
		{
			// Assigned ahead of AddAhuDataColumns, which reads _module; reversing these two lines
			// would hand that method a null module.
			_module = module;

			CouplingSpecification = AddAhuDataColumns();
		}

		#endregion

		private readonly ModuleBase _module;

		public override Guid TypeId { get; } = new Guid("166FEC5D-AA78-4C18-A50D-7A6531BF4039");

		/// <summary>
		/// Static because it is passed to the base constructor, where instance members cannot be
		/// referenced. It yields exactly one element, the last GroupBase container in the context,
		/// so the value list describes one unit. What that element is when the context holds none
		/// depends on GetLastDataContainer.
		/// </summary>
		private static IEnumerable<GroupBase> AhusFunc(DataContainerContext dataContainerContext)
		{
			yield return dataContainerContext.GetLastDataContainer<GroupBase>();
		}

		public override string Caption
		{
			get { return Resources.AirHandlingCaption; }
		}

		/// <summary>
		/// Getter-only, and set once in the constructor from the result of AddAhuDataColumns.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddAhuDataColumns()
		{
			// nameof ties each column name to an AhuData member, but GetProperty searches the
			// definition's DataType. The two types must share these property names, or the lookup
			// returns null.
			var ahuResultsDefinition = _module.GetOrCreateResultDefinition(() => new AhuResultsDefinition(_module));
			var ahuResultsType = ahuResultsDefinition.DataType;
			// The third argument rises with each column added. Data columns mostly use whole
			// numbers, and the Empty* separators use x.5. For example, EmptyBeforeMechanicalSupply
			// sits at 1.5, between AtmosphericPressure at 1 and HasMechanicalSupply at 2. Keep any
			// new value inside this increasing sequence.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasAirHandling)), 0));

			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.AtmosphericPressure)), 1));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyBeforeMechanicalSupply)), 1.5));

			// Mechanical supply section, 2 to 8.5: the flag, fan temperature rise, flow rate, fan
			// control flag and type, the two reduction percentages, then its separator.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasMechanicalSupply)), 2));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.SupplyFanTemperatureRise)), 3));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.MechanicalSupplyFlowRate)), 4));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasSupplyFanControl)), 5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.SupplyFanControlType)), 6));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.AirFlowReductionPercentage)), 7));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.MinimumRoomFlowReductionPercentage)), 8));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterMechanicalSupply)), 8.5));

			// Mechanical exhaust section, 9 to 11.5: the flag, fan temperature rise and flow rate,
			// with no fan control or reduction columns as the supply side has.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasMechanicalExhaust)), 9));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.ExhaustFanTemperatureRise)), 10));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.MechanicalExhaustFlowRate)), 11));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterMechanicalExhaust)), 11.5));

			// Heating coil section, 12 to 17.5. The distribution net name sits at 12.5, right
			// after the flag, so half-steps are not kept only for separators.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasHeatingCoil)), 12));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilDistributionNetName)), 12.5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilPower)), 13));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilWaterSupplyTemperature)), 14));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilWaterReturnTemperature)), 15));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilAirInletTemperature)), 16));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatingCoilAirOutletTemperature)), 17));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterHeatingCoil)), 17.5));

			// Cooling coil section, 18 to 26.5. It follows the heating coil ordering, adds inlet
			// and outlet relative humidity, and ends with the adiabatic cooling flag at 26.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasCoolingCoil)), 18));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilDistributionNetName)), 18.5));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilPower)), 19));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilWaterSupplyTemperature)), 20));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilWaterReturnTemperature)), 21));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilAirInletTemperature)), 22));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilAirInletRelativeHumidity)), 23));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilAirOutletTemperature)), 24));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.CoolingCoilAirOutletRelativeHumidity)), 25));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasAdiabaticCooling)), 26));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterCoolingCoil)), 26.5));

			// Heat recovery section, 27 to 35.5: the type, efficiency and exchange rate, the
			// bypass type with its lower and upper outdoor temperature bounds, then the humidity
			// recovery flag and efficiency.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasHeatRecovery)), 27));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryType)), 28));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryEfficiency)), 29));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryHeatExchangeRate)), 30));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryBypassType)), 31));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryBypassLowerOutdoorTemperature)), 32));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HeatRecoveryBypassUpperOutdoorTemperature)), 33));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasHumidityRecovery)), 34));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HumidityRecoveryEfficiency)), 35));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterHeatRecovery)), 35.5));

			// Recirculation section, 36 to 38.5: the minimum outside air percentage and the
			// maximum outside air temperature.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasRecirculation)), 36));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.RecirculationMinimumOutsideAirPercentage)), 37));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.RecirculationMaximumOutsideAirTemperature)), 38));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterRecirculation)), 38.5));

			// Humidification section, 39 to 41.5: the flag, type and relative humidity setpoint.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasHumidification)), 39));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HumidificationType)), 40));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HumidificationRelativeHumiditySetpoint)), 41));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterHumidification)), 41.5));

			// Dehumidification section, 42 to 43.5: a setpoint but no type column.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasDehumidification)), 42));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.DehumidificationRelativeHumiditySetpoint)), 43));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterDehumidification)), 43.5));

			// Night ventilation section, 44 to 45.5: the flag and the control room name.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasNightVentilation)), 44));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.NightVentilationControlRoomName)), 45));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterNightVentilation)), 45.5));

			// Night cooling starts at 47, so no column takes 46. The section holds the chiller
			// flag, on and off indoor temperatures, the outside-indoor difference and the minimum
			// outside temperature, ending at 52.5.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasNightCooling)), 47));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasNightCoolingChiller)), 48));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.IndoorTemperatureForNightCoolingOn)), 49));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.IndoorTemperatureForNightCoolingOff)), 50));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling)), 51));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.MinimumOutsideTemperatureForNightCooling)), 52));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyAfterNightCooling)), 52.5));

			// Night heating section, 53 to 55: the flag with on and off indoor temperatures,
			// followed by EmptyBeforeOutletAir at 55.5.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.HasNightHeating)), 53));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.IndoorTemperatureForNightHeatingOn)), 54));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.IndoorTemperatureForNightHeatingOff)), 55));
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.EmptyBeforeOutletAir)), 55.5));

			// The outlet air temperature type is the last column, at 56, with no separator after
			// it.
			Columns.Add(new TableColumn(ahuResultsDefinition, ahuResultsType.GetProperty(nameof(AhuData.AhuOutletAirTemperatureType)), 56));

			// The constructor stores this as the table's CouplingSpecification, so the table
			// couples as the results definition does.
			return ahuResultsDefinition.CouplingSpecification;
		}
	}
}
