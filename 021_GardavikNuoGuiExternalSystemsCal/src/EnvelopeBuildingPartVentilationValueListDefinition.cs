/*
 * Describes a hidden value-list table of ventilation loss results for the building parts given by
 * the constructor's function. Like the infiltration value list, it obtains the module's
 * EnvelopeBuildingPartResultsDefinition. It binds columns to properties of that definition's data
 * type and takes over its coupling specification. The columns come in groups: area, then the heat
 * recovery temperatures, then supply temperature, flow rate and loss in three variants each, and
 * last the attributable loss.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    [TableLayout(ShowAsValueList = true, SuppressContainerColumns = true, TableHeaderWidth = 10, TableHeaderWidthUnit = TypographyWidthUnit.Percentage, TableWidth = 16, TableWidthUnit = TypographyWidthUnit.Percentage)]
    public class EnvelopeBuildingPartVentilationValueListDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("240EBDE7-AD67-4E06-B1D9-8AD49EE8DCB9");

        public override string Caption
        {
            get { return Resources.VentilationLossCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public EnvelopeBuildingPartVentilationValueListDefinition(ModuleBase module, Func<DataContainerContext, IEnumerable<GroupBase>> envelopeBuildingPartsFunc) : base(envelopeBuildingPartsFunc, false)
        {
            var resultsDefinition = module.GetOrCreateResultDefinition(() =>
            {
                return new EnvelopeBuildingPartResultsDefinition(module);
            });

            CouplingSpecification = AddResultsColumns(resultsDefinition);
        }

        /// <summary>
        /// The third arguments run 2 through 14, one per column in the order added. In each
        /// three-column group the order is the plain value, then the DecentralHeatRecovery variant,
        /// then the Natural variant. Each property name must exist on DataType, or GetProperty
        /// returns null for that column.
        /// </summary>
        private CouplingSpecification AddResultsColumns(EnvelopeBuildingPartResultsDefinition definition)
        {
            var type = definition.DataType;

            Columns.Add(new TableColumn(definition, type.GetProperty("HabitableSpaceArea"), 2));

            Columns.Add(new TableColumn(definition, type.GetProperty("ReturnAirToHeatRecoveryTemperature"), 3));
            Columns.Add(new TableColumn(definition, type.GetProperty("AirTemperatureAfterHeatRecovery"), 4));

            Columns.Add(new TableColumn(definition, type.GetProperty("SupplyAirTemperature"), 5));
            Columns.Add(new TableColumn(definition, type.GetProperty("SupplyAirTemperatureDecentralHeatRecovery"), 6));
            Columns.Add(new TableColumn(definition, type.GetProperty("SupplyAirTemperatureNatural"), 7));

            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationFlowRate"), 8));
            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationFlowRateDecentralHeatRecovery"), 9));
            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationFlowRateNatural"), 10));

            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationLoss"), 11));
            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationLossDecentralHeatRecovery"), 12));
            Columns.Add(new TableColumn(definition, type.GetProperty("VentilationLossNatural"), 13));

            Columns.Add(new TableColumn(definition, type.GetProperty("AttributableVentilationLoss"), 14));

            return definition.CouplingSpecification;
        }
    }
}
