/*
 * Builds a hidden value-list table that lists the properties of a single generator, with the
 * caption and visibility changes suppressed. The row source yields only the innermost group in the
 * data container context. The constructor gets or creates a GeneratorResultsDefinition from the
 * module and adds 22 columns bound by name to GeneratorData properties. It then takes over that
 * results definition's coupling specification.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false), TableLayout(ShowAsValueList = true, SuppressCaption = true, SuppressVisibilityChange = true, SuppressContainerColumns = true,
        TableWidth = 14, TableWidthUnit = TypographyWidthUnit.Centimeter, TableHeaderWidth = 9, TableHeaderWidthUnit = TypographyWidthUnit.Centimeter)]
    public class GeneratorValueListDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;
        /// <summary>
        /// _module is assigned before AddGeneratorDataColumns runs because that method reads it.
        /// </summary>
        public GeneratorValueListDefinition(ModuleBase module)
            : base(GetGeneratorsFunc, false)
        {
            _module = module;
            CouplingSpecification = AddGeneratorDataColumns();
        }

        private static IEnumerable<GroupBase> GetGeneratorsFunc(DataContainerContext dataContainerContext)
        {
            // Exactly one row per evaluation: the innermost GroupBase in the context.
            yield return dataContainerContext.GetLastDataContainer<GroupBase>();
        }

        public override Guid TypeId { get; } = new Guid("81CBC6D1-575C-4C8F-8613-B91CF7D01FB7");

        public override string Caption => Properties.Resources.GeneratorCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddGeneratorDataColumns()
        {
            // The factory lambda builds the results definition from this table's module when one
            // has to be created.
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new GeneratorResultsDefinition(_module));

            // Every column below is bound to a property of this data type by the name of a
            // GeneratorData member. A name that is missing on the type makes GetProperty return
            // null for that column.
            var type = resultsDefinition.DataType;
            // The third argument is the column position. Positions run from 0 to 21 in the same
            // order as the adds. When inserting a column, keep the positions unique and in step
            // with the add order. For example, a new entry at 4 pushes BoilerLocation through
            // CalculatedEfficiency to 5 through 22.
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.IsHeatGenerator)), 0));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.HeatGeneratorType)), 1));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ColdGeneratorType)), 2));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.BoilerType)), 3));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.BoilerLocation)), 4));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.HeatPumpType)), 5));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.HeatPumpSource)), 6));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ChillerSource)), 7));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ChillerCondenser)), 8));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ChillerHeatExhaust)), 9));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ChillerCompressor)), 10));
            // Properties for heat generators, boilers, heat pumps and chillers all appear in one
            // list. Which rows carry values for a given generator depends on GeneratorData, not on
            // this table.
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.EnergyCarrier)), 11));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.IsPreferentGenerator)), 12));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.EfficiencyType)), 13));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.Efficiency)), 14));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ThermalPower)), 15));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.NominalSourceTemperature)), 16));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.NominalSupplyTemperature)), 17));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.ReferenceSourceTemperature)), 18));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.HasModulatingPowerControl)), 19));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.LowerLimitModulation)), 20));
            Columns.Add(new TableColumn(resultsDefinition, type.GetProperty(nameof(GeneratorData.CalculatedEfficiency)), 21));
            // The table's coupling is taken from the results definition that supplies every
            // column.
            return resultsDefinition.CouplingSpecification;
        }
    }
}
