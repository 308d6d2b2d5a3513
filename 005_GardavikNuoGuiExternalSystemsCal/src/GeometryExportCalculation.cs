#pragma warning disable SA1649
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Threading;

    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.ExternalSystems.CalculationEngines.PvShadingCalculation;
    using Gardavik.Elements.ExternalSystems.CalculationEngines.ShadingCalculation;
    using Gardavik.Elements.PluginHost.HostPluginModule;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation.Properties;
    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
    using Gardavik.Plugin.Framework;
    using Gardavik.Plugin.HostModules.HostBuildingModule;

    using log4net;

    /// <summary>
    /// Handles the geometry export calculation.
    /// </summary>
    public class GeometryExportCalculation : IDisposable
    {
        /// <summary>
        /// The logger property <see cref="ILog"/>.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(GeometryExportCalculation));

        /// <summary>
        /// Parameter of calling calculation.
        /// </summary>
        private readonly CalculationModuleType _callingCalculationType;

        /// <summary>
        /// Calculation module instance.
        /// </summary>
        private readonly ModuleBase _module;

        /// <summary>
        /// Directory for mapping files.
        /// </summary>
        private readonly string _mappingDirPath;

        /// <summary>
        /// Calculation process instance.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// CancelationToken to check if the calculation has been cancelled.
        /// </summary>
        private CancelationToken _cancelationToken;

        /// <summary>
        /// Module project.
        /// </summary>
        private ProjectBase _project;

        /// <summary>
        /// Unique numbers.
        /// </summary>
        private UniqueNumbers _uniqueNumbers;

        /// <summary>
        /// Results import instance.
        /// </summary>
        private ResultsImport _resultsImport;

        /// <summary>
        /// Start percentage value for view factors calculation progress.
        /// </summary>
        private int _viewFactorsCalculationProgressStartPercentage;

        /// <summary>
        /// Progress for calculation of view factors.
        /// </summary>
        private CalculationProgress _viewFactorsCalculationProgress;

        /// <summary>
        /// Start percentage value for shading calculation progress.
        /// </summary>
        private int _shadingCalculationProgressStartPercentage;

        /// <summary>
        /// Start percentage value for results import progress.
        /// </summary>
        private int _importResultsProgressStartPercentage;

        /// <summary>
        /// Process of calling calculation engine.
        /// </summary>
        private Process _runCalculationEngine;

        /// <summary>
        /// Engine directory string.
        /// </summary>
        private string _engineDirectory;

        /// <summary>
        /// Timer for update of calculation progress.
        /// </summary>
        private Timer _progressTimer;

        /// <summary>
        /// Number of steps of view factors calculation.
        /// </summary>
        private int _numStepsViewFactors;

        /// <summary>
        /// Number of steps already processed in the previous timer hits regarding view factors calculation.
        /// </summary>
        private int _previousStepNrViewFactors;

        /// <summary>
        /// Indicates whether this instance has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryExportCalculation"/> class.
        /// </summary>
        /// <param name="callingCalculationType">Attribute of the calling calculation type.</param>
        /// <param name="module">The calculation module instance.</param>
        /// <param name="mappingDirPath">Directory for mapping files.</param>
        /// <param name="calculationProgress">Progress indicator.</param>
        /// <param name="calculationProcess">Calculation Process instance.</param>
        public GeometryExportCalculation(
            CalculationModuleType callingCalculationType,
            ModuleBase module,
            string mappingDirPath,
            CalculationProgress calculationProgress,
            CalculationProcessBase calculationProcess)
        {
            this._callingCalculationType = callingCalculationType;
            this._mappingDirPath = mappingDirPath;
            this._module = module;
            this.CalculationProgress = calculationProgress;
            this._calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Calculates the geometry export.
        /// </summary>
        /// <param name="cancelationToken">The cancelation token <see cref="CancelationToken"/>.</param>
        public void Calculate(CancelationToken cancelationToken)
        {
            // The token, project and unique numbers are taken per call, so one instance can be
            // calculated again with a new token.
            this._cancelationToken = cancelationToken;
            this._project = this._module.Host.Project;
            this._uniqueNumbers = new UniqueNumbers(this._module.Host, this._calculationProcess);

            // The percentages must be set before the export starts, because every progress slice
            // below is derived from them.
            this.InitProgressStartPercentages();

            try
            {
                this.StartExport();
            }
            catch (DiagnosticException dex)
            {
                Logger.NotifyUser(dex);
                this._calculationProcess.ReportError();
            }
        }

        /// <summary>
        /// Checks the cancelation.
        /// </summary>
        /// <returns>True if calculation has been cancelled.</returns>
        public bool CheckCancelation()
        {
            // Every stage calls this first; once cancellation is pending it kills the engine and
            // reports the stop, so the caller only has to return.
            if (!this._cancelationToken.IsCancelationPending())
            {
                return false;
            }

            this.Kill();

            // Call <see cref="CalculationHasExited"/>
            this.CalculationHasExited(true, false);
            return true;
        }

        /// <summary>
        /// Kills the calculation engine process if the process is initialized and running.
        /// </summary>
        public void Kill()
        {
            if (this._runCalculationEngine != null && this._runCalculationEngine.IsRunning() && !this._runCalculationEngine.HasExited)
            {
                this._runCalculationEngine.Kill();
            }
        }

        /// <summary>
        /// Gets the progress of the calculation.
        /// </summary>
        /// <value>
        /// The progress.
        /// </value>
        public CalculationProgress CalculationProgress { get; }

        /// <summary>
        /// This function can be used to determine and initialize the percentage start values for the calculation progress.
        /// </summary>
        private void InitProgressStartPercentages()
        {
            this._viewFactorsCalculationProgressStartPercentage = 20;

            if (this._callingCalculationType == CalculationModuleType.UvgCalculation)
            {
                // The percentages split the progress bar into slices. For UVG, view factors run
                // from 20 to 40, shading from 40 to 80 and the import from 80 to 100. Other
                // calculations use 20 to 75 for view factors and 75 to 80 for shading.
                this._shadingCalculationProgressStartPercentage = 40;
            }
            else
            {
                this._shadingCalculationProgressStartPercentage = 75;
            }

            this._importResultsProgressStartPercentage = 80;
        }

        /// <summary>
        /// This function executes the export for input files.
        /// </summary>
        private void StartExport()
        {
            if (this.CheckCancelation())
            {
                return;
            }

            var buildingGroupDefinition = this._module.GetExternalDefinition<BuildingGroupDefinition>();
            // Only building groups that resolve as calculated for this module count; an empty
            // result aborts with a diagnostic that Calculate reports to the user.
            var buildings = this._module.Host.Groups.Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.CalculatedResolved(this._module)).ToArray();

            if (buildings.Length == 0)
            {
                // Geen gebouw-groep aanwezig!
                throw new DiagnosticException(ErrorKey.GroupGARDAVIKHybriDimensionMissing);
            }

            var totalVisibleRooms = this._module.Host.Rooms.Count(room => room.CalculatedResolved(this._module));

            if (totalVisibleRooms == 0)
            {
                // No visible items (rooms) for calculation.
                throw new DiagnosticException(ErrorKey.NoCalculateableRooms);
            }

            // When several building groups qualify, the first is used and the user is told which
            // one was chosen.
            var building = buildings.First();
            if (buildings.Length > 1)
            {
                // Selection of '{0}' because of multiple 'GARDAVIK Hybri-Dimension' groups.
                Logger.NotifyUserFormat(ErrorKey.MultipleBuildingsInProject, building.Name);
            }

            // The UI culture is captured on this thread and passed down explicitly, so the export
            // does not depend on the thread it later runs on.
            var cultureName = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

            this.ExportModel(cultureName);
            this.RunEngine();
        }

        /// <summary>
        /// Exports the modeling input.
        /// </summary>
        /// <param name="cultureName">Culture name (e.g. nl-NL).</param>
        private void ExportModel(string cultureName)
        {
            if (this.CheckCancelation())
            {
                return;
            }

            try
            {
                this._resultsImport = new ResultsImport(this._mappingDirPath);

                // The export gets a sub-progress sized to the first 20 percent of the bar,
                // reported as the fraction 0.2.
                var viewFactorsCalculationProgress = this.CalculationProgress.CreateCalculationProgress(this._viewFactorsCalculationProgressStartPercentage / 100.0d);
                var modelExport = new ModelExport(
                    this._resultsImport,
                    this._callingCalculationType,
                    this._project,
                    this._uniqueNumbers,
                    this.EngineDirectory,
                    this._mappingDirPath,
                    viewFactorsCalculationProgress,
                    this._cancelationToken,
                    this._module,
                    this._calculationProcess);
                modelExport.Export(cultureName);

                this.CalculationProgress.ReportProgress(this._viewFactorsCalculationProgressStartPercentage / 100.0d, Resources.GeometryExportCalculation_ProgressUpdate_Export);
            }
            catch (Exception ex)
            {
                // Every failure is logged here and rethrown; only DiagnosticException is caught by
                // Calculate, so other exceptions reach the caller.
                Logger.Fatal(string.Format(Resources.GeometryExportCalculation_CalculationEndedByMappingError, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Called when the calculation has exited.
        /// </summary>
        /// <param name="isKilled">Is true when the calling thread has called the <see cref="Kill"/> method, this will cancel the calculation processing. Can be false when the calculation has exited itself and a result is available.</param>
        /// <param name="hasSucceeded">Is true if the calculation has successfully created a result that can be processed. If false, the import will not start.</param>
        protected virtual void CalculationHasExited(bool isKilled, bool hasSucceeded)
        {
            string message;
            if (isKilled)
            {
                // Calculation interrupted by user ( KILL command )
                message = Resources.GeometryExportCalculation_CalculationStoppedByUser;
            }
            else if (hasSucceeded)
            {
                // <Calculation successfully completed>
                message = Resources.GeometryExportCalculation_CalculationSuccessfullyCompleted;
            }
            else
            {
                // <Calculation Completed with errors!>
                message = Resources.GeometryExportCalculation_CalculationCompletedWithErrors;

                Logger.Fatal(message);
                // A run that ended without usable results is turned into an exception, so a caller
                // cannot mistake it for success.
                throw new Exception(message);
            }

            Logger.Info(message);
        }

        /// <summary>
        /// This property contains the directory for the engine to be run.
        /// </summary>
        private string EngineDirectory => this._engineDirectory ?? (this._engineDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().GeometryExportCalculationEngineFolder));

        /// <summary>
        /// Test if the engine is present, if so run it.
        /// </summary>
        private void RunEngine()
        {
            if (this.CheckCancelation())
            {
                return;
            }

            // The view-factor slice is the gap between the shading and view-factor start
            // percentages: 40 - 20 = 20 percent for UVG, 75 - 20 = 55 percent otherwise.
            this._viewFactorsCalculationProgress = this.CalculationProgress.CreateCalculationProgress(
                ((this._shadingCalculationProgressStartPercentage - this._viewFactorsCalculationProgressStartPercentage) / 100.0d));

            try
            {
                var viewFactorsProcess = Path.Combine(this.EngineDirectory, "VA114gmW.exe");
                if (!File.Exists(viewFactorsProcess))
                {
                    throw new GeometryExportCalculationException(string.Format(Resources.GeometryExportCalculation_CannotFindCalculationEngine, viewFactorsProcess));
                }

                this._runCalculationEngine = new Process();
                this._runCalculationEngine.StartInfo.CreateNoWindow = true;

                this._runCalculationEngine.StartInfo.FileName = viewFactorsProcess;
                this._runCalculationEngine.StartInfo.UseShellExecute = false;
                // The engine runs in the mapping directory, where the exported input files were
                // written and where it writes its output and progress files.
                this._runCalculationEngine.StartInfo.WorkingDirectory = this._mappingDirPath;
                this._runCalculationEngine.EnableRaisingEvents = true;
                // The timer is started before the process so that progress is polled from the
                // moment the engine begins; WaitForExit then blocks this thread until the engine
                // ends.
                this.StartProgressTimer();
                this._runCalculationEngine.Start();
                this._runCalculationEngine.WaitForExit();
                this.PostProcess();
            }
            catch (DiagnosticException dex)
            {
                Logger.NotifyUser(dex);
                throw;
            }
            catch (GeometryExportCalculationException ex)
            {
                Logger.Fatal(string.Format(Resources.GeometryExportCalculation_CalculationEndedByMappingError, ex.Message));
                throw;
            }
        }

        /// <summary>
        /// This function is called when a certain amount of time had expired.
        /// </summary>
        /// <param name="state">Obligatory parameter, in this case not of relevance.</param>
        private void ProgressTimerHasTriggered(object state)
        {
            var stepNr = 0;

            // This runs on a thread-pool thread every 500 ms while the engine is running.
            var progressFilePath = this._resultsImport.GetNameOfProgressFile(true, true);

            if (File.Exists(progressFilePath))
            {
                try
                {
                    // The file is opened with FileShare.ReadWrite so it can be read while the
                    // engine still holds it open for writing; an IOException only logs a warning
                    // and the next tick tries again.
                    using (var sr = new StreamReader(new FileStream(progressFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    {
                        while (!sr.EndOfStream)
                        {
                            // The step count is reset for every line, so the values from the last
                            // progress line in the file win.
                            this._numStepsViewFactors = 0;
                            var currentLine = sr.ReadLine();
                            if (currentLine != null && currentLine.Contains("Voortgang zichtfactoren"))
                            {
                                // The text after '=' is expected to hold the total step count and
                                // then the current step; a line without '=' or with fewer than two
                                // values may still be being written and is skipped.
                                var equalsParts = currentLine.Split('=');
                                if (equalsParts.Length < 2)
                                {
                                    continue;
                                }

                                var lineParts = equalsParts[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                if (lineParts.Length < 2)
                                {
                                    continue;
                                }

                                int numStepsViewFactorsInProgressFile;
                                if ((this._numStepsViewFactors == 0) && int.TryParse(lineParts[0], out numStepsViewFactorsInProgressFile))
                                {
                                    this._numStepsViewFactors = numStepsViewFactorsInProgressFile;
                                }

                                int stepNrInProgressFile;
                                if (int.TryParse(lineParts[1], out stepNrInProgressFile))
                                {
                                    stepNr = stepNrInProgressFile;
                                }
                            }
                        }
                    }

                    if (this._numStepsViewFactors != 0)
                    {
                        // Only the growth since the previous tick is reported, as a fraction of
                        // the total. With 200 steps, moving from step 50 to step 70 reports 0.1 of
                        // this slice.
                        var deltaStepNr = (stepNr - this._previousStepNrViewFactors) / (double)this._numStepsViewFactors;
                        this._viewFactorsCalculationProgress.ReportProgress(deltaStepNr, string.Format(Resources.GeometryExportCalculation_ProgressUpdate_ViewFactorsStep, stepNr, this._numStepsViewFactors));

                        // Keep track of 'which' item got processed. Then there is a base to compare with in next timer hit.
                        this._previousStepNrViewFactors = stepNr;
                    }
                }
                catch (IOException iex)
                {
                    Logger.Warn(string.Format(Resources.GeometryExportCalculation_ProgressFileNotAccessible, iex.Message));
                }
            }
        }

        /// <summary>
        /// Starts the timer to periodically update the progress of the calculation.
        /// </summary>
        private void StartProgressTimer()
        {
            this._progressTimer = new Timer(this.ProgressTimerHasTriggered);
            this._progressTimer.Change(0, 500); // Start with no delay, next go in every 500ms.
        }

        /// <summary>
        /// Stops the timer for updating the calculation progress.
        /// </summary>
        private void StopProgressTimer()
        {
            this._progressTimer?.Dispose();
        }

        /// <summary>
        /// This calculation takes care of processing the results, which are equal to all input.
        /// Since the results automatically show, this calculation will be fast.
        /// </summary>
        private void PostProcess()
        {
            if (this.CheckCancelation())
            {
                return;
            }

            // The whole view-factor slice is reported as done, covering any steps the timer missed
            // before the engine exited.
            this.CalculationProgress.ReportProgress(
                (this._shadingCalculationProgressStartPercentage - this._viewFactorsCalculationProgressStartPercentage) / 100.0d,
                Resources.GeometryExportCalculation_Geometry);

            var shadingCalculationProgress = this.CalculationProgress.CreateCalculationProgress(
                (this._importResultsProgressStartPercentage - this._shadingCalculationProgressStartPercentage) / 100.0d);

            // The timer is stopped before results are read, so it no longer polls the progress
            // file during post-processing.
            this.StopProgressTimer();

            var projectData = this._project.GetAspectData<NativeProjectData>(this._calculationProcess);

            // Solar-panel shading is processed only for the energy performance calculation, and it
            // runs before the general shading step, which shares the same progress slice.
            if (this._callingCalculationType == CalculationModuleType.EnergyPerformanceCalculation)
            {
                // Process shading PV results.
                var pvShadingCalculation = new PvShadingCalculation(projectData, this._uniqueNumbers, this._module, shadingCalculationProgress, this._cancelationToken, this._calculationProcess);
                pvShadingCalculation.Calculate(this._mappingDirPath);
            }

            var shadingCalculation = new ShadingCalculation(this._callingCalculationType, projectData, this._uniqueNumbers, this._module, shadingCalculationProgress, this._cancelationToken, this._calculationProcess);
            var geometryChanged = shadingCalculation.Calculate(this._mappingDirPath);
            if (geometryChanged)
            {
                this.CalculationProgress.ReportProgress(
                    (this._importResultsProgressStartPercentage - this._shadingCalculationProgressStartPercentage) / 100.0d,
                    Resources.GeometryExportCalculation_Geometry);
            }

            // Cancellation is checked again after the import, so a run cancelled during the import
            // is reported as stopped rather than as completed.
            var success = this.ImportResults();

            if (this.CheckCancelation())
            {
                return;
            }

            // The process is disposed only on the normal path; after a cancellation it stays in
            // the field until Dispose is called.
            this.CalculationHasExited(false, success);
            this._runCalculationEngine.Dispose();
            this._runCalculationEngine = null;
        }

        /// <summary>
        /// Reads the output written by the engine.
        /// </summary>
        /// <returns>A boolean value indicating the read input has been successful or not.</returns>
        private bool ImportResults()
        {
            if (this.CheckCancelation())
            {
                return false;
            }

            // The import gets the remaining part of the bar: 100 - 80 = 20 percent.
            var resultsImportProgress = this.CalculationProgress.CreateCalculationProgress((100 - this._importResultsProgressStartPercentage) / 100.0d);
            this._resultsImport.CalculationProgress = resultsImportProgress;
            return this._resultsImport.Import();
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        /// <param name="disposing">If true, this object is disposing and unmanted resources should be released.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_progressTimer",
            Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_runCalculationEngine",
            Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    // The timer is disposed here as well as in StopProgressTimer; this covers runs
                    // that end early through cancellation or an exception.
                    this._progressTimer?.Dispose();
                    this._runCalculationEngine?.Dispose();
                }

                this._disposed = true;
            }
        }
    }

    /// <summary>
    /// Exception class for Geometry Export Calculation.
    /// </summary>
    [Serializable]
    public class GeometryExportCalculationException : CalculationEngineException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryExportCalculationException"/> class.
        /// </summary>
        /// <param name="message">The exception error message.</param>
        /// <param name="innerException">The inner exception.</param>
        public GeometryExportCalculationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryExportCalculationException"/> class.
        /// </summary>
        /// <param name="message">The exception error message.</param>
        public GeometryExportCalculationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeometryExportCalculationException"/> class from serialized data.
        /// This constructor is called during deserialization to restore the exception object transmitted over a stream.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected GeometryExportCalculationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
