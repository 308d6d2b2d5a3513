/*
 * Builds a hidden table of eleven yearly result columns from a yearly building results definition.
 * The constructor rejects a null definition, keeps a reference to it and adds one column per
 * property name at positions 0 to 10. Unlike the other table definitions here, which copy the
 * coupling specification once, this one reads it from the stored definition on every get.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    public class YearlyResultsTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// Kept so the CouplingSpecification getter can forward to it.
        /// </summary>
        private readonly YearlyBuildingResultsDefinition _resultDefinition;

        public override Guid TypeId { get; } = new Guid("5F9DE09A-CD4D-49C6-B08C-9DD365F4E568");

        public YearlyResultsTableDefinition(YearlyBuildingResultsDefinition resultDefinition)
        {
            if (resultDefinition == null)
            {
                throw new ArgumentNullException("resultDefinition");
            }

            _resultDefinition = resultDefinition;

            var type = resultDefinition.DataType;

            // Properties are found by exact name on DataType through reflection, and GetProperty
            // gives null for a name that is missing. Absolute and specific values alternate in
            // pairs at positions 0 to 7.
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("EnergyUsage"), 0));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("SpecificEnergyUsage"), 1));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("Co2Emission"), 2));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("SpecificCo2Emission"), 3));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("EnergyCosts"), 4));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("SpecificEnergyCosts"), 5));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("PrimaryEnergy"), 6));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("SpecificPrimaryEnergy"), 7));
            // Positions 8 and 9 hold the Regulated and Unregulated properties, and position 10
            // holds electricity production.
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("Regulated"), 8));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("Unregulated"), 9));
            Columns.Add(new TableColumn(resultDefinition, type.GetProperty("ElectricityProduction"), 10));
        }

        public override string Caption
        {
            get { return Properties.Resources.YearlyResultsTableCaption; }
        }

        public override CouplingSpecification CouplingSpecification
        {
            // Read through on each call, so it follows the stored definition's current value
            // instead of a copy taken at construction.
            get { return _resultDefinition.CouplingSpecification; }
        }
    }
}
