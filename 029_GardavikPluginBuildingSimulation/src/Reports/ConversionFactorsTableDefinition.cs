/*
 * Builds a hidden, icon-less table whose fifteen columns show properties of the building
 * simulation setup definition: calorific values, CO2 emission coefficients and primary energy
 * factors. The constructor first rejects a null setup definition, then stores that definition's
 * coupling specification. It then looks up each column's property by name on the setup's DataType
 * and adds one TableColumn per property, with positions 0 to 14. The caption comes from a resource
 * string, and the coupling specification stays fixed after construction.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    public class ConversionFactorsTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// The GUID is created once per instance from a constant string, so every instance reports
        /// the same type identity.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("42B25857-F93D-4456-86C4-2860613A9CC0");
        
        public ConversionFactorsTableDefinition(BuildingSimulationSetupDefinition buildingSimulationSetupDefinition)
        {
            if (buildingSimulationSetupDefinition == null)
            {
                throw new ArgumentNullException("buildingSimulationSetupDefinition");
            }

            // The setup's coupling specification is read once here; the getter-only property below
            // can't be reassigned afterwards.
            CouplingSpecification = buildingSimulationSetupDefinition.CouplingSpecification;

            var type = buildingSimulationSetupDefinition.DataType;

            // Type.GetProperty matches the public property by its exact string name and returns
            // null when there is none, so renaming a property on the setup data type needs the
            // string here changed too. The third argument is the column position, which here
            // follows the call order.
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("CalorificValueGas"), 0));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("CalorificValueBiomass"), 1));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("CalorificValueFuelOil"), 2));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientGas"), 3));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientElectricity"), 4));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientExternalHeat"), 5));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientExternalCold"), 6));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientBiomass"), 7));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("Co2EmissionCoefficientFuelOil"), 8));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorGas"), 9));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorElectricity"), 10));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorExternalHeat"), 11));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorExternalCold"), 12));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorBiomass"), 13));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("PrimaryEnergyFactorFuelOil"), 14));
        }

        public override string Caption
        {
            get { return Properties.Resources.ConversionFactorsTableCaption; }
        }
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
