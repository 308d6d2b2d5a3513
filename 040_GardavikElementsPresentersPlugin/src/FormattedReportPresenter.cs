/*
 * Displays a formatted report that a report generator presenter renders to document bytes. If the
 * report is under a configured megabyte limit it is shown in the view; otherwise the user is
 * notified and asked for a file to save the raw bytes to. InitView must run first: it takes the
 * generator presenter from the view, creates and initializes a navigation child presenter, and
 * subscribes to variant changes. Only after that do ReportDefinition changes and variant changes
 * re-render. The other public methods turn view actions into zoom, paging, search, print and
 * export calls on the view, with _searchFromStart carrying search position between calls.
 */
#region Using Directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JetBrains.Annotations;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Plugin.Framework;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;

#endregion

namespace Gardavik.Elements.Presenters.Plugin
{
    public class FormattedReportPresenter : Presenter<IFormattedReportView>
    {
        public FormattedReportPresenter(
            [NotNull] IFormattedReportView view,
            [NotNull] CurrentVariantChangedEvent currentVariantChangedEvent,
            [NotNull] ReportDefinitionFilter reportDefinitionFilter,
            [NotNull] UserSettings userSettings,
            [NotNull] ApplicationSettings applicationSettings)
            : base(view)
        {
            _currentVariantChangedEvent = currentVariantChangedEvent;
            _reportDefinitionFilter = reportDefinitionFilter;
            _userSettings = userSettings;
            _applicationSettings = applicationSettings;
        }

        #region IDisposable

        /// <summary>
        /// The _disposed guard makes unsubscribing and clearing IsViewInitialized happen only once.
        /// Clearing the flag turns later ReportDefinition assignments and
        /// ApplyReportDefinitionOnView calls into no-ops. base.Dispose is still called on every
        /// call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                { 
                    UnsubscribeFromExternalEvents();
                    IsViewInitialized = false;
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion IDisposable

        /// <summary>
        /// Zoom values are percentages. ZoomIn and ZoomOut only compare against these bounds before
        /// stepping, while the fit methods assign their computed factor directly without clamping.
        /// </summary>
        private const int ZoomMax = 500;
        private const int ZoomMin = 10;
        private const int ZoomStep = 10;
        /// <summary>
        /// Page sizes arrive in points, so dividing by 72 gives inches, which the DPI turns into
        /// pixels; FractionToPercent turns the width ratio into a zoom percentage.
        /// </summary>
        private const int PointPerInch = 72;
        private const int FractionToPercent = 100;

        // Common

        private readonly CurrentVariantChangedEvent _currentVariantChangedEvent;

        private readonly ReportDefinitionFilter _reportDefinitionFilter;
        private readonly UserSettings _userSettings;
        private readonly ApplicationSettings _applicationSettings;

        private bool _disposed;

        private FormattedReportDefinitionBase _reportDefinition;
        private ReportGeneratorPresenter _reportGeneratorPresenter;
        private FormattedReportNavigationPresenter _formattedReportNavigationPresenter;

        /// <summary>
        /// When true, the next View.FindText starts at the document beginning. Typed key input and
        /// a failed search set it; a hit clears it so repeated FindText calls continue past the
        /// last match. It starts false, so a FindText call before any key input does not restart.
        /// </summary>
        private bool _searchFromStart;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(FormattedReportPresenter));

        #region Private Properties

        /// <summary>
        /// Set only as the last step of InitView and cleared in Dispose; rendering is skipped while
        /// it is false.
        /// </summary>
        private bool IsViewInitialized { get; set; }

        /// <summary>
        /// Resolved from the global container on every access; it is used only to supply the
        /// variant name when asking for a save path.
        /// </summary>
        [NotNull]
        private static Variant CurrentVariant => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

        #endregion Private Properties

        #region Presenter Implementation

        /// <summary>
        /// ReportGeneratorPresenter must be captured before anything renders, and the flag is set
        /// last. A ReportDefinition assigned before InitView is stored but not rendered here; it
        /// appears on the next definition change or variant change.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            ReceiveReportGeneratorPresenterFromView();
            CreateNavigationPresenter();
            SubscribeToExternalEvents();

