/*
 * Defines the 2023 transparent building-part table for the heat loss report. It adds one column to
 * its base: the EmptyCzValueIsApplied property of the transparent placeholder aspect, at position
 * 4. The layout attribute hides the caption, the column headers and the container columns, and
 * blocks changes to position or visibility.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.Plugin.Framework;

    [TableLayout(SuppressCaption = true, SuppressPositionChange = true, SuppressVisibilityChange = true, SuppressColumnHeaders = true, SuppressContainerColumns = true, UseShortColumnHeaders = true)]
    public class TransparentPartTableDefinition2023 : BuildingPartTableDefinitionBase2023
    {
        private readonly HeatLossCalculationModule _module;

        public TransparentPartTableDefinition2023(HeatLossCalculationModule module, Func<DataContainerContext, IEnumerable<BuildingPartBase>> buildingPartsFunc) : base(module, buildingPartsFunc)
        {
            // The module field is assigned before AddEmptyColumns, which reads it.
            _module = module;
            AddEmptyColumns();
        }

        public override Guid TypeId => new Guid("EA0D7ED9-91F8-4F7C-988D-4F163E4A4D57");

        public override string Caption => Properties.Resources.HeatLossCalculation_TransparentParts;

        private void AddEmptyColumns()
        {
            var aspectDefinition = _module.GetOrCreateAspectDefinition<TransparentPartEmptyAspectDefinition>();
            var dataType = aspectDefinition.DataType;

            // Unlike the older transparent table, only the position 4 column is added and there is
            // no covering-type column at position 3.
            Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(TransparentPartEmptyData.EmptyCzValueIsApplied)), 4));
        }
    }
}
