using System;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;

namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingControlView
{
    /// <summary>
    /// Presenter for the building control view: use schedules, photovoltaic panels and systems. It
    /// owns a time schedule presenter and must be disposed.
    /// </summary>
    public class BuildingControlPresenter : PresenterTemplateBase, IDisposable
    {
        #region Fields

        /// <summary>
        /// <see langword="True"/> if this instance has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Created in Init through the overridable factory method.
        /// </summary>
        private TimeSchedulePresenter _timeSchedulePresenter;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingControlPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="projectManager">The project manager.</param>
        /// <param name="moduleInfoContainer">The ModuleInfo Container.</param>
        /// <param name="licenseProvider">The license provider.</param>
        /// <param name="moduleHostProvider">The ModuleHost provider.</param>
        public BuildingControlPresenter(
            IBuildingControlView view,
            IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer,
            LicenseProvider licenseProvider,
            ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider, moduleHostProvider)
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the libraries.
        /// </summary>
        /// <value>The libraries.</value>
        private ILibraries Libraries
        {
            get
            {
                // Input mode CENTRAL
                if (View.ViewInputMode == ComponentInputModeType.Central)
                {
                    // Central mode reads the central library, while the other modes read the
                    // current project.
                    return ProjectManager.CentralLibrary.Libraries;
                }

                return ProjectManager.CurrentProjectVersion.Libraries;
            }
        }

        private IBuildingControlView View => (IBuildingControlView)base.View;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Initialize the view with data.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Current instance has been disposed.</exception>
        public override void Init()
        {
            // Init on a disposed presenter throws.
            ValidateNonDisposedState();

            base.Init();

            // Init view.
            View.SetUseSchedule(Libraries.StateScheduleLibrary);
            View.SetPhotoVoltaicPanel(Libraries.PhotoVoltaicLibrary);
            // The schedule presenter must exist before ViewUpdated is subscribed, because the
            // handler uses it.
            InitializeTimeSchedulePresenter();

            // Subscribe to external events.
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the aspect container (the one that has aspects).
        /// </summary>
        /// <param name="aspectContainer">The AspectContainer.</param>
        /// <exception cref="ArgumentNullException"><paramref name="aspectContainer"/> is null.</exception>
        public override void SetAspectContainer(DomainObject aspectContainer)
        {
            // Check if the source is legitimate.
            base.SetAspectContainer(aspectContainer);

            // Check arguments
            if (!(aspectContainer is Building))
            {
                // Only a Building exposes the Control aspect.
                throw new Exception("The aspect container should be of type 'Building'!");
            }

            View.SetSource(((Building)aspectContainer).Control);
        }

        /// <summary>
        /// Add a new Photo Voltaic System.
        /// </summary>
        public void AddPhotoVoltaicSystem()
        {
            GetAspectData<BuildingControlData, BuildingControlTemplate>().CreatePhotoVoltaicSystem();
        }

        /// <summary>
        /// Copies the passed Photo Voltaic System and adds it to the list of Photo Voltaic Systems.
        /// </summary>
        /// <returns>The copied Photo Voltaic System.</returns>
        public PhotoVoltaicSystem CopyPhotoVoltaicSystem()
        {
            var source = View.GetPhotoVoltaicSystem();
            // If DomainCopy does not return a PhotoVoltaicSystem, copy becomes null and that null
            // is added.
            var copy = source.DomainCopy() as PhotoVoltaicSystem;

            GetAspectData<BuildingControlData, BuildingControlTemplate>().AddPhotoVoltaicSystem(copy);
            return copy;
        }

        /// <summary>
        /// Delete this Photo Voltaic System from the collection.
        /// </summary>
        public void DeletePhotoVoltaicSystem()
        {
            PhotoVoltaicSystem photoVoltaicSystem = View.GetPhotoVoltaicSystem();

            GetAspectData<BuildingControlData, BuildingControlTemplate>().RemovePhotoVoltaicSystem(photoVoltaicSystem);
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PhotoVoltaicPanelLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Reset reload the panel list, Move is ignored, and any other action
            // throws.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetPhotoVoltaicPanel(Libraries.PhotoVoltaicLibrary);
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// Initialize the <see cref="TimeSchedulePresenter"/> and the <see cref="TimeScheduleControl"/>.
        /// </summary>
        private void InitializeTimeSchedulePresenter()
        {
            // Going through the virtual factory lets tests put in their own schedule presenter.
            _timeSchedulePresenter = CreateTimeSchedulePresenter(View.TimeScheduleView);
            _timeSchedulePresenter.InitView();
        }

        /// <summary>
        /// Creates the time schedule presenter (overridable for test purpose).
        /// </summary>
        /// <param name="timeScheduleView">The time schedule view.</param>
        /// <returns>A new <see cref="TimeSchedulePresenter"/> instance.</returns>
        internal virtual TimeSchedulePresenter CreateTimeSchedulePresenter(ITimeScheduleView timeScheduleView)
        {
            return new TimeSchedulePresenter(timeScheduleView);
        }

        /// <summary>
        /// Subscribes to external events.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            View.ViewUpdated += BuildingControlViewOnUpdated;

            // Only project libraries are watched. Central libraries are not subscribed.
            if (View.ViewInputMode != ComponentInputModeType.Central)
            {
                Libraries.StateScheduleLibrary.CollectionChanged += StateScheduleLibraryOnCollectionChanged;
                Libraries.PhotoVoltaicLibrary.CollectionChanged += PhotoVoltaicPanelLibraryCollectionChanged;
            }
        }

        /// <summary>
        /// Unsubscribes to external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            View.ViewUpdated -= BuildingControlViewOnUpdated;

            // This mirrors the subscribe condition so the handlers are detached in pairs.
            if (View.ViewInputMode != ComponentInputModeType.Central)
            {
                Libraries.StateScheduleLibrary.CollectionChanged -= StateScheduleLibraryOnCollectionChanged;
                Libraries.PhotoVoltaicLibrary.CollectionChanged -= PhotoVoltaicPanelLibraryCollectionChanged;
            }
        }

        /// <summary>
        /// Called when [collection changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void StateScheduleLibraryOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same handling as the panel library: reload on Add, Remove or Reset, ignore Move,
            // throw on anything else.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Reset:
                    View.SetUseSchedule(Libraries.StateScheduleLibrary);
                    break;

                case NotifyCollectionChangedAction.Move:
                    break;

                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// Called when the view has been updated.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BuildingControlViewOnUpdated(object sender, EventArgs e)
        {
            // Update the time schedule.
            var stateSchedule = View.UseSchedule ?? StateSchedule.CreateEmptySchedule();
            // A null use schedule shows an empty one instead of keeping the old grid.
            _timeSchedulePresenter.TimeScheduleData = stateSchedule.GetScheduleDataArray();
            View.SetAveragePercentage(string.Format(TimeSchedulePresenterResources.AverageFormat, stateSchedule.Percentage));
        }

        /// <summary>
        /// Validate that current instance has not been disposed.
        /// </summary>
        /// <exception cref="ObjectDisposedException">Current instance has been disposed.</exception>
        private void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
        }

        /// <summary>
        /// Dispose the <see cref="TimeSchedulePresenter"/>.
        /// </summary>
        /// <param name="disposing"><see langword="False"/> if destructor has been invoked.</param>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "_timeSchedulePresenter",
            Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls are no-ops, and the null-conditional covers a Dispose before Init.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Remove event subscriptions.
                    UnsubscribeFromExternalEvents();

                    _timeSchedulePresenter?.Dispose();
                }

                _disposed = true;
            }
        }

        #endregion Methods
    }
}
