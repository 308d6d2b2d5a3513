/*
 * Reads heat loss results from an XML element and stores them, building by building, as result
 * data on building groups. Import walks each Building child and resolves its numeric Id to a group
 * through UniqueNumbers. ImportBuilding then attaches conditions and infiltration data, the
 * building totals (only at envelope-level detail) and the required power to that group, and hands
 * the envelope building parts to EnvelopeBuildingPartImport. Every result object is stored with
 * SetResultData under the same calculation process. Static helpers turn the integer codes in the
 * XML into enum values and throw InvalidOperationException for codes they do not list.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Holds one set of dependencies and can import every building under a heat loss element.
    /// Reading each building also pulls in its envelope parts, so one Import call covers the whole
    /// building tree.
    /// </summary>
    internal class BuildingImport
    {
        /// <summary>
        /// Passed to every SetResultData call and to the envelope part importer, so all imported
        /// results are stored under this one process.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Used only to build the envelope part importer; no building-level step here reads it.
        /// </summary>
        private readonly ModuleBase _module;
        /// <summary>
        /// Decides whether ImportTotal runs for each building; no other step depends on it.
        /// </summary>
        private readonly HeatLossCalculationDetail _calculationDetail;
        /// <summary>
        /// Maps building numbers to groups here, and is handed on so envelope parts can be resolved
        /// in the same way.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Stores the four dependencies as given, with no null checks, so a missing one shows up
        /// only when a step first uses it.
        /// </summary>
        public BuildingImport(CalculationProcessBase calculationProcess, ModuleBase module, HeatLossCalculationDetail calculationDetail, UniqueNumbers uniqueNumbers)
        {
            _calculationProcess = calculationProcess;
            _module = module;
            _calculationDetail = calculationDetail;
            _uniqueNumbers = uniqueNumbers;
        }

        /// <summary>
        /// Expects a Buildings child under the given element. XContainer.Element returns null when
        /// that child is absent, and the ! only silences the nullable warning, so the element is
        /// required. Buildings are handled in document order, and each is fully imported before the
        /// next one starts.
        /// </summary>
        public void Import(System.Xml.Linq.XElement heatLossElement)
        {
            var buildings = heatLossElement.Element("Buildings")!.GetChildElements("Building");
            foreach (var buildingElement in buildings)
            {
                // The Id is read as an integer and becomes the key for the group lookup. What
                // happens for an Id with no registered group is decided by UniqueNumbers.GetGroup.
                var buildingNumber = buildingElement.GetInt("Id");
                var buildingGroup = GetBuildingGroup(buildingNumber);

                ImportBuilding(buildingElement, buildingGroup);
            }
        }

        /// <summary>
        /// Thin wrapper that keeps the number-to-group lookup in one place for this class.
        /// </summary>
        private GroupBase GetBuildingGroup(int buildingNumber)
        {
            return _uniqueNumbers.GetGroup(buildingNumber);
        }

        /// <summary>
        /// Writes separate result objects to the same group: conditions, then totals if the detail
        /// level asks for them, then required power, then the envelope parts beneath the building.
        /// </summary>
        private void ImportBuilding(System.Xml.Linq.XContainer buildingElement, GroupBase buildingGroup)
        {
            ImportConditionsAndInfiltration(buildingElement, buildingGroup);

            // Total figures are read only at EnvelopeLevel. At any other detail level the Total
            // element is not touched, so the group gets no HeatLossBuildingResults2023 from this
            // import.
            if (_calculationDetail == HeatLossCalculationDetail.EnvelopeLevel)
            {
                ImportTotal(buildingElement, buildingGroup);
            }

            ImportRequiredPower(buildingElement, buildingGroup);

            ImportEnvelopeBuildingParts(buildingElement, buildingGroup);
        }

        /// <summary>
        /// Builds one BuildingConditionsData from the building's own children and from its
        /// Infiltration child. Slash paths such as "Infiltration/QV10Value" reach into that child.
        /// Fields that map to enums pass a converter from below to GetValue or GetNullableValue.
        /// Type is the only field read with GetValue; every other field uses a nullable getter.
        /// </summary>
        private void ImportConditionsAndInfiltration(System.Xml.Linq.XNode buildingElement, DataContainerBase buildingGroup)
        {
            // Unit-typed fields keep null apart from a value. The double is cast only when
            // present, so GrossVolumeOfBuilding 350.0 becomes (VolumeInMeter3)350.0, while a null
            // read stays null and is not cast to zero. BaseDesignOutsideTemperature,
            // CorrectionTemperature and OutsideTemperature follow the same pattern with
            // AirTemperature and AirTemperatureRise.
            var conditionsData = new BuildingConditionsData
            {
                BuildingType = buildingElement.GetValue("Type", GetBuildingType),
                IsUnheated = buildingElement.GetNullableBool("UnheatedBuilding"),
                IsUnheatedOutsideThermalEnvelope = buildingElement.GetNullableBool("OutsideThermalEnvelope"),
                BuildingShapeType = buildingElement.GetNullableValue("BuildingType", GetBuildingShapeType),
                FacadeType = buildingElement.GetNullableValue("TypeOfFacade", GetFacadeType),
                BuildingLocation = buildingElement.GetNullableValue("Location", GetBuildingLocation),
                IsElderlyHome = buildingElement.GetNullableBool("ElderlyHome"),
                UsageArea = buildingElement.GetNullableDouble("UsableArea"),
                AverageUValue = buildingElement.GetNullableDouble("AverageUvalueExternally"),
                HabitableSpaceArea = buildingElement.GetNullableDouble("HabitableSpaceArea"),
                HabitableSpaceWithDecentralizedHeatRecoveryArea = buildingElement.GetNullableDouble("HabitableSpaceAreaDecentralizedWTW"),
                NumberOfFloors = buildingElement.GetNullableInt("NumberOfFloors"),
                GrossBuildingVolume = buildingElement.GetNullableDouble("GrossVolumeOfBuilding") is {} grossVolumeOfBuilding
                    ? (VolumeInMeter3)grossVolumeOfBuilding
                    : (VolumeInMeter3?)null,
                HasStandardOutsideTemperature = buildingElement.GetNullableBool("StandardOutsideTemperature"),
                MeetsBuildingDecree = buildingElement.GetNullableBool("AccordanceWithBuildingCode"),
                BuildingTimeConstant = buildingElement.GetNullableDouble("TimeConstantBuilding"),
                HasDetailedHeatContentDetermination = buildingElement.GetNullableBool("MethodHeatContent", 2),
                BaseDesignOutsideTemperature = buildingElement.GetNullableDouble("BasicOutsideTemperature") is {} basicOutsideTemperature
                    ? (AirTemperature)basicOutsideTemperature
                    : (AirTemperature?)null,
                CorrectionTemperature = buildingElement.GetNullableDouble("CorrectionTemperature") is {} correctionTemperature
                    ? (AirTemperatureRise)correctionTemperature
                    : (AirTemperatureRise?)null,
                OutsideTemperature = buildingElement.GetNullableDouble("OutsideTemperature") is {} outsideTemperature
                    ? (AirTemperature)outsideTemperature
                    : (AirTemperature?)null,
                ThermalMassType = buildingElement.GetNullableValue("ThermalMass", GetThermalMassType),
                IsNotStony = buildingElement.GetNullableBool("HasNonStonyMaterials"),
                SystemUse = GetSystemUse(buildingElement.GetNullableBool("HasIndividualInstallation")),
                CheckMinimumRequirementsBuildingDecree = buildingElement.GetNullableBool("CheckVentilationRequirementsBuildingCode"),
                BuildingKind = buildingElement.GetNullableValue("ThermalBridges", GetBuildingKind),
                HasSlabOnGround = buildingElement.GetNullableBool("SlabOnGround"),
                GroundWaterLevel = buildingElement.GetNullableValue("GroundwaterLevel", GetGroundWaterLevel),
                GrossBuildingGroundArea = buildingElement.GetNullableDouble("GrossGroundSurfaceOfBuilding"),
                GrossBuildingPerimeter = buildingElement.GetNullableDouble("GrossPerimeterOfBuilding"),
                BuildingLength = buildingElement.GetNullableDouble("LengthBuilding"),
                BuildingWidth = buildingElement.GetNullableDouble("WidthBuilding"),
                BuildingHeight = buildingElement.GetNullableDouble("HeightBuilding"),
                Qv10Type = buildingElement.GetNullableValue("MethodQV10", GetQv10Type),
                YearOfConstruction = buildingElement.GetNullableInt("YearOfConstruction"),
                MeasuredQv10 = buildingElement.GetNullableDouble("Infiltration/QV10Value"),
                SpecificQv10 = buildingElement.GetNullableDouble("Infiltration/QV10Specific"),
                WindPressureCorrectionFactor = buildingElement.GetNullableDouble("Infiltration/WindPressureCorrectionFactor"),
                WindPressureDistributionCorrectionFactor = buildingElement.GetNullableDouble("Infiltration/WindPressureDistributionCorrectionFactor"),
                InfluenceFactorLocation = buildingElement.GetNullableDouble("Infiltration/InfluenceFactorLocation"),
                InfluenceFactorConstructionYear = buildingElement.GetNullableDouble("Infiltration/InfluenceFactorConstructionYear"),
                IndustrialBuildingShape = buildingElement.GetNullableValue("Infiltration/ShapeIndustrialBuilding", GetIndustrialBuildingShape),
                HasOppositeDoors = buildingElement.GetNullableBool("Infiltration/HasOppositeDoors"),
                SpecificQv10Calculated = buildingElement.GetNullableDouble("Infiltration/SpecificAirTightnessResidential"),
                SpecificQv10CalculatedNonResidential = buildingElement.GetNullableDouble("Infiltration/SpecificAirTightnessUtility"),
                SpecificAirFlowRate = buildingElement.GetNullableDouble("Infiltration/SpecificAirVolumeFlow"),
                TotalAirFlowRate = buildingElement.GetNullableDouble("Infiltration/TotalAirVolumeFlow"),
                HasSeparatedHeatGeneration = buildingElement.GetNullableBool("Infiltration/HasSeparatedHeatGeneration"),
                FractionZInfiltrationNonResidential = buildingElement.GetNullableDouble("Infiltration/FractionZUtility")
            };
            // Attaches the conditions to the building group under the current calculation process.
            // The later steps attach their own result types to the same group.
            buildingGroup.SetResultData(conditionsData, _calculationProcess);
        }

        /// <summary>
        /// Codes start at 1: "2" gives NonResidential. int.Parse throws FormatException for
        /// non-numeric text, and a number outside 1–3, such as "4", throws
        /// InvalidOperationException using the resource format message with that number.
        /// </summary>
        private static ResultsBuildingType GetBuildingType(string value) => int.Parse(value) switch
        {
            1 => ResultsBuildingType.Residential,
            2 => ResultsBuildingType.NonResidential,
            3 => ResultsBuildingType.Combination,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Accepts codes 1–3. Any other integer throws, and so does non-numeric text, through
        /// int.Parse.
        /// </summary>
        private static ResultsBuildingShapeType GetBuildingShapeType(string value) => int.Parse(value) switch
        {
            1 => ResultsBuildingShapeType.BuildingWithHood,
            2 => ResultsBuildingShapeType.BuildingWithoutHood,
            3 => ResultsBuildingShapeType.MultiStoreyBuilding,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Unlike the building type, this table starts at 0: "0" is StandardFacade and "3" is the
        /// continuous-gap double skin facade.
        /// </summary>
        private static FacadeType GetFacadeType(string value) => int.Parse(value) switch
        {
            0 => FacadeType.StandardFacade,
            1 => FacadeType.InternalGallery,
            2 => FacadeType.DoubleSkinFacadeWithInterruptedGap,
            3 => FacadeType.DoubleSkinFacadeWithContinuousGap,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Twelve codes, 1–12. Codes 1–4 give the hood variants, 5–7 the variants without hood and
        /// 8–12 the apartment variants. For example, "10" gives ApartmentMiddleRowOnTopFloor.
        /// </summary>
        private static BuildingLocation GetBuildingLocation(string value) => int.Parse(value) switch
        {
            1 => BuildingLocation.BuildingWithHoodMiddleRow,
            2 => BuildingLocation.BuildingWithHoodCornerRow,
            3 => BuildingLocation.BuildingWithHoodDetachedWithPointedRoof,
            4 => BuildingLocation.BuildingWithHoodDetachedWithSemiFlatRoof,
            5 => BuildingLocation.BuildingWithoutHoodMiddleRow,
            6 => BuildingLocation.BuildingWithoutHoodCornerRow,
            7 => BuildingLocation.BuildingWithoutHoodDetached,
            8 => BuildingLocation.ApartmentMiddleRow,
            9 => BuildingLocation.ApartmentCornerRow,
            10 => BuildingLocation.ApartmentMiddleRowOnTopFloor,
            11 => BuildingLocation.ApartmentCornerRowOnTopFloor,
            12 => BuildingLocation.ApartmentBuilding,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Codes 0–3 run from VeryLight to Heavy in order. Any other code throws
        /// InvalidOperationException.
        /// </summary>
        private static ThermalMassTypeBuilding GetThermalMassType(string value) => int.Parse(value) switch
        {
            0 => ThermalMassTypeBuilding.VeryLight,
            1 => ThermalMassTypeBuilding.Light,
            2 => ThermalMassTypeBuilding.Medium,
            3 => ThermalMassTypeBuilding.Heavy,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Not a string converter: it maps the nullable HasIndividualInstallation flag directly. A
        /// missing flag (null) stays null instead of defaulting to either type, true gives
        /// Individual and false gives Collective.
        /// </summary>
        private static SystemIntegrationType? GetSystemUse(bool? hasIndividualSystem) => hasIndividualSystem switch
        {
            null => null,
            true => SystemIntegrationType.Individual,
            false => SystemIntegrationType.Collective
        };

        /// <summary>
        /// Read from the ThermalBridges element even though the target is BuildingKind. Codes 0–4
        /// are accepted, with 4 as Other.
        /// </summary>
        private static BuildingKind GetBuildingKind(string value) => int.Parse(value) switch
        {
            0 => BuildingKind.NewBuildingWithMinimizedThermalBridges,
            1 => BuildingKind.NewBuilding,
            2 => BuildingKind.BuildingWithInsideInsulation,
            3 => BuildingKind.SurchargesIncludedInUValue,
            4 => BuildingKind.Other,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Codes 1–3. Note that 0 is not valid here and throws, unlike the 0-based tables.
        /// </summary>
        private static GroundWaterLevel GetGroundWaterLevel(string value) => int.Parse(value) switch
        {
            1 => GroundWaterLevel.DeeperThanOneMeterBelowFloorLevel,
            2 => GroundWaterLevel.ToOneMeterBelowFloorLevel,
            3 => GroundWaterLevel.OnFloorLevel,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Selects how QV10 is given: 0 FlatRate, 1 Measured, 2 Specific. The Measured and Specific
        /// values themselves are read separately from the Infiltration child.
        /// </summary>
        private static Qv10Type GetQv10Type(string value) => int.Parse(value) switch
        {
            0 => Qv10Type.FlatRate,
            1 => Qv10Type.Measured,
            2 => Qv10Type.Specific,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Codes 0–4. The first four cover the box shapes, with large or small floor area and with
        /// or without skylights; 4 is OtherShape.
        /// </summary>
        private static IndustrialBuildingShape GetIndustrialBuildingShape(string value) => int.Parse(value) switch
        {
            0 => IndustrialBuildingShape.BoxShapeLargeFloorAreaWithoutSkylights,
            1 => IndustrialBuildingShape.BoxShapeSmallFloorAreaWithoutSkylights,
            2 => IndustrialBuildingShape.BoxShapeLargeFloorAreaWithSkylights,
            3 => IndustrialBuildingShape.BoxShapeSmallFloorAreaWithSkylights,
            4 => IndustrialBuildingShape.OtherShape,
            var other => throw new InvalidOperationException(
                string.Format(Resources.Exception_UnhandledValueFormat, other))
        };

        /// <summary>
        /// Requires a Total child; the ! hides a null result from Element. All five values are read
        /// with the non-nullable GetDouble and cast to unit types, for example 4200.0 at ./Total
        /// becomes (PowerInWatt)4200.0.
        /// </summary>
        private void ImportTotal(System.Xml.Linq.XContainer buildingElement, DataContainerBase buildingGroup)
        {
            var totalElement = buildingElement.Element("Total")!;
            var buildingResults2023 = new HeatLossBuildingResults2023
            {
                HeatLossBasic = (PowerInWatt)totalElement.GetDouble("./Basic"),
                HeatLossAdditional = (PowerInWatt)totalElement.GetDouble("./Extra"),
                HeatLossTotal = (PowerInWatt)totalElement.GetDouble("./Total"),
                HeatLossPerSquareMeter = (PowerInWattPerMeter2)totalElement.GetDouble("./StatisticalIndicator1"),
                HeatLossPerCubicMeter = (PowerInWattPerMeter3)totalElement.GetDouble("./StatisticalIndicator2")
            };
            buildingGroup.SetResultData(buildingResults2023, _calculationProcess);
        }

        /// <summary>
        /// Reads the BoilerThermalPower child into BuildingRequiredPowerData. Unlike ImportTotal,
        /// the values are assigned as plain doubles with no unit casts. Most use GetDouble; only
        /// the last two use the nullable getter.
        /// </summary>
        private void ImportRequiredPower(System.Xml.Linq.XContainer buildingElement,
            DataContainerBase buildingGroup)
        {
            var requiredPowerData = new BuildingRequiredPowerData();
            var requiredPowerElement = buildingElement.Element("BoilerThermalPower")!;

            requiredPowerData.TransmissionLossToOutside = requiredPowerElement.GetDouble("./TransmissionOutside");
            requiredPowerData.TransmissionLossToUnheatedSpaces = requiredPowerElement.GetDouble("./TransmissionUnheated");
            requiredPowerData.TransmissionLossToGround = requiredPowerElement.GetDouble("./TransmissionSoil");
            requiredPowerData.InfiltrationLoss = requiredPowerElement.GetDouble("./Infiltration");
            requiredPowerData.HeatGain = requiredPowerElement.GetDouble("./HeatGain");

            // Basic, Extra, Total and the statistical indicators share their child names with the
            // Total element but are read from BoilerThermalPower, so these two sets of figures
            // stay separate.
            requiredPowerData.HeatLossBasic = requiredPowerElement.GetDouble("./Basic");
            requiredPowerData.TransmissionLossToAdjacentBuilding = requiredPowerElement.GetDouble("./TransmissionAdjacent");
            requiredPowerData.VentilationLoss = requiredPowerElement.GetDouble("./Ventilation");
            // XML names and property names do not match word for word. OperatingRestrictions feeds
            // ReheatFactor, BuildingshellPower feeds DesignPower and AdditionalHeatloss feeds
            // TransportHeatLoss. A rename on either side must keep these pairs.
            requiredPowerData.ReheatFactor = requiredPowerElement.GetDouble("./OperatingRestrictions");
            requiredPowerData.HeatLossAdditional = requiredPowerElement.GetDouble("./Extra");
            requiredPowerData.DesignPower = requiredPowerElement.GetDouble("./BuildingshellPower");

            requiredPowerData.AdditionalFloorHeating = requiredPowerElement.GetDouble("./AdditionalFloorHeating");
            requiredPowerData.AdditionalWallHeating = requiredPowerElement.GetDouble("./AdditionalWallHeating");
            requiredPowerData.AdditionalCeilingHeating = requiredPowerElement.GetDouble("./AdditionalCeilingHeating");
            requiredPowerData.AdditionalVentilationAirPreHeating = requiredPowerElement.GetDouble("./AdditionalPreHeating");
            requiredPowerData.TransportHeatLoss = requiredPowerElement.GetDouble("./AdditionalHeatloss");
            requiredPowerData.SystemHeatLoss = requiredPowerElement.GetDouble("./SystemLosses");
            requiredPowerData.HeatGainVentilation = requiredPowerElement.GetDouble("./HeatGainVentilation");

            requiredPowerData.HeatLossTotal = requiredPowerElement.GetDouble("./Total");
            requiredPowerData.HeatLossPerSquareMeter = requiredPowerElement.GetDouble("./StatisticalIndicator1");
            requiredPowerData.HeatLossPerCubicMeter = requiredPowerElement.GetDouble("./StatisticalIndicator2");
            // These two are read as nullable values, so a building without pre-heating heat
            // recovery or a system air flow can leave them null.
            requiredPowerData.PreheatingHeatRecoveryPower = requiredPowerElement.GetNullableDouble("./PreHeatingHeatRecovery");
            requiredPowerData.SystemAirFlowRate = requiredPowerElement.GetNullableDouble("./AirFlowRate");
            buildingGroup.SetResultData(requiredPowerData, _calculationProcess);
        }

        /// <summary>
        /// Creates a new importer for each building, sharing the same process, module and
        /// UniqueNumbers. It passes the building element and its group so that envelope parts are
        /// imported beneath that building.
        /// </summary>
        private void ImportEnvelopeBuildingParts(System.Xml.Linq.XContainer buildingElement, GroupBase buildingGroup)
        {
            var envelopeBuildingPartImport = new EnvelopeBuildingPartImport(_calculationProcess, _module,
                _uniqueNumbers);
            envelopeBuildingPartImport.Import(buildingElement, buildingGroup);
        }
    }
}
