namespace Gardavik.NuoGui.Views.Library.Results
{
    /// <summary>
    /// IResultsUserControl
    /// </summary>
    public interface IResultsUserControl
    {
        /// <summary>
        /// Gets or sets a value indicating whether save chart is allowed.
        /// </summary>
        /// <value>
        /// <c>true</c> if save chart is allowed; otherwise, <c>false</c>.
        /// </value>
        bool SaveChartIsAllowed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether save table is allowed.
        /// </summary>
        /// <value>
        /// <c>true</c> if save table is allowed; otherwise, <c>false</c>.
        /// </value>
        bool SaveTableIsAllowed { get; set; }

        ResultsInfo ResultsInfo { get; }
    }
}
