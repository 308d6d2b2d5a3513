/*
 * Builds the "Building" XML element for one building group in a heat-loss calculation export, with
 * one child per building property and a "Rooms" child that holds each room's section.
 * GetBuildingSection is the only entry point and calls a fixed series of Add* helpers. Each helper
 * appends its elements to the same XElement, so the call order sets the element order in the
 * output. The helpers read from building data, design conditions, project climate data and a
 * lazily built, sorted room array, and they map domain enums to integer codes. Two flags found
 * early, the residential mix and slab-on-ground, decide which later elements are written. The user
 * can cancel during the room loop, and then the method returns null instead of a partial section.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using OrganisationData = Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.OrganisationData;
using UsageFunction = Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.UsageFunction;
using GroundWaterLevel = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.GroundWaterLevel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class BuildingExport2023
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BuildingExport));

        private readonly CalculationProcessBase _calculationProcess;
        private readonly CalculationProgress _calculationProgress;
        private readonly Func<bool> _checkCancelationFunc;
        private readonly HeatLossCalculationDetail _calculationDetail;
        /// <summary>
        /// The same numbering instance is handed to each RoomExport2023, so the building's Id and
        /// the room sections draw their ids from one shared source.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly GroupBase _buildingComplexGroup;
        private readonly GroupBase _buildingGroup;
        private readonly ModuleBase _module;
        private readonly BuildingDesignConditions _buildingDesignConditions;
        private readonly NativeBuildingData _buildingData;
        /// <summary>
        /// Null until Rooms is first read. After that it holds the sorted array that every later
        /// room loop reuses.
        /// </summary>
        private RoomBase[]? _rooms;

        public BuildingExport2023(CalculationProcessBase calculationProcess,
            CalculationProgress calculationProgress, Func<bool> checkCancelationFunc,
            HeatLossCalculationDetail calculationDetail, UniqueNumbers uniqueNumbers,
            ProjectBase project, GroupBase buildingComplexGroup,
            GroupBase buildingGroup, ModuleBase module)
        {
            _calculationProcess = calculationProcess;
            _calculationProgress = calculationProgress;
            _checkCancelationFunc = checkCancelationFunc;
            _calculationDetail = calculationDetail;
            _project = project;
            _buildingComplexGroup = buildingComplexGroup;
            _buildingGroup = buildingGroup;
            _buildingData = _buildingGroup.GetAspectData<NativeBuildingData>(calculationProcess);
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            _buildingDesignConditions = GetBuildingDesignConditions(_buildingData);
        }

        private RoomBase[] Rooms
        {
            get
            {
                if (_rooms == null)
                {
                    // Cast throws InvalidCastException when it is enumerated if the group holds a
                    // container that is not a RoomBase.
                    IEnumerable<RoomBase> rooms = _buildingGroup.GetDataContainers().Cast<RoomBase>();
                    // The array is sorted by TagNumber and then by Name with an alphanumeric
                    // comparer, and it is cached. Every pass (organisation, ground water, systems,
                    // room export) therefore sees rooms in the same order, and the order decides
                    // which room wins in first-match searches such as TryGetGroundWaterLevel.
                    _rooms = rooms.OrderBy(r => r.TagNumber, new AlphanumericStringComparer()).ThenBy(r => r.Name, 
                        new AlphanumericStringComparer()).ToArray();
                }

                return _rooms;
            }
        }

        public XElement? GetBuildingSection()
        {
            XElement result = new XElement("Building");
            int uniqueGroupNumber = _uniqueNumbers.GetUniqueGroupNumber(_buildingGroup);
            result.Add(new XElement("Id", uniqueGroupNumber));
            result.Add(new XElement("Description", FormattedWriter.CleanText(_buildingGroup.Name, false)));
            // Skip is 1 when the group is not resolved as calculated for this module, and 0
            // otherwise.
            result.Add(new XElement("Skip", GetIntFromBool(!_buildingGroup.CalculatedResolved(_module))));
            (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) = AddOrganizationData(result);
            AddBuildingDecree(result);
            // AddBoundaryConditions returns whether any room has a ground boundary.
            // AddGeometricalData needs that value to decide whether to write the perimeter and
            // ground area.
            bool isSlabOnGroundBuilding = AddBoundaryConditions(result);
            AddResidentialData(result, residentialOrNonResidential, isElderlyHome);
            AddNonResidentialData(result, residentialOrNonResidential);
            AddBuildingShapeType(result);
            AddThermalData(result);
            AddConstructionData(result);
            AddInfiltrationData(result);
            AddGeometricalData(result, isSlabOnGroundBuilding, residentialOrNonResidential);
            AddSystemData(result);
            // AddRooms runs last and returns true on user cancellation. The finished building
            // element, including any room sections already added, is then discarded.
            bool isUserCanceled = AddRooms(result);
            return isUserCanceled ? null : result;
        }

        private (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) AddOrganizationData(XElement element)
        {
            (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) = GetAggregatedRoomOrganizationData();
            // GetBuildingType throws for Undefined, which is what the aggregation returns when the
            // building has no rooms.
            int buildingType = GetBuildingType(residentialOrNonResidential);
            element.Add(new XElement("Type", buildingType));
            
            return (residentialOrNonResidential, isElderlyHome);
        }

        private (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) GetAggregatedRoomOrganizationData()
        {
            // The mix starts as Undefined and is settled by the first room. It can then only move
            // to Combination, and never back.
            ResidentialOrNonResidential aggregatedResidentialOrNonResidential = ResidentialOrNonResidential.Undefined;
            bool isElderlyHome = false;

            foreach (RoomBase room in Rooms)
            {
                OrganisationData organisationData = room.GetAspectData<NativeRoomData>(_calculationProcess).Organization;
                // One room with the health-care usage function is enough to flag the whole
                // building as an elderly home.
                if (organisationData.UsageFunction == UsageFunction.HealthCareFunction)
                {
                    isElderlyHome = true;
                }
                
                // Example: rooms that are residential, residential, then non-residential give
                // Undefined → Residential → Residential → Combination. Non-residential followed by
                // residential gives Combination as well.
                switch (aggregatedResidentialOrNonResidential)
                {
                    case ResidentialOrNonResidential.Undefined:
                        aggregatedResidentialOrNonResidential = organisationData.IsResidential
                            ? ResidentialOrNonResidential.Residential
                            : ResidentialOrNonResidential.NonResidential;
                        break;
                    case ResidentialOrNonResidential.Residential:
                        if (!organisationData.IsResidential)
                        {
                            aggregatedResidentialOrNonResidential = ResidentialOrNonResidential.Combination;
                        }

                        break;
                    case ResidentialOrNonResidential.NonResidential:
                        if (organisationData.IsResidential)
                        {
                            aggregatedResidentialOrNonResidential = ResidentialOrNonResidential.Combination;
                        }

                        break;
                    case ResidentialOrNonResidential.Combination:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                            Resources.Exception_UnhandledValueFormat, aggregatedResidentialOrNonResidential));
                }

                // Once the mix is Combination and the elderly flag is set, neither value can
                // change, so the remaining rooms are not read.
                if (aggregatedResidentialOrNonResidential == ResidentialOrNonResidential.Combination && isElderlyHome)
                {
                    break;
                }
            }

            return (aggregatedResidentialOrNonResidential, isElderlyHome);
        }

        private static int GetBuildingType(ResidentialOrNonResidential residentialOrNonResidential)
        {
            switch (residentialOrNonResidential)
            {
                case ResidentialOrNonResidential.Residential: return 1;
                case ResidentialOrNonResidential.NonResidential: return 2;
                case ResidentialOrNonResidential.Combination: return 3;
                default: throw new ArgumentOutOfRangeException(nameof(residentialOrNonResidential), residentialOrNonResidential, null);
            }
        }

        private void AddBuildingDecree(XElement element)
        {
            bool meetsBuildingDecree = _buildingDesignConditions.MeetsBuildingDecree;
            // The flags are written as 1 or 0 through GetIntFromBool.
            element.Add(new XElement("AccordanceWithBuildingCode", GetIntFromBool(meetsBuildingDecree)));
           
            bool checkMinimumRequirementsBuildingDecree = _buildingDesignConditions.CheckMinimumRequirementsBuildingDecree;
            element.Add(new XElement("CheckVentilationRequirementsBuildingCode", GetIntFromBool(checkMinimumRequirementsBuildingDecree)));
        }

        private bool AddBoundaryConditions(XElement element)
        {
            bool isSlabOnGroundBuilding = TryGetGroundWaterLevel(out GroundWaterLevel? groundWaterLevel);
            element.Add(new XElement("SlabOnGround", GetIntFromBool(isSlabOnGroundBuilding)));
            if (isSlabOnGroundBuilding)
            {
                // The null-forgiving access relies on TryGetGroundWaterLevel always setting a
                // level when it returns true.
                element.Add(new XElement("GroundwaterLevel", GetGroundWaterLevel(groundWaterLevel!.Value)));
            }

            return isSlabOnGroundBuilding;
        }

        private bool TryGetGroundWaterLevel(out GroundWaterLevel? groundWaterLevel)
        {
            bool isSlabOnGroundBuilding = false;
            groundWaterLevel = null;
            // This is a first-match search over rooms in sorted order. The ground water level
            // comes from the first main building part whose boundary is ground, and other ground
            // parts are ignored.
            foreach (RoomBase room in Rooms)
            {
                foreach (BuildingPartBase buildingPart in room.GetMainBuildingParts())
                {
                    BoundaryConditions? boundaryConditions = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess).DetermineBoundary(room).boundaryConditions;
                    // The flag is overwritten for each part. The breaks that follow stop the loops
                    // the moment it becomes true, so a later non-ground part cannot reset it.
                    isSlabOnGroundBuilding = boundaryConditions != null && boundaryConditions.Type == BoundaryConditionType.Ground;
                    if (isSlabOnGroundBuilding)
                    {
                        groundWaterLevel = boundaryConditions!.GroundHeatConduction.GroundWaterLevel;
                        break;
                    }
                }

                if (isSlabOnGroundBuilding)
                {
                    break;
                }
            }

            return isSlabOnGroundBuilding;
        }

        private static void AddResidentialData(XElement element, ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome)
        {
            // ElderlyHome is only written when the extension method reports the mix as
            // residential. For other mixes the flag gathered from the rooms is dropped.
            if (residentialOrNonResidential.IsResidential())
            {
                element.Add(new XElement("ElderlyHome", GetIntFromBool(isElderlyHome)));
            }
        }

        private void AddNonResidentialData(XElement element, ResidentialOrNonResidential residentialOrNonResidential)
        {
            if (residentialOrNonResidential.IsNonResidential())
            {
                // These four elements appear only for a mix the extension reports as
                // non-residential. The element name "SeperatedHeatGeneration" is written exactly
                // as spelled here.
                element.Add(new XElement("ShapeIndustrialBuilding", GetShapeOfIndustrialBuilding(_buildingDesignConditions)));
                element.Add(new XElement("HasOppositeDoors", GetIntFromBool(_buildingDesignConditions.HasOppositeDoors)));
                element.Add(new XElement("HasNonStonyMaterials", GetIntFromBool(_buildingDesignConditions.IsNotStony)));
                bool hasSeparatedHeatGeneration = HasSeparatedHeatGeneration();
                element.Add(new XElement("SeperatedHeatGeneration", GetIntFromBool(hasSeparatedHeatGeneration)));
            }
        }

        private static int GetShapeOfIndustrialBuilding(BuildingDesignConditions buildingDesignConditions)
        {
            // Codes: any non-box shape gives 4. A box without skylights or fire dampers gives 0
            // when VolumeExceedsTenThousandSquareMeters is set and 1 otherwise. A box with them
            // gives 3 when the flag is not set and 2 when it is. Example: box, skylights, flag set
            // → 2.
            if (!buildingDesignConditions.HasBoxShape)
            {
                return 4;
            }

            if (!buildingDesignConditions.HasSkylightsOrFireDampers)
            {
                return buildingDesignConditions.VolumeExceedsTenThousandSquareMeters ? 0 : 1;
            }

            if (!buildingDesignConditions.VolumeExceedsTenThousandSquareMeters)
            {
                return 3;
            }

            return 2;
        }

        private bool HasSeparatedHeatGeneration()
        {
            // AccordingToEmission decides from the rooms' actual heating systems,
            // SeperatedHeatGenerators forces true, and every other value falls through to false.
            switch (_buildingDesignConditions.HeatGenerationType)
            {
                case HeatGenerationType.AccordingToEmission:
                    return HasMultipleGenerationSystems();
                case HeatGenerationType.SeperatedHeatGenerators:
                    return true;
            }

            return false;
        }

        private bool HasMultipleGenerationSystems()
        {
            IEnumerable<Generation> heatingGenerationSystems = GetGenerationSystems(Rooms);
            // The result is true only when the rooms' heating nets lead to at least two distinct
            // generation systems. A building with no heating nets yields false.
            return heatingGenerationSystems.Count() > 1;
        }

        private IEnumerable<Generation> GetGenerationSystems(IEnumerable<RoomBase> rooms)
        {
            IEnumerable<DistributionNet> heatingDistributionNets = GetDistributionNets(rooms);
            // Rooms can share a distribution net and nets can share a generation, so both levels
            // pass through Distinct before counting.
            return heatingDistributionNets.Select(x => x.Data.Generation).Distinct();
        }

        private IEnumerable<DistributionNet> GetDistributionNets(IEnumerable<RoomBase> rooms)
        {
            return rooms.SelectMany(x =>
                x.GetAspectData<NativeRoomData>(_calculationProcess).Emission.GetAllNets(SystemType.Heating)).Distinct();
        }

        private void AddBuildingShapeType(XElement element)
        {
            BuildingShapeType buildingShapeType = _buildingDesignConditions.BuildingShapeType;
            element.Add(new XElement("BuildingType", GetBuildingShapeType(buildingShapeType)));
            MultiStoreyBuildingType multiStoreyBuildingType = _buildingDesignConditions.MultiStoreyBuildingType;

            // TypeOfFacade is written only for multi-storey buildings. The facade setting is
            // ignored for the other shapes.
            if (buildingShapeType == BuildingShapeType.MultiStoreyBuilding)
            {
                int facadeType = GetFacadeType(_buildingDesignConditions.FacadeType);
                element.Add(new XElement("TypeOfFacade", facadeType));
            }

            // Only the sub-type that matches the shape is used. The other two sub-type values are
            // passed in but not read.
            int location = GetBuildingLocation(buildingShapeType, _buildingDesignConditions.BuildingWithHoodType,
                _buildingDesignConditions.BuildingWithoutHoodType, multiStoreyBuildingType);
            element.Add(new XElement("Location", location));
        }

        private static int GetBuildingLocation(BuildingShapeType buildingShapeType, BuildingWithHoodType buildingWithHoodType,
            BuildingWithoutHoodType buildingWithoutHoodType, MultiStoreyBuildingType multiStoreyBuildingType)
        {
            // The location codes fall in separate ranges per shape (1–4 with hood, 5–7 without
            // hood, 8–12 multi-storey), so one Location element also shows the shape.
            switch (buildingShapeType)
            {
                case BuildingShapeType.BuildingWithHood:
                    return GetLocationOfBuildingWithHood(buildingWithHoodType);
                case BuildingShapeType.BuildingWithoutHood:
                    return GetLocationOfBuildingWithoutHood(buildingWithoutHoodType);
                case BuildingShapeType.MultiStoreyBuilding:
                    return GetLocationOfMultiStoreyBuilding(multiStoreyBuildingType);
                default:
                    // Unlike the neighbouring formats, this one uses the current culture by
                    // default rather than CultureInfo.CurrentCulture passed explicitly.
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, buildingShapeType));
            }
        }

        private static int GetBuildingShapeType(BuildingShapeType buildingShapeType)
        {
            switch (buildingShapeType)
            {
                case BuildingShapeType.BuildingWithHood: return 1;
                case BuildingShapeType.BuildingWithoutHood: return 2;
                case BuildingShapeType.MultiStoreyBuilding: return 3;
                default: throw new ArgumentOutOfRangeException(nameof(buildingShapeType));
            }
        }

        private static int GetFacadeType(FacadeType facadeType)
        {
            int facadeTypeNumber;
            // The codes follow the enum order listed here, from 0 for a standard facade to 3 for a
            // double-skin facade with a continuous gap.
            switch (facadeType)
            {
                case FacadeType.StandardFacade:
                    facadeTypeNumber = 0;
                    break;
                case FacadeType.InternalGallery:
                    facadeTypeNumber = 1;
                    break;
                case FacadeType.DoubleSkinFacadeWithInterruptedGap:
                    facadeTypeNumber = 2;
                    break;
                case FacadeType.DoubleSkinFacadeWithContinuousGap:
                    facadeTypeNumber = 3;
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(facadeType));
            }

            return facadeTypeNumber;
        }

        private static int GetLocationOfBuildingWithHood(BuildingWithHoodType buildingType)
        {
            switch (buildingType)
            {
                case BuildingWithHoodType.MiddleRow:
                    return 1;
                case BuildingWithHoodType.DetachedWithPointedRoof:
                    return 2;
                case BuildingWithHoodType.DetachedWithSemiFlatRoof:
                    return 3;
                case BuildingWithHoodType.CornerRow:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType), buildingType, null);
            }
        }
        
        private static int GetLocationOfBuildingWithoutHood(BuildingWithoutHoodType buildingType)
        {
            switch (buildingType)
            {
                case BuildingWithoutHoodType.MiddleRow:
                    return 5;
                case BuildingWithoutHoodType.Detached:
                    return 6;
                case BuildingWithoutHoodType.CornerRow:
                    return 7;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType), buildingType, null);
            }
        }

        private static int GetLocationOfMultiStoreyBuilding(MultiStoreyBuildingType buildingType)
        {
            switch (buildingType)
            {
                case MultiStoreyBuildingType.Standard:
                    return 8;
                case MultiStoreyBuildingType.StandardOnTopFloor:
                    return 9;
                case MultiStoreyBuildingType.CornerOnTopFloor:
                    return 10;
                case MultiStoreyBuildingType.WholeBuilding:
                    return 11;
                case MultiStoreyBuildingType.Corner:
                    return 12;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType), buildingType, null);
            }
        }

        private void AddThermalData(XElement element)
        {
            ClimateHeatLossCalculation climateHeatLossCalculation = _project.GetAspectData<NativeProjectData>(_calculationProcess).Environment.Climate
                .ClimateHeatLossCalculation;
            bool hasDefaultDesignOutsideTemperatureWinter = climateHeatLossCalculation.HasDefaultDesignOutsideTemperatureWinter;
            // When the default is used, the chosen value is not written. Only the flag goes out,
            // and OutsideTemperature is added only for a user-set value.
            var designOutsideTemperatureWinter = hasDefaultDesignOutsideTemperatureWinter
                ? ClimateHeatLossCalculation.DefaultDesignOutsideTemperatureWinter
                : climateHeatLossCalculation.DesignOutsideTemperatureWinter;

            element.Add(new XElement("StandardOutsideTemperature", GetIntFromBool(hasDefaultDesignOutsideTemperatureWinter)));
            if (!hasDefaultDesignOutsideTemperatureWinter)
            {
                // Value unwraps the nullable temperature. It throws if a non-default climate
                // setting holds no temperature.
                element.Add(new XElement("OutsideTemperature", designOutsideTemperatureWinter.Value));
            }

            bool heatContentBuildingBasedOnFlatRate = _buildingDesignConditions.HeatContentBuildingBasedOnFlatRate;
            // MethodHeatContent uses 1 and 2 instead of 1 and 0. A flat-rate heat content gives 1,
            // and only then is ThermalMass written.
            element.Add(new XElement("MethodHeatContent", GetIntFromBool(heatContentBuildingBasedOnFlatRate, 1, 2)));
            if (heatContentBuildingBasedOnFlatRate)
            {
                ThermalMassTypeBuilding thermalMassType = _buildingDesignConditions.ThermalMassType;
                element.Add(new XElement("ThermalMass", GetThermalMassType(thermalMassType)));
            }

            BuildingKind buildingKind = _buildingDesignConditions.BuildingKind;
            element.Add(new XElement("ThermalBridges", GetBuildingKind(buildingKind)));
        }

        private static int GetThermalMassType(ThermalMassTypeBuilding thermalMassType)
        {
            // The codes run downward with mass, from Heavy = 3 to VeryLight = 0.
            switch (thermalMassType)
            {
                case ThermalMassTypeBuilding.Heavy: return 3;
                case ThermalMassTypeBuilding.Medium: return 2;
                case ThermalMassTypeBuilding.Light: return 1;
                case ThermalMassTypeBuilding.VeryLight: return 0;
                default: throw new ArgumentOutOfRangeException(nameof(thermalMassType), thermalMassType, null);
            }
        }

        private static int GetBuildingKind(BuildingKind buildingKind)
        {
            switch (buildingKind)
            {
                // NewBuildingWithMinimizedThermalBridges maps to 0 even though it appears fourth.
                // The value is written under ThermalBridges.
                case BuildingKind.NewBuilding: return 1;
                case BuildingKind.BuildingWithInsideInsulation: return 2;
                case BuildingKind.SurchargesIncludedInUValue: return 3;
                case BuildingKind.NewBuildingWithMinimizedThermalBridges: return 0;
                case BuildingKind.Other: return 4;
                default: throw new ArgumentOutOfRangeException(nameof(buildingKind), buildingKind, null);
            }
        }

        private void AddConstructionData(XElement element)
        {
            BuildingSignOutProtocol buildingSignOutProtocol = _buildingData.SignOutProtocol;
            element.Add(new XElement("YearOfConstruction", buildingSignOutProtocol.YearOfBuilding));
        }

        private void AddInfiltrationData(XElement element)
        {
            Qv10Type qv10Type = _buildingDesignConditions.Qv10Type;
            element.Add(new XElement("MethodQV10", GetQv10Type(qv10Type)));
            // MethodQV10 is always written. A second element then carries the measured or specific
            // value, and FlatRate adds nothing. Value throws when the chosen kind has no stored
            // number.
            switch (qv10Type)
            {
                case Qv10Type.Measured:
                    element.Add(new XElement("QV10Value", _buildingDesignConditions.MeasuredQv10.Value));
                    break;
                case Qv10Type.Specific:
                    element.Add(new XElement("QV10Specific", _buildingDesignConditions.SpecificQv10.Value));
                    break;
                case Qv10Type.FlatRate:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, qv10Type));
            }
        }

        private static int GetQv10Type(Qv10Type qv10Type)
        {
            switch (qv10Type)
            {
                case Qv10Type.FlatRate: return 0;
                case Qv10Type.Measured: return 1;
                case Qv10Type.Specific: return 2;
                default: throw new ArgumentOutOfRangeException(nameof(qv10Type), qv10Type, null);
            }
        }

        private void AddGeometricalData(XElement element, bool hasSlabOnGround, ResidentialOrNonResidential residentialOrNonResidential)
        {
            // Length, width and height come from the building complex group, while volume,
            // perimeter, areas and floors come from this building's own data.
            var buildingComplex = _buildingComplexGroup.GetAspectData<BuildingComplexData>(_calculationProcess);
            element.Add(new XElement("LengthBuilding", buildingComplex.Length));
            element.Add(new XElement("WidthBuilding", buildingComplex.Width));
            element.Add(new XElement("HeightBuilding", buildingComplex.Height));
            element.Add(new XElement("GrossVolumeOfBuilding", _buildingData.GrossVolume));
            // The perimeter and ground area are only relevant for a slab on ground, so they follow
            // the flag from AddBoundaryConditions.
            if (hasSlabOnGround)
            {
                element.Add(new XElement("GrossPerimeterOfBuilding", _buildingData.GrossPerimeter));
                element.Add(new XElement("GrossGroundSurfaceOfBuilding", _buildingData.GrossGroundArea));
            }

            // Area elements are written only at room-level detail. The two habitable-space areas
            // additionally depend on the residential check.
            if (_calculationDetail == HeatLossCalculationDetail.RoomLevel)
            {
                element.Add(new XElement("UsableArea", _buildingData.UsageArea));
                if (residentialOrNonResidential.IsResidential())
                {
                    element.Add(new XElement("HabitableSpaceArea", _buildingData.HabitableSpaceArea));
                    element.Add(new XElement("HabitableSpaceAreaDecentralizedWTW", _buildingData.HabitableSpaceWithDecentralizedHeatRecoveryArea));
                }
            }

            element.Add(new XElement("NumberOfFloors", _buildingData.NumberOfFloors));
        }

        private void AddSystemData(XElement element)
        {
            SystemIntegrationType systemIntegrationType = GetSystemUse();
            element.Add(new XElement("HasIndividualInstallation", GetIntFromBool(systemIntegrationType == SystemIntegrationType.Individual)));
        }

        private SystemIntegrationType GetSystemUse()
        {
            // Heating generation systems are collected from every room, made distinct, and then
            // reduced to their distinct SystemUse values. Example: three rooms on one collective
            // generator give one value, Collective.
            SystemIntegrationType[] systemUses =
                Rooms.SelectMany(x => x.GetAspectData<NativeRoomData>(_calculationProcess).Emission.GetGenerationSystems(
                        SystemType.Heating))
                    .Distinct()
                    .Select(x => x.Data.SystemUse)
                    .Distinct()
                    .ToArray();


            // Mixed system uses cannot be represented, so the user is notified with this building
            // group and the whole building is treated as Collective.
            if (systemUses.Length > 1)
            {
                Logger.NotifyUserFormat(ErrorKey.HeatLossUsedWithDifferentSystemTypes, _buildingGroup);
                return SystemIntegrationType.Collective;
            }

            // With no heating generation systems at all, the building defaults to Individual, and
            // HasIndividualInstallation is then written as 1.
            return systemUses.Length == 0 ? SystemIntegrationType.Individual : systemUses[0];
        }

        private bool AddRooms(XElement element)
        {
            var roomsElement = new XElement("Rooms");
            // The Rooms element is attached before it is filled, so room sections added before a
            // cancellation are already part of the building element.
            element.Add(roomsElement);

            int roomCount = Rooms.Count();
            int roomProgress = 0;
            // Each room advances progress by an equal share. Example: 4 rooms give steps of 0.25.
            // With no rooms the loop never runs, so the step is never reported.
            double roomProgressStep = 1d / roomCount;
            _calculationProgress.OnceNoProgressIncrement = true;

            foreach (RoomBase? room in Rooms)
            {
                // The pre-increment makes the room number in the progress message 1-based.
                _calculationProgress.ReportProgress(roomProgressStep,
                    string.Format(Resources.HeatLossCalculation_ProgressUpdate_ExportRoom, ++roomProgress));

                if (room != null)
                {
                    // Each room gets its own RoomExport2023 that shares this building's process,
                    // detail level, numbering, module and project.
                    var roomExport2023 = new RoomExport2023(_calculationProcess, _calculationDetail, _uniqueNumbers, room, _module, _project);
                    roomsElement.Add(roomExport2023.GetRoomSection());
                }

                // Cancellation is checked after a room is exported, so the room being processed is
                // always finished before the loop stops with true.
                if (_checkCancelationFunc())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Deeper than one meter below the floor is written as 2; a level up to one meter below the floor as 1.
        /// </summary>
        private static int GetGroundWaterLevel(GroundWaterLevel groundWaterLevel)
        {
            switch (groundWaterLevel)
            {
                case GroundWaterLevel.DeeperThanOneMeterBelowFloorLevel:
                    return 2;
                // Water at floor level shares code 1 with the band down to one meter below the
                // floor.
                case GroundWaterLevel.OnFloorLevel: case GroundWaterLevel.ToOneMeterBelowFloorLevel:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(groundWaterLevel), groundWaterLevel,
                        Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
        }

        private static BuildingDesignConditions GetBuildingDesignConditions(NativeBuildingData buildingData)
        {
            // The building's design conditions are read once in the constructor and kept in
            // _buildingDesignConditions for all the Add* helpers.
            return buildingData.Requirements.Conditions;
        }

        /// <summary>
        /// The defaults give the 1/0 encoding used by most flag elements. Callers pass other codes
        /// where the target field needs them, as MethodHeatContent does with 1/2.
        /// </summary>
        private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
        {
            return value ? trueValue : falseValue;
        }
    }
}
