/*
 * Writes each room of a calculation to per-room input files and collects the geometry numbers
 * produced for its building parts. Export loops over the rooms and reports an equal progress share
 * for each one. For each room it rejects the room if it has no floor, takes a unique room number,
 * writes the vtr and cmf files under that number, and then runs a BuildingPartsExport with the
 * shared collaborators. Cancellation is checked only after a room is fully exported, so a
 * cancelled run returns the numbers gathered so far. Files are opened by their full path, while
 * the vtr file refers to other per-room files by their capitalized short names.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation.Properties;
using log4net;
using VolumeType = Gardavik.NuoGui.DomainModel.ProjectModel.VolumeType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    class RoomsExport
    {
        #region Private properties

        private readonly CalculationProgress _calculationProgress;
        /// <summary>
        /// Used to read room and building-part aspect data through GetAspectData, and passed on to
        /// each BuildingPartsExport.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;
        private readonly CancelationToken _cancelationToken;
        private readonly ModuleBase _module;
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ProjectSettings _projectSettings;
        /// <summary>
        /// This sequence is enumerated twice, once by Count() and once by foreach, so it must yield
        /// the same rooms both times.
        /// </summary>
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        private readonly ModelExport _modelExport;
        private readonly VerticesExport _verticesExport;
        private readonly CalculationModuleType _callingCalculationType;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(RoomsExport));
        #endregion

        public RoomsExport(IEnumerable<RoomBase> calculatedRooms, ModelExport modelExport, VerticesExport verticesExport,
            CalculationModuleType callingCalculationType, UniqueNumbers uniqueNumbers, ProjectSettings projectSettings,
            CalculationProgress calculationProgress, CancelationToken cancelationToken, 
            ModuleBase module, CalculationProcessBase calculationProcess)
        {
            _calculatedRooms = calculatedRooms;
            _modelExport = modelExport;
            _verticesExport = verticesExport;
            _callingCalculationType = callingCalculationType;
            _uniqueNumbers = uniqueNumbers;
            _projectSettings = projectSettings;
            _calculationProgress = calculationProgress;
            _cancelationToken = cancelationToken;
            _module = module;
            _calculationProcess = calculationProcess;
        }

        #region Public methods
        /// <summary>
        /// Returns cancelled = false with one geometry number per room once every room is done.
        /// With four rooms, each progress report is 0.25 and the counter runs from 1 to 4. With no
        /// rooms, 1.0 / 0 is positive infinity in double arithmetic, but the loop never runs, so
        /// nothing is reported and an empty list is returned.
        /// </summary>
        public (bool cancelled, IEnumerable<int> exportedGeometries) Export()
        {
            var exportedGeometries = new List<int>();
            var numberOfRooms = _calculatedRooms.Count();
            var counter = 0;
            var scalingFactor = 1.0 / numberOfRooms;
            foreach (var room in _calculatedRooms)
            {
                _calculationProgress.ReportProgress(scalingFactor, 
                    string.Format(Resources.GeometryExportCalculation_ProgressUpdate_ExportRoom, ++counter));
                // A DiagnosticException from the floor check ends the whole export at this room.
                // Files already written for earlier rooms remain on disk.
                CheckGeometry(room);
                var roomIndex = _uniqueNumbers.GetUniqueRoomNumber(room);
                ExportRoomToVtrFile(room, roomIndex);
                ExportRoomToCmfFile(room, roomIndex);
                // A new BuildingPartsExport is built for each room, and the single number its
                // Export returns is what this method collects.
                var buildingPartsExport = new BuildingPartsExport(_modelExport, _verticesExport, _callingCalculationType, 
                    _uniqueNumbers, _projectSettings, room, _module, _calculationProcess);
                var geometryNumber = buildingPartsExport.Export();
                exportedGeometries.Add(geometryNumber);
                // Cancel calculation when pending.
                if (_cancelationToken.IsCancelationPending())
                {
                    // The current room is already fully exported and its number is already in the
                    // list, so the result covers every room processed before the cancel request
                    // was seen.
                    return (true, exportedGeometries);
                }
            }
            return (false, exportedGeometries);
        }

        /// <summary>
        /// The room passes if at least one of its main building parts reports IsFloor for this
        /// room. Otherwise a DiagnosticException keyed GeometryExportRoomNeedsFloor is thrown,
        /// carrying the room.
        /// </summary>
        private void CheckGeometry(RoomBase room)
        {
            var hasFloor = room.GetMainBuildingParts()
                .Any(part => part.GetAspectData<NativeBuildingPartData>(_calculationProcess).IsFloor(room));

            if (hasFloor == false)
            {
                throw new DiagnosticException(ErrorKey.GeometryExportRoomNeedsFloor, room);
            }

        }
        #endregion

        #region RoomExport

        #region vtr

        /// <summary>
        /// Every file name used here comes from _modelExport for the same roomIndex. Of the
        /// per-room files named in this file, this class writes only the cmf file, in
        /// ExportRoomToCmfFile.
        /// </summary>
        private void ExportRoomToVtrFile(RoomBase room, int roomIndex)
        {
            using (var writer = new FormattedWriter(_modelExport.GetNameOfVtrRoomFile(roomIndex, true, false)))
            {
                writer.WriteLine("File {0} met informatie mbt gebruikte invoerfiles", _modelExport.GetNameOfVtrRoomFile(roomIndex, false, true));

                writer.WriteCommentAndDataLine("Uniek Vertreknummer\r\nIUVNR", roomIndex);

                // An empty room name is replaced by a single space, so the name line still carries
                // a value.
                var roomName = string.IsNullOrEmpty(room.ToString()) ? " " : room.ToString();
                writer.WriteCommentAndDataLine("Vertreknaam", FormattedWriter.CleanText(roomName));

                // The volume is measured with VolumeType.CentreToCentreDimensions.
                writer.WriteCommentAndDataLine("Inhoud (m3)",
                    room.GetAspectData<NativeRoomData>(_calculationProcess)
                        .GetVolume(VolumeType.CentreToCentreDimensions));

                // The usage function, the room type and the closing mixed-data line are filled
                // from FormattedReplacer.GetMacro with fixed keys, not from the room itself.
                writer.WriteCommentAndDataLine("Gebruiksfunctie (1=woon, 2=kantoor, ...",
                    FormattedReplacer.GetMacro("UsageFunction"));

                writer.WriteCommentAndDataLine("Type vertrek (1=verblijfsgebied, ...",
                    FormattedReplacer.GetMacro("RoomType"));

                var fileName = _modelExport.GetNameOfVlkRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam met hoekpunten per vlak tbv vertrekafmetingen", fileName);

                fileName = _modelExport.GetNameOfTypRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam met type vlak + naam constructie", fileName);

                fileName = _modelExport.GetNameOfRvwRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam met randvoorwaarden", fileName);

                fileName = _modelExport.GetNameOfCmfRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam comfortkubus", fileName);

                fileName = _modelExport.GetNameOfIwpRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam interne warmteproduktie", fileName);

                fileName = _modelExport.GetNameOfMveRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam mechanische ventilatie", fileName);

                fileName = _modelExport.GetNameOfNatRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam spleetgegevens", fileName);

                fileName = _modelExport.GetNameOfRmoRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam te openen ramen op vertrekniveau", fileName);

                fileName = _modelExport.GetNameOfTchRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam technische installatie op vertrekniveau", fileName);

                fileName = _modelExport.GetNameOfTelRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam teluren op vertrekniveau", fileName);

                fileName = _modelExport.GetNameOfBdfRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam bedrijfstijden lokale installatie", fileName);

                fileName = _modelExport.GetNameOfKbgRoomFile(roomIndex, false, true);
                writer.WriteCommentAndDataLine("Filenaam met informatie over koudebruggen", fileName);

                writer.WriteDataLine(FormattedReplacer.GetMacro("RoomMixedData"));
            }
        }

        private void ExportRoomToCmfFile(RoomBase room, int roomIndex)
        {
            using (var writer = new FormattedWriter(_modelExport.GetNameOfCmfRoomFile(roomIndex, true, false)))
            {
                writer.WriteLine("File {0} - mbt comfort", _modelExport.GetNameOfCmfRoomFile(roomIndex, false, true));
                writer.WriteLine("Positie van comfortkubus in vertrek {0}", roomIndex);
                var comfortCubes = room.GetAspectData<NativeRoomData>(_calculationProcess).GetComfortCubeLocations();
                // Having more than one comfort cube only notifies the user. The first location is
                // written and the others are ignored.
                if (comfortCubes.Length > 1)
                {
                    Logger.NotifyUserFormat(ErrorKey.GeometryExportMultipleComfortCubes, room);
                }
                var comfortCubeLocation = comfortCubes[0];
                writer.WriteCommentAndDataLine("x,y,z van comfortkubus", comfortCubeLocation.Xbs(), comfortCubeLocation.Ybs(), comfortCubeLocation.Zbs());
            }
        }
        #endregion 
        #endregion

    }
}
