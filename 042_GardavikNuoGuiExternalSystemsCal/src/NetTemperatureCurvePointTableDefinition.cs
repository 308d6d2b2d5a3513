/*
 * Describes a hidden table of temperature curve points whose rows come from the function passed to
 * the constructor. Its four columns are read from NetTemperatureCurvePointResultsDefinition. The
 * table reports that result definition's coupling as its own.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.DomainModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
    [Visible(false)]
    public class NetTemperatureCurvePointTableDefinition : TableDefinitionBase {
        public override Guid TypeId { get; } = new Guid( "B77795A0-E48D-48A4-9EFF-CFDD484E7557" );
        public NetTemperatureCurvePointTableDefinition( ModuleBase module, Func<DataContainerContext, IEnumerable<DataContainerBase>> temperatureCurvePointsFunc ) :
            base( temperatureCurvePointsFunc, false ) {
            // Set before the column setup runs, since that method reads _module to reach the
            // result definition.
            _module = module;
            CouplingSpecification = AddGeneratorDataColumns();
        }

        public override string Caption => Resources.TemperatureCurveCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Adds day outside and supply temperature at 0 and 1, then night outside and supply
        /// temperature at 2 and 3. Each property is found by name on the result definition's
        /// DataType, which must therefore expose the NetTemperatureCurvePointData property names or
        /// the lookup yields null.
        /// </summary>
        private CouplingSpecification AddGeneratorDataColumns() {
            var definition = _module.GetOrCreateResultDefinition( () => new NetTemperatureCurvePointResultsDefinition( _module ) );
            var type = definition.DataType;
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( NetTemperatureCurvePointData.OutsideTemperatureDay ) ), 0 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( NetTemperatureCurvePointData.SupplyTemperatureDay ) ), 1 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( NetTemperatureCurvePointData.OutsideTemperatureNight ) ), 2 ) );
            Columns.Add( new TableColumn( definition, type.GetProperty( nameof( NetTemperatureCurvePointData.SupplyTemperatureNight ) ), 3 ) );
            return definition.CouplingSpecification;
        }
        private readonly ModuleBase _module;
    }
}
