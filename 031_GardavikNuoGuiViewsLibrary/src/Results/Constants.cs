namespace Gardavik.NuoGui.Views.Library.Results
{
    /// <summary>
    /// Defines results view mode
    /// </summary>
    public enum ResultsViewType
    {
        /// <summary>
        /// Results
        /// </summary>
        Results,

        /// <summary>
        /// Dashboard
        /// </summary>
        Dashboard 
    }

    /// <summary>
    /// Charttype
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// Construction type
        /// </summary>
        InputConstructionType,

        /// <summary>
        /// Usage surface
        /// </summary>
        InputUsageSurface,

        /// <summary>
        /// Opaque, transparent
        /// </summary>
        InputOpaqueTransparent,

        ElectricEnergy,

        HeatDistribution,

        NuoHeatingCurve,
    }
}
