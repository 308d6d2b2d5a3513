namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using Gardavik.Elements.Presenters;

    /// <summary>
    /// Defines the report output view as a Mdi window is shown. 
    /// </summary>
    public interface ITextReportOutputView : IView
    {
        /// <summary>
        /// Shows the text report output.
        /// </summary>
        /// <param name="textReportOutput">The text report output.</param>
        void ShowTextReportOutput(string textReportOutput);

        /// <summary>
        /// Sets the title mdi child. This will be seen in the mdi window bar
        /// </summary>
        /// <param name="text">The text.</param>
        void SetTitleMdiChild(string text);

        /// <summary>
        /// Prints the document.
        /// </summary>
        /// <param name="documentName">Name of the document.</param>
        void PrintDocument(string documentName);

        /// <summary>
        /// Saves the document as PDF.
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        void SaveDocumentAsPdf(string reportFilePath);

        /// <summary>
        /// Tries the get document file path for saving.
        /// </summary>
        /// <param name="suggestedDocumentName">Name of the suggested document.</param>
        /// <param name="variantName">Name of the variant.</param>
        /// <param name="documentFilePath">The document file path.</param>
        /// <returns>True if can be saved in that file path</returns>
        bool TryGetDocumentFilePathForSaving(string suggestedDocumentName, string variantName, out string documentFilePath);

        /// <summary>
        /// Saves the document.
        /// </summary>
        /// <param name="documentText">The document text.</param>
        /// <param name="documentFilePath">The document file path.</param>
        void SaveDocument(string documentText, string documentFilePath);
    }
}
