/*
 * Defines a hidden value-list table that shows the emission device results of a single group. Its
 * row source yields just the last GroupBase in the current context. Its thirty columns are all
 * looked up by reflection on the data type of the module's EmissionDeviceResultsDefinition. The
 * constructor stores the module first and then builds the columns. That column setup also returns
 * the coupling the table reports, so the table couples exactly like that result definition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.DomainModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [TableLayout( ShowAsValueList = true, SuppressCaption = true, SuppressVisibilityChange = true, SuppressContainerColumns = true,
        TableWidth = 14, TableWidthUnit = TypographyWidthUnit.Centimeter,
        TableHeaderWidth = 9, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
    [Visible( false )]
    public class EmissionDeviceValueListDefinition : TableDefinitionBase {
        public override Guid TypeId { get; } = new Guid( "64FD5EEA-5C95-49DE-B212-CF34467388C5" );
        public EmissionDeviceValueListDefinition( ModuleBase module ) :
            base( GetEmissionDevicesFunc, false ) {
            // _module must be assigned before the next call, because AddEmissionDeviceDataColumns
            // reads it to reach the result definition.
            _module = module;
            CouplingSpecification = AddEmissionDeviceDataColumns();
        }

        /// <summary>
        /// Yields exactly one container, the last GroupBase in the context, so the value list
        /// covers only the group being rendered rather than a collection of groups.
        /// </summary>
        private static IEnumerable<GroupBase> GetEmissionDevicesFunc( DataContainerContext dataContainerContext ) {
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        public override string Caption => Resources.EmissionDeviceResultsCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Each column pairs the result definition with a PropertyInfo found by name on its
        /// DataType. nameof ties each name to EmissionDeviceData at compile time, but the lookup
        /// runs on DataType. Type.GetProperty returns null when no public property of that name
        /// exists, so DataType must expose the same property names as EmissionDeviceData. Apart
        /// from VavControl, the third argument grows with the add order, with fractional values
        /// such as 6.5 or 14.2 falling between their integer neighbours.
        /// </summary>
        private CouplingSpecification AddEmissionDeviceDataColumns() {
            var definition = _module.GetOrCreateResultDefinition( () => new EmissionDeviceResultsDefinition( _module ) );
            var type = definition.DataType;
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EnergyCarrier ) ), 2 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EfficiencyTypeHeating ) ), 3 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EfficiencyHeating ) ), 4 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EfficiencyTypeCooling ) ), 5 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EfficiencyCooling ) ), 6 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EmptyBeforePowerHeating ) ), 6.5 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.PowerHeating ) ), 7 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.SpecificPowerHeating ) ), 8 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.WaterSupplyTemperatureHeating ) ), 9 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.WaterReturnTemperatureHeating ) ), 10 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.OutsideTemperatureHeating ) ), 11 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.DistributionNetNameHeating ) ), 12 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointDayHeating ) ), 13 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointNightHeating ) ), 14 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointRiseDayHeating ) ), 14.2 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointRiseNightHeating ) ), 14.3 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.EmptyBeforePowerCooling ) ), 14.5 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.PowerCooling ) ), 15 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.SpecificPowerCooling ) ), 16 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.WaterSupplyTemperatureCooling ) ), 17 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.WaterReturnTemperatureCooling ) ), 18 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.OutsideTemperatureCooling ) ), 19 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.DistributionNetNameCooling ) ), 20 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointDayCooling ) ), 21 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointNightCooling ) ), 22 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointRiseDayCooling ) ), 22.2 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.TemperatureSetpointRiseNightCooling ) ), 22.3 ) );
            // Added after every other column yet given 12.5, a value between
            // DistributionNetNameHeating at 12 and TemperatureSetpointDayHeating at 13.
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.VavControl ) ), 12.5 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.MaximumCarbonDioxideSetpointDay ) ), 23 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( EmissionDeviceData.MaximumCarbonDioxideSetpointNight ) ), 24 ) );

            // Returning the result definition's coupling, instead of building a new one, keeps the
            // table coupled the same way as the data it displays.
            return definition.CouplingSpecification;
        }

        private readonly ModuleBase _module;
    }
}
