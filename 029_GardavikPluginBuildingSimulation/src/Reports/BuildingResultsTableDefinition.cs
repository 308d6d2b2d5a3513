/*
 * Builds a hidden report table over the result definition's data type, one column per listed
 * property of that type. The constructor fills the inherited Columns in a fixed order, while the
 * caption comes from resources and the coupling specification is read from the result definition
 * on every access.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.BuildingSimulation.Results;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Hidden table of the building results, followed by the results of each energy carrier.
    /// </summary>
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    public class BuildingResultsTableDefinition : TableDefinitionBase
    {
        private readonly BuildingEnergyResultsDefinition _resultDefinition;

        public override Guid TypeId { get; } = new Guid("097E2B78-0AED-484F-9EED-88D7BA504E4B");

        public BuildingResultsTableDefinition(BuildingEnergyResultsDefinition resultDefinition)
        {
            // The definition is needed both to build the columns and later to answer
            // CouplingSpecification, so a missing one is rejected before anything is built.
            if (resultDefinition == null)
            {
                throw new ArgumentNullException("resultDefinition");
            }

            _resultDefinition = resultDefinition;

            var type = resultDefinition.DataType;

            // Each name must be a public property of DataType, because Type.GetProperty returns
            // null for a name it cannot find.
            var properties = new[]
            {
                "EnergyUsage", "Production", "EnergyCosts", "Mbe", "MbeConclusion", "CvRmse", "CvRmseConclusion", "SimplePaybackTime",
                "NotProductiveHours", "SpecificNotProductiveHours", "SimulatedCostSavingProductivity", "SimulatedSpecificCostSavingProductivity",
                "ForGas", "ForElectricity", "ForExternalHeat", "ForExternalCold", "ForBiomass", "ForOil"
            };
            // The loop index becomes the column's position, so EnergyUsage is column 0 and ForOil
            // is column 17; reordering this array reorders the table.
            for (var i = 0; i < properties.Length; i++)
            {
                Columns.Add(new TableColumn(resultDefinition, type.GetProperty(properties[i]), i));
            }
        }

        public override string Caption
        {
            get { return Properties.Resources.BuildingResultsTableCaption; }
        }

        public override CouplingSpecification CouplingSpecification
        {
            get { return _resultDefinition.CouplingSpecification; }
        }
    }
}
