/*
 * Builds the XML "Area" element that describes one building part as seen from one room, for export
 * to a heat-loss calculation. The constructor caches the part's and the room's aspect data for one
 * calculation process. GetAreaSection then gathers numbers, name, type and construction codes
 * (GetBuildingPartTypeData), geometry (AddGeometricalData) and the condition on the far side of
 * the part (AddBoundaryConditions through GetAdjacentEnvironmentData), in that order. A
 * transparent construction can be written whole, or split into a glazing area nested inside a
 * frame area, with the glazing scaled by the glazing fraction. Domain enums are turned into fixed
 * integer codes by mapping methods that throw on any value they do not list.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using ConstructionData = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData;
using BuildingPartType = Gardavik.Plugin.Framework.BuildingPartType;
using PositionIndication = Gardavik.Plugin.Framework.PositionIndication;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Every result depends on the building part, room and calculation process fixed in the
    /// constructor; only the export type varies between calls of GetAreaSection.
    /// </summary>
    internal class AreaExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AreaExport));

        /// <summary>
        /// Full writes a transparent part as one area, while Glazing and Frame each write one half
        /// of a split. For opaque constructions the value is ignored and the full area is always
        /// written.
        /// </summary>
        public enum AreaExportType { Full, Glazing, Frame }

        private readonly BuildingPartBase _buildingPart;
        private readonly NativeBuildingPartData _buildingPartData;
        /// <summary>
        /// Supplies the unique numbers and names that other elements use as references, such as
        /// Number, Inside, ConstrucNr and RoomNumber.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly RoomBase _room;
        private readonly NativeRoomData _roomData;

        private readonly HeatLossCalculationMethod _calculationMethod;
        /// <summary>
        /// Average RC class per building group. It is read only when the room on the other side
        /// belongs to another building group; a group missing from it makes the dictionary indexer
        /// throw KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<GroupBase, AverageRcBoundaryCondition> _averageRcOfAdjacentBuildings;
        /// <summary>
        /// Resolves the building group of this room and of adjacent rooms; comparing the two groups
        /// decides between a room reference and an adjacent building.
        /// </summary>
        private readonly Guid _buildingGroupDefinitionId;
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// Initializes a new instance of the <see cref="AreaExport"/> class.
        /// </summary>
        /// <param name="buildingPart">The building part.</param>
        /// <param name="uniqueNumbers">The names and numbers of objects to be exported.</param>
        /// <param name="room">Room for which the section is created.</param>
        /// <param name="calculationMethod">The calculation method used for this calculation export.</param>
        /// <param name="averageRcOfAdjacentBuildings">The average RC values of the adjacent buildings.</param>
        /// <param name="buildingGroupDefinitionId">The building group definition id.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        public AreaExport(BuildingPartBase buildingPart, UniqueNumbers uniqueNumbers, RoomBase room,
            HeatLossCalculationMethod calculationMethod, Dictionary<GroupBase, AverageRcBoundaryCondition> averageRcOfAdjacentBuildings,
            Guid buildingGroupDefinitionId, CalculationProcessBase calculationProcess)
        {
            _buildingPart = buildingPart;
            // Aspect data of this part and room is fetched once here; data of other parts (main
            // part, parent, floors) is fetched on demand with the same calculation process.
            _buildingPartData = buildingPart.GetAspectData<NativeBuildingPartData>(calculationProcess);
            _uniqueNumbers = uniqueNumbers;
            _room = room;
            _roomData = room.GetAspectData<NativeRoomData>(calculationProcess);
            _calculationMethod = calculationMethod;
            _averageRcOfAdjacentBuildings = averageRcOfAdjacentBuildings;
            _buildingGroupDefinitionId = buildingGroupDefinitionId;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Gets the area section.
        /// </summary>
        /// <param name="areaExportType">Type of the area export.</param>
        /// <returns></returns>
        public XElement GetAreaSection(AreaExportType areaExportType)
        {
            // Resolved before any area check, so a part without a construction throws a
            // DiagnosticException even if it would later be skipped.
            GetBuildingPartTypeData(areaExportType, out int buildingPartNumber, out string buildingPartName,
                out int buildingPartType, out double areaFraction, out int constructionNumber, out int parentPartNumber);
            // Parts next to outside air or ground are measured on external dimensions, all others
            // on internal dimensions including plenum; the glazing case in GetBuildingPartTypeData
            // makes the same choice so the fraction matches the area it scales.
            var areaType = _buildingPartData.IsAdjacentToOutsideAir(CalculationModuleType.HeatLoss) || _buildingPartData.IsAdjacentToGround
                               ? AreaType.ExternalDimensions
                               : AreaType.InternalDimensionsIncludingPlenum;

            // Exit if there is no area
            if (_buildingPartData.GetArea(_room, areaType, false) < 0)
            {
                // Only a negative area skips the part; a zero area still produces an element, so
                // callers must accept a null result.
                return null;
            }

            // A sub-part is also skipped when its main part yields a negative area for this room,
            // even if its own area is valid.
            if (!_buildingPartData.IsMainPart)
            {
                BuildingPartBase mainPart = _buildingPartData.MainBuildingPart;
                NativeBuildingPartData mainPartData = mainPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
                if (mainPartData.GetArea(_room, areaType, false) < 0)
                    return null;
            }

            // Child elements appear in the order of the Add calls: identity, geometry, boundary
            // condition, then construction fields.
            var areaElement = new XElement("Area");

            areaElement.Add(new XElement("Number", buildingPartNumber));
            areaElement.Add(new XElement("Description", FormattedWriter.CleanText(buildingPartName, false)));
            areaElement.Add(new XElement("Identical", 1));
            // Holds 0 for a part without parent, the parent's unique number otherwise, and for a
            // glazing area the frame number, which nests the glazing inside its frame area.
            areaElement.Add(new XElement("Inside", parentPartNumber));
            // The same flag drives Imaginary and decides whether ConstrucNr, Side and
            // LinearHeatBridge are written.
            bool isVirtual = _buildingPartData.IsReallyVirtual;
            areaElement.Add(new XElement("Imaginary", isVirtual ? 1 : 0));
            areaElement.Add(new XElement("Type", buildingPartType));
            AddGeometricalData(areaElement, areaType, areaFraction);
            AddBoundaryConditions(areaElement);

            // The Construction number, Side, and Linear Heat Bridge are only written for
            // building parts that are not virtual.
            if (!isVirtual)
            {
                areaElement.Add(new XElement("ConstrucNr", constructionNumber));
                // 1 when the part's construction starts from this room, 2 otherwise.
                var sideFlag = _buildingPart.ConstructionStartsFrom(_room) ? 1 : 2;
                areaElement.Add(new XElement("Side", sideFlag));
                // Always written as 0.0 for non-virtual parts.
                areaElement.Add(new XElement("LinearHeatBridge", 0.0));
            }
            return areaElement;
        }

        /// <summary>
        /// Gets the type of the building part.
        /// </summary>
        /// <param name="areaExportType">Type of the area export.</param>
        /// <param name="buildingPartNumber">The building part number.</param>
        /// <param name="buildingPartName">Name of the building part.</param>
        /// <param name="buildingPartType">Type of the building part.</param>
        /// <param name="areaFraction">The area fraction.</param>
        /// <param name="constructionNumber">The construction number.</param>
        /// <param name="parentPartNumber">The parent part number.</param>
        private void GetBuildingPartTypeData(
            AreaExportType areaExportType, out int buildingPartNumber,
            out string buildingPartName, out int buildingPartType, out double areaFraction, out int constructionNumber,
            out int parentPartNumber)
        {
            // The parent part prefix is required when there are multiple external connections for the same side of a room
            buildingPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(_buildingPart);
            // A part without a parent gets 0 as parent number; the glazing branch below replaces
            // this value.
            BuildingPartBase parentPart = _buildingPartData.ParentBuildingPart;
            parentPartNumber = parentPart == null
                ? 0
                : _uniqueNumbers.GetUniqueBuildingPartNumber(parentPart);
            ConstructionBase construction = _buildingPart.GetConstruction(_calculationProcess);
            if (construction == null)
                throw new DiagnosticException(ErrorKey.BuildingspartMustBeConnected, new object[] { _room, _buildingPart }, _buildingPart);
            // Transparency and construction type come from the construction's native data, not
            // from the building part.
            ConstructionData constructionData = construction.GetAspectData<NativeConstructionData>(_calculationProcess).Data;

            // Only transparent constructions honour areaExportType; opaque ones fall through to
            // the single-area path at the end.
            if (constructionData.IsTransparent)
            {
                switch (areaExportType)
                {
                    // Whole window as one area: full fraction, regular construction number and
                    // unique building part name.
                    case AreaExportType.Full:
                        buildingPartType = GetBuildingPartType(constructionData.Type, false);
                        areaFraction = 1.0;
                        constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(construction);
                        buildingPartName = _uniqueNumbers.GetUniqueBuildingPartName(_buildingPart);
                        return;
                    case AreaExportType.Glazing:
                        // Create the glazing area.
                        AreaType glazingAreaType = _buildingPartData.IsAdjacentToOutsideAir(CalculationModuleType.HeatLoss) || _buildingPartData.IsAdjacentToGround
                            ? AreaType.ExternalDimensions
                            : AreaType.InternalDimensionsIncludingPlenum;
                        // Example: a frame fraction of 0.25 gives an area fraction of 0.75, so a
                        // 4.0 m² window is written with a net area of 3.0 m².
                        double frameFraction = GetFrameFraction(glazingAreaType);
                        // The glazing is placed inside the frame area by pointing Inside at the
                        // frame number instead of the part's real parent.
                        parentPartNumber = _uniqueNumbers.GetUniqueFrameNumber(_buildingPart);
                        buildingPartType = GetBuildingPartType(constructionData.Type, false);
                        areaFraction = 1.0 - frameFraction;
                        constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(construction);
                        buildingPartName = _uniqueNumbers.GetUniqueGlazingBuildingPartName(_buildingPart);
                        return;
                    case AreaExportType.Frame:
                        // Create the frame area.
                        buildingPartNumber = _uniqueNumbers.GetUniqueFrameNumber(_buildingPart);
                        // isFrame true selects the frame variant of the type code, and the frame
                        // gets its own construction number and name.
                        buildingPartType = GetBuildingPartType(constructionData.Type, true);
                        areaFraction = 1.0;
                        constructionNumber = _uniqueNumbers.GetUniqueFrameConstructionNumber(construction);
                        buildingPartName = _uniqueNumbers.GetUniqueFrameBuildingPartName(_buildingPart);
                        return;
                    default:
                        // Reached only for an enum value outside the three listed members.
                        throw new ArgumentOutOfRangeException(nameof(areaExportType), areaExportType, Resources.ArgumentOutOfRangeException_UnhandledValue);
                }
            }

            // No translucency
            areaFraction = 1.0;
            // Opaque path: full fraction, regular type and construction number, and the name taken
            // from ToString rather than from UniqueNumbers.
            buildingPartType = GetBuildingPartType(constructionData.Type, false);
            constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(construction);
            buildingPartName = _buildingPart.ToString();
        }

        private static int GetBuildingPartType(ConstructionType constructionType, bool isFrame)
        {
            // Delegates to ConstructionExport, so an area's Type code and its construction's type
            // code come from one mapping.
            return ConstructionExport.GetConstructionType(constructionType, isFrame);
        }

        private void AddGeometricalData(XElement element, AreaType areaType, double areaFraction)
        {
            // Situation code as listed in GetSituation; doors and panels that are not main parts
            // take the code of their parent part.
            int situation = GetSituation(_room, _buildingPart);
            element.Add(new XElement("Situation", situation));

            // Orientation from north relative to this room, written as a double.
            double orientation = (double)_buildingPart.GetOrientationFromNorth(_room);
            element.Add(new XElement("Orientation", orientation));

            // Net area is the measured area times the fraction, so only a glazing area is reduced
            // here.
            var netArea = _buildingPartData.GetArea(_room, areaType, false) * areaFraction;
            element.Add(new XElement("NetArea", netArea));
            // A second query with the third argument true serves only to notify the user when it
            // is negative; its value is not written.
            if ((double)(Area)_buildingPartData.GetArea(_room, areaType, true) < 0)
            {
                // An error should have been given by BuildingPartData.GetArea.
                Logger.NotifyUserFormat(_buildingPart, ErrorKey.DisabledBuildingpartIsAttached, _buildingPart, _room);
            }

            // Both heights are relative to the lowest floor of the room, or 0 when the room has no
            // floor.
            DetermineMinMaxHeightsFromFloor(out var minHeight, out var maxHeight);
            element.Add(new XElement("HeightInRoomD", minHeight));
            element.Add(new XElement("HeightInRoomT", maxHeight));

            // OutsideArea always uses external dimensions whatever areaType was chosen, and is
            // scaled by the same fraction as NetArea.
            var outsideArea = _buildingPartData.GetArea(_room, AreaType.ExternalDimensions, false) * areaFraction;
            element.Add(new XElement("OutsideArea", outsideArea));

            // The deepest point below ground is recomputed over the whole building group of this
            // room on every call.
            double maximumBuildingHeightBelowGround = GetMaximumBuildingHeightBelowGround(_roomData.GetParentGroup(_buildingGroupDefinitionId));
            // Only basement walls and floors on the ground get a non-zero Z value; every other
            // part is written with 0.
            double bpHeightBelowGround = GetHeightBelowGround(_buildingPart, maximumBuildingHeightBelowGround);
            element.Add(new XElement("Zvalue", bpHeightBelowGround));
        }

        /// <summary>
        /// Returns the situation code for a part in a room, recursing to the parent part for doors
        /// and panels that are not main parts.
        /// </summary>
        private int GetSituation(RoomBase room, BuildingPartBase buildingPart)
        {
            // 1 = External Wall
            // 2 = Vertical Internal Wall
            // 3 = Floor of Stairwell
            // 4 = Internal Floors
            // 5 = Ceiling
            NativeBuildingPartData bpData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
            int situation;
            switch (buildingPart.BuildingPartType)
            {
                // Roofs can serve as ceiling (5), sloping floor (3) or, in any other case,
                // vertical internal wall (2); the ceiling test runs first.
                case BuildingPartType.FlatRoof: case BuildingPartType.SlopingRoof:
                    if (bpData.IsCeiling(room))
                        situation = 5;
                    else if (bpData.IsSlopingFloor(room))
                        situation = 3;
                    else
                        situation = 2;
                    break;
                case BuildingPartType.Wall:
                    // Walls count as external only when adjacent to outside air for heat loss;
                    // walls against ground or other rooms get 2.
                    situation = bpData.IsAdjacentToOutsideAir(CalculationModuleType.HeatLoss) ? 1 : 2;
                    break;
                case BuildingPartType.Floor:
                    // Every floor part gets 4, whatever its position in the room.
                    situation = 4;
                    break;
                case BuildingPartType.Window:
                    situation = 1;
                    break;
                case BuildingPartType.Panel:
                case BuildingPartType.Door:
                    // A door or panel inside a wall or roof inherits that part's situation; a
                    // main-part door or panel counts as external.
                    situation = bpData.IsMainPart ? 1 : GetSituation(room, bpData.ParentBuildingPart);
                    break;
                default:
                    // Building part types not listed here, for example new enum members, stop the
                    // export.
                    throw new ArgumentOutOfRangeException(nameof(buildingPart), buildingPart.BuildingPartType, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return situation;
        }

        private void AddBoundaryConditions(XElement element)
        {
            // All eight values are always assigned, but only the one that matches the adjacent
            // type is written.
            GetAdjacentEnvironmentData(out int adjacentType, out int adjacentRoomNumber, out double temperatureOnOtherSide, out int adjacentBuildingType,
                out int adjacentAverageRcBuilding, out double uEquiv, out int adjacentUnheatedSpaceType, out int adjacentCrawlSpaceVentilationRateType);
            element.Add(new XElement("Adjacent", adjacentType));

            // Types 1 and 4 need no extra element; each other type writes exactly one detail
            // element, and type 5 may write two.
            switch (adjacentType)
            {
                case 1:
                    break;
                case 2:
                    element.Add(new XElement("RoomNumber", adjacentRoomNumber));
                    break;
                case 3:
                    element.Add(new XElement("Temperature", temperatureOnOtherSide));
                    break;
                case 5:
                    element.Add(new XElement("AdjacentBuilding", adjacentBuildingType));
                    // The average RC class of the adjacent building is written only for the 2017
                    // calculation method.
                    if (_calculationMethod == HeatLossCalculationMethod.Method2017)
                    {
                        element.Add(new XElement("AdjacentBuildingISSO51", adjacentAverageRcBuilding));
                    }
                    break;
                case 6:
                    element.Add(new XElement("CrawlSpaceVentilation", adjacentCrawlSpaceVentilationRateType));
                    break;
                case 7:
                    element.Add(new XElement("Uequiv", uEquiv));
                    break;
                case 8:
                    element.Add(new XElement("Unheated", adjacentUnheatedSpaceType));
                    break;
                case 4:
                    break;
            }
        }

        /// <summary>
        /// Determines the frame area as a fraction of the total window area.
        /// </summary>
        /// <param name="areaType">The area type.</param>
        /// <returns>The frame fraction.</returns>
        private double GetFrameFraction(AreaType areaType)
        {
            // Fraction of the window area taken by the frame, kept between 0 and 1 by the validity
            // check below.
            double frameFraction;   // 0<=frameFraction<=1
            if (_buildingPartData.AreGlazingAndFrameAreaValid(_room, areaType, false))
            {
                Area glazingArea = (Area)_buildingPartData.DetermineGlazingArea(_room, areaType, false);
                Area frameAreaOfWindow = (Area)_buildingPartData.DetermineFrameArea(_room, areaType, false);
                // Example: a DetermineFrameArea result of 2.0 and a glazing area of 1.5 give (2.0
                // - 1.5) / 2.0 = 0.25; a non-positive frame area gives 0.
                frameFraction = (double)frameAreaOfWindow > 0 ? ((double)frameAreaOfWindow - (double)glazingArea) / (double)frameAreaOfWindow : 0;
            }
            else
            {
                // When the areas cannot be determined, an assumed frame percentage is used, and
                // the user is told the glazing fraction that results from it.
                frameFraction = (double)Frame.AssumedFramePercentageAfterError * .01;
                Logger.NotifyUserFormat(_buildingPart, ErrorKey.FrameAreaNotDeterminableError, _buildingPart, _room, 1.0 - frameFraction);
            }
            return frameFraction;
        }

        /// <summary>
        /// Determines the minimum and maximum heights of the building part face above the floor of the room.
        /// </summary>
        /// <param name="minHeight">The min height.</param>
        /// <param name="maxHeight">The max height.</param>
        private void DetermineMinMaxHeightsFromFloor(out double minHeight, out double maxHeight)
        {
            minHeight = 0.0;
            maxHeight = 0.0;
            // The part's face in this room gives the vertical extent that is converted to heights
            // above the floor.
            CellFace relevantFace = _buildingPartData.GetFace(_room);

            double minHeightAboveZeroPoint = relevantFace.FaceGeometryEngine.GetMinCoordinate(AbsoluteDirection.Vertical);
            double maxHeightAboveZeroPoint = relevantFace.FaceGeometryEngine.GetMaxCoordinate(AbsoluteDirection.Vertical);

            // Positive infinity marks that no floor has been found yet; any real floor coordinate
            // is smaller.
            double floorHeight = double.PositiveInfinity;
            foreach (BuildingPartBase bp in _room.GetBuildingParts())
            {
                NativeBuildingPartData bpData = bp.GetAspectData<NativeBuildingPartData>(_calculationProcess);
                // Of all floors in the room, the lowest face bottom is used, so a room with floors
                // at different levels is measured from the lowest one.
                if (bpData.IsFloor(_room))
                {
                    double floorZ = bpData.GetFace(_room).FaceGeometryEngine.GetMinCoordinate(AbsoluteDirection.Vertical);
                    if (floorZ < floorHeight)
                        floorHeight = floorZ;
                }
            }
            // Example: a face from 0.9 to 2.1 with the lowest floor at -0.3 gives 1.2 and 2.4;
            // without any floor both heights stay 0.
            if (!double.IsPositiveInfinity(floorHeight))
            {
                minHeight = minHeightAboveZeroPoint - floorHeight;
                maxHeight = maxHeightAboveZeroPoint - floorHeight;
            }
        }

        /// <summary>
        /// Gets the adjacent environment data.
        /// </summary>
        private void GetAdjacentEnvironmentData(
            out int adjacentType,
            out int adjacentRoomNumber,
            out double temperatureOnOtherSide,
            out int adjacentBuildingType,
            out int adjacentAverageRcBuilding,
            out double uEquiv,
            out int adjacentUnheatedSpaceType,
            out int adjacentCrawlSpaceVentilationRateType)
        {
            // Magic values are specified for the values in the PHPP XML document
            // 1 = External surface
            // 2 = Room already calculated (by number)
            // 3 = Constant temperature (on the other side)
            // 4 = Unheated room, no cooling demand
            // 5 = Adjacent building (ISSO or average RC value)
            // 6 = Crawl-space (ventilation)
            // 7 = Equivalent U-value
            // 8 = Unheated room, allowing cooling demand
            adjacentType = 1;    // External surface
            // Defaults keep every out value assigned on all paths; each is written only for its
            // own adjacent type.
            adjacentRoomNumber = 0;
            temperatureOnOtherSide = double.NaN;
            adjacentBuildingType = 2;
            // The default RC class is written when type 5 is reached with no RC value of its own,
            // which the shown paths never produce.
            adjacentAverageRcBuilding = GetAdjacentAverageRcBuilding(AverageRcBoundaryCondition.BetweenFourAndSevenForOneBuilding); // RC default value setting is not possible in PHPP, so we select one.
            uEquiv = 1.3;
            adjacentUnheatedSpaceType = 1;
            adjacentCrawlSpaceVentilationRateType = 1;

            (BoundaryConditions, RoomBase) boundaryConditionsAndAdjacentRoom = _buildingPartData.DetermineBoundary(_room);
            BoundaryConditions boundaryConditions = boundaryConditionsAndAdjacentRoom.Item1;
            RoomBase adjacentRoom = boundaryConditionsAndAdjacentRoom.Item2;
            // An adjacent room takes precedence over any boundary conditions, which are then
            // ignored.
            if (adjacentRoom != null)
            {
                GroupBase myBuilding = _roomData.GetParentGroup(_buildingGroupDefinitionId);
                NativeRoomData adjacentRoomData = adjacentRoom.GetAspectData<NativeRoomData>(_calculationProcess);
                GroupBase adjacentBuilding = adjacentRoomData.GetParentGroup(_buildingGroupDefinitionId);
                // A room in another building group is exported as an adjacent building, with its
                // type from that room and its RC class from the dictionary.
                if (myBuilding != adjacentBuilding)
                {
                    adjacentType = 5; // 5 = Adjacent building (ISSO or average RC value)
                    adjacentBuildingType = GetAdjacentBuildingType(adjacentRoomData.GetBuildingType());
                    var averageRcAdjacentBuildings = GetAverageRcAdjacentBuildings(adjacentBuilding);
                    adjacentAverageRcBuilding = GetAdjacentAverageRcBuilding(averageRcAdjacentBuildings);
                }
                else
                {
                    adjacentType = 2; // 2 = Room already calculated (by number)
                    // Same building group: the neighbour is referenced by its unique room number.
                    adjacentRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(adjacentRoom);
                }
                return;
            }
            // With no adjacent room and no boundary conditions the part is not connected, so the
            // export stops with a diagnostic.
            if ((DomainObject)boundaryConditions == null)
                throw new DiagnosticException(ErrorKey.BoundaryConditionsForNotConnectedBuildingPart, new BuildingPartBase[] { _buildingPart }, _buildingPart);

            switch (boundaryConditions.Type)
            {
                case BoundaryConditionType.OutsideAir:
                    // 1 = External surface
                    adjacentType = 1;
                    break;
                // Strongly ventilated space and water are both exported as an external surface,
                // and the user is told about each one.
                case BoundaryConditionType.StronglyVentilatedSpace:
                    adjacentType = 1;
                    Logger.NotifyUser(ErrorKey.BoundaryConExternalSurfaceNoWindNotExportedToCalc, _buildingPart);
                    break;
                case BoundaryConditionType.Water:
                    adjacentType = 1;
                    Logger.NotifyUser(ErrorKey.BoundaryConTerrainNotExportedToCalc, _buildingPart);
                    break;
                // An identical room is exported as an unheated room without cooling demand, with
                // no extra data.
                case BoundaryConditionType.IdenticalRoom:
                    // 4 = Unheated room, no cooling demand
                    adjacentType = 4;
                    break;
                case BoundaryConditionType.OtherBuilding:
                    // 5 = Adjacent building (ISSO or average RC value)
                    adjacentType = 5;
                    adjacentBuildingType = GetAdjacentBuildingType(boundaryConditions.AdjacentBuildingType);
                    adjacentAverageRcBuilding = GetAdjacentAverageRcBuilding(boundaryConditions.AdjacentAverageRcBuilding);
                    break;
                case BoundaryConditionType.UnconditionedSpace:
                    // 8 = Unheated room, allowing cooling demand
                    adjacentType = 8;
                    adjacentUnheatedSpaceType = GetAdjacentUnheatedSpaceType(boundaryConditions.AdjacentUnheatedSpaceType);
                    break;
                case BoundaryConditionType.Ground:
                    // 7 = Equivalent U-value
                    adjacentType = 7;
                    // The ground is represented by the equivalent U-value of the floor on ground,
                    // replacing the 1.3 default.
                    uEquiv = (double)boundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround;
                    break;
                case BoundaryConditionType.CrawlSpace:
                    // 6 = Crawl-space (ventilation)
                    adjacentType = 6;
                    adjacentCrawlSpaceVentilationRateType = GetAdjacentCrawlSpaceVentilationRateType(boundaryConditions.CrawlSpaceVentilationRateType);
                    break;
                case BoundaryConditionType.UserDefined:
                    // 3 = Constant temperature (on the other side)
                    adjacentType = 3;
                    // A user-defined boundary uses its winter day temperature as the constant
                    // temperature on the other side.
                    temperatureOnOtherSide = (double)boundaryConditions.BoundaryTemperaturesWinter.TemperatureDay;
                    break;
                default:
                    // Any boundary type not listed above stops the export.
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, boundaryConditions.Type));
            }
        }

        private AverageRcBoundaryCondition GetAverageRcAdjacentBuildings(GroupBase adjacentBuildingGroup)
        {
            // Throws KeyNotFoundException when the adjacent building group has no entry in the
            // dictionary.
            return _averageRcOfAdjacentBuildings[adjacentBuildingGroup];
        }

        /// <summary>
        /// Maps the unheated space type to codes 1 to 14 in enum declaration order; unlisted values
        /// throw.
        /// </summary>
        private static int GetAdjacentUnheatedSpaceType(UnheatedSpaceType unheatedSpaceType)
        {
            int adjacentHeatedSpaceType;
            switch (unheatedSpaceType)
            {
                case UnheatedSpaceType.InternalSpace:
                    adjacentHeatedSpaceType = 1;
                    break;
                case UnheatedSpaceType.SpaceVentilatedWithOutsideAir:
                    adjacentHeatedSpaceType = 2;
                    break;
                case UnheatedSpaceType.AtticWithUninsulatedFloorAndInsulatedRoof:
                    adjacentHeatedSpaceType = 3;
                    break;
                case UnheatedSpaceType.AtticWithUninsulatedFloorAndRoof:
                    adjacentHeatedSpaceType = 4;
                    break;
                case UnheatedSpaceType.SpaceWithSingleFacadeWithoutDoor:
                    adjacentHeatedSpaceType = 5;
                    break;
                case UnheatedSpaceType.SpaceWithSingleFacadeWithDoor:
                    adjacentHeatedSpaceType = 6;
                    break;
                case UnheatedSpaceType.SpaceWithTwoFacadesWithoutDoor:
                    adjacentHeatedSpaceType = 7;
                    break;
                case UnheatedSpaceType.SpaceWithTwoFacadesWithDoor:
                    adjacentHeatedSpaceType = 8;
                    break;
                case UnheatedSpaceType.SpaceWithThreeFacades:
                    adjacentHeatedSpaceType = 9;
                    break;
                case UnheatedSpaceType.BasementWithFacadesWithoutWindowsAndDoors:
                    adjacentHeatedSpaceType = 10;
                    break;
                case UnheatedSpaceType.BasementWithFacadesWithWindowsAndOrDoors:
                    adjacentHeatedSpaceType = 11;
                    break;
                case UnheatedSpaceType.SpaceWithHighInfiltrationRate:
                    adjacentHeatedSpaceType = 12;
                    break;
                case UnheatedSpaceType.CirculationRoomOther:
                    adjacentHeatedSpaceType = 13;
                    break;
                case UnheatedSpaceType.SpaceNotAccordingToBuildingDecree:
                    adjacentHeatedSpaceType = 14;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unheatedSpaceType), unheatedSpaceType, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return adjacentHeatedSpaceType;
        }

        /// <summary>
        /// Maps weak, moderate and strong crawl-space ventilation to codes 1, 2 and 3; other values
        /// throw.
        /// </summary>
        private int GetAdjacentCrawlSpaceVentilationRateType(VentilationRateType ventilationRateType)
        {
            int adjacentCrawlSpaceVentilationRateType;
            switch (ventilationRateType)
            {
                case VentilationRateType.Weak:
                    adjacentCrawlSpaceVentilationRateType = 1;
                    break;
                case VentilationRateType.Moderate:
                    adjacentCrawlSpaceVentilationRateType = 2;
                    break;
                case VentilationRateType.Strong:
                    adjacentCrawlSpaceVentilationRateType = 3;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ventilationRateType), ventilationRateType, null);
            }
            return adjacentCrawlSpaceVentilationRateType;
        }

        /// <summary>
        /// Maps the building type of an adjacent building to codes 1 to 5; other values throw.
        /// </summary>
        private static int GetAdjacentBuildingType(BuildingType buildingType)
        {
            int adjacentBuildingType;
            switch (buildingType)
            {
                case BuildingType.RowDwelling:
                    adjacentBuildingType = 1;
                    break;
                case BuildingType.OfficeOrRetail:
                    adjacentBuildingType = 2;
                    break;
                case BuildingType.PiledBuilding:
                    adjacentBuildingType = 3;
                    break;
                case BuildingType.LocalHeating:
                    adjacentBuildingType = 4;
                    break;
                case BuildingType.FrostFreeBuilding:
                    adjacentBuildingType = 5;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(buildingType), buildingType, Resources.ArgumentOutOfRangeException_UnhandledValue);
            }
            return adjacentBuildingType;
        }

        /// <summary>
        /// Codes 1 to 4 are the four RC ranges for one building and codes 5 to 8 the same ranges
        /// for multiple buildings.
        /// </summary>
        private static int GetAdjacentAverageRcBuilding(AverageRcBoundaryCondition averageRc)
        {
            switch (averageRc)
            {
                case AverageRcBoundaryCondition.BelowTwoForOneBuilding:
                    return 1;
                case AverageRcBoundaryCondition.BetweenTwoAndFourForOneBuilding:
                    return 2;
                case AverageRcBoundaryCondition.BetweenFourAndSevenForOneBuilding:
                    return 3;
                case AverageRcBoundaryCondition.AboveSevenForOneBuilding:
                    return 4;
                case AverageRcBoundaryCondition.BelowTwoForMultipleBuildings:
                    return 5;
                case AverageRcBoundaryCondition.BetweenTwoAndFourForMultipleBuildings:
                    return 6;
                case AverageRcBoundaryCondition.BetweenFourAndSevenForMultipleBuildings:
                    return 7;
                case AverageRcBoundaryCondition.AboveSevenForMultipleBuildings:
                    return 8;
                default:
                    throw new ArgumentOutOfRangeException(nameof(averageRc), averageRc, null);
            }
        }

        /// <summary>
        /// Determines the deepest penetration of a building under the ground. This is zero if all building parts are above the ground level.
        /// </summary>
        /// <param name="buildingGroup">The building group of which to determine the maximum height below ground.</param>
        /// <returns></returns>
        private static double GetMaximumBuildingHeightBelowGround(GroupBase buildingGroup)
        {
            // Cast throws InvalidCastException if any data container of the group is not a room.
            BuildingPartBase[] mainBuildingParts = buildingGroup.GetDataContainers().Cast<RoomBase>().SelectMany(r => r.GetMainBuildingParts()).ToArray();
            // Lowest minimum height above ground level over all main parts of the group, or 0.0
            // when the group has none.
            double maximumBuildingHeightBelowGround = mainBuildingParts.Any() ? mainBuildingParts.Min(part => (double)part.GetHeightAboveGroundLevel(PositionIndication.Minimum)) : 0.0;
            // Example: main parts starting at -2.5 and 0.3 give -2.5, returned as 2.5; a group
            // fully above ground returns 0.
            return maximumBuildingHeightBelowGround < 0 ? -maximumBuildingHeightBelowGround : 0;
        }

        /// <summary>
        /// Calculates a number that needs to be added to the Z values for a building part, in order to let all windows and doors be safely below ground.
        /// All building parts that are adjacent to the ground, or in the case of windows and door all adjacent to a building part that is attached
        /// to the ground need to increased by this amount.
        /// </summary>
        /// <param name="buildingPart">The building part in question.</param>
        /// <param name="maximumHeightBelowGround">The max height below ground.</param>
        /// <returns></returns>
        private double GetHeightBelowGround(BuildingPartBase buildingPart, double maximumHeightBelowGround)
        {
            double bpHeightBelowGround;
            NativeBuildingPartData partData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);
            // Basement walls all get the building's deepest depth, not their own depth.
            if (partData.IsBasementWall)
            {
                bpHeightBelowGround = maximumHeightBelowGround;
            }
            else if (partData.IsAdjacentToGround && buildingPart.BuildingPartType == BuildingPartType.Floor)
            {
                // A floor on the ground uses its own depth: a floor starting at -0.8 gives 0.8.
                bpHeightBelowGround = -(double)buildingPart.GetHeightAboveGroundLevel(PositionIndication.Minimum);
            }
            else
            {
                bpHeightBelowGround = 0;
            }
            // Negative results are clamped to 0, so a ground floor starting at 0.2 above ground
            // gives 0.
            return bpHeightBelowGround >= 0 ? bpHeightBelowGround : 0;
        }
    }
}
