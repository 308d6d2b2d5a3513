namespace Gardavik.NuoGui.Views.Library.MdiChild
{
    /// <summary>
    /// Use this for specifying which kind of result page the object must show.
    /// </summary>
    public enum ResultType
    {
        /// <summary>
        /// No result available.
        /// </summary>
        None,

        /// <summary>
        /// Show the ResultDashboards of the object.
        /// </summary>
        Dashboard,

        /// <summary>
        /// Show the Visualisation3D of the object.
        /// </summary>
        Visualisation3D,

        /// <summary>
        /// Show the <see cref="ResultTypeCharts"/> for the result.
        /// </summary>
        Charts,

        /// <summary>
        /// Show the <see cref="ResultTypeSpreadSheets"/> for the result.
        /// </summary>
        SpreadSheets,

        /// <summary>
        /// Show the Reports of the object.
        /// </summary>
        Reports
    }
}
