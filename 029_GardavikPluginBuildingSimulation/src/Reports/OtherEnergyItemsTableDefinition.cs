/*
 * Builds a hidden table of eight columns taken from four different definitions: two auxiliary
 * generator energies, the warm water demand, four presence flags for unregulated uses and the
 * yearly electricity yield. Only the domestic hot water definition is checked for null, and its
 * coupling specification alone is used for the whole table. Each column pairs a source definition
 * with a property found by name on that same definition's DataType.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    public class OtherEnergyItemsTableDefinition : TableDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("B612AA45-0DA4-4A82-A7B1-9D67318BF8F0");

        public OtherEnergyItemsTableDefinition(
            EnergyGeneratorsDefinition energyGeneratorsDefinition,
            DomesticHotWaterDefinition domesticHotWaterDefinition,
            UnregulatedEnergyUseDefinition unregulatedEnergyUseDefinition,
            ElectricityGenerationDefinition electricityGenerationDefinition)
        {
            // Only this argument is checked; a null for any of the other three throws
            // NullReferenceException when its DataType is read below.
            if (domesticHotWaterDefinition == null)
            {
                throw new ArgumentNullException("domesticHotWaterDefinition");
            }

            // The coupling comes only from the hot water definition, even though the columns also
            // draw on three other definitions.
            CouplingSpecification = domesticHotWaterDefinition.CouplingSpecification;

            // All four DataType values are read before any column is added.
            var energyGeneratorsType = energyGeneratorsDefinition.DataType;
            var domesticHotWaterType = domesticHotWaterDefinition.DataType;
            var unregulatedEnergyUseType = unregulatedEnergyUseDefinition.DataType;
            var electricityGenerationType = electricityGenerationDefinition.DataType;

            // Each column must be given the definition whose DataType supplied the property.
            // Mixing them, for example energyGeneratorsDefinition with a domestic hot water
            // property, would pair a source with a property that isn't its own. Positions run from
            // 0 to 7 in call order.
            Columns.Add(new TableColumn(energyGeneratorsDefinition,
                energyGeneratorsType.GetProperty("AuxiliaryEnergyHeatingGenerator"), 0));
            Columns.Add(new TableColumn(energyGeneratorsDefinition,
                energyGeneratorsType.GetProperty("AuxiliaryEnergyCoolingGenerator"), 1));
            Columns.Add(new TableColumn(domesticHotWaterDefinition, domesticHotWaterType.GetProperty("WarmWaterDemand"), 2));
            // Positions 3 to 6 are the four presence properties of the unregulated energy use
            // definition.
            Columns.Add(new TableColumn(unregulatedEnergyUseDefinition,
                unregulatedEnergyUseType.GetProperty("ExternalLightingPresent"), 3));
            Columns.Add(new TableColumn(unregulatedEnergyUseDefinition,
                unregulatedEnergyUseType.GetProperty("LiftsPresent"), 4));
            Columns.Add(new TableColumn(unregulatedEnergyUseDefinition,
                unregulatedEnergyUseType.GetProperty("EscalatorsPresent"), 5));
            Columns.Add(new TableColumn(unregulatedEnergyUseDefinition,
                unregulatedEnergyUseType.GetProperty("CateringPresent"), 6));
            // The last column, at position 7, is the only one taken from the electricity
            // generation definition.
            Columns.Add(new TableColumn(electricityGenerationDefinition,
                electricityGenerationType.GetProperty("YearlyYield"), 7));
        }

        public override string Caption
        {
            get { return Properties.Resources.OtherEnergyItemsTableCaption; }
        }
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
