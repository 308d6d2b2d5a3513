/*
 * Runs the EPG calculation for a project's calculated building as a chain of asynchronous stages:
 * an optional shading run on a background worker, a model export on a second worker, the external
 * EPG.exe process, and an import of its results or errors. Each stage's completion handler starts
 * the next one. Every way a run can end, whether success, failure, cancellation or kill, goes
 * through OnCalculationHasExited, which ends the non-responsive mode begun in Calculate and raises
 * CalculationHasExited. The stages share state through instance members: the temporary mapping
 * directory holds the export file and engine outputs, Results holds the project's EPG results
 * object, and _calledKill carries a Kill request from one stage to the next.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net;

using ErrorType = Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel.ErrorType;
namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// One instance serves one project version and keeps its mapping directory, progress tree,
    /// export worker and engine process across runs.
    /// </summary>
    public class EpgCalculation : ICalculationEngine
    {
        /// <summary>
        /// DeleteMappingDirs removes every temp folder whose name starts with this prefix, not only
        /// this instance's folder.
        /// </summary>
        private const string BaseMappingDirName = "vepc";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EpgCalculation));

        public ProcessProgress Progress { get; private set; }
        public ModuleResults Results { get; set; }

        /// <summary>
        /// Resets Progress, adds an optional shading node, then adds an EPG node whose export,
        /// calculation and import children are weighted 0.3, 0.6 and 0.1, which sum to 1. The EPG
        /// node takes the remaining weight 1 - relativeShadingProcessLength. Both callers pass null
        /// and 0, so EPG gets the full weight of 1.
        /// </summary>
        private void InitProgressUpdates(ProcessProgress shadingProgress, double relativeShadingProcessLength)
        {
            Progress.Reset(true);
            if (shadingProgress != null)
                Progress.Append(shadingProgress, relativeShadingProcessLength);

            _epgProgress = new ProcessProgress("EPG");
            _exportProgress = new ProcessProgress("Export");
            _epgProgress.Append(_exportProgress, 0.3);
            _calculationProgress = new ProcessProgress(EpgCalculationResources.CalculationProgressDescription);
            _epgProgress.Append(_calculationProgress, 0.6);
            _importProgress = new ProcessProgress("Import");
            _epgProgress.Append(_importProgress, 0.1);
            
            Progress.Append(_epgProgress, 1 - relativeShadingProcessLength);
        }

        /// <summary>
        /// The worker is created on first use and reused for later runs; the handlers are attached
        /// only at creation, so repeated runs do not stack subscriptions.
        /// </summary>
        private BackgroundWorker ExportBackgroundWorker
        {
            get
            {
                if (_exportBackgroundWorker == null)
                {
                    _exportDoWorkEventArgs = null;
                    _exportBackgroundWorker = new BackgroundWorker();
                    _exportBackgroundWorker.WorkerSupportsCancellation = true;
                    _exportBackgroundWorker.DoWork += ExportWorkerOnDoWork;
                    _exportBackgroundWorker.RunWorkerCompleted += ExportWorkerOnRunWorkerCompleted;
                }
                return _exportBackgroundWorker;
            }
        }

        /// <summary>
        /// Runs on the worker thread; any exception thrown here reaches
        /// ExportWorkerOnRunWorkerCompleted as e.Error, which logs it and ends the run as failed.
        /// </summary>
        private void ExportWorkerOnDoWork(object sender, DoWorkEventArgs e)
        {
            // Resource lookups follow the current UI culture, so this makes messages created on
            // the worker thread appear in the GUI language.
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(UserSettings.GuiCulture);
            if (CalculatedBuilding == null) // This should not happen
                throw new EpgCalculationException(EpgCalculationResources.CalculatedBuildingUndefined, this);
            // Rooms are counted with IsCalculated(true); a building with none has nothing to
            // export, so the run stops with an error.
            int nbCalculatedRooms = CalculatedBuilding.Rooms.Count(room => room.IsCalculated(true));
            if (nbCalculatedRooms == 0)
                throw new EpgCalculationException(EpgCalculationResources.CalculatedRoomsUndefined, this);
            // Old results are removed before the cancellation check, so a cancelled run still
            // leaves the building's previous results cleared.
            ResetResults();
            if (ExportIsCancelling(sender, e)) 
                return;
            // The args are stored only after the cancellation check, so the public
            // ExportIsCancelling can mark them cancelled while ExportModel runs; the completed
            // handler clears them again.
            _exportDoWorkEventArgs = e;
            ExportModel();
        }

        private static UserSettings UserSettings
        {
            get { return ServiceLocator.Container.Resolve<UserSettings>(); }
        }

        /// <summary>
        /// Setting e.Cancel is what makes RunWorkerCompletedEventArgs.Cancelled true in the
        /// completed handler; a Cancel that is already set is also reported as cancelling.
        /// </summary>
        private static bool ExportIsCancelling(object exportBackgroundWorker, DoWorkEventArgs e)
        {
            var worker = exportBackgroundWorker as BackgroundWorker;
            if (worker != null && worker.CancellationPending)
            {
                e.Cancel = true;
            }
            return e.Cancel;
        }

        /// <summary>
        /// Works without a reference to the worker. Unlike the static overload it writes the
        /// current value into the stored args, so a false result also clears Cancel. It returns
        /// false when no export worker exists yet.
        /// </summary>
        public bool ExportIsCancelling()
        {
            var isCancelling = false;
            var worker = _exportBackgroundWorker;
            if (worker != null && worker.CancellationPending)
            {
                isCancelling = true;
            }
            if (_exportDoWorkEventArgs != null)
            {
                _exportDoWorkEventArgs.Cancel = isCancelling;
            }
            return isCancelling;
        }

        /// <summary>
        /// When a building is set, only that building's results are removed. From the export worker
        /// the building is always set, because DoWork throws before reaching this call when it is
        /// null.
        /// </summary>
        private void ResetResults()
        {
            if (CalculatedBuilding != null)
                Results.DeepRemoveBuildingResults(CalculatedBuilding);
            else
                Results.Reset();
        }

        /// <summary>
        /// Cancellation is checked before Error. A cancelled export is reported as killed and an
        /// export error as failed, and in both cases the engine is not started.
        /// </summary>
        private void ExportWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _exportDoWorkEventArgs = null;
            if (e.Cancelled)
            {
                OnCalculationHasExited(new CalculationHasEndedEventArgs(true, false, Results));
                return;
            }
            if (e.Error != null)
            {
                Logger.Fatal(string.Format(EpgCalculationResources.MappingError, e.Error.Message));
                OnCalculationHasExited(new CalculationHasEndedEventArgs(false, false, Results));
                return;
            }
            RunEngine();
        }
        public void Calculate()
        {
            Calculate(true);
        }

        /// <summary>
        /// The results object is replaced inside an undo transaction, so the reset can be undone.
        /// With clearPreviousResults false, an existing EpgResults object is kept.
        /// </summary>
        public void Calculate(bool clearPreviousResults)
        {
            using (UndoRedoManager.Instance.Start("Voer EPG-berekening uit"))
            {
                SetResults(clearPreviousResults);
                UndoRedoManager.Instance.Commit();
            }
            // Cleared before any stage starts, so a Kill from an earlier run cannot mark this run
            // as killed.
            _calledKill = false;
            // OnCalculationHasExited ends this mode on every path that finishes the run.
            ActiveComponentSetting.Instance.BeginNonResponsiveModus();
            if (IncludeShadingCalculation)
                CalculateShadingAndEpg();
            else
                CalculateEpg(false);
        }

        /// <summary>
        /// When called after shading, the progress tree built for the shading run is kept rather
        /// than reset.
        /// </summary>
        private void CalculateEpg(bool afterShadingCalculation)
        {
            if (!afterShadingCalculation)
                InitProgressUpdates(null, 0);
            ExportBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Read from the project's EPG settings in the constructor, so a later settings change is
        /// not seen by this instance.
        /// </summary>
        public bool IncludeShadingCalculation { get; private set; }

        /// <summary>
        /// Holds the folder returned by the shading run; it stays null until a shading run finishes
        /// without error.
        /// </summary>
        public string MappingDirPathShadingCalculation { get; private set; }

        /// <summary>
        /// A new shading worker is created for each run; its result, the folder path, arrives as
        /// e.Result in the completed handler.
        /// </summary>
        private void CalculateShadingAndEpg()
        {
            InitProgressUpdates(null, 0);
            _shadingCalculation = new BackgroundWorker();
            _shadingCalculation.DoWork += (sender, e) => e.Result = CalculateShading();
            _shadingCalculation.RunWorkerCompleted += ShadingCalculationOnCalculationHasExited;
            _shadingCalculation.RunWorkerAsync();
        }

        /// <summary>
        /// The shading run is the calculation of the licensed building simulation module for the current variant; it
        /// gives back the folder of its export and results files.
        /// </summary>
        private string CalculateShading()
        {
            // Only the first licensed and active building simulation module is used.
            var module = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().LicensedAndActiveModules.OfType<BuildingSimulationModule>().FirstOrDefault();
            if (module == null)
                throw new EpgCalculationException("Cannot locate the export and results files of the shading calculation", this);
            // Both objects are disposed when Calculate returns or throws; a thrown exception
            // surfaces in the completed handler as e.Error.
            using (var process = new CalculationProcess(module.CalculationDefinition, CurrentProject.CurrentVariant, ServiceLocator.Container.Resolve<EventAggregator>(), CurrentProject))
            using (var shadingCalculation = new BuildingSimulation(module))
            {
                process.Init();
                return shadingCalculation.Calculate(process);
            }
        }

        /// <summary>
        /// The EPG part starts only when shading succeeded; otherwise the shading outcome is passed
        /// on as the end of this run.
        /// </summary>
        private void ShadingCalculationOnCalculationHasExited(object sender, RunWorkerCompletedEventArgs e)
        {
            // A kill during shading takes effect only here, because Kill does not cancel the
            // shading worker; with the flag set, the EPG stage is skipped.
            if (e.Error == null && !_calledKill)
            {
                MappingDirPathShadingCalculation = (string)e.Result;
                CalculateEpg(true);
                return;
            }
            if (e.Error != null)
                Logger.Fatal(string.Format(EpgCalculationResources.MappingError, e.Error.Message));
            // Without a kill the run ends as failed. With a kill it is reported as killed, even if
            // shading also failed. The flag is then reset for the next run.
            OnCalculationHasExited(new CalculationHasEndedEventArgs(_calledKill, false, Results));
            _calledKill = false;
        }

        /// <summary>
        /// The non-responsive mode is ended and errors and the exit message are logged before
        /// subscribers are told. The handler is copied to a local so an unsubscribe between the
        /// check and the call cannot null it.
        /// </summary>
        protected virtual void OnCalculationHasExited(CalculationHasEndedEventArgs e)
        {
            ActiveComponentSetting.Instance.EndNonResponsiveModus();
            LogErrors();
            LogExitMessage(e);
            EventHandler<CalculationHasEndedEventArgs> handler = CalculationHasExited;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// A kill takes precedence over success, so a killed run is logged as killed whatever its
        /// results say.
        /// </summary>
        private static void LogExitMessage(CalculationHasEndedEventArgs e)
        {
            string logMessage;
            if (e.IsKilled)
                logMessage = EpgCalculationResources.CalculationKilled;
            else if (e.HasSucceeded)
                logMessage = EpgCalculationResources.CalculationSuccessful;
            else
                logMessage = EpgCalculationResources.CalculationUnsuccessful;
            Logger.Info(logMessage);
        }

        /// <summary>
        /// Runs on the export worker thread and writes the model through ModelExport with the
        /// export progress node. The results and error file paths are taken from the exporter only
        /// when Export returns true.
        /// </summary>
        private void ExportModel()
        {
            Support = new EpgCalculationSupport(this);
            var exporter = new ModelExport(this, _exportProgress);
            if (!exporter.Export())
                return;

            ResultsFilePath = exporter.ResultsFilePath;
            ErrorFilePath = exporter.ErrorFilePath;
        }

        private string _engineDirectory;

        /// <summary>
        /// Resolved from application settings on first use and then cached, so later changes to the
        /// engine folder setting are not seen by this instance.
        /// </summary>
        internal string EngineDirectory
        {
            get
            {
                if (_engineDirectory == null)
                {
                    var applicationSettings = ServiceLocator.Container.Resolve<ApplicationSettings>();
                    _engineDirectory = OperationInfoBase.GetAbsolutePath(applicationSettings.EpgCalculationEngineFolder);
                }
                return _engineDirectory;
            }
        }

        /// <summary>
        /// Called from the export worker's completed handler. The process is started asynchronously
        /// and its end arrives through Exited. If anything fails before the start, a catch block
        /// ends the run as failed and no Exited event follows.
        /// </summary>
        private void RunEngine()
        {
            _calculationProgress.UpdateProgress(0, EpgCalculationResources.BeginProgressDescription);
            try
            {
                // Remove old results
                DeleteOldResults();
                const string exeFile = "EPG.exe";
                string fullPath = Path.Combine(EngineDirectory, exeFile);
                if (!File.Exists(fullPath))
                    throw new EpgCalculationException(string.Format(EpgCalculationResources.CalculationEngineNotFound, fullPath), this);
                if (!File.Exists(ExportFilePath))
                    throw new EpgCalculationException(string.Format(EpgCalculationResources.CalculationInputNotFound, ExportFilePath), this);
                _runCalculationEngine = new Process();
                _runCalculationEngine.StartInfo.FileName = fullPath;
                // The export path is quoted so a temp path containing spaces stays one argument,
                // followed by a separate 0 argument.
                _runCalculationEngine.StartInfo.Arguments = "\"" + ExportFilePath + "\"" + " 0";
                // Without EnableRaisingEvents the Exited event is not raised, and the run would
                // never report its end.
                _runCalculationEngine.EnableRaisingEvents = true;
                _runCalculationEngine.Exited += RunCalculationEngineOnExited;
                _runCalculationEngine.Start(); // Start the external calculation process
            }
            catch (DomainModelException domainEx)
            {
                Logger.Fatal(string.Format(EpgCalculationResources.DomainModelError, domainEx.Message));
                OnCalculationHasExited(new CalculationHasEndedEventArgs(false, false, Results));
            }
            catch (EpgCalculationException exception)
            {
                Logger.Fatal(string.Format(EpgCalculationResources.MappingError, exception.Message));
                OnCalculationHasExited(new CalculationHasEndedEventArgs(false, false, Results));
            }
            catch (SystemException systemException)
            {
                Logger.Fatal(string.Format(EpgCalculationResources.MappingError, systemException.Message));
                OnCalculationHasExited(new CalculationHasEndedEventArgs(false, false, Results));
            }
        }

        /// <summary>
        /// Removes the previous run's results file, error file and every Epg*.txt detail file in
        /// ResultsDir, so stale outputs cannot be imported as this run's. Directory.GetFiles throws
        /// if ResultsDir is missing, and RunEngine catches that as a SystemException.
        /// </summary>
        private void DeleteOldResults()
        {
            if (File.Exists(ResultsFilePath))
                File.Delete(ResultsFilePath);
            if (File.Exists(ErrorFilePath))
                File.Delete(ErrorFilePath);
            var oldDetailFiles = Directory.GetFiles(ResultsDir, "Epg*.txt");
            foreach (var oldDetailFile in oldDetailFiles)
                File.Delete(oldDetailFile);
        }

        /// <summary>
        /// With no synchronizing object set, the process raises this on a thread-pool thread. The
        /// exit code is evaluated first, so error entries are added even for a killed run. Imports
        /// run in an invisible undo transaction, with the non-responsive mode ended around them and
        /// begun again, so that OnCalculationHasExited ends it once.
        /// </summary>
        private void RunCalculationEngineOnExited(object sender, EventArgs e)
        {
            _calculationProgress.UpdateProgress(1, EpgCalculationResources.EndProgressDescription);
            bool hasSucceeded = HandleExitCode();
            if (_calledKill)
            {
                _calledKill = false;
                // The success flag passed on comes from Results.HasSucceeded, not from the exit
                // code.
                OnCalculationHasExited(new CalculationHasEndedEventArgs(true, HasSucceeded, Results));
                return;
            }
            // On a failing exit code only the errors are imported; exit code 0 imports both
            // results and errors.
            if (!hasSucceeded)
            {
                ActiveComponentSetting.Instance.EndNonResponsiveModus();
                using (UndoRedoManager.Instance.StartInvisible("Store errors of the EPG calculation"))
                {
                    ImportErrors();
                    UndoRedoManager.Instance.Commit();
                }
                ActiveComponentSetting.Instance.BeginNonResponsiveModus();
                OnCalculationHasExited(new CalculationHasEndedEventArgs(false, HasSucceeded, Results));
                return;
            }
            ActiveComponentSetting.Instance.EndNonResponsiveModus();
            using (UndoRedoManager.Instance.StartInvisible("Store results of the EPG calculation"))
            {
                ImportResultsAndErrors();
                UndoRedoManager.Instance.Commit();
            }
            ActiveComponentSetting.Instance.BeginNonResponsiveModus();
            OnCalculationHasExited(new CalculationHasEndedEventArgs(false, HasSucceeded, Results));
        }

        /// <summary>
        /// Logs each collected error at the level that matches its type. An unknown type throws out
        /// of OnCalculationHasExited before subscribers are notified.
        /// </summary>
        private void LogErrors()
        {
            foreach (ResultsError error in Results.ErrorManager.Errors)
            {
                switch (error.ErrorType)
                {
                    case ErrorType.Error:
                        Logger.Fatal(error.ToString());
                        break;

                    case ErrorType.Warning:
                        Logger.Warn(error.ToString());
                        break;

                    case ErrorType.Info:
                        Logger.Info(error.ToString());
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Returns false with no error entry when no process exists or it is still running.
        /// Otherwise 0 means success, and any other code adds one error entry and returns false;
        /// for example, exit code 5 falls to the default case and adds the unknown-error message.
        /// </summary>
        private bool HandleExitCode()
        {
            if (_runCalculationEngine != null && _runCalculationEngine.HasExited)
            {
                // Error treatment
                int exitCode = _runCalculationEngine.ExitCode;
                switch (exitCode)
                {
                    case -1:
                        // Error message: call failed
                        Results.ErrorManager.Add(EpgCalculationResources.CalculationEngineCallFailed, ErrorType.Error, true);
                        return false;

                    case -2:
                        // Error message: incorrect input data
                        Results.ErrorManager.Add(EpgCalculationResources.CalculationEngineIncorrectInput, ErrorType.Error, true);
                        return false;

                    case -3:
                        // Error message: incorrect input file content
                        Results.ErrorManager.Add(EpgCalculationResources.CalculationEngineInvalidInput, ErrorType.Error, true);
                        return false;

                    case 0:
                        // No problems
                        return true;

                    default:
                        // Unknown error code
                        Results.ErrorManager.Add(EpgCalculationResources.CalculationEngineUnknownError, ErrorType.Error, true);
                        return false;
                }
            }
            return false;
        }

        private void ImportResultsAndErrors()
        {
            #region Results
            var importer = new ResultsImport(this, _importProgress); 
            importer.ImportResultsAndErrors();
            #endregion
        }

        private void ImportErrors()
        {
            var importer = new ResultsImport(this, _importProgress); 
            importer.ImportErrors();
        }

        public EpgCalculation(ProjectVersion projectVersion, string cultureName, 
            string productName, string productVersion, string productCompany)
            : this(projectVersion, cultureName)
        {
            ProductName = productName;
            ProductVersion = productVersion;
            ProductCompany = productCompany;
        }

        /// <summary>
        /// Stale directories are deleted first. MappingDirPath is read afterwards, which creates
        /// this instance's new directory, so the cleanup cannot remove it.
        /// </summary>
        public EpgCalculation(ProjectVersion project, string cultureName)
        {
            DeleteMappingDirs();
            CurrentProject = project;
            CalculatedBuilding = CurrentProject.CalculatedBuilding;
            UniqueNumbers = new EpgUniqueNumbers(CurrentProject);
            CultureName = cultureName;
            // MappingDirPath ends in a directory separator, so concatenation gives a valid file path.
            ExportFilePath = MappingDirPath + @"EpgInput.xml";
            ResultsDir = MappingDirPath;
            MappingDirPathShadingCalculation = null;
            IncludeShadingCalculation = CurrentProject.Settings.EpgCalculationSettings.RequiresExtendedShadingData;
            
            // Created once here and reused; each run resets and refills it through
            // InitProgressUpdates.
            Progress = new ProcessProgress(EpgCalculationResources.SpecificCalculationProgressDescription);
        }

        public string CultureName { get; set; }

        /// <summary>
        /// Results refers to the project's own EpgResults object, so imports write straight into
        /// the project.
        /// </summary>
        private void SetResults(bool clearPreviousResults)
        {
            if (CurrentProject.Results.EpgResults == null || clearPreviousResults)
                CurrentProject.Results.EpgResults = new EpgResults();
            Results = CurrentProject.Results.EpgResults;
        }

        #region Properties
        /// <summary>
        /// Created on first read and cached; the timestamped name gives each instance a fresh
        /// directory.
        /// </summary>
        public string MappingDirPath
        {
            get
            {
                if (_mappingDirPath == null)
                {
                    // The name is the base name plus a timestamp down to milliseconds, for example
                    // vepc20240102030405123, so it also matches the vepc* cleanup pattern.
                    _mappingDirPath = Path.Combine(Path.GetTempPath(), BaseMappingDirName + DateTime.Now.ToString(@"yyyyMMddHHmmssfff")) + Path.DirectorySeparatorChar;
                    Directory.CreateDirectory(_mappingDirPath);
                }
                return _mappingDirPath;
            }
        }

        /// <summary>
        /// The cached path is cleared even when deletion fails, so the next read of MappingDirPath
        /// creates a new directory. ExportFilePath and ResultsDir were set in the constructor and
        /// keep the old path. Only IOException is caught.
        /// </summary>
        public void DeleteMappingDir()
        {
            if (_mappingDirPath != null)
            {
                try
                {
                    Directory.Delete(_mappingDirPath, true);
                }
                catch (IOException)
                {
                    Logger.Warn(string.Format(EpgCalculationResources.DirectoryNotDeleted, _mappingDirPath));
                }
                _mappingDirPath = null;
            }
        }

        /// <summary>
        /// Also removes directories belonging to other instances. Only IOException is caught, so
        /// other failures propagate to the caller.
        /// </summary>
        public static void DeleteMappingDirs()
        {
            var searchPattern = String.Format(@"{0}*", BaseMappingDirName);
            var dirPaths = Directory.GetDirectories(Path.GetTempPath(), searchPattern);
            foreach (var dirPath in dirPaths)
            {
                try
                {
                    Directory.Delete(dirPath, true);
                }
                catch (IOException)
                {
                    Logger.Warn(string.Format(EpgCalculationResources.DirectoryNotDeleted, dirPath));
                }
            }
        }

        /// <summary>
        /// Reading this creates the export worker if none exists. A new worker is not busy, so
        /// before any run both conditions hold and the result is true.
        /// </summary>
        public bool HasExited
        {
            get
            {
                // The external calculation has exited when it doesn't exist anymore or the background worker has finished
                var backgroundWorkerHasExited = !ExportBackgroundWorker.IsBusy;
                var calculageEngineHasExited = _runCalculationEngine == null || _runCalculationEngine.HasExited;
                return backgroundWorkerHasExited && calculageEngineHasExited;
            }
        }

        /// <summary>
        /// Returns false until Results is set, either by Calculate or from outside.
        /// </summary>
        public bool HasSucceeded
        {
            get
            {
                return Results != null && Results.HasSucceeded;
            }
        }

        public string ExportFilePath { get; private set; }

        public string ResultsDir { get; private set; }

        public string ResultsFilePath { get; private set; }

        public string ErrorFilePath { get; private set; }

        public ProjectVersion CurrentProject { get; private set; }

        public Building CalculatedBuilding { get; private set; }

        internal EpgUniqueNumbers UniqueNumbers { get; private set; }

        public string ProductName { get; private set; }
        public string ProductVersion { get; private set; }
        public string ProductCompany { get; private set; }

        internal EpgCalculationSupport Support { get; private set; }


        #endregion

        #region Methods
        /// <summary>
        /// Stops whichever stages are still running. _calledKill tells the Exited handler to report
        /// the run as killed; it is reset there and when a new run starts.
        /// </summary>
        public void Kill()
        {
            // The shading worker is not cancelled; the flag only stops its completed handler from
            // starting the EPG stage.
            if (_shadingCalculation != null && _shadingCalculation.IsBusy)
            {
                _calledKill = true;
            }
            if (ExportBackgroundWorker.IsBusy)
            {
                _calledKill = true;
                // CancelAsync only sets CancellationPending; the export stops where
                // ExportIsCancelling is checked.
                ExportBackgroundWorker.CancelAsync();
            }
            if (_runCalculationEngine != null && !_runCalculationEngine.HasExited)
            {
                _calledKill = true;
                // Killing the process raises Exited, where the flag makes the run end as killed.
                _runCalculationEngine.Kill();
            }
        }

        public event EventHandler<CalculationHasEndedEventArgs> CalculationHasExited;
        #endregion

        #region Fields
        private ProcessProgress _epgProgress;
        private ProcessProgress _exportProgress;
        private ProcessProgress _calculationProgress;
        private ProcessProgress _importProgress;
        private BackgroundWorker _exportBackgroundWorker;
        /// <summary>
        /// Holds the args only from the cancellation check in DoWork until the worker completes;
        /// null at other times.
        /// </summary>
        private DoWorkEventArgs _exportDoWorkEventArgs;
        private BackgroundWorker _shadingCalculation;
        private Process _runCalculationEngine;
        /// <summary>
        /// Set by Kill and read by the shading and engine completion handlers. Calculate resets it,
        /// as do those handlers after acting on it.
        /// </summary>
        private bool _calledKill;
        private string _mappingDirPath;
        #endregion
    }
}
