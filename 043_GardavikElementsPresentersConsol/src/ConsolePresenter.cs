/*
 * Drives a console front end for the building model: it opens, creates, saves and closes a project
 * through the model manager, runs heat loss, cooling need or building simulation calculations
 * through a calculation host, and copies an engine's result files to a chosen folder. Log events
 * from the logging appender are formatted and passed to the view. Init must run before any
 * calculation, because it subscribes to the log events, initialises the host and builds the
 * undo/redo wrapper that each run uses. Each run stores its definition and process in fields, and
 * CalculationIsSucceeded and the copy methods read those fields later.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Console.Properties;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostAccess;

namespace Gardavik.Elements.Presenters.Console
{
    /// <summary>
    /// Owns the calculation host it creates and, after Init, the undo/redo wrapper; Dispose
    /// releases both along with the latest calculation process.
    /// </summary>
    public class ConsolePresenter : IDisposable
    {
        private readonly IConsoleView _view;
        private readonly UserLoggingAppender _userLoggingAppender;
        private readonly IModelManager _modelManager;
        private readonly CalculationDefinitionFilter _calculationDefinitionFilter;
        private readonly CalculationHost _calculationHost;

        private bool _disposed = false;

        /// <summary>
        /// Definition and process of the most recent run of any kind; CalculationIsSucceeded passes
        /// these to the host, and Dispose releases the process.
        /// </summary>
        private CalculationDefinitionBase _calculationDefinition;
        private CalculationProcess _calculationProcess;

        private UndoRedoCommandWrapper _undoRedoCommandWrapper;

        private readonly EventAggregator _eventAggregator;

        /// <summary>
        /// Set by the matching Try method, to null when the filter finds no definition; the copy
        /// method for the same kind reads its MappingDirPath.
        /// </summary>
        private HeatLossCalculationDefinition _heatLossCalculationDefinition;

        private CoolingNeedCalculationDefinition _coolingNeedCalculationDefinition;

        private BuildingSimulationCalculationDefinition _buildingSimulationCalculationDefinition;

        public ConsolePresenter(
            IConsoleView view, 
            UserLoggingAppender userLoggingAppender, 
            EventAggregator eventAggregator, 
            IModelManager modelManager, 
            LicenseProvider licenseProvider, 
            CalculationDefinitionFilter calculationDefinitionFilter)
        {
            // Only the view is checked for null here; the other dependencies are stored as passed.
            _view = view ?? throw new ArgumentNullException(nameof(view));
            _userLoggingAppender = userLoggingAppender;
            _modelManager = modelManager;
            _calculationDefinitionFilter = calculationDefinitionFilter;
            // The host shares the filter and aggregator with this presenter; its Init is called
            // later, from this class's Init.
            _calculationHost = new CalculationHost(calculationDefinitionFilter, licenseProvider, eventAggregator, null);
            _eventAggregator = eventAggregator;
        }

        #region Disposing

        public void Dispose()
        {
            // Cleanup is done here, so the finalizer call is suppressed.
            Dispose(true);

            GC.SuppressFinalize(this);
        }



        // http://blogs.msdn.com/b/codeanalysis/archive/2015/05/12/how-are-dispose-methods-to-be-handled.aspx
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_undoRedoCommandWrapper", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected virtual void Dispose(bool disposing)
        {
            // This flag makes a second Dispose call do nothing.
            if (!_disposed)
            {
                // Managed objects are released only on an explicit Dispose, not from a finalizer
                // path.
                if (disposing)
                {
                    _calculationHost.Dispose();

                    // The process is null until a calculation has run, and the wrapper is null
                    // until Init has run, so both are released with ?.
                    _calculationProcess?.Dispose();

                    // Removing the handlers stops the appender from calling into this presenter,
                    // so no messages reach the view after disposal.
                    UnsubscribeFromExternalEvents();

                    _undoRedoCommandWrapper?.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Called at the start of Init and of each Try method; the other public members do not call
        /// it.
        /// </summary>
        protected void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
        }
        #endregion
        

        public void Init()
        {
            ValidateNonDisposedState();

            // Subscribing before the host initialises means log messages raised during that step
            // are already passed to the view.
            SubscribeToExternalEvents();

            _calculationHost.Init();

            // The undo area comes from the global container; the Try methods use the wrapper, so
            // they require Init to have run first.
            var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            _undoRedoCommandWrapper = new UndoRedoCommandWrapper(undoRedoArea);
        }

        private void SubscribeToExternalEvents()
        {
            _userLoggingAppender.UserLoggingAppended += UserLoggingAppenderOnUserLoggingAppended;
            _userLoggingAppender.SimpleLoggingAppended += UserLoggingAppenderOnSimpleLoggingAppended;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // The appender is not checked in the constructor, so it may be null here.
            if (_userLoggingAppender != null)
            {
                _userLoggingAppender.UserLoggingAppended -= UserLoggingAppenderOnUserLoggingAppended;
                _userLoggingAppender.SimpleLoggingAppended -= UserLoggingAppenderOnSimpleLoggingAppended;
            }
        }

        private void UserLoggingAppenderOnSimpleLoggingAppended(object sender, LoggingEventArgs e)
        {
            // Simple log entries carry no event info, so the problem and attention levels are
            // derived from the log level.
            _view.ShowMessage(e.Logging.RenderedMessage, e.Logging.Level.ToProblemLevel(), e.Logging.Level.ToAttentionLevel());
        }

        private void UserLoggingAppenderOnUserLoggingAppended(object sender, UserLoggingEventArgs e)
        {
            var msg = new StringBuilder();

            // Every message starts with the event id, for example "event: 17; ".
            msg.AppendFormat("event: {0}; ", e.Info.Id);

            var formatArgs = e.LogEvent.GetFormatArgs();

            // Format arguments are applied with the current culture; with no arguments, or no text
            // for the event, the message is taken as is, so braces in it need no escaping.
            if (formatArgs != null && e.Info.GetMessageOrFormat() != null)
            {
                // Example: format "Room {0} has no walls" with argument "A1" gives "event: 17;
                // Room A1 has no walls"; a placeholder index beyond the argument count makes
                // AppendFormat throw FormatException.
                msg.AppendFormat(CultureInfo.CurrentCulture, e.Info.GetMessageOrFormat(), formatArgs);
            }
            else
            {
                // Appending a null string adds nothing, so the message is then just the event
                // prefix.
                msg.Append(e.Info.GetMessageOrFormat());
            }

            // Unlike simple log entries, the levels are taken directly from the event info.
            _view.ShowMessage(msg.ToString(), e.Info.ProblemLevel, e.Info.AttentionLevel);
        }

        /// <summary>
        /// Null when no project is open; CreateProject and OpenProject set it, and CloseProject and
        /// a failed open clear it.
        /// </summary>
        public Project CurrentProject { get; private set; }

        private bool ProjectIsActive => CurrentProject != null;


        /// <summary>
        /// Does nothing when no project is current.
        /// </summary>
        public void CloseProject()
        {
            if (ProjectIsActive)
            {
                _modelManager.CloseProject();
                CurrentProject = null;
            }
        }

        /// <summary>
        /// Builds creation data with default values and makes the resulting project current.
        /// </summary>
        public void CreateProject()
        {
            var data = new NewProjectData();
            data.SetDefaultValues();

            CurrentProject =_modelManager.CreateProject(data);
        }

        public void SaveProject(string filename)
        {
            _modelManager.SaveProjectAs(CurrentProject, filename, true);
        }

        public Project OpenProject(string fileName)
        {
            // Any open project is closed first, so an empty name or a failed open leaves no
            // project current.
            CloseProject();

            // A null or empty name returns null without attempting to open a file.
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    CurrentProject = _modelManager.OpenProject(fileName);
                }
                catch (ProjectVersionException ex)
                {
                    // NoMisMatch shows no message, too old a file is reported as an Error, a newer
                    // file as a Warning, and any other value throws ArgumentOutOfRangeException
                    // out of this method; in every handled case the project is cleared.
                    VersionValidationResult comparisonResult = ex.ComparisonResult;
                    switch (comparisonResult)
                    {
                        case (VersionValidationResult.NoMisMatch):
                            break;
                        case (VersionValidationResult.NoLongerSupported):
                            // The message includes the file name and the version carried by the
                            // exception.
                            string e = string.Format("De versie van bestand '{0}', {1}, is te oud om te kunnen converteren. Neem contact op met Gardavik wanneer u dit bestand toch wilt kunnen openen", fileName, ex.DatabaseVersion);
                            _view.ShowMessage(e, ProblemLevel.Error, AttentionLevel.Alert);
                            break;
                        case (VersionValidationResult.NewerThanCurrent):
                            string s = string.Format("De versie van bestand '{0}', {1}, is nieuwer dan de applicatie ondersteunt. Controleer of u werkt met de laatste versie", fileName, ex.DatabaseVersion);
                            _view.ShowMessage(s, ProblemLevel.Warning, AttentionLevel.Alert);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                    CurrentProject = null;
                }
                catch (ProjectUpgradeException ex)
                {
                    // The converter's own exception message is appended to the user message.
                    string msg = "Tijdens het converteren van bestand '" + fileName + "' is het volgende probleem opgetreden:" + ex.Message;
                    _view.ShowMessage(msg, ProblemLevel.Error, AttentionLevel.Alert);
                    CurrentProject = null;
                }
                catch (ProjectSaveException)
                {
                    string msg = "Upgrade van bestand '" + fileName + "' naar de laatste versie is niet mogelijk omdat het bestand schrijfbeveiligd is. Hef eerst de schrijfbeveiliging op voordat u het bestand opent";
                    _view.ShowMessage(msg, ProblemLevel.Warning, AttentionLevel.Alert);
                    CurrentProject = null;
                }
                catch (Exception)
                {
                    string msg = "Bestand '" + fileName + "' is geen geldig projectbestand";
                    _view.ShowMessage(msg, ProblemLevel.Error, AttentionLevel.Alert);
                    CurrentProject = null;
                }

                // Only after a successful open is the geometry registered with the world builder
                // and a geometry recalculation requested.
                if (CurrentProject != null)
                {
                    WorldBuilderManager.Instance.FirstOrCreate(CurrentProject.CurrentProjectVersion.Geometry);
                    if (_eventAggregator != null)
                    {
                        var evt = _eventAggregator.GetEvent<GeometryRecalculationEvent>();
                        // The variant comes from the project manager in the container, not from
                        // CurrentProject.
                        var currentVariant = ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;
                        evt.Publish(new GeometryRecalculationEventArgs(currentVariant, null, true));
                    }
                }
            }

            return CurrentProject;
        }

        public bool CalculationIsSucceeded
        {
            // Reflects the most recent run of any kind; before any run, the host is given null for
            // both fields.
            get { return _calculationHost.CalculationHasSucceeded(_calculationDefinition, _calculationProcess); }
        }

        #region Calculation

        public bool TryExecuteHeatLossCalculation()
        {
            ValidateNonDisposedState();

            // When no definition is found, the method returns false without running, and the field
            // is still overwritten with null, so the matching copy method needs a successful
            // lookup first.
            _heatLossCalculationDefinition = _calculationDefinitionFilter.FindCalculationDefinition<HeatLossCalculationDefinition>();

            var success = _heatLossCalculationDefinition != null;

            if (success)
            {
                // Each run is wrapped in one undo/redo command, and EndCommand receives the run's
                // outcome. CurrentProject must be set, because the process is built from it.
                _undoRedoCommandWrapper.StartCommand(false, Resources.ConsolePresenter_HeatLossResults);

                _calculationDefinition = _heatLossCalculationDefinition;
                // A new process is created for each run, bound to the current variant and project
                // version.
                _calculationProcess = new CalculationProcess(null, CurrentProject.CurrentProjectVersion.CurrentVariant, _eventAggregator, CurrentProject.CurrentProjectVersion);                

                // The host's result replaces the lookup result as the return value.
                success = _calculationHost.TryExecuteCalculation(_calculationDefinition, _calculationProcess);

                _undoRedoCommandWrapper.EndCommand(success);
            }
            
            return success;
        }
        #endregion

        #region Calculation copying results

        /// <summary>
        /// Copies from the folder of the definition found by the latest heat loss run.
        /// </summary>
        public void CopyResultFilesHeatLoss(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException(nameof(dirName));
            }

            CopyResultFiles(dirName, _heatLossCalculationDefinition.MappingDirPath);
        }
        #endregion

        #region Cooling need calculation

        public bool TryExecuteCoolingNeedCalculation()
        {
            ValidateNonDisposedState();

            // Same sequence as the heat loss run, using the cooling need definition and its own
            // undo/redo label.
            _coolingNeedCalculationDefinition = _calculationDefinitionFilter.FindCalculationDefinition<CoolingNeedCalculationDefinition>();

            var success = _coolingNeedCalculationDefinition != null;

            if (success)
            {
                _undoRedoCommandWrapper.StartCommand(false, Resources.ConsolePresenter_CoolingNeedResults);

                _calculationDefinition = _coolingNeedCalculationDefinition;
                _calculationProcess = new CalculationProcess(null, CurrentProject.CurrentProjectVersion.CurrentVariant,
                    _eventAggregator, CurrentProject.CurrentProjectVersion);

                success = _calculationHost.TryExecuteCalculation(_calculationDefinition, _calculationProcess);

                _undoRedoCommandWrapper.EndCommand(success);
            }

            return success;
        }
        #endregion

        #region Cooling need calculation copying results

        /// <summary>
        /// Reads the definition found by the latest cooling need run.
        /// </summary>
        public void CopyResultFilesCoolingNeed(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException(nameof(dirName));
            }

            CopyResultFiles(dirName, _coolingNeedCalculationDefinition.MappingDirPath);
        }
        #endregion

        #region BuildingSimulation calculation
        public bool TryExecuteBuildingSimulation()
        {
            ValidateNonDisposedState();

            // Same sequence as the heat loss run, using the building simulation definition.
            _buildingSimulationCalculationDefinition = _calculationDefinitionFilter.FindCalculationDefinition<BuildingSimulationCalculationDefinition>();

            var success = _buildingSimulationCalculationDefinition != null;

            if (success)
            {
                _undoRedoCommandWrapper.StartCommand(false, Resources.ConsolePresenter_BuildingSimulationResults);

                _calculationDefinition = _buildingSimulationCalculationDefinition;
                _calculationProcess = new CalculationProcess(null, CurrentProject.CurrentProjectVersion.CurrentVariant, _eventAggregator, CurrentProject.CurrentProjectVersion);

                success = _calculationHost.TryExecuteCalculation(_calculationDefinition, _calculationProcess);

                _undoRedoCommandWrapper.EndCommand(success);
            }

            return success;
        }
        #endregion

        #region BuildingSimulation copying results
        /// <summary>
        /// Reads the definition found by the latest building simulation run.
        /// </summary>
        public void CopyResultFilesBuildingSimulation(string dirName)
        {
            if (dirName == null)
            {
                throw new ArgumentNullException(nameof(dirName));
            }

            CopyResultFiles(dirName, _buildingSimulationCalculationDefinition.MappingDirPath);
        }
        #endregion

        #region Copying results

        /// <summary>
        /// The destination is replaced, not merged. For example, if "res" holds old.txt and the
        /// source holds out.txt, "res" ends up with only out.txt.
        /// </summary>
        private void CopyResultFiles(string destinationDirPath, string sourceDirPath)
        {
            if (Directory.Exists(destinationDirPath))
            {
                // The recursive delete removes all earlier contents, including subfolders.
                Directory.Delete(destinationDirPath, true);
            }

            Directory.CreateDirectory(destinationDirPath);

            // Only top-level files are copied; subfolders of the source are not.
            var files = Directory.GetFiles(sourceDirPath);

            foreach (var sourceFile in files)
            {
                var filename = Path.GetFileName(sourceFile);

                var destinationFile = Path.Combine(destinationDirPath, filename);

                File.Copy(sourceFile, destinationFile, true);
            }
        }

        #endregion
    }
}
