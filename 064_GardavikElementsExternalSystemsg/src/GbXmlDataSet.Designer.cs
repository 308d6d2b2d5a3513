namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablePlanarGeometry = ((PlanarGeometryDataTable)(base.Tables["PlanarGeometry"]));
            if ((initTable == true)) {
                if ((this.tablePlanarGeometry != null)) {
                    this.tablePlanarGeometry.InitVars();
                }
            }
            this.tablePolyLoop = ((PolyLoopDataTable)(base.Tables["PolyLoop"]));
            if ((initTable == true)) {
                if ((this.tablePolyLoop != null)) {
                    this.tablePolyLoop.InitVars();
                }
            }
            this.tableCartesianPoint = ((CartesianPointDataTable)(base.Tables["CartesianPoint"]));
            if ((initTable == true)) {
                if ((this.tableCartesianPoint != null)) {
                    this.tableCartesianPoint.InitVars();
                }
            }
            this.tableCoordinate = ((CoordinateDataTable)(base.Tables["Coordinate"]));
            if ((initTable == true)) {
                if ((this.tableCoordinate != null)) {
                    this.tableCoordinate.InitVars();
                }
            }
            this.tableRectangularGeometry = ((RectangularGeometryDataTable)(base.Tables["RectangularGeometry"]));
            if ((initTable == true)) {
                if ((this.tableRectangularGeometry != null)) {
                    this.tableRectangularGeometry.InitVars();
                }
            }
            this.table_U_value = ((_U_valueDataTable)(base.Tables["U-value"]));
            if ((initTable == true)) {
                if ((this.table_U_value != null)) {
                    this.table_U_value.InitVars();
                }
            }
            this.tableSpaceBoundary = ((SpaceBoundaryDataTable)(base.Tables["SpaceBoundary"]));
            if ((initTable == true)) {
                if ((this.tableSpaceBoundary != null)) {
                    this.tableSpaceBoundary.InitVars();
                }
            }
            this.tablegbXML = ((gbXMLDataTable)(base.Tables["gbXML"]));
            if ((initTable == true)) {
                if ((this.tablegbXML != null)) {
                    this.tablegbXML.InitVars();
                }
            }
            this.tableCampus = ((CampusDataTable)(base.Tables["Campus"]));
            if ((initTable == true)) {
                if ((this.tableCampus != null)) {
                    this.tableCampus.InitVars();
                }
            }
            this.tableLocation = ((LocationDataTable)(base.Tables["Location"]));
            if ((initTable == true)) {
                if ((this.tableLocation != null)) {
                    this.tableLocation.InitVars();
                }
            }
            this.tableBuilding = ((BuildingDataTable)(base.Tables["Building"]));
            if ((initTable == true)) {
                if ((this.tableBuilding != null)) {
                    this.tableBuilding.InitVars();
                }
            }
            this.tableInfiltrationFlow = ((InfiltrationFlowDataTable)(base.Tables["InfiltrationFlow"]));
            if ((initTable == true)) {
                if ((this.tableInfiltrationFlow != null)) {
                    this.tableInfiltrationFlow.InitVars();
                }
            }
            this.tableBuildingStorey = ((BuildingStoreyDataTable)(base.Tables["BuildingStorey"]));
            if ((initTable == true)) {
                if ((this.tableBuildingStorey != null)) {
                    this.tableBuildingStorey.InitVars();
                }
            }
            this.tableSpace = ((SpaceDataTable)(base.Tables["Space"]));
            if ((initTable == true)) {
                if ((this.tableSpace != null)) {
                    this.tableSpace.InitVars();
                }
            }
            this.tableLighting = ((LightingDataTable)(base.Tables["Lighting"]));
            if ((initTable == true)) {
                if ((this.tableLighting != null)) {
                    this.tableLighting.InitVars();
                }
            }
            this.tablePhotometryOrientation = ((PhotometryOrientationDataTable)(base.Tables["PhotometryOrientation"]));
            if ((initTable == true)) {
                if ((this.tablePhotometryOrientation != null)) {
                    this.tablePhotometryOrientation.InitVars();
                }
            }
            this.tablePeopleNumber = ((PeopleNumberDataTable)(base.Tables["PeopleNumber"]));
            if ((initTable == true)) {
                if ((this.tablePeopleNumber != null)) {
                    this.tablePeopleNumber.InitVars();
                }
            }
            this.tablePeopleHeatGain = ((PeopleHeatGainDataTable)(base.Tables["PeopleHeatGain"]));
            if ((initTable == true)) {
                if ((this.tablePeopleHeatGain != null)) {
                    this.tablePeopleHeatGain.InitVars();
                }
            }
            this.tableLightPowerPerArea = ((LightPowerPerAreaDataTable)(base.Tables["LightPowerPerArea"]));
            if ((initTable == true)) {
                if ((this.tableLightPowerPerArea != null)) {
                    this.tableLightPowerPerArea.InitVars();
                }
            }
            this.tableEquipPowerPerArea = ((EquipPowerPerAreaDataTable)(base.Tables["EquipPowerPerArea"]));
            if ((initTable == true)) {
                if ((this.tableEquipPowerPerArea != null)) {
                    this.tableEquipPowerPerArea.InitVars();
                }
            }
            this.tableShellGeometry = ((ShellGeometryDataTable)(base.Tables["ShellGeometry"]));
            if ((initTable == true)) {
                if ((this.tableShellGeometry != null)) {
                    this.tableShellGeometry.InitVars();
                }
            }
            this.tableClosedShell = ((ClosedShellDataTable)(base.Tables["ClosedShell"]));
            if ((initTable == true)) {
                if ((this.tableClosedShell != null)) {
                    this.tableClosedShell.InitVars();
                }
            }
            this.tableSurface = ((SurfaceDataTable)(base.Tables["Surface"]));
            if ((initTable == true)) {
                if ((this.tableSurface != null)) {
                    this.tableSurface.InitVars();
                }
            }
            this.tableAdjacentSpaceId = ((AdjacentSpaceIdDataTable)(base.Tables["AdjacentSpaceId"]));
            if ((initTable == true)) {
                if ((this.tableAdjacentSpaceId != null)) {
                    this.tableAdjacentSpaceId.InitVars();
                }
            }
            this.tableOpening = ((OpeningDataTable)(base.Tables["Opening"]));
            if ((initTable == true)) {
                if ((this.tableOpening != null)) {
                    this.tableOpening.InitVars();
                }
            }
            this.tableLightingSystem = ((LightingSystemDataTable)(base.Tables["LightingSystem"]));
            if ((initTable == true)) {
                if ((this.tableLightingSystem != null)) {
                    this.tableLightingSystem.InitVars();
                }
            }
            this.tableDimensions = ((DimensionsDataTable)(base.Tables["Dimensions"]));
            if ((initTable == true)) {
                if ((this.tableDimensions != null)) {
                    this.tableDimensions.InitVars();
                }
            }
            this.tableInputWatts = ((InputWattsDataTable)(base.Tables["InputWatts"]));
            if ((initTable == true)) {
                if ((this.tableInputWatts != null)) {
                    this.tableInputWatts.InitVars();
                }
            }
            this.tableConstruction = ((ConstructionDataTable)(base.Tables["Construction"]));
            if ((initTable == true)) {
                if ((this.tableConstruction != null)) {
                    this.tableConstruction.InitVars();
                }
            }
            this.tableLayerId = ((LayerIdDataTable)(base.Tables["LayerId"]));
            if ((initTable == true)) {
                if ((this.tableLayerId != null)) {
                    this.tableLayerId.InitVars();
                }
            }
            this.tableLayer = ((LayerDataTable)(base.Tables["Layer"]));
            if ((initTable == true)) {
                if ((this.tableLayer != null)) {
                    this.tableLayer.InitVars();
                }
            }
            this.tableMaterialId = ((MaterialIdDataTable)(base.Tables["MaterialId"]));
            if ((initTable == true)) {
                if ((this.tableMaterialId != null)) {
                    this.tableMaterialId.InitVars();
                }
            }
            this.tableMaterial = ((MaterialDataTable)(base.Tables["Material"]));
            if ((initTable == true)) {
                if ((this.tableMaterial != null)) {
                    this.tableMaterial.InitVars();
                }
            }
            this.table_R_value = ((_R_valueDataTable)(base.Tables["R-value"]));
            if ((initTable == true)) {
                if ((this.table_R_value != null)) {
                    this.table_R_value.InitVars();
                }
            }
            this.tableThickness = ((ThicknessDataTable)(base.Tables["Thickness"]));
            if ((initTable == true)) {
                if ((this.tableThickness != null)) {
                    this.tableThickness.InitVars();
                }
            }
            this.tableConductivity = ((ConductivityDataTable)(base.Tables["Conductivity"]));
            if ((initTable == true)) {
                if ((this.tableConductivity != null)) {
                    this.tableConductivity.InitVars();
                }
            }
            this.tableDensity = ((DensityDataTable)(base.Tables["Density"]));
            if ((initTable == true)) {
                if ((this.tableDensity != null)) {
                    this.tableDensity.InitVars();
                }
            }
            this.tableSpecificHeat = ((SpecificHeatDataTable)(base.Tables["SpecificHeat"]));
            if ((initTable == true)) {
                if ((this.tableSpecificHeat != null)) {
                    this.tableSpecificHeat.InitVars();
                }
            }
            this.tableWindowType = ((WindowTypeDataTable)(base.Tables["WindowType"]));
            if ((initTable == true)) {
                if ((this.tableWindowType != null)) {
                    this.tableWindowType.InitVars();
                }
            }
            this.tableSolarHeatGainCoeff = ((SolarHeatGainCoeffDataTable)(base.Tables["SolarHeatGainCoeff"]));
            if ((initTable == true)) {
                if ((this.tableSolarHeatGainCoeff != null)) {
                    this.tableSolarHeatGainCoeff.InitVars();
                }
            }
            this.tableTransmittance = ((TransmittanceDataTable)(base.Tables["Transmittance"]));
            if ((initTable == true)) {
                if ((this.tableTransmittance != null)) {
                    this.tableTransmittance.InitVars();
                }
            }
            this.tableSchedule = ((ScheduleDataTable)(base.Tables["Schedule"]));
            if ((initTable == true)) {
                if ((this.tableSchedule != null)) {
                    this.tableSchedule.InitVars();
                }
            }
            this.tableYearSchedule = ((YearScheduleDataTable)(base.Tables["YearSchedule"]));
            if ((initTable == true)) {
                if ((this.tableYearSchedule != null)) {
                    this.tableYearSchedule.InitVars();
                }
            }
            this.tableWeekScheduleId = ((WeekScheduleIdDataTable)(base.Tables["WeekScheduleId"]));
            if ((initTable == true)) {
                if ((this.tableWeekScheduleId != null)) {
                    this.tableWeekScheduleId.InitVars();
                }
            }
            this.tableWeekSchedule = ((WeekScheduleDataTable)(base.Tables["WeekSchedule"]));
            if ((initTable == true)) {
                if ((this.tableWeekSchedule != null)) {
                    this.tableWeekSchedule.InitVars();
                }
            }
            this.tableDay = ((DayDataTable)(base.Tables["Day"]));
            if ((initTable == true)) {
                if ((this.tableDay != null)) {
                    this.tableDay.InitVars();
                }
            }
            this.tableDaySchedule = ((DayScheduleDataTable)(base.Tables["DaySchedule"]));
            if ((initTable == true)) {
                if ((this.tableDaySchedule != null)) {
                    this.tableDaySchedule.InitVars();
                }
            }
            this.tableScheduleValue = ((ScheduleValueDataTable)(base.Tables["ScheduleValue"]));
            if ((initTable == true)) {
                if ((this.tableScheduleValue != null)) {
                    this.tableScheduleValue.InitVars();
                }
            }
            this.tableZone = ((ZoneDataTable)(base.Tables["Zone"]));
            if ((initTable == true)) {
                if ((this.tableZone != null)) {
                    this.tableZone.InitVars();
                }
            }
            this.tableDesignHeatT = ((DesignHeatTDataTable)(base.Tables["DesignHeatT"]));
            if ((initTable == true)) {
                if ((this.tableDesignHeatT != null)) {
                    this.tableDesignHeatT.InitVars();
                }
            }
            this.tableDesignCoolT = ((DesignCoolTDataTable)(base.Tables["DesignCoolT"]));
            if ((initTable == true)) {
                if ((this.tableDesignCoolT != null)) {
                    this.tableDesignCoolT.InitVars();
                }
            }
            this.tableDocumentHistory = ((DocumentHistoryDataTable)(base.Tables["DocumentHistory"]));
            if ((initTable == true)) {
                if ((this.tableDocumentHistory != null)) {
                    this.tableDocumentHistory.InitVars();
                }
            }
            this.tableProgramInfo = ((ProgramInfoDataTable)(base.Tables["ProgramInfo"]));
            if ((initTable == true)) {
                if ((this.tableProgramInfo != null)) {
                    this.tableProgramInfo.InitVars();
                }
            }
            this.tablePersonInfo = ((PersonInfoDataTable)(base.Tables["PersonInfo"]));
            if ((initTable == true)) {
                if ((this.tablePersonInfo != null)) {
                    this.tablePersonInfo.InitVars();
                }
            }
            this.tableCreatedBy = ((CreatedByDataTable)(base.Tables["CreatedBy"]));
            if ((initTable == true)) {
                if ((this.tableCreatedBy != null)) {
                    this.tableCreatedBy.InitVars();
                }
            }
            this.relationSpaceBoundary_PlanarGeometry = base.Relations["SpaceBoundary_PlanarGeometry"];
            this.relationBuildingStorey_PlanarGeometry = base.Relations["BuildingStorey_PlanarGeometry"];
            this.relationSpace_PlanarGeometry = base.Relations["Space_PlanarGeometry"];
            this.relationOpening_PlanarGeometry = base.Relations["Opening_PlanarGeometry"];
            this.relationSurface_PlanarGeometry = base.Relations["Surface_PlanarGeometry"];
            this.relationPlanarGeometry_PolyLoop = base.Relations["PlanarGeometry_PolyLoop"];
            this.relationClosedShell_PolyLoop = base.Relations["ClosedShell_PolyLoop"];
            this.relationPolyLoop_CartesianPoint = base.Relations["PolyLoop_CartesianPoint"];
            this.relationRectangularGeometry_CartesianPoint = base.Relations["RectangularGeometry_CartesianPoint"];
            this.relationPhotometryOrientation_CartesianPoint = base.Relations["PhotometryOrientation_CartesianPoint"];
            this.relationCartesianPoint_Coordinate = base.Relations["CartesianPoint_Coordinate"];
            this.relationOpening_RectangularGeometry = base.Relations["Opening_RectangularGeometry"];
            this.relationSurface_RectangularGeometry = base.Relations["Surface_RectangularGeometry"];
            this._relationConstruction_U_value = base.Relations["Construction_U-value"];
            this._relationWindowType_U_value = base.Relations["WindowType_U-value"];
            this.relationSpace_SpaceBoundary = base.Relations["Space_SpaceBoundary"];
            this.relationgbXML_Campus = base.Relations["gbXML_Campus"];
            this.relationCampus_Location = base.Relations["Campus_Location"];
            this.relationCampus_Building = base.Relations["Campus_Building"];
            this.relationBuilding_InfiltrationFlow = base.Relations["Building_InfiltrationFlow"];
            this.relationBuilding_BuildingStorey = base.Relations["Building_BuildingStorey"];
            this.relationBuilding_Space = base.Relations["Building_Space"];
            this.relationSpace_Lighting = base.Relations["Space_Lighting"];
            this.relationLighting_PhotometryOrientation = base.Relations["Lighting_PhotometryOrientation"];
            this.relationSpace_PeopleNumber = base.Relations["Space_PeopleNumber"];
            this.relationSpace_PeopleHeatGain = base.Relations["Space_PeopleHeatGain"];
            this.relationSpace_LightPowerPerArea = base.Relations["Space_LightPowerPerArea"];
            this.relationSpace_EquipPowerPerArea = base.Relations["Space_EquipPowerPerArea"];
            this.relationSpace_ShellGeometry = base.Relations["Space_ShellGeometry"];
            this.relationShellGeometry_ClosedShell = base.Relations["ShellGeometry_ClosedShell"];
            this.relationCampus_Surface = base.Relations["Campus_Surface"];
            this.relationSurface_AdjacentSpaceId = base.Relations["Surface_AdjacentSpaceId"];
            this.relationSurface_Opening = base.Relations["Surface_Opening"];
            this.relationgbXML_LightingSystem = base.Relations["gbXML_LightingSystem"];
            this.relationLightingSystem_Dimensions = base.Relations["LightingSystem_Dimensions"];
            this.relationLightingSystem_InputWatts = base.Relations["LightingSystem_InputWatts"];
            this.relationgbXML_Construction = base.Relations["gbXML_Construction"];
            this.relationConstruction_LayerId = base.Relations["Construction_LayerId"];
            this.relationgbXML_Layer = base.Relations["gbXML_Layer"];
            this.relationLayer_MaterialId = base.Relations["Layer_MaterialId"];
            this.relationgbXML_Material = base.Relations["gbXML_Material"];
            this._relationMaterial_R_value = base.Relations["Material_R-value"];
            this.relationMaterial_Thickness = base.Relations["Material_Thickness"];
            this.relationMaterial_Conductivity = base.Relations["Material_Conductivity"];
            this.relationMaterial_Density = base.Relations["Material_Density"];
            this.relationMaterial_SpecificHeat = base.Relations["Material_SpecificHeat"];
            this.relationgbXML_WindowType = base.Relations["gbXML_WindowType"];
            this.relationWindowType_SolarHeatGainCoeff = base.Relations["WindowType_SolarHeatGainCoeff"];
            this.relationWindowType_Transmittance = base.Relations["WindowType_Transmittance"];
            this.relationgbXML_Schedule = base.Relations["gbXML_Schedule"];
            this.relationSchedule_YearSchedule = base.Relations["Schedule_YearSchedule"];
            this.relationYearSchedule_WeekScheduleId = base.Relations["YearSchedule_WeekScheduleId"];
            this.relationgbXML_WeekSchedule = base.Relations["gbXML_WeekSchedule"];
            this.relationWeekSchedule_Day = base.Relations["WeekSchedule_Day"];
            this.relationgbXML_DaySchedule = base.Relations["gbXML_DaySchedule"];
            this.relationDaySchedule_ScheduleValue = base.Relations["DaySchedule_ScheduleValue"];
            this.relationgbXML_Zone = base.Relations["gbXML_Zone"];
            this.relationZone_DesignHeatT = base.Relations["Zone_DesignHeatT"];
            this.relationZone_DesignCoolT = base.Relations["Zone_DesignCoolT"];
            this.relationgbXML_DocumentHistory = base.Relations["gbXML_DocumentHistory"];
            this.relationDocumentHistory_ProgramInfo = base.Relations["DocumentHistory_ProgramInfo"];
            this.relationDocumentHistory_PersonInfo = base.Relations["DocumentHistory_PersonInfo"];
            this.relationDocumentHistory_CreatedBy = base.Relations["DocumentHistory_CreatedBy"];
        }
    }
}

