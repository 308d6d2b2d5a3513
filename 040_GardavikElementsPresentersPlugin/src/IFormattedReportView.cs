/*
 * Declares the view contract for a formatted report shown from docx bytes: paging, zoom, text
 * search, printing, saving and export, plus access to settings, generator and navigation sub-views
 * and a heading enumerator.
 */
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IFormattedReportView : IView
    {
        /// <summary>
        /// The document arrives as raw docx bytes, not as a file path.
        /// </summary>
        void ShowDocument(byte[] documentAsDocx);
        void EnableDocumentExport(bool enable);
        void ShowNavigationPanel(bool show);
        bool PageViewMode { get; set; }
        void EnableScrollToPreviousPage(bool enable);
        void EnableScrollToNextPage(bool enable);
        void ShowGotoPage(bool show);
        void EnableGotoPage(bool enable);
        void ShowNumberOfPages(int numberOfPages);
        int DocumentZoomFactor { get; set; }
        int CurrentPageNumber { get; set; }
        void ScrollToPage(int pageNumber);
        /// <summary>
        /// Read-only, unlike CurrentPageNumber, which can also be set.
        /// </summary>
        int NumberOfPages { get; }
        bool FindText(string text, bool fromStart);
        void ShowFindTextNotFound(string text);
        void PrintDocument(string documentName);
        void SaveDocument(string documentFilePath);
        /// <summary>
        /// Overload that takes the document bytes to save explicitly.
        /// </summary>
        void SaveDocument(byte[] documentText, string documentFilePath);
        /// <summary>
        /// Try pattern: the bool reports whether documentFilePath was obtained.
        /// </summary>
        bool TryGetDocumentFilePathForSaving(string title, bool docxOnly, string suggestedDocumentName, string variantName, out string documentFilePath);
        IReportSettingsView CreateReportSettingsView();
        IReportGeneratorView ReportGeneratorView { get; }
        IFormattedReportNavigationView NavigationView { get; }
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Calling the method in succession might create different results")]
        IHeadingEnumerator GetHeadingEnumerator();
        void ScrollToLine(int lineNumber);
    }
}
