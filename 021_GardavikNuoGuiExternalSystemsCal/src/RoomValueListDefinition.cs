/*
 * Builds a hidden value list showing one room. Its rows come from a function that yields only the
 * last RoomBase container in the context. Its columns combine room organization aspect data with
 * room heat loss and reheat results. The constructor first fetches both result definitions from
 * the module, then adds the aspect columns, which also supply the coupling specification, then the
 * result and reheat columns. Each column gets a numeric position, and the result and reheat
 * positions interleave around the aspect ones to form one ordered list.
 */
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostOrganizationModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// Laid out as a value list 12 grid units wide with a 6-unit header column, with no caption,
	/// container columns or position changes.
	/// </summary>
	[VisibleAttribute(false)]
	[TableLayout(SuppressCaption = true, SuppressPositionChange = true, ShowAsValueList = true, SuppressContainerColumns = true, TableWidth = 12, TableWidthUnit = TypographyWidthUnit.Grid, TableHeaderWidth = 6, TableHeaderWidthUnit = TypographyWidthUnit.Grid)]
	public class RoomValueListDefinition : TableDefinitionBase
	{
		/// <summary>
		/// The module field is assigned first because the definition lookups and the aspect helper
		/// read it, even though the field is declared further down.
		/// </summary>
		public RoomValueListDefinition(HeatLossCalculationModule module) : base(GetRoomsFunc, false)
		{
			_module = module;
			var roomResultsDefinition = _module.GetOrCreateResultDefinition<HeatLossRoomResultsDefinition>();
			var reheatResultsDefinition = _module.GetOrCreateResultDefinition<ReheatRoomResultsDefinition>();
			CouplingSpecification = AddRoomAspectColumns();
			AddRoomResultsColumns(roomResultsDefinition);
			AddRoomReheatResultsColumns(reheatResultsDefinition);
		}

		/// <summary>
		/// Returns a one-item sequence, so the list has a single row for the last room container in
		/// the context.
		/// </summary>
		private static IEnumerable<RoomBase> GetRoomsFunc(DataContainerContext dataContainerContext)
		{
			yield return dataContainerContext.GetLastDataContainer<RoomBase>();
		}

		private readonly HeatLossCalculationModule _module;

		public override System.Guid TypeId { get { return new System.Guid("6BAD8330-75C4-4DA0-ACE2-02694D2E8680"); } }

		public override string Caption { get { return Resources.GeneralCaption; } }

		public override CouplingSpecification CouplingSpecification { get; }

		private CouplingSpecification AddRoomAspectColumns()
		{
			var roomOrganizationAspectDefinition = _module.GetExternalDefinition<RoomOrganizationAspectDefinitionBase>();
			var aspectType = roomOrganizationAspectDefinition.DataType;
			// RoomType and UsageFunction sit at positions 1 and 2, between IssoPublication at 0
			// and the EmptyAfterUsageFunction entry at 2.5 added by the results helper.
			Columns.Add(new TableColumn(roomOrganizationAspectDefinition, aspectType.GetProperty("RoomType"), 1));
			Columns.Add(new TableColumn(roomOrganizationAspectDefinition, aspectType.GetProperty("UsageFunction"), 2));
			return roomOrganizationAspectDefinition.CouplingSpecification;
		}

		private void AddRoomResultsColumns(HeatLossRoomResultsDefinition definition)
		{
			var resultType = definition.DataType;
			// Properties are looked up by name, so each string must match a property on the result
			// type. Fractional positions 2.5, 6.5, 11.5, 15.5, 17.5 and 19.5 place each EmptyAfter
			// entry right after the group it follows. A new column therefore needs a position that
			// keeps this interleaving.
			Columns.Add(new TableColumn(definition, resultType.GetProperty("IssoPublication"), 0));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterUsageFunction"), 2.5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("OccupancyLevel"), 3));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("NumberOfPersons"), 4));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("NumberOfPersonsPerSquareMeter"), 5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("SquareMeterPerPerson"), 6));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterOccupancyLevel"), 6.5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("VentilationSystemType"), 7));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HeatingSystemType"), 8));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("DesignTemperature"), 9));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("AirCirculationReductionFactor"), 10));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("AirTemperature"), 11));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterAirTemperature"), 11.5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HasHeatingCoil"), 12));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HasHeatRecovery"), 13));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HeatRecoveryType"), 14));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HeatRecoveryFrostProtectionType"), 15));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterHeatRecovery"), 15.5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("Qv10"), 16));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("BuildingHeight"), 17));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterQv10"), 17.5));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("ReductionFactorZ"), 18));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("MultiStoreyZoneType"), 19));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterReductionFactorZ"), 19.5));
			// HeatLossTotal at 31 comes after the reheat columns, which run from 21 to 30.5, so it
			// ends the list; position 20 is not used.
			Columns.Add(new TableColumn(definition, resultType.GetProperty("HeatLossTotal"), 31));
		}

		private void AddRoomReheatResultsColumns(ReheatRoomResultsDefinition definition)
		{
			var resultType = definition.DataType;
			Columns.Add(new TableColumn(definition, resultType.GetProperty("OperationMode"), 21));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("ControlMode"), 22));
			// The residential variant and the two non-residential variants of night setback and
			// reheat time alternate in pairs from 23 to 30.
			Columns.Add(new TableColumn(definition, resultType.GetProperty("NightSetbackTypeResidential"), 23));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("ReheatTimeTypeResidential"), 24));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("CoolingType"), 25));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("AirChangeType"), 26));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("NightSetbackTypeNonResidentialFree"), 27));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("ReheatTimeTypeNonResidentialFree"), 28));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("NightSetbackTypeNonResidentialLimited"), 29));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("ReheatTimeTypeNonResidentialLimited"), 30));
			Columns.Add(new TableColumn(definition, resultType.GetProperty("EmptyAfterReheat"), 30.5));
		}
	}
}
