/*
 * Builds the "Area" XML element for one building part, as seen from one room, for a heat loss
 * calculation request. GetAreaSection fills one XElement in a fixed order: identifiers, then
 * construction data, then geometry, then boundary conditions. The construction step returns
 * whether the part is transparent or a door/panel, and those flags steer the geometry and boundary
 * steps. A negative gross area makes the whole section come back as null, while a missing
 * construction, missing boundary data or an unmapped enum value throws. The static helpers
 * translate domain enums and measurements into the integer codes the request format uses.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using log4net;

using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using BuildingPartType = Gardavik.Plugin.Framework.BuildingPartType;
using PositionIndication = Gardavik.Plugin.Framework.PositionIndication;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
  /// <summary>
  /// Each instance describes one building part in one room for one calculation process; the room
  /// decides orientation, side, heights and which neighbour counts as the other room.
  /// </summary>
  internal class AreaExport2023
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(AreaExport));

    /// <summary>
    /// The building part's aspect data is resolved once in the constructor for the given
    /// calculation process, and every area, face and boundary query below reads from it.
    /// </summary>
    private readonly BuildingPartBase _buildingPart;
    private readonly NativeBuildingPartData _buildingPartData;
    /// <summary>
    /// Shared numbering service: area ids, construction numbers, room numbers and group numbers
    /// written here all come from it.
    /// </summary>
    private readonly UniqueNumbers _uniqueNumbers;
    private readonly RoomBase _room;
    private readonly CalculationProcessBase _calculationProcess;
    private readonly ModuleBase _module;

    #region Constructor
    
    /// <summary>
    /// The building part is dereferenced immediately to fetch its aspect data, so it cannot be
    /// null; the other arguments are only stored.
    /// </summary>
    public AreaExport2023(BuildingPartBase buildingPart, UniqueNumbers uniqueNumbers, RoomBase room, ModuleBase module, CalculationProcessBase calculationProcess)
    {
      _buildingPart = buildingPart;
      _buildingPartData = buildingPart.GetAspectData<NativeBuildingPartData>(calculationProcess);

      _uniqueNumbers = uniqueNumbers;
      _room = room;
      _calculationProcess = calculationProcess;
      _module = module;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Gets the 'Area' section to export to the XML request.
    /// </summary>
    public XElement GetAreaSection(bool isResidential, int adjacentBuildingsCount)
    {
      // Children are appended in call order, so the XML keeps the order Id, Description,
      // construction data, geometry, boundary conditions.
      var result = new XElement("Area");

      // Output:
      // - Id
      // - Description

      var areaId = _uniqueNumbers.GetUniqueBuildingPartNumber(_buildingPart);
      result.Add(new XElement("Id", areaId));
      result.Add(new XElement("Description", FormattedWriter.CleanText(_buildingPart.Name)));

      // Output: Construction data (including ConstructionReference)
      var (isTransparent, isDoorOrPanel) = AddConstructionData(result);

      // Output: Geometrical data
      if (!AddGeometricalData(result, isTransparent))
      {
        // Elements already added are dropped; callers get null for an area whose gross area is
        // negative in this room, the neighbouring room or its main part, and must skip it.
        return null;
      }

      // Windows, doors and panels pass true here, which only matters for ground contact, where
      // such parts throw. A virtual part always passes false, because AddConstructionData returns
      // (false, false) for it.
      AddBoundaryConditions(result, isResidential, adjacentBuildingsCount, isTransparent || isDoorOrPanel);

      return result;
    }
    /// <summary>
    /// Adds the construction data to the <paramref name="element"/>.
    /// </summary>
    /// <param name="element">The target <see cref="XElement"/>.</param>
    /// <returns>Whether the area is transparent and whether it is a door or panel.</returns>
    private (bool isTransparent, bool isDoorOrPanel) AddConstructionData(XElement element)
    {
      // A part without a construction cannot be exported, so this raises a diagnostic that names
      // the room and the part instead of continuing.
      var construction = _buildingPart.GetConstruction(_calculationProcess) ?? throw new DiagnosticException(ErrorKey.MissingConstruction, new[] { _room }, _buildingPart);
      var constructionData = construction.GetAspectData<NativeConstructionData>(_calculationProcess).Data;
      var constructionType = constructionData.Type;
      // The climate-window flag is only read from the transparent sub-data when the construction
      // is transparent, so opaque constructions never touch that data.
      var isClimateWindow = constructionData.IsTransparent && constructionData.TransparentConstructionData.IsClimateWindow;

      // Output: Construction type
      element.Add(new XElement("Type", ConstructionExport2023.GetConstructionType(constructionType, isClimateWindow)));

      // Inside is 0 when the part has no parent part; otherwise it is the parent's unique number,
      // for example a window placed in a wall.
      var insidePartId = _buildingPartData.ParentBuildingPart == null ? 0 : _uniqueNumbers.GetUniqueBuildingPartNumber(_buildingPartData.ParentBuildingPart);

      // Output: Inside (building part id)
      element.Add(new XElement("Inside", insidePartId));

      // Output: Imaginary
      var virtualAreaProperty = _buildingPartData.IsReallyVirtual;
      // Imaginary is written from the stored flag before the window/door override below, so it
      // shows the flag as stored on the part.
      element.Add(new XElement("Imaginary", GetIntFromBool(virtualAreaProperty)));

      var isTransparent = constructionData.IsTransparent;
      var isDoorOrPanel = constructionData.IsDoorOrPanel;

      // If area is transparent or door/panel and it's virtual area property is true, revert to real:
      if (virtualAreaProperty && (isTransparent || isDoorOrPanel))
      {
        // HLC001068 Virtual windows and doors are not supported in NEN12831. Real windows and doors were used instead
        Logger.NotifyUser(ErrorKey.VirtualWindowDoorNotSupported, _buildingPart);

        // Virtual windows and doors are not supported, so from here on they are treated as real:
        // they get a construction number and no Side.
        virtualAreaProperty= false;
      }

      // Only areas which are not imaginary have any area numbers
      if (virtualAreaProperty)
      {
        // A virtual opaque area stops here with no ConstrucNr and no Side. Both flags are returned
        // false, so the geometry step writes no glass data for it.
        return (false, false);
      }

      // Output: Area number
      var areaNumber = _uniqueNumbers.GetUniqueConstructionNumber(construction);
      // Equal constructions share one number from the shared numbering service, so two walls with
      // the same construction get the same ConstrucNr.
      element.Add(new XElement("ConstrucNr", areaNumber));

      // If area is not transparent or door/panel, it must have a side:
      if (!isTransparent && !isDoorOrPanel)
      {
        // Output: Side
        var sideAIsStart = _buildingPart.ConstructionStartsFrom(_room);
        // Side tells which face of a layered construction points into this room: 1 when the
        // construction starts from this room, 2 when it starts from the other side.
        element.Add(new XElement("Side", GetIntFromBool(sideAIsStart, trueValue: 1, falseValue: 2)));
      }

      // These flags feed AddGeometricalData (transparent adds glass data) and
      // AddBoundaryConditions (window, door or panel forbids ground contact).
      return (isTransparent, isDoorOrPanel);
    }

    /// <summary>
    /// Adds the geometrical data.
    /// </summary>
    /// <param name="element">The <see cref="XElement"/> to add the geometrical data to.</param>
    /// <param name="isTransparent">If <see langword="true" /> the elements bound by <paramref name="element"/> are a transparent construction, otherwise <see langword="false" /></param>
    /// <returns><b>true</b> if successful; otherwise <b>false</b></returns>
    private bool AddGeometricalData(XElement element, bool isTransparent)
    {
      // Parts bordering outside air (for the heat-loss module) or the ground are measured on
      // facade dimensions; all others use internal dimensions including the plenum. The same area
      // type is used for every area query below.
      var areaType = _buildingPartData.IsAdjacentToOutsideAir(CalculationModuleType.HeatLoss) || _buildingPartData.IsAdjacentToGround
        ? AreaType.FacadeDimensions
        : AreaType.InternalDimensionsIncludingPlenum;

      // A negative gross area for this room aborts the section before any geometry element is
      // written.
      if (!TryGetGrossArea(_buildingPartData, _room, areaType, out var grossArea))
      {
        return false;
      }

      Area grossAreaOtherRoom = default;

      // The neighbouring room's area is only checked when the part has one; its value is not
      // written, it only has to be non-negative for the export to continue.
      if (_buildingPart.TryGetOtherRoom(_room, out var otherRoom) && !TryGetGrossArea(_buildingPartData, otherRoom, areaType, out grossAreaOtherRoom))
      {
        return false;
      }

      // Output:
      // - AngleOfInclination

      var slopeFromVertical = (int) Math.Round(_buildingPart.GetSlopeFromVertical(_room), MidpointRounding.AwayFromZero);
      element.Add(new XElement("AngleOfInclination", slopeFromVertical));

      // Output:
      // - Orientation

      var orientationFromNorth = (int) Math.Round(_buildingPart.GetOrientationFromNorth(_room));
      // Math.Round without a mode rounds midpoints to even, so 90.5 becomes 90 here, unlike the
      // slope above.
      element.Add(new XElement("Orientation", orientationFromNorth));

      // Output:
      // - NetArea

      element.Add(new XElement("NetArea", grossArea.Value));

      // Calculate the net area of this construction and show a warning when the value is negative, reason might be overlap of constructions
      if (_buildingPartData.GetArea(_room, areaType, true) < 0)
      {
        // NetArea above receives the area computed with the net flag off; the area with the net
        // flag on is only computed to warn the user when it is negative, for example when
        // constructions overlap.
        Logger.NotifyUserFormat(_buildingPart, ErrorKey.NetAreaCalculationResultNotSupported, _buildingPart, _room);
      }

      // Output: OutsideArea
      var outSideArea = _buildingPartData.GetArea(_room, AreaType.ExternalDimensions, false);
      // OutsideArea always uses external dimensions with the net flag off, whatever area type was
      // chosen above.
      element.Add(new XElement("OutsideArea", outSideArea));

      // Output: HeightInRoomT and HeightInRoomD
      var minMaxHeightsFromFloor = GetMinMaxHeightsFromFloor();
      // Both heights are relative to the lowest floor of the room, for example a face from 0.9 to
      // 2.4 over a floor at 0.0 gives D = 0.9 and T = 2.4.
      var floorDistance = minMaxHeightsFromFloor.minHeightFromFloor;
      var ceilingDistance = minMaxHeightsFromFloor.maxHeightFromFloor;

      // D carries the lowest point of the face and T the highest, both measured above that floor.
      element.Add(new XElement("HeightInRoomD", floorDistance));
      element.Add(new XElement("HeightInRoomT", ceilingDistance));

      // Only for transparent constructions is any more data written:
      if (!isTransparent)
      {
        // Opaque parts, including virtual parts treated as opaque, end here, so AreaGlass and
        // OmtrekGlas appear only for transparent constructions.
        return true;
      }

      // Output: AreaGlass
      var frameAreaFromIsolatedData = _buildingPartData.DetermineGlazingArea(_room, areaType, false);

      // A negative glazing area is written as 0 rather than aborting the section.
      if (frameAreaFromIsolatedData < 0)
      {
        frameAreaFromIsolatedData = 0;
      }

      element.Add(new XElement("AreaGlass", frameAreaFromIsolatedData));

      // Output: OmtrekGlas
      var lengthFromIsolatedData = _buildingPartData.DetermineGlazingPerimeter(_room);

      // A negative glazing perimeter is likewise clamped to 0.
      if (lengthFromIsolatedData < 0)
      {
        lengthFromIsolatedData = 0;
      }

      element.Add(new XElement("OmtrekGlas", lengthFromIsolatedData));

      return true;
    }

    /// <summary>
    /// Succeeds only when the area in the given room is non-negative and, for a part that is not a
    /// main part, the main part's area in the same room and area type is also non-negative. The out
    /// value is always this part's own area, even when the main part fails.
    /// </summary>
    private bool TryGetGrossArea(NativeBuildingPartData buildingPartData, RoomBase room, AreaType areaType, out Area grossArea)
    {
      grossArea = GetGrossArea(buildingPartData, room, areaType);

      // A negative area fails at once, without looking at the main part.
      if (grossArea < 0)
      {
        return false;
      }

      if (buildingPartData.IsMainPart)
      {
        return true;
      }

      // The main part's aspect data is fetched for the same calculation process so that both areas
      // use the same data.
      var mainBuildingPartData = buildingPartData.MainBuildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);

      return GetGrossArea(mainBuildingPartData, room, areaType) >= 0;
    }

    /// <summary>
    /// Gross here means the net flag passed to GetArea is false; the double result is cast to Area.
    /// </summary>
    private static Area GetGrossArea(NativeBuildingPartData buildingPartData, RoomBase room, AreaType areaType)
    {
      return (Area) buildingPartData.GetArea(room, areaType, false);
    }

    /// <summary>
    /// Returns (0, 0) when the room has no floor; otherwise both ends of this part's face are
    /// measured from the lowest floor face of the room.
    /// </summary>
    private (double minHeightFromFloor, double maxHeightFromFloor) GetMinMaxHeightsFromFloor()
    {
      var minHeightFromFloor = 0.0;
      var maxHeightFromFloor = 0.0;

      var faceOfBuildingPart = _buildingPartData.GetFace(_room);
      var minCoordinateFacePlane = faceOfBuildingPart.FaceGeometryEngine.GetMinCoordinate(AbsoluteDirection.Vertical);
      var highestCoordinate = faceOfBuildingPart.FaceGeometryEngine.GetMaxCoordinate(AbsoluteDirection.Vertical);


      // Positive infinity is the sentinel meaning that no floor has been found yet.
      var lowestFloorCoordinate = double.PositiveInfinity;

      var buildingParts = _room.GetBuildingParts();

      // Only parts that report themselves as a floor of this room count, and their faces are taken
      // as seen from this room.
      var candidateFloorFaces =
        from part in buildingParts.Select(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess))
        where part.IsFloor(_room)
        select part.GetFace(_room);

      var floorFacesMinCoordinates =
        from floor in candidateFloorFaces
        select floor.FaceGeometryEngine.GetMinCoordinate(AbsoluteDirection.Vertical);

      // Prepending the sentinel keeps Min from throwing on an empty sequence: no floors gives
      // infinity, and floors at -0.2 and 0.0 give -0.2.
      lowestFloorCoordinate = floorFacesMinCoordinates.Prepend(lowestFloorCoordinate).Min();

      // With a floor at -0.2 and a face from 0.9 to 2.4, the results are 1.1 and 2.6.
      if (!double.IsPositiveInfinity(lowestFloorCoordinate))
      {
        minHeightFromFloor = minCoordinateFacePlane - lowestFloorCoordinate;
        maxHeightFromFloor = highestCoordinate - lowestFloorCoordinate;
      }

      return (minHeightFromFloor, maxHeightFromFloor);
    }

    private void AddBoundaryConditions(XElement element, bool isResidential, int adjacentBuildingsCount, bool isWindowDoorOrPanel)
    {
      // The boundary lookup yields either a neighbouring room or a set of boundary conditions; a
      // neighbouring room takes precedence.
      var (boundaryConditions, adjacentRoom) = _buildingPartData.DetermineBoundary(_room);

      // Adjacency to a room, for example an adjacent building or a room above or below, is written
      // from the room relation rather than from the boundary conditions.
      if (adjacentRoom != null)
      {
        // Boundary condition is adjacent building or adjacent in vertical direction
        _buildingPart.TryGetOtherRoom(_room, out var otherRoom);

        // The neighbour is resolved again through the building part, and the
        // adjacentBuildingsCount argument is passed on only for this route.
        AddBoundaryConditionsRoom(element, otherRoom, isResidential: isResidential, adjacentBuildingsCount: adjacentBuildingsCount);

        return;
      }

      // With no neighbouring room and no boundary conditions, the part cannot be described, so
      // this raises a diagnostic.
      if (boundaryConditions == null)
      {
        throw new DiagnosticException(ErrorKey.NoBoundaryConditions, _buildingPart);
      }

      AddBoundaryConditions(element, boundaryConditions, isResidential, isWindowDoorOrPanel);
    }

    /// <summary>
    /// Writes adjacency to a real room. Rooms in different building groups get code 5 with
    /// building-function data; rooms in the same group get code 2 and the neighbour's room number.
    /// </summary>
    private void AddBoundaryConditionsRoom(XElement element, RoomBase otherRoom, bool isResidential, int adjacentBuildingsCount)
    {
      var thisBuildingGroup = GetBuildingGroup(_room);
      var otherBuildingGroup = GetBuildingGroup(otherRoom);

      var otherUniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(otherRoom);

      // A room that belongs to no building group yields null, so two ungrouped rooms count as the
      // same group.
      if (thisBuildingGroup != otherBuildingGroup)
      {
        // Building part is adjacent to another building part of another building group
        element.Add(new XElement("Adjacent", GetBoundaryConditionType(BoundaryConditionType.OtherBuilding, _buildingPart)));

        // The adjacent building function is read from the other room's data, not from boundary
        // conditions as in the code 5 path below.
        var buildingFunction = otherRoom.GetAspectData<NativeRoomData>(_calculationProcess).GetBuildingFunction();

        if (isResidential)
        {
          element.Add(new XElement("AdjacentBuildingFunction", GetAdjacentBuildingFunctionResidential(buildingFunction)));
        }
        else
        {
          element.Add(new XElement("AdjacentBuildingUtility", GetAdjacentBuildingFunctionNonResidential(buildingFunction)));

          // Count and year of construction are only required for a non-residential case whose
          // neighbour is an other building.
          if (buildingFunction == AdjacentBuildingFunction.OtherBuilding)
          {
            // The int is first mapped to the enum and then to its code, so 1 writes 1, 3 writes 2,
            // and 0 or a negative count throws.
            var number = GetAdjacentBuildingCountNonResidential(adjacentBuildingsCount);
            element.Add(new XElement("NumberAdjacentBuildingsUtility", GetAdjacentBuildingCountNonResidential(number)));

            // The year comes from the other building group's sign-out protocol, for example 1990
            // becomes From1975To1992 and is written as 1.
            var adjacentYearOfConstruction = GetAdjacentYearOfConstruction(otherBuildingGroup.GetAspectData<NativeBuildingData>(_calculationProcess).SignOutProtocol.YearOfBuilding);
            element.Add(new XElement("YearOfConstructionAdjacentBuildingUtility", GetAdjacentYearOfConstructionNonResidential(adjacentYearOfConstruction)));
          }
        }

        // Complexes are compared by reference. Two groups that belong to no complex both give null
        // and count as the same complex.
        var isAdjacentBuildingDifferentBuildingComplex = !ReferenceEquals(GetBuildingComplexGroup(thisBuildingGroup), GetBuildingComplexGroup(otherBuildingGroup));

        element.Add(new XElement("IsAdjacentBuildingDifferentBuildingComplex", GetIntFromBool(isAdjacentBuildingDifferentBuildingComplex)));

        // Within the same complex the neighbour is identified by its building group number and
        // room number.
        if (!isAdjacentBuildingDifferentBuildingComplex)
        {
          // Building part is adjacent to room belonging to building group in the same building complex.
          var otherUniqueBuildingGroupNumber = _uniqueNumbers.GetUniqueGroupNumber(otherBuildingGroup);

          element.Add(new XElement("BuildingNumber", otherUniqueBuildingGroupNumber));
          element.Add(new XElement("RoomNumber", otherUniqueRoomNumber));
        }
      }
      else
      {        
        // Building part is adjacent to another room of the same building group
        element.Add(new XElement("Adjacent", 2));
        // Same building group: code 2 marks an adjacent room, identified only by its unique room
        // number.
        element.Add(new XElement("RoomNumber", otherUniqueRoomNumber));
      }
    }

    /// <summary>
    /// Bands are half-open on the upper end: 1974 gives Before1975, 1975 gives From1975To1992, 2013
    /// gives From1992To2014, and 2014 or later gives From2014. PassiveHouse is never produced here.
    /// </summary>
    private static AdjacentYearOfConstruction GetAdjacentYearOfConstruction(int yearOfConstruction)
    {
      // Arms are tested in order, so each arm only sees years not caught by the arm above it.
      return yearOfConstruction switch
      {
        < 1975 => AdjacentYearOfConstruction.Before1975,
        < 1992 => AdjacentYearOfConstruction.From1975To1992,
        < 2014 => AdjacentYearOfConstruction.From1992To2014,
        _ => AdjacentYearOfConstruction.From2014
      };
    }

    /// <summary>
    /// Maps the year bands to 0 to 4 in ascending order; PassiveHouse, which can only arrive from
    /// stored boundary conditions, gives 4.
    /// </summary>
    private static int GetAdjacentYearOfConstructionNonResidential(AdjacentYearOfConstruction yearOfConstruction)
    {
      return yearOfConstruction switch
      {
        AdjacentYearOfConstruction.Before1975 => 0,
        AdjacentYearOfConstruction.From1975To1992 => 1,
        AdjacentYearOfConstruction.From1992To2014 => 2,
        AdjacentYearOfConstruction.From2014 => 3,
        AdjacentYearOfConstruction.PassiveHouse => 4,
        _ => throw new ArgumentOutOfRangeException(nameof(yearOfConstruction), yearOfConstruction, null)
      };
    }

    /// <summary>
    /// Returns the first host group of the building-group definition that contains the room, or
    /// null. The definition is looked up again on each call.
    /// </summary>
    private GroupBase GetBuildingGroup(RoomBase room)
    {
      var buildingGroupType = _module.GetExternalDefinition<BuildingGroupDefinition>();

      // A room listed in several building groups resolves to whichever such group the host lists
      // first.
      return _module.Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingGroupType.TypeId && x.GetDataContainers().Contains(room));
    }

    /// <summary>
    /// Same lookup one level up: the first building-complex group containing the given building
    /// group, or null when none does (including when the building group itself is null).
    /// </summary>
    private GroupBase GetBuildingComplexGroup(GroupBase buildingGroup)
    {
      var buildingComplexGroupType = _module.GetExternalDefinition<BuildingComplexGroupDefinition>();

      return _module.Host.Groups.FirstOrDefault(x => x.GroupDefinitionId == buildingComplexGroupType.TypeId && x.GetDataContainers().Contains(buildingGroup));
    }

    /// <summary>
    /// Writes the Adjacent code and, depending on that code, the single extra element it needs.
    /// Codes 1 and 4 add nothing beyond Adjacent.
    /// </summary>
    private void AddBoundaryConditions(XElement element, BoundaryConditions boundaryConditions, bool isResidential, bool isWindowDoorOrPanel)
    {
      // The integer code, not the enum, drives the switch, so strongly ventilated spaces and water
      // take the outside-air path once they are mapped to 1.
      var nativeBoundaryConditionType = GetBoundaryConditionType(boundaryConditions.Type, _buildingPart);
      element.Add(new XElement("Adjacent", nativeBoundaryConditionType));

      switch (nativeBoundaryConditionType)
      {
        // User-defined boundary: only the winter day temperature is written.
        case 3:
        {
          // Output:
          // - Temperature

          var temperatureDay = boundaryConditions.BoundaryTemperaturesWinter.TemperatureDay;
          element.Add(new XElement("Temperature", temperatureDay.Value));

          break;
        }
        // Other building from boundary conditions. Unlike the room-based route, count and year
        // come straight from the stored conditions.
        case 5:
        {
          var buildingFunction = boundaryConditions.AdjacentBuildingFunction;

          if (isResidential)
          {
            element.Add(new XElement("AdjacentBuildingFunction", GetAdjacentBuildingFunctionResidential(buildingFunction)));
          }
          else
          {
            element.Add(new XElement("AdjacentBuildingUtility", GetAdjacentBuildingFunctionNonResidential(buildingFunction)));

            if (buildingFunction == AdjacentBuildingFunction.OtherBuilding)
            {
              element.Add(new XElement("NumberAdjacentBuildingsUtility", GetAdjacentBuildingCountNonResidential(boundaryConditions.NumberOfAdjacentBuildings)));
              element.Add(new XElement("YearOfConstructionAdjacentBuildingUtility", GetAdjacentYearOfConstructionNonResidential(boundaryConditions.AdjacentYearOfConstruction)));
            }
          }

          // A neighbour described only by boundary conditions is always reported as a different
          // building complex, so no building or room number follows.
          element.Add(new XElement("IsAdjacentBuildingDifferentBuildingComplex", GetIntFromBool(true)));

          break;
        }
        // Crawl space: the ventilation rate decides the unheated code, 11 to 13.
        case 6:
        {
          // Output:
          // - Unheated

          var unheatedSpaceType = GetUnheatedSpaceType(boundaryConditions.CrawlSpaceVentilationRateType);
          element.Add(new XElement("Unheated", unheatedSpaceType));

          break;
        }
        case 7:
        {
          // Ground contact is only allowed for opaque parts; a window, door or panel here aborts
          // the export with a diagnostic.
          if (isWindowDoorOrPanel)
          {
            throw new DiagnosticException(ErrorKey.WindowDoorPanelCannotBeInGroundContact, new[] { _room }, _buildingPart);
          }

          // Output:
          // - ZValue

          var buildingGroupType = _module.GetExternalDefinition<BuildingGroupDefinition>().TypeId;
          // The room's parent group of the building-group type supplies all parts used for the
          // building's depth below ground.
          var buildingGroup = _room.GetAspectData<NativeRoomData>(_calculationProcess).GetParentGroup(buildingGroupType);

          // The depth of the building below ground is computed per area, over every main part of
          // every room in the group.
          var maximumHeightBelowGround = GetMaximumBuildingHeightBelowGround(buildingGroup);
          // The Z value is that depth for basement walls, the wall's own depth for other ground
          // walls, and 0 otherwise.
          var heightBelowGround = GetHeightBelowGround(_buildingPart, maximumHeightBelowGround);
          element.Add(new XElement("Zvalue", heightBelowGround));

          break;
        }
        // Adjacent unconditioned space: the stored space type is mapped to the unheated code.
        case 8:
        {
          // Output:
          // - Unheated

          var unheatedSpaceType = GetAdjacentUnheatedSpaceType(boundaryConditions.AdjacentUnheatedSpaceType);
          element.Add(new XElement("Unheated", unheatedSpaceType));

          break;
        }
      }
    }

    /// <summary>
    /// Converts a <see cref="BoundaryConditionType"/>
    /// to a CMS8 boundary condition (spBegin->SBadjacencyX).
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="boundaryConditionType"/> is not handled.</exception>
    private static int GetBoundaryConditionType(BoundaryConditionType boundaryConditionType, BuildingPartBase buildingPart)
    {
      // Maps to the request's adjacency codes: 1 outside air, 3 user defined, 4 identical room, 5
      // other building, 6 crawl space, 7 ground, 8 unconditioned space.
      switch (boundaryConditionType)
      {
        case BoundaryConditionType.OutsideAir:
          return 1;

        // Strongly ventilated spaces and water have no code of their own; the user is notified and
        // they are exported as outside air.
        case BoundaryConditionType.StronglyVentilatedSpace:
          Logger.NotifyUser(ErrorKey.BoundaryConditionTypeNotSupported, buildingPart);

          return 1;

        case BoundaryConditionType.Water:
          Logger.NotifyUser(ErrorKey.BoundaryConditionTypeNotSupported, buildingPart);

          return 1;

        // Identical room gets 4, which AddBoundaryConditions writes with no extra data.
        case BoundaryConditionType.IdenticalRoom:
          return 4;

        case BoundaryConditionType.OtherBuilding:
          return 5;

        case BoundaryConditionType.UnconditionedSpace:
          return 8;

        case BoundaryConditionType.Ground:
          return 7;

        case BoundaryConditionType.CrawlSpace:
          return 6;

        case BoundaryConditionType.UserDefined:
          return 3;

        // Any enum value not listed, including values added later, throws instead of exporting a
        // guessed code.
        default:
          throw new ArgumentOutOfRangeException(nameof(boundaryConditionType), boundaryConditionType, Resources.ArgumentOutOfRangeException_UnhandledValue);
      }
    }

    /// <summary>
    /// Converts a <see cref="UnheatedSpaceType"/>
    /// to a CMS8 unheated space type (spBegin->SBadjUnheatX).
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="unheatedSpaceType"/> is not handled.</exception>
    private static int GetAdjacentUnheatedSpaceType(UnheatedSpaceType unheatedSpaceType)
    {
      // Several space types share a code: single facade with door and two facades without door
      // both give 1, two facades with door and other circulation rooms give 2.
      switch (unheatedSpaceType)
      {
        case UnheatedSpaceType.InternalSpace:
          return 8;

        case UnheatedSpaceType.SpaceVentilatedWithOutsideAir:
          return 9;

        case UnheatedSpaceType.AtticWithUninsulatedFloorAndInsulatedRoof:
          return 7;

        case UnheatedSpaceType.AtticWithUninsulatedFloorAndRoof:
          return 6;

        case UnheatedSpaceType.SpaceWithSingleFacadeWithoutDoor:
          return 5;

        // These two cases fall through to the same code.
        case UnheatedSpaceType.SpaceWithSingleFacadeWithDoor:
        case UnheatedSpaceType.SpaceWithTwoFacadesWithoutDoor:
          return 1;

        case UnheatedSpaceType.SpaceWithTwoFacadesWithDoor:
          return 2;

        case UnheatedSpaceType.SpaceWithThreeFacades:
          return 3;

        case UnheatedSpaceType.BasementWithFacadesWithoutWindowsAndDoors:
          return 4;

        // Basements with windows or doors and spaces with a high infiltration rate share code 10,
        // as the two types ahead of the return show.
        case UnheatedSpaceType.BasementWithFacadesWithWindowsAndOrDoors:
        case UnheatedSpaceType.SpaceWithHighInfiltrationRate:
          return 10;

        case UnheatedSpaceType.CirculationRoomOther:
          return 2;

        case UnheatedSpaceType.SpaceNotAccordingToBuildingDecree:
          return 4;

        default:
          throw new ArgumentOutOfRangeException(nameof(unheatedSpaceType), unheatedSpaceType, Resources.ArgumentOutOfRangeException_UnhandledValue);
      }
    }

    /// <summary>
    /// Converts a <see cref="VentilationRateType"/>
    /// to a CMS8 unheated space type (spBegin->SBadjUnheatX).
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when the <paramref name="crawlSpaceVentilationRateType"/> is not handled.</exception>
    private static int GetUnheatedSpaceType(VentilationRateType crawlSpaceVentilationRateType)
    {
      // Crawl space codes continue after the unheated space codes: weak 11, moderate 12, strong
      // 13; any other rate throws.
      var unheatedSpaceType = crawlSpaceVentilationRateType switch
      {
        VentilationRateType.Weak => 11,
        VentilationRateType.Moderate => 12,
        VentilationRateType.Strong => 13,
        _ => throw new ArgumentOutOfRangeException(nameof(crawlSpaceVentilationRateType), crawlSpaceVentilationRateType, null)
      };

      return unheatedSpaceType;
    }

    /// <summary>
    /// Gets the CMS8 'adjacent building function' integer when in a 'residential' calculation case.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when an unknown <paramref name="buildingFunction"/> is provided.</exception>
    private static int GetAdjacentBuildingFunctionResidential(AdjacentBuildingFunction buildingFunction)
    {
      // In the residential case only parking is told apart (1); frost-free, residential and other
      // buildings all give 2.
      switch (buildingFunction)
      {
        case AdjacentBuildingFunction.ParkingOfMotorVehicles:
          return 1;

        case AdjacentBuildingFunction.FrostFreeBuilding:
        case AdjacentBuildingFunction.ResidentialBuilding:
        case AdjacentBuildingFunction.OtherBuilding:
          return 2;

        default:
          throw new ArgumentOutOfRangeException(nameof(buildingFunction), buildingFunction, null);
      }
    }

    /// <summary>
    /// Gets the CMS8 'adjacent building function' integer when in a 'non-residential' calculation case.
    /// </summary>
    /// <exception cref="ArgumentOutOfRangeException">Thrown when an unknown <paramref name="buildingFunction"/> is provided.</exception>
    private static int GetAdjacentBuildingFunctionNonResidential(AdjacentBuildingFunction buildingFunction)
    {
      // In the non-residential case all four functions get their own code, 1 to 4.
      switch (buildingFunction)
      {
        case AdjacentBuildingFunction.FrostFreeBuilding:
          return 1;

        case AdjacentBuildingFunction.ResidentialBuilding:
          return 2;

        case AdjacentBuildingFunction.ParkingOfMotorVehicles:
          return 3;

        case AdjacentBuildingFunction.OtherBuilding:
          return 4;

        default:
          throw new ArgumentOutOfRangeException(nameof(buildingFunction), buildingFunction, null);
      }
    }

    /// <summary>
    /// Turns a raw count into the two-valued enum; the count must be at least 1.
    /// </summary>
    private static NumberOfAdjacentBuildings GetAdjacentBuildingCountNonResidential(int numberOfAdjacentNonResidentialBuildings)
    {
      // 1 gives One, 2 or more gives TwoOrMore, and 0 or a negative count throws
      // ArgumentOutOfRangeException.
      return numberOfAdjacentNonResidentialBuildings switch
      {
        1 => NumberOfAdjacentBuildings.One,
        > 1 => NumberOfAdjacentBuildings.TwoOrMore,
        _ => throw new ArgumentOutOfRangeException(nameof(numberOfAdjacentNonResidentialBuildings), numberOfAdjacentNonResidentialBuildings, null)
      };
    }


    /// <summary>
    /// One gives 1 and TwoOrMore gives 2; used for both the room-based and the
    /// boundary-condition-based routes.
    /// </summary>
    private static int GetAdjacentBuildingCountNonResidential(NumberOfAdjacentBuildings numberOfAdjacentNonResidentialBuildings)
    {
      return numberOfAdjacentNonResidentialBuildings switch
      {
        NumberOfAdjacentBuildings.One => 1,
        NumberOfAdjacentBuildings.TwoOrMore => 2,
        _ => throw new ArgumentOutOfRangeException(nameof(numberOfAdjacentNonResidentialBuildings), numberOfAdjacentNonResidentialBuildings, null)
      };
    }

    /// <summary>
    /// Returns how far the lowest main part of the building group reaches below ground, as a
    /// non-negative depth.
    /// </summary>
    private static double GetMaximumBuildingHeightBelowGround(GroupBase buildingGroup)
    {
      // Cast throws if any data container of the group is not a RoomBase; only main parts of each
      // room are considered.
      var buildingParts = buildingGroup.GetDataContainers().Cast<RoomBase>().SelectMany(room => room.GetMainBuildingParts()).ToArray();

      // A building with no main parts counts as level with the ground.
      var minimumHeight = buildingParts.Any()
        ? buildingParts.Min(part => (double) part.GetHeightAboveGroundLevel(PositionIndication.Minimum))
        : 0;

      // A lowest part at -2.5 gives a depth of 2.5, while a lowest part at 0.3 above ground gives
      // 0.
      if (minimumHeight < 0)
      {
        return -minimumHeight;
      }

      return 0;
    }

    /// <summary>
    /// Chooses the Z value for one part in ground contact, never negative.
    /// </summary>
    private double GetHeightBelowGround(BuildingPartBase buildingPart, double maximumHeightBelowGround)
    {
      double result;

      var buildingPartData = buildingPart.GetAspectData<NativeBuildingPartData>(_calculationProcess);

      // A basement wall takes the full depth of the building, whatever its own position.
      if (buildingPartData.IsBasementWall)
      {
        result = maximumHeightBelowGround;
      }
      else if (buildingPartData.IsAdjacentToGround && buildingPart.BuildingPartType == BuildingPartType.Wall)
      {
        // For other walls in ground contact, the sign of the wall's own minimum height is flipped,
        // so -1.2 gives 1.2 and 0.3 gives -0.3.
        result = -(double) buildingPart.GetHeightAboveGroundLevel(PositionIndication.Minimum);
      }
      else
      {
        result = 0;
      }

      // Negative results are clamped, so the wall starting 0.3 above ground exports 0.
      return result >= 0
        ? result
        : 0;
    }

    /// <summary>
    /// Defaults give 1 and 0 for the yes/no elements; Side passes 1 and 2 instead.
    /// </summary>
    private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
    {
      return value ? trueValue : falseValue;
    }

    #endregion
  }
}
