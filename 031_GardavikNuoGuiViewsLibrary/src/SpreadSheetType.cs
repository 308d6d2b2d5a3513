namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// The <see cref="SpreadSheetType"/> enum contains some of the useful values for the Spreadsheets for the user.
    /// </summary>
    public enum SpreadSheetType
    {
        /// <summary>
        /// Spreadsheet for input.
        /// </summary>
        Input,

        /// <summary>
        /// Spreadsheet for heat loss.
        /// </summary>
        HeatLoss,

        /// <summary>
        /// Spreadsheet for cooling need.
        /// </summary>
        CoolingNeed,

        /// <summary>
        /// Spreadsheet for building simulation.
        /// </summary>
        BuildingSimulation,

        /// <summary>
        /// Spreadsheet for temperature statistics.
        /// </summary>
		TemperatureStatisticsType,

		/// <summary>
		/// Spreadsheet for energy statistics.
		/// </summary>
		EnergyStatisticsType,

		/// <summary>
		/// Spreadsheet for epg.
		/// </summary>
		Epg
    }
}
