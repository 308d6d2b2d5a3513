/*
 * Turns the main building parts of one room into polygon faces for the shading model builder,
 * visiting child parts before their parent. Each exported part is stored as a closed, reversed
 * ring of vertex indices, keyed by its unique number. A parent then looks up its children's rings
 * to cut holes for them. A window with a frame is exported twice: first as glazing, shrunk by the
 * glazing-to-frame area ratio with its new corners added to VerticesExport, and then as the full
 * outline with the glazing ring as a hole. The list of exported parts is shared across rooms, so a
 * part between two rooms is added only once, as an inner face joining both cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using ShadingCalcClr;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.Shared3D;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
  internal class BuildingPartsExport
  {
    /// <summary>
    /// Area threshold below which building simulation skips a part, so a part of 0.005 is dropped;
    /// DetermineGlazingAndFrameArea also multiplies this value into its fallback frame factor.
    /// </summary>
    private const double MinimalAreaBuildingSimulation = 0.01;
    private static readonly ILog Logger = LogManager.GetLogger(typeof(BuildingPartsExport));
    private readonly CalculationModuleType _callingCalculationType;
    /// <summary>
    /// Vertex rings of full and glazing exports, keyed by unique building part number; for a framed
    /// window this holds the shrunk glazing ring, which the frame export then uses as its hole.
    /// </summary>
    private readonly Dictionary<int, IEnumerable<int>> _buildingPartVertexIndices = new Dictionary<int, IEnumerable<int>>();
    /// <summary>
    /// Vertex rings of frame exports, keyed by unique frame number; a parent looks here for
    /// children that are windows with a frame.
    /// </summary>
    private readonly Dictionary<int, IEnumerable<int>> _framePartVertexIndices = new Dictionary<int, IEnumerable<int>>();
    /// <summary>
    /// Model cell index for every calculated room, filled before any building part is exported so
    /// that neighbouring rooms can be looked up.
    /// </summary>
    private readonly Dictionary<RoomBase, ulong> _roomCellIndex;
    /// <summary>
    /// Shared with the exports of other rooms, so a part already exported from an earlier room is
    /// skipped here.
    /// </summary>
    private readonly List<BuildingPartBase> _exportedBuildingParts;
    private readonly CalculationProcessBase _calculationProcess;
    private readonly HostPluginModule.NativeProjectData _projectData;
    private readonly RoomBase _room;
    private readonly HostPluginModule.NativeRoomData _roomData;
    private readonly ModelBuilder _modelBuilder;
    private readonly UniqueNumbers _uniqueNumbers;
    private readonly ModuleBase _module;

    public BuildingPartsExport(CalculationModuleType callingCalculationType, VerticesExport verticesExport,
      ModelBuilder modelBuilder, HostPluginModule.NativeProjectData projectData, UniqueNumbers uniqueNumbers, RoomBase room,
      ModuleBase module, Dictionary<RoomBase, ulong> roomCellIndex, List<BuildingPartBase> exportedBuildingParts,
      CalculationProcessBase calculationProcess)
    {
      _callingCalculationType = callingCalculationType;
      _modelBuilder = modelBuilder;
      _projectData = projectData;
      _uniqueNumbers = uniqueNumbers;
      _room = room;
      // The room aspect data supplies the cell whose face nodes GetVertexIndices puts in order.
      _roomData = room.GetAspectData<HostPluginModule.NativeRoomData>(calculationProcess);
      _module = module;
      _roomCellIndex = roomCellIndex;
      _exportedBuildingParts = exportedBuildingParts;
      _calculationProcess = calculationProcess;
      VerticesExport = verticesExport;
    }

    private VerticesExport VerticesExport { get; }

    private enum BuildingPartExportType
    {
      Full,
      Glazing,
      Frame
    }

    private bool GetUseShadingBySunkenWindows()
    {
      // A missing settings object counts as no shading by sunken windows.
      return _projectData.Settings != null && _projectData.Settings.UseShadingBySunkenWindows;
    }

    public void Export()
    {
      var useShadingBySunkenWindows = GetUseShadingBySunkenWindows();
      foreach (var buildingPart in _room.GetMainBuildingParts())
      {
        ExportBuildingPart(useShadingBySunkenWindows, buildingPart);
      }
    }

    private void ExportBuildingPart(bool useShadingBySunkenWindows, BuildingPartBase buildingPart)
    {
      var nativeBuildingPartData = buildingPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess);

      // The part was already exported from this room or an earlier one, and adding it again would
      // give the same part a second face.
      if (_exportedBuildingParts.Contains(buildingPart))
      {
        return;
      }

      if (_callingCalculationType == CalculationModuleType.BuildingSimulation)
      {
        // For building simulation, parts below the minimal area are dropped together with their
        // children, because the return comes before the recursion, and they are not marked as
        // exported.
        if (nativeBuildingPartData.GetArea(_room,
          AreaType.CentreToCentreDimensions, true) < MinimalAreaBuildingSimulation)
        {
          return;
        }
      }

      // Children go first so that their vertex rings are stored before this part's
      // ExportToModelBuilder looks them up to cut holes.
      foreach (var childBuildingPart in buildingPart.GetChildren())
      {
        ExportBuildingPart(useShadingBySunkenWindows, childBuildingPart);
      }

      var buildingPartExportType = nativeBuildingPartData.IsWindowWithFrame
        ? BuildingPartExportType.Frame
        : BuildingPartExportType.Full;

      ExportBuildingPartData(useShadingBySunkenWindows, buildingPart, buildingPartExportType);
      _exportedBuildingParts.Add(buildingPart);
    }

    private void ExportBuildingPartData(bool useShadingBySunkenWindows, BuildingPartBase buildingPart, BuildingPartExportType buildingPartExportType)
    {
      var nativeBuildingPartData = buildingPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess);

      // A framed window first exports its glazing, which stores the shrunk ring under the building
      // part number and adds the glazing face; the frame pass below then reuses that ring as its
      // inner hole.
      if (buildingPartExportType == BuildingPartExportType.Frame)
      {
        ExportBuildingPartData(useShadingBySunkenWindows, buildingPart, BuildingPartExportType.Glazing);
        useShadingBySunkenWindows = false; // only for glazing
      }

      // Glazing and frame of one window need distinct numbers, so the frame takes the frame number
      // and glazing or full parts take the building part number.
      var uniqueNumber = buildingPartExportType == BuildingPartExportType.Frame
        ? _uniqueNumbers.GetUniqueFrameNumber(buildingPart)
        : _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);

      var grossGlazingArea = new Area(0);
      var grossFrameArea = new Area(0);

      switch (buildingPartExportType)
      {
        case BuildingPartExportType.Full:
          {
            // A negative centre-to-centre area aborts the whole export; the area itself is not
            // used further for a full part.
            if (nativeBuildingPartData.GetArea(_room,AreaType.CentreToCentreDimensions,true) < 0)
            {
              throw new ShadingCalculationExportException($"Bouwdeel '{buildingPart}' in ruimte '{_room}' heeft een negatieve netto oppervlakte");
            }

            break;
          }
        case BuildingPartExportType.Glazing:
          {
            DetermineGlazingAndFrameArea(nativeBuildingPartData, out grossGlazingArea, out grossFrameArea);
            break;
          }
        case BuildingPartExportType.Frame:
          {
            var glazingValid = DetermineGlazingAndFrameArea(nativeBuildingPartData, out grossGlazingArea, out grossFrameArea);
            if (!glazingValid)
            {
              // Worked example: a frame area of 2.0 and a glazing area of 1.6 give a frameFactor
              // of 0.2, and the warning reports 80 percent glass.
              var frameFactor = ((double)grossFrameArea - (double)grossGlazingArea) / (double)grossFrameArea;
              Logger.Warn($"Raam '{buildingPart}' in ruimte '{_room}' heeft een te grote kozijndikte. De berekening gaat uit van {(1 - frameFactor):P0} glas");
            }

            break;
          }
        default:
          throw new ArgumentOutOfRangeException();
      }

      // Only glazing or full parts get a depth, and only when the setting is on; WindowDepth is
      // scaled by 0.001, so 150 becomes 0.15, while a frame always gets 0.
      var windowDepth = useShadingBySunkenWindows && buildingPartExportType != BuildingPartExportType.Frame
        ? nativeBuildingPartData.WindowDepth * 0.001
        : 0;

      // Frame and full parts use the face's own vertex numbers, while glazing gets new shrunk
      // vertices; the array is stored before ExportToModelBuilder, which reads it back by the same
      // unique number.
      var buildingPartVertices =
        GetVertexIndices(buildingPart, nativeBuildingPartData, buildingPartExportType, grossFrameArea, grossGlazingArea).ToArray();
      if (buildingPartExportType == BuildingPartExportType.Frame)
      {
        _framePartVertexIndices[uniqueNumber] = buildingPartVertices;
      }
      else
      {
        _buildingPartVertexIndices[uniqueNumber] = buildingPartVertices;
      }

      ExportToModelBuilder(buildingPart, nativeBuildingPartData, buildingPartExportType, windowDepth);
    }

    /// <summary>
    /// Builds a polygon from the stored ring, adds holes for the frame's glazing and for each
    /// exported child, and then chooses the model builder call by adjacency: outside air, two
    /// calculated rooms, or one room.
    /// </summary>
    private void ExportToModelBuilder(BuildingPartBase buildingPart,
      HostPluginModule.NativeBuildingPartData buildingPartData,
      BuildingPartExportType buildingPartExportType, double windowDepth)
    {
      // prepare data
      int uniqueNumber;
      IEnumerable<int> vertexIndices;
      if (buildingPartExportType == BuildingPartExportType.Frame)
      {
        uniqueNumber = _uniqueNumbers.GetUniqueFrameNumber(buildingPart);
        // The indexer throws KeyNotFoundException unless ExportBuildingPartData stored this ring
        // first, so the two methods must run in that order.
        vertexIndices = _framePartVertexIndices[uniqueNumber];
      }
      else
      {
        uniqueNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
        vertexIndices = _buildingPartVertexIndices[uniqueNumber];
      }
      // Counts only adjacent rooms that are calculated in this module; exactly two selects the
      // coupled inner face below.
      var twoRooms = buildingPart.GetAdjacentRooms().Where(room => room.CalculatedResolved(_module)).ToList().Count == 2;
      var isAdjacentToOutsideAir = buildingPartData.IsAdjacentToOutsideAir(_callingCalculationType);
      var isWindow = buildingPartData.IsWindow;

      // domain geometry stuff
      var poly = new Polygon3d();
      var outer = new Polygon3dRing();
      foreach (var v in vertexIndices)
      {
        var point = VerticesExport.AllVertices[v];
        outer.Points.Add(new Vector3(point[0], point[1], point[2]));
      }

      poly.Outer = outer;

      if (buildingPartExportType == BuildingPartExportType.Frame)
      {
        // The frame ring is not itself a window face; the glazing export carries the window flag.
        isWindow = false;
        var buildingPartCounterPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
        // This is the glazing ring stored by the earlier Glazing pass under the building part
        // number.
        var buildingPartVertexIndices = _buildingPartVertexIndices[buildingPartCounterPartNumber];

        var inner = new Polygon3dRing();
        foreach (var v in buildingPartVertexIndices)
        {
          var point = VerticesExport.AllVertices[v];
          var v3d = new Vector3(point[0], point[1], point[2]);
          inner.Points.Add(v3d);
        }
        // The stored rings are already reversed, so reversing again gives the hole the opposite
        // node order to the outer ring.
        inner.Points.Reverse();
        poly.Inners.Add(inner);
      }

      // Each child becomes a hole: a framed window contributes its outer frame ring, and any other
      // child contributes its own ring.
      foreach (var childBuildingPart in buildingPart.GetChildren())
      {
        var innerHole = new Polygon3dRing();
        int uniqueWindowPartNumber;
        IEnumerable<int> windowVertexIndices = null;
        if (childBuildingPart.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess).IsWindowWithFrame)
        {
          uniqueWindowPartNumber = _uniqueNumbers.GetUniqueFrameNumber(childBuildingPart);
          if (_framePartVertexIndices.TryGetValue(uniqueWindowPartNumber, out var result))
          {
            windowVertexIndices = result;
          }
        }
        else
        {
          uniqueWindowPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(childBuildingPart);
          if (_buildingPartVertexIndices.TryGetValue(uniqueWindowPartNumber, out var result))
          {
            windowVertexIndices = result;
          }
        }

        // A child with no ring stored by this instance, such as one skipped for small area, leaves
        // no hole.
        if (windowVertexIndices != null)
        {
          foreach (var v in windowVertexIndices)
          {
            var point = VerticesExport.AllVertices[v];
            var v3d = new Vector3(point[0], point[1], point[2]);
            innerHole.Points.Add(v3d);
          }

          innerHole.Points.Reverse();

          poly.Inners.Add(innerHole);
        }
      }

      // domain add to modelBuilder
      if (isAdjacentToOutsideAir)
      {
        // A depth of zero, from the setting being off or from a frame, always falls through to
        // addFace.
        if (isWindow && windowDepth > double.Epsilon)
        {
          // Special case for shading with sinken windows and therefore do not coupple the building part.
          _modelBuilder.addWindowWithDepth(poly, (uint) _roomCellIndex[_room], uniqueNumber, windowDepth);
        }
        else
        {
          // Do not use shading for sinken windows or standard building part.
          _modelBuilder.addFace(poly, (uint) _roomCellIndex[_room], uniqueNumber, isWindow);
        }
      }
      else if (twoRooms)
      {
        buildingPart.TryGetOtherRoom(_room, out var otherRoom);
        // The same unique number is passed for both sides, which couples this room's cell with the
        // other room's cell.
        _modelBuilder.addInnerFace(poly, (uint) _roomCellIndex[_room], uniqueNumber, (uint) _roomCellIndex[otherRoom],
          uniqueNumber, isWindow);
      }
      else
      {
        // Do NOT use shading for sunken windows!
        _modelBuilder.addInnerFace(poly, (uint) _roomCellIndex[_room], uniqueNumber, isWindow);
      }
    }

    /// <summary>
    /// Reads the glazing and frame areas; when the part reports them as invalid, the frame area
    /// becomes the whole part area and the glazing becomes that area times (1 -
    /// AssumedFramePercentageAfterError * MinimalAreaBuildingSimulation). It returns the validity
    /// so callers can warn.
    /// </summary>
    private bool DetermineGlazingAndFrameArea(HostPluginModule.NativeBuildingPartData buildingPartData,
      out Area grossGlazingArea, out Area grossFrameArea)
    {
      grossGlazingArea =
        (Area) buildingPartData.DetermineGlazingArea(_room, AreaType.CentreToCentreDimensions, false);
      grossFrameArea =
        (Area) buildingPartData.DetermineFrameArea(_room, AreaType.CentreToCentreDimensions, false);

      var glazingValid = buildingPartData.AreGlazingAndFrameAreaValid(_room,
        AreaType.CentreToCentreDimensions, false);

      if(!glazingValid)
      {
        // fallback for glass assumption of BS
        var grossOverallArea =
          (Area)buildingPartData.GetArea(_room, AreaType.CentreToCentreDimensions, false);
        var frameFactorBs = (double)Frame.AssumedFramePercentageAfterError *
                            BuildingPartsExport.MinimalAreaBuildingSimulation;

        grossFrameArea = grossOverallArea;
        grossGlazingArea = (Area)((1d - frameFactorBs) * (double)grossOverallArea);
      }

      return glazingValid;
    }

    private IEnumerable<int> GetVertexIndices(BuildingPartBase buildingPart,
      HostPluginModule.NativeBuildingPartData buildingPartData, BuildingPartExportType buildingPartExportType, Area grossFrameArea, Area grossGlazingArea)
    {
      // This is the part's face on the current room's cell; without it there is nothing to export.
      var cellFace = buildingPartData.GetFace(_room);
      if (cellFace == null)
      {
        throw new ShadingCalculationExportException("Building part '" + buildingPart.Name + "' has no associated face");
      }

      var unshrinkedNodes = cellFace.GetOrderedNodes(_roomData.Cell);
      List<int> indices;
      switch (buildingPartExportType)
      {
        case BuildingPartExportType.Glazing:
          // Glazing gets vertex numbers of its own for each part, so the shrunk corners are kept
          // apart from the shared face vertices.
          indices = ShrinkNodes(buildingPart, unshrinkedNodes, grossFrameArea, grossGlazingArea).ToList();
          break;
        case BuildingPartExportType.Full:
        case BuildingPartExportType.Frame:
          indices = unshrinkedNodes.Select(node => _uniqueNumbers.GetUniqueVertexNumber(node.Vertex)).ToList();
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof(buildingPartExportType));
      }

      // Closes the ring and then reverses it: nodes a, b, c become a, b, c, a and then a, c, b, a.
      indices.Add(indices.First());
      indices.Reverse();
      return indices;
    }

    /// <summary>
    /// Shrinks the face polygon by the glazing share and registers each shrunk corner in
    /// VerticesExport under a glazing vertex number built from the part and the original vertex.
    /// The result is in node order and not closed; GetVertexIndices closes it.
    /// </summary>
    private IEnumerable<int> ShrinkNodes(BuildingPartBase buildingPart, IEnumerable<VertexNode> unshrinkedNodes,
      Area grossFrameArea, Area grossGlazingArea)
    {
      var uniqueBuildingPartNumber = _uniqueNumbers.GetUniqueBuildingPartNumber(buildingPart);
      var unshrinkedNodesArray = unshrinkedNodes.ToArray();

      var original3DPolygonVector = unshrinkedNodesArray.Select(node =>
        new Vector3D(node.Vertex.EastCoordinate(), node.Vertex.NorthCoordinate(),
          node.Vertex.VerticalCoordinate())).ToList();
      var polygon3D = new Polygon3D(original3DPolygonVector);
      List<Vector3D> shrunkVectors;
      try
      {
        // The argument is a percentage: a glazing area of 1.5 and a frame area of 2.0 give 75.
        polygon3D.Shrink((double) grossGlazingArea / (double) grossFrameArea * 100.0);
        shrunkVectors = polygon3D.Vectors;
      }
      catch (Exception e)
      {
        Logger.NotifyUserFormat(e, buildingPart, ErrorKey.ShadingCalcErrorCreatingGlazing, buildingPart, _room);
        // On failure the unshrunk corners are used, so the glazing matches the full outline and
        // the export goes on.
        shrunkVectors = original3DPolygonVector;
      }

      var indices = new List<int>();
      var index = 0;
      foreach (var unshrunkNode in unshrinkedNodesArray)
      {
        var unshrunkVertex = unshrunkNode.Vertex;

        // when the nodes are shrunken in a later operation the index needs to match with the ones from now
        var shrunkenVertexNumber = _uniqueNumbers.GetUniqueGlazingVertexNumber(uniqueBuildingPartNumber, unshrunkVertex);
        indices.Add(shrunkenVertexNumber);
        // Relies on the shrunk list keeping the count and order of the input nodes, so that each
        // corner pairs with its original vertex.
        var shrunkenVertex = shrunkVectors[index++];
        VerticesExport.AddVertex(shrunkenVertexNumber, new[] {shrunkenVertex.X, shrunkenVertex.Y, shrunkenVertex.Z});
      }

      return indices;
    }
  }
}
