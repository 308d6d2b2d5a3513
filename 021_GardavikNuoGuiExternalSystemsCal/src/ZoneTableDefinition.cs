/*
 * Serves as the base for zone tables that share six zone heat loss result columns: transmission,
 * ventilation, reheat factor, total, per square metre and per cubic metre. The constructor stores
 * the module, adds the columns, and takes its coupling from the zone results definition.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.Plugin.Framework;

using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{    
    public abstract class ZoneTableDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        protected ZoneTableDefinition(HeatLossCalculationModule module,
                                      Func<DataContainerContext, IEnumerable<GroupBase>> zonesFunc)
            : base(zonesFunc)
        {
            _module = module;
            // Must follow the _module assignment, since adding the columns reads the module to
            // find the results definition.
            CouplingSpecification = AddZoneResultsColumns();
        }

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddZoneResultsColumns()
        {
            var resultDefinition =
                _module.GetOrCreateResultDefinition(() => new HeatLossZoneResultsDefinition(_module));
            Type dataType = resultDefinition.DataType;

            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.HeatLossTransmission)), 0));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.HeatLossVentilation)), 1));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.ReheatFactor)), 2));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.HeatLossTotal)), 3));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.HeatLossPerSquareMeter)), 4));
            Columns.Add(new TableColumn(resultDefinition, dataType.GetProperty(nameof(HeatLossZoneResults.HeatLossPerCubicMeter)), 5));
            return resultDefinition.CouplingSpecification;
        }
    }
}
