/*
 * String keys for navigation bar entries, grouped as shared, NUO specific, NUA specific and
 * library specific. Because they are const fields, their values are copied into every assembly
 * compiled against them, so a changed value takes effect there only after that assembly is
 * rebuilt. Most values equal the field name; PVPanels and the keys from
 * BuildingSimulationComfortChart through BuildingSimulationPlainTextReport are the exceptions.
 */
namespace Gardavik.NuoGui.Presenters.Library
{
    /// <summary>
    /// Static and holding only const strings, so it needs no instance and every key is fixed at
    /// compile time.
    /// </summary>
    public static class NavigationBarKeys
    {
        #region Shared

        public const string StartUserControl                        = "StartUserControl";
        public const string ProjectData                             = "ProjectData";
        public const string Tools                                   = "Tools";
        public const string Templates                               = "Templates";
        public const string Geometry                                = "Geometry";
        public const string Properties                              = "Properties";
        public const string Results                                 = "Results";
        public const string Principal                               = "Principal";
        public const string Consultant                              = "Consultant";
        public const string ProjectSettings                         = "ProjectSettings";
        public const string Variants                                = "Variants";
        public const string Environment                             = "Environment";
        public const string Calendar                                = "Calendar";
        public const string Materials                               = "Materials";
        public const string Constructions                           = "Constructions";
        public const string IhgPersons                              = "IhgPersons";
        public const string IhgEquipment                            = "IhgEquipment";
        public const string IhgLighting                             = "IhgLighting";
        public const string TimeScheduleInstallation                = "TimeScheduleInstallation";
        public const string TimeScheduleOrganisation                = "TimeScheduleOrganisation";
        public const string TimeScheduleHourCount                   = "TimeScheduleHourCount";
        public const string PhotoVoltaic                            = "PhotoVoltaic";
        public const string SolarCollector                          = "SolarCollector";
        public const string Generation                              = "Generation";
        public const string Distribution                            = "Distribution";
        /// <summary>
        /// Dhw-suffixed keys are separate entries from Distribution and Emission, each with its own
        /// value.
        /// </summary>
        public const string DistributionDhw                         = "DistributionDhw";
        public const string AirHandling                             = "AirHandling";
        public const string RoomRequirements                        = "RoomRequirements";
        public const string Organisation                            = "Organisation";
        public const string Architectural                           = "Architectural";
        public const string Ventilation                             = "Ventilation";
        public const string Emission                                = "Emission";
        public const string EmissionDhw                             = "EmissionDhw";
        public const string BuildingRequirements                    = "BuildingRequirements";
        public const string BuildingControl                         = "BuildingControl";
        public const string BuildingsRooms                          = "BuildingsRooms";
        public const string Buildings                               = "Buildings";
        public const string Zones                                   = "Zones";
        public const string Rooms                                   = "Rooms";
        public const string BuildingParts                           = "BuildingParts";
        /// <summary>
        /// The value is PhotoVoltaicPanels, not the field name PVPanels, so code that matches on
        /// raw text must use the value.
        /// </summary>
        public const string PVPanels                                = "PhotoVoltaicPanels";
        public const string ThermalBridges                          = "ThermalBridges";
        public const string RoomThermostat                          = "RoomThermostat";
        public const string CalculationControlPanel                 = "CalculationControlPanel";
        public const string KpiDashboard                            = "KpiDashboard";
        /// <summary>
        /// From here through BuildingSimulationPlainTextReport, each value is Action_ followed by a
        /// fixed identifier rather than the field name; nothing derives that text from the name, so
        /// it must be kept exactly as written.
        /// </summary>
        public const string BuildingSimulationComfortChart          = "Action_46F4C943-211A-4C27-8EA7-2A101806CE0A";
        public const string BuildingSimulationLoadDurationCurve     = "Action_EA7C767F-298B-48D4-B3CD-2C5FCB2CCBBE";
        public const string BuildingSimulationEnergyDemandProfile   = "Action_6F262DDD-5777-43BC-8553-416C413FAF88";
        public const string BuildingSimulationDailyResultsChart     = "Action_165614D7-EEE3-4729-9198-DB0B60C3896A";
        public const string BuildingSimulationTemperatureFrequencyDistribution = "Action_053F57CE-4065-49DA-874F-14B1CABCD0EF";
        public const string BuildingSimulationProductivityChart     = "Action_A7CB7568-7E14-4106-B6CF-BDFB76337A89";
        public const string BuildingSimulationTemperatureStatistics = "Action_40AEFFF6-B50A-42AD-B9A2-DFB7C9C82885";
        /// <summary>
        /// Heat loss, cooling need and building simulation reports each have separate rich text and
        /// plain text keys.
        /// </summary>
        public const string HeatLossRichTextReport                  = "Action_92E8F5AC-26EC-4E3F-B97C-FBB51249A594";
        public const string HeatLossPlainTextReport                 = "Action_D8C8E5CD-DE6A-4B9A-B93E-51A2023140FA";
        public const string CoolingNeedRichTextReport               = "Action_6E18FD41-4F46-4E88-963A-2CF155DC691C";
        public const string CoolingNeedPlainTextReport              = "Action_B9AE72C3-3A08-4E5B-9384-E0F007186E9A";
        public const string BuildingSimulationRichTextReport        = "Action_F0FCB559-1C9E-452E-99D7-32CE9F866B74";
        public const string BuildingSimulationPlainTextReport       = "Action_4CB75762-723B-4A7D-8923-94B3C0560393";

        #endregion

        #region NUO specific

        /// <summary>
        /// These singular keys sit beside the plural Rooms, Buildings and Zones in the shared list;
        /// the values differ only by the trailing s.
        /// </summary>
        public const string Room                                    = "Room";
        public const string Building                                = "Building";
        public const string Zone                                    = "Zone";

        #endregion

        #region NUA specific

        /// <summary>
        /// The only key in the NUA group.
        /// </summary>
        public const string Group                                   = "Group";

        #endregion

        #region Library specific
        /// <summary>
        /// The only key in the library group; its value equals its name.
        /// </summary>
        public const string CentralLibrary                          = "CentralLibrary";
        #endregion
    }
}
