namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using Gardavik.Elements.Presenters;

    /// <summary>
    /// Defines the report output view as a Mdi window is shown. 
    /// </summary>
    public interface IWordReportOutputView : IView
    {
        /// <summary>
        /// Initializes the user control settings.
        /// </summary>
        void InitializeUserControlSettings();

        /// <summary>
        /// Shows a document.
        /// </summary>
        /// <param name="rtfText">The rtf data.</param>
        void ShowDocument(string rtfText);

        /// <summary>
        /// Sets the title mdi child. This will be seen in the mdi window bar
        /// </summary>
        /// <param name="text">The text.</param>
        void SetTitleMdiChild(string text);

        /// <summary>
        /// Gets or sets a value indicating whether [report version visible].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [report version visible]; otherwise, <c>false</c>.
        /// </value>
        bool ReportVersionVisible { get; set; }

        /// <summary>
        /// Gets a value indicating whether [report version complete].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [report version complete]; otherwise, <c>false</c>.
        /// </value>
        bool ReportVersionComplete { get; }

        /// <summary>
        /// Prints the document.
        /// </summary>
        /// <param name="documentName">Name of the document.</param>
        void PrintDocument(string documentName);

        /// <summary>
        /// Gets the document file path for saving.
        /// </summary>
        /// <param name="suggestedDocumentName">Name of the suggested document.</param>
        /// <param name="variantName">Name of the variant.</param>
        /// <returns>The document file path</returns>
        string GetDocumentFilePathForSaving(string suggestedDocumentName, string variantName);

        /// <summary>
        /// Saves the document.
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        void SaveDocument(string reportFilePath);

        /// <summary>
        /// Shows a warning.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="caption">The caption.</param>
        void ShowWarning(string text, string caption);
    }
}
