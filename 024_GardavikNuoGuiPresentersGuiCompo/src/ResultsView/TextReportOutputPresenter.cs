/*
 * Presents a calculation module's plain-text report in a view, refreshing it when the current
 * variant changes and letting the user print it or export it to PDF or text. InitView subscribes
 * to two aggregator events, and Dispose unsubscribes from them. While no module type is set, an
 * opening-report event fixes the type, loads the report and sets the window title; later variant
 * changes reload the same module's report. ShowReport fetches results inside an invisible
 * undo/redo scope, then either displays the text or, above the configured size limit, tells the
 * user and offers to save the raw text instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using Unity;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class TextReportOutputPresenter : Elements.Presenters.Presenter<ITextReportOutputView>
    {
        /// <summary>
        /// Guards Dispose so unsubscribing and flag changes happen only on the first call.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Set by InitView, which throws on a second call, so this method never subscribes the
        /// handlers twice.
        /// </summary>
        private bool _isViewInitialized;

        private readonly EventAggregator _eventAggregator;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersion _projectVersion;
        private readonly ReportResultContainerFacade _reportResultContainerFacade;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly ApplicationSettings _applicationSettings;

        public TextReportOutputPresenter(ITextReportOutputView view, EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer,
            ProjectVersion projectVersion, ReportResultContainerFacade reportResultContainerFacade, UndoRedoArea undoRedoArea,
            ApplicationSettings applicationSettings)
            : base(view)
        {
            _eventAggregator = eventAggregator;
            _moduleInfoContainer = moduleInfoContainer;
            _projectVersion = projectVersion;

            _reportResultContainerFacade = reportResultContainerFacade;
            _undoRedoArea = undoRedoArea;
            _applicationSettings = applicationSettings;
        }

        /// <summary>
        /// Stays None until an opening-report event sets it; both event handlers branch on this
        /// value.
        /// </summary>
        internal CalculationModuleType CalculationModuleType { get; set; }

        /// <summary>
        /// Holds the last fetched report, or null when the facade returned no results; SaveTxt
        /// writes this value.
        /// </summary>
        internal string TextReportOutput { get; set; }

        internal string ProjectName
        {
            get
            {
                // Yields an empty name when no project version was injected, so DocumentName still
                // builds.
                return _projectVersion != null ? _projectVersion.Name : string.Empty;
            }
        }

        internal string CalculationName
        {
            get
            {
                switch (CalculationModuleType)
                {
                    case CalculationModuleType.HeatLossNen1068:
                        return TextReportOutputPresenterResources.HeatLossDocumentName;
                    case CalculationModuleType.CoolingNeedNen1068:
                        return TextReportOutputPresenterResources.CoolingNeedDocumentName;
                    case CalculationModuleType.BuildingSimulation:
                        return TextReportOutputPresenterResources.BuildingSimulationDocumentName;
                    default:
                        // Reached for None or any unlisted type, so DocumentName and anything
                        // using it throw before a module type is set.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private string DocumentName
        {
            // For example, project "Hall" with HeatLossNen1068 gives "Hall " followed by the
            // heat-loss document name.
            get { return ProjectName + " " + CalculationName; }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if(_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }
            SubscribeToExternalEvents();
            _isViewInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                if(disposing)
                {
                    UnsubscribeFromExternalEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #region PdfExportFunction

        public void ExportToFile()
        {
            var reportExportPath = AskForDocumentFilePath();
            // An empty path means the dialog was cancelled, so nothing is written.
            if(!string.IsNullOrEmpty(reportExportPath))
            {
                // The comparison is exact and case-sensitive, so "Report.PDF" or any other
                // extension goes to SaveTxt.
                if(Path.GetExtension(reportExportPath) == ".pdf")
                {
                    SavePdf(reportExportPath);
                }
                else
                {
                    SaveTxt(reportExportPath);
                }
            }
        }

        public void PrintTextReportOutput()
        {
            View.PrintDocument(DocumentName);
        }

        #endregion

        #region EventSubscribers

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<OpeningReportOutputEvent>().Subscribe(OnOpeningReportOutput);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(OnCurrentVariantChanged);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<OpeningReportOutputEvent>().Unsubscribe(OnOpeningReportOutput);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(OnCurrentVariantChanged);
        }

        private void OnOpeningReportOutput(OpeningReportOutputEventArgs moduleResultsEventArgs)
        {
            // Only the first event seen while the type is None is handled; later opening events
            // leave this presenter's module unchanged.
            if(CalculationModuleType == CalculationModuleType.None)
            {
                CalculationModuleType = moduleResultsEventArgs.CalculationModuleType;
                ShowReport();

                View.SetTitleMdiChild(TextReportOutputPresenterResources.Report + " " + moduleResultsEventArgs.Title);
            }
        }

        private void OnCurrentVariantChanged(VariantChange variantChange)
        {
            // Variant changes before a report has been opened are ignored, since there is no
            // module to fetch.
            if(CalculationModuleType != CalculationModuleType.None)
            {
                ShowReport();
            }
        }

        #endregion

        private void ShowReport()
        {
            Guid moduleId;
            // The boolean result is not checked, so whatever moduleId the call writes is passed on
            // as is.
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType, out moduleId);
            // Results are fetched inside an invisible undo/redo scope that is committed before the
            // scope is disposed.
            using (_undoRedoArea.StartInvisible(Resources.UndoRedoCommand_GetProjectResults))
            {
                var results = GetReportResults(moduleId);
                TextReportOutput = results?.Report;

                _undoRedoArea.Commit();
            }

            // Oversized reports are not pushed to the view; the user is notified and offered a
            // file to save the raw text.
            if (ShowReportIsFeasible(TextReportOutput))
            {
                View.ShowTextReportOutput(TextReportOutput);
            }
            else
            {
                Logger.NotifyUserFormat(ErrorKey.TextReportOutput_ReportIsTooLargeForDisplay, DocumentName);
                ExportRawToDocument(TextReportOutput);
            }
        }

        private bool ShowReportIsFeasible(string reportText)
        {
            // With MaximumReportSizeForDisplay = 5 the limit is 5 * 1024 * 1024 = 5,242,880; a
            // null report counts as length 0 and passes. Length counts characters, not encoded
            // bytes.
            return (reportText?.Length ?? 0) < FromMegaByteToByte(_applicationSettings.MaximumReportSizeForDisplay);
        }

        private static int FromMegaByteToByte(int value)
        {
            // Computed in int, so values of 2048 or more exceed the int range.
            return value * 1024 * 1024;
        }

        private void ExportRawToDocument(string document)
        {
            string documentFilePath;
            // The view proposes a path from the document and current variant names; a false result
            // skips saving.
            if(View.TryGetDocumentFilePathForSaving(DocumentName, CurrentVariant.Name, out documentFilePath))
            {
                SaveDocument(document, documentFilePath);
            }
        }

        private static Variant CurrentVariant
        {
            // Resolves the variant through the service locator's project manager rather than the
            // injected project version.
            get { return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant; }
        }

        private void SaveDocument(string document, string documentFilePath)
        {
            try
            {
                // Only IOException is caught and reported to the user; any other exception
                // propagates to the caller.
                View.SaveDocument(document, documentFilePath);
            }
            catch(IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.TextReportOutput_CouldNotSaveDocument, documentFilePath);
            }
        }

        private ReportResultsBase GetReportResults(Guid moduleId)
        {
            return _reportResultContainerFacade.GetReportResultData(moduleId);
        }

        private string AskForDocumentFilePath()
        {
            // Builds the default file name, e.g. DocumentName "Hall Heat" and variant "V1" give
            // "Hall Heat - V1.pdf".
            var variantName = " - " + _projectVersion.CurrentVariant.Name;
            var savePdf = new SaveFileDialog
            {
                Filter = TextReportOutputPresenterResources.FileNameFilter,
                Title = TextReportOutputPresenterResources.ReportSaveAs,
                RestoreDirectory = true,
                OverwritePrompt = true,
                FileName = DocumentName + variantName + ".pdf"
            };
            // Cancelling the dialog returns an empty string, which ExportToFile treats as no
            // export.
            return savePdf.ShowDialog() == DialogResult.OK ? savePdf.FileName : string.Empty;
        }

        private void SavePdf(string pdfReportFilePath)
        {
            try
            {
                // The view writes the PDF itself; the presenter only maps IOException to a user
                // notification.
                View.SaveDocumentAsPdf(pdfReportFilePath);
            }
            catch(IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.TextReportOutput_CouldNotSaveDocument, pdfReportFilePath);
            }
        }

        private void SaveTxt(string txtReportFilePath)
        {
            try
            {
                // Writes the stored report text, not the view's content, so it reflects the last
                // ShowReport call.
                File.WriteAllText(txtReportFilePath, TextReportOutput);
            }
            catch(IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.TextReportOutput_CouldNotSaveDocument, txtReportFilePath);
            }
        }

        /// <summary>
        /// Shared by all instances for user notifications about size limits and failed saves.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(TextReportOutputPresenter));
    }
}