#pragma warning restore 1591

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
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("SpaceBoundary_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.SpaceBoundary_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.SpaceBoundary_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["SpaceBoundary_PlanarGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["SpaceBoundary_PlanarGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["SpaceBoundary_PlanarGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("BuildingStorey_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.BuildingStorey_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.BuildingStorey_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["BuildingStorey_PlanarGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["BuildingStorey_PlanarGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["BuildingStorey_PlanarGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Space_PlanarGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Space_PlanarGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Space_PlanarGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Opening_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Opening_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Opening_PlanarGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Opening_PlanarGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Opening_PlanarGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePlanarGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_PlanarGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Surface_PlanarGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Surface_PlanarGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePlanarGeometry.Constraints["Surface_PlanarGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePolyLoop.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PlanarGeometry_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tablePlanarGeometry.PlanarGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PlanarGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["PlanarGeometry_PolyLoop"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["PlanarGeometry_PolyLoop"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["PlanarGeometry_PolyLoop"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePolyLoop.Constraints.Add(new global::System.Data.ForeignKeyConstraint("ClosedShell_PolyLoop", new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ClosedShell_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.ClosedShell_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["ClosedShell_PolyLoop"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["ClosedShell_PolyLoop"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePolyLoop.Constraints["ClosedShell_PolyLoop"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PolyLoop_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePolyLoop.PolyLoop_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PolyLoop_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PolyLoop_CartesianPoint"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PolyLoop_CartesianPoint"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PolyLoop_CartesianPoint"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("RectangularGeometry_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.RectangularGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.RectangularGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["RectangularGeometry_CartesianPoint"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["RectangularGeometry_CartesianPoint"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["RectangularGeometry_CartesianPoint"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCartesianPoint.Constraints.Add(new global::System.Data.ForeignKeyConstraint("PhotometryOrientation_CartesianPoint", new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.PhotometryOrientation_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.PhotometryOrientation_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PhotometryOrientation_CartesianPoint"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PhotometryOrientation_CartesianPoint"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCartesianPoint.Constraints["PhotometryOrientation_CartesianPoint"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCoordinate.Constraints.Add(new global::System.Data.ForeignKeyConstraint("CartesianPoint_Coordinate", new global::System.Data.DataColumn[] {
                        this.tableCartesianPoint.CartesianPoint_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoordinate.CartesianPoint_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints["CartesianPoint_Coordinate"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints["CartesianPoint_Coordinate"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCoordinate.Constraints["CartesianPoint_Coordinate"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRectangularGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Opening_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableOpening.Opening_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Opening_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Opening_RectangularGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Opening_RectangularGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Opening_RectangularGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableRectangularGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_RectangularGeometry", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRectangularGeometry.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Surface_RectangularGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Surface_RectangularGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableRectangularGeometry.Constraints["Surface_RectangularGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_U_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Construction_U-value", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.Construction_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["Construction_U-value"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["Construction_U-value"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["Construction_U-value"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_U_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_U-value", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_U_value.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["WindowType_U-value"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["WindowType_U-value"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_U_value.Constraints["WindowType_U-value"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpaceBoundary.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_SpaceBoundary", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpaceBoundary.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints["Space_SpaceBoundary"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints["Space_SpaceBoundary"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpaceBoundary.Constraints["Space_SpaceBoundary"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCampus.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Campus", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCampus.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints["gbXML_Campus"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints["gbXML_Campus"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCampus.Constraints["gbXML_Campus"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLocation.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Location", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLocation.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints["Campus_Location"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints["Campus_Location"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLocation.Constraints["Campus_Location"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableBuilding.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Building", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuilding.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints["Campus_Building"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints["Campus_Building"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuilding.Constraints["Campus_Building"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableInfiltrationFlow.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_InfiltrationFlow", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInfiltrationFlow.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints["Building_InfiltrationFlow"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints["Building_InfiltrationFlow"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInfiltrationFlow.Constraints["Building_InfiltrationFlow"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableBuildingStorey.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_BuildingStorey", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuildingStorey.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints["Building_BuildingStorey"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints["Building_BuildingStorey"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableBuildingStorey.Constraints["Building_BuildingStorey"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpace.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Building_Space", new global::System.Data.DataColumn[] {
                        this.tableBuilding.Building_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpace.Building_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints["Building_Space"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints["Building_Space"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpace.Constraints["Building_Space"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLighting.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_Lighting", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLighting.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints["Space_Lighting"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints["Space_Lighting"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLighting.Constraints["Space_Lighting"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePhotometryOrientation.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Lighting_PhotometryOrientation", new global::System.Data.DataColumn[] {
                        this.tableLighting.Lighting_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePhotometryOrientation.Lighting_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints["Lighting_PhotometryOrientation"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints["Lighting_PhotometryOrientation"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePhotometryOrientation.Constraints["Lighting_PhotometryOrientation"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePeopleNumber.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PeopleNumber", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleNumber.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints["Space_PeopleNumber"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints["Space_PeopleNumber"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleNumber.Constraints["Space_PeopleNumber"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePeopleHeatGain.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_PeopleHeatGain", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePeopleHeatGain.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints["Space_PeopleHeatGain"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints["Space_PeopleHeatGain"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePeopleHeatGain.Constraints["Space_PeopleHeatGain"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLightPowerPerArea.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_LightPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightPowerPerArea.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints["Space_LightPowerPerArea"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints["Space_LightPowerPerArea"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightPowerPerArea.Constraints["Space_LightPowerPerArea"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableEquipPowerPerArea.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_EquipPowerPerArea", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableEquipPowerPerArea.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints["Space_EquipPowerPerArea"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints["Space_EquipPowerPerArea"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableEquipPowerPerArea.Constraints["Space_EquipPowerPerArea"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableShellGeometry.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Space_ShellGeometry", new global::System.Data.DataColumn[] {
                        this.tableSpace.Space_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.Space_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints["Space_ShellGeometry"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints["Space_ShellGeometry"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableShellGeometry.Constraints["Space_ShellGeometry"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableClosedShell.Constraints.Add(new global::System.Data.ForeignKeyConstraint("ShellGeometry_ClosedShell", new global::System.Data.DataColumn[] {
                        this.tableShellGeometry.ShellGeometry_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableClosedShell.ShellGeometry_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints["ShellGeometry_ClosedShell"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints["ShellGeometry_ClosedShell"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableClosedShell.Constraints["ShellGeometry_ClosedShell"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSurface.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Campus_Surface", new global::System.Data.DataColumn[] {
                        this.tableCampus.Campus_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSurface.Campus_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints["Campus_Surface"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints["Campus_Surface"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSurface.Constraints["Campus_Surface"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableAdjacentSpaceId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_AdjacentSpaceId", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableAdjacentSpaceId.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints["Surface_AdjacentSpaceId"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints["Surface_AdjacentSpaceId"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableAdjacentSpaceId.Constraints["Surface_AdjacentSpaceId"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableOpening.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Surface_Opening", new global::System.Data.DataColumn[] {
                        this.tableSurface.Surface_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOpening.Surface_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints["Surface_Opening"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints["Surface_Opening"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableOpening.Constraints["Surface_Opening"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLightingSystem.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_LightingSystem", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints["gbXML_LightingSystem"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints["gbXML_LightingSystem"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLightingSystem.Constraints["gbXML_LightingSystem"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDimensions.Constraints.Add(new global::System.Data.ForeignKeyConstraint("LightingSystem_Dimensions", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDimensions.LightingSystem_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints["LightingSystem_Dimensions"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints["LightingSystem_Dimensions"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDimensions.Constraints["LightingSystem_Dimensions"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableInputWatts.Constraints.Add(new global::System.Data.ForeignKeyConstraint("LightingSystem_InputWatts", new global::System.Data.DataColumn[] {
                        this.tableLightingSystem.LightingSystem_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputWatts.LightingSystem_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints["LightingSystem_InputWatts"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints["LightingSystem_InputWatts"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableInputWatts.Constraints["LightingSystem_InputWatts"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableConstruction.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Construction", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConstruction.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints["gbXML_Construction"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints["gbXML_Construction"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConstruction.Constraints["gbXML_Construction"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLayerId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Construction_LayerId", new global::System.Data.DataColumn[] {
                        this.tableConstruction.Construction_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayerId.Construction_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints["Construction_LayerId"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints["Construction_LayerId"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayerId.Constraints["Construction_LayerId"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableLayer.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Layer", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableLayer.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints["gbXML_Layer"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints["gbXML_Layer"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableLayer.Constraints["gbXML_Layer"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMaterialId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Layer_MaterialId", new global::System.Data.DataColumn[] {
                        this.tableLayer.Layer_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterialId.Layer_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints["Layer_MaterialId"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints["Layer_MaterialId"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterialId.Constraints["Layer_MaterialId"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableMaterial.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Material", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMaterial.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints["gbXML_Material"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints["gbXML_Material"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableMaterial.Constraints["gbXML_Material"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.table_R_value.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_R-value", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.table_R_value.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints["Material_R-value"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints["Material_R-value"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.table_R_value.Constraints["Material_R-value"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableThickness.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Thickness", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableThickness.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints["Material_Thickness"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints["Material_Thickness"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableThickness.Constraints["Material_Thickness"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableConductivity.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Conductivity", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableConductivity.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints["Material_Conductivity"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints["Material_Conductivity"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableConductivity.Constraints["Material_Conductivity"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDensity.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_Density", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDensity.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints["Material_Density"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints["Material_Density"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDensity.Constraints["Material_Density"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSpecificHeat.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Material_SpecificHeat", new global::System.Data.DataColumn[] {
                        this.tableMaterial.Material_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSpecificHeat.Material_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints["Material_SpecificHeat"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints["Material_SpecificHeat"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSpecificHeat.Constraints["Material_SpecificHeat"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWindowType.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_WindowType", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWindowType.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints["gbXML_WindowType"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints["gbXML_WindowType"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWindowType.Constraints["gbXML_WindowType"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSolarHeatGainCoeff.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_SolarHeatGainCoeff", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSolarHeatGainCoeff.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints["WindowType_SolarHeatGainCoeff"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints["WindowType_SolarHeatGainCoeff"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSolarHeatGainCoeff.Constraints["WindowType_SolarHeatGainCoeff"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableTransmittance.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WindowType_Transmittance", new global::System.Data.DataColumn[] {
                        this.tableWindowType.WindowType_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransmittance.WindowType_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints["WindowType_Transmittance"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints["WindowType_Transmittance"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableTransmittance.Constraints["WindowType_Transmittance"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Schedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableSchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints["gbXML_Schedule"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints["gbXML_Schedule"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableSchedule.Constraints["gbXML_Schedule"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableYearSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Schedule_YearSchedule", new global::System.Data.DataColumn[] {
                        this.tableSchedule.Schedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.Schedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints["Schedule_YearSchedule"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints["Schedule_YearSchedule"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableYearSchedule.Constraints["Schedule_YearSchedule"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWeekScheduleId.Constraints.Add(new global::System.Data.ForeignKeyConstraint("YearSchedule_WeekScheduleId", new global::System.Data.DataColumn[] {
                        this.tableYearSchedule.YearSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekScheduleId.YearSchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints["YearSchedule_WeekScheduleId"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints["YearSchedule_WeekScheduleId"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekScheduleId.Constraints["YearSchedule_WeekScheduleId"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableWeekSchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_WeekSchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints["gbXML_WeekSchedule"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints["gbXML_WeekSchedule"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableWeekSchedule.Constraints["gbXML_WeekSchedule"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDay.Constraints.Add(new global::System.Data.ForeignKeyConstraint("WeekSchedule_Day", new global::System.Data.DataColumn[] {
                        this.tableWeekSchedule.WeekSchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDay.WeekSchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints["WeekSchedule_Day"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints["WeekSchedule_Day"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDay.Constraints["WeekSchedule_Day"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDaySchedule.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_DaySchedule", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints["gbXML_DaySchedule"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints["gbXML_DaySchedule"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDaySchedule.Constraints["gbXML_DaySchedule"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableScheduleValue.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DaySchedule_ScheduleValue", new global::System.Data.DataColumn[] {
                        this.tableDaySchedule.DaySchedule_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableScheduleValue.DaySchedule_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints["DaySchedule_ScheduleValue"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints["DaySchedule_ScheduleValue"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableScheduleValue.Constraints["DaySchedule_ScheduleValue"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableZone.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_Zone", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableZone.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints["gbXML_Zone"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints["gbXML_Zone"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableZone.Constraints["gbXML_Zone"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDesignHeatT.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Zone_DesignHeatT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignHeatT.Zone_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints["Zone_DesignHeatT"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints["Zone_DesignHeatT"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignHeatT.Constraints["Zone_DesignHeatT"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDesignCoolT.Constraints.Add(new global::System.Data.ForeignKeyConstraint("Zone_DesignCoolT", new global::System.Data.DataColumn[] {
                        this.tableZone.Zone_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDesignCoolT.Zone_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints["Zone_DesignCoolT"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints["Zone_DesignCoolT"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDesignCoolT.Constraints["Zone_DesignCoolT"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableDocumentHistory.Constraints.Add(new global::System.Data.ForeignKeyConstraint("gbXML_DocumentHistory", new global::System.Data.DataColumn[] {
                        this.tablegbXML.gbXML_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.gbXML_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints["gbXML_DocumentHistory"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints["gbXML_DocumentHistory"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableDocumentHistory.Constraints["gbXML_DocumentHistory"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableProgramInfo.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_ProgramInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProgramInfo.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints["DocumentHistory_ProgramInfo"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints["DocumentHistory_ProgramInfo"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableProgramInfo.Constraints["DocumentHistory_ProgramInfo"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tablePersonInfo.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_PersonInfo", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablePersonInfo.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints["DocumentHistory_PersonInfo"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints["DocumentHistory_PersonInfo"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tablePersonInfo.Constraints["DocumentHistory_PersonInfo"])).UpdateRule = global::System.Data.Rule.Cascade;
            this.tableCreatedBy.Constraints.Add(new global::System.Data.ForeignKeyConstraint("DocumentHistory_CreatedBy", new global::System.Data.DataColumn[] {
                        this.tableDocumentHistory.DocumentHistory_IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableCreatedBy.DocumentHistory_IdColumn}));
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints["DocumentHistory_CreatedBy"])).AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints["DocumentHistory_CreatedBy"])).DeleteRule = global::System.Data.Rule.Cascade;
            ((global::System.Data.ForeignKeyConstraint)(this.tableCreatedBy.Constraints["DocumentHistory_CreatedBy"])).UpdateRule = global::System.Data.Rule.Cascade;
        }
    }
}

#pragma warning restore 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        public partial class SpaceDataTable : global::System.Data.TypedTableBase<SpaceRow> {

            public event SpaceRowChangeEventHandler SpaceRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bg = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bg, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bg = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bg, value);
                }
            }
            
            public event SpaceRowChangeEventHandler SpaceRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bh = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bh, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bh = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bh, value);
                }
            }
            
            public event SpaceRowChangeEventHandler SpaceRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    bi = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bi, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    bi = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bi, value);
                }

            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddSpaceRow(SpaceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SpaceRow AddSpaceRow(string Name, string id, decimal Area, decimal Volume, string CADObjectId, string spaceType, string zoneIdRef, string lightScheduleIdRef, string equipmentScheduleIdRef, string peopleScheduleIdRef, string conditionType, string buildingStoreyIdRef, BuildingRow parentBuildingRowByBuilding_Space) {
                SpaceRow rowSpaceRow = ((SpaceRow)(this.NewRow()));
                object[] columnValuesArray = new object[14];
                columnValuesArray[0] = Name;
                columnValuesArray[1] = id;
                columnValuesArray[2] = Area;
                columnValuesArray[3] = Volume;
                columnValuesArray[4] = CADObjectId;
                columnValuesArray[5] = spaceType;
                columnValuesArray[6] = zoneIdRef;
                columnValuesArray[7] = lightScheduleIdRef;
                columnValuesArray[8] = equipmentScheduleIdRef;
                columnValuesArray[9] = peopleScheduleIdRef;
                columnValuesArray[10] = conditionType;
                columnValuesArray[11] = buildingStoreyIdRef;
                if ((parentBuildingRowByBuilding_Space != null)) {
                    columnValuesArray[13] = parentBuildingRowByBuilding_Space[3];
                }
                rowSpaceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSpaceRow);
                return rowSpaceRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                SpaceDataTable cln = ((SpaceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SpaceDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnArea = base.Columns["Area"];
                this.columnVolume = base.Columns["Volume"];
                this.columnCADObjectId = base.Columns["CADObjectId"];
                this.columnspaceType = base.Columns["spaceType"];
                this.columnzoneIdRef = base.Columns["zoneIdRef"];
                this.columnlightScheduleIdRef = base.Columns["lightScheduleIdRef"];
                this.columnequipmentScheduleIdRef = base.Columns["equipmentScheduleIdRef"];
                this.columnpeopleScheduleIdRef = base.Columns["peopleScheduleIdRef"];
                this.columnconditionType = base.Columns["conditionType"];
                this.columnbuildingStoreyIdRef = base.Columns["buildingStoreyIdRef"];
                this.columnSpace_Id = base.Columns["Space_Id"];
                this.columnBuilding_Id = base.Columns["Building_Id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnVolume = new global::System.Data.DataColumn("Volume", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVolume);
                this.columnCADObjectId = new global::System.Data.DataColumn("CADObjectId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADObjectId);
                this.columnspaceType = new global::System.Data.DataColumn("spaceType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnspaceType);
                this.columnzoneIdRef = new global::System.Data.DataColumn("zoneIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnzoneIdRef);
                this.columnlightScheduleIdRef = new global::System.Data.DataColumn("lightScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlightScheduleIdRef);
                this.columnequipmentScheduleIdRef = new global::System.Data.DataColumn("equipmentScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnequipmentScheduleIdRef);
                this.columnpeopleScheduleIdRef = new global::System.Data.DataColumn("peopleScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnpeopleScheduleIdRef);
                this.columnconditionType = new global::System.Data.DataColumn("conditionType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnconditionType);
                this.columnbuildingStoreyIdRef = new global::System.Data.DataColumn("buildingStoreyIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnbuildingStoreyIdRef);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnBuilding_Id = new global::System.Data.DataColumn("Building_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuilding_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSpace_Id}, true));
                this.columnid.Namespace = "";
                this.columnspaceType.Namespace = "";
                this.columnzoneIdRef.Namespace = "";
                this.columnlightScheduleIdRef.Namespace = "";
                this.columnequipmentScheduleIdRef.Namespace = "";
                this.columnpeopleScheduleIdRef.Namespace = "";
                this.columnconditionType.Namespace = "";
                this.columnbuildingStoreyIdRef.Namespace = "";
                this.columnSpace_Id.AutoIncrement = true;
                this.columnSpace_Id.AllowDBNull = false;
                this.columnSpace_Id.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public SpaceRow NewSpaceRow() {
                return ((SpaceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SpaceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(SpaceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.bg != null)) {
                    this.bg(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.bf != null)) {
                    this.bf(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.bi != null)) {
                    this.bi(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.bh != null)) {
                    this.bh(this, new SpaceRowChangeEvent(((SpaceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveSpaceRow(SpaceRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                GbXmlDataSet ds = new GbXmlDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SpaceDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LightingDataTable : global::System.Data.TypedTableBase<LightingRow> {
            
            private global::System.Data.DataColumn columnCoefficientOfUtilization;
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnlightingSystemIdRef;
            
            private global::System.Data.DataColumn columnLighting_Id;
            
            private global::System.Data.DataColumn columnSpace_Id;
            
            private LightingRowChangeEventHandler lightingRowChangingHandler;
            
            private LightingRowChangeEventHandler lightingRowChangedHandler;
            
            private LightingRowChangeEventHandler lightingRowDeletingHandler;

            private LightingRowChangeEventHandler lightingRowDeletedHandler;

            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingDataTable() {
                this.TableName = "Lighting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal LightingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected LightingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn CoefficientOfUtilizationColumn {
                get {
                    return this.columnCoefficientOfUtilization;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn lightingSystemIdRefColumn {
                get {
                    return this.columnlightingSystemIdRef;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Lighting_IdColumn {
                get {
                    return this.columnLighting_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow this[int index] {
                get {
                    return ((LightingRow)(this.Rows[index]));
                }
            }

            public event LightingRowChangeEventHandler LightingRowChanging {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowChangingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowChangingHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowChangingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowChangingHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowChangedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowChangedHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowChangedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowChangedHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowDeletingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowDeletingHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowDeletingHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowDeletingHandler, value);
                }
            }
            
            public event LightingRowChangeEventHandler LightingRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    lightingRowDeletedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Combine(lightingRowDeletedHandler, value);
                }
                [global::System.Diagnostics.DebuggerNonUserCode()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    lightingRowDeletedHandler = (LightingRowChangeEventHandler)global::System.Delegate.Remove(lightingRowDeletedHandler, value);
                }

            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddLightingRow(LightingRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow AddLightingRow(string CoefficientOfUtilization, string id, string lightingSystemIdRef, SpaceRow parentSpaceRowBySpace_Lighting) {
                LightingRow rowLightingRow = ((LightingRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        CoefficientOfUtilization,
                        id,
                        lightingSystemIdRef,
                        null,
                        null};
                if ((parentSpaceRowBySpace_Lighting != null)) {
                    columnValuesArray[4] = parentSpaceRowBySpace_Lighting[12];
                }
                rowLightingRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLightingRow);
                return rowLightingRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                LightingDataTable cln = ((LightingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LightingDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnCoefficientOfUtilization = base.Columns["CoefficientOfUtilization"];
                this.columnid = base.Columns["id"];
                this.columnlightingSystemIdRef = base.Columns["lightingSystemIdRef"];
                this.columnLighting_Id = base.Columns["Lighting_Id"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnCoefficientOfUtilization = new global::System.Data.DataColumn("CoefficientOfUtilization", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoefficientOfUtilization);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnlightingSystemIdRef = new global::System.Data.DataColumn("lightingSystemIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlightingSystemIdRef);
                this.columnLighting_Id = new global::System.Data.DataColumn("Lighting_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLighting_Id);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLighting_Id}, true));
                this.columnid.Namespace = "";
                this.columnlightingSystemIdRef.Namespace = "";
                this.columnLighting_Id.AutoIncrement = true;
                this.columnLighting_Id.AllowDBNull = false;
                this.columnLighting_Id.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public LightingRow NewLightingRow() {
                return ((LightingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LightingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(LightingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.lightingRowChangedHandler != null)) {
                    this.lightingRowChangedHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.lightingRowChangingHandler != null)) {
                    this.lightingRowChangingHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.lightingRowDeletedHandler != null)) {
                    this.lightingRowDeletedHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.lightingRowDeletingHandler != null)) {
                    this.lightingRowDeletingHandler(this, new LightingRowChangeEvent(((LightingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveLightingRow(LightingRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("GbXmlDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        #region PlanarGeometryRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PlanarGeometryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tablePlanarGeometry.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tablePlanarGeometry.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PlanarGeometry_Id {
                get {
                    return ((int)(this[this.tablePlanarGeometry.PlanarGeometry_IdColumn]));
                }
                set {
                    this[this.tablePlanarGeometry.PlanarGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SpaceBoundary_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.SpaceBoundary_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpaceBoundary_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.SpaceBoundary_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BuildingStorey_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.BuildingStorey_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BuildingStorey_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.BuildingStorey_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Space_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Opening_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Opening_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Opening_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Opening_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tablePlanarGeometry.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'PlanarGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePlanarGeometry.Surface_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRow SpaceBoundaryRow {
                get {
                    return ((SpaceBoundaryRow)(this.GetParentRow(this.Table.ParentRelations["SpaceBoundary_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SpaceBoundary_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRow BuildingStoreyRow {
                get {
                    return ((BuildingStoreyRow)(this.GetParentRow(this.Table.ParentRelations["BuildingStorey_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["BuildingStorey_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow OpeningRow {
                get {
                    return ((OpeningRow)(this.GetParentRow(this.Table.ParentRelations["Opening_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Opening_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_PlanarGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_PlanarGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tablePlanarGeometry.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tablePlanarGeometry.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tablePlanarGeometry.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tablePlanarGeometry.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpaceBoundary_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.SpaceBoundary_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpaceBoundary_IdNull() {
                this[this.tablePlanarGeometry.SpaceBoundary_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuildingStorey_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.BuildingStorey_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuildingStorey_IdNull() {
                this[this.tablePlanarGeometry.BuildingStorey_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Space_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tablePlanarGeometry.Space_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpening_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Opening_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpening_IdNull() {
                this[this.tablePlanarGeometry.Opening_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tablePlanarGeometry.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tablePlanarGeometry.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow[] GetPolyLoopRows() {
                if ((this.Table.ChildRelations["PlanarGeometry_PolyLoop"] == null)) {
                    return new PolyLoopRow[0];
                }
                else {
                    return ((PolyLoopRow[])(this.GetChildRows(this.Table.ChildRelations["PlanarGeometry_PolyLoop"])));
                }
            }
        }
        #endregion
        
        #region PolyLoopRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PolyLoopRow : global::System.Data.DataRow {
            
            PolyLoopDataTable tablePolyLoop;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PolyLoopRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePolyLoop = ((PolyLoopDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PolyLoop_Id {
                get {
                    return ((int)(this[this.tablePolyLoop.PolyLoop_IdColumn]));
                }
                set {
                    this[this.tablePolyLoop.PolyLoop_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PlanarGeometry_Id {
                get {
                    try {
                        return ((int)(this[this.tablePolyLoop.PlanarGeometry_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PlanarGeometry_Id\' in table \'PolyLoop\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePolyLoop.PlanarGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ClosedShell_Id {
                get {
                    try {
                        return ((int)(this[this.tablePolyLoop.ClosedShell_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ClosedShell_Id\' in table \'PolyLoop\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePolyLoop.ClosedShell_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow PlanarGeometryRow {
                get {
                    return ((PlanarGeometryRow)(this.GetParentRow(this.Table.ParentRelations["PlanarGeometry_PolyLoop"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PlanarGeometry_PolyLoop"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRow ClosedShellRow {
                get {
                    return ((ClosedShellRow)(this.GetParentRow(this.Table.ParentRelations["ClosedShell_PolyLoop"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ClosedShell_PolyLoop"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanarGeometry_IdNull() {
                return this.IsNull(this.tablePolyLoop.PlanarGeometry_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanarGeometry_IdNull() {
                this[this.tablePolyLoop.PlanarGeometry_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClosedShell_IdNull() {
                return this.IsNull(this.tablePolyLoop.ClosedShell_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClosedShell_IdNull() {
                this[this.tablePolyLoop.ClosedShell_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow[] GetCartesianPointRows() {
                if ((this.Table.ChildRelations["PolyLoop_CartesianPoint"] == null)) {
                    return new CartesianPointRow[0];
                }
                else {
                    return ((CartesianPointRow[])(this.GetChildRows(this.Table.ChildRelations["PolyLoop_CartesianPoint"])));
                }
            }
        }
        #endregion
        
        #region CartesianPointRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CartesianPointRow : global::System.Data.DataRow {
            
            CartesianPointDataTable tableCartesianPoint;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CartesianPointRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCartesianPoint = ((CartesianPointDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CartesianPoint_Id {
                get {
                    return ((int)(this[this.tableCartesianPoint.CartesianPoint_IdColumn]));
                }
                set {
                    this[this.tableCartesianPoint.CartesianPoint_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PolyLoop_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.PolyLoop_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PolyLoop_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.PolyLoop_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RectangularGeometry_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.RectangularGeometry_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RectangularGeometry_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.RectangularGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PhotometryOrientation_Id {
                get {
                    try {
                        return ((int)(this[this.tableCartesianPoint.PhotometryOrientation_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PhotometryOrientation_Id\' in table \'CartesianPoint\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCartesianPoint.PhotometryOrientation_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow PolyLoopRow {
                get {
                    return ((PolyLoopRow)(this.GetParentRow(this.Table.ParentRelations["PolyLoop_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PolyLoop_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow RectangularGeometryRow {
                get {
                    return ((RectangularGeometryRow)(this.GetParentRow(this.Table.ParentRelations["RectangularGeometry_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["RectangularGeometry_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRow PhotometryOrientationRow {
                get {
                    return ((PhotometryOrientationRow)(this.GetParentRow(this.Table.ParentRelations["PhotometryOrientation_CartesianPoint"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["PhotometryOrientation_CartesianPoint"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPolyLoop_IdNull() {
                return this.IsNull(this.tableCartesianPoint.PolyLoop_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPolyLoop_IdNull() {
                this[this.tableCartesianPoint.PolyLoop_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRectangularGeometry_IdNull() {
                return this.IsNull(this.tableCartesianPoint.RectangularGeometry_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRectangularGeometry_IdNull() {
                this[this.tableCartesianPoint.RectangularGeometry_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhotometryOrientation_IdNull() {
                return this.IsNull(this.tableCartesianPoint.PhotometryOrientation_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhotometryOrientation_IdNull() {
                this[this.tableCartesianPoint.PhotometryOrientation_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateRow[] GetCoordinateRows() {
                if ((this.Table.ChildRelations["CartesianPoint_Coordinate"] == null)) {
                    return new CoordinateRow[0];
                }
                else {
                    return ((CoordinateRow[])(this.GetChildRows(this.Table.ChildRelations["CartesianPoint_Coordinate"])));
                }
            }
        }
        #endregion
        
        #region CoordinateRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CoordinateRow : global::System.Data.DataRow {
            
            CoordinateDataTable tableCoordinate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CoordinateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoordinate = ((CoordinateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Coordinate_text {
                get {
                    return ((decimal)(this[this.tableCoordinate.Coordinate_textColumn]));
                }
                set {
                    this[this.tableCoordinate.Coordinate_textColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CartesianPoint_Id {
                get {
                    try {
                        return ((int)(this[this.tableCoordinate.CartesianPoint_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CartesianPoint_Id\' in table \'Coordinate\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoordinate.CartesianPoint_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow CartesianPointRow {
                get {
                    return ((CartesianPointRow)(this.GetParentRow(this.Table.ParentRelations["CartesianPoint_Coordinate"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CartesianPoint_Coordinate"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCartesianPoint_IdNull() {
                return this.IsNull(this.tableCoordinate.CartesianPoint_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCartesianPoint_IdNull() {
                this[this.tableCoordinate.CartesianPoint_IdColumn] = global::System.Convert.DBNull;
            }
        }
        #endregion
        
        #region RectangularGeometryRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RectangularGeometryRow : global::System.Data.DataRow {
            
            RectangularGeometryDataTable tableRectangularGeometry;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RectangularGeometryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRectangularGeometry = ((RectangularGeometryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Azimuth {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.AzimuthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Azimuth\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.AzimuthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tilt {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.TiltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tilt\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.TiltColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Height {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Width {
                get {
                    try {
                        return ((string)(this[this.tableRectangularGeometry.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Width\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RectangularGeometry_Id {
                get {
                    return ((int)(this[this.tableRectangularGeometry.RectangularGeometry_IdColumn]));
                }
                set {
                    this[this.tableRectangularGeometry.RectangularGeometry_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Opening_Id {
                get {
                    try {
                        return ((int)(this[this.tableRectangularGeometry.Opening_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Opening_Id\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.Opening_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tableRectangularGeometry.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'RectangularGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRectangularGeometry.Surface_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow OpeningRow {
                get {
                    return ((OpeningRow)(this.GetParentRow(this.Table.ParentRelations["Opening_RectangularGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Opening_RectangularGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_RectangularGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_RectangularGeometry"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAzimuthNull() {
                return this.IsNull(this.tableRectangularGeometry.AzimuthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAzimuthNull() {
                this[this.tableRectangularGeometry.AzimuthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTiltNull() {
                return this.IsNull(this.tableRectangularGeometry.TiltColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTiltNull() {
                this[this.tableRectangularGeometry.TiltColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeightNull() {
                return this.IsNull(this.tableRectangularGeometry.HeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeightNull() {
                this[this.tableRectangularGeometry.HeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWidthNull() {
                return this.IsNull(this.tableRectangularGeometry.WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWidthNull() {
                this[this.tableRectangularGeometry.WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpening_IdNull() {
                return this.IsNull(this.tableRectangularGeometry.Opening_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpening_IdNull() {
                this[this.tableRectangularGeometry.Opening_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tableRectangularGeometry.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tableRectangularGeometry.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow[] GetCartesianPointRows() {
                if ((this.Table.ChildRelations["RectangularGeometry_CartesianPoint"] == null)) {
                    return new CartesianPointRow[0];
                }
                else {
                    return ((CartesianPointRow[])(this.GetChildRows(this.Table.ChildRelations["RectangularGeometry_CartesianPoint"])));
                }
            }
        }
        #endregion
        
        #region _U_valueRow
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class _U_valueRow : global::System.Data.DataRow {
            
            _U_valueDataTable table_U_value;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _U_valueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.table_U_value = ((_U_valueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.table_U_value.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string _U_value_Text {
                get {
                    try {
                        return ((string)(this[this.table_U_value._U_value_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'U-value_Text\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value._U_value_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    try {
                        return ((int)(this[this.table_U_value.Construction_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Construction_Id\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        return ((int)(this[this.table_U_value.WindowType_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WindowType_Id\' in table \'U-value\' is DBNull.", e);
                    }
                }
                set {
                    this[this.table_U_value.WindowType_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow ConstructionRow {
                get {
                    return ((ConstructionRow)(this.GetParentRow(this.Table.ParentRelations["Construction_U-value"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Construction_U-value"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_U-value"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_U-value"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.table_U_value.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.table_U_value.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is_U_value_TextNull() {
                return this.IsNull(this.table_U_value._U_value_TextColumn);
            }
        }
        #endregion
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OpeningRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableOpening.CADObjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableOpening.CADObjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsopeningTypeNull() {
                return this.IsNull(this.tableOpening.openingTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetopeningTypeNull() {
                this[this.tableOpening.openingTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IswindowTypeIdRefNull() {
                return this.IsNull(this.tableOpening.windowTypeIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetwindowTypeIdRefNull() {
                this[this.tableOpening.windowTypeIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsconstructionIdRefNull() {
                return this.IsNull(this.tableOpening.constructionIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetconstructionIdRefNull() {
                this[this.tableOpening.constructionIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tableOpening.Surface_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tableOpening.Surface_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow[] GetRectangularGeometryRows() {
                if ((this.Table.ChildRelations["Opening_RectangularGeometry"] == null)) {
                    return new RectangularGeometryRow[0];
                }
                else {
                    return ((RectangularGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Opening_RectangularGeometry"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                if ((this.Table.ChildRelations["Opening_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    return ((PlanarGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Opening_PlanarGeometry"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LightingSystemRow : global::System.Data.DataRow {
            private LightingSystemDataTable tableLightingSystem;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightingSystemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLightingSystem = ((LightingSystemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumberOfLamps {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.NumberOfLampsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumberOfLamps\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.NumberOfLampsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LumensPerLamp {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LumensPerLampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LumensPerLamp\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LumensPerLampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lamp {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LampColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lamp\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Luminaire {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.LuminaireColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Luminaire\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.LuminaireColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Photometry {
                get {
                    try {
                        return ((string)(this[this.tableLightingSystem.PhotometryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Photometry\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.PhotometryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    return ((int)(this[this.tableLightingSystem.LightingSystem_IdColumn]));
                }
                set {
                    this[this.tableLightingSystem.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableLightingSystem.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'LightingSystem\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightingSystem.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_LightingSystem"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_LightingSystem"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberOfLampsNull() {
                return this.IsNull(this.tableLightingSystem.NumberOfLampsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberOfLampsNull() {
                this[this.tableLightingSystem.NumberOfLampsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLumensPerLampNull() {
                return this.IsNull(this.tableLightingSystem.LumensPerLampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLumensPerLampNull() {
                this[this.tableLightingSystem.LumensPerLampColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableLightingSystem.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableLightingSystem.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLampNull() {
                return this.IsNull(this.tableLightingSystem.LampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLampNull() {
                this[this.tableLightingSystem.LampColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLuminaireNull() {
                return this.IsNull(this.tableLightingSystem.LuminaireColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLuminaireNull() {
                this[this.tableLightingSystem.LuminaireColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhotometryNull() {
                return this.IsNull(this.tableLightingSystem.PhotometryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhotometryNull() {
                this[this.tableLightingSystem.PhotometryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableLightingSystem.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableLightingSystem.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsRow[] GetDimensionsRows() {
                if ((this.Table.ChildRelations["LightingSystem_Dimensions"] == null)) {
                    return new DimensionsRow[0];
                }
                else {
                    return ((DimensionsRow[])(base.GetChildRows(this.Table.ChildRelations["LightingSystem_Dimensions"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsRow[] GetInputWattsRows() {
                if ((this.Table.ChildRelations["LightingSystem_InputWatts"] == null)) {
                    return new InputWattsRow[0];
                }
                else {
                    return ((InputWattsRow[])(base.GetChildRows(this.Table.ChildRelations["LightingSystem_InputWatts"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DimensionsRow : global::System.Data.DataRow {
            private DimensionsDataTable tableDimensions;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DimensionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDimensions = ((DimensionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Height {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.HeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Height\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.HeightColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Width {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.WidthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Width\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.WidthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Length {
                get {
                    try {
                        return ((string)(this[this.tableDimensions.LengthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Length\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    try {
                        return ((int)(this[this.tableDimensions.LightingSystem_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LightingSystem_Id\' in table \'Dimensions\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDimensions.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow LightingSystemRow {
                get {
                    return ((LightingSystemRow)(this.GetParentRow(this.Table.ParentRelations["LightingSystem_Dimensions"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LightingSystem_Dimensions"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHeightNull() {
                return this.IsNull(this.tableDimensions.HeightColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHeightNull() {
                this[this.tableDimensions.HeightColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWidthNull() {
                return this.IsNull(this.tableDimensions.WidthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWidthNull() {
                this[this.tableDimensions.WidthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLengthNull() {
                return this.IsNull(this.tableDimensions.LengthColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLengthNull() {
                this[this.tableDimensions.LengthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLightingSystem_IdNull() {
                return this.IsNull(this.tableDimensions.LightingSystem_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLightingSystem_IdNull() {
                this[this.tableDimensions.LightingSystem_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class InputWattsRow : global::System.Data.DataRow {
            private InputWattsDataTable tableInputWatts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputWattsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInputWatts = ((InputWattsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableInputWatts.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InputWatts_Text {
                get {
                    try {
                        return ((string)(this[this.tableInputWatts.InputWatts_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InputWatts_Text\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.InputWatts_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LightingSystem_Id {
                get {
                    try {
                        return ((int)(this[this.tableInputWatts.LightingSystem_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LightingSystem_Id\' in table \'InputWatts\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInputWatts.LightingSystem_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow LightingSystemRow {
                get {
                    return ((LightingSystemRow)(this.GetParentRow(this.Table.ParentRelations["LightingSystem_InputWatts"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LightingSystem_InputWatts"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableInputWatts.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableInputWatts.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInputWatts_TextNull() {
                return this.IsNull(this.tableInputWatts.InputWatts_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInputWatts_TextNull() {
                this[this.tableInputWatts.InputWatts_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLightingSystem_IdNull() {
                return this.IsNull(this.tableInputWatts.LightingSystem_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLightingSystem_IdNull() {
                this[this.tableInputWatts.LightingSystem_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ConstructionRow : global::System.Data.DataRow {
            private ConstructionDataTable tableConstruction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConstructionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableConstruction = ((ConstructionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableConstruction.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    return ((int)(this[this.tableConstruction.Construction_IdColumn]));
                }
                set {
                    this[this.tableConstruction.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableConstruction.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Construction\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConstruction.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Construction"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Construction"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableConstruction.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableConstruction.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableConstruction.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableConstruction.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableConstruction.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableConstruction.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableConstruction.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableConstruction.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdRow[] GetLayerIdRows() {
                if ((this.Table.ChildRelations["Construction_LayerId"] == null)) {
                    return new LayerIdRow[0];
                }
                else {
                    return ((LayerIdRow[])(base.GetChildRows(this.Table.ChildRelations["Construction_LayerId"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow[] _GetU_valueRows() {
                if ((this.Table.ChildRelations["Construction_U-value"] == null)) {
                    return new _U_valueRow[0];
                }
                else {
                    return ((_U_valueRow[])(base.GetChildRows(this.Table.ChildRelations["Construction_U-value"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LayerIdRow : global::System.Data.DataRow {
            private LayerIdDataTable tableLayerId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLayerId = ((LayerIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string layerIdRef {
                get {
                    try {
                        return ((string)(this[this.tableLayerId.layerIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'layerIdRef\' in table \'LayerId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayerId.layerIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Construction_Id {
                get {
                    try {
                        return ((int)(this[this.tableLayerId.Construction_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Construction_Id\' in table \'LayerId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayerId.Construction_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow ConstructionRow {
                get {
                    return ((ConstructionRow)(this.GetParentRow(this.Table.ParentRelations["Construction_LayerId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Construction_LayerId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslayerIdRefNull() {
                return this.IsNull(this.tableLayerId.layerIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlayerIdRefNull() {
                this[this.tableLayerId.layerIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstruction_IdNull() {
                return this.IsNull(this.tableLayerId.Construction_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstruction_IdNull() {
                this[this.tableLayerId.Construction_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LayerRow : global::System.Data.DataRow {
            private LayerDataTable tableLayer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLayer = ((LayerDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableLayer.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Layer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayer.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer_Id {
                get {
                    return ((int)(this[this.tableLayer.Layer_IdColumn]));
                }
                set {
                    this[this.tableLayer.Layer_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableLayer.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Layer\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLayer.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Layer"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Layer"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableLayer.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableLayer.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableLayer.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableLayer.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdRow[] GetMaterialIdRows() {
                if ((this.Table.ChildRelations["Layer_MaterialId"] == null)) {
                    return new MaterialIdRow[0];
                }
                else {
                    return ((MaterialIdRow[])(base.GetChildRows(this.Table.ChildRelations["Layer_MaterialId"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MaterialIdRow : global::System.Data.DataRow {
            private MaterialIdDataTable tableMaterialId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMaterialId = ((MaterialIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string materialIdRef {
                get {
                    try {
                        return ((string)(this[this.tableMaterialId.materialIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'materialIdRef\' in table \'MaterialId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterialId.materialIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Layer_Id {
                get {
                    try {
                        return ((int)(this[this.tableMaterialId.Layer_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Layer_Id\' in table \'MaterialId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMaterialId.Layer_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRow LayerRow {
                get {
                    return ((LayerRow)(this.GetParentRow(this.Table.ParentRelations["Layer_MaterialId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Layer_MaterialId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmaterialIdRefNull() {
                return this.IsNull(this.tableMaterialId.materialIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmaterialIdRefNull() {
                this[this.tableMaterialId.materialIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLayer_IdNull() {
                return this.IsNull(this.tableMaterialId.Layer_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLayer_IdNull() {
                this[this.tableMaterialId.Layer_IdColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SolarHeatGainCoeffRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableSolarHeatGainCoeff.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssolarIncidentAngleNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.solarIncidentAngleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsolarIncidentAngleNull() {
                this[this.tableSolarHeatGainCoeff.solarIncidentAngleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSolarHeatGainCoeff_TextNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSolarHeatGainCoeff_TextNull() {
                this[this.tableSolarHeatGainCoeff.SolarHeatGainCoeff_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWindowType_IdNull() {
                return this.IsNull(this.tableSolarHeatGainCoeff.WindowType_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWindowType_IdNull() {
                this[this.tableSolarHeatGainCoeff.WindowType_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TransmittanceRow : global::System.Data.DataRow {
            
            private TransmittanceDataTable tableTransmittance;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransmittanceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTransmittance = ((TransmittanceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Transmittance_Text {
                get {
                    try {
                        return ((string)(this[this.tableTransmittance.Transmittance_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Transmittance_Text\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.Transmittance_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WindowType_Id {
                get {
                    try {
                        return ((int)(this[this.tableTransmittance.WindowType_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WindowType_Id\' in table \'Transmittance\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTransmittance.WindowType_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow WindowTypeRow {
                get {
                    return ((WindowTypeRow)(this.GetParentRow(this.Table.ParentRelations["WindowType_Transmittance"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WindowType_Transmittance"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableTransmittance.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableTransmittance.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableTransmittance.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableTransmittance.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransmittance_TextNull() {
                return this.IsNull(this.tableTransmittance.Transmittance_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransmittance_TextNull() {
                this[this.tableTransmittance.Transmittance_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWindowType_IdNull() {
                return this.IsNull(this.tableTransmittance.WindowType_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWindowType_IdNull() {
                this[this.tableTransmittance.WindowType_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ScheduleRow : global::System.Data.DataRow {
            
            private ScheduleDataTable tableSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSchedule = ((ScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableSchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Schedule_Id {
                get {
                    return ((int)(this[this.tableSchedule.Schedule_IdColumn]));
                }
                set {
                    this[this.tableSchedule.Schedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableSchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Schedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Schedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Schedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSchedule.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSchedule.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableSchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableSchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableSchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableSchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow[] GetYearScheduleRows() {
                if ((this.Table.ChildRelations["Schedule_YearSchedule"] == null)) {
                    return new YearScheduleRow[0];
                }
                else {
                    return ((YearScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["Schedule_YearSchedule"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class YearScheduleRow : global::System.Data.DataRow {
            
            private YearScheduleDataTable tableYearSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal YearScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableYearSchedule = ((YearScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BeginDate {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.BeginDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BeginDate\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.BeginDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EndDate {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.EndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDate\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.EndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableYearSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int YearSchedule_Id {
                get {
                    return ((int)(this[this.tableYearSchedule.YearSchedule_IdColumn]));
                }
                set {
                    this[this.tableYearSchedule.YearSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Schedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableYearSchedule.Schedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Schedule_Id\' in table \'YearSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableYearSchedule.Schedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow ScheduleRow {
                get {
                    return ((ScheduleRow)(this.GetParentRow(this.Table.ParentRelations["Schedule_YearSchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Schedule_YearSchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBeginDateNull() {
                return this.IsNull(this.tableYearSchedule.BeginDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBeginDateNull() {
                this[this.tableYearSchedule.BeginDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateNull() {
                return this.IsNull(this.tableYearSchedule.EndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateNull() {
                this[this.tableYearSchedule.EndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableYearSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableYearSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchedule_IdNull() {
                return this.IsNull(this.tableYearSchedule.Schedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchedule_IdNull() {
                this[this.tableYearSchedule.Schedule_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdRow[] GetWeekScheduleIdRows() {
                if ((this.Table.ChildRelations["YearSchedule_WeekScheduleId"] == null)) {
                    return new WeekScheduleIdRow[0];
                }
                else {
                    return ((WeekScheduleIdRow[])(base.GetChildRows(this.Table.ChildRelations["YearSchedule_WeekScheduleId"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WeekScheduleIdRow : global::System.Data.DataRow {
            
            private WeekScheduleIdDataTable tableWeekScheduleId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWeekScheduleId = ((WeekScheduleIdDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string weekScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableWeekScheduleId.weekScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'weekScheduleIdRef\' in table \'WeekScheduleId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekScheduleId.weekScheduleIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int YearSchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableWeekScheduleId.YearSchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'YearSchedule_Id\' in table \'WeekScheduleId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekScheduleId.YearSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow YearScheduleRow {
                get {
                    return ((YearScheduleRow)(this.GetParentRow(this.Table.ParentRelations["YearSchedule_WeekScheduleId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["YearSchedule_WeekScheduleId"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsweekScheduleIdRefNull() {
                return this.IsNull(this.tableWeekScheduleId.weekScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetweekScheduleIdRefNull() {
                this[this.tableWeekScheduleId.weekScheduleIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYearSchedule_IdNull() {
                return this.IsNull(this.tableWeekScheduleId.YearSchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYearSchedule_IdNull() {
                this[this.tableWeekScheduleId.YearSchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class WeekScheduleRow : global::System.Data.DataRow {
            
            private WeekScheduleDataTable tableWeekSchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableWeekSchedule = ((WeekScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableWeekSchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableWeekSchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeekSchedule_Id {
                get {
                    return ((int)(this[this.tableWeekSchedule.WeekSchedule_IdColumn]));
                }
                set {
                    this[this.tableWeekSchedule.WeekSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableWeekSchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'WeekSchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableWeekSchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_WeekSchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_WeekSchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableWeekSchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableWeekSchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableWeekSchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableWeekSchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableWeekSchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableWeekSchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayRow[] GetDayRows() {
                if ((this.Table.ChildRelations["WeekSchedule_Day"] == null)) {
                    return new DayRow[0];
                }
                else {
                    return ((DayRow[])(base.GetChildRows(this.Table.ChildRelations["WeekSchedule_Day"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DayRow : global::System.Data.DataRow {
            
            private DayDataTable tableDay;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDay = ((DayDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string dayType {
                get {
                    try {
                        return ((string)(this[this.tableDay.dayTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dayType\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.dayTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string dayScheduleIdRef {
                get {
                    try {
                        return ((string)(this[this.tableDay.dayScheduleIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dayScheduleIdRef\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.dayScheduleIdRefColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WeekSchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableDay.WeekSchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WeekSchedule_Id\' in table \'Day\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDay.WeekSchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRow WeekScheduleRow {
                get {
                    return ((WeekScheduleRow)(this.GetParentRow(this.Table.ParentRelations["WeekSchedule_Day"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["WeekSchedule_Day"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdayTypeNull() {
                return this.IsNull(this.tableDay.dayTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdayTypeNull() {
                this[this.tableDay.dayTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdayScheduleIdRefNull() {
                return this.IsNull(this.tableDay.dayScheduleIdRefColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdayScheduleIdRefNull() {
                this[this.tableDay.dayScheduleIdRefColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWeekSchedule_IdNull() {
                return this.IsNull(this.tableDay.WeekSchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWeekSchedule_IdNull() {
                this[this.tableDay.WeekSchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DayScheduleRow : global::System.Data.DataRow {
            
            private DayScheduleDataTable tableDaySchedule;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayScheduleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDaySchedule = ((DayScheduleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableDaySchedule.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableDaySchedule.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'type\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaySchedule_Id {
                get {
                    return ((int)(this[this.tableDaySchedule.DaySchedule_IdColumn]));
                }
                set {
                    this[this.tableDaySchedule.DaySchedule_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableDaySchedule.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'DaySchedule\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDaySchedule.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_DaySchedule"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_DaySchedule"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableDaySchedule.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableDaySchedule.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableDaySchedule.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableDaySchedule.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableDaySchedule.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableDaySchedule.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueRow[] GetScheduleValueRows() {
                if ((this.Table.ChildRelations["DaySchedule_ScheduleValue"] == null)) {
                    return new ScheduleValueRow[0];
                }
                else {
                    return ((ScheduleValueRow[])(base.GetChildRows(this.Table.ChildRelations["DaySchedule_ScheduleValue"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ScheduleValueRow : global::System.Data.DataRow {
            
            private ScheduleValueDataTable tableScheduleValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableScheduleValue = ((ScheduleValueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScheduleValue_Text {
                get {
                    try {
                        return ((string)(this[this.tableScheduleValue.ScheduleValue_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScheduleValue_Text\' in table \'ScheduleValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleValue.ScheduleValue_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DaySchedule_Id {
                get {
                    try {
                        return ((int)(this[this.tableScheduleValue.DaySchedule_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DaySchedule_Id\' in table \'ScheduleValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableScheduleValue.DaySchedule_IdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class GbXmlDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ScheduleValueRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRow DayScheduleRow {
                get {
                    return ((DayScheduleRow)(this.GetParentRow(this.Table.ParentRelations["DaySchedule_ScheduleValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DaySchedule_ScheduleValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScheduleValue_TextNull() {
                return this.IsNull(this.tableScheduleValue.ScheduleValue_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScheduleValue_TextNull() {
                this[this.tableScheduleValue.ScheduleValue_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaySchedule_IdNull() {
                return this.IsNull(this.tableScheduleValue.DaySchedule_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaySchedule_IdNull() {
                this[this.tableScheduleValue.DaySchedule_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ZoneRow : global::System.Data.DataRow {
            
            private ZoneDataTable tableZone;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ZoneRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableZone = ((ZoneDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableZone.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableZone.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADObjectId {
                get {
                    try {
                        return ((string)(this[this.tableZone.CADObjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADObjectId\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.CADObjectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TypeCode {
                get {
                    try {
                        return ((string)(this[this.tableZone.TypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TypeCode\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.TypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    return ((int)(this[this.tableZone.Zone_IdColumn]));
                }
                set {
                    this[this.tableZone.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableZone.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Zone\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableZone.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Zone"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Zone"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableZone.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableZone.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableZone.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableZone.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableZone.CADObjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableZone.CADObjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeCodeNull() {
                return this.IsNull(this.tableZone.TypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeCodeNull() {
                this[this.tableZone.TypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableZone.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableZone.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTRow[] GetDesignHeatTRows() {
                if ((this.Table.ChildRelations["Zone_DesignHeatT"] == null)) {
                    return new DesignHeatTRow[0];
                }
                else {
                    return ((DesignHeatTRow[])(this.GetChildRows(this.Table.ChildRelations["Zone_DesignHeatT"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTRow[] GetDesignCoolTRows() {
                if ((this.Table.ChildRelations["Zone_DesignCoolT"] == null)) {
                    return new DesignCoolTRow[0];
                }
                else {
                    return ((DesignCoolTRow[])(this.GetChildRows(this.Table.ChildRelations["Zone_DesignCoolT"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DesignHeatTRow : global::System.Data.DataRow {
            
            private DesignHeatTDataTable tableDesignHeatT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignHeatTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDesignHeatT = ((DesignHeatTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableDesignHeatT.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DesignHeatT_Text {
                get {
                    try {
                        return ((string)(this[this.tableDesignHeatT.DesignHeatT_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DesignHeatT_Text\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.DesignHeatT_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    try {
                        return ((int)(this[this.tableDesignHeatT.Zone_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone_Id\' in table \'DesignHeatT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignHeatT.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow ZoneRow {
                get {
                    return ((ZoneRow)(this.GetParentRow(this.Table.ParentRelations["Zone_DesignHeatT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Zone_DesignHeatT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableDesignHeatT.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableDesignHeatT.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesignHeatT_TextNull() {
                return this.IsNull(this.tableDesignHeatT.DesignHeatT_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDesignHeatT_TextNull() {
                this[this.tableDesignHeatT.DesignHeatT_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZone_IdNull() {
                return this.IsNull(this.tableDesignHeatT.Zone_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZone_IdNull() {
                this[this.tableDesignHeatT.Zone_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DesignCoolTRow : global::System.Data.DataRow {
            
            private DesignCoolTDataTable tableDesignCoolT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignCoolTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDesignCoolT = ((DesignCoolTDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableDesignCoolT.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DesignCoolT_Text {
                get {
                    try {
                        return ((string)(this[this.tableDesignCoolT.DesignCoolT_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DesignCoolT_Text\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.DesignCoolT_TextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Zone_Id {
                get {
                    try {
                        return ((int)(this[this.tableDesignCoolT.Zone_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone_Id\' in table \'DesignCoolT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDesignCoolT.Zone_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow ZoneRow {
                get {
                    return ((ZoneRow)(this.GetParentRow(this.Table.ParentRelations["Zone_DesignCoolT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Zone_DesignCoolT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableDesignCoolT.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableDesignCoolT.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDesignCoolT_TextNull() {
                return this.IsNull(this.tableDesignCoolT.DesignCoolT_TextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDesignCoolT_TextNull() {
                this[this.tableDesignCoolT.DesignCoolT_TextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZone_IdNull() {
                return this.IsNull(this.tableDesignCoolT.Zone_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZone_IdNull() {
                this[this.tableDesignCoolT.Zone_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DocumentHistoryRow : global::System.Data.DataRow {
            
            private DocumentHistoryDataTable tableDocumentHistory;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DocumentHistoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDocumentHistory = ((DocumentHistoryDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    return ((int)(this[this.tableDocumentHistory.DocumentHistory_IdColumn]));
                }
                set {
                    this[this.tableDocumentHistory.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableDocumentHistory.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'DocumentHistory\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDocumentHistory.gbXML_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_DocumentHistory"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_DocumentHistory"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableDocumentHistory.gbXML_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableDocumentHistory.gbXML_IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoRow[] GetProgramInfoRows() {
                if ((this.Table.ChildRelations["DocumentHistory_ProgramInfo"] == null)) {
                    return new ProgramInfoRow[0];
                }
                else {
                    return ((ProgramInfoRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_ProgramInfo"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoRow[] GetPersonInfoRows() {
                if ((this.Table.ChildRelations["DocumentHistory_PersonInfo"] == null)) {
                    return new PersonInfoRow[0];
                }
                else {
                    return ((PersonInfoRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_PersonInfo"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByRow[] GetCreatedByRows() {
                if ((this.Table.ChildRelations["DocumentHistory_CreatedBy"] == null)) {
                    return new CreatedByRow[0];
                }
                else {
                    return ((CreatedByRow[])(this.GetChildRows(this.Table.ChildRelations["DocumentHistory_CreatedBy"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProgramInfoRow : global::System.Data.DataRow {
            
            private ProgramInfoDataTable tableProgramInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProgramInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProgramInfo = ((ProgramInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ProductName {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.ProductNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductName\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.ProductNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Platform {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.PlatformColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Platform\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.PlatformColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableProgramInfo.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tableProgramInfo.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'ProgramInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProgramInfo.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_ProgramInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_ProgramInfo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableProgramInfo.CompanyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableProgramInfo.CompanyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductNameNull() {
                return this.IsNull(this.tableProgramInfo.ProductNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductNameNull() {
                this[this.tableProgramInfo.ProductNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableProgramInfo.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableProgramInfo.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlatformNull() {
                return this.IsNull(this.tableProgramInfo.PlatformColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlatformNull() {
                this[this.tableProgramInfo.PlatformColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableProgramInfo.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableProgramInfo.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentHistory_IdNull() {
                return this.IsNull(this.tableProgramInfo.DocumentHistory_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentHistory_IdNull() {
                this[this.tableProgramInfo.DocumentHistory_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PersonInfoRow : global::System.Data.DataRow {
            
            private PersonInfoDataTable tablePersonInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PersonInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePersonInfo = ((PersonInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastName {
                get {
                    try {
                        return ((string)(this[this.tablePersonInfo.LastNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastName\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.LastNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tablePersonInfo.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tablePersonInfo.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'PersonInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePersonInfo.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_PersonInfo"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_PersonInfo"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastNameNull() {
                return this.IsNull(this.tablePersonInfo.LastNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastNameNull() {
                this[this.tablePersonInfo.LastNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tablePersonInfo.idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tablePersonInfo.idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentHistory_IdNull() {
                return this.IsNull(this.tablePersonInfo.DocumentHistory_IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentHistory_IdNull() {
                this[this.tablePersonInfo.DocumentHistory_IdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CreatedByRow : global::System.Data.DataRow {
            
            private CreatedByDataTable tableCreatedBy;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CreatedByRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreatedBy = ((CreatedByDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADModelId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.CADModelIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADModelId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.CADModelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string personId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.personIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'personId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.personIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string programId {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.programIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'programId\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.programIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string date {
                get {
                    try {
                        return ((string)(this[this.tableCreatedBy.dateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'date\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.dateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DocumentHistory_Id {
                get {
                    try {
                        return ((int)(this[this.tableCreatedBy.DocumentHistory_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DocumentHistory_Id\' in table \'CreatedBy\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCreatedBy.DocumentHistory_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow DocumentHistoryRow {
                get {
                    return ((DocumentHistoryRow)(this.GetParentRow(this.Table.ParentRelations["DocumentHistory_CreatedBy"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["DocumentHistory_CreatedBy"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADModelIdNull() {
                return this.IsNull(this.tableCreatedBy.CADModelIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADModelIdNull() {
                this[this.tableCreatedBy.CADModelIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspersonIdNull() {
                return this.IsNull(this.tableCreatedBy.personIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpersonIdNull() {
                this[this.tableCreatedBy.personIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprogramIdNull() {
                return this.IsNull(this.tableCreatedBy.programIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprogramIdNull() {
                this[this.tableCreatedBy.programIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdateNull() {
                return this.IsNull(this.tableCreatedBy.dateColumn);
            }
        }
    }
}

#pragma warning restore 1591

namespace Gardavik.Elements.ExternalSystems.gbXML.ImportModel {

    public partial class GbXmlDataSet : global::System.Data.DataSet {
        private PlanarGeometryDataTable tablePlanarGeometry;
        private PolyLoopDataTable tablePolyLoop;
        private CartesianPointDataTable tableCartesianPoint;
        private CoordinateDataTable tableCoordinate;
        private RectangularGeometryDataTable tableRectangularGeometry;
        private _U_valueDataTable table_U_value;
        private SpaceBoundaryDataTable tableSpaceBoundary;
        private gbXMLDataTable tablegbXML;
        private CampusDataTable tableCampus;
        private LocationDataTable tableLocation;
        private BuildingDataTable tableBuilding;
        private InfiltrationFlowDataTable tableInfiltrationFlow;
        private BuildingStoreyDataTable tableBuildingStorey;
        private SpaceDataTable tableSpace;
        private LightingDataTable tableLighting;
        private PhotometryOrientationDataTable tablePhotometryOrientation;
        private PeopleNumberDataTable tablePeopleNumber;
        private PeopleHeatGainDataTable tablePeopleHeatGain;
        private LightPowerPerAreaDataTable tableLightPowerPerArea;
        private EquipPowerPerAreaDataTable tableEquipPowerPerArea;
        private ShellGeometryDataTable tableShellGeometry;
        private ClosedShellDataTable tableClosedShell;
        private SurfaceDataTable tableSurface;
        private AdjacentSpaceIdDataTable tableAdjacentSpaceId;
        private OpeningDataTable tableOpening;
        private LightingSystemDataTable tableLightingSystem;
        private DimensionsDataTable tableDimensions;
        private InputWattsDataTable tableInputWatts;
        private ConstructionDataTable tableConstruction;
        private LayerIdDataTable tableLayerId;
        private LayerDataTable tableLayer;
        private MaterialIdDataTable tableMaterialId;
        private MaterialDataTable tableMaterial;
        private _R_valueDataTable table_R_value;
        private ThicknessDataTable tableThickness;
        private ConductivityDataTable tableConductivity;
        private DensityDataTable tableDensity;
        private SpecificHeatDataTable tableSpecificHeat;
        private WindowTypeDataTable tableWindowType;
        private SolarHeatGainCoeffDataTable tableSolarHeatGainCoeff;
        private TransmittanceDataTable tableTransmittance;
        private ScheduleDataTable tableSchedule;
        private YearScheduleDataTable tableYearSchedule;
        private WeekScheduleIdDataTable tableWeekScheduleId;
        private WeekScheduleDataTable tableWeekSchedule;
        private DayDataTable tableDay;
        private DayScheduleDataTable tableDaySchedule;
        private ScheduleValueDataTable tableScheduleValue;
        private ZoneDataTable tableZone;
        private DesignHeatTDataTable tableDesignHeatT;
        private DesignCoolTDataTable tableDesignCoolT;
        private DocumentHistoryDataTable tableDocumentHistory;
        private ProgramInfoDataTable tableProgramInfo;
        private PersonInfoDataTable tablePersonInfo;
        private CreatedByDataTable tableCreatedBy;
        private global::System.Data.DataRelation relationSpaceBoundary_PlanarGeometry;
        private global::System.Data.DataRelation relationBuildingStorey_PlanarGeometry;
        private global::System.Data.DataRelation relationSpace_PlanarGeometry;
        private global::System.Data.DataRelation relationOpening_PlanarGeometry;
        private global::System.Data.DataRelation relationSurface_PlanarGeometry;
        private global::System.Data.DataRelation relationPlanarGeometry_PolyLoop;
        private global::System.Data.DataRelation relationClosedShell_PolyLoop;
        private global::System.Data.DataRelation relationPolyLoop_CartesianPoint;
        private global::System.Data.DataRelation relationRectangularGeometry_CartesianPoint;
        private global::System.Data.DataRelation relationPhotometryOrientation_CartesianPoint;
        private global::System.Data.DataRelation relationCartesianPoint_Coordinate;
        private global::System.Data.DataRelation relationOpening_RectangularGeometry;
        private global::System.Data.DataRelation relationSurface_RectangularGeometry;
        private global::System.Data.DataRelation _relationConstruction_U_value;
        private global::System.Data.DataRelation _relationWindowType_U_value;
        private global::System.Data.DataRelation relationSpace_SpaceBoundary;
        private global::System.Data.DataRelation relationgbXML_Campus;
        private global::System.Data.DataRelation relationCampus_Location;
        private global::System.Data.DataRelation relationCampus_Building;
        private global::System.Data.DataRelation relationBuilding_InfiltrationFlow;
        private global::System.Data.DataRelation relationBuilding_BuildingStorey;
        private global::System.Data.DataRelation relationBuilding_Space;
        private global::System.Data.DataRelation relationSpace_Lighting;
        private global::System.Data.DataRelation relationLighting_PhotometryOrientation;
        private global::System.Data.DataRelation relationSpace_PeopleNumber;
        private global::System.Data.DataRelation relationSpace_PeopleHeatGain;
        private global::System.Data.DataRelation relationSpace_LightPowerPerArea;
        private global::System.Data.DataRelation relationSpace_EquipPowerPerArea;
        private global::System.Data.DataRelation relationSpace_ShellGeometry;
        private global::System.Data.DataRelation relationShellGeometry_ClosedShell;
        private global::System.Data.DataRelation relationCampus_Surface;
        private global::System.Data.DataRelation relationSurface_AdjacentSpaceId;
        private global::System.Data.DataRelation relationSurface_Opening;
        private global::System.Data.DataRelation relationgbXML_LightingSystem;
        private global::System.Data.DataRelation relationLightingSystem_Dimensions;
        private global::System.Data.DataRelation relationLightingSystem_InputWatts;
        private global::System.Data.DataRelation relationgbXML_Construction;
        private global::System.Data.DataRelation relationConstruction_LayerId;
        private global::System.Data.DataRelation relationgbXML_Layer;
        private global::System.Data.DataRelation relationLayer_MaterialId;
        private global::System.Data.DataRelation relationgbXML_Material;
        private global::System.Data.DataRelation _relationMaterial_R_value;
        private global::System.Data.DataRelation relationMaterial_Thickness;
        private global::System.Data.DataRelation relationMaterial_Conductivity;
        private global::System.Data.DataRelation relationMaterial_Density;
        private global::System.Data.DataRelation relationMaterial_SpecificHeat;
        private global::System.Data.DataRelation relationgbXML_WindowType;
        private global::System.Data.DataRelation relationWindowType_SolarHeatGainCoeff;
        private global::System.Data.DataRelation relationWindowType_Transmittance;
        private global::System.Data.DataRelation relationgbXML_Schedule;
        private global::System.Data.DataRelation relationSchedule_YearSchedule;
        private global::System.Data.DataRelation relationYearSchedule_WeekScheduleId;
        private global::System.Data.DataRelation relationgbXML_WeekSchedule;
        private global::System.Data.DataRelation relationWeekSchedule_Day;
        private global::System.Data.DataRelation relationgbXML_DaySchedule;
        private global::System.Data.DataRelation relationDaySchedule_ScheduleValue;
        private global::System.Data.DataRelation relationgbXML_Zone;
        private global::System.Data.DataRelation relationZone_DesignHeatT;
        private global::System.Data.DataRelation relationZone_DesignCoolT;
        private global::System.Data.DataRelation relationgbXML_DocumentHistory;
        private global::System.Data.DataRelation relationDocumentHistory_ProgramInfo;
        private global::System.Data.DataRelation relationDocumentHistory_PersonInfo;
        private global::System.Data.DataRelation relationDocumentHistory_CreatedBy;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public GbXmlDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected GbXmlDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void AddTypedTables(global::System.Data.DataSet ds) {
            if ((ds.Tables["PlanarGeometry"] != null)) {
                base.Tables.Add(new PlanarGeometryDataTable(ds.Tables["PlanarGeometry"]));
            }
            if ((ds.Tables["PolyLoop"] != null)) {
                base.Tables.Add(new PolyLoopDataTable(ds.Tables["PolyLoop"]));
            }
            if ((ds.Tables["CartesianPoint"] != null)) {
                base.Tables.Add(new CartesianPointDataTable(ds.Tables["CartesianPoint"]));
            }
            if ((ds.Tables["Coordinate"] != null)) {
                base.Tables.Add(new CoordinateDataTable(ds.Tables["Coordinate"]));
            }
            if ((ds.Tables["RectangularGeometry"] != null)) {
                base.Tables.Add(new RectangularGeometryDataTable(ds.Tables["RectangularGeometry"]));
            }
            if ((ds.Tables["U-value"] != null)) {
                base.Tables.Add(new _U_valueDataTable(ds.Tables["U-value"]));
            }
            if ((ds.Tables["SpaceBoundary"] != null)) {
                base.Tables.Add(new SpaceBoundaryDataTable(ds.Tables["SpaceBoundary"]));
            }
            if ((ds.Tables["gbXML"] != null)) {
                base.Tables.Add(new gbXMLDataTable(ds.Tables["gbXML"]));
            }
            if ((ds.Tables["Campus"] != null)) {
                base.Tables.Add(new CampusDataTable(ds.Tables["Campus"]));
            }
            if ((ds.Tables["Location"] != null)) {
                base.Tables.Add(new LocationDataTable(ds.Tables["Location"]));
            }
            if ((ds.Tables["Building"] != null)) {
                base.Tables.Add(new BuildingDataTable(ds.Tables["Building"]));
            }
            if ((ds.Tables["InfiltrationFlow"] != null)) {
                base.Tables.Add(new InfiltrationFlowDataTable(ds.Tables["InfiltrationFlow"]));
            }
            if ((ds.Tables["BuildingStorey"] != null)) {
                base.Tables.Add(new BuildingStoreyDataTable(ds.Tables["BuildingStorey"]));
            }
            if ((ds.Tables["Space"] != null)) {
                base.Tables.Add(new SpaceDataTable(ds.Tables["Space"]));
            }
            if ((ds.Tables["Lighting"] != null)) {
                base.Tables.Add(new LightingDataTable(ds.Tables["Lighting"]));
            }
            if ((ds.Tables["PhotometryOrientation"] != null)) {
                base.Tables.Add(new PhotometryOrientationDataTable(ds.Tables["PhotometryOrientation"]));
            }
            if ((ds.Tables["PeopleNumber"] != null)) {
                base.Tables.Add(new PeopleNumberDataTable(ds.Tables["PeopleNumber"]));
            }
            if ((ds.Tables["PeopleHeatGain"] != null)) {
                base.Tables.Add(new PeopleHeatGainDataTable(ds.Tables["PeopleHeatGain"]));
            }
            if ((ds.Tables["LightPowerPerArea"] != null)) {
                base.Tables.Add(new LightPowerPerAreaDataTable(ds.Tables["LightPowerPerArea"]));
            }
            if ((ds.Tables["EquipPowerPerArea"] != null)) {
                base.Tables.Add(new EquipPowerPerAreaDataTable(ds.Tables["EquipPowerPerArea"]));
            }
            if ((ds.Tables["ShellGeometry"] != null)) {
                base.Tables.Add(new ShellGeometryDataTable(ds.Tables["ShellGeometry"]));
            }
            if ((ds.Tables["ClosedShell"] != null)) {
                base.Tables.Add(new ClosedShellDataTable(ds.Tables["ClosedShell"]));
            }
            if ((ds.Tables["Surface"] != null)) {
                base.Tables.Add(new SurfaceDataTable(ds.Tables["Surface"]));
            }
            if ((ds.Tables["AdjacentSpaceId"] != null)) {
                base.Tables.Add(new AdjacentSpaceIdDataTable(ds.Tables["AdjacentSpaceId"]));
            }
            if ((ds.Tables["Opening"] != null)) {
                base.Tables.Add(new OpeningDataTable(ds.Tables["Opening"]));
            }
            if ((ds.Tables["LightingSystem"] != null)) {
                base.Tables.Add(new LightingSystemDataTable(ds.Tables["LightingSystem"]));
            }
            if ((ds.Tables["Dimensions"] != null)) {
                base.Tables.Add(new DimensionsDataTable(ds.Tables["Dimensions"]));
            }
            if ((ds.Tables["InputWatts"] != null)) {
                base.Tables.Add(new InputWattsDataTable(ds.Tables["InputWatts"]));
            }
            if ((ds.Tables["Construction"] != null)) {
                base.Tables.Add(new ConstructionDataTable(ds.Tables["Construction"]));
            }
            if ((ds.Tables["LayerId"] != null)) {
                base.Tables.Add(new LayerIdDataTable(ds.Tables["LayerId"]));
            }
            if ((ds.Tables["Layer"] != null)) {
                base.Tables.Add(new LayerDataTable(ds.Tables["Layer"]));
            }
            if ((ds.Tables["MaterialId"] != null)) {
                base.Tables.Add(new MaterialIdDataTable(ds.Tables["MaterialId"]));
            }
            if ((ds.Tables["Material"] != null)) {
                base.Tables.Add(new MaterialDataTable(ds.Tables["Material"]));
            }
            if ((ds.Tables["R-value"] != null)) {
                base.Tables.Add(new _R_valueDataTable(ds.Tables["R-value"]));
            }
            if ((ds.Tables["Thickness"] != null)) {
                base.Tables.Add(new ThicknessDataTable(ds.Tables["Thickness"]));
            }
            if ((ds.Tables["Conductivity"] != null)) {
                base.Tables.Add(new ConductivityDataTable(ds.Tables["Conductivity"]));
            }
            if ((ds.Tables["Density"] != null)) {
                base.Tables.Add(new DensityDataTable(ds.Tables["Density"]));
            }
            if ((ds.Tables["SpecificHeat"] != null)) {
                base.Tables.Add(new SpecificHeatDataTable(ds.Tables["SpecificHeat"]));
            }
            if ((ds.Tables["WindowType"] != null)) {
                base.Tables.Add(new WindowTypeDataTable(ds.Tables["WindowType"]));
            }
            if ((ds.Tables["SolarHeatGainCoeff"] != null)) {
                base.Tables.Add(new SolarHeatGainCoeffDataTable(ds.Tables["SolarHeatGainCoeff"]));
            }
            if ((ds.Tables["Transmittance"] != null)) {
                base.Tables.Add(new TransmittanceDataTable(ds.Tables["Transmittance"]));
            }
            if ((ds.Tables["Schedule"] != null)) {
                base.Tables.Add(new ScheduleDataTable(ds.Tables["Schedule"]));
            }
            if ((ds.Tables["YearSchedule"] != null)) {
                base.Tables.Add(new YearScheduleDataTable(ds.Tables["YearSchedule"]));
            }
            if ((ds.Tables["WeekScheduleId"] != null)) {
                base.Tables.Add(new WeekScheduleIdDataTable(ds.Tables["WeekScheduleId"]));
            }
            if ((ds.Tables["WeekSchedule"] != null)) {
                base.Tables.Add(new WeekScheduleDataTable(ds.Tables["WeekSchedule"]));
            }
            if ((ds.Tables["Day"] != null)) {
                base.Tables.Add(new DayDataTable(ds.Tables["Day"]));
            }
            if ((ds.Tables["DaySchedule"] != null)) {
                base.Tables.Add(new DayScheduleDataTable(ds.Tables["DaySchedule"]));
            }
            if ((ds.Tables["ScheduleValue"] != null)) {
                base.Tables.Add(new ScheduleValueDataTable(ds.Tables["ScheduleValue"]));
            }
            if ((ds.Tables["Zone"] != null)) {
                base.Tables.Add(new ZoneDataTable(ds.Tables["Zone"]));
            }
            if ((ds.Tables["DesignHeatT"] != null)) {
                base.Tables.Add(new DesignHeatTDataTable(ds.Tables["DesignHeatT"]));
            }
            if ((ds.Tables["DesignCoolT"] != null)) {
                base.Tables.Add(new DesignCoolTDataTable(ds.Tables["DesignCoolT"]));
            }
            if ((ds.Tables["DocumentHistory"] != null)) {
                base.Tables.Add(new DocumentHistoryDataTable(ds.Tables["DocumentHistory"]));
            }
            if ((ds.Tables["ProgramInfo"] != null)) {
                base.Tables.Add(new ProgramInfoDataTable(ds.Tables["ProgramInfo"]));
            }
            if ((ds.Tables["PersonInfo"] != null)) {
                base.Tables.Add(new PersonInfoDataTable(ds.Tables["PersonInfo"]));
            }
            if ((ds.Tables["CreatedBy"] != null)) {
                base.Tables.Add(new CreatedByDataTable(ds.Tables["CreatedBy"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PlanarGeometryDataTable PlanarGeometry {
            get {
                return this.tablePlanarGeometry;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PolyLoopDataTable PolyLoop {
            get {
                return this.tablePolyLoop;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CartesianPointDataTable CartesianPoint {
            get {
                return this.tableCartesianPoint;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoordinateDataTable Coordinate {
            get {
                return this.tableCoordinate;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RectangularGeometryDataTable RectangularGeometry {
            get {
                return this.tableRectangularGeometry;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public _U_valueDataTable _U_value {
            get {
                return this.table_U_value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SpaceBoundaryDataTable SpaceBoundary {
            get {
                return this.tableSpaceBoundary;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public gbXMLDataTable gbXML {
            get {
                return this.tablegbXML;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CampusDataTable Campus {
            get {
                return this.tableCampus;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LocationDataTable Location {
            get {
                return this.tableLocation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BuildingDataTable Building {
            get {
                return this.tableBuilding;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InfiltrationFlowDataTable InfiltrationFlow {
            get {
                return this.tableInfiltrationFlow;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BuildingStoreyDataTable BuildingStorey {
            get {
                return this.tableBuildingStorey;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SpaceDataTable Space {
            get {
                return this.tableSpace;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LightingDataTable Lighting {
            get {
                return this.tableLighting;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PhotometryOrientationDataTable PhotometryOrientation {
            get {
                return this.tablePhotometryOrientation;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PeopleNumberDataTable PeopleNumber {
            get {
                return this.tablePeopleNumber;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PeopleHeatGainDataTable PeopleHeatGain {
            get {
                return this.tablePeopleHeatGain;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LightPowerPerAreaDataTable LightPowerPerArea {
            get {
                return this.tableLightPowerPerArea;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EquipPowerPerAreaDataTable EquipPowerPerArea {
            get {
                return this.tableEquipPowerPerArea;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ShellGeometryDataTable ShellGeometry {
            get {
                return this.tableShellGeometry;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ClosedShellDataTable ClosedShell {
            get {
                return this.tableClosedShell;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SurfaceDataTable Surface {
            get {
                return this.tableSurface;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AdjacentSpaceIdDataTable AdjacentSpaceId {
            get {
                return this.tableAdjacentSpaceId;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OpeningDataTable Opening {
            get {
                return this.tableOpening;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LightingSystemDataTable LightingSystem {
            get {
                return this.tableLightingSystem;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DimensionsDataTable Dimensions {
            get {
                return this.tableDimensions;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InputWattsDataTable InputWatts {
            get {
                return this.tableInputWatts;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConstructionDataTable Construction {
            get {
                return this.tableConstruction;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LayerIdDataTable LayerId {
            get {
                return this.tableLayerId;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LayerDataTable Layer {
            get {
                return this.tableLayer;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MaterialIdDataTable MaterialId {
            get {
                return this.tableMaterialId;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MaterialDataTable Material {
            get {
                return this.tableMaterial;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public _R_valueDataTable _R_value {
            get {
                return this.table_R_value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ThicknessDataTable Thickness {
            get {
                return this.tableThickness;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ConductivityDataTable Conductivity {
            get {
                return this.tableConductivity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DensityDataTable Density {
            get {
                return this.tableDensity;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SpecificHeatDataTable SpecificHeat {
            get {
                return this.tableSpecificHeat;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WindowTypeDataTable WindowType {
            get {
                return this.tableWindowType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SolarHeatGainCoeffDataTable SolarHeatGainCoeff {
            get {
                return this.tableSolarHeatGainCoeff;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TransmittanceDataTable Transmittance {
            get {
                return this.tableTransmittance;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleDataTable Schedule {
            get {
                return this.tableSchedule;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public YearScheduleDataTable YearSchedule {
            get {
                return this.tableYearSchedule;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WeekScheduleIdDataTable WeekScheduleId {
            get {
                return this.tableWeekScheduleId;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WeekScheduleDataTable WeekSchedule {
            get {
                return this.tableWeekSchedule;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DayDataTable Day {
            get {
                return this.tableDay;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DayScheduleDataTable DaySchedule {
            get {
                return this.tableDaySchedule;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleValueDataTable ScheduleValue {
            get {
                return this.tableScheduleValue;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ZoneDataTable Zone {
            get {
                return this.tableZone;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DesignHeatTDataTable DesignHeatT {
            get {
                return this.tableDesignHeatT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DesignCoolTDataTable DesignCoolT {
            get {
                return this.tableDesignCoolT;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DocumentHistoryDataTable DocumentHistory {
            get {
                return this.tableDocumentHistory;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProgramInfoDataTable ProgramInfo {
            get {
                return this.tableProgramInfo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PersonInfoDataTable PersonInfo {
            get {
                return this.tablePersonInfo;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CreatedByDataTable CreatedBy {
            get {
                return this.tableCreatedBy;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            GbXmlDataSet cln = ((GbXmlDataSet)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            GbXmlDataSet ds = new GbXmlDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        public delegate void PlanarGeometryRowChangeEventHandler(object sender, PlanarGeometryRowChangeEvent e);

        public delegate void PolyLoopRowChangeEventHandler(object sender, PolyLoopRowChangeEvent e);

        public delegate void CartesianPointRowChangeEventHandler(object sender, CartesianPointRowChangeEvent e);

        public delegate void CoordinateRowChangeEventHandler(object sender, CoordinateRowChangeEvent e);

        public delegate void RectangularGeometryRowChangeEventHandler(object sender, RectangularGeometryRowChangeEvent e);

        public delegate void _U_valueRowChangeEventHandler(object sender, _U_valueRowChangeEvent e);

        public delegate void SpaceBoundaryRowChangeEventHandler(object sender, SpaceBoundaryRowChangeEvent e);

        public delegate void gbXMLRowChangeEventHandler(object sender, gbXMLRowChangeEvent e);

        public delegate void CampusRowChangeEventHandler(object sender, CampusRowChangeEvent e);

        public delegate void LocationRowChangeEventHandler(object sender, LocationRowChangeEvent e);

        public delegate void BuildingRowChangeEventHandler(object sender, BuildingRowChangeEvent e);

        public delegate void InfiltrationFlowRowChangeEventHandler(object sender, InfiltrationFlowRowChangeEvent e);

        public delegate void BuildingStoreyRowChangeEventHandler(object sender, BuildingStoreyRowChangeEvent e);

        public delegate void SpaceRowChangeEventHandler(object sender, SpaceRowChangeEvent e);

        public delegate void LightingRowChangeEventHandler(object sender, LightingRowChangeEvent e);

        public delegate void PhotometryOrientationRowChangeEventHandler(object sender, PhotometryOrientationRowChangeEvent e);

        public delegate void PeopleNumberRowChangeEventHandler(object sender, PeopleNumberRowChangeEvent e);

        public delegate void PeopleHeatGainRowChangeEventHandler(object sender, PeopleHeatGainRowChangeEvent e);

        public delegate void LightPowerPerAreaRowChangeEventHandler(object sender, LightPowerPerAreaRowChangeEvent e);

        public delegate void EquipPowerPerAreaRowChangeEventHandler(object sender, EquipPowerPerAreaRowChangeEvent e);

        public delegate void ShellGeometryRowChangeEventHandler(object sender, ShellGeometryRowChangeEvent e);

        public delegate void ClosedShellRowChangeEventHandler(object sender, ClosedShellRowChangeEvent e);

        public delegate void SurfaceRowChangeEventHandler(object sender, SurfaceRowChangeEvent e);

        public delegate void AdjacentSpaceIdRowChangeEventHandler(object sender, AdjacentSpaceIdRowChangeEvent e);

        public delegate void OpeningRowChangeEventHandler(object sender, OpeningRowChangeEvent e);

        public delegate void LightingSystemRowChangeEventHandler(object sender, LightingSystemRowChangeEvent e);

        public delegate void DimensionsRowChangeEventHandler(object sender, DimensionsRowChangeEvent e);

        public delegate void InputWattsRowChangeEventHandler(object sender, InputWattsRowChangeEvent e);

        public delegate void ConstructionRowChangeEventHandler(object sender, ConstructionRowChangeEvent e);

        public delegate void LayerIdRowChangeEventHandler(object sender, LayerIdRowChangeEvent e);

        public delegate void LayerRowChangeEventHandler(object sender, LayerRowChangeEvent e);

        public delegate void MaterialIdRowChangeEventHandler(object sender, MaterialIdRowChangeEvent e);

        public delegate void MaterialRowChangeEventHandler(object sender, MaterialRowChangeEvent e);

        public delegate void _R_valueRowChangeEventHandler(object sender, _R_valueRowChangeEvent e);

        public delegate void ThicknessRowChangeEventHandler(object sender, ThicknessRowChangeEvent e);

        public delegate void ConductivityRowChangeEventHandler(object sender, ConductivityRowChangeEvent e);

        public delegate void DensityRowChangeEventHandler(object sender, DensityRowChangeEvent e);

        public delegate void SpecificHeatRowChangeEventHandler(object sender, SpecificHeatRowChangeEvent e);

        public delegate void WindowTypeRowChangeEventHandler(object sender, WindowTypeRowChangeEvent e);

        public delegate void SolarHeatGainCoeffRowChangeEventHandler(object sender, SolarHeatGainCoeffRowChangeEvent e);

        public delegate void TransmittanceRowChangeEventHandler(object sender, TransmittanceRowChangeEvent e);

        public delegate void ScheduleRowChangeEventHandler(object sender, ScheduleRowChangeEvent e);

        public delegate void YearScheduleRowChangeEventHandler(object sender, YearScheduleRowChangeEvent e);

        public delegate void WeekScheduleIdRowChangeEventHandler(object sender, WeekScheduleIdRowChangeEvent e);

        public delegate void WeekScheduleRowChangeEventHandler(object sender, WeekScheduleRowChangeEvent e);

        public delegate void DayRowChangeEventHandler(object sender, DayRowChangeEvent e);

        public delegate void DayScheduleRowChangeEventHandler(object sender, DayScheduleRowChangeEvent e);

        public delegate void ScheduleValueRowChangeEventHandler(object sender, ScheduleValueRowChangeEvent e);

        public delegate void ZoneRowChangeEventHandler(object sender, ZoneRowChangeEvent e);

        public delegate void DesignHeatTRowChangeEventHandler(object sender, DesignHeatTRowChangeEvent e);

        public delegate void DesignCoolTRowChangeEventHandler(object sender, DesignCoolTRowChangeEvent e);

        public delegate void DocumentHistoryRowChangeEventHandler(object sender, DocumentHistoryRowChangeEvent e);

        public delegate void ProgramInfoRowChangeEventHandler(object sender, ProgramInfoRowChangeEvent e);

        public delegate void PersonInfoRowChangeEventHandler(object sender, PersonInfoRowChangeEvent e);

        public delegate void CreatedByRowChangeEventHandler(object sender, CreatedByRowChangeEvent e);

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PlanarGeometryDataTable : global::System.Data.TypedTableBase<PlanarGeometryRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnPlanarGeometry_Id;
            private global::System.Data.DataColumn columnSpaceBoundary_Id;
            private global::System.Data.DataColumn columnBuildingStorey_Id;
            private global::System.Data.DataColumn columnSpace_Id;
            private global::System.Data.DataColumn columnOpening_Id;
            private global::System.Data.DataColumn columnSurface_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryDataTable() {
                this.TableName = "PlanarGeometry";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PlanarGeometryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PlanarGeometryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanarGeometry_IdColumn {
                get {
                    return this.columnPlanarGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpaceBoundary_IdColumn {
                get {
                    return this.columnSpaceBoundary_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BuildingStorey_IdColumn {
                get {
                    return this.columnBuildingStorey_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Opening_IdColumn {
                get {
                    return this.columnOpening_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Surface_IdColumn {
                get {
                    return this.columnSurface_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow this[int index] {
                get {
                    return ((PlanarGeometryRow)(this.Rows[index]));
                }
            }

            public event PlanarGeometryRowChangeEventHandler PlanarGeometryRowChanging;

            public event PlanarGeometryRowChangeEventHandler PlanarGeometryRowChanged;

            public event PlanarGeometryRowChangeEventHandler PlanarGeometryRowDeleting;

            public event PlanarGeometryRowChangeEventHandler PlanarGeometryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PlanarGeometryDataTable cln = ((PlanarGeometryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PlanarGeometryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnunit = base.Columns["unit"];
                this.columnPlanarGeometry_Id = base.Columns["PlanarGeometry_Id"];
                this.columnSpaceBoundary_Id = base.Columns["SpaceBoundary_Id"];
                this.columnBuildingStorey_Id = base.Columns["BuildingStorey_Id"];
                this.columnSpace_Id = base.Columns["Space_Id"];
                this.columnOpening_Id = base.Columns["Opening_Id"];
                this.columnSurface_Id = base.Columns["Surface_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnPlanarGeometry_Id = new global::System.Data.DataColumn("PlanarGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPlanarGeometry_Id);
                this.columnSpaceBoundary_Id = new global::System.Data.DataColumn("SpaceBoundary_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpaceBoundary_Id);
                this.columnBuildingStorey_Id = new global::System.Data.DataColumn("BuildingStorey_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuildingStorey_Id);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnOpening_Id = new global::System.Data.DataColumn("Opening_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnOpening_Id);
                this.columnSurface_Id = new global::System.Data.DataColumn("Surface_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSurface_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPlanarGeometry_Id}, true));
                this.columnid.Namespace = "";
                this.columnunit.Namespace = "";
                this.columnPlanarGeometry_Id.AutoIncrement = true;
                this.columnPlanarGeometry_Id.AllowDBNull = false;
                this.columnPlanarGeometry_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PlanarGeometryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PlanarGeometryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PlanarGeometryRowChanged != null)) {
                    this.PlanarGeometryRowChanged(this, new PlanarGeometryRowChangeEvent(((PlanarGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PlanarGeometryRowChanging != null)) {
                    this.PlanarGeometryRowChanging(this, new PlanarGeometryRowChangeEvent(((PlanarGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PlanarGeometryRowDeleted != null)) {
                    this.PlanarGeometryRowDeleted(this, new PlanarGeometryRowChangeEvent(((PlanarGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PlanarGeometryRowDeleting != null)) {
                    this.PlanarGeometryRowDeleting(this, new PlanarGeometryRowChangeEvent(((PlanarGeometryRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PolyLoopDataTable : global::System.Data.TypedTableBase<PolyLoopRow> {
            private global::System.Data.DataColumn columnPolyLoop_Id;
            private global::System.Data.DataColumn columnPlanarGeometry_Id;
            private global::System.Data.DataColumn columnClosedShell_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopDataTable() {
                this.TableName = "PolyLoop";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PolyLoopDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PolyLoopDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PolyLoop_IdColumn {
                get {
                    return this.columnPolyLoop_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanarGeometry_IdColumn {
                get {
                    return this.columnPlanarGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClosedShell_IdColumn {
                get {
                    return this.columnClosedShell_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow this[int index] {
                get {
                    return ((PolyLoopRow)(this.Rows[index]));
                }
            }

            public event PolyLoopRowChangeEventHandler PolyLoopRowChanging;

            public event PolyLoopRowChangeEventHandler PolyLoopRowChanged;

            public event PolyLoopRowChangeEventHandler PolyLoopRowDeleting;

            public event PolyLoopRowChangeEventHandler PolyLoopRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PolyLoopDataTable cln = ((PolyLoopDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PolyLoopDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPolyLoop_Id = base.Columns["PolyLoop_Id"];
                this.columnPlanarGeometry_Id = base.Columns["PlanarGeometry_Id"];
                this.columnClosedShell_Id = base.Columns["ClosedShell_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPolyLoop_Id = new global::System.Data.DataColumn("PolyLoop_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPolyLoop_Id);
                this.columnPlanarGeometry_Id = new global::System.Data.DataColumn("PlanarGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPlanarGeometry_Id);
                this.columnClosedShell_Id = new global::System.Data.DataColumn("ClosedShell_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnClosedShell_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPolyLoop_Id}, true));
                this.columnPolyLoop_Id.AutoIncrement = true;
                this.columnPolyLoop_Id.AllowDBNull = false;
                this.columnPolyLoop_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PolyLoopRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PolyLoopRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PolyLoopRowChanged != null)) {
                    this.PolyLoopRowChanged(this, new PolyLoopRowChangeEvent(((PolyLoopRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PolyLoopRowChanging != null)) {
                    this.PolyLoopRowChanging(this, new PolyLoopRowChangeEvent(((PolyLoopRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PolyLoopRowDeleted != null)) {
                    this.PolyLoopRowDeleted(this, new PolyLoopRowChangeEvent(((PolyLoopRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PolyLoopRowDeleting != null)) {
                    this.PolyLoopRowDeleting(this, new PolyLoopRowChangeEvent(((PolyLoopRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class CartesianPointDataTable : global::System.Data.TypedTableBase<CartesianPointRow> {
            private global::System.Data.DataColumn columnCartesianPoint_Id;
            private global::System.Data.DataColumn columnPolyLoop_Id;
            private global::System.Data.DataColumn columnRectangularGeometry_Id;
            private global::System.Data.DataColumn columnPhotometryOrientation_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointDataTable() {
                this.TableName = "CartesianPoint";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CartesianPointDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CartesianPointDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CartesianPoint_IdColumn {
                get {
                    return this.columnCartesianPoint_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PolyLoop_IdColumn {
                get {
                    return this.columnPolyLoop_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RectangularGeometry_IdColumn {
                get {
                    return this.columnRectangularGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotometryOrientation_IdColumn {
                get {
                    return this.columnPhotometryOrientation_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow this[int index] {
                get {
                    return ((CartesianPointRow)(this.Rows[index]));
                }
            }

            public event CartesianPointRowChangeEventHandler CartesianPointRowChanging;

            public event CartesianPointRowChangeEventHandler CartesianPointRowChanged;

            public event CartesianPointRowChangeEventHandler CartesianPointRowDeleting;

            public event CartesianPointRowChangeEventHandler CartesianPointRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CartesianPointDataTable cln = ((CartesianPointDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CartesianPointDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCartesianPoint_Id = base.Columns["CartesianPoint_Id"];
                this.columnPolyLoop_Id = base.Columns["PolyLoop_Id"];
                this.columnRectangularGeometry_Id = base.Columns["RectangularGeometry_Id"];
                this.columnPhotometryOrientation_Id = base.Columns["PhotometryOrientation_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCartesianPoint_Id = new global::System.Data.DataColumn("CartesianPoint_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCartesianPoint_Id);
                this.columnPolyLoop_Id = new global::System.Data.DataColumn("PolyLoop_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPolyLoop_Id);
                this.columnRectangularGeometry_Id = new global::System.Data.DataColumn("RectangularGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnRectangularGeometry_Id);
                this.columnPhotometryOrientation_Id = new global::System.Data.DataColumn("PhotometryOrientation_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPhotometryOrientation_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCartesianPoint_Id}, true));
                this.columnCartesianPoint_Id.AutoIncrement = true;
                this.columnCartesianPoint_Id.AllowDBNull = false;
                this.columnCartesianPoint_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CartesianPointRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CartesianPointRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CartesianPointRowChanged != null)) {
                    this.CartesianPointRowChanged(this, new CartesianPointRowChangeEvent(((CartesianPointRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CartesianPointRowChanging != null)) {
                    this.CartesianPointRowChanging(this, new CartesianPointRowChangeEvent(((CartesianPointRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CartesianPointRowDeleted != null)) {
                    this.CartesianPointRowDeleted(this, new CartesianPointRowChangeEvent(((CartesianPointRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CartesianPointRowDeleting != null)) {
                    this.CartesianPointRowDeleting(this, new CartesianPointRowChangeEvent(((CartesianPointRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class CoordinateDataTable : global::System.Data.TypedTableBase<CoordinateRow> {
            private global::System.Data.DataColumn columnCoordinate_text;
            private global::System.Data.DataColumn columnCartesianPoint_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateDataTable() {
                this.TableName = "Coordinate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CoordinateDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CoordinateDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Coordinate_textColumn {
                get {
                    return this.columnCoordinate_text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CartesianPoint_IdColumn {
                get {
                    return this.columnCartesianPoint_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateRow this[int index] {
                get {
                    return ((CoordinateRow)(this.Rows[index]));
                }
            }

            public event CoordinateRowChangeEventHandler CoordinateRowChanging;

            public event CoordinateRowChangeEventHandler CoordinateRowChanged;

            public event CoordinateRowChangeEventHandler CoordinateRowDeleting;

            public event CoordinateRowChangeEventHandler CoordinateRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CoordinateDataTable cln = ((CoordinateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoordinateDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCoordinate_text = base.Columns["Coordinate_text"];
                this.columnCartesianPoint_Id = base.Columns["CartesianPoint_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCoordinate_text = new global::System.Data.DataColumn("Coordinate_text", typeof(decimal), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnCoordinate_text);
                this.columnCartesianPoint_Id = new global::System.Data.DataColumn("CartesianPoint_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCartesianPoint_Id);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoordinateRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CoordinateRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CoordinateRowChanged != null)) {
                    this.CoordinateRowChanged(this, new CoordinateRowChangeEvent(((CoordinateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CoordinateRowChanging != null)) {
                    this.CoordinateRowChanging(this, new CoordinateRowChangeEvent(((CoordinateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CoordinateRowDeleted != null)) {
                    this.CoordinateRowDeleted(this, new CoordinateRowChangeEvent(((CoordinateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CoordinateRowDeleting != null)) {
                    this.CoordinateRowDeleting(this, new CoordinateRowChangeEvent(((CoordinateRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class RectangularGeometryDataTable : global::System.Data.TypedTableBase<RectangularGeometryRow> {
            private global::System.Data.DataColumn columnAzimuth;
            private global::System.Data.DataColumn columnTilt;
            private global::System.Data.DataColumn columnHeight;
            private global::System.Data.DataColumn columnWidth;
            private global::System.Data.DataColumn columnRectangularGeometry_Id;
            private global::System.Data.DataColumn columnOpening_Id;
            private global::System.Data.DataColumn columnSurface_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryDataTable() {
                this.TableName = "RectangularGeometry";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RectangularGeometryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RectangularGeometryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AzimuthColumn {
                get {
                    return this.columnAzimuth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TiltColumn {
                get {
                    return this.columnTilt;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RectangularGeometry_IdColumn {
                get {
                    return this.columnRectangularGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Opening_IdColumn {
                get {
                    return this.columnOpening_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Surface_IdColumn {
                get {
                    return this.columnSurface_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow this[int index] {
                get {
                    return ((RectangularGeometryRow)(this.Rows[index]));
                }
            }

            public event RectangularGeometryRowChangeEventHandler RectangularGeometryRowChanging;

            public event RectangularGeometryRowChangeEventHandler RectangularGeometryRowChanged;

            public event RectangularGeometryRowChangeEventHandler RectangularGeometryRowDeleting;

            public event RectangularGeometryRowChangeEventHandler RectangularGeometryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RectangularGeometryDataTable cln = ((RectangularGeometryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RectangularGeometryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAzimuth = base.Columns["Azimuth"];
                this.columnTilt = base.Columns["Tilt"];
                this.columnHeight = base.Columns["Height"];
                this.columnWidth = base.Columns["Width"];
                this.columnRectangularGeometry_Id = base.Columns["RectangularGeometry_Id"];
                this.columnOpening_Id = base.Columns["Opening_Id"];
                this.columnSurface_Id = base.Columns["Surface_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAzimuth = new global::System.Data.DataColumn("Azimuth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAzimuth);
                this.columnTilt = new global::System.Data.DataColumn("Tilt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTilt);
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnRectangularGeometry_Id = new global::System.Data.DataColumn("RectangularGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnRectangularGeometry_Id);
                this.columnOpening_Id = new global::System.Data.DataColumn("Opening_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnOpening_Id);
                this.columnSurface_Id = new global::System.Data.DataColumn("Surface_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSurface_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnRectangularGeometry_Id}, true));
                this.columnRectangularGeometry_Id.AutoIncrement = true;
                this.columnRectangularGeometry_Id.AllowDBNull = false;
                this.columnRectangularGeometry_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RectangularGeometryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RectangularGeometryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RectangularGeometryRowChanged != null)) {
                    this.RectangularGeometryRowChanged(this, new RectangularGeometryRowChangeEvent(((RectangularGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RectangularGeometryRowChanging != null)) {
                    this.RectangularGeometryRowChanging(this, new RectangularGeometryRowChangeEvent(((RectangularGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RectangularGeometryRowDeleted != null)) {
                    this.RectangularGeometryRowDeleted(this, new RectangularGeometryRowChangeEvent(((RectangularGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RectangularGeometryRowDeleting != null)) {
                    this.RectangularGeometryRowDeleting(this, new RectangularGeometryRowChangeEvent(((RectangularGeometryRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class _U_valueDataTable : global::System.Data.TypedTableBase<_U_valueRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn column_U_value_Text;
            private global::System.Data.DataColumn columnConstruction_Id;
            private global::System.Data.DataColumn columnWindowType_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueDataTable() {
                this.TableName = "U-value";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _U_valueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected _U_valueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn _U_value_TextColumn {
                get {
                    return this.column_U_value_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Construction_IdColumn {
                get {
                    return this.columnConstruction_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WindowType_IdColumn {
                get {
                    return this.columnWindowType_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow this[int index] {
                get {
                    return ((_U_valueRow)(this.Rows[index]));
                }
            }

            public event _U_valueRowChangeEventHandler _U_valueRowChanging;

            public event _U_valueRowChangeEventHandler _U_valueRowChanged;

            public event _U_valueRowChangeEventHandler _U_valueRowDeleting;

            public event _U_valueRowChangeEventHandler _U_valueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                _U_valueDataTable cln = ((_U_valueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new _U_valueDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.column_U_value_Text = base.Columns["U-value_Text"];
                this.columnConstruction_Id = base.Columns["Construction_Id"];
                this.columnWindowType_Id = base.Columns["WindowType_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.column_U_value_Text = new global::System.Data.DataColumn("U-value_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.column_U_value_Text);
                this.columnConstruction_Id = new global::System.Data.DataColumn("Construction_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnConstruction_Id);
                this.columnWindowType_Id = new global::System.Data.DataColumn("WindowType_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWindowType_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new _U_valueRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(_U_valueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this._U_valueRowChanged != null)) {
                    this._U_valueRowChanged(this, new _U_valueRowChangeEvent(((_U_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this._U_valueRowChanging != null)) {
                    this._U_valueRowChanging(this, new _U_valueRowChangeEvent(((_U_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this._U_valueRowDeleted != null)) {
                    this._U_valueRowDeleted(this, new _U_valueRowChangeEvent(((_U_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this._U_valueRowDeleting != null)) {
                    this._U_valueRowDeleting(this, new _U_valueRowChangeEvent(((_U_valueRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SpaceBoundaryDataTable : global::System.Data.TypedTableBase<SpaceBoundaryRow> {
            private global::System.Data.DataColumn columnisSecondLevelBoundary;
            private global::System.Data.DataColumn columnsurfaceIdRef;
            private global::System.Data.DataColumn columnSpaceBoundary_Id;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryDataTable() {
                this.TableName = "SpaceBoundary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpaceBoundaryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SpaceBoundaryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isSecondLevelBoundaryColumn {
                get {
                    return this.columnisSecondLevelBoundary;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn surfaceIdRefColumn {
                get {
                    return this.columnsurfaceIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpaceBoundary_IdColumn {
                get {
                    return this.columnSpaceBoundary_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRow this[int index] {
                get {
                    return ((SpaceBoundaryRow)(this.Rows[index]));
                }
            }

            public event SpaceBoundaryRowChangeEventHandler SpaceBoundaryRowChanging;

            public event SpaceBoundaryRowChangeEventHandler SpaceBoundaryRowChanged;

            public event SpaceBoundaryRowChangeEventHandler SpaceBoundaryRowDeleting;

            public event SpaceBoundaryRowChangeEventHandler SpaceBoundaryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SpaceBoundaryDataTable cln = ((SpaceBoundaryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SpaceBoundaryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnisSecondLevelBoundary = base.Columns["isSecondLevelBoundary"];
                this.columnsurfaceIdRef = base.Columns["surfaceIdRef"];
                this.columnSpaceBoundary_Id = base.Columns["SpaceBoundary_Id"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnisSecondLevelBoundary = new global::System.Data.DataColumn("isSecondLevelBoundary", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnisSecondLevelBoundary);
                this.columnsurfaceIdRef = new global::System.Data.DataColumn("surfaceIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnsurfaceIdRef);
                this.columnSpaceBoundary_Id = new global::System.Data.DataColumn("SpaceBoundary_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpaceBoundary_Id);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSpaceBoundary_Id}, true));
                this.columnisSecondLevelBoundary.Namespace = "";
                this.columnsurfaceIdRef.Namespace = "";
                this.columnSpaceBoundary_Id.AutoIncrement = true;
                this.columnSpaceBoundary_Id.AllowDBNull = false;
                this.columnSpaceBoundary_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SpaceBoundaryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SpaceBoundaryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SpaceBoundaryRowChanged != null)) {
                    this.SpaceBoundaryRowChanged(this, new SpaceBoundaryRowChangeEvent(((SpaceBoundaryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SpaceBoundaryRowChanging != null)) {
                    this.SpaceBoundaryRowChanging(this, new SpaceBoundaryRowChangeEvent(((SpaceBoundaryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SpaceBoundaryRowDeleted != null)) {
                    this.SpaceBoundaryRowDeleted(this, new SpaceBoundaryRowChangeEvent(((SpaceBoundaryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SpaceBoundaryRowDeleting != null)) {
                    this.SpaceBoundaryRowDeleting(this, new SpaceBoundaryRowChangeEvent(((SpaceBoundaryRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class gbXMLDataTable : global::System.Data.TypedTableBase<gbXMLRow> {
            private global::System.Data.DataColumn columntemperatureUnit;
            private global::System.Data.DataColumn columnlengthUnit;
            private global::System.Data.DataColumn columnareaUnit;
            private global::System.Data.DataColumn columnvolumeUnit;
            private global::System.Data.DataColumn columnuseSIUnitsForResults;
            private global::System.Data.DataColumn columnversion;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLDataTable() {
                this.TableName = "gbXML";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal gbXMLDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected gbXMLDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn temperatureUnitColumn {
                get {
                    return this.columntemperatureUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn lengthUnitColumn {
                get {
                    return this.columnlengthUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn areaUnitColumn {
                get {
                    return this.columnareaUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn volumeUnitColumn {
                get {
                    return this.columnvolumeUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn useSIUnitsForResultsColumn {
                get {
                    return this.columnuseSIUnitsForResults;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn versionColumn {
                get {
                    return this.columnversion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow this[int index] {
                get {
                    return ((gbXMLRow)(this.Rows[index]));
                }
            }

            public event gbXMLRowChangeEventHandler gbXMLRowChanging;

            public event gbXMLRowChangeEventHandler gbXMLRowChanged;

            public event gbXMLRowChangeEventHandler gbXMLRowDeleting;

            public event gbXMLRowChangeEventHandler gbXMLRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                gbXMLDataTable cln = ((gbXMLDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new gbXMLDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntemperatureUnit = base.Columns["temperatureUnit"];
                this.columnlengthUnit = base.Columns["lengthUnit"];
                this.columnareaUnit = base.Columns["areaUnit"];
                this.columnvolumeUnit = base.Columns["volumeUnit"];
                this.columnuseSIUnitsForResults = base.Columns["useSIUnitsForResults"];
                this.columnversion = base.Columns["version"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columntemperatureUnit = new global::System.Data.DataColumn("temperatureUnit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columntemperatureUnit);
                this.columnlengthUnit = new global::System.Data.DataColumn("lengthUnit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlengthUnit);
                this.columnareaUnit = new global::System.Data.DataColumn("areaUnit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnareaUnit);
                this.columnvolumeUnit = new global::System.Data.DataColumn("volumeUnit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnvolumeUnit);
                this.columnuseSIUnitsForResults = new global::System.Data.DataColumn("useSIUnitsForResults", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnuseSIUnitsForResults);
                this.columnversion = new global::System.Data.DataColumn("version", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnversion);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columngbXML_Id}, true));
                this.columntemperatureUnit.Namespace = "";
                this.columnlengthUnit.Namespace = "";
                this.columnareaUnit.Namespace = "";
                this.columnvolumeUnit.Namespace = "";
                this.columnuseSIUnitsForResults.Namespace = "";
                this.columnversion.Namespace = "";
                this.columngbXML_Id.AutoIncrement = true;
                this.columngbXML_Id.AllowDBNull = false;
                this.columngbXML_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new gbXMLRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(gbXMLRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.gbXMLRowChanged != null)) {
                    this.gbXMLRowChanged(this, new gbXMLRowChangeEvent(((gbXMLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.gbXMLRowChanging != null)) {
                    this.gbXMLRowChanging(this, new gbXMLRowChangeEvent(((gbXMLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.gbXMLRowDeleted != null)) {
                    this.gbXMLRowDeleted(this, new gbXMLRowChangeEvent(((gbXMLRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.gbXMLRowDeleting != null)) {
                    this.gbXMLRowDeleting(this, new gbXMLRowChangeEvent(((gbXMLRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class CampusDataTable : global::System.Data.TypedTableBase<CampusRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnCampus_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusDataTable() {
                this.TableName = "Campus";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CampusDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CampusDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Campus_IdColumn {
                get {
                    return this.columnCampus_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow this[int index] {
                get {
                    return ((CampusRow)(this.Rows[index]));
                }
            }

            public event CampusRowChangeEventHandler CampusRowChanging;

            public event CampusRowChangeEventHandler CampusRowChanged;

            public event CampusRowChangeEventHandler CampusRowDeleting;

            public event CampusRowChangeEventHandler CampusRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CampusDataTable cln = ((CampusDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CampusDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnCampus_Id = base.Columns["Campus_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnCampus_Id = new global::System.Data.DataColumn("Campus_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCampus_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCampus_Id}, true));
                this.columnid.Namespace = "";
                this.columnCampus_Id.AutoIncrement = true;
                this.columnCampus_Id.AllowDBNull = false;
                this.columnCampus_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CampusRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CampusRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CampusRowChanged != null)) {
                    this.CampusRowChanged(this, new CampusRowChangeEvent(((CampusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CampusRowChanging != null)) {
                    this.CampusRowChanging(this, new CampusRowChangeEvent(((CampusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CampusRowDeleted != null)) {
                    this.CampusRowDeleted(this, new CampusRowChangeEvent(((CampusRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CampusRowDeleting != null)) {
                    this.CampusRowDeleting(this, new CampusRowChangeEvent(((CampusRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LocationDataTable : global::System.Data.TypedTableBase<LocationRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnLatitude;
            private global::System.Data.DataColumn columnLongitude;
            private global::System.Data.DataColumn columnElevation;
            private global::System.Data.DataColumn columnCADModelAzimuth;
            private global::System.Data.DataColumn columnZipcodeOrPostalCode;
            private global::System.Data.DataColumn columnCampus_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationDataTable() {
                this.TableName = "Location";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LocationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LocationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatitudeColumn {
                get {
                    return this.columnLatitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongitudeColumn {
                get {
                    return this.columnLongitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ElevationColumn {
                get {
                    return this.columnElevation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADModelAzimuthColumn {
                get {
                    return this.columnCADModelAzimuth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZipcodeOrPostalCodeColumn {
                get {
                    return this.columnZipcodeOrPostalCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Campus_IdColumn {
                get {
                    return this.columnCampus_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow this[int index] {
                get {
                    return ((LocationRow)(this.Rows[index]));
                }
            }

            public event LocationRowChangeEventHandler LocationRowChanging;

            public event LocationRowChangeEventHandler LocationRowChanged;

            public event LocationRowChangeEventHandler LocationRowDeleting;

            public event LocationRowChangeEventHandler LocationRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LocationDataTable cln = ((LocationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LocationDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnLatitude = base.Columns["Latitude"];
                this.columnLongitude = base.Columns["Longitude"];
                this.columnElevation = base.Columns["Elevation"];
                this.columnCADModelAzimuth = base.Columns["CADModelAzimuth"];
                this.columnZipcodeOrPostalCode = base.Columns["ZipcodeOrPostalCode"];
                this.columnCampus_Id = base.Columns["Campus_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
                this.columnElevation = new global::System.Data.DataColumn("Elevation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnElevation);
                this.columnCADModelAzimuth = new global::System.Data.DataColumn("CADModelAzimuth", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADModelAzimuth);
                this.columnZipcodeOrPostalCode = new global::System.Data.DataColumn("ZipcodeOrPostalCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZipcodeOrPostalCode);
                this.columnCampus_Id = new global::System.Data.DataColumn("Campus_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCampus_Id);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LocationRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LocationRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LocationRowChanged != null)) {
                    this.LocationRowChanged(this, new LocationRowChangeEvent(((LocationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LocationRowChanging != null)) {
                    this.LocationRowChanging(this, new LocationRowChangeEvent(((LocationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LocationRowDeleted != null)) {
                    this.LocationRowDeleted(this, new LocationRowChangeEvent(((LocationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LocationRowDeleting != null)) {
                    this.LocationRowDeleting(this, new LocationRowChangeEvent(((LocationRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BuildingDataTable : global::System.Data.TypedTableBase<BuildingRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnbuildingType;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnBuilding_Id;
            private global::System.Data.DataColumn columnCampus_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingDataTable() {
                this.TableName = "Building";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BuildingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected BuildingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn buildingTypeColumn {
                get {
                    return this.columnbuildingType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Building_IdColumn {
                get {
                    return this.columnBuilding_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Campus_IdColumn {
                get {
                    return this.columnCampus_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow this[int index] {
                get {
                    return ((BuildingRow)(this.Rows[index]));
                }
            }

            public event BuildingRowChangeEventHandler BuildingRowChanging;

            public event BuildingRowChangeEventHandler BuildingRowChanged;

            public event BuildingRowChangeEventHandler BuildingRowDeleting;

            public event BuildingRowChangeEventHandler BuildingRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BuildingDataTable cln = ((BuildingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BuildingDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnbuildingType = base.Columns["buildingType"];
                this.columnArea = base.Columns["Area"];
                this.columnBuilding_Id = base.Columns["Building_Id"];
                this.columnCampus_Id = base.Columns["Campus_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnbuildingType = new global::System.Data.DataColumn("buildingType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnbuildingType);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnBuilding_Id = new global::System.Data.DataColumn("Building_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuilding_Id);
                this.columnCampus_Id = new global::System.Data.DataColumn("Campus_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCampus_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnBuilding_Id}, true));
                this.columnid.Namespace = "";
                this.columnbuildingType.Namespace = "";
                this.columnBuilding_Id.AutoIncrement = true;
                this.columnBuilding_Id.AllowDBNull = false;
                this.columnBuilding_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BuildingRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BuildingRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BuildingRowChanged != null)) {
                    this.BuildingRowChanged(this, new BuildingRowChangeEvent(((BuildingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BuildingRowChanging != null)) {
                    this.BuildingRowChanging(this, new BuildingRowChangeEvent(((BuildingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BuildingRowDeleted != null)) {
                    this.BuildingRowDeleted(this, new BuildingRowChangeEvent(((BuildingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BuildingRowDeleting != null)) {
                    this.BuildingRowDeleting(this, new BuildingRowChangeEvent(((BuildingRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class InfiltrationFlowDataTable : global::System.Data.TypedTableBase<InfiltrationFlowRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnInfiltrationFlow_Text;
            private global::System.Data.DataColumn columnBuilding_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfiltrationFlowDataTable() {
                this.TableName = "InfiltrationFlow";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfiltrationFlowDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InfiltrationFlowDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InfiltrationFlow_TextColumn {
                get {
                    return this.columnInfiltrationFlow_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Building_IdColumn {
                get {
                    return this.columnBuilding_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfiltrationFlowRow this[int index] {
                get {
                    return ((InfiltrationFlowRow)(this.Rows[index]));
                }
            }

            public event InfiltrationFlowRowChangeEventHandler InfiltrationFlowRowChanging;

            public event InfiltrationFlowRowChangeEventHandler InfiltrationFlowRowChanged;

            public event InfiltrationFlowRowChangeEventHandler InfiltrationFlowRowDeleting;

            public event InfiltrationFlowRowChangeEventHandler InfiltrationFlowRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                InfiltrationFlowDataTable cln = ((InfiltrationFlowDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new InfiltrationFlowDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnInfiltrationFlow_Text = base.Columns["InfiltrationFlow_Text"];
                this.columnBuilding_Id = base.Columns["Building_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnInfiltrationFlow_Text = new global::System.Data.DataColumn("InfiltrationFlow_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnInfiltrationFlow_Text);
                this.columnBuilding_Id = new global::System.Data.DataColumn("Building_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuilding_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InfiltrationFlowRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InfiltrationFlowRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InfiltrationFlowRowChanged != null)) {
                    this.InfiltrationFlowRowChanged(this, new InfiltrationFlowRowChangeEvent(((InfiltrationFlowRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InfiltrationFlowRowChanging != null)) {
                    this.InfiltrationFlowRowChanging(this, new InfiltrationFlowRowChangeEvent(((InfiltrationFlowRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InfiltrationFlowRowDeleted != null)) {
                    this.InfiltrationFlowRowDeleted(this, new InfiltrationFlowRowChangeEvent(((InfiltrationFlowRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InfiltrationFlowRowDeleting != null)) {
                    this.InfiltrationFlowRowDeleting(this, new InfiltrationFlowRowChangeEvent(((InfiltrationFlowRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BuildingStoreyDataTable : global::System.Data.TypedTableBase<BuildingStoreyRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnLevel;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnBuildingStorey_Id;
            private global::System.Data.DataColumn columnBuilding_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyDataTable() {
                this.TableName = "BuildingStorey";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BuildingStoreyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected BuildingStoreyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LevelColumn {
                get {
                    return this.columnLevel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BuildingStorey_IdColumn {
                get {
                    return this.columnBuildingStorey_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Building_IdColumn {
                get {
                    return this.columnBuilding_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRow this[int index] {
                get {
                    return ((BuildingStoreyRow)(this.Rows[index]));
                }
            }

            public event BuildingStoreyRowChangeEventHandler BuildingStoreyRowChanging;

            public event BuildingStoreyRowChangeEventHandler BuildingStoreyRowChanged;

            public event BuildingStoreyRowChangeEventHandler BuildingStoreyRowDeleting;

            public event BuildingStoreyRowChangeEventHandler BuildingStoreyRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BuildingStoreyDataTable cln = ((BuildingStoreyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BuildingStoreyDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnLevel = base.Columns["Level"];
                this.columnid = base.Columns["id"];
                this.columnBuildingStorey_Id = base.Columns["BuildingStorey_Id"];
                this.columnBuilding_Id = base.Columns["Building_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnLevel = new global::System.Data.DataColumn("Level", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevel);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnBuildingStorey_Id = new global::System.Data.DataColumn("BuildingStorey_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuildingStorey_Id);
                this.columnBuilding_Id = new global::System.Data.DataColumn("Building_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnBuilding_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnBuildingStorey_Id}, true));
                this.columnid.Namespace = "";
                this.columnBuildingStorey_Id.AutoIncrement = true;
                this.columnBuildingStorey_Id.AllowDBNull = false;
                this.columnBuildingStorey_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BuildingStoreyRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BuildingStoreyRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BuildingStoreyRowChanged != null)) {
                    this.BuildingStoreyRowChanged(this, new BuildingStoreyRowChangeEvent(((BuildingStoreyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BuildingStoreyRowChanging != null)) {
                    this.BuildingStoreyRowChanging(this, new BuildingStoreyRowChangeEvent(((BuildingStoreyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BuildingStoreyRowDeleted != null)) {
                    this.BuildingStoreyRowDeleted(this, new BuildingStoreyRowChangeEvent(((BuildingStoreyRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BuildingStoreyRowDeleting != null)) {
                    this.BuildingStoreyRowDeleting(this, new BuildingStoreyRowChangeEvent(((BuildingStoreyRow)(e.Row)), e.Action));
                }
            }
        }
        public partial class SpaceDataTable : global::System.Data.TypedTableBase<SpaceRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnVolume;
            private global::System.Data.DataColumn columnCADObjectId;
            private global::System.Data.DataColumn columnspaceType;
            private global::System.Data.DataColumn columnzoneIdRef;
            private global::System.Data.DataColumn columnlightScheduleIdRef;
            private global::System.Data.DataColumn columnequipmentScheduleIdRef;
            private global::System.Data.DataColumn columnpeopleScheduleIdRef;
            private global::System.Data.DataColumn columnconditionType;
            private global::System.Data.DataColumn columnbuildingStoreyIdRef;
            private global::System.Data.DataColumn columnSpace_Id;
            private global::System.Data.DataColumn columnBuilding_Id;
            private SpaceRowChangeEventHandler bf;
            private SpaceRowChangeEventHandler bg;
            private SpaceRowChangeEventHandler bh;
            private SpaceRowChangeEventHandler bi;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceDataTable() {
                this.TableName = "Space";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpaceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SpaceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VolumeColumn {
                get {
                    return this.columnVolume;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADObjectIdColumn {
                get {
                    return this.columnCADObjectId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn spaceTypeColumn {
                get {
                    return this.columnspaceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn zoneIdRefColumn {
                get {
                    return this.columnzoneIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn lightScheduleIdRefColumn {
                get {
                    return this.columnlightScheduleIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn equipmentScheduleIdRefColumn {
                get {
                    return this.columnequipmentScheduleIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn peopleScheduleIdRefColumn {
                get {
                    return this.columnpeopleScheduleIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn conditionTypeColumn {
                get {
                    return this.columnconditionType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn buildingStoreyIdRefColumn {
                get {
                    return this.columnbuildingStoreyIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Building_IdColumn {
                get {
                    return this.columnBuilding_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow this[int index] {
                get {
                    return ((SpaceRow)(this.Rows[index]));
                }
            }

            public event SpaceRowChangeEventHandler SpaceRowChanging {
                add {
                    bf = (SpaceRowChangeEventHandler)global::System.Delegate.Combine(bf, value);
                }
                remove {
                    bf = (SpaceRowChangeEventHandler)global::System.Delegate.Remove(bf, value);
                }
            }
        }
        public partial class LightingDataTable : global::System.Data.TypedTableBase<LightingRow> {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                GbXmlDataSet ds = new GbXmlDataSet();
                global::System.Xml.Schema.XmlSchemaAttribute attribute = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute.Name = "tableTypeName";
                attribute.FixedValue = "LightingDataTable";
                type.Attributes.Add(attribute);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (!xs.Contains(dsSchema.TargetNamespace)) {
                    xs.Add(dsSchema);
                }
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PhotometryOrientationDataTable : global::System.Data.TypedTableBase<PhotometryOrientationRow> {
            private global::System.Data.DataColumn columnPhotometryOrientation_Id;
            private global::System.Data.DataColumn columnLighting_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationDataTable() {
                this.TableName = "PhotometryOrientation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PhotometryOrientationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PhotometryOrientationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotometryOrientation_IdColumn {
                get {
                    return this.columnPhotometryOrientation_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Lighting_IdColumn {
                get {
                    return this.columnLighting_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRow this[int index] {
                get {
                    return ((PhotometryOrientationRow)(this.Rows[index]));
                }
            }

            public event PhotometryOrientationRowChangeEventHandler PhotometryOrientationRowChanging;

            public event PhotometryOrientationRowChangeEventHandler PhotometryOrientationRowChanged;

            public event PhotometryOrientationRowChangeEventHandler PhotometryOrientationRowDeleting;

            public event PhotometryOrientationRowChangeEventHandler PhotometryOrientationRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PhotometryOrientationDataTable cln = ((PhotometryOrientationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PhotometryOrientationDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPhotometryOrientation_Id = base.Columns["PhotometryOrientation_Id"];
                this.columnLighting_Id = base.Columns["Lighting_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPhotometryOrientation_Id = new global::System.Data.DataColumn("PhotometryOrientation_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnPhotometryOrientation_Id);
                this.columnLighting_Id = new global::System.Data.DataColumn("Lighting_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLighting_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPhotometryOrientation_Id}, true));
                this.columnPhotometryOrientation_Id.AutoIncrement = true;
                this.columnPhotometryOrientation_Id.AllowDBNull = false;
                this.columnPhotometryOrientation_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PhotometryOrientationRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PhotometryOrientationRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PhotometryOrientationRowChanged != null)) {
                    this.PhotometryOrientationRowChanged(this, new PhotometryOrientationRowChangeEvent(((PhotometryOrientationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PhotometryOrientationRowChanging != null)) {
                    this.PhotometryOrientationRowChanging(this, new PhotometryOrientationRowChangeEvent(((PhotometryOrientationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PhotometryOrientationRowDeleted != null)) {
                    this.PhotometryOrientationRowDeleted(this, new PhotometryOrientationRowChangeEvent(((PhotometryOrientationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PhotometryOrientationRowDeleting != null)) {
                    this.PhotometryOrientationRowDeleting(this, new PhotometryOrientationRowChangeEvent(((PhotometryOrientationRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PeopleNumberDataTable : global::System.Data.TypedTableBase<PeopleNumberRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnPeopleNumber_Text;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleNumberDataTable() {
                this.TableName = "PeopleNumber";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PeopleNumberDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PeopleNumberDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PeopleNumber_TextColumn {
                get {
                    return this.columnPeopleNumber_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleNumberRow this[int index] {
                get {
                    return ((PeopleNumberRow)(this.Rows[index]));
                }
            }

            public event PeopleNumberRowChangeEventHandler PeopleNumberRowChanging;

            public event PeopleNumberRowChangeEventHandler PeopleNumberRowChanged;

            public event PeopleNumberRowChangeEventHandler PeopleNumberRowDeleting;

            public event PeopleNumberRowChangeEventHandler PeopleNumberRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PeopleNumberDataTable cln = ((PeopleNumberDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PeopleNumberDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnPeopleNumber_Text = base.Columns["PeopleNumber_Text"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnPeopleNumber_Text = new global::System.Data.DataColumn("PeopleNumber_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnPeopleNumber_Text);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PeopleNumberRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PeopleNumberRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PeopleNumberRowChanged != null)) {
                    this.PeopleNumberRowChanged(this, new PeopleNumberRowChangeEvent(((PeopleNumberRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PeopleNumberRowChanging != null)) {
                    this.PeopleNumberRowChanging(this, new PeopleNumberRowChangeEvent(((PeopleNumberRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PeopleNumberRowDeleted != null)) {
                    this.PeopleNumberRowDeleted(this, new PeopleNumberRowChangeEvent(((PeopleNumberRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PeopleNumberRowDeleting != null)) {
                    this.PeopleNumberRowDeleting(this, new PeopleNumberRowChangeEvent(((PeopleNumberRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PeopleHeatGainDataTable : global::System.Data.TypedTableBase<PeopleHeatGainRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnheatGainType;
            private global::System.Data.DataColumn columnPeopleHeatGain_Text;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleHeatGainDataTable() {
                this.TableName = "PeopleHeatGain";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PeopleHeatGainDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PeopleHeatGainDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn heatGainTypeColumn {
                get {
                    return this.columnheatGainType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PeopleHeatGain_TextColumn {
                get {
                    return this.columnPeopleHeatGain_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleHeatGainRow this[int index] {
                get {
                    return ((PeopleHeatGainRow)(this.Rows[index]));
                }
            }

            public event PeopleHeatGainRowChangeEventHandler PeopleHeatGainRowChanging;

            public event PeopleHeatGainRowChangeEventHandler PeopleHeatGainRowChanged;

            public event PeopleHeatGainRowChangeEventHandler PeopleHeatGainRowDeleting;

            public event PeopleHeatGainRowChangeEventHandler PeopleHeatGainRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PeopleHeatGainDataTable cln = ((PeopleHeatGainDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PeopleHeatGainDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnheatGainType = base.Columns["heatGainType"];
                this.columnPeopleHeatGain_Text = base.Columns["PeopleHeatGain_Text"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnheatGainType = new global::System.Data.DataColumn("heatGainType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnheatGainType);
                this.columnPeopleHeatGain_Text = new global::System.Data.DataColumn("PeopleHeatGain_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnPeopleHeatGain_Text);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnunit.Namespace = "";
                this.columnheatGainType.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PeopleHeatGainRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PeopleHeatGainRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PeopleHeatGainRowChanged != null)) {
                    this.PeopleHeatGainRowChanged(this, new PeopleHeatGainRowChangeEvent(((PeopleHeatGainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PeopleHeatGainRowChanging != null)) {
                    this.PeopleHeatGainRowChanging(this, new PeopleHeatGainRowChangeEvent(((PeopleHeatGainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PeopleHeatGainRowDeleted != null)) {
                    this.PeopleHeatGainRowDeleted(this, new PeopleHeatGainRowChangeEvent(((PeopleHeatGainRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PeopleHeatGainRowDeleting != null)) {
                    this.PeopleHeatGainRowDeleting(this, new PeopleHeatGainRowChangeEvent(((PeopleHeatGainRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LightPowerPerAreaDataTable : global::System.Data.TypedTableBase<LightPowerPerAreaRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnLightPowerPerArea_Text;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightPowerPerAreaDataTable() {
                this.TableName = "LightPowerPerArea";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightPowerPerAreaDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LightPowerPerAreaDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LightPowerPerArea_TextColumn {
                get {
                    return this.columnLightPowerPerArea_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightPowerPerAreaRow this[int index] {
                get {
                    return ((LightPowerPerAreaRow)(this.Rows[index]));
                }
            }

            public event LightPowerPerAreaRowChangeEventHandler LightPowerPerAreaRowChanging;

            public event LightPowerPerAreaRowChangeEventHandler LightPowerPerAreaRowChanged;

            public event LightPowerPerAreaRowChangeEventHandler LightPowerPerAreaRowDeleting;

            public event LightPowerPerAreaRowChangeEventHandler LightPowerPerAreaRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LightPowerPerAreaDataTable cln = ((LightPowerPerAreaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LightPowerPerAreaDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnLightPowerPerArea_Text = base.Columns["LightPowerPerArea_Text"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnLightPowerPerArea_Text = new global::System.Data.DataColumn("LightPowerPerArea_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnLightPowerPerArea_Text);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LightPowerPerAreaRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LightPowerPerAreaRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LightPowerPerAreaRowChanged != null)) {
                    this.LightPowerPerAreaRowChanged(this, new LightPowerPerAreaRowChangeEvent(((LightPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LightPowerPerAreaRowChanging != null)) {
                    this.LightPowerPerAreaRowChanging(this, new LightPowerPerAreaRowChangeEvent(((LightPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LightPowerPerAreaRowDeleted != null)) {
                    this.LightPowerPerAreaRowDeleted(this, new LightPowerPerAreaRowChangeEvent(((LightPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LightPowerPerAreaRowDeleting != null)) {
                    this.LightPowerPerAreaRowDeleting(this, new LightPowerPerAreaRowChangeEvent(((LightPowerPerAreaRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class EquipPowerPerAreaDataTable : global::System.Data.TypedTableBase<EquipPowerPerAreaRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnEquipPowerPerArea_Text;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipPowerPerAreaDataTable() {
                this.TableName = "EquipPowerPerArea";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EquipPowerPerAreaDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EquipPowerPerAreaDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EquipPowerPerArea_TextColumn {
                get {
                    return this.columnEquipPowerPerArea_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipPowerPerAreaRow this[int index] {
                get {
                    return ((EquipPowerPerAreaRow)(this.Rows[index]));
                }
            }

            public event EquipPowerPerAreaRowChangeEventHandler EquipPowerPerAreaRowChanging;

            public event EquipPowerPerAreaRowChangeEventHandler EquipPowerPerAreaRowChanged;

            public event EquipPowerPerAreaRowChangeEventHandler EquipPowerPerAreaRowDeleting;

            public event EquipPowerPerAreaRowChangeEventHandler EquipPowerPerAreaRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EquipPowerPerAreaDataTable cln = ((EquipPowerPerAreaDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EquipPowerPerAreaDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnEquipPowerPerArea_Text = base.Columns["EquipPowerPerArea_Text"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnEquipPowerPerArea_Text = new global::System.Data.DataColumn("EquipPowerPerArea_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnEquipPowerPerArea_Text);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EquipPowerPerAreaRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EquipPowerPerAreaRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EquipPowerPerAreaRowChanged != null)) {
                    this.EquipPowerPerAreaRowChanged(this, new EquipPowerPerAreaRowChangeEvent(((EquipPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EquipPowerPerAreaRowChanging != null)) {
                    this.EquipPowerPerAreaRowChanging(this, new EquipPowerPerAreaRowChangeEvent(((EquipPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EquipPowerPerAreaRowDeleted != null)) {
                    this.EquipPowerPerAreaRowDeleted(this, new EquipPowerPerAreaRowChangeEvent(((EquipPowerPerAreaRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EquipPowerPerAreaRowDeleting != null)) {
                    this.EquipPowerPerAreaRowDeleting(this, new EquipPowerPerAreaRowChangeEvent(((EquipPowerPerAreaRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ShellGeometryDataTable : global::System.Data.TypedTableBase<ShellGeometryRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnShellGeometry_Id;
            private global::System.Data.DataColumn columnSpace_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryDataTable() {
                this.TableName = "ShellGeometry";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShellGeometryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ShellGeometryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShellGeometry_IdColumn {
                get {
                    return this.columnShellGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Space_IdColumn {
                get {
                    return this.columnSpace_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryRow this[int index] {
                get {
                    return ((ShellGeometryRow)(this.Rows[index]));
                }
            }

            public event ShellGeometryRowChangeEventHandler ShellGeometryRowChanging;

            public event ShellGeometryRowChangeEventHandler ShellGeometryRowChanged;

            public event ShellGeometryRowChangeEventHandler ShellGeometryRowDeleting;

            public event ShellGeometryRowChangeEventHandler ShellGeometryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ShellGeometryDataTable cln = ((ShellGeometryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ShellGeometryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnunit = base.Columns["unit"];
                this.columnShellGeometry_Id = base.Columns["ShellGeometry_Id"];
                this.columnSpace_Id = base.Columns["Space_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnShellGeometry_Id = new global::System.Data.DataColumn("ShellGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnShellGeometry_Id);
                this.columnSpace_Id = new global::System.Data.DataColumn("Space_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSpace_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnShellGeometry_Id}, true));
                this.columnid.Namespace = "";
                this.columnunit.Namespace = "";
                this.columnShellGeometry_Id.AutoIncrement = true;
                this.columnShellGeometry_Id.AllowDBNull = false;
                this.columnShellGeometry_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ShellGeometryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ShellGeometryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ShellGeometryRowChanged != null)) {
                    this.ShellGeometryRowChanged(this, new ShellGeometryRowChangeEvent(((ShellGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ShellGeometryRowChanging != null)) {
                    this.ShellGeometryRowChanging(this, new ShellGeometryRowChangeEvent(((ShellGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ShellGeometryRowDeleted != null)) {
                    this.ShellGeometryRowDeleted(this, new ShellGeometryRowChangeEvent(((ShellGeometryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ShellGeometryRowDeleting != null)) {
                    this.ShellGeometryRowDeleting(this, new ShellGeometryRowChangeEvent(((ShellGeometryRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ClosedShellDataTable : global::System.Data.TypedTableBase<ClosedShellRow> {
            private global::System.Data.DataColumn columnClosedShell_Id;
            private global::System.Data.DataColumn columnShellGeometry_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellDataTable() {
                this.TableName = "ClosedShell";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ClosedShellDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ClosedShellDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClosedShell_IdColumn {
                get {
                    return this.columnClosedShell_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShellGeometry_IdColumn {
                get {
                    return this.columnShellGeometry_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRow this[int index] {
                get {
                    return ((ClosedShellRow)(this.Rows[index]));
                }
            }

            public event ClosedShellRowChangeEventHandler ClosedShellRowChanging;

            public event ClosedShellRowChangeEventHandler ClosedShellRowChanged;

            public event ClosedShellRowChangeEventHandler ClosedShellRowDeleting;

            public event ClosedShellRowChangeEventHandler ClosedShellRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ClosedShellDataTable cln = ((ClosedShellDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ClosedShellDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnClosedShell_Id = base.Columns["ClosedShell_Id"];
                this.columnShellGeometry_Id = base.Columns["ShellGeometry_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnClosedShell_Id = new global::System.Data.DataColumn("ClosedShell_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnClosedShell_Id);
                this.columnShellGeometry_Id = new global::System.Data.DataColumn("ShellGeometry_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnShellGeometry_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnClosedShell_Id}, true));
                this.columnClosedShell_Id.AutoIncrement = true;
                this.columnClosedShell_Id.AllowDBNull = false;
                this.columnClosedShell_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ClosedShellRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ClosedShellRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ClosedShellRowChanged != null)) {
                    this.ClosedShellRowChanged(this, new ClosedShellRowChangeEvent(((ClosedShellRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ClosedShellRowChanging != null)) {
                    this.ClosedShellRowChanging(this, new ClosedShellRowChangeEvent(((ClosedShellRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ClosedShellRowDeleted != null)) {
                    this.ClosedShellRowDeleted(this, new ClosedShellRowChangeEvent(((ClosedShellRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ClosedShellRowDeleting != null)) {
                    this.ClosedShellRowDeleting(this, new ClosedShellRowChangeEvent(((ClosedShellRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SurfaceDataTable : global::System.Data.TypedTableBase<SurfaceRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnsurfaceType;
            private global::System.Data.DataColumn columnconstructionIdRef;
            private global::System.Data.DataColumn columnexposedToSun;
            private global::System.Data.DataColumn columnCADObjectId;
            private global::System.Data.DataColumn columnSurface_Id;
            private global::System.Data.DataColumn columnCampus_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceDataTable() {
                this.TableName = "Surface";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SurfaceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SurfaceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn surfaceTypeColumn {
                get {
                    return this.columnsurfaceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn constructionIdRefColumn {
                get {
                    return this.columnconstructionIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn exposedToSunColumn {
                get {
                    return this.columnexposedToSun;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADObjectIdColumn {
                get {
                    return this.columnCADObjectId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Surface_IdColumn {
                get {
                    return this.columnSurface_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Campus_IdColumn {
                get {
                    return this.columnCampus_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow this[int index] {
                get {
                    return ((SurfaceRow)(this.Rows[index]));
                }
            }

            public event SurfaceRowChangeEventHandler SurfaceRowChanging;

            public event SurfaceRowChangeEventHandler SurfaceRowChanged;

            public event SurfaceRowChangeEventHandler SurfaceRowDeleting;

            public event SurfaceRowChangeEventHandler SurfaceRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SurfaceDataTable cln = ((SurfaceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SurfaceDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnsurfaceType = base.Columns["surfaceType"];
                this.columnconstructionIdRef = base.Columns["constructionIdRef"];
                this.columnexposedToSun = base.Columns["exposedToSun"];
                this.columnCADObjectId = base.Columns["CADObjectId"];
                this.columnSurface_Id = base.Columns["Surface_Id"];
                this.columnCampus_Id = base.Columns["Campus_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnsurfaceType = new global::System.Data.DataColumn("surfaceType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnsurfaceType);
                this.columnconstructionIdRef = new global::System.Data.DataColumn("constructionIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnconstructionIdRef);
                this.columnexposedToSun = new global::System.Data.DataColumn("exposedToSun", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnexposedToSun);
                this.columnCADObjectId = new global::System.Data.DataColumn("CADObjectId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADObjectId);
                this.columnSurface_Id = new global::System.Data.DataColumn("Surface_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSurface_Id);
                this.columnCampus_Id = new global::System.Data.DataColumn("Campus_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnCampus_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSurface_Id}, true));
                this.columnid.Namespace = "";
                this.columnsurfaceType.Namespace = "";
                this.columnconstructionIdRef.Namespace = "";
                this.columnexposedToSun.Namespace = "";
                this.columnSurface_Id.AutoIncrement = true;
                this.columnSurface_Id.AllowDBNull = false;
                this.columnSurface_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SurfaceRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SurfaceRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SurfaceRowChanged != null)) {
                    this.SurfaceRowChanged(this, new SurfaceRowChangeEvent(((SurfaceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SurfaceRowChanging != null)) {
                    this.SurfaceRowChanging(this, new SurfaceRowChangeEvent(((SurfaceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SurfaceRowDeleted != null)) {
                    this.SurfaceRowDeleted(this, new SurfaceRowChangeEvent(((SurfaceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SurfaceRowDeleting != null)) {
                    this.SurfaceRowDeleting(this, new SurfaceRowChangeEvent(((SurfaceRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class AdjacentSpaceIdDataTable : global::System.Data.TypedTableBase<AdjacentSpaceIdRow> {
            private global::System.Data.DataColumn columnspaceIdRef;
            private global::System.Data.DataColumn columnsurfaceType;
            private global::System.Data.DataColumn columnSurface_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdjacentSpaceIdDataTable() {
                this.TableName = "AdjacentSpaceId";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AdjacentSpaceIdDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected AdjacentSpaceIdDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn spaceIdRefColumn {
                get {
                    return this.columnspaceIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn surfaceTypeColumn {
                get {
                    return this.columnsurfaceType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Surface_IdColumn {
                get {
                    return this.columnSurface_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdjacentSpaceIdRow this[int index] {
                get {
                    return ((AdjacentSpaceIdRow)(this.Rows[index]));
                }
            }

            public event AdjacentSpaceIdRowChangeEventHandler AdjacentSpaceIdRowChanging;

            public event AdjacentSpaceIdRowChangeEventHandler AdjacentSpaceIdRowChanged;

            public event AdjacentSpaceIdRowChangeEventHandler AdjacentSpaceIdRowDeleting;

            public event AdjacentSpaceIdRowChangeEventHandler AdjacentSpaceIdRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AdjacentSpaceIdDataTable cln = ((AdjacentSpaceIdDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AdjacentSpaceIdDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnspaceIdRef = base.Columns["spaceIdRef"];
                this.columnsurfaceType = base.Columns["surfaceType"];
                this.columnSurface_Id = base.Columns["Surface_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnspaceIdRef = new global::System.Data.DataColumn("spaceIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnspaceIdRef);
                this.columnsurfaceType = new global::System.Data.DataColumn("surfaceType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnsurfaceType);
                this.columnSurface_Id = new global::System.Data.DataColumn("Surface_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSurface_Id);
                this.columnspaceIdRef.Namespace = "";
                this.columnsurfaceType.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AdjacentSpaceIdRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AdjacentSpaceIdRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AdjacentSpaceIdRowChanged != null)) {
                    this.AdjacentSpaceIdRowChanged(this, new AdjacentSpaceIdRowChangeEvent(((AdjacentSpaceIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AdjacentSpaceIdRowChanging != null)) {
                    this.AdjacentSpaceIdRowChanging(this, new AdjacentSpaceIdRowChangeEvent(((AdjacentSpaceIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AdjacentSpaceIdRowDeleted != null)) {
                    this.AdjacentSpaceIdRowDeleted(this, new AdjacentSpaceIdRowChangeEvent(((AdjacentSpaceIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AdjacentSpaceIdRowDeleting != null)) {
                    this.AdjacentSpaceIdRowDeleting(this, new AdjacentSpaceIdRowChangeEvent(((AdjacentSpaceIdRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class OpeningDataTable : global::System.Data.TypedTableBase<OpeningRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnCADObjectId;
            private global::System.Data.DataColumn columnopeningType;
            private global::System.Data.DataColumn columnwindowTypeIdRef;
            private global::System.Data.DataColumn columnconstructionIdRef;
            private global::System.Data.DataColumn columnOpening_Id;
            private global::System.Data.DataColumn columnSurface_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningDataTable() {
                this.TableName = "Opening";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OpeningDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OpeningDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADObjectIdColumn {
                get {
                    return this.columnCADObjectId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn openingTypeColumn {
                get {
                    return this.columnopeningType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn windowTypeIdRefColumn {
                get {
                    return this.columnwindowTypeIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn constructionIdRefColumn {
                get {
                    return this.columnconstructionIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Opening_IdColumn {
                get {
                    return this.columnOpening_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Surface_IdColumn {
                get {
                    return this.columnSurface_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow this[int index] {
                get {
                    return ((OpeningRow)(this.Rows[index]));
                }
            }

            public event OpeningRowChangeEventHandler OpeningRowChanging;

            public event OpeningRowChangeEventHandler OpeningRowChanged;

            public event OpeningRowChangeEventHandler OpeningRowDeleting;

            public event OpeningRowChangeEventHandler OpeningRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OpeningDataTable cln = ((OpeningDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OpeningDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnCADObjectId = base.Columns["CADObjectId"];
                this.columnopeningType = base.Columns["openingType"];
                this.columnwindowTypeIdRef = base.Columns["windowTypeIdRef"];
                this.columnconstructionIdRef = base.Columns["constructionIdRef"];
                this.columnOpening_Id = base.Columns["Opening_Id"];
                this.columnSurface_Id = base.Columns["Surface_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnCADObjectId = new global::System.Data.DataColumn("CADObjectId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADObjectId);
                this.columnopeningType = new global::System.Data.DataColumn("openingType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnopeningType);
                this.columnwindowTypeIdRef = new global::System.Data.DataColumn("windowTypeIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnwindowTypeIdRef);
                this.columnconstructionIdRef = new global::System.Data.DataColumn("constructionIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnconstructionIdRef);
                this.columnOpening_Id = new global::System.Data.DataColumn("Opening_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnOpening_Id);
                this.columnSurface_Id = new global::System.Data.DataColumn("Surface_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSurface_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnOpening_Id}, true));
                this.columnid.Namespace = "";
                this.columnopeningType.Namespace = "";
                this.columnwindowTypeIdRef.Namespace = "";
                this.columnconstructionIdRef.Namespace = "";
                this.columnOpening_Id.AutoIncrement = true;
                this.columnOpening_Id.AllowDBNull = false;
                this.columnOpening_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OpeningRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OpeningRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OpeningRowChanged != null)) {
                    this.OpeningRowChanged(this, new OpeningRowChangeEvent(((OpeningRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OpeningRowChanging != null)) {
                    this.OpeningRowChanging(this, new OpeningRowChangeEvent(((OpeningRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OpeningRowDeleted != null)) {
                    this.OpeningRowDeleted(this, new OpeningRowChangeEvent(((OpeningRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OpeningRowDeleting != null)) {
                    this.OpeningRowDeleting(this, new OpeningRowChangeEvent(((OpeningRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LightingSystemDataTable : global::System.Data.TypedTableBase<LightingSystemRow> {
            private global::System.Data.DataColumn columnNumberOfLamps;
            private global::System.Data.DataColumn columnLumensPerLamp;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnLamp;
            private global::System.Data.DataColumn columnLuminaire;
            private global::System.Data.DataColumn columnPhotometry;
            private global::System.Data.DataColumn columnLightingSystem_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemDataTable() {
                this.TableName = "LightingSystem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightingSystemDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LightingSystemDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumberOfLampsColumn {
                get {
                    return this.columnNumberOfLamps;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LumensPerLampColumn {
                get {
                    return this.columnLumensPerLamp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LampColumn {
                get {
                    return this.columnLamp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LuminaireColumn {
                get {
                    return this.columnLuminaire;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhotometryColumn {
                get {
                    return this.columnPhotometry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LightingSystem_IdColumn {
                get {
                    return this.columnLightingSystem_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow this[int index] {
                get {
                    return ((LightingSystemRow)(this.Rows[index]));
                }
            }

            public event LightingSystemRowChangeEventHandler LightingSystemRowChanging;

            public event LightingSystemRowChangeEventHandler LightingSystemRowChanged;

            public event LightingSystemRowChangeEventHandler LightingSystemRowDeleting;

            public event LightingSystemRowChangeEventHandler LightingSystemRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LightingSystemDataTable cln = ((LightingSystemDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LightingSystemDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNumberOfLamps = base.Columns["NumberOfLamps"];
                this.columnLumensPerLamp = base.Columns["LumensPerLamp"];
                this.columnid = base.Columns["id"];
                this.columnLamp = base.Columns["Lamp"];
                this.columnLuminaire = base.Columns["Luminaire"];
                this.columnPhotometry = base.Columns["Photometry"];
                this.columnLightingSystem_Id = base.Columns["LightingSystem_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnNumberOfLamps = new global::System.Data.DataColumn("NumberOfLamps", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberOfLamps);
                this.columnLumensPerLamp = new global::System.Data.DataColumn("LumensPerLamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLumensPerLamp);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnLamp = new global::System.Data.DataColumn("Lamp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLamp);
                this.columnLuminaire = new global::System.Data.DataColumn("Luminaire", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLuminaire);
                this.columnPhotometry = new global::System.Data.DataColumn("Photometry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhotometry);
                this.columnLightingSystem_Id = new global::System.Data.DataColumn("LightingSystem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLightingSystem_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLightingSystem_Id}, true));
                this.columnid.Namespace = "";
                this.columnLightingSystem_Id.AutoIncrement = true;
                this.columnLightingSystem_Id.AllowDBNull = false;
                this.columnLightingSystem_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LightingSystemRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LightingSystemRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LightingSystemRowChanged != null)) {
                    this.LightingSystemRowChanged(this, new LightingSystemRowChangeEvent(((LightingSystemRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LightingSystemRowChanging != null)) {
                    this.LightingSystemRowChanging(this, new LightingSystemRowChangeEvent(((LightingSystemRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LightingSystemRowDeleted != null)) {
                    this.LightingSystemRowDeleted(this, new LightingSystemRowChangeEvent(((LightingSystemRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LightingSystemRowDeleting != null)) {
                    this.LightingSystemRowDeleting(this, new LightingSystemRowChangeEvent(((LightingSystemRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DimensionsDataTable : global::System.Data.TypedTableBase<DimensionsRow> {
            private global::System.Data.DataColumn columnHeight;
            private global::System.Data.DataColumn columnWidth;
            private global::System.Data.DataColumn columnLength;
            private global::System.Data.DataColumn columnLightingSystem_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsDataTable() {
                this.TableName = "Dimensions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DimensionsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DimensionsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HeightColumn {
                get {
                    return this.columnHeight;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WidthColumn {
                get {
                    return this.columnWidth;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LengthColumn {
                get {
                    return this.columnLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LightingSystem_IdColumn {
                get {
                    return this.columnLightingSystem_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsRow this[int index] {
                get {
                    return ((DimensionsRow)(this.Rows[index]));
                }
            }

            public event DimensionsRowChangeEventHandler DimensionsRowChanging;

            public event DimensionsRowChangeEventHandler DimensionsRowChanged;

            public event DimensionsRowChangeEventHandler DimensionsRowDeleting;

            public event DimensionsRowChangeEventHandler DimensionsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DimensionsDataTable cln = ((DimensionsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DimensionsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHeight = base.Columns["Height"];
                this.columnWidth = base.Columns["Width"];
                this.columnLength = base.Columns["Length"];
                this.columnLightingSystem_Id = base.Columns["LightingSystem_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnHeight = new global::System.Data.DataColumn("Height", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHeight);
                this.columnWidth = new global::System.Data.DataColumn("Width", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWidth);
                this.columnLength = new global::System.Data.DataColumn("Length", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnLightingSystem_Id = new global::System.Data.DataColumn("LightingSystem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLightingSystem_Id);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DimensionsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DimensionsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DimensionsRowChanged != null)) {
                    this.DimensionsRowChanged(this, new DimensionsRowChangeEvent(((DimensionsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DimensionsRowChanging != null)) {
                    this.DimensionsRowChanging(this, new DimensionsRowChangeEvent(((DimensionsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DimensionsRowDeleted != null)) {
                    this.DimensionsRowDeleted(this, new DimensionsRowChangeEvent(((DimensionsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DimensionsRowDeleting != null)) {
                    this.DimensionsRowDeleting(this, new DimensionsRowChangeEvent(((DimensionsRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class InputWattsDataTable : global::System.Data.TypedTableBase<InputWattsRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnInputWatts_Text;
            private global::System.Data.DataColumn columnLightingSystem_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsDataTable() {
                this.TableName = "InputWatts";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InputWattsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected InputWattsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InputWatts_TextColumn {
                get {
                    return this.columnInputWatts_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LightingSystem_IdColumn {
                get {
                    return this.columnLightingSystem_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsRow this[int index] {
                get {
                    return ((InputWattsRow)(this.Rows[index]));
                }
            }

            public event InputWattsRowChangeEventHandler InputWattsRowChanging;

            public event InputWattsRowChangeEventHandler InputWattsRowChanged;

            public event InputWattsRowChangeEventHandler InputWattsRowDeleting;

            public event InputWattsRowChangeEventHandler InputWattsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                InputWattsDataTable cln = ((InputWattsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new InputWattsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnInputWatts_Text = base.Columns["InputWatts_Text"];
                this.columnLightingSystem_Id = base.Columns["LightingSystem_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnInputWatts_Text = new global::System.Data.DataColumn("InputWatts_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnInputWatts_Text);
                this.columnLightingSystem_Id = new global::System.Data.DataColumn("LightingSystem_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLightingSystem_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InputWattsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(InputWattsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InputWattsRowChanged != null)) {
                    this.InputWattsRowChanged(this, new InputWattsRowChangeEvent(((InputWattsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InputWattsRowChanging != null)) {
                    this.InputWattsRowChanging(this, new InputWattsRowChangeEvent(((InputWattsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InputWattsRowDeleted != null)) {
                    this.InputWattsRowDeleted(this, new InputWattsRowChangeEvent(((InputWattsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InputWattsRowDeleting != null)) {
                    this.InputWattsRowDeleting(this, new InputWattsRowChangeEvent(((InputWattsRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ConstructionDataTable : global::System.Data.TypedTableBase<ConstructionRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnConstruction_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionDataTable() {
                this.TableName = "Construction";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConstructionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ConstructionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Construction_IdColumn {
                get {
                    return this.columnConstruction_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow this[int index] {
                get {
                    return ((ConstructionRow)(this.Rows[index]));
                }
            }

            public event ConstructionRowChangeEventHandler ConstructionRowChanging;

            public event ConstructionRowChangeEventHandler ConstructionRowChanged;

            public event ConstructionRowChangeEventHandler ConstructionRowDeleting;

            public event ConstructionRowChangeEventHandler ConstructionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConstructionDataTable cln = ((ConstructionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConstructionDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnid = base.Columns["id"];
                this.columnConstruction_Id = base.Columns["Construction_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnConstruction_Id = new global::System.Data.DataColumn("Construction_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnConstruction_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnConstruction_Id}, true));
                this.columnid.Namespace = "";
                this.columnConstruction_Id.AutoIncrement = true;
                this.columnConstruction_Id.AllowDBNull = false;
                this.columnConstruction_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConstructionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConstructionRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ConstructionRowChanged != null)) {
                    this.ConstructionRowChanged(this, new ConstructionRowChangeEvent(((ConstructionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ConstructionRowChanging != null)) {
                    this.ConstructionRowChanging(this, new ConstructionRowChangeEvent(((ConstructionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ConstructionRowDeleted != null)) {
                    this.ConstructionRowDeleted(this, new ConstructionRowChangeEvent(((ConstructionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ConstructionRowDeleting != null)) {
                    this.ConstructionRowDeleting(this, new ConstructionRowChangeEvent(((ConstructionRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LayerIdDataTable : global::System.Data.TypedTableBase<LayerIdRow> {
            private global::System.Data.DataColumn columnlayerIdRef;
            private global::System.Data.DataColumn columnConstruction_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdDataTable() {
                this.TableName = "LayerId";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerIdDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LayerIdDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn layerIdRefColumn {
                get {
                    return this.columnlayerIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Construction_IdColumn {
                get {
                    return this.columnConstruction_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdRow this[int index] {
                get {
                    return ((LayerIdRow)(this.Rows[index]));
                }
            }

            public event LayerIdRowChangeEventHandler LayerIdRowChanging;

            public event LayerIdRowChangeEventHandler LayerIdRowChanged;

            public event LayerIdRowChangeEventHandler LayerIdRowDeleting;

            public event LayerIdRowChangeEventHandler LayerIdRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LayerIdDataTable cln = ((LayerIdDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LayerIdDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnlayerIdRef = base.Columns["layerIdRef"];
                this.columnConstruction_Id = base.Columns["Construction_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnlayerIdRef = new global::System.Data.DataColumn("layerIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnlayerIdRef);
                this.columnConstruction_Id = new global::System.Data.DataColumn("Construction_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnConstruction_Id);
                this.columnlayerIdRef.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LayerIdRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LayerIdRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LayerIdRowChanged != null)) {
                    this.LayerIdRowChanged(this, new LayerIdRowChangeEvent(((LayerIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LayerIdRowChanging != null)) {
                    this.LayerIdRowChanging(this, new LayerIdRowChangeEvent(((LayerIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LayerIdRowDeleted != null)) {
                    this.LayerIdRowDeleted(this, new LayerIdRowChangeEvent(((LayerIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LayerIdRowDeleting != null)) {
                    this.LayerIdRowDeleting(this, new LayerIdRowChangeEvent(((LayerIdRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class LayerDataTable : global::System.Data.TypedTableBase<LayerRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnLayer_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerDataTable() {
                this.TableName = "Layer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LayerDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected LayerDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Layer_IdColumn {
                get {
                    return this.columnLayer_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRow this[int index] {
                get {
                    return ((LayerRow)(this.Rows[index]));
                }
            }

            public event LayerRowChangeEventHandler LayerRowChanging;

            public event LayerRowChangeEventHandler LayerRowChanged;

            public event LayerRowChangeEventHandler LayerRowDeleting;

            public event LayerRowChangeEventHandler LayerRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LayerDataTable cln = ((LayerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LayerDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnLayer_Id = base.Columns["Layer_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnLayer_Id = new global::System.Data.DataColumn("Layer_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLayer_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLayer_Id}, true));
                this.columnid.Namespace = "";
                this.columnLayer_Id.AutoIncrement = true;
                this.columnLayer_Id.AllowDBNull = false;
                this.columnLayer_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LayerRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LayerRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.LayerRowChanged != null)) {
                    this.LayerRowChanged(this, new LayerRowChangeEvent(((LayerRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.LayerRowChanging != null)) {
                    this.LayerRowChanging(this, new LayerRowChangeEvent(((LayerRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.LayerRowDeleted != null)) {
                    this.LayerRowDeleted(this, new LayerRowChangeEvent(((LayerRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.LayerRowDeleting != null)) {
                    this.LayerRowDeleting(this, new LayerRowChangeEvent(((LayerRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MaterialIdDataTable : global::System.Data.TypedTableBase<MaterialIdRow> {
            private global::System.Data.DataColumn columnmaterialIdRef;
            private global::System.Data.DataColumn columnLayer_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdDataTable() {
                this.TableName = "MaterialId";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialIdDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MaterialIdDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn materialIdRefColumn {
                get {
                    return this.columnmaterialIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Layer_IdColumn {
                get {
                    return this.columnLayer_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdRow this[int index] {
                get {
                    return ((MaterialIdRow)(this.Rows[index]));
                }
            }

            public event MaterialIdRowChangeEventHandler MaterialIdRowChanging;

            public event MaterialIdRowChangeEventHandler MaterialIdRowChanged;

            public event MaterialIdRowChangeEventHandler MaterialIdRowDeleting;

            public event MaterialIdRowChangeEventHandler MaterialIdRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MaterialIdDataTable cln = ((MaterialIdDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MaterialIdDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnmaterialIdRef = base.Columns["materialIdRef"];
                this.columnLayer_Id = base.Columns["Layer_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnmaterialIdRef = new global::System.Data.DataColumn("materialIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnmaterialIdRef);
                this.columnLayer_Id = new global::System.Data.DataColumn("Layer_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnLayer_Id);
                this.columnmaterialIdRef.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MaterialIdRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MaterialIdRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MaterialIdRowChanged != null)) {
                    this.MaterialIdRowChanged(this, new MaterialIdRowChangeEvent(((MaterialIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MaterialIdRowChanging != null)) {
                    this.MaterialIdRowChanging(this, new MaterialIdRowChangeEvent(((MaterialIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MaterialIdRowDeleted != null)) {
                    this.MaterialIdRowDeleted(this, new MaterialIdRowChangeEvent(((MaterialIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MaterialIdRowDeleting != null)) {
                    this.MaterialIdRowDeleting(this, new MaterialIdRowChangeEvent(((MaterialIdRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MaterialDataTable : global::System.Data.TypedTableBase<MaterialRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnMaterial_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialDataTable() {
                this.TableName = "Material";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MaterialDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MaterialDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow this[int index] {
                get {
                    return ((MaterialRow)(this.Rows[index]));
                }
            }

            public event MaterialRowChangeEventHandler MaterialRowChanging;

            public event MaterialRowChangeEventHandler MaterialRowChanged;

            public event MaterialRowChangeEventHandler MaterialRowDeleting;

            public event MaterialRowChangeEventHandler MaterialRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MaterialDataTable cln = ((MaterialDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MaterialDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnid = base.Columns["id"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMaterial_Id}, true));
                this.columnid.Namespace = "";
                this.columnMaterial_Id.AutoIncrement = true;
                this.columnMaterial_Id.AllowDBNull = false;
                this.columnMaterial_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MaterialRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MaterialRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MaterialRowChanged != null)) {
                    this.MaterialRowChanged(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MaterialRowChanging != null)) {
                    this.MaterialRowChanging(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MaterialRowDeleted != null)) {
                    this.MaterialRowDeleted(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MaterialRowDeleting != null)) {
                    this.MaterialRowDeleting(this, new MaterialRowChangeEvent(((MaterialRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class _R_valueDataTable : global::System.Data.TypedTableBase<_R_valueRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn column_R_value_Text;
            private global::System.Data.DataColumn columnMaterial_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueDataTable() {
                this.TableName = "R-value";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal _R_valueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected _R_valueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn _R_value_TextColumn {
                get {
                    return this.column_R_value_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueRow this[int index] {
                get {
                    return ((_R_valueRow)(this.Rows[index]));
                }
            }

            public event _R_valueRowChangeEventHandler _R_valueRowChanging;

            public event _R_valueRowChangeEventHandler _R_valueRowChanged;

            public event _R_valueRowChangeEventHandler _R_valueRowDeleting;

            public event _R_valueRowChangeEventHandler _R_valueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                _R_valueDataTable cln = ((_R_valueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new _R_valueDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.column_R_value_Text = base.Columns["R-value_Text"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.column_R_value_Text = new global::System.Data.DataColumn("R-value_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.column_R_value_Text);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new _R_valueRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(_R_valueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this._R_valueRowChanged != null)) {
                    this._R_valueRowChanged(this, new _R_valueRowChangeEvent(((_R_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this._R_valueRowChanging != null)) {
                    this._R_valueRowChanging(this, new _R_valueRowChangeEvent(((_R_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this._R_valueRowDeleted != null)) {
                    this._R_valueRowDeleted(this, new _R_valueRowChangeEvent(((_R_valueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this._R_valueRowDeleting != null)) {
                    this._R_valueRowDeleting(this, new _R_valueRowChangeEvent(((_R_valueRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ThicknessDataTable : global::System.Data.TypedTableBase<ThicknessRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnThickness_Text;
            private global::System.Data.DataColumn columnMaterial_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessDataTable() {
                this.TableName = "Thickness";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ThicknessDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ThicknessDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Thickness_TextColumn {
                get {
                    return this.columnThickness_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessRow this[int index] {
                get {
                    return ((ThicknessRow)(this.Rows[index]));
                }
            }

            public event ThicknessRowChangeEventHandler ThicknessRowChanging;

            public event ThicknessRowChangeEventHandler ThicknessRowChanged;

            public event ThicknessRowChangeEventHandler ThicknessRowDeleting;

            public event ThicknessRowChangeEventHandler ThicknessRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ThicknessDataTable cln = ((ThicknessDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ThicknessDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnThickness_Text = base.Columns["Thickness_Text"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnThickness_Text = new global::System.Data.DataColumn("Thickness_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnThickness_Text);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ThicknessRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ThicknessRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ThicknessRowChanged != null)) {
                    this.ThicknessRowChanged(this, new ThicknessRowChangeEvent(((ThicknessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ThicknessRowChanging != null)) {
                    this.ThicknessRowChanging(this, new ThicknessRowChangeEvent(((ThicknessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ThicknessRowDeleted != null)) {
                    this.ThicknessRowDeleted(this, new ThicknessRowChangeEvent(((ThicknessRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ThicknessRowDeleting != null)) {
                    this.ThicknessRowDeleting(this, new ThicknessRowChangeEvent(((ThicknessRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ConductivityDataTable : global::System.Data.TypedTableBase<ConductivityRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnConductivity_Text;
            private global::System.Data.DataColumn columnMaterial_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityDataTable() {
                this.TableName = "Conductivity";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ConductivityDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ConductivityDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Conductivity_TextColumn {
                get {
                    return this.columnConductivity_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityRow this[int index] {
                get {
                    return ((ConductivityRow)(this.Rows[index]));
                }
            }

            public event ConductivityRowChangeEventHandler ConductivityRowChanging;

            public event ConductivityRowChangeEventHandler ConductivityRowChanged;

            public event ConductivityRowChangeEventHandler ConductivityRowDeleting;

            public event ConductivityRowChangeEventHandler ConductivityRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ConductivityDataTable cln = ((ConductivityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ConductivityDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnConductivity_Text = base.Columns["Conductivity_Text"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnConductivity_Text = new global::System.Data.DataColumn("Conductivity_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnConductivity_Text);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ConductivityRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ConductivityRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ConductivityRowChanged != null)) {
                    this.ConductivityRowChanged(this, new ConductivityRowChangeEvent(((ConductivityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ConductivityRowChanging != null)) {
                    this.ConductivityRowChanging(this, new ConductivityRowChangeEvent(((ConductivityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ConductivityRowDeleted != null)) {
                    this.ConductivityRowDeleted(this, new ConductivityRowChangeEvent(((ConductivityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ConductivityRowDeleting != null)) {
                    this.ConductivityRowDeleting(this, new ConductivityRowChangeEvent(((ConductivityRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DensityDataTable : global::System.Data.TypedTableBase<DensityRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnDensity_Text;
            private global::System.Data.DataColumn columnMaterial_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityDataTable() {
                this.TableName = "Density";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DensityDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DensityDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Density_TextColumn {
                get {
                    return this.columnDensity_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityRow this[int index] {
                get {
                    return ((DensityRow)(this.Rows[index]));
                }
            }

            public event DensityRowChangeEventHandler DensityRowChanging;

            public event DensityRowChangeEventHandler DensityRowChanged;

            public event DensityRowChangeEventHandler DensityRowDeleting;

            public event DensityRowChangeEventHandler DensityRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DensityDataTable cln = ((DensityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DensityDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnDensity_Text = base.Columns["Density_Text"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnDensity_Text = new global::System.Data.DataColumn("Density_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnDensity_Text);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DensityRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DensityRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DensityRowChanged != null)) {
                    this.DensityRowChanged(this, new DensityRowChangeEvent(((DensityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DensityRowChanging != null)) {
                    this.DensityRowChanging(this, new DensityRowChangeEvent(((DensityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DensityRowDeleted != null)) {
                    this.DensityRowDeleted(this, new DensityRowChangeEvent(((DensityRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DensityRowDeleting != null)) {
                    this.DensityRowDeleting(this, new DensityRowChangeEvent(((DensityRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SpecificHeatDataTable : global::System.Data.TypedTableBase<SpecificHeatRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnSpecificHeat_Text;
            private global::System.Data.DataColumn columnMaterial_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatDataTable() {
                this.TableName = "SpecificHeat";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpecificHeatDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SpecificHeatDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpecificHeat_TextColumn {
                get {
                    return this.columnSpecificHeat_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Material_IdColumn {
                get {
                    return this.columnMaterial_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatRow this[int index] {
                get {
                    return ((SpecificHeatRow)(this.Rows[index]));
                }
            }

            public event SpecificHeatRowChangeEventHandler SpecificHeatRowChanging;

            public event SpecificHeatRowChangeEventHandler SpecificHeatRowChanged;

            public event SpecificHeatRowChangeEventHandler SpecificHeatRowDeleting;

            public event SpecificHeatRowChangeEventHandler SpecificHeatRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SpecificHeatDataTable cln = ((SpecificHeatDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SpecificHeatDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnSpecificHeat_Text = base.Columns["SpecificHeat_Text"];
                this.columnMaterial_Id = base.Columns["Material_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnSpecificHeat_Text = new global::System.Data.DataColumn("SpecificHeat_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnSpecificHeat_Text);
                this.columnMaterial_Id = new global::System.Data.DataColumn("Material_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnMaterial_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SpecificHeatRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SpecificHeatRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SpecificHeatRowChanged != null)) {
                    this.SpecificHeatRowChanged(this, new SpecificHeatRowChangeEvent(((SpecificHeatRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SpecificHeatRowChanging != null)) {
                    this.SpecificHeatRowChanging(this, new SpecificHeatRowChangeEvent(((SpecificHeatRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SpecificHeatRowDeleted != null)) {
                    this.SpecificHeatRowDeleted(this, new SpecificHeatRowChangeEvent(((SpecificHeatRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SpecificHeatRowDeleting != null)) {
                    this.SpecificHeatRowDeleting(this, new SpecificHeatRowChangeEvent(((SpecificHeatRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WindowTypeDataTable : global::System.Data.TypedTableBase<WindowTypeRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnWindowType_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeDataTable() {
                this.TableName = "WindowType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WindowTypeDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected WindowTypeDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WindowType_IdColumn {
                get {
                    return this.columnWindowType_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow this[int index] {
                get {
                    return ((WindowTypeRow)(this.Rows[index]));
                }
            }

            public event WindowTypeRowChangeEventHandler WindowTypeRowChanging;

            public event WindowTypeRowChangeEventHandler WindowTypeRowChanged;

            public event WindowTypeRowChangeEventHandler WindowTypeRowDeleting;

            public event WindowTypeRowChangeEventHandler WindowTypeRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WindowTypeDataTable cln = ((WindowTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WindowTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnid = base.Columns["id"];
                this.columnWindowType_Id = base.Columns["WindowType_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnWindowType_Id = new global::System.Data.DataColumn("WindowType_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWindowType_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWindowType_Id}, true));
                this.columnid.Namespace = "";
                this.columnWindowType_Id.AutoIncrement = true;
                this.columnWindowType_Id.AllowDBNull = false;
                this.columnWindowType_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WindowTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WindowTypeRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.WindowTypeRowChanged != null)) {
                    this.WindowTypeRowChanged(this, new WindowTypeRowChangeEvent(((WindowTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.WindowTypeRowChanging != null)) {
                    this.WindowTypeRowChanging(this, new WindowTypeRowChangeEvent(((WindowTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.WindowTypeRowDeleted != null)) {
                    this.WindowTypeRowDeleted(this, new WindowTypeRowChangeEvent(((WindowTypeRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.WindowTypeRowDeleting != null)) {
                    this.WindowTypeRowDeleting(this, new WindowTypeRowChangeEvent(((WindowTypeRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class SolarHeatGainCoeffDataTable : global::System.Data.TypedTableBase<SolarHeatGainCoeffRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnsolarIncidentAngle;
            private global::System.Data.DataColumn columnSolarHeatGainCoeff_Text;
            private global::System.Data.DataColumn columnWindowType_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffDataTable() {
                this.TableName = "SolarHeatGainCoeff";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SolarHeatGainCoeffDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SolarHeatGainCoeffDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn solarIncidentAngleColumn {
                get {
                    return this.columnsolarIncidentAngle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SolarHeatGainCoeff_TextColumn {
                get {
                    return this.columnSolarHeatGainCoeff_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WindowType_IdColumn {
                get {
                    return this.columnWindowType_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffRow this[int index] {
                get {
                    return ((SolarHeatGainCoeffRow)(this.Rows[index]));
                }
            }

            public event SolarHeatGainCoeffRowChangeEventHandler SolarHeatGainCoeffRowChanging;

            public event SolarHeatGainCoeffRowChangeEventHandler SolarHeatGainCoeffRowChanged;

            public event SolarHeatGainCoeffRowChangeEventHandler SolarHeatGainCoeffRowDeleting;

            public event SolarHeatGainCoeffRowChangeEventHandler SolarHeatGainCoeffRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SolarHeatGainCoeffDataTable cln = ((SolarHeatGainCoeffDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SolarHeatGainCoeffDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnsolarIncidentAngle = base.Columns["solarIncidentAngle"];
                this.columnSolarHeatGainCoeff_Text = base.Columns["SolarHeatGainCoeff_Text"];
                this.columnWindowType_Id = base.Columns["WindowType_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnsolarIncidentAngle = new global::System.Data.DataColumn("solarIncidentAngle", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnsolarIncidentAngle);
                this.columnSolarHeatGainCoeff_Text = new global::System.Data.DataColumn("SolarHeatGainCoeff_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnSolarHeatGainCoeff_Text);
                this.columnWindowType_Id = new global::System.Data.DataColumn("WindowType_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWindowType_Id);
                this.columnunit.Namespace = "";
                this.columnsolarIncidentAngle.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SolarHeatGainCoeffRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SolarHeatGainCoeffRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SolarHeatGainCoeffRowChanged != null)) {
                    this.SolarHeatGainCoeffRowChanged(this, new SolarHeatGainCoeffRowChangeEvent(((SolarHeatGainCoeffRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SolarHeatGainCoeffRowChanging != null)) {
                    this.SolarHeatGainCoeffRowChanging(this, new SolarHeatGainCoeffRowChangeEvent(((SolarHeatGainCoeffRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SolarHeatGainCoeffRowDeleted != null)) {
                    this.SolarHeatGainCoeffRowDeleted(this, new SolarHeatGainCoeffRowChangeEvent(((SolarHeatGainCoeffRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SolarHeatGainCoeffRowDeleting != null)) {
                    this.SolarHeatGainCoeffRowDeleting(this, new SolarHeatGainCoeffRowChangeEvent(((SolarHeatGainCoeffRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class TransmittanceDataTable : global::System.Data.TypedTableBase<TransmittanceRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columntype;
            private global::System.Data.DataColumn columnTransmittance_Text;
            private global::System.Data.DataColumn columnWindowType_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceDataTable() {
                this.TableName = "Transmittance";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransmittanceDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TransmittanceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Transmittance_TextColumn {
                get {
                    return this.columnTransmittance_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WindowType_IdColumn {
                get {
                    return this.columnWindowType_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceRow this[int index] {
                get {
                    return ((TransmittanceRow)(this.Rows[index]));
                }
            }

            public event TransmittanceRowChangeEventHandler TransmittanceRowChanging;

            public event TransmittanceRowChangeEventHandler TransmittanceRowChanged;

            public event TransmittanceRowChangeEventHandler TransmittanceRowDeleting;

            public event TransmittanceRowChangeEventHandler TransmittanceRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TransmittanceDataTable cln = ((TransmittanceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TransmittanceDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columntype = base.Columns["type"];
                this.columnTransmittance_Text = base.Columns["Transmittance_Text"];
                this.columnWindowType_Id = base.Columns["WindowType_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columntype);
                this.columnTransmittance_Text = new global::System.Data.DataColumn("Transmittance_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnTransmittance_Text);
                this.columnWindowType_Id = new global::System.Data.DataColumn("WindowType_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWindowType_Id);
                this.columnunit.Namespace = "";
                this.columntype.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TransmittanceRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TransmittanceRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TransmittanceRowChanged != null)) {
                    this.TransmittanceRowChanged(this, new TransmittanceRowChangeEvent(((TransmittanceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TransmittanceRowChanging != null)) {
                    this.TransmittanceRowChanging(this, new TransmittanceRowChangeEvent(((TransmittanceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TransmittanceRowDeleted != null)) {
                    this.TransmittanceRowDeleted(this, new TransmittanceRowChangeEvent(((TransmittanceRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TransmittanceRowDeleting != null)) {
                    this.TransmittanceRowDeleting(this, new TransmittanceRowChangeEvent(((TransmittanceRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ScheduleDataTable : global::System.Data.TypedTableBase<ScheduleRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntype;
            private global::System.Data.DataColumn columnSchedule_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleDataTable() {
                this.TableName = "Schedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Schedule_IdColumn {
                get {
                    return this.columnSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow this[int index] {
                get {
                    return ((ScheduleRow)(this.Rows[index]));
                }
            }

            public event ScheduleRowChangeEventHandler ScheduleRowChanging;

            public event ScheduleRowChangeEventHandler ScheduleRowChanged;

            public event ScheduleRowChangeEventHandler ScheduleRowDeleting;

            public event ScheduleRowChangeEventHandler ScheduleRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleDataTable cln = ((ScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columntype = base.Columns["type"];
                this.columnSchedule_Id = base.Columns["Schedule_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columntype);
                this.columnSchedule_Id = new global::System.Data.DataColumn("Schedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSchedule_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSchedule_Id}, true));
                this.columnid.Namespace = "";
                this.columntype.Namespace = "";
                this.columnSchedule_Id.AutoIncrement = true;
                this.columnSchedule_Id.AllowDBNull = false;
                this.columnSchedule_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ScheduleRowChanged != null)) {
                    this.ScheduleRowChanged(this, new ScheduleRowChangeEvent(((ScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ScheduleRowChanging != null)) {
                    this.ScheduleRowChanging(this, new ScheduleRowChangeEvent(((ScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ScheduleRowDeleted != null)) {
                    this.ScheduleRowDeleted(this, new ScheduleRowChangeEvent(((ScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ScheduleRowDeleting != null)) {
                    this.ScheduleRowDeleting(this, new ScheduleRowChangeEvent(((ScheduleRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class YearScheduleDataTable : global::System.Data.TypedTableBase<YearScheduleRow> {
            private global::System.Data.DataColumn columnBeginDate;
            private global::System.Data.DataColumn columnEndDate;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnYearSchedule_Id;
            private global::System.Data.DataColumn columnSchedule_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleDataTable() {
                this.TableName = "YearSchedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal YearScheduleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected YearScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BeginDateColumn {
                get {
                    return this.columnBeginDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDateColumn {
                get {
                    return this.columnEndDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YearSchedule_IdColumn {
                get {
                    return this.columnYearSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Schedule_IdColumn {
                get {
                    return this.columnSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow this[int index] {
                get {
                    return ((YearScheduleRow)(this.Rows[index]));
                }
            }

            public event YearScheduleRowChangeEventHandler YearScheduleRowChanging;

            public event YearScheduleRowChangeEventHandler YearScheduleRowChanged;

            public event YearScheduleRowChangeEventHandler YearScheduleRowDeleting;

            public event YearScheduleRowChangeEventHandler YearScheduleRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                YearScheduleDataTable cln = ((YearScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new YearScheduleDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBeginDate = base.Columns["BeginDate"];
                this.columnEndDate = base.Columns["EndDate"];
                this.columnid = base.Columns["id"];
                this.columnYearSchedule_Id = base.Columns["YearSchedule_Id"];
                this.columnSchedule_Id = base.Columns["Schedule_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBeginDate = new global::System.Data.DataColumn("BeginDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBeginDate);
                this.columnEndDate = new global::System.Data.DataColumn("EndDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDate);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnYearSchedule_Id = new global::System.Data.DataColumn("YearSchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnYearSchedule_Id);
                this.columnSchedule_Id = new global::System.Data.DataColumn("Schedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnSchedule_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnYearSchedule_Id}, true));
                this.columnid.Namespace = "";
                this.columnYearSchedule_Id.AutoIncrement = true;
                this.columnYearSchedule_Id.AllowDBNull = false;
                this.columnYearSchedule_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new YearScheduleRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(YearScheduleRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.YearScheduleRowChanged != null)) {
                    this.YearScheduleRowChanged(this, new YearScheduleRowChangeEvent(((YearScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.YearScheduleRowChanging != null)) {
                    this.YearScheduleRowChanging(this, new YearScheduleRowChangeEvent(((YearScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.YearScheduleRowDeleted != null)) {
                    this.YearScheduleRowDeleted(this, new YearScheduleRowChangeEvent(((YearScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.YearScheduleRowDeleting != null)) {
                    this.YearScheduleRowDeleting(this, new YearScheduleRowChangeEvent(((YearScheduleRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WeekScheduleIdDataTable : global::System.Data.TypedTableBase<WeekScheduleIdRow> {
            private global::System.Data.DataColumn columnweekScheduleIdRef;
            private global::System.Data.DataColumn columnYearSchedule_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdDataTable() {
                this.TableName = "WeekScheduleId";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleIdDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected WeekScheduleIdDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn weekScheduleIdRefColumn {
                get {
                    return this.columnweekScheduleIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn YearSchedule_IdColumn {
                get {
                    return this.columnYearSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdRow this[int index] {
                get {
                    return ((WeekScheduleIdRow)(this.Rows[index]));
                }
            }

            public event WeekScheduleIdRowChangeEventHandler WeekScheduleIdRowChanging;

            public event WeekScheduleIdRowChangeEventHandler WeekScheduleIdRowChanged;

            public event WeekScheduleIdRowChangeEventHandler WeekScheduleIdRowDeleting;

            public event WeekScheduleIdRowChangeEventHandler WeekScheduleIdRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WeekScheduleIdDataTable cln = ((WeekScheduleIdDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WeekScheduleIdDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnweekScheduleIdRef = base.Columns["weekScheduleIdRef"];
                this.columnYearSchedule_Id = base.Columns["YearSchedule_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnweekScheduleIdRef = new global::System.Data.DataColumn("weekScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnweekScheduleIdRef);
                this.columnYearSchedule_Id = new global::System.Data.DataColumn("YearSchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnYearSchedule_Id);
                this.columnweekScheduleIdRef.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WeekScheduleIdRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WeekScheduleIdRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.WeekScheduleIdRowChanged != null)) {
                    this.WeekScheduleIdRowChanged(this, new WeekScheduleIdRowChangeEvent(((WeekScheduleIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.WeekScheduleIdRowChanging != null)) {
                    this.WeekScheduleIdRowChanging(this, new WeekScheduleIdRowChangeEvent(((WeekScheduleIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.WeekScheduleIdRowDeleted != null)) {
                    this.WeekScheduleIdRowDeleted(this, new WeekScheduleIdRowChangeEvent(((WeekScheduleIdRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.WeekScheduleIdRowDeleting != null)) {
                    this.WeekScheduleIdRowDeleting(this, new WeekScheduleIdRowChangeEvent(((WeekScheduleIdRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WeekScheduleDataTable : global::System.Data.TypedTableBase<WeekScheduleRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntype;
            private global::System.Data.DataColumn columnWeekSchedule_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleDataTable() {
                this.TableName = "WeekSchedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WeekScheduleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected WeekScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeekSchedule_IdColumn {
                get {
                    return this.columnWeekSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRow this[int index] {
                get {
                    return ((WeekScheduleRow)(this.Rows[index]));
                }
            }

            public event WeekScheduleRowChangeEventHandler WeekScheduleRowChanging;

            public event WeekScheduleRowChangeEventHandler WeekScheduleRowChanged;

            public event WeekScheduleRowChangeEventHandler WeekScheduleRowDeleting;

            public event WeekScheduleRowChangeEventHandler WeekScheduleRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WeekScheduleDataTable cln = ((WeekScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WeekScheduleDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntype = base.Columns["type"];
                this.columnWeekSchedule_Id = base.Columns["WeekSchedule_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columntype);
                this.columnWeekSchedule_Id = new global::System.Data.DataColumn("WeekSchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWeekSchedule_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWeekSchedule_Id}, true));
                this.columnid.Namespace = "";
                this.columntype.Namespace = "";
                this.columnWeekSchedule_Id.AutoIncrement = true;
                this.columnWeekSchedule_Id.AllowDBNull = false;
                this.columnWeekSchedule_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WeekScheduleRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WeekScheduleRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.WeekScheduleRowChanged != null)) {
                    this.WeekScheduleRowChanged(this, new WeekScheduleRowChangeEvent(((WeekScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.WeekScheduleRowChanging != null)) {
                    this.WeekScheduleRowChanging(this, new WeekScheduleRowChangeEvent(((WeekScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.WeekScheduleRowDeleted != null)) {
                    this.WeekScheduleRowDeleted(this, new WeekScheduleRowChangeEvent(((WeekScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.WeekScheduleRowDeleting != null)) {
                    this.WeekScheduleRowDeleting(this, new WeekScheduleRowChangeEvent(((WeekScheduleRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DayDataTable : global::System.Data.TypedTableBase<DayRow> {
            private global::System.Data.DataColumn columndayType;
            private global::System.Data.DataColumn columndayScheduleIdRef;
            private global::System.Data.DataColumn columnWeekSchedule_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayDataTable() {
                this.TableName = "Day";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DayDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dayTypeColumn {
                get {
                    return this.columndayType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dayScheduleIdRefColumn {
                get {
                    return this.columndayScheduleIdRef;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WeekSchedule_IdColumn {
                get {
                    return this.columnWeekSchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayRow this[int index] {
                get {
                    return ((DayRow)(this.Rows[index]));
                }
            }

            public event DayRowChangeEventHandler DayRowChanging;

            public event DayRowChangeEventHandler DayRowChanged;

            public event DayRowChangeEventHandler DayRowDeleting;

            public event DayRowChangeEventHandler DayRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DayDataTable cln = ((DayDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DayDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columndayType = base.Columns["dayType"];
                this.columndayScheduleIdRef = base.Columns["dayScheduleIdRef"];
                this.columnWeekSchedule_Id = base.Columns["WeekSchedule_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columndayType = new global::System.Data.DataColumn("dayType", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columndayType);
                this.columndayScheduleIdRef = new global::System.Data.DataColumn("dayScheduleIdRef", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columndayScheduleIdRef);
                this.columnWeekSchedule_Id = new global::System.Data.DataColumn("WeekSchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnWeekSchedule_Id);
                this.columndayType.Namespace = "";
                this.columndayScheduleIdRef.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DayRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DayRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DayRowChanged != null)) {
                    this.DayRowChanged(this, new DayRowChangeEvent(((DayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DayRowChanging != null)) {
                    this.DayRowChanging(this, new DayRowChangeEvent(((DayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DayRowDeleted != null)) {
                    this.DayRowDeleted(this, new DayRowChangeEvent(((DayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DayRowDeleting != null)) {
                    this.DayRowDeleting(this, new DayRowChangeEvent(((DayRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DayScheduleDataTable : global::System.Data.TypedTableBase<DayScheduleRow> {
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columntype;
            private global::System.Data.DataColumn columnDaySchedule_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleDataTable() {
                this.TableName = "DaySchedule";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DayScheduleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DayScheduleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DaySchedule_IdColumn {
                get {
                    return this.columnDaySchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRow this[int index] {
                get {
                    return ((DayScheduleRow)(this.Rows[index]));
                }
            }

            public event DayScheduleRowChangeEventHandler DayScheduleRowChanging;

            public event DayScheduleRowChangeEventHandler DayScheduleRowChanged;

            public event DayScheduleRowChangeEventHandler DayScheduleRowDeleting;

            public event DayScheduleRowChangeEventHandler DayScheduleRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DayScheduleDataTable cln = ((DayScheduleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DayScheduleDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columntype = base.Columns["type"];
                this.columnDaySchedule_Id = base.Columns["DaySchedule_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columntype);
                this.columnDaySchedule_Id = new global::System.Data.DataColumn("DaySchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDaySchedule_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDaySchedule_Id}, true));
                this.columnid.Namespace = "";
                this.columntype.Namespace = "";
                this.columnDaySchedule_Id.AutoIncrement = true;
                this.columnDaySchedule_Id.AllowDBNull = false;
                this.columnDaySchedule_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DayScheduleRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DayScheduleRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DayScheduleRowChanged != null)) {
                    this.DayScheduleRowChanged(this, new DayScheduleRowChangeEvent(((DayScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DayScheduleRowChanging != null)) {
                    this.DayScheduleRowChanging(this, new DayScheduleRowChangeEvent(((DayScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DayScheduleRowDeleted != null)) {
                    this.DayScheduleRowDeleted(this, new DayScheduleRowChangeEvent(((DayScheduleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DayScheduleRowDeleting != null)) {
                    this.DayScheduleRowDeleting(this, new DayScheduleRowChangeEvent(((DayScheduleRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ScheduleValueDataTable : global::System.Data.TypedTableBase<ScheduleValueRow> {
            private global::System.Data.DataColumn columnScheduleValue_Text;
            private global::System.Data.DataColumn columnDaySchedule_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueDataTable() {
                this.TableName = "ScheduleValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ScheduleValueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ScheduleValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScheduleValue_TextColumn {
                get {
                    return this.columnScheduleValue_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DaySchedule_IdColumn {
                get {
                    return this.columnDaySchedule_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueRow this[int index] {
                get {
                    return ((ScheduleValueRow)(this.Rows[index]));
                }
            }

            public event ScheduleValueRowChangeEventHandler ScheduleValueRowChanging;

            public event ScheduleValueRowChangeEventHandler ScheduleValueRowChanged;

            public event ScheduleValueRowChangeEventHandler ScheduleValueRowDeleting;

            public event ScheduleValueRowChangeEventHandler ScheduleValueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ScheduleValueDataTable cln = ((ScheduleValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ScheduleValueDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnScheduleValue_Text = base.Columns["ScheduleValue_Text"];
                this.columnDaySchedule_Id = base.Columns["DaySchedule_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnScheduleValue_Text = new global::System.Data.DataColumn("ScheduleValue_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnScheduleValue_Text);
                this.columnDaySchedule_Id = new global::System.Data.DataColumn("DaySchedule_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDaySchedule_Id);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ScheduleValueRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ScheduleValueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ScheduleValueRowChanged != null)) {
                    this.ScheduleValueRowChanged(this, new ScheduleValueRowChangeEvent(((ScheduleValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ScheduleValueRowChanging != null)) {
                    this.ScheduleValueRowChanging(this, new ScheduleValueRowChangeEvent(((ScheduleValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ScheduleValueRowDeleted != null)) {
                    this.ScheduleValueRowDeleted(this, new ScheduleValueRowChangeEvent(((ScheduleValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ScheduleValueRowDeleting != null)) {
                    this.ScheduleValueRowDeleting(this, new ScheduleValueRowChangeEvent(((ScheduleValueRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ZoneDataTable : global::System.Data.TypedTableBase<ZoneRow> {
            private global::System.Data.DataColumn columnName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnCADObjectId;
            private global::System.Data.DataColumn columnTypeCode;
            private global::System.Data.DataColumn columnZone_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneDataTable() {
                this.TableName = "Zone";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ZoneDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ZoneDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADObjectIdColumn {
                get {
                    return this.columnCADObjectId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeCodeColumn {
                get {
                    return this.columnTypeCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Zone_IdColumn {
                get {
                    return this.columnZone_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow this[int index] {
                get {
                    return ((ZoneRow)(this.Rows[index]));
                }
            }

            public event ZoneRowChangeEventHandler ZoneRowChanging;

            public event ZoneRowChangeEventHandler ZoneRowChanged;

            public event ZoneRowChangeEventHandler ZoneRowDeleting;

            public event ZoneRowChangeEventHandler ZoneRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ZoneDataTable cln = ((ZoneDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ZoneDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnid = base.Columns["id"];
                this.columnCADObjectId = base.Columns["CADObjectId"];
                this.columnTypeCode = base.Columns["TypeCode"];
                this.columnZone_Id = base.Columns["Zone_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnCADObjectId = new global::System.Data.DataColumn("CADObjectId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADObjectId);
                this.columnTypeCode = new global::System.Data.DataColumn("TypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeCode);
                this.columnZone_Id = new global::System.Data.DataColumn("Zone_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnZone_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnZone_Id}, true));
                this.columnid.Namespace = "";
                this.columnZone_Id.AutoIncrement = true;
                this.columnZone_Id.AllowDBNull = false;
                this.columnZone_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ZoneRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ZoneRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ZoneRowChanged != null)) {
                    this.ZoneRowChanged(this, new ZoneRowChangeEvent(((ZoneRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ZoneRowChanging != null)) {
                    this.ZoneRowChanging(this, new ZoneRowChangeEvent(((ZoneRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ZoneRowDeleted != null)) {
                    this.ZoneRowDeleted(this, new ZoneRowChangeEvent(((ZoneRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ZoneRowDeleting != null)) {
                    this.ZoneRowDeleting(this, new ZoneRowChangeEvent(((ZoneRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DesignHeatTDataTable : global::System.Data.TypedTableBase<DesignHeatTRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnDesignHeatT_Text;
            private global::System.Data.DataColumn columnZone_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTDataTable() {
                this.TableName = "DesignHeatT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignHeatTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DesignHeatTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DesignHeatT_TextColumn {
                get {
                    return this.columnDesignHeatT_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Zone_IdColumn {
                get {
                    return this.columnZone_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTRow this[int index] {
                get {
                    return ((DesignHeatTRow)(this.Rows[index]));
                }
            }

            public event DesignHeatTRowChangeEventHandler DesignHeatTRowChanging;

            public event DesignHeatTRowChangeEventHandler DesignHeatTRowChanged;

            public event DesignHeatTRowChangeEventHandler DesignHeatTRowDeleting;

            public event DesignHeatTRowChangeEventHandler DesignHeatTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DesignHeatTDataTable cln = ((DesignHeatTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DesignHeatTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnDesignHeatT_Text = base.Columns["DesignHeatT_Text"];
                this.columnZone_Id = base.Columns["Zone_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnDesignHeatT_Text = new global::System.Data.DataColumn("DesignHeatT_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnDesignHeatT_Text);
                this.columnZone_Id = new global::System.Data.DataColumn("Zone_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnZone_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DesignHeatTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DesignHeatTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DesignHeatTRowChanged != null)) {
                    this.DesignHeatTRowChanged(this, new DesignHeatTRowChangeEvent(((DesignHeatTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DesignHeatTRowChanging != null)) {
                    this.DesignHeatTRowChanging(this, new DesignHeatTRowChangeEvent(((DesignHeatTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DesignHeatTRowDeleted != null)) {
                    this.DesignHeatTRowDeleted(this, new DesignHeatTRowChangeEvent(((DesignHeatTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DesignHeatTRowDeleting != null)) {
                    this.DesignHeatTRowDeleting(this, new DesignHeatTRowChangeEvent(((DesignHeatTRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DesignCoolTDataTable : global::System.Data.TypedTableBase<DesignCoolTRow> {
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnDesignCoolT_Text;
            private global::System.Data.DataColumn columnZone_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTDataTable() {
                this.TableName = "DesignCoolT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DesignCoolTDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DesignCoolTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DesignCoolT_TextColumn {
                get {
                    return this.columnDesignCoolT_Text;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Zone_IdColumn {
                get {
                    return this.columnZone_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTRow this[int index] {
                get {
                    return ((DesignCoolTRow)(this.Rows[index]));
                }
            }

            public event DesignCoolTRowChangeEventHandler DesignCoolTRowChanging;

            public event DesignCoolTRowChangeEventHandler DesignCoolTRowChanged;

            public event DesignCoolTRowChangeEventHandler DesignCoolTRowDeleting;

            public event DesignCoolTRowChangeEventHandler DesignCoolTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DesignCoolTDataTable cln = ((DesignCoolTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DesignCoolTDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnunit = base.Columns["unit"];
                this.columnDesignCoolT_Text = base.Columns["DesignCoolT_Text"];
                this.columnZone_Id = base.Columns["Zone_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnunit);
                this.columnDesignCoolT_Text = new global::System.Data.DataColumn("DesignCoolT_Text", typeof(string), null, global::System.Data.MappingType.SimpleContent);
                base.Columns.Add(this.columnDesignCoolT_Text);
                this.columnZone_Id = new global::System.Data.DataColumn("Zone_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnZone_Id);
                this.columnunit.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DesignCoolTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DesignCoolTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DesignCoolTRowChanged != null)) {
                    this.DesignCoolTRowChanged(this, new DesignCoolTRowChangeEvent(((DesignCoolTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DesignCoolTRowChanging != null)) {
                    this.DesignCoolTRowChanging(this, new DesignCoolTRowChangeEvent(((DesignCoolTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DesignCoolTRowDeleted != null)) {
                    this.DesignCoolTRowDeleted(this, new DesignCoolTRowChangeEvent(((DesignCoolTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DesignCoolTRowDeleting != null)) {
                    this.DesignCoolTRowDeleting(this, new DesignCoolTRowChangeEvent(((DesignCoolTRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class DocumentHistoryDataTable : global::System.Data.TypedTableBase<DocumentHistoryRow> {
            private global::System.Data.DataColumn columnDocumentHistory_Id;
            private global::System.Data.DataColumn columngbXML_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryDataTable() {
                this.TableName = "DocumentHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DocumentHistoryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected DocumentHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentHistory_IdColumn {
                get {
                    return this.columnDocumentHistory_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn gbXML_IdColumn {
                get {
                    return this.columngbXML_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow this[int index] {
                get {
                    return ((DocumentHistoryRow)(this.Rows[index]));
                }
            }

            public event DocumentHistoryRowChangeEventHandler DocumentHistoryRowChanging;

            public event DocumentHistoryRowChangeEventHandler DocumentHistoryRowChanged;

            public event DocumentHistoryRowChangeEventHandler DocumentHistoryRowDeleting;

            public event DocumentHistoryRowChangeEventHandler DocumentHistoryRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                DocumentHistoryDataTable cln = ((DocumentHistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new DocumentHistoryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDocumentHistory_Id = base.Columns["DocumentHistory_Id"];
                this.columngbXML_Id = base.Columns["gbXML_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDocumentHistory_Id = new global::System.Data.DataColumn("DocumentHistory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDocumentHistory_Id);
                this.columngbXML_Id = new global::System.Data.DataColumn("gbXML_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columngbXML_Id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDocumentHistory_Id}, true));
                this.columnDocumentHistory_Id.AutoIncrement = true;
                this.columnDocumentHistory_Id.AllowDBNull = false;
                this.columnDocumentHistory_Id.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DocumentHistoryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(DocumentHistoryRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DocumentHistoryRowChanged != null)) {
                    this.DocumentHistoryRowChanged(this, new DocumentHistoryRowChangeEvent(((DocumentHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DocumentHistoryRowChanging != null)) {
                    this.DocumentHistoryRowChanging(this, new DocumentHistoryRowChangeEvent(((DocumentHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DocumentHistoryRowDeleted != null)) {
                    this.DocumentHistoryRowDeleted(this, new DocumentHistoryRowChangeEvent(((DocumentHistoryRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DocumentHistoryRowDeleting != null)) {
                    this.DocumentHistoryRowDeleting(this, new DocumentHistoryRowChangeEvent(((DocumentHistoryRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProgramInfoDataTable : global::System.Data.TypedTableBase<ProgramInfoRow> {
            private global::System.Data.DataColumn columnCompanyName;
            private global::System.Data.DataColumn columnProductName;
            private global::System.Data.DataColumn columnVersion;
            private global::System.Data.DataColumn columnPlatform;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnDocumentHistory_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoDataTable() {
                this.TableName = "ProgramInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProgramInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProgramInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlatformColumn {
                get {
                    return this.columnPlatform;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentHistory_IdColumn {
                get {
                    return this.columnDocumentHistory_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoRow this[int index] {
                get {
                    return ((ProgramInfoRow)(this.Rows[index]));
                }
            }

            public event ProgramInfoRowChangeEventHandler ProgramInfoRowChanging;

            public event ProgramInfoRowChangeEventHandler ProgramInfoRowChanged;

            public event ProgramInfoRowChangeEventHandler ProgramInfoRowDeleting;

            public event ProgramInfoRowChangeEventHandler ProgramInfoRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProgramInfoDataTable cln = ((ProgramInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProgramInfoDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnVersion = base.Columns["Version"];
                this.columnPlatform = base.Columns["Platform"];
                this.columnid = base.Columns["id"];
                this.columnDocumentHistory_Id = base.Columns["DocumentHistory_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnPlatform = new global::System.Data.DataColumn("Platform", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlatform);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnDocumentHistory_Id = new global::System.Data.DataColumn("DocumentHistory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDocumentHistory_Id);
                this.columnid.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProgramInfoRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProgramInfoRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProgramInfoRowChanged != null)) {
                    this.ProgramInfoRowChanged(this, new ProgramInfoRowChangeEvent(((ProgramInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProgramInfoRowChanging != null)) {
                    this.ProgramInfoRowChanging(this, new ProgramInfoRowChangeEvent(((ProgramInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProgramInfoRowDeleted != null)) {
                    this.ProgramInfoRowDeleted(this, new ProgramInfoRowChangeEvent(((ProgramInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProgramInfoRowDeleting != null)) {
                    this.ProgramInfoRowDeleting(this, new ProgramInfoRowChangeEvent(((ProgramInfoRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class PersonInfoDataTable : global::System.Data.TypedTableBase<PersonInfoRow> {
            private global::System.Data.DataColumn columnLastName;
            private global::System.Data.DataColumn columnid;
            private global::System.Data.DataColumn columnDocumentHistory_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoDataTable() {
                this.TableName = "PersonInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PersonInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PersonInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentHistory_IdColumn {
                get {
                    return this.columnDocumentHistory_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoRow this[int index] {
                get {
                    return ((PersonInfoRow)(this.Rows[index]));
                }
            }

            public event PersonInfoRowChangeEventHandler PersonInfoRowChanging;

            public event PersonInfoRowChangeEventHandler PersonInfoRowChanged;

            public event PersonInfoRowChangeEventHandler PersonInfoRowDeleting;

            public event PersonInfoRowChangeEventHandler PersonInfoRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PersonInfoDataTable cln = ((PersonInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PersonInfoDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLastName = base.Columns["LastName"];
                this.columnid = base.Columns["id"];
                this.columnDocumentHistory_Id = base.Columns["DocumentHistory_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnid = new global::System.Data.DataColumn("id", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnid);
                this.columnDocumentHistory_Id = new global::System.Data.DataColumn("DocumentHistory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDocumentHistory_Id);
                this.columnid.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PersonInfoRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PersonInfoRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.PersonInfoRowChanged != null)) {
                    this.PersonInfoRowChanged(this, new PersonInfoRowChangeEvent(((PersonInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.PersonInfoRowChanging != null)) {
                    this.PersonInfoRowChanging(this, new PersonInfoRowChangeEvent(((PersonInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.PersonInfoRowDeleted != null)) {
                    this.PersonInfoRowDeleted(this, new PersonInfoRowChangeEvent(((PersonInfoRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.PersonInfoRowDeleting != null)) {
                    this.PersonInfoRowDeleting(this, new PersonInfoRowChangeEvent(((PersonInfoRow)(e.Row)), e.Action));
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class CreatedByDataTable : global::System.Data.TypedTableBase<CreatedByRow> {
            private global::System.Data.DataColumn columnCADModelId;
            private global::System.Data.DataColumn columnpersonId;
            private global::System.Data.DataColumn columnprogramId;
            private global::System.Data.DataColumn columndate;
            private global::System.Data.DataColumn columnDocumentHistory_Id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByDataTable() {
                this.TableName = "CreatedBy";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CreatedByDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CreatedByDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CADModelIdColumn {
                get {
                    return this.columnCADModelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn personIdColumn {
                get {
                    return this.columnpersonId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn programIdColumn {
                get {
                    return this.columnprogramId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dateColumn {
                get {
                    return this.columndate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocumentHistory_IdColumn {
                get {
                    return this.columnDocumentHistory_Id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByRow this[int index] {
                get {
                    return ((CreatedByRow)(this.Rows[index]));
                }
            }

            public event CreatedByRowChangeEventHandler CreatedByRowChanging;

            public event CreatedByRowChangeEventHandler CreatedByRowChanged;

            public event CreatedByRowChangeEventHandler CreatedByRowDeleting;

            public event CreatedByRowChangeEventHandler CreatedByRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CreatedByDataTable cln = ((CreatedByDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CreatedByDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCADModelId = base.Columns["CADModelId"];
                this.columnpersonId = base.Columns["personId"];
                this.columnprogramId = base.Columns["programId"];
                this.columndate = base.Columns["date"];
                this.columnDocumentHistory_Id = base.Columns["DocumentHistory_Id"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCADModelId = new global::System.Data.DataColumn("CADModelId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCADModelId);
                this.columnpersonId = new global::System.Data.DataColumn("personId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnpersonId);
                this.columnprogramId = new global::System.Data.DataColumn("programId", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columnprogramId);
                this.columndate = new global::System.Data.DataColumn("date", typeof(string), null, global::System.Data.MappingType.Attribute);
                base.Columns.Add(this.columndate);
                this.columnDocumentHistory_Id = new global::System.Data.DataColumn("DocumentHistory_Id", typeof(int), null, global::System.Data.MappingType.Hidden);
                base.Columns.Add(this.columnDocumentHistory_Id);
                this.columnpersonId.Namespace = "";
                this.columnprogramId.Namespace = "";
                this.columndate.Namespace = "";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreatedByRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CreatedByRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CreatedByRowChanged != null)) {
                    this.CreatedByRowChanged(this, new CreatedByRowChangeEvent(((CreatedByRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CreatedByRowChanging != null)) {
                    this.CreatedByRowChanging(this, new CreatedByRowChangeEvent(((CreatedByRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CreatedByRowDeleted != null)) {
                    this.CreatedByRowDeleted(this, new CreatedByRowChangeEvent(((CreatedByRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CreatedByRowDeleting != null)) {
                    this.CreatedByRowDeleting(this, new CreatedByRowChangeEvent(((CreatedByRow)(e.Row)), e.Action));
                }
            }
        }
        public partial class PlanarGeometryRow : global::System.Data.DataRow {

            private PlanarGeometryDataTable tablePlanarGeometry;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PlanarGeometryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePlanarGeometry = ((PlanarGeometryDataTable)(this.Table));
            }
        }
        public partial class CoordinateRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoordinate_textNull() {
                return this.IsNull(this.tableCoordinate.Coordinate_textColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoordinate_textNull() {
                this[this.tableCoordinate.Coordinate_textColumn] = global::System.Convert.DBNull;
            }
        }
        public partial class _U_valueRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Set_U_value_TextNull() {
                this[this.table_U_value._U_value_TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConstruction_IdNull() {
                return this.IsNull(this.table_U_value.Construction_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConstruction_IdNull() {
                this[this.table_U_value.Construction_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWindowType_IdNull() {
                return this.IsNull(this.table_U_value.WindowType_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWindowType_IdNull() {
                this[this.table_U_value.WindowType_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SpaceBoundaryRow : global::System.Data.DataRow {

            private SpaceBoundaryDataTable tableSpaceBoundary;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SpaceBoundaryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSpaceBoundary = ((SpaceBoundaryDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string isSecondLevelBoundary {
                get {
                    try {
                        return ((string)(this[this.tableSpaceBoundary.isSecondLevelBoundaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'isSecondLevelBoundary\' in table \'SpaceBoundary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpaceBoundary.isSecondLevelBoundaryColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string surfaceIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSpaceBoundary.surfaceIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'surfaceIdRef\' in table \'SpaceBoundary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpaceBoundary.surfaceIdRefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SpaceBoundary_Id {
                get {
                    return ((int)(this[this.tableSpaceBoundary.SpaceBoundary_IdColumn]));
                }
                set {
                    this[this.tableSpaceBoundary.SpaceBoundary_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tableSpaceBoundary.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'SpaceBoundary\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSpaceBoundary.Space_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_SpaceBoundary"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_SpaceBoundary"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsisSecondLevelBoundaryNull() {
                return this.IsNull(this.tableSpaceBoundary.isSecondLevelBoundaryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetisSecondLevelBoundaryNull() {
                this[this.tableSpaceBoundary.isSecondLevelBoundaryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssurfaceIdRefNull() {
                return this.IsNull(this.tableSpaceBoundary.surfaceIdRefColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsurfaceIdRefNull() {
                this[this.tableSpaceBoundary.surfaceIdRefColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tableSpaceBoundary.Space_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tableSpaceBoundary.Space_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                if ((this.Table.ChildRelations["SpaceBoundary_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    return ((PlanarGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["SpaceBoundary_PlanarGeometry"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class gbXMLRow : global::System.Data.DataRow {

            private gbXMLDataTable tablegbXML;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal gbXMLRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablegbXML = ((gbXMLDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string temperatureUnit {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.temperatureUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'temperatureUnit\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.temperatureUnitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string lengthUnit {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.lengthUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lengthUnit\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.lengthUnitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string areaUnit {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.areaUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'areaUnit\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.areaUnitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string volumeUnit {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.volumeUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'volumeUnit\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.volumeUnitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string useSIUnitsForResults {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.useSIUnitsForResultsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'useSIUnitsForResults\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.useSIUnitsForResultsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string version {
                get {
                    try {
                        return ((string)(this[this.tablegbXML.versionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'version\' in table \'gbXML\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablegbXML.versionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    return ((int)(this[this.tablegbXML.gbXML_IdColumn]));
                }
                set {
                    this[this.tablegbXML.gbXML_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstemperatureUnitNull() {
                return this.IsNull(this.tablegbXML.temperatureUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettemperatureUnitNull() {
                this[this.tablegbXML.temperatureUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IslengthUnitNull() {
                return this.IsNull(this.tablegbXML.lengthUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetlengthUnitNull() {
                this[this.tablegbXML.lengthUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsareaUnitNull() {
                return this.IsNull(this.tablegbXML.areaUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetareaUnitNull() {
                this[this.tablegbXML.areaUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsvolumeUnitNull() {
                return this.IsNull(this.tablegbXML.volumeUnitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetvolumeUnitNull() {
                this[this.tablegbXML.volumeUnitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuseSIUnitsForResultsNull() {
                return this.IsNull(this.tablegbXML.useSIUnitsForResultsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuseSIUnitsForResultsNull() {
                this[this.tablegbXML.useSIUnitsForResultsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsversionNull() {
                return this.IsNull(this.tablegbXML.versionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetversionNull() {
                this[this.tablegbXML.versionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow[] GetCampusRows() {
                if ((this.Table.ChildRelations["gbXML_Campus"] == null)) {
                    return new CampusRow[0];
                }
                else {
                    return ((CampusRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Campus"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow[] GetLightingSystemRows() {
                if ((this.Table.ChildRelations["gbXML_LightingSystem"] == null)) {
                    return new LightingSystemRow[0];
                }
                else {
                    return ((LightingSystemRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_LightingSystem"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow[] GetConstructionRows() {
                if ((this.Table.ChildRelations["gbXML_Construction"] == null)) {
                    return new ConstructionRow[0];
                }
                else {
                    return ((ConstructionRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Construction"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRow[] GetLayerRows() {
                if ((this.Table.ChildRelations["gbXML_Layer"] == null)) {
                    return new LayerRow[0];
                }
                else {
                    return ((LayerRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Layer"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow[] GetMaterialRows() {
                if ((this.Table.ChildRelations["gbXML_Material"] == null)) {
                    return new MaterialRow[0];
                }
                else {
                    return ((MaterialRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Material"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow[] GetWindowTypeRows() {
                if ((this.Table.ChildRelations["gbXML_WindowType"] == null)) {
                    return new WindowTypeRow[0];
                }
                else {
                    return ((WindowTypeRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_WindowType"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow[] GetScheduleRows() {
                if ((this.Table.ChildRelations["gbXML_Schedule"] == null)) {
                    return new ScheduleRow[0];
                }
                else {
                    return ((ScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Schedule"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRow[] GetWeekScheduleRows() {
                if ((this.Table.ChildRelations["gbXML_WeekSchedule"] == null)) {
                    return new WeekScheduleRow[0];
                }
                else {
                    return ((WeekScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_WeekSchedule"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRow[] GetDayScheduleRows() {
                if ((this.Table.ChildRelations["gbXML_DaySchedule"] == null)) {
                    return new DayScheduleRow[0];
                }
                else {
                    return ((DayScheduleRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_DaySchedule"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow[] GetZoneRows() {
                if ((this.Table.ChildRelations["gbXML_Zone"] == null)) {
                    return new ZoneRow[0];
                }
                else {
                    return ((ZoneRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_Zone"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow[] GetDocumentHistoryRows() {
                if ((this.Table.ChildRelations["gbXML_DocumentHistory"] == null)) {
                    return new DocumentHistoryRow[0];
                }
                else {
                    return ((DocumentHistoryRow[])(base.GetChildRows(this.Table.ChildRelations["gbXML_DocumentHistory"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CampusRow : global::System.Data.DataRow {

            private CampusDataTable tableCampus;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CampusRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCampus = ((CampusDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableCampus.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Campus\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCampus.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableCampus.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Campus\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCampus.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Campus_Id {
                get {
                    return ((int)(this[this.tableCampus.Campus_IdColumn]));
                }
                set {
                    this[this.tableCampus.Campus_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int gbXML_Id {
                get {
                    try {
                        return ((int)(this[this.tableCampus.gbXML_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'gbXML_Id\' in table \'Campus\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCampus.gbXML_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow gbXMLRow {
                get {
                    return ((gbXMLRow)(this.GetParentRow(this.Table.ParentRelations["gbXML_Campus"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["gbXML_Campus"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableCampus.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableCampus.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableCampus.idColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableCampus.idColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsgbXML_IdNull() {
                return this.IsNull(this.tableCampus.gbXML_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetgbXML_IdNull() {
                this[this.tableCampus.gbXML_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow[] GetLocationRows() {
                if ((this.Table.ChildRelations["Campus_Location"] == null)) {
                    return new LocationRow[0];
                }
                else {
                    return ((LocationRow[])(base.GetChildRows(this.Table.ChildRelations["Campus_Location"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow[] GetBuildingRows() {
                if ((this.Table.ChildRelations["Campus_Building"] == null)) {
                    return new BuildingRow[0];
                }
                else {
                    return ((BuildingRow[])(base.GetChildRows(this.Table.ChildRelations["Campus_Building"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow[] GetSurfaceRows() {
                if ((this.Table.ChildRelations["Campus_Surface"] == null)) {
                    return new SurfaceRow[0];
                }
                else {
                    return ((SurfaceRow[])(base.GetChildRows(this.Table.ChildRelations["Campus_Surface"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LocationRow : global::System.Data.DataRow {

            private LocationDataTable tableLocation;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LocationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLocation = ((LocationDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableLocation.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Latitude {
                get {
                    try {
                        return ((string)(this[this.tableLocation.LatitudeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Latitude\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.LatitudeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Longitude {
                get {
                    try {
                        return ((string)(this[this.tableLocation.LongitudeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Longitude\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.LongitudeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Elevation {
                get {
                    try {
                        return ((string)(this[this.tableLocation.ElevationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Elevation\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.ElevationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADModelAzimuth {
                get {
                    try {
                        return ((string)(this[this.tableLocation.CADModelAzimuthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADModelAzimuth\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.CADModelAzimuthColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZipcodeOrPostalCode {
                get {
                    try {
                        return ((string)(this[this.tableLocation.ZipcodeOrPostalCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZipcodeOrPostalCode\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.ZipcodeOrPostalCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Campus_Id {
                get {
                    try {
                        return ((int)(this[this.tableLocation.Campus_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Campus_Id\' in table \'Location\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLocation.Campus_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow CampusRow {
                get {
                    return ((CampusRow)(this.GetParentRow(this.Table.ParentRelations["Campus_Location"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Campus_Location"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableLocation.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableLocation.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLatitudeNull() {
                return this.IsNull(this.tableLocation.LatitudeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLatitudeNull() {
                this[this.tableLocation.LatitudeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLongitudeNull() {
                return this.IsNull(this.tableLocation.LongitudeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLongitudeNull() {
                this[this.tableLocation.LongitudeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsElevationNull() {
                return this.IsNull(this.tableLocation.ElevationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetElevationNull() {
                this[this.tableLocation.ElevationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADModelAzimuthNull() {
                return this.IsNull(this.tableLocation.CADModelAzimuthColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADModelAzimuthNull() {
                this[this.tableLocation.CADModelAzimuthColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZipcodeOrPostalCodeNull() {
                return this.IsNull(this.tableLocation.ZipcodeOrPostalCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZipcodeOrPostalCodeNull() {
                this[this.tableLocation.ZipcodeOrPostalCodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCampus_IdNull() {
                return this.IsNull(this.tableLocation.Campus_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCampus_IdNull() {
                this[this.tableLocation.Campus_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BuildingRow : global::System.Data.DataRow {

            private BuildingDataTable tableBuilding;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BuildingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBuilding = ((BuildingDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableBuilding.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Building\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuilding.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string buildingType {
                get {
                    try {
                        return ((string)(this[this.tableBuilding.buildingTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'buildingType\' in table \'Building\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuilding.buildingTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Area {
                get {
                    try {
                        return ((decimal)(this[this.tableBuilding.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'Building\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuilding.AreaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Building_Id {
                get {
                    return ((int)(this[this.tableBuilding.Building_IdColumn]));
                }
                set {
                    this[this.tableBuilding.Building_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Campus_Id {
                get {
                    try {
                        return ((int)(this[this.tableBuilding.Campus_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Campus_Id\' in table \'Building\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuilding.Campus_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow CampusRow {
                get {
                    return ((CampusRow)(this.GetParentRow(this.Table.ParentRelations["Campus_Building"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Campus_Building"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableBuilding.idColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableBuilding.idColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbuildingTypeNull() {
                return this.IsNull(this.tableBuilding.buildingTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbuildingTypeNull() {
                this[this.tableBuilding.buildingTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tableBuilding.AreaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tableBuilding.AreaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCampus_IdNull() {
                return this.IsNull(this.tableBuilding.Campus_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCampus_IdNull() {
                this[this.tableBuilding.Campus_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfiltrationFlowRow[] GetInfiltrationFlowRows() {
                if ((this.Table.ChildRelations["Building_InfiltrationFlow"] == null)) {
                    return new InfiltrationFlowRow[0];
                }
                else {
                    return ((InfiltrationFlowRow[])(base.GetChildRows(this.Table.ChildRelations["Building_InfiltrationFlow"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRow[] GetBuildingStoreyRows() {
                if ((this.Table.ChildRelations["Building_BuildingStorey"] == null)) {
                    return new BuildingStoreyRow[0];
                }
                else {
                    return ((BuildingStoreyRow[])(base.GetChildRows(this.Table.ChildRelations["Building_BuildingStorey"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow[] GetSpaceRows() {
                if ((this.Table.ChildRelations["Building_Space"] == null)) {
                    return new SpaceRow[0];
                }
                else {
                    return ((SpaceRow[])(base.GetChildRows(this.Table.ChildRelations["Building_Space"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InfiltrationFlowRow : global::System.Data.DataRow {

            private InfiltrationFlowDataTable tableInfiltrationFlow;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal InfiltrationFlowRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInfiltrationFlow = ((InfiltrationFlowDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableInfiltrationFlow.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'InfiltrationFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfiltrationFlow.unitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InfiltrationFlow_Text {
                get {
                    try {
                        return ((string)(this[this.tableInfiltrationFlow.InfiltrationFlow_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InfiltrationFlow_Text\' in table \'InfiltrationFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfiltrationFlow.InfiltrationFlow_TextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Building_Id {
                get {
                    try {
                        return ((int)(this[this.tableInfiltrationFlow.Building_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Building_Id\' in table \'InfiltrationFlow\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableInfiltrationFlow.Building_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow BuildingRow {
                get {
                    return ((BuildingRow)(this.GetParentRow(this.Table.ParentRelations["Building_InfiltrationFlow"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Building_InfiltrationFlow"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableInfiltrationFlow.unitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableInfiltrationFlow.unitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInfiltrationFlow_TextNull() {
                return this.IsNull(this.tableInfiltrationFlow.InfiltrationFlow_TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInfiltrationFlow_TextNull() {
                this[this.tableInfiltrationFlow.InfiltrationFlow_TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuilding_IdNull() {
                return this.IsNull(this.tableInfiltrationFlow.Building_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuilding_IdNull() {
                this[this.tableInfiltrationFlow.Building_IdColumn] = global::System.Convert.DBNull;
            }
        }
        public partial class BuildingStoreyRow : global::System.Data.DataRow {

            private BuildingStoreyDataTable tableBuildingStorey;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BuildingStoreyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBuildingStorey = ((BuildingStoreyDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableBuildingStorey.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'BuildingStorey\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuildingStorey.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Level {
                get {
                    try {
                        return ((string)(this[this.tableBuildingStorey.LevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Level\' in table \'BuildingStorey\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuildingStorey.LevelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableBuildingStorey.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'BuildingStorey\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuildingStorey.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BuildingStorey_Id {
                get {
                    return ((int)(this[this.tableBuildingStorey.BuildingStorey_IdColumn]));
                }
                set {
                    this[this.tableBuildingStorey.BuildingStorey_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Building_Id {
                get {
                    try {
                        return ((int)(this[this.tableBuildingStorey.Building_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Building_Id\' in table \'BuildingStorey\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBuildingStorey.Building_IdColumn] = value;
                }
            }
        }
        public partial class PeopleHeatGainRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_PeopleHeatGain"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_PeopleHeatGain"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tablePeopleHeatGain.unitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tablePeopleHeatGain.unitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsheatGainTypeNull() {
                return this.IsNull(this.tablePeopleHeatGain.heatGainTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetheatGainTypeNull() {
                this[this.tablePeopleHeatGain.heatGainTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPeopleHeatGain_TextNull() {
                return this.IsNull(this.tablePeopleHeatGain.PeopleHeatGain_TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPeopleHeatGain_TextNull() {
                this[this.tablePeopleHeatGain.PeopleHeatGain_TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tablePeopleHeatGain.Space_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tablePeopleHeatGain.Space_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LightPowerPerAreaRow : global::System.Data.DataRow {

            private LightPowerPerAreaDataTable tableLightPowerPerArea;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LightPowerPerAreaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLightPowerPerArea = ((LightPowerPerAreaDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableLightPowerPerArea.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'LightPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightPowerPerArea.unitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LightPowerPerArea_Text {
                get {
                    try {
                        return ((string)(this[this.tableLightPowerPerArea.LightPowerPerArea_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LightPowerPerArea_Text\' in table \'LightPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightPowerPerArea.LightPowerPerArea_TextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tableLightPowerPerArea.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'LightPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLightPowerPerArea.Space_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_LightPowerPerArea"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_LightPowerPerArea"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableLightPowerPerArea.unitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableLightPowerPerArea.unitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLightPowerPerArea_TextNull() {
                return this.IsNull(this.tableLightPowerPerArea.LightPowerPerArea_TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLightPowerPerArea_TextNull() {
                this[this.tableLightPowerPerArea.LightPowerPerArea_TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tableLightPowerPerArea.Space_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tableLightPowerPerArea.Space_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EquipPowerPerAreaRow : global::System.Data.DataRow {

            private EquipPowerPerAreaDataTable tableEquipPowerPerArea;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EquipPowerPerAreaRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEquipPowerPerArea = ((EquipPowerPerAreaDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableEquipPowerPerArea.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'EquipPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEquipPowerPerArea.unitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EquipPowerPerArea_Text {
                get {
                    try {
                        return ((string)(this[this.tableEquipPowerPerArea.EquipPowerPerArea_TextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EquipPowerPerArea_Text\' in table \'EquipPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEquipPowerPerArea.EquipPowerPerArea_TextColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tableEquipPowerPerArea.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'EquipPowerPerArea\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEquipPowerPerArea.Space_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_EquipPowerPerArea"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_EquipPowerPerArea"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableEquipPowerPerArea.unitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableEquipPowerPerArea.unitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEquipPowerPerArea_TextNull() {
                return this.IsNull(this.tableEquipPowerPerArea.EquipPowerPerArea_TextColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEquipPowerPerArea_TextNull() {
                this[this.tableEquipPowerPerArea.EquipPowerPerArea_TextColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tableEquipPowerPerArea.Space_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tableEquipPowerPerArea.Space_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ShellGeometryRow : global::System.Data.DataRow {

            private ShellGeometryDataTable tableShellGeometry;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ShellGeometryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableShellGeometry = ((ShellGeometryDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableShellGeometry.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ShellGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShellGeometry.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableShellGeometry.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'ShellGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShellGeometry.unitColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShellGeometry_Id {
                get {
                    return ((int)(this[this.tableShellGeometry.ShellGeometry_IdColumn]));
                }
                set {
                    this[this.tableShellGeometry.ShellGeometry_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Space_Id {
                get {
                    try {
                        return ((int)(this[this.tableShellGeometry.Space_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Space_Id\' in table \'ShellGeometry\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableShellGeometry.Space_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow SpaceRow {
                get {
                    return ((SpaceRow)(this.GetParentRow(this.Table.ParentRelations["Space_ShellGeometry"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Space_ShellGeometry"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableShellGeometry.idColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableShellGeometry.idColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableShellGeometry.unitColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableShellGeometry.unitColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpace_IdNull() {
                return this.IsNull(this.tableShellGeometry.Space_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpace_IdNull() {
                this[this.tableShellGeometry.Space_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRow[] GetClosedShellRows() {
                if ((this.Table.ChildRelations["ShellGeometry_ClosedShell"] == null)) {
                    return new ClosedShellRow[0];
                }
                else {
                    return ((ClosedShellRow[])(base.GetChildRows(this.Table.ChildRelations["ShellGeometry_ClosedShell"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ClosedShellRow : global::System.Data.DataRow {

            private ClosedShellDataTable tableClosedShell;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ClosedShellRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableClosedShell = ((ClosedShellDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ClosedShell_Id {
                get {
                    return ((int)(this[this.tableClosedShell.ClosedShell_IdColumn]));
                }
                set {
                    this[this.tableClosedShell.ClosedShell_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShellGeometry_Id {
                get {
                    try {
                        return ((int)(this[this.tableClosedShell.ShellGeometry_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShellGeometry_Id\' in table \'ClosedShell\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableClosedShell.ShellGeometry_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryRow ShellGeometryRow {
                get {
                    return ((ShellGeometryRow)(this.GetParentRow(this.Table.ParentRelations["ShellGeometry_ClosedShell"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ShellGeometry_ClosedShell"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShellGeometry_IdNull() {
                return this.IsNull(this.tableClosedShell.ShellGeometry_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShellGeometry_IdNull() {
                this[this.tableClosedShell.ShellGeometry_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow[] GetPolyLoopRows() {
                if ((this.Table.ChildRelations["ClosedShell_PolyLoop"] == null)) {
                    return new PolyLoopRow[0];
                }
                else {
                    return ((PolyLoopRow[])(base.GetChildRows(this.Table.ChildRelations["ClosedShell_PolyLoop"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SurfaceRow : global::System.Data.DataRow {

            private SurfaceDataTable tableSurface;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SurfaceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSurface = ((SurfaceDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSurface.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableSurface.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string surfaceType {
                get {
                    try {
                        return ((string)(this[this.tableSurface.surfaceTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'surfaceType\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.surfaceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string constructionIdRef {
                get {
                    try {
                        return ((string)(this[this.tableSurface.constructionIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'constructionIdRef\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.constructionIdRefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string exposedToSun {
                get {
                    try {
                        return ((string)(this[this.tableSurface.exposedToSunColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'exposedToSun\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.exposedToSunColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADObjectId {
                get {
                    try {
                        return ((string)(this[this.tableSurface.CADObjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADObjectId\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.CADObjectIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    return ((int)(this[this.tableSurface.Surface_IdColumn]));
                }
                set {
                    this[this.tableSurface.Surface_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Campus_Id {
                get {
                    try {
                        return ((int)(this[this.tableSurface.Campus_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Campus_Id\' in table \'Surface\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSurface.Campus_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow CampusRow {
                get {
                    return ((CampusRow)(this.GetParentRow(this.Table.ParentRelations["Campus_Surface"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Campus_Surface"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableSurface.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableSurface.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableSurface.idColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableSurface.idColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssurfaceTypeNull() {
                return this.IsNull(this.tableSurface.surfaceTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsurfaceTypeNull() {
                this[this.tableSurface.surfaceTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsconstructionIdRefNull() {
                return this.IsNull(this.tableSurface.constructionIdRefColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetconstructionIdRefNull() {
                this[this.tableSurface.constructionIdRefColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsexposedToSunNull() {
                return this.IsNull(this.tableSurface.exposedToSunColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetexposedToSunNull() {
                this[this.tableSurface.exposedToSunColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCADObjectIdNull() {
                return this.IsNull(this.tableSurface.CADObjectIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCADObjectIdNull() {
                this[this.tableSurface.CADObjectIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCampus_IdNull() {
                return this.IsNull(this.tableSurface.Campus_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCampus_IdNull() {
                this[this.tableSurface.Campus_IdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow[] GetPlanarGeometryRows() {
                if ((this.Table.ChildRelations["Surface_PlanarGeometry"] == null)) {
                    return new PlanarGeometryRow[0];
                }
                else {
                    return ((PlanarGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Surface_PlanarGeometry"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow[] GetRectangularGeometryRows() {
                if ((this.Table.ChildRelations["Surface_RectangularGeometry"] == null)) {
                    return new RectangularGeometryRow[0];
                }
                else {
                    return ((RectangularGeometryRow[])(base.GetChildRows(this.Table.ChildRelations["Surface_RectangularGeometry"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdjacentSpaceIdRow[] GetAdjacentSpaceIdRows() {
                if ((this.Table.ChildRelations["Surface_AdjacentSpaceId"] == null)) {
                    return new AdjacentSpaceIdRow[0];
                }
                else {
                    return ((AdjacentSpaceIdRow[])(base.GetChildRows(this.Table.ChildRelations["Surface_AdjacentSpaceId"])));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow[] GetOpeningRows() {
                if ((this.Table.ChildRelations["Surface_Opening"] == null)) {
                    return new OpeningRow[0];
                }
                else {
                    return ((OpeningRow[])(base.GetChildRows(this.Table.ChildRelations["Surface_Opening"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class AdjacentSpaceIdRow : global::System.Data.DataRow {

            private AdjacentSpaceIdDataTable tableAdjacentSpaceId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AdjacentSpaceIdRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAdjacentSpaceId = ((AdjacentSpaceIdDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string spaceIdRef {
                get {
                    try {
                        return ((string)(this[this.tableAdjacentSpaceId.spaceIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'spaceIdRef\' in table \'AdjacentSpaceId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAdjacentSpaceId.spaceIdRefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string surfaceType {
                get {
                    try {
                        return ((string)(this[this.tableAdjacentSpaceId.surfaceTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'surfaceType\' in table \'AdjacentSpaceId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAdjacentSpaceId.surfaceTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tableAdjacentSpaceId.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'AdjacentSpaceId\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableAdjacentSpaceId.Surface_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_AdjacentSpaceId"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_AdjacentSpaceId"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsspaceIdRefNull() {
                return this.IsNull(this.tableAdjacentSpaceId.spaceIdRefColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetspaceIdRefNull() {
                this[this.tableAdjacentSpaceId.spaceIdRefColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssurfaceTypeNull() {
                return this.IsNull(this.tableAdjacentSpaceId.surfaceTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsurfaceTypeNull() {
                this[this.tableAdjacentSpaceId.surfaceTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurface_IdNull() {
                return this.IsNull(this.tableAdjacentSpaceId.Surface_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSurface_IdNull() {
                this[this.tableAdjacentSpaceId.Surface_IdColumn] = global::System.Convert.DBNull;
            }
        }
        public partial class OpeningRow : global::System.Data.DataRow {

            private OpeningDataTable tableOpening;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OpeningRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOpening = ((OpeningDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableOpening.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.NameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string id {
                get {
                    try {
                        return ((string)(this[this.tableOpening.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CADObjectId {
                get {
                    try {
                        return ((string)(this[this.tableOpening.CADObjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CADObjectId\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.CADObjectIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string openingType {
                get {
                    try {
                        return ((string)(this[this.tableOpening.openingTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'openingType\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.openingTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string windowTypeIdRef {
                get {
                    try {
                        return ((string)(this[this.tableOpening.windowTypeIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'windowTypeIdRef\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.windowTypeIdRefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string constructionIdRef {
                get {
                    try {
                        return ((string)(this[this.tableOpening.constructionIdRefColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'constructionIdRef\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.constructionIdRefColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Opening_Id {
                get {
                    return ((int)(this[this.tableOpening.Opening_IdColumn]));
                }
                set {
                    this[this.tableOpening.Opening_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Surface_Id {
                get {
                    try {
                        return ((int)(this[this.tableOpening.Surface_IdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Surface_Id\' in table \'Opening\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOpening.Surface_IdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow SurfaceRow {
                get {
                    return ((SurfaceRow)(this.GetParentRow(this.Table.ParentRelations["Surface_Opening"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Surface_Opening"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableOpening.NameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableOpening.NameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableOpening.idColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableOpening.idColumn] = global::System.Convert.DBNull;
            }
        }
        public partial class CreatedByRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdateNull() {
                this[this.tableCreatedBy.dateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocumentHistory_IdNull() {
                return this.IsNull(this.tableCreatedBy.DocumentHistory_IdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocumentHistory_IdNull() {
                this[this.tableCreatedBy.DocumentHistory_IdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PlanarGeometryRowChangeEvent : global::System.EventArgs {

            private PlanarGeometryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRowChangeEvent(PlanarGeometryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PlanarGeometryRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PolyLoopRowChangeEvent : global::System.EventArgs {

            private PolyLoopRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRowChangeEvent(PolyLoopRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PolyLoopRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CartesianPointRowChangeEvent : global::System.EventArgs {

            private CartesianPointRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRowChangeEvent(CartesianPointRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CartesianPointRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CoordinateRowChangeEvent : global::System.EventArgs {

            private CoordinateRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateRowChangeEvent(CoordinateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CoordinateRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class RectangularGeometryRowChangeEvent : global::System.EventArgs {

            private RectangularGeometryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRowChangeEvent(RectangularGeometryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RectangularGeometryRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class _U_valueRowChangeEvent : global::System.EventArgs {

            private _U_valueRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRowChangeEvent(_U_valueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _U_valueRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SpaceBoundaryRowChangeEvent : global::System.EventArgs {

            private SpaceBoundaryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRowChangeEvent(SpaceBoundaryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceBoundaryRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class gbXMLRowChangeEvent : global::System.EventArgs {

            private gbXMLRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRowChangeEvent(gbXMLRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public gbXMLRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CampusRowChangeEvent : global::System.EventArgs {

            private CampusRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRowChangeEvent(CampusRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CampusRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LocationRowChangeEvent : global::System.EventArgs {

            private LocationRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRowChangeEvent(LocationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LocationRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class BuildingRowChangeEvent : global::System.EventArgs {

            private BuildingRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRowChangeEvent(BuildingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class InfiltrationFlowRowChangeEvent : global::System.EventArgs {

            private InfiltrationFlowRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfiltrationFlowRowChangeEvent(InfiltrationFlowRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InfiltrationFlowRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class BuildingStoreyRowChangeEvent : global::System.EventArgs {

            private BuildingStoreyRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRowChangeEvent(BuildingStoreyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BuildingStoreyRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SpaceRowChangeEvent : global::System.EventArgs {

            private SpaceRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRowChangeEvent(SpaceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpaceRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LightingRowChangeEvent : global::System.EventArgs {

            private LightingRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingRowChangeEvent(LightingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PhotometryOrientationRowChangeEvent : global::System.EventArgs {

            private PhotometryOrientationRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRowChangeEvent(PhotometryOrientationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PhotometryOrientationRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PeopleNumberRowChangeEvent : global::System.EventArgs {

            private PeopleNumberRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleNumberRowChangeEvent(PeopleNumberRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleNumberRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PeopleHeatGainRowChangeEvent : global::System.EventArgs {

            private PeopleHeatGainRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleHeatGainRowChangeEvent(PeopleHeatGainRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PeopleHeatGainRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LightPowerPerAreaRowChangeEvent : global::System.EventArgs {

            private LightPowerPerAreaRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightPowerPerAreaRowChangeEvent(LightPowerPerAreaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightPowerPerAreaRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class EquipPowerPerAreaRowChangeEvent : global::System.EventArgs {

            private EquipPowerPerAreaRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipPowerPerAreaRowChangeEvent(EquipPowerPerAreaRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EquipPowerPerAreaRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ShellGeometryRowChangeEvent : global::System.EventArgs {

            private ShellGeometryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryRowChangeEvent(ShellGeometryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ShellGeometryRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ClosedShellRowChangeEvent : global::System.EventArgs {

            private ClosedShellRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRowChangeEvent(ClosedShellRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ClosedShellRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SurfaceRowChangeEvent : global::System.EventArgs {

            private SurfaceRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRowChangeEvent(SurfaceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SurfaceRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class AdjacentSpaceIdRowChangeEvent : global::System.EventArgs {

            private AdjacentSpaceIdRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdjacentSpaceIdRowChangeEvent(AdjacentSpaceIdRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AdjacentSpaceIdRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class OpeningRowChangeEvent : global::System.EventArgs {

            private OpeningRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRowChangeEvent(OpeningRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OpeningRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LightingSystemRowChangeEvent : global::System.EventArgs {

            private LightingSystemRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRowChangeEvent(LightingSystemRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LightingSystemRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DimensionsRowChangeEvent : global::System.EventArgs {

            private DimensionsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsRowChangeEvent(DimensionsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DimensionsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class InputWattsRowChangeEvent : global::System.EventArgs {

            private InputWattsRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsRowChangeEvent(InputWattsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public InputWattsRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ConstructionRowChangeEvent : global::System.EventArgs {

            private ConstructionRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRowChangeEvent(ConstructionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConstructionRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LayerIdRowChangeEvent : global::System.EventArgs {

            private LayerIdRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdRowChangeEvent(LayerIdRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerIdRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class LayerRowChangeEvent : global::System.EventArgs {

            private LayerRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRowChangeEvent(LayerRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LayerRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MaterialIdRowChangeEvent : global::System.EventArgs {

            private MaterialIdRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdRowChangeEvent(MaterialIdRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialIdRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MaterialRowChangeEvent : global::System.EventArgs {

            private MaterialRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRowChangeEvent(MaterialRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MaterialRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class _R_valueRowChangeEvent : global::System.EventArgs {

            private _R_valueRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueRowChangeEvent(_R_valueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public _R_valueRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ThicknessRowChangeEvent : global::System.EventArgs {

            private ThicknessRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessRowChangeEvent(ThicknessRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ThicknessRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ConductivityRowChangeEvent : global::System.EventArgs {

            private ConductivityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityRowChangeEvent(ConductivityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ConductivityRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DensityRowChangeEvent : global::System.EventArgs {

            private DensityRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityRowChangeEvent(DensityRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DensityRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SpecificHeatRowChangeEvent : global::System.EventArgs {

            private SpecificHeatRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatRowChangeEvent(SpecificHeatRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SpecificHeatRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class WindowTypeRowChangeEvent : global::System.EventArgs {

            private WindowTypeRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRowChangeEvent(WindowTypeRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WindowTypeRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SolarHeatGainCoeffRowChangeEvent : global::System.EventArgs {

            private SolarHeatGainCoeffRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffRowChangeEvent(SolarHeatGainCoeffRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SolarHeatGainCoeffRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class TransmittanceRowChangeEvent : global::System.EventArgs {

            private TransmittanceRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceRowChangeEvent(TransmittanceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransmittanceRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ScheduleRowChangeEvent : global::System.EventArgs {

            private ScheduleRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRowChangeEvent(ScheduleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class YearScheduleRowChangeEvent : global::System.EventArgs {

            private YearScheduleRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRowChangeEvent(YearScheduleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public YearScheduleRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class WeekScheduleIdRowChangeEvent : global::System.EventArgs {

            private WeekScheduleIdRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdRowChangeEvent(WeekScheduleIdRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleIdRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class WeekScheduleRowChangeEvent : global::System.EventArgs {

            private WeekScheduleRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRowChangeEvent(WeekScheduleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WeekScheduleRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DayRowChangeEvent : global::System.EventArgs {

            private DayRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayRowChangeEvent(DayRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DayScheduleRowChangeEvent : global::System.EventArgs {

            private DayScheduleRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRowChangeEvent(DayScheduleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DayScheduleRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ScheduleValueRowChangeEvent : global::System.EventArgs {

            private ScheduleValueRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueRowChangeEvent(ScheduleValueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ScheduleValueRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ZoneRowChangeEvent : global::System.EventArgs {

            private ZoneRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRowChangeEvent(ZoneRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ZoneRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DesignHeatTRowChangeEvent : global::System.EventArgs {

            private DesignHeatTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTRowChangeEvent(DesignHeatTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignHeatTRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DesignCoolTRowChangeEvent : global::System.EventArgs {

            private DesignCoolTRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTRowChangeEvent(DesignCoolTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DesignCoolTRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DocumentHistoryRowChangeEvent : global::System.EventArgs {

            private DocumentHistoryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRowChangeEvent(DocumentHistoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DocumentHistoryRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ProgramInfoRowChangeEvent : global::System.EventArgs {

            private ProgramInfoRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoRowChangeEvent(ProgramInfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProgramInfoRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class PersonInfoRowChangeEvent : global::System.EventArgs {

            private PersonInfoRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoRowChangeEvent(PersonInfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PersonInfoRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class CreatedByRowChangeEvent : global::System.EventArgs {

            private CreatedByRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByRowChangeEvent(CreatedByRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CreatedByRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
