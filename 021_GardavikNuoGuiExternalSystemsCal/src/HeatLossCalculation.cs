/*
 * Runs one heat loss calculation for a module. It clears old results, prepares a fresh mapping
 * directory, writes the building model to an XML input file, starts an external engine executable
 * on it and waits, then imports the engine's result and error files and may store formatted
 * reports. Calculate is the only entry point and fills the per-run fields (process, cancelation
 * token, project data, method, detail, paths) that the private steps read, so none of those steps
 * can run before it. Control passes down the chain StartExport, RunEngine, PostProcess,
 * StartResultsImport. Each step first checks cancelation, which also kills a running engine.
 * DiagnosticExceptions raised inside that chain are turned into user notifications plus
 * ReportError, while a failure to create the mapping directory reaches the caller.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Gardavik.Elements.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    public class HeatLossCalculation : IDisposable
    {
        /// <summary>
        /// Start percentages of consecutive progress bands: each step's CalculationProgress runs
        /// from its own constant to the next one, giving 0–10 clearing, 10–25 export, 25–60 engine,
        /// 60–70 import and 70–100 formatted reports.
        /// </summary>
        private const int ClearResultsProgressStartPercentage = 0;
        private const int ExportModelProgressStartPercentage = 10;
        private const int CalculationProgressStartPercentage = 25;
        private const int ResultsImportProgressStartPercentage = 60;
        private const int StoreFormattedReportsProgressStartPercentage = 70;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(HeatLossCalculation));

        private readonly ModuleBase _module;

        private CalculationProcessBase _calculationProcess;
        /// <summary>
        /// Creates and removes the per-run mapping directories in which the exported input file is
        /// written.
        /// </summary>
        private readonly MappingDirsManager _mappingDirsManager = new MappingDirsManager("vhlc");
        private CalculationProgress _calculationEngineProgress;
        private CancelationToken _cancelationToken;


        public HeatLossCalculation(ModuleBase module)
        {
            _module = module;
        }

        /// <summary>
        /// Per-run state: Calculate and the steps it calls set these fields, and later steps read
        /// them instead of taking parameters.
        /// </summary>
        private bool _disposed;
        private ProjectBase _project;
        private NativeProjectData _projectData;
        private UniqueNumbers _uniqueNumbers;
        private HeatLossCalculationMethod _calculationMethod;
        private HeatLossCalculationDetail _calculationDetail;
        private string _exportFilePath;
        private string _resultsFilePath;
        private string _errorFilePath;
        private string _mappingDirPath;
        /// <summary>
        /// The engine process: set in RunEngine, disposed and set to null in PostProcess, and
        /// released by Dispose if it is still set.
        /// </summary>
        private Process _runCalculationEngine;
        private string _engineDirectory;

        /// <summary>
        /// Failing to remove old directories is not fatal: each directory that could not be removed
        /// gets a warning, and the calculation goes on.
        /// </summary>
        private void DeleteOldMappingDirs()
        {
            List<string> mappingDirsToDelete;
            if (_mappingDirsManager.TryDeleteMappingDirs(out mappingDirsToDelete))
            {
                return;
            }
            foreach (string dirToDelete in mappingDirsToDelete)
            {
                Logger.NotifyUserFormat(new DirectoryInfo(dirToDelete), ErrorKey.Warning_FailedToArchiveFile, dirToDelete);
            }
        }

        /// <summary>
        /// Stores the new path in _mappingDirPath and returns it. If creation fails, this throws
        /// with the path the manager reported, and because Calculate calls this outside its try
        /// block, that exception reaches Calculate's caller.
        /// </summary>
        private string CreateMappingDir()
        {
            string mappingDirPath;
            if (_mappingDirsManager.TryCreateMappingDir(out mappingDirPath))
            {
                _mappingDirPath = mappingDirPath;
                return mappingDirPath;
            }
            throw new DiagnosticException(ErrorKey.Warning_FailedToCreateOrClearDirectory, new DirectoryInfo(mappingDirPath));
        }

        /// <returns>true if process cancelation is pending.</returns>
        private bool CheckCancelation()
        {
            if (!_cancelationToken.IsCancelationPending())
            {
                return false;
            }
            // Killing here lets any step's cancelation check stop a running engine. ModelExport
            // also receives this method as a callback.
            KillCalculationEngine();
            return true;
        }

        private void KillCalculationEngine()
        {
            // Kill is attempted only when a process exists, is reported running and has not exited
            // yet.
            if (_runCalculationEngine != null && _runCalculationEngine.IsRunning() && !_runCalculationEngine.HasExited)
            {
                _runCalculationEngine.Kill();
            }
        }

        private void StartExport(CalculationProcessBase calculationProcess)
        {
            if (CheckCancelation())
            {
                return;
            }

            // Validation failures thrown here are DiagnosticExceptions that go to Calculate's
            // catch, not to TryModelExport's.
            GroupBase buildingComplexGroup = GetBuildingComplex();

            if (TryModelExport(buildingComplexGroup))
            {
                RunEngine(calculationProcess);
            }
        }

        private GroupBase GetBuildingComplex()
        {
            /* According to the HeatLossCalculationMethod, we need a GroupBase parameter we can extract all
             * calculation data from. Since it'll be parsed into an input file, we need only one building group,
             * which encompasses all data we need. To be sure this is allowed/possible, let's check the amount of
             * groups of that type which can be considered for this calculation.
             *      1)  Method 2017:
             *          Only 1 group can be used: hence the HostModules.BuildingComplex
             *      2)  Method 2023:
             *          Multiple groups can be used: hence the HostModules.Building
             *       */

            var buildingComplexGroupDefinition = _module.GetExternalDefinition<BuildingComplexGroupDefinition>();
            // Only groups resolved for calculation by this module count, and exactly one building
            // complex group is required whatever the method.
            var buildingComplexGroups = _module.Host.Groups.Where(x =>
                x.GroupDefinitionId == buildingComplexGroupDefinition.TypeId && x.CalculatedResolved(_module)).ToArray();
            if (buildingComplexGroups.Length != 1)
            {
                throw new DiagnosticException(ErrorKey.Warning_InvalidNumberOfBuildingComplexGroups);
            }

            var buildingGroupDefinition = _module.GetExternalDefinition<BuildingGroupDefinition>();

            var buildingGroups = _module.Host.Groups.Where(x =>
                x.GroupDefinitionId == buildingGroupDefinition.TypeId && x.CalculatedResolved(_module)).Count();

            // Method2023 accepts one or more building groups, and any other method needs exactly
            // one. For example, two buildings pass under 2023 but fail with
            // Error_InvalidNumberOfBuildingGroups under 2017.
            if (_calculationMethod == HeatLossCalculationMethod.Method2023)
            {
                if (buildingGroups == 0)
                {
                    throw new DiagnosticException(ErrorKey.Warning_InvalidNumberOfBuildingGroups);
                }
            }
            else if(buildingGroups != 1)
            {
                throw new DiagnosticException(ErrorKey.Error_InvalidNumberOfBuildingGroups);
            }
            // At least one room resolved for this module must exist, otherwise there is nothing to
            // calculate.
            int roomCount = _module.Host.Rooms.Count(room => room.CalculatedResolved(_module));
            if (roomCount == 0)
            {
                throw new DiagnosticException(ErrorKey.Warning_UnableToFindSpaces);
            }

            // Length was checked to be exactly 1 above, so Single cannot throw here.
            return buildingComplexGroups.Single();
        }

        private bool TryModelExport(GroupBase buildingComplexGroup)
        {
            // The input file has a fixed name inside the per-run mapping directory, and RunEngine
            // checks that it exists before starting the engine.
            _exportFilePath = Path.Combine(_mappingDirPath, "HeatLossInput.xml");

            try
            {
                return ExportModel(buildingComplexGroup);
            }
            catch(Exception exception)
            {
                // Every exception type is caught here, so an export failure becomes a notification
                // plus ReportError and never reaches Calculate.
                DiagnosticException diagnosticException = exception as DiagnosticException;
                if (diagnosticException != null)
                {
                    Logger.NotifyUser(diagnosticException);
                }
                else
                {
                    Logger.NotifyUser(ErrorKey.Error_UnknownExceptionExport, exception);
                }
                _calculationProcess.ReportError();
                return false;
            }
        }

        private bool ExportModel(GroupBase buildingComplexGroup)
        {
            if (CheckCancelation())
            {
                return false;
            }

            var progressExportModel = new CalculationProgress(
                _calculationProcess,
                ExportModelProgressStartPercentage,
                CalculationProgressStartPercentage);

            var modelExport = new ModelExport(
                _calculationProcess,
                progressExportModel,
                CheckCancelation,
                _calculationMethod,
                _calculationDetail,
                _exportFilePath,
                _uniqueNumbers,
                _project,
                buildingComplexGroup,
                _module);

            // A false result from Export ends the run here without ReportError. On success, the
            // exporter supplies the result and error file paths that TryImportResults uses later.
            if (!modelExport.Export())
            {
                return false;
            }

            _resultsFilePath = modelExport.ResultsFilePath;
            _errorFilePath = modelExport.ErrorFilePath;
            return true;
        }

        private string EngineDirectory
        {
            get
            {
                // Resolved from application settings on first use, then cached for the rest of
                // this instance's life.
                return _engineDirectory ?? (_engineDirectory = OperationInfoBase.GetAbsolutePath(ServiceLocator.Container.Resolve<ApplicationSettings>().HeatLossCalculationEngineFolder));
            }
        }

        private void RunEngine(CalculationProcessBase calculationProcess)
        {
            if (CheckCancelation())
            {
                return;
            }

            _calculationEngineProgress = new CalculationProgress(_calculationProcess, CalculationProgressStartPercentage, ResultsImportProgressStartPercentage);
            // Engine progress is reported only as 0 before start and 1 after exit; nothing is
            // reported while the engine runs.
            _calculationEngineProgress.ReportProgress(0, Resources.HeatLossCalculation_ProgressUpdate_CalculationBegin);

            try
            {
                string engineExeFilePath = Path.Combine(EngineDirectory, "WvBerekening.exe");

                if (!File.Exists(engineExeFilePath))
                {
                    throw new DiagnosticException(ErrorKey.Error_CalculationEngineNotFound, new[] { engineExeFilePath }, new FileInfo(engineExeFilePath));
                }
                if (!File.Exists(_exportFilePath))
                {
                    throw new DiagnosticException(ErrorKey.Error_ExportFileNotFound, new[] { _exportFilePath }, new FileInfo(_exportFilePath));
                }

                _runCalculationEngine = new Process();
                _runCalculationEngine.StartInfo.CreateNoWindow = true;
                _runCalculationEngine.StartInfo.FileName = engineExeFilePath;
                // The input path is quoted so that spaces in it stay one argument, and it is
                // followed by the method year, for example a quoted path and then 2017.
                _runCalculationEngine.StartInfo.Arguments = '"' + _exportFilePath + "\""  + " " + GetMethodArgument(_calculationMethod);
                _runCalculationEngine.StartInfo.UseShellExecute = false;
                _runCalculationEngine.EnableRaisingEvents = true;

                _runCalculationEngine.Start();
                // Blocks this thread until the engine ends, whether it finishes or is killed.
                _runCalculationEngine.WaitForExit();

                PostProcess(calculationProcess);
            }
            catch (DiagnosticException diagnosticException)
            {
                // Only DiagnosticException is caught here and in Calculate, so other exception
                // types from starting the process reach the caller.
                Logger.NotifyUser(diagnosticException);
                _calculationProcess.ReportError();
            }
        }

        /// <summary>
        /// Maps the method to the year string the engine takes on its command line; any other enum
        /// value throws.
        /// </summary>
        private static string GetMethodArgument(HeatLossCalculationMethod calculationMethod)
        {
            switch (calculationMethod)
            {
                case HeatLossCalculationMethod.Method2017:
                    return "2017";
                case HeatLossCalculationMethod.Method2023:
                    return "2023";
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void PostProcess(CalculationProcessBase calculationProcess)
        {
            // Returning here on cancelation skips the disposal below, which leaves
            // _runCalculationEngine for Dispose to release.
            if (CheckCancelation())
            {
                return;
            }

            _calculationEngineProgress.ReportProgress(1, Resources.HeatLossCalculation_ProgressUpdate_CalculationEnd);

            if (!HandleExitCode())
            {
                _calculationProcess.ReportError();
            }
            else
            {
                StartResultsImport(calculationProcess);
            }

            // Released only after HandleExitCode has read ExitCode and the import has run.
            _runCalculationEngine.Dispose();
            _runCalculationEngine = null;
        }

        private void StartResultsImport(CalculationProcessBase calculationProcess)
        {
            if (CheckCancelation())
            {
                return;
            }

            if(TryImportResults(calculationProcess))
            {
                if (CheckCancelation())
                {
                    return;
                }

                // Formatted reports are always stored under Method2023, and under other methods
                // only when flexible reports are enabled.
                if(_calculationMethod == HeatLossCalculationMethod.Method2023 || _projectData.Settings.EnableFlexibleReports)
                {
                    var progress = new CalculationProgress(_calculationProcess, StoreFormattedReportsProgressStartPercentage, 100);
                    _module.StoreFormattedReports(progress, _calculationProcess);
                }
            }
            else
            {
                _calculationProcess.ReportError();
            }
        }

        /// <returns>true if the process exit code is 0.</returns>
        private bool HandleExitCode()
        {
            // Returns false without any notification when there is no process or it has not
            // exited.
            if (_runCalculationEngine == null || !_runCalculationEngine.HasExited)
            {
                return false;
            }

            // Codes -1, -2 and -3 each have their own error message, 0 is success, and any other
            // code gets the generic external process error.
            switch (_runCalculationEngine.ExitCode)
            {
                case -1:
                    Logger.NotifyUser(ErrorKey.Error_ErrorReportedByEngine);
                    return false;
                case -2:
                    Logger.NotifyUser(ErrorKey.Error_EngineDataFileRead);
                    return false;
                case -3:
                    Logger.NotifyUser(ErrorKey.Error_EngineDataFileWrite);
                    return false;
                case 0:
                    return true;
                default:
                    Logger.NotifyUser(ErrorKey.Error_UndefinedExternalProcessError);
                    return false;
            }
        }

        private bool TryImportResults(CalculationProcessBase calculationProcess)
        {
            var progressImportResults = new CalculationProgress(
                _calculationProcess,
                ResultsImportProgressStartPercentage,
                StoreFormattedReportsProgressStartPercentage);

            // The import gets the caller's process argument while its progress uses the stored
            // field; Calculate passes the same object for both.
            var resultsImport = new ResultsImport(
                calculationProcess,
                progressImportResults,
                _calculationMethod,
                _calculationDetail,
                _uniqueNumbers,
                _mappingDirPath,
                _resultsFilePath,
                _errorFilePath);

            // The stored process is cast to CalculationProcess, so another type throws here; the
            // module comes from its definition rather than from _module.
            var module = ((CalculationProcess)_calculationProcess).CalculationDefinition.ContainingModule;
            return resultsImport.TryImport(module);
        }


        // Because IDisposable is implemented the CA will run a SuppressMessage on the _runCalculationEngine instance.
        // However MSBuild still produces a warning, so we suppress is like this.
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_runCalculationEngine", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected virtual void Dispose(bool disposing)
        {
            // The engine process is the only resource released; every call after the first does
            // nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    _runCalculationEngine?.Dispose();
                }
                _disposed = true;
            }
        }

        public string Calculate(CalculationProcessBase calculationProcess)
        {
            // These two fields must be set first, because every CheckCancelation call and error
            // report depends on them.
            _calculationProcess = calculationProcess;
            _cancelationToken = new CancelationToken(_calculationProcess);

            var clearResultsProgress = new CalculationProgress(_calculationProcess,
                ClearResultsProgressStartPercentage,
                ExportModelProgressStartPercentage);
            // Results are cleared before any validation, so earlier results are gone even if this
            // run fails later.
            _module.ClearResults(clearResultsProgress, calculationProcess);

            DeleteOldMappingDirs();

            _mappingDirPath = CreateMappingDir();

            _project = _module.Host.Project;
            _projectData = _project.GetAspectData<NativeProjectData>(calculationProcess);
            _uniqueNumbers = new UniqueNumbers(_module.Host, calculationProcess);

            // Method and detail are read once per run and kept in fields for export, the engine
            // arguments, import and report storage.
            _calculationMethod = _projectData.Settings.HeatLossCalculationSettings.CalculationMethod;
            _calculationDetail = _projectData.Settings.HeatLossCalculationSettings.CalculationDetail;
            try
            {
                StartExport(calculationProcess);
            }
            catch (DiagnosticException diagnosticException)
            {
                Logger.NotifyUser(diagnosticException);
                _calculationProcess.ReportError();
            }

            // The mapping directory path is returned even when a step reported an error, because
            // those errors are not thrown.
            return _mappingDirPath;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
