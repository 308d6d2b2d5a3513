/*
 * Builds the Building XML element that feeds a heat-loss calculation for one building group,
 * turning its design conditions, sign-out protocol, climate data and rooms into integer codes and
 * values. GetBuildingSection drives the work. It first aggregates the rooms' organization data and
 * the building-decree settings, then appends the boundary, residential, non-residential, shape,
 * thermal, construction, geometry, zone and construction sections in a fixed order, and ends with
 * one section per room produced by RoomExport. Rooms and EPG space groups are read once, sorted
 * and cached in fields, so every pass sees them in the same order. Rc conditions for adjacent
 * buildings are gathered into a shared dictionary before any room is exported, and a cancellation
 * check after each room makes the whole result null.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;
using LengthInMeter = Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMeter;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingInformationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Built for one building: the constructor captures the inputs, and the room and zone caches
    /// are filled on first use and only set while still null, so one instance reflects the model as
    /// it was first read.
    /// </summary>
    internal class BuildingExport
    {
        /// <summary>
        /// Used to notify the user when an enum value has no code of its own and another value is
        /// assumed in its place.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof (BuildingExport));

        private readonly CalculationProcessBase _calculationProcess;
        private readonly CalculationProgress _calculationProgress;
        /// <summary>
        /// Polled after each room export; when it returns true the rest of the rooms are skipped
        /// and no element is returned.
        /// </summary>
        private readonly Func<bool> _checkCancelationFunc;
        private readonly HeatLossCalculationMethod _calculationMethod;
        /// <summary>
        /// Passed on to the zone, construction and room exports, so all of them draw from the same
        /// instance.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectBase _project;
        private readonly GroupBase _buildingGroup;
        /// <summary>
        /// Native building aspect read with this calculation process; it supplies the heights,
        /// dimensions, sign-out protocol, adjacent buildings and requirements.
        /// </summary>
        private readonly NativeBuildingData _buildingData;
        private readonly ModuleBase _module;
        /// <summary>
        /// Taken from the building requirements in the constructor; most of the building-level
        /// codes are read from it.
        /// </summary>
        private readonly BuildingDesignConditions _buildingDesignConditions;

        /// <summary>
        /// Lazy cache behind Rooms, filled on first access.
        /// </summary>
        private RoomBase[] _rooms;
        private GroupBase[] _epgSpaceGroups;

        /// <summary>
        /// Filled in AddRooms with one entry per adjacent building before any room is exported,
        /// then handed to every RoomExport.
        /// </summary>
        private readonly Dictionary<GroupBase, AverageRcBoundaryCondition> _averageRcBoundaryConditions =
            new Dictionary<GroupBase, AverageRcBoundaryCondition>();

        /// <summary>
        /// Stores the inputs and resolves the building aspect data and its design conditions at
        /// once; rooms and zones are loaded later, on first use.
        /// </summary>
        public BuildingExport(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress, Func<bool> checkCancelationFunc,
            HeatLossCalculationMethod calculationMethod, UniqueNumbers uniqueNumbers, ProjectBase project, GroupBase buildingGroup, ModuleBase module)
        {
            _calculationProcess = calculationProcess;
            _calculationProgress = calculationProgress;
            _checkCancelationFunc = checkCancelationFunc;
            _calculationMethod = calculationMethod;
            _project = project;
            _buildingGroup = buildingGroup;
            _buildingData = _buildingGroup.GetAspectData<NativeBuildingData>(calculationProcess);
            _module = module;
            _uniqueNumbers = uniqueNumbers;
            // Must stay after the _buildingData assignment, because GetBuildingDesignConditions
            // reads that field.
            _buildingDesignConditions = GetBuildingDesignConditions();
        }

        /// <summary>
        /// Every data container of the building group cast to RoomBase (the cast throws
        /// InvalidCastException for any other type), sorted by tag number and then by name with
        /// AlphanumericStringComparer, and cached so every loop sees the same order.
        /// </summary>
        private RoomBase[] Rooms => _rooms ?? (_rooms = _buildingGroup.GetDataContainers().Cast<RoomBase>().OrderBy(r => r.TagNumber, new AlphanumericStringComparer()).ThenBy(r => r.Name, new AlphanumericStringComparer()).ToArray());

        private IEnumerable<GroupBase> EpgSpaces
        {
            get
            {
                if (_epgSpaceGroups == null)
                {
                    // Takes every host group of the EPG space definition, including zones that
                    // hold none of this building's rooms; GetZoneCount and AddCalculationZones
                    // filter them by shared rooms.
                    var epgSpaceGroupDefinition = _module.GetExternalDefinition<EpgSpaceGroupDefinition>();
                    _epgSpaceGroups = _module.Host.Groups
                        .Where(x => x.GroupDefinitionId == epgSpaceGroupDefinition.TypeId)
                        .OrderBy(x => x.TagNumber, new AlphanumericStringComparer())
                        .ThenBy(x => x.Name, new AlphanumericStringComparer())
                        .ToArray();
                }

                return _epgSpaceGroups;
            }
        }

        /// <summary>
        /// Child elements appear in the XML in the order of the Add calls below, so moving a call
        /// changes the order of the output.
        /// </summary>
        public XElement GetBuildingSection()
        {
            var root = new XElement("Building");

            // Organization and decree results are computed first because the residential,
            // non-residential and room sections branch on them.
            var (residentialOrNonResidential, isElderlyHome) = AddOrganizationData(root);
            var (isAccordingToBuildingDecree, checkMinimumRequirementsBuildingDecree) = AddBuildingDecree(root);
            // The top floor height is written as Height and also passed to every room export as
            // LengthInMeter; HeightBuilding in the geometry section comes from a separate
            // property.
            var buildingHeight = _buildingData.TopFloorHeight;

            root.Add(new XElement("Height", buildingHeight));
            // Always written as zero.
            root.Add(new XElement("SpecificReheatFactor", 0d));

            AddBoundaryConditions(root);
            AddResidentialData(root, residentialOrNonResidential, isElderlyHome);
            AddNonResidentialData(root, residentialOrNonResidential, isAccordingToBuildingDecree);
            AddBuildingShapeType(root);
            // Returns the winter design outside temperature, which is not written at building
            // level but handed to every room export.
            var outsideTemperature = AddThermalData(root);
            AddConstructionData(root);
            AddGeometricalData(root);
            AddCalculationZones(root);
            AddConstructions(root);

            // Ventilation is checked against the decree only when the building follows the decree
            // and the minimum-requirement check is switched on.
            var isCancelled = AddRooms(root, residentialOrNonResidential, outsideTemperature, (LengthInMeter) buildingHeight, 
                isAccordingToBuildingDecree && checkMinimumRequirementsBuildingDecree);
            // A cancelled export yields null rather than a partial element, so callers must check
            // for it.
            return isCancelled ? null : root;
        }

        /// <summary>
        /// Writes the building Type code and returns the aggregate, so later sections reuse it
        /// without scanning the rooms again.
        /// </summary>
        private (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) AddOrganizationData(XElement element)
        {
            (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) = GetAggregatedRoomOrganizationData();
            var buildingType = GetBuildingType(residentialOrNonResidential);

            element.Add(new XElement("Type", buildingType));

            return (residentialOrNonResidential, isElderlyHome);
        }

        /// <summary>
        /// Scans the rooms in sorted order; with no rooms the loop is skipped and the starting
        /// default value comes back unchanged, with isElderlyHome false.
        /// </summary>
        private (ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome) GetAggregatedRoomOrganizationData()
        {
            var residentialOrNonResidential = new ResidentialOrNonResidential();
            var isElderlyHome = false;

            foreach (var room in Rooms)
            {
                var organizationData = room.GetAspectData<NativeRoomData>(_calculationProcess).Organization;
                // One room with the elderly residential usage function is enough to mark the whole
                // building as an elderly home.
                if (organizationData.UsageFunction == UsageFunction.ResidentialFunctionForElderly)
                {
                    isElderlyHome = true;
                }

                // The first room fixes Residential or NonResidential, any later room of the other
                // kind moves the state to Combination, and Combination is final. Example:
                // residential, residential, office rooms step through Residential, Residential,
                // Combination.
                switch (residentialOrNonResidential)
                {
                    case ResidentialOrNonResidential.Undefined:
                        residentialOrNonResidential = organizationData.IsResidential ? ResidentialOrNonResidential.Residential : ResidentialOrNonResidential.NonResidential;
                        break;
                    case ResidentialOrNonResidential.Residential:
                        if (organizationData.IsResidential == false)
                        {
                            residentialOrNonResidential = ResidentialOrNonResidential.Combination;
                        }

                        break;
                    case ResidentialOrNonResidential.NonResidential:
                        if (organizationData.IsResidential)
                        {
                            residentialOrNonResidential = ResidentialOrNonResidential.Combination;
                        }

                        break;
                    case ResidentialOrNonResidential.Combination:
                        break;
                    default:
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, residentialOrNonResidential));
                }

                // Once the state is Combination and an elderly room has been seen, neither result
                // can change, so the remaining rooms are skipped.
                if (residentialOrNonResidential == ResidentialOrNonResidential.Combination && isElderlyHome)
                {
                    break;
                }
            }

            return (residentialOrNonResidential, isElderlyHome);
        }

        /// <summary>
        /// Only Residential, NonResidential and Combination have codes (1, 2, 3); any other value,
        /// such as Undefined, throws ArgumentOutOfRangeException and aborts GetBuildingSection.
        /// </summary>
        private static int GetBuildingType(ResidentialOrNonResidential residentialOrNonResidential)
        {
            switch (residentialOrNonResidential)
            {
                case ResidentialOrNonResidential.Residential:
                    return 1;
                case ResidentialOrNonResidential.NonResidential:
                    return 2;
                case ResidentialOrNonResidential.Combination:
                    return 3;
            }

            throw new ArgumentOutOfRangeException(nameof(residentialOrNonResidential), residentialOrNonResidential, null);
        }


        /// <summary>
        /// AccordanceWithBuildingCode is always written; the decree year and the control flag
        /// follow only when the decree applies.
        /// </summary>
        private (bool isAccordingToBuildingDecree, bool checkMinimumRequirementsBuildingDecree) AddBuildingDecree(XElement element)
        {
            var isAccordingToBuildingDecree = IsAccordingToBuildingDecree(_buildingDesignConditions);
            element.Add(new XElement("AccordanceWithBuildingCode", GetAccordingToBuildingDecree(isAccordingToBuildingDecree)));

            // The control flag is returned whether or not the decree applies; GetBuildingSection
            // passes it on to the rooms only when the decree applies as well.
            var checkMinimumRequirementsBuildingDecree = _buildingDesignConditions.CheckMinimumRequirementsBuildingDecree;

            if (isAccordingToBuildingDecree)
            {
                element.Add(new XElement("BuildingCode", GetYearOfBuildingDecreeType(_buildingDesignConditions)));
                element.Add(new XElement("BuildingCodeControl", IsCheckMinimumRequirementsBuildingDecree(checkMinimumRequirementsBuildingDecree)));
            }

            return (isAccordingToBuildingDecree, checkMinimumRequirementsBuildingDecree);
        }

        private static bool IsAccordingToBuildingDecree(BuildingDesignConditions buildingDesignConditions)
        {
            return buildingDesignConditions.MeetsBuildingDecree;
        }

        private static int GetAccordingToBuildingDecree(bool isAccordingToBuildingDecree)
        {
            return GetIntFromBool(isAccordingToBuildingDecree);
        }

        /// <summary>
        /// Called only when the decree applies; 2003 maps to 1 and 2012 to 2, and any other year
        /// throws, aborting the export.
        /// </summary>
        private static int GetYearOfBuildingDecreeType(BuildingDesignConditions buildingDesignConditions)
        {
            switch (buildingDesignConditions.YearOfBuildingDecree)
            {
                case YearOfBuildingDecreeType.Year2003:
                    return 1;
                case YearOfBuildingDecreeType.Year2012:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingDesignConditions), buildingDesignConditions, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
        }

        private static int IsCheckMinimumRequirementsBuildingDecree(bool checkMinimumRequirementsBuildingDecree)
        {
            return GetIntFromBool(checkMinimumRequirementsBuildingDecree);
        }

        /// <summary>
        /// SlabOnGround is 1 when some main building part has a Ground boundary; the
        /// GroundwaterLevel element follows only in that case.
        /// </summary>
        private void AddBoundaryConditions(XElement element)
        {
            var isSlabOnGround = TryGetGroundWaterLevel(out var groundWaterLevel);
            element.Add(new XElement("SlabOnGround", GetIntFromBool(isSlabOnGround)));

            if (isSlabOnGround)
            {
                element.Add(new XElement("GroundwaterLevel", GetGroundWaterLevel(groundWaterLevel)));
            }

            // The average external Rc element is written only for the 2017 method.
            if (_calculationMethod == HeatLossCalculationMethod.Method2017)
            {
                // The building's own Rc band comes from its sign-out protocol; the bands of
                // adjacent buildings are read separately in AddRooms.
                var averageRc = _buildingData.SignOutProtocol.AverageRc;
                element.Add(new XElement("AverageExternalRcISSO51", GetAverageRc(averageRc)));
            }
        }

        /// <summary>
        /// Codes run opposite to the Rc band: BelowTwo gives 4, BetweenTwoAndFour 3,
        /// BetweenFourAndSeven 2 and AboveSeven 1.
        /// </summary>
        private static int GetAverageRc(AverageRcBuilding averageRc)
        {
            switch (averageRc)
            {
                case AverageRcBuilding.BelowTwo:
                    return 4;
                case AverageRcBuilding.BetweenTwoAndFour:
                    return 3;
                case AverageRcBuilding.BetweenFourAndSeven:
                    return 2;
                case AverageRcBuilding.AboveSeven:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(averageRc), averageRc, null);
            }
        }


        /// <summary>
        /// Looks, room by room in sorted order, for the first main building part whose boundary as
        /// seen from that room is of type Ground, and reports that part's ground water level; later
        /// ground parts are ignored even if their level differs. When none is found it returns
        /// false, and the OnFloorLevel placeholder is never used by the caller.
        /// </summary>
        private bool TryGetGroundWaterLevel(out GroundWaterLevel groundWaterLevel)
        {
            var isSlabOnGround = false;
            groundWaterLevel = GroundWaterLevel.OnFloorLevel;

            foreach (var room in Rooms)
            {
                foreach (var buildingPart in room.GetMainBuildingParts())
                {
                    var boundary = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess).DetermineBoundary(room).Item1;

                    // Reassigned for each part; only a true value survives, because both loops
                    // break as soon as it is set.
                    isSlabOnGround = boundary != null && boundary.Type == BoundaryConditionType.Ground;
                    if (!isSlabOnGround)
                    {
                        continue;
                    }

                    groundWaterLevel = boundary.GroundHeatConduction.GroundWaterLevel;
                    break;
                }

                if (isSlabOnGround)
                {
                    break;
                }
            }

            return isSlabOnGround;
        }

        /// <summary>
        /// Residential-only fields, skipped entirely unless IsResidential holds for the aggregate.
        /// </summary>
        private void AddResidentialData(XElement element, ResidentialOrNonResidential residentialOrNonResidential, bool isElderlyHome)
        {
            if (!residentialOrNonResidential.IsResidential())
            {
                return;
            }

            element.Add(new XElement("ElderlyHome", GetIntFromBool(isElderlyHome)));

            var buildingStyle = _buildingDesignConditions.BuildingStyle;
            var zoneCount = GetZoneCount();
            // The zone count matters only for ApartmentBuilding, where GetApartmentBuildingStyle
            // turns it into a code.
            element.Add(new XElement("BuildingStyle", GetBuildingStyle(buildingStyle, zoneCount)));

            var certaintyClass = _buildingDesignConditions.CertaintyClass;
            element.Add(new XElement("CertaintyClass", GetCertaintyClass(certaintyClass)));

            // The geometry pass always runs, even when the facade setting below then overrides its
            // result.
            GetAggregatedRoomGeometryData(out var hasSingleOutsideWall);

            // An explicit single or opposite facades setting overrides the geometry. Only
            // AccordingToGeometry leaves the value derived from the room geometry in place.
            if (_buildingDesignConditions.FacadeDistributionType != FacadeDistributionType.AccordingToGeometry)
            {
                hasSingleOutsideWall = _buildingDesignConditions.FacadeDistributionType == FacadeDistributionType.SingleFacade;
            }

            element.Add(new XElement("SingleOutsideWall", GetIntFromBool(hasSingleOutsideWall)));
        }

        private int GetZoneCount()
        {
             // Counts the EPG space groups that share at least one room with this building; the
             // test is the same as in ZoneHasRooms.
             return EpgSpaces.Count(x => Rooms.Intersect(x.GetDataContainers().Cast<RoomBase>()).Any());
        }

        private static int GetBuildingStyle(BuildingStyle buildingStyle, int zoneCountInBuilding)
        {
            int code;
            switch (buildingStyle)
            {
                case BuildingStyle.Detached:
                    code = 1;
                    break;
                case BuildingStyle.SemiDetached:
                    code = 2;
                    break;
                case BuildingStyle.RowHouse:
                    code = 3;
                    break;
                case BuildingStyle.ApartmentTwoNeighbors:
                    code = 4;
                    break;
                case BuildingStyle.ApartmentThreeNeighbors:
                    code = 5;
                    break;
                case BuildingStyle.ApartmentFourOrMoreNeighbors:
                    code = 6;
                    break;
                case BuildingStyle.ApartmentBuilding:
                    // An apartment building has no fixed code of its own; its code depends on how
                    // many zones hold its rooms.
                    code = GetApartmentBuildingStyle(zoneCountInBuilding);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingStyle), buildingStyle, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return code;
        }

        private static int GetApartmentBuildingStyle(int zoneCountInBuilding)
        {
            // A single zone gives code 1, the same code as Detached; any other count, zero
            // included, gives 5, the same code as ApartmentThreeNeighbors.
            return zoneCountInBuilding == 1 ? 1 : 5;
        }

        private static int GetCertaintyClass(CertaintyClass certaintyClass)
        {
            int code;
            switch (certaintyClass)
            {
                case CertaintyClass.ClassA:
                    code = 1;
                    break;
                case CertaintyClass.ClassB:
                    code = 2;
                    break;
                case CertaintyClass.ClassC:
                    code = 3;
                    break;
                case CertaintyClass.ClassD:
                    code = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(certaintyClass), certaintyClass, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return code;
        }

        /// <summary>
        /// Non-residential-only fields, skipped unless IsNonResidential holds for the aggregate.
        /// </summary>
        private void AddNonResidentialData(XElement element, ResidentialOrNonResidential residentialOrNonResidential, bool isAccordingToBuildingDecree)
        {
            if (!residentialOrNonResidential.IsNonResidential())
            {
                return;
            }

            // OpenableWindows is written only when the building is not declared to follow the
            // building decree.
            if (!isAccordingToBuildingDecree)
            {
                var hasOpenableWindows = _buildingDesignConditions.HasOpenableWindows;
                element.Add(new XElement("OpenableWindows", GetIntFromBool(hasOpenableWindows)));
            }

            bool hasSeparatedHeatGeneration;
            // AccordingToEmission derives the flag from the rooms' heating distribution nets; any
            // other setting is taken as explicit, and only SeperatedHeatGenerators yields true.
            if (_buildingDesignConditions.HeatGenerationType == HeatGenerationType.AccordingToEmission)
            {
                hasSeparatedHeatGeneration = HasSeparatedHeatGeneration();
            }
            else
            {
                hasSeparatedHeatGeneration = _buildingDesignConditions.HeatGenerationType == HeatGenerationType.SeperatedHeatGenerators;
            }

            element.Add(new XElement("SeperatedHeatGeneration", GetIntFromBool(hasSeparatedHeatGeneration)));
        }

        /// <summary>
        /// Writes the shape code, then exactly one sub-type element chosen by the shape: the
        /// roof-cap type, the flat type or the facade type.
        /// </summary>
        private void AddBuildingShapeType(XElement element)
        {
            var buildingShapeType = _buildingDesignConditions.BuildingShapeType;
            element.Add(new XElement("BuildingType", GetBuildingShapeType(buildingShapeType)));

            switch (buildingShapeType)
            {
                case BuildingShapeType.BuildingWithHood:
                    var buildingTypeRoofcap = GetBuildingWithHoodType(_buildingDesignConditions.BuildingWithHoodType);
                    element.Add(new XElement("BuildingTypeRoofcap", buildingTypeRoofcap));
                    break;
                case BuildingShapeType.BuildingWithoutHood:
                    var buildingTypeFlat = GetBuildingWithoutHoodType(_buildingDesignConditions.BuildingWithoutHoodType);
                    element.Add(new XElement("BuildingTypeFlat", buildingTypeFlat));
                    break;
                case BuildingShapeType.MultiStoreyBuilding:
                    var facadeType = GetFacadeType(_buildingDesignConditions.FacadeType);
                    element.Add(new XElement("TypeOfFacade", facadeType));
                    break;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, buildingShapeType));
            }
        }

        private static int GetBuildingShapeType(BuildingShapeType buildingShapeType)
        {
            int code;
            switch (buildingShapeType)
            {
                case BuildingShapeType.BuildingWithHood:
                    code = 1;
                    break;
                case BuildingShapeType.BuildingWithoutHood:
                    code = 2;
                    break;
                case BuildingShapeType.MultiStoreyBuilding:
                    code = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingShapeType));
            }

            return code;
        }

        private static int GetBuildingWithHoodType(BuildingWithHoodType buildingType)
        {
            int code;
            switch (buildingType)
            {
                case BuildingWithHoodType.MiddleRow:
                    code = 1;
                    break;
                case BuildingWithHoodType.CornerRow:
                    code = 2;
                    break;
                case BuildingWithHoodType.DetachedWithPointedRoof:
                    code = 3;
                    break;
                case BuildingWithHoodType.DetachedWithSemiFlatRoof:
                    code = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType));
            }

            return code;
        }

        private static int GetBuildingWithoutHoodType(BuildingWithoutHoodType buildingType)
        {
            int code;
            switch (buildingType)
            {
                case BuildingWithoutHoodType.MiddleRow:
                    code = 1;
                    break;
                case BuildingWithoutHoodType.CornerRow:
                    code = 2;
                    break;
                case BuildingWithoutHoodType.Detached:
                    code = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType));
            }

            return code;
        }

        private static int GetFacadeType(FacadeType facadeType)
        {
            int code;
            switch (facadeType)
            {
                case FacadeType.StandardFacade:
                    code = 1;
                    break;
                case FacadeType.InternalGallery:
                    code = 2;
                    break;
                case FacadeType.DoubleSkinFacadeWithInterruptedGap:
                    code = 3;
                    break;
                case FacadeType.DoubleSkinFacadeWithContinuousGap:
                    code = 4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(facadeType));
            }

            return code;
        }

        private AirTemperature AddThermalData(XElement element)
        {
            var climateCalculationData = _project.GetAspectData<NativeProjectData>(_calculationProcess).Environment.Climate.ClimateHeatLossCalculation;
            // Uses the project's winter design outside temperature unless the project keeps the
            // default, in which case the static default is used instead.
            var outsideTemperature = climateCalculationData.HasDefaultDesignOutsideTemperatureWinter ?
                ClimateHeatLossCalculation.DefaultDesignOutsideTemperatureWinter :
                climateCalculationData.DesignOutsideTemperatureWinter;

            var auto = _buildingDesignConditions.HeatContentBuildingBasedOnFlatRate;

            // The flat-rate method is code 1 and the detailed method code 2, so the bool is mapped
            // with custom values instead of 1 and 0.
            element.Add(new XElement("MethodHeatContent", GetIntFromBool(auto, 1, 2)));

            // The thermal mass type is only meaningful for the flat-rate method, so it is written
            // only then.
            if (auto)
            {
                var thermalMassType = _buildingDesignConditions.ThermalMassType;
                element.Add(new XElement("ThermalMass", GetThermalMassType(thermalMassType)));
            }

            element.Add(new XElement("HigherIndoorTemperatures", GetIntFromBool(_buildingDesignConditions.HasHigherDesignIndoorTemperatures)));

            var buildingKind = _buildingDesignConditions.BuildingKind;

            // The building kind is exported under the ThermalBridges element.
            element.Add(new XElement("ThermalBridges", GetBuildingKind(buildingKind)));
            return outsideTemperature;
        }

        private static int GetThermalMassType(ThermalMassTypeBuilding thermalMassType)
        {
            switch (thermalMassType)
            {
                case ThermalMassTypeBuilding.Light:
                    return 3;
                case ThermalMassTypeBuilding.Medium:
                    return 2;
                case ThermalMassTypeBuilding.Heavy:
                    return 1;
                // VeryLight has no code of its own: the user is notified that Heavy is assumed,
                // and Heavy's code 1 is returned. The codes run opposite to the mass: Light 3,
                // Medium 2, Heavy 1.
                case ThermalMassTypeBuilding.VeryLight:
                    Logger.NotifyUserFormat(ErrorKey.AssumedValueForConversion,
                        Resources.ThermalMassTypeText,
                        ResourceEnumConverter.ConvertToString(thermalMassType),
                        ResourceEnumConverter.ConvertToString(ThermalMassTypeBuilding.Heavy));

                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(thermalMassType), thermalMassType, null);
            }
        }

        private static int GetBuildingKind(BuildingKind buildingKind)
        {
            switch (buildingKind)
            {
                case BuildingKind.NewBuildingWithMinimizedThermalBridges:
                    return 1;
                case BuildingKind.NewBuilding:
                    return 2;
                case BuildingKind.BuildingWithInsideInsulation:
                    return 3;
                // Other has no code of its own: the user is notified that
                // SurchargesIncludedInUValue is assumed, and it shares that value's code 4.
                case BuildingKind.Other:
                    Logger.NotifyUserFormat(
                        ErrorKey.AssumedValueForConversion,
                        Resources.BuildingKindText,
                        ResourceEnumConverter.ConvertToString(buildingKind),
                        ResourceEnumConverter.ConvertToString(BuildingKind.SurchargesIncludedInUValue));

                    return 4;
                case BuildingKind.SurchargesIncludedInUValue:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingKind), buildingKind, null);
            }
        }

        /// <summary>
        /// The construction year and renovation flag come from the sign-out protocol;
        /// YearOfRenovation is added only when HasRenovation is true.
        /// </summary>
        private void AddConstructionData(XElement element)
        {
            var signOutProtocol = _buildingData.SignOutProtocol;
            element.Add(new XElement("YearOfConstruction", signOutProtocol.YearOfBuilding));
            element.Add(new XElement("HasRenovated", GetIntFromBool(signOutProtocol.HasRenovation)));

            if (signOutProtocol.HasRenovation)
            {
                element.Add(new XElement("YearOfRenovation", signOutProtocol.YearOfRenovation));
            }
        }

        /// <summary>
        /// Copies six building dimensions unchanged from the building data, in this element order.
        /// </summary>
        private void AddGeometricalData(XElement element)
        {
            element.Add(new XElement("LengthBuilding", _buildingData.Length));
            element.Add(new XElement("WidthBuilding", _buildingData.Width));
            element.Add(new XElement("HeightBuilding", _buildingData.Height));
            element.Add(new XElement("GrossPerimeterOfBuilding", _buildingData.GrossPerimeter));
            element.Add(new XElement("GrossGroundSurfaceOfBuilding", _buildingData.GrossGroundArea));
            element.Add(new XElement("GrossVolumeOfBuilding", _buildingData.GrossVolume));
        }

        /// <summary>
        /// Fills the adjacent-building Rc map, then exports the rooms in sorted order while
        /// reporting progress. Returns true when cancellation was requested, which makes
        /// GetBuildingSection drop the whole element.
        /// </summary>
        private bool AddRooms(
            XElement element,
            ResidentialOrNonResidential residentialOrNonResidential, 
            AirTemperature outsideTemperature, 
            LengthInMeter topFloorHeight, 
            bool ventilationIsCheckedToBuildingDecree)
        {
            // Materialized once, so the count and the loop both use the same sequence.
            var adjacentBuildings = _buildingData.GetAdjacentBuildings().ToArray();
            // The variant is chosen once for all neighbours: with two or more adjacent buildings
            // every entry gets the ForMultipleBuildings variant, with exactly one the
            // ForOneBuilding variant.
            var isAdjacentToMultipleBuildings = adjacentBuildings.Length > 1;

            foreach (var adjacentBuilding in adjacentBuildings)
            {
                var averageRc = adjacentBuilding.GetAspectData<NativeBuildingData>(_calculationProcess).SignOutProtocol.AverageRc;
                // The indexer overwrites, so a building listed twice keeps a single entry.
                _averageRcBoundaryConditions[adjacentBuilding] = GetAverageRcBoundaryCondition(averageRc, isAdjacentToMultipleBuildings);
            }

            var numberOfRooms = Rooms.Count();
            var currentRoom = 0;
            // Each room advances progress by an equal share, for example 0.25 with four rooms.
            // With no rooms this is 1/0, which gives positive infinity for a double rather than an
            // exception, and the loop that would report it never runs.
            var progressIncrement = 1d / numberOfRooms;
            foreach (var room in Rooms)
            {
                // Progress is reported before the room is exported, with a 1-based room counter in
                // the message.
                _calculationProgress.ReportProgress(progressIncrement, string.Format(Resources.HeatLossCalculation_ProgressUpdate_ExportRoom, ++currentRoom));

                // Null entries still count toward progress but add no Room section.
                if (room != null)
                {
                    var roomExport = new RoomExport(_calculationProcess, _calculationMethod, _uniqueNumbers, room, _module, _project, _averageRcBoundaryConditions,
                        residentialOrNonResidential, outsideTemperature, topFloorHeight, ventilationIsCheckedToBuildingDecree);

                    element.Add(roomExport.GetRoomSection());
                }

                // Polled after each room, so the current room's section has already been added
                // when cancellation stops the loop.
                if (_checkCancelationFunc.Invoke())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Pairs an Rc band with the number of neighbours: each of the four bands has a
        /// one-building variant and a multiple-buildings variant, and the flag picks one.
        /// </summary>
        private static AverageRcBoundaryCondition GetAverageRcBoundaryCondition(AverageRcBuilding averageRcBuilding, bool multipleBuildings)
        {
            switch (averageRcBuilding)
            {
                case AverageRcBuilding.BelowTwo:
                    return multipleBuildings ? AverageRcBoundaryCondition.BelowTwoForMultipleBuildings : AverageRcBoundaryCondition.BelowTwoForOneBuilding;
                case AverageRcBuilding.BetweenTwoAndFour:
                    return multipleBuildings ? AverageRcBoundaryCondition.BetweenTwoAndFourForMultipleBuildings : AverageRcBoundaryCondition.BetweenTwoAndFourForOneBuilding;
                case AverageRcBuilding.BetweenFourAndSeven:
                    return multipleBuildings ? AverageRcBoundaryCondition.BetweenFourAndSevenForMultipleBuildings : AverageRcBoundaryCondition.BetweenFourAndSevenForOneBuilding;
                case AverageRcBuilding.AboveSeven:
                    return multipleBuildings ? AverageRcBoundaryCondition.AboveSevenForMultipleBuildings : AverageRcBoundaryCondition.AboveSevenForOneBuilding;
                default:
                    throw new ArgumentOutOfRangeException(nameof(averageRcBuilding), averageRcBuilding, null);
            }
        }

        private void AddCalculationZones(XElement element)
        {
            var calculationZonesElement = new XElement("CalculationZones");
            // Only zones that hold rooms of this building are exported, as in the zone count. The
            // CalculationZones element is added only when it ends up with at least one child.
            var calculationZones = EpgSpaces.Where(ZoneHasRooms)
                .Select(x => new CalculationZoneExport(_uniqueNumbers, x));

            foreach (var calculationZone in calculationZones)
            {
                var zoneElement = calculationZone.GetCalculationZone();
                calculationZonesElement.Add(zoneElement);
            }

            if (calculationZonesElement.Elements().Any())
            {
                element.Add(calculationZonesElement);
            }
        }

        private void AddConstructions(XElement element)
        {
            // The construction definitions cover the whole building group and draw on the same
            // UniqueNumbers instance as the zones and rooms.
            var constructionsExport = new ConstructionsExport(_calculationProcess, _uniqueNumbers, _buildingGroup);
            element.Add(constructionsExport.GetConstructionsSection());
        }

        /// <summary>
        /// True when the EPG space group holds at least one of this building's rooms;
        /// AddCalculationZones uses it to pick the zones to export.
        /// </summary>
        private bool ZoneHasRooms(GroupBase epgSpaceGroup)
        {
            return Rooms.Intersect(epgSpaceGroup.GetDataContainers().Cast<RoomBase>()).Any();
        }

        /// <summary>
        /// The codes run in reverse order of the enum: OnFloorLevel 3, ToOneMeterBelowFloorLevel 2,
        /// DeeperThanOneMeterBelowFloorLevel 1.
        /// </summary>
        private static int GetGroundWaterLevel(GroundWaterLevel groundWaterLevel)
        {
            int code;
            switch (groundWaterLevel)
            {
                case GroundWaterLevel.OnFloorLevel:
                    code = 3;
                    break;
                case GroundWaterLevel.ToOneMeterBelowFloorLevel:
                    code = 2;
                    break;
                case GroundWaterLevel.DeeperThanOneMeterBelowFloorLevel:
                    code = 1;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(groundWaterLevel), groundWaterLevel, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }

            return code;
        }

        /// <summary>
        /// Reads _buildingData, so it works only after the constructor has assigned that field.
        /// </summary>
        private BuildingDesignConditions GetBuildingDesignConditions()
        {
            return _buildingData.Requirements.Conditions;
        }

        /// <summary>
        /// Decides whether all facade parts face roughly one way. Each facade part's azimuth from
        /// north is compared with every earlier one, and a difference strictly between 90 and 270
        /// degrees counts as opposite facades. Example: 10 and 350 differ by 340, which is at least
        /// 270, so they count as one side; 0 and 180 differ by 180 and clear the flag.
        /// </summary>
        private void GetAggregatedRoomGeometryData(out bool hasSingleOutsideWall)
        {
            // Starts true, so a building without facade parts counts as having a single outside
            // wall.
            hasSingleOutsideWall = true;
            var orientations = new List<double>();

            foreach (var room in Rooms)
            {
                foreach (var buildingPart in room.GetBuildingParts())
                {
                    // Once the flag is false the remaining parts are skipped, since it can never
                    // become true again; parts that are not in the heat-loss facade are skipped as
                    // well.
                    if (!hasSingleOutsideWall ||
                        !buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsInFacade(CalculationModuleType.HeatLossCalculation))
                    {
                        continue;
                    }

                    // The orientation is measured relative to the current room and converted to
                    // double for the angle arithmetic.
                    var azimuth = (double) buildingPart.GetOrientationFromNorth(room);

                    foreach (var orientation in orientations)
                    {
                        var difference = Math.Abs(azimuth - orientation);
                        if (difference <= 90 || difference >= 270)
                        {
                            continue;
                        }

                        hasSingleOutsideWall = false;
                        break;
                    }

                    // The azimuth is recorded even when it has just cleared the flag; from then on
                    // every remaining part is skipped anyway.
                    orientations.Add(azimuth);
                }
            }
        }

        /// <summary>
        /// Compares the number of distinct heating nets with one, so two or more nets across the
        /// building's rooms means separated heat generation.
        /// </summary>
        private bool HasSeparatedHeatGeneration()
        {
            return GetDistributionNets(Rooms).Count() > 1;
        }

        private IEnumerable<DistributionNet> GetDistributionNets(IEnumerable<RoomBase> rooms)
        {
            // Distinct collapses a net that is shared by several rooms, so each net is counted
            // once however many rooms it serves.
            return rooms.SelectMany(x => x.GetAspectData<NativeRoomData>(_calculationProcess).Emission.GetAllNets(SystemType.Heating)).Distinct();
        }

        /// <summary>
        /// Maps to 1 or 0 by default; callers can pass other codes, as the heat-content method does
        /// with 1 and 2.
        /// </summary>
        private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
        {
            return value ? trueValue : falseValue;
        }
    }
}
