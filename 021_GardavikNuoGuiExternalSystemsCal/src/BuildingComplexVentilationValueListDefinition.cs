/*
 * Defines a value list with two ventilation results for each building complex: system air flow
 * rate and preheating heat-recovery power. Both columns come from the building complex required
 * power results definition. The attribute ties visibility to ValueListIsVisible, so the list
 * appears only when the project's conditions result reports mechanical supply. The base
 * constructor receives a resource text about buildings with a collective system not being present.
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
    public class BuildingComplexVentilationValueListDefinition : TableDefinitionBase
    {
        private readonly HeatLossCalculationModule _module;

        public BuildingComplexVentilationValueListDefinition(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<GroupBase>> buildingComplexesFunc)
        : base(buildingComplexesFunc, false, Resources.BuildingsWithCollectiveSystemNotPresent)
        {
            // Stored before AddBuildingRequiredPowerResultsColumns runs, because that method reads
            // _module.
            _module = module;
            CouplingSpecification = AddBuildingRequiredPowerResultsColumns();
        }

        public override Guid TypeId => new Guid("2E38D65E-AE1F-4120-85DF-3DEBF4FB1E37");

        public override string Caption => Resources.BuildingComplexVentilationCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddBuildingRequiredPowerResultsColumns()
        {
            var resultsDefinition = _module.GetOrCreateResultDefinition(() => new BuildingComplexRequiredPowerResultsDefinition(_module));

            var resultsIndex = 0;
            Type resultDataType = resultsDefinition.DataType;
            // The names come from BuildingRequiredPowerData, but GetProperty runs on the complex
            // results DataType, so a property with the same name must exist there. Index 0 here,
            // then 1.
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingRequiredPowerData.SystemAirFlowRate)), resultsIndex++));
            Columns.Add(new TableColumn(resultsDefinition, resultDataType.GetProperty(nameof(BuildingRequiredPowerData.PreheatingHeatRecoveryPower)), resultsIndex));

            return resultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// Named in the Visible attribute; reads the last ProjectBase in the context and its
        /// ProjectConditionsData2023 for the current calculation process, so visibility is decided
        /// per project, not per building complex.
        /// </summary>
        private static bool ValueListIsVisible(DataContainerContext dataContainerContext)
        {
            return dataContainerContext.GetLastDataContainer<ProjectBase>().GetResultData<ProjectConditionsData2023>(dataContainerContext.CalculationProcess).HasMechanicalSupply;
        }
    }
}
