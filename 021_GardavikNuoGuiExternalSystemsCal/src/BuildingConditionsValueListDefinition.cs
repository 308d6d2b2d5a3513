/*
 * Builds a hidden value-list table whose rows come from the supplied building function and whose
 * columns show building condition results. The constructor gets the
 * BuildingConditionsResultsDefinition from the module. It then adds one TableColumn per result
 * property, each tied to a property of the definition's data type and given a numeric position.
 * The positions rise from 0 to 43 in the order the columns are added. The table takes over the
 * results definition's coupling specification, so both are coupled the same way.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Hidden by its Visible attribute. The layout attribute asks for a value-list presentation
    /// without container columns and with a header width of 12 in the Am typography unit.
    /// </summary>
    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 12d, TableHeaderWidthUnit = TypographyWidthUnit.Am)]
    public class BuildingConditionsValueListDefinition : TableDefinitionBase
    {
        /// <summary>
        /// A constant identity for this definition type, set from a fixed literal so every instance
        /// reports the same value.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("2FC8159F-49E9-462B-A0AD-9643242B5549");

        /// <summary>
        /// buildingsFunc maps a data container context to the buildings shown, and it is handed to
        /// the base unchanged.
        /// </summary>
        public BuildingConditionsValueListDefinition(ModuleBase module,
            Func<DataContainerContext, System.Collections.Generic.IEnumerable<GroupBase>> buildingsFunc)
            : base(buildingsFunc, false)
        {
            // The factory lambda captures module, so a results definition that has to be built
            // here is built for the same module.
            var definition = module.GetOrCreateResultDefinition<BuildingConditionsResultsDefinition>(() => new BuildingConditionsResultsDefinition(module));
            // Columns are filled during construction. The returned coupling is stored in the
            // get-only CouplingSpecification, which can only be assigned in the constructor.
            CouplingSpecification = AddBuildingConditionsResultsColumns(definition);
        }

        public override string Caption => Resources.Caption_HeatLossConditions;

        public override CouplingSpecification CouplingSpecification { get; }

        /// <summary>
        /// Every column uses the same definition and its DataType. nameof checks each name against
        /// BuildingConditionsData at compile time, but GetProperty looks the name up on DataType at
        /// run time and returns null for a name that type lacks. So DataType must expose all of
        /// these names as public properties.
        /// </summary>
        private CouplingSpecification AddBuildingConditionsResultsColumns(BuildingConditionsResultsDefinition definition)
        {
            var type = definition.DataType;
            // The third argument is the column position, and fractional values fit columns between
            // whole numbers. For example, IsUnheated at 0.2 and IsUnheatedOutsideThermalEnvelope
            // at 0.3 fall between BuildingType at 0 and BuildingShapeType at 1.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingType)), 0d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.IsUnheated)), 0.2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.IsUnheatedOutsideThermalEnvelope)), 0.3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.YearOfConstruction)), 0.5));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingShapeType)), 1d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.FacadeType)), 2d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingLocation)), 3d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.IsElderlyHome)), 4d));

            // Positions 4.2 to 4.6 place six columns after IsElderlyHome at 4 and before
            // EmptyBeforeHasStandardOutsideTemperature at 5. AverageUValue uses 4.35 to fit
            // between 4.3 and 4.4.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyBeforeUsageArea)), 4.2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.UsageArea)), 4.3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.AverageUValue)), 4.35));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HabitableSpaceArea)), 4.4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HabitableSpaceWithDecentralizedHeatRecoveryArea)), 4.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.NumberOfFloors)), 4.6));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyBeforeHasStandardOutsideTemperature)), 5d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HasStandardOutsideTemperature)), 6d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HasDetailedHeatContentDetermination)), 7d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.ThermalMassType)), 8d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.GrossBuildingVolume)), 9d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.MeetsBuildingDecree)), 10d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingTimeConstant)), 11d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyBeforeDesignOutsideTemperature)), 12d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BaseDesignOutsideTemperature)), 13d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.CorrectionTemperature)), 14d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.OutsideTemperature)), 15d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyAfterOutsideTemperature)), 16d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.CheckMinimumRequirementsBuildingDecree)), 17d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingKind)), 18d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyAfterBuildingKind)), 19d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HasSlabOnGround)), 20d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.GroundWaterLevel)), 21d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.GrossBuildingGroundArea)), 22d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.GrossBuildingPerimeter)), 23d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyAfterGroundData)), 24d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingLength)), 25d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingWidth)), 26d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.BuildingHeight)), 27d));

            // The positions 27.3 and 27.6 fit the two wind factors between BuildingHeight at 27
            // and Qv10Type at 28.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.WindPressureCorrectionFactor)), 27.3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.WindPressureDistributionCorrectionFactor)), 27.6));

            // Not every whole position is used: 29, 32, 33 and 36 have no column, so the sequence
            // skips them.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.Qv10Type)), 28d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.MeasuredQv10)), 30d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.SpecificQv10)), 31d));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.InfluenceFactorLocation)), 34d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.InfluenceFactorConstructionYear)), 35d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.IndustrialBuildingShape)), 37d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HasOppositeDoors)), 38d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.IsNotStony)), 38.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.SpecificQv10Calculated)), 39d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.SpecificQv10CalculatedNonResidential)), 39.5));

            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.SpecificAirFlowRate)), 40d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.TotalAirFlowRate)), 41d));
            // The positions 41.5 and 41.7 fit two columns between TotalAirFlowRate at 41 and
            // EmptyBeforeSystemUse at 42.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.HasSeparatedHeatGeneration)), 41.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.FractionZInfiltrationNonResidential)), 41.7));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.EmptyBeforeSystemUse)), 42d));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(BuildingConditionsData.SystemUse)), 43d));

            // The returned coupling is the results definition's own, so the constructor copies it
            // instead of building one.
            return definition.CouplingSpecification;
        }
    }
}
