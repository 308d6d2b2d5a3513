namespace Gardavik.Plugin.BuildingSimulation.Reports
{
    /// <summary>
    /// Represents the different kind of graphical representations.
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// Null representation (invalid data)
        /// </summary>
        None,

        /// <summary>
        /// Bar chart
        /// </summary>
        Bar,

        /// <summary>
        /// Pie chart
        /// </summary>
        Pie
    }
}
