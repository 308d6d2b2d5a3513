/*
 * Selects the calculated rooms, sorted alphanumerically by room number and then by name, creates
 * one model cell per room, and then exports each room's building parts. The two passes matter:
 * every room's cell index must exist before any building part is exported, because a part between
 * two rooms also refers to the other room's cell. One list of exported parts is shared by all
 * rooms, so the first room in sort order exports a shared part.
 */
using System.Collections.Generic;
using System.Linq;
using ShadingCalcClr;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation
{
  internal class RoomsExport
  {
    private readonly CalculationModuleType _callingCalculationType;
    private readonly List<BuildingPartBase> _exportedBuildingParts = new List<BuildingPartBase>();
    private readonly ModelBuilder _modelBuilder;
    private readonly HostPluginModule.NativeProjectData _projectData;
    private readonly ModuleBase _module;
    private readonly UniqueNumbers _uniqueNumbers;
    private readonly CalculationProcessBase _calculationProcess;

    public RoomsExport(VerticesExport verticesExport, CalculationModuleType callingCalculationType,
      ModelBuilder modelBuilder, HostPluginModule.NativeProjectData projectData,
      ModuleBase module, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
    {
      _callingCalculationType = callingCalculationType;
      _modelBuilder = modelBuilder;
      _projectData = projectData;
      _module = module;
      _uniqueNumbers = uniqueNumbers;
      _calculationProcess = calculationProcess;
      VerticesExport = verticesExport;
    }

    private VerticesExport VerticesExport { get; }

    /// <summary>
    /// Null until Export runs.
    /// </summary>
    public RoomBase[] CalculatedRooms { get; private set; }

    public void Export()
    {
      CalculatedRooms = _module.Host.Rooms
                               .Where(x => x.CalculatedResolved(_module))
                               .OrderBy(x => x.RoomNumber, new AlphanumericStringComparer())
                               .ThenBy(x => x.Name, new AlphanumericStringComparer())
                               .ToArray();

      var roomCellIndex = new Dictionary<RoomBase, ulong>();
      foreach (var room in CalculatedRooms)
      {
        // Validation happens room by room inside this loop, so a room without a floor aborts the
        // export after earlier rooms have already been given cells.
        CheckGeometry(room);

        var uniqueRoomNumber = _uniqueNumbers.GetUniqueRoomNumber(room);
        var cellIndex = _modelBuilder.addCell(uniqueRoomNumber);
        roomCellIndex.Add(room, cellIndex);
      }

      foreach (var room in CalculatedRooms)
      {
        var buildingPartsExport = new BuildingPartsExport(_callingCalculationType, VerticesExport, _modelBuilder, _projectData, _uniqueNumbers, room,
          _module, roomCellIndex, _exportedBuildingParts, _calculationProcess);
        buildingPartsExport.Export();
      }
    }

    /// <summary>
    /// Requires at least one main building part that is a floor of this room; otherwise it throws a
    /// DiagnosticException with GeneralErrorShading1.
    /// </summary>
    private void CheckGeometry(RoomBase room)
    {
      var roomHasFloor = room.GetMainBuildingParts()
                             .Any(part =>
                               part.GetAspectData<HostPluginModule.NativeBuildingPartData>(_calculationProcess).IsFloor(room));
      if (!roomHasFloor)
      {
        throw new DiagnosticException(ErrorKey.GeneralErrorShading1, room);
      }
    }
  }
}
