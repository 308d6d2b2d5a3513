namespace Gardavik.NuoGui.Views.Library.Results
{
    /// <summary>
    /// This class has a enum results type value for the ultrawingrid.
    /// </summary>
    public class ResultsInfo
    {
        /// <summary>
        /// Gets an enum field of chart type.
        /// </summary>
        public ChartType ChartType { get; }

        /// <summary>
        /// Gets an enum field of Geometry results type.
        /// </summary>
        public GeometryResultsType GeometryResultsType { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsInfo"/> class.
        /// </summary>
        /// <param name="chartType"> The graphs name of the ultragrid. </param>       
        public ResultsInfo(ChartType chartType)
        {
            // Only one of the two enum values is set per instance; the other keeps its default.
            ChartType = chartType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResultsInfo"/> class.
        /// </summary>
        /// <param name="geometryResultsType"> The geometry view of the ultragrid. </param>
        public ResultsInfo(GeometryResultsType geometryResultsType)
        {
            // ChartType stays at its default value when this constructor is used.
            GeometryResultsType = geometryResultsType;
        }
    }
}
