/*
 * Holds string constants that act as keys, named after navigation bar sections such as project
 * data, tools, geometry, calculations and numbered result slots. The class has no state, methods
 * or behaviour; callers read the constants by name and compare or pass the string values. Most
 * values spell their field name exactly, so a key and its name usually read the same in logs or
 * lookups. The comment lines inside the class only group the keys visually and do not change their
 * values.
 */
namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView
{
    /// <summary>
    /// Being static, the class cannot be instantiated or derived from, so members are read only
    /// through the type name, for example NavigationBarKeys.Tools.
    /// </summary>
    public static class NavigationBarKeys
	{
		/// <summary>
		/// The first eight keys stand apart from the commented groups below, and each of their
		/// values equals its field name.
		/// </summary>
		public const string StartUserControl = "StartUserControl";
		public const string ProjectData = "ProjectData";
		public const string Tools = "Tools";
		public const string Templates = "Templates";
		public const string Geometry = "Geometry";
		public const string Properties = "Properties";
		public const string Results = "Results";
		/// <summary>
		/// The key is spelled Seperator in both name and value, so any code that matches the string
		/// must use that spelling.
		/// </summary>
		public const string Seperator = "Seperator";

		// project data
        public const string Principal = "Principal";
        public const string Consultant = "Consultant";
        /// <summary>
        /// Like every key here, these are plain strings: the class does not make values distinct,
        /// and comparisons see the value, not the field name.
        /// </summary>
        public const string ProjectSettings = "ProjectSettings";
        public const string Variants = "Variants";

		// tools
		public const string Environment = "Environtment";
		public const string Materials = "Materials";
        public const string Constructions = "Constructions";
		public const string IhgPersons = "IhgPersons";
		/// <summary>
		/// IhgEquipement keeps this spelling in its value too, so a lookup must match it letter for
		/// letter.
		/// </summary>
		public const string IhgEquipement = "IhgEquipement";
		public const string IhgLighting = "IhgLighting";
        public const string TimeScheduleInstallation = "TimeScheduleInstallation";
        public const string TimeScheduleOrganisation = "TimeScheduleOrganisation";
        public const string TimeScheduleHourCount = "TimeScheduleHourCount";
		public const string PhotoVoltaic = "PhotoVoltaic";
        public const string SolarCollector = "SolarCollector";
        public const string Generation = "Generation";
		public const string Distribution = "Distribution";
		public const string DistributionDhw = "DistributionDhw";
		public const string AirHandlingUnit = "AirHandlingUnit";
        public const string RoomRequirements = "RoomRequirements";
		public const string Organisation = "Organisation";
        public const string Architectural = "Architectural";
		public const string Ventilation = "Ventilation";
		public const string Emission = "Emission";
		public const string EmissionDhw = "EmissionDhw";
		public const string BuildingRequirements = "BuildingRequirements";
        public const string BuildingControl = "BuildingControl";

		// geometry 
		public const string BuildingsRooms = "BuildingsRooms";
		/// <summary>
		/// BuildingsRooms is a separate key from both Buildings and Rooms, and a change to one of
		/// them does not affect the others.
		/// </summary>
		public const string Buildings = "Buildings";
		public const string Zones = "Zones";
		public const string Rooms = "Rooms";
		public const string BuildingParts = "BuildingParts";
		public const string RoomThermostat = "RoomThermostat";

		// calculations / results
		public const string HeatLossCalculation = "HeatLossCalculation";
        public const string CoolingNeedCalculation = "CoolingNeedCalculation";
        public const string BuildingSimulationCalculation = "BuildingSimulationCalculation";
		public const string EpgCalculation = "EpgCalculation";
		public const string KpiDashboard = "KpiDashboard";
		/// <summary>
		/// Visualisation3D, Charts, Spreadsheets and Reports each have a numbered series further
		/// down: ten 3D keys, nine chart keys, five spreadsheet keys and eight report keys.
		/// </summary>
		public const string Visualisation3D = "Visualisation3D";
		public const string Charts = "Charts";
		public const string Spreadsheets = "Spreadsheets";
		public const string Reports = "Reports";
		public const string EpCheck = "EpCheck";

		// results
		public const string HeatLossCalculationResults = "HeatLossCalculationResults";

		// results 3d
		public const string Visualisation3DResult1 = "Visualisation3DResult1";
		/// <summary>
		/// Numbering runs from 1 to 10 without zero padding, so in an ordinal string sort
		/// Visualisation3DResult10 comes before Visualisation3DResult2.
		/// </summary>
		public const string Visualisation3DResult2 = "Visualisation3DResult2";
		public const string Visualisation3DResult3 = "Visualisation3DResult3";
		public const string Visualisation3DResult4 = "Visualisation3DResult4";
		public const string Visualisation3DResult5 = "Visualisation3DResult5";
		public const string Visualisation3DResult6 = "Visualisation3DResult6";
		public const string Visualisation3DResult7 = "Visualisation3DResult7";
		public const string Visualisation3DResult8 = "Visualisation3DResult8";
		public const string Visualisation3DResult9 = "Visualisation3DResult9";
		public const string Visualisation3DResult10 = "Visualisation3DResult10";

		// charts
		public const string ChartResult1 = "ChartResult1";
		/// <summary>
		/// Chart result keys stop at 9, one fewer than the 3D series above.
		/// </summary>
		public const string ChartResult2 = "ChartResult2";
		public const string ChartResult3 = "ChartResult3";
		public const string ChartResult4 = "ChartResult4";
		public const string ChartResult5 = "ChartResult5";
		public const string ChartResult6 = "ChartResult6";
		public const string ChartResult7 = "ChartResult7";
		public const string ChartResult8 = "ChartResult8";
		public const string ChartResult9 = "ChartResult9";

		// spreadsheets
		public const string SpreadsheetResult1 = "SpreadsheetsResult1";
		/// <summary>
		/// These values begin with SpreadsheetsResult, in the plural like the Spreadsheets key,
		/// unlike their field names; for example, SpreadsheetResult3 holds the string
		/// SpreadsheetsResult3.
		/// </summary>
		public const string SpreadsheetResult2 = "SpreadsheetsResult2";
		public const string SpreadsheetResult3 = "SpreadsheetsResult3";
		public const string SpreadsheetResult4 = "SpreadsheetsResult4";
		public const string SpreadsheetResult5 = "SpreadsheetsResult5";

		// reports
		public const string ReportResult1 = "ReportResult1";
		/// <summary>
		/// Report result keys run from 1 to 8.
		/// </summary>
		public const string ReportResult2 = "ReportResult2";
		public const string ReportResult3 = "ReportResult3";
		public const string ReportResult4 = "ReportResult4";
		public const string ReportResult5 = "ReportResult5";
		public const string ReportResult6 = "ReportResult6";
		public const string ReportResult7 = "ReportResult7";
		public const string ReportResult8 = "ReportResult8";

        /// <summary>
        /// Room, Building and Zone are the singular counterparts of Rooms, Buildings and Zones, and
        /// their string values differ from them.
        /// </summary>
        public const string Room = "Room";
        public const string Building = "Building";
        public const string Zone = "Zone";

        /// <summary>
        /// Every field here is a compile-time constant, so assemblies that reference it keep the
        /// old literal until they are rebuilt after a value changes.
        /// </summary>
        public const string CentralLibrary = "CentralLibrary";
	}
}
