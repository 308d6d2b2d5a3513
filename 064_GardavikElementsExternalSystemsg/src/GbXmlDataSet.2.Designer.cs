namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        private void InitClass() {
            this.DataSetName = "GbXmlDataSet";
            this.Prefix = "";
            this.Namespace = "http://www.gbxml.org/schema";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePlanarGeometry = new PlanarGeometryDataTable();
            base.Tables.Add(this.tablePlanarGeometry);
            this.tablePolyLoop = new PolyLoopDataTable();
            base.Tables.Add(this.tablePolyLoop);
            this.tableCartesianPoint = new CartesianPointDataTable();
            base.Tables.Add(this.tableCartesianPoint);
            this.tableCoordinate = new CoordinateDataTable();
            base.Tables.Add(this.tableCoordinate);
            this.tableRectangularGeometry = new RectangularGeometryDataTable();
            base.Tables.Add(this.tableRectangularGeometry);
            this.table_U_value = new _U_valueDataTable();
            base.Tables.Add(this.table_U_value);
            this.tableSpaceBoundary = new SpaceBoundaryDataTable();
            base.Tables.Add(this.tableSpaceBoundary);
            this.tablegbXML = new gbXMLDataTable();
            base.Tables.Add(this.tablegbXML);
            this.tableCampus = new CampusDataTable();
            base.Tables.Add(this.tableCampus);
            this.tableLocation = new LocationDataTable();
            base.Tables.Add(this.tableLocation);
            this.tableBuilding = new BuildingDataTable();
            base.Tables.Add(this.tableBuilding);
            this.tableInfiltrationFlow = new InfiltrationFlowDataTable();
            base.Tables.Add(this.tableInfiltrationFlow);
            this.tableBuildingStorey = new BuildingStoreyDataTable();
            base.Tables.Add(this.tableBuildingStorey);
            this.tableSpace = new SpaceDataTable();
            base.Tables.Add(this.tableSpace);
            this.tableLighting = new LightingDataTable();
            base.Tables.Add(this.tableLighting);
            this.tablePhotometryOrientation = new PhotometryOrientationDataTable();
            base.Tables.Add(this.tablePhotometryOrientation);
            this.tablePeopleNumber = new PeopleNumberDataTable();
            base.Tables.Add(this.tablePeopleNumber);
            this.tablePeopleHeatGain = new PeopleHeatGainDataTable();
            base.Tables.Add(this.tablePeopleHeatGain);
            this.tableLightPowerPerArea = new LightPowerPerAreaDataTable();
            base.Tables.Add(this.tableLightPowerPerArea);
            this.tableEquipPowerPerArea = new EquipPowerPerAreaDataTable();
            base.Tables.Add(this.tableEquipPowerPerArea);
            this.tableShellGeometry = new ShellGeometryDataTable();
            base.Tables.Add(this.tableShellGeometry);
            this.tableClosedShell = new ClosedShellDataTable();
            base.Tables.Add(this.tableClosedShell);
            this.tableSurface = new SurfaceDataTable();
            base.Tables.Add(this.tableSurface);
            this.tableAdjacentSpaceId = new AdjacentSpaceIdDataTable();
            base.Tables.Add(this.tableAdjacentSpaceId);
            this.tableOpening = new OpeningDataTable();
            base.Tables.Add(this.tableOpening);
            this.tableLightingSystem = new LightingSystemDataTable();
            base.Tables.Add(this.tableLightingSystem);
            this.tableDimensions = new DimensionsDataTable();
            base.Tables.Add(this.tableDimensions);
            this.tableInputWatts = new InputWattsDataTable();
            base.Tables.Add(this.tableInputWatts);
            this.tableConstruction = new ConstructionDataTable();
            base.Tables.Add(this.tableConstruction);
            this.tableLayerId = new LayerIdDataTable();
            base.Tables.Add(this.tableLayerId);
            this.tableLayer = new LayerDataTable();
            base.Tables.Add(this.tableLayer);
            this.tableMaterialId = new MaterialIdDataTable();
            base.Tables.Add(this.tableMaterialId);
            this.tableMaterial = new MaterialDataTable();
            base.Tables.Add(this.tableMaterial);
            this.table_R_value = new _R_valueDataTable();
            base.Tables.Add(this.table_R_value);
            this.tableThickness = new ThicknessDataTable();
            base.Tables.Add(this.tableThickness);
            this.tableConductivity = new ConductivityDataTable();
            base.Tables.Add(this.tableConductivity);
            this.tableDensity = new DensityDataTable();
            base.Tables.Add(this.tableDensity);
            this.tableSpecificHeat = new SpecificHeatDataTable();
            base.Tables.Add(this.tableSpecificHeat);
            this.tableWindowType = new WindowTypeDataTable();
            base.Tables.Add(this.tableWindowType);
            this.tableSolarHeatGainCoeff = new SolarHeatGainCoeffDataTable();
            base.Tables.Add(this.tableSolarHeatGainCoeff);
            this.tableTransmittance = new TransmittanceDataTable();
            base.Tables.Add(this.tableTransmittance);
            this.tableSchedule = new ScheduleDataTable();
            base.Tables.Add(this.tableSchedule);
            this.tableYearSchedule = new YearScheduleDataTable();
            base.Tables.Add(this.tableYearSchedule);
            this.tableWeekScheduleId = new WeekScheduleIdDataTable();
            base.Tables.Add(this.tableWeekScheduleId);
            this.tableWeekSchedule = new WeekScheduleDataTable();
            base.Tables.Add(this.tableWeekSchedule);
            this.tableDay = new DayDataTable();
            base.Tables.Add(this.tableDay);
            this.tableDaySchedule = new DayScheduleDataTable();
            base.Tables.Add(this.tableDaySchedule);
            this.tableScheduleValue = new ScheduleValueDataTable();
            base.Tables.Add(this.tableScheduleValue);
            this.tableZone = new ZoneDataTable();
            base.Tables.Add(this.tableZone);
            this.tableDesignHeatT = new DesignHeatTDataTable();
            base.Tables.Add(this.tableDesignHeatT);
            this.tableDesignCoolT = new DesignCoolTDataTable();
            base.Tables.Add(this.tableDesignCoolT);
            this.tableDocumentHistory = new DocumentHistoryDataTable();
            base.Tables.Add(this.tableDocumentHistory);
            this.tableProgramInfo = new ProgramInfoDataTable();
            base.Tables.Add(this.tableProgramInfo);
            this.tablePersonInfo = new PersonInfoDataTable();
            base.Tables.Add(this.tablePersonInfo);
            this.tableCreatedBy = new CreatedByDataTable();
            base.Tables.Add(this.tableCreatedBy);
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("SpaceBoundary_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.SpaceBoundary_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.SpaceBoundary_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("BuildingStorey_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.BuildingStorey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.BuildingStorey_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[1])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[2])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[2])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[2])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Opening_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Opening_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[3])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[3])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[3])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[4])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[4])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints[4])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePolyLoop.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PlanarGeometry_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.PlanarGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PlanarGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePolyLoop.Constraints.Add(new global::System.Data.ForeignKeyConstraint("ClosedShell_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ClosedShell_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.ClosedShell_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[1])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PolyLoop_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PolyLoop_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PolyLoop_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("RectangularGeometry_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.RectangularGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.RectangularGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[1])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PhotometryOrientation_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.PhotometryOrientation_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PhotometryOrientation_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[2])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[2])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints[2])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCoordinate.Constraints.Add(new global::System.Data.ForeignKeyConstraint("CartesianPoint_Coordinate", new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.CartesianPoint_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoordinate.CartesianPoint_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRectangularGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Opening_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Opening_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRectangularGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[1])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_U_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Construction_U-value", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.Construction_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_U_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_U-value", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[1])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[1])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints[1])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpaceBoundary.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_SpaceBoundary", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCampus.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Campus", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCampus.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLocation.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Location", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLocation.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableBuilding.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Building", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuilding.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableInfiltrationFlow.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_InfiltrationFlow", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInfiltrationFlow.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableBuildingStorey.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_BuildingStorey", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpace.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_Space", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpace.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLighting.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_Lighting", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLighting.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePhotometryOrientation.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Lighting_PhotometryOrientation", new global::System.Data.DataColumn[] {
                        this.tableLighting.Lighting_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.Lighting_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePeopleNumber.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PeopleNumber", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleNumber.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePeopleHeatGain.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PeopleHeatGain", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleHeatGain.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLightPowerPerArea.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_LightPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightPowerPerArea.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableEquipPowerPerArea.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_EquipPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableEquipPowerPerArea.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableShellGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_ShellGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableClosedShell.Constraints.Add(new global::System.Data.ForeignKeyConstraint("ShellGeometry_ClosedShell", new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.ShellGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ShellGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSurface.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Surface", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSurface.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableAdjacentSpaceId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_AdjacentSpaceId", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableAdjacentSpaceId.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableOpening.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_Opening", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOpening.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLightingSystem.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_LightingSystem", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDimensions.Constraints.Add(new global::System.Data.ForeignKeyConstraint("LightingSystem_Dimensions", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDimensions.LightingSystem_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableInputWatts.Constraints.Add(new global::System.Data.ForeignKeyConstraint("LightingSystem_InputWatts", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputWatts.LightingSystem_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableConstruction.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Construction", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConstruction.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLayerId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Construction_LayerId", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayerId.Construction_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLayer.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Layer", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayer.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMaterialId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Layer_MaterialId", new global::System.Data.DataColumn[] {
                        this.tableLayer.Layer_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterialId.Layer_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMaterial.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Material", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterial.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_R_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_R-value", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_R_value.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableThickness.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Thickness", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableThickness.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableConductivity.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Conductivity", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConductivity.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDensity.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Density", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDensity.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpecificHeat.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_SpecificHeat", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpecificHeat.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWindowType.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_WindowType", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWindowType.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSolarHeatGainCoeff.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_SolarHeatGainCoeff", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSolarHeatGainCoeff.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableTransmittance.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_Transmittance", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransmittance.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Schedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableYearSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Schedule_YearSchedule", new global::System.Data.DataColumn[] {
                        this.tableSchedule.Schedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.Schedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWeekScheduleId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("YearSchedule_WeekScheduleId", new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.YearSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekScheduleId.YearSchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWeekSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_WeekSchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDay.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WeekSchedule_Day", new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.WeekSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDay.WeekSchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDaySchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_DaySchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableScheduleValue.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DaySchedule_ScheduleValue", new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.DaySchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleValue.DaySchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableZone.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Zone", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableZone.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDesignHeatT.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Zone_DesignHeatT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignHeatT.Zone_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDesignCoolT.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Zone_DesignCoolT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignCoolT.Zone_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDocumentHistory.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_DocumentHistory", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableProgramInfo.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_ProgramInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgramInfo.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePersonInfo.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_PersonInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePersonInfo.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCreatedBy.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_CreatedBy", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreatedBy.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints[0])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints[0])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints[0])).UpdateRule = global::System.Data.Rule.Cascade;
            this.relationSpaceBoundary_PlanarGeometry = new global::System.Data.DataRelation("SpaceBoundary_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.SpaceBoundary_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.SpaceBoundary_IdColumn}, false);
            this.relationSpaceBoundary_PlanarGeometry.Nested = true;
            this.Relations.Add(this.relationSpaceBoundary_PlanarGeometry);
            this.relationBuildingStorey_PlanarGeometry = new global::System.Data.DataRelation("BuildingStorey_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.BuildingStorey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.BuildingStorey_IdColumn}, false);
            this.relationBuildingStorey_PlanarGeometry.Nested = true;
            this.Relations.Add(this.relationBuildingStorey_PlanarGeometry);
            this.relationSpace_PlanarGeometry = new global::System.Data.DataRelation("Space_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Space_IdColumn}, false);
            this.relationSpace_PlanarGeometry.Nested = true;
            this.Relations.Add(this.relationSpace_PlanarGeometry);
            this.relationOpening_PlanarGeometry = new global::System.Data.DataRelation("Opening_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Opening_IdColumn}, false);
            this.relationOpening_PlanarGeometry.Nested = true;
            this.Relations.Add(this.relationOpening_PlanarGeometry);
            this.relationSurface_PlanarGeometry = new global::System.Data.DataRelation("Surface_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Surface_IdColumn}, false);
            this.relationSurface_PlanarGeometry.Nested = true;
            this.Relations.Add(this.relationSurface_PlanarGeometry);
            this.relationPlanarGeometry_PolyLoop = new global::System.Data.DataRelation("PlanarGeometry_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.PlanarGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PlanarGeometry_IdColumn}, false);
            this.relationPlanarGeometry_PolyLoop.Nested = true;
            this.Relations.Add(this.relationPlanarGeometry_PolyLoop);
            this.relationClosedShell_PolyLoop = new global::System.Data.DataRelation("ClosedShell_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ClosedShell_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.ClosedShell_IdColumn}, false);
            this.relationClosedShell_PolyLoop.Nested = true;
            this.Relations.Add(this.relationClosedShell_PolyLoop);
            this.relationPolyLoop_CartesianPoint = new global::System.Data.DataRelation("PolyLoop_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PolyLoop_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PolyLoop_IdColumn}, false);
            this.relationPolyLoop_CartesianPoint.Nested = true;
            this.Relations.Add(this.relationPolyLoop_CartesianPoint);
            this.relationRectangularGeometry_CartesianPoint = new global::System.Data.DataRelation("RectangularGeometry_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.RectangularGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.RectangularGeometry_IdColumn}, false);
            this.relationRectangularGeometry_CartesianPoint.Nested = true;
            this.Relations.Add(this.relationRectangularGeometry_CartesianPoint);
            this.relationPhotometryOrientation_CartesianPoint = new global::System.Data.DataRelation("PhotometryOrientation_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.PhotometryOrientation_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PhotometryOrientation_IdColumn}, false);
            this.relationPhotometryOrientation_CartesianPoint.Nested = true;
            this.Relations.Add(this.relationPhotometryOrientation_CartesianPoint);
            this.relationCartesianPoint_Coordinate = new global::System.Data.DataRelation("CartesianPoint_Coordinate", new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.CartesianPoint_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoordinate.CartesianPoint_IdColumn}, false);
            this.relationCartesianPoint_Coordinate.Nested = true;
            this.Relations.Add(this.relationCartesianPoint_Coordinate);
            this.relationOpening_RectangularGeometry = new global::System.Data.DataRelation("Opening_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Opening_IdColumn}, false);
            this.relationOpening_RectangularGeometry.Nested = true;
            this.Relations.Add(this.relationOpening_RectangularGeometry);
            this.relationSurface_RectangularGeometry = new global::System.Data.DataRelation("Surface_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Surface_IdColumn}, false);
            this.relationSurface_RectangularGeometry.Nested = true;
            this.Relations.Add(this.relationSurface_RectangularGeometry);
            this._relationConstruction_U_value = new global::System.Data.DataRelation("Construction_U-value", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.Construction_IdColumn}, false);
            this._relationConstruction_U_value.Nested = true;
            this.Relations.Add(this._relationConstruction_U_value);
            this._relationWindowType_U_value = new global::System.Data.DataRelation("WindowType_U-value", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.WindowType_IdColumn}, false);
            this._relationWindowType_U_value.Nested = true;
            this.Relations.Add(this._relationWindowType_U_value);
            this.relationSpace_SpaceBoundary = new global::System.Data.DataRelation("Space_SpaceBoundary", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.Space_IdColumn}, false);
            this.relationSpace_SpaceBoundary.Nested = true;
            this.Relations.Add(this.relationSpace_SpaceBoundary);
            this.relationgbXML_Campus = new global::System.Data.DataRelation("gbXML_Campus", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCampus.gbXML_IdColumn}, false);
            this.relationgbXML_Campus.Nested = true;
            this.Relations.Add(this.relationgbXML_Campus);
            this.relationCampus_Location = new global::System.Data.DataRelation("Campus_Location", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLocation.Campus_IdColumn}, false);
            this.relationCampus_Location.Nested = true;
            this.Relations.Add(this.relationCampus_Location);
            this.relationCampus_Building = new global::System.Data.DataRelation("Campus_Building", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuilding.Campus_IdColumn}, false);
            this.relationCampus_Building.Nested = true;
            this.Relations.Add(this.relationCampus_Building);
            this.relationBuilding_InfiltrationFlow = new global::System.Data.DataRelation("Building_InfiltrationFlow", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInfiltrationFlow.Building_IdColumn}, false);
            this.relationBuilding_InfiltrationFlow.Nested = true;
            this.Relations.Add(this.relationBuilding_InfiltrationFlow);
            this.relationBuilding_BuildingStorey = new global::System.Data.DataRelation("Building_BuildingStorey", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.Building_IdColumn}, false);
            this.relationBuilding_BuildingStorey.Nested = true;
            this.Relations.Add(this.relationBuilding_BuildingStorey);
            this.relationBuilding_Space = new global::System.Data.DataRelation("Building_Space", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpace.Building_IdColumn}, false);
            this.relationBuilding_Space.Nested = true;
            this.Relations.Add(this.relationBuilding_Space);
            this.relationSpace_Lighting = new global::System.Data.DataRelation("Space_Lighting", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLighting.Space_IdColumn}, false);
            this.relationSpace_Lighting.Nested = true;
            this.Relations.Add(this.relationSpace_Lighting);
            this.relationLighting_PhotometryOrientation = new global::System.Data.DataRelation("Lighting_PhotometryOrientation", new global::System.Data.DataColumn[] {
                        this.tableLighting.Lighting_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.Lighting_IdColumn}, false);
            this.relationLighting_PhotometryOrientation.Nested = true;
            this.Relations.Add(this.relationLighting_PhotometryOrientation);
            this.relationSpace_PeopleNumber = new global::System.Data.DataRelation("Space_PeopleNumber", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleNumber.Space_IdColumn}, false);
            this.relationSpace_PeopleNumber.Nested = true;
            this.Relations.Add(this.relationSpace_PeopleNumber);
            this.relationSpace_PeopleHeatGain = new global::System.Data.DataRelation("Space_PeopleHeatGain", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleHeatGain.Space_IdColumn}, false);
            this.relationSpace_PeopleHeatGain.Nested = true;
            this.Relations.Add(this.relationSpace_PeopleHeatGain);
            this.relationSpace_LightPowerPerArea = new global::System.Data.DataRelation("Space_LightPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightPowerPerArea.Space_IdColumn}, false);
            this.relationSpace_LightPowerPerArea.Nested = true;
            this.Relations.Add(this.relationSpace_LightPowerPerArea);
            this.relationSpace_EquipPowerPerArea = new global::System.Data.DataRelation("Space_EquipPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableEquipPowerPerArea.Space_IdColumn}, false);
            this.relationSpace_EquipPowerPerArea.Nested = true;
            this.Relations.Add(this.relationSpace_EquipPowerPerArea);
            this.relationSpace_ShellGeometry = new global::System.Data.DataRelation("Space_ShellGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.Space_IdColumn}, false);
            this.relationSpace_ShellGeometry.Nested = true;
            this.Relations.Add(this.relationSpace_ShellGeometry);
            this.relationShellGeometry_ClosedShell = new global::System.Data.DataRelation("ShellGeometry_ClosedShell", new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.ShellGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ShellGeometry_IdColumn}, false);
            this.relationShellGeometry_ClosedShell.Nested = true;
            this.Relations.Add(this.relationShellGeometry_ClosedShell);
            this.relationCampus_Surface = new global::System.Data.DataRelation("Campus_Surface", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSurface.Campus_IdColumn}, false);
            this.relationCampus_Surface.Nested = true;
            this.Relations.Add(this.relationCampus_Surface);
            this.relationSurface_AdjacentSpaceId = new global::System.Data.DataRelation("Surface_AdjacentSpaceId", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableAdjacentSpaceId.Surface_IdColumn}, false);
            this.relationSurface_AdjacentSpaceId.Nested = true;
            this.Relations.Add(this.relationSurface_AdjacentSpaceId);
            this.relationSurface_Opening = new global::System.Data.DataRelation("Surface_Opening", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOpening.Surface_IdColumn}, false);
            this.relationSurface_Opening.Nested = true;
            this.Relations.Add(this.relationSurface_Opening);
            this.relationgbXML_LightingSystem = new global::System.Data.DataRelation("gbXML_LightingSystem", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.gbXML_IdColumn}, false);
            this.relationgbXML_LightingSystem.Nested = true;
            this.Relations.Add(this.relationgbXML_LightingSystem);
            this.relationLightingSystem_Dimensions = new global::System.Data.DataRelation("LightingSystem_Dimensions", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDimensions.LightingSystem_IdColumn}, false);
            this.relationLightingSystem_Dimensions.Nested = true;
            this.Relations.Add(this.relationLightingSystem_Dimensions);
            this.relationLightingSystem_InputWatts = new global::System.Data.DataRelation("LightingSystem_InputWatts", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputWatts.LightingSystem_IdColumn}, false);
            this.relationLightingSystem_InputWatts.Nested = true;
            this.Relations.Add(this.relationLightingSystem_InputWatts);
            this.relationgbXML_Construction = new global::System.Data.DataRelation("gbXML_Construction", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConstruction.gbXML_IdColumn}, false);
            this.relationgbXML_Construction.Nested = true;
            this.Relations.Add(this.relationgbXML_Construction);
            this.relationConstruction_LayerId = new global::System.Data.DataRelation("Construction_LayerId", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayerId.Construction_IdColumn}, false);
            this.relationConstruction_LayerId.Nested = true;
            this.Relations.Add(this.relationConstruction_LayerId);
            this.relationgbXML_Layer = new global::System.Data.DataRelation("gbXML_Layer", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayer.gbXML_IdColumn}, false);
            this.relationgbXML_Layer.Nested = true;
            this.Relations.Add(this.relationgbXML_Layer);
            this.relationLayer_MaterialId = new global::System.Data.DataRelation("Layer_MaterialId", new global::System.Data.DataColumn[] {
                        this.tableLayer.Layer_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterialId.Layer_IdColumn}, false);
            this.relationLayer_MaterialId.Nested = true;
            this.Relations.Add(this.relationLayer_MaterialId);
            this.relationgbXML_Material = new global::System.Data.DataRelation("gbXML_Material", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterial.gbXML_IdColumn}, false);
            this.relationgbXML_Material.Nested = true;
            this.Relations.Add(this.relationgbXML_Material);
            this._relationMaterial_R_value = new global::System.Data.DataRelation("Material_R-value", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_R_value.Material_IdColumn}, false);
            this._relationMaterial_R_value.Nested = true;
            this.Relations.Add(this._relationMaterial_R_value);
            this.relationMaterial_Thickness = new global::System.Data.DataRelation("Material_Thickness", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableThickness.Material_IdColumn}, false);
            this.relationMaterial_Thickness.Nested = true;
            this.Relations.Add(this.relationMaterial_Thickness);
            this.relationMaterial_Conductivity = new global::System.Data.DataRelation("Material_Conductivity", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConductivity.Material_IdColumn}, false);
            this.relationMaterial_Conductivity.Nested = true;
            this.Relations.Add(this.relationMaterial_Conductivity);
            this.relationMaterial_Density = new global::System.Data.DataRelation("Material_Density", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDensity.Material_IdColumn}, false);
            this.relationMaterial_Density.Nested = true;
            this.Relations.Add(this.relationMaterial_Density);
            this.relationMaterial_SpecificHeat = new global::System.Data.DataRelation("Material_SpecificHeat", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpecificHeat.Material_IdColumn}, false);
            this.relationMaterial_SpecificHeat.Nested = true;
            this.Relations.Add(this.relationMaterial_SpecificHeat);
            this.relationgbXML_WindowType = new global::System.Data.DataRelation("gbXML_WindowType", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWindowType.gbXML_IdColumn}, false);
            this.relationgbXML_WindowType.Nested = true;
            this.Relations.Add(this.relationgbXML_WindowType);
            this.relationWindowType_SolarHeatGainCoeff = new global::System.Data.DataRelation("WindowType_SolarHeatGainCoeff", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSolarHeatGainCoeff.WindowType_IdColumn}, false);
            this.relationWindowType_SolarHeatGainCoeff.Nested = true;
            this.Relations.Add(this.relationWindowType_SolarHeatGainCoeff);
            this.relationWindowType_Transmittance = new global::System.Data.DataRelation("WindowType_Transmittance", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransmittance.WindowType_IdColumn}, false);
            this.relationWindowType_Transmittance.Nested = true;
            this.Relations.Add(this.relationWindowType_Transmittance);
            this.relationgbXML_Schedule = new global::System.Data.DataRelation("gbXML_Schedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSchedule.gbXML_IdColumn}, false);
            this.relationgbXML_Schedule.Nested = true;
            this.Relations.Add(this.relationgbXML_Schedule);
            this.relationSchedule_YearSchedule = new global::System.Data.DataRelation("Schedule_YearSchedule", new global::System.Data.DataColumn[] {
                        this.tableSchedule.Schedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.Schedule_IdColumn}, false);
            this.relationSchedule_YearSchedule.Nested = true;
            this.Relations.Add(this.relationSchedule_YearSchedule);
            this.relationYearSchedule_WeekScheduleId = new global::System.Data.DataRelation("YearSchedule_WeekScheduleId", new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.YearSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekScheduleId.YearSchedule_IdColumn}, false);
            this.relationYearSchedule_WeekScheduleId.Nested = true;
            this.Relations.Add(this.relationYearSchedule_WeekScheduleId);
            this.relationgbXML_WeekSchedule = new global::System.Data.DataRelation("gbXML_WeekSchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.gbXML_IdColumn}, false);
            this.relationgbXML_WeekSchedule.Nested = true;
            this.Relations.Add(this.relationgbXML_WeekSchedule);
            this.relationWeekSchedule_Day = new global::System.Data.DataRelation("WeekSchedule_Day", new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.WeekSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDay.WeekSchedule_IdColumn}, false);
            this.relationWeekSchedule_Day.Nested = true;
            this.Relations.Add(this.relationWeekSchedule_Day);
            this.relationgbXML_DaySchedule = new global::System.Data.DataRelation("gbXML_DaySchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.gbXML_IdColumn}, false);
            this.relationgbXML_DaySchedule.Nested = true;
            this.Relations.Add(this.relationgbXML_DaySchedule);
            this.relationDaySchedule_ScheduleValue = new global::System.Data.DataRelation("DaySchedule_ScheduleValue", new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.DaySchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleValue.DaySchedule_IdColumn}, false);
            this.relationDaySchedule_ScheduleValue.Nested = true;
            this.Relations.Add(this.relationDaySchedule_ScheduleValue);
            this.relationgbXML_Zone = new global::System.Data.DataRelation("gbXML_Zone", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableZone.gbXML_IdColumn}, false);
            this.relationgbXML_Zone.Nested = true;
            this.Relations.Add(this.relationgbXML_Zone);
            this.relationZone_DesignHeatT = new global::System.Data.DataRelation("Zone_DesignHeatT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignHeatT.Zone_IdColumn}, false);
            this.relationZone_DesignHeatT.Nested = true;
            this.Relations.Add(this.relationZone_DesignHeatT);
            this.relationZone_DesignCoolT = new global::System.Data.DataRelation("Zone_DesignCoolT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignCoolT.Zone_IdColumn}, false);
            this.relationZone_DesignCoolT.Nested = true;
            this.Relations.Add(this.relationZone_DesignCoolT);
            this.relationgbXML_DocumentHistory = new global::System.Data.DataRelation("gbXML_DocumentHistory", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.gbXML_IdColumn}, false);
            this.relationgbXML_DocumentHistory.Nested = true;
            this.Relations.Add(this.relationgbXML_DocumentHistory);
            this.relationDocumentHistory_ProgramInfo = new global::System.Data.DataRelation("DocumentHistory_ProgramInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgramInfo.DocumentHistory_IdColumn}, false);
            this.relationDocumentHistory_ProgramInfo.Nested = true;
            this.Relations.Add(this.relationDocumentHistory_ProgramInfo);
            this.relationDocumentHistory_PersonInfo = new global::System.Data.DataRelation("DocumentHistory_PersonInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePersonInfo.DocumentHistory_IdColumn}, false);
            this.relationDocumentHistory_PersonInfo.Nested = true;
            this.Relations.Add(this.relationDocumentHistory_PersonInfo);
            this.relationDocumentHistory_CreatedBy = new global::System.Data.DataRelation("DocumentHistory_CreatedBy", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreatedBy.DocumentHistory_IdColumn}, false);
            this.relationDocumentHistory_CreatedBy.Nested = true;
            this.Relations.Add(this.relationDocumentHistory_CreatedBy);
        }
    }
}

#pragma warning restore 1591
