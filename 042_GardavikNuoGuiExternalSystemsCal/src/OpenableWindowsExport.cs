/*
 * Writes the openable-window input for the building simulation. It produces a main file with a
 * yes/no flag and, when the flag is set, building-wide window settings plus one extra file per
 * calculated room. The flag is set only when the project's building simulation settings enable
 * openable windows and the building's window control is not closed by general restrictions both by
 * day and by night. The building data is fetched once in the constructor and read by both the flag
 * check and the building-wide section. Each room's data is fetched per room for the same
 * calculation process, and room files are named through the room's unique number.
 */
using System.Collections.Generic;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using log4net;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    internal class OpenableWindowsExport
    {
        /// <summary>
        /// logger
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SystemExport));

        /// <summary>
        /// model export
        /// </summary>
        private readonly ModelExport _modelExport;

        /// <summary>
        /// project settings
        /// </summary>
        private readonly Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings _projectSettings;

        /// <summary>
        /// collection of all calculated rooms
        /// </summary>
        private readonly IEnumerable<RoomBase> _calculatedRooms;
        /// <summary>
        /// Source of the room numbers that select each room file's name.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        /// <summary>
        /// Only decides whether the user notification is raised during Export.
        /// </summary>
        private readonly bool _calculatesOverheatingRiskJuly;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly NativeBuildingData _buildingData;

        /// <summary>
        /// constructor OpenableWindows
        /// </summary>
        /// <param name="modelExport">Model export</param>
        /// <param name="projectSettings">project settings</param>
        /// <param name="buildingGroup">group</param>
        /// <param name="calculatedRooms"></param>
        /// <param name="uniqueNumbers"></param>
        /// <param name="calculatesOverheatingRiskJuly"></param>
        /// <param name="calculationProcess"></param>
        public OpenableWindowsExport(ModelExport modelExport, Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel.ProjectSettings projectSettings,  GroupBase buildingGroup, IEnumerable<RoomBase> calculatedRooms,
                                     UniqueNumbers uniqueNumbers, bool calculatesOverheatingRiskJuly, CalculationProcessBase calculationProcess)
        {
            _modelExport = modelExport;
            _projectSettings = projectSettings;
            // Resolved here for the given calculation process and reused by both
            // GetAlwaysClosedByGeneralRestrictions and ExportDataSimpleMode.
            _buildingData = buildingGroup.GetAspectData<NativeBuildingData>(calculationProcess);
            _calculatedRooms = calculatedRooms;
            _uniqueNumbers = uniqueNumbers;
            _calculatesOverheatingRiskJuly = calculatesOverheatingRiskJuly;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// export the openablewindows
        /// </summary>
        public void Export()
        {
            // The path comes from the (true, false) call; the header shows the name from the
            // (false, true) call. Room files are written by their own writers while this one stays
            // open.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfRmoFile(true, false)))
            {
                fw.WriteLine("File {0} met informatie over te openen raamdelen", _modelExport.GetNameOfRmoFile(false, true));
                // Short-circuit evaluation means the restrictions are not read when openable
                // windows are not allowed. Examples: setting off gives 0; setting on and closed
                // day and night gives 0; setting on and closed only by day gives 1.
                var isOpenableWindowsAllowedAndThereAreInstallationsForIt = GetOpenableWindowsAreAllowed() && !GetAlwaysClosedByGeneralRestrictions();
                fw.WriteLine("Zijn er te openen ramen aanwezig?");
                fw.WriteCommentAndDataLine("IRMO", isOpenableWindowsAllowedAndThereAreInstallationsForIt ? 1 : 0);
                // With IRMO 0 the main file ends after the flag line, and no room files are
                // written.
                if (isOpenableWindowsAllowedAndThereAreInstallationsForIt)
                {
                    if (_calculatesOverheatingRiskJuly)
                    {
                        // The user is notified with the missing open-window flow key before any
                        // data is written, and the export still continues.
                        Logger.NotifyUser(ErrorKey.BsEngine_FlowOpenWindowDataIsMissing);
                    }
                    ExportData(fw);
                }
            }
        }

        /// <summary>
        /// export the data
        /// </summary>
        /// <param name="fw">formatted writer</param>
        private void ExportData(FormattedWriter fw)
        {
            fw.WriteLine("****** 1. Vertrekonafhankelijke informatie ************************");
            fw.WriteLine("===================================================================");
            fw.WriteLine("EENVOUDIGE OPGAVE VENTILATIE DOOR RAAM of GEDETAILLEERDE BEREKENING");
            ExportDataSimpleMode(fw);
            // Each calculated room gets its own file, written in the enumeration order of
            // _calculatedRooms.
            foreach (var room in _calculatedRooms)
            {
                ExportRoomData(room);
            }
        }

        /// <summary>
        /// export the roomdata
        /// </summary>
        /// <param name="room">room</param>
        private void ExportRoomData(RoomBase room)
        {
            var roomnumber = _uniqueNumbers.GetUniqueRoomNumber(room);
            // The room's unique number selects the file. The (true, false) call gives the path
            // opened, and the (false, true) call gives the name written in the header.
            using (var fw = new FormattedWriter(_modelExport.GetNameOfRmoRoomFile(roomnumber, true, false)))
            {
                fw.WriteLine("File {0} met informatie over te openen raamdelen", _modelExport.GetNameOfRmoRoomFile(roomnumber, false, true));
                fw.WriteLine("****** 2. Vertrekafhankelijke informatie **************************");
                ExportRoomDataSimpleMode(fw, room);
            }
        }

        /// <summary>
        /// export the roomdata for simple mode
        /// </summary>
        /// <param name="fw"></param>
        /// <param name="room"></param>
        private void ExportRoomDataSimpleMode(FormattedWriter fw, RoomBase room)
        {
            var roomdata = room.GetAspectData<NativeRoomData>(_calculationProcess);
            fw.WriteLine("===================================================================");
            fw.WriteLine("-----> EENVOUDIGE OPGAVE VENTILATIE DOOR OPEN RAAM");
            var ventilationData = roomdata.Ventilation.Ventilation;
            var flowrateOpenWindows = ventilationData.FlowRatesBuildingSimulation.FlowRateOpenWindows;
            // The room data converts the room's open-window flow rate into the polynomial
            // coefficients written below.
            var polynomialCoefficientsOpenWindows = roomdata.GetFlowRatePolynomialCoefficientsForUnitOnePerHour(flowrateOpenWindows);
            fw.WriteLine("Betreft ventilatievoud tgv te openen ramen");
            // The same coefficient set is passed twice, so the two coefficient triples named in
            // the label, indexes 1 and 2, get identical values.
            fw.WriteCommentAndDataLine("FVRMOA(i+1,1) FVRMOB FVRMOC FVRMOA(i+1,2) FVRMOB FVRMOC",
                                       polynomialCoefficientsOpenWindows, polynomialCoefficientsOpenWindows);
        }

        /// <summary>
        /// export the data for simple mode
        /// </summary>
        /// <param name="fw">formatted writer</param>
        private void ExportDataSimpleMode(FormattedWriter fw)
        {
            fw.WriteLine("===================================================================");
            fw.WriteLine("-----> EENVOUDIGE OPGAVE VENTILATIE DOOR OPEN RAAM");
            var openableWindowsControl = _buildingData.Control.OpenableWindowControl;
            var closedByGRDay = openableWindowsControl.ClosedByGeneralRestrictionsDay;
            var closedByGRNight = openableWindowsControl.ClosedByGeneralRestrictionsNight;
            fw.WriteLine("Zijn er algemene belemmeringen voor het openen van raamdelen");
            // The day value comes first and the night value second; each is written as 1 for
            // closed and 0 for not closed.
            fw.WriteCommentAndDataLine("IBLRMO(1)\tIBLRMO(2)", closedByGRDay ? 1 : 0, closedByGRNight ? 1 : 0);
            fw.WriteLine("Vertrektemperatuur, waarboven ramen opengaan");
            // Indoor temperature thresholds are written day first, then night, matching the order
            // of the restriction flags above.
            fw.WriteCommentAndDataLine("TVNRMO(1)\tTVNRMO(2)", openableWindowsControl.ControlDay.IndoorTemperatureForOpeningWindows.Value, openableWindowsControl.ControlNight.IndoorTemperatureForOpeningWindows.Value);
        }

        /// <summary>
        /// get if the windows are always closed by general restrictions
        /// </summary>
        /// <returns>bool</returns>
        private bool GetAlwaysClosedByGeneralRestrictions()
        {
            var openableWindowsControl = _buildingData.Control.OpenableWindowControl;
            var closedByGeneralRestrictionsDay = openableWindowsControl.ClosedByGeneralRestrictionsDay;
            var closedByGeneralRestrictionsNight = openableWindowsControl.ClosedByGeneralRestrictionsNight;
            // True only when both are set. Closed by day but open at night gives false, so windows
            // are still exported.
            return closedByGeneralRestrictionsDay && closedByGeneralRestrictionsNight;
        }

        /// <summary>
        /// get if openable windows are allowed
        /// </summary>
        /// <returns>bool</returns>
        private bool GetOpenableWindowsAreAllowed()
        {
            var result = false;
            // Missing project settings or missing building simulation settings count as not
            // allowed, which makes IRMO 0.
            if (_projectSettings != null && _projectSettings.BuildingSimulationSettings != null)
            {
                result = _projectSettings.BuildingSimulationSettings.UseOpenableWindows;
            }
            return result;
        }
    }
}
