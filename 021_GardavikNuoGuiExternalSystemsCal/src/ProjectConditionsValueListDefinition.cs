using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Shown as a single vertical value list with 8 em for the header column, not as a grid;
    /// container columns are suppressed.
    /// </summary>
    [Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidthUnit = TypographyWidthUnit.Em, TableHeaderWidth = 8.0)]
    public class ProjectConditionsValueListDefinition : TableDefinitionBase
    {
        public override System.Guid TypeId { get; } = new System.Guid("B51D9FDD-A0C2-45EE-AABC-5D3B1E333457");

        /// <summary>
        /// Builds the value list for the project conditions results and takes its coupling from
        /// them, so the table and its data always share the project-level coupling.
        /// </summary>
        public ProjectConditionsValueListDefinition(ModuleBase module)
        {
            // Reuses the module's single results definition if it exists, so every column binds to
            // the same definition instance.
            var results = module.GetOrCreateResultDefinition<ProjectConditionsResultsDefinition>();
            CouplingSpecification = AddProjectConditionsResultsColumns(results);
        }

        public override string Caption => Resources.Caption_HeatLossConditions;

        public override CouplingSpecification CouplingSpecification { get; }
        
        
        /// <summary>
        /// Adds one column per ProjectConditionsData property; the gridBagRow value sets the row
        /// order of the value list, not the order of the Add calls. Returns the results' coupling
        /// so the constructor can assign the read-only property.
        /// </summary>
        private CouplingSpecification AddProjectConditionsResultsColumns(ProjectConditionsResultsDefinition definition)
        {
            // Columns are found by reflection on the data type, so renaming a property without
            // updating it here makes GetProperty return null for that column.
            var type = definition.DataType;
            // No gridBagRow is given, so this column takes the default row and sits before row 1.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingType))));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CalculationMethod)), gridBagRow: 1));
            // Half-step rows such as 1.5 place the Empty* spacer properties between two whole rows
            // without renumbering the rows after them. Example: 6.5 falls between
            // BuildingTimeConstant at 6 and BaseDesignOutsideTemperature at 7.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterCalculationMethod)), gridBagRow: 1.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasStandardOutsideTemperature)), gridBagRow: 2));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasDetailedHeatContentDetermination)), gridBagRow: 3));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ThermalMassType)), gridBagRow: 4));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GrossBuildingVolume)), gridBagRow: 5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingTimeConstant)), gridBagRow: 6));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeDesignOutsideTemperature)), gridBagRow: 6.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BaseDesignOutsideTemperature)), gridBagRow: 7));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CorrectionTemperature)), gridBagRow: 8));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.OutsideTemperature)), gridBagRow: 9));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterOutsideTemperature)), gridBagRow: 9.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ComplianceToBuildingDecree)), gridBagRow: 10));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ComplianceToVentilationRequirements)), gridBagRow: 11));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasOpenableWindows)), gridBagRow: 12));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeIsElderlyHome)), gridBagRow: 12.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.IsElderlyHome)), gridBagRow: 13));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingStyle)), gridBagRow: 14));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CertaintyClass)), gridBagRow: 15));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CzValue)), gridBagRow: 16));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyAfterCzValue)), gridBagRow: 16.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasSingleOutsideWall)), gridBagRow: 17));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasSeparateGeneratorsPerZone)), gridBagRow: 18));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasHigherDesignIndoorTemperature)), gridBagRow: 19));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.HasRcAboveLimit)), gridBagRow: 20));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingKind)), gridBagRow: 21));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.AdditionalHeatTransferThermalBridges)), gridBagRow: 22));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.InfiltrationComplianceToBuildingDecree)), gridBagRow: 23));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeInfiltration)), gridBagRow: 23.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingLength)), gridBagRow: 24));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWidth)), gridBagRow: 25));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingHeight)), gridBagRow: 26));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.CorrectionFactorWind)), gridBagRow: 27));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingShapeType)), gridBagRow: 28));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWithHoodType)), gridBagRow: 29));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingWithoutHoodType)), gridBagRow: 30));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.FacadeType)), gridBagRow: 31));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.YearOfBuilding)), gridBagRow: 32));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.IsRenovated)), gridBagRow: 33));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeThermalMass)), gridBagRow: 33.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.ThermalMassTypeReheat)), gridBagRow: 34));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.EmptyBeforeFloorWallsDirectlyOnGround)), gridBagRow: 34.5));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.FloorsWallsDirectlyOnGround)), gridBagRow: 35));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GroundWaterLevel)), gridBagRow: 36));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.GroundWaterFactor)), gridBagRow: 37));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingGrossPerimeter)), gridBagRow: 38));
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingGrossFloorArea)), gridBagRow: 39));
            // Row 40 is the last row; a new property can take 41, or a half step to fit between
            // two existing rows.
            Columns.Add(new TableColumn(definition, type.GetProperty(nameof(ProjectConditionsData.BuildingDepthBelowGround)), gridBagRow: 40));
            return definition.CouplingSpecification;
        }
    }
}
