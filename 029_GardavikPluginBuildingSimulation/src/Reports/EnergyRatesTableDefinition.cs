/*
 * Builds a hidden, icon-less table of six price columns read from the building simulation setup
 * definition. A null setup definition is rejected, and its coupling specification is then copied
 * once. Each column is added by looking up a property name on the setup's DataType, at positions 0
 * to 5.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    public class EnergyRatesTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// A constant GUID string, so all instances share the same type identity.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("1E7E46BD-CE3F-40A7-B775-147D0C78A722");

        public EnergyRatesTableDefinition(BuildingSimulationSetupDefinition buildingSimulationSetupDefinition)
        {
            if (buildingSimulationSetupDefinition == null)
            {
                throw new ArgumentNullException("buildingSimulationSetupDefinition");
            }

            // Copied at construction; the getter-only property at the end of the class keeps this
            // value.
            CouplingSpecification = buildingSimulationSetupDefinition.CouplingSpecification;

            var type = buildingSimulationSetupDefinition.DataType;

            // Names are resolved through reflection, and a misspelt name gives a null PropertyInfo
            // from GetProperty. The integer is the column position.
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("NaturalGasPrice"), 0));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("ElectricityPrice"), 1));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("ExternalHeatPrice"), 2));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("ExternalColdPrice"), 3));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("BiomassPrice"), 4));
            Columns.Add(new TableColumn(buildingSimulationSetupDefinition, type.GetProperty("FuelOilPrice"), 5));
        }

        public override string Caption
        {
            // Unlike the other table captions here, this one comes from
            // BuildingSimulationSetupResource rather than Properties.Resources.
            get { return BuildingSimulationSetupResource.EnergyCosts; }
        }
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
