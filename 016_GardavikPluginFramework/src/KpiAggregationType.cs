namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// Defines the way a KPI combines multiple inputs.
    /// </summary>
    public enum KpiAggregationType
    {
        /// <summary>
        /// The inputs are added and the result is divided by the number of inputs.
        /// </summary>
        Average,

        /// <summary>
        /// The inputs are added.
        /// </summary>
        Sum,

        /// <summary>
        /// The smallest input is returned.
        /// </summary>
        Minimum,

        /// <summary>
        /// The largest input is returned.
        /// </summary>
        Maximum,

        /// <summary>
        /// The inputs are passed on to a method of the Kpi implementation.
        /// </summary>
        Custom
    }
}