            IsViewInitialized = true;
        }

        private void ReceiveReportGeneratorPresenterFromView()
        {
            var reportGeneratorView = View.ReportGeneratorView;
            _reportGeneratorPresenter = reportGeneratorView.Presenter;
        }

        private void CreateNavigationPresenter()
        {
            var navigationView = View.NavigationView;
            // The child is created with this presenter passed along, so the navigation presenter
            // can call back into ScrollToHeading and similar members.
            _formattedReportNavigationPresenter = CreateChild<FormattedReportNavigationPresenter>(navigationView, this);
            _formattedReportNavigationPresenter.InitView();
        }

        private void SubscribeToExternalEvents()
        {
            _currentVariantChangedEvent.Subscribe(HandleCurrentVariantChangedEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _currentVariantChangedEvent.Unsubscribe(HandleCurrentVariantChangedEvent);
        }

        /// <summary>
        /// The event argument is ignored; any variant change re-renders the current definition from
        /// scratch.
        /// </summary>
        private void HandleCurrentVariantChangedEvent(VariantChange obj)
        {
            ApplyReportDefinitionOnView();
        }

        #endregion Presenter Implementation


        #region Data Management

        [CanBeNull]
        public FormattedReportDefinitionBase ReportDefinition
        {
            get => _reportDefinition;
            set
            {
                // Assigning the same definition again does nothing; call
                // ApplyReportDefinitionOnView directly to force a re-render. Assigning null after
                // initialization reaches GetReportAsDocx, which throws ArgumentException for
                // anything that is not a FormattedReportWithTextResultsDefinition.
                if (_reportDefinition != value)
                {
                    _reportDefinition = value;
                    if (IsViewInitialized)
                    {
                        ApplyReportDefinitionOnView();
                    }
                }
            }
        }

        internal virtual void ApplyReportDefinitionOnView()
        {
            if (!IsViewInitialized)
            {
                return;
            }

            var reportTextResults = GetReportAsDocx();
            var reportText = reportTextResults.Text;

            // Shown reports get headings for navigation and a layout driven by IsFullReport.
            // Oversized reports are never shown: the user is notified with the document name and
            // then offered a raw save.
            if (ShowReportIsFeasible(reportText))
            {
                View.ShowDocument(reportText);

                _formattedReportNavigationPresenter.FillNavigation(View.GetHeadingEnumerator());

                // One flag drives export, the navigation panel and page view together, and the
                // document always opens at page 1.
                var isFullReport = reportTextResults.IsFullReport;
                InitDocumentLayout(isFullReport, isFullReport, isFullReport, 1);
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.PHM_735, DocumentName);
                ExportRawToDocument(reportText);
            }
        }

        private bool ShowReportIsFeasible(byte[] reportText)
        {
            // The comparison is strict. With MaximumReportSizeForDisplay = 5 the limit is 5 *
            // 1,048,576 = 5,242,880 bytes, so a report of exactly that size goes to the raw save
            // path.
            return reportText.Length < FromMegaByteToByte(_applicationSettings.MaximumReportSizeForDisplay);
        }

        private static int FromMegaByteToByte(int value)
        {
            int cubed = 1024 * 1024;
            return value * cubed;
        }

        [NotNull]
        internal virtual HostPluginModule.ReportTextResults GetReportAsDocx()
        {
            // Only FormattedReportWithTextResultsDefinition carries text results; any other
            // definition type, or null, is rejected before the generator is called.
            if (!(ReportDefinition is HostPluginModule.FormattedReportWithTextResultsDefinition reportDefinition))
            {
                throw new ArgumentException("The report definition must be of type FormattedReportWithTextResultsDefinition.");
            }

            return _reportGeneratorPresenter.GetReportAsDocx(reportDefinition);
        }

        /// <summary>
        /// PageViewMode must be set before its enable states are computed, because SetPageViewMode
        /// reads View.PageViewMode and View.CurrentPageNumber. Go-to-page is enabled only when the
        /// document has more than one page.
        /// </summary>
        private void InitDocumentLayout(bool enableExport, bool showNavigation, bool pageView, int currentPageNumber)
        {
            View.ScrollToPage(currentPageNumber);
            View.EnableDocumentExport(enableExport);

            ShowNavigationPanel(showNavigation);
            SetPageViewMode(pageView);

            View.ShowNumberOfPages(View.NumberOfPages);
            View.EnableGotoPage(View.NumberOfPages > 1);
        }

        #endregion Data Management

        #region Document Management

        public virtual void PrintDocument()
        {
            View.PrintDocument(DocumentName);
        }

        public virtual void ExportToDocument()
        {
            string filePath;
            // Nothing is saved when the view returns false, for example when no path is obtained;
            // the view itself writes the shown document.
            if (View.TryGetDocumentFilePathForSaving(null, false, DocumentName, CurrentVariant.Name, out filePath))
            {
                SaveDocument(filePath);
            }
        }

        private void ExportRawToDocument(byte[] document)
        {
            string filePath;
            if (View.TryGetDocumentFilePathForSaving(Resources.FormattedReportPresenter_SaveRawDocxReport, true, DocumentName, CurrentVariant.Name, out filePath))
            {
                SaveDocument(document, filePath);
            }
        }

        /// <summary>
        /// For example, a project file "Plant.prj" whose module TypeName is "Pump" gives "Plant
        /// Pump". GetModule calls Single, so it throws if the definition maps to zero or several
        /// containers.
        /// </summary>
        [NotNull]
        private string DocumentName => Path.GetFileNameWithoutExtension(ProjectFileName) + " " + GetModule(ReportDefinition).TypeName;

        [NotNull]
        private string ProjectFileName => Path.GetFileName(_userSettings.CurrentProject);

        [NotNull]
        private ModuleBase GetModule([NotNull] FormattedReportDefinitionBase reportDefinition)
        {
            return _reportDefinitionFilter.GetContainers(reportDefinition).Single();
        }

        /// <summary>
        /// Only IOException is caught and reported to the user with the path; any other exception
        /// propagates to the caller.
        /// </summary>
        private void SaveDocument(string documentFilePath)
        {
            try
            {
                View.SaveDocument(documentFilePath);
            }
            catch (IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.PHM_641, documentFilePath);
            }
        }

        private void SaveDocument(byte[] document, string documentFilePath)
        {
            try
            {
                View.SaveDocument(document, documentFilePath);
            }
            catch (IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.PHM_641, documentFilePath);
            }
        }

        #endregion Document Management

        #region Navigation

        public virtual void ScrollToHeading([Gardavik.NuoGui.Presenters.Library.Annotations.NotNull] Heading heading)
        {
            if (heading == null)
            {
                throw new ArgumentNullException(nameof(heading));
            }

            // Navigation is by line number in the shown document, not by page.
            View.ScrollToLine(heading.LineNumber);
        }

        public virtual void ShowNavigationPanel(bool show)
        {
            View.ShowNavigationPanel(show);
        }

        /// <summary>
        /// Turning page view off disables both page arrows and hides go-to-page, because both
        /// enable helpers require PageViewMode.
        /// </summary>
        public virtual void SetPageViewMode(bool pageView)
        {
            View.PageViewMode = pageView;

            View.EnableScrollToPreviousPage(GetEnableScrollToPreviousPage(View.CurrentPageNumber));
            View.EnableScrollToNextPage(GetEnableScrollToNextPage(View.CurrentPageNumber));
            View.ShowGotoPage(pageView);
        }

        public virtual void ZoomOut()
        {
            // The bound is checked before stepping, so from 15 the factor becomes 5, and from 495
            // ZoomIn gives 505.
            if (View.DocumentZoomFactor > ZoomMin)
            {
                View.DocumentZoomFactor -= ZoomStep;
            }
        }

        public virtual void ZoomIn()
        {
            if (View.DocumentZoomFactor < ZoomMax)
            {
                View.DocumentZoomFactor += ZoomStep;
            }
        }

        public virtual void FitToWidth(float dpiX, int availableWidth, double pageWidth)
        {
            // The gap is 80 pixels, subtracted implicitly by adding it to the page width before
            // taking the ratio.
            const int gapSizeInPixel = 20 * 2 + 20 * 2;
            View.DocumentZoomFactor = CalculateZoomFactor(dpiX, availableWidth, pageWidth, gapSizeInPixel);
        }

        public virtual void FitToWidthAndHeight(float dpiX, int availableWidth, double pageWidth, float dpiY, int availableHeight, double pageHeight)
        {
            const int gapSizeInPixel = 65;
            int zoomFactorWidth = CalculateZoomFactor(dpiX, availableWidth, pageWidth, gapSizeInPixel);
            int zoomFactorHeight = CalculateZoomFactor(dpiY, availableHeight, pageHeight, gapSizeInPixel);

            // The smaller of the two factors is used so the whole page fits both horizontally and
            // vertically.
            View.DocumentZoomFactor = zoomFactorWidth < zoomFactorHeight ? zoomFactorWidth : zoomFactorHeight;
        }

        private static int CalculateZoomFactor(float dpi, int availableWidthInPixel, double pageWidthInPoint, int gapSizeInPixel)
        {
            // For example, a 595 pt page at 96 DPI is 595 / 72 * 96 ≈ 793.3 px; adding an 80 px
            // gap gives 873.3. With 1000 px available, 1000 / 873.3 * 100 = 114.5, which truncates
            // to 114.
            double pageWidthInPixelWithGap = pageWidthInPoint / PointPerInch * dpi + gapSizeInPixel;
            return (int) (availableWidthInPixel / pageWidthInPixelWithGap * FractionToPercent);
        }

        public virtual void ScrollToPreviousPage()
        {
            if (GetEnableScrollToPreviousPage(View.CurrentPageNumber))
            {
                View.ScrollToPage(View.CurrentPageNumber - 1);
            }
        }

        public virtual void ScrollToNextPage()
        {
            if (GetEnableScrollToNextPage(View.CurrentPageNumber))
            {
                View.ScrollToPage(View.CurrentPageNumber + 1);
            }
        }

        public virtual void ScrollToPage(string pageNumberAsText)
        {
            // The page number is read before parsing so it can be written back on bad input. Input
            // such as "abc", "0", a number above NumberOfPages, or any input outside page view
            // restores the displayed page instead of scrolling.
            int lastPageNumber = View.CurrentPageNumber;

            int pageNumber;
            if (View.PageViewMode && int.TryParse(pageNumberAsText, out pageNumber) && pageNumber > 0 &&
                pageNumber <= View.NumberOfPages)
            {
                View.ScrollToPage(pageNumber);
            }
            else
            {
                View.CurrentPageNumber = lastPageNumber;
            }
        }

        public virtual void AfterDocumentScroll(int pageNumberAfterScroll)
        {
            // The view reports the page it landed on, and the arrow states are recomputed from
            // that page rather than from View.CurrentPageNumber.
            View.CurrentPageNumber = pageNumberAfterScroll;

            View.EnableScrollToPreviousPage(GetEnableScrollToPreviousPage(pageNumberAfterScroll));
            View.EnableScrollToNextPage(GetEnableScrollToNextPage(pageNumberAfterScroll));
        }

        private bool GetEnableScrollToPreviousPage(int currentPageNumber)
        {
            // On page 1 "previous" is disabled and on the last page "next" is disabled, so a
            // one-page document enables neither.
            return View.PageViewMode && currentPageNumber > 1;
        }

        private bool GetEnableScrollToNextPage(int currentPageNumber)
        {
            return View.PageViewMode && currentPageNumber < View.NumberOfPages;
        }

        public virtual void CallFindTextDependingOnKeyInput(int keyValue, string text)
        {
            // Each accepted key restarts the search from the document start with the full current
            // text, so editing the search box re-finds the first match.
            if (ValidKeyForFind(keyValue))
            {
                _searchFromStart = true;
                FindText(text);
            }
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "The expression is easy to understand and to maintain.")]
        private static bool ValidKeyForFind(int keyValue)
        {
            // Letters, digits, space, the listed OEM punctuation keys, Back, Delete, numpad digits
            // and the numpad operators return true. Any other key, such as Enter, arrows or
            // modifier keys, falls through to false and triggers no search.
            if (keyValue < Convert.ToInt32(Keys.A) || keyValue > Convert.ToInt32(Keys.Z))
            {
                if (keyValue != Convert.ToInt32(Keys.Space) &&
                    keyValue != Convert.ToInt32(Keys.Oemtilde))
                {
                    if (keyValue < Convert.ToInt32(Keys.D0) || keyValue > Convert.ToInt32(Keys.D9))
                    {
                        if (keyValue != Convert.ToInt32(Keys.OemMinus) &&
                            keyValue != Convert.ToInt32(Keys.Oemplus) &&
                            keyValue != Convert.ToInt32(Keys.OemOpenBrackets) &&
                            keyValue != Convert.ToInt32(Keys.OemCloseBrackets) &&
                            keyValue != Convert.ToInt32(Keys.OemBackslash) &&
                            keyValue != Convert.ToInt32(Keys.Oem5) &&
                            keyValue != Convert.ToInt32(Keys.Oem1) &&
                            keyValue != Convert.ToInt32(Keys.Oem7) &&
                            keyValue != Convert.ToInt32(Keys.Oemcomma) &&
                            keyValue != Convert.ToInt32(Keys.OemPeriod) &&
                            keyValue != Convert.ToInt32(Keys.OemQuestion) &&
                            keyValue != Convert.ToInt32(Keys.Back) &&
                            keyValue != Convert.ToInt32(Keys.Delete))
                        {
                            if (keyValue < Convert.ToInt32(Keys.NumPad0) ||
                                keyValue > Convert.ToInt32(Keys.NumPad9))
                            {
                                if (keyValue != Convert.ToInt32(Keys.Divide) &&
                                    keyValue != Convert.ToInt32(Keys.Subtract) &&
                                    keyValue != Convert.ToInt32(Keys.Add) &&
                                    keyValue != Convert.ToInt32(Keys.Multiply) &&
                                    keyValue != Convert.ToInt32(Keys.Decimal))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        public virtual void FindText(string text)
        {
            // Null, empty or whitespace text does nothing and leaves the search position
            // unchanged.
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (View.FindText(text, _searchFromStart))
                {
                    _searchFromStart = false;
                }
                else
                {
                    // After a miss the user is told, and the next search restarts from the
                    // document start.
                    View.ShowFindTextNotFound(text);
                    _searchFromStart = true;
                }
            }
        }

        #endregion Navigation
    }
}
