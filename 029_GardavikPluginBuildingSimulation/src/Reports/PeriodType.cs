namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents the different time periods.
    /// </summary>
    public enum PeriodType
    {
        /// <summary>
        /// Default
        /// </summary>
        None,

        /// <summary>
        /// Monthly
        /// </summary>
        Monthly,

        /// <summary>
        /// Total
        /// </summary>
        Total
    }

}
