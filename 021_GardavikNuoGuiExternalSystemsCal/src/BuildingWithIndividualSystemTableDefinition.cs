/*
 * Defines the table of buildings whose system is individual, with seven columns read by reflection
 * from BuildingRequiredPowerData. Rows come from the delegate given to the base constructor, which
 * BuildingClusterDefinition filters on SystemUse. The constructor obtains the shared result
 * definition from the module, adds the columns and sets CouplingSpecification from it.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(UseShortColumnHeaders = true)]
    public class BuildingWithIndividualSystemTableDefinition : TableDefinitionBase
    {
        /// <summary>
        /// buildingsFunc decides which buildings become rows; this class does no filtering of its
        /// own.
        /// </summary>
        public BuildingWithIndividualSystemTableDefinition(HeatLossCalculationModule module, Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> buildingsFunc) : 
            base(buildingsFunc, false, Resources.BuildingsWithIndividualSystemNotPresent)
        {
            var resultsDefinition = module.GetOrCreateResultDefinition(() => new BuildingRequiredPowerResultsDefinition(module));
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns(resultsDefinition);
        }

        public override Guid TypeId => new Guid("50548AC8-AE92-4DA1-A980-8C631C2DF4C3");
        public override string Caption => Resources.BuildingWithIndividualSystemResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Only SystemHeatLoss and HeatGainVentilation are also in the collective table, and here
        /// they have the numbers 2 and 3 rather than 8 and 9.
        /// </summary>
        private CouplingSpecification AddBuildingRequiredPowerResultsColumns(BuildingRequiredPowerResultsDefinition definition)
        {
            var dataType = definition.DataType;

            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossBasic)), 0));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossAdditional)), 1));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.SystemHeatLoss)), 2));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatGainVentilation)), 3));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossTotal)), 4));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossPerSquareMeter)), 5));
            Columns.Add(new TableColumn(definition, dataType.GetProperty(nameof(BuildingRequiredPowerData.HeatLossPerCubicMeter)), 6));

            return definition.CouplingSpecification;
        }
    }
}
