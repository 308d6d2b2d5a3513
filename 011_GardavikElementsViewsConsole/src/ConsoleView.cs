/*
 * Provides a console front end that runs project calculations and converts project files through a
 * ConsolePresenter. The presenter is built from services resolved in the service locator, and this
 * view handles output for it. Run opens a project, then runs the heat-loss, cooling-need and
 * building-simulation calculations in that order, copying each successful result next to the
 * project file under its own prefix. Import creates or opens the presenter's current project
 * according to the file extension, and Export writes that current project out. Failed
 * calculations, imports and exports set the process exit code to 1, while a failure to store
 * results is only reported. Messages are coloured by problem level and filtered by attention level
 * and the diagnostic feature switch.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.AutoCad;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.Presenters.Console;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Console.Properties;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using DataExchangeClr;
using JetBrains.Annotations;

namespace Gardavik.Elements.Views.Console
{
    [SuppressMessage("ReSharper", "LocalizableElement", Justification = @"Development")]
    public class ConsoleView : IConsoleView
    {
        /// <summary>
        /// Created and initialised in the constructor, and owned by this view: Dispose(bool)
        /// disposes it.
        /// </summary>
        private readonly ConsolePresenter _presenter;
        /// <summary>
        /// Set once by Dispose(bool) and never reset; after that, Run and Import throw through
        /// ValidateNonDisposedState.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Resolves the logging appender, event aggregator, calculation filter, license provider
        /// and model manager from the container, and hands them to the presenter together with this
        /// view.
        /// </summary>
        public ConsoleView()
        {
            var logging = ServiceLocator.Container.Resolve<UserLoggingAppender>();
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var filter = ServiceLocator.Container.Resolve<CalculationDefinitionFilter>();
            var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
            var modelManager = ServiceLocator.Container.Resolve<IModelManager>();

            _presenter = new ConsolePresenter(this, logging, eventAggregator, modelManager, licenseProvider, filter);
            // Called once, before any public member can use the presenter.
            _presenter.Init();
        }

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already released the presenter, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Running it again does nothing because of the flag. The presenter is disposed only on the
        /// disposing path, but the flag is set on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _presenter.Dispose();
                }
                _disposed = true;
            }
        }

        private void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                // The view's ToString() result is used as the object name in the exception.
                throw new ObjectDisposedException(ToString());
            }
        }

        #endregion

        #region IConsoleView

        public void Run(string projectPath)
        {
            ValidateNonDisposedState();

            ShowMessage(@"Running project '" + projectPath + @"'", ProblemLevel.Info);

            // A null result means the project did not open; then no calculation runs and
            // CloseProject is not called.
            if (_presenter.OpenProject(projectPath) != null)
            {
                RunHeatLossCalculation(projectPath);
                RunCoolingNeedCalculation(projectPath);
                RunBuildingSimulation(projectPath);

                // Reached only after all three calculation steps have returned, because each step
                // catches its own storing errors.
                _presenter.CloseProject();

                ShowMessage(@"End of running project '" + projectPath + @"'", ProblemLevel.Info);
            }
            else
            {
                ShowMessage(@"Could not open project '" + projectPath + @"'", ProblemLevel.Error);
            }
        }

        /// <summary>
        /// If TryExecuteHeatLossCalculation returns false, nothing is printed and the exit code is
        /// left unchanged. Otherwise CalculationIsSucceeded, checked right after the call, decides
        /// between storing the results and reporting failure.
        /// </summary>
        private void RunHeatLossCalculation(string projectPath)
        {
            if (_presenter.TryExecuteHeatLossCalculation())
            {
                if (_presenter.CalculationIsSucceeded)
                {
                    try
                    {
                        // A null directory is turned into a thrown exception, so it ends in the
                        // same "could not store" message as a failed copy.
                        var path = Path.GetDirectoryName(projectPath);
                        if (path != null)
                        {
                            const string conHeatLossPrefix = "vhlc_";
                            var projectNameWithoutExtension = Path.GetFileNameWithoutExtension(projectPath);
                            // For example, "C:\proj\house.vp" gives "C:\proj\vhlc_house"; no
                            // extension is added to the result path.
                            var resultFilePath = Path.Combine(path, conHeatLossPrefix + projectNameWithoutExtension);
                            _presenter.CopyResultFilesHeatLoss(resultFilePath);

                            ShowMessage(@"Results of heat-loss calculation for project '" + projectPath + @"' stored in '" + resultFilePath + @"'", ProblemLevel.Info);
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        ShowMessage(@"Could not store the results of heat-loss calculation for project '" + projectPath + @"'", ProblemLevel.Error);
                    }
                }
                else
                {
                    ShowMessage(@"Heat-loss calculation failed for project '" + projectPath + @"'", ProblemLevel.Error);
                    // Only a failed calculation sets exit code 1; the next calculation steps still
                    // run.
                    Environment.ExitCode = 1;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the heat-loss step, with its own presenter calls and the
        /// "vcnc_" prefix.
        /// </summary>
        private void RunCoolingNeedCalculation(string projectPath)
        {
            if (_presenter.TryExecuteCoolingNeedCalculation())
            {
                if (_presenter.CalculationIsSucceeded)
                {
                    try
                    {
                        var path = Path.GetDirectoryName(projectPath);
                        if (path != null)
                        {
                            const string conCoolingNeedPrefix = "vcnc_";
                            var projectNameWithoutExtension = Path.GetFileNameWithoutExtension(projectPath);
                            // For example, "C:\proj\house.vp" gives "C:\proj\vcnc_house".
                            var resultFilePath = Path.Combine(path, conCoolingNeedPrefix + projectNameWithoutExtension);
                            _presenter.CopyResultFilesCoolingNeed(resultFilePath);

                            ShowMessage(@"Results of cooling-need calculation for project '" + projectPath + @"' stored in '" + resultFilePath + @"'", ProblemLevel.Info);
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        ShowMessage(@"Could not store the results of cooling-need calculation for project '" + projectPath + @"'", ProblemLevel.Error);
                    }
                }
                else
                {
                    ShowMessage(@"Cooling-need calculation failed for project '" + projectPath + @"'", ProblemLevel.Error);
                    Environment.ExitCode = 1;
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the other two steps, using the "vbsc_" prefix and the
        /// building-simulation presenter calls.
        /// </summary>
        private void RunBuildingSimulation(string projectPath)
        {
            if (_presenter.TryExecuteBuildingSimulation())
            {
                if (_presenter.CalculationIsSucceeded)
                {
                    try
                    {
                        var path = Path.GetDirectoryName(projectPath);
                        if (path != null)
                        {
                            const string conBuildingSimulationPrefix = "vbsc_";
                            var projectNameWithoutExtension = Path.GetFileNameWithoutExtension(projectPath);
                            // For example, "C:\proj\house.vp" gives "C:\proj\vbsc_house".
                            var resultFilePath = Path.Combine(path, conBuildingSimulationPrefix + projectNameWithoutExtension);
                            _presenter.CopyResultFilesBuildingSimulation(resultFilePath);

                            ShowMessage(@"Results of building simulation for project '" + projectPath + @"' stored in '" + resultFilePath + @"'", ProblemLevel.Info);
                        }
                        else
                        {
                            throw new Exception();
                        }
                    }
                    catch (Exception)
                    {
                        ShowMessage(@"Could not store the results of building simulation for project '" + projectPath + @"'", ProblemLevel.Error);
                    }
                }
                else
                {
                    ShowMessage(@"Building simulation failed for project '" + projectPath + @"'", ProblemLevel.Error);
                    Environment.ExitCode = 1;
                }
            }
        }

        /// <summary>
        /// Uses Notify, so the message is printed whatever the diagnostic switch says;
        /// WriteToConsole still decides about ProblemLevel.Unknown.
        /// </summary>
        public void ShowMessage(string message, ProblemLevel problemLevel)
        {
            ShowMessage(message, problemLevel, AttentionLevel.Notify);
        }

        /// <summary>
        /// Diagnose messages are dropped unless diagnostic mode is on; Alert waits
        /// for Enter only in diagnostic mode, so unattended runs never block on input.
        /// </summary>
        public void ShowMessage(string message, ProblemLevel problemLevel, AttentionLevel attentionLevel)
        {
            switch (attentionLevel)
            {
                case AttentionLevel.Diagnose:
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        WriteToConsole(message, problemLevel);
                    }
                    break;
                // Notify and Log print the same way on the console.
                case AttentionLevel.Notify:
                case AttentionLevel.Log:
                    WriteToConsole(message, problemLevel);
                    break;
                case AttentionLevel.Alert:
                    WriteToConsole(message, problemLevel);
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        System.Console.WriteLine(Resources.Press_Enter_key_to_continue___);
                        System.Console.ReadLine();
                    }
                    break;
                // Unknown is tolerated silently in normal mode and rejected in diagnostic mode, so
                // callers passing it surface during development only.
                case AttentionLevel.Unknown:
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        throw new ArgumentOutOfRangeException("attentionLevel", attentionLevel, Resources.Exception_EnumNotHandled);
                    }
                    break;
                // Only values outside the declared AttentionLevel members reach here, and they
                // throw in every mode.
                default:
                    throw new ArgumentOutOfRangeException("attentionLevel");
            }
        }

        /// <summary>
        /// ProblemLevel.Unknown writes nothing in normal mode, since no colour is chosen and the write
        /// is skipped.
        /// </summary>
        private static void WriteToConsole(string message, ProblemLevel level)
        {
            // Nullable so that the Unknown case can leave no colour, which skips the write below.
            ConsoleColor? color;

            switch (level)
            {
                case ProblemLevel.Info:
                    color = ConsoleColor.Cyan;
                    break;
                case ProblemLevel.Warning:
                    color = ConsoleColor.Yellow;
                    break;
                case ProblemLevel.Error:
                    color = ConsoleColor.Red;
                    break;
                case ProblemLevel.Unknown:
                    if (FeatureSwitch.IsDiagnosticModeEnabled)
                    {
                        throw new ArgumentOutOfRangeException("level", level, Resources.Exception_EnumNotHandled);
                    }
                    color = null;
                    break;
                default:
                    // Values outside the enum throw here even when diagnostic mode is off.
                    throw new ArgumentOutOfRangeException("level", level, Resources.Exception_EnumNotHandled);
            }

            if (color.HasValue)
            {
                // The using block restores the previous foreground colour after the line is
                // written, including when WriteLine throws.
                using (SetConsoleColor(color.Value))
                {
                    System.Console.WriteLine(message);
                }
            }
        }

        /// <summary>
        /// Reads the current foreground colour before changing it, and puts the restore lambda in a
        /// Finalizer that the caller's using block disposes.
        /// </summary>
        private static IDisposable SetConsoleColor(ConsoleColor foregroundColor)
        {
            ConsoleColor previousColor = System.Console.ForegroundColor;
            System.Console.ForegroundColor = foregroundColor;

            return new Finalizer(() => System.Console.ForegroundColor = previousColor);
        }

        public void Import([NotNull] InputParameters parameters)
        {
            ValidateNonDisposedState();

            ShowMessage(string.Format(Resources.Importing_project___0, parameters.ImportFilename), ProblemLevel.Info);

            bool imported;
            // The switch compares extensions exactly, so a name with an uppercase extension or no
            // extension falls to the data-exchange branch.
            var extension = Path.GetExtension(parameters.ImportFilename);

            switch (extension)
            {
                case ".vp":
                case ".vpbim":
                    // For .vp and .vpbim, the file is opened directly as the presenter's current
                    // project.
                    imported = ImportElementsProject(parameters);
                    break;
                case ".dxf":
                case ".dwg":
                    imported = ImportCadProject(parameters);
                    break;
                case ".ifc":
                    imported = ImportIfcProject(parameters);
                    break;
                default:
                    imported = ImportDataExchangeProject(parameters);
                    break;
            }

            if (imported)
            {
                ShowMessage(string.Format(Resources._succes), ProblemLevel.Info);
            }
            else
            {
                ShowMessage(string.Format(Resources._failed), ProblemLevel.Error);
                // Exit code 1 matches the console's ExitCode.Failed; Program keeps a code set here.
                Environment.ExitCode = 1;
            }
        }

        /// <summary>
        /// Succeeds exactly when OpenProject returns a project.
        /// </summary>
        private bool ImportElementsProject([NotNull] InputParameters parameters)
        {
            return _presenter.OpenProject(parameters.ImportFilename) != null;
        }

        private bool ImportCadProject([NotNull] InputParameters parameters)
        {
            // Each CAD, IFC and data-exchange import starts from a fresh project created by the
            // presenter and writes into that project's geometry and current variant.
            _presenter.CreateProject();

            Geometry geometry = _presenter.CurrentProject.CurrentProjectVersion.Geometry;
            var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(geometry);

            var importAgent = new ImportAgent();
            AcDrawing drawing = importAgent.OpenFile(parameters.ImportFilename);
            drawing.ImportRoomNames = parameters.ImportNames;
            drawing.ImportSubfaces = parameters.ImportDoors;

            // Counts only the layers that are found, so sort numbers stay contiguous. For example,
            // Layers ["A","X","B"] with X missing gives A=1 and B=2, and X produces a warning.
            var layerOrder = 0;
            foreach (string layerName in parameters.Layers)
            {
                // Matches names exactly, and only the first layer with that name is used.
                var layer = drawing.Layers.Find(item => item.Name == layerName);
                if (layer != null)
                {
                    layer.UseAsBuildingLayer = true;
                    layer.SortNumber = ++layerOrder;
                    // Processes the layer with the drawing's grid length, as soon as it is marked.
                    layer.Process(drawing.GridLength);
                }
                else
                {
                    ShowMessage(string.Format(Resources.Warning_layer_0_not_found, layerName), ProblemLevel.Warning);
                }
            }

            // The importer is disposed once its content has been transferred into the geometry.
            using (var importer = importAgent.ModelToImporter(drawing))
            {
                importAgent.ImporterToGeometry(importer, geometry, _presenter.CurrentProject.CurrentProjectVersion.CurrentVariant);
            }

            // Reports success whenever no exception escapes; a layer that is not found only
            // produces a warning.
            return true;
        }

        private bool ImportIfcProject([NotNull] InputParameters parameters)
        {
            _presenter.CreateProject();

            bool result;
            Geometry geometry = _presenter.CurrentProject.CurrentProjectVersion.Geometry;
            var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(geometry);

            // Turns on subface import and stitching, turns off column merging, and sets the
            // Epsilon value before the file is opened.
            var agent = new Agent
            {
                DoSubfaceImport = true,
                EnableStitching = true,
                DoMergeColumns = false,
                Epsilon = 0.001
            };

            // The result depends only on whether the file opens; ModelToGeometry is called only
            // after a successful open.
            if (agent.OpenFile(parameters.ImportFilename))
            {
                agent.ModelToGeometry(geometry, _presenter.CurrentProject.CurrentProjectVersion.CurrentVariant, null);
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        private bool ImportDataExchangeProject([NotNull] InputParameters parameters)
        {
            _presenter.CreateProject();

            var project = _presenter.CurrentProject.CurrentProjectVersion;

            // Points the world builder for this geometry at the current variant and synchronises
            // spaces before the importer is handed over.
            var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(project.Geometry);
            worldBuilder.SetVariant(project.CurrentVariant);
            worldBuilder.Synchronise(SyncType.UpdateSpaces);

            var importer = new Importer();
            importer.open(parameters.ImportFilename);

            // The import result is whatever the world builder's Importer call returns.
            return worldBuilder.Importer(importer);
        }

        public void Export([NotNull] InputParameters parameters)
        {
            // The full path is printed, so a relative export name shows where it resolves from the
            // current directory.
            ShowMessage(string.Format(Resources.Exporting_project_0, Path.GetFullPath(parameters.ExportFilename)), ProblemLevel.Info);

            var result = false;
            var extension = Path.GetExtension(parameters.ExportFilename);

            switch (extension)
            {
                case ".vp":
                case ".vpbim":
                    // Saving in the native formats counts as success once SaveProject returns.
                    _presenter.SaveProject(parameters.ExportFilename);
                    result = true;
                    break;
                case ".dxf":
                case ".dwg":
                    // DXF and DWG only print a notice and leave result false, so they end as a
                    // failure with exit code 1.
                    ShowMessage(string.Format(Resources.Exporting_to_0_is_not_implemented, extension), ProblemLevel.Info);
                    break;
                case ".ifc":
                    // IFC export also ends as a failure with exit code 1 after its notice.
                    ShowMessage(string.Format(Resources.Exporting_to_0_is_not_implemented, extension), ProblemLevel.Info);
                    break;
                default:
                    // Any other extension is written through the data-exchange Exporter from the
                    // current project version, after the same variant and space synchronisation
                    // used for import.
                    var project = _presenter.CurrentProject.CurrentProjectVersion;

                    var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(project.Geometry);
                    worldBuilder.SetVariant(project.CurrentVariant);
                    worldBuilder.Synchronise(SyncType.UpdateSpaces);

                    var exporter = new Exporter();
                    worldBuilder.Exporter(exporter);

                    // The result of the Export call depends only on whether the exporter saves the
                    // file.
                    result = exporter.save(parameters.ExportFilename);
                    break;
            }

            if (result)
            {
                ShowMessage(string.Format(Resources._succes), ProblemLevel.Info);
            }
            else
            {
                ShowMessage(string.Format(Resources._failed), ProblemLevel.Error);
                // Exit code 1 matches the console's ExitCode.Failed; Program keeps a code set here.
                Environment.ExitCode = 1;
            }
        }

        #endregion
    }
}
