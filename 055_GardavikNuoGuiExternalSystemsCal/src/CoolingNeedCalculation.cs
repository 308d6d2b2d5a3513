/*
 * Runs a cooling-need calculation as a chain of stages. It clears old results, makes a fresh
 * working directory, runs a geometry export, writes the model to an XML input file, runs the
 * external engine process on that file and imports its results. Control passes Calculate →
 * CalculateGeometryAndCoolingNeed → StartExport → TryModelExport and RunEngine → PostProcess →
 * TryImportResults, and each stage first calls CheckCancelation, which also kills running child
 * work. Fields set by earlier stages (working directory, export, results and error paths, unique
 * numbers) are read by later ones, so Calculate is the only valid entry point. Caught failures are
 * logged and flagged with ReportError; failure to create the working directory throws out of
 * Calculate.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using JetBrains.Annotations;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    public class CoolingNeedCalculation : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Each constant is where a stage's progress band starts, and the next constant is where it
        /// ends. For example, the geometry export covers 5 to 50 and the results import covers 90
        /// up to 100.
        /// </summary>
        private const int ClearResultsProgressStartPercentage = 0;
        private const int GeometryCalculationProgressStartPercentage = 5;
        private const int ExportModelProgressStartPercentage = 50;
        private const int CoolingNeedCalculationProgressStartPercentage = 80;
        private const int ImportResultsProgressStartPercentage = 90;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CoolingNeedCalculation));
        /// <summary>
        /// One manager per calculation object; it removes leftover working directories and creates
        /// the new one for this run.
        /// </summary>
        private readonly MappingDirsManager _mappingDirsManager = new MappingDirsManager("vcnc");

        /// <summary>
        /// The process, token, project and unique numbers are all assigned by Calculate and shared
        /// by every later stage.
        /// </summary>
        private CalculationProcessBase _calculationProcess;
        private CancelationToken _cancellationToken;
        private readonly ModuleBase _module;
        private ProjectBase _project;
        private UniqueNumbers _uniqueNumbers;
        private CalculationProgress _calculationEngineProgress;

        private bool _disposed;

        /// <summary>
        /// The export path is set in TryModelExport before the export runs. The results and error
        /// paths are only assigned when ModelExport.Export returns true.
        /// </summary>
        private string _exportFilePath;
        private string _resultsFilePath;
        private string _errorFilePath;

        private string _mappingDirPath;

        private GeometryExportCalculation.GeometryExportCalculation _geometryExportCalculation;
        private Process _runCalculationEngine;
        private string _engineDirectory;

        public CoolingNeedCalculation([NotNull] ModuleBase module)
        {
            _module = module;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Returns the path of the new working directory. Results are cleared and leftover
        /// directories are removed before the new one is created. Creation failure throws a
        /// CoolingNeedCalculationException to the caller.
        /// </summary>
        public string Calculate([NotNull] CalculationProcessBase calculationProcess)
        {
            _calculationProcess = calculationProcess;
            _cancellationToken = new CancelationToken(_calculationProcess);
            var progress = new CalculationProgress(_calculationProcess, ClearResultsProgressStartPercentage, GeometryCalculationProgressStartPercentage);
            _module.ClearResults(progress, calculationProcess);

            DeleteOldMappingDirs();
            var mappingDirPath = CreateMappingDir();

            // These must be set before the pipeline starts, because ExportModel and
            // TryImportResults pass them on.
            _project = _module.Host.Project;
            _uniqueNumbers = new UniqueNumbers(_module.Host, calculationProcess);

            CalculateGeometryAndCoolingNeed();

            return mappingDirPath;
        }

        /// <summary>
        /// Standard dispose pattern; the finalizer is suppressed because there is no unmanaged
        /// state of its own.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_runCalculationEngine", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_geometryExportCalculation", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected virtual void Dispose(bool disposing)
        {
            // Guard makes repeated Dispose calls harmless.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Either field may already be null, because the pipeline disposes and clears
                    // both after use.
                    _runCalculationEngine?.Dispose();
                    _geometryExportCalculation?.Dispose();
                }

                _disposed = true;
            }
        }

        #endregion

        #region Private implementation

        internal string EngineDirectory
        {
            get
            {
                // Resolved from application settings on first use and cached, so later setting
                // changes are not seen by this instance.
                return _engineDirectory ?? (_engineDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().CoolingNeedCalculationEngineFolder));
            }
        }

        private void DeleteOldMappingDirs()
        {
            // A failed delete does not stop the run; the problem directories are logged as a
            // warning, one per line.
            if (_mappingDirsManager.TryDeleteMappingDirs(out var problemMappingDirs))
            {
                return;
            }

            var deleteProblemFilesString = string.Join(Environment.NewLine, problemMappingDirs.ToArray());
            Logger.Warn(String.Format(Resources.CoolingNeedCalculation_CannotDeleteMappingDirectories, deleteProblemFilesString));
        }

        [NotNull]
        private string CreateMappingDir()
        {
            if (_mappingDirsManager.TryCreateMappingDir(out string mappingDirPath))
            {
                _mappingDirPath = mappingDirPath;
                return mappingDirPath;
            }

            throw new CoolingNeedCalculationException(Resources.CoolingNeedCalculation_CannotCreateMappingDirectory);
        }

        /// <summary>
        /// Public so it can be handed to ModelExport as a Func&lt;bool&gt;. It returns true when
        /// cancellation is pending, and before returning it kills the geometry export and engine
        /// process. Every caller returns early on true.
        /// </summary>
        public bool CheckCancelation()
        {
            if (!_cancellationToken.IsCancelationPending())
            {
                return false;
            }

            Kill();
            return true;
        }

        private void Kill()
        {
            _geometryExportCalculation?.Kill();

            // Process.Kill throws on a process that was never started or has already exited, so
            // both cases are skipped.
            if (_runCalculationEngine != null && _runCalculationEngine.IsRunning() && !_runCalculationEngine.HasExited)
            {
                _runCalculationEngine.Kill();
            }
        }

        private void StartExport()
        {
            if (CheckCancelation())
            {
                return;
            }

            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();
            // Only groups of the building definition type that resolve as calculated count as
            // buildings.
            var buildingGroups = _module.Host.Groups.Where(x => x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.CalculatedResolved(_module)).ToArray();
            if (buildingGroups.Length == 0)
            {
                throw new DiagnosticException(ErrorKey.CoolingNeedCalculation_ProjectWithoutBuildings);
            }

            // At least one calculated room in the whole host is required, independent of the
            // chosen building group.
            var calculatedRoomsCount = _module.Host.Rooms.Count(room => room.CalculatedResolved(_module));

            if (calculatedRoomsCount == 0)
            {
                throw new DiagnosticException(ErrorKey.CoolingNeedCalculation_ProjectWithoutCalculatedRooms);
            }

            // Only the first building group is exported; extra ones only produce a user warning
            // naming the one used.
            var buildingGroup = buildingGroups[0];
            if (buildingGroups.Length > 1)
            {
                Logger.NotifyUserFormat(ErrorKey.More_Than_One_Instance_Warning, buildingGroup.Name);
            }

            // The engine is only started when the export threw nothing.
            if (TryModelExport(buildingGroup))
            {
                RunEngine();
            }
        }

        private bool TryModelExport(Plugin.Framework.GroupBase buildingGroup)
        {
            // The input file always has the same name inside this run's working directory. It is
            // set before the try so that RunEngine can check the file exists.
            _exportFilePath = Path.Combine(_mappingDirPath, "CoolingNeedInput.xml");

            try
            {
                ExportModel(buildingGroup);
                return true;
            }
            catch (Exception exception)
            {
                // Any exception is swallowed here: the process is marked as failed, a fatal entry
                // is logged and false skips the engine.
                _calculationProcess.ReportError();
                Logger.Fatal(string.Format(Resources.CoolingNeedCalculation_CalculationEndedByMappingError, exception.Message));
            }

            return false;
        }

        private void CalculateGeometryAndCoolingNeed()
        {
            if (CheckCancelation())
            {
                return;
            }

            var geometryCalculationProgress = new CalculationProgress(_calculationProcess,
                GeometryCalculationProgressStartPercentage, ExportModelProgressStartPercentage);

            // The geometry export writes into the same working directory and takes its 5–50 band
            // of progress.
            _geometryExportCalculation = new GeometryExportCalculation.GeometryExportCalculation(
                CalculationModuleType.CoolingNeedCalculation,
                _module, _mappingDirPath, geometryCalculationProgress, _calculationProcess);

            try
            {
                _geometryExportCalculation.Calculate(_cancellationToken);
                // StartExport runs inside this try, so the DiagnosticExceptions thrown by its
                // building and room checks are caught and reported here.
                StartExport();
            }
            catch (DiagnosticException exception)
            {
                Logger.NotifyUser(exception);
                _calculationProcess.ReportError();
            }
            finally
            {
                // Disposed and cleared in finally, so Kill and Dispose skip it afterwards even
                // when an uncaught exception leaves this method.
                _geometryExportCalculation.Dispose();
                _geometryExportCalculation = null;
            }
        }

        private void ExportModel(Plugin.Framework.GroupBase buildingGroup)
        {
            var modelExportProgress = new CalculationProgress(_calculationProcess, ExportModelProgressStartPercentage, CoolingNeedCalculationProgressStartPercentage);

            // CheckCancelation is passed as a callback so the export can poll for cancellation,
            // which also kills child work.
            var modelExport = new ModelExport(_exportFilePath, _uniqueNumbers, _project, buildingGroup, _module, modelExportProgress, _calculationProcess, CheckCancelation);

            // On false the results and error paths keep their previous values, null on a first
            // run.
            if (!modelExport.Export())
            {
                return;
            }

            _resultsFilePath = modelExport.ResultsFilePath;
            _errorFilePath = modelExport.ErrorFilePath;
        }

        private void RunEngine()
        {
            if (CheckCancelation())
            {
                return;
            }

            // Covers 80 to 90; progress 0 is reported here and 1.0 in PostProcess, the two ends of
            // this band.
            _calculationEngineProgress = new CalculationProgress(_calculationProcess, CoolingNeedCalculationProgressStartPercentage, ImportResultsProgressStartPercentage);
            _calculationEngineProgress.ReportProgress(0, Resources.CoolingNeedCalculation_ProgressUpdate_CalculationBegin);

            try
            {
                var engineFilePath = Path.Combine(EngineDirectory, "KlBerekening.exe");
                // Both files are checked before starting; a missing one throws a
                // CoolingNeedCalculationException, which is caught below as a fatal mapping error.
                if (!File.Exists(engineFilePath))
                {
                    throw new CoolingNeedCalculationException(string.Format(Resources.CoolingNeedCalculation_CannotFindCalculationEngine, engineFilePath));
                }

                if (!File.Exists(_exportFilePath))
                {
                    throw new CoolingNeedCalculationException(string.Format(Resources.CoolingNeedCalculation_CannotFindExportFile, _exportFilePath));
                }

                _runCalculationEngine = new Process();
                _runCalculationEngine.StartInfo.FileName = engineFilePath;
                // The export path is quoted so a path with spaces stays one argument.
                _runCalculationEngine.StartInfo.Arguments = "\"" + _exportFilePath + "\" 0";
                _runCalculationEngine.EnableRaisingEvents = true;
                _runCalculationEngine.Start();
                // Blocks until the engine exits; PostProcess then reads its exit code.
                _runCalculationEngine.WaitForExit();

                PostProcess();
            }
            catch (DiagnosticException exception)
            {
                Logger.NotifyUser(exception);
                _calculationProcess.ReportError();
            }
            catch (CoolingNeedCalculationException exception)
            {
                _calculationProcess.ReportError();
                Logger.Fatal(string.Format(Resources.CoolingNeedCalculation_CalculationEndedByMappingError, exception.Message));
            }
        }

        private void PostProcess()
        {
            if (CheckCancelation())
            {
                return;
            }

            // Progress reaches the end of the engine band before the exit code is judged.
            _calculationEngineProgress.ReportProgress(1.0, Resources.CoolingNeedCalculation_ProgressUpdate_CalculationEnd);

            if (!HandleExitCode())
            {
                _calculationProcess.ReportError();
            }
            else
            {
                // Results go into the module that owns the calculation definition, read through
                // the concrete host CalculationProcess type.
                var module = ((Gardavik.Elements.PluginHost.CalculationProcess)_calculationProcess).CalculationDefinition.ContainingModule;
                if (!TryImportResults(module))
                {
                    _calculationProcess.ReportError();
                }
            }

            // Released and cleared so later Kill and Dispose calls skip it.
            _runCalculationEngine.Dispose();
            _runCalculationEngine = null;
        }

        private bool HandleExitCode()
        {
            // With no process, or one still running, there is no exit code to read, so this counts
            // as failure.
            if (_runCalculationEngine == null || !_runCalculationEngine.HasExited)
            {
                return false;
            }

            // 0 is success; each known negative code maps to its own user message, and any other
            // code is reported as unknown. Where exit codes are one byte, -1, -2 and -3 arrive as
            // 255, 254 and 253.
            switch (_runCalculationEngine.ExitCode)
            {
                case 0:
                    return true;
                case -1:
                case 255:
                    Logger.NotifyUser(ErrorKey.CoolingNeedCalculation_CalculationEngineError);
                    return false;
                case -2:
                case 254:
                    Logger.NotifyUser(ErrorKey.CoolingNeedCalculation_InputFileError);
                    return false;
                case -3:
                case 253:
                    Logger.NotifyUser(ErrorKey.CoolingNeedCalculation_OutputFileError);
                    return false;
                default:
                    Logger.NotifyUser(ErrorKey.CoolingNeedCalculation_UnknownExitCode);
                    return false;
            }
        }

        private bool TryImportResults(ModuleBase module)
        {
            if (CheckCancelation())
            {
                return false;
            }

            // The import takes the last band, 90 to 100. It reads the results and error files
            // named during export and uses the engine directory.
            var importResultsProgress = new CalculationProgress(_calculationProcess, ImportResultsProgressStartPercentage, 100);
            var resultsImport = new ResultsImport(_calculationProcess, importResultsProgress, _uniqueNumbers, _mappingDirPath, _resultsFilePath, _errorFilePath, EngineDirectory);
            return resultsImport.TryImport(module);
        }

        #endregion
    }
}
