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
