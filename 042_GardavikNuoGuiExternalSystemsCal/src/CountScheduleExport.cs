/*
 * Writes one room's count-hours file: a header naming the file, the room's requirements schedule
 * name, a legend for the ITELUUR flags, then a matrix of 0/1 flags. Export finds the room number
 * and file name, and DetermineCountScheduleRoom builds the matrix that ScheduleExportHelper
 * writes. The room's aspect data for the calculation process is read at construction for the
 * description and read again when the matrix is built.
 */
using log4net;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using HostExperiment = Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;

#nullable enable

internal class CountScheduleExport(ModelExport modelExport, UniqueNumbers uniqueNumbers,
                                   RoomBase room, CalculationProcessBase calculationProcess)
{
  private readonly ModelExport _modelExport = modelExport;
  private readonly UniqueNumbers _uniqueNumbers = uniqueNumbers;
  private readonly RoomBase _room = room;
  private readonly CalculationProcessBase _calculationProcess = calculationProcess;

  /// <summary>
  /// Read once at construction, from the constructor parameters; Export uses it only for the
  /// schedule description line.
  /// </summary>
  private readonly HostExperiment.NativeRoomData _roomData =
    room.GetAspectData<HostExperiment.NativeRoomData>(calculationProcess);

  private static readonly ILog Logger = LogManager.GetLogger(typeof(CountScheduleExport));

  public void Export()
  {
    var roomNo = _uniqueNumbers.GetUniqueRoomNumber(_room);
    using var file = new FormattedWriter(_modelExport.GetNameOfTelRoomFile(roomNo, true, false));
    file.WriteLine("File {0} met lokale info mbt teluren",
                   _modelExport.GetNameOfTelRoomFile(roomNo, false, true));

    var schedule = _roomData.Requirements.Requirements.RequirementsSchedule;
    // A room without a schedule still gets a description line, using the resource text for an
    // empty schedule.
    var text = schedule != null ? schedule.Name : Resources.RoomResultsImport_EmptyTimeSchedule;
    file.WriteCommentAndDataLine("Omschrijving teluren vertrek", FormattedWriter.CleanText(text));

    file.WriteLine("ITELUUR(IWKDAG,IUUR) = 1: telt mee");
    file.WriteLine("ITELUUR(IWKDAG,IUUR) = 0: telt niet mee");
    file.WriteLine("Met IWKDAG  = dag van de week (maandag is 1)");
    file.WriteLine("en  IUUR    = uur van de dag");

    var countSchedule = DetermineCountScheduleRoom(_room);
    ScheduleExportHelper.ExportSchedule(file, countSchedule);
  }

  protected virtual int[,] DetermineCountScheduleRoom(RoomBase room)
  {
    var stateSchedule =
      room.GetAspectData<HostExperiment.NativeRoomData>(_calculationProcess).Requirements.Requirements
        .RequirementsSchedule;
    if (stateSchedule != null)
    {
      return DetermineOperationSchedule(stateSchedule);
    }

    // Without a schedule the export still completes, with every flag 0, so no hour counts.
    Logger.Warn($"Room '{room}' has no count schedule for overheating risk; the mapping takes an empty schedule");
    return new int[9, 24];
  }

  public static int[,] DetermineOperationSchedule(StateSchedule useSchedule)
  {
    // Each boolean in the schedule data becomes 1 when true and 0 when false, giving the matrix
    // that ExportSchedule writes.
    return useSchedule.Data.DetermineSchedule(x => x ? 1 : 0);
  }
}
