/*
 * Defines the opaque building part table for the 2023 variant. The base sets the table up from the
 * module and the building part function. The constructor then stores the module and adds one extra
 * result column taken from the module's BuildingPartResultsDefinition2023.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [TableLayout(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressContainerColumns = true, UseShortColumnHeaders = true)]
    public class OpaquePartTableDefinition2023 : BuildingPartTableDefinitionBase2023
    {
        private readonly HeatLossCalculationModule _module;

        public OpaquePartTableDefinition2023(HeatLossCalculationModule module,
            Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc)
            : base(module, buildingPartsFunc)
        {
            // _module must be set before AddBuildingPartResultsColumns runs, because that method
            // reads it.
            _module = module;
            AddBuildingPartResultsColumns();
        }

        public override Guid TypeId => new Guid("D4E208EB-9984-4C6F-A967-31350516DB0E");

        public override string Caption => Resources.HeatLossCalculation_OpaqueParts;

        private void AddBuildingPartResultsColumns()
        {
            var definition = _module.GetOrCreateResultDefinition<BuildingPartResultsDefinition2023>(() => new BuildingPartResultsDefinition2023());
            var type = definition.DataType;
            // The property is looked up by a string literal, so the result data type must have a
            // public CzValue property. Position 4 orders it among the table's columns.
            Columns.Add(new TableColumn(definition, type.GetProperty("CzValue"), 4d));
        }
    }
}
