/*
 * Builds a hidden table that shows the project's heat-loss conditions as a value list. The
 * constructor fetches the ProjectConditionsResultsDefinition from the module. It then adds one
 * column per ProjectConditionsData property, each bound to that definition, and adopts the
 * definition's coupling specification. As a result, the table and its result data share the same
 * project-level coupling. Columns carry sort numbers from 1 to 40, with half steps for the entries
 * whose names begin with Empty.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Layout for the value list: container columns are suppressed, value-list display is on, and
    /// the header column is 8 em wide.
    /// </summary>
    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidthUnit = TypographyWidthUnit.Em, TableHeaderWidth = 8.0)]
    public class ProjectConditionsValueListDefinition : TableDefinitionBase
    {
        public override System.Guid TypeId { get; } = new System.Guid("B51D9FDD-A0C2-45EE-AABC-5D3B1E333457");

        /// <summary>
        /// The module supplies the result definition that the columns bind to; all columns are
        /// added before the constructor returns, so the table is complete once constructed.
        /// </summary>
        public ProjectConditionsValueListDefinition(ModuleBase module)
        {
            var results = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition>();
            // CouplingSpecification has only a getter, so it can be assigned only in the
            // constructor; here it takes the project-level specification returned after the
            // columns are added.
            CouplingSpecification = AddProjectConditionsResultsColumns(results);
        }

        public override string Caption => Resources.Caption_HeatLossConditions;

        public override CouplingSpecification CouplingSpecification { get; }
        
        
        /// <summary>
        /// Adds the columns in a fixed order, each bound to the same definition, and returns that
        /// definition's coupling specification for the table to adopt.
        /// </summary>
        private CouplingSpecification AddProjectConditionsResultsColumns(ProjectConditionsResultsDefinition definition)
        {
            // Properties are looked up by name on the definition's DataType, with the names taken
            // from ProjectConditionsData through nameof; if DataType had no public property by a
            // given name, Type.GetProperty would return null for that column.
            var type = definition.DataType;
            // BuildingType is the only column added without a sort number, so it takes whatever
            // default TableColumn applies, while every later column passes one.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingType))));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CalculationMethod)), sortNumber: 1));
            // Half steps place the Empty entries between their neighbours, here 1.5 between
            // CalculationMethod at 1 and HasStandardOutsideTemperature at 2; a new entry can slot
            // in the same way without renumbering the rest.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterCalculationMethod)), sortNumber: 1.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasStandardOutsideTemperature)), sortNumber: 2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasDetailedHeatContentDetermination)), sortNumber: 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ThermalMassType)), sortNumber: 4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GrossBuildingVolume)), sortNumber: 5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingTimeConstant)), sortNumber: 6));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeDesignOutsideTemperature)), sortNumber: 6.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BaseDesignOutsideTemperature)), sortNumber: 7));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CorrectionTemperature)), sortNumber: 8));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.OutsideTemperature)), sortNumber: 9));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterOutsideTemperature)), sortNumber: 9.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ComplianceToBuildingDecree)), sortNumber: 10));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ComplianceToVentilationRequirements)), sortNumber: 11));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasOpenableWindows)), sortNumber: 12));
            // Entries named EmptyBefore take the half step below the entry they precede, here 12.5
            // before IsElderlyHome at 13, while EmptyAfter entries take the half step above the
            // one they follow.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeIsElderlyHome)), sortNumber: 12.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.IsElderlyHome)), sortNumber: 13));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingStyle)), sortNumber: 14));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CertaintyClass)), sortNumber: 15));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CzValue)), sortNumber: 16));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterCzValue)), sortNumber: 16.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasSingleOutsideWall)), sortNumber: 17));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasSeparateGeneratorsPerZone)), sortNumber: 18));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasHigherDesignIndoorTemperature)), sortNumber: 19));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasRcAboveLimit)), sortNumber: 20));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingKind)), sortNumber: 21));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.AdditionalHeatTransferThermalBridges)), sortNumber: 22));
            // InfiltrationComplianceToBuildingDecree at 23 is a separate property from
            // ComplianceToBuildingDecree at 10, so each gets its own row.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.InfiltrationComplianceToBuildingDecree)), sortNumber: 23));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeInfiltration)), sortNumber: 23.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingLength)), sortNumber: 24));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWidth)), sortNumber: 25));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingHeight)), sortNumber: 26));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CorrectionFactorWind)), sortNumber: 27));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingShapeType)), sortNumber: 28));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWithHoodType)), sortNumber: 29));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWithoutHoodType)), sortNumber: 30));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.FacadeType)), sortNumber: 31));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.YearOfBuilding)), sortNumber: 32));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.IsRenovated)), sortNumber: 33));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeThermalMass)), sortNumber: 33.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ThermalMassTypeReheat)), sortNumber: 34));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeFloorWallsDirectlyOnGround)), sortNumber: 34.5));
            // The property is spelled FloorsWallsDirectlyOnGround while the entry before it is
            // EmptyBeforeFloorWallsDirectlyOnGround; each is looked up through its own nameof, so
            // the differing spelling causes no mismatch.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.FloorsWallsDirectlyOnGround)), sortNumber: 35));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GroundWaterLevel)), sortNumber: 36));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GroundWaterFactor)), sortNumber: 37));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingGrossPerimeter)), sortNumber: 38));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingGrossFloorArea)), sortNumber: 39));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingDepthBelowGround)), sortNumber: 40));
            // The returned specification becomes the table's own, matching the project-level
            // coupling of the results definition.
            return definition.CouplingSpecification;
        }
    }
}
