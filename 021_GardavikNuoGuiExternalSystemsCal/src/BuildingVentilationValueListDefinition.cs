/*
 * Defines a value list showing system air flow rate and preheating heat-recovery power for each
 * building, both from the building required power results definition. The Visible attribute points
 * to ValueListIsVisible, which hides the list when the building has no system air flow rate. The
 * base constructor also receives a resource text about buildings with a collective system not
 * being present.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Icon(IconType = IconType.None)]
    [Visible(false, nameof(ValueListIsVisible))]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 12, TableHeaderWidthUnit = TypographyWidthUnit.Grid)]
    public class BuildingVentilationValueListDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public BuildingVentilationValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingComplexesFunc)
            : base(buildingComplexesFunc, false, Resources.BuildingsWithCollectiveSystemNotPresent)
        {
            // Must be set before the column builder runs, since that method reads _module.
            _module = module;
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns();
        }

        public override Guid TypeId => new Guid("05DD8E20-0C97-4FC2-8EAB-BAE65B6AE54F");

        public override string Caption => Resources.VentilationCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddBuildingRequiredPowerResultsColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingRequiredPowerResultsDefinition(_module));

            // Yields 0 for SystemAirFlowRate and 1 for PreheatingHeatRecoveryPower; the second
            // call passes the index without incrementing.
            var resultsIndex = 0;
            Type resultDataType = resultsDefinition.DataType;
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingRequiredPowerData.SystemAirFlowRate)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingRequiredPowerData.PreheatingHeatRecoveryPower)), resultsIndex));

            // Gives the value list the same coupling as the building results it reads.
            return resultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// Named in the Visible attribute; takes the last GroupBase in the context, reads its
        /// BuildingRequiredPowerData for the current calculation process, and reports whether
        /// SystemAirFlowRate has a value, so a null flow rate hides the list.
        /// </summary>
        private static bool ValueListIsVisible(DataContainerContext dataContainerContext)
        {
            return dataContainerContext.GetLastDataContainer<GroupBase>().GetResultData<BuildingRequiredPowerData>(dataContainerContext.CalculationProcess).SystemAirFlowRate.HasValue;
        }
    }
}
